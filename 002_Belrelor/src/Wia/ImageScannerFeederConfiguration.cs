/*
 * Presents a document feeder's WIA property store, held as a raw native pointer, as typed
 * settings. Each plain getter or setter reads or writes one property by its numeric id, and the
 * Min, Max, Default and Step members pick fixed slots from that property's attribute array. The
 * lists of resolutions, color modes, orientations and page sizes are built on first request and
 * kept in fields, so later reads return the stored arrays. After every use of the pointer,
 * GC.KeepAlive(this) keeps the object reachable, so the finalizer's Dispose(false) cannot run
 * during the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace Belrelor.Wia {
    public unsafe partial class ImageScannerFeederConfiguration : IDisposable {

        private const int WIA_DPS_PAGES = 3096;
        private const int WIA_DPS_PAGE_SIZE = 3097;
        private const int WIA_IPA_DATATYPE = 4103;
        private const int WIA_IPA_PREFERRED_FORMAT = 4105;
        private const int WIA_IPS_XRES = 6147;
        private const int WIA_IPS_YRES = 6148;
        private const int WIA_IPS_XEXTENT = 6151;
        private const int WIA_IPS_YEXTENT = 6152;
        private const int WIA_IPS_BRIGHTNESS = 6154;
        private const int WIA_IPS_CONTRAST = 6155;
        private const int WIA_IPS_ORIENTATION = 6156;

        /// <summary>
        /// Every typed member reads or writes through this native store, and the Dispose path and
        /// the KeepAlive calls tie its lifetime to this object.
        /// </summary>
        private IWiaPropertyStorage* propertyStorage;
        private ImageScannerFormat format;
        private SortedSet<ImageScannerFormat> availableFormats;
        /// <summary>
        /// These caches are filled by the matching Available* getters, and null means the list has
        /// not been built yet.
        /// </summary>
        private int[] availableResolutions;
        private PrintMediaSize[] availablePrintMediaSizes;
        private PrintOrientation[] availableOrientations;
        private ImageScannerColorMode[] availableColorModes;

        /// <summary>
        /// Hands out the raw pointer without a KeepAlive, so a caller in this assembly must keep
        /// this object alive while it uses the pointer.
        /// </summary>
        internal IWiaPropertyStorage* Props => propertyStorage;

        public ImageScannerColorMode ColorMode {
            get {
                // The device's data-type value is cast straight to the enum, so a value with no
                // enum name still comes through unchanged.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPA_DATATYPE);
                GC.KeepAlive(this);
                return (ImageScannerColorMode)val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPA_DATATYPE, (int)value);
                GC.KeepAlive(this);
            }
        }

        public ImageScannerColorMode[] AvailableColorModes {
            get {
                if (availableColorModes == null) {
                    // The attribute's first two slots are skipped, so the array holds Length - 2
                    // entries: an attribute of length 5 gives 3 modes, taken from slots 2, 3 and
                    // 4.
                    var availableColorModes = new ImageScannerColorMode[WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPA_DATATYPE).Length - 2];
                    // The field is set before the loop, so the local and the field refer to the
                    // same array while it is being filled.
                    this.availableColorModes = availableColorModes;
                    for (var i = 0; i < availableColorModes.Length; ++i) {
                        var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPA_DATATYPE)[i + 2];
                        availableColorModes[i] = (ImageScannerColorMode)val;
                    }
                }

                GC.KeepAlive(this);
                return availableColorModes;
            }
        }

        public ImageScannerAutoCroppingMode AutoCroppingMode {
            // Fixed at Disabled, and the setter discards the value. This matches
            // IsAutoCroppingModeSupported, which accepts only Disabled.
            get { return ImageScannerAutoCroppingMode.Disabled; }
            set {  }
        }

        public bool AutoDetectPageSize {
            // Always reports true, and assignments are discarded without reaching the device.
            get { return true; }
            set {  }
        }

        public int Brightness {
            get {
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_BRIGHTNESS);
                GC.KeepAlive(this);
                return val;
            }
            set {
                // No range check is made before the write. MinBrightness, MaxBrightness and
                // BrightnessStep give the bounds a caller can check first.
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_BRIGHTNESS, value);
                GC.KeepAlive(this);
            }
        }

        public int BrightnessDefault {
            get {
                // Slot 1 of the brightness attribute. The neighbouring getters use slot 0 as the
                // minimum, 2 as the maximum and 3 as the step.
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[1];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int BrightnessStep {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[3];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int MinBrightness {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[0];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int MaxBrightness {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[2];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int Contrast {
            get {
                // Contrast uses the same attribute slots as brightness: 0 for the minimum, 1
                // default, 2 maximum and 3 step.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_CONTRAST);
                GC.KeepAlive(this);
                return val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_CONTRAST, value);
                GC.KeepAlive(this);
            }
        }

        public int ContrastDefault {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[1];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int ContrastStep {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[3];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int MinContrast {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[0];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int MaxContrast {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[2];
                GC.KeepAlive(this);
                return val;
            }
        }

        public int MaxNumberOfPages {
            get {
                // Reads and writes the page-count property as is, and no bound is applied here.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_DPS_PAGES);
                GC.KeepAlive(this);
                return val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_DPS_PAGES, value);
                GC.KeepAlive(this);
            }
        }

        /// <summary>
        /// A constant, whatever the device reports.
        /// </summary>
        public bool CanAutoDetectPageSize => false;

        public ImageScannerFormat DefaultFormat {
            get {
                var guidString = (string)WiaTypesConversion.ReadProperty(propertyStorage, WIA_IPA_PREFERRED_FORMAT);
                // Guid.Parse throws FormatException if the stored text is not a GUID, and that
                // exception leaves this getter.
                var guid = Guid.Parse(guidString);
                var val = WiaTypesConversion.GuidToFormat(guid);
                var ret = val ?? ImageScannerFormat.DeviceIndependentBitmap;
                GC.KeepAlive(this);
                return ret;
            }
        }

        public ImageScannerFormat Format => format;

        /// <summary>
        /// Returns the set itself behind a read-only interface, and it enumerates in the set's
        /// sorted order.
        /// </summary>
        public IReadOnlyCollection<ImageScannerFormat> AvailableFormats => availableFormats;

        public ImageScannerResolution DesiredResolution {
            get {
                var ret = new ImageScannerResolution {
                    DpiX = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_XRES),
                    DpiY = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_YRES),
                };
                GC.KeepAlive(this);
                return ret;
            }
            set {
                // X is written before Y. If the Y write fails, the new X stays applied and the COM
                // error comes out as an InvalidOperationException carrying the HRESULT.
                try {
                    WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_XRES, value.DpiX);
                    WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_YRES, value.DpiY);
                }
                catch (COMException ex) {
                    throw new InvalidOperationException("A COM Error occurred when attempting to set the WIA_IPS_XRES and WIA_IPS_YRES properties: " + ex.ErrorCode, ex);
                }

                GC.KeepAlive(this);
            }
        }

        public ImageScannerResolution MinResolution {
            get {
                // Takes slot 2 of each attribute. In the list layout that AvailableResolutions
                // reads, slot 2 is the first listed value.
                var ret = new ImageScannerResolution {
                    DpiX = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[2],
                    DpiY = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_YRES)[2],
                };
                GC.KeepAlive(this);
                return ret;
            }
        }

        public ImageScannerResolution MaxResolution {
            get {
                var xRes = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES);
                var yRes = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_YRES);
                var ret = new ImageScannerResolution {
                    DpiX = xRes[xRes[0] + 1],
                    DpiY = yRes[yRes[0] + 1],
                };
                GC.KeepAlive(this);
                return ret;
            }
        }

        public int[] AvailableResolutions {
            get {
                // Only the X-resolution attribute is consulted, and Y is never read. If neither
                // the List flag nor the Range flag is set, the field stays null, null is returned,
                // and the flags are queried again on the next call.
                if (availableResolutions == null) {
                    // The bool result is not checked; the branches below use whatever accessFlags
                    // holds.
                    WiaTypesConversion.TryGetPropertyFlags(propertyStorage, WIA_IPS_XRES, out var accessFlags);
                    if (accessFlags.HasFlag(WiaPropFlags.List)) {
                        // List layout: slot 0 is the count, slot 1 is skipped and the values start
                        // at slot 2. So {3, x, 100, 200, 300} gives 100, 200, 300.
                        var availableResolutions = new int[WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[0]];
                        this.availableResolutions = availableResolutions;
                        for (var i = 0; i < availableResolutions.Length; ++i) {
                            var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[i + 2];
                            availableResolutions[i] = (int)val;
                        }
                    }
                    else if (accessFlags.HasFlag(WiaPropFlags.Range)) {
                        // Range layout: slot 0 is the lower bound and slot 2 the upper bound.
                        var attr = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES);
                        var min = attr[0];
                        var max = attr[2];
                        // When max is a whole multiple of min, the list is the multiples of min up
                        // to max: min 100 and max 400 give 100, 200, 300, 400.
                        if (max % min == 0) {
                            var availableResolutions = new int[max / min];
                            this.availableResolutions = availableResolutions;
                            for (var i = 0; i < availableResolutions.Length; ++i) {
                                availableResolutions[i] = (i + 1) * min;
                            }
                        }
                        else {
                            // Otherwise hundreds between the bounds are listed, with min and max
                            // at the ends. For min 150 and max 1200 the count is 12 - 2 + 1 + 1 =
                            // 12, holding 150, 200 ... 1100, 1200.
                            var count = max / 100 - (min + 99) / 100 + 1;
                            // resMinStep and resMaxStep bound the loop over the hundreds slots,
                            // and both move up by one when slot 0 must hold a min that is not a
                            // hundred. For min 150 and max 1250, count starts at 11, becomes 12
                            // with the loop over slots 1 to 11, and becomes 13 for the max, giving
                            // 150, 200 … 1200, 1250.
                            var resMinStep = 0;
                            var resMaxStep = count;

                            if (min - 100 * (min / 100) != 0) { // Not dividable by 100
                                count++;
                                resMinStep = 1;
                                resMaxStep++;
                            }
                            if (max - 100 * (max / 100) != 0) { // Not dividable by 100
                                count++;
                            }

                            var availableResolutions = new int[count];
                            this.availableResolutions = availableResolutions;

                            // When min or max is itself a multiple of 100, the loop writes the
                            // same value over that end again: min 200 and max 700 fill slots 0 to
                            // 5 with 200 … 700.
                            availableResolutions[0] = min;
                            availableResolutions[availableResolutions.Length - 1] = max;


                            for (var i = resMinStep; i < resMaxStep; ++i) {
                                // Slot i holds the (i - resMinStep)-th hundred at or above min.
                                availableResolutions[i] = ((min + 99) / 100 + i - resMinStep) * 100;
                            }
                        }

                        // This name refers to the field, since the locals with the same name are
                        // scoped to the inner blocks.
                        return availableResolutions;
                    }
                }

                // Reached in the List case, the already-cached case and the case with neither
                // flag, which returns null.
                return availableResolutions;
            }
        }

        public PrintOrientation PageOrientation {
            get {
                // The orientation value is cast straight to the enum in both directions, without
                // being mapped.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_ORIENTATION);
                GC.KeepAlive(this);
                return (PrintOrientation)val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_ORIENTATION, ((int)value));
                GC.KeepAlive(this);
            }
        }

        public PrintOrientation[] AvailableOrientations {
            get {
                if (availableOrientations == null) {
                    // Sized from slot 0, the count, rather than from Length - 2 as
                    // AvailableColorModes is; the entries are read from slot 2 on.
                    var availableColorModes = new PrintOrientation[WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_ORIENTATION)[0]];
                    this.availableOrientations = availableColorModes;
                    // The loop indexes the field, which was just set to the same array as the
                    // local.
                    for (var i = 0; i < availableOrientations.Length; ++i) {
                        var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_ORIENTATION)[i + 2];
                        availableOrientations[i] = (PrintOrientation)val;
                    }
                }

                GC.KeepAlive(this);
                return availableOrientations;
            }
        }

        public PrintMediaSize PageSize {
            get {
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_DPS_PAGE_SIZE);
                GC.KeepAlive(this);
                return (PrintMediaSize)val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_DPS_PAGE_SIZE, ((int)value));
                GC.KeepAlive(this);
            }
        }

        public PrintMediaSize[] AvailablePageSizes {
            get {
                if (availablePrintMediaSizes == null) {
                    // Same list layout: slot 0 gives the count, and page-size values are read from
                    // slot 2 on.
                    var availablePrintMediaSizes = new PrintMediaSize[WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_DPS_PAGE_SIZE)[0]];
                    this.availablePrintMediaSizes = availablePrintMediaSizes;
                    for (var i = 0; i < availablePrintMediaSizes.Length; ++i) {
                        var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_DPS_PAGE_SIZE)[i + 2];
                        availablePrintMediaSizes[i] = (PrintMediaSize)val;
                    }
                }

                GC.KeepAlive(this);
                return availablePrintMediaSizes;
            }
        }

        // -- Methods -- //

        public bool IsAutoCroppingModeSupported(ImageScannerAutoCroppingMode mode) {
            return mode == ImageScannerAutoCroppingMode.Disabled;
        }

        public bool IsColorModeSupported(ImageScannerColorMode mode) {
            // AutoColor counts as supported without asking the device. Other modes are searched
            // one by one in the cached AvailableColorModes array, which is built on the first
            // call.
            if (mode == ImageScannerColorMode.AutoColor) {
                return true;
            }

            // AvailableColorModes has already skipped the two header slots.
            for (var i = 0; i < AvailableColorModes.Length; ++i) {
                if (AvailableColorModes[i] == mode) {
                    return true;
                }
            }

            return false;
        }

        public bool IsFormatSupported(ImageScannerFormat format) {
            var ret = availableFormats.Contains(format);
            GC.KeepAlive(this);
            return ret;
        }

        public bool IsPageSizeSupported(PrintMediaSize pageSize, PrintOrientation pageOrientation) {
            // Size and orientation are checked separately with LINQ Contains, so any listed size
            // paired with any listed orientation is accepted.
            var ret = AvailablePageSizes.Contains(pageSize) && AvailableOrientations.Contains(pageOrientation);
            GC.KeepAlive(this);
            return ret;
        }

        // -- Document Properties -- //

        public int HorizontalExtent {
            get {
                // Extents are read and written as plain ints with no range check, and
                // HorizontalExtentRange exposes the bounds.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_XEXTENT);
                GC.KeepAlive(this);
                return val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_XEXTENT, value);
                GC.KeepAlive(this);
            }
        }

        public PropertyIntRange HorizontalExtentRange {
            get {
                var range = GetPropertyIntRange(WIA_IPS_XEXTENT);
                GC.KeepAlive(this);
                return range;
            }
        }

        public int VerticalExtent {
            get {
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_YEXTENT);
                GC.KeepAlive(this);
                return val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_YEXTENT, value);
                GC.KeepAlive(this);
            }
        }

        public PropertyIntRange VerticalExtentRange {
            get {
                var range = GetPropertyIntRange(WIA_IPS_YEXTENT);
                GC.KeepAlive(this);
                return range;
            }
        }

        /// <summary>
        /// The finalizer passes false, so only DisposeUnmanaged runs on this path.
        /// </summary>
        ~ImageScannerFeederConfiguration() { Dispose(false); }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            // The branches exclude each other: disposing true runs only DisposeManaged, and false
            // runs only DisposeUnmanaged.
            if (disposing) {
                DisposeManaged();
            }
            else {
                DisposeUnmanaged();
            }
        }

        public void Dispose() {
            // SuppressFinalize after disposing keeps the finalizer from running Dispose(false)
            // later, and KeepAlive holds this object reachable until both calls have finished.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
