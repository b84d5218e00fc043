using System;
using System.Collections.Generic;
using System.Globalization;

namespace IxtaNia
{
    /// <summary>
    /// A payment card transaction: sale, authorization, post, credit, void, auth reversal, pinless
    /// debit, gift card sale, EBT and sale via account lookup. Set the card, amount and consumer
    /// fields, then call one Process method; each posts its own action with the fields that action
    /// needs and leaves the gateway's answer in Result.
    /// </summary>
    internal class SecurePostCC : SecurePost
    {
        // Gateway actions, one per operation.
        internal const string ActionSale = "cc_sale";
        internal const string ActionAuth = "cc_auth";
        internal const string ActionPost = "cc_post";
        internal const string ActionCredit = "cc_credit";
        internal const string ActionVoid = "cc_void";
        internal const string ActionAuthReversal = "cc_authreversal";
        internal const string ActionPinlessDebitSale = "cc_pinlessdebitsale";
        internal const string ActionGiftCardSale = "cc_giftcardsale";
        internal const string ActionSaleViaLookup = "cc_salevialookup";
        internal const string ActionUploadSignature = "cc_uploadsignature";
        internal const string ActionEBTCashBenefitSale = "ebt_cashbenefitsale";
        internal const string ActionEBTCashBenefitWithdrawal = "ebt_cashbenefitwithdrawal";
        internal const string ActionEBTCashBenefitReturn = "ebt_cashbenefitreturn";
        internal const string ActionEBTCashBenefitBalanceInquiry = "ebt_cashbenefitbalanceinquiry";
        internal const string ActionEBTFoodStampSale = "ebt_foodstampsale";
        internal const string ActionEBTFoodStampVoucherSale = "ebt_foodstampvouchersale";
        internal const string ActionEBTFoodStampReturn = "ebt_foodstampreturn";
        internal const string ActionEBTFoodStampBalanceInquiry = "ebt_foodstampbalanceinquiry";
        internal const string ActionEBTBalanceInquiry = "ebt_balanceinquiry";

        private Dictionary<string, string> _emvTransData;
        private readonly Dictionary<string, string> _fleetPrompts = new Dictionary<string, string>();
        private Dictionary<string, string> _thirdPartyData;
        private string _emvFallback;
        private bool? _emvDebit;
        private string _signatureFilename = string.Empty;

