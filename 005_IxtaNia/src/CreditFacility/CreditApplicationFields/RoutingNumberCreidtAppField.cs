/*
 * Validates a value as a routing number: a string is stripped to its digits and accepted only as
 * exactly nine digits, and an empty or non-string value is an error only when the field is
 * required. SetValue returns the error text or null. Clone rebuilds the field with the same
 * sensitivity and required state and passes the stored digits back through SetValue.
 */
namespace IxtaNia.CreditFacility.CreditApplicationFields
{
    class RoutingNumberCreidtAppField : CreditAppField
    {
        public RoutingNumberCreidtAppField(bool sensitive)
            : base(CreditAppFieldId.ROUTING_NUMBER, sensitive)
        {
        }

        public override string SetValue(object value)
        {
            string error = null;
            // A null or non-string value skips cleaning and stores nothing; it yields an error
            // only if the field is required.
            if (value != null && value is string)
            {
                var stringValue = (string)value;

                // An empty string on a field that is not required returns null and leaves _value
                // unchanged.
                if (string.IsNullOrEmpty(stringValue) && IsRequired())
                {
                    error = "Routing number required. Field cannot be empty";
                }

                // may be empty although this field is required
                if (!string.IsNullOrEmpty(stringValue))
				{
					//SecurePost - Accessing only the numbers from the Full Routing Number (E.g.: '111000614:')
					var cleanVal = Validation.DigitsOnly(stringValue);

                    // Example: "111000614:" cleans to "111000614", which has nine digits and is
                    // stored. "12345" is rejected, and the earlier _value stays.
                    if (string.IsNullOrEmpty(cleanVal) || cleanVal.Length != 9)
                    {
                        error = "Invalid routing number";
                    }
                    else
                    {
                        // clear error
                        error = null;
                        _value = cleanVal;
                    }
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }

            return error;
        }

        public override object Clone()
        {
            RoutingNumberCreidtAppField newInstance = new RoutingNumberCreidtAppField(Sensitive);
            newInstance.SetRequiredState(RequiredState);
            // The error returned by SetValue is discarded here.
            newInstance.SetValue(_value);

            return newInstance;
        }
    }
}
