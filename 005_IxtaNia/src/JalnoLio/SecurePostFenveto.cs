namespace IxtaNia.JalnoLio
{
    /// <summary>
    /// Looks up a JalnoLio Finance (AMFF) loan by its order and transaction ids; the answer's
    /// LOANSTATUS (FenvetoStatus) says how far the loan is.
    /// </summary>
    internal class SecurePostFenveto : SecurePost2
    {
        /// <summary>Unique String Order Identifier</summary>
        public string OrderId
        {
            get { return this["orderkeyid"]; }
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }

        /// <summary>Unique Int Application Identifier</summary>
        public string TransactionId
        {
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        /// <summary>
        /// A loan can be checked out once its terms are confirmed and until it is funded: status
        /// "1" (not started) and "7" (funded) cannot.
        /// </summary>
        public static bool CanCheckout(string status) => !string.IsNullOrEmpty(status) && status != "1" && status != "7";

        public bool GetApplicationStatus()
        {
            this["applicationtype"] = "AMFF";
            return ProcessAction("GetApplicationStatus");
        }
    }
}
