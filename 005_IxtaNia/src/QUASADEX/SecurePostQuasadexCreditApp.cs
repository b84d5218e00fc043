/*
 * Collects credit application fields, normalises them, and sends them as a web request through the
 * SecurePostCreditApp base. Values reach the shared _properties store in three ways: the typed
 * property setters, the obsolete Parse method that routes loose key aliases onto those setters,
 * and AddExternalPostParams, which turns a CreditAppFieldId dictionary into post keys.
 * ProcessCreditApplication, ProcessGetApplicationStatus and ProcessSubmitApplication all run
 * through ProcessAction. ProcessAction copies every stored field into post parameters, reformats
 * the SSN and photo ID expiry on the way, and makes the request. Set the fields before calling a
 * Process method, because ProcessAction reads _properties at the moment it runs.
 */
using IxtaNia.CreditFacility;
using System;
using System.Collections.Generic;
using IxtaNia.CreditFacility.CreditApplicationFields;

namespace IxtaNia.QUASADEX
{
    /// <summary>
    /// Holds no fields of its own. Each property reads and writes through the base indexer, and
    /// ProcessAction posts whatever _properties contains when it is called.
    /// </summary>
    class SecurePostQuasadexCreditApp : SecurePostCreditApp
    {
        /// <summary>
        /// Uses the credentials and URL held in QuataTra.Parameters.
        /// </summary>
        public SecurePostQuasadexCreditApp()
            : this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        {
        }

        /// <summary>
        /// Passes all four values to the base constructor unchanged and in the same order. The
        /// parameterless constructor reaches the base through this overload.
        /// </summary>
        public SecurePostQuasadexCreditApp(string acctId, string subId, string merchantPin, string url) : base(acctId, subId, merchantPin, url)
        {
        }

        public string Amount
        {
            get => this["amount"];
            // Leaves parsing and formatting of the amount to the base SetDecimalField with the
            // flag set to true. MonthlyIncome uses the same call, so both amounts are stored the
            // same way.
            set => SetDecimalField("amount", value, true);
        }

        public string EmployerName
        {
            get => this["employername"];
            // Passes the value with a limit of 64 to Validation.EnforceLength. The other text
            // setters follow the same pattern with their own limits: 16 for Mobile, 10 for the
            // odometer, 32 for the photo ID number, 2 for its state and 8 for the associate id.
            set => this["employername"] = Validation.EnforceLength(value, 64);
        }

        public string LookOrder
        {
            get => this["lookorder"];
            // Only the exact string "2" is kept. Every other input, including null, empty or " 2",
            // is stored as "1", so the field only ever holds one of these two values.
            set => this["lookorder"] = (value == "2") ? "2" : "1";
        }

        public string Mobile
        {
            // Uses the ci_mobile key. GenerateNonNullPostParameters sends the MOBILE_PHONE and
            // SECONDARY_PHONE fields under that same key.
            get => this["ci_mobile"];
            set => this["ci_mobile"] = Validation.EnforceLength(value, 16);
        }

        public string MonthlyIncome
        {
            get => this["monthlyincome"];
            set => SetDecimalField("monthlyincome", value, true);
        }

        /// <summary>
        /// This property has no getter and never stores the yearly figure. It divides the value by
        /// twelve and writes the result through the MonthlyIncome setter instead.
        /// </summary>
        public string YearlyIncome
        {
            set
            {
                if (!string.IsNullOrEmpty(value))
                {
                    decimal monthly = 0;
                    // Null, empty, unparseable, zero or negative input leaves MonthlyIncome as it
                    // was. For example, "60000" becomes 5000 and is written as "5000.00", and
                    // "50000" becomes 4166.666… and is written as "4166.67".
                    if (decimal.TryParse(value, out monthly) && monthly > 0)
                    {
                        monthly = monthly / 12;
                        MonthlyIncome = monthly.ToString("0.00");
                    }
                }
            }
        }

        public string OrderId
        {
            get => this["orderkeyid"];
            // Validation.DigitsOnly filters the value before it is stored. TransactionId uses the
            // same filter for the historykeyid key.
            set => this["orderkeyid"] = Validation.DigitsOnly(value);
        }

        public string OdometerReading
        {
            get => this["odometerreading"];
            set => this["odometerreading"] = Validation.EnforceLength(value, 10);
        }

        public string PhotoIDNumber
        {
            get => this["photoidnumber"];
            set => this["photoidnumber"] = Validation.EnforceLength(value, 32);
        }

