/*
 * Holds one downloadable item read from the child elements of one XML element, matched by the
 * element names Name, Version and Package. The Version element also supplies date and size
 * attributes, and the Package element supplies href and md5 attributes. ToString writes every
 * field in a bracketed Name[...] form.
 */
using System;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Updater
{
    class AvailableDownload
    {
        public byte ResourceType = 0;
        public string Name = string.Empty;
        public string Version = string.Empty;
        public string Date = string.Empty;
        public string Size = string.Empty;
        public string Package = string.Empty;
        public string Link = string.Empty;
        public string MD5 = string.Empty;


        /// <summary>
        /// Reading consumes the iterator. Children with other names are skipped, and a repeated
        /// name overwrites the earlier value, so the last one wins. Any field not found keeps its
        /// empty-string default.
        /// </summary>
        public AvailableDownload(byte nResourceType, XPathNodeIterator hardware)
        {
            ResourceType = nResourceType;
            while (hardware.MoveNext())
            {
                switch(hardware.Current.Name)
                {
                    case "Name":
                        Name = hardware.Current.Value.Trim();
                        break;

                    case "Version":
                        Version = hardware.Current.Value;
                        // GetAttribute returns an empty string when the attribute is missing, so
                        // Trim never sees null here.
                        Date = hardware.Current.GetAttribute("date", string.Empty).Trim();
                        Size = hardware.Current.GetAttribute("size", string.Empty).Trim();
                        break;

                    case "Package":
                        Package = hardware.Current.Value.Trim();
                        Link = hardware.Current.GetAttribute("href", string.Empty).Trim();
                        MD5 = hardware.Current.GetAttribute("md5", string.Empty).Trim();
                        break;
                }
            }
        }

        public override string ToString()
        {
            return "Name[" + Name +
                "], Version[" + Version +
                "], Date[" + Date +
                "], Size[" + Size +
                "], Package[" + Package +
                "], Link[" + Link +
                "], MD5[" + MD5 + "]";
        }
    }
}
