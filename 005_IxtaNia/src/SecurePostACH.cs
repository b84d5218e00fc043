/*
 * Sends bank account transactions to the gateway. Each public method picks one action string and
 * hands it to one of three helpers: ProcessAccount for sales and disbursements, ProcessRefund and
 * ProcessVoid for follow-ups that name an earlier transaction. Every helper starts the request
 * with InitPostParams, adds its fields through Add (which leaves out empty values), and posts with
 * MakeWebRequest. The returned bool only says the gateway answered; whether it approved is in
 * Result.
 */
using System;

namespace IxtaNia
{
    /// <summary>
    /// Bank account (ACH, extended ACH and Check21) transactions: check sales from and consumer
    /// disbursements to the account given, and refunds and voids of earlier transactions by their ids.
    /// </summary>
    internal class SecurePostACH : SecurePost
    {
        /// <summary>
        /// Action values sent as the "action" field. Each sale, disbursement, refund and void
        /// method uses exactly one of them.
        /// </summary>
        internal const string ActionACHSale = "ach_sale";
        internal const string ActionExtACHSale = "extach_sale";
        internal const string ActionCheck21Sale = "check21_sale";
        internal const string ActionACHDisbursement = "ach_disbursement";
        internal const string ActionACHRefund = "ach_refund";
        internal const string ActionACHVoid = "ach_void";
        internal const string ActionExtACHConsumerDisbursement = "extach_consumerdisbursement";
        internal const string ActionExtACHRefund = "extach_refund";
        internal const string ActionExtACHVoid = "extach_void";
        internal const string ActionCheck21Refund = "check21_refund";
        internal const string ActionCheck21Void = "check21_void";

        public SecurePostACH() : base() { }
        /// <summary>
        /// Takes the gateway account, sub account, PIN and URL explicitly, instead of the values
        /// the parameterless constructor passes on.
        /// </summary>
        public SecurePostACH(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

        /// <summary>
        /// The account and check properties are read only by ProcessAccount. An unset property is
        /// simply left out of the request.
        /// </summary>
        public string AccountName { get; set; }
        public string RoutingNumber { get; set; }
        public string AccountNumber { get; set; }
        /// <summary>ACHAccountTypes: "1" checking, "2" savings.</summary>
        public string AccountType { get; set; }
        /// <summary>ACHAccountOwnerTypes: "P" personal, "B" business.</summary>
        public string AccountOwnerType { get; set; }
        public string CheckNumber { get; set; }
        /// <summary>The standard entry class code of the debit, e.g. "PPD", "CCD", "WEB".</summary>
        public string SECCode { get; set; }

        public bool ProcessACHSale() => ProcessAccount(ActionACHSale);
        public bool ProcessExtACHSale() => ProcessAccount(ActionExtACHSale);
        public bool ProcessCheck21Sale() => ProcessAccount(ActionCheck21Sale);

        public bool ProcessACHDisbursement() => ProcessAccount(ActionACHDisbursement);
        public bool ProcessExtACHConsumerDisbursement() => ProcessAccount(ActionExtACHConsumerDisbursement);

        public bool ProcessACHRefund(string transactionId, string orderId, string amount) => ProcessRefund(ActionACHRefund, transactionId, orderId, amount, null);
        public bool ProcessExtACHRefund(string transactionId, string orderId, string amount) => ProcessRefund(ActionExtACHRefund, transactionId, orderId, amount, null);
        public bool ProcessCheck21Refund(string transactionId, string orderId, string amount) => ProcessRefund(ActionCheck21Refund, transactionId, orderId, amount, null);
        /// <summary>A Check21 refund sent on the given date.</summary>
        public bool ProcessCheck21Refund(string transactionId, string orderId, string amount, DateTime sendDate) => ProcessRefund(ActionCheck21Refund, transactionId, orderId, amount, sendDate);

        public bool ProcessACHVoid(string transactionId, string orderId) => ProcessVoid(ActionACHVoid, transactionId, orderId);
        public bool ProcessExtACHVoid(string transactionId, string orderId) => ProcessVoid(ActionExtACHVoid, transactionId, orderId);
        public bool ProcessCheck21Void(string transactionId, string orderId) => ProcessVoid(ActionCheck21Void, transactionId, orderId);

        /// <summary>A sale or disbursement: the account, the amount and the customer.</summary>
        private bool ProcessAccount(string action)
        {
            // Must come first, because starting a request drops the fields gathered for the
            // previous one.
            InitPostParams(action);
            Add("acctname", AccountName);
            // The routing, account and check numbers go through Validation.DigitsOnly, while the
            // name, type and code fields are sent as set.
            Add("routingnumber", Validation.DigitsOnly(RoutingNumber));
            Add("accountnumber", Validation.DigitsOnly(AccountNumber));
            Add("accttype", AccountType);
            Add("acctownertype", AccountOwnerType);
            Add("checknumber", Validation.DigitsOnly(CheckNumber));
            Add("seccode", SECCode);
            Add("amount", Amount);
            Add("merchantordernumber", MerchantOrderNumber);
            // Each m_ConsumerInfo entry goes out under its own key through Add, so empty entries
            // are skipped.
            foreach (var item in m_ConsumerInfo)
                Add(item.Key, item.Value);
            return MakeWebRequest();
        }

        private bool ProcessRefund(string action, string transactionId, string orderId, string amount, DateTime? sendDate)
        {
            // The refund amount is stored into Amount, so it stays set on this object after the
            // call.
            Amount = amount;
            InitPostParams(action);
            // historykeyid and orderkeyid identify the earlier transaction, as passed in by the
            // caller.
            Add("historykeyid", transactionId);
            Add("orderkeyid", orderId);
            Add("amount", Amount);
            if (sendDate.HasValue)
                Add("senddate", sendDate.Value.ToString("MM/dd/yyyy"));
            return MakeWebRequest();
        }

        private bool ProcessVoid(string action, string transactionId, string orderId)
        {
            // A void carries no amount, only the two ids of the transaction it cancels.
            InitPostParams(action);
            Add("historykeyid", transactionId);
            Add("orderkeyid", orderId);
            return MakeWebRequest();
        }

        private void Add(string key, string value)
        {
            // Empty values are left out here rather than sent as empty fields, which is what
            // AddPostParam would do with a null.
            if (!string.IsNullOrEmpty(value))
                AddPostParam(key, value);
        }
    }
}
