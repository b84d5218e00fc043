/*
 * Builds credit-application and status requests for a SecurePost endpoint and sends them, keeping
 * applicant values in the inherited _properties key/value store. The properties and the legacy
 * Parse method write into that store through the base indexer and the validation helpers.
 * AddExternalPostParams writes into the same store after GenerateNonNullPostParameters turns a
 * CreditAppFieldId map into post keys and string values. ProcessCreditApplication and
 * ProcessGetApplicationStatus both go through ProcessAction, which starts a post for the action,
 * copies every stored pair and sends the request. The store therefore has to be filled before
 * either process method is called.
 */
using IxtaNia.CreditFacility;
using CreditApplicationFields = IxtaNia.CreditFacility.CreditApplicationFields;
using System.Collections.Generic;

namespace IxtaNia.JalnoLio
{
    /// <summary>
    /// SecurePost credit app component
    /// </summary>
    class SecurePostFenvetoCreditApp : SecurePostCreditApp
    {
        /// <summary>
        /// Display labels for income source. The INCOME_SOURCE case in
        /// GenerateNonNullPostParameters compares against the same literal text and maps the first
        /// four to F, P, S and I. Other, and any text that matches none of them, is sent as T, so
        /// changing a label here changes the code it gets.
        /// </summary>
        public readonly static string[] IncomeSourcesText = { "Full Time", "Part Time", "Self Employment", "SSI", "Other" };
        /// <summary>
        /// Display labels for pay frequency. The PAY_FREQUENCY case matches them exactly and maps
        /// them to W, B, M and T. The last entry is the shared constant, so the label and that
        /// comparison stay in step. Text not in this list is posted unchanged.
        /// </summary>
        public readonly static string[] PayFrequenciesText = { "Weekly", "Bi-Weekly", "Monthly", TwiceMonthlyPayFrequency };

        /// <summary>
        /// Calendar-day spans for each pay frequency. Twice-monthly has a 10 to 16 day window
        /// between paychecks rather than one fixed count.
        /// </summary>
        public const int 
            MinDaysBetweenTwiceMonthlyPaycheck = 10,
            MaxDaysBetweenTwiceMonthlyPaycheck = 16,
            DaysUntilNextMonthlyPaycheck = 31,
            DaysUntilNextBiWeeklyPaycheck = 14,
            DaysUntilNextWeeklyPaycheck = 7;
        /// <summary>
        /// This is a compile-time constant, so PayFrequenciesText above can use it even though it
        /// is declared later.
        /// </summary>
        public const string TwiceMonthlyPayFrequency = "Twice Monthly";

        /// <summary>
        /// default constructor
        /// </summary>
        public SecurePostFenvetoCreditApp()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        {
        }

        /// <summary>
        /// advanced constructor
        /// </summary>
        /// <param name="acctId"></param>
        /// <param name="subId"></param>
        /// <param name="merchantPin"></param>
        /// <param name="url"></param>
        public SecurePostFenvetoCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url)
        {
        }

        #region properties

        //Amount    Yes                 Loan Amount
        public string Amount
        {
            // Returns the stored string as it is. The setter goes through SetDecimalField, so the
            // value read back is whatever that helper stored, not necessarily the text that was
            // assigned.
            get { return this["amount"]; }
            set { SetDecimalField("amount", value, true); }
        }
        //MobilePhone   Yes                 Applicant’s Mobile Phone
        public string Mobile
        {
            // ci_mobile is also the key GenerateNonNullPostParameters produces for MOBILE_PHONE
            // and SECONDARY_PHONE, so both routes feed one post field.
            get { return this["ci_mobile"]; }
            set { this["ci_mobile"] = Validation.EnforceLength(value, MaxDaysBetweenTwiceMonthlyPaycheck); }
        }
        //MonthlyIncome Yes         Applicant’s Monthly Gross Income
        public string MonthlyIncome
        {
            // monthlyincome is shared with YearlyIncome, which writes it through this setter, and
            // with the MONTHLY_GROSS_INCOME mapping, so whichever writes it last decides the value
            // posted.
            get { return this["monthlyincome"]; }
            set { SetDecimalField("monthlyincome", value, true); }
        }
        /// <summary>
        /// Write-only: no yearly value is stored, and the setter only derives MonthlyIncome from
        /// it. Null, empty, unparseable, zero or negative input is ignored and leaves MonthlyIncome
        /// as it was.
        /// </summary>
        public string YearlyIncome
        {
            set
            {
                //calculate the monthly
                if (!string.IsNullOrEmpty(value))
                {
                    decimal iIncome = 0;
                    // decimal.TryParse uses the current culture here, so the decimal and group
                    // separators accepted in value follow that culture.
                    if (decimal.TryParse(value, out iIncome) && iIncome > 0)
                    {
                        // Example: 50000 becomes 4166.666…, which the next line formats as 4166.67
                        // before it passes through the MonthlyIncome setter and its decimal
                        // handling.
                        iIncome /= 12;
                        //set the monthly with the new value
                        this.MonthlyIncome = iIncome.ToString("0.00");
                    }
                }
            }
        }
        //OrderID Yes         order id associated with the credit application
        public string OrderId
        {
            get { return this["orderkeyid"]; }
            // Stored under orderkeyid after passing through Validation.DigitsOnly. The getter
            // returns that processed text, not the original input.
            set { this["orderkeyid"] = Validation.DigitsOnly(value); }
        }

