/*
 * Builds a flat request for loyalty terms that holds the member identifiers and a file type beside
 * account credentials.
 */
namespace IxtaNia.Mobile.Requests {
    class LoadTermsRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }
        public string memberID { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string filetype { get; set; }

        public LoadTermsRequest(string acctId, string subId, string merchantPin, string memberID, string phone, string email, string fileType) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;

            this.memberID = memberID;
            // The phone is stored as given; unlike ResendInvoiceRequest, its non-digit characters
            // are not removed.
            this.phone = phone;
            this.email = email;
            this.filetype = fileType;
        }
    }
}
