/*
 * Holds order, transaction, mobile number and PIN fields for phone verification in the SecurePost2
 * store. VerifyPin and ResendPin send different actions over the same stored fields, so one
 * instance can resend and then verify without the fields being set again.
 */
namespace IxtaNia.QUASADEX
{
    class SecurePostVerifyMobilePhone : SecurePost2
    {
        public SecurePostVerifyMobilePhone() { }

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

        public string Mobile
        {
            get { return this["ci_mobile"]; }
            set { this["ci_mobile"] = Validation.EnforceLength(value, 16); }
        }

        public string Pin
        {
            get { return this["phonepin"]; }
            // The PIN is limited to 6 characters and the mobile number to 16 through
            // EnforceLength.
            set { this["phonepin"] = Validation.EnforceLength(value, 6); }
        }

        public bool VerifyPin()
        {
            return ProcessAction("VerifyMobilePhone");
        }

        public bool ResendPin()
        {
            return ProcessAction("ResendMobilePin");
        }
    }
}
