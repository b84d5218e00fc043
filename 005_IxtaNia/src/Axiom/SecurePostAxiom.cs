/*
 * Builds Axiom post requests on top of SecurePostBase from a dictionary of named fields that
 * callers fill through the indexer or Add. An empty value removes a field, so only non-empty
 * fields are ever sent. InitPostParams appends every stored field after the base parameters for
 * each action, and PurchaseProduct runs the purchase_product action through ProcessAction.
 * ValidateVin and ValidateOdometer are static checks that return true when no error message was
 * set.
 */
using System;
using System.Collections.Generic;

namespace IxtaNia.Axiom
{
    internal class SecurePostAxiom : SecurePostBase
    {
        // Axiom Interface
        protected Dictionary<string, string> _properties;

        public SecurePostAxiom()
            : base()
        {
            _properties = new Dictionary<string, string>();
        }

        /// <summary>
        /// Goes through the indexer, so empty values remove keys and later duplicate keys overwrite
        /// earlier ones.
        /// </summary>
        public void Add(IEnumerable<KeyValuePair<string, string>> source)
        {
            foreach (var pair in source)
            {
                this[pair.Key] = pair.Value;
            }
        }

        public string this[string key]
        {
            get
            {
                var str = String.Empty;
                // On a missing key TryGetValue sets str to null, so the getter returns null rather
                // than String.Empty.
                _properties.TryGetValue(key, out str);
                return str;
            }
            set
            {
                // Null and empty both remove the key, so the dictionary never stores an empty
                // value.
                if (String.IsNullOrEmpty(value))
                {
                    _properties.Remove(key);
                }
                else
                {
                    _properties[key] = value;
                }
            }
        }

        public void SetSignature(string tiffFilename)
        {
            // An empty filename leaves any earlier signature fields unchanged.
            if (!String.IsNullOrEmpty(tiffFilename))
            {
                // For Axiom, convert the .tif to a .jpg at the larger size.
                this["signature"] = ResizeHexEncodeFile(tiffFilename, true);
                this["signaturetype"] = "jpg";
            }
        }

        public bool PurchaseProduct()
        {
            return ProcessAction("purchase_product");
        }

        protected override void InitPostParams(string action)
        {
            // Base parameters are added first, then each stored field.
            base.InitPostParams(action);

            foreach (var pair in _properties)
            {
                AddPostParam(pair.Key, pair.Value);
            }
        }

        public static bool ValidateVin(string vin, out string error)
        {
            // Trimmed before the length check: "  ABCDEFGH123456789 " becomes 17 characters and
            // passes.
            var val = (vin ?? String.Empty).Trim();
            error = null;
            if (String.IsNullOrEmpty(val))
            {
                error = "This field is required.";
            }
            else if (val.Length != 17)
            {
                error = "VIN must be 17 alphanumeric characters.";
            }
            else if (!Validation.IsAlphaNumeric(val))
            {
                error = "Invalid value.";
            }
            return String.IsNullOrEmpty(error);
        }

        public static bool ValidateOdometer(string odometer, out string error)
        {
            var val = (odometer ?? String.Empty).Trim();
            error = null;
            if (String.IsNullOrEmpty(odometer))
            {
                error = "This field is required.";
            }
            else
            {
                long n = 0;
                // Example: " 1500 " passes after trimming; "0" and "-5" parse but are not above
                // zero, and "12,000" fails because long.TryParse with default styles rejects the
                // thousands separator.
                if (!long.TryParse(val, out n) || n <= 0)
                {
                    error = "Value must be greater than zero.";
                }
            }
            return String.IsNullOrEmpty(error);
        }
    }
}