        public string PhotoIDExpDate
        {
            get => this["photoidexpdate"];
            set
            {
                // A value with neither '-' nor '/' in it, including null and empty, removes the
                // key from _properties instead of storing anything.
                if (value != null && (value.Contains("-") || value.Contains("/")))
                {
                    // A month-year value with a single dash and no more than five characters gets
                    // a middle part added. For example, "12-25" becomes "12-1-25", so
                    // DateTime.TryParse receives three date parts.
                    if (value.Contains("-") && (value.IndexOf('-') == value.LastIndexOf('-')) && (value.Length <= 5))
                    {
                        value = value.Replace("-", "-1-");
                    }
                    DateTime date;
                    // If parsing fails, the previously stored value stays in place. So a new value
                    // that contains '-' or '/' can replace the old one but can never clear it.
                    if (DateTime.TryParse(value, out date))
                    {
                        // Stores the date in the current culture's short date form. ProcessAction
                        // parses it back with the same culture and sends it as yyyy-MM-dd.
                        this["photoidexpdate"] = date.ToShortDateString();
                    }
                }
                else
                {
                    _properties.Remove("photoidexpdate");
                }
            }
        }

        public string PhotoIDState
        {
            get => this["photoidstatecode"];
            set => this["photoidstatecode"] = Validation.EnforceLength(value, 2);
        }

        public string AssociateId
        {
            // Stored under custom6, the same key that GenerateNonNullPostParameters uses for
            // CreditAppFieldId.ASSOCIATE_ID.
            get => this["custom6"];
            set => this["custom6"] = Validation.EnforceLength(value, 8);
        }

        public string TransactionId
        {
            get => this["historykeyid"];
            set => this["historykeyid"] = Validation.DigitsOnly(value);
        }

        public string VehicleIdNumber
        {
            get => this["vehicleidnumber"];
            set => this["vehicleidnumber"] = Validation.EnforceLength(value, 64);
        }

        public string VehicleYear
        {
            get => this["vehicleyear"];
            set
            {
                int year = 0;
                // Only an integer from 1000 to 9999 is stored, written back from the parsed int.
                // For example, " 2015" is stored as "2015". "0215" parses to 215 and is rejected,
                // and a rejected value leaves any earlier year unchanged.
                if (!string.IsNullOrEmpty(value) && int.TryParse(value, out year) && ((year >= 1000) && (year <= 9999)))
                {
                    this["vehicleyear"] = year.ToString();
                }
            }
        }

        public string VehicleMake
        {
            get => this["vehiclemake"];
            set => this["vehiclemake"] = Validation.EnforceLength(value, 64);
        }

        public string VehicleModel
        {
            get => this["vehiclemodel"];
            set => this["vehiclemodel"] = Validation.EnforceLength(value, 64);
        }

        /// <summary>
        /// Returns the input unchanged when it is null, empty, unparseable, zero or negative.
        /// Otherwise it adds a dollar sign, digit grouping and two decimals; for example, "1500"
        /// becomes "$1,500.00" under a culture with comma grouping and a period decimal point. The
        /// method is static and touches no instance state.
        /// </summary>
        public static string FormatCreditLimit(string creditLimitValue)
        {
            decimal creditLimit = 0.0M;
            if (!string.IsNullOrEmpty(creditLimitValue) && decimal.TryParse(creditLimitValue, out creditLimit) && (creditLimit > 0))
            {
                return "$" + creditLimit.ToString("#,##0.00");
            }
            return creditLimitValue;
        }

