using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// Asks the gateway what kind of card a number or swipe is (PAYTYPE, and flags such as
    /// FLEETFLAG, DEBITCARDFLAG, PREPAIDFLAG), and whether a bank routing number is valid.
    /// </summary>
    internal class SecurePostCardTypeLookup : SecurePostBase
    {
        internal const string ActionCardTypeLookup = "cardtypelookup";
        internal const string ActionRoutingNumberLookup = "routingnumberlookup";

        public SecurePostCardTypeLookup() : base() { }
        public SecurePostCardTypeLookup(string acctId, string subId, string merchantPin, string url) : base(acctId, subId, merchantPin, url) { }

        public string CCNum { get; set; }
        public string SwipeData { get; set; }
        public string EncryptedSwipeData { get; set; }
        public int EncryptedReaderType { get; set; }
        public bool EmvFlag { get; set; }
        public string EmvFallback { get; set; }

        /// <summary>The keys and values of the last lookup's answer; empty before a lookup.</summary>
        public Dictionary<string, string> CardTypeLookupResult
        {
            get
            {
                Dictionary<string, string> values = new Dictionary<string, string>();
                if (Result != null)
                    foreach (KeyValuePair<string, string> item in Result)
                        values[item.Key] = item.Value;
                return values;
            }
        }

        /// <summary>True when the lookup got an answer; Result.Accepted says whether the card is known.</summary>
        public bool CardTypeLookup()
        {
            InitPostParams(ActionCardTypeLookup);
            Add("ccnum", Validation.DigitsOnly(CCNum));
            Add("swipedata", SwipeData);
            Add("encryptedswipedata", EncryptedSwipeData);
            if (!string.IsNullOrEmpty(EncryptedSwipeData))
                Add("encryptedreadertype", EncryptedReaderType.ToString());
            if (EmvFlag)
                Add("emvflag", "1");
            Add("emvfallback", EmvFallback);
            return MakeWebRequest();
        }

        /// <summary>True when the answer marks the flag ("1").</summary>
        public bool ResponseFlag(string key)
        {
            return Result != null && Result[key] == "1";
        }

        /// <summary>The card type of a card number, e.g. "Visa"; empty when it could not be found.</summary>
        public static string CardTypeLookup(string ccNumber)
        {
            SecurePostCardTypeLookup lookup = new SecurePostCardTypeLookup { CCNum = ccNumber };
            if (lookup.CardTypeLookup() && lookup.Result.Accepted)
                return lookup.Result["PAYTYPE"] ?? string.Empty;
            return string.Empty;
        }

        /// <summary>True when the gateway knows the bank routing number.</summary>
        public static bool RoutingNumberLookup(string routingNumber)
        {
            SecurePostCardTypeLookup lookup = new SecurePostCardTypeLookup();
            lookup.InitPostParams(ActionRoutingNumberLookup);
            lookup.Add("routingnumber", Validation.DigitsOnly(routingNumber));
            return lookup.MakeWebRequest() && lookup.Result.Accepted;
        }

        private void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(value))
                AddPostParam(key, value);
        }
    }
}
