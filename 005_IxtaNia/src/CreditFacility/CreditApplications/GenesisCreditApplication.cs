/*
 * Adapts one credit-application flow to a SecurePostGenesisCreditApp client. Parse copies
 * key/value input into the shared CreditApplicationController, and ApplyCreditAppFieldRequirements
 * marks which controller fields are required. Apply then sends every controller field through the
 * client built in the constructor, and Accept follows up using the OrderID and TransactionID from
 * that client's QuickscreenResult. The controller holds the field values used by all steps, and
 * the single _creditApp instance keeps the responses that GetResultString, IsAccepted,
 * DidAppDecline and the result getters read back. Callers therefore need Parse before Apply, and
 * Accept only after a quickscreen result exists on _creditApp.
 */
using System.Collections.Generic;
using System.Text;
using IxtaNia.CreditFacility;
using IxtaNia.Genesis;

namespace IxtaNia.CreditFacility.CreditApplications
{
    internal class GenesisCreditApplication : ICreditApplication
    {
        /// <summary>
        /// This field and GetCreditAppTier both report tier TWO, but GetCreditAppTier returns the
        /// literal, so changing one does not change the other.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.TWO;
        /// <summary>
        /// Copied from _creditApp.LastError after each Apply or Accept that passes the credential
        /// check; if the check fails it keeps its previous value.
        /// </summary>
        string _error;
        /// <summary>
        /// Filled by reference through CreditAppUtil.HasValidCredentials; GetResultString prints
        /// this and _resultDetail when either quickscreen result is missing.
        /// </summary>
        string _resultCode;
        string _resultDetail;

        public string LastError
        {
            get
            {
                return _error;
            }
        }

        /// <summary>
        /// Constant answer returned by IsPaperless.
        /// </summary>
        private readonly bool IS_PAPERLESS = true;

        CreditApplicationController _creditAppController;
        /// <summary>
        /// One client per instance, so the responses stored on it by Apply are still there for
        /// Accept and for the result readers.
        /// </summary>
        SecurePostGenesisCreditApp _creditApp;
        public GenesisCreditApplication(CreditApplicationController creditAppController)
        {
            _creditAppController = creditAppController;
            // The four QuataTra.Parameters values are read once here; later changes to them do not
            // reach this instance's client.
            _creditApp = new SecurePostGenesisCreditApp(
                                            QuataTra.Parameters.ATSID, 
                                            QuataTra.Parameters.GALVEFENSubID, 
                                            QuataTra.Parameters.MerchantPIN, 
                                            QuataTra.Parameters.URL);
        }

