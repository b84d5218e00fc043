/*
 * Defines the request root: one process-wide DraviLioRequest, created eagerly and reached through
 * Request, gathers the request sections. The file also defines LoyaltyOffer and two Address
 * subtypes. Request has a setter, so callers can swap in another instance, while the private
 * constructor stops outside code from calling new.
 */
using System.Collections.Generic;
using response = IxtaNia.JsonApi.Response;

namespace IxtaNia.JsonApi.Request
{
    internal class LoyaltyOffer
    {
        public string name { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Point and dollar values are decimals; SetJsonResult copies them from the result's
        /// service product.
        /// </summary>
        public decimal pointValue { get; set; }
        public decimal dollarValue { get; set; }
    }

    /// <summary>
    /// BillingAddress and SpouseAddress add nothing to Address and keep its five keyed fields.
    /// </summary>
    internal class BillingAddress : Address
    {
    }

    internal class SpouseAddress : Address
    {
    }

	internal class DraviLioRequest
    {
        private DraviLioRequest()
		{
        }
		
        private static DraviLioRequest instance = new DraviLioRequest();
        internal sealed class SingletonHelper : DraviLioRequest
        {

        }

        /// <summary>
        /// Starts as an empty Invoice. The other sections, receiptGroup2 included, stay null until
        /// assigned.
        /// </summary>
        public Invoice invoice = new Invoice();
		public System.Collections.Generic.List<string> receiptGroup2;
		
		public string status { get; set; }
		public string error { get; set; }
		public string transactionType { get; set; }

		public Isv isv { get; set; }
		public Merchant merchant { get; set; }
		public Options options { get; set; }
		public Transaction transaction { get; set; }
		public RepairOrder repairOrder { get; set; }
		public Contact contact { get; set; }
		public Address address { get; set; }
		public DeclinedServices declinedServices { get; set; }
		public FleetCard fleetCard { get; set; }
		public System.Collections.Generic.List<LineItems> lineItems { get; set; }
		public PhotoID photoID { get; set; }
		public Recurring recurring { get; set; }
		public ReturnImage returnImage { get; set; }
		public Vehicle vehicle { get; set; }
		public Applicant applicant { get; set; }
		public CoApplicant coApplicant { get; set; }
		public Report report { get; set; }		
		public response.ConfigurationResult configurationResult { get; set; }
		public string configData { get; set; }

		public static DraviLioRequest Request
        {
            get { return instance; }
            set { instance = value; }
        }
    }
}
