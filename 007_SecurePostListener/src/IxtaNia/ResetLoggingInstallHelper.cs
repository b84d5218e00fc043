/*
 * Removes logging-related entries from an XML settings file and deletes log files. ResetLogging
 * edits the fixed settings.xml, which sits in the same application-data folder that
 * Logger.LogDirectory returns, and then deletes every .log file in that folder. RemoveSetting does
 * the same kind of removal on any file for any list of setting names, without touching logs. Both
 * ignore load, save and delete errors, and both save only when at least one node was removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace IxtaNia
{
    class ResetLoggingInstallHelper
    {
        private static string _settingsXmlFilename = null;

        /// <summary>
        /// The path is built on first use and cached; it is Logger.LogDirectory's folder with
        /// settings.xml appended.
        /// </summary>
        public static string SettingsXmlFilename
        {
            get
            {
                if (string.IsNullOrEmpty(_settingsXmlFilename))
                {
                    _settingsXmlFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"Ixbera\IxtaNia\settings.xml");
                }
                return _settingsXmlFilename;
            }
        }

        public static void ResetLogging()
        {
            if (File.Exists(SettingsXmlFilename))
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(SettingsXmlFilename);
                    int count = 0;
                    // SelectSingleNode finds only the first setting element with each name, so if
                    // a name appears twice its later copies stay in the file.
                    foreach (string strSetting in new string[] { "LogParams", "LogResults", "Logging" })
                    {
                        XmlNode node = xmldoc.SelectSingleNode("//setting[@name='" + strSetting + "']");
                        if (node != null)
                        {
                            node.ParentNode.RemoveChild(node);
                            ++count;
                        }
                    }
                    // Saving only when count is above zero leaves the file untouched when none of
                    // the three names were present.
                    if (count > 0)
                        xmldoc.Save(SettingsXmlFilename);
                }
                catch { }
            }
            // This runs even when settings.xml is missing or could not be parsed, so the logs are
            // cleared on every call.
            DeleteLogs();
        }

        private static void DeleteLogs()
        {
            // Try to delete any old logs that were logged before we "discovered" the setting was on.
            string sPath = Path.GetDirectoryName(SettingsXmlFilename);
            if (Directory.Exists(sPath))
            {
                // Each delete is tried on its own, so a file held open elsewhere is skipped and
                // the rest are still removed.
                foreach (string fileName in Directory.EnumerateFiles(sPath, "*.log"))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch
                    {
                    }
                }
            }
        }

        public static void RemoveSetting(string[] settingsToRemove, string xmlFile)
        {
            bool update = false;
            if (File.Exists(xmlFile))
            {
                try
                {
                    XmlDocument xmldoc = new XmlDocument();
                    xmldoc.Load(xmlFile);
                    foreach (string strSetting in settingsToRemove)
                    {
                        // The nodes are copied into a list so that removing one does not disturb
                        // the loop over them. The query is rerun for each name, so nodes already
                        // removed for an earlier name are not seen again.
                        List<XmlNode> localNodes = xmldoc.SelectNodes("//setting").Cast<XmlNode>().ToList();
                        foreach (XmlNode node in localNodes)
                        {
                            // The name attribute must match exactly and case-sensitively, and
                            // every match is removed, not just the first.
                            if (node != null && node.Attributes != null && node.Attributes["name"] != null && node.Attributes["name"].Value == strSetting)
                            {
                                node.ParentNode.RemoveChild(node);
                                update = true;
                            }
                        }
                    }
                    if (update)
                        xmldoc.Save(xmlFile);
                }
                catch (Exception) { }
            }
        }


    }
}