        //Associate Id
        public string AssociateId
        {
            // custom6 is also the key the ASSOCIATE_ID mapping writes. Only this setter applies
            // Validation.EnforceLength with a limit of 8; the field-map path posts the value
            // without it.
            get { return this["custom6"]; }
            set { this["custom6"] = Validation.EnforceLength(value, 8); }
        }
        //TransactionId Yes         transaction id associated with the credit application
        public string TransactionId
        {
            // Stored under historykeyid after the same Validation.DigitsOnly step that OrderId
            // uses.
            get { return this["historykeyid"]; }
            set { this["historykeyid"] = Validation.DigitsOnly(value); }
        }

        /// <summary>
        /// Unlike the other identifiers in this region, appreqid is stored and returned exactly as
        /// given, with no validation or length handling.
        /// </summary>
        public string AppRequestId
        {
            get
            {
                return this["appreqid"];
            }
            set
            {
                this["appreqid"] = value;
            }
        }

        #endregion

        /// <summary>
        /// Formats positive amounts as a dollar string. For example, "1500" gives "$1,500.00" and
        /// "2500.5" gives "$2,500.50". Null, empty, unparseable, zero or negative input is returned
        /// unchanged, so callers may get raw text back. Parsing and the group separator follow the
        /// current culture.
        /// </summary>
        public static string FormatCreditLimit(string creditLimitValue)
        {
            decimal iIncome = 0;
            if (!string.IsNullOrEmpty(creditLimitValue) && decimal.TryParse(creditLimitValue, out iIncome) && iIncome > 0)
            {
                return "$" + iIncome.ToString("#,##0.00");
            }
            return creditLimitValue;
        }

        /// <summary>
        /// Copies recognised keys from an init string into the properties through their setters, so
        /// each value gets the same validation as a direct assignment. Unlisted keys are ignored.
        /// Empty values are skipped, so they never clear a field that is already set. Aliases such
        /// as address and address1 share one target, and the later key in enumeration order wins.
        /// </summary>
        [System.Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string initParams)
        {
            // The switch below compares keys exactly as GenericParameters returns them, using
            // case-sensitive string matching.
            GenericParameters gpArgs = new GenericParameters(initParams);
            foreach (string sKey in gpArgs.Keys)
            {
                string sValue = gpArgs[sKey];
                if (string.IsNullOrEmpty(sValue))
                    continue;

                switch (sKey)
                {
                    case "firstname":
                        FirstName = sValue;
                        break;
                    case "lastname":
                        LastName = sValue;
                        break;
                    case "ssn":
                        SSNum = sValue;
                        break;
                    case "dob":
                        DOB = AsDateTime(sValue);
                        break;
                    case "address":
                    case "address1":
                        Address1 = sValue;
                        break;
                    case "address2":
                        Address2 = sValue;
                        break;
                    case "city":
                        City = sValue;
                        break;
                    case "state":
                        State = sValue;
                        break;
                    case "zip":
                        Zip = sValue;
                        break;
                    case "phone":
                    case "homephone":
                        Phone = sValue;
                        break;
                    case "mobile":
                    case "mobilephone":
                        // Going through the Mobile setter rather than the store means the setter's
                        // EnforceLength step applies.
                        Mobile = sValue;
                        break;
                    case "businessphone":
                    case "companyphone":
                    case "workphone":
                        CompanyPhone = sValue;
                        break;
                    case "email":
                        Email = sValue;
                        break;
                    case "income":
                    case "monthlyincome":
                        // income, monthlyincome and yearlyincome all end up in MonthlyIncome, with
                        // yearlyincome divided by 12 first. Whichever of these is enumerated last
                        // decides the stored value.
                        MonthlyIncome = sValue;
                        break;
                    case "yearlyincome":
                        YearlyIncome = sValue;
                        break;
                    case "amount":
                        Amount = sValue;
                        break;
                    case "associateid":
                    case "salesrep":
                        AssociateId = sValue;
                        break;
                    case "tokenize":
                        // This OR-assignment means that once a tokenize key has made Tokenize
                        // true, a later tokenize key cannot turn it off. tokenizecreditapp below
                        // assigns outright, so it can reset Tokenize to false if it comes later.
                        Tokenize |= AsBool(sValue);
                        break;
                    case "tokenizecreditapp":
                        Tokenize = AsBool(sValue);
                        break;
                }
            }
        }

        /// <summary>
        /// Sends one request for the named action using every pair currently in _properties, and
        /// returns MakeWebRequest's result. Nothing is removed from the store, so later calls on
        /// the same instance send the same pairs again.
        /// </summary>
        private bool ProcessAction(string action)
        {
            // Cleared first so that LastError after the call reflects only this request.
            LastError = string.Empty;
            // The post for this action is started before any pair is added, so the properties are
            // attached to this request.
            InitPostParams(action);
            foreach (KeyValuePair<string, string> item in _properties)
            {
                string sValue = item.Value;
                // A nine-character SSN is dashed into 3-2-4 groups for the post only; for example,
                // 987654321 is sent as 987-65-4321. The stored value keeps its original form.
                // Values of any other length, including an already dashed eleven-character one,
                // pass through unchanged.
                if (item.Key == "ci_ssnum" && !string.IsNullOrEmpty(sValue) && sValue.Length == 9)
                    sValue = sValue.Substring(0, 3) + "-" + sValue.Substring(3, 2) + "-" + sValue.Substring(5);

                // There is no empty-value filter at this point, so an entry holding an empty
                // string is posted as well.
                AddPostParam(item.Key, sValue);
            }
            return MakeWebRequest();
        }

