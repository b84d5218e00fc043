/*
 * Builds an update-repair-order request in the inherited SecurePost2 key/value store. Amount and
 * FinanceAmount keep the parsed decimal in a field, which their getters return, but store whole
 * cents under their keys. The other setters trim, length-limit or strip their input before storing
 * it. ProcessUpdateRepairOrder adds the "newcfsflow" flag and sends the action, so all fields are
 * set first.
 */
using System;

namespace IxtaNia.QUASADEX
{
    class SecurePostUpdateRepairOrder : SecurePost2
    {
        /// <summary>
        /// Parsed amount as entered, in currency units; the getter reads this and not the stored
        /// cents string.
        /// </summary>
        private decimal _amount;
        private decimal _financeAmount;

        public SecurePostUpdateRepairOrder() { }

        public string Amount
        {
            get { return _amount.ToString(); }
            set
            {
                decimal amount;
                amount = 0;
                // Valid input is stored as cents, so "12.34" becomes 1234 and is stored as "1234".
                // Empty or unparseable input changes neither the field nor the stored value, so
                // the previous amount stays.
                if (!String.IsNullOrEmpty(value) && Decimal.TryParse(value, out amount))
                {
                    _amount = amount;
                    amount *= 100;
                    this["amount"] = amount.ToString("0");
                }
            }
        }

        public string FinanceAmount
        {
            get { return _financeAmount.ToString(); }
            set
            {
                decimal amount;
                amount = 0;
                // Same cents conversion as Amount: "500.00" becomes "50000"; invalid input keeps
                // the previous value.
                if (!String.IsNullOrEmpty(value) && Decimal.TryParse(value, out amount))
                {
                    _financeAmount = amount;
                    amount *= 100;
                    this["financeamount"] = amount.ToString("0");
                }
            }
        }

        public string Email
        {
            get { return this["ci_email"]; }
            set {
                string result = null;
                // The value must be non-null because Trim is called on it; it is trimmed and
                // limited to 64 before validation.
                value = Validation.EnforceLength(value.Trim(), 64);
                // Only an address accepted by ValidateEmail is stored, using its returned form; a
                // rejected address leaves the earlier one in place.
                if (Validation.ValidateEmail(value, out result))
                {
                    this["ci_email"] = result;
                }
            }
        }

        public string LineItems
        {
            get { return this["lineitems"]; }
            set { this["lineitems"] = (value == null) ? null : value.Trim(); }
        }

        public string OrderId
        {
            get { return this["orderkeyid"]; }
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }

        public string RepairEndDate
        {
            get { return this["repairenddate"]; }
            // The limit of 11 fits the "yyyy-MM-dd" dates, 10 characters, that
            // UpdateRepairOrderDlg.ProcessImmediate passes in.
            set { this["repairenddate"] = Validation.EnforceLength(value, 11); }
        }

        public string RepairStartDate
        {
            get { return this["repairstartdate"]; }
            set { this["repairstartdate"] = Validation.EnforceLength(value, 11); }
        }

        public string RONumber
        {
            get { return this["ronumber"]; }
            set { this["ronumber"] = Validation.EnforceLength(value, 32); }
        }

        public string TransactionId
        {
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        public bool ProcessUpdateRepairOrder()
        {
            // The flag is written on every call, just before the action is sent.
            this["newcfsflow"] = "1";

            return ProcessAction("UpdateRepairOrder");
        }
    }
}
