/*
 * Holds the file name, order and transaction ids for an upload-repair-order request in the
 * SecurePost2 store and sends them through ProcessAction; the file name is limited to 256
 * characters and the ids go through DigitsOnly.
 */
namespace IxtaNia.QUASADEX
{
    class SecurePostUploadRepairOrder : SecurePost2
    {
        public SecurePostUploadRepairOrder() { }

        public string Filename
        {
            get { return this["filename"]; }
            set { this["filename"] = Validation.EnforceLength(value, 256); }
        }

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

        public bool ProcessUploadRepairOrder()
        {
            return ProcessAction("UploadRepairOrder");
        }
    }
}
