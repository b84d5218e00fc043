using Pilot.Shared.Models;
using System;
using System.Globalization;

namespace WebServices.Utilities
{
    public static class PackagingUtility
    {
        /// <summary>
        /// Splits "packaging@location" at its last '@'; without one, all of it is the packaging and
        /// the location is empty.
        /// </summary>
        public static void SplitLocDesc(string locDesc, out string packDesc, out string location)
        {
            int at = locDesc.LastIndexOf('@');
            packDesc = (at < 0 ? locDesc : locDesc.Substring(0, at)).Trim();
            location = at < 0 ? "" : locDesc.Substring(at + 1).Trim();
        }

        /// <summary>
        /// Reads "size [unit of measure] package", for example "50 LB BAG" or "25 BAG"; null when the
        /// text is not of that form.
        /// </summary>
        public static Packaging TryParsePackaging(string packDesc)
        {
            string[] parts = (packDesc ?? "").Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length < 2 || parts.Length > 3
                || !decimal.TryParse(parts[0], NumberStyles.Number, CultureInfo.InvariantCulture, out decimal size) || size <= 0)
            {
                return null;
            }
            UnitOfMeasure uom = parts.Length == 3 ? parts[1].GetUnitOfMeasure() : UnitOfMeasure.Unknown;
            if (parts.Length == 3 && uom == UnitOfMeasure.Unknown)
            {
                return null;
            }
            return new Packaging(size, uom, parts[parts.Length - 1]);
        }
    }
}
