/*
 * Builds the request that updates a repair order and stores its values in the base class's keyed
 * values. Ids go through Validation.DigitsOnly, money fields are normalised to two decimals, the
 * RO number goes through Validation.EnforceLength with a limit of 32, and line items are trimmed.
 * ProcessUpdateRepairOrder then adds the application type and sends the "UpdateRepairOrder"
 * action, so call it after the properties are set.
 */
using System;

namespace IxtaNia.JalnoLio
{
	// Params that this doc accepts:
	//
	// Required Parameters
	// OrderId
	// TransactionId
	//
	// Optional Parameters
	// Amount - min/max not enforced, just make sure it's numeric
	internal class SecurePostUpdateRepairOrder : SecurePost2
	{
		
		public SecurePostUpdateRepairOrder()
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

		public string Amount
		{
			get { return this["amount"]; }
			set
			{
				//validate amount
				decimal amount;
				// Parsing uses the current culture, so "12.5" is stored as "12.50". An empty or
				// non-numeric value leaves the amount that was stored before, so a bad value
				// cannot clear an earlier good one. The finance, tax and shipping setters follow
				// the same rule.
				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					this["amount"] = amount.ToString("0.00");
				}
			}
		}

		public string FinanceAmount
		{
			get { return this["financeamount"]; }
			set
			{
				decimal amount;
				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					this["financeamount"] = amount.ToString("0.00");
				}
			}
		}

		public string TaxAmount
		{
			get { return this["taxamount"]; }
			set
			{
				decimal amount;
				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					this["taxamount"] = amount.ToString("0.00");
				}
			}
		}

		public string RONumber
		{
			get { return this["ronumber"]; }
			set
			{
				this["ronumber"] = Validation.EnforceLength(value, 32);
			}
		}

		public string LineItems
		{
			get { return this["lineitems"]; }
			set
			{
				// Null stays null, and surrounding whitespace is removed, so " a " becomes "a".
				this["lineitems"] = value?.Trim();
			}
		}

		public string ShippingAmount
		{
			get { return this["shippingamount"]; }
			set
			{
				decimal amount;
				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					this["shippingamount"] = amount.ToString("0.00");
				}
			}
		}

		public string SSNLast4
		{
			get { return this["last4"]; }
			set
			{
				this["last4"] = Validation.DigitsOnly(value);
			}
		}

		public bool ProcessUpdateRepairOrder()
		{
			// The application type goes in just before sending, alongside the fields set earlier.
			this._properties.Add("applicationtype", "AMFF");
			return this.ProcessAction("UpdateRepairOrder");
		}

	}
}
