/*
 * Selects, loads and runs a check scanner plugin. The device name comes from the CheckScanner
 * parameter, or "None" when that is empty. HardwareConfig turns the name into an assembly path
 * using SupportedHardware.CheckScanners. Init loads the assembly and creates the first public,
 * non-abstract type that implements IxtaNia.ICheckScanner. Available, Configurable,
 * DeviceConfigPanel and Scan forward to that instance only when a non-empty config and an instance
 * are both present, and otherwise return false, 0, null or a failed result. LastError holds the
 * message from the latest failed step.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace IxtaNia
{
    internal class CheckScannerMgr
    {
        public const string DEFAULT_HARDWARE = "None";
        /// <summary>
        /// Written by Init on failure and cleared when a matching type is found. It is only read
        /// through LastError.
        /// </summary>
        private string m_sLastError;
        private HardwareConfig m_loadedConfig;
        private ICheckScanner m_loadedInterface;

        public string LastError
        {
            get { return m_sLastError; }
        }
        public string SelectedHardware
        {
            get
            {
                if (!string.IsNullOrEmpty(QuataTra.Parameters.CheckScanner))
                    return QuataTra.Parameters.CheckScanner;
                return DEFAULT_HARDWARE;
            }
        }
        public bool Available
        {
            get
            {
                bool b = false;
                if (!m_loadedConfig.Empty && m_loadedInterface != null)
                    b = m_loadedInterface.Available;
                return b;
            }
        }
        public long Configurable
        {
            get
            {
                long l = 0;
                if (!m_loadedConfig.Empty && m_loadedInterface != null)
                    l = m_loadedInterface.Configurable;
                return l;
            }
        }
        /// <summary>
        /// Matches the selection case-insensitively against installed entries only. On a match,
        /// sSelected gets the stored key's casing. Otherwise it keeps the current selection and the
        /// method returns false, including for an empty selection.
        /// </summary>
        public bool ValidateHardwareSelection(string sSelection, out string sSelected)
        {
            bool b = false;
            sSelected = SelectedHardware;
            if (!string.IsNullOrEmpty(sSelection))
            {
                foreach (KeyValuePair<string, HardwareInfo> kvp in SupportedHardware.CheckScanners)
                {
                    if (kvp.Value is InstalledHardwareInfo && string.Compare(sSelection, kvp.Key, true) == 0)
                    {
                        b = true;
                        sSelected = kvp.Key;
                        break;
                    }
                }
            }
            return b;
        }
        /// <summary>
        /// Returns the entry only when it is an AvailableHardwareInfo. An unknown name or any other
        /// entry kind gives null.
        /// </summary>
        public AvailableHardwareInfo AvailableHardware(string sHardwareName)
        {
            HardwareInfo hi = null;

            if (SupportedHardware.CheckScanners.TryGetValue(sHardwareName, out hi))
                if (hi is AvailableHardwareInfo)
                    return (AvailableHardwareInfo)hi;
            return null;
        }

        /// <summary>
        /// An empty name becomes "None", which yields DeviceName "None" and no assembly. Unknown
        /// names, or entries that are not installed, leave DeviceName empty, and Init reports that
        /// as invalid hardware.
        /// </summary>
        public HardwareConfig HardwareConfig(string sHardware)
        {
            HardwareConfig hc = new HardwareConfig();
            if (string.IsNullOrEmpty(sHardware))
                sHardware = DEFAULT_HARDWARE;
            if (sHardware == DEFAULT_HARDWARE)
                hc.DeviceName = sHardware;
            else if (SupportedHardware.CheckScanners.ContainsKey(sHardware))
            {
                HardwareInfo hi = SupportedHardware.CheckScanners[sHardware];
                if (hi is InstalledHardwareInfo)
                {
                    hc.DeviceName = sHardware;
                    hc.InterfaceAssembly = ((InstalledHardwareInfo)hi).FullLib;
                }
            }
            return hc;
        }
        public DeviceConfigurationPanel DeviceConfigPanel
        {
            get
            {
                if (!m_loadedConfig.Empty && m_loadedInterface != null)
                    return m_loadedInterface.DeviceConfigPanel;
                return null;
            }
        }
        public string SelectedHardwareVersion
        {
            get { return m_loadedConfig.FileVersion; }
        }
        public bool Init()
        {
            return Init(SelectedHardware);
        }
        public bool Init(string sHardware)
        {
            bool bRESULT = false;
            HardwareConfig hc = HardwareConfig(sHardware);
            // Cleared first, so a failed Init leaves no scanner instance to forward to.
            m_loadedInterface = null;
            if (!string.IsNullOrEmpty(hc.DeviceName))
            {
                // For "None", the device name is set but there is no assembly, so Init returns
                // false without changing LastError.
                if (!string.IsNullOrEmpty(hc.InterfaceAssembly))
                {
                    Assembly assembly = null;
                    try
                    {
                        assembly = Assembly.LoadFrom(hc.InterfaceAssembly);
                    }
                    catch (Exception e)
                    {
                        m_sLastError = e.Message;
                    }
                    if (assembly != null)
                    {
                        // Set in advance, so it stays as the error if no type matches. It is
                        // cleared once a match is created.
                        m_sLastError = "Invalid Assembly '" + hc.DeviceName + "'";
                        try
                        {
                            foreach (Type type in assembly.GetTypes())
                            {
                                if (type.IsPublic)
                                {
                                    if (!(type.IsAbstract))
                                    {
                                        // Looks up the interface by its full name, ignoring case,
                                        // so the plugin does not need to share a type identity
                                        // with this assembly.
                                        Type typeInterface = type.GetInterface(
                                            "IxtaNia.ICheckScanner", true);
                                        if (typeInterface != null)
                                        {
                                            m_sLastError = string.Empty;
                                            m_loadedConfig = hc;
                                            m_loadedInterface =
                                                (ICheckScanner)Activator.CreateInstance(type);
                                            bRESULT = true;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failures from GetTypes or the constructor are appended to the preset
                            // message in brackets.
                            m_sLastError += " [" + ex.Message + "]";
                        }
                    }
                }
            }
            else
            {
                m_sLastError = "Invalid Hardware '" + sHardware + "'";
            }
            return bRESULT;
        }
        public MicrScanResult Scan()
        {
            MicrScanResult msr = new MicrScanResult();
            if (!m_loadedConfig.Empty && m_loadedInterface != null)
            {
                // The topmost hint is sent only to plugins that also implement IFMAdvice.
                if (QuataTra.Parameters.TopMost)
                {
                    IFMAdvice advice = m_loadedInterface as IFMAdvice;
                    if (advice != null)
                        advice.Advise("topmost=1");
                }
                msr = m_loadedInterface.Scan();
            }
            else
            {
                // Returned when Init has not loaded a scanner, so callers always get a result
                // object.
                msr.Succeeded = false;
                msr.LastError = "Device Not Available.";
            }

            return msr;
        }
    }
}
