/*
 * Single-character unit-of-measure codes, with IsValidCode checking a string against ValidCodes.
 * The pipes wrapped around the input stop partial matches, so "K" is accepted while "CG" or "" is
 * rejected.
 */
using System;

namespace IxtaNia
{
    internal struct FleedCardMeasurementCodes
    {
        public const char CaseCarton = 'C';
        public const char Gallons = 'G';
        public const char Kilograms = 'K';
        public const char Liters = 'L';
        public const char Pounds = 'P';
        public const char Quarts = 'Q';
        public const char Units = 'U';
        public const char Ounces = 'Z';
        public const char Undefined = 'X';
        public const string ValidCodes = "|C|G|K|L|P|Q|U|Z|X|";
        public static bool IsValidCode(string strCode)
        {
            return (ValidCodes.Contains("|" + strCode + "|"));
        }
    }
}
