namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for Credit Card Number.
	/// </summary>
	internal class CCNumberCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class setting boolean promptable
		/// </summary>
		/// <param name="promptable">true if can be prompted</param>
		public CCNumberCreditAppField(bool promptable = false) : base(CreditAppFieldId.CREDIT_CARD_NUMBER, promptable)
		{
		}

		/// <summary>
		/// Sets the field's value. If a field is not required and the value
		/// is invalid the field's value will be set to null.
		/// </summary>
		/// <param name="value">what value is the credit card number</param>
		/// <returns>error if value not valid</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				// No format or checksum check is made; any string, empty included when optional,
				// is stored as it is.
				string cardNumber = (string)value;

				if (string.IsNullOrEmpty(cardNumber) && IsRequired())
				{
					result = "Card number is required. Field cannot be empty";
				}
				else if (cardNumber != null)
				{
					//No validation performed
					result = null;

					_value = cardNumber;
				}
			}
			else if (IsRequired())
			{
				// A null or non-string value on an optional field returns no error and keeps the
				// previous number.
				result = "Value must be a string";
			}

			return result;
        }

		/// <summary>
		/// Clones the object prompatable field
		/// </summary>
		/// <returns>the cloned object for the Credit Card Number field</returns>
		public override object Clone()
		{
			CCNumberCreditAppField field = new CCNumberCreditAppField(Promptable);
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
	}
}
