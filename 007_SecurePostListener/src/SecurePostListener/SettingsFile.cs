/*
 * Static helpers that keep string settings in small XML files: a configuration root, a named node,
 * and setting elements with name and value attributes. Load copies the setting elements under the
 * first element with the given name into a dictionary, decrypting values marked ev="1". Save
 * replaces that node's children with the dictionary, encrypting the MerchantPIN value and marking
 * it so Load can reverse it. LoadDeviceId uses both over a separate device file to hand out a
 * per-name id that stays fixed once saved. Most errors are swallowed and show only as a false
 * result or a lower count.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace SecurePostListener
{
    internal sealed class SettingsFile
    {
        #region Private Properties
        /// <summary>
        /// Written as the ev attribute on encrypted entries; Load decrypts only entries whose ev is
        /// "1", so this value must match for saved values to read back.
        /// </summary>
        private static byte s_ev = 1;

        /// <summary>
        /// The file that holds the device id, under %APPDATA%; the id is kept apart from settings.xml.
        /// </summary>
        private static readonly string s_deviceIdFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\device.xml");
        /// <summary>
        /// The element under configuration that holds the device id entries.
        /// </summary>
        private const string DEVICE_NODE = "Device";
        #endregion

        #region Public Properties
        /// <summary>
        /// The hardware settings file under %APPDATA%; card readers keep their own nodes in it.
        /// </summary>
        public static readonly string hardwareFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\hardware.xml");
        #endregion

        #region Public Methods

        /// <summary>
        /// Any exception during the check counts as the file being absent.
        /// </summary>
        public static bool Exists(string strSettingsFilename)
        {
            bool bResult = false;
            try
            {
                bResult = System.IO.File.Exists(strSettingsFilename);
            }
            catch (Exception)
            {
            }
            return bResult;
        }

        /// <summary>
        /// Opens the existing file for reading and writing, then closes it at once. A missing file,
        /// missing rights or another process holding it locked all return false.
        /// </summary>
        public static bool IsWritable(string strSettingsFilename)
        {
            bool bResult = false;

            try
            {
                using (FileStream fs = System.IO.File.Open(strSettingsFilename, FileMode.Open, FileAccess.ReadWrite))
                {
                    bResult = true;
                    fs.Close();
                }
            }
            catch (Exception)
            {
            }

           return bResult;
        }

        /// <summary>
        /// Adds or overwrites entries in settings and returns how many it set; keys already in the
        /// dictionary but absent from the file are kept. A missing file, unreadable XML or a
        /// missing node returns 0 and leaves the dictionary unchanged.
        /// </summary>
        public static int Load(string sSettingsFilename, string sSettingsNode, ref Dictionary<string, string> settings)
        {
            int iSettings = 0;

            if (System.IO.File.Exists(sSettingsFilename))
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(sSettingsFilename);

                    string sKey, sValue;

                    // The XPath //name matches the first element of that name anywhere in the
                    // file.
                    foreach (XmlNode xmlnode in xmldoc.SelectSingleNode(string.Format("//{0}", sSettingsNode)).ChildNodes)
                    {
                        if (xmlnode.Name == "setting")
                        {
                            try
                            {
                                // An entry missing either attribute throws here and is skipped by
                                // the inner catch, and the entries after it are still read.
                                sKey = xmlnode.Attributes["name"].Value;
                                sValue = xmlnode.Attributes["value"].Value;

                                if (!string.IsNullOrEmpty(sKey))
                                {
                                    // Entries with ev="1" are decrypted. Any other ev value skips
                                    // the entry entirely, and entries with no ev are taken as
                                    // plain text.
                                    if (xmlnode.Attributes["ev"] != null)
                                    {
                                        if (xmlnode.Attributes["ev"].Value == "1")
                                        {
                                            settings[sKey] = SimpleAES.DecryptString(sValue);
                                            iSettings++;
                                        }
                                    }
                                    else
                                    {
                                        settings[sKey] = sValue;
                                        iSettings++;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                }
                catch (Exception)
                { }
            }

            return iSettings;
        }

        /// <summary>
        /// Rewrites the node to hold exactly the dictionary's entries, so keys not in the
        /// dictionary are dropped from the file, and returns how many it wrote. It returns 0 and
        /// changes nothing when the file cannot be created or loaded, or lacks the node. The
        /// directory creation is not inside a try, so a failure there reaches the caller.
        /// </summary>
        public static int Save(string sSettingsFilename, string sSettingsNode, ref Dictionary<string, string> settings)
        {
            int iSettings = 0;

            // The callers' paths use backslashes; where that is not the separator (Mono with MONO_IOMAP),
            // the folders are still made as the separators mean them.
            string strPath = Path.GetDirectoryName(sSettingsFilename.Replace('\\', Path.DirectorySeparatorChar));

            if (!string.IsNullOrEmpty(strPath) && !System.IO.Directory.Exists(strPath))
            {
                System.IO.Directory.CreateDirectory(strPath);
            }

            // A missing file is first seeded with an empty configuration holding only the named
            // node, so the load below finds that node.
            if (!System.IO.File.Exists(sSettingsFilename))
            {
                try
                {
                    System.IO.File.WriteAllText(sSettingsFilename, "<?xml version=\"1.0\" encoding=\"utf-8\" ?>\r\n<configuration>\r\n    <" + sSettingsNode + "/>\r\n</configuration>\r\n");
                }
                catch (Exception)
                { }
            }

            if (System.IO.File.Exists(sSettingsFilename))
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(sSettingsFilename);

                    XmlNode xmlnode = xmldoc.SelectSingleNode(string.Format("//{0}",sSettingsNode));

                    if (xmlnode != null)
                    {
                        // Clears both the old children and any attributes of the node before the
                        // entries are appended.
                        xmlnode.RemoveAll();

                        XmlElement e;

                        foreach (string key in settings.Keys)
                        {
                            e = xmldoc.CreateElement("setting");

                            e.SetAttribute("name", key);

                            // Only this key is stored encrypted; every other value is written as
                            // plain text.
                            if (key == "MerchantPIN")
                            {
                                e.SetAttribute("ev", s_ev.ToString());
                                e.SetAttribute("value", SimpleAES.EncryptToString(settings[key]));
                            }
                            else
                            {
                                e.SetAttribute("value", settings[key]);
                            }

                            xmlnode.AppendChild(e);

                            iSettings++;
                        }

                        xmldoc.Save(sSettingsFilename);
                    }
                }
                catch (Exception)
                { }
            }

            return iSettings;
        }

        /// <summary>
        /// Returns the named device id. The first call for a name makes one (a new GUID) and saves
        /// it, so this user keeps the same id from then on.
        /// </summary>
        public static string LoadDeviceId(string sName)
        {
            Dictionary<string, string> ids = new Dictionary<string, string>();
            Load(s_deviceIdFilename, DEVICE_NODE, ref ids);

            string sId;
            // A missing or empty stored id is replaced. Example: with no file, Load leaves ids
            // empty, a new 32-digit uppercase hex id is made, and Save creates the folder and the
            // file holding it, so later calls read that id back. Save writes every id that was
            // loaded, so ids stored under other names are kept.
            if (!ids.TryGetValue(sName, out sId) || string.IsNullOrEmpty(sId))
            {
                sId = Guid.NewGuid().ToString("N").ToUpper();
                ids[sName] = sId;
                Save(s_deviceIdFilename, DEVICE_NODE, ref ids);
            }

            return sId;
        }

        #endregion
    }
}
