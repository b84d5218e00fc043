/*
 * Builds a request to resend an invoice, identified by link code, to a phone number, with account
 * credentials.
 */
namespace IxtaNia.Mobile.Requests {
    class ResendInvoiceRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public ResendInvoiceInfo invoiceInfo { get; set; }

        public ResendInvoiceRequest(string acctId, string subId, string merchantPin, string linkCode, string phone) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;
                
            // The phone is reduced to digits only, so a formatted number such as "(555) 123-4567"
            // is sent as "5551234567".
            this.invoiceInfo = new ResendInvoiceInfo {
                linkCode = linkCode,
                phone = Validation.DigitsOnly(phone)
            };
        }

        public class ResendInvoiceInfo {
            public string linkCode { get; set; }
            public string phone { get; set; }
        }
    }
}
