/*
 * Exposes an automatic-mode scanner source whose format information comes from a native WIA
 * property store held as a raw pointer. DefaultFormat reads the preferred-format property as text,
 * parses it as a GUID and maps it to a format. IsFormatSupported looks the format up in a sorted
 * set held by the object. After each use of the pointer, GC.KeepAlive(this) keeps the object
 * reachable, so its finalizer, which runs Dispose(false), cannot start during the call.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace Belrelor.Wia {
    public unsafe partial class ImageScannerAutomaticConfiguration : IDisposable {

        private const int WIA_IPA_PREFERRED_FORMAT = 4105;

        private IWiaPropertyStorage* propertyStorage;
        private IWiaTransfer* transfer;
        private ImageScannerFormat format;
        private SortedSet<ImageScannerFormat> availableFormats;

        internal IWiaPropertyStorage* Props => propertyStorage;

        public ImageScannerFormat DefaultFormat { 
            get {
                var guidString = (string)WiaTypesConversion.ReadProperty(propertyStorage, WIA_IPA_PREFERRED_FORMAT);
                var guid = Guid.Parse(guidString);
                var val = WiaTypesConversion.GuidToFormat(guid);
                // GuidToFormat gives null for a GUID it does not map, and that case falls back to
                // DeviceIndependentBitmap.
                var ret = val ?? ImageScannerFormat.DeviceIndependentBitmap;
                GC.KeepAlive(this);
                return ret;
            }
        }

        public ImageScannerFormat Format => format;

        public bool IsFormatSupported(ImageScannerFormat format) {
            var ret = availableFormats.Contains(format);
            GC.KeepAlive(this);
            return ret;
        }

        ~ImageScannerAutomaticConfiguration() { Dispose(false); }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            // The branches exclude each other: true runs only DisposeManaged, and false, from the
            // finalizer, runs only DisposeUnmanaged.
            if (disposing) {
                DisposeManaged();
            }
            else {
                DisposeUnmanaged();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
