namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for FENVETO Terms Code.
	/// </summary>
	class FENVETOTermsCodeCreditAppField : CreditAppField
	{

		/// <summary>
		/// Constructor for the class
		/// </summary>
		public FENVETOTermsCodeCreditAppField() : base(CreditAppFieldId.FENVETO_TERMS_CODE, false)
		{
		}

		/// <summary>
		/// Clones the object
		/// </summary>
		/// <returns>the cloned object for the FENVETO Terms Code field</returns>
		public override object Clone()
		{
			// SetRequiredState runs before SetValue, so copying the value is checked against the
			// copied required state.
			FENVETOTermsCodeCreditAppField field = new FENVETOTermsCodeCreditAppField();
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
		/// <summary>
		/// validates the input for the field and stores the value.
		/// </summary>
		/// <param name="value">The value which must be string.</param>
		/// <returns>null if value is valid else returns error description</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				string fenveto = (string)value;

				// An empty string is stored when the field is optional; for a required field the
				// previous value is kept and an error is returned.
				if (string.IsNullOrEmpty(fenveto) && IsRequired())
				{
					result = "FENVETO terms code required";
				}
				else if (fenveto != null)
				{
					result = null;
					_value = fenveto;
				}
			}
			else if (IsRequired())
			{
				result = "Value must be a string";
			}

			return result;
        }
    }
}
