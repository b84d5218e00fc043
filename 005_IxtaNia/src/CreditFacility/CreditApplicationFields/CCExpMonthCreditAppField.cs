namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for Credit Card Exp Month.
	/// </summary>
	internal class CCExpMonthCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class setting boolean promptable
		/// </summary>
		/// <param name="promptable">true if can be prompted</param>
		public CCExpMonthCreditAppField(bool promptable = false) : base(CreditAppFieldId.CREDIT_CARD_EXP_MONTH, promptable)
		{
		}

		/// <summary>
		/// Sets the field's value. If a field is not required and the value
		/// is invalid the field's value will be set to null.
		/// </summary>
		/// <param name="value">what value is the exp month</param>
		/// <returns>error if value not valid</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				// Any non-empty text is accepted, so "13" or "Jan" are stored without complaint.
				string expMonth = (string)value;
				if (string.IsNullOrEmpty(expMonth) && IsRequired())
				{
					result = "Credit card expiration month is required. Field cannot be empty";
				}
				else if (!string.IsNullOrEmpty(expMonth))
				{
					// No verification except not null
					result = null;

					_value = expMonth;
                }
			}
			else if (IsRequired())
			{
				result = "Value must be a string";
			}

			return result;
        }

		/// <summary>
		/// Clones the object prompatable field
		/// </summary>
		/// <returns>the cloned object for the exp month field</returns>
		public override object Clone()
		{
			CCExpMonthCreditAppField field = new CCExpMonthCreditAppField(Promptable);
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
	}
}
