using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// The Synchrony Car Care quick screen on its own: name and residence address only, posted as
    /// cc_quickscreen for application type GEMY. A quick screen the customer turns down is reported
    /// back with cc_quickscreen_decline and the order and transaction ids of its answer.
    /// </summary>
    internal class SecurePostQuickScreen : SecurePostBase
    {
        private readonly Dictionary<string, string> _properties = new Dictionary<string, string>();

        public SecurePostQuickScreen()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL) { }

        public SecurePostQuickScreen(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url) { }

        private string this[string key]
        {
            get
            {
                string value;
                return _properties.TryGetValue(key, out value) ? value : null;
            }
            set { _properties[key] = value; }
        }

        public string FirstName { get => this["ci_firstname"]; set => this["ci_firstname"] = Validation.EnforceLength(value, 30); }
        public string MiddleInitial { get => this["ci_middlename"]; set => this["ci_middlename"] = Validation.EnforceLength(value, 1); }
        public string LastName { get => this["ci_lastname"]; set => this["ci_lastname"] = Validation.EnforceLength(value, 30); }
        public string Address1 { get => this["residence_address1"]; set => this["residence_address1"] = Validation.EnforceLength(value, 64); }
        public string Address2 { get => this["residence_address2"]; set => this["residence_address2"] = Validation.EnforceLength(value, 64); }
        public string City { get => this["residence_city"]; set => this["residence_city"] = Validation.EnforceLength(value, 32); }
        public string State { get => this["residence_state"]; set => this["residence_state"] = Validation.EnforceLength(value, 32); }
        public string Zip { get => this["residence_zip"]; set => this["residence_zip"] = Validation.EnforceLength(value, 16); }

        /// <summary>
        /// Checks run in order and stop at the first gap, leaving its message in LastError; nothing
        /// is posted then.
        /// </summary>
        public bool ProcessQuickScreen()
        {
            LastError = string.Empty;
            if (string.IsNullOrEmpty(FirstName)) LastError = "Missing First Name";
            else if (string.IsNullOrEmpty(LastName)) LastError = "Missing Last Name";
            else if (string.IsNullOrEmpty(Address1)) LastError = "Missing Address";
            else if (string.IsNullOrEmpty(City)) LastError = "Missing City";
            else if (string.IsNullOrEmpty(State)) LastError = "Missing State";
            else if (string.IsNullOrEmpty(Zip)) LastError = "Missing Zip";
            if (Error)
                return false;

            InitPostParams("cc_quickscreen");
            AddPostParam("applicationtype", CreditAppTypes.NorleTra);
            foreach (KeyValuePair<string, string> field in _properties)
                AddPostParam(field.Key, field.Value);
            return MakeWebRequest();
        }

        /// <summary>
        /// Both ids are reduced to digits; an empty one stops the call with LastError set.
        /// </summary>
        public bool ProcessQuickScreenDecline(string orderId, string transactionId)
        {
            orderId = Validation.DigitsOnly(orderId);
            transactionId = Validation.DigitsOnly(transactionId);
            if (string.IsNullOrEmpty(orderId))
            {
                LastError = "Invalid Order ID";
                return false;
            }
            if (string.IsNullOrEmpty(transactionId))
            {
                LastError = "Invalid Transaction ID";
                return false;
            }
            InitPostParams("cc_quickscreen_decline");
            AddPostParam("applicationtype", CreditAppTypes.NorleTra);
            AddPostParam("orderkeyid", orderId);
            AddPostParam("historykeyid", transactionId);
            return MakeWebRequest();
        }
    }
}
