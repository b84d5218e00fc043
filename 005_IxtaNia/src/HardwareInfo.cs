/*
 * Holds descriptions of hardware libraries: one type for hardware already installed, read from an
 * XML settings node or given directly, and one for hardware offered for download, read from an
 * XPath iterator over catalogue elements or given directly. Both keep their values in protected
 * string fields (the name lives in the base class) and expose them through read-only properties.
 * Lib and Package are derived from other fields rather than read directly.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.XPath;

namespace IxtaNia
{
    class InstalledHardwareInfo : HardwareInfo
    {

        // D163292 - No need to recompute full lib with path
        public string FullLib
        {
            // Returns the location exactly as stored, with no path handling.
            get { return m_sFullLib; }
        }

        // Adding support for HTP 7000
        public string Lib
        {
            get {
                // Derived lazily and cached in m_sLib so later reads skip the work, e.g. a full
                // lib of "C:\hw\drv.dll" gives "drv.dll". If the full lib is empty, an empty
                // string is returned.
                if (string.IsNullOrEmpty(m_sLib) && !string.IsNullOrEmpty(m_sFullLib))
                {
                    m_sLib = System.IO.Path.GetFileName(m_sFullLib);
                }
                return m_sLib; }
        }

        // I875400
        protected string m_sFullLib = string.Empty;
        protected string m_sLib = string.Empty;

        /// <summary>
        /// m_sLib stays empty here; the Lib property fills it from the full path on first read.
        /// </summary>
        public InstalledHardwareInfo(string sName, string sFullLib)
        {
            // Note that this does not implement setting m_sLib
            this.m_sName  = sName;
            m_sFullLib = sFullLib;
        }

        /// <summary>
        /// Only child elements named "setting" are used; "HardwareName" sets the name and
        /// "Location" sets the full lib path, other names are ignored, and a repeated name
        /// overwrites the earlier value.
        /// </summary>
        public InstalledHardwareInfo(XmlNode hwNode)
        {
            string sKeyType, sKeyValue;
            // I875400
            foreach (XmlNode item in hwNode.ChildNodes)
            {
                if (item.Name == "setting")
                {
                    // A setting missing its name or value attribute makes the indexer return null,
                    // so reading Value throws; the error is logged and the loop goes on with the
                    // next child.
                    try
                    {
                        sKeyType = item.Attributes["name"].Value;
                        sKeyValue = item.Attributes["value"].Value;
                        if (!string.IsNullOrEmpty(sKeyType))
                        {
                            if (sKeyType == "HardwareName")
                                m_sName = sKeyValue;
                            else if (sKeyType == "Location")
                                m_sFullLib = sKeyValue;
                        }
                    }
                    catch (Exception)
                    {
                        EventLogger.Error("Corrupt hardware settings file");
                    }
                }
            }
        }

    }
    class AvailableHardwareInfo : HardwareInfo
    {
        // Needed for the downloads
        protected string m_sVersion;

        protected string m_sDate;
        protected string m_sSize;
        protected string m_sPackage;
        protected string m_sLink;

        // Added to check the md5 for hardware installs
        protected string m_sMD5;

        public string Version
        {
            get 
            {
                // If something went really wrong, this should avoid a crash
                if (!string.IsNullOrEmpty(m_sVersion))
                    return m_sVersion;
                else
                    return "1.0.0.0";            
            }

        }

        public string Date
        {
            get { return m_sDate; }
        }

        public string Size
        {
            get { return m_sSize; }
        }

        public string Package
        {
            get { return m_sPackage; }
        }
        public string Link
        {
            get { return m_sLink; }
        }

        // Added to check the md5 for hardware installs
        public string MD5
        {
            get { return m_sMD5; }
        }

        /// <summary>
        /// Fields start empty so that elements absent from the iterator leave empty strings instead
        /// of null.
        /// </summary>
        public AvailableHardwareInfo(XPathNodeIterator hardware)
        {
            // I875400
            m_sName = string.Empty;
            m_sVersion = string.Empty;
            m_sDate = string.Empty;
            m_sSize = string.Empty;
            m_sPackage = string.Empty;
            m_sLink = string.Empty;
            m_sMD5 = string.Empty;

            // Go through all the nodes to extract the
            // hardware information
            while (hardware.MoveNext())
            {
                // The element name picks the field; unknown names are skipped and a repeated name
                // overwrites the earlier value. Version text is stored untrimmed, unlike the other
                // values.
                switch (hardware.Current.Name)
                {
                    case ("Name"):
                        m_sName = hardware.Current.Value.Trim();
                        break;
                    case ("Version"):
                        m_sVersion = hardware.Current.Value;
                        // GetAttribute returns an empty string when the attribute is absent, so
                        // Trim cannot fail here.
                        m_sDate = hardware.Current.GetAttribute("date", string.Empty).Trim();
                        m_sSize = hardware.Current.GetAttribute("size", string.Empty).Trim();
                        break;
                    case ("Package"):
                        m_sPackage = hardware.Current.Value.Trim();
                        m_sLink = hardware.Current.GetAttribute("href", string.Empty).Trim();
                        break;
                    case ("MD5"):
                        // Added to check the md5 for hardware installs
                        m_sMD5 = hardware.Current.Value.Trim();
                        break;
                }
            }
        }
        // Added to check the md5 for hardware installs
        public AvailableHardwareInfo(string sName, string sVersion, string sDate, string sSize, string sLink, string sMD5)
        {
            m_sName = sName;
            m_sVersion = sVersion;
            m_sDate = sDate;
            m_sSize = sSize;
            m_sLink = sLink;
            m_sMD5 = sMD5;
            if (!string.IsNullOrEmpty(m_sLink) && m_sLink.Contains("/"))
            {
                int pos = m_sLink.LastIndexOf('/');
                if (pos > 0)
                {
                    m_sPackage = m_sLink.Substring(pos+1);
                }
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("Name[");
            sb.Append(m_sName);
            sb.Append("], Version[");
            sb.Append(m_sVersion);
            sb.Append("], Date[");
            sb.Append(m_sDate);
            sb.Append("], Size[");
            sb.Append(m_sSize);
            sb.Append("], Package[");
            sb.Append(m_sPackage);
            sb.Append("], Link[");
            sb.Append(m_sLink);
            sb.Append("], MD5[");
            sb.Append(m_sMD5);
            sb.Append("]");
            return sb.ToString();
        }

    }
}
