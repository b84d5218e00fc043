/*
 * Provides per-merchant credit application settings: a map of form field names to option levels,
 * and a list of promotional codes. CardIdInfo.Load first looks in an XML cache file under the
 * user's application data folder for an entry less than one day old. Otherwise it runs
 * LoadCardIdInfoDlg, a modal wait dialog that calls UIDLLService asynchronously. A successful
 * reply is parsed into CreditAppFieldOptions and PromoCode objects and written back to the cache,
 * under an element named from account, sub id and card id type. When the call fails, older cached
 * data for the merchant is used instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using IxtaNia.com.talmetro.trans;
using IxtaNia.Properties;

namespace IxtaNia.CardIdInfo
{
    internal class CardIdInfo
    {
        #region Private Members

        private string m_strAcctID;
        private string m_strSubID;
        private string m_strCardIdType;

        private CreditAppFieldOptions m_fieldOpts;
        private List<PromoCode> m_promoCodes;

        private string m_strMerchantNodeName;
        private string m_strCacheFilename;
        /// <summary>
        /// Relative to the roaming application data folder. Save creates only the file, so the
        /// Ixbera\IxtaNia folders must already exist for caching to take effect.
        /// </summary>
        private const string CARDIDINF_FILENAME = "Ixbera\\IxtaNia\\cardidinf.xml";

        #endregion

        #region Constructors

        /// <summary>
        /// All three arguments are trimmed and upper-cased, so a null argument throws. For example
        /// " ab", "1 ", "x" give the node name AB-1-X, which Save uses as an XML element name.
        /// </summary>
        public CardIdInfo(string strAcctID, string strSubID, string strCardIdType)
        {
            m_strAcctID = strAcctID.Trim().ToUpper();
            m_strSubID = strSubID.Trim().ToUpper();
            m_strCardIdType = strCardIdType.Trim().ToUpper();

            m_strMerchantNodeName = string.Format("{0}-{1}-{2}", m_strAcctID, m_strSubID, m_strCardIdType);
            m_strCacheFilename = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), CARDIDINF_FILENAME);

            m_fieldOpts = new CreditAppFieldOptions();
            m_promoCodes = new List<PromoCode>();
        }

        #endregion

        #region Public Methods

        public CreditAppFieldOptions FieldOptions
        {
            get { return m_fieldOpts; }
        }

        public List<PromoCode> PromoCodes
        {
            get { return m_promoCodes; }
        }

        /// <summary>
        /// Compares the full code exactly and case-sensitively, returning the first match in list
        /// order, or null when none matches.
        /// </summary>
        public PromoCode GetPromoCode(string strCode)
        {
            PromoCode match = null;

            foreach (PromoCode promo in m_promoCodes)
            {
                if (promo.Code == strCode)
                {
                    match = promo;
                    break;
                }
            }

            return match;
        }

        /// <summary>
        /// The item's Key is used as the code and its Value as the description.
        /// </summary>
        public PromoCode GetPromoCode(ComboBoxKeyValuePair<string, string> item)
        {
            return GetPromoCode(item.Key, item.Value);
        }

        /// <summary>
        /// Both inputs are cut to four characters. A stored code must equal the cut code exactly,
        /// while the stored description only has to start with the cut text. Example: ("0112X", "12
        /// Months No Interest") becomes ("0112", "12 M") and matches code 0112 with description "12
        /// Months No Interest". strDesc must not be null when the list is non-empty, because
        /// StartsWith rejects null.
        /// </summary>
        public PromoCode GetPromoCode(string strCode, string strDesc)
        {
            PromoCode match = null;

            // limit length of promocode and description when comparing
            if ((!string.IsNullOrEmpty(strCode)) && (strCode.Length > 4))
                strCode = strCode.Substring(0, 4);
            if ((!string.IsNullOrEmpty(strDesc)) && (strDesc.Length > 4))
                strDesc = strDesc.Substring(0, 4);

            // walk list looking for a promocode and description that match on
            // the first four characters, respectively
            foreach (PromoCode promo in m_promoCodes)
            {
                if ((promo.Code == strCode) && promo.Description.StartsWith(strDesc))
                {
                    match = promo;
                    break;
                }
            }

            return match;
        }

        /// <summary>
        /// A cached entry with a parseable ts less than one day old is loaded, and nothing is
        /// fetched. Otherwise Fetch runs, and only if it fails is the cached entry, however old,
        /// loaded as a fallback. Errors while reading the cache file are swallowed and simply lead
        /// to a fetch.
        /// </summary>
        public void Load(string strMerchantPIN)
        {
            bool bFetch = true;
            XmlNode mNode = null;

            // When QuataTra.Parameters.MP is false the cache file is removed first, so every call
            // goes to the service; a failed delete is ignored.
            if (!QuataTra.Parameters.MP)
            {
                // disable cardidinfo caching
                try { File.Delete(m_strCacheFilename); }
                catch { }
            }

            if (File.Exists(m_strCacheFilename))
            {
                // attempt to load "recent" data from cached file
                XmlDocument xDoc = new XmlDocument();
                try
                {
                    xDoc.Load(m_strCacheFilename);
                    mNode = xDoc.SelectSingleNode(string.Format("/cardidinf/{0}", m_strMerchantNodeName));
                    if ((mNode != null) && (mNode.Attributes["ts"] != null))
                    {
                        DateTime dt;
                        DateTime dtNow = DateTime.Now;

                        if (DateTime.TryParse(mNode.Attributes["ts"].Value, out dt))
                        {
                            // Uses whole days of the difference. A ts of 09:00 yesterday read at
                            // 08:59 today is 23h59m, so Days is 0 and the cache is used; at 09:00
                            // Days is 1 and a fetch follows. A future ts gives a negative count
                            // and also counts as fresh.
                            bFetch = (dtNow - dt).Days > 0;
                            if (!bFetch)
                                Load(mNode);
                        }
                    }

                    // if we didn't find the credit application details for this merchant, or info is considered "stale", then always attempt to fetch it
                }
                catch (Exception) { }
            }

            // mNode is still set when the entry was stale or its ts did not parse, which is what
            // makes the fallback possible.
            if (bFetch)
            {
                // if we failed to fetch, but there is dated info available in the cached file, use it
                if (!Fetch(strMerchantPIN) && (mNode != null))
                    Load(mNode);
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns true only when the dialog ends with OK and the response is parsed and saved
        /// without an exception. Any exception, including one from the response XML or from Save,
        /// gives false, and Load then replaces the data with the cached entry if there is one.
        /// </summary>
        private bool Fetch(string strMerchantPIN)
        {
            bool bSuccess = false;
            LoadCardIdInfoDlg dlg = new LoadCardIdInfoDlg(m_strAcctID, m_strSubID, strMerchantPIN, m_strCardIdType);

            try
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    Load(dlg.ResponseDetails);
                    // For this card id type the field options are always replaced by the built-in
                    // defaults. The built-in promo codes are added only when the response carried
                    // none.
                    if (m_strCardIdType == "GEMY")
                    {
                        LoadDefaultFieldOpts();
                        if (m_promoCodes.Count == 0)
                            LoadDefaultPromoCodes();
                    }
                    Save();
                    bSuccess = true;
                }
            }
            catch (Exception) { }

            return bSuccess;
        }

        /// <summary>
        /// Replaces both collections from the response's additionaldetails XML; a null response or
        /// empty details leaves them empty rather than null. Each child of Results/Record other
        /// than promo_codes becomes a field option only when its text parses as a short, so text
        /// "abc" is skipped.
        /// </summary>
        private void Load(responseDetails rsp)
        {
            m_fieldOpts = new CreditAppFieldOptions();
            m_promoCodes = new List<PromoCode>();

            if (rsp != null && !string.IsNullOrEmpty(rsp.additionaldetails))
            {
                XmlDocument xDoc = new XmlDocument();
                xDoc.LoadXml(rsp.additionaldetails);

                // load credit application field options

                XmlNode record = xDoc.SelectSingleNode("Results/Record");
                if (record != null)
                {
                    foreach (XmlNode childNode in record)
                    {
                        if (childNode.Name != "promo_codes")
                        {
                            short nFieldOpt = 1;
                            if(short.TryParse(childNode.InnerText, out nFieldOpt))
                                m_fieldOpts.AddOption(childNode.Name, nFieldOpt);
                        }
                    }
                }

                // load promo codes

                foreach (XmlNode promo in xDoc.SelectNodes("Results/Record/promo_codes/promocodes/promo"))
                {
                    string sPromoCode = null;
                    string sPromoDesc = null;
                    decimal dParsedAmount;
                    decimal dPromoAmount = decimal.Zero;

                    foreach (XmlNode promoNode in promo.ChildNodes)
                    {
                        switch (promoNode.Name)
                        {
                            case "promocode":

                                sPromoCode = promoNode.InnerText;
                                break;

                            case "description":

                                sPromoDesc = promoNode.InnerText;
                                break;

                            case "amount":

                                if(decimal.TryParse(promoNode.InnerText, out dParsedAmount))
                                    dPromoAmount = dParsedAmount;
                                break;
                        }
                    }

                    // Missing children leave code or description null and amount zero. This
                    // constructor divides by 100, so an amount of 750 yields 7.50.
                    m_promoCodes.Add(new PromoCode(sPromoCode, sPromoDesc, dPromoAmount));
                }
            }
        }

        /// <summary>
        /// Both collections start as null and stay null if their child element is missing. Promo
        /// codes also stay null when no brace group is found, so callers of FieldOptions and
        /// PromoCodes can see null after this load.
        /// </summary>
        private void Load(XmlNode merchantNode)
        {
            m_fieldOpts = null;
            m_promoCodes = null;

            if (merchantNode != null)
            {
                XmlNode nodeFieldOpts = merchantNode.SelectSingleNode("cafldopts");
                if (nodeFieldOpts != null)
                    m_fieldOpts = new CreditAppFieldOptions(nodeFieldOpts.InnerText);

                XmlNode nodePromoCodes = merchantNode.SelectSingleNode("promocodes");
                if (nodePromoCodes != null)
                {
                    string strPromoCodes = nodePromoCodes.InnerText;
                    // Each {code|description|amount} group is split on its two bars; {0112|12
                    // Months No Interest|7.50} gives 0112, the description and 7.50. The string
                    // constructor keeps the amount unscaled, matching the already divided values
                    // that Save wrote.
                    MatchCollection promos = Regex.Matches(strPromoCodes, @"\{([^\|]*)\|([^\|]*)\|([^\}]*)\}");
                    if (promos.Count > 0)
                    {
                        m_promoCodes = new List<PromoCode>();
                        foreach (Match promo in promos)
                        {
                            if (promo.Groups.Count == 4)
                                m_promoCodes.Add(new PromoCode(promo.Groups[1].Value, promo.Groups[2].Value, promo.Groups[3].Value));
                        }
                    }
                }
            }
        }

        private void LoadDefaultFieldOpts()
        {
            m_fieldOpts = new CreditAppFieldOptions("appfirstname:2|applastname:2|appmiddlename:1|appssn:2|appdob:2|appphone:1|appaddress:2|appaddress2:1|appcity:2|appstate:2|appzip:2|appcellphone:1|appbusinessphone:1|apprelativephone:0|apprentorown:1|appincome:2|appemail:1|appdlnumber:0|appdlstate:2|apptimeatresidence:0|apptimeatjob:0|appdlexpdate:2|appmaidenname:0|coappfirstname:2|coapplastname:2|coappmiddlename:1|coappdob:2|coappssn:2|coappphone:1|coappaddress:2|coappaddress2:1|coappcity:2|coappstate:2|coappzip:2|coappcellphone:1|coapprentorown:1|coappincome:2|coappbusinessphone:1|coappdlnumber:0|coappdlstate:2|coappemail:1|coapptimeatresidence:0|coapptimeatjob:0|coappdlexpdate:2|saleamount:1|languageind:0");
        }

        /// <summary>
        /// Each string is code|description|amount and goes through PromoCode.Parse, which keeps the
        /// amount as written without dividing by 100.
        /// </summary>
        private void LoadDefaultPromoCodes()
        {
            string[] promos = {
			    "0000|Standard Purchase|0",
			    "0000|6 Months No Interest|199",
			    "0112|12 Months No Interest|750"
		    };

            foreach (string promo in promos)
                m_promoCodes.Add(new PromoCode(promo));
        }

        /// <summary>
        /// Writes only when both collections hold entries. An exception from loading or saving the
        /// XML here reaches the catch in Fetch.
        /// </summary>
        private void Save()
        {
            if ((m_fieldOpts.Count > 0) && (m_promoCodes.Count > 0))
            {
                if (!File.Exists(m_strCacheFilename))
                {
                    // A missing file is created with an empty cardidinf root. If that write fails,
                    // for example because the folder is missing, nothing is saved.
                    try { File.WriteAllText(m_strCacheFilename, "<?xml version=\"1.0\" encoding=\"utf-8\" ?><cardidinf></cardidinf>\r\n"); }
                    catch (Exception) { }
                }

                if (File.Exists(m_strCacheFilename))
                {
                    XmlDocument xDoc = new XmlDocument();
                    xDoc.Load(m_strCacheFilename);

                    // ensure xml document contains a merchant node for this iteration
                    XmlNode mNode = xDoc.SelectSingleNode(string.Format("/cardidinf/{0}", m_strMerchantNodeName));
                    // An existing merchant element is reused and its children overwritten, so each
                    // merchant keeps one entry and other merchants' entries remain.
                    if (mNode == null)
                        mNode = xDoc.DocumentElement.AppendChild(xDoc.CreateElement(m_strMerchantNodeName));

                    // ensure merchant node is timestamped
                    if (mNode.Attributes["ts"] == null)
                        mNode.Attributes.Append(xDoc.CreateAttribute("ts"));
                    // The sortable "s" format is local time without an offset, which
                    // DateTime.TryParse in Load reads back.
                    mNode.Attributes["ts"].Value = DateTime.Now.ToString("s");

                    // save credit application field options
                    XmlNode fldOptsNode = mNode.SelectSingleNode("cafldopts");
                    if (fldOptsNode == null)
                        fldOptsNode = mNode.AppendChild(xDoc.CreateElement("cafldopts"));
                    fldOptsNode.InnerText = m_fieldOpts.ToString();

                    // save promo codes
                    XmlNode promoCodesNode = mNode.SelectSingleNode("promocodes");
                    if (promoCodesNode == null)
                        promoCodesNode = mNode.AppendChild(xDoc.CreateElement("promocodes"));
                    // Each promo is written as {code|description|amount}, the form the regex in
                    // Load(XmlNode) splits apart.
                    StringBuilder sbPromoCodes = new StringBuilder();
                    foreach (PromoCode promo in m_promoCodes)
                        sbPromoCodes.Append("{").Append(promo.ToString()).Append("}");
                    promoCodesNode.InnerText = sbPromoCodes.ToString();

                    // save to disk
                    xDoc.Save(m_strCacheFilename);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Maps credit application field names to FieldOption values, stored through AddOption. Levels
    /// 0 to 2 become the matching enum value and any other number becomes FieldOption.Unknown. The
    /// map serializes to and parses from name:level pairs joined by bars.
    /// </summary>
    internal class CreditAppFieldOptions
    {
        #region Class Definitions

        private const short FieldOption_Min = 0;
        private const short FieldOption_Max = 2;

        #endregion

        #region Constructors

        public CreditAppFieldOptions()
        {
            m_FieldOptions = new Dictionary<string, FieldOption>();
        }

        public CreditAppFieldOptions(string strInput)
        {
            Parse(strInput);
        }

        #endregion

        #region Members and Properties

        internal Dictionary<string, FieldOption> m_FieldOptions;

        public int Count
        {
            get
            {
                if (m_FieldOptions != null)
                    return m_FieldOptions.Count;
                return 0;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return (IEnumerator)m_FieldOptions.GetEnumerator();
        }

        public ICollection Keys
        {
            get
            {
                return m_FieldOptions.Keys;
            }
        }

        /// <summary>
        /// Return field option based on dictionary key
        /// </summary>
        /// <param name="key">Dictionary key</param>
        /// <returns>field option</returns>
        /// <remarks>
        /// Replicates the functionality of the C# Indexer operator (i.e. list["key"]).
        /// 
        /// Returns FieldOption.Unknown for keys that are not in the collection.
        /// </remarks>
        public FieldOption this[string key]
        {
            get
            {
                FieldOption fldOpt = FieldOption.Unknown;
                if (!m_FieldOptions.TryGetValue(key, out fldOpt))
                    fldOpt = FieldOption.Unknown;
                return fldOpt;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// A repeated name overwrites the earlier level. For example, 1 is cast directly to
        /// FieldOption, while 3 or -1 become Unknown.
        /// </summary>
        public void AddOption(string strFieldName, short nFieldOpt)
        {
            // ensure option is valid; otherwise mark it as unknown
            FieldOption fldOpt = FieldOption.Optional;
            if ((nFieldOpt >= FieldOption_Min) && (nFieldOpt <= FieldOption_Max))
                fldOpt = (FieldOption)nFieldOpt;
            else
                fldOpt = FieldOption.Unknown;

            m_FieldOptions[strFieldName] = fldOpt;
        }

        /// <summary>
        /// Populate this class using serialized string input
        /// </summary>
        /// <param name="strInput">serialized string</param>
        /// <returns>true if successful, false otherwise</returns>
        public bool Parse(string strInput)
        {
            m_FieldOptions = new Dictionary<string, FieldOption>();

            // Empty segments are dropped, and each segment needs a colon with a short after it.
            // Example: "a:2||b:x|c" keeps only a, because b's level is not a number and c has no
            // colon; "d:1:z" still adds d with level 1. A null input throws here.
            string[] fldOpts = strInput.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if (fldOpts.Length > 0)
            {
                short nFieldOpt = 0;

                foreach (string fldOpt in fldOpts)
                {
                    string[] split = fldOpt.Split(':');
                    if ((split.Length > 1) && short.TryParse(split[1], out nFieldOpt))
                        AddOption(split[0], nFieldOpt);
                }
            }

            return (m_FieldOptions.Count > 0);
        }

        /// <summary>
        /// Serialize credit application field options
        /// </summary>
        /// <returns>serialized string</returns>
        public override string ToString()
        {
            // Writes name:level for each entry in dictionary order, with the enum cast back to its
            // number, then drops the trailing bar. An empty map gives an empty string.
            StringBuilder sbFieldOptions = new StringBuilder();

            foreach (KeyValuePair<string, FieldOption> fldOpt in m_FieldOptions)
                sbFieldOptions.AppendFormat("{0}:{1}|", fldOpt.Key, ((short)fldOpt.Value));
            if (sbFieldOptions.Length > 0)
                sbFieldOptions.Remove(sbFieldOptions.Length - 1, 1);

            return sbFieldOptions.ToString();
        }

        #endregion
    }

    /// <summary>
    /// Performs one loadCardid call. The constructor fills the request, the Shown handler starts
    /// the asynchronous call, and the completion handler sets DialogResult and closes the form,
    /// which ends ShowDialog for the caller.
    /// </summary>
    internal class LoadCardIdInfoDlg : Form
    {
        #region Private Members

        private UIDLLService _client;
        private LoadCardidInfo _req;
        private responseDetails _rsp;

        private IContainer components;
        private Label lblStatus;
        private PictureBox picStatus;

        #endregion

        #region Constructors

        public LoadCardIdInfoDlg(string strAcctID, string strSubID, string strMerchantPIN, string strCardIdType)
        {
            InitializeComponent();

            Shown += new EventHandler(LoadCardIdInfoDlg_Shown);

            _req = new LoadCardidInfo();
            _req.acctid = strAcctID;
            _req.subid = strSubID;
            _req.merchantpin = strMerchantPIN;
            _req.cardid = strCardIdType;
        }

        #endregion

        #region Public Methods

        public responseDetails ResponseDetails
        {
            get { return _rsp; }
        }

        #endregion

        #region Worker Methods

        /// <summary>
        /// Starting here means the form is on screen before the call can complete and close it. The
        /// client is passed to DalvoNo.Settings.CheckFailover before the request is sent.
        /// </summary>
        private void LoadCardIdInfoDlg_Shown(object sender, EventArgs e)
        {
            _client = new UIDLLService();
            DalvoNo.Settings.CheckFailover(_client);
            _client.loadCardidCompleted += new loadCardidCompletedEventHandler(client_loadCardidCompleted);
            _client.loadCardidAsync(_req);
        }

        /// <summary>
        /// On error ResponseDetails stays null and the result is Abort, which Fetch treats as
        /// failure.
        /// </summary>
        private void client_loadCardidCompleted(object sender, loadCardidCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                _rsp = e.Result;
                DialogResult = DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Abort;
            }

            Close();
        }

        #endregion

        #region Designer Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lblStatus = new Label();
            picStatus = new PictureBox();
            ((ISupportInitialize)picStatus).BeginInit();
            SuspendLayout();

            // lblStatus
            lblStatus.AutoSize = true;
            lblStatus.Location = new Point(34, 14);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(113, 13);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Loading preferences...";

            // picStatus
            picStatus.Image = Resources.loader16;
            picStatus.Location = new Point(12, 12);
            picStatus.Name = "picStatus";
            picStatus.Size = new Size(16, 16);
            picStatus.TabIndex = 1;
            picStatus.TabStop = false;

            // LoadCardIdInfoDlg
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(194, 40);
            Controls.Add(picStatus);
            Controls.Add(lblStatus);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoadCardIdInfoDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Please Wait";
            ((ISupportInitialize)picStatus).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }

    /// <summary>
    /// The decimal constructor divides the amount by 100, so 199 becomes 1.99. The string
    /// constructor and Parse keep the number as given, and leave Amount at zero when it does not
    /// parse.
    /// </summary>
    internal class PromoCode
    {
        #region Constructors

        public PromoCode()
            : this(null, null, decimal.Zero)
        {
        }

        public PromoCode(string strCode, string strDescription, decimal dAmount)
        {
            Code = strCode;
            Description = strDescription;
            Amount = dAmount / 100;
        }

        public PromoCode(string strCode, string strDescription, string strAmount)
        {
            Code = strCode;
            Description = strDescription;

            decimal dAmount = 0;
            if (decimal.TryParse(strAmount, out dAmount))
                Amount = dAmount;
        }

        public PromoCode(string strInput)
        {
            Parse(strInput);
        }

        #endregion

        #region Members

        public string Code;
        public string Description;
        public decimal Amount;

        #endregion

        #region Public Methods

        public bool Parse(string strInput)
        {
            bool bSuccess = false;
            // Empty parts are dropped before counting, so "0000||5" gives two parts and fails,
            // leaving the fields unchanged. A null input throws.
            string[] split = strInput.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
            if ((split != null) && (split.Length == 3))
            {
                decimal dAmount = 0;

                Code = split[0];
                Description = split[1];
                if (decimal.TryParse(split[2], out dAmount))
                    Amount = dAmount;

                bSuccess = true;
            }

            return bSuccess;
        }

        /// <summary>
        /// Produces code|description|amount, the form Parse and the cache regex read back.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}|{1}|{2}", Code, Description, Amount);
        }

        #endregion
    }
}
