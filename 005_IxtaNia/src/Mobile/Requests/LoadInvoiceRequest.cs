/*
 * Builds a request to load one invoice, identified by its link code, together with account
 * credentials.
 */
namespace IxtaNia.Mobile.Requests {
    class LoadInvoiceRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public LoadInvoiceInfo invoiceInfo { get; set; }

        public LoadInvoiceRequest(string acctId, string subId, string merchantPin, string linkCode) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;

            // The link code is stored as given, with no check for null or empty.
            this.invoiceInfo = new LoadInvoiceInfo {
                linkCode = linkCode,
            };
        }

        public class LoadInvoiceInfo {
            public string linkCode { get; set; }
        }
    }
}