        /// <summary>
        /// Does nothing when the controller is null or initParams is null or empty. Unknown keys
        /// fall to the default case and are ignored. If two aliases of one field both appear, such
        /// as "address" and "address1", whichever key the loop visits last wins.
        /// </summary>
        public void Parse(string initParams)
        {
            if (_creditAppController != null && !string.IsNullOrEmpty(initParams)) //Make sure we can even do anytihng
            {
                GenericParameters inputParams = new GenericParameters(initParams);
                foreach (string key in inputParams.Keys)
                {
                    string value = inputParams[key];
                    switch (key)
                    {
                        case "firstname": 
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                            break;
                        // Only the first character is kept, so "Robert" stores "R"; an empty value
                        // leaves the field unchanged.
                        case "middleinitial":
                        case "middlename":
                            if (value.Length > 0)
                            {
                                char midInit = value[0];
                                _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, midInit.ToString(), true);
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
                        case "mailingaddress1":
                        case "mailingaddress":
                            _creditAppController.SetField(CreditAppFieldId.MAILING_ADDRESS_1, value, true);
                            break;
                        case "mailingaddress2":
                            _creditAppController.SetField(CreditAppFieldId.MAILING_ADDRESS_2, value, true);
                            break;
                        case "mailingcity":
                            _creditAppController.SetField(CreditAppFieldId.MAILING_CITY, value, true);
                            break;
                        case "mailingstate":
                            _creditAppController.SetField(CreditAppFieldId.MAILING_STATE, value, true);
                            break;
                        case "mailingzip":
                            _creditAppController.SetField(CreditAppFieldId.MAILING_ZIP, value, true);
                            break;
                        // Both aliases write the same value into HOME_PHONE and PRIMARY_PHONE, so
                        // the two fields stay equal after parsing.
                        case "phone":
                        case "homephone":
                            _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value, true);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value, true);
                            break;
                        case "email":
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, value, true);
                            break;
                        // int.TryParse with default styles rejects a decimal point, so "2500.50"
                        // is dropped silently and MONTHLY_NET_INCOME keeps its previous value.
                        case "income":
                        case "monthlynetincome":
                            int incomeResult;
                            if (int.TryParse(value, out incomeResult))
                                _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, incomeResult, true);
                            break;
                        // Same parse rule as monthly income: non-integer text leaves
                        // ANNUAL_NET_SALARY untouched.
                        case "annualnetincome":
                            int annInc;
                            if (int.TryParse(value, out annInc))
                                _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, annInc, true);
                            break;
                        // short limits this to 32767; "40000" or "3.5" fails the parse and the
                        // field is not set.
                        case "timeatresidence":
                        case "yearsataddress":
                            short yearsAt = 0;
                            if (short.TryParse(value, out yearsAt))
                                _creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, yearsAt, true);
                            break;
                        // The new value is ORed with the current one, so once TOKENIZATION is true
                        // a later "tokenize=no" cannot clear it: true || false is true. A non-bool
                        // current value counts as false.
                        case "tokenize":
                            object oRes = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool currVal = false;
                            if (oRes != null && oRes is bool)
                                currVal = (bool)oRes;

                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, currVal || AsBool(value), true);
                            break;
                        // Unlike "tokenize", this overwrites TOKENIZATION outright, so it can
                        // switch it off. With both keys present, the result depends on which key
                        // the loop visits last.
                        case "tokenizecreditapp":
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value), true);
                            break;
                        case "associateid":
                        case "salesrep":
                            _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, value, true);
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the first character: "Yes", "true", "1" and even "yikes" give true; "no",
        /// "0", "" or null give false.
        /// </summary>
        private bool AsBool(string value)
        {
            return (!string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't'));
        }

        /// <summary>
        /// Sets the required state of fourteen fields. The dictionary indexer throws
        /// KeyNotFoundException if any of these ids is absent. Mailing fields, ASSOCIATE_ID and
        /// every other field keep whatever state they already had.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(System.Collections.Generic.Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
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

        /// <summary>
        /// Thin public entry point; the work is in ProcessApplication.
        /// </summary>
        public bool Apply()
        {
            return ProcessApplication();
        }

        /// <summary>
        /// Returns false without contacting the client when the credential check fails; _error is
        /// then not refreshed, and only the result code and detail from that check describe the
        /// failure.
        /// </summary>
        private bool ProcessApplication()
        {
            bool retVal = false;
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preparing for application submission");
                Logger.Trace("Gathering application data for: " + ToString());
                // Every controller field is handed to the client at this point, so values set by
                // Parse or elsewhere after Apply are not part of this submission.
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields());
                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");
                Logger.Trace("Attempting to processs application");

                // PreviousTransId and the analytics flag are copied on every call, so the client
                // uses the controller's current values rather than ones from an earlier attempt.
                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                retVal = _creditApp.ProcessCreditApplication();
                // Copied right after processing so GetLastError reflects this attempt.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return retVal;
        }

        public bool Accept()
        {
            return ProcessApplicationAccept();
        }

        /// <summary>
        /// Uses the same credential gate as ProcessApplication. It needs
        /// _creditApp.QuickscreenResult to be non-null, because its OrderID and TransactionID are
        /// read before the accept call.
        /// </summary>
        private bool ProcessApplicationAccept()
        {
            bool retVal = false;
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Attempting to processs application accept");

                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                retVal = _creditApp.ProcessCreditApplicationAccept(_creditApp.QuickscreenResult.OrderID, _creditApp.QuickscreenResult.TransactionID);
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to process application accept");
            }

            return retVal;
        }

        /// <summary>
        /// Returns the literal TWO regardless of state.
        /// </summary>
        public CreditAppTier GetCreditAppTier()
        {
            return CreditAppTier.TWO;
        }

        public string GetLastError()
        {
            return LastError;
        }

        /// <summary>
        /// Returns null when the client has no Result yet.
        /// </summary>
        public SecurePostResult GetCreditApplicationResult()
        {
            SecurePostResult retVal = null;
            if (_creditApp != null)
                retVal = _creditApp.Result;
            return retVal;
        }

        /// <summary>
        /// Both outputs are set to null first, so callers always get a defined value even when
        /// _creditApp is null.
        /// </summary>
        public void GetCreditApplicationResults(out SecurePostResult quickscreen, out SecurePostResult quickscreenAccept)
        {
            quickscreen = null;
            quickscreenAccept = null;

            if (_creditApp != null)
            {
                quickscreen = _creditApp.QuickscreenResult;
                quickscreenAccept = _creditApp.QuickscreenAcceptResult;
            }
        }
                                                            
        /// <summary>
        /// Looks up the description under key "GNES" in CreditAppTypes.CreditAppDescriptions;
        /// ProcessApplication writes this text to the trace log.
        /// </summary>
        public override string ToString()
        {
            return CreditAppTypes.CreditAppDescriptions["GNES"];
        }

        /// <summary>
        /// Builds a separate stored-profile client from the same four parameters and fills it from
        /// controller fields plus the card number in the given result. Missing field values become
        /// empty strings. TOKEN is stored only when the add succeeds; otherwise it keeps its
        /// previous value.
        /// </summary>
        public void Tokenize(SecurePostResult result)
        {
            SecurePostStoredProfile profile = new SecurePostStoredProfile(
                                                                            QuataTra.Parameters.ATSID,
                                                                            QuataTra.Parameters.GALVEFENSubID,
                                                                            QuataTra.Parameters.MerchantPIN,
                                                                            QuataTra.Parameters.URL);

            object oFirstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object oLastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object oResA1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object oResA2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object oResCity = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object oResState = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object oResZip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object oHomePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
            object oEmail = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

            string firstName = (oFirstName != null) ? oFirstName.ToString() : string.Empty;
            string lastName = (oLastName != null) ? oLastName.ToString() : string.Empty;
            string resAddress1 = (oResA1 != null) ? oResA1.ToString() : string.Empty;
            string resAddress2 = (oResA2 != null) ? oResA2.ToString() : string.Empty;
            string resCity = (oResCity != null) ? oResCity.ToString() : string.Empty;
            string resState = (oResState != null) ? oResState.ToString() : string.Empty;
            string resZip = (oResZip != null) ? oResZip.ToString() : string.Empty;
            string homePhone = (oHomePhone != null) ? oHomePhone.ToString() : string.Empty;
            string email = (oEmail != null) ? oEmail.ToString() : string.Empty;

            profile.AccountType = "1";
            // First and last name are joined with one space: "Jane" and "Doe" give "Jane Doe", and
            // two missing names give " ".
            profile.CCName = firstName + " " + lastName;
            profile.CCNumber = result["CARDNUMBER"];
            // AccountType, expiry month and year, and ProfileActionType are fixed literals that do
            // not depend on the applicant or the result.
            profile.ExpMonth = "12";
            profile.ExpYear = "2049";

            profile.BillAddr1 = resAddress1;
            profile.BillAddr2 = resAddress2;
            profile.BillCity = resCity;
            profile.BillState = resState;
            profile.BillZip = resZip;

            profile.Email = email;
            profile.Phone = homePhone;

            profile.ProfileActionType = "3";

            // The && short-circuits, so Result.Accepted is only read after ProcessAdd returns
            // true.
            if (profile.ProcessAdd() && profile.Result.Accepted)
                _creditAppController.SetField(CreditAppFieldId.TOKEN, profile.Result["USERPROFILEID"], true);
        }

        /// <summary>
        /// Builds newline-separated KEY=value lines. With either quickscreen result missing, it
        /// writes only RESULT and DETAIL from the last credential check. Otherwise it writes the
        /// accept outcome, identifiers, optional account data and the applicant's contact fields.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder sb = new StringBuilder();

            SecurePostResult quickScreenResult;
            SecurePostResult quickScreenAcceptResult;
            GetCreditApplicationResults(out quickScreenResult, out quickScreenAcceptResult);
            // After a successful Apply but no Accept, QuickscreenAcceptResult is still null, so
            // the short two-line form is produced.
            if (quickScreenResult == null || quickScreenAcceptResult == null)
            {
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                object oFirstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object oLastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object oResA1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object oResA2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object oResCity = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
                object oResState = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
                object oResZip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                object oHomePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
                object oEmail = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                object oToken = _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);
                string firstName = (oFirstName != null) ? oFirstName.ToString() : string.Empty;
                string lastName = (oLastName != null) ? oLastName.ToString() : string.Empty;
                string resAddress1 = (oResA1 != null) ? oResA1.ToString() : string.Empty;
                string resAddress2 = (oResA2 != null) ? oResA2.ToString() : string.Empty;
                string resCity = (oResCity != null) ? oResCity.ToString() : string.Empty;
                string resState = (oResState != null) ? oResState.ToString() : string.Empty;
                string resZip = (oResZip != null) ? oResZip.ToString() : string.Empty;
                string homePhone = (oHomePhone != null) ? oHomePhone.ToString() : string.Empty;
                string email = (oEmail != null) ? oEmail.ToString() : string.Empty;
                string token = (oToken != null) ? oToken.ToString() : string.Empty;
                // The RESULT, DETAIL, TRANSACTIONID and ORDERID lines come from the accept
                // response, while CONFIRMATIONNUMBER and the account data come from the
                // quickscreen response.
                sb.Append("RESULT=").AppendLine(quickScreenAcceptResult.Accepted ? "ACCEPTED" : "DECLINED");
                sb.Append("DETAIL=").AppendLine(quickScreenAcceptResult.AuthCode);
                sb.Append("TRANSACTIONID=").AppendLine(quickScreenAcceptResult.TransactionID);
                sb.Append("ORDERID=").AppendLine(quickScreenAcceptResult.OrderID);
                sb.Append("CONFIRMATIONNUMBER=").AppendLine(quickScreenResult["CONFIRMATIONNUMBER"]);
                //Only let 1 type of account number be declared.  When there is a token specified that means CARDNUMBER is populated.  So we will not include that.  But spit back a token for them to use
                if (!string.IsNullOrEmpty(token))
                {
                    sb.Append("TOKEN=").AppendLine(token);
                    // Keeps only the last four characters, so "123456789" gives "6789"; a card
                    // number of four characters or fewer is written whole.
                    if (!string.IsNullOrEmpty(quickScreenResult["CARDNUMBER"]))
                    {
                        string unmasked = quickScreenResult["CARDNUMBER"];
                        if (unmasked.Length > 4)
                            unmasked = unmasked.Substring(unmasked.Length - 4);
                        sb.Append("LAST4DIGITS=").AppendLine(unmasked);
                    }
                }
                else if (!string.IsNullOrEmpty(quickScreenResult["ACCOUNTNUMBER"]))
                    sb.Append("ACCOUNTNUMBER=").AppendLine(quickScreenResult["ACCOUNTNUMBER"]);

                // These three lines appear only when the quickscreen response has a non-empty
                // value for them.
                if (!string.IsNullOrEmpty(quickScreenResult["CREDITLIMIT"]))
                    sb.Append("CREDITLIMIT=").AppendLine(quickScreenResult["CREDITLIMIT"]);
                if (!string.IsNullOrEmpty(quickScreenResult["BALANCE"]))
                    sb.Append("BALANCE=").AppendLine(quickScreenResult["BALANCE"]);
                if (!string.IsNullOrEmpty(quickScreenResult["PREAPPROVALEXPDATE"]))
                    sb.Append("PREAPPROVALEXPDATE=").AppendLine(quickScreenResult["PREAPPROVALEXPDATE"]);
                // Contact lines are always written, with an empty value when the controller field
                // is unset.
                sb.Append("FIRSTNAME=").AppendLine(firstName);
                sb.Append("LASTNAME=").AppendLine(lastName);
                sb.Append("ADDRESS1=").AppendLine(resAddress1);
                sb.Append("ADDRESS2=").AppendLine(resAddress2);
                sb.Append("CITY=").AppendLine(resCity);
                sb.Append("STATE=").AppendLine(resState);
                sb.Append("ZIPCODE=").AppendLine(resZip);
                sb.Append("PHONE=").AppendLine(homePhone);
                sb.Append("EMAIL=").AppendLine(email);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Three-valued outcome: Null when there is no client or no Result, otherwise
        /// Result.Accepted. It reads Result, not QuickscreenAcceptResult.
        /// </summary>
        public Tristate IsAccepted()
        {
            if (_creditApp == null || _creditApp.Result == null)
                return Tristate.Null;
            else if (_creditApp.Result.Accepted)
                return Tristate.True;
            else
                return Tristate.False;
        }


        /// <summary>
        /// Resident and mailing fields share the same labels. Ids not listed here fall through to
        /// CreditAppUtil.GetGeneralLabelText.
        /// </summary>
        public string GetLabelText(CreditAppFieldId id)
        {
            string retVal = "";
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    retVal = "First";
                    break;
                case CreditAppFieldId.LAST_NAME:
                    retVal = "Last";
                    break;
                case CreditAppFieldId.MIDDLE_INITIAL:
                    retVal = "M.I.";
                    break;
                case CreditAppFieldId.HOME_PHONE:
                    retVal = "Home Phone";
                    break;
                case CreditAppFieldId.EMAIL:
                    retVal = "Email";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                case CreditAppFieldId.MAILING_ADDRESS_1:
                    retVal = "Address";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                case CreditAppFieldId.MAILING_ADDRESS_2:
                    retVal = "Apt/Suite #";
                    break;
                case CreditAppFieldId.RESIDENT_CITY:
                case CreditAppFieldId.MAILING_CITY:
                    retVal = "City";
                    break;
                case CreditAppFieldId.RESIDENT_STATE:
                case CreditAppFieldId.MAILING_STATE:
                    retVal = "State";
                    break;
                case CreditAppFieldId.RESIDENT_ZIP:
                case CreditAppFieldId.MAILING_ZIP:
                    retVal = "Zip";
                    break;
                case CreditAppFieldId.YEARS_AT_ADDRESS:
                    retVal = "Years at Address";
                    break;
                case CreditAppFieldId.MONTHLY_NET_INCOME:
                    retVal = "Monthly Net Income";
                    break;
                case CreditAppFieldId.DOB:
                    retVal = "Date of Birth";
                    break;
                case CreditAppFieldId.SSN:
                    retVal = "SSN";
                    break;
                case CreditAppFieldId.ASSOCIATE_ID:
                    retVal = "Submitted By";
                    break;
                default:
                    retVal = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns the live client object, so callers see and share its current state and results.
        /// </summary>
        public SecurePostCreditApp GetCreditAppDetails()
        {
            return _creditApp;
        }

        /// <summary>
        /// This flow has no secondary parameters, so it returns an empty string.
        /// </summary>
        public string GetSecondaryAppParams()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns true only when a Result exists, is neither accepted nor a referral, and either
        /// PENDINGAPP is non-empty or PENDINGAPPFLAG is exactly "1". A flag of "Y" with no
        /// PENDINGAPP gives false.
        /// </summary>
        public bool DidAppDecline()
        {
            bool retval = false;
            if (_creditApp != null && _creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral)
            {
                if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPP"]))
                    retval = true;
                else if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1") //Assume the app will die
                    retval = true;
            }

            return retval;
        }

        /// <summary>
        /// Returns MOBILE_PHONE regardless of state.
        /// </summary>
        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            return CreditAppFieldId.MOBILE_PHONE;
        }

        /// <summary>
        /// Returns the constant IS_PAPERLESS, which is true.
        /// </summary>
        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        /// <summary>
        /// A new list is built on each call, so a caller can modify it without affecting later
        /// calls.
        /// </summary>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            return new List<CreditAppFieldId>() { CreditAppFieldId.SSN, CreditAppFieldId.MONTHLY_GROSS_INCOME, CreditAppFieldId.DOB, CreditAppFieldId.HOME_PHONE, CreditAppFieldId.YEARS_AT_ADDRESS };
        }
    }
}
