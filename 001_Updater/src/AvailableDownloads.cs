/*
 * Builds a catalog of downloadable items, keyed by package name, from an XML text fetched from a
 * URL. Load must run before Contains or the indexer, because the dictionary is created only there.
 * Library entries are tagged as libraries. LibSetup entries and the three hardware groups are
 * tagged as modules, and hardware names get a suffix for their kind. Download and parse errors are
 * swallowed, so the catalog keeps only the entries added before a failure.
 */
using System;
using System.Net;
using System.IO;
using System.Xml.XPath;
using System.Collections.Generic;

namespace Updater
{
    sealed class AvailableDownloads
    {
        /// <summary>
        /// Stays null until Load runs, so calling Contains or the indexer earlier throws
        /// NullReferenceException.
        /// </summary>
        Dictionary<string, AvailableDownload> m_All = null;


        public AvailableDownloads()
        {
        }

        public void Load(string url=null)
        {
            string sNode = null;
            // A new dictionary is made on every call, so a reload drops the old entries even when
            // the new download fails.
            m_All = new Dictionary<string, AvailableDownload>();
            try
            {
                WebClient wc = new WebClient();
                // With the default null url, DownloadString throws; the catch then leaves sNode
                // null and the catalog empty.
                sNode = wc.DownloadString(url);
            }
            catch (Exception)
            {
            }
            if (!string.IsNullOrEmpty(sNode))
            {
                try
                {
                    StringReader sr = new StringReader(sNode);
                    XPathDocument xpd = new XPathDocument(sr);
                    XPathNavigator xpn = xpd.CreateNavigator();
                    XPathNodeIterator xpni = xpn.Select("/SydaFenUISupportedHardware/Library");
                    while (xpni.MoveNext())
                    {
                        AvailableDownload ad = new AvailableDownload(ResourceTypes.Library, xpni.Current.SelectChildren(string.Empty, string.Empty));
                        // Add throws on a duplicate package name, and the outer catch then ends
                        // parsing. For example, if two Library elements share one Package value,
                        // no LibSetup or hardware entries are loaded.
                        m_All.Add(ad.Package, ad);
                    }
                    xpni = xpn.Select("/SydaFenUISupportedHardware/LibSetup");
                    while (xpni.MoveNext())
                    {
                        AvailableDownload ad = new AvailableDownload(ResourceTypes.Module, xpni.Current.SelectChildren(string.Empty, string.Empty));
                        m_All.Add(ad.Package, ad);
                    }
                    xpni = xpn.Select("/SydaFenUISupportedHardware/CardReaders/Hardware");
                    while (xpni.MoveNext())
                    {
                        AvailableDownload ad = new AvailableDownload(ResourceTypes.Module, xpni.Current.SelectChildren(string.Empty, string.Empty));
                        // For example, a Name of "X" becomes "X Card Reader Add-on".
                        ad.Name += " Card Reader Add-on";
                        m_All.Add(ad.Package, ad);
                    }
                    xpni = xpn.Select("/SydaFenUISupportedHardware/CheckScanners/Hardware");
                    while (xpni.MoveNext())
                    {
                        AvailableDownload ad = new AvailableDownload(ResourceTypes.Module, xpni.Current.SelectChildren(string.Empty, string.Empty));
                        ad.Name += " Check Scanner Add-on";
                        m_All.Add(ad.Package, ad);
                    }
                    xpni = xpn.Select("/SydaFenUISupportedHardware/SignaturePads/Hardware");
                    while (xpni.MoveNext())
                    {
                        AvailableDownload ad = new AvailableDownload(ResourceTypes.Module, xpni.Current.SelectChildren(string.Empty, string.Empty));
                        ad.Name += " Signature Pad Add-on";
                        m_All.Add(ad.Package, ad);
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        public bool Contains(string sPkgName)
        {
            return m_All.ContainsKey(sPkgName);
        }

        public AvailableDownload this[string key]
        {
            // Throws KeyNotFoundException for an unknown package name, so call Contains first.
            get { return m_All[key]; }
        }
    }
}