        /// <summary>
        /// Splits initParams into pairs with GenericParameters and skips any pair whose value is
        /// empty. Each recognised key is sent to the matching property setter, and several aliases
        /// share one case, so the setters' checks still apply. Keys not listed in the switch are
        /// ignored.
        /// </summary>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
        public override void Parse(string initParams)
        {
            GenericParameters dict = new GenericParameters(initParams);
            foreach (string key in dict.Keys)
            {
                string val = dict[key];
                if (!string.IsNullOrEmpty(val))
                {
                    switch (key)
                    {
                        case "firstname":
                            this.FirstName = val;
                            break;
                        case "lastname":
                            this.LastName = val;
                            break;
                        case "ssn":
                            this.SSNum = val;
                            break;
                        case "dob":
                            // DOB receives the value after conversion by the base AsDateTime
                            // rather than the raw string.
                            this.DOB = AsDateTime(val);
                            break;
                        case "address":
                        case "address1":
                            this.Address1 = val;
                            break;
                        case "address2":
                            this.Address2 = val;
                            break;
                        case "city":
                            this.City = val;
                            break;
                        case "state":
                            this.State = val;
                            break;
                        case "zip":
                            this.Zip = val;
                            break;
                        case "phone":
                        case "homephone":
                            this.Phone = val;
                            break;
                        case "mobile":
                        case "mobilephone":
                            this.Mobile = val;
                            break;
                        case "businessphone":
                        case "companyphone":
                        case "workphone":
                            // All three phone aliases write the same CompanyPhone property, so
                            // when several appear, the one enumerated last wins.
                            CompanyPhone = val;
                            break;
                        case "email":
                            this.Email = val;
                            break;
                        case "employer":
                        case "employername":
                            this.EmployerName = val;
                            break;
                        case "income":
                        case "monthlyincome":
                            this.MonthlyIncome = val;
                            break;
                        case "yearlyincome":
                            this.YearlyIncome = val;
                            break;
                        case "dlnum":
                        case "photoid":
                        case "photoidnum":
                            this.PhotoIDNumber = val;
                            break;
                        case "dlstate":
                        case "photoidstate":
                            this.PhotoIDState = val;
                            break;
                        case "dlexp":
                        case "photoidexp":
                            this.PhotoIDExpDate = val;
                            break;
                        case "vehicleyear":
                            this.VehicleYear = val;
                            break;
                        case "vehiclemake":
                            this.VehicleMake = val;
                            break;
                        case "vehiclemodel":
                            this.VehicleModel = val;
                            break;
                        case "vin":
                        case "vehicleidnumber":
                            this.VehicleIdNumber = val;
                            break;
                        case "odometer":
                        case "odometerreading":
                            this.OdometerReading = val;
                            break;
                        case "amount":
                            this.Amount = val;
                            break;
                        case "associateid":
                        case "salesrep":
                            this.AssociateId = val;
                            break;
                        case "tokenize":
                            // "tokenize" can only turn Tokenize on, because it ORs the value in.
                            // "tokenizecreditapp" assigns Tokenize outright, so when both keys
                            // appear, the result depends on which one the enumeration reaches
                            // last.
                            this.Tokenize |= AsBool(val);
                            break;
                        case "tokenizecreditapp":
                            this.Tokenize = AsBool(val);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The shared path behind every Process method. It resets the error, starts the post
        /// parameters for the action name, copies each stored field, and sends the request.
        /// </summary>
        private bool ProcessAction(string action)
        {
            // LastError is reset at the start of every action, before any parameters are built.
            this.LastError = string.Empty;
            // InitPostParams runs with the action name before any AddPostParam call, so the fields
            // are added after the action has been set up.
            InitPostParams(action);
            foreach (KeyValuePair<string, string> pair in _properties)
            {
                string val = pair.Value;
                // Only an SSN of exactly nine characters is reformatted. For example, "123456789"
                // is sent as "123-45-6789", and values of any other length are sent as stored.
                if ((pair.Key == "ci_ssnum") && !string.IsNullOrEmpty(val) && (val.Length == 9))
                {
                    val = val.Substring(0, 3) + '-' + val.Substring(3, 2) + '-' + val.Substring(5);
                }
                else if (pair.Key == "photoidexpdate")
                {
                    DateTime expDate;
                    // The photo ID expiry is parsed again with the current culture and sent as
                    // yyyy-MM-dd. A value that does not parse is sent exactly as it was stored.
                    if (DateTime.TryParse(val, out expDate))
                    {
                        val = expDate.ToString("yyyy-MM-dd");
                    }
                }
                // Every key in _properties is posted, including those added by
                // AddExternalPostParams and the two fixed keys from ProcessCreditApplication.
                this.AddPostParam(pair.Key, val);
            }
            // The method's boolean result is whatever MakeWebRequest returns.
            return MakeWebRequest();
        }

        public override bool ProcessCreditApplication()
        {
            // These two fixed fields are written only on the loan application path, before
            // ProcessAction copies the fields into the post.
            this["newcfsflow"] = "1";
            this["applicationtype"] = "CFSS";
            return ProcessAction("ApplyForLoan");
        }

        public bool ProcessGetApplicationStatus()
        {
            // Sends the fields currently stored, with no extra keys, under the
            // GetApplicationStatus action.
            return ProcessAction("GetApplicationStatus");
        }

        public bool ProcessSubmitApplication()
        {
            // Sends the fields currently stored, with no extra keys, under the SubmitApplication
            // action.
            return ProcessAction("SubmitApplication");
        }
        public void AddExternalPostParams(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
           // Translates the field dictionary first, then merges each resulting key into
           // _properties with Add. Call this before a Process method so that ProcessAction
           // includes the added keys.
           Dictionary<string, string> parms = GenerateNonNullPostParameters(creditAppFields);
            if (parms != null)
            {
                foreach (string key in parms.Keys)
                {
                    _properties.Add(key, parms[key]);
                }
            }
        }

        /// <summary>
        /// Turns each CreditAppFieldId entry into zero or more post keys. Most cases only choose
        /// parameterName and leave the common block after the switch to store value.ToString().
        /// Cases that set processParameterName to false insert their own entries, splitting,
        /// converting or combining values. IDs with no case fall to default and produce nothing,
        /// and a null dictionary yields an empty result.
        /// </summary>
        private Dictionary<string, string> GenerateNonNullPostParameters(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            Dictionary<string, string> parms = new Dictionary<string, string>();
            if (creditAppFields != null)
            {
                foreach (CreditAppFieldId key in creditAppFields.Keys)
                {
                    string parameterName = "";
                    // GetValue is read once per entry; several cases replace this local with a
                    // derived value before it is stored.
                    object value = creditAppFields[key].GetValue();
                    // While this stays true, the common block after the switch stores the value
                    // under parameterName. Cases that insert their own entries set it to false so
                    // the value is not stored twice.
                    bool processParameterName = true;

                    switch (key)
                    {
                        case CreditAppFieldId.FIRST_NAME:
                            parameterName = "ci_firstname";
                            break;
                        case CreditAppFieldId.CO_FIRST_NAME:
                            parameterName = "coappfirstname";
                            break;
                        case CreditAppFieldId.LAST_NAME:
                            parameterName = "ci_lastname";
                            break;
                        case CreditAppFieldId.CO_LAST_NAME:
                            parameterName = "coapplastname";
                            break;
                        case CreditAppFieldId.MIDDLE_INITIAL:
                            parameterName = "ci_middleinitial";
                            break;
                        case CreditAppFieldId.CO_MIDDLE_INITIAL:
                            parameterName = "coappmiddlename";
                            break;
                        case CreditAppFieldId.SUFFIX:
                            parameterName = "ci_suffix";
                            break;
                        case CreditAppFieldId.CO_SUFFIX:
                            parameterName = "cosuffix";
                            break;
                        // HOME_PHONE and PRIMARY_PHONE both go to ci_phone through the common
                        // rule. For example, "111" followed by "222" keeps "111", but "" followed
                        // by "222" gives "222", because only an empty stored value is replaced.
                        case CreditAppFieldId.HOME_PHONE:
                            parameterName = "ci_phone";
                            break;
                        case CreditAppFieldId.CO_HOME_PHONE:
                            parameterName = "coapphomephone";
                            break;
                        case CreditAppFieldId.MOBILE_PHONE:
                            parameterName = "ci_mobile";
                            break;
                        case CreditAppFieldId.CO_MOBILE_PHONE:
                            parameterName = "coappmobilephone";
                            break;
                        case CreditAppFieldId.BUSINESS_PHONE:
                            parameterName = "ci_companyphone";
                            break;
                        case CreditAppFieldId.CO_BUSINESS_PHONE:
                            parameterName = "coappbusinessphone";
                            break;
                        case CreditAppFieldId.PRIMARY_PHONE:
                            parameterName = "ci_phone";
                            break;
                        case CreditAppFieldId.CO_PRIMARY_PHONE:
                            parameterName = "coapphomephone";
                            break;
                        case CreditAppFieldId.SECONDARY_PHONE:
                            parameterName = "ci_mobile";
                            break;
                        case CreditAppFieldId.CO_SECONDARY_PHONE:
                            parameterName = "coappmobilephone";
                            break;
                        case CreditAppFieldId.EMAIL:
                            parameterName = "ci_email";
                            break;
                        case CreditAppFieldId.CO_EMAIL:
                            parameterName = "coappemail";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_1:
                            parameterName = "residence_address1";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ADDRESS_1:
                            parameterName = "coappaddress1";
                            break;
                        case CreditAppFieldId.RESIDENT_ADDRESS_2:
                            parameterName = "residence_address2";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ADDRESS_2:
                            parameterName = "coappaddress2";
                            break;
                        case CreditAppFieldId.RESIDENT_CITY:
                            parameterName = "residence_city";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_CITY:
                            parameterName = "coappcity";
                            break;
                        case CreditAppFieldId.RESIDENT_STATE:
                            parameterName = "residence_state";
                            processParameterName = false;
                            // Converts the state value with USStates.StateAbbr. The first non-null
                            // state seen for this key is kept, and the other state cases follow
                            // the same rule for their own keys.
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.CO_RESIDENT_STATE:
                            parameterName = "coappstate";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.RESIDENT_ZIP:
                            parameterName = "residence_zip";
                            break;
                        case CreditAppFieldId.CO_RESIDENT_ZIP:
                            parameterName = "coappzipcode";
                            break;
                        case CreditAppFieldId.MAILING_ADDRESS_1:
                            parameterName = "mail_address1";
                            break;
                        case CreditAppFieldId.CO_MAILING_ADDRESS_1:
                            parameterName = "coappmailaddress1";
                            break;
                        case CreditAppFieldId.MAILING_ADDRESS_2:
                            parameterName = "mail_address2";
                            break;
                        case CreditAppFieldId.CO_MAILING_ADDRESS_2:
                            parameterName = "coappmailaddress2";
                            break;
                        case CreditAppFieldId.MAILING_CITY:
                            parameterName = "mail_city";
                            break;
                        case CreditAppFieldId.CO_MAILING_CITY:
                            parameterName = "coappmailcity";
                            break;
                        case CreditAppFieldId.MAILING_STATE:
                            parameterName = "mail_state";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.CO_MAILING_STATE:
                            parameterName = "coappmailstate";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.MAILING_ZIP:
                            parameterName = "mail_zip";
                            break;
                        case CreditAppFieldId.CO_MAILING_ZIP:
                            parameterName = "coappmailzip";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_1:
                            parameterName = "previous_address1";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ADDRESS_1:
                            parameterName = "coapppreviousaddress1";
                            break;
                        case CreditAppFieldId.PREVIOUS_ADDRESS_2:
                            parameterName = "previous_address2";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ADDRESS_2:
                            parameterName = "coapppreviousaddress2";
                            break;
                        case CreditAppFieldId.PREVIOUS_CITY:
                            parameterName = "previous_city";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_CITY:
                            parameterName = "coapppreviouscity";
                            break;
                        case CreditAppFieldId.PREVIOUS_STATE:
                            parameterName = "previous_state";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_STATE:
                            parameterName = "coapppreviousstate";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, USStates.StateAbbr(value.ToString()));
                            break;
                        case CreditAppFieldId.PREVIOUS_ZIP:
                            parameterName = "previous_zip";
                            break;
                        case CreditAppFieldId.CO_PREVIOUS_ZIP:
                            parameterName = "coapppreviouszip";
                            break;
                        case CreditAppFieldId.MONTHLY_PAYMENT:
                            parameterName = "monthlyhousingcost";
                            break;
                        case CreditAppFieldId.CO_MONTHLY_PAYMENT:
                            parameterName = "coappmonsthlypayment";
                            break;
                        case CreditAppFieldId.RESIDENT_STATUS:
                            parameterName = "rentorownind";
                            processParameterName = false;
                            // RENT is sent as "R" and any other ResidenceStatus as "O". A value
                            // that is not a ResidenceStatus sends nothing. The co-applicant status
                            // in the next case goes through the common block as its plain
                            // ToString().
                            if (!parms.ContainsKey(parameterName) && value != null && value is ResidenceStatus)
                            {
                                value = ((ResidenceStatus)value == IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus.RENT) ? "R" : "O";
                                parms.Add(parameterName, value.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_RESIDENT_STATUS:
                            parameterName = "coapprentorownind";
                            break;
                        case CreditAppFieldId.YEARS_AT_ADDRESS:
                            parameterName = "yearsataddress";
                            break;
                        case CreditAppFieldId.CO_YEARS_AT_ADDRESS:
                            parameterName = "coapptimeatresidence";
                            break;
                        case CreditAppFieldId.DOB:
                            processParameterName = false;
                            // Splits a DateTime into three keys with no zero padding; for example,
                            // month 3 is sent as "3", not "03". A value that is not a DateTime
                            // sends nothing, and CO_DOB does the same under coapp keys.
                            if (value != null && value is DateTime)
                            {
                                DateTime dob = (DateTime)value;
                                if (!parms.ContainsKey("ci_dateofbirthyear"))
                                    parms.Add("ci_dateofbirthyear", dob.Year.ToString());
                                if (!parms.ContainsKey("ci_dateofbirthmonth"))
                                    parms.Add("ci_dateofbirthmonth", dob.Month.ToString());
                                if (!parms.ContainsKey("ci_dateofbirthday"))
                                    parms.Add("ci_dateofbirthday", dob.Day.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_DOB:
                            processParameterName = false;
                            if (value != null && value is DateTime)
                            {
                                DateTime coDob = (DateTime)value;
                                if (!parms.ContainsKey("coappdateofbirthyear"))
                                    parms.Add("coappdateofbirthyear", coDob.Year.ToString());
                                if (!parms.ContainsKey("coappdateofbirthmonth"))
                                    parms.Add("coappdateofbirthmonth", coDob.Month.ToString());
                                if (!parms.ContainsKey("coappdateofbirthday"))
                                    parms.Add("coappdateofbirthday", coDob.Day.ToString());
                            }
                            break;
                        case CreditAppFieldId.SSN:
                            parameterName = "ci_ssnum";
                            break;
                        case CreditAppFieldId.CO_SSN:
                            parameterName = "coappssnum";
                            break;
                        case CreditAppFieldId.PRIMARY_ID_TYPE:
                            parameterName = "photoidtype";
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_TYPE:
                            parameterName = "coappphotoidtype";
                            break;
                        case CreditAppFieldId.PRIMARY_ID_NUMBER:
                            processParameterName = false;
                            // The number is sent only when a PRIMARY_ID_TYPE entry exists. It goes
                            // to ci_dlnum when that entry's ToString() is "D", and to
                            // photoidnumber otherwise. If the type is "D" but ci_dlnum is already
                            // present, the else branch writes photoidnumber instead.
                            if (creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE))
                            {
                                object idType = creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE];
                                if (idType != null && value != null)
                                {
                                    if (idType.ToString() == "D" && !parms.ContainsKey("ci_dlnum"))
                                        parms.Add("ci_dlnum", value.ToString());
                                    else if (!parms.ContainsKey("photoidnumber"))
                                        parms.Add("photoidnumber", value.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_NUMBER:
                            processParameterName = false;
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE))
                            {
                                object idType = creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE];
                                if (idType != null && value != null)
                                {
                                    if (idType.ToString() == "D" && !parms.ContainsKey("coappdlnum"))
                                        parms.Add("coappdlnum", value.ToString());
                                    else if (!parms.ContainsKey("coappphotoidnumber"))
                                        parms.Add("coappphotoidnumber", value.ToString());
                                }
                            }
                            break;
                        case CreditAppFieldId.PRIMARY_ID_STATE:
                            processParameterName = false;
                            // Follows the same type test as the ID number, but sends the state
                            // through USStates.StateAbbr under ci_dlnumstate or photoidstatecode.
                            if (creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE))
                            {
                                object idType = creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE];
                                if (idType != null && value != null)
                                {
                                    if (idType.ToString() == "D" && !parms.ContainsKey("ci_dlnumstate"))
                                        parms.Add("ci_dlnumstate", USStates.StateAbbr(value.ToString()));
                                    else if (!parms.ContainsKey("photoidstatecode"))
                                        parms.Add("photoidstatecode", USStates.StateAbbr(value.ToString()));
                                }
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_STATE:
                            processParameterName = false;
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE))
                            {
                                object idType = creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE];
                                if (idType != null && value != null)
                                {
                                    if (idType.ToString() == "D" && !parms.ContainsKey("coappdlnumstate"))
                                        parms.Add("coappdlnumstate", USStates.StateAbbr(value.ToString()));
                                    else if (!parms.ContainsKey("coappphotoidtstatecode"))
                                        parms.Add("coappphotoidtstatecode", USStates.StateAbbr(value.ToString()));
                                }
                            }
                            break;
                        case CreditAppFieldId.PRIMARY_ID_EXP:
                            processParameterName = false;
                            // The primary expiry must be a string that DateTime.TryParse accepts,
                            // while CO_PRIMARY_ID_EXP below requires a DateTime. Both are written
                            // as MMddyyyy: a two-digit month, a two-digit day and a four-digit
                            // year.
                            if (creditAppFields.ContainsKey(CreditAppFieldId.PRIMARY_ID_TYPE) && creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE] != null && value != null && value is string)
                            {
                                DateTime idExp = DateTime.Now;
                                if (DateTime.TryParse(value.ToString(), out idExp) && !parms.ContainsKey("photoidexpdate"))
                                    parms.Add("photoidexpdate", idExp.ToString("MMddyyyy"));
                            }
                            break;
                        case CreditAppFieldId.CO_PRIMARY_ID_EXP:
                            processParameterName = false;
                            if (creditAppFields.ContainsKey(CreditAppFieldId.CO_PRIMARY_ID_TYPE) && creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE] != null && value != null && value is DateTime)
                            {
                                DateTime idExp = (DateTime)value;
                                if (!parms.ContainsKey("coappphotoidexpdate"))
                                    parms.Add("coappphotoidexpdate", idExp.ToString("MMddyyyy"));
                            }
                            break;
                        case CreditAppFieldId.SECONDARY_ID:
                            parameterName = "custom3";
                            processParameterName = false;
                            // custom3 is built only when an ISSUER entry has a non-null value and
                            // SECONDARY_EXP holds a DateTime. It joins the ID, the issuer and the
                            // MMddyyyy expiry with single spaces. If any part is missing, nothing
                            // is sent, and CO_SECONDARY_ID builds custom5 the same way.
                            if (!parms.ContainsKey(parameterName) && value != null &&
                                creditAppFields.ContainsKey(CreditAppFieldId.ISSUER) && creditAppFields[CreditAppFieldId.ISSUER].GetValue() != null &&
                                creditAppFields.ContainsKey(CreditAppFieldId.SECONDARY_EXP) &&
                                creditAppFields[CreditAppFieldId.SECONDARY_EXP].GetValue() != null &&
                                creditAppFields[CreditAppFieldId.SECONDARY_EXP].GetValue() is DateTime)
                            {
                                var secondaryIdExp = (DateTime)creditAppFields[CreditAppFieldId.SECONDARY_EXP].GetValue();
                                var issuer = creditAppFields[CreditAppFieldId.ISSUER].GetValue().ToString();

                                parms.Add(parameterName, value.ToString() + " " + issuer + " " + secondaryIdExp.ToString("MMddyyyy"));
                            }
                            break;
                        case CreditAppFieldId.CO_SECONDARY_ID:
                            parameterName = "custom5";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null &&
                                creditAppFields.ContainsKey(CreditAppFieldId.CO_ISSUER) && creditAppFields[CreditAppFieldId.CO_ISSUER].GetValue() != null &&
                                creditAppFields.ContainsKey(CreditAppFieldId.CO_SECONDARY_EXP) &&
                                creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].GetValue() != null &&
                                creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].GetValue() is DateTime)
                            {
                                var co_secondaryIdExp = (DateTime)creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].GetValue();
                                var co_issuer = creditAppFields[CreditAppFieldId.CO_ISSUER].GetValue().ToString();

