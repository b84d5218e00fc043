namespace IxtaNia
{
    /// <summary>Reverses a payment made to a store (private label) account, for Amount.</summary>
    internal class SecurePostAcctPayment : SecurePost
    {
        internal const string ActionAccountPaymentReversal = "accountpayment_reversal";

        public SecurePostAcctPayment() : base() { }
        public SecurePostAcctPayment(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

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
