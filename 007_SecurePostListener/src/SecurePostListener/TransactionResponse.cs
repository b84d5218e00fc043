/*
 * Holds one transaction result and converts it between text formats. Parse fills the fields from a
 * line-based KEY=value response, while SetError, SetEmptyOKResult and SetSigCapResult set them
 * directly. ToString then renders the fields according to ResponseMode: the raw text for DLL and
 * JSON, an XML document for XML, and Name=value lines otherwise. Keys without a dedicated field go
 * into a NameValueCollection, created on first use, which both output formats append after the
 * fixed fields. Status is a plain string, and the values "Error" and "None" switch both formats to
 * a short result-and-reason reply.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Xml;

namespace SecurePostListener
{
    class TransactionResponse
    {
        /// <summary>
        /// Plain status string that ToString compares literally; this class sets it to "None",
        /// "OK", "Error", "Accepted", "Declined" or "Unknown".
        /// </summary>
        private string m_sStatus;
        private string m_sAuthCode;
        private string m_sAuthNo;
        private string m_sReason;
        private string m_sRefCode;
        private string m_sOrderID;
        private string m_sTransID;
        private string m_sMerchantOrderNumber;
        private string m_sAccountNumber;
        private string m_sAmount;
        private bool m_bPartial;
        private bool m_bDuplicate;
        private bool m_bUpdating;
        /// <summary>
        /// Raw text kept by Parse or built by SetSigCapResult; ToString() returns it unchanged in
        /// DLL and JSON modes.
        /// </summary>
        private string m_strRawResponse;
        /// <summary>
        /// Holds a ResponseModes value as a short; any value other than DLL, JSON or XML gets the
        /// Name=value format.
        /// </summary>
        public short ResponseMode;
        /// <summary>
        /// Extra output fields keyed by name; null until the first SetReflectionParameter call, and
        /// ToString skips it while null.
        /// </summary>
        private NameValueCollection m_ReflectionParameters;

        public TransactionResponse()
        {
            m_sStatus = "None";
            m_sAuthCode = string.Empty;			
            m_sAuthNo = string.Empty;
            m_sReason = string.Empty;
            m_sRefCode = string.Empty;
            m_sOrderID = string.Empty;
            m_sTransID = string.Empty;
            m_sMerchantOrderNumber = string.Empty;
            m_sAccountNumber = string.Empty;
            // Null rather than empty, so Amount is left out of the output until an AMOUNT line
            // parses.
            m_sAmount = null;
            m_bPartial = false;
            m_bDuplicate = false;
            m_bUpdating = false;
            m_strRawResponse = string.Empty;
            ResponseMode = (short)ResponseModes.REST;
            m_ReflectionParameters = null;
        }

        public string Status
        {
            get { return m_sStatus; }
        }

        /// <summary>
        /// Falls back from the approval code to AuthNo and then to Reason. For example, a declined
        /// response with DETAIL=Insufficient funds and no APPROVALCODE still yields AuthCode
        /// "Insufficient funds" in both output formats.
        /// </summary>
        public string AuthCode
        {
            get
            {
                if (!String.IsNullOrEmpty(m_sAuthCode))
                    return m_sAuthCode;
                if (!string.IsNullOrEmpty(m_sAuthNo))
                    return m_sAuthNo;
                if (!string.IsNullOrEmpty(m_sReason))
                    return m_sReason;
                return string.Empty;
            }
        }

        public string AuthNo
        {
            get { return m_sAuthNo; }
        }

        public string Reason
        {
            get { return m_sReason; }
        }

        public string RefCode
        {
            get { return m_sRefCode; }
        }

        public string OrderID
        {
            get { return m_sOrderID; }
        }

        public string TransID
        {
            get { return m_sTransID; }
        }

        public string MerchantOrderNumber
        {
            get { return m_sMerchantOrderNumber; }
        }

        public string AccountNumber
        {
            get { return m_sAccountNumber; }
        }

        public string Amount
        {
            get { return m_sAmount; }
        }

        public bool Partial
        {
            get { return m_bPartial; }
        }

        public bool Duplicate
        {
            get { return m_bDuplicate; }
        }

        public bool Updating
        {
            get { return m_bUpdating; }
        }

        /// <summary>
        /// NameValueCollection.Set replaces any earlier value for the key rather than adding a
        /// second one, so the last line that names a parameter wins. Keys compare
        /// case-insensitively by default.
        /// </summary>
        public void SetReflectionParameter(string sKey, string sValue)
        {
            if (m_ReflectionParameters == null)
                m_ReflectionParameters = new NameValueCollection();
            m_ReflectionParameters.Set(sKey, sValue);
        }

        /// <summary>
        /// Merges rather than replaces: existing parameters not named in p are kept, and same-named
        /// ones are overwritten.
        /// </summary>
        public void SetReflectionParameters(NameValueCollection p)
        {
            if (m_ReflectionParameters == null)
                m_ReflectionParameters = new NameValueCollection();
            foreach(string strName in p)
            {
                m_ReflectionParameters.Set( strName, p[strName] );
            }
        }

        /// <summary>
        /// Status "Error" makes both output formats emit only the result and this reason.
        /// </summary>
        public void SetError(string sError)
        {
            m_sStatus = "Error";
            m_sReason = sError;
        }

        /// <summary>
        /// Neither format prints Reason for a non-error status, so this produces a bare Result=OK
        /// reply.
        /// </summary>
        public void SetEmptyOKResult()
        {
            m_sStatus = "OK";
            m_sReason = "None.";
        }

        /// <summary>
        /// A non-empty image gives status OK, an Image parameter and raw text RESULT=SUCCESS then
        /// SIGNATURE=image. An empty or null one gives status None with a reason, which XML output
        /// reports as Error. Both raw forms end with CRLF, and this raw text is what DLL and JSON
        /// modes send back.
        /// </summary>
        public void SetSigCapResult(string sBase64Img)
        {
            if (!string.IsNullOrEmpty(sBase64Img))
            {
                m_sStatus = "OK";
                this.SetReflectionParameter("Image", sBase64Img);
                m_strRawResponse = "RESULT=SUCCESS\r\nSIGNATURE=" + sBase64Img;
            }
            else
            {
                m_sStatus = "None";
                m_sReason = "No data available.";
                m_strRawResponse = "RESULT=NONE\r\nDETAIL=" + m_sReason + "\r\nSIGNATURE=" + sBase64Img;
            }
            m_strRawResponse += "\r\n";
        }

        /// <summary>
        /// The checks run in this order: empty input means a cancelled transaction, any occurrence
        /// of "Update in progress" marks an update, text starting with "{" is stored raw with no
        /// field changes, and anything else is parsed as KEY=value lines. The raw text is saved
        /// first, so DLL and JSON modes can echo it whichever branch runs.
        /// </summary>
        public void Parse(string sRawResponse)
        {
            IxtaNia.Logger.Debug("TransactionResponse:Parse:Response: " + IxtaNia.Logger.Ellide(sRawResponse));
            m_strRawResponse = sRawResponse;
            if (string.IsNullOrEmpty(sRawResponse))
            {
                // Cancellation uses status None, which both formats render as a reason-only reply.
                m_sStatus = "None";
                m_sReason = "Transaction Cancelled.";
                IxtaNia.Logger.Log("TransactionResponse:Parse: " + m_sReason);
            }
            else if (sRawResponse.Contains("Update in progress"))
            {
                // Only this branch sets Updating; the status None it also sets means output is the
                // short reason-only reply.
                m_bUpdating = true;
                m_sStatus = "None";
                m_sReason = "Update in progress.";
            }
            else if (sRawResponse.StartsWith("{"))
            {
            }
            else
            {
                string[] aLines;
                // Splitting on LF leaves a trailing CR on each line, which the Trim calls below
                // remove. A one-line reply such as "RESULT=SUCCESS\r\n" gives a single entry and
                // is rejected as invalid further down.
                aLines = sRawResponse.Split(new char[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (aLines.Length > 1)
                {
                    char[] charSplitter = { '=' };
                    string[] aTokens;
                    string sKey, sVal;
                    //Default result to Unknown so we don't get Success with no result code, for example
                    m_sStatus = "Unknown";
                    foreach (string strLine in aLines)
                    {
                        // IndexOf greater than zero skips lines with no '=' and lines that start
                        // with '=', whose key would be empty.
                        if (strLine.IndexOf('=') > 0)
                        {
                            // Splitting into at most two parts keeps any '=' inside the value, so
                            // "SIGNATURE=abc==" yields the value "abc==" intact.
                            aTokens = strLine.Split(charSplitter, 2);
                            if (aTokens.Length == 2)
                            {
                                // Keys are matched in upper case, so "Result", "result" and
                                // "RESULT" are the same key.
                                sKey = aTokens[0].Trim().ToUpper();
                                // Values keep their case, so names, emails and signature text
                                // are stored as received.
                                sVal = aTokens[1].Trim();
                                switch (sKey)
                                {
                                    case "RESULT":
                                        // The result word is compared case-insensitively, a later
                                        // RESULT line overwrites an earlier one, and any
                                        // unrecognised word maps to Error.
                                        switch (sVal.ToUpper())
                                        {
                                            case "SUCCESS":
                                            case "ACCEPTED": m_sStatus = "Accepted"; break; // an approved credit application
                                            case "DECLINED": m_sStatus = "Declined"; break;
                                            case "NONE": m_sStatus = "None"; break;
                                            default: m_sStatus = "Error"; break;
                                        }
                                        break;
                                    case "DETAIL":
                                        m_sReason = sVal;
                                        // For "PREAUTH - 12345", the text after the prefix,
                                        // "12345", becomes RefCode. A REFCODE line later in the
                                        // response overwrites it, and a DETAIL line that comes
                                        // after REFCODE replaces that in turn.
                                        if (!string.IsNullOrEmpty(sVal) && sVal.StartsWith("PREAUTH - ", StringComparison.OrdinalIgnoreCase))
                                            m_sRefCode = sVal.Substring("PREAUTH - ".Length);
                                        break;
                                    case "APPROVALCODE": m_sAuthCode = sVal; break;
                                    case "ACCOUNT":
                                    case "ACCOUNTNUMBER":
                                        m_sAccountNumber = sVal;
                                        if (!string.IsNullOrEmpty(m_sAccountNumber))
                                        {
                                            // Values shorter than 16 characters are left-padded
                                            // with X, so "1234" becomes "XXXXXXXXXXXX1234"; longer
                                            // values are kept as they are.
                                            this.m_sAccountNumber = this.m_sAccountNumber.PadLeft(16, 'X');
                                        }
                                        break;
                                    case "TRANSACTIONID": m_sTransID = sVal; break;
                                    case "ORDERID": m_sOrderID = sVal; break;
                                    case "REFCODE":
                                        this.m_sRefCode = sVal; 
                                        break;
                                    case "AMOUNT":
                                        // Decimal.TryParse uses the invariant culture, and an
                                        // unparsable amount leaves the previous value in place.
                                        // For example, "12.5" becomes "12.50".
                                        Decimal dAmount = 0;
                                        if (Decimal.TryParse(sVal, NumberStyles.Number, CultureInfo.InvariantCulture, out dAmount))
                                            m_sAmount = dAmount.ToString("0.00", CultureInfo.InvariantCulture);
                                        break;
                                    // The presence of the key alone sets the flag; its value is
                                    // not read.
                                    case "PARTIAL_APPROVAL": m_bPartial = true; break;
                                    // Unlike the cases from PAYTYPE on, this case and the ones up
                                    // to EMAIL store the parameter even when the value is empty.
                                    case "SIGNATURE":
                                        this.SetReflectionParameter("Signature", sVal);
                                        break;
                                    case "CONFIRMATIONNUMBER":
                                        this.SetReflectionParameter("ConfirmationNumber", sVal);
                                        break;
                                    case "CARDNUMBER":
                                        this.SetReflectionParameter("CardNumber", sVal);
                                        break;
                                    case "CREDITLIMIT":
                                        this.SetReflectionParameter("CreditLimit", sVal);
                                        break;
                                    case "FIRSTNAME":
                                        this.SetReflectionParameter("FirstName", sVal);
                                        break;
                                    case "LASTNAME":
                                        this.SetReflectionParameter("LastName", sVal);
                                        break;
                                    case "NAME":
                                        this.SetReflectionParameter("Name", sVal);
                                        break;
                                    case "ADDRESS1":
                                        this.SetReflectionParameter("Address1", sVal);
                                        break;
                                    case "ADDRESS2":
                                        this.SetReflectionParameter("Address2", sVal);
                                        break;
                                    case "CITY":
                                        this.SetReflectionParameter("City", sVal);
                                        break;
                                    case "STATE":
                                        this.SetReflectionParameter("State", sVal);
                                        break;
                                    case "ZIPCODE":
                                        this.SetReflectionParameter("ZipCode", sVal);
                                        break;
                                    case "PHONE":
                                        this.SetReflectionParameter("Phone", sVal);
                                        break;
                                    case "EMAIL":
                                        this.SetReflectionParameter("Email", sVal);
                                        break;
                                    // Either key fills PayType; an empty value leaves any earlier
                                    // PayType in place.
                                    case "PAYTYPE":
                                    case "ACCOUNTTYPE":
                                        if( !String.IsNullOrEmpty(sVal) ) 
                                            this.SetReflectionParameter("PayType", sVal);
                                        break;
                                    case "TOKEN":
                                    case "USERPROFILEID":
                                        this.SetReflectionParameter("Token", sVal);
                                        // Last4Digits is derived only if an ACCOUNT line came
                                        // earlier in the response. For example, account
                                        // XXXXXXXXXXXX1234 gives 1234, and a later LAST4DIGITS
                                        // line replaces it.
                                        if (!string.IsNullOrEmpty(this.m_sAccountNumber) && m_sAccountNumber.Length > 4)
                                            this.SetReflectionParameter("Last4Digits", m_sAccountNumber.Substring(m_sAccountNumber.Length - 4));
                                        break;
                                    case "LAST4DIGITS":
                                        this.SetReflectionParameter("Last4Digits", sVal);
                                        break;
                                    case "EXPIRATION":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("Expiration", sVal);
                                        break;
                                    case "TERMID":
                                        if( !string.IsNullOrEmpty(sVal)) 
                                            this.SetReflectionParameter("TermId", sVal);
                                        break;
                                    case "MERCHANTID":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("MerchantId", sVal);
                                        break;
                                    case "BALANCE":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("Balance", sVal);
                                        break;
                                    case "TERMS":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("Terms", sVal);
                                        break;
                                    case "ODOMETERREADING":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("OdometerReading", sVal);
                                        break;
                                    case "VEHICLEID":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("VehicleId", sVal);
                                        break;
                                    case "PURCHASEDEVSEQUENCENUMBER":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("PurchaseDevSequenceNumber", sVal);
                                        break;
                                    case "ENTRYMETHOD":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("EntryMethod", sVal);
                                        break;
                                    case "RECEIPTGROUP1":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("ReceiptGroup1", sVal);
                                        break;
                                    case "RECEIPTGROUP2":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("ReceiptGroup2", sVal);
                                        break;
                                    case "RECEIPTGROUP3":
                                        if (!string.IsNullOrEmpty(sVal))
                                            this.SetReflectionParameter("ReceiptGroup3", sVal);
                                        break;
                                    default:
                                        if (!string.IsNullOrEmpty(sVal) && !string.IsNullOrEmpty(sKey))
                                            this.SetReflectionParameter(sKey.ToUpper()[0] + sKey.ToLower().Substring(1), sVal);
                                        break;
                                }
                            }
                        }
                    }
                    // This tests the approval-code field itself, not the AuthCode fallback, and
                    // ignores case; for example, "123456:DUPLICATE" sets Duplicate.
                    if (m_sAuthCode.ToUpper().Contains(":DUPLICATE"))
                    {
                        this.m_bDuplicate = true;
                    }
                }
                else
                {
                    // Reached for responses with fewer than two non-empty lines; the status
                    // becomes Error with this reason.
                    this.SetError("Invalid Network Response");
                }
            }
        }

        /// <summary>
        /// DLL and JSON return the stored raw text unchanged, XML builds a document, and every
        /// other mode, REST included, uses Name=value lines.
        /// </summary>
        public override string ToString()
        {
            if (ResponseMode == (short)ResponseModes.DLL || ResponseMode == (short)ResponseModes.JSON)
                return m_strRawResponse;
            if (ResponseMode == (short)ResponseModes.XML)
                return this.ToString(true);
            return this.ToString(false);
        }

        public string ToString(bool bXmlFormat)
        {
            System.Text.StringBuilder sbResponse = new System.Text.StringBuilder();
            if (bXmlFormat)
            {
                // Both "Error" and "None" render as Result Error, with the reason wrapped in CDATA
                // and "None" used when no reason is set.
                if (m_sStatus == "Error" || m_sStatus == "None")
                    sbResponse.Append("<TransactionResponse><Result>Error</Result><Reason><![CDATA[").Append(string.IsNullOrEmpty(m_sReason) ? "None" : m_sReason).Append("]]></Reason></TransactionResponse>");
                else
                {
                    // Success documents are built through XmlDocument, so setting InnerText
                    // escapes characters such as '<' or '&' in values. The fixed fields come first
                    // in a set order, each only when non-empty or true, and the extra parameters
                    // follow.
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml("<TransactionResponse/>");
                    XmlNode root = doc.DocumentElement;

                    XmlElement child;
                    child = doc.CreateElement("Result");
                    child.InnerText = m_sStatus;
                    root.AppendChild(child);

                    if (!string.IsNullOrEmpty(AuthCode))
                    {
                        child = doc.CreateElement("AuthCode");
                        child.InnerText = AuthCode;
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sOrderID))
                    {
                        child = doc.CreateElement("OrderID");
                        child.InnerText = m_sOrderID;
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sTransID))
                    {
                        child = doc.CreateElement("TransactionID");
                        child.InnerText = m_sTransID;
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sMerchantOrderNumber))
                    {
                        child = doc.CreateElement("MerchantOrderNumber");
                        child.InnerText = m_sMerchantOrderNumber;
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sRefCode))
                    {
                        child = doc.CreateElement("RefCode");
                        child.InnerText = m_sRefCode;
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sAccountNumber))
                    {
                        child = doc.CreateElement("AccountNumber");
                        child.InnerText = m_sAccountNumber;
                        root.AppendChild(child);
                    }

                    if (m_bDuplicate)
                    {
                        child = doc.CreateElement("Duplicate");
                        child.InnerText = "1";
                        root.AppendChild(child);
                    }

                    if (m_bPartial)
                    {
                        child = doc.CreateElement("Partial");
                        child.InnerText = "1";
                        root.AppendChild(child);
                    }

                    if (!string.IsNullOrEmpty(m_sAmount))
                    {
                        child = doc.CreateElement("Amount");
                        child.InnerText = m_sAmount;
                        root.AppendChild(child);
                    }

                    if (m_ReflectionParameters != null)
                    {
                        foreach (string strName in m_ReflectionParameters)
                        {
                            // Each parameter name becomes the element name as it stands; for
                            // example, Batchnumber gives a Batchnumber element.
                            child = doc.CreateElement(strName);
                            child.InnerText = m_ReflectionParameters[strName];
                            root.AppendChild(child);
                        }
                    }

                    StringWriter myStringWriter = new StringWriter();
                    XmlTextWriter myXmlTextWriter = new XmlTextWriter(myStringWriter);
                    // WriteTo emits only the element tree; there is no XML declaration because
                    // LoadXml was given none.
                    doc.WriteTo(myXmlTextWriter);
                    sbResponse.Append(myStringWriter.ToString());
                    myXmlTextWriter.Close();
                    myStringWriter.Close();
                }
            }
            else
            {
                // Unlike XML mode, the actual status word (Error or None) is written, followed by
                // the reason, with each line ending in Environment.NewLine.
                if (m_sStatus == "Error" || m_sStatus == "None")
                    sbResponse.Append("Result=").Append(m_sStatus).Append(Environment.NewLine).Append("Reason=").Append(m_sReason).Append(Environment.NewLine);
                else
                {
                    sbResponse.Append("Result=").Append(m_sStatus).Append(Environment.NewLine);
                    // This uses the AuthCode fallback, so when there is no approval code the
                    // reason can appear here.
                    if (!string.IsNullOrEmpty(AuthCode)) { sbResponse.Append("AuthCode=").Append(AuthCode).Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sOrderID)) { sbResponse.Append("OrderID=").Append(m_sOrderID).Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sTransID)) { sbResponse.Append("TransactionID=").Append(m_sTransID).Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sMerchantOrderNumber)) { sbResponse.Append("MerchantOrderNumber=").Append(m_sMerchantOrderNumber).Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sRefCode)) { sbResponse.Append("RefCode=").Append(m_sRefCode).Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sAccountNumber)) { sbResponse.Append("AccountNumber=").Append(m_sAccountNumber).Append(Environment.NewLine); }
                    if(m_bDuplicate) { sbResponse.Append("Duplicate=1").Append(Environment.NewLine); }
                    if( m_bPartial) { sbResponse.Append( "Partial=1").Append(Environment.NewLine); }
                    if (!string.IsNullOrEmpty(m_sAmount)) { sbResponse.Append("Amount=").Append(m_sAmount).Append(Environment.NewLine); }
                    // Extra parameters follow the fixed fields as Name=value lines; they are the
                    // same set that the XML branch turns into elements.
                    if (m_ReflectionParameters != null)
                    {
                        foreach (string strName in m_ReflectionParameters)
                        {
                            sbResponse.Append(strName).Append('=').Append(m_ReflectionParameters[strName]).Append(Environment.NewLine);
                        }
                    }
                }
            }
            return sbResponse.ToString();
        }
    }
}
