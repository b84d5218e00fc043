/*
 * Parses one colon-separated loan option into six string fields. Fields that are missing get
 * defaults, and the payment is normalized to two decimals.
 */
using System;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    /// <summary>
    /// Represents a single DigniFi loan option from an available loan payment term.
    /// </summary>
    internal struct LoanTerm
    {
        public string LoanId;
        public string Term;
        public string Payment;
        public string APR;
        public string OriginationCharge;
        public string InterestRate;

        /// <summary>
        /// Returns 0 when OriginationCharge doesn't parse as a decimal in the current culture.
        /// </summary>
        public decimal OriginationChargeValue
        {
            get
            {
                decimal value;
                decimal.TryParse(OriginationCharge, out value);
                return value;
            }
        }

        public LoanTerm(string loanPaymentTermTag = null)
        {
            // Splits into at most six parts, so extra colons stay in InterestRate. For example,
            // "L1:12:45.5:29.9:20:9.9" gives Payment "45.50" and InterestRate "9.9". "L1:12:45.5"
            // gets APR "--", OriginationCharge "20.0" and InterestRate "--".
            string[] loanPaymentTermFields = loanPaymentTermTag.Split(new char[] { ':' }, 6);
            LoanId = loanPaymentTermFields.Length > 0 ? loanPaymentTermFields[0] : null;
            Term = loanPaymentTermFields.Length > 1 ? loanPaymentTermFields[1] : null;
            Payment = loanPaymentTermFields.Length > 2 ? loanPaymentTermFields[2] : null;
            APR = loanPaymentTermFields.Length > 3 ? loanPaymentTermFields[3] : "--";
            OriginationCharge = loanPaymentTermFields.Length > 4 ? loanPaymentTermFields[4] : "20.0";
            InterestRate = loanPaymentTermFields.Length > 5 ? loanPaymentTermFields[5] : "--";
            // A payment that doesn't parse is kept as given.
            if (!string.IsNullOrEmpty(Payment) && decimal.TryParse(Payment, out decimal payment))
            {
                Payment = payment.ToString("0.00");
            }
        }
    }
}
