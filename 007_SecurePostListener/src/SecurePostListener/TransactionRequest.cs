/*
 * Turns a name/value collection of request arguments into a normalized transaction description and
 * then into one slash-delimited parameter string. The constructor first seeds three flags from
 * ListenerSettings, then walks the keys and routes recognized ones through property setters that
 * clean or reject each value. A TERMINALTRANSACTION key carries an XML document whose child
 * elements go through the same setters. Unrecognized keys land in PassthruParameters.
 * ToSecurePostInitParam reads the resulting fields in a fixed order, so the constructor must run
 * before it. Keys are processed in collection order, so a later key can overwrite what an earlier
 * one set.
 */
using System;
using System.Collections.Specialized;
using System.Text;
using System.Xml;

namespace SecurePostListener
{
    internal class TransactionRequest
    {
        /// <summary>
        /// Starts as "Credit". The setter keeps "Check" only for a case-insensitive "check" and
        /// turns null, empty or any other text into "Credit".
        /// </summary>
        private string m_sPaymentType = "Credit";
        public string PaymentType
        {
            get { return m_sPaymentType; }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    m_sPaymentType = "Credit";
                    return;
                }

                switch (value.ToUpper())
                {
                    case "CHECK":
                        m_sPaymentType = "Check";
                        break;

                    default:
                        m_sPaymentType = "Credit";
                        break;
                }
            }
        }

        private string m_sTransactionType = String.Empty;
        /// <summary>
        /// Starts empty, and an empty value means ToSecurePostInitParam writes no TransactionType
        /// segment. A null assignment is ignored and keeps the previous value, while any other text
        /// always ends up with some value.
        /// </summary>
        public string TransactionType
        {
            get { return m_sTransactionType; }
            set
            {
                if (value != null)
                {
                    // The match is case-insensitive, but the stored spelling differs by group: the
                    // first group keeps the caller's text as given, and the aliases below are
                    // stored with fixed casing.
                    switch (value.ToUpper())
                    {
                        case "ACCOUNTPAYMENT":
                        case "ACCOUNTPAYMENTREVERSAL":
                        case "CREDIT":
                        case "PREAUTH":
                        case "POSTAUTH":
                        case "REFUND":
                        case "SALE":
                        case "VAC":
                        case "VOID":
                            // Stored exactly as passed, so "void" stays lower case and is emitted
                            // that way.
                            m_sTransactionType = value;
                            break;

                        // Other "transtype" values.
                        case "RETURN":
                            m_sTransactionType = "Refund";
                            break;

                        case "ABOUT":
                            m_sTransactionType = "About";
                            break;

                        case "CONFIG":
                            m_sTransactionType = "Config";
                            break;

                        case "CREDITAPPLICATION":
                            m_sTransactionType = "CreditApplication";
                            break;

                        case "CFNACREDITAPPLICATION":
                            m_sTransactionType = "LORVALINCreditApplication";
                            break;

                        case "GOODYEARCREDITAPPLICATION":
                            m_sTransactionType = "GoodyearCreditApplication";
                            break;

                        case "SERVICECENTRALCREDITAPPLICATION":
                            m_sTransactionType = "ServiceCentralCreditApplication";
                            break;

                        case "SIGCAP":
                            m_sTransactionType = "SigCap";
                            break;

                        case "ACCOUNTLOOKUP":
                            m_sTransactionType = "AccountLookup";
                            break;

                        case "TOKENLOOKUP":
                            m_sTransactionType = "TokenLookup";
                            break;

                        case "GIFTCARD":
                            m_sTransactionType = "GiftCard";
                            break;

                        case "TRANSACTIONSEARCH":
                            m_sTransactionType = "TransactionSearch";
                            break;

                        case "TEXTTOPAY":
                            m_sTransactionType = "TextToPay";
                            break;

                        case "TEXTTOAUTHORIZE":
                            m_sTransactionType = "TextToAuthorize";
                            break;

                        // Any non-null text that matches nothing, such as "Foo", becomes "Sale".
                        default:
                            m_sTransactionType = "Sale";
                            break;
                    }
                }
            }
        }

        private string m_sAmount = String.Empty;
        public string Amount
        {
            get { return m_sAmount; }
            set
            {
                // Only a positive number that parses in the current culture is kept, formatted to
                // two decimals: "12.5" gives "12.50" and "3.456" gives "3.46". Null, zero,
                // negative or unparsable input is ignored and leaves the previous amount.
                decimal dTemp;
                dTemp = 0.00M;
                if (Decimal.TryParse(value, out dTemp))
                {
                    if (dTemp > 0)
                        m_sAmount = dTemp.ToString("0.00");
                }
            }
        }

        private string m_sMerchantOrderNumber = String.Empty;
        public string MerchantOrderNumber
        {
            get { return m_sMerchantOrderNumber; }
            set
            {
                if (value != null)
                {
                    // Truncation to 32 characters happens before trimming. Leading spaces
                    // therefore count toward the limit, and the stored value can be shorter than
                    // 32. A null value is ignored.
                    if (value.Length > 32)
                        value = value.Substring(0, 32);

                    m_sMerchantOrderNumber = value.Trim();
                }
            }
        }

        private string m_sOrderID = String.Empty;
        public string OrderID
        {
            get { return m_sOrderID; }
            set
            {
                // A positive Int64 is normalized to its plain digits, so "007" gives "7" and " 42
                // " gives "42". Zero, negative, non-numeric or overflowing text becomes null. Null
                // is also stored as null, which clears any earlier value and drops the OrderID
                // segment.
                if(value != null)
                {
                    long lTemp = 0;
                    if(Int64.TryParse(value, out lTemp) && lTemp > 0)
                        value = lTemp.ToString();
                    else
                        value = null;
                }

                m_sOrderID = value;
            }
        }

        private string m_sTransactionID = String.Empty;
        public string TransactionID
        {
            get { return m_sTransactionID; }
            set
            {
                // Follows the same rules as OrderID: only a positive Int64 survives, rewritten
                // without leading zeros, and anything else clears the field to null.
                if (value != null)
                {
                    long lTemp = 0;
                    if (Int64.TryParse(value, out lTemp) && lTemp > 0)
                        value = lTemp.ToString();
                    else
                        value = null;
                }

                m_sTransactionID = value;
            }
        }

        /// <summary>
        /// Seeded in the constructor from ListenerSettings. The string property exposes it as "1"
        /// or "0".
        /// </summary>
        private bool m_bSwipeImmediate;
        public string SwipeImmediate
        {
            get
            {
                if (m_bSwipeImmediate)
                    return "1";

                return "0";
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    m_bSwipeImmediate = false;
                    return;
                }

                // Only the first character is checked after upper-casing. "1", "true" and "yes"
                // give true, while "0", "no" and "x" give false. The empty check above is needed
                // because indexing [0] on an empty string would throw.
                switch (value.ToUpper()[0])
                {
                    case '1':
                    case 'T':
                    case 'Y':
                        m_bSwipeImmediate = true;
                        break;

                    default:
                        m_bSwipeImmediate = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Unlike the other three flags, this one is not seeded from ListenerSettings and starts
        /// false.
        /// </summary>
        private bool m_bSuppressAcceptedDialog;
        public string SuppressAcceptedDialog
        {
            get
            {
                if (m_bSuppressAcceptedDialog)
                    return "1";

                return "0";
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    m_bSuppressAcceptedDialog = false;
                    return;
                }

                switch (value.ToUpper()[0])
                {
                    case '1':
                    case 'T':
                    case 'Y':
                        m_bSuppressAcceptedDialog = true;
                        break;

                    default:
                        m_bSuppressAcceptedDialog = false;
                        break;
                }
            }
        }

        private bool m_bAutoPrintReceipt;
        public string AutoPrintReceipt
        {
            get
            {
                if (m_bAutoPrintReceipt)
                    return "1";

                return "0";
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    m_bAutoPrintReceipt = false;
                    return;
                }

                switch (value.ToUpper()[0])
                {
                    case '1':
                    case 'T':
                    case 'Y':
                        m_bAutoPrintReceipt = true;
                        break;

                    default:
                        m_bAutoPrintReceipt = false;
                        break;
                }
            }
        }

        private bool m_bReturnRawResults;
        public string ReturnRawResults
        {
            get
            {
                if (m_bReturnRawResults)
                    return "1";

                return "0";
            }
            set
            {
                if (String.IsNullOrEmpty(value))
                {
                    m_bReturnRawResults = false;
                    return;
                }

                switch (value.ToUpper()[0])
                {
                    case '1':
                    case 'T':
                    case 'Y':
                        m_bReturnRawResults = true;
                        break;

                    default:
                        m_bReturnRawResults = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Stored verbatim, with no trimming, and null is allowed. Null or empty text produces no
        /// RefCode segment.
        /// </summary>
        private string m_sRefCode = String.Empty;
        public string RefCode
        {
            get { return m_sRefCode; }
            set { m_sRefCode = value; }
        }
        
        /// <summary>
        /// Becomes true as soon as a TERMINALTRANSACTION key is seen, even if its XML then fails to
        /// parse.
        /// </summary>
        private bool m_bXmlInput = false;
        public bool XmlInput
        {
            get { return m_bXmlInput; }
        }

        /// <summary>
        /// Holds the message of an XmlException from TERMINALTRANSACTION parsing. It stays empty
        /// when parsing succeeds or no XML was supplied.
        /// </summary>
        private string m_sLastError = String.Empty;
        public string LastError
        {
            get { return m_sLastError; }
        }

        /// <summary>
        /// Filled with Add, so a repeated name keeps several values under one key.
        /// </summary>
        public NameValueCollection ReflectionParameters = new NameValueCollection();

        /// <summary>
        /// Filled through the indexer, so a repeated key replaces the earlier value. Each entry is
        /// appended as "/key:value" at the end of the init string.
        /// </summary>
        public NameValueCollection PassthruParameters = new NameValueCollection();

        public TransactionRequest(NameValueCollection args)
        {
            //Set up Default values.
            m_bSwipeImmediate = ListenerSettings.SwipeImmediate;
            m_bAutoPrintReceipt = ListenerSettings.AutoPrintReceipt;
            m_bReturnRawResults = ListenerSettings.ReturnRawResults;

            // For a key sent more than once, args[sKey] returns the values joined by commas, and
            // the setters then see that combined text.
            foreach (string sKey in args.AllKeys)
            {
                // AllKeys may contain a null entry, which has no name to route, so it is skipped.
                if (String.IsNullOrEmpty(sKey))
                    continue;

                // Top-level keys are matched case-insensitively, so "amount" and "AMOUNT" reach
                // the same setter.
                switch (sKey.ToUpper())
                {
                    case "PAYMENTTYPE":
                        this.PaymentType = args[sKey];
                        break;
                    case "TRANSACTIONTYPE":
                        this.TransactionType = args[sKey];
                        break;
                    case "AMOUNT":
                        this.Amount = args[sKey];
                        break;
                    case "AUTOPRINTRECEIPT":
                        this.AutoPrintReceipt = args[sKey];
                        break;
                    case "ORDERID":
                        this.OrderID = args[sKey];
                        break;
                    case "TRANSACTIONID":
                        this.TransactionID = args[sKey];
                        break;
                    case "REFCODE":
                        this.RefCode = args[sKey];
                        break;
                    case "MERCHANTORDERNUMBER":
                        this.MerchantOrderNumber = args[sKey];
                        break;
                    case "MERCHANTREFID":
                        this.ReflectionParameters.Add("MerchantRefId", args[sKey]);
                        break;
                    case "RETURNRAWRESULTS":
                        this.ReturnRawResults = args[sKey];
                        break;
                    case "SUPPRESSACCEPTEDDIALOG":
                        this.SuppressAcceptedDialog = args[sKey];
                        break;
                    case "SWIPEIMMEDIATE":
                        this.SwipeImmediate = args[sKey];
                        break;

                    // This is treated a little different since the value is an XML element.
                    case "TERMINALTRANSACTION":
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, LoadXml does not fetch external resources such as DTDs
                        // or entities referenced by the document.
                        doc.XmlResolver = null;
                        // Set before the try block, which is why XmlInput is true even when the
                        // XML is malformed.
                        m_bXmlInput = true;
                        try
                        {
                            // LoadXml parses the whole document before any child is read. A parse
                            // error therefore throws here, before any field has been changed by
                            // the XML.
                            doc.LoadXml(args[sKey]);
                            XmlNode root = doc.DocumentElement;
                            // Only direct children of the root are read, and the root's own name
                            // is not checked. Element names are matched case-sensitively, unlike
                            // the top-level keys.
                            if(root.HasChildNodes)
                            {
                                foreach(XmlNode n in root.ChildNodes)
                                {
                                    switch (n.Name)
                                    {
                                        case "PaymentType":
                                            this.PaymentType = n.InnerText;
                                            break;
                                        
                                        case "TransType":
                                            this.TransactionType = n.InnerText;
                                            break;
                                        
                                        case "Amount":
                                            this.Amount = n.InnerText;
                                            break;
                                        
                                        case "InvNum":
                                            this.MerchantOrderNumber = n.InnerText;
                                            // The field is read after the setter runs, so the
                                            // stored value is the truncated and trimmed form, not
                                            // the raw element text.
                                            this.ReflectionParameters.Add("InvNum", this.m_sMerchantOrderNumber);
                                            break;
                                        
                                        case "RefId":
                                        case "RegisterId":
                                            this.ReflectionParameters.Add(n.Name, n.InnerText);
                                            break;

                                        case "SuppressAcceptedDialog":
                                            this.SuppressAcceptedDialog = n.InnerText;
                                            break;

                                        case "SwipeImmediate":
                                            this.SwipeImmediate = n.InnerText;
                                            break;

                                        case "AutoPrintReceipt":
                                            this.AutoPrintReceipt = n.InnerText;
                                            break;

                                        case "P2Fields":
                                        case "ProcessOnSwipe":
                                            // These two names count only by being present: each is
                                            // recorded as "1" whatever the element contains.
                                            this.PassthruParameters[n.Name] = "1";
                                            break;

                                        default:
                                            // Other elements pass through under their element name
                                            // with the raw InnerText, untrimmed, unlike the
                                            // top-level default case below.
                                            this.PassthruParameters[n.Name] = n.InnerText;
                                            break;
                                    }
                                }
                            }
                        }
                        catch(XmlException ex)
                        {
                            // Only the message is kept, and the loop moves on to the next key. The
                            // request stays usable with whatever other keys supply.
                            m_sLastError = ex.Message;
                        }
                        break;

                    default:
                        // Both key and value are trimmed here, so " Foo " : " bar " is stored as
                        // "Foo" : "bar".
                        this.PassthruParameters[sKey.Trim()] = args[sKey].Trim();
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the string from a fixed prefix plus one segment per set field, always in the
        /// order below, with passthru entries last. For example, Amount "12.50" and TransactionType
        /// "Sale", with all flags off and AttachFGWnd enabled, give
        /// "/CenterScreen:1/TopMost:1/AttachFGWnd:1/LockParameters:1/TransactionType:Sale/Amount:12.50".
        /// </summary>
        public string ToSecurePostInitParam()
        {
            StringBuilder SBitlyJunk = new StringBuilder();
            SBitlyJunk.Append("/CenterScreen:1/TopMost:1");
            
            if(!(ListenerSettings.DisableAttachFGWnd))
            {
                SBitlyJunk.Append("/AttachFGWnd:1");
            }

            // LockParameters is added when either an amount or a merchant order number was
            // accepted.
            if (!String.IsNullOrEmpty(this.m_sAmount) || !String.IsNullOrEmpty(this.m_sMerchantOrderNumber))
                SBitlyJunk.Append("/LockParameters:1");

            if (m_bSuppressAcceptedDialog)
                SBitlyJunk.Append("/SuppressAcceptedDialog:1");

            if (m_bSwipeImmediate)
                SBitlyJunk.Append("/SwipeImmediate:1");

            if (m_bAutoPrintReceipt)
                SBitlyJunk.Append("/AutoPrintReceipt:1");

            if (!String.IsNullOrEmpty(m_sTransactionType))
                SBitlyJunk.Append("/TransactionType:" + this.m_sTransactionType);

            if (!String.IsNullOrEmpty(this.m_sOrderID))
                SBitlyJunk.Append("/OrderID:" + this.m_sOrderID);

            if (!String.IsNullOrEmpty(this.m_sTransactionID))
                SBitlyJunk.Append("/TransactionID:" + this.m_sTransactionID);

            if (!String.IsNullOrEmpty(this.m_sRefCode))
                SBitlyJunk.Append("/RefCode:" + this.m_sRefCode);

            if (!String.IsNullOrEmpty(this.m_sAmount))
                SBitlyJunk.Append("/Amount:" + this.m_sAmount);

            if (!String.IsNullOrEmpty(this.m_sMerchantOrderNumber))
                SBitlyJunk.Append("/MerchantOrderNumber:" + this.m_sMerchantOrderNumber);

            if (this.PassthruParameters.Count > 0)
            {
                // Enumerating a NameValueCollection yields its keys. The indexer then supplies
                // each key's value.
                foreach (string sKey in this.PassthruParameters)
                {
                    SBitlyJunk.Append("/" + sKey + ":" + this.PassthruParameters[sKey]);
                }
            }

            return SBitlyJunk.ToString();
        }
    }
}
