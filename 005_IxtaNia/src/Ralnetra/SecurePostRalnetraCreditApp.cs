/*
 * Builds and sends loan-application requests by keeping every applicant and co-applicant value as
 * a string in a keyed store inherited from the base class, reached through the indexer and
 * _properties. Property setters and the private Set helpers clean each value before storing it.
 * Depending on the setter, bad input is dropped, turned into an empty string, or leaves the key
 * absent. Parse maps loosely named input keys onto those setters. Each Process method then calls
 * InitPostParams, which copies every stored key into post parameters (reformatting SSNs and dates
 * on the way) before MakeWebRequest sends them. So fields must be set before a Process call, and
 * the action name passed to InitPostParams selects the remote operation.
 */
using System;
using System.Collections.Generic;

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Adds the Ralnetra-specific fields and request actions on top of SecurePostCreditApp, which
    /// supplies the indexer, _properties, AddPostParam and MakeWebRequest.
    /// </summary>
    internal class SecurePostRalnetraCreditApp : SecurePostCreditApp
    {
        #region constants

        /// <summary>
        /// The numeric values are positions in IncomeSourcesText, so members and array entries must
        /// stay in the same order (FullTime = 0 pairs with "Full-time job").
        /// </summary>
        public enum IncomeSources
        {
            FullTime = 0,
            PartTime = 1,
            SelfEmployed = 2,
            SocialSecurity = 3,
            Retirement = 4,
            Military = 5,
            LongTermDisability = 6,
            Alimony = 7
        }

        /// <summary>
        /// Values index PayFrequenciesText; SemiMonthly = 2 is also what YearlyIncome assigns.
        /// </summary>
        public enum PayFrequencies
        {
            Weekly = 0,
            BiWeekly = 1,
            SemiMonthly = 2,
            Monthly = 3
        }

        /// <summary>
        /// Each minimum scales the monthly 1,000: half for semi-monthly (500), 1000 × 12 / 26 ≈
        /// 461.5 kept as 461 for bi-weekly, 1000 × 12 / 52 ≈ 230.8 kept as 230 for weekly. Each
        /// Text constant must be edited together with its number.
        /// </summary>
        public const int MinMonthlyPay = 1000;
        public const String MinMonthlyPayText = "$1,000";
        public const int MinSemiMonthlyPay = 500;
        public const String MinSemiMonthlyPayText = "$500";
        public const int MinBiWeeklyPay = 461;
        public const String MinBiWeeklyPayText = "$461";
        public const int MinWeeklyPay = 230;
        public const String MinWeeklyPayText = "$230";

        /// <summary>
        /// The day windows overlap, for example 10–25 for semi-monthly and 9–23 for bi-weekly, so a
        /// 20-day gap alone fits more than one frequency.
        /// </summary>
        public const int MinDaysBetweenMonthlyPaycheck = 25;
        public const int MaxDaysBetweenMonthlyPaycheck = 39;
        public const int MinDaysBetweenSemiMonthlyPaycheck = 10;
        public const int MaxDaysBetweenSemiMonthlyPaycheck = 25;
        public const int MinDaysBetweenBiWeeklyPaycheck = 9;
        public const int MaxDaysBetweenBiWeeklyPaycheck = 23;
        public const int MinDaysBetweenWeeklyPaycheck = 4;
        public const int MaxDaysBetweenWeeklyPaycheck = 15;

        /// <summary>
        /// Array lengths also set the upper bound that SetNumericField accepts for the income and
        /// frequency setters, so adding an entry widens the valid range.
        /// </summary>
        public static readonly string[] IncomeSourcesText = { "Full-time job", "Part-time job", "Self-employed", "Social Security", "Retirement", "Military", "Long-term disability", "Alimony" };
        public static readonly string[] PayFrequenciesText = { "Weekly", "Every other week", "Twice a month", "Monthly" };

        #endregion constants

        /// <summary>
        /// Chains to the four-argument constructor with account, sub ID, PIN and URL read from
        /// QuataTra.Parameters.
        /// </summary>
        public SecurePostRalnetraCreditApp() : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        { }

        public SecurePostRalnetraCreditApp(String acctId, String subId, String merchantPin, String url) : base(acctId, subId, merchantPin, url)
        { }

        #region properties

        /// <summary>
        /// Only digits are kept, so formatted IDs such as "12-34" are stored as "1234".
        /// </summary>
        public String OrderId { get { return this["orderkeyid"]; } set { this["orderkeyid"] = Validation.DigitsOnly(value); } }
        public String TransactionId { get { return this["historykeyid"]; } set { this["historykeyid"] = Validation.DigitsOnly(value); } }
        public String MiddleName { get { return this["ci_middlename"]; } set { this["ci_middlename"] = Validation.EnforceLength(value, 16); } }
        /// <summary>
        /// Setting a licence number also marks the photo ID type as "D" on every assignment, even
        /// when the same number is assigned again.
        /// </summary>
        public String DLNum { get { return this["ci_dlnum"]; } set { this["ci_dlnum"] = Validation.EnforceLength(value, 32); this["photoidtype"] = "D"; } }
        /// <summary>
        /// Null, empty, or a value that trims to "-   -" leaves any earlier mobile number in place
        /// rather than clearing it.
        /// </summary>
        public String Mobile { get { return this["ci_mobile"]; } set { if (!String.IsNullOrEmpty(value) && (value.Trim() != "-   -")) this["ci_mobile"] = Validation.EnforceLength(value, 16); } }
        /// <summary>
        /// After stripping non-digits the number must be exactly nine digits; "123-456-789" becomes
        /// "123456789", while eight or ten digits store an empty string instead of removing the
        /// key.
        /// </summary>
        public String RoutingNumber { get { return this["ckaba"]; } set { value = Validation.DigitsOnly(value); if ((value != null) && (value.Length == 9)) { this["ckaba"] = value; } else { this["ckaba"] = String.Empty; } } }
        /// <summary>
        /// Digits-only account numbers longer than 18 characters are replaced by an empty string.
        /// </summary>
        public String AccountNumber { get { return this["ckacct"]; } set { value = Validation.DigitsOnly(value); if ((value != null) && (value.Length <= 18)) { this["ckacct"] = value; } else { this["ckacct"] = String.Empty; } } }

        public String PaycheckAmount { get { return this["paycheckamount"]; } set { SetDecimalField("paycheckamount", value, true); } }
        public String MonthlyIncome { get { return this["monthlyincome"]; } set { SetDecimalField("monthlyincome", value, true); } }
        /// <summary>
        /// Set-only: a positive yearly figure is turned into a semi-monthly paycheck by dividing by
        /// 24. For example, "48000" becomes PaycheckAmount "2000.00" and PayFrequency 2. This
        /// overwrites any paycheck amount or frequency set earlier. Zero, negative or unparsable
        /// input changes nothing.
        /// </summary>
        public String YearlyIncome
        {
            set
            {
                if (!String.IsNullOrEmpty(value))
                {
                    decimal yearlyIncome;
                    yearlyIncome = 0m;
                    if (decimal.TryParse(value, out yearlyIncome) && (yearlyIncome > 0m))
                    {
                        yearlyIncome = yearlyIncome / 24;
                        PaycheckAmount = yearlyIncome.ToString("0.00");
                        PayFrequency = (int)PayFrequencies.SemiMonthly;
                    }
                }
            }
        }
        /// <summary>
        /// The getter runs AsInt on the stored text; out-of-range assignments remove the key, so
        /// check HasIncomeSource before reading IncomeSourceText.
        /// </summary>
        public Int32 IncomeSource { get { return AsInt(this["incometype"]); } set { SetNumericField("incometype", value, 0, SecurePostRalnetraCreditApp.IncomeSourcesText.Length - 1); } }
        public bool HasIncomeSource { get { return !String.IsNullOrEmpty(this["incometype"]); } }
        /// <summary>
        /// Indexes the array directly, so it depends on IncomeSource holding 0–7.
        /// </summary>
        public String IncomeSourceText { get { return SecurePostRalnetraCreditApp.IncomeSourcesText[IncomeSource]; } }

        public String EmployerName { get { return this["employername"]; } set { this["employername"] = Validation.EnforceLength(value, 64); } }
        public String HireDate { get { return this["hiredate"]; } set { SetDateField("hiredate", value); } }
        /// <summary>
        /// Assigning 4 or -1 falls outside 0..3 and removes "payfrequency", making HasPayFrequency
        /// false.
        /// </summary>
        public Int32 PayFrequency { get { return AsInt(this["payfrequency"]); } set { SetNumericField("payfrequency", value, 0, SecurePostRalnetraCreditApp.PayFrequenciesText.Length - 1); } }
        public bool HasPayFrequency { get { return !String.IsNullOrEmpty(this["payfrequency"]); } }
        public String PayFrequencyText { get { return SecurePostRalnetraCreditApp.PayFrequenciesText[PayFrequency]; } }

        /// <summary>
        /// "0" means direct deposit and "1" means not; when the key is absent the getter reports
        /// false.
        /// </summary>
        public bool DirectDeposit { get { return (this["paymethod"] == "0"); } set { this["paymethod"] = (value ? "0" : "1"); } }
        /// <summary>
        /// Dates go through ParseDate; text it rejects removes the key, so a bad value clears an
        /// earlier good one.
        /// </summary>
        public String LastPaydate { get { return this["lastpayday"]; } set { SetDateField("lastpayday", value); } }
        public String NextPaydate { get { return this["nextpayday"]; } set { SetDateField("nextpayday", value); } }

        public String ReferenceName { get { return this["referencename"]; } set { this["referencename"] = Validation.EnforceLength(value, 50); } }
        public String ReferencePhone { get { return this["referencephone"]; } set { this["referencephone"] = Validation.EnforceLength(value, 12); } }
        public String SecondReferenceName { get { return this["secondreferencename"]; } set { this["secondreferencename"] = Validation.EnforceLength(value, 50); } }
        public String SecondReferencePhone { get { return this["secondreferencephone"]; } set { this["secondreferencephone"] = Validation.EnforceLength(value, 12); } }

        /// <summary>
        /// A plain property outside the keyed store, so the InitPostParams loop never posts it.
        /// </summary>
        public bool CoApplicant { get; set; }
        public String CoAppFirstName { get { return this["coappfirstname"]; } set { this["coappfirstname"] = Validation.EnforceLength(value, 32); } }
        public String CoAppMiddleName { get { return this["coappmiddlename"]; } set { this["coappmiddlename"] = Validation.EnforceLength(value, 32); } }
        public String CoAppLastName { get { return this["coapplastname"]; } set { this["coapplastname"] = Validation.EnforceLength(value, 32); } }
        public String CoAppAddress1 { get { return this["coappaddress1"]; } set { this["coappaddress1"] = Validation.EnforceLength(value, 64); } }
        public String CoAppAddress2 { get { return this["coappaddress2"]; } set { this["coappaddress2"] = Validation.EnforceLength(value, 64); } }
        public String CoAppCity { get { return this["coappcity"]; } set { this["coappcity"] = Validation.EnforceLength(value, 32); } }
        public String CoAppState { get { return this["coappstate"]; } set { this["coappstate"] = Validation.EnforceLength(value, 32); } }
        public String CoAppZip { get { return this["coappzipcode"]; } set { this["coappzipcode"] = Validation.EnforceLength(value, 16); } }
        public String CoAppPhone { get { return this["coapphomephone"]; } set { this["coapphomephone"] = Validation.EnforceLength(value, 16); } }
        public String CoAppMobile { get { return this["coappmobilephone"]; } set { this["coappmobilephone"] = Validation.EnforceLength(value, 16); } }
        public String CoAppEmail { get { return this["coappemail"]; } set { SetEmailField("coappemail", value); } }
        public String CoAppSSNum { get { return this["coappssnum"]; } set { SetSSNField("coappssnum", value); } }
        /// <summary>
        /// Writes year, month and day as unpadded numbers, so month 3 is stored as "3", not "03".
        /// </summary>
        public DateTime CoAppDOB { get { return GetDOB(this["coappdateofbirthyear"], this["coappdateofbirthmonth"], this["coappdateofbirthday"]); } set { this["coappdateofbirthyear"] = value.Year.ToString(); this["coappdateofbirthmonth"] = value.Month.ToString(); this["coappdateofbirthday"] = value.Day.ToString(); } }
        public String CoAppDOBString { get { return GetDOBString(CoAppDOB); } }
        public String CoAppDLNum { get { return this["coappdlnum"]; } set { this["coappdlnum"] = Validation.EnforceLength(value, 32); this["coappidtype"] = "D"; } }
        public String CoAppDLNumState { get { return this["coappphotoidstatecode"]; } set { this["coappphotoidstatecode"] = Validation.EnforceLength(value, 2); } }

        public String CoAppPaycheckAmount { get { return this["coapppaycheckamount"]; } set { SetDecimalField("coapppaycheckamount", value, true); } }
        public Int32 CoAppIncomeSource { get { return AsInt(this["coappincometype"]); } set { SetNumericField("coappincometype", value, 0, SecurePostRalnetraCreditApp.IncomeSourcesText.Length - 1); } }
        public bool CoAppHasIncomeSource { get { return !String.IsNullOrEmpty(this["coappincometype"]); } }
        public String CoAppIncomeSourceText { get { return SecurePostRalnetraCreditApp.IncomeSourcesText[CoAppIncomeSource]; } }

        public String CoAppEmployerName { get { return this["coappemployername"]; } set { this["coappemployername"] = Validation.EnforceLength(value, 64); } }
        public String CoAppCompanyPhone { get { return this["coappbusinessphone"]; } set { this["coappbusinessphone"] = Validation.EnforceLength(value, 16); } }
        public String CoAppHireDate { get { return this["coapphiredate"]; } set { SetDateField("coapphiredate", value); } }
        public Int32 CoAppPayFrequency { get { return AsInt(this["coapppayfrequency"]); } set { SetNumericField("coapppayfrequency", value, 0, SecurePostRalnetraCreditApp.PayFrequenciesText.Length - 1); } }
        public bool CoAppHasPayFrequency { get { return !String.IsNullOrEmpty(this["coapppayfrequency"]); } }
        public String CoAppPayFrequencyText { get { return SecurePostRalnetraCreditApp.PayFrequenciesText[CoAppPayFrequency]; } }

        public bool CoAppDirectDeposit { get { return (this["coapppaymethod"] == "0"); } set { this["coapppaymethod"] = (value ? "0" : "1"); } }
        public String CoAppLastPaydate { get { return this["coapplastpayday"]; } set { SetDateField("coapplastpayday", value); } }
        public String CoAppNextPaydate { get { return this["coappnextpayday"]; } set { SetDateField("coappnextpayday", value); } }

        /// <summary>
        /// The associate number travels in the generic "custom6" slot.
        /// </summary>
        public String AssociateNumber { get { return this["custom6"]; } set { this["custom6"] = Validation.EnforceLength(value, 64); } }
        public String AltPhone { get { return this["alt_phone"]; } set { this["alt_phone"] = Validation.EnforceLength(value, 16); } }
        public String AltPhoneOwner { get { return this["alt_phone_owner"]; } set { this["alt_phone_owner"] = Validation.EnforceLength(value, 64); } }

        #endregion properties

        #region static methods

        /// <summary>
        /// A positive amount is reformatted with grouping, so "2500" gives "$2,500.00". Empty,
        /// zero, negative or unparsable text is returned unchanged.
        /// </summary>
        public static String FormatCreditLimit(String creditLimitValue)
        {
            decimal creditLimit;
            creditLimit = 0m;
            if (!String.IsNullOrEmpty(creditLimitValue) && decimal.TryParse(creditLimitValue, out creditLimit) && (creditLimit > 0m))
            {
                return ("$" + creditLimit.ToString("#,##0.00"));
            }
            return creditLimitValue;
        }
        /// <summary>
        /// Returns the date as yyyy-MM-dd, or null when DateTime.TryParse cannot read the input.
        /// </summary>
        public static String FormatApiDate(String shortDate)
        {
            DateTime date;
            if (DateTime.TryParse(shortDate, out date))
            {
                return date.ToString("yyyy-MM-dd");
            }
            return null;
        }
        /// <summary>
        /// Normalises loose date text to MM/dd/yyyy, returning null for null, unparsable text or
        /// text with neither '-' nor '/'.
        /// </summary>
        public static String ParseDate(String value)
        {
            String formattedDate;
            formattedDate = null;

            if (!(value is null))
            {
                if ((value.Contains("-") || value.Contains("/")))
                {
                    // A short value with a single dash, such as "7-25", becomes "7-1-25" so
                    // TryParse sees three parts and reads it as the first day of that month.
                    if (value.Contains("-") && (value.IndexOf('-') == value.LastIndexOf('-')) && value.Length <= 5)
                    {
                        value = value.Replace("-", "-1-");
                    }
                    DateTime parsedDate;
                    if (DateTime.TryParse(value, out parsedDate))
                    {
                        formattedDate = parsedDate.ToString("MM/dd/yyyy");
                    }
                }
            }

            return formattedDate;
        }

        #endregion static methods

        #region overridden methods

        /// <summary>
        /// Walks every input key and routes non-empty values through the same setters used
        /// directly, so all their validation still applies.
        /// </summary>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(String initParams)
        {
            GenericParameters parms = new GenericParameters(initParams);
            foreach (String key in parms.Keys)
            {
                String value = parms[key];
                // Empty values are skipped, so blank inputs never clear fields that are already
                // set.
                if (String.IsNullOrEmpty(value))
                {
                    continue;
                }
                // Several aliases feed one property (e.g. "address" and "address1"); when both
                // appear, whichever key is enumerated last wins. Unknown keys are ignored.
                switch (key)
                {
                    case "firstname": FirstName = value; break;
                    case "middlename": MiddleName = value; break;
                    case "lastname": LastName = value; break;
                    case "address": case "address1": Address1 = value; break;
                    case "address2": Address2 = value; break;
                    case "city": City = value; break;
                    case "state": State = value; break;
                    case "zip": Zip = value; break;
                    case "phone": case "homephone": Phone = value; break;
                    case "mobile": case "mobilephone": Mobile = value; break;
                    case "email": Email = value; break;
                    case "ssn": SSNum = value; break;
                    case "dob": DOB = AsDateTime(value); break;
                    case "dlnum": DLNum = value; break;
                    case "dlstate": DLNumState = value; break;
                    case "routing": case "routingnum": case "routingnumber": RoutingNumber = value; break;
                    case "accountnumber": AccountNumber = value; break;
                    case "paycheckamount": PaycheckAmount = value; break;
                    case "yearlyincome": YearlyIncome = value; break;
                    case "incomesource": IncomeSource = AsInt(value); break;
                    case "employer": case "employername": EmployerName = value; break;
                    case "businessphone": case "companyphone": case "workphone": CompanyPhone = value; break;
                    case "hiredate": HireDate = value; break;
                    case "payfrequency": PayFrequency = AsInt(value); break;
                    case "directdeposit": DirectDeposit = AsBool(value); break;
                    case "lastpayday": case "lastpaydate": LastPaydate = value; break;
                    case "nextpayday": case "nextpaydate": NextPaydate = value; break;
                    case "referencename": ReferenceName = value; break;
                    case "referencephone": ReferencePhone = value; break;
                    case "secondreferencename": SecondReferenceName = value; break;
                    case "secondreferencephone": SecondReferencePhone = value; break;
                    case "coapplicant": CoApplicant = AsBool(value); break;
                    case "coappfirstname": CoAppFirstName = value; break;
                    case "coappmiddlename": CoAppMiddleName = value; break;
                    case "coapplastname": CoAppLastName = value; break;
                    case "coappaddress": case "coappaddress1": CoAppAddress1 = value; break;
                    case "coappaddress2": CoAppAddress2 = value; break;
                    case "coappcity": CoAppCity = value; break;
                    case "coappstate": CoAppState = value; break;
                    case "coappzip": CoAppZip = value; break;
                    case "coappphone": case "coapphomephone": CoAppPhone = value; break;
                    case "coappmobile": case "coappmobilephone": CoAppMobile = value; break;
                    case "coappemail": CoAppEmail = value; break;
                    case "coappssn": CoAppSSNum = value; break;
                    case "coappdob": CoAppDOB = AsDateTime(value); break;
                    case "coappdlnum": CoAppDLNum = value; break;
                    case "coappdlstate": CoAppDLNumState = value; break;
                    case "coapppaycheckamount": CoAppPaycheckAmount = value; break;
                    case "coappincomesource": CoAppIncomeSource = AsInt(value); break;
                    case "coappemployer": case "coappemployername": CoAppEmployerName = value; break;
                    case "coappbusinessphone": case "coappcompanyphone": case "coappworkphone": CoAppCompanyPhone = value; break;
                    case "coapphiredate": CoAppHireDate = value; break;
                    case "coapppayfrequency": CoAppPayFrequency = AsInt(value); break;
                    case "coappdirectdeposit": CoAppDirectDeposit = AsBool(value); break;
                    case "coapplastpaydate": CoAppLastPaydate = value; break;
                    case "coappnextpaydate": CoAppNextPaydate = value; break;
                    // "tokenize" can only switch Tokenize on because it is OR-ed in, while
                    // "tokenizecreditapp" assigns it outright and can switch it off.
                    case "tokenize": Tokenize |= AsBool(value); break;
                    case "tokenizecreditapp": Tokenize = AsBool(value); break;
                }
            }
        }

        #endregion overridden methods

        #region helper methods

        /// <summary>
        /// Stores the parsed date or removes the key when parsing fails, so the store never holds
        /// an unparsed date string.
        /// </summary>
        void SetDateField(String key, String inputDate)
        {
            String parsedDate = ParseDate(inputDate);
            if (String.IsNullOrEmpty(parsedDate))
            {
                _properties.Remove(key);
            }
            else
            {
                this[key] = parsedDate;
            }
        }
        /// <summary>
        /// Inclusive range check; an out-of-range value removes the key rather than storing it,
        /// which is what the Has… properties detect.
        /// </summary>
        void SetNumericField(String key, int value, int min, int max)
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

        #endregion helper methods

        /// <summary>
        /// Clears LastError first so a failure from an earlier request is not reported for this
        /// one, then lets the base prepare the action before the stored fields are copied.
        /// </summary>
        protected override void InitPostParams(String action)
        {
            LastError = String.Empty;

            base.InitPostParams(action);

            foreach (KeyValuePair<String, String> item in _properties)
            {
                String field = item.Value;

                // SSN and dates require a specific format for Ralnetra
                if (((item.Key == "ci_ssnum") || (item.Key == "coappssnum")))
                {
                    // Only nine-character values are reformatted, e.g. "123456789" becomes
                    // "123-45-6789"; any other length is posted as stored.
                    if (!String.IsNullOrEmpty(field) && (field.Length == 9))
                    {
                        field = String.Format("{0}-{1}-{2}", field.Substring(0, 3), field.Substring(3, 2), field.Substring(5));
                    }
                }
                else if (((item.Key == "hiredate") || (item.Key == "lastpayday") || (item.Key == "nextpayday") || (item.Key == "coapphiredate") || (item.Key == "coapplastpayday") || (item.Key == "coappnextpayday")))
                {
                    // Stored dates are MM/dd/yyyy from ParseDate and are re-read here to post as
                    // yyyy-MM-dd. DateTime.Parse throws on text it cannot read, so these keys
                    // should only be filled through SetDateField.
                    if (!String.IsNullOrEmpty(field))
                    {
                        field = DateTime.Parse(field).ToString("yyyy-MM-dd");
                    }
                }

                // Every stored key is posted, including ones this class leaves empty, such as a
                // rejected routing number.
                AddPostParam(item.Key, field);
            }
        }
        /// <summary>
        /// Sends the application under "ApplyForLoan"; the application type is added after
        /// InitPostParams so it rides in the same request. Returns MakeWebRequest's result.
        /// </summary>
        public override bool ProcessCreditApplication()
        {
            InitPostParams("ApplyForLoan");
            AddPostParam("applicationtype", "ACMA");
            return (MakeWebRequest());
        }
        /// <summary>
        /// Queries status using whatever identifiers are already stored, for example OrderId and
        /// TransactionId.
        /// </summary>
        public bool ProcessGetApplicationStatus()
        {
            InitPostParams("GetApplicationStatus");
            return (MakeWebRequest());
        }
        /// <summary>
        /// Same status query with "invoicedata" set to "1" added after the stored fields.
        /// </summary>
        public bool ProcessGetApplicationStatusWithInvoice()
        {
            InitPostParams("GetApplicationStatus");
            AddPostParam("invoicedata", "1");
            return (MakeWebRequest());
        }
    }
}
