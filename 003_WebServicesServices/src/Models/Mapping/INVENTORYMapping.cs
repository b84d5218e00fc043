/*
 * Gives the file, field and relation numbers of an inventory item record, with getters that read a
 * field as a string or list the item's lot addresses through IMMD. The lot records these point at
 * are laid out in LOTMapping, file 30.
 */
using Belrelor;
using System.Collections.Generic;

namespace WebServices.Models.Mapping
{
    /// <summary>
    /// Where an inventory item record keeps its data.
    /// </summary>
    public static class INVENTORYMapping
    {
        /// <summary>
        /// ManagedGlobalDatabases.InvIx1 passes this to ixopen with Fields.Number to open the index
        /// of items by number.
        /// </summary>
        public const ushort File = 31;

        public static class Fields
        {
            public const int Number = 1;
            public const int Specie = 2;
            public const int Variety = 3;
            public const int Category = 4;
            public const int Location = 5;

            public static string GetNumber(IMMD mmd)
            {
                return mmd.GetFieldString(Number, 1);
            }

            public static string GetSpecie(IMMD mmd)
            {
                return mmd.GetFieldString(Specie, 1);
            }

            public static string GetVariety(IMMD mmd)
            {
                return mmd.GetFieldString(Variety, 1);
            }

            public static string GetCategory(IMMD mmd)
            {
                return mmd.GetFieldString(Category, 1);
            }

            public static string GetLocation(IMMD mmd)
            {
                return mmd.GetFieldString(Location, 1);
            }
        }

        public static class Relations
        {
            /// <summary>
            /// The addresses of the lots the item is made of.
            /// </summary>
            public const int Lot = 1;

            public static IEnumerable<ulong> GetLot(IMMD mmd)
            {
                // Each value is a record address, the same kind IndexStep returns, of a lot whose
                // fields LOTMapping reads.
                return mmd.GetRelations(Lot);
            }
        }
    }
}
