namespace IxtaNia.CreditFacility.CreditApplicationFields
{
	/// <summary>
	/// Implementation of the abstract CreditAppField class. Used to create the credit application field for credit card swipe.
	/// </summary>
	internal class CCSwipeDataCreditAppField : CreditAppField
	{
		/// <summary>
		/// Constructor for the class
		/// </summary>
		public CCSwipeDataCreditAppField() : base(CreditAppFieldId.CREDIT_CARD_SWIPE_DATA, false)
		{
		}

		/// <summary>
		/// Sets the value for the CC swipe field
		/// </summary>
		/// <param name="value">the cc swipe data</param>
		/// <returns>null if no error else error message</returns>
		public override string SetValue(object value)
		{
			string result = null;

			if (value != null && value is string)
			{
				// Any string, empty included, is stored as it is; the variable name does not
				// reflect the content.
				string cvv = (string)value;

                result = null;

                _value = cvv;
            }
			else if (IsRequired())
			{
				result = "Invalid value";
			}

			return result;
        }

		/// <summary>
		/// Clones the object
		/// </summary>
		/// <returns>the cloned object with swipe data</returns>
		public override object Clone()
		{
			CCSwipeDataCreditAppField  field = new CCSwipeDataCreditAppField();
			field.SetRequiredState(RequiredState);
			field.SetValue(_value);
			return field;
		}
	}
}
