/*
 * Builds a customer-messages request that carries only account credentials.
 */
namespace IxtaNia.Mobile.Requests {
    class LoadCustomerMessagesRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public LoadCustomerMessagesInvoiceInfo invoiceInfo { get; set; }

        public LoadCustomerMessagesRequest(string acctId, string subId, string merchantPin) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;

            // invoiceInfo is set to an empty object, never left null.
            this.invoiceInfo = new LoadCustomerMessagesInvoiceInfo();
        }

        public class LoadCustomerMessagesInvoiceInfo { }
    }
}
