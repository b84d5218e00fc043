/*
 * Resets logging by deleting the LogParams, LogResults and Logging entries from a settings XML
 * file in the user's roaming AppData folder, then deleting the .log files stored beside it.
 * RemoveSetting performs the same kind of removal for any names in any file and removes every
 * match, while ResetLogging removes only the first match of each name. Errors are swallowed
 * throughout, so callers get no signal of failure.
 */
using System;
using System.IO;
using System.Configuration.Install;
using System.Xml;

namespace IxtaNia
{
    class ResetLoggingInstallHelper
    {
        private static string _settingsXmlFilename;
        /// <summary>
        /// The path is computed on first read and then cached; its directory part is also where
        /// DeleteLogs looks for log files.
        /// </summary>
        public static string SettingsXmlFilename
        {
            get
            {
                if (String.IsNullOrEmpty(_settingsXmlFilename))
                {
                    _settingsXmlFilename = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\settings.xml");
                }
                return _settingsXmlFilename;
            }
        }

        public static void ResetLogging()
        {
            if (System.IO.File.Exists(SettingsXmlFilename))
            {
                try
                {
                    XmlDocument settingsXml = new XmlDocument();
                    settingsXml.Load(SettingsXmlFilename);
                    // Remove all settings of the LogParams, LogResults and Logging settings
                    int iNumSettingsRemoved = 0;
                    string[] asSettingsToRemove = new string[] { "LogParams", "LogResults", "Logging" };
                    // SelectSingleNode returns only the first setting element with each name, so
                    // any further duplicates stay in the file.
                    foreach (string sSettingName in asSettingsToRemove)
                    {
                        XmlNode settingNode = settingsXml.SelectSingleNode(@"//setting[@name='" + sSettingName + @"']");
                        if (settingNode != null)
                        {
                            settingNode.ParentNode.RemoveChild(settingNode);
                            ++iNumSettingsRemoved;
                        }
                    }

                    // Save the udpated settings-xml only when a setting shall be removed
                    if (iNumSettingsRemoved > 0)
                        settingsXml.Save(SettingsXmlFilename);
                }
                catch
                {
                }
            }

            // Runs even when the settings file is missing or couldn't be loaded, because this call
            // sits outside both the existence check and the try block.
            DeleteLogs();
        }

        // ********************************************************************
        // Private methods
        // --------------------------------------------------------------------

        private static void DeleteLogs()
        {
            string sFileDirectory = Path.GetDirectoryName(SettingsXmlFilename);
            if (Directory.Exists(sFileDirectory))
            {
                // Each delete has its own try, so a locked or undeletable log file is skipped and
                // the remaining files are still removed.
                foreach (String sLogFile in Directory.EnumerateFiles(sFileDirectory, "*.log"))
                {
                    try
                    {
                        File.Delete(sLogFile);
                    }
                    catch
                    {
                    }
                }
            }
        }

        // ********************************************************************
        // Public methods
        // --------------------------------------------------------------------

        public static void RemoveSetting(string[] settingsToRemove, string xmlFile)
        {
            // Unlike ResetLogging, this removes every matching setting element. A name containing
            // an apostrophe ends the quoted XPath literal early, so the query throws; the catch
            // then ends the method, and removals already made for earlier names are not saved.
            bool bSettingRemoved = false;
            if (System.IO.File.Exists(xmlFile))
            {
                try
                {
                    XmlDocument settingsXml = new XmlDocument();
                    settingsXml.Load(xmlFile);

                    // Remove the given settings e.g. LogParams, LogResults and Logging settings
                    foreach (string sSettingName in settingsToRemove)
                    {
                        foreach (XmlNode settingNode in settingsXml.SelectNodes(@"//setting[@name='" + sSettingName + @"']"))
                        {
                            if (settingNode != null)
                            {
                                settingNode.ParentNode.RemoveChild(settingNode);
                                bSettingRemoved = true;
                            }
                        }
                    }
                    // Save the udpated settings-xml only when a setting was removed
                    if (bSettingRemoved)
                        settingsXml.Save(xmlFile);
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
