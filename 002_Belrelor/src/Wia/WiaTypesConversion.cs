using System;
using System.Runtime.InteropServices;

namespace Belrelor.Wia {
    /// <summary>
    /// Reads and writes item properties through the property storage and turns the values into
    /// .NET types: integers stay integers and a GUID value comes back as its string form.
    /// </summary>
    internal static unsafe class WiaTypesConversion {
        // WiaImgFmt_MEMORYBMP and WiaImgFmt_BMP.
        private static readonly Guid MemoryBmp = new Guid("b96b3caa-0728-11d3-9d7b-0000f81ef32e");
        private static readonly Guid Bmp = new Guid("b96b3cab-0728-11d3-9d7b-0000f81ef32e");

        public static object ReadProperty(IWiaPropertyStorage* storage, int propId) {
            return ToManaged(storage->ReadMultiple(propId));
        }

        public static T ReadProperty<T>(IWiaPropertyStorage* storage, int propId) {
            return (T)ReadProperty(storage, propId);
        }

        /// <summary>
        /// A value outside the property's valid values is refused by the device with a COMException.
        /// </summary>
        public static void WriteProperty(IWiaPropertyStorage* storage, int propId, int value) {
            storage->WriteMultiple(propId, value);
        }

        /// <summary>
        /// The property's valid values: for a range [min, nominal, max, step], for a list
        /// [count, nominal, values...].
        /// </summary>
        public static T ReadPropertyAttribute<T>(IWiaPropertyStorage* storage, int propId) {
            storage->GetPropertyAttributes(propId, out _, out var validValues);
            return (T)ToManaged(validValues);
        }

        /// <summary>
        /// False, with no flags, when the device does not have the property.
        /// </summary>
        public static bool TryGetPropertyFlags(IWiaPropertyStorage* storage, int propId, out WiaPropFlags flags) {
            try {
                storage->GetPropertyAttributes(propId, out flags, out _);
                return true;
            }
            catch (COMException) {
                flags = 0;
                return false;
            }
        }

        /// <summary>
        /// Null for a format GUID with no counterpart.
        /// </summary>
        public static ImageScannerFormat? GuidToFormat(Guid guid) {
            if (guid == MemoryBmp || guid == Bmp) {
                return ImageScannerFormat.DeviceIndependentBitmap;
            }
            return null;
        }

        private static object ToManaged(object value) {
            return value is Guid guid ? guid.ToString("B") : value;
        }
    }
}
