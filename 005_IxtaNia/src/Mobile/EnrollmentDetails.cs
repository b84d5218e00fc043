/*
 * Carries keyword, shortcode, message, link code and an optional invoice signature as settable
 * properties; the constructor copies each argument straight in, and invoiceSignature stays null
 * when omitted.
 */
namespace IxtaNia.Mobile
{
    internal class EnrollmentDetails
    {
        public string invoiceSignature { get; set; }
        public string keyword { get; set; }
        public string linkCode { get; set; }
        public string message { get; set; }
        public string shortcode { get; set; }

        public EnrollmentDetails(string keyword, string shortcode, string message, string linkCode, string invoiceSignature = null)
        {
            this.keyword = keyword;
            this.shortcode = shortcode;
            this.message = message;
            this.linkCode = linkCode;
            this.invoiceSignature = invoiceSignature;
        }
    }
}
