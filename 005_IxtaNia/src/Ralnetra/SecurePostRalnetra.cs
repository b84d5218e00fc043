/*
 * Wraps SecurePost2's string indexer with lease-specific typed properties, some of which normalize
 * or filter their values when set. Static helpers interpret lease status codes and state
 * abbreviations. Callers set the request properties before calling a Process method, and each
 * Process method submits a named action through ProcessAction. CreditLimit reads from Result,
 * which is only available once a call has returned.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    internal class SecurePostRalnetra : SecurePost2
    {
        public string Amount
        {
            get
            {
                return this["amount"];
            }
            set
            {
                // Input that does not parse is ignored, so the previous amount stays in place.
                // Valid input is normalized, for example "12.5" becomes "12.50".
                decimal value1 = 0m;
                if (decimal.TryParse(value, out value1))
                {
                    this["amount"] = value1.ToString("0.00");
                }
            }
        }

        public bool RentState
        {
            get
            {
                return this["rentstate"] == "1";
            }
            set
            {
                // False stores null rather than "0", unlike IncludeInvoiceData. The getter is true
                // only for the exact string "1".
                this["rentstate"] = value ? "1" : null;
            }
        }

        public string TaxAmount
        {
            get
            {
                return this["taxamount"];
            }
            set
            {
                this["taxamount"] = value;
            }
        }

        public string CreditLimit
        {
            get
            {
                // Before any response exists, Result is null and this returns an empty string.
                if (Result != null)
                {
                    return Result["CREDITLIMIT"];
                }
                return string.Empty;
            }
        }

        public bool IncludeInvoiceData
        {
            get
            {
                return this["invoicedata"] == "1";
            }
            set
            {
                this["invoicedata"] = value ? "1" : "0";
            }
        }
        public string OrderId
        {
            get
            {
                return this["orderkeyid"];
            }
            set
            {
                // Only the digits of the input are kept; this setter and TransactionId's both
                // filter through Validation.DigitsOnly.
                this["orderkeyid"] = Validation.DigitsOnly(value);
            }
        }

        public string TransactionId
        {
            get
            {
                return this["historykeyid"];
            }
            set
            {
                this["historykeyid"] = Validation.DigitsOnly(value);
            }
        }

        /// <summary>
        /// A missing or non-numeric status becomes Processing. Any integer is cast straight to
        /// LeaseStatuses without checking that the enum defines it.
        /// </summary>
        public static LeaseStatuses ParseLeaseStatus(string leaseStatus)
        {
            int statusValue = 0;
            if (!string.IsNullOrEmpty(leaseStatus) && int.TryParse(leaseStatus, out statusValue))
            {
                return (LeaseStatuses)statusValue;
            }
            return LeaseStatuses.Processing;
        }

        /// <summary>
        /// Only AwaitingDelivery allows a close.
        /// </summary>
        public static bool CloseAllowed(LeaseStatuses leaseStatus)
        {
            return (leaseStatus == LeaseStatuses.AwaitingDelivery);
        }

        public static bool ApprovedOrApprovedWithConditions(LeaseStatuses leaseStatus)
        {
            return (leaseStatus == LeaseStatuses.Approved || leaseStatus == LeaseStatuses.ApprovedWithConditions);
        }

        /// <summary>
        /// The codes are wrapped in pipes so that only a whole code matches. "TX" is found as
        /// "|TX|", but "T" or "X" is not, and the match is case-sensitive.
        /// </summary>
        const string RentTaxStates = "|AL|AZ|CT|DC|FL|GA|ID|IN|KS|KY|LA|ME|MD|MA|MS|NE|NM|NY|NC|ND|OH|OK|PA|RI|SC|SD|TN|TX|UT|VT|VA|WA|WV|";
        public static bool IsRentTaxState(string stateAbbr)
        {
            return RentTaxStates.Contains("|" + stateAbbr + "|");
        }

        public bool ProcessGetApplicationStatus()
        {
            return ProcessAction("GetApplicationStatus");
        }
        public bool ProcessGetApplicationStatusWithInvoice()
        {
            // The invoicedata flag stays "1" on this object for any later requests.
            this.IncludeInvoiceData = true;
            return ProcessAction("GetApplicationStatus");
        }

        public bool ProcessCancelLease()
        {
            return ProcessAction("CancelLease");
        }

        public bool ProcessResendLink()
        {
            return ProcessAction("ResendLink");
        }

        public bool ProcessCloseRepairOrder()
        {
            return ProcessAction("CloseRepairOrder");
        }
    }
}
