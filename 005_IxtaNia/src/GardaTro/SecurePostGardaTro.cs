using IxtaNia.Properties;
using System;
using static System.Net.Mime.MediaTypeNames;

namespace IxtaNia.GardaTro
{
    /// <summary>
    /// Posts GardaTro actions for an order: application status, identification and closing the repair order.
    /// </summary>
    internal class SecurePostGardaTro : SecurePost2
    {

        /// <summary>
        /// Unparsable values are ignored and the previous amount is kept. Parsed values are stored
        /// with two decimals, e.g. "12.5" becomes "12.50".
        /// </summary>
        public string Amount
        {
            get { return this["amount"]; }
            set
            {
                decimal amt = 0m;
                if(decimal.TryParse(value, out amt))
                    this["amount"] = amt.ToString("0.00");
            }
        }
        public string TaxAmount
        { 
            get { return this["taxamount"]; }
            set { this["taxamount"] = value; }
        }

        public string CreditLimit
        {
            // Empty until a result exists.
            get => Result != null ? Result["CREDITLIMIT"] : string.Empty;
        }

        /// <summary>
        /// Unique String Order Identifier 
        /// </summary>
        public string OrderId
        {
            get { return this["orderkeyid"]; }
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }
        /// <summary>
        /// Unique Int Application Identifier 
        /// </summary>
        public string TransactionId
        {
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        /// <summary>
        /// Status 1 represents a locked and processing application; an update is not allowed
        /// </summary>
        public static bool CanCheckout(string status) => status != "1";

        public bool GetApplicationStatus() => ProcessAction("GETAPPLICATIONSTATUS");

        public bool AddIdentification(string idType)
        {
            this["idtype"] = idType;
            // The check time is sent in UTC using the round-trip "o" format, ending in "Z".
            this["idcheckdatetime"] = DateTime.UtcNow.ToString("o");
            return ProcessAction("AddIdentification");
        }


        public bool CloseRepairOrder()
        {
            // The application type is added only for the close action, before the post.
            _properties.Add("applicationtype", "EZPY");
            return ProcessAction("CLOSEREPAIRORDER");
        }
    }
}
