/*
 * Reads a remote plain-text manifest of key=value lines to learn whether a newer version than the
 * running one is offered. The constructor stores the running version and the manifest address.
 * CheckForUpdate downloads and parses the manifest and fills the Available fields and the update
 * flag, and the read-only properties then expose what that last call found. Each call first clears
 * earlier results, so values from separate checks never mix. Download failures and a manifest
 * without a version come out as exceptions rather than as a false result.
 */
using System;
using System.Net;
using System.Net.Cache;
using System.Windows.Forms;

namespace IxtaNia
{
    // Determines whether there is an update available for the application.
    internal class UpdateChecker
    {
        private Version m_CurrentVersion;
        private string m_sManifestUrl;

        /// <summary>
        /// These stay null or false until CheckForUpdate runs and are reset at the start of every
        /// call.
        /// </summary>
        private bool m_bUpdateAvailable;
        private Version m_AvailableVersion;
        private string m_sAvailableDate;
        private string m_sAvailableName;
        private string m_sAvailableLink;
        private string m_sAvailableSize;
        private string m_sAvailableMD5;

        /// <summary>
        /// A null current version makes any version found in the manifest count as an update.
        /// </summary>
        public UpdateChecker(Version currentVersion, string sManifestUrl)
        {
            m_CurrentVersion = currentVersion;
            m_sManifestUrl = sManifestUrl;
        }

        #region Public Properties

        public Boolean IsUpdateAvailable { get { return m_bUpdateAvailable; } }

        public Version CurrentVersion { get { return m_CurrentVersion; } }

        public Version AvailableVersion { get { return m_AvailableVersion; } }

        public String AvailableDate { get { return m_sAvailableDate; } }

        public String AvailableName { get { return m_sAvailableName; } }

        public String AvailableLink { get { return m_sAvailableLink; } }

        public String AvailableSize { get { return m_sAvailableSize; } }

        public String AvailableMD5 { get { return m_sAvailableMD5; } }

        #endregion

        /// <summary>
        /// Returns false without throwing when the download yields an empty string; a WebException
        /// is rethrown as ManifestDownloadException carrying the manifest address.
        /// </summary>
        public Boolean CheckForUpdate()
        {
            string strManifest = null;
            m_bUpdateAvailable = false;
            m_AvailableVersion = null;
            m_sAvailableDate = null;
            m_sAvailableName = null;
            m_sAvailableLink = null;
            m_sAvailableSize = null;
            m_sAvailableMD5 = null;

            try
            {
                WebClient webClient = new WebClient();
                // Bypassing the cache makes each check fetch the server's current manifest instead
                // of a stored copy.
                webClient.CachePolicy = new System.Net.Cache.RequestCachePolicy(RequestCacheLevel.BypassCache);

                // Download the update manifest file from the update server
                strManifest = webClient.DownloadString(m_sManifestUrl);
            }
            catch (WebException ex)
            {
                throw new ManifestDownloadException(ex.Message, m_sManifestUrl, ex);
            }
		
            // Determine the version number available at the update server
            if (!String.IsNullOrEmpty(strManifest))
            {
                // Parse the update manifest file to get version number and download link for the setup file
                string[] manifestLines = strManifest.Split(new Char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                char[] split = new char[] { '=' };

                foreach (string line in manifestLines)
                {
                    string strTemp = line.Trim();
                    // Skips blank lines, '#' comment lines, lines without '=' and lines starting
                    // with '=', since those have an empty key.
                    if (strTemp.Length == 0 || strTemp.StartsWith("#") || strTemp.IndexOf('=') < 1)
                        continue;

                    // Splitting into at most two parts keeps any later '=' inside the value.
                    string[] nameValue = strTemp.Split(split, 2);
                    if (nameValue.Length != 2)
                        continue;

                    // Get the value of a key-value pair
                    string strName = nameValue[0].Trim().ToUpper();
                    string strValue = nameValue[1].Trim();
                    // Set property based on key name
                    switch (strName)
                    {
                        // Keys are matched after upper-casing, so "version" also works; a repeated
                        // key keeps its last value, unknown keys are ignored, and a malformed
                        // version string makes the Version constructor throw.
                        case "VERSION":
                            m_AvailableVersion = new Version(strValue);
                            break;
                        case "DATE":
                            m_sAvailableDate = strValue;
                            break;
                        case "NAME":
                            m_sAvailableName = strValue;
                            break;
                        case "LINK":
                            m_sAvailableLink = strValue;
                            break;
                        case "SIZE":
                            m_sAvailableSize = strValue;
                            break;
                        case "MD5":
                            m_sAvailableMD5 = strValue;
                            break;
                    }
                } //-- end foreach line in manifest file

                // Compare the version available to version running on the client
                if (m_AvailableVersion != null)
                {
                    m_bUpdateAvailable = (m_CurrentVersion == null ||
                            m_AvailableVersion > m_CurrentVersion);
                }
                else
                {
                    // A manifest with content but no VERSION key is treated as invalid rather than
                    // as having no update.
                    throw new InvalidManifestException("Invalid Version Information", m_sManifestUrl);
                }
            }

            return m_bUpdateAvailable;
        } //-- CheckForUpdate

    } //-- class UpdateChecker
} //-- namespace IxtaNia
