namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for CVV with validations for 3-4 digits.
	/// </summary>
	internal class CCCVVCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class setting boolean promptable
		/// </summary>
		/// <param name="promptable">true if can be prompted</param>
		public CCCVVCreditAppField(bool promptable = false) : base(CreditAppFieldId.CREDIT_CARD_CVV, promptable)
		{
		}

		/// <summary>
		/// Sets the field's value. If a field is not required and the value
		/// is invalid the field's value will be set to null.
		/// </summary>
		/// <param name="value">what value is the cvv
		///     Strips non-digits.
		/// </param>
		/// <returns>error if value not valid</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				string cvvStr = (string)value;
				if (string.IsNullOrEmpty(cvvStr) && IsRequired())
				{
					result = "CVV is required. Field cannot be empty";
				}
                else if (cvvStr != null)
				{
					// Non-digits are stripped: "12a3" becomes "123" and is valid.
					string cvv = Validation.DigitsOnly(cvvStr);
					if (cvv.Length == 3 || cvv.Length == 4)
					{
						result = null;
					}
					else if (cvvStr.Length > 0)
					{
						// The stripped digits are stored even when invalid, so "12" is kept
						// alongside the error. Input with no digits, such as "ab", is stored as an
						// empty string with no error.
						result = "CVV must be 3 or 4 digits.";
					}
					else
                    {
						result = null;
                    }

					// Empty input on an optional field clears the stored value to an empty string.
					_value = cvv;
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
		/// <returns>the cloned object for the CVV field</returns>
		public override object Clone()
		{
			// Promptable, required state and value are copied. An invalid stored value is copied
			// silently because the SetValue error is ignored.
			CCCVVCreditAppField field = new CCCVVCreditAppField(Promptable);
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
	}
}
