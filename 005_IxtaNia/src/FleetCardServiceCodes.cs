/*
 * Single-letter service codes. IsValidCode wraps the input in pipes before searching ValidCodes,
 * so only a whole listed letter matches and "FS" or "" fails.
 */
using System;

namespace IxtaNia
{
    internal struct FleetCardServiceCodes
    {
        public const char FullService = 'F';
        public const char SelfService = 'S';
        public const char MiniServe = 'N';
        public const char MaxiServe = 'X';
        public const char Other = 'O';
        public const string ValidCodes = "|F|S|N|X|O|";

        public static bool IsValidCode(string strCode)
        {
            return (ValidCodes.Contains("|" + strCode + "|"));
        }
    }
}
