/*
 * Builds a request carrying account credentials and a base64 PDF to convert to PNG, naming the
 * file with a new GUID.
 */
using System;

namespace IxtaNia.Mobile.Requests {
    class ConvertPdfToPngRequest {
        public string acctId { get; set; }
        public string subId { get; set; }
        public string merchantPin { get; set; }

        public ConvertPdfToPngInfo invoiceInfo { get; set; }

        public ConvertPdfToPngRequest(string acctId, string subId, string merchantPin, string base64PdfData) {
            this.acctId = acctId;
            this.subId = subId;
            this.merchantPin = merchantPin;

            // Every construction generates a fresh GUID, so two requests for the same PDF carry
            // different file names.
            this.invoiceInfo = new ConvertPdfToPngInfo {
                fileName = Guid.NewGuid().ToString(),
                invoiceFile = base64PdfData
            };
        }

        public class ConvertPdfToPngInfo {
            public string fileName { get; set; }
            public string invoiceFile { get; set; }
        }
    }
}
