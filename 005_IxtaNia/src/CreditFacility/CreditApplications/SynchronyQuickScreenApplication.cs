/*
 * Runs a quick-screen credit check through the ICreditApplication contract. Parse copies
 * recognised name and address keys from an init string into the shared
 * CreditApplicationController. Apply reads those same fields back, fills the SecurePostQuickScreen
 * built in the constructor, runs ProcessQuickScreen and stores its error text. The controller
 * holds the field values and _creditApp holds the submitted data and its result, so the result
 * queries (GetCreditApplicationResult, IsAccepted, DidAppDecline, GetResultString) only report an
 * outcome once Apply has run. GetSecondaryAppParams serialises the same fields, plus the
 * associate, into a slash-delimited string.
 */
using System;
using System.Collections.Generic;

namespace IxtaNia.CreditFacility.CreditApplications
{
    internal class SynchronyQuickScreenApplication : ICreditApplication
    {
        /// <summary>
        /// Static, so every instance reports the same tier through GetCreditAppTier.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.ONE;

        private readonly bool IS_PAPERLESS;

        /// <summary>
        /// Field store shared with the rest of the credit flow; Parse writes to it and Apply and
        /// GetSecondaryAppParams read from it, so a field edited elsewhere between Parse and Apply
        /// is what gets submitted.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Carries the submitted applicant data and, after ProcessQuickScreen, the Result that the
        /// query methods inspect.
        /// </summary>
        private SecurePostQuickScreen _creditApp;

        /// <summary>
        /// Overwritten by each Apply with the quick-screen object's LastError, so it describes only
        /// the most recent attempt and stays null before the first one.
        /// </summary>
        private string _error;
        public string LastError { get { return _error; } }

