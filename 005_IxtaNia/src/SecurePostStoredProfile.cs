using System;
using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// A stored payment profile (token): add, update and retrieve a card or bank account kept at
    /// the gateway under a UserProfileID, and sale, sale-with-update and credit by that token.
    /// Fields are kept under the keys they are posted with; a copy made from another profile or
    /// from a card transaction starts with that one's fields. DOB is the text as entered.
    /// </summary>
    internal class SecurePostStoredProfile : SecurePostBase
    {
        internal const string ActionAdd = "profile_add";
        internal const string ActionUpdate = "profile_update";
        internal const string ActionRetrieve = "profile_retrieve";
        internal const string ActionSale = "profile_sale";
        internal const string ActionSaleUpdate = "profile_saleupdate";
        internal const string ActionCredit = "profile_credit";
        internal const string ActionDelete = "profile_delete";

        /// <summary>The ProfileActionType that makes a sale a balance inquiry.</summary>
        internal const string BalanceInquiryActionType = "9";

        protected Dictionary<string, string> _properties = new Dictionary<string, string>();

        public SecurePostStoredProfile()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL) { }

        public SecurePostStoredProfile(string acctId, string subId, string merchantPin, string url) : base(acctId, subId, merchantPin, url) { }

        /// <summary>A copy of another profile's fields and gateway settings.</summary>
        public SecurePostStoredProfile(SecurePostStoredProfile o) : base(o.m_sATSID, o.m_sSubID, o.m_sMerchantPIN, o.m_sUrl)
        {
            _properties = new Dictionary<string, string>(o._properties);
        }

        /// <summary>
        /// A profile for the card, amount and customer of a card transaction, posted with the same
        /// gateway settings, so the transaction can be made by token or the card stored with it.
        /// </summary>
        public SecurePostStoredProfile(SecurePostCC cc) : base(cc.ATSID, cc.SubID, cc.MerchantPIN, cc.Url)
        {
            AccountType = "1";
            CCName = cc.CCName;
            CCNumber = cc.CCNumber;
            ExpMonth = cc.ExpMonth;
            ExpYear = cc.ExpYear;
            this["cvv2"] = cc.CVV2;
            SwipeData = cc.SwipeData;
            this["track1"] = cc.Track1;
            this["track2"] = cc.Track2;
            if (!string.IsNullOrEmpty(cc.EncryptedSwipeData))
            {
                this["encryptedswipedata"] = cc.EncryptedSwipeData;
                EncryptedReaderType = cc.EncryptedReaderType;
            }
            this["encryptedpinblock"] = cc.EncryptedPinBlock;
            this["keyserialnumber"] = cc.KeySerialNumber;
            this["customerid"] = cc.CustomerID;
            this["cardpresent"] = cc.CardPresent ? "1" : null;
            Amount = cc.Amount;
            this["taxamount"] = cc.TaxAmount;
            this["cashbackamount"] = cc.CashbackAmount;
            MerchantOrderNumber = cc.MerchantOrderNumber;
            this["ponumber"] = cc.PONumber;
            InvoiceNumber = cc.InvoiceNumber;
            BillingAccountNumber = cc.BillingAccountNumber;
            foreach (KeyValuePair<string, string> item in cc.ConsumerInfo)
                this[item.Key] = item.Value;
        }

        /// <summary>A missing key reads as null.</summary>
        public string this[string key]
        {
            get
            {
                string value;
                return _properties.TryGetValue(key, out value) ? value : null;
            }
            set { _properties[key] = value; }
        }

        #region Profile

        public string UserProfileID { get { return this["userprofileid"]; } set { this["userprofileid"] = Validation.DigitsOnly(value); } }
        public string Last4Digits { get { return this["last4digits"]; } set { this["last4digits"] = Validation.DigitsOnly(value); } }
        /// <summary>What the profile is kept for, e.g. "2" recurring billing, "5" pinless debit, "9" balance inquiry.</summary>
        public string ProfileActionType { get { return this["profileactiontype"]; } set { this["profileactiontype"] = value; } }
        /// <summary>"1" a card, "2" a bank account.</summary>
        public string AccountType { get { return this["accttype"]; } set { this["accttype"] = value; } }
        /// <summary>"1" to only authorize the sale.</summary>
        public string AuthOnly { get { return this["authonly"]; } set { this["authonly"] = value; } }

        #endregion

        #region Card or account

        public string CCName { get { return this["ccname"]; } set { this["ccname"] = Validation.EnforceLength(value, 64); } }
        public string CCNumber { get { return this["ccnum"]; } set { this["ccnum"] = Validation.DigitsOnly(value); } }
        public string ExpMonth { get { return this["expmon"]; } set { this["expmon"] = value; } }
        public string ExpYear { get { return this["expyear"]; } set { this["expyear"] = value; } }
        public string SwipeData { get { return this["swipedata"]; } set { this["swipedata"] = value; } }
        public int EncryptedReaderType
        {
            get { int n; return int.TryParse(this["encryptedreadertype"], out n) ? n : 0; }
            set { this["encryptedreadertype"] = value.ToString(); }
        }
        public string AccountName { get { return this["acctname"]; } set { this["acctname"] = Validation.EnforceLength(value, 64); } }
        public string RoutingNumber { get { return this["routingnumber"]; } set { this["routingnumber"] = Validation.DigitsOnly(value); } }
        public string AccountNumber { get { return this["accountnumber"]; } set { this["accountnumber"] = Validation.DigitsOnly(value); } }

        #endregion

        #region Transaction

        public string Amount { get { return this["amount"]; } set { this["amount"] = value; } }
        public string MerchantOrderNumber { get { return this["merchantordernumber"]; } set { this["merchantordernumber"] = Validation.EnforceLength(value, 64); } }
        public string InvoiceNumber { get { return this["invoicenumber"]; } set { this["invoicenumber"] = value; } }
        public string BillingAccountNumber { get { return this["billingaccountnumber"]; } set { this["billingaccountnumber"] = value; } }

        #endregion

        #region Customer

        public string BillAddr1 { get { return this["ci_billaddr1"]; } set { this["ci_billaddr1"] = Validation.EnforceLength(value, 64); } }
        public string BillAddr2 { get { return this["ci_billaddr2"]; } set { this["ci_billaddr2"] = Validation.EnforceLength(value, 64); } }
        public string BillCity { get { return this["ci_billcity"]; } set { this["ci_billcity"] = Validation.EnforceLength(value, 32); } }
        public string BillState { get { return this["ci_billstate"]; } set { this["ci_billstate"] = Validation.EnforceLength(value, 32); } }
        public string BillZip { get { return this["ci_billzip"]; } set { this["ci_billzip"] = Validation.EnforceLength(value, 16); } }
        public string Phone { get { return this["ci_phone"]; } set { this["ci_phone"] = Validation.EnforceLength(value, 16); } }
        public string Email { get { return this["ci_email"]; } set { this["ci_email"] = Validation.EnforceLength(value, 64); } }
        /// <summary>The date of birth as text, e.g. "01/31/1980".</summary>
        public string DOB { get { return this["ci_dob"]; } set { this["ci_dob"] = value; } }
        public string DLNum { get { return this["ci_dlnum"]; } set { this["ci_dlnum"] = Validation.EnforceLength(value, 32); } }
        public string SSNum { get { return this["ci_ssnum"]; } set { this["ci_ssnum"] = Validation.DigitsOnly(value); } }
        public string Memo { get { return this["ci_memo"]; } set { this["ci_memo"] = Validation.EnforceLength(value, 1024); } }

        #endregion

        /// <summary>The answer of the last sale made as a balance inquiry (ProfileActionType "9").</summary>
        public SecurePostResult BalanceInquiryResult { get; private set; }

        #region Operations

        public bool ProcessAdd() => ProcessAction(ActionAdd);

        public bool ProcessUpdate() => ProcessAction(ActionUpdate);

        /// <summary>Looks the profile up by UserProfileID and Last4Digits only.</summary>
        public bool ProcessRetrieve() => ProcessByToken(ActionRetrieve);

        /// <summary>Deletes the profile named by UserProfileID and Last4Digits.</summary>
        public bool ProcessDelete() => ProcessByToken(ActionDelete);

        public bool ProcessSale()
        {
            bool success = ProcessAction(ActionSale);
            if (ProfileActionType == BalanceInquiryActionType)
                BalanceInquiryResult = success ? Result : null;
            return success;
        }

        /// <summary>A sale by token that also stores the card and customer details sent with it.</summary>
        public bool ProcessSaleUpdate() => ProcessAction(ActionSaleUpdate);

        public bool ProcessCredit() => ProcessAction(ActionCredit);

        #endregion

        private bool ProcessByToken(string action)
        {
            base.InitPostParams(action);
            AddPostParam("userprofileid", UserProfileID);
            AddPostParam("last4digits", Last4Digits);
            return MakeWebRequest();
        }

        /// <summary>Every field that has a value is sent.</summary>
        protected override void InitPostParams(string action)
        {
            base.InitPostParams(action);
            foreach (KeyValuePair<string, string> item in _properties)
            {
                if (!string.IsNullOrEmpty(item.Value))
                    AddPostParam(item.Key, item.Value);
            }
        }
    }
}
