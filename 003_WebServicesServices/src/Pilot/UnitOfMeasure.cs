namespace Pilot.Shared.Models
{
    public enum UnitOfMeasure
    {
        Unknown,
        Pound,
        Ounce,
        Kilogram,
        Gram,
        Seed,
        ThousandSeeds,
    }

    public static class UnitOfMeasureExtensions
    {
        /// <summary>
        /// Reads a unit code: LB, OZ, KG, G, SD (seeds) or M (thousand seeds), in any case; other
        /// text is Unknown.
        /// </summary>
        public static UnitOfMeasure GetUnitOfMeasure(this string code)
        {
            switch ((code ?? "").Trim().ToUpperInvariant())
            {
                case "LB": case "LBS": return UnitOfMeasure.Pound;
                case "OZ": return UnitOfMeasure.Ounce;
                case "KG": return UnitOfMeasure.Kilogram;
                case "G": return UnitOfMeasure.Gram;
                case "SD": case "SEEDS": return UnitOfMeasure.Seed;
                case "M": return UnitOfMeasure.ThousandSeeds;
                default: return UnitOfMeasure.Unknown;
            }
        }

        public static string GetCode(this UnitOfMeasure uom)
        {
            switch (uom)
            {
                case UnitOfMeasure.Pound: return "LB";
                case UnitOfMeasure.Ounce: return "OZ";
                case UnitOfMeasure.Kilogram: return "KG";
                case UnitOfMeasure.Gram: return "G";
                case UnitOfMeasure.Seed: return "SD";
                case UnitOfMeasure.ThousandSeeds: return "M";
                default: return "";
            }
        }

        /// <summary>
        /// How much one unit is in its base unit: grams for weights, seeds for counts; 0 for Unknown.
        /// </summary>
        public static decimal BaseAmount(this UnitOfMeasure uom)
        {
            switch (uom)
            {
                case UnitOfMeasure.Pound: return 453.59237m;
                case UnitOfMeasure.Ounce: return 28.349523125m;
                case UnitOfMeasure.Kilogram: return 1000m;
                case UnitOfMeasure.Gram: return 1m;
                case UnitOfMeasure.Seed: return 1m;
                case UnitOfMeasure.ThousandSeeds: return 1000m;
                default: return 0m;
            }
        }

        /// <summary>
        /// The same unit, or two known units of the same kind (both weights, or both seed counts),
        /// so that one converts into the other.
        /// </summary>
        public static bool EqualOrCloseEnough(this UnitOfMeasure uom, UnitOfMeasure other)
        {
            return uom == other
                || (uom != UnitOfMeasure.Unknown && other != UnitOfMeasure.Unknown && IsCount(uom) == IsCount(other));
        }

        private static bool IsCount(UnitOfMeasure uom)
        {
            return uom == UnitOfMeasure.Seed || uom == UnitOfMeasure.ThousandSeeds;
        }
    }
}
