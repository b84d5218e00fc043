/*
 * Builds a down-payment request from order and transaction ids plus card details, which are either
 * keyed fields or encrypted swipe data with its reader type. The values are stored in the base
 * class's keyed values and then sent as one action. Set the properties first, then call
 * ProcessDownPayment.
 */
namespace IxtaNia.JalnoLio
{
	// Params that this doc accepts:
	//
	// Required Parameters
	// OrderId
	// TransactionId
	internal class SecurePostProcessDownPayment : SecurePost2
	{
		public SecurePostProcessDownPayment()
		{

		}

		public string OrderId
		{
			get { return this["orderkeyid"]; }
			set
			{
				this["orderkeyid"] = Validation.DigitsOnly(value);
			}
		}

		public string TransactionId
		{
			get { return this["historykeyid"]; }
			set
			{
				this["historykeyid"] = Validation.DigitsOnly(value);
			}
		}
	
		/// <summary>
		/// The card fields store whatever they are given, with no checks or formatting here, unlike
		/// the id setters, which go through Validation.DigitsOnly.
		/// </summary>
		public string CCNum
		{
			get { return this["ccnum"]; }
			set { this["ccnum"] = value; }
		}

		public string ExpMon
		{
			get { return this["expmon"]; }
			set { this["expmon"] = value; }
		}

		public string ExpYear
		{
			get { return this["expyear"]; }
			set { this["expyear"] = value; }
		}

		public string Cvv2
		{
			get { return this["cvv2"]; }
			set { this["cvv2"] = value; }
		}

		public string EncryptedSwipeData
		{
			get { return this["encryptedswipedata"]; }
			set { this["encryptedswipedata"] = value; }
		}

		public string EncryptedReaderType
		{
			get { return this["encryptedreadertype"]; }
			set { this["encryptedreadertype"] = value; }
		}

		public string BillingZip
		{
			get { return this["ci_billzip"]; }
			set { this["ci_billzip"] = value; }
		}

		public bool ProcessDownPayment()
		{
			// The application type is added just before the action is named, so it goes out with
			// this request along with the values set through the properties.
			this._properties.Add("applicationtype", "AMFF");
			return ProcessAction("ProcessDownPayment");
		}
	}
}
