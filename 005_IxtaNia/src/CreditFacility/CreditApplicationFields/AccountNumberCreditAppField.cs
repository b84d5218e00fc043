namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for Account Number With validations for 4-16 digits.
	/// </summary>
	internal class AccountNumberCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class setting boolean promptable
		/// </summary>
		/// <param name="promptable">true if can be prompted</param>
		public AccountNumberCreditAppField(bool promptable) : base(CreditAppFieldId.ACCOUNT_NUMBER, promptable)
		{
		}

		/// <summary>
		/// Clones the object prompatable field
		/// </summary>
		/// <returns>the cloned object for the account number field</returns>
		public override object Clone()
		{
			AccountNumberCreditAppField field = new AccountNumberCreditAppField(Promptable);
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}

		/// <summary>
		/// Sets the field's value. If a field is not required and the value
		/// is invalid the field's value will be set to null.
		/// </summary>
		/// <param name="value">value to apply to account number
		///     Strips non-digits.
		/// </param>
		/// <returns>error if value not valid</returns>
		public override string SetValue(object value)
		{
			string error = null;

			if (value == null || value is string)
			{
				// Value is a raw account number. It is stored only after non-digits are stripped
				// and it holds 4 to 16 digits.
				string ssnStr = (string)value;

				if (string.IsNullOrEmpty(ssnStr) && IsRequired())
				{
					error = "Account number required. Field cannot be empty";
					_value = null;
				}
				else if (!string.IsNullOrEmpty(ssnStr))
				{
					// Separators are dropped before the length check: "1234-5678" becomes
					// "12345678", 8 digits, and is accepted.
					string ssn = Validation.DigitsOnly(ssnStr);

					//Enter between 4 to 16 characters with only numbers
					if (string.IsNullOrEmpty(ssn) || ssn.Length < 4  || ssn.Length > 16)
					{
						// An invalid number clears the value unless the field is required. A
						// non-string value returns no error.
						error = "Invalid account number";
						if (!IsRequired())
						{
							_value = null;
						}
					}
					else
					{
						error = null;
						_value = ssn;
					}
				}
				else
				{
					_value = null;
				}
			}

			return error;
        }
    }
}
