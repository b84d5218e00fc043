/*
 * Adapts one credit-application tier to a shared CreditApplicationController, which holds all
 * applicant data. Parse maps caller key/value parameters onto controller fields.
 * ApplyCreditAppFieldRequirements marks which of those fields are required. Apply posts every
 * controller field through a SecurePostCydetecCreditApp built once in the constructor from
 * QuataTra.Parameters. The stored post result then drives IsAccepted, DidAppDecline and
 * GetResultString, which renders KEY=VALUE lines, while Tokenize can turn the returned card number
 * into a stored profile whose id is written back to the controller's TOKEN field for
 * GetResultString to report.
 */
using System;
using System.Collections.Generic;
using IxtaNia.Cydetec;

namespace IxtaNia.CreditFacility.CreditApplications
{
    /// <summary>
    /// Has no applicant state of its own beyond result codes and the last error; field values are
    /// always read from and written to the controller passed to the constructor.
    /// </summary>
    class CydetecCreditApplication : ICreditApplication
    {
        /// <summary>
        /// Static and fixed at tier TWO; GetCreditAppTier returns it.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.TWO;
        /// <summary>
        /// Never changes after construction, so IsPaperless always reports true.
        /// </summary>
        private readonly bool IS_PAPERLESS = true;

        /// <summary>
        /// Copied from the post object only after a submission that passed the credential check; a
        /// credential failure leaves it at its previous value, null if nothing was ever submitted.
        /// </summary>
        private string _error;
        /// <summary>
        /// Filled by reference from CreditAppUtil.HasValidCredentials and reported by
        /// GetResultString only when there is no post result.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;

        private readonly CreditApplicationController _creditAppController;
        /// <summary>
        /// Readonly and assigned only in the constructor, so every call on this instance reuses the
        /// same post object and its Result.
        /// </summary>
        private readonly SecurePostCydetecCreditApp _creditApp;

        public string LastError
        {
            get { return _error; }
        }

        public CydetecCreditApplication(CreditApplicationController creditAppController)
        {
            _creditAppController = creditAppController;

            // Built from the same four QuataTra.Parameters values that Tokenize later uses for its
            // stored-profile request.
            _creditApp = new SecurePostCydetecCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

        }

