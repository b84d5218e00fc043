// Stand-in for the scanner types of the platform imaging API and the WIA constants the scanner
// wrappers use. Values read from a device are cast straight into these, so each number equals the
// WIA number (colour modes are WIA_DATA_*, property flags are WIA_PROP_*).
using System;

namespace Belrelor.Wia
{
    public enum ImageScannerFormat
    {
        DeviceIndependentBitmap,
    }

    public enum ImageScannerColorMode
    {
        BlackAndWhite = 0,
        Grayscale = 2,
        Color = 3,
        // Not a device data type: the configurations accept it without asking the device.
        AutoColor = -1,
    }

    public enum ImageScannerAutoCroppingMode
    {
        Disabled,
    }

    public struct ImageScannerResolution
    {
        public int DpiX { get; set; }
        public int DpiY { get; set; }
    }

    /// <summary>Page orientation as the device numbers it (WIA_IPS_ORIENTATION).</summary>
    public enum PrintOrientation
    {
    }

    /// <summary>Page size as the device numbers it (WIA_IPS_PAGE_SIZE).</summary>
    public enum PrintMediaSize
    {
    }

    [Flags]
    public enum WiaPropFlags
    {
        Range = 0x10,
        List = 0x20,
    }

    public enum WiaDeviceType
    {
    }
}
