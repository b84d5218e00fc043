using System;
using System.Globalization;

namespace Pilot.Shared.Models
{
    /// <summary>
    /// A package holding Size of a unit of measure (Unknown: of the lot's unit), for example a 50 LB
    /// BAG.
    /// </summary>
    public class Packaging
    {
        public Packaging(decimal size, UnitOfMeasure uom, string package)
        {
            Size = size;
            Uom = uom;
            Package = package;
        }

        public decimal Size { get; }
        public UnitOfMeasure Uom { get; }
        public string Package { get; }

        /// <summary>
        /// The packaging as one unit of sale, for example "50 LB BAG".
        /// </summary>
        public string GetUnit()
        {
            return (Size.ToString(CultureInfo.InvariantCulture) + " " + (Uom == UnitOfMeasure.Unknown ? "" : Uom.GetCode() + " ") + Package).ToUpperInvariant();
        }

        /// <summary>
        /// The same kind of package holding the same amount (within 0.1 % across units), where a
        /// packaging without its own unit is measured in uom.
        /// </summary>
        public static bool Matches(Packaging a, Packaging b, UnitOfMeasure uom)
        {
            UnitOfMeasure ua = a.Uom == UnitOfMeasure.Unknown ? uom : a.Uom;
            UnitOfMeasure ub = b.Uom == UnitOfMeasure.Unknown ? uom : b.Uom;
            if (!string.Equals(a.Package, b.Package, StringComparison.OrdinalIgnoreCase) || !ua.EqualOrCloseEnough(ub))
            {
                return false;
            }
            if (ua == ub)
            {
                return a.Size == b.Size;
            }
            decimal x = a.Size * ua.BaseAmount(), y = b.Size * ub.BaseAmount();
            return Math.Abs(x - y) <= Math.Max(x, y) / 1000;
        }
    }
}
