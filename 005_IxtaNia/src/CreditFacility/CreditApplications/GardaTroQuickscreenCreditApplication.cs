/*
 * Adapts a tier-three, two-phase credit application to the shared CreditApplicationController.
 * Parse copies key/value init parameters into controller fields, ApplyCreditAppFieldRequirements
 * marks which fields must be filled, and Apply submits them through the SecurePost credit-app
 * object built in the constructor. Whether the controller holds a PreApprovalController picks the
 * phase in every method: without one, the initial quickscreen runs with a short identity field
 * set; with one, the accept step runs, requiring contact, banking, employment, card and terms
 * fields and offering a prompt list. After submission, the credit-app object's Result drives
 * IsAccepted, DidAppDecline and the KEY=value text from GetResultString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IxtaNia.GardaTro;

namespace IxtaNia.CreditFacility.CreditApplications
{
    internal class GardaTroQuickscreenCreditApplication : ICreditApplication
    {
        /// <summary>
        /// Holds every field value for the application. Parse and the requirement method write it,
        /// the submit methods read all its fields, and GetResultString reads a few back. Its
        /// PreApprovalController decides which phase runs.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Created once in the constructor and kept for the life of the instance. Submission state
        /// lives here: OrderId, TransactionId and PreviousTransId go in, and Result and LastError
        /// come out.
        /// </summary>
        private SecurePostGardaTroQuickscreenCreditApp _creditApp;

        /// <summary>
        /// Copied from the credit-app object's LastError after each submission that passes the
        /// credential check. It keeps its earlier value when the check fails.
        /// </summary>
        private string _error;
        /// <summary>
        /// Filled by reference from CreditAppUtil.HasValidCredentials. GetResultString reports this
        /// and _resultDetail only when no SecurePost result exists.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;

        /// <summary>
        /// Credentials and URL are read from the global QuataTra when the object is built,
        /// so later changes to them do not reach this instance.
        /// </summary>
        public GardaTroQuickscreenCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            // initParams is not read here. Parse must be called separately to copy the parameters
            // into the controller's fields.
            _creditAppController = creditAppController;
            _creditApp = new SecurePostGardaTroQuickscreenCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
        }

        /// <summary>
        /// The chained constructor runs first and builds _creditApp, so the order and transaction
        /// ids can be set on it here. Without that chaining these two assignments would hit a null
        /// object.
        /// </summary>
        public GardaTroQuickscreenCreditApplication(CreditApplicationController creditAppController, string initParams, string orderId, string transactionId)
            : this(creditAppController, initParams)
        {
            _creditApp.OrderId = orderId;
            _creditApp.TransactionId = transactionId;
        }

        /// <summary>
        /// Returned unchanged by IsPaperless.
        /// </summary>
        private readonly bool IS_PAPERLESS = true;
        /// <summary>
        /// Static, so every instance reports the same tier through GetCreditAppTier.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.THREE;

        /// <summary>
        /// Does nothing when the controller is null or initParams is null or empty. Keys are
        /// matched against exact lowercase strings, and unknown keys are ignored. Several aliases
        /// map to one field, so if both "address" and "address1" appear, whichever key the loop
        /// visits last decides the value.
        /// </summary>
        public void Parse(string initParams)
        {
            if (_creditAppController != null && !String.IsNullOrEmpty(initParams))
            {
                GenericParameters initParameters = new GenericParameters(initParams);
                foreach (string param in initParameters.Keys)
                {
                    string paramValue = initParameters[param];
                    // Empty values are skipped, so an empty parameter never clears a field that
                    // already holds a value.
                    if (!String.IsNullOrEmpty(paramValue))
                    {
                        switch (param)
                        {
                            //Basic Info
                            case "firstname":
                                _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, paramValue, true);
                                break;

                            case "lastname":
                                _creditAppController.SetField(CreditAppFieldId.LAST_NAME, paramValue, true);
                                break;

                            case "address":
                            case "address1":
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, paramValue, true);
                                break;

                            case "address2":
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, paramValue, true);
                                break;

                            case "city":
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, paramValue, true);
                                break;

                            case "state":
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, paramValue, true);
                                break;

                            case "zip":
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, paramValue, true);
                                break;

                            case "billingaddress":
                            case "billingaddress1":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ADDRESS_1, paramValue, true);
                                break;

                            case "billingaddress2":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ADDRESS_2, paramValue, true);
                                break;

                            case "billingzip":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ZIP, paramValue, true);
                                break;

                            // One mobile number fills both MOBILE_PHONE and SECONDARY_PHONE. A
                            // later "phone" key sets HOME_PHONE and PRIMARY_PHONE and leaves these
                            // untouched.
                            case "mobile":
                            case "mobilephone":
                                _creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, paramValue, true);
                                _creditAppController.SetField(CreditAppFieldId.SECONDARY_PHONE, paramValue, true);
                                break;

                            case "phone":
                            case "homephone":
                                _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, paramValue, true);
                                _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, paramValue, true);
                                break;

                            case "businessphone":
                            case "companyphone":
                            case "workphone":
                                _creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, paramValue, true);
                                break;

                            case "ssn":
                                _creditAppController.SetField(CreditAppFieldId.SSN, paramValue, true);
                                break;

                            case "dob":
                                _creditAppController.SetField(CreditAppFieldId.DOB, paramValue, true);
                                break;

                            case "email":
                                _creditAppController.SetField(CreditAppFieldId.EMAIL, paramValue, true);
                                break;

                            // Amounts must be plain integers. "1200" is stored as 1200, while
                            // "1,200" or "1200.50" fail TryParse and leave MONTHLY_PAYMENT
                            // unchanged, with no error raised. The four income cases below follow
                            // the same rule.
                            case "monthlyhousingcost":
                                int monthlyHousingCost;
                                if (Int32.TryParse(paramValue, out monthlyHousingCost))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_PAYMENT, monthlyHousingCost, true);
                                }
                                break;

                            case "monthlygrossincome":
                                int monthlyGross;
                                if (Int32.TryParse(paramValue, out monthlyGross))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, monthlyGross, true);
                                }
                                break;

                            case "yearlygrossincome":
                                int annualGross;
                                if (Int32.TryParse(paramValue, out annualGross))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, annualGross, true);
                                }
                                break;

                            case "monthlynetincome":
                                int monthlyNet;
                                if (Int32.TryParse(paramValue, out monthlyNet))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, monthlyNet, true);
                                }
                                break;

                            case "yearlynetincome":
                                int annualNet;
                                if (Int32.TryParse(paramValue, out annualNet))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, annualNet, true);
                                }
                                break;

                            // Stored as a bool through AsBool, so "yes" gives true and "no" gives
                            // false.
                            case "useemailforallcomms":
                                _creditAppController.SetField(CreditAppFieldId.EMAIL_FOR_ALL_COMMS, AsBool(paramValue), true);
                                break;

                            case "employer":
                            case "employername":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_NAME, paramValue, true);
                                break;

                            case "employerphone":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE, paramValue, true);
                                break;

                            case "employerphoneext":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE_EXT, paramValue, true);
                                break;

                            // The raw value is translated by the credit-app object's
                            // PayFrequencyField. Only the key it returns is stored, and a value it
                            // does not recognise is dropped silently. METHOD_OF_PAYMENT below
                            // works the same way.
                            case "payfrequency":
                                string payFrequencyKey;
                                if (_creditApp.PayFrequencyField.TryGetKey(paramValue, out payFrequencyKey))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.PAY_FREQUENCY, payFrequencyKey, true);
                                }
                                break;

                            case "nextpayday":
                            case "nextpaydate":
                                _creditAppController.SetField(CreditAppFieldId.NEXT_PAYDAY, paramValue, true);
                                break;

                            //Banking Info
                            case "routing":
                            case "routingnum":
                            case "routingnumber":
                                _creditAppController.SetField(CreditAppFieldId.ROUTING_NUMBER, paramValue, true);
                                break;

                            case "accountnum":
                            case "accountnumber":
                                _creditAppController.SetField(CreditAppFieldId.ACCOUNT_NUMBER, paramValue, true);
                                break;

                            case "methodofpayment":
                                string methodOfPaymentKey;
                                if (_creditApp.MethodOfPaymentField.TryGetKey(paramValue, out methodOfPaymentKey))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.METHOD_OF_PAYMENT, methodOfPaymentKey, true);
                                }
                                break;

                            // Ors the new flag into the current TOKENIZATION value, so this key
                            // can only turn tokenization on. With the field already true,
                            // "tokenize=no" gives true | false = true. Any non-bool current value
                            // counts as false.
                            case "tokenize":
                                object currentTokenize = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                                bool tokenize = false;
                                if (currentTokenize != null && currentTokenize is bool)
                                {
                                    tokenize = (bool)currentTokenize;
                                }
                                _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, tokenize | AsBool(paramValue), true);
                                break;

                            // Unlike "tokenize", this key overwrites the flag outright, so "no"
                            // sets it to false even if it was true.
                            case "tokenizecreditapp":
                                _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(paramValue), true);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Looks only at the first character. "1", "Yes", "true" and "t" give true, while "0",
        /// "no", "false", " true" with a leading space, null and empty give false.
        /// </summary>
        private bool AsBool(String value)
        {
            return (!String.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't'));
        }


        private int AsInt(String value)
        {
            int temp;
            Int32.TryParse(value, out temp);
            return temp;
        }

        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            if (_creditAppController.PreApprovalController == null)
            {
                creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
                creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.OPTIONAL);
                creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.OPTIONAL);
                creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
                creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
                return;
            }

            // Accept phase: contact and verification, banking and employment, card and billing,
            // and consent fields all become required.
            creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MOBILE_VERIFIED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);

            creditAppFields[CreditAppFieldId.ROUTING_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ACCOUNT_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PAY_FREQUENCY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMPLOYER_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.NEXT_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);

            creditAppFields[CreditAppFieldId.CREDIT_CARD_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_MONTH].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_YEAR].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_CVV].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BILLING_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BILLING_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);

            creditAppFields[CreditAppFieldId.EMAIL_FOR_ALL_COMMS].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.METHOD_OF_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.GARDATRO_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        /// <summary>
        /// The same controller check as in ApplyCreditAppFieldRequirements, so the submission
        /// matches the requirement set that was applied.
        /// </summary>
        public bool Apply()
        {
            if (_creditAppController.PreApprovalController == null)
            {
                return ProcessApplication();
            }

            return ProcessApplicationAccept();
        }

        /// <summary>
        /// Used as the application name in the trace lines written while gathering data.
        /// </summary>
        public override string ToString()
        {
            return CreditAppUtil.GardaTroQuickscreen;
        }

        /// <summary>
        /// Initial quickscreen submission. A failed credential check logs an error and returns
        /// false without contacting the service, leaving _error as it was. Otherwise all controller
        /// fields are added with the flag false and the request is sent.
        /// </summary>
        private bool ProcessApplication()
        {
            bool success = false;

            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preparing for quickscreen submission");
                Logger.Trace("Gathering application data for: " + this.ToString());
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields(), false);
                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");

                Logger.Trace("Attemping to processs application");
                // Carries the controller's own previous transaction id and analytics flag onto the
                // request before it is sent.
                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                success = _creditApp.ProcessCreditApplication();
                // LastError is copied whether or not the submission succeeded, so GetLastError
                // reflects the most recent attempt.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return success;
        }

        /// <summary>
        /// Accept-phase counterpart of ProcessApplication. It passes true to AddExternalPostParams
        /// and calls ProcessCreditApplicationAccept instead.
        /// </summary>
        private bool ProcessApplicationAccept()
        {
            bool success = false;

            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preparing for quickscreen accept submission");
                Logger.Trace("Gathering application data for: " + this.ToString());
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields(), true);
                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");

                Logger.Trace("Attempting to processs quickscreen accept");
                // Takes the previous transaction id from the pre-approval controller rather than
                // the main controller, linking this accept to the earlier quickscreen.
                _creditApp.PreviousTransId = _creditAppController.PreApprovalController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                success = _creditApp.ProcessCreditApplicationAccept();
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to process quickscreen accept");
            }

            return success;
        }

        /// <summary>
        /// Returns whatever Result the credit-app object currently holds, or null when _creditApp
        /// is null.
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
            return;
        }

        /// <summary>
        /// Builds newline-terminated KEY=value lines. With no result it emits only RESULT and
        /// DETAIL from the credential check. With a result it emits ACCEPTED or DECLINED, the auth
        /// code as DETAIL, the ids, and applicant fields. An accepted result with CreditLimit "500"
        /// gives "RESULT=ACCEPTED", then DETAIL, TRANSACTIONID and ORDERID, then "CREDITLIMIT=500"
        /// before FIRSTNAME.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder sb = new StringBuilder();

            SecurePostResult result = GetCreditApplicationResult();
            if (result == null)
            {
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object zipCode = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

                // Null field values become empty strings, so a missing second address line still
                // prints as "ADDRESS2=".
                string fname = (firstName != null) ? firstName.ToString() : String.Empty;
                string lname = (lastName != null) ? lastName.ToString() : String.Empty;
                string a1 = (address1 != null) ? address1.ToString() : String.Empty;
                string a2 = (address2 != null) ? address2.ToString() : String.Empty;
                string zip = (zipCode != null) ? zipCode.ToString() : String.Empty;
                string eml = (email != null) ? email.ToString() : String.Empty;

                sb.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
                sb.Append("DETAIL=").AppendLine(result.AuthCode);

                sb.Append("TRANSACTIONID=").AppendLine(result.TransactionID);
                sb.Append("ORDERID=").AppendLine(result.OrderID);

                // CREDITLIMIT is omitted entirely, rather than printed empty, when the result
                // carries no limit.
                if (!String.IsNullOrEmpty(result.CreditLimit))
                {
                    sb.Append("CREDITLIMIT=").AppendLine(result.CreditLimit);
                }

                sb.Append("FIRSTNAME=").AppendLine(fname);
                sb.Append("LASTNAME=").AppendLine(lname);
                sb.Append("ADDRESS1=").AppendLine(a1);
                sb.Append("ADDRESS2=").AppendLine(a2);
                sb.Append("ZIPCODE=").AppendLine(zip);
                sb.Append("EMAIL=").AppendLine(eml);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Null means no result exists yet. Otherwise True or False follows Result.Accepted.
        /// </summary>
        public Tristate IsAccepted()
        {
            if (_creditApp != null && _creditApp.Result != null)
            {
                if (_creditApp.Result.Accepted)
                {
                    return Tristate.True;
                }

                return Tristate.False;
            }

            return Tristate.Null;
        }

        /// <summary>
        /// Overrides labels only for the fields listed here. Any other id, including
        /// CREDIT_CARD_EXP_YEAR, falls back to CreditAppUtil.GetGeneralLabelText.
        /// </summary>
        public string GetLabelText(CreditAppFieldId id)
        {
            String result = string.Empty;

            switch (id)
            {
                case CreditAppFieldId.MOBILE_PHONE:
                    result = "Mobile Phone";
                    break;

                case CreditAppFieldId.MOBILE_VERIFIED:
                    result = "Mobile Verification Code";
                    break;

                case CreditAppFieldId.EMAIL:
                    result = "Email";
                    break;

                case CreditAppFieldId.EMAIL_FOR_ALL_COMMS:
                    result = "Use Email For All Comms";
                    break;

                case CreditAppFieldId.MONTHLY_PAYMENT:
                    result = "Monthly Housing Cost";
                    break;

                case CreditAppFieldId.ROUTING_NUMBER:
                    result = "Routing Number";
                    break;

                case CreditAppFieldId.ACCOUNT_NUMBER:
                    result = "Account Number"; ;
                    break;

                case CreditAppFieldId.PAY_FREQUENCY:
                    result = "Pay Frequency";
                    break;

                case CreditAppFieldId.NEXT_PAYDAY:
                    result = "Next Payday";
                    break;

                case CreditAppFieldId.EMPLOYER_NAME:
                    result = "Employer Name";
                    break;

                case CreditAppFieldId.CREDIT_CARD_NUMBER:
                    result = "Number";
                    break;

                case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                    result = "Expiration";
                    break;

                case CreditAppFieldId.CREDIT_CARD_CVV:
                    result = "CVV";
                    break;

                case CreditAppFieldId.BILLING_ADDRESS_1:
                    result = "Billing Address";
                    break;

                case CreditAppFieldId.BILLING_ADDRESS_2:
                    result = "Billing Apt/Suite #";
                    break;

                case CreditAppFieldId.BILLING_ZIP:
                    result = "Billing Zip";
                    break;

                case CreditAppFieldId.METHOD_OF_PAYMENT:
                    result = "Method of Payment";
                    break;

                default:
                    result = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Returns the instance's own credit-app object, so changes a caller makes to it carry into
        /// later submissions.
        /// </summary>
        public SecurePostCreditApp GetCreditAppDetails()
        {
            return _creditApp;
        }

        public string GetSecondaryAppParams()
        {
            return string.Empty;
        }

        /// <summary>
        /// True only when a result exists, it is neither accepted nor a referral, and its
        /// PENDINGAPPFLAG equals "1". Accepted false, Referral false and flag "1" give true; a flag
        /// of "0" or empty gives false; any referral gives false.
        /// </summary>
        public bool DidAppDecline()
        {
            bool declined = false;
            if (_creditApp != null && _creditApp.Result != null)
            {
                if (!_creditApp.Result.Accepted && !_creditApp.Result.Referral)
                {
                    if (!String.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1")
                    {
                        declined = true;
                    }
                }
            }
            return declined;
        }

        /// <summary>
        /// Names MOBILE_PHONE as the field tied to phone verification, matching the MOBILE_VERIFIED
        /// requirement of the accept phase.
        /// </summary>
        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            return CreditAppFieldId.MOBILE_PHONE;
        }

        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        /// <summary>
        /// Only the accept phase offers fields to prompt for, and they are a subset of its required
        /// fields. A new list is built on each call, so callers can change it without affecting
        /// later calls.
        /// </summary>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            if (_creditAppController.PreApprovalController != null)
            {
                return new List<CreditAppFieldId> { CreditAppFieldId.EMAIL_FOR_ALL_COMMS, CreditAppFieldId.PAY_FREQUENCY, CreditAppFieldId.METHOD_OF_PAYMENT, CreditAppFieldId.MOBILE_PHONE, CreditAppFieldId.MONTHLY_PAYMENT, CreditAppFieldId.NEXT_PAYDAY, CreditAppFieldId.ROUTING_NUMBER, CreditAppFieldId.ACCOUNT_NUMBER };
            }

            return new List<CreditAppFieldId>();
        }
    }
}