        public SynchronyQuickScreenApplication(CreditApplicationController creditAppController, string initParams)
        {
            _creditAppController = creditAppController;

            // Credentials and endpoint come from the shared QuataTra at construction, so
            // changing them takes effect only for instances created afterwards.
            _creditApp = new SecurePostQuickScreen(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
        }

        public void Parse(string initParams)
        {
            // Does nothing without a controller or with a null or empty string, so no field is
            // cleared in those cases.
            if (_creditAppController != null && !string.IsNullOrEmpty(initParams))
            {
                GenericParameters parameters = new GenericParameters(initParams);

                foreach (string key in parameters.Keys)
                {
                    string value = parameters[key];
                    // Keys are matched exactly and case-sensitively; any key not listed falls
                    // through the switch and is ignored.
                    switch (key)
                    {
                        case "firstname":
                        {
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                            break;
                        }
                        case "middleinitial":
                        case "middlename":
                        {
                            // Both middle-name keys keep only the first character, e.g.
                            // "middlename" = "Anne" stores "A"; an empty value is skipped rather
                            // than stored.
                            if (value.Length > 0)
                            {
                                _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value[0].ToString(), true);
                            }
                            break;
                        }
                        case "lastname":
                        {
                            _creditAppController.SetField(CreditAppFieldId.LAST_NAME, value, true);
                            break;
                        }
                        case "address":
                        case "address1":
                        {
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, value, true);
                            break;
                        }
                        case "address2":
                        {
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, value, true);
                            break;
                        }
                        case "city":
                        {
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, value, true);
                            break;
                        }
                        case "state":
                        {
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, value, true);
                            break;
                        }
                        case "zip":
                        {
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, value, true);
                            break;
                        }
                    }
                }
            }
        }

        private bool AsBool(string value)
        {
            return (!string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't'));
        }

        /// <summary>
        /// Maps an ID type to its display text by its first three letters, case-insensitively, e.g.
        /// "driver" becomes "DRI" and returns "Driver License"; "passport" returns "Passport".
        /// </summary>
        public static string ParsePrimaryId(string value)
        {
            string idType = null;

            // Values of two characters or fewer, and prefixes not in the switch, leave idType
            // null, so callers must handle a null return.
            if (!string.IsNullOrEmpty(value) && value.Length > 2)
            {
                value = value.Substring(0, 3).ToUpper();
                switch (value)
                {
                    case "DRI":
                        idType = "Driver License";
                        break;
                    case "GOV":
                        idType = "Government Issued ID";
                        break;
                    case "GRE":
                        idType = "Green / Resident / Alien Card";
                        break;
                    case "MIL":
                        idType = "Military ID";
                        break;
                    case "PAS":
                        idType = "Passport";
                        break;
                    case "STA":
                        idType = "State Issued ID";
                        break;
                }
            }
            return idType;
        }

        /// <summary>
        /// Decides on the first character alone, so "card" and "Credit" both give "Credit Card",
        /// "other" gives "Other", and anything else, or an empty or null value, gives null.
        /// </summary>
        public static string ParseSecondaryId(string value)
        {
            string idType = null;

            if (!string.IsNullOrEmpty(value))
            {
                if (value[0] == 'C' || value[0] == 'c')
                {
                    idType = "Credit Card";
                }
                else if (value[0] == 'O' || value[0] == 'o')
                {
                    idType = "Other";
                }
            }
            return idType;
        }

        public bool Apply()
        {
            // ToString supplies the "QuickScreen" label used in this trace line.
            Logger.Trace("Gathering application data for: " + ToString());

            object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object middleInitial = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);

            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);

            // A field the controller returns as null is sent as an empty string, so the request
            // never carries nulls for these eight values.
            _creditApp.FirstName = (firstName != null) ? firstName.ToString() : string.Empty;
            _creditApp.LastName = (lastName != null) ? lastName.ToString() : string.Empty;
            _creditApp.MiddleInitial = (middleInitial != null) ? middleInitial.ToString() : string.Empty;

            _creditApp.Address1 = (address1 != null) ? address1.ToString() : string.Empty;
            _creditApp.Address2 = (address2 != null) ? address2.ToString() : string.Empty;
            _creditApp.City = (city != null) ? city.ToString() : string.Empty;
            // The state is passed through USStates.StateAbbr here, whereas GetSecondaryAppParams
            // sends the stored value unchanged.
            _creditApp.State = (state != null) ? USStates.StateAbbr(state.ToString()) : string.Empty;
            _creditApp.Zip = (zip != null) ? zip.ToString() : string.Empty;

            Logger.Trace("Application data gathered");

            Logger.Trace("Application is submission ready");
            Logger.Trace("Attemping to processs application");

            // The returned flag is the call's own success value; acceptance is read separately
            // from _creditApp.Result by IsAccepted and DidAppDecline.
            bool result = _creditApp.ProcessQuickScreen();
            // Copied right after the call so LastError and GetLastError report this attempt's
            // error.
            _error = _creditApp.LastError;

            return result;
        }

        public string GetLastError()
        {
            return LastError;
        }

        /// <summary>
        /// Uses the dictionary indexer, so all eight keys must already be present or a
        /// KeyNotFoundException is thrown; fields not named here keep whatever state they already
        /// had.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        public SecurePostResult GetCreditApplicationResult()
        {
            // Returns null when _creditApp is absent; otherwise whatever Result currently holds,
            // which GetResultString and the callers treat as "no result" when null.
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

        public override string ToString()
        {
            return "QuickScreen";
        }

        public void Tokenize(SecurePostResult result)
        {
            // this application is not subject to tokenization
        }

        public string GetResultString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            SecurePostResult result = GetCreditApplicationResult();
            if (result != null)
            {
                // Wraps the raw result in the quick-screen UI form; its ToString supplies the
                // returned text, and the same object is also handed to
                // DraviLioResponse.SetJsonResult as a side effect of building the string.
                SecurePostUIResult uiResult = new SecurePostUIResult(TransactionTypes.QuickScreen);
                uiResult.Init(result);

                sb.Append(uiResult.ToString());

                JsonApi.Response.DraviLioResponse.SetJsonResult(uiResult, null);
            }
            else
            {
                // With no result the text is "RESULT=NONE", a newline, "DETAIL=", a newline, then
                // an empty line from AppendLine(string.Empty).
                sb.Append("RESULT=").AppendLine("NONE");
                sb.AppendLine("DETAIL=").AppendLine(string.Empty);
            }
            return sb.ToString();
        }

        public Tristate IsAccepted()
        {
            // Tristate.Null means no result yet, which keeps "not yet known" apart from a real
            // rejection.
            if (_creditApp == null || _creditApp.Result == null)
            {
                return Tristate.Null;
            }
            return _creditApp.Result.Accepted ? Tristate.True : Tristate.False;
        }

        public string GetLabelText(CreditAppFieldId id)
        {
            string text = string.Empty;
            // Only the eight quick-screen fields get short local labels; every other id falls back
            // to CreditAppUtil.GetGeneralLabelText.
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME: text = "First"; break;
                case CreditAppFieldId.LAST_NAME: text = "Last"; break;
                case CreditAppFieldId.MIDDLE_INITIAL: text = "M.I."; break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1: text = "Address"; break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2: text = "Apt/Suite #"; break;
                case CreditAppFieldId.RESIDENT_CITY: text = "City"; break;
                case CreditAppFieldId.RESIDENT_STATE: text = "State"; break;
                case CreditAppFieldId.RESIDENT_ZIP: text = "Zip"; break;
                default: text = CreditAppUtil.GetGeneralLabelText(id); break;
            }
            return text;
        }

        public SecurePostCreditApp GetCreditAppDetails()
        {
            // this class does not create a credit application
            return null;
        }

        public SecurePostQuickScreen GetQuickScreenApp()
        {
            return _creditApp;
        }

        /// <summary>
        /// Skips null or empty values, so an absent field contributes neither its key nor its value
        /// to the string.
        /// </summary>
        private void AppendSecondaryAppParam(ref System.Text.StringBuilder result, string key, string value)
        {
            if (!String.IsNullOrEmpty(value))
            {
                result.Append(key).Append(value);
            }
        }

        public string GetSecondaryAppParams()
        {
            // The output is a run of "/Key:value" pairs with no other separator, e.g. first name
            // "Ann", last name "Lee" and every other field empty gives
            // "/FirstName:Ann/LastName:Lee".
            System.Text.StringBuilder result = new System.Text.StringBuilder();

            object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object middleInitial = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);

            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);

            // The associate ID is included here but is not part of the data Apply sends.
            object associate = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);

            AppendSecondaryAppParam(ref result, "/FirstName:", (firstName != null) ? firstName.ToString() : string.Empty);
            // Order here is first, middle, then last name, which differs from the order Apply
            // reads them; the output follows these calls.
            AppendSecondaryAppParam(ref result, "/MiddleInitial:", (middleInitial != null) ? middleInitial.ToString() : string.Empty);
            AppendSecondaryAppParam(ref result, "/LastName:", (lastName != null) ? lastName.ToString() : string.Empty);

            AppendSecondaryAppParam(ref result, "/Address1:", (address1 != null) ? address1.ToString() : string.Empty);
            AppendSecondaryAppParam(ref result, "/Address2:", (address2 != null) ? address2.ToString() : string.Empty);
            AppendSecondaryAppParam(ref result, "/City:", (city != null) ? city.ToString() : string.Empty);
            // The state is written as stored, without the StateAbbr conversion Apply performs.
            AppendSecondaryAppParam(ref result, "/State:", (state != null) ? state.ToString() : string.Empty);
            AppendSecondaryAppParam(ref result, "/Zip:", (zip != null) ? zip.ToString() : string.Empty);

            AppendSecondaryAppParam(ref result, "/Associate:", (associate != null) ? associate.ToString() : string.Empty);

            return result.ToString();
        }

        public bool DidAppDecline()
        {
            bool result = false;

            // Returns false while there is no result, so "not declined" can also mean "not yet
            // applied".
            if (_creditApp != null && _creditApp.Result != null)
            {
                // A referral is not counted as a decline: a result with Accepted false and
                // Referral true gives false here even though IsAccepted reports Tristate.False.
                if (!_creditApp.Result.Accepted && !_creditApp.Result.Referral)
                {
                    result = true;
                }
            }

            return result;
        }

        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            return CreditAppFieldId.MOBILE_PHONE;
        }

        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        public List<CreditAppFieldId> GetPromptableFields()
        {
            // A fresh list is built on each call, so a caller may change the returned list without
            // affecting later calls.
            return new List<CreditAppFieldId>()
            {
                CreditAppFieldId.SSN, CreditAppFieldId.DOB, CreditAppFieldId.MONTHLY_NET_INCOME,
                CreditAppFieldId.HOME_PHONE, CreditAppFieldId.MOBILE_PHONE, CreditAppFieldId.BUSINESS_PHONE
            };
        }
    }
}
