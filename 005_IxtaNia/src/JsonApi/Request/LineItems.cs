/*
 * Describes one line of an invoice or repair order. quantity is nullable, so a missing quantity is
 * distinct from zero. registrationNumbers is a public field that starts as an empty list rather
 * than null.
 */
using System.Collections.Generic;

namespace IxtaNia.JsonApi.Request
{
    internal class LineItems
    {
        public LineItems()
        {
        }

        public int? quantity { get; set; }
        public string unitOfMeasure { get; set; }
        public decimal unitPrice { get; set; }
        public decimal lineItemTotal { get; set; }
        public string productNumber { get; set; }
        public string productCode { get; set; }
        public string description { get; set; }
        public string mfg { get; set; }
        public string mfgProductNumber { get; set; }
        public bool labor { get; set; }
        public bool declinedService { get; set; }
        public string registrationType { get; set; }
        public int serviceDescription { get; set; }
        public List<string> registrationNumbers = new List<string>();
    }
}
