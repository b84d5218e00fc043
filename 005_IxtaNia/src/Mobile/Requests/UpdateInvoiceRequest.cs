
/*
 * Builds an invoice status update request keyed by link code. One constructor takes explicit
 * identification fields. The other takes an invoice type and chains to the first with null
 * identification, then moves the status into invoiceStatusT2Authorize when the type includes
 * TextToAuthorize. Either way, only one of the two status fields carries the value.
 */
namespace IxtaNia.Mobile.Requests {
    class UpdateInvoiceRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public UpdateInvoiceInfo invoiceInfo { get; set; }

        public UpdateInvoiceRequest(string acctId, string subId, string merchantPin, string linkCode, string invoiceStatus, string identificationType, string identification) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;

            this.invoiceInfo = new UpdateInvoiceInfo {
                linkCode = linkCode,
                invoiceStatus = invoiceStatus
            };

            // Null or empty identification values leave the fields null, so unset and empty are
            // treated alike.
            if (!string.IsNullOrEmpty(identificationType)) {
                invoiceInfo.identificationType = identificationType;
            }

            if (!string.IsNullOrEmpty(identification)) {
                invoiceInfo.identification = identification;
            }
        }

        public UpdateInvoiceRequest(string acctId, string subId, string merchantPin, string linkCode, string invoiceStatus, Invoice.InvoiceTypes invoiceType) :
            this(acctId, subId, merchantPin, linkCode, invoiceStatus, null, null) {

            // HasFlag is true whenever the TextToAuthorize bits are all set, even if other flags
            // are combined with it; the status then moves into the separate field and
            // invoiceStatus is cleared.
            if (invoiceType.HasFlag(Invoice.InvoiceTypes.TextToAuthorize)) {
                invoiceInfo.invoiceStatus = null;
                invoiceInfo.invoiceStatusT2Authorize = invoiceStatus;
            }
        }

        public class UpdateInvoiceInfo {
            public string invoiceStatus { get; set; }
            public string linkCode { get; set; }
            public string identificationType { get; set; }
            public string identification { get; set; }
            public string invoiceStatusT2Authorize { get; set; }
        }
    }
}
