namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for Credit Card Exp Year.
	/// </summary>
	internal class CCExpYearCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class setting boolean promptable
		/// </summary>
		/// <param name="promptable">true if can be prompted</param>
		public CCExpYearCreditAppField(bool promptable = false) : base(CreditAppFieldId.CREDIT_CARD_EXP_YEAR, promptable)
		{
		}

		/// <summary>
		/// Sets the field's value. If a field is not required and the value
		/// is invalid the field's value will be set to null.
		/// </summary>
		/// <param name="value">what value is the exp year</param>
		/// <returns>error if value not valid</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				// Any non-empty text is accepted with no check of range or format.
				string expYear = (string)value;
				if (string.IsNullOrEmpty(expYear) && IsRequired())
				{
					result = "Credit card expiration year is required. Field cannot be empty";
				}
				else if (!string.IsNullOrEmpty(expYear))
				{
					// No verification except not null
					result = null;

					_value = expYear;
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
		/// <returns>the cloned object for the exp year field</returns>
		public override object Clone()
		{
			CCExpYearCreditAppField field = new CCExpYearCreditAppField(Promptable);
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
	}
}
