/*
 * Defines one validated value holder per credit application field. Each class binds a
 * CreditAppField to one CreditAppFieldId, except State and Zip, which take the id from the caller.
 * SetValue checks the runtime type of the object it is given and applies that field's rules. An
 * accepted value goes into the inherited _value and null is returned; a rejected one returns an
 * error message and leaves _value as it was. Most rejections depend on IsRequired(), so the same
 * input can be stored on an optional field and refused on a required one. Clone copies Promptable,
 * the id where it varies, and RequiredState, then replays the current value through SetValue.
 */
using System;
using System.Linq;
namespace IxtaNia.CreditFacility.CreditApplicationFields
{
    /// <summary>
    /// Holds a last name string; when required, only the empty string is refused, and when
    /// optional, any string, "" included, is stored.
    /// </summary>
    class LastNameCreditAppField : CreditAppField
    {
        public LastNameCreditAppField(bool promptable = false) : base(CreditAppFieldId.LAST_NAME, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            // `is string` is already false for null, so a null argument falls through to the
            // IsRequired branch: a required field returns a type error, an optional one returns
            // null and keeps its previous value.
            if (value != null && value is string)
            {
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Last name required. Field cannot be empty";
                }
                else if (s != null)
                {
                    // s cannot be null at this point, so every string not refused above is stored,
                    // including "" on an optional field.
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            // RequiredState must be copied before SetValue, because SetValue's checks read
            // IsRequired(). The message SetValue returns is dropped, so if the current value fails
            // those checks (for example a null value on a required field), the clone keeps
            // whatever value its constructor gave it.
            LastNameCreditAppField result = new LastNameCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    /// <summary>
    /// Middle initial follows the same rules as the last name. The type check is for a string and
    /// no length is enforced, so "AB" is stored just as "A" is.
    /// </summary>
    class MiddleInitialCreditAppField : CreditAppField
    {
        public MiddleInitialCreditAppField(bool promptable = false) : base(CreditAppFieldId.MIDDLE_INITIAL, promptable) { }
        public override string SetValue(object value)
        {
            // Despite the wording of the messages below, any string passes the type check, and a
            // non-string is only reported when the field is required.
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Middle required. Field cannot be null";
                }
                else if (s != null)
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a character";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            MiddleInitialCreditAppField result = new MiddleInitialCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class MonthlyIncomeCreditAppField : CreditAppField
    {
        /// <summary>
        /// The check below uses &lt;=, so a required income must be at least 1; MIN_INCOME itself
        /// is refused.
        /// </summary>
        private const int MIN_INCOME = 0;
        public MonthlyIncomeCreditAppField(bool promptable) : base(CreditAppFieldId.MONTHLY_GROSS_INCOME, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            // Only a boxed int passes; a long, decimal or string such as "1500" takes the
            // wrong-type branch even though it looks numeric.
            if (value != null && value is int)
            {
                int i = (int)value;
                // Traced: required and 0 returns "Value must be greater than 0"; required and 1500
                // is stored. On an optional field every int is stored, negatives included.
                if (IsRequired() && i <= MIN_INCOME)
                {
                    errorMsg = "Value must be greater than " + MIN_INCOME.ToString();
                }
                else
                {
                    // The boxed argument is stored as received rather than the unboxed i; either
                    // way the stored object is a boxed int.
                    _value = value;
                    errorMsg = null;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a valid integer";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            MonthlyIncomeCreditAppField result = new MonthlyIncomeCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    /// <summary>
    /// Net income applies exactly the gross income rules under MONTHLY_NET_INCOME: boxed int only,
    /// and values of 0 or below refused only when required.
    /// </summary>
    class MonthlyNetIncomeCreditAppField : CreditAppField
    {
        private const int MIN_INCOME = 0;
        public MonthlyNetIncomeCreditAppField(bool promptable) : base(CreditAppFieldId.MONTHLY_NET_INCOME, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is int)
            {
                int i = (int)value;
                if (IsRequired() && i <= MIN_INCOME)
                {
                    errorMsg = "Value must be greater than " + MIN_INCOME.ToString();
                }
                else
                {
                    _value = value;
                    errorMsg = null;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a valid integer";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            MonthlyNetIncomeCreditAppField result = new MonthlyNetIncomeCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class MonthlyPaymentCreditAppField : CreditAppField 
    {
        /// <summary>
        /// Unlike the income fields, the comparison below is strict &lt;, so a payment of 0 is
        /// accepted even when the field is required.
        /// </summary>
        private const int MIN_MONTHLY_PAYMENT_VALUE = 0;
        public MonthlyPaymentCreditAppField(bool promptable) : base(CreditAppFieldId.MONTHLY_PAYMENT, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is int)
            {
                int i = (int)value;
                // Traced: required and -1 returns "Invalid value"; required and 0 or 350 is
                // stored. On an optional field any int is stored.
                if (i < MIN_MONTHLY_PAYMENT_VALUE && IsRequired())
                {
                    errorMsg = "Invalid value";
                }
                else
                {
                    _value = i;
                    errorMsg = null;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a integer";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            MonthlyPaymentCreditAppField result = new MonthlyPaymentCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class PaycheckAmountCreditAppField : CreditAppField
    {
        /// <summary>
        /// The paycheck amount uses &lt;= like the income fields, so a required amount of 0 is
        /// refused and 1 is the smallest accepted value.
        /// </summary>
        private const int MIN_PAYCHECK_AMOUNT = 0;
        public PaycheckAmountCreditAppField(bool promptable) : base(CreditAppFieldId.PAY_CHECK_AMOUNT, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is int)
            {
                int i = (int)value;
                if (IsRequired() && i <= MIN_PAYCHECK_AMOUNT)
                {
                    errorMsg = "Value must be greater than " + MIN_PAYCHECK_AMOUNT.ToString();
                }
                else
                {
                    _value = value;
                    errorMsg = null;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a valid integer";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            PaycheckAmountCreditAppField result = new PaycheckAmountCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class PrimaryIdTypeCreditAppField : CreditAppField
    {
        /// <summary>
        /// This constructor takes no promptable flag and always passes false, so Clone below uses
        /// the parameterless constructor.
        /// </summary>
        public PrimaryIdTypeCreditAppField() : base(CreditAppFieldId.PRIMARY_ID_TYPE, false) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                // An empty ID type is refused only when required; otherwise "" is stored by the
                // branch below.
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "ID type required must be specified";
                }
                else if (s != null)
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            PrimaryIdTypeCreditAppField result = new PrimaryIdTypeCreditAppField();
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class PrimaryPhoneCreditAppField : CreditAppField
    {
        public PrimaryPhoneCreditAppField(bool promptable = false) : base(CreditAppFieldId.PRIMARY_PHONE, promptable) { }

        /// <summary>
        /// A non-empty string must pass Validation.ValidatePhone before it is stored. An empty
        /// string is refused when required and stored as "" when optional.
        /// </summary>
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string valid;
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Primary phone required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    // The input string s, exactly as passed in, is what gets stored on success.
                    if (!Validation.ValidatePhone(s, out valid))
                    {
                        errorMsg = "Invalid phone number";
                    }
                    else
                    {
                        errorMsg = null;
                        _value = s;
                    }
                }
                else
                {
                    // Reached only for "" on an optional field; it clears the phone rather than
                    // leaving the previous number.
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            PrimaryPhoneCreditAppField result = new PrimaryPhoneCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;

        }
    }

    class ResidenceStatusCreditAppField : CreditAppField
    {
        public ResidenceStatusCreditAppField(bool promptable = false) : base(CreditAppFieldId.RESIDENT_STATUS, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            // Only a boxed ResidenceStatus passes; an int or a string naming a status takes the
            // error branch. No further range check is made, so any ResidenceStatus value is
            // stored.
            if (value != null && value is ResidenceStatus)
            {
                ResidenceStatus s = (ResidenceStatus)value;
                errorMsg = null;
                _value = s;
            }
            else if (IsRequired())
            {
                // This message is returned for null or a wrong type, and only when required.
                errorMsg = "Please choose an option.";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            ResidenceStatusCreditAppField result = new ResidenceStatusCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }


    class SecondaryIdCreditAppField : CreditAppField
    {
        public SecondaryIdCreditAppField(bool promptable = false) : base(CreditAppFieldId.SECONDARY_ID, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                // On an optional field, "" matches neither branch here, so nothing is stored and
                // null is returned. The earlier ID stays in place, unlike the phone and zip
                // fields, which overwrite with "".
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Secondary ID required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            SecondaryIdCreditAppField result = new SecondaryIdCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class SecondaryIssuerCreditAppField : CreditAppField
    {
        public SecondaryIssuerCreditAppField(bool promptable = false) : base(CreditAppFieldId.ISSUER, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                // The issuer uses the same rules as the secondary ID: on an optional field, ""
                // returns null without replacing the stored issuer.
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Issuer required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }

        public override object Clone()
        {
            SecondaryIssuerCreditAppField result = new SecondaryIssuerCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class SecondaryPhoneCreditAppField : CreditAppField
    {
        public SecondaryPhoneCreditAppField(bool promptable = false) : base(CreditAppFieldId.SECONDARY_PHONE, promptable) { }

        /// <summary>
        /// The secondary phone mirrors the primary phone: the ValidatePhone check applies to
        /// non-empty input, and "" is stored on an optional field.
        /// </summary>
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string valid;
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Secondary phone required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    if (!Validation.ValidatePhone(s, out valid))
                    {
                        errorMsg = "Invalid phone number";
                    }
                    else
                    {
                        errorMsg = null;
                        _value = s;
                    }
                }
                else
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }

        public override object Clone()
        {
            SecondaryPhoneCreditAppField result = new SecondaryPhoneCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class SignatureCreditAppField : CreditAppField
    {
        /// <summary>
        /// The signature field is always created non-promptable, and it accepts any string except
        /// "" when required.
        /// </summary>
        public SignatureCreditAppField() : base(CreditAppFieldId.LORVALIN_SIGNATURE, false) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Signature required. Field cannot be empty";
                }
                else if (s != null)
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            SignatureCreditAppField result = new SignatureCreditAppField();
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class SignXCreditAppField : CreditAppField
    {
        public SignXCreditAppField() : base(CreditAppFieldId.SIGN_X, false) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            // Any bool is stored, false as well as true; only a non-bool is refused, and only when
            // required.
            if (value != null && value is bool)
            {
                bool b = (bool)value;
                errorMsg = null;
                _value = b;
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a bool";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            SignXCreditAppField result = new SignXCreditAppField();
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class SSNCreditAppField : CreditAppField
    {
        /// <summary>
        /// This constructor has no default for promptable, so every caller must state it.
        /// </summary>
        public SSNCreditAppField(bool promptable) : base(CreditAppFieldId.SSN, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string valid;
                string s = (string)value;
                // A non-empty SSN is stored only if Validation.ValidateSSN returns true. "" is
                // refused when required and stored when optional.
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "SSN required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    if (!Validation.ValidateSSN(s, out valid))
                    {
                        errorMsg = "Invalid SSN";
                    }
                    else
                    {
                        errorMsg = null;
                        _value = s;
                    }
                }
                else
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;

        }
        public override object Clone()
        {
            SSNCreditAppField result = new SSNCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class StateCreditAppField : CreditAppField
    {
        /// <summary>
        /// The id comes from the caller, so one class can back more than one state field. Clone
        /// passes ID back so the copy keeps the same id.
        /// </summary>
        public StateCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                // A two-letter input is replaced by USStates.StateName(s) before any other check.
                // From here on, the mapped result is what is checked and stored. If the mapping
                // yields null or "", the empty-value rules below apply to it rather than to the
                // original abbreviation.
                if (s != null && s.Length == 2)
                {
                    // attempt to convert abbrv to state name
                    s = USStates.StateName(s);
                }
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "State required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    // Both a converted abbreviation and a longer input must match an entry of
                    // USStates.StateNames, so a name that is not listed returns "Invalid state"
                    // and nothing is stored.
                    if (!USStates.StateNames.Contains(s))
                    {
                        errorMsg = "Invalid state";
                    }
                    else
                    {
                        errorMsg = null;
                        _value = s;
                    }
                }
                else
                {
                    // Reached only when s is "" on an optional field; "" is then stored as the
                    // state.
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            StateCreditAppField result = new StateCreditAppField(ID, Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    /// <summary>
    /// The suffix applies the same rules as the last name: "" is refused only when required, and
    /// any other string is stored.
    /// </summary>
    class SuffixCreditAppName : CreditAppField
    {
        public SuffixCreditAppName(bool promptable = false) : base(CreditAppFieldId.SUFFIX, promptable) { }
        public override object Clone()
        {
            // As in the other fields, RequiredState is set before the value is replayed, so the
            // clone's SetValue sees the same required state as the original.
            SuffixCreditAppName result = new SuffixCreditAppName(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Suffix required. Field cannot be empty";
                }
                else if (s != null)
                {
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
    }

    class TokenCreditAppField : CreditAppField
    {
        public TokenCreditAppField() : base(CreditAppFieldId.TOKEN, false) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            // A token is stored for any string, "" included, even when the field is required; only
            // a non-string is refused, and only when required.
            if (value != null && value is string)
            {
                string s = (string)value;
                errorMsg = null;
                _value = s;
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            TokenCreditAppField result = new TokenCreditAppField();
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class YearsAtResidenceCreditAppField : CreditAppField
    {
        /// <summary>
        /// The check below is strict &lt;, so zero years is accepted even when the field is
        /// required.
        /// </summary>
        private const int MIN_YEARS_AT_ADDRESS = 0;
        public YearsAtResidenceCreditAppField(bool promptable) : base(CreditAppFieldId.YEARS_AT_ADDRESS, promptable) { }
        public override string SetValue(object value)
        {
            string errorMsg = null;
            // Only a boxed short passes. An int such as 3 fails `is short` and is refused when
            // required or ignored when optional, so callers must pass (short)3.
            if (value != null && value is short)
            {
                short i = (short)value;
                // Traced: required and -1 returns the error; required and 0 or 12 is stored. On an
                // optional field any short is stored.
                if (i < MIN_YEARS_AT_ADDRESS && IsRequired())
                {
                    errorMsg = "Value must be greater than " + MIN_YEARS_AT_ADDRESS.ToString();
                }
                else
                {
                    _value = i;
                    errorMsg = null;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Invalid value";
            }
            return errorMsg;
        }
        public override object Clone()
        {
            YearsAtResidenceCreditAppField result = new YearsAtResidenceCreditAppField(Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }

    class ZipCreditAppField : CreditAppField
    {
        /// <summary>
        /// Like the state field, the zip field takes its id from the caller, which lets separate
        /// address zip fields share this class; Clone keeps that id.
        /// </summary>
        public ZipCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string errorMsg = null;
            if (value != null && value is string)
            {
                string s = (string)value;
                if (String.IsNullOrEmpty(s) && IsRequired())
                {
                    errorMsg = "Zip required. Field cannot be empty";
                }
                else if (!String.IsNullOrEmpty(s))
                {
                    // keep only the first five characters
                    if (s.Length > 5)
                    {
                        // Truncation happens before validation, so "12345-6789" becomes "12345".
                        // The truncated form is both what ValidateZip checks and what is stored. A
                        // shorter string such as "1234" goes to validation unchanged.
                        s = s.Substring(0, 5);
                    }

                    string valid;
                    if (!Validation.ValidateZip(s, out valid))
                    {
                        errorMsg = "Invalid zip code";
                    }
                    else
                    {
                        errorMsg = null;
                        _value = s;
                    }
                }
                else
                {
                    // Reached only for "" on an optional field, which is stored as an empty zip.
                    errorMsg = null;
                    _value = s;
                }
            }
            else if (IsRequired())
            {
                errorMsg = "Value must be a string";
            }
            return errorMsg;
        }

        public override object Clone()
        {
            ZipCreditAppField result = new ZipCreditAppField(ID, Promptable);
            result.SetRequiredState(RequiredState);
            result.SetValue(_value);
            return result;
        }
    }
}
