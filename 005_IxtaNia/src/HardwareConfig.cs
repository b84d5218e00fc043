using System.Diagnostics;
using System.IO;

namespace IxtaNia
{
    /// <summary>
    /// The device a manager loads: its name and, for a plug-in driver, the path of its assembly. The
    /// default value has no DeviceName and counts as Empty (nothing loaded).
    /// </summary>
    internal struct HardwareConfig
    {
        public string DeviceName;

        public string InterfaceAssembly;

        public bool Empty
        {
            get { return string.IsNullOrEmpty(DeviceName); }
        }

        /// <summary>
        /// The file version of the driver assembly; empty for a device with no assembly or a file
        /// that cannot be read.
        /// </summary>
        public string FileVersion
        {
            get
            {
                string version = string.Empty;
                if (!string.IsNullOrEmpty(InterfaceAssembly) && File.Exists(InterfaceAssembly))
                {
                    version = FileVersionInfo.GetVersionInfo(InterfaceAssembly).FileVersion ?? string.Empty;
                }
                return version;
            }
        }
    }
}
