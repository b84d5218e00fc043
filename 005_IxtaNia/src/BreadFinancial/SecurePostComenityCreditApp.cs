/*
 * Stores applicant fields in the class's keyed property store, normalizing each value in its
 * setter (length caps, digits only, fixed codes) so it can be posted as is. Parse fills these
 * fields from a parameter string, and ToSecondaryAppParams serializes them as "/Key:value" pairs.
 * ProcessQuickscreen posts a name, address and SSN subset and keeps the returned order and
 * transaction IDs. ProcessQuickscreenAccept depends on those IDs, so it must run after a
 * successful quick screen. ProcessCreditApplication posts every stored field only when the
 * controller's full-app flag is a true bool, and ProcessCreditDecision fetches a decision for
 * caller-supplied IDs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using IxtaNia.CreditFacility;

namespace IxtaNia.BreadFinancial
{
	internal class SecurePostComenityCreditApp : SecurePostCreditApp
	{
		public const string PrequalExistingPendingAppCode = "02";
		public const string PrequalAccountExistsCode = "07";
		public const string PrequalDisqualifiedCode = "13";
		public const string PrequalNotQualifiedCode = "14";

		private string _orderId;
		private string _transactionId;

		/// <summary>
		/// Supplies the SSN at construction, the full-app flag and the quick-screen accept data;
		/// the parameterless constructor leaves it null.
		/// </summary>
		private CreditApplicationController _creditAppController;
		/// <summary>
		/// Set to true just before each quick-screen request is sent, whether or not the request
		/// succeeds.
		/// </summary>
		private bool _quickScreenApplied;

		public string OrderID
		{
			get => _orderId;
			// The setter keeps digits only, but ProcessQuickscreen writes _orderId and
			// _transactionId directly from the response, bypassing this filter.
			set => _orderId = Validation.DigitsOnly(value);
		}

		public string TransactionID
		{
			get => _transactionId;
			set => _transactionId = Validation.DigitsOnly(value);
		}

		/// <summary>
		/// Chains to the full constructor with the account, sub-ID, PIN and URL settings from
		/// QuataTra.Parameters and no controller.
		/// </summary>
		public SecurePostComenityCreditApp()
			: this(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL, null)
		{

		}

		public SecurePostComenityCreditApp(string acctId, string subId, string merchantPin, string url, CreditApplicationController controller)
			: base(acctId, subId, merchantPin, url)
		{
			_creditAppController = controller;
			_orderId = null;
			_transactionId = null;

			// The SSN is copied only when a controller is given; the cast needs the stored value
			// to be a string or null.
			if (controller != null)
			{
				SSNum = (string)controller.GetFieldValue(CreditAppFieldId.SSN);
			}
			_creditAppController = controller;
		}

		public string FirstName
		{
			get => this["ci_firstname"];
			// Each text setter passes the value through Validation.EnforceLength with that field's
			// limit before storing it under the posted key.
			set => this["ci_firstname"] = Validation.EnforceLength(value, 30);
		}

		public string MiddleInitial
		{
			get => this["ci_middlename"];
			set => this["ci_middlename"] = Validation.EnforceLength(value, 1);
		}

		public string LastName
		{
			get => this["ci_lastname"];
			set => this["ci_lastname"] = Validation.EnforceLength(value, 30);
		}

		public string Mobile
		{
			get => this["ci_mobile"];
			set => this["ci_mobile"] = Validation.EnforceLength(value, 16);
		}

		public string RelativePhone
		{
			get => this["relativephone"];
			set => this["relativephone"] = Validation.EnforceLength(value, 16);
		}

		public string PhotoIDType
		{
			get => this["photoidtype"]; //D=DL, O=other
			// Anything other than exactly "D", including "d" or null, is stored as "O".
			set => this["photoidtype"] = value == "D" ? "D" : "O";
		}

		/// <summary>
		/// False both for a driver's license type and when no type has been set.
		/// </summary>
		public bool HasOtherPhotoID => (string)this["photoidtype"] == "O";


		public string PhotoIDNum
		{
			get => this["photoidnumber"];
			set => this["photoidnumber"] = Validation.EnforceLength(value, 32);
		}

		public string PhotoIDExp
		{
			get => this["photoidexpdate"];
			set => SetPhotoIDExpField("photoidexpdate", value);
		}

		public string PhotoIDState
		{
			get => this["photoidstatecode"];
			set => this["photoidstatecode"] = Validation.EnforceLength(value, 2);
		}

		public string PrimaryId
		{
			get => this["custom2"];
			set => this["custom2"] = Validation.EnforceLength(value, 64);
		}

		public string RentOrOwn
		{
			get => this["rentorownind"];
			set => SetRentOrOwnField("rentorownind", value);
		}

		/// <summary>
		/// True only for the stored code "R"; "O", "A", "E" or an unset field give false.
		/// </summary>
		public bool IsRenting => (string)this["rentorownind"] == "R";

		public string TimeAtResidence
		{
			get => this["timeatresidence"];
			set => SetTimeAtResidenceField("timeatresidence", value);
		}

		/// <summary>
		/// SetTimeAtResidenceField stores four digits with years first, so this takes the first two
		/// and drops leading zeros: "0506" gives "5", while "0011" gives an empty string.
		/// </summary>
		public string YearsAtAddress => string.IsNullOrEmpty(this["timeatresidence"])
				? string.Empty : this["timeatresidence"].Substring(0, 2).TrimStart('0');

		public string TimeAtJob
		{
			get => this["timeatjob"];
			set
			{
				// The value is kept only when it is exactly four characters, all digits, such as
				// "0203"; input like "2-3" is dropped and the previous value stays.
				if (!RemoveEmptyProperty("timeatjob", value))
				{
					if (value.Length == 4 && Validation.DigitsOnly(value).Length == 4)
					{
						this["timeatjob"] = value;
					}
				}
			}
		}

		public string YearlyIncome
		{
			get => this["yearlyincome"];
			set => SetDecimalField("yearlyincome", value, false);
		}

		public string RequestedCreditLimit
		{
			get => this["requestedcreditlimit"];
			set => SetDecimalField("requestedcreditlimit", value, false);
		}

		/// <summary>How the applicant receives the terms; posted with the quick screen as terms_delivery.</summary>
		public string TermsDelivery
		{
			get => this["terms_delivery"];
			set => this["terms_delivery"] = value;
		}

		public string AssociateNumber
		{
			get => this["custom6"];
			set => this["custom6"] = Validation.EnforceLength(value, 64);
		}

		public void SetName(string name)
		{
			string firstName, lastName;
			// Both name fields change only when SplitName succeeds; otherwise the existing first
			// and last names remain.
			if (Validation.SplitName(name, out firstName, out lastName))
			{
				FirstName = firstName;
				LastName = lastName;
			}
		}

		/// <summary>
		/// Maps the first three letters, in any case, to a display name: "passport" becomes "PAS"
		/// and then "Passport". Values shorter than three characters or with an unknown prefix
		/// return null.
		/// </summary>
		public static string ParsePrimaryId(string value)
		{
			string result = null;

			if (!string.IsNullOrEmpty(value) && value.Length > 2)
			{
				value = value.Substring(0, 3).ToUpper();
				switch (value)
				{
					case "DRI":
						result = "Driver License";
						break;
					case "GOV":
						result = "Government Issued ID";
						break;
					case "GRE":
						result = "Green / Resident / Alien Card";
						break;
					case "MIL":
						result = "Military ID";
						break;
					case "PAS":
						result = "Passport";
						break;
					case "STA":
						result = "State Issued ID";
						break;
				}
			}
			return result;
		}

		protected void SetEmailField(string key, string value)
		{
			// The value is trimmed and length-capped to 60, and only the form returned by
			// ValidateEmail is stored; invalid input leaves the previous value.
			if (!RemoveEmptyProperty(key, value))
			{
				string newValue = null;
				value = Validation.EnforceLength(value.Trim(), 60);
				if (Validation.ValidateEmail(value, out newValue))
				{
					this[key] = newValue;
				}
			}
		}

		/// <summary>
		/// Stores the expiry as MMYY. A value with one dash and at most five characters gets a day
		/// inserted, so "05-27" becomes "05-1-27"; under a month-first culture this parses as May
		/// 2027 and is stored as "0527". If the dashed value fails to parse, nothing is stored.
		/// </summary>
		private void SetPhotoIDExpField(string key, string value)
		{
			if (!RemoveEmptyProperty(key, value))
			{
				ushort month = 0;
				ushort year = 0;
				string v = Validation.DigitsOnly(value);
				if (value.Contains("-"))
				{
					if ((value.IndexOf('-') == value.LastIndexOf('-')) && value.Length <= 5)
					{
						value = value.Replace("-", "-1-");
					}
					if (DateTime.TryParse(value, out var dt))
					{
						this[key] = dt.Month.ToString("00") + dt.Year.ToString().Substring(2);
						return;
					}
				}
				else
				{
					// Six digits are read as MMYYYY and reduced to MMYY: "052027" becomes "05" +
					// "27".
					if (v.Length == 6) { v = v.Substring(0, 2) + v.Substring(4); }

					// Only four digits with a month from 1 to 12 are stored, so "1327" is
					// rejected.
					if (v.Length == 4 && ushort.TryParse(v.Substring(0, 2), out month) &&
						month >= 1 && month <= 12 && ushort.TryParse(v.Substring(2), out year))
					{
						this[key] = v;
					}
				}
			}
		}

		private void SetRentOrOwnField(string key, string value)
		{
			if (!RemoveEmptyProperty(key, value))
			{
				// Only the first character counts: "rent" gives "R", "x" is mapped to "A", and
				// anything outside R, O, A, E (for example "Lease") becomes "O".
				char c = value.ToUpper()[0];
				if (c == 'X') { c = 'A'; }
				this[key] = "ROAE".IndexOf(c) == (-1) ? "O" : c.ToString();
			}
		}

		private void SetTimeAtResidenceField(string key, string value)
		{
			if (!RemoveEmptyProperty(key, value))
			{
				// One or two digits are read as years with zero months: "5" becomes "05" and then
				// "0500", and "12" becomes "1200". Three digits or more than four are dropped.
				string v = Validation.DigitsOnly(value);
				if (v.Length == 1) { v = "0" + v; }
				if (v.Length == 2) { v += "00"; }
				if (v.Length == 4)
				{
					this[key] = v;
				}
			}
		}

		public void ClearPhotoID()
		{
			// Removes the driver's license keys and the other-photo-ID keys together, so neither
			// kind of ID is left behind.
			_properties.Remove("photoidtype");
			_properties.Remove("ci_dlnum");
			_properties.Remove("ci_dlnumstate");
			_properties.Remove("photoidnumber");
			_properties.Remove("photoidexpdate");
			_properties.Remove("photoidstatecode");
		}

		[Obsolete("This method is deprecated. Use Credit Facility's credit application Parse method instead.")]
		public override void Parse(string strInitParams)
		{
			GenericParameters p = new GenericParameters(strInitParams);

			//assume renting
			RentOrOwn = "R";

			// Unknown keys are ignored. When several keys map to the same property, the last one
			// in p.Keys order wins, which also decides PhotoIDType when both dlnum and photoid
			// appear.
			foreach (string key in p.Keys)
			{
				string v = p[key];
				switch (key)
				{
					case "firstname":
						FirstName = v;
						break;
					case "middleinitial":
					case "middlename":
						MiddleInitial = v;
						break;
					case "lastname":
						LastName = v;
						break;
					case "ssn":
						SSNum = v;
						break;
					case "dob":
						DOB = AsDateTime(v);
						break;
					case "address":
					case "address1":
						Address1 = v;
						break;
					case "address2":
						Address2 = v;
						break;
					case "city":
						City = v;
						break;
					case "state":
						State = v;
						break;
					case "zip":
						Zip = v;
						break;
					case "relativephone":
						RelativePhone = v;
						break;
					case "rentorown":
						RentOrOwn = v;
						break;
					case "phone":
					case "homephone":
						Phone = v;
						break;
					case "businessphone":
					case "companyphone":
					case "workphone":
						CompanyPhone = v;
						break;
					case "mobile":
					case "mobilephone":
						Mobile = v;
						break;
					case "email":
						Email = v;
						break;
					case "dlnum":
						PhotoIDType = "D";
						DLNum = v;
						break;
					case "dlstate":
						DLNumState = v.ToUpper();
						break;
					case "photoid":
					case "photoidnum":
						PhotoIDType = "O";
						PhotoIDNum = v;
						break;
					case "photoidstate":
						// Sets the same state field as dlstate, but without upper-casing.
						DLNumState = v;
						break;
					case "dlexp":
					case "photoidexp":
						PhotoIDExp = v;
						break;
					case "income":
					case "yearlyincome":
						YearlyIncome = v;
						break;
					case "amount":
					case "requestedcreditlimit":
						RequestedCreditLimit = v;
						break;
					case "timeatresidence":
					case "yearsataddress":
						TimeAtResidence = v;
						break;
					case "timeatjob":
						TimeAtJob = v;
						break;
					case "signx":
						SignX = AsBool(v);
						break;
					case "tokenize":
						// OR-ing means tokenize can only switch tokenizing on, while
						// tokenizecreditapp below assigns it outright.
						Tokenize |= AsBool(v);
						break;
					case "tokenizecreditapp":
						Tokenize = AsBool(v);
						break;
					case "primaryid":
						PrimaryId = ParsePrimaryId(v);
						break;
					case "associateid":
					case "salesrep":
						AssociateNumber = v;
						break;
				}
			}
		}

		private void AppendSecondaryAppParam(ref StringBuilder result, string key, string value)
		{
			//key and value includes separator character
			if (!string.IsNullOrEmpty(value))
			{
				result.Append(key).Append(value);
			}
		}

		public string ToSecondaryAppParams()
		{
			StringBuilder result = new StringBuilder();
			AppendSecondaryAppParam(ref result, "/FirstName:", FirstName);
			AppendSecondaryAppParam(ref result, "/MiddleInitial:", MiddleInitial);
			AppendSecondaryAppParam(ref result, "/LastName:", LastName);
			AppendSecondaryAppParam(ref result, "/Address1:", Address1);
			AppendSecondaryAppParam(ref result, "/Address2:", Address2);
			AppendSecondaryAppParam(ref result, "/City:", City);
			AppendSecondaryAppParam(ref result, "/State:", State);
			AppendSecondaryAppParam(ref result, "/Zip:", Zip);
			AppendSecondaryAppParam(ref result, "/Phone:", Phone);
			AppendSecondaryAppParam(ref result, "/Mobile:", Mobile);
			AppendSecondaryAppParam(ref result, "/CompanyPhone:", CompanyPhone);
			AppendSecondaryAppParam(ref result, "/Email:", Email);
			AppendSecondaryAppParam(ref result, "/SSN:", SSNum);
			// DOB always formats to a non-empty string, so "/DOB:" is always present.
			AppendSecondaryAppParam(ref result, "/DOB:", DOB.ToString("MM-dd-yyyy"));
			// With type "D" only the license number is sent; any other or unset type sends the
			// photo ID number and expiry instead.
			if (PhotoIDType == "D")
			{
				AppendSecondaryAppParam(ref result, "/DLNum:", DLNum);
			}
			else
			{
				AppendSecondaryAppParam(ref result, "/PhotoIDNum:", PhotoIDNum);
				AppendSecondaryAppParam(ref result, "/PhotoIDExp:", PhotoIDExp);
			}
			AppendSecondaryAppParam(ref result, "/DLNumState:", DLNumState);
			decimal income;
			// Income is sent only when it parses as a positive number, formatted with two
			// decimals: "50000" becomes "50000.00", and "0" is omitted.
			if (!string.IsNullOrEmpty(YearlyIncome) && decimal.TryParse(YearlyIncome, out income) && income > 0)
			{
				AppendSecondaryAppParam(ref result, "/YearlyIncome:", income.ToString("0.00"));
			}
			AppendSecondaryAppParam(ref result, "/Amount:", RequestedCreditLimit);
			AppendSecondaryAppParam(ref result, "/SalesRep:", AssociateNumber);

			return result.ToString();
		}

		public override bool ProcessCreditApplication()
		{
			object flag = _creditAppController.GetFieldValue(CreditAppFieldId.COMENITY_RUN_FULL_APP);
			// Returns true without any request unless the controller flag is a bool that is true;
			// only then does the result come from the full application post.
			return flag == null || !(flag is bool) || !(bool)flag || ProcessApplyForCredit();
		}

		/// <summary>
		/// Submits the full credit application with all the collected information
		/// </summary>
		/// <returns>True if the request succeeded</returns>
		private bool ProcessApplyForCredit()
		{
			InitPostParams("cc_applyforcredit");
			AddPostParam("applicationtype", "ALNC");
			// Every stored property is posted, so whatever the setters or Parse accepted goes out
			// unfiltered.
			foreach (var kvp in _properties)
			{
				AddPostParam(kvp.Key, kvp.Value);
			}

			// When no home phone is stored, the mobile number is posted as ci_phone.
			if (string.IsNullOrEmpty(Phone))
			{
				AddPostParam("ci_phone", Mobile);
			}

			string middleText = string.IsNullOrEmpty(MiddleInitial) ? " " : " " + MiddleInitial + " ";
			string name = FirstName + middleText + LastName;
			name = name.Trim();
			// Names over 32 characters are cut to 14 + 15: a 20-character first name, middle "Q"
			// and 20-character last name (43 characters) become 14 + 3 + 15 = 32.
			if (!string.IsNullOrEmpty(name) && name.Length > 32)
			{
				string f = FirstName.Length > 14
					? FirstName.Substring(0, 14)
					: FirstName;
				string l = LastName.Length > 15
					? LastName.Substring(0, 15)
					: LastName;
				name = f + middleText + l;
				name = name.Trim();
			}
			AddPostParam("acctname", name);

			return MakeWebRequest();
		}

		/// <summary>
		/// Submits quick-screen info
		/// </summary>
		/// <returns>True if accepted, false if requires further app</returns>
		public bool ProcessQuickscreen()
		{
			InitPostParams("CC_QUICKSCREEN");
			AddPostParam("applicationtype", "ALNC");
			// Only these ten keys are posted, unlike the full application, which posts every
			// stored property.
			foreach (string key in new[] { "ci_firstname", "ci_lastname", "ci_middlename", "residence_address1", "residence_address2", "residence_city", "residence_state", "residence_zip", "ci_ssnum", "terms_delivery" })
			{
				AddPostParam(key, this[key]);
			}
			_quickScreenApplied = true;
			// The IDs are saved only when the request succeeds and the result is accepted, so a
			// false return covers both a failed call and a non-acceptance.
			if (MakeWebRequest())
			{
				if (_result.Accepted)
				{
					_orderId = _result.OrderID;
					_transactionId = _result.TransactionID;
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// New two-step quickscreen process where a unique order ID and transaction ID
		/// must be provided for accepting quickscreen and returning pre-quailification
		/// result.
		/// </summary>
		/// <returns>True if successfully accepted, otherwise false</returns>
		public bool ProcessQuickscreenAccept()
		{
			try
			{
				// If the controller or its DOB is missing, the DOB is not a DateTime, or the
				// salary or mobile value is null, an exception is thrown; the catch logs it and
				// returns false.
				DOB = (DateTime)(_creditAppController?.GetFieldValue(CreditAppFieldId.DOB));
				YearlyIncome = _creditAppController?.GetFieldValue(CreditAppFieldId.ANNUAL_NET_SALARY).ToString();
				Phone = _creditAppController?.GetFieldValue(CreditAppFieldId.MOBILE_PHONE).ToString();

				InitPostParams("CC_QUICKSCREEN_ACCEPT");
				AddPostParam("applicationtype", "ALNC");
				// These are the IDs saved by ProcessQuickscreen; without a prior accepted quick
				// screen they are null.
				AddPostParam("orderkeyid", _orderId);
				AddPostParam("historykeyid", _transactionId);

				// The following properties are provided if they were captured during original app submission and
				// to ensure prequal or create full new applications will have all the data availalbe. The original
				// API design for comenity was scattered and unorganized inconsistent with DOB, Telephone Number,
				// Income were split into different fields

				// DOB
				foreach (var kvp in new[] { "ci_dateofbirthmonth", "ci_dateofbirthday", "ci_dateofbirthyear" })
				{
					AddPostParam(kvp, this[kvp]);
				}

				// Contact information
				AddPostParam("ci_email", this["ci_email"]);
				AddPostParam("ci_mobile", this["ci_mobile"]);
				AddPostParam("ci_phone", this["ci_phone"]);

				AddPostParam("yearlyincome", this["yearlyincome"]);

				AddPostParam("ci_ssnum", this["ci_ssnum"]);

				_quickScreenApplied = true;
				return MakeWebRequest();
			}
			catch (Exception ex)
			{
				Logger.Error(ex);
				Logger.Log("Unable to process process quick screen accept");
				return false;
			}
		}

		public bool HasQuickScreenRequirements()
		{
			// The checks run in order, so LastError names only the first missing field; the result
			// reads the base class's Error after LastError is set.
			LastError = string.Empty;
			if (string.IsNullOrEmpty(FirstName))
			{
				LastError = "Missing First Name";
			}
			else if (string.IsNullOrEmpty(LastName))
			{
				LastError = "Missing Last Name";
			}
			else if (string.IsNullOrEmpty(Address1))
			{
				LastError = "Missing Address";
			}
			else if (string.IsNullOrEmpty(City))
			{
				LastError = "Missing City";
			}
			else if (string.IsNullOrEmpty(State))
			{
				LastError = "Missing State";
			}
			else if (string.IsNullOrEmpty(Zip))
			{
				LastError = "Missing Zip";
			}
			return !Error;
		}

		/// <summary>
		/// Obtain the credit decision corresponding to order and transaction IDs
		/// </summary>
		/// <param name="orderId">The unqiue order ID corresponding to the application</param>
		/// <param name="transactionId">The unqiue transaction ID corresponding to the application</param>
		/// <returns>True if the call was successful.</returns>
		public bool ProcessCreditDecision(string orderId, string transactionId)
		{
			bool result = false;
			// Non-digits are stripped, so "A-123" becomes "123"; an ID with no digits sets
			// LastError and no request is made. The stored order and transaction IDs are not used
			// or changed.
			orderId = Validation.DigitsOnly(orderId);
			transactionId = Validation.DigitsOnly(transactionId);

			if (string.IsNullOrEmpty(orderId))
			{
				LastError = "Invalid Order ID";
			}
			else if (string.IsNullOrEmpty(transactionId))
			{
				LastError = "Invalid Transaction ID";
			}
			else
			{
				InitPostParams("cc_applyforcredit_decision");
				AddPostParam("orderkeyid", orderId);
				AddPostParam("historykeyid", transactionId);
				result = MakeWebRequest();
			}

			return result;
		}
	}
}