        /// <summary>
        /// Writes the application type into the store before posting so that ProcessAction copies
        /// it along with the applicant fields.
        /// </summary>
        public override bool ProcessCreditApplication()
        {
            // The indexer replaces any "applicationtype" already present, so calling this a second
            // time on the same instance posts again.
            _properties["applicationtype"] = "AMFF";
            return ProcessAction("ApplyForLoan");
        }

        /// <summary>
        /// Posts the stored pairs under the GetApplicationStatus action without setting
        /// applicationtype. If ProcessCreditApplication already ran on this instance, its AMFF
        /// entry is still in the store and is sent too.
        /// </summary>
        public bool ProcessGetApplicationStatus()
        {
            return ProcessAction("GetApplicationStatus");
        }

        /// <summary>
        /// Adds the mapped form fields to _properties one by one with Add. Keys already present in
        /// _properties are not checked here, so this is meant to run on a store that does not yet
        /// hold those keys, before a process method is called.
        /// </summary>
        public void AddExternalPostParams(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // When creditAppFields is null, the result is an empty dictionary and the loop below
            // adds nothing.
            Dictionary<string, string> dictNonNullParams = GenerateNonNullPostParameters(creditAppFields);
            if (dictNonNullParams != null)
            {
                foreach (string sKey in dictNonNullParams.Keys)
                {
                    _properties.Add(sKey, dictNonNullParams[sKey]);
                }
            }
        }

        /// <summary>
        /// Translates each field id into one or more post keys with string values. Most ids use the
        /// generic add at the end of the loop. Ids that need reformatting, splitting or combining
        /// set bIsAutomatic to false and add their own entries. Ids with no case keep an empty key
        /// and are dropped. After the loop, spouse keys are pruned based on the resident state and
        /// the married and live-in answers.
        /// </summary>
        private Dictionary<string, string> GenerateNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            Dictionary<string, string> dictPostParameters = new Dictionary<string, string>();
            // These spouse key names are held in locals because they are both written in the
            // switch and removed in the pruning step after the loop, so one spelling serves both.
            string
                sMarried = "married",
                sSpouseCi_name = "spousename",
                sSpouseLivesAtResidence = "liveinspouse",
                sSpouseResidenceRent = "spouserentorownind",
                sSpouseResidenceAddress1 = "spouseresidence_address1",
                sSpouseResidenceAddress2 = "spouseresidence_address2",
                sSpouseResidenceCity = "spouseresidence_city",
                sSpouseResidenceState = "spouseresidence_state",
                sSpouseResidenceZip = "spouseresidence_zip"
                ;

