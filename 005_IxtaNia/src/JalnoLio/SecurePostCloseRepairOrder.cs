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
	internal class SecurePostCloseRepairOrder : SecurePost2
	{
		public SecurePostCloseRepairOrder()
		{
		}

		public string Amount
		{
			get { return this["amount"]; }
			set
			{
				decimal amount;
				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					// Values are stored with two decimal places, so "12.5" is sent as "12.50".
					// decimal.TryParse uses the current culture.
					this["amount"] = amount.ToString("0.00");
				}
				else
				{
					// Empty or non-numeric input stores null here instead of keeping any earlier
					// amount.
					this["amount"] = null;
				}
			}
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

		public bool ProcessCloseRepairOrder()
		{
			this._properties.Add("applicationtype", "AMFF");
			return base.ProcessAction("CloseRepairOrder");
		}
	}
}
