namespace IxtaNia.Mobile
{
    internal class MobileUtil
    {        
        /// <summary>
        /// 5242880 is 5 × 1024 × 1024 bytes, so MaxFileSizeDescription has to change along with it.
        /// </summary>
        public const long MaxFileSize = 5242880; // 5MB
        public const string MaxFileSizeDescription = "5MB";

        public const string AuthorizeInvoicePdfSuffix = "-authorizeInvoice.pdf";
        public const string AuthorizeLink = "Authorize Link";
        public const string AuthorizeLinks = "Authorize Links";

        public const string PayInvoicePdfSuffix = "-payInvoice.pdf";
        public const string PayLink = "Pay Link";
        public const string PayLinks = "Pay Links";

        public const string PartialApprovalNotSupportedAuthCode = "DECLINED::Partial Approvals not supported in Text to Pay.:";

        /// <summary>
        /// This function will decide if partial approval is applicable based off if the amount is greater than
        /// the invoice balance, and if the params is locked
        /// </summary>
        /// <param name="invoiceAmount"></param>
        /// <returns></returns>
        public static bool IsPartialApprovalApplicable(string invoiceAmount)
        {
            decimal invAmt;
            // Returns true only if all four conditions hold. For example, Amount 120 with invoice
            // "100" gives true, while "150" or "abc" gives false.
            return QuataTra.Parameters.Amount > decimal.Zero
                   && QuataTra.Parameters.LockParams
                   && decimal.TryParse(invoiceAmount, out invAmt)
                   && QuataTra.Parameters.Amount > invAmt;
        }
    }
}
