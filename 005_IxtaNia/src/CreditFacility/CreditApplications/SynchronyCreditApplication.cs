/*
 * Turns loose key/value text into typed fields in a shared CreditApplicationController, and later
 * copies those fields into a NorleTra.SecurePostNorleTraCreditApp submission object and submits
 * it. Parse fills the controller, ApplyCreditAppFieldRequirements marks which primary fields the
 * form must collect, and Apply reads the fields back, converts them into the submission's string
 * and date properties, adds co-applicant data when the joint flag is true, and submits once the
 * credential check passes. After submission, Tokenize can store a profile built from the returned
 * card number and write its id to the TOKEN field. GetResultString, IsAccepted and DidAppDecline
 * then read the result kept in _creditApp.
 */
using IxtaNia.CreditFacility.CreditApplicationFields;
using System;
using System.Collections.Generic;
using System.Text;

namespace IxtaNia.CreditFacility.CreditApplications
{
	/// <summary>
	/// One instance wraps one submission object, so its result queries describe the most recent
	/// Apply on that instance.
	/// </summary>
	class SynchronyCreditApplication : ICreditApplication
	{
		/// <summary>
		/// Returned by GetCreditAppTier and shared by every instance.
		/// </summary>
		public static readonly CreditAppTier TIER = CreditAppTier.ONE;

		/// <summary>
		/// Fixed value returned by IsPaperless for every instance.
		/// </summary>
		private static readonly bool IS_PAPERLESS = true;

		/// <summary>
		/// Field store shared by every method here: Parse writes it, Apply, SetCoAppFields,
		/// Tokenize and GetResultString read it, and Tokenize also writes TOKEN. Only Parse checks
		/// it for null; the other methods dereference it directly.
		/// </summary>
		private CreditApplicationController _creditAppController;

		/// <summary>
		/// Created in the constructor and never replaced; Apply fills its properties and submits
		/// it, and the result queries read its Result afterwards.
		/// </summary>
		private NorleTra.SecurePostNorleTraCreditApp _creditApp;

		/// <summary>
		/// Copied from _creditApp.LastError only after a submission attempt, so a failed credential
		/// check in Apply leaves the previous value in place.
		/// </summary>
		private string _error;

		// Results for error handling
		private string _resultCode;
		/// <summary>
		/// Both are passed by reference to the credential check in Apply and are printed by
		/// GetResultString when there is no submission result.
		/// </summary>
		private string _resultDetail;

		public string LastError
		{
			get
			{
				return _error;
			}
		}

		public SynchronyCreditApplication(CreditApplicationController creditAppController, string initParams)
		{
			// Each instance keeps the controller it was constructed with.
			_creditAppController = creditAppController;
			// The connection values are read from QuataTra.Parameters at construction; Tokenize
			// passes the same four values to its stored profile.
			_creditApp = new NorleTra.SecurePostNorleTraCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
		}

