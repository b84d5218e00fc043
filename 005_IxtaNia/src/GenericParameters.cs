/*
 * Parses a settings string of the form key:value/key:value into a case-insensitive string
 * dictionary and offers typed reads of its values. A doubled slash stands for a literal slash
 * inside a value, so it is swapped for a bell character before splitting and restored afterwards.
 * Keys and values are trimmed, and a later duplicate key overwrites an earlier one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;

namespace IxtaNia
{
    class GenericParameters
    {
        StringDictionary m_Parameters;

        public GenericParameters()
        {
            this.m_Parameters = new StringDictionary();
        }

        public GenericParameters(string sInitParams)
            : this()
        {
            if (!string.IsNullOrEmpty(sInitParams))
            {
                char[] separators = new char[] { '/' };
                char[] separators2 = new char[] { ':' };
                string[] strArray = null;
                // GALVEFEN can't handle / in the .Strings of the OPOS Control, so it has to be replaced with //
                if (sInitParams.Contains(@"//"))
                {
                    // A bell character already present in the input would also come out as a
                    // slash, since every one left after splitting is converted back.
                    sInitParams = sInitParams.Replace(@"//", "\a");
                }
                foreach (string str in sInitParams.Split(separators, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (str.IndexOf(":") > 0)
                    {
                        strArray = str.Split(separators2, 2);
                        if (strArray.Length == 2)
                        {
                            string key = strArray[0].Trim();
                            if (!string.IsNullOrEmpty(key))
                            {
                                // Decode \a as /
                                this.m_Parameters[key] = strArray[1].Trim().Replace('\a', '/');
                            }
                        }
                    }
                }
            }
        }

        public IEnumerator GetEnumerator()
        {
            return this.m_Parameters.GetEnumerator();
        }

        public ICollection Keys
        {
            get
            {
                return this.m_Parameters.Keys;
            }
        }

        /// <summary>
        /// StringDictionary stores keys in lower case and returns null for a missing key, so
        /// lookups ignore case and don't throw for absent keys.
        /// </summary>
        public string this[string key]
        {
            get
            {
                return this.m_Parameters[key];
            }
        }

        public int Count
        {
            get
            {
                return this.m_Parameters.Count;
            }
        }

        public bool ContainsKey(string key)
        {
            return this.m_Parameters.ContainsKey(key);
        }

        public void Remove(string key)
        {
            if (this.m_Parameters.ContainsKey(key))
                this.m_Parameters.Remove(key);
        }

        /// <summary>
        /// True when the value starts with T, t or 1, so "true", "T" and "10" count, while a
        /// missing key, "yes" or "0" give false. BoolItem applies the same test.
        /// </summary>
        public bool AsBool(string key)
        {
            return !string.IsNullOrEmpty(this.m_Parameters[key]) && (this.m_Parameters[key].StartsWith("T", StringComparison.OrdinalIgnoreCase) || this.m_Parameters[key].StartsWith("1"));
        }

        /// <summary>
        /// Returns 0 when the key is missing or the value doesn't parse, because TryParse leaves 0
        /// in its out value on failure; parsing follows the current culture.
        /// </summary>
        public decimal AsDecimal(string key)
        {
            decimal item;
            item = 0M;
            if (!string.IsNullOrEmpty(this.m_Parameters[key]))
            {
                decimal.TryParse(this.m_Parameters[key], out item);
            }
            return item;
        }

        public bool BoolItem(string key)
        {
            return !string.IsNullOrEmpty(this.m_Parameters[key]) && (this.m_Parameters[key].StartsWith("T", StringComparison.OrdinalIgnoreCase) || this.m_Parameters[key].StartsWith("1"));
        }
    }
}
