/*
 * Presents a flatbed's WIA property store, held as a raw native pointer, as typed scan settings.
 * Plain members read or write one property by its numeric id, and the Min, Max, Default and Step
 * members take fixed slots of that property's attribute array. Only the resolution list is built
 * once and cached; IsColorModeSupported reads the data-type attribute afresh on each call.
 * GC.KeepAlive(this) follows each pointer use, so the finalizer, which runs Dispose(false), cannot
 * release the store in the middle of a call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;

namespace Belrelor.Wia {
    public unsafe partial class ImageScannerFlatbedConfiguration : IDisposable {

        private const int WIA_IPA_DATATYPE = 4103;
        private const int WIA_IPA_PREFERRED_FORMAT = 4105;
        private const int WIA_IPS_XRES = 6147;
        private const int WIA_IPS_YRES = 6148;
        private const int WIA_IPS_XEXTENT = 6151;
        private const int WIA_IPS_YEXTENT = 6152;
        private const int WIA_IPS_BRIGHTNESS = 6154;
        private const int WIA_IPS_CONTRAST = 6155;

        /// <summary>
        /// Native store behind all typed members, whose lifetime is tied to this object through the
        /// Dispose path.
        /// </summary>
        private IWiaPropertyStorage* propertyStorage;
        private ImageScannerFormat format;
        private SortedSet<ImageScannerFormat> availableFormats;
        /// <summary>
        /// Null until AvailableResolutions builds it, and after that it is returned as is.
        /// </summary>
        private int[] availableResolutions;

        /// <summary>
        /// Exposes the raw pointer without a KeepAlive, so the caller must keep this object
        /// reachable while using it.
        /// </summary>
        internal IWiaPropertyStorage* Props => propertyStorage;

        public ImageScannerFormat Format => format;

        public ImageScannerFormat DefaultFormat {
            get {
                var guidString = (string)WiaTypesConversion.ReadProperty(propertyStorage, WIA_IPA_PREFERRED_FORMAT);
                // Guid.Parse throws FormatException on text that is not a GUID. A GUID that
                // GuidToFormat does not map falls back to DeviceIndependentBitmap.
                var guid = Guid.Parse(guidString);
                var val = WiaTypesConversion.GuidToFormat(guid);
                var ret = val ?? ImageScannerFormat.DeviceIndependentBitmap;
                GC.KeepAlive(this);
                return ret;
            }
        }

        // -- Image Control Interface -- //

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
                // X is written first. A failing Y write leaves the new X in place and is rethrown
                // as InvalidOperationException with the COM error code.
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

        public ImageScannerResolution MaxResolution {
            get {
                var xRes = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES);
                var yRes = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_YRES);
                // With the count in slot 0 and values from slot 2, slot count + 1 is the last
                // listed value: a count of 3 reads slot 4.
                var ret = new ImageScannerResolution {
                    DpiX = xRes[xRes[0] + 1],
                    DpiY = yRes[yRes[0] + 1],
                };
                GC.KeepAlive(this);
                return ret;
            }
        }

        public ImageScannerResolution MinResolution {
            get {
                // Slot 2 of each attribute, which is the first entry in the list layout.
                var ret = new ImageScannerResolution {
                    DpiX = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[2],
                    DpiY = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_YRES)[2],
                };
                GC.KeepAlive(this);
                return ret;
            }
        }

        public int[] AvailableResolutions {
            get {
                // Only the X-resolution attribute is used. When neither the List flag nor the
                // Range flag is set, nothing is cached and null comes back, so the flags are
                // queried again on the next call.
                if (availableResolutions == null) {
                    WiaTypesConversion.TryGetPropertyFlags(propertyStorage, WIA_IPS_XRES, out var accessFlags);
                    if (accessFlags.HasFlag(WiaPropFlags.List)) {
                        // List layout: the count is in slot 0 and the values start at slot 2, so
                        // {2, x, 300, 600} gives 300, 600.
                        var availableResolutions = new int[WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[0]];
                        this.availableResolutions = availableResolutions;
                        for (var i = 0; i < availableResolutions.Length; ++i) {
                            var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES)[i + 2];
                            availableResolutions[i] = (int)val;
                        }
                    }
                    else if (accessFlags.HasFlag(WiaPropFlags.Range)) {
                        // Range layout: slot 0 is taken as the lower bound and slot 2 as the
                        // upper.
                        var attr = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_XRES);
                        var min = attr[0];
                        var max = attr[2];
                        // Multiples of min up to max when max divides evenly: min 150 and max 600
                        // give 150, 300, 450, 600.
                        if (max % min == 0) {
                            var availableResolutions = new int[max / min];
                            this.availableResolutions = availableResolutions;
                            for (var i = 0; i < availableResolutions.Length; ++i) {
                                availableResolutions[i] = (i + 1) * min;
                            }
                        }
                        else {
                            // Hundreds between the bounds, plus min and max when those are not
                            // multiples of 100; 150 to 1200 gives 12 entries.
                            var count = max / 100 - (min + 99) / 100 + 1;
                            // The loop bounds move up by one when min is off the hundreds grid and
                            // so occupies slot 0 alone. Min 100 and max 250 give 100, 200, 250.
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

                            // If an end is itself a hundred, the loop writes the same value over
                            // it again.
                            availableResolutions[0] = min;
                            availableResolutions[availableResolutions.Length - 1] = max;


                            for (var i = resMinStep; i < resMaxStep; ++i) {
                                // Slot i holds the (i - resMinStep)-th hundred at or above min.
                                availableResolutions[i] = ((min + 99) / 100 + i - resMinStep) * 100;
                            }
                        }

                        return availableResolutions;
                    }
                }

                // Returns the field in the List and cached cases, and null when neither flag was
                // set.
                return availableResolutions;
            }
        }

        // -- Picture Adjustment Interface -- //

        public ImageScannerAutoCroppingMode AutoCroppingMode {
            // Always Disabled, and assignments are discarded.
            get { return ImageScannerAutoCroppingMode.Disabled; }
            set {  }
        }

        public ImageScannerColorMode ColorMode {
            get {
                // The raw data-type value is cast straight to the enum, while IsColorModeSupported
                // compares raw values through its own mapping.
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPA_DATATYPE);
                GC.KeepAlive(this);
                return (ImageScannerColorMode)val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPA_DATATYPE, (int)value);
                GC.KeepAlive(this);
            }
        }

        public int Brightness {
            get {
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_BRIGHTNESS);
                GC.KeepAlive(this);
                return val;
            }
            set {
                // No range check is made before the write. MinBrightness, MaxBrightness and
                // BrightnessStep expose the bounds.
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_BRIGHTNESS, value);
                GC.KeepAlive(this);
            }
        }

        public int DefaultBrightness {
            get {
                // Slot 1 of the brightness attribute, next to slot 0 for the minimum, 2 for the
                // maximum and 3 for the step.
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[1];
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

        public int MinBrightness {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_BRIGHTNESS)[0];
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

        public int Contrast {
            get {
                var val = WiaTypesConversion.ReadProperty<int>(propertyStorage, WIA_IPS_CONTRAST);
                GC.KeepAlive(this);
                return val;
            }
            set {
                WiaTypesConversion.WriteProperty(propertyStorage, WIA_IPS_CONTRAST, value);
                GC.KeepAlive(this);
            }
        }

        public int DefaultContrast {
            get {
                // The contrast attribute uses the same four slots as brightness.
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[1];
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

        public int MinContrast {
            get {
                var val = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPS_CONTRAST)[0];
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

        // -- Image Control Interface -- //

        public bool IsFormatSupported(ImageScannerFormat format) {
            // A lookup in the sorted set, so each call takes logarithmic time.
            var ret = availableFormats.Contains(format);
            GC.KeepAlive(this);
            return ret;
        }

        // -- Picture Adjustment Interface -- //

        public bool IsAutoCroppingModeSupported(ImageScannerAutoCroppingMode mode) {
            return mode == ImageScannerAutoCroppingMode.Disabled;
        }

        public bool IsColorModeSupported(ImageScannerColorMode mode) {
            // AutoColor is accepted without asking the device.
            if (mode == ImageScannerColorMode.AutoColor) {
                return true;
            }

            int mask;

            // Each supported mode is turned into the raw value that is looked for in the attribute
            // list. Any mode not named here is reported as unsupported.
            switch (mode) {
                case ImageScannerColorMode.BlackAndWhite:
                    mask = 0; break;
                case ImageScannerColorMode.Grayscale:
                    mask = 2; break;
                case ImageScannerColorMode.Color:
                    mask = 3; break;
                default:
                    return false;
            }

            // Read afresh on each call and not cached, unlike AvailableResolutions.
            var list = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, WIA_IPA_DATATYPE);

            // The scan starts at slot 2, skipping the two leading slots: for {x, y, 0, 3},
            // BlackAndWhite and Color match, and Grayscale does not.
            for (int i = 2, iMax = list.Length; i < iMax; ++i) {
                if (list[i] == mask) {
                    GC.KeepAlive(this);
                    return true;
                }
            }

            return false;
        }

        // -- Document Properties -- //

        public int HorizontalExtent {
            get {
                // Extents are plain ints with no range check, and the matching *ExtentRange getter
                // supplies the bounds.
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
        /// Reached only if Dispose() was never called, and then only DisposeUnmanaged runs.
        /// </summary>
        ~ImageScannerFlatbedConfiguration() { Dispose(false); }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            // Exclusive branches: true runs only DisposeManaged, and false runs only
            // DisposeUnmanaged.
            if (disposing) {
                DisposeManaged();
            }
            else {
                DisposeUnmanaged();
            }
        }

        public void Dispose() {
            // Finalization is suppressed after disposing, so Dispose(false) does not run later.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
