namespace IxtaNia
{
    /// <summary>Pays Amount onto a store (private label) account, or reverses such a payment.</summary>
    internal class SecurePostAcctPayment : SecurePost
    {
        internal const string ActionAccountPayment = "accountpayment";
        internal const string ActionAccountPaymentReversal = "accountpayment_reversal";

        public SecurePostAcctPayment() : base() { }
        public SecurePostAcctPayment(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

        /// <summary>The account is the one an account lookup finds: its program, the holder's SSN and billing ZIP.</summary>
        public bool ProcessAccountPayment(string ccType, string ssn, string zip)
        {
            InitPostParams(ActionAccountPayment);
            AddPostParam("cctype", GetCCTypeCodeFromFullName(ccType));
            AddPostParam("ci_ssnum", ssn);
            AddPostParam("ci_billzip", zip);
            AddPostParam("amount", Amount);
            return MakeWebRequest();
        }

        public bool ProcessAccountPaymentReversal(string orderId, string transactionId)
        {
            InitPostParams(ActionAccountPaymentReversal);
            AddPostParam("orderkeyid", orderId);
            AddPostParam("historykeyid", transactionId);
            if (!string.IsNullOrEmpty(Amount))
                AddPostParam("amount", Amount);
            return MakeWebRequest();
        }
    }
}
