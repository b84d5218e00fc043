using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;

namespace IxtaNia
{
    /// <summary>
    /// The merchant info the service returns (loadMerchantInfo3: responseDetails.additionaldetails),
    /// cached per account under %APPDATA%, and parsed into the settings' merchant data. The XML is
    /// one Results/Record: a child per GwMerchantInfo field, by field name (true/false as 1/0 or
    /// true/false; ReceiptEmail and TermsEmail with Server, Port, Sender, Password children), and
    ///   CardIdTypes/CardIdType           Name, AcceptedPaymentTypes/PaymentType...
    ///   CreditApplicationProcessors      Tier1..Tier3 (see CreditApplicationProcessors)
    ///   CustomerTypes/CustomerType       ID, DisplayName, IDRequired
    /// </summary>
    internal static class LoadMerchantInfo
    {
        /// <summary>
        /// A cache file older than this is not used; the merchant info is loaded from the service again.
        /// </summary>
        private const int MaxCacheHours = 12;

        /// <summary>
        /// The cached merchant info of the account, or null when there is none or it is too old.
        /// </summary>
        public static string LoadCachedMerchantInfo(string acctId, string subId)
        {
            string xml = null;
            var cacheId = GetMerchantInfoCacheFilename(acctId, subId);
            try
            {
                if (File.Exists(cacheId) && (DateTime.Now - File.GetLastWriteTime(cacheId)).TotalHours < MaxCacheHours)
                {
                    Logger.Trace("Loading merchant info: " + cacheId);
                    xml = File.ReadAllText(cacheId);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoadCachedMerchantInfo:exception:" + ex.Message);
            }
            return xml;
        }

        /// <summary>
        /// Keeps the merchant info the service returned for the account; LoadCachedMerchantInfo reads it.
        /// </summary>
        public static bool CacheMerchantInfo(string xml, string acctId, string subId)
        {
            bool cached = false;
            var cacheId = GetMerchantInfoCacheFilename(acctId, subId);
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(cacheId));
                File.WriteAllText(cacheId, xml);
                Logger.Trace("Cache merchant info: " + cacheId);
                cached = true;
            }
            catch (Exception ex)
            {
                Logger.Error("CacheMerchantInfo:exception:" + ex.Message);
            }
            return cached;
        }

        /// <summary>
        /// Reads the merchant info XML. Returns false when it holds no Results/Record or does not
        /// parse; the outputs are then empty.
        /// </summary>
        public static bool ParseMerchantInfo(string merchantInfo, out GwMerchantInfo info, out List<CardIdType> cardIdTypes,
            out CreditApplicationProcessors creditAppTypes, out List<CustomerType> customerTypes)
        {
            info = new GwMerchantInfo();
            cardIdTypes = new List<CardIdType>();
            creditAppTypes = new CreditApplicationProcessors(null);
            customerTypes = new List<CustomerType>();

            XmlNode record = null;
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(merchantInfo);
                record = doc.SelectSingleNode("Results/Record");
            }
            catch (Exception ex)
            {
                Logger.Error("ParseMerchantInfo:exception:" + ex.Message);
            }
            if (record == null)
            {
                return false;
            }

            // The struct is boxed once so that reflection can set its fields.
            object boxed = info;
            foreach (XmlNode node in record.ChildNodes)
            {
                switch (node.Name)
                {
                    case "CardIdTypes":
                        foreach (XmlNode cardIdNode in node.SelectNodes("CardIdType"))
                        {
                            var paymentTypes = new List<string>();
                            foreach (XmlNode paymentType in cardIdNode.SelectNodes("AcceptedPaymentTypes/PaymentType"))
                            {
                                paymentTypes.Add(paymentType.InnerText);
                            }
                            cardIdTypes.Add(new CardIdType { Name = ChildText(cardIdNode, "Name"), AcceptedPaymentTypes = paymentTypes.ToArray() });
                        }
                        break;
                    case "CreditApplicationProcessors":
                        creditAppTypes = new CreditApplicationProcessors(node);
                        break;
                    case "CustomerTypes":
                        foreach (XmlNode customerNode in node.SelectNodes("CustomerType"))
                        {
                            customerTypes.Add(new CustomerType
                            {
                                ID = ChildText(customerNode, "ID"),
                                DisplayName = ChildText(customerNode, "DisplayName"),
                                IDRequired = AsBool(ChildText(customerNode, "IDRequired"))
                            });
                        }
                        break;
                    default:
                        FieldInfo field = typeof(GwMerchantInfo).GetField(node.Name);
                        if (field != null)
                        {
                            field.SetValue(boxed, AsFieldValue(field.FieldType, node));
                        }
                        break;
                }
            }
            info = (GwMerchantInfo)boxed;
            return true;
        }

        private static object AsFieldValue(Type type, XmlNode node)
        {
            string text = node.InnerText.Trim();
            if (type == typeof(bool))
                return AsBool(text);
            if (type == typeof(decimal))
                return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out decimal d) ? d : 0m;
            if (type == typeof(int))
                return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : 0;
            if (type == typeof(EmailInfo))
            {
                int.TryParse(ChildText(node, "Port"), out int port);
                return new EmailInfo
                {
                    Server = ChildText(node, "Server"),
                    Port = port,
                    Sender = ChildText(node, "Sender"),
                    Password = ChildText(node, "Password")
                };
            }
            return node.InnerText;
        }

        private static bool AsBool(string text)
        {
            return text == "1" || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
        }

        private static string ChildText(XmlNode node, string name)
        {
            XmlNode child = node.SelectSingleNode(name);
            return child != null ? child.InnerText : string.Empty;
        }

        private static string GetMerchantInfoCacheFilename(string acctId, string subId)
        {
            // Like the add-on product cache: account A1 with sub 02 gives mi_A102.xml.
            var id = string.IsNullOrEmpty(subId) ? acctId : acctId + subId;
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Ixbera\\IxtaNia" + Path.DirectorySeparatorChar + string.Format("mi_{0}.xml", id));
        }
    }
}
