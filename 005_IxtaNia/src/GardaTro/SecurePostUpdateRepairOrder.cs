/*
 * Collects repair-order update fields into the base class's keyed values, cleaning each value as
 * it is set, and ProcessUpdateRepairOrder submits them as the UPDATEREPAIRORDER action, so every
 * setter must run before it.
 */
using System;
using System.Security.Principal;

namespace IxtaNia.GardaTro
{
  // Builds the request for Update Repair Order
  class SecurePostUpdateRepairOrder : SecurePost2
  {
		private decimal _amount;

		public SecurePostUpdateRepairOrder()
		{
		}

		public String OrderId
		{
			get { return this["orderkeyid"]; }
			set { this["orderkeyid"] = Validation.DigitsOnly(value); }
		}

		public String TransactionId
		{
			get { return this["historykeyid"]; }
			set { this["historykeyid"] = Validation.DigitsOnly(value); }
		}

		public String Amount
		{
			get { return this._amount.ToString(); }
			set
			{
				// Empty or unparsable input leaves both _amount and the "amount" key unchanged;
				// "12.5" is stored as "12.50".
				decimal amount = 0;

				if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
				{
					this._amount = amount;
					this["amount"] = amount.ToString("0.00");
				}
			}
		}

    public String FinanceAmount
    {
      get { return this._amount.ToString(); }
      set
      {
        decimal amount = 0;

        if (!string.IsNullOrEmpty(value) && decimal.TryParse(value, out amount))
        {
          // Shares _amount with Amount, so either getter returns whichever value was set last.
          this._amount = amount;
          this["financeamount"] = amount.ToString("0.00");
        }
      }
    }

		public String RONumber
		{
			get { return this["ronumber"]; }
			set { this["ronumber"] = Validation.EnforceLength(value, 32); }
		}

		public String Description
		{
			get { return this["description"]; }
			// Null is stored as is; any other text has its surrounding whitespace trimmed.
			set { this["description"] = value != null ? value.Trim() : value; }
		}

		public bool ProcessUpdateRepairOrder()
		{
			return this.ProcessAction("UPDATEREPAIRORDER");
		}

  }
}