                                parms.Add(parameterName, value.ToString() + " " + co_issuer + " " + co_secondaryIdExp.ToString("MMddyyyy"));
                            }
                            break;
                        case CreditAppFieldId.ANNUAL_GROSS_INCOME:
                            parameterName = "yearlyincome";
                            processParameterName = false;
                            // Gross income only fills an empty slot, while ANNUAL_NET_SALARY below
                            // always overwrites it, so the net figure wins whatever the order. For
                            // example, gross 60000 with net 45000 sends "45000" either way.
                            if (!parms.ContainsKey(parameterName) && value != null)
                                parms.Add(parameterName, value.ToString());
                            break;
                        case CreditAppFieldId.CO_ANNUAL_GROSS_INCOME:
                            parameterName = "coappyearlyincome";
                            break;
                        case CreditAppFieldId.ANNUAL_NET_SALARY:
                            parameterName = "yearlyincome";
                            processParameterName = false;
                            if (value != null)
                            {
                                if (!parms.ContainsKey(parameterName))
                                    parms.Add(parameterName, value.ToString());
                                else
                                    parms[parameterName] = value.ToString();
                            }
                            break;
                        case CreditAppFieldId.CO_ANNUAL_NET_SALARY:
                            parameterName = "coappyearlyincome";
                            break;
                        case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                            parameterName = "monthlyincome";
                            processParameterName = false;
                            if (!parms.ContainsKey(parameterName) && value != null)
                            {
                                // When the monthly value's string is empty and ANNUAL_GROSS_INCOME
                                // holds an int, the monthly figure is derived by integer division.
                                // For example, 50000 gives 4166, and the remainder is dropped. If
                                // the annual value is not an int, the empty string is stored.
                                if (value != null && string.IsNullOrEmpty(value.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_GROSS_INCOME))
                                {
                                    var annual = creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].GetValue();
                                    if (annual != null && annual is int)
                                        value = ((int)annual) / 12;
                                }
                                parms.Add(parameterName, value.ToString());
                            }
                            break;
                        case CreditAppFieldId.CO_MONTHLY_GROSS_INCOME:
                            parameterName = "comonthlyincome";
                            // Derives the co-applicant monthly figure the same way but stores it
                            // through the common block. So among the co gross and co net monthly
                            // fields, the first non-empty value kept under comonthlyincome wins.
                            if (value != null && string.IsNullOrEmpty(value.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.CO_ANNUAL_GROSS_INCOME))
                            {
                                var coAnnual = creditAppFields[CreditAppFieldId.CO_ANNUAL_GROSS_INCOME].GetValue();
                                if (coAnnual != null && coAnnual is int)
                                    value = ((int)coAnnual) / 12;
                            }
                            break;
                        case CreditAppFieldId.MONTHLY_NET_INCOME:
                            parameterName = "monthlyincome";
                            processParameterName = false;
                            // Like ANNUAL_NET_SALARY, this always overwrites monthlyincome, so the
                            // net monthly figure wins over MONTHLY_GROSS_INCOME. When its own
                            // string is empty, it derives the figure from ANNUAL_NET_SALARY by
                            // integer division.
                            if (value != null)
                            {
                                if (value != null && string.IsNullOrEmpty(value.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.ANNUAL_NET_SALARY))
                                {
                                    var annual = creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].GetValue();
                                    if (annual != null && annual is int)
                                        value = ((int)annual) / 12;
                                }

                                if (!parms.ContainsKey(parameterName))
                                    parms.Add(parameterName, value.ToString());
                                else
                                    parms[parameterName] = value.ToString();
                            }
                            break;
                        case CreditAppFieldId.CO_MONTHLY_NET_INCOME:
                            parameterName = "comonthlyincome";
                            if (value != null && string.IsNullOrEmpty(value.ToString()) && creditAppFields.ContainsKey(CreditAppFieldId.CO_ANNUAL_NET_SALARY))
                            {
                                var coNet = creditAppFields[CreditAppFieldId.CO_ANNUAL_NET_SALARY].GetValue();
                                if (coNet != null && coNet is int)
                                    value = ((int)coNet) / 12;
                            }
                            break;
                        case CreditAppFieldId.PAY_CHECK_AMOUNT:
                           parameterName = "paycheckamount";
                            break;
                        case CreditAppFieldId.CO_PAY_CHECK_AMOUNT:
                            parameterName = "coappyearlyincome";
                            // An int pay check amount is multiplied by 12 and sent as the
                            // co-applicant yearly income; for example, 2000 becomes 24000. A value
                            // of any other type is sent unchanged. The key is shared with the co
                            // annual gross and net fields under the common first-non-empty rule.
                            if (value != null && value is int)
                                value = (int)value * 12;
                            break;
                        case CreditAppFieldId.ASSOCIATE_ID:
                            parameterName = "custom6";
                            break;
                        case CreditAppFieldId.ESTIMATED_PURCHASE:
                            parameterName = "requestedcreditlimit";
                            break;
                        case CreditAppFieldId.MOBILE_VERIFIED:
                            parameterName = "phone_verified";
                            // A bool is sent as "1" or "0". A value of any other type is sent as
                            // its ToString().
                            if(value !=null & value is bool)
                            {
                                value = ((bool)value == true) ? "1" : "0";
                            }
                            break;
                        default:
                            break;
                    }
                    if (processParameterName &&(!string.IsNullOrEmpty(parameterName)))
                    {
                        // The common rule adds the value when the key is absent and the value is
                        // non-null. It replaces an existing entry only when the stored string is
                        // empty. Otherwise the first stored value is kept, so later duplicates are
                        // dropped.
                        if (!parms.ContainsKey(parameterName) && value !=null)
                        {
                            parms.Add(parameterName, value.ToString());
                        }
                        else if (parms.ContainsKey(parameterName) && string.IsNullOrEmpty(parms[parameterName].ToString()) && value !=null )
                        {
                            parms[parameterName] = value.ToString();
                        }
                    }
                }

            }
            // The same dictionary is returned whatever the input, and it is empty when
            // creditAppFields is null or nothing maps.
            return parms;

        }
    }
}
