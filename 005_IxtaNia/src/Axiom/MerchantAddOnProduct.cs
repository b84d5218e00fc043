/*
 * Supplies a merchant's add-on product from a per-account cache file when that file is less than
 * 12 hours old, and otherwise from LoadMerchantAddOnProductDlg shown modally. The cache holds the
 * product XML as GZip-compressed UTF-8 under the user's application data folder. The dialog writes
 * the cache through CacheMerchantAddOnProductXml after a successful load, so a later call within
 * 12 hours reads the file instead of calling the service. Read or decompress errors are logged and
 * treated as a cache miss.
 */
using IxtaNia.Axiom.Data;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace IxtaNia.Axiom
{
    // Load the merchant's Add-on Product.
    internal class MerchantAddOnProduct
    {
        /// <summary>
        /// Compared against the cache file's last write time.
        /// </summary>
        private const int MaxCacheHours = 12;

        public static AddOnProduct LoadMerchantAddOnProduct()
        {
            return LoadMerchantAddOnProduct(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
        }

        public static AddOnProduct LoadMerchantAddOnProduct(string acctId, string subId, string merchantPin)
        {
            AddOnProduct product = null;

            var xml = LoadCachedMerchantAddOnProductXml(acctId, subId);
            if (xml != null)
            {
                product = new AddOnProduct(xml);
            }
            // product can only be null here when no cache was read, because a constructor never
            // yields null.
            if (product == null)
            {
                var loader = new LoadMerchantAddOnProductDlg(acctId, subId, merchantPin);
                // ShowDialog blocks until the dialog closes; any result other than OK leaves
                // product null.
                if (loader.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    product = loader.Product;
                }
            }
            return product;
        }

        /// <summary>
        /// WriteAllBytes does not create folders, so a missing cache folder makes the write fail,
        /// which is logged and returned as false.
        /// </summary>
        public static bool CacheMerchantAddOnProductXml(string xml, string acctId, string subId)
        {
            bool cached = false;
            var cacheId = GetMerchantAddOnProductCacheFilename(acctId, subId);
            try
            {
                File.WriteAllBytes(cacheId, Compress(xml));
                Logger.Trace("Cache merchant product: " + cacheId);
                cached = true;
            }
            catch (Exception ex)
            {
                Logger.Error("CacheMerchantProduct:exception:" + ex.Message);
            }
            return cached;
        }

        private static string LoadCachedMerchantAddOnProductXml(string acctId, string subId)
        {
            string xml = null;
            var cacheId = GetMerchantAddOnProductCacheFilename(acctId, subId);

            try
            {
                if (File.Exists(cacheId))
                {
                    var written = File.GetLastWriteTime(cacheId);
                    // Example: a file written at 09:00 is used at 20:30 (11.5 hours) but not at
                    // 21:00, where 12 is not below 12.
                    if ((DateTime.Now - written).TotalHours < MaxCacheHours)
                    {
                        Logger.Trace("Loading merchant product: " + cacheId);
                        try
                        {
                            // A corrupt file is logged and leaves xml null, so the caller falls
                            // back to the dialog.
                            xml = Decompress(File.ReadAllBytes(cacheId));
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex.Message);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoadCachedMerchantProduct:exception:" + ex.Message);
            }
            return xml;
        }

        private static String GetMerchantAddOnProductCacheFilename(string acctId, string subId)
        {
            // Example: acctId "A1" with subId "S2" gives mi_A1S2.pr; with an empty subId it gives
            // mi_A1.pr.
            var id = String.IsNullOrEmpty(subId) ? acctId : acctId + subId;
            var filename = String.Format("mi_{0}.pr", id);
            var path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera\\IxtaNia" + Path.DirectorySeparatorChar + filename);
            return path;
        }

        private static byte[] Compress(string text)
        {
            using (var source = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                using (var buffer = new MemoryStream())
                {
                    // The GZipStream must be disposed before ToArray so its final block and
                    // trailer are written into buffer.
                    using (var compressor = new GZipStream(buffer, CompressionMode.Compress))
                    {
                        source.CopyTo(compressor);
                    }
                    return buffer.ToArray();
                }
            }
        }

        private static string Decompress(byte[] data)
        {
            using (var source = new MemoryStream(data))
            {
                using (var buffer = new MemoryStream())
                {
                    using (var decompressor = new GZipStream(source, CompressionMode.Decompress))
                    {
                        decompressor.CopyTo(buffer);
                    }
                    return Encoding.UTF8.GetString(buffer.ToArray());
                }
            }
        }
    }
}
