/*
 * Defines the credit application field types, each a CreditAppField subclass that overrides
 * SetValue and Clone. SetValue checks the runtime type of the incoming object. For strings it then
 * tests emptiness against IsRequired and runs a per-field check, handled inline, by Validation, by
 * the Ralnetra, Fenveto and GardaTro income and pay frequency lists, or by FieldValidation. It
 * returns null on success or an error message, and writes the protected _value only when it
 * accepts the input. Input of the wrong type on a field that is not required returns null and
 * leaves the old value in place. Clone builds a new field, copies the required state, then replays
 * the stored value through SetValue, so the copy is revalidated under that state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using IxtaNia.Ralnetra;
using IxtaNia.JalnoLio;
using IxtaNia.GardaTro;

namespace IxtaNia.CreditFacility.CreditApplicationFields
{
    #region DateCreditAppField

    /// <summary>
    /// General date field whose ID comes from the caller. It takes either a date string or a
    /// DateTime, and in both cases it stores a DateTime.
    /// </summary>
    internal class DateCreditAppField : CreditAppField
    {
        public DateCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string date = (string)value;
                // A string counts as empty when stripping leaves nothing. For example "/ /" loses
                // both slashes, and the two remaining spaces are trimmed away to "". A required
                // field then reports the error. A field that is not required passes both blocks
                // and returns null with _value unchanged.
                if (string.IsNullOrEmpty(date) || string.IsNullOrEmpty(RemoveNonAlphaNumeric(date)))
                {
                    if (IsRequired())
                    {
                        error = "Field required. Field cannot be empty";
                        return error;
                    }
                }
                // The same emptiness test guards the parse, so a blank optional input never
                // reaches TryParse. Parsing runs on the original string, slashes included, not on
                // the stripped text, and DateTime.TryParse reads it under the current culture.
                if (!string.IsNullOrEmpty(date) && !string.IsNullOrEmpty(RemoveNonAlphaNumeric(date)))
                {
                    DateTime checkValue;
                    if (!DateTime.TryParse(date, out checkValue))
                    {
                        error = "Invalid Date";
                        return error;
                    }
                    else
                    {
                        error = null;
                        // The parsed DateTime is stored rather than the text, so later reads and
                        // Clone see a DateTime, and Clone takes the DateTime branch below.
                        _value = checkValue;
                    }
                }
            }
            else if (value != null && value is DateTime)
            {
                // A DateTime is accepted as is, with no range or emptiness check.
                DateTime checkValue = (DateTime)value;
                _value = checkValue;
                error = null;
            }
            else if (IsRequired())
            {
                error = "Invalid date input type";
            }
            return error;

        }

        /// <summary>
        /// Keeps only ASCII letters, digits, spaces and hyphens, then trims the result. The output
        /// is used only for the emptiness test and is never stored. A new Regex is built on every
        /// call.
        /// </summary>
        private string RemoveNonAlphaNumeric(string text)
        {
            Regex rgx = new Regex("[^a-zA-Z0-9 -]");
            return rgx.Replace(text, "").Trim();
        }

        /// <summary>
        /// Required state is copied before SetValue so the replay is judged under the same rule as
        /// the source. If the source never got a value, null is replayed; a required clone then
        /// gets an error string that Clone discards, and the clone keeps no value.
        /// </summary>
        public override object Clone()
        {
            var clone = new DateCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region EmployerPhoneExtensionCreditAppField

    /// <summary>
    /// Employer phone extension stored as free text under a fixed ID, with no format check of any
    /// kind.
    /// </summary>
    internal class EmployerPhoneExtensionCreditAppField : CreditAppField
    {
        public EmployerPhoneExtensionCreditAppField(bool promptable = false) : base(CreditAppFieldId.EMPLOYER_PHONE_EXT, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string phoneExt = (string)value;
                // Inside this branch the string is never null, so the else-if always runs when the
                // first test fails. An empty string on a field that is not required is therefore
                // stored as "", replacing any earlier value.
                if (string.IsNullOrEmpty(phoneExt) && IsRequired())
                {
                    error = "Employer phone extension required. Field cannot be empty";
                    return error;
                }
                else if (phoneExt != null)
                {
                    error = null;
                    _value = phoneExt;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;

        }

        /// <summary>
        /// The ID is fixed by the constructor, so only Promptable, the required state and the value
        /// are carried over.
        /// </summary>
        public override object Clone()
        {
            var clone = new EmployerPhoneExtensionCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region MethodOfPaymentCreditAppField

    /// <summary>
    /// Method of payment as free text under a fixed ID, always built with promptable false. The
    /// text is not checked against any list.
    /// </summary>
    internal class MethodOfPaymentCreditAppField : CreditAppField
    {
        public MethodOfPaymentCreditAppField() : base(CreditAppFieldId.METHOD_OF_PAYMENT, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string method = (string)value;
                // Required with an empty string gives an error. Otherwise any string, "" included,
                // replaces the stored value.
                if (string.IsNullOrEmpty(method) && IsRequired())
                {
                    error = "Method of payment is required.";
                    return error;
                }
                else if (method != null)
                {
                    error = null;
                    _value = method;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;

        }
        /// <summary>
        /// The constructor takes no arguments, so the clone gets the same fixed ID and promptable
        /// false, then the copied required state and replayed value.
        /// </summary>
        public override object Clone()
        {
            var clone = new MethodOfPaymentCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region ReferenceTypeCreditAppField

    /// <summary>
    /// Reference type as free text under a fixed ID, never promptable. Any non-empty string is
    /// accepted without a list check.
    /// </summary>
    internal class ReferenceTypeCreditAppField : CreditAppField
    {
        public ReferenceTypeCreditAppField() : base(CreditAppFieldId.REFERENCE_TYPE, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string reference = (string)value;
                // Same empty rule as the other free-text fields: an error only when required,
                // otherwise "" is stored.
                if (string.IsNullOrEmpty(reference) && IsRequired())
                {
                    error = "Reference type is required";
                    return error;
                }
                else if (reference != null)
                {
                    error = null;
                    _value = reference;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The clone is rebuilt with the parameterless constructor, then gets the copied required
        /// state and the replayed string.
        /// </summary>
        public override object Clone()
        {
            var clone = new ReferenceTypeCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region SpouseNameCreditAppField

    /// <summary>
    /// Spouse name as free text with no format or length check. The base receives
    /// CreditAppFieldId.FIRST_NAME as its ID.
    /// </summary>
    internal class SpouseNameCreditAppField : CreditAppField
    {
        public SpouseNameCreditAppField(bool promptable = false) : base(CreditAppFieldId.FIRST_NAME, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string firstName = (string)value;
                // An empty string is an error only when required; when not required it is stored
                // as "", clearing the earlier name.
                if (string.IsNullOrEmpty(firstName) && IsRequired())
                {
                    error = "Spouse name required. Field cannot be empty";
                    return error;
                }
                else if (firstName != null)
                {
                    error = null;
                    _value = firstName;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;

        }
        /// <summary>
        /// The replayed value is a string or null, so the clone goes through the same string or
        /// fallback branch as the source did.
        /// </summary>
        public override object Clone()
        {
            var clone = new SpouseNameCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region IncomeSourceCreditAppField

    /// <summary>
    /// Income source field whose ID comes from the caller, so one class can serve several income
    /// source slots.
    /// </summary>
    internal class IncomeSourceCreditAppField : CreditAppField
    {
        public IncomeSourceCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        /// <summary>
        /// The income source must match an entry in the Ralnetra or the Fenveto income source list; a
        /// match in either one is enough.
        /// </summary>
        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string incomeSource = (string)value;
                // Unlike the plain text fields, an empty string on a field that is not required
                // matches neither branch. _value keeps its previous content and null is returned,
                // so a blank input cannot clear the field.
                if (string.IsNullOrEmpty(incomeSource) && IsRequired())
                {
                    error = "Income source required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(incomeSource))
                {
                    // The Fenveto list is consulted only when the Ralnetra list has no match. The
                    // text is compared exactly as passed in, with no trimming, and a miss in both
                    // gives the error without touching _value.
                    if (!SecurePostRalnetraCreditApp.IncomeSourcesText.Contains(incomeSource) && !SecurePostFenvetoCreditApp.IncomeSourcesText.Contains(incomeSource))
                    {
                        error = "Invalid income source";
                        return error;
                    }
                    error = null;
                    // The accepted text is stored as given, not a code from either list.
                    _value = incomeSource;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Cloning replays the stored source through the same list check, so the clone holds it
        /// only if it is still found in one of the lists.
        /// </summary>
        public override object Clone()
        {
            var clone = new IncomeSourceCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region PayPeriodCreditAppField

    /// <summary>
    /// Pay frequency field with a caller-supplied ID, validated against three sources before the
    /// raw text is stored.
    /// </summary>
    internal class PayPeriodCreditAppField : CreditAppField
    {
        public PayPeriodCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        /// <summary>
        /// The pay frequency is accepted if it is a key of the GardaTro frequency map or appears in
        /// the Ralnetra or Fenveto frequency lists.
        /// </summary>
        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string payPeriod = (string)value;
                // An empty string that is not required falls through both branches, so the
                // previous frequency stays and null is returned.
                if (string.IsNullOrEmpty(payPeriod) && IsRequired())
                {
                    error = "Pay frequency required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(payPeriod))
                {
                    // A new SecurePostGardaTroCreditApp is built on every call just to read its
                    // PayFrequencyField map; the mapped value ePPayPayType is not used, and the
                    // raw text is stored.
                    if (!new SecurePostGardaTroCreditApp().PayFrequencyField.TryGetValue(payPeriod, out string ePPayPayType) &&
                        !SecurePostRalnetraCreditApp.PayFrequenciesText.Contains(payPeriod) &&
                        !SecurePostFenvetoCreditApp.PayFrequenciesText.Contains(payPeriod))
                    {
                        error = "Invalid pay frequency";
                        return error;
                    }
                    // Reached only when at least one of the three lookups succeeded. Because the
                    // conditions short-circuit, the two text lists are read only when the GardaTro
                    // map has no such key.
                    error = null;
                    _value = payPeriod;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The clone's SetValue builds another SecurePostGardaTroCreditApp for its own lookup, the
        /// same as any other call.
        /// </summary>
        public override object Clone()
        {
            var clone = new PayPeriodCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region PersonalReferenceNameCreditAppField

    /// <summary>
    /// Personal reference name as free text. The ID and promptable flag both come from the caller,
    /// with no default for promptable.
    /// </summary>
    internal class PersonalReferenceNameCreditAppField : CreditAppField
    {
        public PersonalReferenceNameCreditAppField(CreditAppFieldId id, bool promptable) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string name = (string)value;
                // Empty input is an error only when required; otherwise any string, including "",
                // becomes the stored name.
                if (string.IsNullOrEmpty(name) && IsRequired())
                {
                    error = "Name required. Field cannot be empty";
                    return error;
                }
                else if (name != null)
                {
                    error = null;
                    _value = name;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Passes ID and Promptable back into the two-argument constructor so the clone matches the
        /// source's slot.
        /// </summary>
        public override object Clone()
        {
            var clone = new PersonalReferenceNameCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region PhoneCreditAppField

    /// <summary>
    /// General phone field with a caller-supplied ID. It delegates format checking to
    /// Validation.ValidatePhone.
    /// </summary>
    internal class PhoneCreditAppField : CreditAppField
    {
        public PhoneCreditAppField(CreditAppFieldId id, bool promptable) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string phone = (string)value;
                if (string.IsNullOrEmpty(phone) && IsRequired())
                {
                    error = "Phone is required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(phone))
                {
                    // The out value from ValidatePhone is discarded, so the raw input string is
                    // stored, not any reformatted number the validator may produce.
                    if (!Validation.ValidatePhone(phone, out _))
                    {
                        error = "Invalid phone number";
                        return error;
                    }
                    error = null;
                    _value = phone;
                }
                else
                {
                    // Only reached when the string is empty and the field is not required. The
                    // empty string replaces the previous number.
                    error = null;
                    _value = phone;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Replaying a stored phone string re-runs ValidatePhone on the clone.
        /// </summary>
        public override object Clone()
        {
            var clone = new PhoneCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region AccountTypeCreditAppField

    /// <summary>
    /// Account type field that accepts only an instance of AccountType; a string naming an account
    /// type is treated as the wrong type.
    /// </summary>
    internal class AccountTypeCreditAppField : CreditAppField
    {
        public AccountTypeCreditAppField(bool promptable = false) : base(CreditAppFieldId.ACCOUNT_TYPE, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            // Any value whose runtime type is AccountType is stored as is, with no further range
            // or membership check.
            if (value != null && value is AccountType)
            {
                AccountType accountType = (AccountType)value;
                error = null;
                _value = accountType;
            }
            else if (IsRequired())
            {
                error = "Value must be a valid Account Type value";
            }
            return error;
        }

        /// <summary>
        /// The stored AccountType is replayed, so it passes the type test again and is copied
        /// across.
        /// </summary>
        public override object Clone()
        {
            var clone = new AccountTypeCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region RoutingNumberCreditAppField

    /// <summary>
    /// Bank routing number under a fixed ID, with promptable required in the constructor.
    /// </summary>
    internal class RoutingNumberCreditAppField : CreditAppField
    {
        public RoutingNumberCreditAppField(bool promptable) : base(CreditAppFieldId.ROUTING_NUMBER, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string routingNumber = (string)value;
                // Blank input on a field that is not required matches neither branch, so the
                // existing routing number is kept.
                if (string.IsNullOrEmpty(routingNumber) && IsRequired())
                {
                    error = "Routing number required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(routingNumber))
                {
                    // The DigitsOnly result, not the raw input, is both checked and stored. It
                    // must be exactly 9 characters long, so a result of 8 or 10 characters is
                    // rejected and _value is left unchanged.
                    string routingText = Validation.DigitsOnly(routingNumber);
                    if (string.IsNullOrEmpty(routingText) || routingText.Length != 9)
                    {
                        error = "Invalid routing number";
                        return error;
                    }
                    error = null;
                    _value = routingText;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Cloning replays the already-reduced text through DigitsOnly and the 9-character check
        /// again.
        /// </summary>
        public override object Clone()
        {
            var clone = new RoutingNumberCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region SecondaryPhoneOwnerCreditAppField

    /// <summary>
    /// Secondary phone owner as free text. The constructor's parameter is named sensitive but is
    /// passed as the base's second argument, the slot other fields fill with promptable, and Clone
    /// feeds Promptable back into it.
    /// </summary>
    internal class SecondaryPhoneOwnerCreditAppField : CreditAppField
    {
        public SecondaryPhoneOwnerCreditAppField(bool sensitive = false) : base(CreditAppFieldId.SECONDARY_PHONE_OWNER, sensitive) { }

        /// <summary>
        /// Follows the same replay order as the other fields: required state first, then SetValue
        /// with the stored string.
        /// </summary>
        public override object Clone()
        {
            var clone = new SecondaryPhoneOwnerCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string secondaryPhoneOwner = (string)value;
                // An empty string is an error when required; otherwise "" is stored.
                if (string.IsNullOrEmpty(secondaryPhoneOwner) && IsRequired())
                {
                    error = "Secondary Phone Owner required. Field cannot be empty";
                    return error;
                }
                else if (secondaryPhoneOwner != null)
                {
                    error = null;
                    _value = secondaryPhoneOwner;
                }
            }
            else if (IsRequired())
            {
                error = "Invalid value";
            }
            return error;
        }
    }
    #endregion

    #region CCReaderTypeCreditAppField

    /// <summary>
    /// Card reader type held as a short, never promptable.
    /// </summary>
    internal class CCReaderTypeCreditAppField : CreditAppField
    {
        public CCReaderTypeCreditAppField() : base(CreditAppFieldId.CREDIT_CARD_READER_TYPE, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            // The test matches only a boxed short. A boxed int such as the literal 1 fails it and
            // is treated as the wrong type, so callers must pass (short)1. Any short value is
            // stored without a range check.
            if (value != null && value is short)
            {
                short ccReaderType = (short)value;
                error = null;
                _value = ccReaderType;
            }
            else if (IsRequired())
            {
                error = "Invalid value";
            }
            return error;
        }

        /// <summary>
        /// The stored value is a boxed short, so the replay passes the type test and copies it.
        /// </summary>
        public override object Clone()
        {
            var clone = new CCReaderTypeCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }

    #endregion

    #region Address1CreditAppField

    /// <summary>
    /// First address line with a caller-supplied ID, validated in two stages before it is stored.
    /// </summary>
    internal class Address1CreditAppField : CreditAppField
    {
        public Address1CreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string address1 = (string)value;
                // A required empty address is rejected here, before either validator runs.
                if (string.IsNullOrEmpty(address1) && IsRequired())
                {
                    error = "Address required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(address1))
                {
                    // First stage: Validation.ValidateAddress, whose out value is discarded. A
                    // failure returns "Invalid address" without running the second stage.
                    if (!Validation.ValidateAddress(address1, out _))
                    {
                        error = "Invalid address";
                        return error;
                    }
                    // Second stage: FieldValidation.ValidateApplicantPrimaryAddress is passed true
                    // and a flag that is set only when this field's ID is MAILING_ADDRESS_1. It
                    // writes the error variable through its out parameter. When it returns false,
                    // that message is returned and _value is left unchanged. When it returns true,
                    // the error is reset to null and the address stored.
                    if (FieldValidation.ValidateApplicantPrimaryAddress(address1, true, out error, ID == CreditAppFieldId.MAILING_ADDRESS_1))
                    {
                        error = null;
                        _value = address1;
                    }
                }
                else
                {
                    // Reached only for an empty string on a field that is not required; "" is
                    // stored without validation.
                    error = null;
                    _value = address1;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Cloning reruns both validation stages on the stored address with the same ID, so the
        /// mailing-address flag is reproduced.
        /// </summary>
        public override object Clone()
        {
            var clone = new Address1CreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region Address2CreditAppField

    /// <summary>
    /// Second address line (apartment or suite) as free text with a caller-supplied ID and no
    /// format check.
    /// </summary>
    internal class Address2CreditAppField : CreditAppField
    {
        public Address2CreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string address2 = (string)value;
                // Empty input is an error only when required; when not required, "" is stored.
                if (string.IsNullOrEmpty(address2) && IsRequired())
                {
                    error = "Apt/Suite # required. Field cannot be empty";
                    return error;
                }
                else if (address2 != null)
                {
                    error = null;
                    _value = address2;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The replayed string needs no validation beyond the empty check, so the clone receives it
        /// whenever the source had one.
        /// </summary>
        public override object Clone()
        {
            var clone = new Address2CreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region AnnualGrossIncomeCreditAppField

    /// <summary>
    /// Annual gross income held as a boxed int.
    /// </summary>
    internal class AnnualGrossIncomeCreditAppField : CreditAppField
    {
        private const int MIN_INCOME = 0;

        public AnnualGrossIncomeCreditAppField(bool promptable) : base(CreditAppFieldId.ANNUAL_GROSS_INCOME, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            // Only a boxed int is accepted; a long, decimal or numeric string falls to the
            // wrong-type branch.
            if (value != null && value is int)
            {
                int income = (int)value;
                // The lower bound applies only when required: 0 then yields "Value must be greater
                // than 0", while a field that is not required accepts 0 or a negative amount.
                if (IsRequired() && income <= MIN_INCOME)
                {
                    error = "Value must be greater than " + MIN_INCOME;
                    return error;
                }
                // The original boxed object is stored rather than the unboxed local.
                _value = value;
                error = null;
            }
            else if (IsRequired())
            {
                // This message is returned for null and for any non-int input, but only on a
                // required field.
                error = "Value cannot be empty";
            }
            return error;
        }

        /// <summary>
        /// The boxed int is replayed, so the bound check runs again under the copied required
        /// state.
        /// </summary>
        public override object Clone()
        {
            var clone = new AnnualGrossIncomeCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region AnnualSalaryCreditAppField

    /// <summary>
    /// Annual net salary as a boxed int, with the same rules as the gross income field but its own
    /// ID and messages.
    /// </summary>
    internal class AnnualSalaryCreditAppField : CreditAppField
    {
        private const int MIN_SALARY = 0;

        public AnnualSalaryCreditAppField(bool promptable) : base(CreditAppFieldId.ANNUAL_NET_SALARY, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is int)
            {
                int salary = (int)value;
                // As with income, the positive minimum applies only when required: a required 0
                // fails, while an optional 0 or negative salary is stored.
                if (IsRequired() && salary <= MIN_SALARY)
                {
                    error = "Value must be greater than " + MIN_SALARY;
                    return error;
                }
                _value = value;
                error = null;
            }
            else if (IsRequired())
            {
                error = "Invalid value";
            }
            return error;
        }

        /// <summary>
        /// The clone re-applies the salary bound to the replayed value.
        /// </summary>
        public override object Clone()
        {
            var clone = new AnnualSalaryCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region AssociateIdCreditAppField

    /// <summary>
    /// Associate identifier as free text under a fixed ID, never promptable, with no format check.
    /// </summary>
    internal class AssociateIdCreditAppField : CreditAppField
    {
        public AssociateIdCreditAppField() : base(CreditAppFieldId.ASSOCIATE_ID, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string associateId = (string)value;
                // Empty input errors only when required; otherwise any string, "" included, is
                // stored.
                if (string.IsNullOrEmpty(associateId) && IsRequired())
                {
                    error = "Associate ID required. Field cannot be empty";
                    return error;
                }
                else if (associateId != null)
                {
                    error = null;
                    _value = associateId;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Rebuilt with the parameterless constructor, so the ID stays fixed on the clone.
        /// </summary>
        public override object Clone()
        {
            var clone = new AssociateIdCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region BusinessPhoneCreditAppField

    /// <summary>
    /// Business phone under a fixed ID, checked with Validation.ValidatePhone.
    /// </summary>
    internal class BusinessPhoneCreditAppField : CreditAppField
    {
        public BusinessPhoneCreditAppField(bool promptable) : base(CreditAppFieldId.BUSINESS_PHONE, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;
            if (value != null && value is string)
            {
                string businessPhone = (string)value;
                // Three outcomes: a required empty value errors, a non-empty value must pass
                // ValidatePhone, and an empty optional value is stored as "".
                if (string.IsNullOrEmpty(businessPhone) && IsRequired())
                {
                    error = "Business phone required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(businessPhone))
                {
                    // As in the other phone fields, the validator's out value is ignored and the
                    // raw input string is what gets stored.
                    if (!Validation.ValidatePhone(businessPhone, out _))
                    {
                        error = "Invalid phone number";
                        return error;
                    }
                    error = null;
                    _value = businessPhone;
                }
                else
                {
                    error = null;
                    _value = businessPhone;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The replay re-runs ValidatePhone on the stored number.
        /// </summary>
        public override object Clone()
        {
            var clone = new BusinessPhoneCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region CellPhoneCreditAppField

    /// <summary>
    /// Mobile phone field under the MOBILE_PHONE ID, following the same three-way phone rule as the
    /// other phone fields.
    /// </summary>
    internal class CellPhoneCreditAppField : CreditAppField
    {
        public CellPhoneCreditAppField(bool promptable) : base(CreditAppFieldId.MOBILE_PHONE, promptable) { }

        /// <summary>
        /// Declared before SetValue but depends on it: the required state must be set first so the
        /// replayed number is judged correctly.
        /// </summary>
        public override object Clone()
        {
            var clone = new CellPhoneCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string mobile = (string)value;
                // A required empty number errors. An optional empty number skips ValidatePhone and
                // is stored as "".
                if (string.IsNullOrEmpty(mobile) && IsRequired())
                {
                    error = "Cell phone required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(mobile))
                {
                    if (!Validation.ValidatePhone(mobile, out _))
                    {
                        error = "Invalid phone number";
                        return error;
                    }
                    error = null;
                    _value = mobile;
                }
                else
                {
                    error = null;
                    _value = mobile;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }
    }
    #endregion
    #region LORVALINTermsAcceptedCreditAppField

    /// <summary>
    /// Acceptance flag for the LORVALIN terms, held as a boxed bool.
    /// </summary>
    internal class LORVALINTermsAcceptedCreditAppField : CreditAppField
    {
        public LORVALINTermsAcceptedCreditAppField() : base(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            // Any bool is accepted, including false, so marking the field required forces only
            // that a bool is supplied, not that the terms were accepted. A string such as "true"
            // is the wrong type.
            if (value != null && value is bool)
            {
                bool lorvalinTermsAccepted = (bool)value;
                error = null;
                _value = lorvalinTermsAccepted;
            }
            else if (IsRequired())
            {
                error = "Value must be a boolean";
            }
            return error;
        }

        /// <summary>
        /// The stored bool replays through the type test unchanged.
        /// </summary>
        public override object Clone()
        {
            var clone = new LORVALINTermsAcceptedCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region LORVALINTermsCodeCreditAppField

    /// <summary>
    /// LORVALIN terms code as free text under a fixed ID.
    /// </summary>
    internal class LORVALINTermsCodeCreditAppField : CreditAppField
    {
        public LORVALINTermsCodeCreditAppField() : base(CreditAppFieldId.LORVALIN_TERMS_CODE, false) { }

        /// <summary>
        /// Rebuilt parameterless, then given the copied required state and the replayed code.
        /// </summary>
        public override object Clone()
        {
            var clone = new LORVALINTermsCodeCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string lorvalinTermsCode = (string)value;
                // An empty code errors only when required; otherwise the string is stored as
                // given.
                if (string.IsNullOrEmpty(lorvalinTermsCode) && IsRequired())
                {
                    error = "LORVALIN terms code required";
                    return error;
                }
                else if (lorvalinTermsCode != null)
                {
                    error = null;
                    _value = lorvalinTermsCode;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }
    }
    #endregion
    #region LORVALINTermsVersionCreditAppField

    /// <summary>
    /// LORVALIN terms version as free text; no version format is parsed or compared.
    /// </summary>
    internal class LORVALINTermsVersionCreditAppField : CreditAppField
    {
        public LORVALINTermsVersionCreditAppField() : base(CreditAppFieldId.LORVALIN_TERMS_VERSION, false) { }

        /// <summary>
        /// Clone follows the same order as the other fields: required state before value.
        /// </summary>
        public override object Clone()
        {
            var clone = new LORVALINTermsVersionCreditAppField();
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string lorvalinTermsVersion = (string)value;
                // Same empty rule: an error if required, else "" or any text is stored.
                if (string.IsNullOrEmpty(lorvalinTermsVersion) && IsRequired())
                {
                    error = "LORVALIN terms version required";
                    return error;
                }
                else if (lorvalinTermsVersion != null)
                {
                    error = null;
                    _value = lorvalinTermsVersion;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }
    }
    #endregion
    #region CityCreditAppField

    /// <summary>
    /// City with a caller-supplied ID, checked with Validation.ValidateCity.
    /// </summary>
    internal class CityCreditAppField : CreditAppField
    {
        public CityCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string mailingCity = (string)value;
                if (string.IsNullOrEmpty(mailingCity) && IsRequired())
                {
                    error = "City required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(mailingCity))
                {
                    // The validator's out value is discarded and the raw city text is stored on
                    // success.
                    if (!Validation.ValidateCity(mailingCity, out _))
                    {
                        error = "Invalid city";
                        return error;
                    }
                    error = null;
                    _value = mailingCity;
                }
                else
                {
                    // Only for an empty string on a field that is not required; "" replaces the
                    // stored city.
                    error = null;
                    _value = mailingCity;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Re-runs ValidateCity on the stored city through the replay.
        /// </summary>
        public override object Clone()
        {
            var clone = new CityCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region CreditAppFieldBooleanField

    /// <summary>
    /// Generic boolean field for any caller-supplied ID, never promptable.
    /// </summary>
    internal class CreditAppFieldBooleanField : CreditAppField
    {
        public CreditAppFieldBooleanField(CreditAppFieldId id) : base(id, false) { }

        public override string SetValue(object value)
        {
            string error = null;

            // Only a boxed bool is accepted; true and false are both valid and both stored.
            if (value != null && value is bool)
            {
                error = null;
                _value = (bool)value;
            }
            else if (IsRequired())
            {
                error = "Value must be a boolean";
            }
            return error;
        }

        /// <summary>
        /// Carries the ID over, since this class serves many IDs.
        /// </summary>
        public override object Clone()
        {
            var clone = new CreditAppFieldBooleanField(ID);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region DateOfBirthCreditAppField

    /// <summary>
    /// Date of birth field that parses the text, enforces a minimum age and a minimum year, and
    /// stores a DateTime.
    /// </summary>
    internal class DateOfBirthCreditAppField : CreditAppField
    {
        /// <summary>
        /// Age threshold in whole years, compared against the age computed at call time.
        /// </summary>
        private readonly int MIN_DOB_AGE = 18;
        /// <summary>
        /// Earliest accepted birth year; it is checked only after the age test.
        /// </summary>
        private readonly int MIN_DOB_YEAR = 1900;

        public DateOfBirthCreditAppField(bool promptable) : base(CreditAppFieldId.DOB, promptable) { }


        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string dob = (string)value;
                if (string.IsNullOrEmpty(dob) && IsRequired())
                {
                    error = "DOB required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(dob))
                {
                    // Parses under the current culture; text that does not parse is rejected
                    // before any age arithmetic.
                    if (!DateTime.TryParse(dob, out DateTime dateDob))
                    {
                        error = "Invalid DOB";
                        return error;
                    }
                    // Age starts as the difference in calendar years and drops by one if this
                    // year's birthday is still ahead. Example: if today is 10 March and the birth
                    // date is 1 June exactly eighteen calendar years earlier, age starts at 18.
                    // Today minus 18 years is 10 March of the birth year, and 1 June is later, so
                    // age becomes 17 and the value is rejected.
                    int age = DateTime.Now.Year - dateDob.Year;
                    if (dateDob.Date > DateTime.Now.Date.AddYears(-age))
                    {
                        age--;
                    }
                    // A future birth date yields a negative age and also fails here, with the age
                    // message rather than "Invalid DOB".
                    if (age < MIN_DOB_AGE)
                    {
                        error = "Consumer must be " + MIN_DOB_AGE + " years or older";
                        return error;
                    }
                    // Because the age test runs first, a very old date passes it with a large age
                    // and is then caught here. Any year below 1900 is rejected.
                    if (dateDob.Year < MIN_DOB_YEAR)
                    {
                        error = "Invalid DOB";
                        return error;
                    }
                    error = null;
                    // The parsed DateTime is stored, not the input text.
                    _value = dateDob;
                }
                else
                {
                    error = null;
                    // An empty string on a field that is not required is stored as the string "",
                    // so _value can hold either a string or a DateTime.
                    _value = dob;
                }
            }
            else if (value != null && value is DateTime)
            {
                DateTime dateDob = (DateTime)value;
                _value = dateDob;
                error = null;
            }
            else if (IsRequired())
            {
                error = "Invalid date input type";
            }
            return error;
        }

        /// <summary>
        /// Because a stored DOB is a DateTime, the clone copies it through the DateTime branch
        /// without re-applying the age rule.
        /// </summary>
        public override object Clone()
        {
            var clone = new DateOfBirthCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region DLNumberCreditAppField

    /// <summary>
    /// Primary ID number under PRIMARY_ID_NUMBER, stored as given with no format check.
    /// </summary>
    internal class DLNumberCreditAppField : CreditAppField
    {
        public DLNumberCreditAppField(bool promptable = false) : base(CreditAppFieldId.PRIMARY_ID_NUMBER, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string identificationNumber = (string)value;
                // Empty input errors only when required. Both remaining branches store the string,
                // so any non-required string, including "", is accepted.
                if (string.IsNullOrEmpty(identificationNumber) && IsRequired())
                {
                    error = "DL Number required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(identificationNumber))
                {
                    error = null;
                    _value = identificationNumber;
                }
                else
                {
                    error = null;
                    _value = identificationNumber;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The replayed string needs only the empty check, so the clone receives it unchanged.
        /// </summary>
        public override object Clone()
        {
            var clone = new DLNumberCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region EmailCreditAppField

    /// <summary>
    /// Email field checked with Validation.ValidateEmail; the raw text is stored on success.
    /// </summary>
    internal class EmailCreditAppField : CreditAppField
    {
        public EmailCreditAppField(bool promptable = false) : base(CreditAppFieldId.EMAIL, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;
            if (value != null && value is string)
            {
                string email = (string)value;
                // A required empty email errors. A non-empty one must pass ValidateEmail, whose
                // out value is discarded. An empty optional one is stored as "".
                if (string.IsNullOrEmpty(email) && IsRequired())
                {
                    error = "Email required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(email))
                {
                    if (!Validation.ValidateEmail(email, out _))
                    {
                        error = "Invalid email";
                        return error;
                    }
                    error = null;
                    _value = email;
                }
                else
                {
                    error = null;
                    _value = email;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The replay re-runs ValidateEmail on the stored address.
        /// </summary>
        public override object Clone()
        {
            var clone = new EmailCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region EmployerCreditAppField

    /// <summary>
    /// Employer name as free text under a fixed ID, with no format check.
    /// </summary>
    internal class EmployerCreditAppField : CreditAppField
    {
        public EmployerCreditAppField(bool promptable = false) : base(CreditAppFieldId.EMPLOYER_NAME, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string employerName = (string)value;
                // An empty name errors only when required; otherwise any string is stored.
                if (string.IsNullOrEmpty(employerName) && IsRequired())
                {
                    error = "Employer name required. Field cannot be empty";
                    return error;
                }
                else if (employerName != null)
                {
                    error = null;
                    _value = employerName;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The clone keeps the fixed ID and carries over Promptable, the required state and the
        /// name.
        /// </summary>
        public override object Clone()
        {
            var clone = new EmployerCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region EmployerPhoneCreditAppField

    /// <summary>
    /// Employer phone under a fixed ID, following the shared phone rule with ValidatePhone.
    /// </summary>
    internal class EmployerPhoneCreditAppField : CreditAppField
    {
        public EmployerPhoneCreditAppField(bool promptable = false) : base(CreditAppFieldId.EMPLOYER_PHONE, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string employerPhone = (string)value;
                if (string.IsNullOrEmpty(employerPhone) && IsRequired())
                {
                    error = "Employer phone required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(employerPhone))
                {
                    // Only the success flag of ValidatePhone is used; the raw input is stored.
                    if (!Validation.ValidatePhone(employerPhone, out _))
                    {
                        error = "Invalid phone number";
                        return error;
                    }
                    error = null;
                    _value = employerPhone;
                }
                else
                {
                    // An empty optional number is stored as "" without validation.
                    error = null;
                    _value = employerPhone;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The replay re-validates the stored employer phone.
        /// </summary>
        public override object Clone()
        {
            var clone = new EmployerPhoneCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region EstimatedRepairAmount

    /// <summary>
    /// Estimated amount as a boxed int, registered under the ESTIMATED_PURCHASE ID.
    /// </summary>
    internal class EstimatedRepairAmount : CreditAppField
    {
        private const int MIN_AMOUNT = 0;

        public EstimatedRepairAmount(bool promptable = false) : base(CreditAppFieldId.ESTIMATED_PURCHASE, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is int)
            {
                int amount = (int)value;
                // The positive minimum applies only when required: a required 0 or negative amount
                // gets "Value must be greater than 0", an optional one is stored.
                if (IsRequired() && amount <= MIN_AMOUNT)
                {
                    error = "Value must be greater than " + MIN_AMOUNT;
                    return error;
                }
                _value = value;
                error = null;
            }
            else if (IsRequired())
            {
                error = "Value must be an integer";
            }
            return error;
        }

        /// <summary>
        /// The boxed int replays through the same bound check on the clone.
        /// </summary>
        public override object Clone()
        {
            var clone = new EstimatedRepairAmount(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region ExpirationCreditAppField

    /// <summary>
    /// Expiration date with a caller-supplied ID. It is validated as a date but stored as the
    /// trimmed text.
    /// </summary>
    internal class ExpirationCreditAppField : CreditAppField
    {
        public ExpirationCreditAppField(CreditAppFieldId id, bool promptable = false) : base(id, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string expiration = (string)value;

                // Leading and trailing spaces and slashes are removed before any test. For example
                // " 12/2025/ " becomes "12/2025" and "//" becomes "", which then counts as empty.
                expiration = expiration.Trim(new char[] { ' ', '/' });


                if (string.IsNullOrEmpty(expiration) && IsRequired())
                {
                    error = "Expiration required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(expiration))
                {
                    // A general parse is tried first; only if it fails is the exact pattern
                    // MMddyyyy tried, so "12312025" parses as the 31st of month 12 in year 2025.
                    bool parseSuccess = DateTime.TryParse(expiration, out DateTime expirationDate);
                    if (parseSuccess == false)
                    {
                        parseSuccess = DateTime.TryParseExact(expiration, "MMddyyyy", System.Globalization.CultureInfo.CurrentCulture,System.Globalization.DateTimeStyles.None,out expirationDate);
                    }
                    if (parseSuccess==false)
                    {
                        error = "Invalid Date";
                        return error;
                    }
                    error = null;
                    // The trimmed string is stored, not the parsed DateTime, so the format the
                    // caller used is preserved.
                    _value = expiration;
                }
                else
                {
                    // An empty result on a field that is not required stores "", even when the
                    // original input held spaces or slashes.
                    error = null;
                    _value = expiration;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The stored string is already trimmed, so the replay trims nothing further and re-parses
        /// it.
        /// </summary>
        public override object Clone()
        {
            var clone = new ExpirationCreditAppField(ID, Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region FirstNameCreditAppField

    /// <summary>
    /// First name as free text under FIRST_NAME, with no format check.
    /// </summary>
    internal class FirstNameCreditAppField : CreditAppField
    {
        public FirstNameCreditAppField(bool promptable = false) : base(CreditAppFieldId.FIRST_NAME, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string firstName = (string)value;
                // Empty input errors only when required; otherwise the string, "" included,
                // replaces the stored name.
                if (string.IsNullOrEmpty(firstName) && IsRequired())
                {
                    error = "First name required. Field cannot be empty";
                    return error;
                }
                else if (firstName != null)
                {
                    error = null;
                    _value = firstName;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// The clone carries over Promptable, the required state and the replayed name.
        /// </summary>
        public override object Clone()
        {
            var clone = new FirstNameCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
    #region HomePhoneCreditAppField

    /// <summary>
    /// Home phone under a fixed ID, following the same phone rule as the other phone fields.
    /// </summary>
    internal class HomePhoneCreditAppField : CreditAppField
    {
        public HomePhoneCreditAppField(bool promptable = false) : base(CreditAppFieldId.HOME_PHONE, promptable) { }

        public override string SetValue(object value)
        {
            string error = null;

            if (value != null && value is string)
            {
                string homePhone = (string)value;
                if (string.IsNullOrEmpty(homePhone) && IsRequired())
                {
                    error = "Home phone required. Field cannot be empty";
                    return error;
                }
                else if (!string.IsNullOrEmpty(homePhone))
                {
                    // A non-empty number must pass ValidatePhone; its out value is ignored and the
                    // raw text stored.
                    if (!Validation.ValidatePhone(homePhone, out _))
                    {
                        error = "Invalid phone number";
                        return error;
                    }
                    error = null;
                    _value = homePhone;
                }
                else
                {
                    // An empty optional number is stored as "", clearing the previous value.
                    error = null;
                    _value = homePhone;
                }
            }
            else if (IsRequired())
            {
                error = "Value must be a string";
            }
            return error;
        }

        /// <summary>
        /// Re-runs ValidatePhone on the stored home phone through the replay.
        /// </summary>
        public override object Clone()
        {
            var clone = new HomePhoneCreditAppField(Promptable);
            clone.SetRequiredState(RequiredState);
            clone.SetValue(_value);
            return clone;
        }
    }
    #endregion
}
