using System;
using System.Collections.Generic;
using System.Linq;

namespace IxtaNia.CreditFacility
{
    /// <summary>
    /// The options of a credit application select field: display names (the keys, which the
    /// panels list in their combo boxes, in the given order) and the value each one posts.
    /// For example, with the pay frequencies, the key "Bi-Weekly" has the value "2".
    /// </summary>
    internal class MultiSelectFieldControl
    {
        private readonly List<Tuple<string, string>> _options;

        public MultiSelectFieldControl(IEnumerable<Tuple<string, string>> options)
        {
            _options = new List<Tuple<string, string>>(options);
        }

        /// <summary>
        /// The display names, in the order given.
        /// </summary>
        public ICollection<string> Keys
        {
            get { return _options.Select(o => o.Item1).ToList(); }
        }

        /// <summary>
        /// Finds the value posted for a display name.
        /// </summary>
        public bool TryGetValue(string key, out string value)
        {
            Tuple<string, string> option = _options.FirstOrDefault(o => o.Item1 == key);
            value = option?.Item2;
            return option != null;
        }

        /// <summary>
        /// Finds the display name of a posted value, for example when a host passes "2" as the pay
        /// frequency.
        /// </summary>
        public bool TryGetKey(string value, out string key)
        {
            Tuple<string, string> option = _options.FirstOrDefault(o => o.Item2 == value);
            key = option?.Item1;
            return option != null;
        }
    }
}
