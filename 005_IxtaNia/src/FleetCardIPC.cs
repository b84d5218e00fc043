/*
 * Numeric field codes with two string lookups: IsValidCode checks a code against ValidCodes and
 * IsTaxProductCode checks it against TaxCodes. Each wraps the input in pipes so only whole entries
 * match, so "95" fails while "950" passes.
 */
using System;

namespace IxtaNia
{
    internal struct FleetCardIPC
    {
        public const short ProductCode     = 0x0200;
        public const short ItemDescription = 0x01FC;
        public const short LineItemTotal   = 0x01FE;
        public const short Quantity        = 0x0201;
        public const short ServiceCode     = 0x0202;
        public const short UnitPrice       = 0x0206;
        public const short UnitOfMeasure   = 0x0207;
        public const short DiscountRate    = 0x020A;
        /// <summary>
        /// Holds the decimal forms of the eight constants above, for example 0x01FC is 508, 0x0200
        /// is 512 and 0x020A is 522.
        /// </summary>
        public const string ValidCodes = "|508|510|512|513|514|518|519|522|";
        public const string TaxCodes = "|950|951|952|953|954|";

        public static bool IsValidCode(string strCode)
        {
            return (ValidCodes.Contains("|"+strCode+"|"));
        }

        public static bool IsTaxProductCode(string strProductCode)
        {
            return (TaxCodes.Contains("|"+strProductCode+"|"));
        }
    }
}
