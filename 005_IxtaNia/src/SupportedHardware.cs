/*
 * Builds and caches, in one lazily filled instance, three pairs of hardware lists: card readers,
 * check scanners and signature pads. For each kind, one dictionary holds every entry from a
 * downloaded XML catalog, which is kept in the temp folder for the current day. The other holds
 * what this machine offers: fixed defaults, registry subkeys and a per-user settings file, then
 * topped up with catalog entries. Each static getter calls Load when its own field is null.
 * Because Load fills all six dictionaries, the first access through any getter loads everything,
 * and later calls return cached data until Reload runs Load again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Xml;
using System.Xml.XPath;
using Microsoft.Win32;

namespace IxtaNia
{
    sealed class SupportedHardware
    {
        /// <summary>
        /// Relative path under the user's application data folder; Load combines it with that
        /// folder to find the local settings file.
        /// </summary>
        public const string HARDWARE_SETTINGS_PATH = @"Ixbera\IxtaNia\hardware.xml";

        /// <summary>
        /// The single instance is created when the type is initialized, and its constructor fixes
        /// the catalog file name, so the name carries the date of that moment.
        /// </summary>
        static readonly SupportedHardware _instance = new SupportedHardware();
        /// <summary>
        /// Installed lists keyed by device name. Values are InstalledHardwareInfo for defaults,
        /// registry and local settings, or AvailableHardwareInfo for entries added from the
        /// catalog.
        /// </summary>
        Dictionary<string, HardwareInfo> _cardReaders;
        Dictionary<string, HardwareInfo> _checkScanners;
        Dictionary<string, HardwareInfo> _signaturePads;

        /// <summary>
        /// Catalog lists keyed by each entry's Name. They are replaced with new, empty dictionaries
        /// at the start of every load, so they stay empty when the catalog cannot be fetched or
        /// read.
        /// </summary>
        Dictionary<string, AvailableHardwareInfo> _allCardReaders;
        Dictionary<string, AvailableHardwareInfo> _allCheckScanners;
        Dictionary<string, AvailableHardwareInfo> _allSignaturePads;

        /// <summary>
        /// Full temp-folder path of the catalog copy. It is never recomputed, so Reload in the same
        /// process reuses the name built at construction.
        /// </summary>
        string _supportedHardwareXMLFilename;

        /// <summary>
        /// Constructor
        /// </summary>
        SupportedHardware()
        {
            string filename;

            // The yyyyMMdd stamp gives one eight-digit name per day, so a file left from an
            // earlier day no longer matches and triggers a fresh download.
            filename = "atsdevices-" + DateTime.Now.ToString("yyyyMMdd") + ".xml";
            _supportedHardwareXMLFilename = Path.Combine(Path.GetTempPath(), filename);
        }

        /// <summary>
        /// Gets all supported card readers and information
        /// </summary>
        public static Dictionary<string, AvailableHardwareInfo> AllCardReaders
        {
            get
            {
                // Only this field is checked, but Load sets all six, so once any getter has
                // loaded, none of them triggers another load.
                if(_instance._allCardReaders == null)
                    _instance.Load();

                return _instance._allCardReaders;
            }
        }

        /// <summary>
        /// Gets the supported card readers
        /// </summary>
        public static Dictionary<string, HardwareInfo> CardReaders
        {
            get
            {
                if(_instance._cardReaders == null)
                    _instance.Load();

                return _instance._cardReaders;
            }
        }

        /// <summary>
        /// Gets all supported check scanners and information
        /// </summary>
        public static Dictionary<string, AvailableHardwareInfo> AllCheckScanners
        {
            get
            {
                if(_instance._allCheckScanners == null)
                    _instance.Load();

                return _instance._allCheckScanners;
            }
        }

        /// <summary>
        /// Gets the supported check scanners
        /// </summary>
        public static Dictionary<string, HardwareInfo> CheckScanners
        {
            get
            {
                if(_instance._checkScanners == null)
                    _instance.Load();

                return _instance._checkScanners;
            }
        }

        /// <summary>
        /// Gets all supported signature pads and information
        /// </summary>
        public static Dictionary<string, AvailableHardwareInfo> AllSignaturePads
        {
            get
            {
                if(_instance._allSignaturePads == null)
                    _instance.Load();

                return _instance._allSignaturePads;
            }
        }

        /// <summary>
        /// Gets the supported signature pads
        /// </summary>
        public static Dictionary<string, HardwareInfo> SignaturePads
        {
            get
            {
                if(_instance._signaturePads == null)
                    _instance.Load();

                return _instance._signaturePads;
            }
        }

        /// <summary>
        /// Queries the specified hardware library
        /// </summary>
        /// <param name="rk">Parent registry key</param>
        /// <param name="hardwareName">Name of hardware</param>
        /// <returns>library (empty if unspecified)</returns>
        private string QueryHardwareLib(RegistryKey rk, string hardwareName)
        {
            string library = string.Empty;
            RegistryKey k;

            // The hardware name is a subkey of rk, and its unnamed default value is taken as the
            // library; an empty string is returned when the subkey or that value is missing.
            k = rk.OpenSubKey(hardwareName);
            if (k != null)
            {
                library = (string)k.GetValue(string.Empty, string.Empty);
                k.Close();
            }
            return library;
        }

        /// <summary>
        /// Loads the information for all supported hardware
        /// </summary>
        /// <remarks>
        /// The hardware list is kept in the temp folder under a name carrying the current date. When no file exists
        /// for the current day, older files are deleted and the list is downloaded again.
        /// </remarks>
        void LoadAllHardareInfo()
        {
            _allCardReaders = new Dictionary<string, AvailableHardwareInfo>();
            _allCheckScanners = new Dictionary<string, AvailableHardwareInfo>();
            _allSignaturePads = new Dictionary<string, AvailableHardwareInfo>();

            // When today's copy is absent, stale copies are removed and a new one is fetched. When
            // it already exists, it is parsed directly with no network access.
            if(!File.Exists(_supportedHardwareXMLFilename))
            {
                //  delete old files
                try
                {
                    // The wildcard matches every dated catalog copy in the temp folder. Each
                    // delete is guarded on its own, so one file that cannot be deleted does not
                    // stop the rest.
                    string[] files = Directory.GetFiles(Path.GetTempPath(), "atsdevices-*.xml");
                    if(files != null && files.Length > 0)
                    {
                        foreach(string file in files)
                        {
                            try
                            {
                                File.Delete(file);
                            }
                            catch(Exception)
                            {
                            }
                        }
                    }
                }
                catch(Exception)
                {
                }

                //  download new file
                try
                {
                    WebClient client = new WebClient();
                    string url = Properties.Settings.Default.IxtaNia_HardwareCatalog;
                    // The catalog address comes from application settings. Any download failure is
                    // swallowed and leaves no file, so the check below skips parsing and the
                    // catalog lists stay empty.
                    client.DownloadFile(url, _supportedHardwareXMLFilename);
                }
                catch(Exception)
                {
                }
            }
            if(File.Exists(_supportedHardwareXMLFilename))
            {
                try
                {
                    XPathDocument pathDoc;
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are ignored and no resolver is set, so the reader does not fetch
                    // external resources while parsing.
                    settings.DtdProcessing = DtdProcessing.Ignore;
                    settings.XmlResolver = null;
                    using (XmlReader reader = XmlReader.Create(_supportedHardwareXMLFilename, settings))
                    {
                        pathDoc = new XPathDocument(reader);
                    }
                    XPathNavigator navDoc = pathDoc.CreateNavigator();
                    XPathNodeIterator itr;

                    // Each Hardware element's child elements are handed to AvailableHardwareInfo,
                    // which supplies the Name used as the key.
                    itr = navDoc.Select("/SydaFenUISupportedHardware/CardReaders/Hardware");
                    while(itr.MoveNext())
                    {
                        AvailableHardwareInfo info = new AvailableHardwareInfo(itr.Current.SelectChildren(string.Empty, string.Empty));
                        // Add throws on a repeated Name. The catch below then ends parsing, so
                        // later entries of this and the following categories are not loaded, while
                        // those already added remain.
                        _allCardReaders.Add(info.Name, info);
                    }

                    itr = navDoc.Select("/SydaFenUISupportedHardware/CheckScanners/Hardware");
                    while(itr.MoveNext())
                    {
                        AvailableHardwareInfo info = new AvailableHardwareInfo(itr.Current.SelectChildren(string.Empty, string.Empty));
                        _allCheckScanners.Add(info.Name, info);
                    }

                    itr = navDoc.Select("/SydaFenUISupportedHardware/SignaturePads/Hardware");
                    while(itr.MoveNext())
                    {
                        AvailableHardwareInfo info = new AvailableHardwareInfo(itr.Current.SelectChildren(string.Empty, string.Empty));
                        _allSignaturePads.Add(info.Name, info);
                    }
                }
                catch(Exception)
                {
                }
            }
        }

        /// <summary>
        /// Reload the hardware settings
        /// </summary>
        public static void Reload()
        {
            // Rebuilds every list, including a fresh catalog check, and replaces the dictionaries
            // the getters return; references obtained earlier keep their old contents.
            _instance.Load();
        }

        /// <summary>
        /// Load the information for all supported hardware
        /// </summary>
        void Load()
        {
            //  get available hardware information
            LoadAllHardareInfo();

            //  get installed supported card readers
            _cardReaders = new Dictionary<string, HardwareInfo>();
            // Fixed defaults are added first with empty libraries, so a registry subkey of the
            // same name is skipped and the default is kept.
            _cardReaders.Add("Cherry POS Keyboard", new InstalledHardwareInfo("Cherry POS Keyboard", string.Empty));
            _cardReaders.Add("IDTECH Mini-Mag DUO & Keyboards", new InstalledHardwareInfo("IDTECH Mini-Mag DUO & Keyboards", string.Empty));
            _cardReaders.Add("MagTek USB Swipe Reader", new InstalledHardwareInfo("MagTek USB Swipe Reader", string.Empty));
            // Each subkey under this key names an installed card reader, whose library
            // QueryHardwareLib reads. A missing key, or one without subkeys, leaves only the
            // defaults.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"Software\Ixbera\Hardware");
            if (rk != null && rk.SubKeyCount > 0)
            {
                foreach (string subKey in rk.GetSubKeyNames())
                {
                    if (!_cardReaders.ContainsKey(subKey))
                        _cardReaders.Add(subKey,
                            new InstalledHardwareInfo(subKey, QueryHardwareLib(rk, subKey)));
                }
                rk.Close();
            }

            //  get installed supported check scanners
            _checkScanners = new Dictionary<string, HardwareInfo>();
            // None is added before any other source, so later steps can replace its value by name
            // but never remove the key.
            _checkScanners.Add("None", new InstalledHardwareInfo("None", string.Empty));
            rk = Registry.LocalMachine.OpenSubKey(@"Software\Ixbera\Check Scanners");
            if (rk != null && rk.SubKeyCount > 0)
            {
                foreach (string subKey in rk.GetSubKeyNames())
                {
                    if (!_checkScanners.ContainsKey(subKey))
                        _checkScanners.Add(subKey,
                            new InstalledHardwareInfo(subKey, QueryHardwareLib(rk, subKey)));
                }
                rk.Close();
            }

            //  get installed supported signature pads
            _signaturePads = new Dictionary<string, HardwareInfo>();
            _signaturePads.Add("None", new InstalledHardwareInfo("None", string.Empty));
            _signaturePads.Add("Mouse", new InstalledHardwareInfo("Mouse", string.Empty));
            rk = Registry.LocalMachine.OpenSubKey(@"Software\Ixbera\Signature Pads");
            if (rk != null && rk.SubKeyCount > 0)
            {
                foreach (string subKey in rk.GetSubKeyNames())
                {
                    if (!_signaturePads.ContainsKey(subKey))
                        _signaturePads.Add(subKey,
                            new InstalledHardwareInfo(subKey, QueryHardwareLib(rk, subKey)));
                }
                rk.Close();
            }

            //  get local settings
            string xmlFilename;

            // The per-user settings file is read after the registry, so its entries take
            // precedence over registry and default entries.
            xmlFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), HARDWARE_SETTINGS_PATH);
            // Any load or parse error abandons the rest of the file but keeps the entries already
            // applied.
            try
            {
                if (File.Exists(xmlFilename))
                {
                    XmlDocument doc = new XmlDocument();
                    XmlNode configNode;
                    doc.Load(xmlFilename);

                    configNode = doc.SelectSingleNode("/configuration");
                    if (configNode != null && configNode.HasChildNodes)
                    {
                        foreach (XmlNode hardwareNode in configNode.ChildNodes)
                        {
                            InstalledHardwareInfo info = new InstalledHardwareInfo(hardwareNode);

                            // The element name's prefix picks the list, and indexer assignment
                            // replaces any entry of the same Name; elements with other names are
                            // built but discarded. For example, a CS_ element whose Name is None
                            // replaces the default None scanner.
                            if (hardwareNode.Name.StartsWith("CR_"))
                                _cardReaders[info.Name] = info;
                            else if (hardwareNode.Name.StartsWith("CS_"))
                                _checkScanners[info.Name] = info;
                            else if (hardwareNode.Name.StartsWith("SP_"))
                                _signaturePads[info.Name] = info;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            //  add missing hardware
            foreach(KeyValuePair<string, AvailableHardwareInfo> hardware in _allCardReaders)
            {
                // Catalog entries are added only for names that no earlier source supplied, so
                // installed and configured entries are never replaced by catalog data.
                if(!_cardReaders.ContainsKey(hardware.Key))
                    _cardReaders.Add(hardware.Value.Name, hardware.Value);
            }
            foreach(KeyValuePair<string, AvailableHardwareInfo> hardware in _allCheckScanners)
            {
                if(!_checkScanners.ContainsKey(hardware.Key))
                    _checkScanners.Add(hardware.Value.Name, hardware.Value);
            }
            foreach(KeyValuePair<string, AvailableHardwareInfo> hardware in _allSignaturePads)
            {
                if(!_signaturePads.ContainsKey(hardware.Key))
                    _signaturePads.Add(hardware.Value.Name, hardware.Value);
            }
        }
    }
}