        /// <summary>
        /// Copies recognised keys from an initialisation string into controller fields; each
        /// SetField call passes true as its third argument.
        /// </summary>
        public void Parse(string initParams)
        {
            // A null controller or empty input returns without touching any field and without
            // setting an error.
            if (_creditAppController == null || string.IsNullOrEmpty(initParams))
            {
                return;
            }

            GenericParameters parms = new GenericParameters(initParams);

            foreach (string key in parms.Keys)
            {
                string value = parms[key];

                // Keys are matched exactly as the lowercase literals below, and any unlisted key
                // falls to the default branch and is ignored. Where two aliases map to one field,
                // whichever appears later in parms wins.
                switch (key)
                {
                    case "firstname":
                        _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                        break;
                    case "middleinitial":
                    case "middlename":
                        // Only the first character is stored, so "Jane" becomes "J"; an empty
                        // value is skipped rather than clearing the field.
                        if (value.Length > 0)
                        {
                            _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value[0].ToString(), true);
                        }
                        break;
                    case "lastname":
                        _creditAppController.SetField(CreditAppFieldId.LAST_NAME, value, true);
                        break;
                    case "ssn":
                        _creditAppController.SetField(CreditAppFieldId.SSN, value, true);
                        break;
                    case "dob":
                        _creditAppController.SetField(CreditAppFieldId.DOB, value, true);
                        break;
                    case "address":
                    case "address1":
                        _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, value, true);
                        break;
                    case "address2":
                        _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, value, true);
                        break;
                    case "city":
                        _creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, value, true);
                        break;
                    case "state":
                        _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, value, true);
                        break;
                    case "zip":
                        _creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, value, true);
                        break;
                    case "phone":
                    case "homephone":
                        // One phone value feeds both HOME_PHONE and PRIMARY_PHONE, so either key
                        // updates both fields.
                        _creditAppController.SetField(CreditAppFieldId.HOME_PHONE , value, true);
                        _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value, true);
                        break;
                    case "email":
                        _creditAppController.SetField(CreditAppFieldId.EMAIL, value, true);
                        break;
                    case "income":
                    case "monthlynetincome":
                        int monthlyNetIncome;
                        // Only whole numbers are accepted: "2500" sets 2500, while "2500.50" or
                        // "$2500" fail TryParse and leave the field unchanged. The other three
                        // income keys follow the same rule.
                        if (int.TryParse(value, out monthlyNetIncome))
                        {
                            _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, monthlyNetIncome, true);
                        }
                        break;
                    case "annualnetincome":
                        int annualNetIncome;
                        if (int.TryParse(value, out annualNetIncome))
                        {
                            _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, annualNetIncome, true);
                        }
                        break;
                    case "monthlygrossincome":
                        int monthlyGrossIncome;
                        if (int.TryParse(value, out monthlyGrossIncome))
                        {
                            _creditAppController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, monthlyGrossIncome, true);
                        }
                        break;
                    case "annualgrossincome":
                        int annualGrossIncome;
                        if (int.TryParse(value, out annualGrossIncome))
                        {
                            _creditAppController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, annualGrossIncome, true);
                        }
                        break;
                    case "timeatresidence":
                    case "yearsataddress":
                        {
                            // Parsed as a short, so values above 32767 or non-numeric text such as
                            // "3 years" are dropped silently.
                            short yearsAtAddress = 0;
                            if (short.TryParse(value, out yearsAtAddress))
                            {
                                _creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, yearsAtAddress, true);
                            }
                        }
                        break;
                    case "previousaddress" :
                    case "previousaddress1":
                        _creditAppController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_1, value, true);
                        break;
                    case "previousaddress2":
                        _creditAppController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_2, value, true);
                        break;
                    case "previouscity":
                        _creditAppController.SetField(CreditAppFieldId.PREVIOUS_CITY, value, true);
                        break;
                    case "previousstate":
                        _creditAppController.SetField(CreditAppFieldId.PREVIOUS_STATE, value, true);
                        break;
                    case "previouszip":
                        _creditAppController.SetField(CreditAppFieldId.PREVIOUS_ZIP, value, true);
                        break;
                    case "tokenize":
                        {
                            // Reads the current TOKENIZATION value; anything that is not a bool
                            // counts as false.
                            object previousValue = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool previousBoolValue = false;
                            if (null != previousValue && previousValue is bool)
                            {
                                previousBoolValue = (bool) previousValue;
                            }
                            // ORs with the previous value, so this key can switch tokenization on
                            // but never off. If the field is already true, "tokenize=no" still
                            // leaves it true.
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, previousBoolValue | AsBool(value), true);
                        }
                        break;
                    case "tokenizecreditapp":
                         // Unlike "tokenize", this overwrites the field outright and can turn
                         // tokenization off. When both keys are present, the outcome depends on
                         // their order in parms.
                         _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value), true);
                        break;
                    case "associateid":
                    case "salesrep":
                         _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, value, true);
                        break;
                    default:
                        break;
                }
            }
        }

        private  bool AsBool(string value)
        {
            // Only the first character decides: "1", "yes", "Y", "true" and "10" are true, while
            // "0", "no", "false", empty and null are false.
            return !string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        /// <summary>
        /// Sets the required or optional state for a fixed set of fields. Any field not listed
        /// keeps whatever state it already had. The dictionary indexer throws KeyNotFoundException
        /// if any listed id is missing from creditAppFields.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.HOME_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.YEARS_AT_ADDRESS].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        public bool Apply()
        {
            // Returns false without contacting the service when credentials are invalid; otherwise
            // it returns the post object's own result.
            return ProcessApplication();
        }

        /// <summary>
        /// Process application submission
        /// </summary>

        private bool ProcessApplication()
        {
            bool result = false;

            // Also writes _resultCode and _resultDetail, which GetResultString falls back to when
            // no post result exists.
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preprating for application submission");
                Logger.Trace("Gathering application data for: " + ToString());

                // Every controller field is handed to the post object before the transaction id
                // and analytics flag are set and before ProcessCreditApplication runs, so the
                // submission carries the controller's current values.
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields());

                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");
                Logger.Trace("Attemping to processs application");

                // Copies the controller's previous transaction id and analytics flag onto the post
                // object immediately before submitting.
                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();
                result = _creditApp.ProcessCreditApplication();

                // Records the post object's error whether the submission succeeded or not, so
                // GetLastError reflects the latest real attempt.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return result;
        }

        public CreditAppTier GetCreditAppTier()
        {
            return TIER;
        }

        public string GetLastError()
        {
            return LastError;
        }

        /// <summary>
        /// Returns the processed application result
        /// </summary>
        public SecurePostResult GetCreditApplicationResult()
        {
            // Returns whatever the post object currently holds as Result; callers such as
            // GetResultString treat null as meaning no application result is available.
            SecurePostResult result = null;
            if (_creditApp != null)
            {
                result = _creditApp.Result;
            }

            return result;
        }

        public override string ToString()
        {
            // Used in the trace log during submission; the text comes from the shared description
            // table keyed by "FTVA".
            return CreditAppTypes.CreditAppDescriptions["FTVA"];
        }

        public void Tokenize(SecurePostResult result)
        {
            // Registers a stored profile for the card number in the given result and, on success,
            // writes the returned profile id into the controller's TOKEN field.
            SecurePostStoredProfile profile = new
                SecurePostStoredProfile(
                        QuataTra.Parameters.ATSID,
                        QuataTra.Parameters.GALVEFENSubID,
                        QuataTra.Parameters.MerchantPIN,
                        QuataTra.Parameters.URL);

            object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object phone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
            object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);


            // Missing controller values become empty strings, so the profile never receives null
            // for these fields.
            string cardName = null != firstName ? firstName.ToString() : string.Empty;
            string cardLName = null != lastName ? lastName.ToString() : string.Empty;
            string billAddress1 = null != address1 ? address1.ToString() : string.Empty;
            string billAddress2 = null != address2 ? address2.ToString() : string.Empty;
            string billCity = null != city ? city.ToString() : string.Empty;
            string billState = null != state ? state.ToString() : string.Empty;
            string billZip = null != zip ? zip.ToString() : string.Empty;
            string billPhone = null != phone ? phone.ToString() : string.Empty;
            string billEmail = null != email ? email.ToString() : string.Empty;


            profile.AccountType = "1";
            // Joins first and last name with a single space; the computed cardLName is not used
            // here.
            profile.CCName = cardName + " " + (null != lastName ? lastName.ToString() : null);
            // The card number comes from the result passed in, not from the post object's stored
            // Result.
            profile.CCNumber = result["CARDNUMBER"];
            // Fixed expiry values are sent for every profile rather than anything taken from the
            // application.
            profile.ExpMonth = "12";
            profile.ExpYear = "2049";
            profile.BillAddr1 = billAddress1;
            profile.BillAddr2 = billAddress2;
            profile.BillCity = billCity;
            profile.BillState = billState;
            profile.BillZip = billZip;
            profile.Email = billEmail;
            profile.Phone = billPhone;
            profile.ProfileActionType = "3";

            // The TOKEN field is set only when the add call succeeds and its result is accepted;
            // otherwise Tokenize leaves TOKEN as it was and records no error.
            if (profile.ProcessAdd() && profile.Result.Accepted)
            {
                _creditAppController.SetField(CreditAppFieldId.TOKEN, profile.Result["USERPROFILEID"], true);
            }
        }

        /// <summary>
        /// Produces one KEY=VALUE line per item. With no post result, it emits only RESULT and
        /// DETAIL from the credential check. Otherwise it emits the outcome, identifiers, card or
        /// token data, optional limits and the applicant's contact fields.
        /// </summary>
        public string GetResultString()
        {
            var sb = new System.Text.StringBuilder();

            var result = GetCreditApplicationResult();
            if (result == null)
            {

                // _resultCode and _resultDetail are set only by the credential check, so before
                // any Apply call both lines have empty values.
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
                object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
                object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                object phone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                object token = _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);

                string cardFName = null != firstName ? firstName.ToString() : string.Empty;
                string cardLName = null != lastName ? lastName.ToString() : string.Empty;
                string billAddress1 = null != address1 ? address1.ToString() : string.Empty;
                string billAddress2 = null != address2 ? address2.ToString() : string.Empty;
                string billCity = null != city ? city.ToString() : string.Empty;
                string billState = null != state ? state.ToString() : string.Empty;
                string billZip = null != zip ? zip.ToString() : string.Empty;
                string billPhone = null != phone ? phone.ToString() : string.Empty;
                string billEmail = null != email ? email.ToString() : string.Empty;
                string billToken = null != token ? token.ToString() : string.Empty;


                // A PENDINGAPP value of "1" takes precedence over Accepted, so a pending
                // application reports PENDING even if Accepted is true.
                if (result["PENDINGAPP"] == "1")
                {
                    sb.AppendLine("RESULT=PENDING");
                }
                else
                {
                    sb.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
                }
                sb.Append("DETAIL=").AppendLine(result.AuthCode);
                sb.Append("TRANSACTIONID=").AppendLine(result.TransactionID);
                sb.Append("ORDERID=").AppendLine(result.OrderID);
                sb.Append("CONFIRMATIONNUMBER=").AppendLine(result["CONFIRMATIONNUMBER"]);

                // When a token exists, the line shows TOKEN plus only the last four card digits:
                // "4111111111111111" yields LAST4DIGITS=1111. A number of four characters or fewer
                // is shown whole.
                if (! string.IsNullOrEmpty(billToken))
                {
                    sb.Append("TOKEN=").AppendLine(billToken);
                    if (!string.IsNullOrEmpty(result["CARDNUMBER"]))
                    {
                        // Obfuscate card number
                        string cardNumber = result["CARDNUMBER"];
                        if (cardNumber.Length > 4)
                        {
                            cardNumber = cardNumber.Substring(cardNumber.Length - 4);
                        }
                        sb.Append("LAST4DIGITS=").AppendLine(cardNumber);
                    }
                }
                else
                {
                    // Without a token, the full card number from the result is included.
                    if (!string.IsNullOrEmpty(result["CARDNUMBER"]))
                    {
                        sb.Append("CARDNUMBER=").AppendLine(result["CARDNUMBER"]);
                    }
                }

                // CREDITLIMIT and BALANCE lines are omitted entirely when the result value is
                // empty.
                if (!string.IsNullOrEmpty(result["CREDITLIMIT"]))
                {
                    sb.Append("CREDITLIMIT=").AppendLine(result["CREDITLIMIT"]);
                }
                if (!string.IsNullOrEmpty(result["BALANCE"]))
                {
                    sb.Append("BALANCE=").AppendLine(result["BALANCE"]);
                }

                // Applicant lines are always emitted, even when blank, so consumers can rely on
                // these keys being present.
                sb.Append("FIRSTNAME=").AppendLine(cardFName);
                sb.Append("LASTNAME=").AppendLine(cardLName);
                sb.Append("ADDRESS1=").AppendLine(billAddress1);
                sb.Append("ADDRESS2=").AppendLine(billAddress2);
                sb.Append("CITY=").AppendLine(billCity);
                sb.Append("STATE=").AppendLine(billState);
                sb.Append("ZIPCODE=").AppendLine(billZip);
                sb.Append("PHONE=").AppendLine(billPhone);
                sb.Append("EMAIL=").AppendLine(billEmail);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Returns the credit app status, i.e. whether it was accepted, failed, etc...
        /// </summary>
        public Tristate IsAccepted()
        {
            // Distinguishes "no result yet" (Null) from an explicit accept or reject.
            if (_creditApp == null || _creditApp.Result == null)
            {
                return Tristate.Null;
            }


            return _creditApp.Result.Accepted ? Tristate.True : Tristate.False;
        }


        /// <summary>
        /// Returns tier-specific labels. Resident and previous address fields share the same text.
        /// Any field not listed falls back to CreditAppUtil.GetGeneralLabelText.
        /// </summary>
        public string
            GetLabelText(CreditAppFieldId id)
        {
            string labelText;

            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    labelText = "First";
                    break;
                case CreditAppFieldId.LAST_NAME:
                    labelText = "Last";
                    break;
                case CreditAppFieldId.MIDDLE_INITIAL:
                    labelText = "M.I.";
                    break;
                case CreditAppFieldId.HOME_PHONE:
                    labelText = "Home Phone";
                    break;
                case CreditAppFieldId.EMAIL:
                    labelText = "Email";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                case CreditAppFieldId.PREVIOUS_ADDRESS_1:
                    labelText = "Address";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                case CreditAppFieldId.PREVIOUS_ADDRESS_2:
                    labelText = "Apt/Suite #";
                    break;
                case CreditAppFieldId.RESIDENT_CITY:
                case CreditAppFieldId.PREVIOUS_CITY:
                    labelText = "City";
                    break;
                case CreditAppFieldId.RESIDENT_STATE:
                case CreditAppFieldId.PREVIOUS_STATE:
                    labelText = "State";
                    break;
                case CreditAppFieldId.RESIDENT_ZIP:
                case CreditAppFieldId.PREVIOUS_ZIP:
                    labelText = "Zip";
                    break;
                case CreditAppFieldId.YEARS_AT_ADDRESS:
                    labelText = "Years at Address";
                    break;
                case CreditAppFieldId.MONTHLY_NET_INCOME:
                    labelText = "Monthly Net Income";
                    break;
                case CreditAppFieldId.DOB:
                    labelText = "Date of Birth";
                    break;
                case CreditAppFieldId.SSN:
                    labelText = "SSN";
                    break;
                case CreditAppFieldId.ASSOCIATE_ID:
                    labelText = "Submitted By";
                    break;
                default:
                    labelText = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return labelText;
        }

        // Exposed methods
        public SecurePostCreditApp GetCreditAppDetails()
        {
            // Returns the live post object rather than a snapshot, so callers see later results
            // and can change its settings.
            return _creditApp;
        }

        public string GetSecondaryAppParams()
        {
            // This tier sends no secondary parameters and always returns an empty string.
            return String.Empty;
        }

        /// <summary>
        /// Reports a decline only when a result exists that is neither accepted nor a referral, and
        /// either PENDINGAPP is non-empty (any value, including "0") or PENDINGAPPFLAG equals "1".
        /// Any other combination returns false.
        /// </summary>
        public bool DidAppDecline()
        {
            bool declined = false;
            if (_creditApp != null)
            {
                if (_creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral && !string.IsNullOrEmpty(_creditApp.Result["PENDINGAPP"]))
                {
                    declined = true;
                }
                else if (_creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral && !string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1")
                {
                    declined = true;
                }
            }
            return declined;
        }

        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            // Always MOBILE_PHONE, even though Parse and the field requirements for this tier only
            // set home and primary phones.
            return CreditAppFieldId.MOBILE_PHONE;
        }

        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        public List<CreditAppFieldId> GetPromptableFields()
        {
            // Returns a new list on each call, so callers may modify it without affecting later
            // calls.
            return new List<CreditAppFieldId>() { CreditAppFieldId.SSN, CreditAppFieldId.MONTHLY_NET_INCOME, 
                                                  CreditAppFieldId.DOB, CreditAppFieldId.HOME_PHONE, CreditAppFieldId.YEARS_AT_ADDRESS };
        }
    }
}
