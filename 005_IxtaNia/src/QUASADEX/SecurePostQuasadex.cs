/*
 * Defines the loan status strings the server returns, and a request class on SecurePost2. Its
 * properties and methods write named values through the indexer and then run one named action with
 * ProcessAction. Each action method returns the bool from ProcessAction.
 */
namespace IxtaNia.QUASADEX
{
    /// <summary>
    /// Compared with == against StatusMessage, so each value must match the server's string
    /// exactly, including case.
    /// </summary>
    sealed class QuasadexLoanStatus
    {
        public const string Declined = "declined";
        public const string PendingDecline = "pending_decline";
        public const string WaitingForIdentification = "waiting_for_identification";
        public const string WaitingForPhoneVerification = "waiting_for_phone_verification";
        public const string WaitingForFinalRepairAmount = "waiting_for_final_repair_amount";
        public const string WaitingForCustomerAcceptance = "waiting_for_customer_acceptance";
        public const string WaitingForEsign = "waiting_for_esign";
        public const string WaitingAgreementSignature = "waiting_agreement_signature";
        public const string WaitingForMarqetaFunding = "waiting_for_marqeta_funding";
        public const string Complete = "complete";
        public const string Funded = "funded";
    }

    class SecurePostQuasadex : SecurePost2
    {
        /// <summary>
        /// Stored under "orderkeyid" after Validation.DigitsOnly; the getter returns the stored
        /// string.
        /// </summary>
        public string OrderId
        {
            get { return this["orderkeyid"]; }
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }

        public string TransactionId
        {
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        /// <summary>
        /// Indicates whether email and text should be sent.
        /// </summary>
        public bool ForceSend {
            // Reads true only when the stored value is exactly "1"; any other value reads as
            // false.
            get { return this["forcesend"] == "1"; }
            set { this["forcesend"] = value ? "1" : "0"; }
        }

        /// <summary>
        /// Indicates whether a text message should be sent.
        /// </summary>
        public bool SendText {
            get { return this["sendtext"] == "1"; }
            set { this["sendtext"] = value ? "1" : "0"; }
        }

        #region Helpers

        /// <summary>
        /// Returns true for the two finished statuses and for the six statuses the checkout dialog
        /// has panels for. It returns false for declined, pending_decline, funded, null and any
        /// other string.
        /// </summary>
        public static bool CanCheckout(string status)
        {
            return status == QuasadexLoanStatus.WaitingForMarqetaFunding 
                || status == QuasadexLoanStatus.Complete 
                || status == QuasadexLoanStatus.WaitingForIdentification
                || status == QuasadexLoanStatus.WaitingForPhoneVerification
                || status == QuasadexLoanStatus.WaitingForFinalRepairAmount
                || status == QuasadexLoanStatus.WaitingForCustomerAcceptance
                || status == QuasadexLoanStatus.WaitingForEsign
                || status == QuasadexLoanStatus.WaitingAgreementSignature;
        }

        #endregion

        /// <summary>Makes get application status request.</summary>
        public bool GetApplicationStatus()
        {
            // The newcfsflow flag is set on every status request before the action runs.
            this["newcfsflow"] = "1";
            return ProcessAction("GetApplicationStatus");
        }

        public bool GetMobilePhone()
        {
            return ProcessAction("GetMobilePhone");
        }

        public bool AddMobilePhone(string mobile)
        {
            // The number is limited to 16 characters by Validation.EnforceLength before it is
            // sent.
            this["ci_mobile"] = Validation.EnforceLength(mobile, 16);
            return ProcessAction("AddMobilePhone");
        }

        public bool AddIdentification(string dlNum, string stateCode)
        {
            this["ci_dlnum"] = Validation.EnforceLength(dlNum, 32);
            this["ci_dlnumstate"] = stateCode;
            // The photo id type is the same fixed value on every call.
            this["photoidtype"] = "D";
            return ProcessAction("AddIdentification");
        }

        public bool VerifyPin(string pin)
        {
            // The pin is limited to 6 characters before it is sent.
            this["phonepin"] = Validation.EnforceLength(pin, 6);
            return ProcessAction("VerifyMobilePhone");
        }

        public bool ResendPin()
        {
            return ProcessAction("ResendMobilePin");
        }

        public bool ApproveLoan(string loanId)
        {
            // Unlike OrderId, the loan id is sent unchanged, with no digit filtering.
            this["loanid"] = loanId;
            return ProcessAction("ApproveLoan");
        }
    }
}
