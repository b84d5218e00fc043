/*
 * Holds a LORVALIN credit application's fields in the base class's string-keyed store. Text is
 * passed through length limits, and the numeric and rent/own fields are normalized as they are
 * set. Parse fills the properties from a parameter string, and ToSecondaryAppParams renders a
 * chosen subset as '/Name:value' pairs. ProcessCreditApplication checks the required fields in a
 * fixed order before posting the whole store plus the hex-encoded signature, so the Clear methods
 * drop whole address groups to keep them out of the post.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Credit application for LORVALIN. Each property maps to a named key in the base's property
    /// store, and every stored key is posted.
    /// </summary>
    internal class SecurePostLORVALINCreditApp : SecurePostCreditApp
    {
        #region Constructors

        /// <summary>
        /// Credentials and endpoint come from the shared QuataTra.
        /// </summary>
        public SecurePostLORVALINCreditApp()
            : base(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
        {
        }

        /// <summary>
        /// Uses explicit credentials and endpoint instead of the shared parameters.
        /// </summary>
        public SecurePostLORVALINCreditApp(string acctId, string subId, string merchantPin, string url)
            : base(acctId, subId, merchantPin, url)
        {
        }

        #endregion
        #region Properties

        /// <summary>
        /// Parse also routes 'middlename' here, so full names pass through EnforceLength with a
        /// limit of 1.
        /// </summary>
        public String MiddleInitial {
            get { return this["ci_middleinitial"]; }
            set { this["ci_middleinitial"] = Validation.EnforceLength(value, 1); }
        }

        public String Suffix {
            get { return this["ci_suffix"]; }
            set { this["ci_suffix"] = Validation.EnforceLength(value, 16); }
        }

        /// <summary>
        /// Only values that parse as UInt16 are stored, in canonical form: '007' becomes '7'. '-1'
        /// or 'abc' leaves the stored value as it was.
        /// </summary>
        public String YearsAtAddress {
            get { return this["yearsataddress"]; }
            set {
                if (!RemoveEmptyProperty("yearsataddress", value)) {
                    UInt16 yrs = 0;
                    if (UInt16.TryParse(value, out yrs)) {
                        this["yearsataddress"] = yrs.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Parses as Int16, so a stored value above 32767, such as 40000, which the UInt16 setter
        /// accepts, reads back as 0 here.
        /// </summary>
        public Int16 YearsAtAddressValue {
            get {
                Int16 intValue = 0;
                Int16.TryParse(this["yearsataddress"], out intValue);
                return intValue;
            }
        }

        /// <summary>
        /// The previous-address fields are required by ProcessCreditApplication when years at
        /// address is 1 or less; ClearPrevAddress removes the whole group.
        /// </summary>
        public String PrevAddress1 {
            get { return this["previous_address1"]; }
            set { this["previous_address1"] = Validation.EnforceLength(value, 64); }
        }

        public String PrevAddress2 {
            get { return this["previous_address2"]; }
            set { this["previous_address2"] = Validation.EnforceLength(value, 64); }
        }

        public String PrevCity {
            get { return this["previous_city"]; }
            set { this["previous_city"] = Validation.EnforceLength(value, 32); }
        }

        public String PrevState {
            get { return this["previous_state"]; }
            set { this["previous_state"] = Validation.EnforceLength(value, 32); }
        }

        public String PrevZip {
            get { return this["previous_zip"]; }
            set { this["previous_zip"] = Validation.EnforceLength(value, 16); }
        }

        /// <summary>
        /// The mailing-address keys are posted only while set; ClearMailAddress removes all five of
        /// them.
        /// </summary>
        public String MailAddress1 {
            get { return this["mail_address1"]; }
            set { this["mail_address1"] = Validation.EnforceLength(value, 64); }
        }

        public String MailAddress2 {
            get { return this["mail_address2"]; }
            set { this["mail_address2"] = Validation.EnforceLength(value, 64); }
        }

        public String MailCity {
            get { return this["mail_city"]; }
            set { this["mail_city"] = Validation.EnforceLength(value, 32); }
        }

        public String MailState {
            get { return this["mail_state"]; }
            set { this["mail_state"] = Validation.EnforceLength(value, 32); }
        }

        public String MailZip {
            get { return this["mail_zip"]; }
            set { this["mail_zip"] = Validation.EnforceLength(value, 16); }
        }

        /// <summary>
        /// Stored through the base's SetDecimalField rather than EnforceLength, like
        /// MonthlyHousingCost.
        /// </summary>
        public String YearlyIncome {
            get { return this["yearlyincome"]; }
            set { SetDecimalField("yearlyincome", value, false); }
        }

        public String IncomeSource {
            get { return this["incomesource"]; }
            set { this["incomesource"] = Validation.EnforceLength(value, 32); }
        }

        public String RentOrOwn { 
            get { return this["rentorownind"]; }
            // R = RENT, O = OWN, X = OTHER
            set {
               if (!RemoveEmptyProperty("rentorownind", value)) {
                    char c = value[0];
                    // The check is case-sensitive and looks only at the first character, so 'Rent'
                    // is kept whole, while 'rent' or 'Y' is stored as 'O'.
                    this["rentorownind"] = ("ORX".IndexOf(c) == -1) ? "O" : value;
                }
            }
        }

        public String MonthlyHousingCost {
            get { return this["monthlyhousingcost"]; }
            set { SetDecimalField("monthlyhousingcost", value, false);  }
        }

        public String PaperAppFormCode {
            get { return this["paperappformcode"]; }
            set { this["paperappformcode"] = Validation.EnforceLength(value, 10); }
        }

        public String CreditAppVersion {
            get { return this["creditappversion"]; }
            set { this["creditappversion"] = Validation.EnforceLength(value, 32); }
        }

        public String AuthorizedUserFirstName {
            get { return this["authorizeduserfirstname"]; }
            set { this["authorizeduserfirstname"] = Validation.EnforceLength(value, 32); }
        }

        public String AuthorizedUserLastName {
            get { return this["authorizeduserlastname"]; }
            set { this["authorizeduserlastname"] = Validation.EnforceLength(value, 32); }
        }

        // alias for custom6
        public String SalesRep {
            // SalesRep and the generic custom6 key share one stored value, so setting either one
            // overwrites the other.
            get { return this["custom6"]; }
            set { this["custom6"] = Validation.EnforceLength(value, 8); }
        }

        #endregion

        #region Methods
       
        /// <summary>
        /// Splits initParams with GenericParameters and routes each known key to its property
        /// setter, so the setters' length limits and normalization apply.
        /// </summary>
        [Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
		public override void Parse(String initParams) {
			GenericParameters paramList = new GenericParameters(initParams);
			
			foreach (string key in paramList.Keys) {
				string val = paramList[key];

				// Keys are matched exactly and case-sensitively, and unknown keys are ignored;
				// when two keys feed one property, such as 'income' and 'monthlyincome', whichever
				// is handled last wins.
				switch (key) {

				#region *** fields we support from PINpad ***

				case "firstname":
					this.FirstName = val;
					break;

				case "middleinitial":
				case "middlename":
					this.MiddleInitial = val;
					break;

				case "lastname":
					this.LastName = val;
					break;
				case "suffix":
					this.Suffix = val;
					break;

				case "address":
				case "address1":
					this.Address1 = val;
					break;

				case "address2":
					this.Address2 = val;
					break;

				case "city":
					this.City = val;
					break;

				case "state":
					this.State = val;
					break;

				case "zip":
					this.Zip = val;
					break;

				case "yearsataddress":
					this.YearsAtAddress = val;
					break;

				case "previousaddress1":
					this.PrevAddress1 = val;
					break;

				case "previousaddress2":
					this.PrevAddress2 = val;
					break;

				case "previouscity":
					this.PrevCity = val;
					break;

				case "previousstate":
					this.PrevState = val;
					break;

				case "previouszip":
					this.PrevZip = val;
					break;

				case "mailingaddress1":
					this.MailAddress1 = val;
					break;

				case "mailingaddress2":
					this.MailAddress2 = val;
					break;

				case "mailingcity":
					this.MailCity = val;
					break;

				case "mailingstate":
					this.MailState = val;
					break;

				case "mailingzip":
					this.MailZip = val;
					break;

				case "homephone":
				case "phone":
					this.Phone = val;
					break;

				case "workphone":
				case "companyphone":
				case "businessphone":
					this.CompanyPhone = val;
					break;

				case "email":
					this.Email = val;
					break;

				case "ssn":
					this.SSNum = val;
					break;

				case "dob":
					this.DOB = AsDateTime(val);
					break;

				case "dlnum":
					this.DLNum = val;
					break;

				case "dlstate":
					this.DLNumState = val;
					break;

				case "yearlyincome":
				case "income":
					this.YearlyIncome = val;
					break;

				case "monthlyincome":
					// Monthly income is annualized and rounded to a whole number: '2500.50' gives
					// 30006.00, stored as '30006'; unparsable values are skipped.
					decimal dIncome;
					if (decimal.TryParse(val, out dIncome)) {
						dIncome *= 12;
						this.YearlyIncome = dIncome.ToString("0");
					}
					break;
			
				#endregion

				#region *** fields we support from LORVALIN directly ***

				case "incomesource":
					this.IncomeSource = val;
					break;

				case "rentorown":
					this.RentOrOwn = val;
					break;

				case "monthlyhousingcost":
					this.MonthlyHousingCost = val;
					break;

				case "paperappformcode":
					this.PaperAppFormCode = val;
					break;

				case "creditappversion":
					this.CreditAppVersion = val;
					break;

				case "authorizeduserfirstname":
					this.AuthorizedUserFirstName = val;
					break;

				case "authorizeduserlastname":
					this.AuthorizedUserLastName = val;
					break;

				#endregion

				#region *** support generic parameters ***

				// support "salesrep" as alias for SalesRep aka "custom6"
				case "associateid":
				case "salesrep":
					this.SalesRep = val;
					break;

				// The value is not read; the key's presence alone sets SignX.
				case "signx":
					this.SignX = true;
					break;

				case "tokenize":
					// 'tokenize' can only turn Tokenize on, while 'tokenizecreditapp' below sets
					// it outright, so the order of the two keys matters.
					Tokenize |= this.AsBool(val);
					break;

				case "tokenizecreditapp":
					Tokenize = this.AsBool(val);
					break;

				#endregion
				}

            }			

		}

        /// <summary>
        /// Empty or null values add nothing, so absent fields are left out instead of being sent as
        /// an empty '/Key:'.
        /// </summary>
        public void AppendSecondaryAppParam(ref StringBuilder result, string key, string value) {
            if (!String.IsNullOrEmpty(value)) {
                result.Append(key).Append(value);
            }
        }
    
        /// <summary>
        /// Concatenates the pairs with no separator: FirstName 'A' and LastName 'B' give
        /// '/FirstName:A/LastName:B' followed by the other non-empty pairs. MiddleInitial is sent
        /// under the name MiddleName.
        /// </summary>
        public string ToSecondaryAppParams() {
            StringBuilder result = new StringBuilder();

            this.AppendSecondaryAppParam(ref result, "/FirstName:", this.FirstName);
            this.AppendSecondaryAppParam(ref result, "/MiddleName:", this.MiddleInitial);
            this.AppendSecondaryAppParam(ref result, "/LastName:", this.LastName);
            this.AppendSecondaryAppParam(ref result, "/Address1:", this.Address1);
            this.AppendSecondaryAppParam(ref result, "/Address2:", this.Address2);
            this.AppendSecondaryAppParam(ref result, "/City:", this.City);
            this.AppendSecondaryAppParam(ref result, "/State:", this.State);
            this.AppendSecondaryAppParam(ref result, "/Zip:", this.Zip);
            this.AppendSecondaryAppParam(ref result, "/Phone:", this.Phone);
            this.AppendSecondaryAppParam(ref result, "/CompanyPhone:", this.CompanyPhone);
            this.AppendSecondaryAppParam(ref result, "/Email:", this.Email);
            this.AppendSecondaryAppParam(ref result, "/SSN:", this.SSNum);
            this.AppendSecondaryAppParam(ref result, "/DOB:", this.DOB.ToString("MM-dd-yyyy"));
            this.AppendSecondaryAppParam(ref result, "/DLNum:", this.DLNum);
            this.AppendSecondaryAppParam(ref result, "/DLState:", this.DLNumState);
            this.AppendSecondaryAppParam(ref result, "/SalesRep:", this.SalesRep);
            this.AppendSecondaryAppParam(ref result, "/YearlyIncome:", this.YearlyIncome);

            return result.ToString();
        }

        /// <summary>
        /// Removes the keys directly from the store, so none of the mailing fields are posted.
        /// </summary>
        public void ClearMailAddress() {
            _properties.Remove("mail_address1");
            _properties.Remove("mail_address2");
            _properties.Remove("mail_city");
            _properties.Remove("mail_state");
            _properties.Remove("mail_zip");
        }

        /// <summary>
        /// Removes the keys directly from the store, so none of the previous-address fields are
        /// posted.
        /// </summary>
        public void ClearPrevAddress() {
            _properties.Remove("previous_address1");
            _properties.Remove("previous_address2");
            _properties.Remove("previous_city");
            _properties.Remove("previous_state");
            _properties.Remove("previous_zip");
        }


		/// <summary>
		/// Validates the required fields in a fixed order, keeping only the first missing one in
		/// LastError, then posts the application unless an error is reported.
		/// </summary>
		public override bool ProcessCreditApplication() {
			LastError = String.Empty;
            // validate all the REQUIRED info!!
            if (String.IsNullOrEmpty(FirstName)) {
                LastError = "Missing First Name";
            } else if (String.IsNullOrEmpty(LastName)) {
                LastError = "Missing Last Name";
            } else if (String.IsNullOrEmpty(SSNum)) {
                LastError = "Missing SS Number";
            } else if (String.IsNullOrEmpty(DLNum)) {
                LastError = "Missing Driver License Number";
            } else if (String.IsNullOrEmpty(DLNumState)) {
                LastError = "Missing Driver License State";
            } else if (String.IsNullOrEmpty(Address1)) {
                LastError = "Missing Address";
            } else if (String.IsNullOrEmpty(City)) {
                LastError = "Missing City";
            } else if (String.IsNullOrEmpty(State)) {
                LastError = "Missing State";
            } else if (String.IsNullOrEmpty(Zip)) {
                LastError = "Missing Zip";
            } else if (String.IsNullOrEmpty(Phone)) {
                LastError = "Missing Home Phone";
            } else if (YearsAtAddress == null) {
                LastError = "Missing Years at Address";
            } else if (String.IsNullOrEmpty(SignatureFilename)) {
                LastError = "Missing Signature";
            } else {
                // REQUIRED: If Years at Address is 1 or less, you also need the following fields
                UInt16 years = 0;
                // A value that fails to parse leaves years at 0, which also demands the previous
                // address.
                UInt16.TryParse(YearsAtAddress, out years);
                // For example, 1 year at the address requires PrevAddress1, PrevCity, PrevState
                // and PrevZip, but not PrevAddress2; 2 years requires none of them.
                if (years <= 1) {
                    if (String.IsNullOrEmpty(PrevAddress1)) {
                        LastError = "Missing Previous Address";
                    } else if (String.IsNullOrEmpty(PrevCity)) {
                        LastError = "Missing Previous City";
                    } else if (String.IsNullOrEmpty(PrevState)) {
                        LastError = "Missing Previous State";
                    } else if (String.IsNullOrEmpty(PrevZip)) {
                        LastError = "Missing Previous Zip";
                    }
                }
            }

			// On error the post is never built and MakeWebRequest is not called.
			if (Error) {
				Logger.Error("Error occurred applying for applicatoin: " + Error.ToString());
				return false;
			} else {
				InitPostParams("cc_applyforcredit");
				AddPostParam("applicationtype", "LORVALIN");

				// Every key in the store is posted, including ones set through the base class or
				// the custom keys.
				foreach (KeyValuePair<string, string> kvp in _properties) {
					AddPostParam(kvp.Key, kvp.Value);
				}

				// The signature file's contents are sent hex-encoded under the 'signature' key,
				// after all the stored fields.
				AddPostParam("signature", HexEncodeFile(SignatureFilename));
			}

			// Reached only when validation passed, and returns whatever MakeWebRequest reports.
			return MakeWebRequest();
		}

		#endregion
	}
}
