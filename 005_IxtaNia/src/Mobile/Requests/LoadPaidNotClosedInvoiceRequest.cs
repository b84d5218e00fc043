/*
 * Builds a request for paid but not closed invoices within an age limit, with account credentials.
 */
namespace IxtaNia.Mobile.Requests {
    class LoadPaidNotClosedInvoiceRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public LoadAllOpenInvoiceInfo invoiceInfo { get; set; }

        public LoadPaidNotClosedInvoiceRequest(string acctId, string subId, string merchantPin, string maxAgeInDays) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;
                
            // maxAgeInDays stays a string and is passed through unparsed, so any number format or
            // range is left for the receiver to handle.
            this.invoiceInfo = new LoadAllOpenInvoiceInfo {
                maxAgeInDays = maxAgeInDays
            };
        }

        public class LoadAllOpenInvoiceInfo {
            public string maxAgeInDays { get; set; }
        }
    }
}
