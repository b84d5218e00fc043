/*
 * Collects one applicant's credit application data in a shared controller, copies it into a
 * secure-post gateway request, and reports the gateway's answer as text and flags. Parse turns
 * key/value init parameters into controller fields, and ApplyCreditAppFieldRequirements marks
 * which of those fields must be filled. The three submit paths each follow the same steps.
 * GetApplicationData reads the controller, PrepareForApplication copies contact data, and every
 * path except QuickScreenAccept also calls SetApplicationParams for identity and income data. Only
 * then is the gateway called. The gateway object's Result is the one source read afterwards by
 * GetCreditApplicationResult, IsAccepted, DidAppDecline, GetResultString and Tokenize, so all of
 * them reflect the most recent submit on this instance.
 */
using IxtaNia.CreditFacility.CreditApplicationFields;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditApplications
{
    /// <summary>
    /// Keeps one gateway request object for the instance's whole life, and every submit reuses it.
    /// Setters skip some properties when the matching controller value is null or not a string, so
    /// those properties keep whatever an earlier submit on the same instance put there.
    /// </summary>
    internal class ComenityCreditApplication : ICreditApplication, IComenityPrequal
{
        /// <summary>
        /// Static, so every instance reports the same tier through GetCreditAppTier.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.ONE;

        /// <summary>
        /// Fixed value handed back by IsPaperless; no code in this class changes it.
        /// </summary>
        private static readonly bool IS_PAPERLESS = true;

        /// <summary>
        /// The controller handed to this instance; Parse, Apply and the result methods all read
        /// and write through this reference.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Within this class it is assigned only in the constructor, yet the result methods still
        /// check it for null before reading Result.
        /// </summary>
        private BreadFinancial.SecurePostComenityCreditApp _creditApp;
        /// <summary>
        /// Starts as null and is written only by Apply(), which copies the gateway's LastError
        /// after every gateway call, whether that call succeeded or failed.
        /// </summary>
        private string _error;
        /// <summary>
        /// Together with _resultDetail, this is filled by reference by
        /// CreditAppUtil.HasValidCredentials in Apply(). GetResultString prints the pair only when
        /// no gateway result exists.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;

        public string LastError => _error;

        /// <summary>
        /// Stores the controller and builds the gateway request. Field values are loaded
        /// separately, through Parse or by direct SetField calls on the controller.
        /// </summary>
        public ComenityCreditApplication(CreditApplicationController creditAppController, string initParams)
        {
            _creditAppController = creditAppController;
            // Gateway credentials and endpoint come from the global QuataTra at
            // construction time, so later changes to those parameters do not reach an instance
            // that already exists.
            _creditApp = new BreadFinancial.SecurePostComenityCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL, _creditAppController);
        }

        /// <summary>
        /// Does nothing when the controller is null or initParams is null or empty. Keys are
        /// compared against exact lowercase literals, and any key not listed is silently ignored.
        /// Values that fail to parse are skipped, so the field keeps its earlier value rather than
        /// being cleared.
        /// </summary>
        public void Parse(string initParams)
        {
            if (_creditAppController != null && !string.IsNullOrEmpty(initParams))
            {
                GenericParameters parameters = new GenericParameters(initParams);
                foreach (string key in parameters.Keys)
                {
                    string value = parameters[key];
                    switch (key)
                    {
                        case "firstname":
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value, true);
                            break;
                        case "middleinitial":
                            // Keeps only the first character, so "middleinitial=Marie" stores "M".
                            // An empty value makes no SetField call at all.
                            if (value.Length > 0) _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value[0].ToString(), true);
                            break;
                        // This key writes the same MIDDLE_INITIAL field as "middleinitial", so
                        // whichever of the two keys is handled later wins.
                        case "middlename":
                            if (value.Length > 0) _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value[0].ToString(), true);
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
                        // Both spellings feed the same field. If both appear, the later-processed
                        // one overwrites the other.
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
                        case "rentorown":
                            // Only the first character counts, and the check is case-sensitive.
                            // "Own" gives OWN and "Rent" gives RENT, but "rent" gives OTHER
                            // because 'r' is not 'R'. An empty value sends nothing, so an earlier
                            // status stays.
                            IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus resStatus = IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus.OTHER;
                            if (value.Length > 0)
                            {
                                if (value[0] == 'O')
                                {
                                    resStatus = IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus.OWN;
                                }
                                else
                                    if (value[0] == 'R')
                                {
                                    resStatus = IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus.RENT;
                                }
                                else
                                {
                                    resStatus = IxtaNia.CreditFacility.CreditApplicationFields.ResidenceStatus.OTHER;
                                }
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATUS, resStatus, true);
                            }
                            break;
                        // Every phone alias fills both HOME_PHONE and PRIMARY_PHONE with the same
                        // number.
                        case "phone":
                        case "homephone":
                            _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value, true);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value, true);
                            break;
                        case "businessphone":
                        case "companyphone":
                        case "workphone":
                            _creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, value, true);
                            break;
                        case "mobile":
                        case "mobilephone":
                        case "cellphone":
                            _creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, value, true);
                            break;
                        case "email":
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, value, true);
                            break;
                        // "dlnum" and the "photoid"/"photoidnum" keys all write PRIMARY_ID_NUMBER,
                        // so when several are present the last one handled wins.
                        case "dlnum":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value, true);
                            break;
                        case "dlstate":
                        case "photoidstate":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, value, true);
                            break;
                        case "photoid":
                        case "photoidnum":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value, true);
                            break;
                        case "dlexp":
                        case "photoidexp":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_EXP, value, true);
                            break;
                        case "monthlynetincome":
                            int monthIncome;
                            // int.TryParse with default styles rejects thousands separators and
                            // decimals. "4500" is stored, but "4,500" and "4500.00" are skipped.
                            if (int.TryParse(value, out monthIncome))
                                _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, monthIncome, true);
                            break;
                        case "income":
                        case "annualnetincome":
                            int yrIncome;
                            if (int.TryParse(value, out yrIncome))
                                _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, yrIncome, true);
                            break;
                        case "amount":
                        case "requestedcreditlimit":
                            int amount;
                            // The requested limit is stored as ESTIMATED_PURCHASE, which
                            // SetApplicationParams later sends as RequestedCreditLimit.
                            if (int.TryParse(value, out amount))
                                _creditAppController.SetField(CreditAppFieldId.ESTIMATED_PURCHASE, amount, true);
                            break;
                        case "timeatresidence":
                        case "yearsataddress":
                            short yrsRes = 0;
                            // The value is parsed as a short, so anything above 32767, or any
                            // non-integer, fails and is skipped.
                            if (short.TryParse(value, out yrsRes))
                                _creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, yrsRes, true);
                            break;
                        case "signx":
                            // The value is not read, so even "signx=0" sets SIGN_X to true.
                            _creditAppController.SetField(CreditAppFieldId.SIGN_X, true, true);
                            break;
                        case "tokenize":
                            // The current TOKENIZATION value counts as false unless it is a boxed
                            // bool.
                            object tokenVal = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool tokenBalValue = false;
                            if (tokenVal != null && tokenVal is bool) tokenBalValue = (bool)tokenVal;
                            // This ORs the new value with the stored one, so once tokenization is
                            // true, "tokenize=N" cannot turn it off. For example, stored true with
                            // "tokenize=0" gives true | false = true. Only "tokenizecreditapp" can
                            // overwrite it with false.
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, tokenBalValue | AsBool(value), true);
                            break;
                        case "tokenizecreditapp":
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value), true);
                            break;
                        case "primaryid":
                            // Stores the long description from ParsePrimaryId. An unrecognised
                            // type stores null.
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, ParsePrimaryId(value), true);
                            break;
                        case "associateid":
                        case "salesrep":
                            _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, value, true);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Only the first character is read: "yes", "True", "1" and "10" give true, while "no",
        /// "0", "" and null give false.
        /// </summary>
        private bool AsBool(string value)
        {
            return !string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        /// <summary>
        /// Matches on the first three characters, uppercased. "passport" becomes "PAS" and returns
        /// "Passport", and "dri" returns "Driver License". Inputs shorter than three characters,
        /// null, or an unknown prefix return null.
        /// </summary>
        public static string ParsePrimaryId(string value)
        {
            string valueUp = null;
            if (!string.IsNullOrEmpty(value) && value.Length > 2)
            {
                switch (value.Substring(0, 3).ToUpper())
                {
                    case "DRI": valueUp = "Driver License"; break;
                    case "GOV": valueUp = "Government Issued ID"; break;
                    case "GRE": valueUp = "Green / Resident / Alien Card"; break;
                    case "MIL": valueUp = "Military ID"; break;
                    case "PAS": valueUp = "Passport"; break;
                    case "STA": valueUp = "State Issued ID"; break;
                }
            }
            return valueUp;
        }


        /// <summary>
        /// Uses the dictionary indexer, so a missing key for any listed id throws
        /// KeyNotFoundException. Ids not named here keep whatever required state they already had.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.HOME_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BUSINESS_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ESTIMATED_PURCHASE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.REQUIRED);

            // The two prequal acceptance fields and the terms acceptance field are required on top
            // of the applicant data.
            creditAppFields[CreditAppFieldId.COMENITY_PREQUAL_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.COMENITY_PREQUAL_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.COMENITY_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
        }

        /// <summary>
        /// Runs the quick-screen call with no credential check and without clearing the
        /// controller's previous result. It returns the gateway's Result object rather than the
        /// bool from ProcessQuickscreen.
        /// </summary>
        public SecurePostResult Apply(bool prequal)
        {
            object firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, residenceStatus, annualNetSalary, estimatedPurchase, ssn, dob, idType, dlNum, dlState, dlExp, associate, termsDelivery;
            bool result;

            GetApplicationData(out firstName, out lastName, out middleInitial, out homePhone, out companyPhone, out mobilePhone,
                out email, out address1, out address2, out city, out state, out zip, out residenceStatus, out annualNetSalary,
                out estimatedPurchase, out ssn, out dob, out idType, out dlNum, out dlState, out dlExp, out associate, out termsDelivery, out result);

            PrepareForApplication(firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, termsDelivery);

            SetApplicationParams(residenceStatus, annualNetSalary, estimatedPurchase, ssn, dob, idType, dlNum, dlState, dlExp, associate, termsDelivery);
            Logger.Trace("Attemping to processs application");
            // The bool returned here is not part of the return value; callers read the outcome
            // from the Result returned on the next line.
            result = _creditApp.ProcessQuickscreen();
            return GetCreditApplicationResult();
        }

        /// <summary>
        /// Skips SetApplicationParams, so SSN, DOB, income, ID and associate data are not refreshed
        /// from the controller. The gateway call uses whatever an earlier submit on this instance
        /// left in those properties.
        /// </summary>
        public SecurePostResult QuickScreenAccept()
        {
            object firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, residenceStatus, annualNetSalary, estimatedPurchase, ssn, dob, idType, dlNum, dlState, dlExp, associate, termsDelivery;
            bool result;

            GetApplicationData(out firstName, out lastName, out middleInitial, out homePhone, out companyPhone, out mobilePhone,
                out email, out address1, out address2, out city, out state, out zip, out residenceStatus, out annualNetSalary,
                out estimatedPurchase, out ssn, out dob, out idType, out dlNum, out dlState, out dlExp, out associate, out termsDelivery, out result);

            PrepareForApplication(firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, termsDelivery);

            Logger.Trace("Attemping to processs application");
            result = _creditApp.ProcessQuickscreenAccept();
            return GetCreditApplicationResult();
        }

        /// <summary>
        /// This is the only submit path that checks credentials, clears the prior controller result
        /// and records LastError. When the check fails, the gateway is never called and _error is
        /// left unchanged. It then returns the false set by GetApplicationData.
        /// </summary>
        public bool Apply()
        {
            object firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, residenceStatus, annualNetSalary, estimatedPurchase, ssn, dob, idType, dlNum, dlState, dlExp, associate, termsDelivery;
            bool result;

            GetApplicationData(out firstName, out lastName, out middleInitial, out homePhone, out companyPhone, out mobilePhone,
                out email, out address1, out address2, out city, out state, out zip, out residenceStatus, out annualNetSalary,
                out estimatedPurchase, out ssn, out dob, out idType, out dlNum, out dlState, out dlExp, out associate, out termsDelivery, out result);

            Logger.Trace("Application data gathered");

            // HasValidCredentials also writes the code and detail that GetResultString falls back
            // to when there is no gateway result.
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");
                PrepareForApplication(firstName, lastName, middleInitial, homePhone, companyPhone, mobilePhone, email, address1, address2, city, state, zip, termsDelivery);

                SetApplicationParams(residenceStatus, annualNetSalary, estimatedPurchase, ssn, dob, idType, dlNum, dlState, dlExp, associate, termsDelivery);
                Logger.Trace("Application is submission ready");
                Logger.Trace("Attemping to processs application");
                // Clears the controller's stored result for LastApplicationApplied only after
                // every request property has been set, just before the gateway call.
                _creditAppController.ClearCreditAppResult(_creditAppController.LastApplicationApplied);
                result = _creditApp.ProcessCreditApplication();
                // Overwritten on every gateway call, so a successful call replaces an earlier
                // error with whatever the gateway now reports.
                _error = _creditApp.LastError;
            }
            else
            {
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return result;
        }

        private void SetApplicationParams(object residenceStatus, object annualNetSalary, object estimatedPurchase, object ssn, object dob,
   object idType, object dlNum, object dlState, object dlExp, object associate, object termsDelivery)
        {
            // A null status leaves RentOrOwn untouched. A boxed value of any other type makes the
            // unboxing cast throw InvalidCastException.
            if (residenceStatus != null)
            {
                CreditApplicationFields.ResidenceStatus resStat = (CreditApplicationFields.ResidenceStatus)residenceStatus;
                // OWN maps to "O" and RENT to "R", and every other status, including OTHER, is
                // sent as "A".
                if (resStat == CreditApplicationFields.ResidenceStatus.OWN)
                {
                    _creditApp.RentOrOwn = "O";
                }
                else
            if (resStat == CreditApplicationFields.ResidenceStatus.RENT)
                {
                    _creditApp.RentOrOwn = "R";
                }
                else
                {
                    _creditApp.RentOrOwn = "A";
                }
            }
            // For example, a stored int 45000 is sent as "45000", and null is sent as an empty
            // string.
            _creditApp.YearlyIncome = annualNetSalary != null ? annualNetSalary.ToString() : string.Empty;
            _creditApp.RequestedCreditLimit = estimatedPurchase != null ? estimatedPurchase.ToString() : string.Empty;
            // When QuataTra.Parameters.FailTier1Training is on, the SSN comes from
            // CreditAppUtil.GetFailSSN instead of the entered number. A null SSN still sends an
            // empty string in both cases.
            if (QuataTra.Parameters.FailTier1Training) _creditApp.SSNum = ssn != null ? CreditAppUtil.GetFailSSN(ToString()) : string.Empty;
            else _creditApp.SSNum = ssn != null ? ssn.ToString() : string.Empty;
            // Expects a boxed DateTime. Null sends default(DateTime), which is DateTime.MinValue,
            // and a boxed value of another type makes the cast throw InvalidCastException.
            _creditApp.DOB = dob != null ? (DateTime)dob : default(DateTime);

            // If the ID type is null or not a string, none of the photo ID or licence properties
            // are touched in this call.
            if (idType != null && idType is string)
            {
                string idTypeSP = (string)idType; // D, P, S, T etc...
                _creditApp.PhotoIDType = idTypeSP;
                if (dlExp != null && dlExp is string)
                {
                    DateTime useDate = DateTime.Now;
                    // DateTime.TryParse uses the current culture. For example, "2027-03-15" is
                    // sent as "032027". An unparsable string leaves PhotoIDExp as it was, while a
                    // null or non-string expiry sets it to empty.
                    if (DateTime.TryParse(dlExp.ToString(), out useDate))
                    {
                        _creditApp.PhotoIDExp = dlExp != null ? useDate.ToString("MMyyyy") : string.Empty;
                    }
                }
                else
                {
                    _creditApp.PhotoIDExp = string.Empty;
                }

                // The check is an exact match on "D". That value routes the number and state to
                // the DL properties, and any other type routes them to the PhotoID properties. The
                // properties of the branch not taken are left as they were.
                if (idTypeSP == "D")
                {
                    _creditApp.DLNum = dlNum != null ? dlNum.ToString() : string.Empty;
                    // The state goes through USStates.StateAbbr before sending, the same
                    // conversion used for the residence state.
                    _creditApp.DLNumState = dlState != null ? USStates.StateAbbr(dlState.ToString()) : string.Empty;
                }
                else
                {
                    _creditApp.PhotoIDNum = dlNum != null ? dlNum.ToString() : string.Empty;
                    _creditApp.PhotoIDState = dlState != null ? USStates.StateAbbr(dlState.ToString()) : string.Empty;
                }
            }

            _creditApp.AssociateNumber = associate != null ? associate.ToString() : string.Empty;
            _creditApp.TermsDelivery = termsDelivery != null ? termsDelivery.ToString() : string.Empty;
            // The analytics flag is read from the controller at submit time, not from the
            // collected field values.
            _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();
        }

        /// <summary>
        /// Null values become empty strings, and the residence state is passed through
        /// USStates.StateAbbr. TermsDelivery is set here and then again in SetApplicationParams
        /// with the same value, so paths that skip SetApplicationParams still send it.
        /// </summary>
        private void PrepareForApplication(object firstName, object lastName, object middleInitial, object homePhone, object companyPhone, object mobilePhone,
            object email, object address1, object address2, object city, object state, object zip, object termsDelivery)
        {
            Logger.Trace("Preprating for application submission");
            _creditApp.FirstName = firstName != null ? firstName.ToString() : string.Empty;
            _creditApp.LastName = lastName != null ? lastName.ToString() : string.Empty;
            _creditApp.MiddleInitial = middleInitial != null ? middleInitial.ToString() : string.Empty;
            _creditApp.Mobile = mobilePhone != null ? mobilePhone.ToString() : string.Empty;
            _creditApp.CompanyPhone = companyPhone != null ? companyPhone.ToString() : string.Empty;
            _creditApp.Phone = homePhone != null ? homePhone.ToString() : string.Empty;
            _creditApp.Email = email != null ? email.ToString() : string.Empty;
            _creditApp.Address1 = address1 != null ? address1.ToString() : string.Empty;
            _creditApp.Address2 = address2 != null ? address2.ToString() : string.Empty;
            _creditApp.City = city != null ? city.ToString() : string.Empty;
            _creditApp.State = state != null ? USStates.StateAbbr(state.ToString()) : string.Empty;
            _creditApp.Zip = zip != null ? zip.ToString() : string.Empty;
            _creditApp.TermsDelivery = termsDelivery != null ? termsDelivery.ToString() : string.Empty;
        }

        /// <summary>
        /// Reads every field from this instance's controller at call time. applicationResult always
        /// starts as false, which is what Apply() returns when the credential check fails.
        /// </summary>
        private void GetApplicationData(out object firstName, out object lastName, out object middleInitial, out object homePhone, out object companyPhone, out object mobilePhone,
            out object email, out object address1, out object address2, out object city, out object state, out object zip, out object residenceStatus, out object annualNetSalary,
            out object estimatedPurchase, out object ssn, out object dob, out object idType, out object dlNum, out object dlState, out object dlExp, out object associate, out object termsDelivery, out bool applicationResult)
        {
            // The log text comes from the ToString override below.
            Logger.Trace(string.Format("Gathering application data for: {0}", this.ToString()));
            firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            middleInitial = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
            homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
            companyPhone = _creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
            mobilePhone = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
            email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
            address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            residenceStatus = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATUS);
            annualNetSalary = _creditAppController.GetFieldValue(CreditAppFieldId.ANNUAL_NET_SALARY);
            estimatedPurchase = _creditAppController.GetFieldValue(CreditAppFieldId.ESTIMATED_PURCHASE);
            ssn = _creditAppController.GetFieldValue(CreditAppFieldId.SSN);
            dob = _creditAppController.GetFieldValue(CreditAppFieldId.DOB);
            idType = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_TYPE);
            dlNum = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_NUMBER);
            dlState = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_STATE);
            dlExp = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_EXP);
            associate = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);
            // Unlike the other values, this comes from a controller property and not from a field
            // id.
            termsDelivery = _creditAppController.TermsDelivery;
            // Every caller overwrites this from the gateway call except Apply() when the
            // credential check fails, which returns it as is.
            applicationResult = false;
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
        /// Returns null only when _creditApp is null; otherwise it hands back whatever Result the
        /// gateway currently holds.
        /// </summary>
        public SecurePostResult GetCreditApplicationResult()
        {
            SecurePostResult result = null;
            if (_creditApp != null) result = _creditApp.Result;
            return result;
        }

        /// <summary>
        /// Looks up the description dictionary with a fixed key. A missing key would make the
        /// indexer throw, which would also break the logging in GetApplicationData.
        /// </summary>
        public override string ToString()
        {
            return CreditAppTypes.CreditAppDescriptions["ALNC"];
        }

        /// <summary>
        /// Builds a separate stored-profile request with the same QuataTra credentials and
        /// endpoint, filled from the controller plus the card number in the result passed in. The
        /// token is saved only when ProcessAdd returns true and the profile result is accepted.
        /// Because of short-circuit evaluation, Result.Accepted is not read when ProcessAdd fails.
        /// On failure nothing is recorded and no error is set.
        /// </summary>
        public void Tokenize(SecurePostResult result)
        {
            SecurePostStoredProfile profile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
            object firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
            object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
            string firstNameSP = firstName != null ? firstName.ToString() : string.Empty;
            string lastNameSP = lastName != null ? lastName.ToString() : string.Empty;
            string address1SP = address1 != null ? address1.ToString() : string.Empty;
            string address2SP = address2 != null ? address2.ToString() : string.Empty;
            string citySP = city != null ? city.ToString() : string.Empty;
            // The state is sent exactly as stored in the controller, without the StateAbbr
            // conversion that PrepareForApplication applies.
            string stateSP = state != null ? state.ToString() : string.Empty;
            string zipSP = zip != null ? zip.ToString() : string.Empty;
            string homePhoneSP = homePhone != null ? homePhone.ToString() : string.Empty;
            string emailSP = email != null ? email.ToString() : string.Empty;

            profile.AccountType = "1";
            // First and last name are joined with one space, so two empty names give " ".
            profile.CCName = firstNameSP + " " + lastNameSP;
            // Reads CARDNUMBER from the result argument rather than from _creditApp.Result.
            profile.CCNumber = result["CARDNUMBER"];
            profile.ExpMonth = "12";
            profile.ExpYear = "2049";
            profile.BillAddr1 = address1SP;
            profile.BillAddr2 = address2SP;
            profile.BillCity = citySP;
            profile.BillState = stateSP;
            profile.BillZip = zipSP;
            profile.Email = emailSP;
            profile.Phone = homePhoneSP;
            profile.ProfileActionType = "3";

            if (profile.ProcessAdd() && profile.Result.Accepted)
            {
                // The stored TOKEN is what GetResultString later checks to decide whether to mask
                // the card number.
                _creditAppController.SetField(CreditAppFieldId.TOKEN, profile.Result["USERPROFILEID"], true);
                Logger.Debug("ComenityCapitalApp:Tokenized: " + profile.UserProfileID);
            }
        }

        /// <summary>
        /// Produces KEY=value lines, each ending with a newline from AppendLine. With no gateway
        /// result, only RESULT and DETAIL are written, from the credential check values. If those
        /// are null, the lines read "RESULT=" and "DETAIL=".
        /// </summary>
        public string GetResultString()
        {
            StringBuilder result = new StringBuilder();
            SecurePostResult secureResult = GetCreditApplicationResult();
            if (secureResult == null)
            {
                result.Append("RESULT=").AppendLine(_resultCode);
                result.Append("DETAIL=").AppendLine(_resultDetail);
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
                object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                object token = _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);
                string firstNameSP = firstName != null ? firstName.ToString() : string.Empty;
                string lastNameSP = lastName != null ? lastName.ToString() : string.Empty;
                string address1SP = address1 != null ? address1.ToString() : string.Empty;
                string address2SP = address2 != null ? address2.ToString() : string.Empty;
                string citySP = city != null ? city.ToString() : string.Empty;
                string stateSP = state != null ? state.ToString() : string.Empty;
                string zipSP = zip != null ? zip.ToString() : string.Empty;
                string homePhoneSP = homePhone != null ? homePhone.ToString() : string.Empty;
                string emailSP = email != null ? email.ToString() : string.Empty;
                string tokenSP = token != null ? token.ToString() : string.Empty;

                // A PENDINGAPP value of exactly "1" reports PENDING whatever Accepted says. Any
                // other value falls back to ACCEPTED or DECLINED.
                if (secureResult["PENDINGAPP"] == "1")
                {
                    result.AppendLine("RESULT=PENDING");
                }
                else result.Append("RESULT=").AppendLine(secureResult.Accepted ? "ACCEPTED" : "DECLINED");


                result.Append("DETAIL=").AppendLine(secureResult.AuthCode);
                result.Append("TRANSACTIONID=").AppendLine(secureResult.TransactionID);
                result.Append("ORDERID=").AppendLine(secureResult.OrderID);
                result.Append("CONFIRMATIONNUMBER=").AppendLine(secureResult["CONFIRMATIONNUMBER"]);

                // When a token exists, the full card number is withheld and only its last four
                // characters are printed. For example, "6011000990139424" becomes
                // LAST4DIGITS=9424, and a number of four characters or fewer is printed as is.
                // Without a token, the full number goes out as CARDNUMBER.
                if (!string.IsNullOrEmpty(tokenSP))
                {
                    result.Append("TOKEN=").AppendLine(tokenSP);
                    if (!string.IsNullOrEmpty(secureResult["CARDNUMBER"]))
                    {
                        string last4Digits = secureResult["CARDNUMBER"];
                        if (last4Digits.Length > 4)
                        {
                            last4Digits = last4Digits.Substring(last4Digits.Length - 4);
                        }
                        result.Append("LAST4DIGITS=").AppendLine(last4Digits);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(secureResult["CARDNUMBER"]))
                    {
                        result.Append("CARDNUMBER=").AppendLine(secureResult["CARDNUMBER"]);
                    }
                }

                // CREDITLIMIT and BALANCE lines are left out entirely when empty, while the
                // contact lines below are always written, even when empty.
                if (!string.IsNullOrEmpty(secureResult["CREDITLIMIT"]))
                {
                    result.Append("CREDITLIMIT=").AppendLine(secureResult["CREDITLIMIT"]);
                }
                if (!string.IsNullOrEmpty(secureResult["BALANCE"]))
                {
                    result.Append("BALANCE=").AppendLine(secureResult["BALANCE"]);
                }
                result.Append("FIRSTNAME=").AppendLine(firstNameSP);
                result.Append("LASTNAME=").AppendLine(lastNameSP);
                result.Append("ADDRESS1=").AppendLine(address1SP);
                result.Append("ADDRESS2=").AppendLine(address2SP);
                result.Append("CITY=").AppendLine(citySP);
                // The state is printed as stored in the controller, not converted to an
                // abbreviation.
                result.Append("STATE=").AppendLine(stateSP);
                result.Append("ZIPCODE=").AppendLine(zipSP);
                result.Append("PHONE=").AppendLine(homePhoneSP);
                result.Append("EMAIL=").AppendLine(emailSP);
            }
            return result.ToString();
        }

        /// <summary>
        /// Null means there is no gateway or no result yet; otherwise the value mirrors
        /// Result.Accepted.
        /// </summary>
        public Tristate IsAccepted()
        {
            Tristate val = Tristate.Null;
            if (_creditApp != null && _creditApp.Result != null)
            {
                val = _creditApp.Result.Accepted ? Tristate.True : Tristate.False;
            }
            return val;
        }

        /// <summary>
        /// Ids not listed here fall through to CreditAppUtil.GetGeneralLabelText. The residence
        /// state and the ID state share the label "State".
        /// </summary>
        public string GetLabelText(CreditAppFieldId id)
        {
            string result = string.Empty;
            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    result = "First"; break;
                case CreditAppFieldId.LAST_NAME:
                    result = "Last"; break;
                case CreditAppFieldId.MIDDLE_INITIAL:
                    result = "M.I."; break;
                case CreditAppFieldId.HOME_PHONE:
                    result = "Home Phone"; break;
                case CreditAppFieldId.MOBILE_PHONE:
                    result = "Mobile Phone"; break;
                case CreditAppFieldId.BUSINESS_PHONE:
                    result = "Business/Work Phone"; break;
                case CreditAppFieldId.EMAIL:
                    result = "Email (Optional)"; break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    result = "Address"; break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    result = "Apt/Suite #"; break;
                case CreditAppFieldId.RESIDENT_CITY:
                    result = "City"; break;
                case CreditAppFieldId.RESIDENT_STATE:
                case CreditAppFieldId.PRIMARY_ID_STATE:
                    result = "State"; break;
                case CreditAppFieldId.RESIDENT_ZIP:
                    result = "Zip"; break;
                case CreditAppFieldId.RESIDENT_STATUS:
                    result = "Residence Status"; break;
                case CreditAppFieldId.ANNUAL_NET_SALARY:
                    result = "Yearly Income"; break;
                case CreditAppFieldId.MONTHLY_NET_INCOME:
                    result = "Monthly Net Income"; break;
                case CreditAppFieldId.ESTIMATED_PURCHASE:
                    result = "Estimated Purchase Amount (For Retailer Use Only)"; break;
                case CreditAppFieldId.DOB:
                    result = "Date of Birth"; break;
                case CreditAppFieldId.SSN:
                    result = "SSN or ITIN"; break;
                case CreditAppFieldId.PRIMARY_ID_TYPE:
                    result = "Primary ID"; break;
                case CreditAppFieldId.PRIMARY_ID_EXP:
                    result = "Exp"; break;
                case CreditAppFieldId.SYNCHRONY_TERMS_GIVEN:
                    result = "Synchrony Terms Given"; break;
                case CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED:
                    result = "Synchrony Terms Accepted"; break;
                case CreditAppFieldId.ASSOCIATE_ID:
                    result = "Submitted By"; break;
                default:
                    result = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns the same object this instance submits through, so changes a caller makes to it
        /// carry into later submits.
        /// </summary>
        public SecurePostCreditApp GetCreditAppDetails()
        {
            return _creditApp;
        }

        /// <summary>
        /// Returns null when there is no gateway object; otherwise the gateway builds the string.
        /// </summary>
        public string GetSecondaryAppParams()
        {
            string result = null;
            if (_creditApp != null)
            {
                result = _creditApp.ToSecondaryAppParams();
            }
            return result;
        }

        /// <summary>
        /// Returns true only when a result exists, is neither accepted nor a referral, and is
        /// flagged pending. That means PENDINGAPP holds any non-empty value, or PENDINGAPPFLAG is
        /// exactly "1". A plain decline with neither flag returns false.
        /// </summary>
        public bool DidAppDecline()
        {
            bool val = false;
            if (_creditApp != null && _creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral)
            {
                if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPP"])) val = true;
                else if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1") val = true;
            }
            return val;
        }

        /// <summary>
        /// Mobile phone is also the only phone field marked REQUIRED in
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
        /// A new list is built on each call, so a caller can change it without affecting other
        /// callers.
        /// </summary>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            return new List<CreditAppFieldId>() { CreditAppFieldId.DOB, CreditAppFieldId.HOME_PHONE, CreditAppFieldId.MOBILE_PHONE, CreditAppFieldId.BUSINESS_PHONE, CreditAppFieldId.COMENITY_PREQUAL_ACCEPTED };
        }
    }
}
