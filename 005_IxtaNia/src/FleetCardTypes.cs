/*
 * Holds the display names of six fleet card types and checks whether a string is exactly one of
 * them.
 */
namespace IxtaNia
{
    internal struct FleetCardTypes
    {
        public const string VisaFleet = "Visa Fleet";
        public const string MasterCardFleet = "MasterCard Fleet";
        public const string FleetOne = "Fleet One";
        public const string FuelMan = "FuelMan";
        public const string Voyager = "Voyager";
        public const string WEX = "Wright Express";

        /// <summary>
        /// Comparison is ordinal and case-sensitive, so "fuelman", extra spaces or null all return
        /// false.
        /// </summary>
        public static bool IsValidType(string strInput)
        {
            return (strInput == VisaFleet ||
                    strInput == MasterCardFleet ||
                    strInput == FleetOne ||
                    strInput == FuelMan ||
                    strInput == Voyager ||
                    strInput == WEX);
        }
    }
}
