/*
 * Adapts a tier-three credit application to a SecurePostRalnetraCreditApp client. Parse turns a
 * key/value initialization string into values on the shared CreditApplicationController, and
 * ApplyCreditAppFieldRequirements marks which of those fields must be filled. Apply reads the
 * fields back, converts them into the client's strings, dates, indexes and flags, and submits the
 * client. The client is built once in the constructor and is the state every later call reads.
 * GetResultString, GetCreditApplicationResult and DidAppDecline read its Result live, while
 * IsAccepted reads a copy taken in Apply and so returns Tristate.Null until a submission has
 * passed the credential check.
 */
using IxtaNia.Ralnetra;
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{
    /// <summary>
    /// Wrapper for RALNETRA related logic for credit applications
    /// </summary>
    internal class RalnetraCreditApplication : ICreditApplication
    {

        /// <summary>
        /// Returned unchanged by IsPaperless. It is readonly and initialized to false, so every
        /// instance reports a non-paperless application.
        /// </summary>
        private readonly bool IS_PAPERLESS = false;
        /// <summary>
        /// Static so the tier can be read without an instance; GetCreditAppTier returns this same
        /// value.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.THREE;
        /// <summary>
        /// Shared field store: Parse and Apply write into it, and Apply and GetResultString read
        /// values back from it by CreditAppFieldId.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Created once in the constructor. Apply fills its properties and submits it,
        /// GetResultString echoes those properties back, and GetCreditAppDetails hands out this
        /// same reference.
        /// </summary>
        private SecurePostRalnetraCreditApp _creditApp;
        /// <summary>
        /// Copied from the client's LastError right after submission. It stays null until an Apply
        /// call gets past the credential check.
        /// </summary>
        private string _error;
        /// <summary>
        /// Filled through ref arguments by CreditAppUtil.HasValidCredentials in Apply.
        /// GetResultString reports these two values when the client holds no result.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;
        /******  DEBUG  ******/
        private SecurePostResult _debugResult;
        /******  DEBUG  ******/

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="creditAppController"></param>
        /// <param name="initParams"></param>
        public RalnetraCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            // Every field that Parse, Apply and GetResultString touch goes through this
            // controller.
            _creditAppController = creditAppController;
            // The identifiers, PIN and URL are read from the global QuataTra.Parameters once, at
            // construction.
            _creditApp = new SecurePostRalnetraCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
        }

        /// <summary>
        /// Parse the provided initialization parameter string
        /// </summary>
        /// <param name="initParams"></param>
        public void Parse(string initParams)
        {
            // Each key in the parsed string maps to one or more controller fields. Keys not listed
            // below fall to the default case and change nothing.
            GenericParameters creditAppParameters = new GenericParameters(initParams);
            foreach(string key in creditAppParameters.Keys)
            {
                string value = creditAppParameters[key];

                // Null or empty values are skipped, so an empty entry never overwrites a field
                // that already holds a value.
                if(string.IsNullOrEmpty(value))
                {
                    continue;
                }

                // A string switch matches case-sensitively, so only these exact lowercase
                // spellings set fields. Grouped case labels are aliases that set the same
                // field(s).
                switch(key)
                {
                    case "firstname":
                        {
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                            break;
                        }
                    case "middlename":
                        {
                            _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value, true);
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
                    case "phone":
                    case "homephone":
                        {
                            // One value fills both HOME_PHONE and PRIMARY_PHONE. Apply submits
                            // PRIMARY_PHONE as the client's Phone, so this key is what reaches the
                            // API.
                            _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value, true);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value, true);
                            break;
                        }
                    case "mobile":
                    case "mobilephone":
                        {
                            // The value also becomes SECONDARY_PHONE, which Apply sends as
                            // AltPhone. It is also sent as Mobile when the secondary phone owner
                            // is "Applicant".
                            _creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, value, true);
                            _creditAppController.SetField(CreditAppFieldId.SECONDARY_PHONE, value, true);
                            break;
                        }
                    case "email":
                        {
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, value, true);
                            break;
                        }
                    case "ssn":
                        {
                            // Apply replaces this value whenever QuataTra.Parameters.Tier3SSN is
                            // non-empty.
                            _creditAppController.SetField(CreditAppFieldId.SSN, value, true);
                            break;
                        }
                    case "dob":
                        {
                            _creditAppController.SetField(CreditAppFieldId.DOB, value, true);
                            break;
                        }
                    case "dlnum":
                        {
                            // The ID number is stored together with the fixed type "D".
                            // PRIMARY_ID_TYPE is set only here, from the dlnum key.
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value, true);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, "D", true);
                            break;
                        }
                    case "dlstate":
                        {
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, value, true);
                            break;
                        }
                    case "routing":
                    case "routingnum":
                    case "routingnumber":
                        {
                            // Three aliases are accepted for the routing number. The text is
                            // stored as given, and Apply sends it through ToString.
                            _creditAppController.SetField(CreditAppFieldId.ROUTING_NUMBER, value, true);
                            break;
                        }
                    case "accountnumber":
                        {
                            _creditAppController.SetField(CreditAppFieldId.ACCOUNT_NUMBER, value, true);
                            break;
                        }
                    case "paycheckamount":
                        {
                            int amount;
                            // int.TryParse with default styles rejects text such as "1,200" or
                            // "1200.50". On failure the break leaves the field untouched instead
                            // of storing zero.
                            if (!int.TryParse(value, out amount))
                                break;

                            _creditAppController.SetField(CreditAppFieldId.PAY_CHECK_AMOUNT, amount, true);
                            break;
                        }
                    case "monthlygrossincome":
                        {
                            int grossIncome;
                            // Stored as an int. Apply later sends it as text through ToString, so
                            // 2500 reaches the client as "2500".
                            if (!int.TryParse(value, out grossIncome))
                                break;

                            _creditAppController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, grossIncome, true);
                            break;
                        }
                    case "annualgrossincome":
                        {
                            int grossIncome;
                            if (!int.TryParse(value, out grossIncome))
                                break;

                            _creditAppController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, grossIncome, true);
                            break;
                        }
                    case "incomesource":
                        {
                            // The value is an index into IncomeSourcesText, not the text itself.
                            // AsInt gives 0 for non-numeric input, so "abc" selects entry 0, while
                            // negative or too-large indexes are dropped. For example, "2" stores
                            // IncomeSourcesText[2], and Apply's GetIncomeSourceIndex turns that
                            // text back into 2.
                            int incomesource = AsInt(value);
                            if(incomesource <= -1 ||
                                incomesource >= SecurePostRalnetraCreditApp.IncomeSourcesText.Length)
                            {
                                break;
                            }

                            // The text entry is stored rather than the index. Apply therefore
                            // needs a string here for its (string) cast.
                            _creditAppController.SetField(CreditAppFieldId.INCOME_SOURCE,  SecurePostRalnetraCreditApp.IncomeSourcesText[incomesource], true);
                            break;
                        }
                    case "employer":
                    case "employername":
                        {
                            _creditAppController.SetField(CreditAppFieldId.EMPLOYER_NAME, value, true);
                            break;
                        }
                    case "businessphone":
                    case "companyphone":
                    case "workphone":
                        {
                            // One work phone fills both BUSINESS_PHONE and EMPLOYER_PHONE. Apply
                            // reads EMPLOYER_PHONE and sends it as CompanyPhone.
                            _creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, value, true);
                            _creditAppController.SetField(CreditAppFieldId.EMPLOYER_PHONE, value, true);
                            break;
                        }
                    case "hiredate":
                        {
                            _creditAppController.SetField(CreditAppFieldId.HIRE_DATE, value, true);
                            break;
                        }
                    case "payfrequency":
                        {
                            // This uses the same index-to-text scheme as incomesource, with
                            // PayFrequenciesText. Non-numeric text maps to entry 0, and
                            // out-of-range numbers are ignored.
                            int payfrequency = AsInt(value);
                            if (payfrequency <= -1 ||
                                payfrequency >= SecurePostRalnetraCreditApp.PayFrequenciesText.Length)
                            {
                                break;
                            }

                            _creditAppController.SetField(CreditAppFieldId.PAY_FREQUENCY, SecurePostRalnetraCreditApp.PayFrequenciesText[payfrequency], true);
                            break;
                        }
                    case "directdeposit":
                        {
                            // The field always receives a bool, because AsBool looks only at the
                            // first character. "yes" gives true and "no" gives false.
                            _creditAppController.SetField(CreditAppFieldId.DIRECT_DEPOSIT, AsBool(value), true);
                            break;
                        }
                    case "lastpayday":
                    case "lastpaydate":
                        {
                            _creditAppController.SetField(CreditAppFieldId.LAST_PAYDAY, value, true);
                            break;
                        }
                    case "nextpayday":
                    case "nextpaydate":
                        {
                            _creditAppController.SetField(CreditAppFieldId.NEXT_PAYDAY, value, true);
                            break;
                        }
                    case "tokenize":
                        {
                            // This key can only turn tokenization on. A true already stored stays
                            // true whatever the value says, and a null or non-bool stored value
                            // counts as false. For example, stored true with "0" gives true, and
                            // stored false with "Y" gives true.
                            object tokenize = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool shouldTokenize = false;
                            if (tokenize != null && tokenize is bool) shouldTokenize = (bool)tokenize;
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, (shouldTokenize || AsBool(value)), true);
                            break;
                        }
                    case "tokenizecreditapp":
                        {
                            // Unlike "tokenize", this key overwrites TOKENIZATION in either
                            // direction. When both keys appear, the result depends on the order
                            // the keys are enumerated in.
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value), true);
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
            }
        }
        
        /// <summary>
        /// Returns 0 when the text is not an integer, the same value "0" would give. The range
        /// checks in Parse therefore accept bad text as index 0.
        /// </summary>
        protected int AsInt(string value)
        {
            int num = 0;
            int.TryParse(value, out num);
            return num;
        }

        /// <summary>
        /// Only the first character counts. "1", "Yes", "true" and "T" give true. "0", "no",
        /// "false", " yes" (which starts with a space) and null or empty give false.
        /// </summary>
        protected bool AsBool(string value)
        {
            return (!string.IsNullOrEmpty(value)) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        /// <summary>
        /// Helper method used to apply the required state to each CreditAppField
        /// </summary>
        /// <param name="creditAppFields"></param>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            // The dictionary is indexed directly, so every listed id must already be a key or a
            // KeyNotFoundException is thrown. Of the ids set here, only MIDDLE_INITIAL and
            // RESIDENT_ADDRESS_2 are optional. Ids not listed, such as EMPLOYER_NAME or HIRE_DATE,
            // keep whatever state they already had.
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SECONDARY_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            // The owner is required alongside SECONDARY_PHONE because Apply uses it to decide
            // whether the secondary phone is also sent as Mobile.
            creditAppFields[CreditAppFieldId.SECONDARY_PHONE_OWNER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ROUTING_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ACCOUNT_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_GROSS_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.INCOME_SOURCE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PAY_FREQUENCY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.LAST_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.NEXT_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DIRECT_DEPOSIT].SetRequiredState(CreditAppUtil.REQUIRED);
            // The acceptance flag is required here. GetResultString reports DECLINE when it holds
            // false.
            creditAppFields[CreditAppFieldId.RALNETRA_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        /// <summary>
        /// Submit a credit application
        /// </summary>
        /// <returns></returns>
        public bool Apply()
        {
            // A configured Tier3SSN overrides any SSN from Parse or entry. It is written back to
            // the controller, so later reads of SSN also see it.
            if(!string.IsNullOrEmpty(QuataTra.Parameters.Tier3SSN))
            {
                _creditAppController.SetField(CreditAppFieldId.SSN, QuataTra.Parameters.Tier3SSN, true);
            }
            Logger.Trace("Gathering application data for: " + ToString());

            // All values are read as object before the credential check. Their runtime types
            // matter below, because several conversions are unboxing or reference casts rather
            // than parsing.
            object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object secondName = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
            object address = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object phone = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
            object phone2 = _creditAppController.GetFieldValue(CreditAppFieldId.SECONDARY_PHONE);
            object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
            object ssn = _creditAppController.GetFieldValue(CreditAppFieldId.SSN);
            object dob = _creditAppController.GetFieldValue(CreditAppFieldId.DOB);
            object idnum = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_NUMBER);
            object idstate = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_STATE);
            object routing = _creditAppController.GetFieldValue(CreditAppFieldId.ROUTING_NUMBER);
            object account = _creditAppController.GetFieldValue(CreditAppFieldId.ACCOUNT_NUMBER);
            object monthlygrossincome = _creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_GROSS_INCOME);
            object incomesource = _creditAppController.GetFieldValue(CreditAppFieldId.INCOME_SOURCE);
            object employername = _creditAppController.GetFieldValue(CreditAppFieldId.EMPLOYER_NAME);
            object companyphone = _creditAppController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE);
            object directdeposit = _creditAppController.GetFieldValue(CreditAppFieldId.DIRECT_DEPOSIT);
            object employer = _creditAppController.GetFieldValue(CreditAppFieldId.EMPLOYER_NAME);
            object businessphone = _creditAppController.GetFieldValue(CreditAppFieldId.EMPLOYER_PHONE);
            object hiredate = _creditAppController.GetFieldValue(CreditAppFieldId.HIRE_DATE);
            object payFrenquency = _creditAppController.GetFieldValue(CreditAppFieldId.PAY_FREQUENCY);
            object lastPayday = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_PAYDAY);
            object nextPayday = _creditAppController.GetFieldValue(CreditAppFieldId.NEXT_PAYDAY);
            object phoneOwner = _creditAppController.GetFieldValue(CreditAppFieldId.SECONDARY_PHONE_OWNER);
            object associateId = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);
            bool result = false;

            Logger.Trace("Application data gathered");
            // HasValidCredentials fills _resultCode and _resultDetail by ref. On failure nothing
            // is submitted, Apply returns false, and _error and _debugResult keep their previous
            // values.
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                Logger.Trace("Preprating for application submission");

                _creditApp.FirstName = firstName != null ? firstName.ToString() : string.Empty;
                _creditApp.LastName = lastName != null ? lastName.ToString() : string.Empty;
                _creditApp.MiddleName = secondName != null ? secondName.ToString() : string.Empty;
                _creditApp.Address1 = address != null ? address.ToString() : string.Empty;
                _creditApp.Address2 = address2 != null ? address2.ToString() : string.Empty;
                _creditApp.City  = city != null ? city.ToString() : string.Empty;
                // State names pass through USStates.StateAbbr, and so does the ID state.
                // GetResultString therefore echoes the converted form, not the raw field.
                _creditApp.State = state != null ? USStates.StateAbbr(state.ToString()) : string.Empty;
                _creditApp.Zip  = zip != null ? zip.ToString() : string.Empty;
                // FormatApiPhone only trims whitespace and keeps dashes. A value made only of
                // spaces and dashes is sent as null rather than empty.
                _creditApp.Phone = phone != null ? FormatApiPhone(phone.ToString()) : string.Empty;
                _creditApp.Email = email != null ? email.ToString() : string.Empty;
                _creditApp.SSNum = ssn != null ? ssn.ToString() : string.Empty;
                // DOB must be stored as a DateTime, because the unboxing cast throws
                // InvalidCastException for any other type, such as a string. A missing DOB is sent
                // as DateTime's default value, DateTime.MinValue.
                _creditApp.DOB = dob != null ? (DateTime)dob : new DateTime();
                _creditApp.DLNum = idnum != null ? idnum.ToString() : string.Empty;
                _creditApp.DLNumState = idstate != null ? USStates.StateAbbr(idstate.ToString()) : string.Empty;
                _creditApp.RoutingNumber = routing != null ? routing.ToString() : string.Empty;
                _creditApp.AccountNumber = account != null ? account.ToString() : string.Empty;
                _creditApp.MonthlyIncome = monthlygrossincome != null ? monthlygrossincome.ToString() : string.Empty;
                // The (string) cast requires text in INCOME_SOURCE. Text that is missing or does
                // not match an entry is sent as index 0, the same as the first entry.
                _creditApp.IncomeSource = incomesource != null ? GetIncomeSourceIndex((string)incomesource) : 0;
                _creditApp.EmployerName = employer != null ? employer.ToString() : string.Empty;
                _creditApp.CompanyPhone = businessphone != null ? businessphone.ToString() : string.Empty;
                // Only surrounding whitespace is removed. A value made only of spaces and slashes
                // becomes null.
                _creditApp.HireDate = hiredate != null ? FormatApiDate(hiredate.ToString()) : string.Empty;
                _creditApp.PayFrequency = payFrenquency != null ? GetPayFrequencyIndex((string)payFrenquency) : 0;
                // DIRECT_DEPOSIT must hold a bool for this unboxing cast, which Parse guarantees
                // through AsBool. A missing value is sent as false.
                _creditApp.DirectDeposit = directdeposit != null ? (bool)directdeposit : false;
                // Paydays must be DateTime values. The pattern zero-pads month and day, and its
                // '/' is replaced by the current culture's date separator, so slashes appear only
                // under cultures that use '/'.
                _creditApp.LastPaydate = lastPayday == null ? string.Empty : ((DateTime)lastPayday).ToString("MM/dd/yyyy");
                _creditApp.NextPaydate = nextPayday == null ? string.Empty : ((DateTime)nextPayday).ToString("MM/dd/yyyy");
                _creditApp.AssociateNumber = associateId != null ? associateId.ToString() : string.Empty;
                _creditApp.AltPhone = phone2 != null ? FormatApiPhone(phone2.ToString()) : string.Empty;
                // AltPhoneOwner always gets the lowercased owner text. The Mobile check below
                // compares the unchanged value to exactly "Applicant", which is case-sensitive, so
                // "applicant" fills AltPhoneOwner but not Mobile. The (string) cast requires the
                // owner to be stored as text.
                _creditApp.AltPhoneOwner = phoneOwner != null ? phoneOwner.ToString().ToLower() : string.Empty;
                if (phoneOwner != null)
                {
                    string value = ((string)phoneOwner);
                    if (!string.IsNullOrEmpty(value) && value == "Applicant")
                    {
                        _creditApp.Mobile = phone2 != null ? FormatApiPhone(phone2.ToString()) : string.Empty;
                    }
                }
                // These two values come from controller state rather than from fields.
                // PreviousTransId links this submission to an earlier transaction id held by the
                // controller.
                _creditApp.PreviousTransId = _creditAppController.PreviousTransId;
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                Logger.Trace("Application is submission ready");
                Logger.Trace("Attemping to processs application");
                // The returned bool becomes Apply's result. LastError and Result are read from the
                // client afterwards; _debugResult is the copy IsAccepted relies on.
                result = _creditApp.ProcessCreditApplication();
                _error = _creditApp.LastError;
                _debugResult = _creditApp.Result;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return result;
        }

        /// <summary>
        /// Helper method
        /// Return the index of the income source in the Income Source text array
        /// </summary>
        /// <param name="incomeSource"></param>
        /// <returns></returns>
        private int GetIncomeSourceIndex(string incomeSource)
        {
            // Linear exact-match search, which is case-sensitive. A null, empty or unmatched value
            // returns 0, the same as a match on the first entry. For example, text equal to
            // IncomeSourcesText[3] returns 3.
            int result = 0;
            if(!string.IsNullOrEmpty(incomeSource))
            {
                for (int index = 0; index < SecurePostRalnetraCreditApp.IncomeSourcesText.Length; index++)
                {
                    if (incomeSource == SecurePostRalnetraCreditApp.IncomeSourcesText[index])
                    {
                        result = index;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Helper method
        /// Return the index of the pay frequency in the Pay Frequency text array
        /// </summary>
        /// <param name="payFrequency"></param>
        /// <returns></returns>
        private int GetPayFrequencyIndex(string payFrequency)
        {
            // Same search over PayFrequenciesText. An unmatched or empty value falls back to index
            // 0.
            int result = 0;
            if(!string.IsNullOrEmpty(payFrequency))
            {
                for (int index = 0; index < SecurePostRalnetraCreditApp.PayFrequenciesText.Length; index++)
                {
                    if (payFrequency == SecurePostRalnetraCreditApp.PayFrequenciesText[index])
                    {
                        result = index;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Ralnetra specific formatters
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatApiDate(string value)
        {
            // Trimming spaces and slashes is only a test for content. The value returned is
            // trimmed of whitespace only, so " / / " gives null while " x/y " gives "x/y". Callers
            // must not pass null, because Trim is called on it.
            return !string.IsNullOrEmpty(value.Trim(' ', '/')) ? value.Trim() : null;
        }

        /// <summary>
        /// Ralnetra specific formatters
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string FormatApiPhone(string value)
        {
            // Trimming spaces and dashes is likewise only a content test. Dashes inside the number
            // are kept, so " 12-34 " gives "12-34" and " - - " gives null.
            return !string.IsNullOrEmpty(value.Trim(' ', '-')) ? value.Trim() : null;
        }

        /// <summary>
        /// Return the credit application type 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Description looked up under the fixed key "ACMA". Apply's trace message includes
            // this text.
            return CreditAppTypes.CreditAppDescriptions["ACMA"];
        }

        /// <summary>
        /// Return the SecurePost result of the application
        /// </summary>
        /// <returns></returns>
        public SecurePostResult GetCreditApplicationResult()
        {
            // Read live from the client, not from the copy IsAccepted uses. The result is null
            // only when there is no client or the client holds no Result.
            SecurePostResult result = null;
            if(_creditApp != null)
            {
                result = _creditApp.Result;
            }

            return result;
        }

        /// <summary>
        /// Return the Tier level in which the application performs
        /// </summary>
        /// <returns></returns>
        public CreditAppTier GetCreditAppTier()
        {
            return TIER;
        }

        /// <summary>
        /// Return the last error reported by the application.
        /// Intented to be used when an application is not accepted
        /// </summary>
        /// <returns></returns>
        public string GetLastError()
        {
            // Holds the client's LastError as of the latest Apply that passed the credential
            // check, or null before that.
            return _error;
        }

        public void Tokenize(SecurePostResult result)
        {
            
        }

        /// <summary>
        /// Return the 'Accepted' state of the application. 
        /// </summary>
        /// <returns></returns>
        public string GetResultString()
        {
            // Builds newline-separated KEY=value lines, with branches checked in order. With no
            // result, it reports the credential codes from Apply. With the terms flag explicitly
            // false, it reports DECLINE. Otherwise it reports the submission outcome plus the
            // applicant fields echoed back. A null or non-bool terms value does not count as
            // refusal.
            StringBuilder sb = new StringBuilder();
            SecurePostResult result = GetCreditApplicationResult();
            object isAccepted = _creditAppController.GetFieldValue(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED);
            if (result == null)
            {
                // If Apply never ran, these codes may be null. AppendLine(null) writes only the
                // line terminator, so the line reads "RESULT=".
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else if(isAccepted != null && isAccepted is bool && !((bool)isAccepted))
            {
                // This branch writes DECLINE, while the branch below writes DECLINED, so readers
                // of this text can see either spelling.
                sb.Append("RESULT=").AppendLine("DECLINE");
                sb.Append("DETAIL=").AppendLine("Consumer did not accept the application terms and agreements");
            }
            else
            {
                // The outcome comes from result.Accepted, and AuthCode is reported as the detail.
                // TransactionID and OrderID are written as the result holds them, including null
                // or empty.
                sb.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
                sb.Append("DETAIL=").AppendLine(result.AuthCode);
                sb.Append("TRANSACTIONID=").AppendLine(!string.IsNullOrEmpty(result.TransactionID) ? result.TransactionID : result.TransactionID);
                sb.Append("ORDERID=").AppendLine(!string.IsNullOrEmpty(result.OrderID) ? result.OrderID : result.OrderID);            
                // The CREDITLIMIT line appears only when the result carries a non-empty value
                // under that key.
                if(!string.IsNullOrEmpty(result["CREDITLIMIT"]))
                {
                    sb.Append("CREDITLIMIT=").AppendLine(result["CREDITLIMIT"]);
                }
                // Echoed values are the client properties Apply set, so STATE shows the
                // abbreviation and fields that were missing print as empty.
                sb.Append("FIRSTNAME=").AppendLine(_creditApp.FirstName);
                sb.Append("LASTNAME=").AppendLine(_creditApp.LastName);
                sb.Append("ADDRESS1=").AppendLine(_creditApp.Address1);
                sb.Append("ADDRESS2=").AppendLine(_creditApp.Address2);
                sb.Append("CITY=").AppendLine(_creditApp.City);
                sb.Append("STATE=").AppendLine(_creditApp.State);
                sb.Append("ZIPCODE=").AppendLine(_creditApp.Zip);
                sb.Append("EMAIL=").AppendLine(_creditApp.Email);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Return the current 'IsAccepted' state of the application
        /// </summary>
        /// <returns></returns>
        public Tristate IsAccepted()
        {
            // Uses the Result copy taken at the end of Apply. Results reached only through the
            // client's live Result do not change this answer until Apply runs again.
            if(_debugResult == null)
            {
                return Tristate.Null;
            }
            else if(_debugResult.Accepted)
            {
                return Tristate.True;
            }
            else
            {
                return Tristate.False;
            }
        }

        /// <summary>
        /// Return the label text for the given field
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetLabelText(CreditAppFieldId id)
        {
            // Gives labels for the ids this application handles. RESIDENT_STATE and
            // PRIMARY_ID_STATE share "State", and every other id gets CreditAppUtil's general
            // label.
            string label = string.Empty;
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    {
                        label = "First";
                        break;
                    }
                case CreditAppFieldId.LAST_NAME:
                    {
                        label = "Last";
                        break;
                    }
                case CreditAppFieldId.MIDDLE_INITIAL:
                    {
                        label = "Middle";
                        break;
                    }
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    {
                        label = "Address";
                        break;
                    }
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    {
                        label = "Apt/Suite #";
                        break;
                    }
                case CreditAppFieldId.RESIDENT_CITY:
                    {
                        label = "City";
                        break;
                    }
                case CreditAppFieldId.RESIDENT_STATE:
                case CreditAppFieldId.PRIMARY_ID_STATE:
                    {
                        label = "State";
                        break;
                    }
                case CreditAppFieldId.RESIDENT_ZIP:
                    {
                        label = "Zip";
                        break;
                    }
                case CreditAppFieldId.PRIMARY_PHONE:
                    {
                        label = "Primary Phone";
                        break;
                    }
                case CreditAppFieldId.SECONDARY_PHONE:
                    {
                        label = "Secondary Phone";
                        break;
                    }
                case CreditAppFieldId.SECONDARY_PHONE_OWNER:
                    {
                        label = "Secondary Phone Owner";
                        break;
                    }
                case CreditAppFieldId.EMAIL:
                    {
                        label = "Email";
                        break;
                    }
                case CreditAppFieldId.DOB:
                    {
                        label = "Date of Birth";
                        break;
                    }
                case CreditAppFieldId.SSN:
                    {
                        label = "SSN";
                        break;
                    }
                case CreditAppFieldId.PRIMARY_ID_NUMBER:
                    {
                        label = "Driver License";
                        break;
                    }
                case CreditAppFieldId.ROUTING_NUMBER:
                    {
                        label = "Routing Number";
                        break;
                    }
                case CreditAppFieldId.ACCOUNT_NUMBER:
                    {
                        label = "Account Number";
                        break;
                    }
                case CreditAppFieldId.PAY_CHECK_AMOUNT:
                    {
                        label = "Paycheck Amount";
                        break;
                    }
                case CreditAppFieldId.MONTHLY_GROSS_INCOME:
                    {
                        label = "Monthly Gross Income";
                        break;
                    }
                case CreditAppFieldId.INCOME_SOURCE:
                    {
                        label = "Income Source";
                        break;
                    }
                case CreditAppFieldId.EMPLOYER_NAME:
                    {
                        label = "Employer Name";
                        break;
                    }
                case CreditAppFieldId.EMPLOYER_PHONE:
                    {
                        label = "Employer Phone";
                        break;
                    }
                case CreditAppFieldId.HIRE_DATE:
                    {
                        label = "Hire Date";
                        break;
                    }
                case CreditAppFieldId.PAY_FREQUENCY:
                    {
                        label = "How often are you paid?";
                        break;
                    }
                case CreditAppFieldId.LAST_PAYDAY:
                    {
                        label = "Last Payday";
                        break;
                    }
                case CreditAppFieldId.NEXT_PAYDAY:
                    {
                        label = "Next Payday";
                        break;
                    }
                case CreditAppFieldId.DIRECT_DEPOSIT:
                    {
                        label = "Direct Deposit";
                        break;
                    }
                case CreditAppFieldId.ANNUAL_NET_SALARY:
                    {
                        label = "Annual Net Salary";
                        break;
                    }
                case CreditAppFieldId.DEBUG_APPLICATION_ACCEPTED:
                    {
                        label = "Accept application";
                        break;
                    }
                default:
                    {
                        label = CreditAppUtil.GetGeneralLabelText(id);
                        break;
                    }
            }

            return label;
        }

        public SecurePostCreditApp GetCreditAppDetails()
        {
            // Returns the live client rather than a copy, so changes made through it show up in
            // GetResultString's echoed fields.
            return _creditApp;
        }

        public string GetSecondaryAppParams()
        {
            return string.Empty;
        }

        public bool DidAppDecline()
        {
            // True only when a result exists, it is not accepted and Referral is set. A
            // non-accepted result without Referral, or no result at all, returns false.
            bool result = false;
            if(_creditApp != null)
            {
                if(_creditApp.Result != null)
                {
                    if(!_creditApp.Result.Accepted)
                    {
                        if (_creditApp.Result.Referral)
                        {
                            result = true;
                        }
                    }
                }
            }

            return result;
        }

        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            // Fixed to PRIMARY_PHONE, the field Apply sends as the client's Phone.
            return CreditAppFieldId.PRIMARY_PHONE;
        }

        public bool IsPaperless()
        {
            return IS_PAPERLESS;
        }

        public List<CreditAppFieldId> GetPromptableFields()
        {
            // A new empty list is created on each call, so a caller may modify it without
            // affecting later calls.
            return new List<CreditAppFieldId>();
        }
    }
}
