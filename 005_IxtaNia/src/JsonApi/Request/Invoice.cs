/*
 * Holds invoice amounts, dates and attached data. Amounts are decimals and dates are unparsed
 * strings. lineItems is a public field that starts as an empty list, so items can be added without
 * a null check.
 */
using System.Collections.Generic;

namespace IxtaNia.JsonApi.Request
{
    internal class Invoice
    {
        public string invoiceNumber { get; set; }
        public decimal partsAmount { get; set; }
        public decimal taxAmount { get; set; }
        public decimal totalAmount { get; set; }
        public string startDate { get; set; }
        public string endDate { get; set; }
        public string associateID { get; set; }
        public string invoiceData { get; set; }
        public string invoiceFilename { get; set; }
        public decimal laborAmount { get; set; }
        public decimal miscAmount { get; set; }
        public string description { get; set; }
        public List<LineItems> lineItems = new List<LineItems>();

        public Invoice() { }
    }
}
