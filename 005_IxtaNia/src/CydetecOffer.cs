using System.Globalization;

namespace IxtaNia
{
    /// <summary>
    /// One Cydetec pre-approval offer as the gateway lists it: "OFFERn=&lt;credit limit&gt;|&lt;terms text&gt;".
    /// Its number (1-based) is the offer id sent back when the customer takes it.
    /// </summary>
    internal class CydetecOffer
    {
        public CydetecOffer(string offerId, string value)
        {
            OfferId = offerId;
            string[] parts = (value ?? string.Empty).Split(new[] { '|' }, 2);
            decimal limit;
            decimal.TryParse(parts[0].Replace("$", "").Replace(",", ""), NumberStyles.Number, CultureInfo.InvariantCulture, out limit);
            CreditLimit = (int)limit;
            Description = parts.Length > 1 ? parts[1].Trim() : string.Empty;
        }

        public string OfferId { get; }
        public int CreditLimit { get; }
        public string Description { get; }

        /// <summary>The short line shown for the offer on the pin pad and the offer buttons.</summary>
        public string GetIngenicoDisplayValue()
        {
            return string.IsNullOrEmpty(Description)
                ? CreditLimit.ToString("c0")
                : CreditLimit.ToString("c0") + " " + Description;
        }
    }
}
