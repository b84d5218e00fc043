/*
 * Runs a tier-one credit application through a secure-post portal. Field values live in a
 * CreditApplicationController: Parse prefills them from a parameter string,
 * ApplyCreditAppFieldRequirements marks each one required or optional, and Apply copies them into
 * a SecurePostCallariaCreditApp and submits it. That portal object, built once in the constructor,
 * is the state the other methods share. Its Result feeds GetCreditApplicationResult, IsAccepted,
 * DidAppDecline, GetResultString and GetSecondaryAppParams, so those methods report no outcome
 * until Apply has received one. When Apply's credential check fails, the code and detail that
 * check returns are reported in place of a portal result. Tokenize takes an accepted result's card
 * number, creates a stored profile from it, and writes the returned profile id into the
 * controller's TOKEN field, which GetResultString then reports.
 */
using IxtaNia.Callaria;
using IxtaNia.CreditFacility.CreditApplicationFields;
using IxtaNia.JsonApi.Response;
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{
    /// <summary>
    /// Implementation of interface ICreditApplication for Cit Credit Applications (Tier 1)
    /// </summary>
    class CallariaCreditApplication : ICreditApplication
    {
        /// <summary>
        /// Tier returned by GetCreditAppTier. Because the field is static, every instance reports
        /// tier ONE.
        /// </summary>
        public static readonly CreditAppTier TIER = CreditAppTier.ONE;

        /// <summary>
        /// Returned by IsPaperless. It is readonly, initialised here and not assigned in the
        /// constructor, so it is false for every instance.
        /// </summary>
        private readonly bool IS_PAPERLESS = false;
        /// <summary>
        /// Controller that Apply, Tokenize and GetResultString read fields from, and that Parse and
        /// Tokenize write to. Parse does nothing when it is null, while the other methods use it
        /// without a null check.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Portal request object, built once per instance. Its Result stays null until a submission
        /// returns, which is how the result methods tell "not applied yet" apart from a decline.
        /// </summary>
        private SecurePostCallariaCreditApp _creditApp;
        /// <summary>
        /// Application type as passed to the constructor. It is returned by ToString, appears in
        /// trace logs and is translated by GetApplicationType before submission.
        /// </summary>
        private string _creditAppType; // RMR, RD1 or RD2
        /// <summary>
        /// Copied from the portal object after each submission. A failed credential check does not
        /// touch it, so it can still hold an earlier message or be null.
        /// </summary>
        private string _error;
        /// <summary>
        /// Filled by reference during the credential check in Apply. GetResultString prints this
        /// field and _resultDetail only when there is no portal result.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;

        /// <summary>
        /// Returns the same value as GetLastError.
        /// </summary>
        public string LastError
        {
            get { return _error; }
        }

        /// <summary>
        /// Construct a CallariaCreditApplication with the given application type: RMR, RD1 or RD2
        /// </summary>
        /// <param name="creditAppController">controller that created this instance</param>
        /// <param name="creditAppType">RMR, RD1 or RD2</param>
        /// <param name="initParams">application parameters that pre-fill or mark fields as not promptable</param>
        public CallariaCreditApplication(CreditApplicationController creditAppController, string creditAppType, string initParams)
        {
            // Stored first, because every field read and write in the other methods goes through
            // this controller.
            _creditAppController = creditAppController;
            // Connection values are read from the global QuataTra.Parameters once, when the
            // instance is built.
            _creditApp = new SecurePostCallariaCreditApp(
                QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL
            );

            // The constructor does not prefill fields from initParams; that is done separately by
            // Parse.
            _creditAppType = creditAppType;
        }

        /// <summary>
        /// Parse the given application parameters. Mainly for prefilling fields
        /// with existing data.
        /// </summary>
        /// <param name="initParams">parameters to pre-fill application fields</param>
        public void Parse(string initParams)
        {
            // Needs both a controller and a non-empty string. If either is missing, the call
            // returns without touching any field.
            if (_creditAppController != null && !string.IsNullOrEmpty(initParams))
            {
                // The switch compares each key exactly as GenericParameters returns it,
                // case-sensitively, against the lowercase names below. Keys that are not listed
                // are skipped, since there is no default case.
                GenericParameters genericParams = new GenericParameters(initParams);

                foreach (string key in genericParams.Keys)
                {
                    string value = genericParams[key];

                    switch (key)
                    {
                        case "amount":
                        // Both spellings set ESTIMATED_PURCHASE, and the value must parse as a
                        // whole int. For example, "1500" sets 1500, while "1500.50" or "$1500"
                        // fails TryParse and leaves the field unchanged.
                        case "requestedcreditlimit": {
                            int val;
                            if (int.TryParse(value, out val)) {
                                _creditAppController.SetField(CreditAppFieldId.ESTIMATED_PURCHASE, val);
                            }
                            break;
                        }
                        case "firstname":
                            _creditAppController.SetField(CreditAppFieldId.FIRST_NAME, value);
                            break;

                        case "middleinitial":
                        case "middlename":
                            _creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, value);
                            break;

                        case "lastname":
                            _creditAppController.SetField(CreditAppFieldId.LAST_NAME, value);
                            break;

                        case "ssn":
                            _creditAppController.SetField(CreditAppFieldId.SSN, value);
                            break;

                        case "dob":
                            _creditAppController.SetField(CreditAppFieldId.DOB, value);
                            break;

                        case "address":
                        case "address1":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, value);
                            break;

                        case "address2":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, value);
                            break;

                        case "city":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, value);
                            break;

                        case "state":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, value);
                            break;

                        case "zip":
                            _creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, value);
                            break;

                        case "rentorown":
                            // Only the first character is tested, and case matters. "Own" gives
                            // OWN and "Rent" gives RENT, but "own" or "X" give OTHER.
                            ResidenceStatus resStatus = ResidenceStatus.OTHER;
                            // Guards the value[0] reads below, which would throw on an empty
                            // string. An empty value therefore sets no residence status at all.
                            if (value.Length > 0)
                            {
                                if (value[0] == 'O')
                                {
                                    resStatus = ResidenceStatus.OWN;
                                }
                                else if (value[0] == 'R')
                                {
                                    resStatus = ResidenceStatus.RENT;
                                }
                                else
                                {
                                    resStatus = ResidenceStatus.OTHER;
                                }
                                _creditAppController.SetField(CreditAppFieldId.RESIDENT_STATUS, resStatus);
                            }
                            break;

                        // Both fields get the same number because Apply submits PRIMARY_PHONE, not
                        // HOME_PHONE.
                        case "phone":
                        case "homephone":
                            _creditAppController.SetField(CreditAppFieldId.HOME_PHONE, value);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, value);
                            break;
                        case "businessphone":
                        case "companyphone":
                        case "workphone":
                            _creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, value);
                            break;

                        case "email":
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, value);
                            break;

                        // A licence number sets the ID type to "D", while the photoid keys below
                        // set "O". Both write PRIMARY_ID_NUMBER and PRIMARY_ID_TYPE, so the two
                        // groups of keys compete for the same fields.
                        case "dlnum":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value);
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, "D");
                            break;
                        case "dlstate":
                        case "photoidstate":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, value);
                            break;

                        case "photoid":
                        case "photoidnum":
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, "O");
                            _creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, value);
                            break;

                        // Whole numbers only, as for amount. "52000" sets ANNUAL_NET_SALARY, while
                        // "52,000" or "52000.00" fails to parse and is skipped.
                        case "income":
                        case "annualnetincome":
                            {
                                int val;
                                if (int.TryParse(value, out val))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, val);
                                }
                            }
                            break;

                        case "monthlynetincome":
                            {
                                // Accepts a decimal and truncates it toward zero on the cast. For
                                // example, "2500.75" is stored as 2500 and "-3.9" as -3.
                                decimal val = 0;
                                if (decimal.TryParse(value, out val))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, (int)val);
                                }
                                break;
                            }

                        case "employer":
                            _creditAppController.SetField(CreditAppFieldId.EMPLOYER_NAME, value);
                            break;

                        case "monthlyhousingcost": {
                                int intVal;
                                if (int.TryParse(value, out intVal))
                                {
                                    _creditAppController.SetField(CreditAppFieldId.MONTHLY_PAYMENT, intVal);
                                }
                                break;
                            }

                        case "associateid":
                        case "salesrep":
                            _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, value);
                            break;

                        // The key's presence alone sets SIGN_X; its value is never read.
                        case "signx":
                            _creditAppController.SetField(CreditAppFieldId.SIGN_X, true, true);
                            break;

                        case "tokenize":
                        {
                            // Reads the current flag so that "tokenize" can only switch
                            // tokenization on. A false or unrecognised value keeps an earlier
                            // true, and a null or non-bool current value counts as false.
                            object tokenizeCurrVal = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
                            bool curVal = false;
                            if (tokenizeCurrVal != null && tokenizeCurrVal is bool)
                            {
                                curVal = (bool)tokenizeCurrVal;
                            }
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, curVal || AsBool(value));
                            break;
                        }

                        // Unlike "tokenize", this key overwrites the flag outright, so a value
                        // such as "N" turns tokenization off even when it was on.
                        case "tokenizecreditapp":
                            _creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(value));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// True only when the first character is 1, Y, y, T or t. For example, "Yes", "true" and
        /// "1" give true, while "No", "False", " yes" with a leading space, null and "" give false.
        /// </summary>
        private bool AsBool(string value)
        {
            return !string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
        }

        /// <summary>
        /// Each id is looked up with the dictionary indexer, so the dictionary must already contain
        /// every id listed here or a KeyNotFoundException is thrown. Ids not listed keep whatever
        /// state they already had.
        /// </summary>
        public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
        {
            creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.BUSINESS_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
            creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].SetRequiredState(CreditAppUtil.REQUIRED);
            creditAppFields[CreditAppFieldId.ESTIMATED_PURCHASE].SetRequiredState(CreditAppUtil.OPTIONAL);
        }

        /// <summary>
        /// Null until Apply has received a portal result, and also whenever no portal object
        /// exists.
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

        /// <summary>
        /// Apply for this CreditAp
        /// </summary>
        /// <returns>true if API call is done successfully. False if connection to protal fails or GALVEFENInvalidCredentailes</returns>
        public bool Apply()
        {
            // Every field value is read before the credential check, although the values are used
            // only if that check passes.
            Logger.Trace("Gathering application data for: " + this.ToString());
            object firstname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object mi = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
            object phone = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
            object companyPhone = _creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
            object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object resStatus = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATUS);
            object housingCost = _creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_PAYMENT);
            object ssn = _creditAppController.GetFieldValue(CreditAppFieldId.SSN);
            object dob = _creditAppController.GetFieldValue(CreditAppFieldId.DOB);
            object photoIdType = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_TYPE);
            object photoIdNumber = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_NUMBER);
            object photoIdState = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_STATE);
            object totalAnnualNetSalary = _creditAppController.GetFieldValue(CreditAppFieldId.ANNUAL_NET_SALARY);
            object estimatedPurchaseAmt = _creditAppController.GetFieldValue(CreditAppFieldId.ESTIMATED_PURCHASE);
            object associateId = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);

            bool result = false;

            // The credential check below also fills _resultCode and _resultDetail by reference.
            // These become the RESULT and DETAIL lines of GetResultString when no portal result
            // exists.
            Logger.Trace("Application data gathered");

            /* Check for valid credentials */
            if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
            {
                Logger.Trace("Valid account credentials.");

                Logger.Trace("Preprating for application submission");

                // A missing value is sent as an empty string, never null. ToString is used so that
                // a non-string value, such as an int amount, is submitted as text.
                _creditApp.FirstName = firstname != null ? firstname.ToString() : string.Empty;
                _creditApp.LastName = lastname != null ? lastname.ToString() : string.Empty;
                _creditApp.MiddleName = mi != null ? mi.ToString() : string.Empty;
                _creditApp.Phone = phone != null ? phone.ToString() : string.Empty;
                _creditApp.CompanyPhone = companyPhone != null ? companyPhone.ToString() : string.Empty;
                _creditApp.Email = email != null ? email.ToString() : string.Empty;
                _creditApp.Address1 = address1 != null ? address1.ToString() : string.Empty;
                _creditApp.Address2 = address2 != null ? address2.ToString() : string.Empty;
                _creditApp.City = city != null ? city.ToString() : string.Empty;
                // State names pass through USStates.StateAbbr here and for the ID state below.
                // Tokenize and GetResultString use the stored text unchanged.
                _creditApp.State = state != null ? USStates.StateAbbr(state.ToString()) : string.Empty;
                _creditApp.Zip = zip != null ? zip.ToString() : string.Empty;

                if (resStatus != null)
                {
                    // This is an unboxing cast, so the stored value must be a ResidenceStatus, as
                    // Parse sets it. OWN maps to "O", RENT to "R", and OTHER or a missing value to
                    // "X".
                    ResidenceStatus status = (ResidenceStatus)resStatus;
                    if (status == ResidenceStatus.OWN)
                    {
                        _creditApp.RentOrOwn = "O";
                    }
                    else if (status == ResidenceStatus.RENT)
                    {
                        _creditApp.RentOrOwn = "R";
                    }
                    else
                    {
                        _creditApp.RentOrOwn = "X";
                    }
                }
                else
                {
                    _creditApp.RentOrOwn = "X";
                }

                _creditApp.MonthlyHousingCost = housingCost != null ? housingCost.ToString() : string.Empty;
                // With the training flag on, a present SSN is replaced by CreditAppUtil.GetFailSSN
                // for this application type. A missing SSN is still sent empty in both branches.
                if (QuataTra.Parameters.FailTier1Training) {
                    _creditApp.SSNum = ssn != null ? CreditAppUtil.GetFailSSN(this.ToString()) : string.Empty;
                } else {
                    _creditApp.SSNum = ssn != null ? ssn.ToString() : string.Empty;
                }
                // A missing date of birth is sent as the default DateTime, which is midnight on 1
                // January of year 1. A present value must be a DateTime, or the cast throws.
                _creditApp.DOB = dob != null ? (DateTime)dob : new DateTime();
                _creditApp.PhotoIDType = photoIdType != null ? photoIdType.ToString() : string.Empty;
                _creditApp.DLNum = photoIdNumber != null ? photoIdNumber.ToString() : string.Empty; ;
                _creditApp.DLNumState = photoIdState != null ? USStates.StateAbbr(photoIdState.ToString()) : string.Empty;
                _creditApp.YearlyIncome = totalAnnualNetSalary != null ? totalAnnualNetSalary.ToString() : string.Empty;
                _creditApp.Amount = estimatedPurchaseAmt != null ? estimatedPurchaseAmt.ToString() : string.Empty;
                _creditApp.SalesRep = associateId != null ? associateId.ToString() : string.Empty;

                // The controller's analytics flag travels with the application.
                _creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

                Logger.Trace("Application is submission ready");
                Logger.Trace("Attemping to processs application");

                // The portal receives the translated type from GetApplicationType, not the raw
                // _creditAppType. For example, a type recognised as Service Central is sent as
                // "SERV".
                result = _creditApp.ProcessCallariaCreditApplication(GetApplicationType());

                // Copied after every submission, so LastError describes this attempt whether it
                // returned true or false.
                _error = _creditApp.LastError;
            }
            else
            {
                // On this path the method returns false and _error keeps its previous value.
                Logger.Error("Invalid account credentials. Unable to apply for application");
            }

            return result;
        }

        public override string ToString()
        {
            // Returns the raw constructor type. Apply's trace logs and the GetFailSSN call rely on
            // this.
            return _creditAppType;
        }

        /// <summary>
        /// Obtains the application's tier. Can be used to determine if application shoud
        /// be used depending on function in entirity
        /// </summary>
        /// <returns>the tier of this CreditApplication</returns>
        public CreditAppTier GetCreditAppTier()
        {
            // Always tier ONE, taken from the shared static field.
            return TIER;
        }

        public string GetLastError()
        {
            // Same value as the LastError property.
            return LastError;
        }

        /**
         * Get application type
         * RMR = Regular MR
         * RD1 = Regular D1
         * RD2 = Regular D2
         * GDYR = Brimera (same as regular Callaria except params)
         * If this app type was changed to something not recognized in the parser it is a Regular Callaria App using a different setting maybe (See GDYR for a good sample)
         */
        public string GetApplicationType()
        {
            // The Brimera check is made before the Service Central check, so a type matching both
            // is sent as "GDYR".
            string type = _creditAppType;
            if (CreditAppUtil.IsGoodyear(_creditAppType))
            {
                type = "GDYR";
            }
            else if (CreditAppUtil.IsServiceCentral(type))
            {
                type = "SERV";
            }
            // A type that is neither Goodyear nor Service Central is returned unchanged, so RMR,
            // RD1 and RD2 go to the portal as given.
            return type;
        }

        /// <summary>
        /// Create a tokenized cc in GALVEFEN portal and set CCFE controller field with token
        /// </summary>
        /// <param name="result">credit application result</param>
        public void Tokenize(SecurePostResult result)
        {
            // A new stored-profile request that uses the same global connection values as the
            // application itself.
            SecurePostStoredProfile profile = new SecurePostStoredProfile(
                QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL);

            object firstname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            object lastname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            object phone = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
            object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

            string creditAppFirstName = firstname != null ? firstname.ToString() : string.Empty;
            string creditAppLastName = lastname != null ? lastname.ToString() : string.Empty;
            string creditAppAddress1 = address1 != null ? address1.ToString() : string.Empty;
            string creditAppAddress2 = address2 != null ? address2.ToString() : string.Empty;
            string creditAppCity = city != null ? city.ToString() : string.Empty;
            string creditAppState = state != null ? state.ToString() : string.Empty;
            string creditAppZip = zip != null ? zip.ToString() : string.Empty;
            string creditAppPhone = phone != null ? phone.ToString() : string.Empty;
            string creditAppEmail = email != null ? email.ToString() : string.Empty;
            profile.AccountType = "1";
            profile.CCName = creditAppFirstName + " " + lastname;
            // The card number comes from the result passed in, so the caller must supply a result
            // that carries CARDNUMBER, such as an accepted application.
            profile.CCNumber = result["CARDNUMBER"];
            // The expiry is fixed at month 12 of 2049 rather than taken from any field.
            profile.ExpMonth = "12";
            profile.ExpYear = "2049";
            profile.BillAddr1 = creditAppAddress1;
            profile.BillAddr2 = creditAppAddress2;
            profile.BillCity = creditAppCity;
            profile.BillState = creditAppState;
            profile.BillZip = creditAppZip;
            profile.Email = creditAppEmail;
            profile.Phone = creditAppPhone;
            profile.ProfileActionType = "3";

            // The && short-circuits, so profile.Result is read only after ProcessAdd returns true.
            // If either test fails, TOKEN is left as it was and nothing is reported.
            if (profile.ProcessAdd() && profile.Result.Accepted)
            {
                // GetResultString later reads this token to decide whether to print the full card
                // number or only its last four digits.
                _creditAppController.SetField(CreditAppFieldId.TOKEN, profile.Result["USERPROFILEID"]);
            }
        }

        /// <summary>
        /// Obtain the text representation of this CreditApplication's result
        /// </summary>
        /// <returns>generic string mostly in the form of a properties file or key-value format</returns>
        public string GetResultString()
        {
            // Output is one KEY=VALUE pair per line. A null value appends nothing, so the line
            // ends right after the equals sign.
            StringBuilder builder = new StringBuilder();
            SecurePostResult result = GetCreditApplicationResult();

            if (result != null)
            {
                object token = _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);
                object firstname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
                object lastname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
                object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
                object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
                object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
                object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
                object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
                object phone = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                object businessPhone = _creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
                object mobilePhone = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
                string creditAppFirstName = firstname != null ? firstname.ToString() : string.Empty;
                string creditAppLastName = lastname != null ? lastname.ToString() : string.Empty;
                string creditAppAddress1 = address1 != null ? address1.ToString() : string.Empty;
                string creditAppAddress2 = address2 != null ? address2.ToString() : string.Empty;
                string creditAppCity = city != null ? city.ToString() : string.Empty;
                string creditAppState = state != null ? state.ToString() : string.Empty;
                string creditAppZip = zip != null ? zip.ToString() : string.Empty;
                string creditAppPhone = phone != null ? phone.ToString() : string.Empty;
                string creditAppEmail = email != null ? email.ToString() : string.Empty;
                string creditAppBusinessPhone = businessPhone != null ? businessPhone.ToString() : string.Empty;
                string creditAppMobilePhone = mobilePhone != null ? mobilePhone.ToString() : string.Empty;

                // Any result that is not accepted is written as DECLINED, including one the portal
                // marked as a referral.
                builder.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
                builder.Append("DETAIL=").AppendLine(result.AuthCode);
                builder.Append("TRANSACTIONID=").AppendLine(result.TransactionID);
                builder.Append("ORDERID=").AppendLine(result.OrderID);
                builder.Append("CONFIRMATIONNUMBER=").AppendLine(result["CONFIRMATIONNUMBER"]);

                // With a non-empty string token, only TOKEN and LAST4DIGITS are written and the
                // full number is withheld. With no token, the full CARDNUMBER is written. A token
                // that is an empty string writes neither.
                if (token != null && token is string)
                {
                    string tokenString = (string)token;
                    if (!string.IsNullOrEmpty(tokenString))
                    {
                        builder.Append("TOKEN=").AppendLine(tokenString);
                        // requested for backwards compatibility with tokenized data
                        if (!string.IsNullOrEmpty(result["CARDNUMBER"]))
                        {
                            string last4 = result["CARDNUMBER"];
                            // For example, "1234567890123456" gives "3456". A number of four
                            // characters or fewer is written whole.
                            if (last4.Length > 4)
                            {
                                last4 = last4.Substring(last4.Length - 4);
                            }
                            builder.Append("LAST4DIGITS=").AppendLine(last4);
                        }
                    }
                }
                else if (!string.IsNullOrEmpty(result["CARDNUMBER"]))
                {
                    builder.Append("CARDNUMBER=").AppendLine(result["CARDNUMBER"]);
                }
                // CREDITLIMIT and BALANCE are written only when the portal returned a non-empty
                // value.
                if (!string.IsNullOrEmpty(result["CREDITLIMIT"]))
                {
                    builder.Append("CREDITLIMIT=").AppendLine(result["CREDITLIMIT"]);
                }
                if (!string.IsNullOrEmpty(result["BALANCE"]))
                {
                    builder.Append("BALANCE=").AppendLine(result["BALANCE"]);
                }
                // Customer details come from the controller fields, not from the portal result,
                // and the state is written as stored, without abbreviation.
                builder.Append("FIRSTNAME=").AppendLine(creditAppFirstName);
                builder.Append("LASTNAME=").AppendLine(creditAppLastName);
                builder.Append("ADDRESS1=").AppendLine(creditAppAddress1);
                builder.Append("ADDRESS2=").AppendLine(creditAppAddress2);
                builder.Append("CITY=").AppendLine(creditAppCity);
                builder.Append("STATE=").AppendLine(creditAppState);
                builder.Append("ZIPCODE=").AppendLine(creditAppZip);
                builder.Append("PHONE=").AppendLine(creditAppPhone);
                builder.Append("EMAIL=").AppendLine(creditAppEmail);
                // The JSON response is always set from the portal result, while the no-result
                // branch sets it only when DraviLio.IsJson is true.
                DraviLioResponse.SetJsonCreditAppResponse(result, _creditAppController);
            }
            else
            {
                // These hold whatever the credential check in Apply wrote. If Apply has not run,
                // both are null and the lines have empty values.
                builder.Append("RESULT=").AppendLine(_resultCode);
                builder.Append("DETAIL=").AppendLine(_resultDetail);
                if (DraviLio.IsJson)
                {
                    // Only the result and detail are put into the JSON response here, because
                    // there is no portal result to copy.
                    DraviLioResponse.Response.creditApp = new CreditApp() { result = _resultCode, detail = _resultDetail };
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Returns wether or not application was accepted.
        /// </summary>
        /// <returns></returns>
        public Tristate IsAccepted()
        {
            // Null means no submission result yet. The three-way answer lets callers tell that
            // case apart from a decline.
            if (_creditApp == null || _creditApp.Result == null)
            {
                return Tristate.Null;
            }
            else if (_creditApp.Result.Accepted)
            {
                return Tristate.True;
            }
            else
            {
                return Tristate.False;
            }
        }

        /// <summary>
        /// Gets the desired text label for the given id
        /// </summary>
        /// <param name="id">CreditAppFieldId to get label for</param>
        /// <returns>the text label for the CreditAppFieldId</returns>
        public string GetLabelText(CreditAppFieldId id)
        {
            string text = string.Empty;

            switch (id)
            {
                case CreditAppFieldId.FIRST_NAME:
                    text = "First Name";
                    break;
                case CreditAppFieldId.LAST_NAME:
                    text = "Last Name";
                    break;
                case CreditAppFieldId.MIDDLE_INITIAL:
                    text = "Middle";
                    break;
                case CreditAppFieldId.PRIMARY_PHONE:
                    text = "Primary Phone";
                    break;
                case CreditAppFieldId.BUSINESS_PHONE:
                    text = "Business Phone";
                    break;
                case CreditAppFieldId.EMAIL:
                    text = "Email";
                    break;
                case CreditAppFieldId.ESTIMATED_PURCHASE:
                    text = "Estimated Purchase Amount (For Retailer Use Only)";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_1:
                    text = "Address";
                    break;
                case CreditAppFieldId.RESIDENT_ADDRESS_2:
                    text = "Apt/Suite #";
                    break;
                case CreditAppFieldId.RESIDENT_CITY:
                    text = "City";
                    break;
                case CreditAppFieldId.RESIDENT_STATE:
                // The resident state and the ID state share one label.
                case CreditAppFieldId.PRIMARY_ID_STATE:
                    text = "State";
                    break;
                case CreditAppFieldId.RESIDENT_ZIP:
                    text = "Zip";
                    break;
                case CreditAppFieldId.MONTHLY_PAYMENT:
                    text = "Monthly Mortgage or Rent Payment";
                    break;
                case CreditAppFieldId.RESIDENT_STATUS:
                    text = "Residence Status";
                    break;
                case CreditAppFieldId.DOB:
                    text = "Date of Birth";
                    break;
                case CreditAppFieldId.SSN:
                    text = "SSN";
                    break;
                case CreditAppFieldId.PRIMARY_ID_TYPE:
                    text = "Primary ID";
                    break;
                case CreditAppFieldId.PRIMARY_ID_NUMBER:
                    text = "ID Number";
                    break;
                case CreditAppFieldId.ANNUAL_NET_SALARY:
                    text = "Total Annual Net Income";
                    break;
                default:
                    // Any id without its own label here, such as EMPLOYER_NAME or ASSOCIATE_ID,
                    // falls back to the general label.
                    text = CreditAppUtil.GetGeneralLabelText(id);
                    break;
            }

            return text;
        }

        /// <summary>
        /// Obtain the actual credit application as it will be submitted.
        /// </summary>
        /// <returns>the actual credit application object as it will be submitted</returns>
        public SecurePostCreditApp GetCreditAppDetails()
        {
            // Returns the portal object that Apply fills, so the submitted values and its Result
            // can be inspected after Apply.
            return _creditApp;
        }

        /// <summary>
        /// Obtain the secondary application generic parameters.
        /// </summary>
        /// <returns>the generic parameter string of a secondary application</returns>
        public string GetSecondaryAppParams()
        {
            // Null only when no portal object exists.
            string result = null;

            if (_creditApp != null)
            {
                result = _creditApp.ToSecondaryAppParams();
            }

            return result;
        }

        /// <summary>
        /// Checks if the application result was decline
        /// </summary>
        /// <returns>true if app declined</returns>
        public bool DidAppDecline()
        {
            bool result = false;

            // A referral does not count as a decline, and neither does a missing result; both
            // return false.
            if (_creditApp != null && _creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Obtain the field(s) that are locked and must be verified before the
        /// customer is allowed to submit the application.
        /// </summary>
        /// <returns>the field locked until verification</returns>
        public CreditAppFieldId GetPhoneVerifiedLockedField()
        {
            // Always PRIMARY_PHONE for this application.
            return CreditAppFieldId.PRIMARY_PHONE;
        }

        public bool IsPaperless()
        {
            // Always false for this class.
            return IS_PAPERLESS;
        }

        /// <summary>
        /// Provides a list of fields that are allowed to be prompted for.
        /// </summary>
        /// <returns>list of fields that may be prompted for</returns>
        public List<CreditAppFieldId> GetPromptableFields()
        {
            // A new list is built on each call, so a caller can change it without affecting later
            // calls. Six ids may be prompted for.
            return new List<CreditAppFieldId>()
            {
                CreditAppFieldId.RESIDENT_STATUS,
                CreditAppFieldId.SSN,
                CreditAppFieldId.ANNUAL_NET_SALARY,
                CreditAppFieldId.PRIMARY_PHONE,
                CreditAppFieldId.MONTHLY_PAYMENT,
                CreditAppFieldId.DOB
            };
        }
    }
}
