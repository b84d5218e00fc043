namespace IxtaNia
{
    /// <summary>
    /// Gift card issue, add value, balance inquiry and deactivation. The card is given by number,
    /// tracks or swipe data; Amount is the value issued or added (a deactivation sends the balance
    /// it removes). The answer's BALANCE is the card's balance afterwards.
    /// </summary>
    internal class SecurePostGiftCard : SecurePost
    {
        internal const string ActionIssue = "gc_issue";
        internal const string ActionAddValue = "gc_addvalue";
        internal const string ActionBalanceInquiry = "gc_balanceinquiry";
        internal const string ActionDeactivate = "gc_deactivate";

        public SecurePostGiftCard() : base() { }
        public SecurePostGiftCard(string sATSID, string sGALVEFENSubID, string sMerchantPIN, string sUrl) : base(sATSID, sGALVEFENSubID, sMerchantPIN, sUrl) { }

        public string CCNumber { get; set; }
        public string Track1 { get; set; }
        public string Track2 { get; set; }
        public string SwipeData { get; set; }
        public string EncryptedSwipeData { get; set; }
        public string EncryptedReaderType { get; set; }

        public bool ProcessIssue() => ProcessGiftCard(ActionIssue, true);
        public bool ProcessAddValue() => ProcessGiftCard(ActionAddValue, true);
        public bool ProcessBalanceInquiry() => ProcessGiftCard(ActionBalanceInquiry, false);
        public bool ProcessDeactivate() => ProcessGiftCard(ActionDeactivate, true);

        /// <summary>
        /// Only the first three letters count, case-insensitively: "ISS" issue, "ADD" add value,
        /// "BAL" balance inquiry, "DEA" deactivate. Anything else gives no action (0).
        /// </summary>
        public static GiftCardAction ParseGiftCardAction(string action)
        {
            if (string.IsNullOrEmpty(action))
                return default(GiftCardAction);
            action = action.Trim().ToUpperInvariant();
            if (action.Length > 3)
                action = action.Substring(0, 3);
            switch (action)
            {
                case "ISS": return GiftCardAction.Issue;
                case "ADD": return GiftCardAction.AddValue;
                case "BAL": return GiftCardAction.BalanceInquiry;
                case "DEA": return GiftCardAction.Deactivate;
            }
            return default(GiftCardAction);
        }

        private bool ProcessGiftCard(string action, bool withAmount)
        {
            InitPostParams(action);
            Add("ccnum", CCNumber);
            Add("track1", Track1);
            Add("track2", Track2);
            Add("swipedata", SwipeData);
            Add("encryptedswipedata", EncryptedSwipeData);
            if (!string.IsNullOrEmpty(EncryptedSwipeData))
                Add("encryptedreadertype", EncryptedReaderType);
            if (withAmount)
                Add("amount", Amount);
            Add("merchantordernumber", MerchantOrderNumber);
            return MakeWebRequest();
        }

        private void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                AddPostParam(key, value);
        }
    }
}
