/*
 * Adapts the LORVALIN tier-one consumer credit application to the ICreditApplication interface,
 * using a CreditApplicationController as the store for every applicant field. Parse copies
 * incoming key/value parameters into controller fields, and ApplyCreditAppFieldRequirements marks
 * which fields are required or optional. Apply then reads the fields back, turns them into strings
 * and submits them through the SecurePostLORVALINCreditApp client that the constructor builds.
 * After submission, that client's Result drives IsAccepted, DidAppDecline, GetResultString and
 * Tokenize, and Tokenize can save a stored-profile id into the TOKEN field, which GetResultString
 * later reports. The fields must be set on the controller before Apply runs for the submission to
 * carry them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.CompilerServices;
using IxtaNia.LORVALIN;
using IxtaNia.CreditFacility.CreditApplicationFields;

namespace IxtaNia.CreditFacility.CreditApplications
{
	internal class LORVALINCreditApplication : ICreditApplication
	{
		/// <summary>
		/// Returns the client's LastError as copied at the end of Apply; it stays null until Apply
		/// gets past the credential check and submits.
		/// </summary>
		public string LastError
		{
			get
			{
				return this._error;
			}
		}

		/// <summary>
		/// The initParams argument is not read here; callers pass the parameters to Parse
		/// separately. The secure-post client is created immediately from the global GALVEFEN
		/// parameters.
		/// </summary>
		public LORVALINCreditApplication(CreditApplicationController creditAppController, string initParams)
		{
			this._creditAppController = creditAppController;
			this._creditApp = new SecurePostLORVALINCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
		}

		/// <summary>
		/// Does nothing when the controller is null or initParams is null or empty. Otherwise it
		/// walks every key from GenericParameters and writes the matching controller field. Keys
		/// that match no case label are skipped silently, and so are numeric values that fail to
		/// parse, so bad input leaves the earlier field value in place rather than raising an
		/// error.
		/// </summary>
		public void Parse(string initParams)
		{
			if (this._creditAppController != null && !string.IsNullOrEmpty(initParams))
			{
				GenericParameters genericParameters = new GenericParameters(initParams);
				foreach (string text in genericParameters.Keys)
				{
					string text2 = genericParameters[text];
					short num;
					int num2;
					decimal num3;
					ResidenceStatus residenceStatus;
					// A C# string switch compares ordinally and case-sensitively, so a key only
					// takes effect when it equals one of these lowercase labels exactly as
					// GenericParameters returns it. Several labels are aliases that write the same
					// field, and if both aliases are present, whichever is enumerated later wins.
					switch (text)
					{
					case "firstname":
						this._creditAppController.SetField(CreditAppFieldId.FIRST_NAME, text2, true);
						break;
					case "middleinitial":
					case "middlename":
						// Only the first character is kept, so "middlename=Marie" stores "M". An
						// empty value leaves the field untouched.
						if (text2.Length > 0)
						{
							char c = text2[0];
							this._creditAppController.SetField(CreditAppFieldId.MIDDLE_INITIAL, c.ToString(), true);
						}
						break;
					case "lastname":
						this._creditAppController.SetField(CreditAppFieldId.LAST_NAME, text2, true);
						break;
					case "suffix":
						this._creditAppController.SetField(CreditAppFieldId.SUFFIX, text2, true);
						break;
					case "address":
					case "address1":
						this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_1, text2, true);
						break;
					case "address2":
						this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ADDRESS_2, text2, true);
						break;
					case "city":
						this._creditAppController.SetField(CreditAppFieldId.RESIDENT_CITY, text2, true);
						break;
					case "state":
						this._creditAppController.SetField(CreditAppFieldId.RESIDENT_STATE, text2, true);
						break;
					case "zip":
						this._creditAppController.SetField(CreditAppFieldId.RESIDENT_ZIP, text2, true);
						break;
					case "yearsataddress":
						// Uses short.TryParse, so "3.5", "three" or a value above 32767 fails
						// quietly and the field is not set.
						if (short.TryParse(text2, out num))
						{
							this._creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, num, true);
						}
						break;
					case "previousaddress":
					case "previousaddress1":
						this._creditAppController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_1, text2, true);
						break;
					case "previousaddress2":
						this._creditAppController.SetField(CreditAppFieldId.PREVIOUS_ADDRESS_2, text2, true);
						break;
					case "previouscity":
						this._creditAppController.SetField(CreditAppFieldId.PREVIOUS_CITY, text2, true);
						break;
					case "previousstate":
						this._creditAppController.SetField(CreditAppFieldId.PREVIOUS_STATE, text2, true);
						break;
					case "previouszip":
						this._creditAppController.SetField(CreditAppFieldId.PREVIOUS_ZIP, text2, true);
						break;
					case "mailingaddress1":
					case "mailingaddress":
						this._creditAppController.SetField(CreditAppFieldId.MAILING_ADDRESS_1, text2, true);
						break;
					case "mailingaddress2":
						this._creditAppController.SetField(CreditAppFieldId.MAILING_ADDRESS_2, text2, true);
						break;
					case "mailingcity":
						this._creditAppController.SetField(CreditAppFieldId.MAILING_CITY, text2, true);
						break;
					case "mailingstate":
						this._creditAppController.SetField(CreditAppFieldId.MAILING_STATE, text2, true);
						break;
					case "mailingzip":
						this._creditAppController.SetField(CreditAppFieldId.MAILING_ZIP, text2, true);
						break;
					case "phone":
					case "homephone":
						// One phone value fills both HOME_PHONE and PRIMARY_PHONE, so a later
						// "phone" or "homephone" key overwrites both.
						this._creditAppController.SetField(CreditAppFieldId.HOME_PHONE, text2, true);
						this._creditAppController.SetField(CreditAppFieldId.PRIMARY_PHONE, text2, true);
						break;
					case "businessphone":
					case "companyphone":
					case "workphone":
						this._creditAppController.SetField(CreditAppFieldId.BUSINESS_PHONE, text2, true);
						break;
					case "email":
						this._creditAppController.SetField(CreditAppFieldId.EMAIL, text2, true);
						break;
					case "ssn":
						this._creditAppController.SetField(CreditAppFieldId.SSN, text2, true);
						break;
					case "dob":
						this._creditAppController.SetField(CreditAppFieldId.DOB, text2, true);
						break;
					case "dlnum":
						// Setting the ID number also forces PRIMARY_ID_TYPE to the literal "D";
						// the state comes separately from "dlstate".
						this._creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_NUMBER, text2, true);
						this._creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_TYPE, "D", true);
						break;
					case "dlstate":
						this._creditAppController.SetField(CreditAppFieldId.PRIMARY_ID_STATE, text2, true);
						break;
					case "income":
					case "annualgrossincome":
						// int.TryParse accepts whole numbers only, so "52000" is stored but
						// "52000.00" is rejected and the field is left unset.
						if (int.TryParse(text2, out num2))
						{
							this._creditAppController.SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, num2, true);
						}
						break;
					case "monthlygrossincome":
						// Accepts decimals and stores them truncated toward zero by the int cast,
						// so "4333.90" becomes 4333. A parsed value outside the int range makes
						// the explicit decimal-to-int conversion throw OverflowException.
						if (decimal.TryParse(text2, out num3))
						{
							this._creditAppController.SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, (int)num3, true);
						}
						break;
					case "rentorown":
						// Only the first character is checked, and case matters: "Own" becomes
						// OWN, "Rent" becomes RENT, and "own", "rent" or "X" all become OTHER. An
						// empty value sets nothing.
						if (text2.Length > 0)
						{
							if (text2[0] == 'O')
							{
								residenceStatus = ResidenceStatus.OWN;
							}
							else if (text2[0] == 'R')
							{
								residenceStatus = ResidenceStatus.RENT;
							}
							else
							{
								residenceStatus = ResidenceStatus.OTHER;
							}
							this._creditAppController.SetField(CreditAppFieldId.RESIDENT_STATUS, residenceStatus, true);
						}
						break;
					case "monthlyhousingcost":
						if (int.TryParse(text2, out num2))
						{
							this._creditAppController.SetField(CreditAppFieldId.MONTHLY_PAYMENT, num2, true);
						}
						break;
					case "paperappformcode":
						this._creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_CODE, text2, true);
						break;
					case "creditappversion":
						this._creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_VERSION, text2, true);
						break;
					case "associateid":
					case "salesrep":
						this._creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, text2, true);
						break;
					case "signx":
						// The value is ignored; the mere presence of the key sets SIGN_X to true.
						this._creditAppController.SetField(CreditAppFieldId.SIGN_X, true, true);
						break;
					case "tokenize":
					{
						// ORs the new value with any bool already in TOKENIZATION, so once true it
						// stays true through this key. A missing or non-bool current value counts
						// as false. For example, an existing true plus "tokenize=0" stays true.
						object value = this._creditAppController.GetField(CreditAppFieldId.TOKENIZATION).GetValue();
						bool flag = false;
						if (value != null && value is bool)
						{
							flag = (bool)value;
						}
						this._creditAppController.SetField(CreditAppFieldId.TOKENIZATION, flag | this.AsBool(text2), true);
						break;
					}
					case "tokenizecreditapp":
						// Unlike "tokenize", this key overwrites TOKENIZATION outright, so the
						// final value depends on which of the two keys is processed last.
						this._creditAppController.SetField(CreditAppFieldId.TOKENIZATION, this.AsBool(text2), true);
						break;
					}
				}
			}
		}

		/// <summary>
		/// Looks only at the first character: "1", "Yes", "y", "true" and "T..." give true; "0",
		/// "no", "false", null and "" give false. Any other leading character also gives false.
		/// </summary>
		private bool AsBool(string value)
		{
			return !string.IsNullOrEmpty(value) && (value[0] == '1' || value[0] == 'Y' || value[0] == 'y' || value[0] == 'T' || value[0] == 't');
		}

		/// <summary>
		/// Uses the dictionary indexer, so every listed id must already be present or a
		/// KeyNotFoundException is thrown partway through, leaving the earlier fields updated. The
		/// PREVIOUS_* fields are not touched here and keep whatever state they already had.
		/// </summary>
		public void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields)
		{
			creditAppFields[CreditAppFieldId.FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SUFFIX].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.HOME_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.BUSINESS_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.MAILING_ADDRESS_1].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MAILING_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MAILING_CITY].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MAILING_STATE].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MAILING_ZIP].SetRequiredState(CreditAppUtil.OPTIONAL);
			creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.YEARS_AT_ADDRESS].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.DOB].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.PRIMARY_ID_NUMBER].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.LORVALIN_TERMS_CODE].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.LORVALIN_TERMS_VERSION].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.LORVALIN_TERMS_ACCEPTED].SetRequiredState(CreditAppUtil.REQUIRED);
			creditAppFields[CreditAppFieldId.LORVALIN_SIGNATURE].SetRequiredState(CreditAppUtil.REQUIRED);
		}

		/// <summary>
		/// Snapshots every field value first, before the credential check, then converts each value
		/// to a string on the client and submits it. It returns the client's processing result, or
		/// false when the credentials fail. Callers then read the outcome through
		/// GetCreditApplicationResult, IsAccepted or GetResultString.
		/// </summary>
		public bool Apply()
		{
			// The description returned by ToString is used both as the trace label and later as
			// the input to GetFailSSN.
			string text = this.ToString();
			Logger.Trace("Gathering application data for: " + text);
			object fieldValue = this._creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object fieldValue2 = this._creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
			object fieldValue3 = this._creditAppController.GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
			object fieldValue4 = this._creditAppController.GetFieldValue(CreditAppFieldId.SUFFIX);
			object fieldValue5 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object fieldValue6 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object fieldValue7 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object fieldValue8 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object fieldValue9 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			object fieldValue10 = this._creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object fieldValue11 = this._creditAppController.GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
			object fieldValue12 = this._creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
			object fieldValue13 = this._creditAppController.GetFieldValue(CreditAppFieldId.SSN);
			object fieldValue14 = this._creditAppController.GetFieldValue(CreditAppFieldId.DOB);
			object fieldValue15 = this._creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_NUMBER);
			object fieldValue16 = this._creditAppController.GetFieldValue(CreditAppFieldId.PRIMARY_ID_STATE);
			object fieldValue17 = this._creditAppController.GetFieldValue(CreditAppFieldId.LORVALIN_SIGNATURE);
			object fieldValue18 = this._creditAppController.GetFieldValue(CreditAppFieldId.YEARS_AT_ADDRESS);
			object fieldValue19 = this._creditAppController.GetFieldValue(CreditAppFieldId.PREVIOUS_ADDRESS_1);
			object fieldValue20 = this._creditAppController.GetFieldValue(CreditAppFieldId.PREVIOUS_ADDRESS_2);
			object fieldValue21 = this._creditAppController.GetFieldValue(CreditAppFieldId.PREVIOUS_CITY);
			object fieldValue22 = this._creditAppController.GetFieldValue(CreditAppFieldId.PREVIOUS_STATE);
			object fieldValue23 = this._creditAppController.GetFieldValue(CreditAppFieldId.PREVIOUS_ZIP);
			object fieldValue24 = this._creditAppController.GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_1);
			object fieldValue25 = this._creditAppController.GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_2);
			object fieldValue26 = this._creditAppController.GetFieldValue(CreditAppFieldId.MAILING_CITY);
			object fieldValue27 = this._creditAppController.GetFieldValue(CreditAppFieldId.MAILING_STATE);
			object fieldValue28 = this._creditAppController.GetFieldValue(CreditAppFieldId.MAILING_ZIP);
			object fieldValue29 = this._creditAppController.GetFieldValue(CreditAppFieldId.ANNUAL_GROSS_INCOME);
			object fieldValue30 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATUS);
			object fieldValue31 = this._creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_PAYMENT);
			object fieldValue32 = this._creditAppController.GetFieldValue(CreditAppFieldId.LORVALIN_TERMS_CODE);
			object fieldValue33 = this._creditAppController.GetFieldValue(CreditAppFieldId.LORVALIN_TERMS_VERSION);
			object fieldValue34 = this._creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);
			bool flag = false;
			Logger.Trace("Application data gathered");
			// _resultCode and _resultDetail are passed by ref so the helper can fill them.
			// GetResultString reports them when no submission result exists, which is how a
			// credential failure reaches the caller.
			if (CreditAppUtil.HasValidCredentials(ref this._resultCode, ref this._resultDetail))
			{
				Logger.Trace("Valid account credentials.");
				Logger.Trace("Preprating for application submission");
				// Each field follows the same rule: a null value becomes string.Empty, and
				// anything else is sent as its ToString() text.
				this._creditApp.FirstName = ((fieldValue != null) ? fieldValue.ToString() : string.Empty);
				this._creditApp.LastName = ((fieldValue2 != null) ? fieldValue2.ToString() : string.Empty);
				this._creditApp.MiddleInitial = ((fieldValue3 != null) ? fieldValue3.ToString() : string.Empty);
				this._creditApp.Suffix = ((fieldValue4 != null) ? fieldValue4.ToString() : string.Empty);
				this._creditApp.Address1 = ((fieldValue5 != null) ? fieldValue5.ToString() : string.Empty);
				this._creditApp.Address2 = ((fieldValue6 != null) ? fieldValue6.ToString() : string.Empty);
				this._creditApp.City = ((fieldValue7 != null) ? fieldValue7.ToString() : string.Empty);
				// State fields (resident, ID, previous and mailing) are passed through
				// USStates.StateAbbr, while every other address part is sent as stored.
				this._creditApp.State = ((fieldValue8 != null) ? USStates.StateAbbr(fieldValue8.ToString()) : string.Empty);
				this._creditApp.Zip = ((fieldValue9 != null) ? fieldValue9.ToString() : string.Empty);
				this._creditApp.Phone = ((fieldValue10 != null) ? fieldValue10.ToString() : string.Empty);
				this._creditApp.CompanyPhone = ((fieldValue11 != null) ? fieldValue11.ToString() : string.Empty);
				this._creditApp.Email = ((fieldValue12 != null) ? fieldValue12.ToString() : string.Empty);
				// When the FailTier1Training parameter is on, a stored SSN is replaced by the
				// value from GetFailSSN for this application type. A missing SSN still sends an
				// empty string in both modes.
				if (QuataTra.Parameters.FailTier1Training)
				{
					this._creditApp.SSNum = ((fieldValue13 != null) ? CreditAppUtil.GetFailSSN(this.ToString()) : string.Empty);
				}
				else
				{
					this._creditApp.SSNum = ((fieldValue13 != null) ? fieldValue13.ToString() : string.Empty);
				}
				// The stored DOB is unboxed directly, so it must be a DateTime or null; null sends
				// default(DateTime), and any other type throws InvalidCastException here.
				this._creditApp.DOB = ((fieldValue14 == null) ? default(DateTime) : ((DateTime)fieldValue14));
				this._creditApp.DLNum = ((fieldValue15 != null) ? fieldValue15.ToString() : string.Empty);
				this._creditApp.DLNumState = ((fieldValue16 != null) ? USStates.StateAbbr(fieldValue16.ToString()) : string.Empty);
				this._creditApp.SignatureFilename = ((fieldValue17 != null) ? fieldValue17.ToString() : string.Empty);
				this._creditApp.YearsAtAddress = ((fieldValue18 != null) ? fieldValue18.ToString() : string.Empty);
				this._creditApp.PrevAddress1 = ((fieldValue19 != null) ? fieldValue19.ToString() : string.Empty);
				this._creditApp.PrevAddress2 = ((fieldValue20 != null) ? fieldValue20.ToString() : string.Empty);
				this._creditApp.PrevCity = ((fieldValue21 != null) ? fieldValue21.ToString() : string.Empty);
				this._creditApp.PrevState = ((fieldValue22 != null) ? USStates.StateAbbr(fieldValue22.ToString()) : string.Empty);
				this._creditApp.PrevZip = ((fieldValue23 != null) ? fieldValue23.ToString() : string.Empty);
				this._creditApp.MailAddress1 = ((fieldValue24 != null) ? fieldValue24.ToString() : string.Empty);
				this._creditApp.MailAddress2 = ((fieldValue25 != null) ? fieldValue25.ToString() : string.Empty);
				this._creditApp.MailCity = ((fieldValue26 != null) ? fieldValue26.ToString() : string.Empty);
				this._creditApp.MailState = ((fieldValue27 != null) ? USStates.StateAbbr(fieldValue27.ToString()) : string.Empty);
				this._creditApp.MailZip = ((fieldValue28 != null) ? fieldValue28.ToString() : string.Empty);
				this._creditApp.YearlyIncome = ((fieldValue29 != null) ? fieldValue29.ToString() : string.Empty);
				// Maps the three-way status down to two codes: OWN gives "O", and both RENT and
				// OTHER give "R". Only a missing value gives "X". The value is unboxed, so it must
				// be a ResidenceStatus.
				if (fieldValue30 != null)
				{
					if ((ResidenceStatus)fieldValue30 == ResidenceStatus.OWN)
					{
						this._creditApp.RentOrOwn = "O";
					}
					else
					{
						this._creditApp.RentOrOwn = "R";
					}
				}
				else
				{
					this._creditApp.RentOrOwn = "X";
				}
				// The housing cost is sent only while MONTHLY_PAYMENT is marked REQUIRED, as
				// ApplyCreditAppFieldRequirements sets it; if other code relaxes that state, an
				// empty string is sent even when a value is stored.
				if (this._creditAppController.GetField(CreditAppFieldId.MONTHLY_PAYMENT).RequiredState != CreditAppUtil.REQUIRED)
				{
					this._creditApp.MonthlyHousingCost = string.Empty;
				}
				else
				{
					this._creditApp.MonthlyHousingCost = ((fieldValue31 != null) ? fieldValue31.ToString() : string.Empty);
				}
				this._creditApp.PaperAppFormCode = ((fieldValue32 != null) ? fieldValue32.ToString() : string.Empty);
				this._creditApp.CreditAppVersion = ((fieldValue33 != null) ? fieldValue33.ToString() : string.Empty);
				this._creditApp.SalesRep = ((fieldValue34 != null) ? fieldValue34.ToString() : string.Empty);
				this._creditApp.CreditFacilityAnalytics = this._creditAppController.GetAnalyticsFlag();
				Logger.Trace("Application is submission ready");
				Logger.Trace("Attemping to processs application");
				// The boolean outcome is returned to the caller, while the detailed response stays
				// in the client's Result for the other methods to read.
				flag = this._creditApp.ProcessCreditApplication();
				this._error = this._creditApp.LastError;
			}
			else
			{
				// On this path _error is left unchanged and no Result is produced, so IsAccepted
				// reports Null and GetResultString falls back to the credential result fields.
				Logger.Error("Invalid account credentials. Unable to apply for application");
			}
			return flag;
		}

		public string GetLastError()
		{
			return this.LastError;
		}

		/// <summary>
		/// Returns null before Apply has submitted, and when no response was stored.
		/// </summary>
		public SecurePostResult GetCreditApplicationResult()
		{
			SecurePostResult result = null;
			if (this._creditApp != null)
			{
				result = this._creditApp.Result;
			}
			return result;
		}

		public CreditAppTier GetCreditAppTier()
		{
			return TIER;
		}

		public override string ToString()
		{
			// This description also serves as the log label in Apply and as the input to
			// GetFailSSN, so changing the "LORVALIN" key affects both.
			return CreditAppTypes.CreditAppDescriptions["LORVALIN"];
		}

		/// <summary>
		/// Called with a submission result whose CARDNUMBER entry is copied into a new
		/// stored-profile request along with the applicant's name, address, phone and email. The
		/// TOKEN field is written only when ProcessAdd returns true and the profile result is
		/// accepted, so a failed add leaves any earlier token in place. GetResultString then
		/// switches from printing the full card number to TOKEN plus its last four digits.
		/// </summary>
		public void Tokenize(SecurePostResult result)
		{
			object fieldValue = this._creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object fieldValue2 = this._creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
			object fieldValue3 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object fieldValue4 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object fieldValue5 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object fieldValue6 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object fieldValue7 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			object fieldValue8 = this._creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object fieldValue9 = this._creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
			string text = (fieldValue != null) ? fieldValue.ToString() : string.Empty;
			string text2 = (fieldValue2 != null) ? fieldValue2.ToString() : string.Empty;
			string text3 = (fieldValue3 != null) ? fieldValue3.ToString() : string.Empty;
			string text4 = (fieldValue4 != null) ? fieldValue4.ToString() : string.Empty;
			string text5 = (fieldValue5 != null) ? fieldValue5.ToString() : string.Empty;
			string text6 = (fieldValue6 != null) ? fieldValue6.ToString() : string.Empty;
			string text7 = (fieldValue7 != null) ? fieldValue7.ToString() : string.Empty;
			string text8 = (fieldValue8 != null) ? fieldValue8.ToString() : string.Empty;
			string text9 = (fieldValue9 != null) ? fieldValue9.ToString() : string.Empty;
			// A separate client is created for each call, from the same global parameters the
			// constructor uses for the application client.
			SecurePostStoredProfile securePostStoredProfile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
			securePostStoredProfile.AccountType = "1";
			// If the last name is null, concatenating null adds nothing, so the name becomes the
			// first name followed by a trailing space, for example "Ann ".
			securePostStoredProfile.CCName = text + " " + ((fieldValue2 != null) ? fieldValue2.ToString() : null);
			securePostStoredProfile.CCNumber = result["CARDNUMBER"];
			// The expiry and type codes are fixed literals here, not values taken from the result
			// or the applicant.
			securePostStoredProfile.ExpMonth = "12";
			securePostStoredProfile.ExpYear = "2049";
			securePostStoredProfile.BillAddr1 = text3;
			securePostStoredProfile.BillAddr2 = text4;
			securePostStoredProfile.BillCity = text5;
			// Unlike Apply, the resident state is sent exactly as stored, without StateAbbr.
			securePostStoredProfile.BillState = text6;
			securePostStoredProfile.BillZip = text7;
			securePostStoredProfile.Email = text9;
			securePostStoredProfile.Phone = text8;
			securePostStoredProfile.ProfileActionType = "3";
			if (securePostStoredProfile.ProcessAdd() && securePostStoredProfile.Result.Accepted)
			{
				this._creditAppController.SetField(CreditAppFieldId.TOKEN, securePostStoredProfile.Result["USERPROFILEID"], true);
			}
		}

		/// <summary>
		/// Builds newline-separated KEY=value lines in one of three forms: the credential result
		/// fields when there is no submission result, a fixed DECLINE when the terms were refused,
		/// or the full outcome otherwise. A submitted, accepted application with a token produces
		/// RESULT, DETAIL, TRANSACTIONID, ORDERID, CONFIRMATIONNUMBER, TOKEN, LAST4DIGITS, an
		/// optional CREDITLIMIT and the contact lines.
		/// </summary>
		public string GetResultString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			SecurePostResult creditApplicationResult = this.GetCreditApplicationResult();
			// The terms branch fires only when LORVALIN_TERMS_ACCEPTED holds a bool false. Null or
			// a non-bool value is treated as accepted and falls through to the full report. The
			// check is reached only when a submission result exists.
			object fieldValue = this._creditAppController.GetFieldValue(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED);
			if (creditApplicationResult == null)
			{
				stringBuilder.Append("RESULT=").AppendLine(this._resultCode);
				stringBuilder.Append("DETAIL=").AppendLine(this._resultDetail);
			}
			else if (fieldValue != null && fieldValue is bool && !(bool)fieldValue)
			{
				stringBuilder.Append("RESULT=").AppendLine("DECLINE");
				stringBuilder.Append("DETAIL=").AppendLine("Consumer did not accept the application terms and agreements");
			}
			else
			{
				object fieldValue2 = this._creditAppController.GetFieldValue(CreditAppFieldId.TOKEN);
				object fieldValue3 = this._creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
				object fieldValue4 = this._creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
				object fieldValue5 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
				object fieldValue6 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
				object fieldValue7 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
				object fieldValue8 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
				object fieldValue9 = this._creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
				object fieldValue10 = this._creditAppController.GetFieldValue(CreditAppFieldId.HOME_PHONE);
				object fieldValue11 = this._creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
				string text = (fieldValue3 != null) ? fieldValue3.ToString() : string.Empty;
				string text2 = (fieldValue4 != null) ? fieldValue4.ToString() : string.Empty;
				string text3 = (fieldValue5 != null) ? fieldValue5.ToString() : string.Empty;
				string text4 = (fieldValue6 != null) ? fieldValue6.ToString() : string.Empty;
				string text5 = (fieldValue7 != null) ? fieldValue7.ToString() : string.Empty;
				string text6 = (fieldValue8 != null) ? fieldValue8.ToString() : string.Empty;
				string text7 = (fieldValue9 != null) ? fieldValue9.ToString() : string.Empty;
				string text8 = (fieldValue10 != null) ? fieldValue10.ToString() : string.Empty;
				string text9 = (fieldValue11 != null) ? fieldValue11.ToString() : string.Empty;
				stringBuilder.Append("RESULT=").AppendLine(creditApplicationResult.Accepted ? "ACCEPTED" : "DECLINED");
				stringBuilder.Append("DETAIL=").AppendLine(creditApplicationResult.AuthCode);
				stringBuilder.Append("TRANSACTIONID=").AppendLine(creditApplicationResult.TransactionID);
				stringBuilder.Append("ORDERID=").AppendLine(creditApplicationResult.OrderID);
				stringBuilder.Append("CONFIRMATIONNUMBER=").AppendLine(creditApplicationResult["CONFIRMATIONNUMBER"]);
				// A non-empty string TOKEN hides the card number and prints only TOKEN and the
				// last four digits. A non-string TOKEN prints the full CARDNUMBER instead. An
				// empty string TOKEN prints neither, because it passes the outer test but fails
				// the inner one.
				if (fieldValue2 != null && fieldValue2 is string)
				{
					string text10 = (string)fieldValue2;
					if (!string.IsNullOrEmpty(text10))
					{
						stringBuilder.Append("TOKEN=").AppendLine(text10);
						if (!string.IsNullOrEmpty(creditApplicationResult["CARDNUMBER"]))
						{
							string text11 = creditApplicationResult["CARDNUMBER"];
							// Keeps the last four characters, so "1234567890" becomes "7890"; a
							// value of four characters or fewer is printed whole.
							if (text11.Length > 4)
							{
								text11 = text11.Substring(text11.Length - 4);
							}
							stringBuilder.Append("LAST4DIGITS=").AppendLine(text11);
						}
					}
				}
				else if (!string.IsNullOrEmpty(creditApplicationResult["CARDNUMBER"]))
				{
					stringBuilder.Append("CARDNUMBER=").AppendLine(creditApplicationResult["CARDNUMBER"]);
				}
				// CREDITLIMIT is written only when the response carries a non-empty value; the
				// contact lines that follow are always written, with empty strings for missing
				// fields.
				if (!string.IsNullOrEmpty(creditApplicationResult["CREDITLIMIT"]))
				{
					stringBuilder.Append("CREDITLIMIT=").AppendLine(creditApplicationResult["CREDITLIMIT"]);
				}
				stringBuilder.Append("FIRSTNAME=").AppendLine(text);
				stringBuilder.Append("LASTNAME=").AppendLine(text2);
				stringBuilder.Append("ADDRESS1=").AppendLine(text3);
				stringBuilder.Append("ADDRESS2=").AppendLine(text4);
				stringBuilder.Append("CITY=").AppendLine(text5);
				stringBuilder.Append("STATE=").AppendLine(text6);
				stringBuilder.Append("ZIPCODE=").AppendLine(text7);
				stringBuilder.Append("PHONE=").AppendLine(text8);
				stringBuilder.Append("EMAIL=").AppendLine(text9);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Returns Null before any response exists, for example after a credential failure.
		/// Otherwise it returns True or False from Result.Accepted, and a referral counts as False
		/// here.
		/// </summary>
		public Tristate IsAccepted()
		{
			if (this._creditApp == null || this._creditApp.Result == null)
			{
				return Tristate.Null;
			}
			if (this._creditApp.Result.Accepted)
			{
				return Tristate.True;
			}
			return Tristate.False;
		}

		/// <summary>
		/// Returns LORVALIN-specific captions for the fields this form shows, with mailing,
		/// previous and resident address parts sharing the same caption. It falls back to
		/// CreditAppUtil.GetGeneralLabelText for every other id.
		/// </summary>
		public string GetLabelText(CreditAppFieldId id)
		{
			string result = string.Empty;
			switch (id)
			{
			case CreditAppFieldId.FIRST_NAME:
				result = "First";
				break;
			case CreditAppFieldId.MIDDLE_INITIAL:
				result = "M.I.";
				break;
			case CreditAppFieldId.LAST_NAME:
				result = "Last";
				break;
			case CreditAppFieldId.SUFFIX:
				result = "Suffix";
				break;
			case CreditAppFieldId.DOB:
				result = "Date of Birth";
				break;
			case CreditAppFieldId.SSN:
				result = "SSN";
				break;
			default:
				switch (id)
				{
				case CreditAppFieldId.BUSINESS_PHONE:
					result = "Business Phone";
					break;
				case CreditAppFieldId.HOME_PHONE:
					result = "Home Phone";
					break;
				default:
					switch (id)
					{
					case CreditAppFieldId.EMAIL:
					case CreditAppFieldId.CO_EMAIL:
						result = "Email";
						break;
					case CreditAppFieldId.ANNUAL_GROSS_INCOME:
						result = "ANNUAL Gross Income";
						break;
					case CreditAppFieldId.MONTHLY_PAYMENT:
						result = "MONTHLY Payment for Rent/Other";
						break;
					case CreditAppFieldId.LORVALIN_TERMS_CODE:
						result = "LORVALIN Terms Code";
						break;
					case CreditAppFieldId.LORVALIN_TERMS_VERSION:
						result = "LORVALIN Terms Version";
						break;
					case CreditAppFieldId.LORVALIN_TERMS_ACCEPTED:
						result = "LORVALIN Terms Accepted";
						break;
					case CreditAppFieldId.LORVALIN_SIGNATURE:
						result = "Signature";
						break;
					case CreditAppFieldId.ASSOCIATE_ID:
						result = "Associate ID Number";
						break;
					default:
						switch (id)
						{
						case CreditAppFieldId.RESIDENT_ADDRESS_1:
						case CreditAppFieldId.MAILING_ADDRESS_1:
						case CreditAppFieldId.PREVIOUS_ADDRESS_1:
							result = "Address";
							break;
						case CreditAppFieldId.RESIDENT_ADDRESS_2:
						case CreditAppFieldId.MAILING_ADDRESS_2:
						case CreditAppFieldId.PREVIOUS_ADDRESS_2:
							result = "Apt/Suite #";
							break;
						case CreditAppFieldId.RESIDENT_CITY:
						case CreditAppFieldId.MAILING_CITY:
						case CreditAppFieldId.PREVIOUS_CITY:
							result = "City";
							break;
						case CreditAppFieldId.RESIDENT_STATE:
						case CreditAppFieldId.MAILING_STATE:
						case CreditAppFieldId.PREVIOUS_STATE:
						case CreditAppFieldId.PRIMARY_ID_STATE:
							result = "State";
							break;
						case CreditAppFieldId.RESIDENT_ZIP:
						case CreditAppFieldId.MAILING_ZIP:
						case CreditAppFieldId.PREVIOUS_ZIP:
							result = "Zip";
							break;
						default:
							// Three ids get their own captions in this final default branch; every
							// id not matched anywhere above goes to the general helper.
							if (id != CreditAppFieldId.YEARS_AT_ADDRESS)
							{
								if (id != CreditAppFieldId.RESIDENT_STATUS)
								{
									if (id != CreditAppFieldId.PRIMARY_ID_NUMBER)
									{
										result = CreditAppUtil.GetGeneralLabelText(id);
									}
									else
									{
										result = "DL Number";
									}
								}
								else
								{
									result = "Residence Status";
								}
							}
							else
							{
								result = "Years at Address";
							}
							break;
						}
						break;
					}
					break;
				}
				break;
			}
			return result;
		}

		public SecurePostCreditApp GetCreditAppDetails()
		{
			return this._creditApp;
		}

		/// <summary>
		/// Returns null when there is no client; otherwise it delegates to the client's
		/// ToSecondaryAppParams.
		/// </summary>
		public string GetSecondaryAppParams()
		{
			string result = null;
			if (this._creditApp != null)
			{
				result = this._creditApp.ToSecondaryAppParams();
			}
			return result;
		}

		/// <summary>
		/// True only for a response that is neither accepted nor a referral. With no response, or
		/// with a referral, it returns false, which is different from IsAccepted, where a referral
		/// reads as False.
		/// </summary>
		public bool DidAppDecline()
		{
			bool result = false;
			if (this._creditApp != null && this._creditApp.Result != null && !this._creditApp.Result.Accepted && !this._creditApp.Result.Referral)
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// HOME_PHONE is the field this application treats as locked once the phone is verified,
		/// matching the field that Parse fills from "phone" and "homephone".
		/// </summary>
		public CreditAppFieldId GetPhoneVerifiedLockedField()
		{
			return CreditAppFieldId.HOME_PHONE;
		}

		public bool IsPaperless()
		{
			return this.IS_PAPERLESS;
		}

		/// <summary>
		/// A new list is built on each call, so callers may change it without affecting later
		/// calls.
		/// </summary>
		public List<CreditAppFieldId> GetPromptableFields()
		{
			return new List<CreditAppFieldId>
			{
				CreditAppFieldId.RESIDENT_STATUS,
				CreditAppFieldId.SSN,
				CreditAppFieldId.ANNUAL_GROSS_INCOME,
				CreditAppFieldId.HOME_PHONE,
				CreditAppFieldId.MONTHLY_PAYMENT,
				CreditAppFieldId.YEARS_AT_ADDRESS,
				CreditAppFieldId.DOB
			};
		}

		/// <summary>
		/// Shared by every instance and returned by GetCreditAppTier.
		/// </summary>
		public static readonly CreditAppTier TIER = CreditAppTier.ONE;

		private CreditApplicationController _creditAppController;

		/// <summary>
		/// Created in the constructor and reused for each Apply call, so its Result and LastError
		/// reflect only the most recent submission.
		/// </summary>
		private SecurePostLORVALINCreditApp _creditApp;

		private string _error;

		/// <summary>
		/// Filled by CreditAppUtil.HasValidCredentials in Apply and reported by GetResultString
		/// only when no submission result exists.
		/// </summary>
		private string _resultCode;

		private string _resultDetail;

		/// <summary>
		/// Readonly and initialised to true, so IsPaperless returns true for every instance.
		/// </summary>
		private readonly bool IS_PAPERLESS = true;
	}
}
