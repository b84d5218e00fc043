/*
 * Adapts one credit-application type to the shared credit application controller. Parse turns a
 * key/value parameter string into controller fields, and ApplyCreditAppFieldRequirements marks
 * which of those fields are required or optional. Apply then posts everything through a
 * SecurePostFenvetoCreditApp that the constructor builds. ProcessApplication checks the account
 * credentials, copies every controller field plus the previous transaction id, analytics flag and
 * request id into that post object, and runs the post synchronously. The post object's Result is
 * the state shared by GetCreditApplicationResult, IsAccepted, DidAppDecline and GetResultString;
 * when it is null these return null, Tristate.Null, false, and the credential-check code and
 * detail. The controller passed in must stay usable for the object's lifetime, because Parse,
 * ProcessApplication and GetResultString all read or write through it.
 */
using IxtaNia.JalnoLio;
using IxtaNia.CreditFacility.CreditApplicationFields;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{

    //--------------------------------------------
    //  JalnoLio Finance Credit Application
    //--------------------------------------------
    class FENVETOCreditApplication : ICreditApplication
    {
        //--------------------------------------------
        //  Constants
        //--------------------------------------------
        public static readonly CreditAppTier TIER = CreditAppTier.THREE;
        /// <summary>
        /// Always true; IsPaperless returns it unchanged, and nothing writes to it after
        /// construction.
        /// </summary>
        private readonly bool IS_PAPERLESS = true;

        //--------------------------------------------
        //  Instance Variables
        //--------------------------------------------

        //--------------------------------------------
        //  Reference to the application engine
        //--------------------------------------------
        CreditApplicationController _creditAppController = null;
        /// <summary>
        /// Post object created once in the constructor and reused for every submission:
        /// ProcessApplication loads and runs it, and its Result drives every result-reporting
        /// method below.
        /// </summary>
        SecurePostFenvetoCreditApp _creditApp;
        /// <summary>
        /// Copy of the post object's LastError, taken only after a submission that passed the
        /// credential check; it stays null until then.
        /// </summary>
        string _error;

        /// <summary>
        /// Filled by reference during the credential check in ProcessApplication; GetResultString
        /// reports these two values only when the post object has no result.
        /// </summary>
        string _resultCode;
        string _resultDetail;


        //--------------------------------------------
        // Constructor
        //--------------------------------------------
        public FENVETOCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            // Stored first because Parse, ProcessApplication and GetResultString all go through
            // this controller.
            _creditAppController = creditAppController;

            // Account identifiers and the target URL are read from the global QuataTra.Parameters,
            // so every instance posts with the same values; applicant fields are loaded later by
            // calling Parse with a parameter string.
            _creditApp = new SecurePostFenvetoCreditApp(
                        QuataTra.Parameters.ATSID,
                        QuataTra.Parameters.GALVEFENSubID,
                        QuataTra.Parameters.MerchantPIN,
                        QuataTra.Parameters.URL);

        }

        /// <summary>
        /// Copies recognised parameters into controller fields, converting some of them on the way:
        /// yes/no flags become booleans, codes become enum values, and numeric indexes become text
        /// from the post object's lookup tables.
        /// </summary>
        public void Parse(string initParams)
        {
            // GenericParameters gives a key/value view of the string. Each key is matched exactly
            // and case-sensitively against the switch below, and keys with no matching case are
            // ignored.
            GenericParameters parameters = new GenericParameters(initParams);

            var keys = parameters.Keys;
            // Keys are visited once, in the order GenericParameters yields them. That order
            // decides the outcome for aliased keys and for the two tokenization keys.
            foreach (string key in keys)
            {
                string value = parameters[key];
                // Empty values are skipped, so a blank parameter never clears a field that was set
                // earlier. It also means every case below sees a value with at least one
                // character.
                if (string.IsNullOrEmpty(value))
                {
                    continue;
                }

                // Several cases are aliases of one field (for example address and address1, or
                // routing and routingnumber); if both appear, the key visited later wins.
                switch (key)
                {
                    case "firstname":
                        this._creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value);
                        break;
                    case "middlename":
                        this._creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value);
                        break;
                    case "lastname":
                        this._creditAppController.SetField(CreditAppFieldId.LAST_NAME, value);
                        break;
                    case "ssn":
                        this._creditAppController.SetField(CreditAppFieldId.SSN, value);
                        break;
                    case "dob":
                        this._creditAppController.SetField(CreditAppFieldId.DOB, value);
                        break;
                    case "email":
                        this._creditAppController.SetField(CreditAppFieldId.EMAIL, value);
                        break;
                    // One mobile number fills both MOBILE_PHONE and SECONDARY_PHONE.
                    case "mobile":
                    case "mobilephone":
                        this._creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, value);
                        this._creditAppController.SetField(CreditAppFieldId.SECONDARY_PHONE, value);
                        break;
                    // The home number is also stored as PRIMARY_PHONE.
                    case "phone":
                    case "homephone":
                        this._creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value);
                        this._creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value);
                        break;
                    case "employerphone":
                        this._creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE, value);
                        break;
                    case "employerphoneext":
                        this._creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE_EXT, value);
                        break;
                    // AsBool looks only at the first character: Yes, true or 1 give true; No, 0 or
                    // anything else give false.
                    case "married":
                        this._creditAppController.SetField(CreditAppFieldId.MARRIED, AsBool(value));
                        break;
                    case "address":
                    case "address1":
                        this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, value);
                        break;
                    case "address2":
                        this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, value);
                        break;
                    case "city":
                        this._creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, value);
                        break;
                    case "state":
                        this._creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, value);
                        break;
                    case "zip":
                        this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, value);
                        break;
                    // Only the first character counts and the match is case-sensitive: Own gives
                    // OWN, Rent gives RENT, and own or Lease give OTHER. The field is written in
                    // every case, because empty values never reach this point.
                    case "rentorown":
                        ResidenceStatus resident_status = ResidenceStatus.OTHER;
                        if (value.Length > 0)
                        {
                            char ch = value[0];
                            if (ch == 'O')
                            {
                                resident_status = ResidenceStatus.OWN;
                            }
                            else if (ch == 'R')
                            {
                                resident_status = ResidenceStatus.RENT;
                            }
                            else
                            {
                                resident_status = ResidenceStatus.OTHER;
                            }
                            this._creditAppController.SetField(CreditAppFieldId.RESIDENT_STATUS, resident_status);
                        }
                        break;
                    case "spousename":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_NAME, value);
                        break;

                    case "liveinspouse":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_LIVE_IN, AsBool(value));
                        break;
                    case "spouseaddress":
                    case "spouseaddress1":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_1, value);
                        break;
                    case "spouseaddress2":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_2, value);
                        break;
                    case "spousecity":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_CITY, value);
                        break;
                    case "spousestate":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_STATE, value);
                        break;
                    case "spousezip":
                        this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ZIP, value);
                        break;
                    // Same first-character mapping as rentorown, written to the spouse's residence
                    // status instead.
                    case "spouserentorown":
                        ResidenceStatus spouse_resident_status = ResidenceStatus.OTHER;
                        if (value.Length > 0)
                        {
                            char ch = value[0];
                            if (ch == 'O')
                            {
                                spouse_resident_status = ResidenceStatus.OWN;
                            }
                            else if (ch == 'R')
                            {
                                spouse_resident_status = ResidenceStatus.RENT;
                            }
                            else
                            {
                                spouse_resident_status = ResidenceStatus.OTHER;
                            }
                            this._creditAppController.SetField(CreditAppFieldId.SPOUSE_RESIDENT_STATUS, spouse_resident_status);
                        }
                        break;
                    // The value is an index into IncomeSourcesText, and the stored field is the
                    // text at that index, not the number. A non-numeric value parses to 0 and
                    // selects the first entry; -1 or an index past the end leaves the field unset.
                    case "incomesource":
                        int coded_income = AsInt(value);
                        if ((coded_income > -1) && (coded_income < SecurePostFenvetoCreditApp.IncomeSourcesText.Length))
                        {
                            this._creditAppController.SetField(CreditAppFieldId.INCOME_SOURCE, SecurePostFenvetoCreditApp.IncomeSourcesText[coded_income]);
                        }
                        break;
                    case "monthlygrossincome":
                        int monthly_income = 0;
                        // Unlike AsInt, a failed parse here leaves the field unset. int.TryParse
                        // with default styles rejects 2,500 and 2500.50, so those values are
                        // dropped rather than stored as 0.
                        if (int.TryParse(value, out monthly_income))
                        {
                            this._creditAppController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, monthly_income);
                        }
                        break;
                    case "annualgrossincome":
                        int annual_income = 0;
                        if (int.TryParse(value, out annual_income))
                        {
                            this._creditAppController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, annual_income);
                        }
                        break;
                    // Stored as text from PayFrequenciesText, with the same index rules as
                    // incomesource. ApplyCreditAppFieldRequirements later compares this text with
                    // Twice Monthly to decide whether LAST_PAYDAY is required.
                    case "payfrequency":
                        int coded_pay_freq = AsInt(value);
                        if ((coded_pay_freq > -1) && (coded_pay_freq < SecurePostFenvetoCreditApp.PayFrequenciesText.Length))
                        {
                            this._creditAppController.SetField(CreditAppFieldId.PAY_FREQUENCY, SecurePostFenvetoCreditApp.PayFrequenciesText[coded_pay_freq]);
                        }
                        break;
                    // Paydays are stored as the raw string; no date parsing or format check
                    // happens here.
                    case "lastpayday":
                    case "lastpaydate":
                        this._creditAppController.SetField(CreditAppFieldId.LAST_PAYDAY, value);
                        break;
                    case "nextpayday":
                    case "nextpaydate":
                        this._creditAppController.SetField(CreditAppFieldId.NEXT_PAYDAY, value);
                        break;
                    case "billingzip":
                        this._creditAppController.SetField(CreditAppFieldId.BILLING_ZIP, value);
                        break;
                    // C or 1 selects checking, and S or 2 selects savings. Any other first
                    // character leaves ACCOUNT_TYPE as it was rather than setting a default.
                    case "accountstatus":
                        if (value.Length > 0)
                        {
                            if ((value[0] == 'C') || (value[0] == '1'))
                            {
                                this._creditAppController.SetField(CreditAppFieldId.ACCOUNT_TYPE, IxtaNia.CreditFacility.CreditApplicationFields.AccountType.CHECKING);
                            }
                            else if ((value[0] == 'S') || (value[0] == '2'))
                            {
                                this._creditAppController.SetField(CreditAppFieldId.ACCOUNT_TYPE, IxtaNia.CreditFacility.CreditApplicationFields.AccountType.SAVINGS);
                            }
                        }
                        break;
                    case "routing":
                    case "routingnum":
                    case "routingnumber":
                        this._creditAppController.SetField(CreditAppFieldId.ROUTING_NUMBER, value);
                        break;
                    case "accountnumber":
                        this._creditAppController.SetField(CreditAppFieldId.ACCOUNT_NUMBER, value);
                        break;
                    case "afftermscode":
                        this._creditAppController.SetField(CreditAppFieldId.FENVETO_TERMS_CODE, value);
                        break;
                    // tokenize can only switch tokenization on. It ORs the field's current boolean
                    // with the new value, so tokenize=N after an earlier true leaves the flag
                    // true. A current value that is not a bool counts as false.
                    case "tokenize":
                        bool curTokenizeVal = false;
                        object curTokenizeValObj = this._creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                        if (curTokenizeValObj != null && curTokenizeValObj is bool)
                        {
                            curTokenizeVal = (bool)curTokenizeValObj;
                        }
                        this._creditAppController.SetField(CreditAppFieldId.TOKENIZATION, curTokenizeVal || AsBool(value));
                        break;
                    // tokenizecreditapp overwrites the flag outright, so the final value depends
                    // on which of the two tokenization keys the loop visits last.
                    case "tokenizecreditapp":
                        this._creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value));
                        break;
                }
            }
        }

        /// <summary>
        /// Null or empty gives false. Otherwise only a first character of 1, Y, y, T or t gives
        /// true, so yes and True give true while 0, N and off give false.
        /// </summary>
        private bool AsBool(String value)
        {
            return !String.IsNullOrEmpty(value) &&
                (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        //
        // AsInt
        //
        // convert a string to an integer
        //
        protected int AsInt(String value)
        {
            // Returns 0 when the string is null, empty or not a whole number, so callers cannot
            // tell a real 0 from a failed parse.
            int v = 0;
            int.TryParse(value, out v);
            return v;

        }

        //
        // Apply Credit App Field Requirements
        //
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // Every id indexed in this method must already be a key in the dictionary, or the
            // indexer throws KeyNotFoundException.
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.REQUIRED);
            // Mobile phone and its verification code are both required;
            // GetPhoneVerifiedLockedField names MOBILE_PHONE as the field tied to that
            // verification.
            creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMPLOYER_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.EMPLOYER_PHONE_EXT].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.MOBILE_VERIFIED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_GROSS_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PAY_FREQUENCY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.NEXT_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);

            //Only require last pay day for payfrequency 15th and end of the month
            Object payFrequencyObj = creditAppFields[CreditAppFieldId.PAY_FREQUENCY].GetValue();
            // Exact, case-sensitive match on the text Parse copied from PayFrequenciesText, so
            // PAY_FREQUENCY must be set before this call for the check to see it. For any other
            // frequency, LAST_PAYDAY keeps whatever required state it already had, because nothing
            // here marks it optional.
            if (payFrequencyObj != null && payFrequencyObj is string && (string)payFrequencyObj == "Twice Monthly")
            {
                creditAppFields[CreditAppFieldId.LAST_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);
            }

            // Parse maps no key to these four card fields, so Parse never sets their values even
            // though they are required.
            creditAppFields[CreditAppFieldId.CREDIT_CARD_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_MONTH].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_YEAR].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_CVV].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BILLING_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ACCOUNT_TYPE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ROUTING_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ACCOUNT_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            // Filled by Parse from the afftermscode key.
            creditAppFields[CreditAppFieldId.FENVETO_TERMS_CODE].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        //
        // Apply
        //  Call the appropriate Apply function (Async or Sync)
        //
        public bool Apply()
        {
            // No Async operation. Collect all the data and POST it to the server in one 
            //      synchronous transaction.
            return this.ProcessApplication();
        }

        //
        // ToString
        //  Implementation of the ICreditApplication Interface
        // 
        //  Returns a string identifier value
        //
        public override string ToString()
        {
            // The display name comes from the shared description table under a fixed key, and the
            // indexer throws if that key is missing. ProcessApplication also logs this name.
            return CreditAppTypes.CreditAppDescriptions["AMFF"];
        }

        //
        // Process Application
        //  Executes the case specific method to fill in the fields of the 
        //      CreditApplicationFields structure.
        //
        private bool ProcessApplication()
        {
            // Stays false when the credential check fails, so Apply reports failure without any
            // post being attempted.
            bool postResult = false;
            // The credential check also writes the result code and detail that GetResultString
            // falls back to when there is no post result.
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preparing for application submission");

                Logger.Trace("Gathering application data for: " + this.ToString());

                // Every controller field is handed to the post object, not only those marked
                // required. This has to happen before ProcessCreditApplication runs.
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields());

                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");

                Logger.Trace("Attemping to processs application");

                // 22812
                _creditApp.PreviousTransId = this._creditAppController.PreviousTransId;
                // Like the previous transaction id above, the analytics flag and request id are
                // read from the controller on each submission, so a repeated Apply sends their
                // current values.
                _creditApp.CreditFacilityAnalytics = this._creditAppController.GetAnalyticsFlag();
                //22837
                _creditApp.AppRequestId = this._creditAppController.FenvetoAppRequestId;

                // The synchronous post's return value becomes Apply's result; the detailed outcome
                // is read later from _creditApp.Result.
                postResult = _creditApp.ProcessCreditApplication();

                // Captured only on this path, so after a credential failure GetLastError still
                // returns the error from an earlier attempt, or null if there was none.
                this._error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }
            return postResult;
        }

        //
        // Get Credit Application Result
        //  Returns the result from Secure Post
        //
        public SecurePostResult GetCreditApplicationResult()
        {
            // Null when there is no post object or it holds no result.
            SecurePostResult result = null;
            if (_creditApp != null)
            {
                result = _creditApp.Result;
            }
            return result;
        }

        /// <summary>
        /// Gets the tier number of this application
        /// </summary>
        /// <returns></returns>
        public CreditAppTier GetCreditAppTier()
        {
            // Fixed at tier THREE for every instance.
            return TIER;
        }

        public string GetLastError()
        {
            return this._error;
        }

        //
        // Tokenize
        //  Not supported by this application
        //
        public void Tokenize(SecurePostResult result)
        {
        }

        //
        // Get Result String
        //
        // Drop the reuslt string for logging
        //
        public string GetResultString()
        {
            // Output is newline-separated KEY=VALUE lines meant for logging.
            StringBuilder sb = new StringBuilder();
            //
            // Secure Post Result
            //
            SecurePostResult postResult = this.GetCreditApplicationResult();
            // With no post result, only the credential-check code and detail are written. Either
            // may be null, which gives RESULT= with nothing after it.
            if (null == postResult)
            {
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {

            
            //
            // Secure Post Credit App Fields
            //
            Object FIRST_NAME = this._creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            // Field values are read at logging time, so they show the controller's current
            // contents rather than a snapshot taken at submission.
            Object LAST_NAME = this._creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            Object RESIDENT_ADDRESS_1 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            Object RESIDENT_ADDRESS_2 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            Object RESIDENT_CITY = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            Object RESIDENT_STATE = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            Object RESIDENT_ZIP = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            Object HOME_PHONE = this._creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
            Object EMAIL = this._creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

            // Null field values become empty strings, so each name, address and email line is
            // still written.
            string fn = FIRST_NAME != null ? FIRST_NAME.ToString() : string.Empty;
            string ln = LAST_NAME != null ? LAST_NAME.ToString() : string.Empty;
            string a1 = RESIDENT_ADDRESS_1 != null ? RESIDENT_ADDRESS_1.ToString() : string.Empty;
            string a2 = RESIDENT_ADDRESS_2 != null ? RESIDENT_ADDRESS_2.ToString() : string.Empty;
            string city = RESIDENT_CITY != null ? RESIDENT_CITY.ToString() : string.Empty;
            string state = RESIDENT_STATE != null ? RESIDENT_STATE.ToString() : string.Empty;
            string zip = RESIDENT_ZIP != null ? RESIDENT_ZIP.ToString() : string.Empty;
            string phone = HOME_PHONE != null ? HOME_PHONE.ToString() : string.Empty;
            string email = EMAIL != null ? EMAIL.ToString() : string.Empty;

            //
            // Build Log Details
            //

            sb.Append("RESULT=").AppendLine(postResult.Accepted ? "ACCEPTED" : "DECLINED");
            // RESULT is derived only from Accepted, so a referral is logged as DECLINED. Here
            // DETAIL carries the auth code, while the no-result branch uses the same key for the
            // credential detail.
            sb.Append("DETAIL=").AppendLine(postResult.AuthCode);
            sb.Append("TRANSACTIONID=").AppendLine(postResult.TransactionID);
            sb.Append("ORDERID=").AppendLine(postResult.OrderID);
            // The CREDITLIMIT line appears only when the limit is non-empty, so the number of
            // lines in the output varies.
            if (!String.IsNullOrEmpty(postResult.CreditLimit))
            {
                sb.Append("CREDITLIMIT=").AppendLine(postResult.CreditLimit);
            }

            // PII Info
            sb.Append("FIRSTNAME=").AppendLine(fn);
            sb.Append("LASTNAME=").AppendLine(ln);
            sb.Append("ADDRESS1=").AppendLine(a1);
            sb.Append("ADDRESS2=").AppendLine(a2);
            sb.Append("CITY=").AppendLine(city);
            sb.Append("STATE=").AppendLine(state);
            sb.Append("ZIPCODE=").AppendLine(zip);
            sb.Append("EMAIL=").AppendLine(email);

            
            }

            return sb.ToString();
        }

        //
        // Is Accepted
        //  Return Tristate to determine acceptance status
        //
        public Tristate IsAccepted()
        {
            // Null while there is no result; after that, the boolean Accepted maps to True or
            // False.
            Tristate result = Tristate.Null;
            if ((_creditApp != null) && (_creditApp.Result != null))
            {
                result = _creditApp.Result.Accepted ? Tristate.True : Tristate.False;
            }
            return result;
        }

        public string GetLabelText(CreditAppFieldId id)
        {
            string label = string.Empty;

            // Ids without a case here, such as CREDIT_CARD_EXP_YEAR and HOME_PHONE, fall back to
            // the shared general label text.
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    label = "First Name";
                    break;
                case CreditAppFieldId.MIDDLE_INITIAL:
                    label = "Middle";
                    break;
                case CreditAppFieldId.LAST_NAME:
                    label = "Last Name";
                    break;
                case CreditAppFieldId.SSN:
                    label = "SSN";
                    break;
                case CreditAppFieldId.DOB:
                    label = "Date of Birth";
                    break;
                case CreditAppFieldId.EMAIL:
                    label = "Email";
                    break;
                case CreditAppFieldId.MOBILE_PHONE:
                    label = "Mobile Phone";
                    break;
                case CreditAppFieldId.EMPLOYER_PHONE:
                    label = "Employer Phone";
                    break;
                case CreditAppFieldId.EMPLOYER_PHONE_EXT:
                    label = "Employer Phone Ext.";
                    break;
                case CreditAppFieldId.MARRIED:
                    label = "Married?";
                    break;
                case CreditAppFieldId.SPOUSE_NAME:
                    label = "Spouse Name";
                    break;
                case CreditAppFieldId.SPOUSE_LIVE_IN:
                    label = "Does your spouse live with you?";
                    break;
                case CreditAppFieldId.SPOUSE_RESIDENT_STATUS:
                    label = "Spouse Residence Status";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    label = "Address";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    label = "Apt/Suite #";
                    break;
                case CreditAppFieldId.RESIDENT_CITY:
                    label = "City";
                    break;
                case CreditAppFieldId.RESIDENT_STATE:
                    label = "State";
                    break;
                case CreditAppFieldId.RESIDENT_ZIP:
                    label = "Zip";
                    break;
                case CreditAppFieldId.SPOUSE_ADDRESS_1:
                    label = "Spouse Address";
                    break;
                case CreditAppFieldId.SPOUSE_ADDRESS_2:
                    label = "Spouse Apt/Suite #";
                    break;
                case CreditAppFieldId.SPOUSE_CITY:
                    label = "Spouse City";
                    break;
                case CreditAppFieldId.SPOUSE_STATE:
                    label = "Spouse State";
                    break;
                case CreditAppFieldId.SPOUSE_ZIP:
                    label = "Spouse Zip";
                    break;
                case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                    label = "Monthly Gross Income";
                    break;
                case CreditAppFieldId.PAY_FREQUENCY:
                    label = "How often are you paid?";
                    break;
                case CreditAppFieldId.NEXT_PAYDAY:
                    label = "Next Payday";
                    break;
                case CreditAppFieldId.LAST_PAYDAY:
                    label = "Last Payday";
                    break;
                case CreditAppFieldId.CREDIT_CARD_NUMBER:
                    label = "Debit Card Number";
                    break;
                case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                    // The expiration month carries the single Expiration label; the year has no
                    // entry of its own here.
                    label = "Expiration";
                    break;
                case CreditAppFieldId.CREDIT_CARD_CVV:
                    label = "CVV";
                    break;
                case CreditAppFieldId.BILLING_ZIP:
                    label = "Billing Zip";
                    break;
                case CreditAppFieldId.ACCOUNT_TYPE:
                    label = "Account Type";
                    break;
                case CreditAppFieldId.ROUTING_NUMBER:
                    label = "Routing Number";
                    break;
                case CreditAppFieldId.ACCOUNT_NUMBER:
                    label = "Account Number";
                    break;
                case CreditAppFieldId.FENVETO_TERMS_CODE:
                    label = "FENVETO Terms Code";
                    break;
                case CreditAppFieldId.MOBILE_VERIFIED:
                    label = "Mobile Verification Code";
                    break;
                default:
                    label = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return label;
        }
               
        //
        // Get Credit Application Details
        //  Returns the underlying Secure Post credit application
        //
        public IxtaNia.SecurePostCreditApp GetCreditAppDetails()
        {
            // Returns the same post object Apply uses, so its state reflects the last
            // ProcessApplication call.
            return _creditApp;
        }

        // Unused from underline class not needed in this one
        public string GetSecondaryAppParams()
        {
            // Always returns an empty string.
            return string.Empty;
        }

        public bool DidAppDecline()
        {
            bool result = false;
            // True only when a result exists that is neither accepted nor a referral and whose
            // PENDINGAPPFLAG equals 1. A plain decline without that flag returns false.
            if (_creditApp != null && _creditApp.Result != null &&
                !_creditApp.Result.Accepted && !_creditApp.Result.Referral &&
                !string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1")
            {
                result = true;
            }
            return result;
        }

        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            // Always MOBILE_PHONE, the number whose verification code
            // ApplyCreditAppFieldRequirements marks as required.
            return CreditAppFieldId.MOBILE_PHONE;
        }

        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        public List<CreditAppFieldId> GetPromptableFields()
        {
            // A new list is built on each call, so a caller can change it without affecting other
            // callers. It holds 14 ids, mixing choice fields that Parse converts, such as
            // PAY_FREQUENCY and ACCOUNT_TYPE, with identity, income, bank and payday fields.
            return new List<CreditAppFieldId>
            {
                CreditAppFieldId.PAY_FREQUENCY,
                CreditAppFieldId.ACCOUNT_TYPE,
                CreditAppFieldId.MARRIED,
                CreditAppFieldId.SPOUSE_LIVE_IN,
                CreditAppFieldId.SPOUSE_RESIDENT_STATUS,
                CreditAppFieldId.ROUTING_NUMBER,
                CreditAppFieldId.ACCOUNT_NUMBER,
                CreditAppFieldId.MONTHLY_GROSS_INCOME,
                CreditAppFieldId.HOME_PHONE,
                CreditAppFieldId.MOBILE_PHONE,
                CreditAppFieldId.DOB,
                CreditAppFieldId.SSN,
                CreditAppFieldId.LAST_PAYDAY,
                CreditAppFieldId.NEXT_PAYDAY
            };
        }
    }
}