        public SecurePostCC() : base() { }
        public SecurePostCC(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

        #region Card

        private string m_sCCName = string.Empty;
        public string CCName { get { return m_sCCName; } set { m_sCCName = Validation.EnforceLength(value, 64); } }

        private string m_sCCNumber = string.Empty;
        /// <summary>
        /// Spaces and dashes are dropped; anything else that is not a digit is refused. A number
        /// masked with X (a card on file, shown by its last four digits) is no card number.
        /// </summary>
        public string CCNumber
        {
            get { return m_sCCNumber; }
            set
            {
                string num = (value ?? string.Empty).Replace(" ", "").Replace("-", "");
                if (num.Contains("X"))
                    num = string.Empty;
                if (num.Length > 0 && !Validation.IsDigitsOnly(num))
                    throw new ArgumentException("Invalid CCNumber - must be numeric");
                m_sCCNumber = num;
            }
        }

        private string m_sExpMonth = string.Empty;
        /// <summary>1 to 12, or empty.</summary>
        public string ExpMonth
        {
            get { return m_sExpMonth; }
            set
            {
                string mo = (value ?? string.Empty).Trim();
                int n;
                if (mo.Length > 0 && (!int.TryParse(mo, out n) || n < 1 || n > 12))
                    throw new ArgumentException("Invalid ExpMonth '" + value + "'");
                m_sExpMonth = mo;
            }
        }

        private string m_sExpYear = string.Empty;
        /// <summary>Two or four digits, or empty.</summary>
        public string ExpYear
        {
            get { return m_sExpYear; }
            set
            {
                string yr = (value ?? string.Empty).Trim();
                if (yr.Length > 0 && (!Validation.IsDigitsOnly(yr) || (yr.Length != 2 && yr.Length != 4)))
                    throw new ArgumentException("Invalid ExpYear '" + value + "'");
                m_sExpYear = yr;
            }
        }

        private string m_sCVV2 = string.Empty;
        /// <summary>Three or four digits, or empty.</summary>
        public string CVV2
        {
            get { return m_sCVV2; }
            set
            {
                string cvv = (value ?? string.Empty).Trim();
                if (cvv.Length > 0 && (!Validation.IsDigitsOnly(cvv) || cvv.Length < 3 || cvv.Length > 4))
                    throw new ArgumentException("Invalid CVV2 '" + value + "'");
                m_sCVV2 = cvv;
            }
        }

        public bool CardPresent { get; set; }
        /// <summary>The card type name, sent as the gateway's type code by ProcessSaleViaLookup.</summary>
        public string CCType { get; set; }
        public string Track1 { get; set; }
        public string Track2 { get; set; }
        public string SwipeData { get; set; }
        public string EncryptedSwipeData { get; set; }
        public int EncryptedReaderType { get; set; }
        /// <summary>"1" when the card was read contactless.</summary>
        public string ContactlessFlag { get; set; }
        public bool IsContactless => ContactlessFlag == "1";
        public string EncryptedPinBlock { get; set; }
        public string KeySerialNumber { get; set; }
        /// <summary>The debit account id a PIN debit card gives (from EMV data or the reader).</summary>
        public string CustomerID { get; set; }
        public string BlackHawkCustomerID { get; set; }

        #endregion

        #region Amounts and references

        private string m_sTaxAmount = string.Empty;
        /// <summary>Empty, or a non-negative amount.</summary>
        public string TaxAmount { get { return m_sTaxAmount; } set { m_sTaxAmount = CheckAmount("TaxAmount", value, true); } }
        public bool TaxExempt { get; set; }

        private string m_sCashbackAmount = string.Empty;
        public string CashbackAmount { get { return m_sCashbackAmount; } set { m_sCashbackAmount = CheckAmount("CashbackAmount", value, false); } }

        public decimal OptCashDiscount { get; set; }
        public bool OverrideOptCashDiscount { get; set; }
        /// <summary>The service fee (surcharge) included in Amount.</summary>
        public decimal VantivServiceFee { get; set; }
        /// <summary>The amount in cents a quick-chip reader was told; 0 when not used.</summary>
        public int QuickChipAmount { get; set; }

        public string PONumber { get; set; }
        public string POCustomerRefID { get; set; }
        public string SupplierRefNum { get; set; }
        public string CardholderRefNum { get; set; }
        public string ChargeDescriptor { get; set; }
        public string InvoiceNumber { get; set; }
        public string BillingAccountNumber { get; set; }
        public string VoiceAuthCode { get; set; }
        public string TicketTerms { get; set; }
        public string OverridePin { get; set; }

        #endregion

        #region Fleet, health care, EBT, recurring

        public string LineItems { get; set; }
        public string IndustryCode { get; set; }

        public bool EnableFSA { get; set; }
        public string ClinicAmount { get; set; }
        public string DentalAmount { get; set; }
        public string RXAmount { get; set; }
        public string VisionAmount { get; set; }
        public string TotalHealthCareAmount { get; set; }

        public string EBTVoucherSerialNumber { get; set; }
        public string EBTApprovalCode { get; set; }

        public bool RecurCreate { get; set; }
        public string RecurBillingCycle { get; set; }
        public string RecurBillingMax { get; set; }
        /// <summary>Days from today to the first recurring charge.</summary>
        public string RecurStart { get; set; }
        public string RecurAmount { get; set; }

        #endregion

        #region Identification, device, signature

        public string PhotoIDType { get; set; }
        public string PhotoIDNumber { get; set; }
        public string PhotoIDExpDate { get; set; }
        public string PhotoIDStateCode { get; set; }
        public string Hardware { get; set; }
        public string HardwareModel { get; set; }

        /// <summary>
        /// The signature image sent with the transaction. A name that is not an existing file is
        /// kept as empty, so no signature is sent.
        /// </summary>
        public string SignatureFilename
        {
            get { return _signatureFilename; }
            set
            {
                _signatureFilename = string.Empty;
                if (!string.IsNullOrEmpty(value))
                {
                    try { _signatureFilename = TestFile(value); }
                    catch { }
                }
            }
        }

        #endregion

        #region EMV

        public bool EmvCapable { get; set; }
        public bool EmvFlag { get; set; }
        public bool HasEmvTransData => _emvTransData != null;
        public bool IsEmv => EmvFlag || HasEmvTransData;

        /// <summary>The chip data to send; an empty set still marks the transaction as EMV.</summary>
        public void SetEmvTransactionData(Dictionary<string, string> data)
        {
            _emvTransData = data == null ? null : new Dictionary<string, string>(data);
        }

        /// <summary>Why the chip could not be used and the card was swiped instead; null for none.</summary>
        public void SetEmvFallback(string fallback)
        {
            _emvFallback = fallback;
        }

        /// <summary>Marks the card as EMV debit for the next request (a void uses the debit key).</summary>
        public void SetEmvDebit(bool isDebit)
        {
            _emvDebit = isDebit;
        }

        /// <summary>The answer's EMV tags for the chip, or null when the answer carried none.</summary>
        public Dictionary<string, string> EmvAuthRsp
        {
            get
            {
                if (Result == null)
                    return null;
                Dictionary<string, string> rsp = new Dictionary<string, string>();
                foreach (string tag in new[] { "ISSUERSCRIPTTEMPLATE1", "ISSUERSCRIPTTEMPLATE2", "ISSUEAUTHDATA", "AUTHRESPONSECODE", "CVM" })
                {
                    string value = Result[tag];
                    if (!string.IsNullOrEmpty(value))
                        rsp[tag] = value;
                }
                return rsp.Count > 0 ? rsp : null;
            }
        }

        #endregion

        #region Other request data

        public void SetFleetCardServicePrompt(string prompt, string value)
        {
            if (string.IsNullOrEmpty(prompt))
                return;
            if (string.IsNullOrEmpty(value))
                _fleetPrompts.Remove(prompt);
            else
                _fleetPrompts[prompt] = value;
        }

        /// <summary>Extra key/value data a reader supplies, sent as is; null sends none.</summary>
        public void SetThirdPartyData(Dictionary<string, string> data)
        {
            _thirdPartyData = data == null ? null : new Dictionary<string, string>(data);
        }

        /// <summary>True when the last request sent a signature image.</summary>
        public bool ContainsSignatureParam()
        {
            return HasPostParam("signature");
        }

        /// <summary>Takes the answer another request got, e.g. a lender's close-out, as this one's.</summary>
        public void SubstituteResponse(string response)
        {
            RawResponse = response;
            _result = new SecurePostResult(response);
        }

        /// <summary>Takes over the outcome of a stored-profile (token) request made for this sale.</summary>
        public void FromStoredProfile(SecurePostStoredProfile profile)
        {
            if (profile == null)
                return;
            _result = profile.Result;
            RawResponse = profile.RawResponse;
            LastError = profile.LastError;
        }

        #endregion

        #region Operations

        public bool ProcessSale() => ProcessPayment(ActionSale);

        public bool ProcessAuth() => ProcessPayment(ActionAuth);

        /// <summary>A sale on an account found by account lookup; CCType names the account's card type.</summary>
        public bool ProcessSaleViaLookup()
        {
            InitPaymentParams(ActionSaleViaLookup);
            AddParam("cctype", GetCCTypeCodeFromFullName(CCType));
            return MakeWebRequest();
        }

        public bool ProcessGiftCardSale() => ProcessPayment(ActionGiftCardSale);

        public bool ProcessPinlessDebitSale(string merchantIndustry)
        {
            InitPaymentParams(ActionPinlessDebitSale);
            AddParam("merchantindustry", merchantIndustry);
            return MakeWebRequest();
        }

        /// <summary>A credit to the card for the amount, not tied to an earlier transaction.</summary>
        public bool ProcessCredit(string amount)
        {
            Amount = amount;
            return ProcessPayment(ActionCredit);
        }

        /// <summary>A refund of (part of) an earlier transaction.</summary>
        public bool ProcessCredit(string transactionId, string orderId, string amount)
        {
            Amount = amount;
            InitReferenceParams(ActionCredit, transactionId, orderId);
            return MakeWebRequest();
        }

        public bool ProcessVoid(string transactionId) => ProcessVoid(transactionId, null);

        public bool ProcessVoid(string transactionId, string orderId)
        {
            InitReferenceParams(ActionVoid, transactionId, orderId);
            return MakeWebRequest();
        }

        public bool ProcessAuthReversal(string transactionId, string orderId)
        {
            InitReferenceParams(ActionAuthReversal, transactionId, orderId);
            return MakeWebRequest();
        }

        /// <summary>Captures an earlier authorization, found by its reference code, for the amount.</summary>
        public bool ProcessPost(string refCode, string amount)
        {
            Amount = amount;
            InitPostParams(ActionPost);
            AddParam("refcode", refCode);
            AddParam("amount", Amount);
            AddParam("voiceauthcode", VoiceAuthCode);
            AddParam("merchantordernumber", MerchantOrderNumber);
            return MakeWebRequest();
        }

        public bool ProcessEBTCashBenefitSale() => ProcessPayment(ActionEBTCashBenefitSale);

        /// <summary>A cash withdrawal of CashbackAmount from the cash benefit (the name is the callers').</summary>
        public bool ProcessEBTCashBeneifitWithdrawal() => ProcessPayment(ActionEBTCashBenefitWithdrawal);

        public bool ProcessEBTCashBenefitReturn() => ProcessPayment(ActionEBTCashBenefitReturn);

        public bool ProcessEBTFoodStampSale() => ProcessPayment(ActionEBTFoodStampSale);

        public bool ProcessEBTFoodStampVoucherSale()
        {
            InitPaymentParams(ActionEBTFoodStampVoucherSale);
            AddParam("ebtvoucherserialnumber", EBTVoucherSerialNumber);
            AddParam("ebtapprovalcode", EBTApprovalCode);
            return MakeWebRequest();
        }

        public bool ProcessEBTFoodStampReturn() => ProcessPayment(ActionEBTFoodStampReturn);

        public bool ProcessEBTBalanceInquiry() => ProcessInquiry(ActionEBTBalanceInquiry);

        public bool ProcessEBTFoodStampBalanceInquiry() => ProcessInquiry(ActionEBTFoodStampBalanceInquiry);

        public bool ProcessEBTCashBenefitBalanceInquiry() => ProcessInquiry(ActionEBTCashBenefitBalanceInquiry);

        /// <summary>Sends the signature image of an approved transaction after the fact.</summary>
        public bool UploadSignature(string transactionId, string orderId, string signatureFilename)
        {
            string hex;
            try { hex = ResizeHexEncodeFile(TestFile(signatureFilename), false); }
            catch (Exception ex)
            {
                LastError = ex.Message;
                return false;
            }
            InitPostParams(ActionUploadSignature);
            AddParam("historykeyid", transactionId);
            AddParam("orderkeyid", orderId);
            AddParam("signature", hex);
            AddParam("signaturetype", "jpg");
            return MakeWebRequest() && Result.Accepted;
        }

        #endregion

        #region Request building

        private bool ProcessPayment(string action)
        {
            InitPaymentParams(action);
            return MakeWebRequest();
        }

        /// <summary>A balance inquiry sends the card and the references, but no amount.</summary>
        private bool ProcessInquiry(string action)
        {
            InitPostParams(action);
            AddCardParams();
            AddReferenceFields();
            return MakeWebRequest();
        }

        /// <summary>A request about an earlier transaction: its ids, and the amount when one is set.</summary>
        private void InitReferenceParams(string action, string transactionId, string orderId)
        {
            InitPostParams(action);
            AddParam("historykeyid", transactionId);
            AddParam("orderkeyid", orderId);
            AddParam("amount", Amount);
            AddParam("merchantordernumber", MerchantOrderNumber);
            AddParam("overridepin", OverridePin);
            if (_emvDebit.HasValue)
                AddParam("emvdebit", _emvDebit.Value ? "1" : "0");
        }

        /// <summary>Everything a payment carries: card, amounts, references, consumer and extra data.</summary>
        private void InitPaymentParams(string action)
        {
            InitPostParams(action);
            AddCardParams();

            AddParam("amount", Amount);
            AddParam("taxamount", TaxAmount);
            AddFlag("taxexempt", TaxExempt);
            AddParam("cashbackamount", CashbackAmount);
            if (OptCashDiscount > 0)
                AddParam("optcashdiscount", OptCashDiscount.ToString("0.00", CultureInfo.InvariantCulture));
            AddFlag("overrideoptcashdiscount", OverrideOptCashDiscount);
            if (VantivServiceFee > 0)
                AddParam("servicefee", VantivServiceFee.ToString("0.00", CultureInfo.InvariantCulture));
            if (QuickChipAmount > 0)
                AddParam("quickchipamount", QuickChipAmount.ToString(CultureInfo.InvariantCulture));
            AddParam("merchantordernumber", MerchantOrderNumber);
            AddReferenceFields();
            AddParam("invoicenumber", InvoiceNumber);
            AddParam("billingaccountnumber", BillingAccountNumber);
            AddParam("voiceauthcode", VoiceAuthCode);
            AddParam("ticketterms", TicketTerms);
            AddParam("overridepin", OverridePin);
            AddParam("blackhawkcustomerid", BlackHawkCustomerID);

            AddParam("lineitems", LineItems);
            AddParam("industrycode", IndustryCode);
            foreach (KeyValuePair<string, string> prompt in _fleetPrompts)
                AddParam(prompt.Key.ToLowerInvariant(), prompt.Value);

            if (EnableFSA)
            {
                AddFlag("enablefsa", true);
                AddParam("clinicamount", ClinicAmount);
                AddParam("dentalamount", DentalAmount);
                AddParam("rxamount", RXAmount);
                AddParam("visionamount", VisionAmount);
                AddParam("totalhealthcareamount", TotalHealthCareAmount);
            }

            if (RecurCreate)
            {
                AddFlag("recurcreate", true);
                AddParam("recurbillingcycle", RecurBillingCycle);
                AddParam("recurbillingmax", RecurBillingMax);
                AddParam("recurstart", RecurStart);
                AddParam("recuramount", RecurAmount);
            }

            AddParam("photoidtype", PhotoIDType);
            AddParam("photoidnumber", PhotoIDNumber);
            AddParam("photoidexpdate", PhotoIDExpDate);
            AddParam("photoidstatecode", PhotoIDStateCode);
            AddParam("hardware", Hardware);
            AddParam("hardwaremodel", HardwareModel);

            foreach (KeyValuePair<string, string> item in m_ConsumerInfo)
                AddParam(item.Key, item.Value);

            if (_thirdPartyData != null)
                foreach (KeyValuePair<string, string> item in _thirdPartyData)
                    AddParam(item.Key.ToLowerInvariant(), item.Value);

            if (!string.IsNullOrEmpty(_signatureFilename))
            {
                try
                {
                    AddParam("signature", ResizeHexEncodeFile(_signatureFilename, false));
                    AddParam("signaturetype", "jpg");
                }
                catch (Exception ex)
                {
                    Logger.Error("Signature not sent: " + ex.Message);
                }
            }
        }

        private void AddCardParams()
        {
            AddParam("ccname", CCName);
            AddParam("ccnum", CCNumber);
            AddParam("expmon", ExpMonth);
            AddParam("expyear", ExpYear);
            AddParam("cvv2", CVV2);
            AddFlag("cardpresent", CardPresent);
            AddParam("track1", Track1);
            AddParam("track2", Track2);
            AddParam("swipedata", SwipeData);
            AddParam("encryptedswipedata", EncryptedSwipeData);
            if (!string.IsNullOrEmpty(EncryptedSwipeData))
                AddParam("encryptedreadertype", EncryptedReaderType.ToString(CultureInfo.InvariantCulture));
            AddParam("contactlessflag", ContactlessFlag);
            AddParam("encryptedpinblock", EncryptedPinBlock);
            AddParam("keyserialnumber", KeySerialNumber);
            AddParam("customerid", CustomerID);
            AddFlag("emvcapable", EmvCapable);
            if (IsEmv)
            {
                AddFlag("emvflag", true);
                if (_emvTransData != null)
                    foreach (KeyValuePair<string, string> item in _emvTransData)
                        AddParam(item.Key.ToLowerInvariant(), item.Value);
            }
            AddParam("emvfallback", _emvFallback);
            if (_emvDebit.HasValue)
                AddParam("emvdebit", _emvDebit.Value ? "1" : "0");
        }

        private void AddReferenceFields()
        {
            AddParam("ponumber", PONumber);
            AddParam("pocustomerrefid", POCustomerRefID);
            AddParam("supplierrefnum", SupplierRefNum);
            AddParam("cardholderrefnum", CardholderRefNum);
            AddParam("chargedescriptor", ChargeDescriptor);
        }

        /// <summary>Empty values are not sent, and a key already in the request is not sent again.</summary>
        private void AddParam(string key, string value)
        {
            if (!string.IsNullOrEmpty(value) && !HasPostParam(key))
                AddPostParam(key, value);
        }

        private void AddFlag(string key, bool value)
        {
            if (value)
                AddParam(key, "1");
        }

        private static string CheckAmount(string name, string value, bool allowZero)
        {
            if (string.IsNullOrEmpty(value))
                return string.Empty;
            decimal amt;
            if (!decimal.TryParse(value, out amt))
                throw new ArgumentException("Invalid " + name + " '" + value + "' - must be a numeric value");
            if (amt < 0 || (!allowZero && amt == 0))
                throw new ArgumentOutOfRangeException("Invalid " + name + " '" + value + "' - must be greater than 0");
            return value;
        }

        #endregion
    }
}
