using System;
using System.Collections.Generic;

using IxtaNia.CreditFacility;

namespace IxtaNia.GardaTro
{
    // This class represents the arguments that are required by a call to the
    // SecurePost API's GardaTro Quickscreen credit application process. The
    // call may be made completely via this class or by using an HTML form and
    // having this class handle post processing.
    internal class SecurePostGardaTroQuickscreenCreditApp : SecurePostCreditApp
    {
        // The member fields for the Required class variables
        // These represent lists of possible values that certain loan application
        // fields may take.
        public readonly MultiSelectFieldControl PayFrequencyField;
        public readonly MultiSelectFieldControl MethodOfPaymentField;

        // *** Final Quickscreen Action Parameters *** //
        // The Credit Facility quickscreen order ID - Optional Parameter
        // Quickscreen order ID is required if the caller wishes to process the application and
        // convert it to a loan.
        public string OrderId { get; set; }

        // The Credit Facility quickscreen transaction ID - Optional Parameter
        // Quickscreen history key ID is required if the caller wishes to process the application and
        // convert it to a loan.
        public string TransactionId { get; set; }

        /// <summary>
        /// Stores the results from the CreditApplication action's POST
        /// </summary>
        public SecurePostResult QuickscreenResult { get; private set; }

        /// <summary>
        /// Stores the results from the CreditApplicationAccept action's POST
        /// </summary>
        public SecurePostResult QuickscreenAcceptResult { get; private set; }

        // Default constructor - uses the default application parameters which are
        // obtained via the default QuataTra instance.
        public SecurePostGardaTroQuickscreenCreditApp()
            : this(QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL)
        {
        }

