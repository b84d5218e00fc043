/*
 * Builds a close-repair-order request by storing normalised field values in the key/value store
 * inherited from SecurePost2. ProcessCloseRepairOrder then hands the action name to ProcessAction,
 * so the properties are set before it is called.
 */
using System;

namespace IxtaNia.QUASADEX
{
    class SecurePostCloseRepairOrder : SecurePost2
    {
        public SecurePostCloseRepairOrder() { }

        public string Amount
        {
            get { return this["amount"]; }
            set {
                Decimal amount;
                // A parseable amount is stored with two decimals, so "12.5" becomes "12.50"; empty
                // or unparseable text stores null, which clears any earlier value.
                if (!String.IsNullOrEmpty(value) && Decimal.TryParse(value, out amount))
                    this["amount"] = amount.ToString("0.00");
                else
                    this["amount"] = null;
            }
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

        public bool ProcessCloseRepairOrder()
        {
            return ProcessAction("CloseRepairOrder");
        }
    }
}