		/// <summary>
		/// Writes each recognised key of initParams into the controller and does nothing when the
		/// controller is null or the text is null or empty. Unknown keys are ignored, and keys that
		/// target the same field overwrite one another in the order parameters.Keys yields them;
		/// for example, dlnum and photoidnum both write PRIMARY_ID_NUMBER.
		/// </summary>
		public void Parse(string initParams)
		{
			if (_creditAppController != null && !string.IsNullOrEmpty(initParams))
			{
				GenericParameters parameters = new GenericParameters(initParams);
				foreach (string key in parameters.Keys)
				{
					string val = parameters[key];
					// Keys match case-sensitively, exactly as written; aliases fall through to a
					// shared case, so address and address1 both set RESIDENT_ADDRESS_1.
					switch (key)
					{
						// Borrower Fields
						case "firstname":
							_creditAppController.SetField(CreditAppFieldId.FIRST_NAME, val);
							break;
						case "middleinitial":
						case "middlename":
							// Only the first character is kept, so a value "abc" stores "a"; an
							// empty value sets nothing.
							if (val.Length > 0)
							{
								_creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, val[0].ToString());
							}
							break;
						case "lastname":
							_creditAppController.SetField(CreditAppFieldId.LAST_NAME, val);
							break;
						case "ssn":
							_creditAppController.SetField(CreditAppFieldId.SSN, val);
							break;
						case "dob":
							_creditAppController.SetField(CreditAppFieldId.DOB, val);
							break;
						case "address":
						case "address1":
							_creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, val);
							break;
						case "address2":
							_creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, val);
							break;
						case "city":
							_creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, val);
							break;
						case "state":
							_creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, val);
							break;
						case "zip":
							_creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, val);
							break;
						case "rentorown":
							{
								ResidenceStatus residentStatus = ResidenceStatus.OTHER;
								// Only an uppercase first letter counts: "Own" gives OWN and
								// "Rent" gives RENT, while "own" or "X" gives OTHER; an empty
								// value leaves RESIDENT_STATUS unset.
								if (val.Length > 0)
								{
									if (val[0] == 'O')
									{
										residentStatus = ResidenceStatus.OWN;
									}
									else if (val[0] == 'R')
									{
										residentStatus = ResidenceStatus.RENT;
									}
									else
									{
										residentStatus = ResidenceStatus.OTHER;
									}
									_creditAppController.SetField(CreditAppFieldId.RESIDENT_STATUS, residentStatus);
								}
							}
							break;
						case "phone":
						case "homephone":
							{
								// The home phone also becomes the primary phone, so a later phone
								// or homephone key replaces both.
								_creditAppController.SetField(CreditAppFieldId.HOME_PHONE, val);
								_creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, val);
							}
							break;
						case "businessphone":
						case "companyphone":
						case "workphone":
							{
								_creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, val);
							}
							break;
						case "mobile":
						case "mobilephone":
						case "cellphone":
							{
								_creditAppController.SetField(CreditAppFieldId.MOBILE_PHONE, val);
							}
							break;
						case "email":
							_creditAppController.SetField(CreditAppFieldId.EMAIL, val);
							break;
						case "dlnum":
							_creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, val);
							break;
						case "dlstate":
						case "photoidstate":
							_creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, val);
							break;
						case "photoid":
						case "photoidnum":
							_creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, val);
							break;
						case "dlexp":
						case "photoidexp":
							_creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_EXP, val);
							break;
						case "income":
						case "monthlynetincome":
							{
								int income;
								// Text with decimals such as "1500.50", thousands separators such
								// as "1,500", or values beyond int range fail int.TryParse and
								// leave the field unset.
								if (int.TryParse(val, out income))
								{
									_creditAppController.SetField(CreditAppFieldId.MONTHLY_NET_INCOME, income);
								}
							}
							break;
						case "annualnetincome":
							{
								int income;
								// Same rule as monthly income: only a whole number within int
								// range is stored.
								if (int.TryParse(val, out income))
								{
									_creditAppController.SetField(CreditAppFieldId.ANNUAL_NET_SALARY, income);
								}
							}
							break;
						case "amount":
						case "requestedcreditlimit":
							{
								int amount;
								// Either alias stores ESTIMATED_PURCHASE; an amount that does not
								// parse leaves any earlier value in place.
								if (int.TryParse(val, out amount))
								{
									_creditAppController.SetField(CreditAppFieldId.ESTIMATED_PURCHASE, amount);
								}
							}
							break;
						case "timeatresidence":
						case "yearsataddress":
							{
								short yearsAtAddress = 0;
								// short.TryParse fails above 32767 and for fractional years such
								// as "2.5", which leaves YEARS_AT_ADDRESS unset.
								if (short.TryParse(val, out yearsAtAddress))
								{
									_creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, yearsAtAddress);
								}
							}
							break;
						case "joint":
						case "jointaccount":
							// Stored as a boolean from AsBool; Apply adds co-applicant data only
							// when this field holds true.
							_creditAppController.SetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, AsBool(val));
							break;

						// Co App Fields
						case "coappfirstname":
							_creditAppController.SetField(CreditAppFieldId.CO_FIRST_NAME, val);
							break;
						case "coapplastname":
							_creditAppController.SetField(CreditAppFieldId.CO_LAST_NAME, val);
							break;
						case "coappmiddlename":
						case "coappmiddleinitial":
							if (val.Length > 0)
							{
								_creditAppController.SetField(CreditAppFieldId.CO_MIDDLE_INITIAL, val[0]);
							}
							break;
						case "coappssn":
							_creditAppController.SetField(CreditAppFieldId.CO_SSN, val);
							break;
						case "coappdob":
							_creditAppController.SetField(CreditAppFieldId.CO_DOB, val);
							break;
						case "coappaddress":
						case "coappaddress1":
							_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_1, val);
							break;
						case "coappaddress2":
							_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_ADDRESS_2, val);
							break;
						case "coappcity":
							_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_CITY, val);
							break;
						case "coappstate":
							_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_STATE, val);
							break;
						case "coappzip":
							_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_ZIP, val);
							break;
						case "coappphone":
						case "coapphomephone":
						{
							_creditAppController.SetField(CreditAppFieldId.CO_HOME_PHONE, val);
							// The co-applicant's home phone also fills the co-applicant primary
							// phone.
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_PHONE, val);
						}
					break;
					case "coappmobile":
					case "coappmobilephone":
						{
							_creditAppController.SetField(CreditAppFieldId.CO_MOBILE_PHONE, val);
						}
					break;
					case "coappbusinessphone":
					case "coappcompanyphone":
					case "coappworkphone":
						{
							_creditAppController.SetField(CreditAppFieldId.CO_BUSINESS_PHONE, val);
						}
						break;
						case "coappemail":
							_creditAppController.SetField(CreditAppFieldId.CO_EMAIL, val);
							break;
						case "coappdlnum":
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_NUMBER, val);
							// A licence number also sets the co-applicant ID type to "D", which
							// SetCoAppFields uses to route the number into the DL properties.
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_TYPE, "D");
							break;
						case "coappdlstate":
						case "coappphotoidstate":
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_STATE, val);
							break;
						case "coappphotoid":
						case "coappphotoidnum":
							// A photo ID number sets the type to "O", so SetCoAppFields puts the
							// number into the PhotoID properties; if both a licence key and a
							// photo ID key appear, whichever is processed last decides both type
							// and number.
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_TYPE, "O");
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_NUMBER, val);
							break;
						case "coappdlexp":
						case "coappphotoidexp":
							_creditAppController.SetField(CreditAppFieldId.CO_PRIMARY_ID_EXP, val);
							break;
						case "coapprentorown":
							{
								ResidenceStatus residentStatus = ResidenceStatus.OTHER;
								// Same uppercase first-letter mapping as the borrower's rentorown
								// key.
								if (val.Length > 0)
								{
									if (val[0] == 'O')
									{
										residentStatus = ResidenceStatus.OWN;
									}
									else if (val[0] == 'R')
									{
										residentStatus = ResidenceStatus.RENT;
									}
									else
									{
										residentStatus = ResidenceStatus.OTHER;
									}
									_creditAppController.SetField(CreditAppFieldId.CO_RESIDENT_STATUS, residentStatus);
								}
							}
							break;
						case "coappincome":
						case "coappyearlyincome":
							{
								int income;
								if (int.TryParse(val, out income))
								{
									// One yearly figure fills both the gross and the net
									// co-applicant income fields.
									_creditAppController.SetField(CreditAppFieldId.CO_ANNUAL_GROSS_INCOME, income);
									_creditAppController.SetField(CreditAppFieldId.CO_ANNUAL_NET_SALARY, income);
								}
							}
							break;

						// All Application Types
						case "signx":
							{
								// The key's value is ignored; its presence alone sets SIGN_X to
								// true.
								_creditAppController.SetField(CreditAppFieldId.SIGN_X, true);
							}
							break;
						case "tokenize":
							{
								// Reads the current flag so that a true set earlier, by a previous
								// Parse or a tokenizecreditapp key, is kept: the new value is old
								// OR AsBool(val), so true followed by tokenize=0 stays true.
								object field = _creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
								bool tokenize = false;
								if (field != null && field is bool)
								{
									tokenize = (bool) field;
								}

								_creditAppController.SetField(CreditAppFieldId.TOKENIZATION, tokenize || AsBool(val));
							}
							break;
						case "tokenizecreditapp":
							{
								// Unlike tokenize, this overwrites TOKENIZATION outright, so a
								// false value can clear it.
								_creditAppController.SetField(CreditAppFieldId.TOKENIZATION, AsBool(val));
							}
							break;
						case "primaryid":
							// Stores the description from ParsePrimaryId, or null when the prefix
							// is not recognised.
							_creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, ParsePrimaryId(val));
							break;
						case "secondaryid":
							// Stores "Credit Card", "Other" or null, as ParseSecondaryId decides.
							_creditAppController.SetField(CreditAppFieldId.SECONDARY_ID, ParseSecondaryId(val));
							break;
						case "issuer":
							_creditAppController.SetField(CreditAppFieldId.ISSUER, val);
							break;
						case "coissuer":
							_creditAppController.SetField(CreditAppFieldId.CO_ISSUER, val);
							break;
						case "secondaryexp":
							_creditAppController.SetField(CreditAppFieldId.SECONDARY_EXP, val);
							break;
						case "cosecondaryexp":
							_creditAppController.SetField(CreditAppFieldId.CO_SECONDARY_EXP, val);
							break;
						case "associateid":
						case "salesrep":
							// Either alias sets ASSOCIATE_ID, which Apply sends as the associate
							// number.
							_creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, val);
							break;
					}
				}
			}
		}

		/// <summary>
		/// True when the first character is 1, Y, y, T or t: "yes", "TRUE" and "1" give true, while
		/// "no", "0", null and "" give false.
		/// </summary>
		private bool AsBool(string value)
		{
			return (!string.IsNullOrEmpty(value)) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
		}

		/// <summary>
		/// Upper-cases the first three characters and maps them to an ID description: "passport"
		/// gives "Passport" and "dri" gives "Driver License". Values shorter than three characters
		/// or with an unknown prefix return null.
		/// </summary>
		public static string ParsePrimaryId(string value)
		{
			string result = null;

			if (!String.IsNullOrEmpty(value) && value.Length > 2)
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

		/// <summary>
		/// Checks only the first character, in either case: "card" gives "Credit Card" and "other"
		/// gives "Other"; any other value, null or empty returns null.
		/// </summary>
		public static string ParseSecondaryId(string value)
		{
			string result = null;

			if (!string.IsNullOrEmpty(value))
			{
				if (value[0] == 'C' || value[0] == 'c')
				{
					result = "Credit Card";
				}
				else if (value[0] == 'O' || value[0] == 'o')
				{
					result = "Other";
				}
			}

			return result;
		}

		/// <summary>
		/// Sets the required state of the primary applicant fields listed here; fields not named
		/// keep their current state. The dictionary must contain every listed id, because the
		/// indexer throws KeyNotFoundException for a missing key.
		/// </summary>
		public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
		{
			creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.HOME_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.BUSINESS_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.ESTIMATED_PURCHASE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.PRIMARY_ID_TYPE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SECONDARY_ID].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SECONDARY_EXP].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.ISSUER].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.APPLY_WITH_CO_APPLICANT].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SYNCHRONY_TERMS_GIVEN].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
		}

		/// <summary>
		/// Reads every primary field from the controller first, then copies the fields into
		/// _creditApp and submits it only if the credential check passes. Returns the submission's
		/// success flag, or false when credentials are invalid; in that case nothing is sent and
		/// the check's code and detail are left for GetResultString.
		/// </summary>
		public bool Apply()
		{
			Logger.Trace("Gathering application data for: " + ToString());

			object fname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object lname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
			object mInitial = _creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
			object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object busPhone = _creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
			object mobilePhone = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
			object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
			object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			object residentStatus = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATUS);
			object monthlyNetIncome = _creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_NET_INCOME);
			object estimatedPurchase = _creditAppController.GetFieldValue(CreditAppFieldId.ESTIMATED_PURCHASE);
			object ssn = _creditAppController.GetFieldValue(CreditAppFieldId.SSN);
			object dob = _creditAppController.GetFieldValue(CreditAppFieldId.DOB);
			object primaryIdType = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_TYPE);
			object primaryIdNum = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_NUMBER);
			object primaryIdState = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_STATE);
			object primaryIdExp = _creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_EXP);
			object secondaryId = _creditAppController.GetFieldValue(CreditAppFieldId.SECONDARY_ID);
			object secondaryIdExp = _creditAppController.GetFieldValue(CreditAppFieldId.SECONDARY_EXP);
			object issuer = _creditAppController.GetFieldValue(CreditAppFieldId.ISSUER);
			object associateId = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);

			// Read as an object; only a boxed true later triggers the co-applicant copy.
			object apply = _creditAppController.GetFieldValue(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);

			bool combine = false;

			Logger.Trace("Application data gathered");

			// The ref arguments let the check write _resultCode and _resultDetail, which
			// GetResultString prints when no result exists.
			if (CreditAppUtil.HasValidCredentials(ref _resultCode, ref _resultDetail))
			{
				Logger.Trace("Valid account credentials.");
				Logger.Trace("Preprating for application submission");

				// Each missing field is sent as an empty string rather than null.
				_creditApp.FirstName = fname != null ? fname.ToString() : string.Empty;
				_creditApp.LastName = lname != null ? lname.ToString() : string.Empty;
				_creditApp.MiddleInitial = mInitial != null ? mInitial.ToString() : string.Empty;
				_creditApp.Mobile = mobilePhone != null ? mobilePhone.ToString() : string.Empty;
				_creditApp.CompanyPhone = busPhone != null ? busPhone.ToString() : string.Empty;
				_creditApp.Phone = homePhone != null ? homePhone.ToString() : string.Empty;
				_creditApp.Email = email != null ? email.ToString() : string.Empty;
				_creditApp.Address1 = address1 != null ? address1.ToString() : string.Empty;
				_creditApp.Address2 = address2 != null ? address2.ToString() : string.Empty;
				_creditApp.City = city != null ? city.ToString() : string.Empty;
				// State names pass through USStates.StateAbbr here, but Tokenize and
				// GetResultString use the stored value unchanged.
				_creditApp.State = state != null ? USStates.StateAbbr(state.ToString()) : string.Empty;
				_creditApp.Zip = zip != null ? zip.ToString() : string.Empty;

				// The cast needs a boxed ResidenceStatus, which is what Parse stores. OWN becomes
				// "O", RENT becomes "R", and any other value, including OTHER, becomes "A"; a null
				// field leaves RentOrOwn unset.
				if (residentStatus != null)
				{
					ResidenceStatus id = (ResidenceStatus)residentStatus;
					if (id == ResidenceStatus.OWN)
					{
						_creditApp.RentOrOwn = "O";
					}
					else if (id == ResidenceStatus.RENT)
					{
						_creditApp.RentOrOwn = "R";
					}
					else
					{
						_creditApp.RentOrOwn = "A";
					}
				}

				// YearlyIncome receives the MONTHLY_NET_INCOME field's text as stored, so a stored
				// 2500 is sent as "2500".
				_creditApp.YearlyIncome = monthlyNetIncome != null ? monthlyNetIncome.ToString() : string.Empty;
				_creditApp.RequestedCreditLimit = estimatedPurchase != null ? estimatedPurchase.ToString() : string.Empty;

				// When the FailTier1Training parameter is set and an SSN is present, the SSN sent
				// is replaced by CreditAppUtil.GetFailSSN for this application's description; a
				// missing SSN is still sent as empty.
				if (QuataTra.Parameters.FailTier1Training)
				{
					_creditApp.SSNum = ssn != null ? CreditAppUtil.GetFailSSN(this.ToString()) : string.Empty;
				}
				else
				{
					_creditApp.SSNum = ssn != null ? ssn.ToString() : string.Empty;
				}

				// The cast needs a boxed DateTime; a missing DOB is sent as default(DateTime).
				_creditApp.DOB = dob != null ? (DateTime)dob : default(DateTime);

				// The ID type, expiry, number and state are sent only when PRIMARY_ID_TYPE holds a
				// string; otherwise all four are left unset.
				if (primaryIdType != null && primaryIdType is string)
				{
					string idType = (string)primaryIdType;
					_creditApp.PhotoIDType = idType;

					// An expiry string that DateTime.TryParse accepts is sent as a two-digit month
					// followed by a four-digit year ("MMyyyy"). A string that fails to parse
					// leaves PhotoIDExp unchanged, and a null or non-string value clears it.
					if (primaryIdExp != null && primaryIdExp is string)
					{
						DateTime id = DateTime.Now;
						if (DateTime.TryParse(primaryIdExp.ToString(), out id))
						{
							_creditApp.PhotoIDExp = primaryIdExp != null ? id.ToString("MMyyyy") : string.Empty;
						}
					}
					else
					{
						_creditApp.PhotoIDExp = string.Empty;
					}

					// Only the exact type "D" routes the number and state to the DL properties;
					// every other type, such as "Driver License" from ParsePrimaryId, goes to the
					// PhotoID properties.
					if (idType == "D")
					{
						_creditApp.DLNum = primaryIdNum != null ? primaryIdNum.ToString() : string.Empty;
						_creditApp.DLNumState = primaryIdState != null ? USStates.StateAbbr(primaryIdState.ToString()) : string.Empty;

					}
					else
					{
						_creditApp.PhotoIDNum = primaryIdNum != null ? primaryIdNum.ToString() : string.Empty;
						_creditApp.PhotoIDState = primaryIdState != null ? USStates.StateAbbr(primaryIdState.ToString()) : string.Empty;
					}
				}

				// Joins secondary ID, issuer and expiry with single spaces; missing parts still
				// leave their spaces, so when all three are missing the result is two spaces.
				StringBuilder builder = new StringBuilder();
				builder.Append((secondaryId != null ? secondaryId.ToString() : string.Empty) + " ");
				builder.Append((issuer != null ? issuer.ToString() : string.Empty) + " ");
				builder.Append(secondaryIdExp != null ? secondaryIdExp.ToString() : string.Empty);

				_creditApp.SecondaryId = builder.ToString();
				_creditApp.AssociateNumber = associateId != null ? associateId.ToString() : string.Empty;

				// Co-applicant data is copied only when the joint flag is a boxed true; otherwise
				// the CoApp properties keep whatever they already held.
				if (apply != null && apply is bool && (bool)apply)
				{
					SetCoAppFields();
				}

				_creditApp.CreditFacilityAnalytics = _creditAppController.GetAnalyticsFlag();

				Logger.Trace("Application is submission ready");
				Logger.Trace("Attemping to processs application");

				// The submission's return value becomes Apply's result, and its LastError is
				// copied into _error straight afterwards.
				combine = _creditApp.ProcessCreditApplication();

				_error = _creditApp.LastError;
			}
			else
			{
				Logger.Error("Invalid account credentials. Unable to apply for application");
			}

			return combine;
		}

		/// <summary>
		/// Mirrors Apply's primary mapping for the co-applicant, with the same empty-string
		/// defaults, state abbreviation, rent/own letters and ID routing. It has no credential
		/// check and no FailTier1Training substitution. Apply calls it only when the joint flag is
		/// true.
		/// </summary>
		private void SetCoAppFields()
		{
			object fname = _creditAppController.GetFieldValue(CreditAppFieldId.CO_FIRST_NAME);
			object lname = _creditAppController.GetFieldValue(CreditAppFieldId.CO_LAST_NAME);
			object mInitial = _creditAppController.GetFieldValue(CreditAppFieldId.CO_MIDDLE_INITIAL);
			object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.CO_HOME_PHONE);
			object busPhone = _creditAppController.GetFieldValue(CreditAppFieldId.CO_BUSINESS_PHONE);
			object mobilePhone = _creditAppController.GetFieldValue(CreditAppFieldId.CO_MOBILE_PHONE);
			object email = _creditAppController.GetFieldValue(CreditAppFieldId.CO_EMAIL);
			object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_ADDRESS_1);
			object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_ADDRESS_2);
			object city = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_CITY);
			object state = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_STATE);
			object zip = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_ZIP);
			object residentStatus = _creditAppController.GetFieldValue(CreditAppFieldId.CO_RESIDENT_STATUS);
			object monthlyNetIncome = _creditAppController.GetFieldValue(CreditAppFieldId.CO_MONTHLY_NET_INCOME);
			object ssn = _creditAppController.GetFieldValue(CreditAppFieldId.CO_SSN);
			object dob = _creditAppController.GetFieldValue(CreditAppFieldId.CO_DOB);
			object primaryIdType = _creditAppController.GetFieldValue(CreditAppFieldId.CO_PRIMARY_ID_TYPE);
			object primaryIdNum = _creditAppController.GetFieldValue(CreditAppFieldId.CO_PRIMARY_ID_NUMBER);
			object primaryIdState = _creditAppController.GetFieldValue(CreditAppFieldId.CO_PRIMARY_ID_STATE);
			object primaryIdExp = _creditAppController.GetFieldValue(CreditAppFieldId.CO_PRIMARY_ID_EXP);
			object secondaryId = _creditAppController.GetFieldValue(CreditAppFieldId.CO_SECONDARY_ID);
			object secondaryIdExp = _creditAppController.GetFieldValue(CreditAppFieldId.CO_SECONDARY_EXP);
			object issuer = _creditAppController.GetFieldValue(CreditAppFieldId.CO_ISSUER);

			_creditApp.CoAppFirstName = fname != null ? fname.ToString() : string.Empty;
			_creditApp.CoAppLastName = lname != null ? lname.ToString() : string.Empty;
			_creditApp.CoAppMiddleInitial = mInitial != null ? mInitial.ToString() : string.Empty;
			_creditApp.CoAppMobile = mobilePhone != null ? mobilePhone.ToString() : string.Empty;
			_creditApp.CoAppCompanyPhone = busPhone != null ? busPhone.ToString() : string.Empty;
			_creditApp.CoAppPhone = homePhone != null ? homePhone.ToString() : string.Empty;
			_creditApp.CoAppEmail = email != null ? email.ToString() : string.Empty;
			_creditApp.CoAppAddress1 = address1 != null ? address1.ToString() : string.Empty;
			_creditApp.CoAppAddress2 = address2 != null ? address2.ToString() : string.Empty;
			_creditApp.CoAppCity = city != null ? city.ToString() : string.Empty;
			_creditApp.CoAppState = state != null ? USStates.StateAbbr(state.ToString()) : string.Empty;
			_creditApp.CoAppZip = zip != null ? zip.ToString() : string.Empty;

			// Same mapping as Apply: OWN to "O", RENT to "R" and any other value to "A"; null
			// leaves CoAppRentOrOwn unset.
			if (residentStatus != null)
			{
				ResidenceStatus id = (ResidenceStatus)residentStatus;
				if (id == ResidenceStatus.OWN)
				{
					_creditApp.CoAppRentOrOwn = "O";
				}
				else if (id == ResidenceStatus.RENT)
				{
					_creditApp.CoAppRentOrOwn = "R";
				}
				else
				{
					_creditApp.CoAppRentOrOwn = "A";
				}
			}

			// As in Apply, the yearly income property takes the monthly net income field's text.
			_creditApp.CoAppYearlyIncome = monthlyNetIncome != null ? monthlyNetIncome.ToString() : string.Empty;
			_creditApp.CoAppSSNum = ssn != null ? ssn.ToString() : string.Empty;
			_creditApp.CoAppDOB = dob != null ? (DateTime)dob : default(DateTime);

			if (primaryIdType != null && primaryIdType is string)
			{
				string idType = (string)primaryIdType;
				_creditApp.CoAppPhotoIDType = idType;

				// Same expiry rule as Apply: a parsed string is sent as "MMyyyy", an unparsed
				// string leaves the property unchanged, and a non-string value clears it.
				if (primaryIdExp != null && primaryIdExp is string)
				{
					DateTime id = DateTime.Now;
					if (DateTime.TryParse(primaryIdExp.ToString(), out id))
					{
						_creditApp.CoAppPhotoIDExp = primaryIdExp != null ? id.ToString("MMyyyy") : string.Empty;
					}
				}
				else
				{
					_creditApp.CoAppPhotoIDExp = string.Empty;
				}

				// Type "D" routes the number and state into the DL fields; any other type goes to
				// the PhotoID fields.
				if (idType == "D")
				{
					_creditApp.CoAppDLNum = primaryIdNum != null ? primaryIdNum.ToString() : string.Empty;
					_creditApp.CoAppDLNumState = primaryIdState != null ? USStates.StateAbbr(primaryIdState.ToString()) : string.Empty;
				}
				else
				{
					_creditApp.CoAppPhotoIDNum = primaryIdNum != null ? primaryIdNum.ToString() : string.Empty;
					_creditApp.CoAppPhotoIDState = primaryIdState != null ? USStates.StateAbbr(primaryIdState.ToString()) : string.Empty;
				}
			}

			// Uses the same space-joined three-part format as the primary SecondaryId.
			StringBuilder builder = new StringBuilder();
			builder.Append((secondaryId != null ? secondaryId.ToString() : string.Empty) + " ");
			builder.Append((issuer != null ? issuer.ToString() : string.Empty) + " ");
			builder.Append(secondaryIdExp != null ? secondaryIdExp.ToString() : string.Empty);

			_creditApp.CoAppSecondaryId = builder.ToString();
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
		/// Returns null when there is no submission object; otherwise whatever _creditApp.Result
		/// currently holds.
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
		/// Looks up a description under a fixed key; Apply uses it in log lines and as the input to
		/// CreditAppUtil.GetFailSSN.
		/// </summary>
		public override string ToString()
		{
			return CreditAppTypes.CreditAppDescriptions["GEMY"];
		}

		/// <summary>
		/// Builds a stored profile from the card number in result and the primary applicant's name,
		/// address, phone and email, then asks the profile to add itself. USERPROFILEID is written
		/// to TOKEN only when ProcessAdd returns true and the profile result is accepted, and
		/// GetResultString later reports it. result must not be null, because its indexer is read
		/// directly.
		/// </summary>
		public void Tokenize(SecurePostResult result)
		{
			SecurePostStoredProfile profile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
			object fname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object lname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
			object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);

			string fName = fname != null ? fname.ToString() : String.Empty;
			string lName = lname != null ? lname.ToString() : String.Empty;
			string aDdress1 = address1 != null ? address1.ToString() : String.Empty;
			string aDdress2 = address2 != null ? address2.ToString() : String.Empty;
			string aCity = city != null ? city.ToString() : String.Empty;
			// Unlike Apply, the state is used as stored, without StateAbbr.
			string aState = state != null ? state.ToString() : String.Empty;
			string aZip = zip != null ? zip.ToString() : String.Empty;
			string phone = homePhone != null ? homePhone.ToString() : String.Empty;
			string aEmail = email != null ? email.ToString() : String.Empty;

			profile.AccountType = "1";
			// A missing last name concatenates as nothing, so a first name "A" alone gives "A "; a
			// missing first name gives a leading space.
			profile.CCName = fName + " " + (lname != null ? lname.ToString() : null);
			profile.CCNumber = result["CARDNUMBER"];
			// The expiry month and year are fixed here rather than taken from the result.
			profile.ExpMonth = "12";
			profile.ExpYear = "2049";
			profile.BillAddr1 = aDdress1;
			profile.BillAddr2 = aDdress2;
			profile.BillCity = aCity;
			profile.BillState = aState;
			profile.BillZip = aZip;
			profile.Email = aEmail;
			profile.Phone = phone;
			profile.ProfileActionType = "3";

			// Because && short-circuits, profile.Result is read only after ProcessAdd has
			// succeeded.
			if (profile.ProcessAdd() && profile.Result.Accepted)
			{
				_creditAppController.SetField(CreditAppFieldId.TOKEN, profile.Result["USERPROFILEID"]);
			}
		}

		public static void GetSynchronyPaperlessInformationVerification()
		{

		}

		/// <summary>
		/// Formats the outcome as KEY=value lines, each ended by AppendLine. With no submission
		/// result it gives only RESULT and DETAIL from the credential check; with a result it gives
		/// status, identifiers, card data, limits and the primary applicant's contact details.
		/// </summary>
		public string GetResultString()
		{
			StringBuilder builder = new StringBuilder();

			SecurePostResult result = GetCreditApplicationResult();

			// This branch covers Apply never having submitted. Code and detail that are null print
			// as empty values, giving "RESULT=" alone on its line.
			if (result == null)
			{
				builder.Append("RESULT=").AppendLine(_resultCode);
				builder.Append("DETAIL=").AppendLine(_resultDetail);
			}
			else
			{
				object fname = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
				object lname = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
				object address1 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
				object address2 = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
				object city = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
				object state = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
				object zip = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
				object homePhone = _creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
				object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
				object token = _creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);

				string fName = fname != null ? fname.ToString() : String.Empty;
				string lName = lname != null ? lname.ToString() : String.Empty;
				string aDdress1 = address1 != null ? address1.ToString() : String.Empty;
				string aAdress2 = address2 != null ? address2.ToString() : String.Empty;
				string aCity = city != null ? city.ToString() : String.Empty;
				string aState = state != null ? state.ToString() : String.Empty;
				string aZip = zip != null ? zip.ToString() : String.Empty;
				string phone = homePhone != null ? homePhone.ToString() : String.Empty;
				string aEmail = email != null ? email.ToString() : String.Empty;
				string token_ = token != null ? token.ToString() : String.Empty;

				// A PENDINGAPP value of exactly "1" reports PENDING whatever Accepted says; any
				// other value falls through to ACCEPTED or DECLINED.
				if (result["PENDINGAPP"] == "1")
				{
					builder.AppendLine("RESULT=PENDING");
				}
				else
				{
					builder.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
				}
				builder.Append("DETAIL=").AppendLine(result.AuthCode);
				builder.Append("TRANSACTIONID=").AppendLine(result.TransactionID);
				builder.Append("ORDERID=").AppendLine(result.OrderID);
				builder.Append("CONFIRMATIONNUMBER=").AppendLine(result["CONFIRMATIONNUMBER"]);

				// When a token exists, the card number is cut to its last four characters, so a
				// 16-digit number shows only its final four digits, and numbers of four or fewer
				// characters print whole. Without a token the full CARDNUMBER is printed.
				if (!String.IsNullOrEmpty(token_))
				{
					builder.Append("TOKEN=").AppendLine(token_);

					if (!String.IsNullOrEmpty(result["CARDNUMBER"]))
					{
						string number = result["CARDNUMBER"];
						if (number.Length > 4)
						{
							number = number.Substring(number.Length - 4);
						}

						builder.Append("LAST4DIGITS=").AppendLine(number);
					}
				}
				else if (!String.IsNullOrEmpty(result["CARDNUMBER"]))
				{
					builder.Append("CARDNUMBER=").AppendLine(result["CARDNUMBER"]);
				}

				// CREDITLIMIT and BALANCE lines appear only when the result holds non-empty values
				// for them.
				if (!String.IsNullOrEmpty(result["CREDITLIMIT"]))
				{
					builder.Append("CREDITLIMIT=").AppendLine(result["CREDITLIMIT"]);
				}
				if (!String.IsNullOrEmpty(result["BALANCE"]))
				{
					builder.Append("BALANCE=").AppendLine(result["BALANCE"]);
				}

				// Contact lines always appear, with empty values for missing fields; the state is
				// printed as stored.
				builder.Append("FIRSTNAME=").AppendLine(fName);
				builder.Append("LASTNAME=").AppendLine(lName);
				builder.Append("ADDRESS1=").AppendLine(aDdress1);
				builder.Append("ADDRESS2=").AppendLine(aAdress2);
				builder.Append("CITY=").AppendLine(aCity);
				builder.Append("STATE=").AppendLine(aState);
				builder.Append("ZIPCODE=").AppendLine(aZip);
				builder.Append("PHONE=").AppendLine(phone);
				builder.Append("EMAIL=").AppendLine(aEmail);
			}

			return builder.ToString();
		}

		/// <summary>
		/// Null means there is no submission object or no result yet; otherwise the value follows
		/// Result.Accepted.
		/// </summary>
		public Tristate IsAccepted()
		{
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
		/// Primary and co-applicant ids share labels: resident and ID state fields all read
		/// "State", and all four expiry fields read "Exp". Ids not listed fall back to
		/// CreditAppUtil.GetGeneralLabelText.
		/// </summary>
		public string GetLabelText(CreditAppFieldId id)
		{
			string text = string.Empty;

			switch (id)
			{
				case CreditAppFieldId.FIRST_NAME:
				case CreditAppFieldId.CO_FIRST_NAME:
					text = "First";
					break;
				case CreditAppFieldId.LAST_NAME:
				case CreditAppFieldId.CO_LAST_NAME:
					text = "Last";
					break;
				case CreditAppFieldId.MIDDLE_INITIAL:
				case CreditAppFieldId.CO_MIDDLE_INITIAL:
					text = "M.I.";
					break;
				case CreditAppFieldId.HOME_PHONE:
				case CreditAppFieldId.CO_HOME_PHONE:
					text = "Home Phone";
					break;
				case CreditAppFieldId.MOBILE_PHONE:
				case CreditAppFieldId.CO_MOBILE_PHONE:
					text = "Mobile Phone";
					break;
				case CreditAppFieldId.BUSINESS_PHONE:
				case CreditAppFieldId.CO_BUSINESS_PHONE:
					text = "Business/Work Phone";
					break;
				case CreditAppFieldId.EMAIL:
				case CreditAppFieldId.CO_EMAIL:
					text = "Email (Optional)";
					break;
				case CreditAppFieldId.RESIDENT_ADDRESS_1:
				case CreditAppFieldId.CO_RESIDENT_ADDRESS_1:
					text = "Address";
					break;
				case CreditAppFieldId.RESIDENT_ADDRESS_2:
				case CreditAppFieldId.CO_RESIDENT_ADDRESS_2:
					text = "Apt/Suite #";
					break;
				case CreditAppFieldId.RESIDENT_CITY:
				case CreditAppFieldId.CO_RESIDENT_CITY:
					text = "City";
					break;
				case CreditAppFieldId.RESIDENT_STATE:
				case CreditAppFieldId.CO_RESIDENT_STATE:
				case CreditAppFieldId.PRIMARY_ID_STATE:
				case CreditAppFieldId.CO_PRIMARY_ID_STATE:
					text = "State";
					break;
				case CreditAppFieldId.RESIDENT_ZIP:
				case CreditAppFieldId.CO_RESIDENT_ZIP:
					text = "Zip";
					break;
				case CreditAppFieldId.RESIDENT_STATUS:
				case CreditAppFieldId.CO_RESIDENT_STATUS:
					text = "Residence Status";
					break;
				case CreditAppFieldId.MONTHLY_NET_INCOME:
				case CreditAppFieldId.CO_MONTHLY_NET_INCOME:
					text = "Monthly Net Income";
					break;
				case CreditAppFieldId.ESTIMATED_PURCHASE:
					{
						text = "Estimated Purchase Amount (For Retailer Use Only)";
					}
					break;
				case CreditAppFieldId.DOB:
				case CreditAppFieldId.CO_DOB:
					text = "Date of Birth";
					break;
				case CreditAppFieldId.SSN:
				case CreditAppFieldId.CO_SSN:
					text = "SSN or ITIN";
					break;
				case CreditAppFieldId.PRIMARY_ID_TYPE:
				case CreditAppFieldId.CO_PRIMARY_ID_TYPE:
					text = "Primary ID";
					break;
				case CreditAppFieldId.PRIMARY_ID_EXP:
				case CreditAppFieldId.CO_PRIMARY_ID_EXP:
				case CreditAppFieldId.SECONDARY_EXP:
				case CreditAppFieldId.CO_SECONDARY_EXP:
					text = "Exp";
					break;
				case CreditAppFieldId.SECONDARY_ID:
				case CreditAppFieldId.CO_SECONDARY_ID:
					text = "Secondary ID";
					break;
				case CreditAppFieldId.ISSUER:
				case CreditAppFieldId.CO_ISSUER:
					text = "Issuer";
					break;
				case CreditAppFieldId.APPLY_WITH_CO_APPLICANT:
					text = "Joint Account";
					break;
				case CreditAppFieldId.SYNCHRONY_TERMS_GIVEN:
					text = "Synchrony Terms Given";
					break;
				case CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED:
					text = "Synchrony Terms Accepted";
					break;
				case CreditAppFieldId.ASSOCIATE_ID:
					text = "Submitted By";
					break;
				default:
					text = CreditAppUtil.GetGeneralLabelText(id);
					break;
			}

			return text;
		}

		/// <summary>
		/// Returns the live submission object, so changes a caller makes to it are seen by later
		/// Apply and result calls.
		/// </summary>
		public SecurePostCreditApp GetCreditAppDetails()
		{
			return _creditApp;
		}

		/// <summary>
		/// Null only when there is no submission object; otherwise whatever
		/// _creditApp.ToSecondaryAppParams builds.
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
		/// True only for a result that is neither accepted nor a referral and that carries either a
		/// non-empty PENDINGAPP value or a PENDINGAPPFLAG of exactly "1". A decline without either
		/// key returns false.
		/// </summary>
		public bool DidAppDecline()
		{
			bool result = false;

			if (_creditApp != null && _creditApp.Result != null && !_creditApp.Result.Accepted && !_creditApp.Result.Referral)
			{
				if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPP"]))
				{
					result = true;
				}
				else if (!string.IsNullOrEmpty(_creditApp.Result["PENDINGAPPFLAG"]) && _creditApp.Result["PENDINGAPPFLAG"] == "1")
				{
					result = true;
				}
			}

			return result;
		}

		public CreditAppFieldId GetPhoneVerifiedLockedField()
		{
			// Fixed answer for every instance.
			return CreditAppFieldId.MOBILE_PHONE;
		}

		public bool IsPaperless()
		{
			return IS_PAPERLESS;
		}

		public List<CreditAppFieldId> GetPromptableFields()
		{
			// A new list is built on each call, so callers can change it without affecting others;
			// it lists primary applicant fields only, in this order.
			return new List<CreditAppFieldId>()
			{
				CreditAppFieldId.RESIDENT_STATUS,
				CreditAppFieldId.SSN,
				CreditAppFieldId.DOB,
				CreditAppFieldId.MONTHLY_NET_INCOME,
				CreditAppFieldId.HOME_PHONE,
				CreditAppFieldId.MOBILE_PHONE,
				CreditAppFieldId.BUSINESS_PHONE
			};
		}
	}
}
