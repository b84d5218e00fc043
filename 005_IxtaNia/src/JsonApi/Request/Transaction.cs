/*
 * Holds the fields of one transaction request as plain settable properties with no logic of their
 * own. Money values are decimal, flags are bool, and token and transactionID are nullable int so
 * that an unset value stays null instead of reading as zero.
 */
namespace IxtaNia.JsonApi.Request
{
    /// <summary>
    /// Every property is independent, and nothing checks that the amounts agree with one another.
    /// The names are kept in their lower camel case form exactly as declared.
    /// </summary>
    class Transaction
    {
        public string achMethod { get; set; }
        public string action { get; set; }
        /// <summary>
        /// Like every decimal here, this defaults to 0 when not set, so an amount that was never
        /// set cannot be told apart from a zero amount.
        /// </summary>
        public decimal amount { get; set; }
        public decimal amountToFinance { get; set; }
        public string associateID { get; set; }
        public string billingAccountNumber { get; set; }
        public string cardholderRefNum { get; set; }
        public decimal cashbackAmount { get; set; }
        public string cardType { get; set; }
        public string chargeDescriptor { get; set; }
        public string checkingAccountType { get; set; }
        public string checkNumber { get; set; }
        public decimal clinicAmount { get; set; }
        public string companyName { get; set; }
        public decimal dentalAmount { get; set; }
        public string ebtApprovalCode { get; set; }
        public string ebtTransactionType { get; set; }
        public string email { get; set; }
        public string last4Digits { get; set; }
        public string linkCode { get; set; }
        public string memo { get; set; }
        public string merchantOrderNumber { get; set; }
        public string mobilePhone { get; set; }
        public string poCustomerRefId { get; set; }
        public string promptText { get; set; }
        public string routingNumber { get; set; }
        public decimal rxAmount { get; set; }
        public string secCode { get; set; }
        public string signatoryFirstName { get; set; }
        public string signatoryLastName { get; set; }
        public string supplierRefNum { get; set; }
        public decimal taxAmount { get; set; }
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        public bool taxExempt { get; set; }
        /// <summary>
        /// Null when no token was given; 0 is a real value distinct from unset.
        /// </summary>
        public int? token { get; set; }
        public decimal totalHealthCareAmount { get; set; }
        public string terminalCity { get; set; }
        public string terminalState { get; set; }
        public bool verification { get; set; }
        public decimal visionAmount { get; set; }
        public string voiceAuthCode { get; set; }
        public string refCode { get; set; }
        /// <summary>
        /// Null until set, so an absent transaction id is not sent as 0.
        /// </summary>
        public int? transactionID { get; set; }
        public string orderID { get; set; }
        public string zip { get; set; }
        public string loyaltyNumber { get; set; }
        public string customerType { get; set; }
        public string loyaltyAction { get; set; }
    }
}
