using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// Records a sale paid in cash or another non-card tender for a loyalty member, so the member
    /// earns points on it.
    /// </summary>
    internal class SecurePostCashOtherSale : SecurePost
    {
        internal const string ActionCashOtherSale = "cashothersale";

        public SecurePostCashOtherSale() : base() { }
        public SecurePostCashOtherSale(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

        private string m_sAccountName = string.Empty;
        public string AccountName { get { return m_sAccountName; } set { m_sAccountName = Validation.EnforceLength(value, 32); } }
        /// <summary>The member id.</summary>
        public string LoyaltyNumber { get; set; }
        public string MobilePhone { get; set; }

        /// <summary>Posts the sale; the answer (or the error) is put into result as well as Result.</summary>
        public bool ProcessCashOtherSale(ref SecurePostUIResult result)
        {
            InitPostParams(ActionCashOtherSale);
            Add("amount", Amount);
            Add("merchantordernumber", MerchantOrderNumber);
            Add("acctname", AccountName);
            Add("memberid", LoyaltyNumber);
            Add("ci_mobile", Validation.DigitsOnly(MobilePhone));
            foreach (KeyValuePair<string, string> item in m_ConsumerInfo)
                Add(item.Key, item.Value);
            bool success = MakeWebRequest();
            if (result == null)
                result = new SecurePostUIResult();
            if (success)
                result.Init(Result);
            else
                result.SetError(LastError);
            return success;
        }

        private void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                AddPostParam(key, value);
        }
    }
}
