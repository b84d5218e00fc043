using System;
using System.Collections.Generic;

namespace IxtaNia.Ralnetra
{
    internal class SecurePostUpdateRepairOrder : SecurePost2
    {
        /// <summary>
        /// Updates are allowed from approval up to funding conditions; the later states of these
        /// also warn the user through WarnOnUpdate.
        /// </summary>
        public static bool IsUpdateAllowed(LeaseStatuses leaseStatus)
        {
            return ((leaseStatus == LeaseStatuses.Approved) || (leaseStatus == LeaseStatuses.ApprovedWithConditions) || (leaseStatus == LeaseStatuses.LeaseDocsCreated) || (leaseStatus == LeaseStatuses.LeaseDocsSigned) || (leaseStatus == LeaseStatuses.AwaitingDelivery) || (leaseStatus == LeaseStatuses.AwaitingFundingConditions));
        }
        public static bool WarnOnUpdate(LeaseStatuses leaseStatus)
        {
            return ((leaseStatus == LeaseStatuses.LeaseDocsCreated) || (leaseStatus == LeaseStatuses.LeaseDocsSigned) || (leaseStatus == LeaseStatuses.AwaitingDelivery) || (leaseStatus == LeaseStatuses.AwaitingFundingConditions));
        }
        public static string GetUpdateOrderLabel(LeaseStatuses leaseStatus)
        {
            return ((leaseStatus == LeaseStatuses.Approved) || (leaseStatus == LeaseStatuses.ApprovedWithConditions) ? "Update Order" : "Edit Order");
        }
        public static bool IsCancelAllowed(LeaseStatuses leaseStatus)
        {
            // Approved states can be updated but not cancelled, while Processing and SeePortal can
            // be cancelled but not updated.
            return ((leaseStatus == LeaseStatuses.Processing) || (leaseStatus == LeaseStatuses.LeaseDocsCreated) || (leaseStatus == LeaseStatuses.LeaseDocsSigned) || (leaseStatus == LeaseStatuses.AwaitingDelivery) || (leaseStatus == LeaseStatuses.AwaitingFundingConditions) || (leaseStatus == LeaseStatuses.SeePortal));
        }

        private Dictionary<String, Decimal> _amounts;

        public SecurePostUpdateRepairOrder() : base()
        {
            // Amounts start at zero, which GetAmountField reports as null until a positive value
            // is set.
            _amounts = new Dictionary<String, Decimal> { { "amount", 0.00m }, { "producttotal", 0.00m }, { "taxamount", 0.00m } };
        }

        #region properties

        /// <summary>
        /// The updated total amount of the order. This amount should be positive.
        /// </summary>
        public String Amount { get { return (GetAmountField("amount")); } set { SetAmountField("amount", value); } }

        /// <summary>
        /// The updated parts/items amount of the order. This amount should be positive.
        /// </summary>
        public String PartsAmount { get { return (GetAmountField("producttotal")); } set { SetAmountField("producttotal", value); } }

        /// <summary>
        /// The updated parts/items tax amount of the order. This amount should be positive.
        /// </summary>
        public String TaxAmount { get { return (GetAmountField("taxamount")); } set { SetAmountField("taxamount", value); } }

        /// <summary>
        /// The updated order name/number. Should be an informational description that can be shared with the customer.
        /// </summary>
        public String Description { get { return (this["description"]); } set { this["description"] = (value == null ? null : value.Trim()); } }

        /// <summary>
        /// The original orderId returned when the lease was created.
        /// </summary>
        public String OrderId { get { return (this["orderkeyid"]); } set { this["orderkeyid"] = Validation.DigitsOnly(value); } }

        /// <summary>
        /// The original transactionId returned when the lease was created.
        /// </summary>
        public String TransactionId { get { return (this["historykeyid"]); } set { this["historykeyid"] = Validation.DigitsOnly(value); } }

        #endregion properties

        public bool ProcessCalcRepairOrder()
        {
            // Same call as ProcessUpdateRepairOrder but without saveinvoice, so the order total is
            // calculated without saving an invoice.
            this["expecteddeliverydate"] = DateTime.Today.ToString("yyyy-MM-dd");
            return (ProcessAction("UpdateRepairOrder"));
        }
        /// <summary>
        /// Make web service call to update the repair order with the attributes assigned.
        /// </summary>
        public bool ProcessUpdateRepairOrder()
        {
            this["expecteddeliverydate"] = DateTime.Today.ToString("yyyy-MM-dd");
            this["saveinvoice"] = "1";
            return (ProcessAction("UpdateRepairOrder"));
        }

        #region helper methods

        String GetAmountField(String key)
        {
            // Zero or negative amounts read back as null although their cent value is still
            // posted.
            if (_amounts.ContainsKey(key) && (_amounts[key] > 0.00m))
            {
                return (_amounts[key].ToString("0.00"));
            }
            return null;
        }
        void SetAmountField(String key, String text)
        {
            decimal amount = 0.00m;
            if (!String.IsNullOrEmpty(text) && decimal.TryParse(text, out amount))
            {
                _amounts[key] = amount;
                // The gateway gets amounts in cents, e.g. "12.34" is posted as "1234"; unparsable
                // text leaves both stores unchanged.
                this[key] = ((amount * 100).ToString("0"));
            }
        }

        #endregion helper methods
    }
}
