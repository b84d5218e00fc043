/*
 * Adapts a loose key/value parameter string and a shared credit-application controller to one
 * QUASADEX-type submission. Parse copies recognised keys into the controller's fields, and
 * ApplyCreditAppFieldRequirements marks which of those fields are required or optional. Apply
 * checks account credentials, copies every controller field into the SecurePostQuasadexCreditApp
 * built in the constructor, and submits it. The result readers (GetResultString, IsAccepted,
 * DidAppDecline) then inspect that post object's Result. When the credential check fails there is
 * no Result, so they fall back to the code and detail the check returned.
 */
using IxtaNia.QUASADEX;
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{
    /// <summary>
    /// Owns one post object for its whole life but keeps no applicant data itself; every field
    /// value lives in the shared controller.
    /// </summary>
    class QUASADEXCreditApplication : ICreditApplication
    {
        /// <summary>
        /// Shared field store: Parse writes into it, requirement logic reads its history flags, and
        /// submission and result formatting read from it.
        /// </summary>
        CreditApplicationController _creditAppController;
        /// <summary>
        /// Post object that performs the submission and holds the last Result and LastError;
        /// reading Result before Apply gives no answer.
        /// </summary>
        SecurePostQuasadexCreditApp _creditApp;
        /// <summary>
        /// Copied from the post object after each submission; it stays unchanged when the
        /// credential check fails.
        /// </summary>
        string _error;

        /// <summary>
        /// Filled by reference from CreditAppUtil.HasValidCredentials and reported only when no
        /// submission result exists.
        /// </summary>
        string _resultCode;
        string _resultDetail;

        /// <summary>
        /// Shared by every instance and returned by GetCreditAppTier.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.TWO;

        private readonly bool IS_PAPERLESS = true;

        /// <summary>
        /// Builds the post object from the QuataTra.Parameters values, so those parameters must be
        /// set before construction; initParams is not read here.
        /// </summary>
        public QUASADEXCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            _creditAppController = creditAppController;
            _creditApp = new SecurePostQuasadexCreditApp(QuataTra.Parameters.ATSID, 
                                                    QuataTra.Parameters.GALVEFENSubID, 
                                                    QuataTra.Parameters.MerchantPIN, 
                                                    QuataTra.Parameters.URL);
        }

        /// <summary>
        /// Keys match as exact, case-sensitive strings, so "FirstName" is ignored; unknown keys and
        /// empty values are skipped. Alias keys write the same field, e.g. "address" and "address1"
        /// both set RESIDENT_ADDRESS_1, and whichever is enumerated later wins.
        /// </summary>
        public void Parse(string initParams)
        {
            GenericParameters gParams = new GenericParameters(initParams);
            foreach (string key in gParams.Keys)
            {
                string value = gParams[key];
                if (!string.IsNullOrEmpty(value))
                {
                    switch (key)
                    {
                        case "firstname":
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value);
                            // Inside the switch, continue moves the foreach on to the next key.
                            continue;
                        case "lastname":
                            _creditAppController.SetField(CreditAppFieldId.LAST_NAME, value);
                            continue;
                        case "ssn":
                            _creditAppController.SetField(CreditAppFieldId.SSN, value);
                            continue;
                        case "dob":
                            _creditAppController.SetField(CreditAppFieldId.DOB, value);
                            continue;
                        case "address":
                        case "address1":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, value);
                            continue;
                        case "address2":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, value);
                            continue;
                        case "city":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, value);
                            continue;
                        case "state":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, value);
                            continue;
                        case "zip":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, value);
                            continue;
                        // One input number fills both the home and primary slots, so a later
                        // "phone" or "homephone" key overwrites both.
                        case "phone":
                        case "homephone":
                            _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value);
                            continue;
                        // Mirrors the home-phone case: the mobile number also becomes the
                        // secondary phone.
                        case "mobile":
                        case "mobilephone":
                            _creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, value);
                            _creditAppController.SetField(CreditAppFieldId.SECONDARY_PHONE, value);
                            continue;
                        case "businessphone":
                        case "companyphone":
                        case "workphone":
                            _creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, value);
                            continue;
                        case "email":
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, value);
                            continue;
                        case "employer":
                        case "employername":
                            _creditAppController.SetField(CreditAppFieldId.EMPLOYER_NAME, value);
                            continue;
                        case "monthlynetincome":
                            // A non-integer value such as "2,500" fails TryParse and is skipped,
                            // leaving any earlier MONTHLY_NET_INCOME value in place; a valid one
                            // is stored as an int.
                            int monthlyNetIncome = 0;
                            if (!int.TryParse(value, out monthlyNetIncome)) continue;
                            _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, monthlyNetIncome);
                            continue;
                        case "annualnetincome":
                            int annualNetIncome = 0;
                            // Here the parse only gates the write; the original string, not the
                            // parsed int, is stored in ANNUAL_NET_SALARY.
                            if (!int.TryParse(value, out annualNetIncome)) continue;
                            _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, value);
                            continue;
                        case "dlnum":
                        case "photoid":
                        case "photoidnum":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value);
                            continue;
                        case "dlstate":
                        case "photoidstate":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, value);
                            continue;
                        case "dlexp":
                        case "photoidexp":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_EXP, value);
                            continue;
                        case "associateid":
                        case "salesrep":
                            _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, value);
                            continue;
                        // ORs the new flag with the current TOKENIZATION value, so once true it
                        // stays true: an existing true plus "tokenize=N" still yields true. A
                        // current value that is null or not a bool counts as false.
                        case "tokenize":
                            object valueObj = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool boolValue = false;
                            if (valueObj != null && valueObj is bool) boolValue = (bool)valueObj;
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, boolValue || AsBool(value));
                            continue;
                        // Unlike "tokenize", this key replaces the flag outright, so
                        // "tokenizecreditapp=0" turns tokenization off.
                        case "tokenizecreditapp":
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value));
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first character is tested: "Yes", "true", "1" and "T" give true, while "no",
        /// "0", "" and " y" (leading space) give false.
        /// </summary>
        private bool AsBool(string value)
        {
            return !string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        /// <summary>
        /// Uses the dictionary indexer, so any listed id missing from creditAppFields throws
        /// KeyNotFoundException rather than being skipped.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.QUASADEX_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);

            // Required by CFSS
            creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MOBILE_VERIFIED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.REQUIRED);

            // && binds tighter than ||, so this reads as (controller present and no
            // LastApplicationApplied) or PreviousDataCleared. The ID fields are required for a
            // first application or after a data reset, and optional when an earlier application is
            // on record.
            if (_creditAppController != null && string.IsNullOrEmpty(_creditAppController.LastApplicationApplied) || _creditAppController.PreviousDataCleared)
            {
                creditAppFields[CreditAppFieldId.PRIMARY_ID_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.REQUIRED);
            }
            else
            {
                creditAppFields[CreditAppFieldId.PRIMARY_ID_NUMBER].SetRequiredState(CreditAppUtil.OPTIONAL);
                creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.OPTIONAL);
                creditAppFields[CreditAppFieldId.PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.OPTIONAL);
            }
        }

        /// <summary>
        /// Public entry point for submission; all the work is in ProcessApplication.
        /// </summary>
        public bool Apply()
        {
            return ProcessApplication();
        }

        public override string ToString()
        {
            // Display name looked up from the shared description table under the QUASADEX key.
            return CreditAppTypes.CreditAppDescriptions[CreditAppTypes.QUASADEX];
        }

        /// <summary>
        /// Returns true only when credentials are valid and the post object reports approval. On
        /// invalid credentials it returns false without touching the post object, so the result
        /// readers then use the credential result code and detail.
        /// </summary>
        private bool ProcessApplication()
        {
            bool approved = false;

            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preprating for application submission");                

                Logger.Trace("Gathering application data for: " + ToString());
                // Fields are gathered at submit time, so anything Parse or the user set beforehand
                // is included and later edits are not.
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields());
                Logger.Trace("Application data gathered");

                Logger.Trace("Application is submission ready");

                Logger.Trace("Attemping to processs application");

                // Passes the controller's previous transaction id and analytics flag to the post
                // object before ProcessCreditApplication runs.
                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;

                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                approved = _creditApp.ProcessCreditApplication();
                // Captured right after processing so GetLastError reflects this submission.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error(@"Invalid account credentials. Unable to apply for application");
            }

            return approved;
        }

        /// <summary>
        /// Returns null when no submission has produced a Result yet.
        /// </summary>
        public SecurePostResult GetCreditApplicationResult()
        {
            SecurePostResult result = null;
            if (_creditApp != null)
            {
                result = _creditApp.Result;
            }
            return result;
        }

        public CreditAppTier GetCreditAppTier()
        {
            return TIER;
        }

        public string GetLastError()
        {
            return _error;
        }

        public void Tokenize(SecurePostResult result)
        {
        }

        /// <summary>
        /// Builds newline-separated KEY=value lines in one of two shapes. With no Result it gives
        /// RESULT and DETAIL from the credential check. With a Result it gives ACCEPTED or
        /// DECLINED, then the auth code, transaction and order ids, and the applicant's contact
        /// fields.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder result = new StringBuilder();
            SecurePostResult applicationResult = GetCreditApplicationResult();

            if (applicationResult == null)
            {
                result.Append(@"RESULT=").AppendLine(_resultCode);
                result.Append(@"DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                // Values are re-read from the controller, so the report shows the current field
                // values, which may differ from those submitted if edited since.
                object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
                object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
                object zipCode = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                // PHONE is taken from HOME_PHONE only; a mobile-only applicant gets an empty PHONE
                // line.
                object phone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

                // Null field values become empty strings, so every key line is still emitted, e.g.
                // "ADDRESS2=" when no apartment was given.
                string firstNameStr = (firstName != null ? firstName.ToString() : string.Empty);
                string lastNameStr = (lastName != null ? lastName.ToString() : string.Empty);
                string address1Str = (address1 != null ? address1.ToString() : string.Empty);
                string address2Str = (address2 != null ? address2.ToString() : string.Empty);
                string cityStr = (city != null ? city.ToString() : string.Empty);
                string stateStr = (state != null ? state.ToString() : string.Empty);
                string zipCodeStr = (zipCode != null ? zipCode.ToString() : string.Empty);
                string phoneStr = (phone != null ? phone.ToString() : string.Empty);
                string emailStr = (email != null ? email.ToString() : string.Empty);

                result.Append(@"RESULT=").AppendLine(applicationResult.Accepted ? "ACCEPTED" : "DECLINED");
                result.Append(@"DETAIL=").AppendLine(applicationResult.AuthCode);
                result.Append(@"TRANSACTIONID=").AppendLine(applicationResult.TransactionID);
                result.Append(@"ORDERID=").AppendLine(applicationResult.OrderID);
                // CREDITLIMIT is the only optional line; it appears just when the result carries a
                // non-empty limit.
                if (!string.IsNullOrEmpty(applicationResult.CreditLimit)) result.Append(@"CREDITLIMIT=").AppendLine(applicationResult.CreditLimit);
                result.Append(@"FIRSTNAME=").AppendLine(firstNameStr);
                result.Append(@"LASTNAME=").AppendLine(lastNameStr);
                result.Append(@"ADDRESS1=").AppendLine(address1Str);
                result.Append(@"ADDRESS2=").AppendLine(address2Str);
                result.Append(@"CITY=").AppendLine(cityStr);
                result.Append(@"STATE=").AppendLine(stateStr);
                result.Append(@"ZIPCODE=").AppendLine(zipCodeStr);                
                result.Append(@"PHONE=").AppendLine(phoneStr);
                result.Append(@"EMAIL=").AppendLine(emailStr);
            }
            return result.ToString();
        }

        public Tristate IsAccepted()
        {
            // Null means no decision is available yet, either because nothing was submitted or the
            // credential check failed.
            if (_creditApp == null || _creditApp.Result == null) return Tristate.Null;

            return _creditApp.Result.Accepted ? Tristate.True : Tristate.False;
        }

        /// <summary>
        /// Overrides wording for fields this application shows differently and defers every other
        /// id to the general label text. Both resident and ID state share the label "State".
        /// </summary>
        public string GetLabelText(CreditAppFieldId id)
        {
            string labelText = string.Empty;
            
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    labelText = "First Name";
                    break;
                case CreditAppFieldId.LAST_NAME:
                    labelText = "Last Name";
                    break;
                case CreditAppFieldId.DOB:
                    labelText = "Date of Birth";
                    break;
                case CreditAppFieldId.SSN:
                    labelText = "SSN";
                    break;
                case CreditAppFieldId.MOBILE_PHONE:
                    labelText = "Mobile Phone";
                    break;
                case CreditAppFieldId.EMAIL:
                    labelText = "Email";
                    break;
                case CreditAppFieldId.MONTHLY_NET_INCOME:
                    labelText = "Monthly Income";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    labelText = "Address";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    labelText = "Apt/Suite #";
                    break;
                case CreditAppFieldId.RESIDENT_CITY:
                    labelText = "City";
                    break;
                case CreditAppFieldId.RESIDENT_STATE:
                case CreditAppFieldId.PRIMARY_ID_STATE:
                    labelText = "State";
                    break;
                case CreditAppFieldId.RESIDENT_ZIP:
                    labelText = "Zip";
                    break;
                case CreditAppFieldId.PRIMARY_ID_TYPE:
                    labelText = "Identification Type";
                    break;
                case CreditAppFieldId.PRIMARY_ID_NUMBER:
                    labelText = "Driver's License Number";
                    break;
                case CreditAppFieldId.PRIMARY_ID_EXP:
                    labelText = "Exp";
                    break;
                case CreditAppFieldId.QUASADEX_TERMS_ACCEPTED:
                    labelText = "QUASADEX Terms Accepted";
                    break;
                case CreditAppFieldId.MOBILE_VERIFIED:
                    labelText = "Mobile Verification Code";
                    break;
                default:
                    labelText = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return labelText;
        }

        /// <summary>
        /// Exposes the same post object that holds the Result, not a copy made here.
        /// </summary>
        public SecurePostCreditApp GetCreditAppDetails()
        {
            return _creditApp;
        }

        /// <summary>
        /// This application type supplies no secondary parameters.
        /// </summary>
        public string GetSecondaryAppParams()
        {
            return string.Empty;
        }

        /// <summary>
        /// True only for a result that is neither accepted nor a referral and whose PENDINGAPPFLAG
        /// entry equals "1"; a plain decline without that flag returns false, as does the case with
        /// no result.
        /// </summary>
        public bool DidAppDecline()
        {
            bool appDeclined = false;

            if (_creditApp != null && _creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral)
            {
                string pendingAppFlag = _creditApp.Result["PENDINGAPPFLAG"];

                if (!string.IsNullOrEmpty(pendingAppFlag) && pendingAppFlag == "1")
                {
                    appDeclined = true;
                }
            }

            return appDeclined;
        }

        /// <summary>
        /// Names the field tied to phone verification; it matches the MOBILE_VERIFIED requirement
        /// set above.
        /// </summary>
        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            return CreditAppFieldId.MOBILE_PHONE;
        }
        /// <summary>
        /// Returns the fixed IS_PAPERLESS setting, which is true for this application type.
        /// </summary>
        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        /// <summary>
        /// A new list is built on each call, so callers may change it without affecting later
        /// calls.
        /// </summary>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            return new List<CreditAppFieldId>()
            {
                CreditAppFieldId.SSN,
                CreditAppFieldId.MOBILE_PHONE,
                CreditAppFieldId.DOB
            };
        }
    }
}
