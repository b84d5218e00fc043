using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// A request kept as named fields: the indexer sets the fields, and ProcessAction posts every
    /// field that has a value after the action and credentials.
    /// </summary>
    internal abstract class SecurePost2 : SecurePostBase
    {
        protected Dictionary<string, string> _properties = new Dictionary<string, string>();

        public SecurePost2() : base() { }

        public SecurePost2(string atsId, string subId, string merchantPin, string url) : base(atsId, subId, merchantPin, url) { }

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
