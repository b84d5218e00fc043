using Belrelor;

namespace WebServices.Models.Mapping
{
    /// <summary>
    /// Where a lot record keeps its data.
    /// </summary>
    public static class LOTMapping
    {
        public const ushort File = 30;

        public static class Fields
        {
            public const int Number = 1;
            public const int Uom = 2;
            /// <summary>
            /// One subfield per location the lot is kept at: its packaging and the location, as
            /// "packaging@location" (for example "50 LB BAG@WH1").
            /// </summary>
            public const int LocationDesc = 3;

            public static string GetNumber(IMMD mmd)
            {
                return mmd.GetFieldString(Number, 1);
            }

            public static string GetStringUom(IMMD mmd)
            {
                return mmd.GetFieldString(Uom, 1);
            }

            public static string[] GetLocationDesc(IMMD mmd)
            {
                return mmd.GetSubfieldArray(LocationDesc);
            }
        }
    }
}
