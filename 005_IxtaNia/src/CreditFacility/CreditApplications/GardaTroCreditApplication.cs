/*
 * Handles one tier-three credit application. Parse copies lowercase key/value pairs from an init
 * string into the shared controller's fields. ApplyCreditAppFieldRequirements marks which of those
 * fields are required or optional. Apply checks the account credentials, copies every controller
 * field into the SecurePostGardaTroCreditApp built in the constructor, and submits it.
 * GetResultString, IsAccepted and DidAppDecline then read that object's Result, so they only
 * report a server answer after a submission has produced one.
 */
using IxtaNia.GardaTro;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{
    
    internal class GardaTroCreditApplication : ICreditApplication
    {
        /// <summary>
        /// Static, so every instance reports the same tier through GetCreditAppTier.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.THREE;

        /// <summary>
        /// Copied from the submitter's LastError after each submission attempt that passes the
        /// credential check; GetLastError returns it.
        /// </summary>
        private string _error;
        /// <summary>
        /// Passed by reference to the credential check, and written by GetResultString as the
        /// RESULT line when no server result exists.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;

        private readonly bool IS_PAPERLESS = true;
        /// <summary>
        /// Shared field store: Parse writes into it, submission reads all of it, and
        /// GetResultString reads the customer's name, address and contact fields back out of it.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Built once per instance from the global connection parameters, so every submission and
        /// result lookup on this instance goes through the same object.
        /// </summary>
        private SecurePostGardaTroCreditApp _creditApp;

        public GardaTroCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            _creditAppController = creditAppController;
            _creditApp = new SecurePostGardaTroCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
        }

        /// <summary>
        /// Does nothing when the controller is null or the string is empty. Unknown keys are
        /// ignored, and empty values are skipped, so an empty value never clears a field that is
        /// already set.
        /// </summary>
        public void Parse(string initParams)
        {
            if (_creditAppController != null && !string.IsNullOrEmpty(initParams))
            {
                GenericParameters param = new GenericParameters(initParams);
                foreach (string key in param.Keys)
                {
                    string value = param[key];
                    if (!string.IsNullOrEmpty(value))
                    {
                        // Keys are compared exactly against these lowercase names. Aliases such as
                        // "address" and "address1" write the same field, so when both are present
                        // the one enumerated later wins.
                        switch (key)
                        {
                            case "firstname":
                                _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                                break;
                            case "lastname":
                                _creditAppController.SetField(CreditAppFieldId.LAST_NAME, value, true);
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
                            case "billingaddress":
                            case "billingaddress1":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ADDRESS_1, value, true);
                                break;
                            case "billingaddress2":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ADDRESS_2, value, true);
                                break;
                            case "billingzip":
                                _creditAppController.SetField(CreditAppFieldId.BILLING_ZIP, value, true);
                                break;
                            case "mobile":
                            case "mobilephone":
                                // One mobile value fills both the mobile and the secondary phone
                                // fields.
                                _creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, value, true);
                                _creditAppController.SetField(CreditAppFieldId.SECONDARY_PHONE, value, true);
                                break;
                            case "ssn":
                                _creditAppController.SetField(CreditAppFieldId.SSN, value, true);
                                break;
                            case "dob":
                                _creditAppController.SetField(CreditAppFieldId.DOB, value, true);
                                break;
                            case "email":
                                _creditAppController.SetField(CreditAppFieldId.EMAIL, value, true);
                                break;
                            case "monthlyhousingcost":
                                // Stored as an int only when the text parses as a whole number, so
                                // "1200" is kept and "1200.50" or "$1200" is dropped without an
                                // error.
                                int cost = 0;
                                if (int.TryParse(value, out cost))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_PAYMENT, cost, true);
                                }
                                break;
                            case "monthlynetincome":
                                int income = 0;
                                if (int.TryParse(value, out income))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, income, true);
                                }
                                break;
                            case "yearlynetincome":
                                int yearlyIncome = 0;
                                if (int.TryParse(value, out yearlyIncome))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, value, true);
                                }
                                break;
                            case "useemailforallcomms":
                                _creditAppController.SetField(CreditAppFieldId.EMAIL_FOR_ALL_COMMS, AsBool(value), true);
                                break;

                            case "employer":
                            case "employername":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_NAME, value, true);
                                break;

                            case "employerphone":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE, value, true);
                                break;

                            case "employerphoneext":
                                _creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE_EXT, value, true);
                                break;

                            // TryGetKey turns the incoming text into the key that the submitter's
                            // pay-frequency field knows. Text it cannot map is dropped, so the
                            // field keeps its earlier value.
                            case "payfrequency":
                                string key2;
                                if (_creditApp.PayFrequencyField.TryGetKey(value, out key2))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.PAY_FREQUENCY, key2, true);
                                }
                                break;

                            case "nextpayday":
                            case "nextpaydate":
                                _creditAppController.SetField(CreditAppFieldId.NEXT_PAYDAY, value, true);
                                break;

                            case "routing":
                            case "routingnum":
                            case "routingnumber":
                                _creditAppController.SetField(CreditAppFieldId.ROUTING_NUMBER, value, true);
                                break;
                            case "accountnum":
                            case "accountnumber":
                                _creditAppController.SetField(CreditAppFieldId.ACCOUNT_NUMBER, value, true);
                                break;
                            // Same lookup as pay frequency: only values the method-of-payment
                            // field can map are stored.
                            case "methodofpayment":
                                string key3;
                                if (_creditApp.MethodOfPaymentField.TryGetKey(value, out key3))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.METHOD_OF_PAYMENT, key3, true);
                                }
                                break;

                            // Combines the new value with the current one by OR. If the field
                            // already holds true, "tokenize=0" keeps it true. Only a current value
                            // of false or a non-bool lets the incoming value decide.
                            case "tokenize":
                                object obj = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                                bool tokenize = false;

                                // Only allow us to set this to true if the tokenize value is currenlty null or false
                                if (obj != null && obj is bool)
                                {
                                    tokenize = (bool)obj;
                                }

                                _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, tokenize || AsBool(value), true);
                                break;

                            // Unlike "tokenize", this key overwrites the flag directly, so it can
                            // turn tokenization off.
                            case "tokenizecreditapp":
                                _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value), true);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// True only when the first character is '1', 'Y', 'y', 'T' or 't'. For example, "yes",
        /// "True" and "1" give true, while "0", "no" and " y" (leading space) give false.
        /// </summary>
        private bool AsBool(string value)
        {
            return !string.IsNullOrEmpty(value) && ((value[0] == '1') || ((value[0] == 'Y') || ((value[0] == 'y') || ((value[0] == 'T') || (value[0] == 't')))));
        }

        private int AsInt(string value)
        {
            int num = 0;
            int.TryParse(value, out num);
            return num;
        }

        /// <summary>
        /// Uses the dictionary indexer, so a dictionary missing any of these ids throws
        /// KeyNotFoundException. Fields not listed keep whatever required state they already had.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MOBILE_VERIFIED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ROUTING_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ACCOUNT_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PAY_FREQUENCY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMPLOYER_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMPLOYER_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.EMPLOYER_PHONE_EXT].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.NEXT_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_MONTH].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_EXP_YEAR].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.CREDIT_CARD_CVV].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BILLING_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BILLING_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.BILLING_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL_FOR_ALL_COMMS].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.METHOD_OF_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.GARDATRO_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        /// <summary>
        /// Submitting again reuses the same submitter object, so its Result and LastError reflect
        /// the latest attempt.
        /// </summary>
        public bool Apply()
        {
            return this.ProcessApplication();
        }

         public override string ToString()
        {
            return CreditAppTypes.CreditAppDescriptions[CreditAppTypeId.EZPY.ToString()];
        }

        /// <summary>
        /// Returns false without contacting the server when the credentials are invalid; in that
        /// case _error is left unchanged. The steps must run in this order: fields, previous
        /// transaction id and analytics flag are all set on the submitter before
        /// ProcessCreditApplication sends them, and LastError is read only afterwards.
        /// </summary>
        private bool ProcessApplication()
        {
            bool accepted = false;
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preparing for application submission");
                Logger.Trace("Gathering application data for: " + this.ToString());
                // Copies the controller's full field set, so any field filled after this call is
                // not part of this submission.
                _creditApp.AddExternalPostParams(_creditAppController.GetAllCreditAppFields());

                Logger.Trace("Application data gathered");
                Logger.Trace("Application is submission ready");
                Logger.Trace("Attemping to processs application");
                _creditApp.PreviousTransId = this._creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = this._creditAppController.GetAnalyticsFlag();
                accepted = _creditApp.ProcessCreditApplication(); // Going to an web server.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }
            return accepted;
        }


        /// <summary>
        /// Null until a submission has produced a result; callers such as GetResultString and
        /// IsAccepted rely on that null to tell the cases apart.
        /// </summary>
        public SecurePostResult GetCreditApplicationResult()
        {
            SecurePostResult result = null;
            if (_creditApp != null)
                result = _creditApp.Result;
            return result;
        }

        public CreditAppTier GetCreditAppTier()
        {
            return TIER;
        }

        public string GetLastError()
        {
            return this._error;
        }

        public void Tokenize(SecurePostResult result)
        {
        }

        /// <summary>
        /// Builds newline-separated NAME=value lines. With no server result, only RESULT and DETAIL
        /// are written, from the values the credential check set; a null value there yields an
        /// empty line after the '='. With a result, for example, an accepted one gives
        /// "RESULT=ACCEPTED" followed by the auth code, transaction and order ids, an optional
        /// CREDITLIMIT line, and then the customer's name, address, zip and email.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder value = new StringBuilder();
            SecurePostResult credentials = GetCreditApplicationResult();
            if (credentials == null)
            {
                value.Append("RESULT=").AppendLine(_resultCode);
                value.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                object firstNameValue = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastNameValue = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object address1Value = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object address2Value = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object zipValue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                object mobilePhoneValue = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
                object emailValue = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                // Missing controller values become empty strings, so each line still appears as
                // "KEY=" instead of being left out.
                string firstName = (firstNameValue != null) ? firstNameValue.ToString() : string.Empty;
                string lastName = (lastNameValue != null) ? lastNameValue.ToString() : string.Empty;
                string address1 = (address1Value != null) ? address1Value.ToString() : string.Empty;
                string address2 = (address2Value != null) ? address2Value.ToString() : string.Empty;
                string zip = (zipValue != null) ? zipValue.ToString() : string.Empty;
                string mobilePhone = (mobilePhoneValue != null) ? mobilePhoneValue.ToString() : string.Empty;
                string email = (emailValue != null) ? emailValue.ToString() : string.Empty;
                value.Append("RESULT=").AppendLine(credentials.Accepted ? "ACCEPTED" : "DECLINED");
                value.Append("DETAIL=").AppendLine(credentials.AuthCode);
                value.Append("TRANSACTIONID=").AppendLine(credentials.TransactionID);
                value.Append("ORDERID=").AppendLine(credentials.OrderID);
                // CREDITLIMIT is the only optional line; it is omitted when the server sent no
                // limit.
                if (!string.IsNullOrEmpty(credentials.CreditLimit))
                {
                    value.Append("CREDITLIMIT=").AppendLine(credentials.CreditLimit);
                }
                value.Append("FIRSTNAME=").AppendLine(firstName);
                value.Append("LASTNAME=").AppendLine(lastName);
                value.Append("ADDRESS1=").AppendLine(address1);
                value.Append("ADDRESS2=").AppendLine(address2);
                value.Append("ZIPCODE=").AppendLine(zip);
                value.Append("EMAIL=").AppendLine(email);
            }
            return value.ToString();
        }

        /// <summary>
        /// Null means no server result yet, for example before Apply or after a failed credential
        /// check; otherwise the result's Accepted flag decides True or False.
        /// </summary>
        public Tristate IsAccepted()
        {
            if ((_creditApp != null) && (_creditApp.Result != null))
            {
                return (!_creditApp.Result.Accepted) ? Tristate.False : Tristate.True;
            }
            return Tristate.Null;
        }

        /// <summary>
        /// CREDIT_CARD_EXP_MONTH is labelled "Expiration", and CREDIT_CARD_EXP_YEAR has no case
        /// here. Any id without a case here falls through to the general label text.
        /// </summary>
        public string GetLabelText(CreditAppFieldId id)
        {
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    return "First Name";

                case CreditAppFieldId.LAST_NAME:
                    return "Last Name";

                case CreditAppFieldId.MOBILE_PHONE:
                    return "Mobile Phone";

                case CreditAppFieldId.EMAIL:
                    return "Email";

                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    return "Address";

                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    return "Apt/Suite #";

                case CreditAppFieldId.RESIDENT_CITY:
                    return "City";

                case CreditAppFieldId.RESIDENT_STATE:
                    return "State";

                case CreditAppFieldId.RESIDENT_ZIP:
                    return "Zip";

                case CreditAppFieldId.MONTHLY_PAYMENT:
                    return "Monthly Housing Cost";

                case CreditAppFieldId.DOB:
                    return "Date of Birth";

                case CreditAppFieldId.SSN:
                    return "SSN";

                case CreditAppFieldId.MONTHLY_NET_INCOME:
                    return "Monthly Net Income";

                case CreditAppFieldId.ROUTING_NUMBER:
                    return "Routing Number";

                case CreditAppFieldId.ACCOUNT_NUMBER:
                    return "Account Number";

                case CreditAppFieldId.PAY_FREQUENCY:
                    return "Pay Frequency";

                case CreditAppFieldId.EMPLOYER_NAME:
                    return "Employer Name";

                case CreditAppFieldId.EMPLOYER_PHONE:
                    return "Employer Phone";

                case CreditAppFieldId.EMPLOYER_PHONE_EXT:
                    return "Employer Phone Ext.";

                case CreditAppFieldId.NEXT_PAYDAY:
                    return "Next Payday";

                case CreditAppFieldId.EMAIL_FOR_ALL_COMMS:
                    return "Use Email For All Comms";

                case CreditAppFieldId.CREDIT_CARD_NUMBER:
                    return "Number";

                case CreditAppFieldId.CREDIT_CARD_EXP_MONTH:
                    return "Expiration";

                case CreditAppFieldId.CREDIT_CARD_CVV:
                    return "CVV";

                case CreditAppFieldId.BILLING_ADDRESS_1:
                    return "Billing Address";

                case CreditAppFieldId.BILLING_ADDRESS_2:
                    return "Billing Apt/Suite #";

                case CreditAppFieldId.BILLING_ZIP:
                    return "Billing Zip";

                case CreditAppFieldId.METHOD_OF_PAYMENT:
                    return "Method of Payment";

                case CreditAppFieldId.GARDATRO_TERMS_ACCEPTED:
                    return "GardaTro Terms Accepted";

                case CreditAppFieldId.MOBILE_VERIFIED:
                    return "Mobile Verification Code";
            }
            return CreditAppUtil.GetGeneralLabelText(id);
        }

        public SecurePostCreditApp GetCreditAppDetails()
        {
            return _creditApp;            
        }

        public string GetSecondaryAppParams()
        {
            return string.Empty;
        }

        /// <summary>
        /// True only when the result exists, is neither accepted nor a referral, and carries
        /// PENDINGAPPFLAG equal to "1". A plain decline without that flag, or a referral, returns
        /// false.
        /// </summary>
        public bool DidAppDecline()
        {
            bool bRetVal = false;
            if (_creditApp != null && _creditApp.Result != null)
            {
                if (!_creditApp.Result.Accepted && !_creditApp.Result.Referral &&
                      !string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1")
                {
                    bRetVal = true;
                }
            }
            return bRetVal;
        }


        /// <summary>
        /// Tells callers which field is tied to mobile verification; MOBILE_VERIFIED is required in
        /// ApplyCreditAppFieldRequirements.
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
        /// A new list is built on each call, so a caller can change the returned list without
        /// affecting later calls.
        /// </summary>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            return new List<CreditAppFieldId>()
            {
                CreditAppFieldId.EMAIL_FOR_ALL_COMMS,
                CreditAppFieldId.PAY_FREQUENCY,
                CreditAppFieldId.METHOD_OF_PAYMENT,
                CreditAppFieldId.SSN,
                CreditAppFieldId.MONTHLY_NET_INCOME,
                CreditAppFieldId.DOB,
                CreditAppFieldId.MOBILE_PHONE,
                CreditAppFieldId.MONTHLY_PAYMENT,
                CreditAppFieldId.NEXT_PAYDAY,
                CreditAppFieldId.ROUTING_NUMBER,
                CreditAppFieldId.ACCOUNT_NUMBER
            };
        }
    }
}
