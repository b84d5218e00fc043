using System.Collections;
using System.Collections.Generic;

namespace IxtaNia
{
    /// <summary>
    /// A set of extra request fields (consumer, auto rental, auto repair, hotel lodging) kept under
    /// the keys they are posted with. Enumerating it gives the fields to post.
    /// </summary>
    internal abstract class SecurePostExtension : IEnumerable<KeyValuePair<string, string>>
    {
        protected Dictionary<string, string> _properties = new Dictionary<string, string>();

        protected SecurePostExtension() { }

        /// <summary>Copies the other set's fields.</summary>
        protected SecurePostExtension(SecurePostExtension o)
        {
            if (o != null)
                _properties = new Dictionary<string, string>(o._properties);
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

        public IEnumerator<KeyValuePair<string, string>> GetEnumerator() => _properties.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