        // This constructor allows one to explicitly state the application
        // arguments. It is otherwise equivalent to the first default constructor.
        public SecurePostGardaTroQuickscreenCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url)
        {
            MethodOfPaymentField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.MethodsOfPayment);
            PayFrequencyField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PayFrequencies);
        }

        // Allows one to specify application arguments via a semi-colon delimited
        // string of key=value pairs. This methods may be called multiple times
        // and the passed fields will be blindly overridden if set multiple times.
        // Valid SecurePost App parameter names:
        //  
        //    firstname                           - First name of applicant
        //    lastname                            - Last name of applicant
        //    address | address1                 - Streetname and #
        //    address2                            - Apartment number
        //    zip                                 - Zip code
        //    mobile | mobilephone                - Mobile phone number
        //    phone | homephone                   - Home phone number
        //    ssn                                 - SSN# of applicant
        //    dob                                 - Applicant date of birth
        //    email                               - Applicant email address
        //    monthlyhousingcost                  - Applicants monthly housing cost
        //    income | monthlyincome              - Applicants monthly gross income
        //    yearlyincome                        - Applicants yearly gross income
        //    tokenizecreditapp                   - If true attempts to tokenizes any provided SSN or Bank Account 
        //                                            numbers into GALVEFEN tokenized values suitable for use with 
        //                                            storing with customer data.
        //    employer | employername             - The employer's business name
        //    businessphone | companyphone | workphone - The employer's phone number
        //    nextpayday | nextpaydate            - If known, the next payday
        //    routing | routingnum | routingnumber - The bank account customer's bank routing number
        //    accountnumber                       - The bank account customer's bank account number
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string initParams)
        {
            // Does nothing
        }

        // Submits the credit application via an HTTP Post to SecurePost to attempt quickscreen verification of the applicant.
        public override bool ProcessCreditApplication()
        {
            // Captures the shared _result under its own property, so a later accept or status call
            // on this instance cannot overwrite the quickscreen outcome.
            bool ret = this.ProcessAction("cc_quickscreen");
            this.QuickscreenResult = _result;

            return ret;
        }

        // Submits the quickscreen credit application accept via an HTTP Post to SecurePost to attempt quickscreen acceptance
        // of a quickscreen application.
        public bool ProcessCreditApplicationAccept()
        {
            bool ret = false;

            // Both IDs are reduced to digits before the check, so "A-1024" is sent as "1024". An
            // ID with no digits at all becomes empty and is rejected here without any post.
            string orderId = Validation.DigitsOnly(this.OrderId);
            string transactionId = Validation.DigitsOnly(this.TransactionId);
            if (string.IsNullOrEmpty(orderId))
            {
                // Only LastError is set on this path, and the method returns false. Nothing is
                // posted and QuickscreenAcceptResult keeps its earlier value.
                this.LastError = "Invalid Order ID";
            }
            else if (string.IsNullOrEmpty(transactionId))
            {
                this.LastError = "Invalid Transaction ID";
            }
            else
            {
                // The IDs must be in _properties before ProcessAction runs, because ProcessAction
                // copies every entry in _properties into the post parameters.
                _properties["orderkeyid"] = orderId;
                _properties["historykeyid"] = transactionId;

                ret = this.ProcessAction("cc_quickscreen_accept");
                // Stored apart from QuickscreenResult so a caller can inspect the screen result
                // and the accept result side by side.
                this.QuickscreenAcceptResult = _result;
            }

            return ret;
        }

        private bool ProcessAction(string action)
        {
            // Clear previous error
            this.LastError = string.Empty;

            // The post parameters are reset for the given action first. Everything added below
            // belongs to that single request.
            InitPostParams(action);

            // applicationtype is added to every quickscreen action, status queries included. The
            // full application class adds it only when applying for a loan.
            AddPostParam("applicationtype", "EZPY");

            foreach (var item in _properties)
            {
                // Some fields requite some normalization. In particular,
                // the SSN and Dates may be submitted in alternative formats. This section
                // takes care of reformatting this values before submission.
                string fieldVal = item.Value;
                // The SSN is sent as digits only, so "123-45-6789" becomes "123456789". A null or
                // empty SSN is passed through unchanged.
                if (item.Key == "ci_ssnum" && !string.IsNullOrEmpty(fieldVal))
                {
                    fieldVal = Validation.DigitsOnly(fieldVal);
                }
                else if (item.Key == "nextpayday" && DateTime.TryParse(fieldVal, out DateTime dt))
                {
                    fieldVal = dt.ToString("yyyy-MM-dd");
                }

                AddPostParam(item.Key, fieldVal);
            }

            return MakeWebRequest();
        }
        /// <summary>
        /// Queries SecurePost for the status of an existing application
        /// </summary>
        public bool ProcessGetApplicationStatus()
        {
            // Reuses the quickscreen pipeline, so this query also carries applicationtype and any
            // fields already held in _properties.
            return this.ProcessAction("GETAPPLICATIONSTATUS");
        }

        /// <summary>
        /// Adds known credit application fields to post parameters maintained by this credit application.
        /// </summary>
        /// <param name="creditAppFields">The Credit Application fields to add</param>
        public void AddExternalPostParams(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields, bool quickscreenAccept = false)
        {
            // The flag picks which field set is mapped. The screen and accept steps post different
            // fields, with only the phones and ci_mobile in common.
            Dictionary<string, string> postParams = null;
            if (!quickscreenAccept)
            {
                postParams = this.GenerateQuickscreenNonNullPostParameters(creditAppFields);
            }
            else
            {
                postParams = this.GenerateQuickscreenAcceptNonNullPostParameters(creditAppFields);
            }
            // Every key built here is added to _properties, which is what ProcessAction later
            // posts.
            if (postParams != null)
            {
                foreach (string key in postParams.Keys)
                {
                    _properties[key] = postParams[key];
                }
            }
        }

        /// <summary>
        /// Maps the generic credit application fields to quickscreen post names. For most fields
        /// the first non-null value wins. Income is the exception, because a later income entry
        /// overwrites an earlier one.
        /// </summary>
        private Dictionary<string, string> GenerateQuickscreenNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            if (creditAppFields != null)
            {
                foreach (CreditAppFieldId fieldId in creditAppFields.Keys)
                {
                    string fieldName = "";
                    // The value can be null or of any type. Each case below checks the type it
                    // needs before casting.
                    object fieldValue = creditAppFields[fieldId].GetValue();
                    bool useDefaultProcessing = true;

                    switch (fieldId)
                    {
                        case CreditAppFieldId.FIRST_NAME:
                            fieldName = "ci_firstname";
                            break;
                        case CreditAppFieldId.LAST_NAME:
                            fieldName = "ci_lastname";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_1:
                            fieldName = "residence_address1";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_2:
                            fieldName = "residence_address2";
                            break;
                        case CreditAppFieldId.RESIDENT_ZIP:
                            fieldName = "residence_zip";
                            break;
                        case CreditAppFieldId.MOBILE_PHONE:
                            fieldName = "ci_mobile";
                            break;
                        case CreditAppFieldId.HOME_PHONE:
                            useDefaultProcessing = false;
                            // The home and business phones go through the inherited Phone and
                            // CompanyPhone setters instead of ret, so they never pass through the
                            // default processing below.
                            if (fieldValue != null && fieldValue is string)
                            {
                                Phone = (string)fieldValue;
                            }
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                            useDefaultProcessing = false;
                            if (fieldValue != null && fieldValue is string)
                            {
                                CompanyPhone = (string)fieldValue;
                            }
                            break;
                        case CreditAppFieldId.SSN:
                            fieldName = "ci_ssnum";
                            break;
                        case CreditAppFieldId.DOB:
                            useDefaultProcessing = false;
                            if (fieldValue != null && fieldValue is DateTime)
                            {
                                DateTime specificDate = (DateTime)fieldValue;
                                // The date of birth is split into three post fields. Month and day
                                // are zero-padded, so 7 March 1985 becomes "1985", "03" and "07".
                                if (!ret.ContainsKey("ci_dateofbirthyear"))
                                {
                                    ret.Add("ci_dateofbirthyear", specificDate.Year.ToString());
                                }
                                if (!ret.ContainsKey("ci_dateofbirthmonth"))
                                {
                                    ret.Add("ci_dateofbirthmonth", specificDate.Month.ToString("d2"));
                                }
                                if (!ret.ContainsKey("ci_dateofbirthday"))
                                {
                                    ret.Add("ci_dateofbirthday", specificDate.Day.ToString("d2"));
                                }
                            }
                            break;
                        // Net and gross income both write "monthlyincome". Whichever is enumerated
                        // later replaces the other, and monthlyincometype ("N" or "G") follows
                        // that same entry.
                        case CreditAppFieldId.MONTHLY_NET_INCOME:
                            fieldName = "monthlyincome";
                            useDefaultProcessing = false;
                            if (fieldValue != null)
                            {
                                // The annual figure is used only when the monthly value is present
                                // but empty. A null monthly value skips the case entirely, even if
                                // an annual figure exists.
                                if (fieldValue != null && String.IsNullOrEmpty(fieldValue.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_NET_SALARY))
                                {
                                    object salaryValue = creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].GetValue();
                                    if (salaryValue != null && salaryValue is int)
                                    {
                                        // Integer division drops the remainder, so an annual 50000
                                        // becomes a monthly 4166.
                                        fieldValue = (int)salaryValue / 12;
                                    }
                                }
                                if (!ret.ContainsKey(fieldName))
                                {
                                    ret.Add(fieldName, fieldValue.ToString());
                                    ret.Add("monthlyincometype", "N");
                                }
                                else
                                {
                                    ret[fieldName] = fieldValue.ToString();
                                    ret["monthlyincometype"] = "N";
                                }
                            }
                            break;
                        case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                            fieldName = "monthlyincome";
                            useDefaultProcessing = false;
                            if (fieldValue != null)
                            {
                                // Same fallback rule as for net income, but using
                                // ANNUAL_GROSS_INCOME.
                                if (fieldValue != null && String.IsNullOrEmpty(fieldValue.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_GROSS_INCOME))
                                {
                                    object incomeValue = creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].GetValue();
                                    if (incomeValue != null && incomeValue is int)
                                    {
                                        fieldValue = (int)incomeValue / 12;
                                    }
                                }
                                if (!ret.ContainsKey(fieldName))
                                {
                                    ret.Add(fieldName, fieldValue.ToString());
                                    ret.Add("monthlyincometype", "G");
                                }
                                else
                                {
                                    ret[fieldName] = fieldValue.ToString();
                                    ret["monthlyincometype"] = "G";
                                }
                            }
                            break;
                        case CreditAppFieldId.ASSOCIATE_ID:
                            fieldName = "associateid";
                            break;
                    }

                    // Default rule: add the value when the key is absent and the value is
                    // non-null. Replace an existing value only when it is empty. This lets a later
                    // non-empty value fill a blank without overwriting real data.
                    if (useDefaultProcessing && !string.IsNullOrEmpty(fieldName))
                    {
                        if (!ret.ContainsKey(fieldName) && fieldValue != null)
                        {
                            ret.Add(fieldName, fieldValue.ToString());
                        }
                        else if (ret.ContainsKey(fieldName) && string.IsNullOrEmpty(ret[fieldName].ToString()) && fieldValue != null)
                        {
                            ret[fieldName] = fieldValue.ToString();
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Maps the fields needed to accept a quickscreen and convert it to a loan, such as
        /// contact, pay, bank and card details. It uses the same default add-or-fill rule as the
        /// screen mapping.
        /// </summary>
        private Dictionary<string, string> GenerateQuickscreenAcceptNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            if (creditAppFields != null)
            {
                foreach (CreditAppFieldId fieldId in creditAppFields.Keys)
                {
                    string fieldName = "";
                    object fieldValue = creditAppFields[fieldId].GetValue();
                    bool useDefaultProcessing = true;

                    switch (fieldId)
                    {
                        case CreditAppFieldId.MOBILE_PHONE:
                            fieldName = "ci_mobile";
                            break;
                        case CreditAppFieldId.HOME_PHONE:
                            useDefaultProcessing = false;
                            if (fieldValue != null && fieldValue is string)
                            {
                                Phone = (string)fieldValue;
                            }
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                            useDefaultProcessing = false;
                            if (fieldValue != null && fieldValue is string)
                            {
                                CompanyPhone = (string)fieldValue;
                            }
                            break;
                        case CreditAppFieldId.EMAIL:
                            fieldName = "ci_email";
                            break;
                        case CreditAppFieldId.EMAIL_FOR_ALL_COMMS:
                            fieldName = "useemailforallcomms";
                            if (fieldValue != null && fieldValue is bool)
                            {
                                bool emailComms = (bool)fieldValue;
                                fieldValue = emailComms ? 1 : 0;    // GALVEFEN wants 1 for TRUE, 0 for FALSE
                            }
                            break;
                        case CreditAppFieldId.MONTHLY_PAYMENT:
                            fieldName = "monthlyhousingcost";
                            useDefaultProcessing = false;
                            // The housing cost is posted only when it is a non-negative int. Other
                            // types and negative numbers are dropped without an error.
                            if (fieldValue != null && fieldValue is int)
                            {
                                int mp = (int)fieldValue;
                                if (mp >= 0)
                                {
                                    ret.Add(fieldName, mp.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.PAY_FREQUENCY:
                            {
                                fieldName = "payfrequency";

                                // The display name is resolved to its post code through the field
                                // control. If it does not resolve, or the key is already set, the
                                // raw value goes on to the default processing.
                                if (!ret.ContainsKey(fieldName) && fieldValue != null && fieldValue is string &&
                                    this.PayFrequencyField.TryGetValue((string)fieldValue, out string payFrequency))
                                {
                                    fieldValue = payFrequency;
                                }
                            }
                            break;
                        case CreditAppFieldId.NEXT_PAYDAY:
                            fieldName = "nextpayday";
                            break;
                        case CreditAppFieldId.ROUTING_NUMBER:
                            fieldName = "routingnumber";
                            break;
                        case CreditAppFieldId.ACCOUNT_NUMBER:
                            fieldName = "accountnumber";
                            break;
                        case CreditAppFieldId.EMPLOYER_NAME:
                            fieldName = "employername";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_NUMBER:
                            fieldName = "ccnum";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                            fieldName = "expmon";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_YEAR:
                            fieldName = "expyear";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_SWIPE_DATA:
                            fieldName = "swipedata";
                            // With a reader type that is a short greater than 0, the swipe is
                            // posted as "encryptedswipedata" instead of "swipedata". The reader
                            // type itself is still posted separately as "encryptedreadertype".
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CREDIT_CARD_READER_TYPE))
                            {
                                object readerTypeValue = creditAppFields[CreditAppFieldId.CREDIT_CARD_READER_TYPE].GetValue();
                                if (readerTypeValue != null && readerTypeValue is short && (short)readerTypeValue > 0)
                                {
                                    fieldName = "encryptedswipedata";
                                }
                            }
                            break;
                        case CreditAppFieldId.CREDIT_CARD_READER_TYPE:
                            fieldName = "encryptedreadertype";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_CVV:
                            fieldName = "CVV2";
                            break;
                        case CreditAppFieldId.BILLING_ADDRESS_1:
                            fieldName = "ci_billaddr1";
                            break;
                        case CreditAppFieldId.BILLING_ADDRESS_2:
                            fieldName = "ci_billaddr2";
                            break;
                        case CreditAppFieldId.BILLING_ZIP:
                            fieldName = "ci_billzip";
                            break;
                        case CreditAppFieldId.METHOD_OF_PAYMENT:
                            {
                                fieldName = "methodofpayment";

                                if (!ret.ContainsKey(fieldName) && fieldValue != null && fieldValue is string &&
                                    this.MethodOfPaymentField.TryGetValue((string)fieldValue, out string methodOfPayment))
                                {
                                    fieldValue = methodOfPayment;
                                }
                            }
                            break;
                    }

                    if (useDefaultProcessing && !string.IsNullOrEmpty(fieldName))
                    {
                        if (!ret.ContainsKey(fieldName) && fieldValue != null)
                        {
                            ret.Add(fieldName, fieldValue.ToString());
                        }
                        else if (ret.ContainsKey(fieldName) && string.IsNullOrEmpty(ret[fieldName].ToString()) && fieldValue != null)
                        {
                            ret[fieldName] = fieldValue.ToString();
                        }
                    }
                }
            }

            // Keys whose values were null or not usable are absent, which is what "NonNull" in the
            // method name refers to.
            return ret;
        }
    }
    // This class represents the arguments that are required by a call to the
    // SecurePost API's GardaTro credit application process. The call
    // may be made completely via this class or by using an HTML form and
    // having this class handle post processing.
    internal class SecurePostGardaTroCreditApp : SecurePostCreditApp
    {
        // The member fields for the Required class variables
        // These represent lists of possible values that certain loan application
        // fields may take.
        public readonly MultiSelectFieldControl PhotoIdField;
        public readonly MultiSelectFieldControl PayFrequencyField;
        public readonly MultiSelectFieldControl MethodOfPaymentField;
        public readonly MultiSelectFieldControl ReferenceIdField;

        /* This list describes a predetermined set of photo id names, mapping each name to a select form
         * input value. It is meant to be used as to populate a select list with named options while
         * storing the selected items value. Note that the value strings match the GALVEFEN SecurePost
         * Pawn API values exactly */
        public static readonly List<Tuple<string, string>> PhotoIds = new List<Tuple<string, string>>()
        {
            new Tuple<string, string>("U.S. Issued Driver License", "1"),
            new Tuple<string, string>("U.S. Issued Photo ID", "2"),
            new Tuple<string, string>("U.S. Issued Permanent Resident or Alien Registration Receipt ID", "3"),
            new Tuple<string, string>("U.S. Issued Military ID", "5"),
            new Tuple<string, string>("U.S. Coast Guard Merchant Mariner ID", "6"),
            new Tuple<string, string>("U.S. Passport or U.S. Passport Card", "8")
        };

        /// <summary>
        /// Name-to-code lists shared with the quickscreen class, which builds its own field
        /// controls from PayFrequencies and MethodsOfPayment.
        /// </summary>
        public static readonly List<Tuple<string, string>> PayFrequencies = new List<Tuple<string, string>>()
        {
            new Tuple<string, string>("Weekly", "1"),
            new Tuple<string, string>("Bi-Weekly", "2"),
            new Tuple<string, string>("Semi-Monthly", "3"),
            new Tuple<string, string>("Monthly", "4")
        };

        public static readonly List<Tuple<string, string>> MethodsOfPayment = new List<Tuple<string, string>>()
        {
            new Tuple<string, string>("Bank Account Draft", "1"),
            new Tuple<string, string>("Credit/Debit Card", "2"),
            new Tuple<string, string>("Other", "3")
        };

        public static readonly List<Tuple<string, string>> ReferenceIds = new List<Tuple<string, string>>()
        {
            new Tuple<string, string>("Spouse", "1"),
            new Tuple<string, string>("Domestic Partner", "2"),
            new Tuple<string, string>("Child", "3"),
            new Tuple<string, string>("Parent", "4"),
            new Tuple<string, string>("Mother in Law", "5"),
            new Tuple<string, string>("Father in Law", "6"),
            new Tuple<string, string>("Sibling", "7"),
            new Tuple<string, string>("Grandparent", "8"),
            new Tuple<string, string>("Grandchild", "9"),
            new Tuple<string, string>("Cousin", "10"),
            new Tuple<string, string>("Aunt/Uncle", "11"),
            new Tuple<string, string>("Nephew/Niece", "12")
        };

        // Default constructor - uses the default application parameters which are
        // obtained via the default QuataTra instance.
        public SecurePostGardaTroCreditApp()
            : this(QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL)
        {
        }

        // This constructor allows one to explicitly state the application
        // arguments. It is otherwise equivalent to the first default constructor.
        public SecurePostGardaTroCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url)
        {
            // Each instance wraps the static lists in its own field controls. That is what turns a
            // display name into a code when the fields are mapped.
            MethodOfPaymentField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.MethodsOfPayment);
            ReferenceIdField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.ReferenceIds);
            PayFrequencyField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PayFrequencies);
            PhotoIdField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PhotoIds);
        }

        // Below are the additional fields that are available to the GardaTro credit product.

        // Employer name matching the name on a check provided by employer - Required
        // The employer's official business Name
        public string EmployerName
        {
            get { return this["ci_company"]; }
            // Names longer than 64 characters are cut to length by Validation.EnforceLength rather
            // than rejected.
            set { this["ci_company"] = Validation.EnforceLength(value, 64); }
        }

        // Customer's Mobile Number - Optional
        // The customer's mobile number
        // Must be 16 characters or less
        // Can be any form, but will be sent digits only
        public string Mobile
        {
            get { return this["ci_mobile"]; }
            // Capped at 16 characters here. Digits are not stripped in this setter.
            set { this["ci_mobile"] = Validation.EnforceLength(value, 16); }
        }

        // Customer's Monthly Income - Required - Exclusive with YearlyIncome
        // The monthly income from all sources of the customer.
        public string MonthlyIncome
        {
            get { return this["monthlyincome"]; }
            set { SetDecimalField("monthlyincome", value, true); }
        }

        // This field is mutually exclusive with MonthlyIncome
        public string YearlyIncome
        {
            // Write-only. It only derives MonthlyIncome, and no yearly value is stored.
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    decimal dec;
                    // Zero, negative or unparseable values are ignored, which leaves any existing
                    // MonthlyIncome in place.
                    if (decimal.TryParse(value, out dec) && dec > 0)
                    {
                        // Divided as a decimal and formatted to two places, so 50000 becomes
                        // "4166.67".
                        dec /= 12;
                        this.MonthlyIncome = ((decimal)(dec)).ToString("0.00");
                    }
                }
            }
        }

        // Order-id of the original pawn or loan transaction - Optional Parameter
        // Original Order-id (or loan number) from which the Very Easy Credit Application
        // was triggered as a result of entering the loan period
        public string OrderId
        {
            get { return this["orderkeyid"]; }
            // Both IDs keep only their digits. A value with no digits is stored as empty.
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }

        // Transaction id of the original pawn or loan transaction - Optional Parameter
        // Original Transaction id (or loan number) from which the Very Easy Credit Application
        // was triggered as a result of entering the loan period
        public string TransactionId
        {
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        // Customer's Monthly Housing Cost - Optional
        // The monthly cost to the customer for maintaining their home,
        // including utilities.
        public string MonthlyHousingCost
        {
            get { return this["monthlyhousingcost"]; }
            set { SetDecimalField("monthlyhousingcost", value, false); }
        }

        // Next payday - Optional
        // If supplied, must be a valid date
        // The next payday (useful for calculating repayment date)
        public string NextPayDay
        {
            get { return this["nextpayday"]; }
            set { if(value != null)
                {
                    // A non-null value that does not parse is ignored, so the previous payday
                    // stays. Only null removes the field.
                    if (DateTime.TryParse(value, out DateTime dt))
                    {
                        // Stored as a culture-specific short date. ProcessAction re-parses it and
                        // sends yyyy-MM-dd.
                        this["nextpayday"] = dt.ToShortDateString();
                    }
                }
                else
                {
                    _properties.Remove("nextpayday");
                }
            }
        }

        // ACH Returns Settings - Optional Parameters
        // applies to loan tokenized disbursement details only as indicated below
        //
        // Routing Number - Optional
        // Must be 9 characters
        // If Supplied, Must be a valid routing number
        // DDA Bank Account Routing Number.  If this value is supplied under Tokenized Loan Disbursement Details
        // actual ACH returns processing will be performed as well as limited checks to determine returns risk.  This field is
        // ignored if supplied under Untokenized Loan Disbursement Details.
        public string RoutingNumber
        {
            get { return this["routingnumber"]; }
            set
            {
                value = Validation.DigitsOnly(value);
                // After stripping non-digits, the routing number must be exactly 9 digits. Any
                // other length stores an empty string, so the key still exists but holds no value.
                if (value != null && value.Length == 9)
                {
                    this["routingnumber"] = value;
                }
                else
                {
                    this["routingnumber"] = string.Empty;
                }
            }
        }

        // Account Number - Optional
        // Must be 18 digits or less
        // If supplied, must be a valid DDA Bank Account Number for the routing number supplied.
        // DDA Bank Account Number.  If this value is supplied under Tokenized Loan Disbursement Details
        // actual ACH returns processing will be performed as well as limited checks to determine returns risk.  This field is
        // ignored if supplied under Untokenized Loan Disbursement Details.
        public string AccountNumber
        {
            get { return this["accountnumber"]; }
            set
            {
                value = Validation.DigitsOnly(value);
                // Up to 18 digits after stripping is accepted, and that includes an empty result.
                // Longer input is replaced by an empty string.
                if (value != null && value.Length <= 18)
                {
                    this["accountnumber"] = value;
                }
                else
                {
                    this["accountnumber"] = string.Empty;
                }
            }
        }

        // Formats the Credit Limit field returned by GALVEFEN SecurePost. If the value is a valid decimal,
        // then a currency symbol will be prepended and the value rounded to the nearest hundredths
        // with separators for thousands, otherwise the orignal value will be returned.
        public static string FormatCreditLimit(string creditLimitValue)
        {
            decimal num;
            // Only positive decimals are formatted, so "2500" becomes "$2,500.00". Zero, negative,
            // empty or non-numeric input is returned exactly as given.
            if (!string.IsNullOrEmpty(creditLimitValue)
                && decimal.TryParse(creditLimitValue, out num) && num > 0)
            {
                return "$" + num.ToString("#,##0.00");
            }

            return creditLimitValue;
        }

        // Allows one to specify application arguments via a semi-colon delimited
        // string of key=value pairs. This methods may be called multiple times
        // and the passed fields will be blindly overridden if set multiple times.
        // Valid SecurePost App parameter names:
        //  
        //    firstname                           - First name of applicant
        //    lastname                            - Last name of applicant
        //    address | address1                 - Streetname and #
        //    address2                            - Apartment number
        //    zip                                 - Zip code
        //    mobile | mobilephone                - Mobile phone number
        //    phone | homephone                   - Home phone number
        //    ssn                                 - SSN# of applicant
        //    dob                                 - Applicant date of birth
        //    email                               - Applicant email address
        //    monthlyhousingcost                  - Applicants monthly housing cost
        //    income | monthlyincome              - Applicants monthly gross income
        //    yearlyincome                        - Applicants yearly gross income
        //    tokenizecreditapp                   - If true attempts to tokenizes any provided SSN or Bank Account 
        //                                            numbers into GALVEFEN tokenized values suitable for use with 
        //                                            storing with customer data.
        //    employer | employername             - The employer's business name
        //    businessphone | companyphone | workphone - The employer's phone number
        //    nextpayday | nextpaydate            - If known, the next payday
        //    routing | routingnum | routingnumber - The bank account customer's bank routing number
        //    accountnumber                       - The bank account customer's bank account number
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string initParams)
        {
            // Parsed keys are applied in order through the typed setters, so each setter's
            // trimming and validation still applies.
            GenericParameters parms = new GenericParameters(initParams);

            foreach (string key in parms.Keys)
            {
                string val = parms[key];
                // Empty values are skipped, so this method cannot be used to clear a field.
                if (!string.IsNullOrEmpty(val))
                {
                    switch (key)
                    {
                        case "firstname": this.FirstName = val; break;
                        case "lastname": this.LastName = val; break;
                        case "address": case "address1": this.Address1 = val; break;
                        case "address2": this.Address2 = val; break;
                        case "zip": this.Zip = val; break;
                        case "mobile": case "mobilephone": this.Mobile = val; break;
                        case "phone": case "homephone": this.Phone = val; break;
                        case "ssn": this.SSNum = val; break;
                        // The date of birth is converted by AsDateTime before it is assigned.
                        case "dob": this.DOB = AsDateTime(val); break;
                        case "email": this.Email = val; break;
                        case "monthlyhousingcost": this.MonthlyHousingCost = val; break;
                        case "income": case "monthlyincome": this.MonthlyIncome = val; break;
                        case "yearlyincome": this.YearlyIncome = val; break;
                        case "employer": case "employername": this.EmployerName = val; break;
                        case "businessphone": case "companyphone": case "workphone": this.CompanyPhone = val; break;
                        case "nextpayday": case "nextpaydate": this.NextPayDay = val; break;
                        case "routing": case "routingnum": case "routingnumber": this.RoutingNumber = val; break;
                        case "accountnumber": this.AccountNumber = val; break;
                        // "tokenize" can only switch tokenizing on. Once any entry sets it true,
                        // it stays true. "tokenizecreditapp" overwrites the flag with the given
                        // value.
                        case "tokenize":
                            this.Tokenize |= this.AsBool(val);
                            break;
                        case "tokenizecreditapp": this.Tokenize = this.AsBool(val); break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// A value outside min..max, inclusive, removes the key instead of leaving the earlier
        /// value in place.
        /// </summary>
        private void SetNumericField(string key, int value, int min, int max)
        {
            if (value >= min && value <= max)
            {
                this[key] = value.ToString();
            }
            else
            {
                _properties.Remove(key);
            }
        }

        private bool ProcessAction(string action)
        {
            // Clear previous error
            this.LastError = string.Empty;

            InitPostParams(action);

            foreach (var item in _properties)
            {
                // Some fields requite some normalization. In particular,
                // the SSN and Dates may be submitted in alternative formats. This section
                // takes care of reformatting this values before submission.
                string fieldVal = item.Value;
                // Same normalization as in the quickscreen class: the SSN is sent as digits only,
                // and a parseable nextpayday is sent as yyyy-MM-dd.
                if (item.Key == "ci_ssnum" && !string.IsNullOrEmpty(fieldVal))
                {
                    fieldVal = Validation.DigitsOnly(fieldVal);
                }
                else if (item.Key == "nextpayday" && DateTime.TryParse(fieldVal, out DateTime dt))
                {
                    fieldVal = dt.ToString("yyyy-MM-dd");
                }

                AddPostParam(item.Key, fieldVal);
            }

            return MakeWebRequest();
        }

        // Submits the credit application via an HTTP Post to SecurePost to attempt instant online verification,
        // For an approved application, instant loan funding and loan creation along with a locked
        // period for the amount and customer requested
        public override bool ProcessCreditApplication()
        {
            // applicationtype is put into _properties only for a loan application. A status query
            // from this class posts without it.
            _properties["applicationtype"] = "EZPY";
            return this.ProcessAction("APPLYFORLOAN");
        }

        // Queries SecurePost for the status of an existing application
        public bool ProcessGetApplicationStatus()
        {
            // Posts whatever is currently in _properties, including applicationtype if an
            // application was already submitted on this instance.
            return this.ProcessAction("GETAPPLICATIONSTATUS");
        }

        /// <summary>
        /// Adds known credit application fields to post parameters maintained by this credit application.
        /// </summary>
        /// <param name="creditAppFields">The Credit Application fields to add</param>
        public void AddExternalPostParams(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // The mapped keys are merged into _properties, so they are posted by the next action.
            Dictionary<string, string> postParams = this.GenerateNonNullPostParameters(creditAppFields);
            if (postParams != null)
            {
                foreach (string key in postParams.Keys)
                {
                    _properties.Add(key, postParams[key]);
                }
            }
        }

        /// <summary>
        /// Maps the generic fields to full loan application post names. It uses the first-non-null
        /// default rule, except that an empty earlier value can be filled by a later one.
        /// </summary>
        private Dictionary<string, string> GenerateNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            Dictionary<string, string> ret = new Dictionary<string, string>();

            if (creditAppFields != null)
            {
                foreach (CreditAppFieldId fieldId in creditAppFields.Keys)
                {
                    string fieldName = "";
                    object fieldValue = creditAppFields[fieldId].GetValue();
                    bool useDefaultProcessing = true;

                    switch (fieldId)
                    {
                        case CreditAppFieldId.FIRST_NAME:
                            fieldName = "ci_firstname";
                            break;
                        case CreditAppFieldId.LAST_NAME:
                            fieldName = "ci_lastname";
                            break;
                        case CreditAppFieldId.MOBILE_PHONE:
                            fieldName = "ci_mobile";
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                        // Business and employer phone share one post field. The first non-null
                        // value is kept unless it is empty.
                        case CreditAppFieldId.EMPLOYER_PHONE:
                            fieldName = "ci_companyphone";
                            break;
                        case CreditAppFieldId.EMAIL:
                            fieldName = "ci_email";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_1:
                            fieldName = "residence_address1";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_2:
                            fieldName = "residence_address2";
                            break;
                        case CreditAppFieldId.RESIDENT_ZIP:
                            fieldName = "residence_zip";
                            break;
                        case CreditAppFieldId.MONTHLY_PAYMENT:
                            fieldName = "monthlyhousingcost";
                            break;
                        case CreditAppFieldId.DOB:
                            useDefaultProcessing = false;
                            // The date of birth is split into year and zero-padded month and day,
                            // as in the quickscreen mapping.
                            if (fieldValue != null && fieldValue is DateTime)
                            {
                                DateTime specificDate = (DateTime)fieldValue;
                                if (!ret.ContainsKey("ci_dateofbirthyear"))
                                {
                                    ret.Add("ci_dateofbirthyear", specificDate.Year.ToString());
                                }
                                if (!ret.ContainsKey("ci_dateofbirthmonth"))
                                {
                                    ret.Add("ci_dateofbirthmonth", specificDate.Month.ToString("d2"));
                                }
                                if (!ret.ContainsKey("ci_dateofbirthday"))
                                {
                                    ret.Add("ci_dateofbirthday", specificDate.Day.ToString("d2"));
                                }
                            }
                            break;
                        case CreditAppFieldId.SSN:
                            fieldName = "ci_ssnum";
                            break;
                        case CreditAppFieldId.MONTHLY_NET_INCOME:
                            fieldName = "monthlyincome";
                            // Unlike the quickscreen mapping, monthly income goes through the
                            // default rule here and no monthlyincometype is sent. A derived value
                            // such as 50000 / 12 = 4166 is used only when the monthly value is an
                            // empty string.
                            if (fieldValue != null && String.IsNullOrEmpty(fieldValue.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_NET_SALARY))
                            {
                                object salaryValue = creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].GetValue();
                                if (salaryValue != null && salaryValue is int)
                                {
                                    fieldValue = (int)salaryValue / 12;
                                }
                            }
                            break;
                        case CreditAppFieldId.EMAIL_FOR_ALL_COMMS:
                            fieldName = "useemailforallcomms";
                            if (fieldValue != null && fieldValue is bool)
                            {
                                bool emailComms = (bool)fieldValue;
                                fieldValue = emailComms ? 1 : 0;    // GALVEFEN wants 1 for TRUE, 0 for FALSE                                
                            }
                            break;
                        case CreditAppFieldId.EMPLOYER_PHONE_EXT:
                            fieldName = "ci_companyphoneext";
                            break;
                        case CreditAppFieldId.EMPLOYER_NAME:
                            fieldName = "employername";
                            break;
                        case CreditAppFieldId.PAY_FREQUENCY:
                            {
                                fieldName = "payfrequency";

                                // Pay frequency and method of payment are translated to their
                                // codes when the field control resolves the name. Otherwise the
                                // value is passed through as given.
                                if (!ret.ContainsKey(fieldName) && fieldValue != null && fieldValue is string &&
                                    this.PayFrequencyField.TryGetValue((string)fieldValue, out string payFrequency))
                                {
                                    fieldValue = payFrequency;
                                }
                            }
                            break;
                        case CreditAppFieldId.NEXT_PAYDAY:
                            fieldName = "nextpayday";
                            break;
                        case CreditAppFieldId.ROUTING_NUMBER:
                            fieldName = "routingnumber";
                            break;
                        case CreditAppFieldId.ACCOUNT_NUMBER:
                            fieldName = "accountnumber";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_NUMBER:
                            fieldName = "ccnum";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                            fieldName = "expmon";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_YEAR:
                            fieldName = "expyear";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_SWIPE_DATA:
                            fieldName = "swipedata";
                            // A reader type that is a short greater than 0 switches the swipe
                            // field to "encryptedswipedata".
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CREDIT_CARD_READER_TYPE))
                            {
                                object readerTypeValue = creditAppFields[CreditAppFieldId.CREDIT_CARD_READER_TYPE].GetValue();
                                if (readerTypeValue != null && readerTypeValue is short && (short)readerTypeValue > 0)
                                {
                                    fieldName = "encryptedswipedata";
                                }
                            }
                            break;
                        case CreditAppFieldId.CREDIT_CARD_READER_TYPE:
                            fieldName = "encryptedreadertype";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_CVV:
                            fieldName = "CVV2";
                            break;
                        case CreditAppFieldId.BILLING_ADDRESS_1:
                            fieldName = "ci_billaddr1";
                            break;
                        case CreditAppFieldId.BILLING_ADDRESS_2:
                            fieldName = "ci_billaddr2";
                            break;
                        case CreditAppFieldId.BILLING_ZIP:
                            fieldName = "ci_billzip";
                            break;
                        case CreditAppFieldId.METHOD_OF_PAYMENT:
                            {
                                fieldName = "methodofpayment";

                                if (!ret.ContainsKey(fieldName) && fieldValue != null && fieldValue is string &&
                                    this.MethodOfPaymentField.TryGetValue((string)fieldValue, out string methodOfPayment))
                                {
                                    fieldValue = methodOfPayment;
                                }
                            }
                            break;
                    }

                    // Cases that only set fieldName rely on this block to add the value. A case
                    // that leaves fieldName empty adds nothing.
                    if (useDefaultProcessing && !string.IsNullOrEmpty(fieldName))
                    {
                        if (!ret.ContainsKey(fieldName) && fieldValue != null)
                        {
                            ret.Add(fieldName, fieldValue.ToString());
                        }
                        else if (ret.ContainsKey(fieldName) && string.IsNullOrEmpty(ret[fieldName].ToString()) && fieldValue != null)
                        {
                            ret[fieldName] = fieldValue.ToString();
                        }
                    }
                }
            }

            return ret;
        }
    }
}
