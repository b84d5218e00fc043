/*
 * Keeps merchant identity and receipt text in the inherited ResponseBase store, under keys equal
 * to the property names.
 */
using System;
using response = IxtaNia.JsonApi.Response;

namespace IxtaNia.JsonApi.Request
{
    internal class Merchant : response.ResponseBase
    {
        public string acctID { get { return PropertyGet<string>("acctID"); } set { PropertySet("acctID", value); } }
        public string subID { get { return PropertyGet<string>("subID"); } set { PropertySet("subID", value); } }
        public string merchantPIN { get { return PropertyGet<string>("merchantPIN"); } set { PropertySet("merchantPIN", value); } }
		public string merchantName { get { return PropertyGet<string>("merchantName"); } set { PropertySet("merchantName", value); } }
		public string merchantAddress { get { return PropertyGet<string>("merchantAddress"); } set { PropertySet("merchantAddress", value); } }
		public string merchantCityStateZip { get { return PropertyGet<string>("merchantCityStateZip"); } set { PropertySet("merchantCityStateZip", value); } }
		public string merchantPhone { get { return PropertyGet<string>("merchantPhone"); } set { PropertySet("merchantPhone", value); } }
		public string receiptText { get { return PropertyGet<string>("receiptText"); } set { PropertySet("receiptText", value); } }
		public string legacySettings { 
            get { return PropertyGet<string>("legacySettings"); } 
            set 
            {
                // Decoding comes first because Convert.FromBase64String throws on null or
                // malformed text, which aborts the set before anything is stored. Example: "aGk="
                // puts "hi" in legacy while the store keeps "aGk=", and the getter returns that
                // encoded form.
                var base64EncodedBytes = Convert.FromBase64String(value);
                this.legacy = System.Text.Encoding.UTF8.GetString(base64EncodedBytes);
                PropertySet("legacySettings", value);
            } 
        }

        /// <summary>
        /// Holds the decoded text of the last accepted legacySettings; it stays empty until one is
        /// set.
        /// </summary>
        private string legacy = string.Empty;
    }
}