            if (creditAppFields != null)
            {
                // The loop follows the dictionary's enumeration order. That order decides which id
                // wins when several ids map to one key, for example HOME_PHONE and PRIMARY_PHONE
                // both feeding ci_phone.
                foreach (CreditAppFieldId fieldId in creditAppFields.Keys)
                {
                    // Left empty by cases that add their own entries under fixed keys (DOB, CO_DOB
                    // and the ID number, state and expiry cases) and by any id without a case, so
                    // the generic add skips them.
                    string sKey = "";
                    object oValue = creditAppFields[fieldId].GetValue();
                    // True hands the id to the generic add after the switch, which uses
                    // oValue.ToString(). Cases that set it to false must add to dictPostParameters
                    // themselves, or the field is not posted.
                    bool bIsAutomatic = true;

                    switch (fieldId)
                    {
                        case CreditAppFieldId.FIRST_NAME:
                            sKey = "ci_firstname";
                            break;
                        case CreditAppFieldId.CO_FIRST_NAME:
                            sKey = "coappfirstname";
                            break;
                        case CreditAppFieldId.LAST_NAME:
                            sKey = "ci_lastname";
                            break;
                        case CreditAppFieldId.CO_LAST_NAME:
                            sKey = "coapplastname";
                            break;
                        case CreditAppFieldId.MIDDLE_INITIAL:
                            sKey = "ci_middlename";
                            break;
                        case CreditAppFieldId.CO_MIDDLE_INITIAL:
                            sKey = "coappmiddlename";
                            break;
                        case CreditAppFieldId.SUFFIX:
                            sKey = "ci_suffix";
                            break;
                        case CreditAppFieldId.CO_SUFFIX:
                            sKey = "cosuffix";
                            break;
                        case CreditAppFieldId.HOME_PHONE:
                            sKey = "ci_phone";
                            break;
                        case CreditAppFieldId.CO_HOME_PHONE:
                            sKey = "coapphomephone";
                            break;
                        case CreditAppFieldId.MOBILE_PHONE:
                            sKey = "ci_mobile";
                            break;
                        case CreditAppFieldId.CO_MOBILE_PHONE:
                            sKey = "coappmobilephone";
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                            sKey = "ci_companyphone";
                            break;
                        case CreditAppFieldId.CO_BUSINESS_PHONE:
                            sKey = "coappbusinessphone";
                            break;
                        // Another shared key: SECONDARY_PHONE below also shares ci_mobile with
                        // MOBILE_PHONE, and the generic add decides which value is kept.
                        case CreditAppFieldId.PRIMARY_PHONE:
                            sKey = "ci_phone";
                            break;
                        case CreditAppFieldId.CO_PRIMARY_PHONE:
                            sKey = "coapphomephone";
                            break;
                        case CreditAppFieldId.SECONDARY_PHONE:
                            sKey = "ci_mobile";
                            break;
                        case CreditAppFieldId.CO_SECONDARY_PHONE:
                            sKey = "coappmobilephone";
                            break;
                        case CreditAppFieldId.EMAIL:
                            sKey = "ci_email";
                            break;
                        case CreditAppFieldId.CO_EMAIL:
                            sKey = "coappemail";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_1:
                            sKey = "residence_address1";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ADDRESS_1:
                            sKey = "coappaddress1";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_2:
                            sKey = "residence_address2";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ADDRESS_2:
                            sKey = "coappaddress2";
                            break;
                        case CreditAppFieldId.RESIDENT_CITY:
                            sKey = "residence_city";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_CITY:
                            sKey = "coappcity";
                            break;
                        case CreditAppFieldId.RESIDENT_STATE:
                            sKey = "residence_state";
                            bIsAutomatic = false;
                            // Every state field goes through USStates.StateAbbr before it is
                            // added. It is added only if the key is absent, and a null value adds
                            // nothing. Because bIsAutomatic is false, an existing empty entry is
                            // not replaced here.
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.CO_RESIDENT_STATE:
                            sKey = "coappstate";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.RESIDENT_ZIP:
                            sKey = "residence_zip";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ZIP:
                            sKey = "coappzipcode";
                            break;
                        case CreditAppFieldId.MAILING_ADDRESS_1:
                            sKey = "mail_address1";
                            break;
                        case CreditAppFieldId.CO_MAILING_ADDRESS_1:
                            sKey = "coappmailaddress1";
                            break;
                        case CreditAppFieldId.MAILING_ADDRESS_2:
                            sKey = "mail_address2";
                            break;
                        case CreditAppFieldId.CO_MAILING_ADDRESS_2:
                            sKey = "coappmailaddress2";
                            break;
                        case CreditAppFieldId.MAILING_CITY:
                            sKey = "mail_city";
                            break;
                        case CreditAppFieldId.CO_MAILING_CITY:
                            sKey = "coappmailcity";
                            break;
                        case CreditAppFieldId.MAILING_STATE:
                            sKey = "mail_state";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.CO_MAILING_STATE:
                            sKey = "coappmailstate";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.MAILING_ZIP:
                            sKey = "mail_zip";
                            break;
                        case CreditAppFieldId.CO_MAILING_ZIP:
                            sKey = "coappmailzip";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_1:
                            sKey = "previous_address1";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ADDRESS_1:
                            sKey = "coapppreviousaddress1";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_2:
                            sKey = "previous_address2";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ADDRESS_2:
                            sKey = "coapppreviousaddress2";
                            break;
                        case CreditAppFieldId.PREVIOUS_CITY:
                            sKey = "previous_city";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_CITY:
                            sKey = "coapppreviouscity";
                            break;
                        case CreditAppFieldId.PREVIOUS_STATE:
                            sKey = "previous_state";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_STATE:
                            sKey = "coapppreviousstate";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.PREVIOUS_ZIP:
                            sKey = "previous_zip";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ZIP:
                            sKey = "coapppreviouszip";
                            break;
                        case CreditAppFieldId.MONTHLY_PAYMENT:
                            sKey = "monthlyhousingcost";
                            break;
                        case CreditAppFieldId.CO_MONTHLY_PAYMENT:
                            sKey = "coappmonsthlypayment";
                            break;
                        case CreditAppFieldId.RESIDENT_STATUS:
                            sKey = "rentorownind";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && oValue is CreditApplicationFields.ResidenceStatus)
                            {
                                CreditApplicationFields.ResidenceStatus status = (CreditApplicationFields.ResidenceStatus)oValue;
                                // RENT maps to R, OWN maps to O, and any other status maps to T. A
                                // null value, or a value of another type, adds no rentorownind
                                // entry.
                                oValue = (status == CreditApplicationFields.ResidenceStatus.RENT) ? "R" : ((status == CreditApplicationFields.ResidenceStatus.OWN) ? "O" : "T");
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_RESIDENT_STATUS:
                            // Unlike RESIDENT_STATUS, this id uses the generic add, so the value's
                            // ToString() is posted rather than an R/O/T code.
                            sKey = "coapprentorownind";
                            break;
                        case CreditAppFieldId.YEARS_AT_ADDRESS:
                            sKey = "yearsataddress";
                            break;
                        case CreditAppFieldId.CO_YEARS_AT_ADDRESS:
                            sKey = "coapptimeatresidence";
                            break;
                        case CreditAppFieldId.DOB:
                            bIsAutomatic = false;
                            // A DateTime is split into three unpadded numeric keys; for example,
                            // month 3 and day 7 are posted as "3" and "7" rather than "03" and
                            // "07". Each key is added only if absent, and a value that is not a
                            // DateTime adds nothing.
                            if (oValue != null && oValue is System.DateTime)
                            {
                                System.DateTime dobDate = (System.DateTime)oValue;

                                if (!dictPostParameters.ContainsKey("ci_dateofbirthyear"))
                                {
                                    dictPostParameters.Add("ci_dateofbirthyear", dobDate.Year.ToString());
                                }
                                if (!dictPostParameters.ContainsKey("ci_dateofbirthmonth"))
                                {
                                    dictPostParameters.Add("ci_dateofbirthmonth", dobDate.Month.ToString());
                                }
                                if (!dictPostParameters.ContainsKey("ci_dateofbirthday"))
                                {
                                    dictPostParameters.Add("ci_dateofbirthday", dobDate.Day.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_DOB:
                            bIsAutomatic = false;
                            // Same split as DOB, into the coappdateofbirth year, month and day
                            // keys.
                            if (oValue != null && oValue is System.DateTime)
                            {
                                System.DateTime dobDate = (System.DateTime)oValue;

                                if (!dictPostParameters.ContainsKey("coappdateofbirthyear"))
                                {
                                    dictPostParameters.Add("coappdateofbirthyear", dobDate.Year.ToString());
                                }
                                if (!dictPostParameters.ContainsKey("coappdateofbirthmonth"))
                                {
                                    dictPostParameters.Add("coappdateofbirthmonth", dobDate.Month.ToString());
                                }
                                if (!dictPostParameters.ContainsKey("coappdateofbirthday"))
                                {
                                    dictPostParameters.Add("coappdateofbirthday", dobDate.Day.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.SSN:
                            sKey = "ci_ssnum";
                            break;
                        case CreditAppFieldId.CO_SSN:
                            sKey = "coappssnum";
                            break;
                        // The type code itself goes out through the generic add as photoidtype.
                        // The ID number, state and expiry cases below read this same
                        // PRIMARY_ID_TYPE entry to choose their keys.
                        case CreditAppFieldId.PRIMARY_ID_TYPE:
                            sKey = "photoidtype";
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_TYPE:
                            sKey = "coappphotoidtype";
                            break;
                        case CreditAppFieldId.PRIMARY_ID_NUMBER:
                            // The number goes to ci_dlnum when the PRIMARY_ID_TYPE entry's
                            // ToString() is "D", and to photoidnumber otherwise. If the type is
                            // "D" but ci_dlnum already exists, the else branch adds photoidnumber
                            // instead. With no PRIMARY_ID_TYPE entry, or a null number, nothing is
                            // posted.
                            bIsAutomatic = false;
                            //primaryID=D is the drivers license
                            if(creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE))
                            {
                                var primaryIdType = creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE];
                                if (primaryIdType != null && oValue != null)
                                {
                                    if (primaryIdType.ToString() == "D" && !dictPostParameters.ContainsKey("ci_dlnum"))
                                    {
                                        dictPostParameters.Add("ci_dlnum", oValue.ToString());
                                    }
                                    else if (!dictPostParameters.ContainsKey("photoidnumber"))
                                    {
                                        dictPostParameters.Add("photoidnumber", oValue.ToString());
                                    }
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_NUMBER:
                            // Co-applicant counterpart: coappdlnum for a "D" type entry and
                            // coappphotoidnumber otherwise, gated on CO_PRIMARY_ID_TYPE being
                            // present.
                            bIsAutomatic = false;
                            //primaryID=D is the drivers license
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE))
                            {
                                var primaryIdType = creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE];
                                if (primaryIdType != null && oValue != null)
                                {
                                    if (primaryIdType.ToString() == "D" && !dictPostParameters.ContainsKey("coappdlnum"))
                                    {
                                        dictPostParameters.Add("coappdlnum", oValue.ToString());
                                    }
                                    else if (!dictPostParameters.ContainsKey("coappphotoidnumber"))
                                    {
                                        dictPostParameters.Add("coappphotoidnumber", oValue.ToString());
                                    }
                                }
                            }
                            break;
                        case CreditAppFieldId.PRIMARY_ID_STATE:
                            // Routed like the ID number, to ci_dlnumstate for a "D" type entry and
                            // to photoidstatecode otherwise. Either way the value passes through
                            // USStates.StateAbbr.
                            bIsAutomatic = false;
                            //primaryID=D is the drivers license
                            if (creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE))
                            {
                                var primaryIdType = creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE];
                                if (primaryIdType != null && oValue != null)
                                {
                                    if (primaryIdType.ToString() == "D" && !dictPostParameters.ContainsKey("ci_dlnumstate"))
                                    {
                                        dictPostParameters.Add("ci_dlnumstate", USStates.StateAbbr(oValue.ToString()));
                                    }
                                    else if (!dictPostParameters.ContainsKey("photoidstatecode"))
                                    {
                                        dictPostParameters.Add("photoidstatecode", USStates.StateAbbr(oValue.ToString()));
                                    }
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_STATE:
                            // Co-applicant counterpart, writing coappdlnumstate or
                            // coappphotoidtstatecode after USStates.StateAbbr.
                            bIsAutomatic = false;
                            //primaryID=D is the drivers license
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE))
                            {
                                var primaryIdType = creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE];
                                if (primaryIdType != null && oValue != null)
                                {
                                    if (primaryIdType.ToString() == "D" && !dictPostParameters.ContainsKey("coappdlnumstate"))
                                    {
                                        dictPostParameters.Add("coappdlnumstate", USStates.StateAbbr(oValue.ToString()));
                                    }
                                    else if (!dictPostParameters.ContainsKey("coappphotoidtstatecode"))
                                    {
                                        dictPostParameters.Add("coappphotoidtstatecode", USStates.StateAbbr(oValue.ToString()));
                                    }
                                }
                            }
                            break;
                        case CreditAppFieldId.PRIMARY_ID_EXP:
                            // This expiry must arrive as a string and is parsed with
                            // DateTime.TryParse in the current culture, whereas CO_PRIMARY_ID_EXP
                            // expects a DateTime. Text that does not parse adds nothing. The
                            // posted form is a two-digit month, a two-digit day and a four-digit
                            // year, with no separators.
                            bIsAutomatic = false;
                            if (creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE)
                                && creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE] != null
                                && oValue != null
                                && oValue is string)
                            {
                                System.DateTime idExpDate = System.DateTime.Now;
                                if (System.DateTime.TryParse(oValue.ToString(), out idExpDate)
                                    && !dictPostParameters.ContainsKey("photoidexpdate"))
                                {
                                    dictPostParameters.Add("photoidexpdate", idExpDate.ToString("MMddyyyy"));
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_EXP:
                            // A DateTime value is formatted MMddyyyy, the same as the applicant
                            // expiry. A string, or any other type, adds no coappphotoidexpdate
                            // entry.
                            bIsAutomatic = false;
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE)
                                && creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE] != null
                                && oValue != null
                                && oValue is System.DateTime)
                            {
                                System.DateTime idExpDate = (System.DateTime)oValue;
                                if (!dictPostParameters.ContainsKey("coappphotoidexpdate"))
                                {
                                    dictPostParameters.Add("coappphotoidexpdate", idExpDate.ToString("MMddyyyy"));
                                }
                            }
                            break;
                        case CreditAppFieldId.SECONDARY_ID:
                            sKey = "custom3";
                            bIsAutomatic = false;
                            // custom3 packs three values separated by single spaces: the ID text,
                            // the issuer's ToString() and the expiry as MMddyyyy. It is added only
                            // when ISSUER and SECONDARY_EXP are both present with non-null values
                            // and the expiry is a DateTime. ISSUER and SECONDARY_EXP have no cases
                            // of their own, so they are posted only inside this string.
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && creditAppFields.ContainsKey(CreditAppFieldId.ISSUER) && creditAppFields[CreditAppFieldId.ISSUER].GetValue() != null
                                && creditAppFields.ContainsKey(CreditAppFieldId.SECONDARY_EXP) && creditAppFields[CreditAppFieldId.SECONDARY_EXP].GetValue() != null)
                            {
                                object oSecDateExp = creditAppFields[CreditAppFieldId.SECONDARY_EXP].GetValue();
                                if (oSecDateExp is System.DateTime)
                                {
                                    System.DateTime dateSec = (System.DateTime)oSecDateExp;
                                    string sIssuer = creditAppFields[CreditAppFieldId.ISSUER].GetValue().ToString();
                                    dictPostParameters.Add(sKey, oValue.ToString() + " " + sIssuer + " " + dateSec.ToString("MMddyyyy"));
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_SECONDARY_ID:
                            sKey = "custom5";
                            bIsAutomatic = false;
                            // Co-applicant counterpart of custom3: the result goes to custom5,
                            // built from CO_ISSUER and CO_SECONDARY_EXP under the same presence
                            // and DateTime conditions.
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && creditAppFields.ContainsKey(CreditAppFieldId.CO_ISSUER) && creditAppFields[CreditAppFieldId.CO_ISSUER].GetValue() != null
                                && creditAppFields.ContainsKey(CreditAppFieldId.CO_SECONDARY_EXP) && creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].GetValue() != null)
                            {
                                object oSecDateExp = creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].GetValue();
                                if (oSecDateExp is System.DateTime)
                                {
                                    System.DateTime dateSec = (System.DateTime)oSecDateExp;
                                    string sIssuer = creditAppFields[CreditAppFieldId.CO_ISSUER].GetValue().ToString();
                                    dictPostParameters.Add(sKey, oValue.ToString() + " " + sIssuer + " " + dateSec.ToString("MMddyyyy"));
                                }
                            }
                            break;
                        case CreditAppFieldId.ANNUAL_GROSS_INCOME:
                            sKey = "yearlyincome";
                            bIsAutomatic = false;
                            // The annual figure is posted as given under yearlyincome. No monthly
                            // value is computed here; that happens only in the
                            // MONTHLY_GROSS_INCOME case when its own text is empty.
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_ANNUAL_GROSS_INCOME:
                            sKey = "coappyearlyincome";
                            break;
                        case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                            sKey = "monthlyincome";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                // Falls back to the annual figure only when the monthly text is
                                // empty and the annual value is boxed as an int. Integer division
                                // truncates, so 50000 gives 4166, and an annual value stored as a
                                // decimal or a string is not used. A null monthly value adds
                                // nothing, even when an annual value exists.
                                if (oValue != null && string.IsNullOrEmpty(oValue.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_GROSS_INCOME))
                                {
                                    object anc = creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].GetValue();
                                    if (anc != null && anc is int)
                                    {
                                        oValue = (int)anc / 12; //get the monthly from the annual                        
                                    }
                                }
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_MONTHLY_GROSS_INCOME:
                            sKey = "comonthlyincome";
                            // Same fallback as the applicant case. This id stays on the generic
                            // add, so an empty monthly text with no usable annual int is posted as
                            // an empty string, which a later value for comonthlyincome can still
                            // replace.
                            if (oValue != null && string.IsNullOrEmpty(oValue.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.CO_ANNUAL_GROSS_INCOME))
                            {
                                object anc = creditAppFields[CreditAppFieldId.CO_ANNUAL_GROSS_INCOME].GetValue();
                                if (anc != null && anc is int)
                                {
                                    oValue = (int)anc / 12; //get the monthly from the annual                        
                                }
                            }
                            break;
                        case CreditAppFieldId.PAY_CHECK_AMOUNT:
                            sKey = "paycheckamount";
                            break;
                        case CreditAppFieldId.CO_PAY_CHECK_AMOUNT:
                            sKey = "coappyearlyincome";
                            if (oValue != null && oValue is int)
                            {
                                oValue = ((int)oValue) * 12;
                            }
                            break;
                        case CreditAppFieldId.ASSOCIATE_ID:
                            sKey = "custom6";
                            break;
                        case CreditAppFieldId.ESTIMATED_PURCHASE:
                            sKey = "requestedcreditlimit";
                            break;
                        case CreditAppFieldId.EMPLOYER_PHONE:
                            sKey = "ci_companyphone";
                            break;
                        case CreditAppFieldId.EMPLOYER_PHONE_EXT:
                            sKey = "ci_companyphoneext";
                            break;
                        case CreditAppFieldId.ACCOUNT_TYPE:
                            sKey = "cktype";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && oValue is CreditApplicationFields.AccountType)
                            {
                                CreditApplicationFields.AccountType accountType = (CreditApplicationFields.AccountType)oValue;
                                dictPostParameters.Add(sKey, ((int)accountType).ToString());
                            }
                            break;
                        case CreditAppFieldId.ROUTING_NUMBER:
                            sKey = "routingnumber";
                            break;
                        case CreditAppFieldId.ACCOUNT_NUMBER:
                            sKey = "accountnumber";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_NUMBER:
                            sKey = "ccnum";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                            sKey = "expmon";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_EXP_YEAR:
                            sKey = "expyear";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_SWIPE_DATA:
                            sKey = "swipedata";
                            // Use the encrypted key when an EMV card reader is set
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CREDIT_CARD_READER_TYPE))
                            {
                                object readertype = creditAppFields[CreditAppFieldId.CREDIT_CARD_READER_TYPE].GetValue();
                                // The reader type must be boxed as a short greater than zero. An
                                // int, or any other type, keeps the plain swipedata key. The
                                // lookup depends only on the CREDIT_CARD_READER_TYPE entry being
                                // present, not on enumeration order.
                                if (readertype != null && readertype is short && (short)readertype > 0)
                                    sKey = "encryptedswipedata";
                            }
                            break;
                        case CreditAppFieldId.CREDIT_CARD_READER_TYPE:
                            // The reader type is also posted as its own field through the generic
                            // add, alongside the swipe data whose key it selects.
                            sKey = "encryptedreadertype";
                            break;
                        case CreditAppFieldId.CREDIT_CARD_CVV:
                            sKey = "CVV2";
                            break;
                        case CreditAppFieldId.BILLING_ZIP:
                            sKey = "ci_billzip";
                            break;
                        case CreditAppFieldId.PAY_FREQUENCY:
                            sKey = "payfrequency";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && oValue is string)
                            {
                                string sFrequency = (string)oValue;
                                // Exact, case-sensitive comparison against the PayFrequenciesText
                                // labels. Any other string, including a one-letter code already in
                                // the posted form, is posted unchanged.
                                oValue = (sFrequency == "Weekly") ? "W" :
                                    ((sFrequency == "Bi-Weekly") ? "B" :
                                    ((sFrequency == "Monthly") ? "M" :
                                    (sFrequency == TwiceMonthlyPayFrequency) ? "T" : sFrequency));
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                        case CreditAppFieldId.NEXT_PAYDAY:
                            sKey = "nextpayday";
                            // Expects a DateTime. Any other non-null type makes the cast throw
                            // InvalidCastException. In the format string, "/" is the culture's
                            // date separator, so the separator posted follows the current culture.
                            if (oValue != null)
                            {
                                oValue = ((System.DateTime)oValue).ToString("MM/dd/yyyy");
                            }
                            break;
                        case CreditAppFieldId.LAST_PAYDAY:
                            sKey = "lastpayday";
                            // Same DateTime precondition and culture-dependent separator as
                            // NEXT_PAYDAY.
                            if (oValue != null)
                            {
                                oValue = ((System.DateTime)oValue).ToString("MM/dd/yyyy");
                            }
                            break;
                        case CreditAppFieldId.INCOME_SOURCE:
                            sKey = "incomestatus";
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && oValue is string)
                            {
                                string sIncomeSource = (string)oValue;
                                // Unlike PAY_FREQUENCY, unmatched text is not passed through here.
                                // Anything other than the first four IncomeSourcesText labels is
                                // posted as T.
                                oValue = (sIncomeSource == "Full Time") ? "F" :
                                    ((sIncomeSource == "Part Time") ? "P" :
                                    ((sIncomeSource == "Self Employment") ? "S" :
                                    ((sIncomeSource == "SSI") ? "I" : "T")));
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                        case CreditAppFieldId.MARRIED:
                            sKey = sMarried;
                            // A bool becomes "1" or "0". Any other non-null type is posted through
                            // the generic add as its ToString() text.
                            if (oValue != null && oValue is bool)
                            {
                                oValue = ((bool)oValue) ? "1" : "0";
                            }
                            break;
                        case CreditAppFieldId.SPOUSE_NAME:
                            sKey = sSpouseCi_name;
                            break;
                        case CreditAppFieldId.SPOUSE_LIVE_IN:
                            sKey = sSpouseLivesAtResidence;
                            if (oValue != null && oValue is bool)
                            {
                                oValue = ((bool)oValue) ? "1" : "0";
                            }
                            break;
                        case CreditAppFieldId.SPOUSE_ADDRESS_1:
                            sKey = sSpouseResidenceAddress1;
                            break;
                        case CreditAppFieldId.SPOUSE_ADDRESS_2:
                            sKey = sSpouseResidenceAddress2;
                            break;
                        case CreditAppFieldId.SPOUSE_CITY:
                            sKey = sSpouseResidenceCity;
                            break;
                        case CreditAppFieldId.SPOUSE_STATE:
                            sKey = sSpouseResidenceState;
                            bIsAutomatic = false;
                            // The spouse state is normalised with USStates.StateAbbr like the
                            // other state fields. It may still be removed by the pruning step
                            // after the loop.
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                            {
                                dictPostParameters.Add(sKey, USStates.StateAbbr(oValue.ToString()));
                            }
                            break;
                        case CreditAppFieldId.SPOUSE_ZIP:
                            sKey = sSpouseResidenceZip;
                            break;
                        case CreditAppFieldId.SPOUSE_RESIDENT_STATUS:
                            sKey = sSpouseResidenceRent;
                            bIsAutomatic = false;
                            if (!dictPostParameters.ContainsKey(sKey) && oValue != null
                                && oValue is CreditApplicationFields.ResidenceStatus)
                            {
                                CreditApplicationFields.ResidenceStatus status = (CreditApplicationFields.ResidenceStatus)oValue;
                                // Uses the same R/O/T mapping as RESIDENT_STATUS, under the spouse
                                // rent-or-own key.
                                oValue = (status == CreditApplicationFields.ResidenceStatus.RENT) ? "R" : ((status == CreditApplicationFields.ResidenceStatus.OWN) ? "O" : "T");
                                dictPostParameters.Add(sKey, oValue.ToString());
                            }
                            break;
                    }
                    if (bIsAutomatic && !string.IsNullOrEmpty(sKey))
                    {
                        // The first non-null value seen for a key wins, and a null value never
                        // creates an entry.
                        if (!dictPostParameters.ContainsKey(sKey) && oValue != null)
                        {
                            dictPostParameters.Add(sKey, oValue.ToString());
                        }
                        else if (dictPostParameters.ContainsKey(sKey) && string.IsNullOrEmpty(dictPostParameters[sKey].ToString()) && oValue != null)
                        {
                            dictPostParameters[sKey] = oValue.ToString();
                        }
                    }
                }

                //get the state to determine if can send spouse info
                if (creditAppFields.ContainsKey(CreditAppFieldId.RESIDENT_STATE) && creditAppFields[CreditAppFieldId.RESIDENT_STATE].GetValue() is string)
                {
                    // Both sides go through USStates.StateAbbr, so the comparison is made on that
                    // method's output. Any state other than WI removes every spouse key, the
                    // married flag included.
                    if (USStates.StateAbbr((string)creditAppFields[CreditAppFieldId.RESIDENT_STATE].GetValue()) != USStates.StateAbbr("WI"))
                    {
                        dictPostParameters.Remove(sMarried);
                        dictPostParameters.Remove(sSpouseCi_name);
                        dictPostParameters.Remove(sSpouseLivesAtResidence);
                        dictPostParameters.Remove(sSpouseResidenceRent);
                        dictPostParameters.Remove(sSpouseResidenceAddress1);
                        dictPostParameters.Remove(sSpouseResidenceAddress2);
                        dictPostParameters.Remove(sSpouseResidenceCity);
                        dictPostParameters.Remove(sSpouseResidenceState);
                        dictPostParameters.Remove(sSpouseResidenceZip);
                    }
                    else if (creditAppFields.ContainsKey(CreditAppFieldId.MARRIED) && creditAppFields[CreditAppFieldId.MARRIED].GetValue() is bool)
                    {
                        if (!(bool)creditAppFields[CreditAppFieldId.MARRIED].GetValue())
                        {
                            dictPostParameters.Remove(sSpouseCi_name);
                            dictPostParameters.Remove(sSpouseLivesAtResidence);
                            dictPostParameters.Remove(sSpouseResidenceRent);
                            dictPostParameters.Remove(sSpouseResidenceAddress1);
                            dictPostParameters.Remove(sSpouseResidenceAddress2);
                            dictPostParameters.Remove(sSpouseResidenceCity);
                            dictPostParameters.Remove(sSpouseResidenceState);
                            dictPostParameters.Remove(sSpouseResidenceZip);
                        }
                        else if (creditAppFields.ContainsKey(CreditAppFieldId.SPOUSE_LIVE_IN) && creditAppFields[CreditAppFieldId.SPOUSE_LIVE_IN].GetValue() is bool
                            && (bool)creditAppFields[CreditAppFieldId.SPOUSE_LIVE_IN].GetValue())
                        {
                            dictPostParameters.Remove(sSpouseResidenceRent);
                            dictPostParameters.Remove(sSpouseResidenceAddress1);
                            dictPostParameters.Remove(sSpouseResidenceAddress2);
                            dictPostParameters.Remove(sSpouseResidenceCity);
                            dictPostParameters.Remove(sSpouseResidenceState);
                            dictPostParameters.Remove(sSpouseResidenceZip);
                        }
                    }
                }
            }

            // Keys are unique because every add above checks for an existing key first. The result
            // may be empty; AddExternalPostParams copies its pairs into _properties.
            return dictPostParameters;
        }
    }
}
