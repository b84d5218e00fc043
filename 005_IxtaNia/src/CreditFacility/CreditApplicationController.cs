using System;
using System.Linq;
using IxtaNia.Ralnetra;
using IxtaNia.QUASADEX;
using IxtaNia.CreditFacility.CreditApplicationFields;
using IxtaNia.CreditFacility.CreditApplications;
using System.Collections.Generic;
using IxtaNia.Cydetec;
using System.Text;
using IxtaNia.Genesis;
using IxtaNia.JsonApi.Response;

namespace IxtaNia.CreditFacility
{
	/// <summary>
	/// Controller for all the credit applications available
	/// </summary>
	internal class CreditApplicationController
	{
		/*
		 * Events
		*/

		/// <summary>
		/// Event for when the values of the people on the SPouseNameCredditAppField change.
		/// Used to either show or hide certain credit app field controls in the FENVETOCreditAppView and SynchronyCreditAppView
		/// </summary>
		public event EventHandler CoApplicantFieldChange;

		/// <summary>
		/// Event for when the value of the field MARRIED changes. 
		/// Used to either show or hide certain credit app field controls in the FENVETOCreditAppView
		/// </summary>
		public event EventHandler MarriedFieldChange;

		/// <summary>
		/// Event for when the fields data has been updated (cleared, added, etc...)
		/// Used to either show or hide certain validations based on if the credit app fields have values
		/// </summary>
		public event EventHandler DataUpdated;

		private Dictionary<CreditAppFieldId, CreditAppField> _creditAppFields;
		private Stack<ICreditApplication> _creditApplications;
		private List<ICreditApplication> _creditApplicationsApplied;
		private SecurePostQuickScreen _quickScreenApp;
		private Dictionary<string, CreditAppResult> _creditAppResults;
		private string[] _creditAppTypes;
		private int _originalPrevAddressRequirement = CreditAppUtil.NOT_REQUESTED;
		private string _initParams;

		private string _lastQuasadexStateCode;
		private string _quasadexTermsText;
		private string _quasadexTermsHtml;
		private string _quasadexStateCode;

		private bool _lastSynchronyCoAppStatus;
		private bool _lastFenvetoMarriedStatus;
		private string _lastFenvetoStateCode;
		internal bool _synchronyCoAppPrompted;

		#region Public Definitions and Properties

		/// <summary>
		/// Represents the current state of the CreditApplicationController.
		/// 
		/// READY - the CreditApplicationController is ready to apply for the next application
		/// PRE_APPROVED - the CreditApplicationController has applied for an application and the application determined that the customer is eligible for a pre-approval offer
		/// REFERRED - the application was referred; currently not entered by the controller
		/// PENDING - the CreditApplicationController has applied for an application and the application is pending approval. An additional step needs to be performed before a customer can be verified.
		/// RESULTS - the CreditApplicationController has applied for an application and the application results are available to be shown to the customer
		/// SETUP - the CreditApplicationController has not applied for or retrieved any application data. Starting state where terms are to be shown
		/// OFFERS - the CreditApplicationController is to read and display any offers available for the last credit application applied for.
		/// </summary>
		public enum ControllerState
		{
			/// <summary>
			/// The named states; the summary above explains each one.
			/// </summary>
			READY,
			PRE_APPROVED,
			REFERRED,
			PENDING,
			RESULTS,
			SETUP,
			OFFERS
		}

		/// <summary>
		/// Returns the SecurePostResult of the last credit application applied.
		/// </summary>
		public SecurePostResult LastApplicationResult { get; private set; }

		/// <summary>
		/// Returns the name of the last credit application applied.
		/// </summary>
		public string LastApplicationApplied { get; private set; }

		/// <summary>
		/// Returns a special string representing the result of the last credit application applied. Used to provide legacy support in Vagrant
		/// </summary>
		public string LastApplicationResultString { get; private set; }

		/// <summary>
		/// Returns whether or not the application was accepted, declined, or referred
		/// </summary>
		public Tristate LastAppAccepted { get; private set; }

		/// <summary>
		/// The current state of the CreditApplicationController. 
		/// </summary>
		public ControllerState CurrentState { get; private set; }

		/// <summary>
		/// Returns the abbreviated name of the next software application to apply for. Is NULL if no appliactions remain.
		/// </summary>
		public string NextApplication
		{
			// This is the ToString of the top app, or null when the stack is empty; it is not
			// removed from the stack.
			get
			{
				string app = null;
				if (_creditApplications != null && _creditApplications.Count > 0)
					app = _creditApplications.Peek().ToString();
				return app;
			}
		}

		/// <summary>
		/// Returns the CreditAppTier for the next application to be processed. If NextApplication is NULL, this will return a tier of ONE (same as the default value)
		/// </summary>
		public CreditAppTier NextApplicationTier
		{
			get
			{
				// ONE is returned whenever no app is queued.
				CreditAppTier tier = CreditAppTier.ONE;
				if (NextApplication != null)
					tier = _creditApplications.Peek().GetCreditAppTier();
				return tier;
			}
		}

		/// <summary>
		/// Returns the additional credit app information for the last app applied. Will return NULL if no application has been applied for.
		/// </summary>
		public SecurePostCreditApp LastCreditAppDetails { get; private set; }

		/// <summary>
		/// Returns any additional parameters to be used when processing the next application.
		/// </summary>
		public string SecondaryAppParams { get; private set; }

		/// <summary>
		/// Returns whether or not the prey visioulsy entered data was cleared
		/// </summary>
		public bool PreviousDataCleared { get; private set; }

		/// <summary>
		/// Returns the last transaction Id from the LastApplicationResult. Will return NULL if no application has been applied for.
		/// </summary>
		public string PreviousTransId { get; private set; }

		/// <summary>
		/// The ID of the most recently attempted ApplyWithJson request. If
		/// there is more than one request in flight, this will only be the
		/// most recent so far.
		/// </summary>
		public String FenvetoAppRequestId { get; set; }

		/// <summary>
		/// Returns the field for the next application to lock the mobile phone fields based on. If there are no more credit applications, this will return a value of MOBILE_PHONE
		/// </summary>
		public CreditAppFieldId PhoneVerifiedLockedField
		{
			get
			{
				// With no app queued, the mobile phone field is locked.
				CreditAppFieldId lockedField = CreditAppFieldId.MOBILE_PHONE;
				if(_creditApplications.Count > 0)
				{
					lockedField = _creditApplications.Peek().GetPhoneVerifiedLockedField();
				}
				return lockedField;
			}
		}

		/// <summary>
		/// True if the consumer's mobile phone was verified, false if not
		/// </summary>
		public bool PhoneVerified { get; set; }

		/// <summary>
		/// True if the consumer's email was confirmed, false if not
		/// </summary>
		public bool EmailConfirmed { get; set; }

		/// <summary>
		/// How the applicant chose to receive the application terms (e.g. "Email", "Print"); null
		/// until a terms panel records it.
		/// </summary>
		public string TermsDelivery { get; set; }

		/// <summary>
		/// True if the application was skipped by the cashier. The next stage of the flow has not been processed yet.
		/// </summary>
		public bool Skipped { get; set; }

		/// <summary>
		/// We may simulate a pre-approval of another application type AFTER
		/// applying for the intended credit app. This keeps track of the
		/// other controller used to apply for the pre-approval.
		/// </summary>
		public CreditApplicationController PreApprovalController { get; private set; }

		#endregion

		/// <summary>
		/// Passing setup true skips queueing apps and pre-fills fields from initParams instead.
		/// Apps are queued later through ContinueFromSetup.
		/// </summary>
		public CreditApplicationController(string[] creditAppTypes, string initParams, bool setup = false)
		{
			_creditAppFields = new Dictionary<CreditAppFieldId, CreditAppField>();
			_creditApplications = new Stack<ICreditApplication>();
			_creditApplicationsApplied = new List<ICreditApplication>();
			_creditAppResults = new Dictionary<string, CreditAppResult>();

			CurrentState = ControllerState.READY;

			_creditAppTypes = creditAppTypes;

			LastApplicationApplied = String.Empty;
			_initParams = initParams;
			// Fields must exist before apps are queued, because each app's Parse and the READY
			// preparation set requirements on them.
			InitializeFields();
			if (!setup)
				InitializeCreditApplications(creditAppTypes);
			else
				ChangeState(ControllerState.SETUP);
		}

		/// <summary>
		/// Resets the credit application to their default values. Used in the event of a restart
		/// </summary>
		public void ResetCreditApplications()
		{
			// The stack is not cleared, so apps still queued from the previous run stay underneath
			// the new ones.
			_initParams = null;
			InitializeCreditApplications(_creditAppTypes);
		}

		/// <summary>
		/// Resets the credit applications to a single selected application 
		/// </summary>
		/// <param name="creditApp"></param>
		public void ResetSelectedCreditApplication(string creditApp)
		{
			// Clearing _initParams means the selected app is constructed and parsed with null
			// params.
			LastApplicationApplied = null;
			_initParams = null;
			InitializeCreditApplications(new string[] { creditApp });
		}

		/// <summary>
		/// Initializes the credit application fields. This in effect is a list of available fields.
		/// </summary>
		private void InitializeFields()
		{
			if (_creditAppFields != null)
			{
				Logger.Log("Initializing credit application fields");
				// CustomerIdentificationContainer fields
				_creditAppFields.Add(CreditAppFieldId.FIRST_NAME, new FirstNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.LAST_NAME, new LastNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.MIDDLE_INITIAL, new MiddleInitialCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.SUFFIX, new SuffixCreditAppName());
				_creditAppFields.Add(CreditAppFieldId.HOME_PHONE, new HomePhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.MOBILE_PHONE, new CellPhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.BUSINESS_PHONE, new BusinessPhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.PRIMARY_PHONE, new PrimaryPhoneCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.SECONDARY_PHONE, new SecondaryPhoneCreditAppField());
				// The secondary phone owner field is used by Callaria.
				_creditAppFields.Add(CreditAppFieldId.SECONDARY_PHONE_OWNER, new SecondaryPhoneOwnerCreditAppField()); // For Callaria
				_creditAppFields.Add(CreditAppFieldId.EMAIL, new EmailCreditAppField());

				// CoApplicantIdentificationContainer fields
				_creditAppFields.Add(CreditAppFieldId.CO_FIRST_NAME, new FirstNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_LAST_NAME, new LastNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_MIDDLE_INITIAL, new MiddleInitialCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_SUFFIX, new SuffixCreditAppName());
				_creditAppFields.Add(CreditAppFieldId.CO_HOME_PHONE, new HomePhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_MOBILE_PHONE, new CellPhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_BUSINESS_PHONE, new BusinessPhoneCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_PRIMARY_PHONE, new PrimaryPhoneCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_SECONDARY_PHONE, new PrimaryPhoneCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_SECONDARY_PHONE_OWNER, new SecondaryPhoneOwnerCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_EMAIL, new EmailCreditAppField());

				// AddressContainer fields - customer physical address
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.RESIDENT_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.RESIDENT_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_CITY, new CityCreditAppField(CreditAppFieldId.RESIDENT_CITY));
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_STATE, new StateCreditAppField(CreditAppFieldId.RESIDENT_STATE));
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_ZIP, new ZipCreditAppField(CreditAppFieldId.RESIDENT_ZIP));

				// AddressContainer fields - customer mailing address
				_creditAppFields.Add(CreditAppFieldId.MAILING_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.MAILING_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.MAILING_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.MAILING_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.MAILING_CITY, new CityCreditAppField(CreditAppFieldId.MAILING_CITY));
				_creditAppFields.Add(CreditAppFieldId.MAILING_STATE, new StateCreditAppField(CreditAppFieldId.MAILING_STATE));
				_creditAppFields.Add(CreditAppFieldId.MAILING_ZIP, new ZipCreditAppField(CreditAppFieldId.MAILING_ZIP));

				// AddressContainer fields - customer address status
				_creditAppFields.Add(CreditAppFieldId.RESIDENT_STATUS, new ResidenceStatusCreditAppField());

				// AddressContainer fields - mortgage payment info
				_creditAppFields.Add(CreditAppFieldId.MONTHLY_PAYMENT, new MonthlyPaymentCreditAppField(true));

				// AddressContainer fields - time at residence
				_creditAppFields.Add(CreditAppFieldId.YEARS_AT_ADDRESS, new YearsAtResidenceCreditAppField(true));

				// AddressContainer fields - previous address
				_creditAppFields.Add(CreditAppFieldId.PREVIOUS_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.PREVIOUS_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.PREVIOUS_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.PREVIOUS_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.PREVIOUS_CITY, new CityCreditAppField(CreditAppFieldId.PREVIOUS_CITY));
				_creditAppFields.Add(CreditAppFieldId.PREVIOUS_STATE, new StateCreditAppField(CreditAppFieldId.PREVIOUS_STATE));
				_creditAppFields.Add(CreditAppFieldId.PREVIOUS_ZIP, new ZipCreditAppField(CreditAppFieldId.PREVIOUS_ZIP));

				// AddressContainer fields - spouse info
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.SPOUSE_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.SPOUSE_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_CITY, new CityCreditAppField(CreditAppFieldId.SPOUSE_CITY));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_STATE, new StateCreditAppField(CreditAppFieldId.SPOUSE_STATE));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_ZIP, new ZipCreditAppField(CreditAppFieldId.SPOUSE_ZIP));

				// CoAppAddressContainer fields - customer physical address
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.RESIDENT_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.RESIDENT_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_CITY, new CityCreditAppField(CreditAppFieldId.RESIDENT_CITY));
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_STATE, new StateCreditAppField(CreditAppFieldId.RESIDENT_STATE));
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_ZIP, new ZipCreditAppField(CreditAppFieldId.RESIDENT_ZIP));

				// CoAppAddressContainer fields - customer mailing address
				_creditAppFields.Add(CreditAppFieldId.CO_MAILING_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.MAILING_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.CO_MAILING_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.MAILING_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.CO_MAILING_CITY, new CityCreditAppField(CreditAppFieldId.MAILING_CITY));
				_creditAppFields.Add(CreditAppFieldId.CO_MAILING_STATE, new StateCreditAppField(CreditAppFieldId.MAILING_STATE));
				_creditAppFields.Add(CreditAppFieldId.CO_MAILING_ZIP, new ZipCreditAppField(CreditAppFieldId.MAILING_ZIP));

				// CoAppAddressContainer fields - customer address status
				_creditAppFields.Add(CreditAppFieldId.CO_RESIDENT_STATUS, new ResidenceStatusCreditAppField());

				// CoAppAddressContainer fields - mortgage payment info
				_creditAppFields.Add(CreditAppFieldId.CO_MONTHLY_PAYMENT, new MonthlyPaymentCreditAppField(true));

				// CoAppAddressContainer fields - time at residence
				_creditAppFields.Add(CreditAppFieldId.CO_YEARS_AT_ADDRESS, new YearsAtResidenceCreditAppField(true));

				// CoAppAddressContainer fields - previous address
				_creditAppFields.Add(CreditAppFieldId.CO_PREVIOUS_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.PREVIOUS_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.CO_PREVIOUS_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.PREVIOUS_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.CO_PREVIOUS_CITY, new CityCreditAppField(CreditAppFieldId.PREVIOUS_CITY));
				_creditAppFields.Add(CreditAppFieldId.CO_PREVIOUS_STATE, new StateCreditAppField(CreditAppFieldId.PREVIOUS_STATE));
				_creditAppFields.Add(CreditAppFieldId.CO_PREVIOUS_ZIP, new ZipCreditAppField(CreditAppFieldId.PREVIOUS_ZIP));

				// CreditCardContainer fields - credit card info
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_NUMBER, new CCNumberCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_EXP_MONTH, new CCExpMonthCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_EXP_YEAR, new CCExpYearCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_SWIPE_DATA, new CCSwipeDataCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_READER_TYPE, new CCReaderTypeCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CREDIT_CARD_CVV, new CCCVVCreditAppField());

				// CreditCardContainer fields - billing address info
				_creditAppFields.Add(CreditAppFieldId.BILLING_ADDRESS_1, new Address1CreditAppField(CreditAppFieldId.BILLING_ADDRESS_1));
				_creditAppFields.Add(CreditAppFieldId.BILLING_ADDRESS_2, new Address2CreditAppField(CreditAppFieldId.BILLING_ADDRESS_2));
				_creditAppFields.Add(CreditAppFieldId.BILLING_CITY, new CityCreditAppField(CreditAppFieldId.BILLING_CITY));
				_creditAppFields.Add(CreditAppFieldId.BILLING_STATE, new StateCreditAppField(CreditAppFieldId.BILLING_STATE));
				_creditAppFields.Add(CreditAppFieldId.BILLING_ZIP, new ZipCreditAppField(CreditAppFieldId.BILLING_ZIP));

				// GovernmentIdContainer fields - customer DOB, SSN, and drivers licence
				_creditAppFields.Add(CreditAppFieldId.DOB, new DateOfBirthCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.SSN, new SSNCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.PRIMARY_ID_NUMBER, new DLNumberCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.PRIMARY_ID_STATE, new StateCreditAppField(CreditAppFieldId.PRIMARY_ID_STATE));
				_creditAppFields.Add(CreditAppFieldId.PRIMARY_ID_EXP, new ExpirationCreditAppField(CreditAppFieldId.PRIMARY_ID_EXP));
				_creditAppFields.Add(CreditAppFieldId.SECONDARY_ID, new SecondaryIdCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.ISSUER, new SecondaryIssuerCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.SECONDARY_EXP, new ExpirationCreditAppField(CreditAppFieldId.SECONDARY_EXP));
				// The primary id type field is used by Callaria.
				_creditAppFields.Add(CreditAppFieldId.PRIMARY_ID_TYPE, new PrimaryIdTypeCreditAppField()); // Callaria
			
				// CoAppGovernmentIdContainer fields - spouse DOB, SSN, and drivers licence
				_creditAppFields.Add(CreditAppFieldId.CO_DOB, new DateOfBirthCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_SSN, new SSNCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_PRIMARY_ID_NUMBER, new DLNumberCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_PRIMARY_ID_STATE, new StateCreditAppField(CreditAppFieldId.PRIMARY_ID_STATE));
				_creditAppFields.Add(CreditAppFieldId.CO_PRIMARY_ID_EXP, new ExpirationCreditAppField(CreditAppFieldId.PRIMARY_ID_EXP));
				_creditAppFields.Add(CreditAppFieldId.CO_SECONDARY_ID, new SecondaryIdCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_ISSUER, new SecondaryIssuerCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_SECONDARY_EXP, new ExpirationCreditAppField(CreditAppFieldId.SECONDARY_EXP));
				_creditAppFields.Add(CreditAppFieldId.CO_PRIMARY_ID_TYPE, new PrimaryIdTypeCreditAppField());

				// IncomeContainer fields - customer income info
				_creditAppFields.Add(CreditAppFieldId.MONTHLY_NET_INCOME, new MonthlyNetIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.MONTHLY_GROSS_INCOME, new MonthlyIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.ANNUAL_GROSS_INCOME, new AnnualGrossIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.ANNUAL_NET_SALARY, new AnnualSalaryCreditAppField(true));

				// IncomeContainer fields - spouse income info
				_creditAppFields.Add(CreditAppFieldId.CO_MONTHLY_NET_INCOME, new MonthlyNetIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_MONTHLY_GROSS_INCOME, new MonthlyIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_ANNUAL_GROSS_INCOME, new AnnualGrossIncomeCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_ANNUAL_NET_SALARY, new AnnualSalaryCreditAppField(true));

				// BankInfoContainer - bank account info
				_creditAppFields.Add(CreditAppFieldId.ROUTING_NUMBER, new RoutingNumberCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.ACCOUNT_NUMBER, new AccountNumberCreditAppField(true));

				// IncomeContainer - paycheck type fields
				_creditAppFields.Add(CreditAppFieldId.INCOME_SOURCE, new IncomeSourceCreditAppField(CreditAppFieldId.INCOME_SOURCE));
				_creditAppFields.Add(CreditAppFieldId.CO_INCOME_SOURCE, new IncomeSourceCreditAppField(CreditAppFieldId.CO_INCOME_SOURCE));
				_creditAppFields.Add(CreditAppFieldId.PAY_FREQUENCY, new PayPeriodCreditAppField(CreditAppFieldId.PAY_FREQUENCY));
				_creditAppFields.Add(CreditAppFieldId.CO_PAY_FREQUENCY, new PayPeriodCreditAppField(CreditAppFieldId.CO_PAY_FREQUENCY));
				_creditAppFields.Add(CreditAppFieldId.PAY_CHECK_AMOUNT, new PaycheckAmountCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.CO_PAY_CHECK_AMOUNT, new PaycheckAmountCreditAppField(true));
				_creditAppFields.Add(CreditAppFieldId.DIRECT_DEPOSIT, new CreditAppFieldBooleanField(CreditAppFieldId.DIRECT_DEPOSIT));
				_creditAppFields.Add(CreditAppFieldId.CO_DIRECT_DEPOSIT, new CreditAppFieldBooleanField(CreditAppFieldId.CO_DIRECT_DEPOSIT));

				// EmployerContainer fields
				_creditAppFields.Add(CreditAppFieldId.EMPLOYER_NAME, new EmployerCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.EMPLOYER_PHONE, new EmployerPhoneCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.EMPLOYER_PHONE_EXT, new EmployerPhoneExtensionCreditAppField());

				// CoEmployerContainer fields
				_creditAppFields.Add(CreditAppFieldId.CO_EMPLOYER_NAME, new EmployerCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_EMPLOYER_PHONE, new EmployerPhoneCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.CO_EMPLOYER_PHONE_EXT, new EmployerPhoneExtensionCreditAppField());

				// EmployerContainer fields - Callaria
				_creditAppFields.Add(CreditAppFieldId.HIRE_DATE, new DateCreditAppField(CreditAppFieldId.HIRE_DATE));
				_creditAppFields.Add(CreditAppFieldId.CO_HIRE_DATE, new DateCreditAppField(CreditAppFieldId.CO_HIRE_DATE));

				// AdditionalIncomeContainer fields - Callaria
				_creditAppFields.Add(CreditAppFieldId.LAST_PAYDAY, new DateCreditAppField(CreditAppFieldId.LAST_PAYDAY, true));
				_creditAppFields.Add(CreditAppFieldId.CO_LAST_PAYDAY, new DateCreditAppField(CreditAppFieldId.CO_LAST_PAYDAY, true));

				// AdditionalIncomeContainer fields - Callaria & Cydetec
				_creditAppFields.Add(CreditAppFieldId.NEXT_PAYDAY, new DateCreditAppField(CreditAppFieldId.NEXT_PAYDAY, true));
				_creditAppFields.Add(CreditAppFieldId.CO_NEXT_PAYDAY, new DateCreditAppField(CreditAppFieldId.CO_NEXT_PAYDAY, true));

				// AdditionalIncomeContainer fields - Cydetec
				_creditAppFields.Add(CreditAppFieldId.ESTIMATED_PURCHASE, new EstimatedRepairAmount());

				// SignatureContainer fields - LORVALIN
				_creditAppFields.Add(CreditAppFieldId.LORVALIN_SIGNATURE, new SignatureCreditAppField());

				// associate id - QUASADEX, Callaria
				_creditAppFields.Add(CreditAppFieldId.ASSOCIATE_ID, new AssociateIdCreditAppField());

				// LORVALINTermsContainer fields - LORVALIN
				_creditAppFields.Add(CreditAppFieldId.LORVALIN_TERMS_CODE, new LORVALINTermsCodeCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.LORVALIN_TERMS_VERSION, new LORVALINTermsVersionCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED));

				// QuickScreenApprovedContainer fields - LORVALIN
				_creditAppFields.Add(CreditAppFieldId.QUICK_SCREEN_APPROVED, new CreditAppFieldBooleanField(CreditAppFieldId.QUICK_SCREEN_APPROVED));

				// SynchronyTermsContainer fields - Synchrony
				_creditAppFields.Add(CreditAppFieldId.SYNCHRONY_TERMS_GIVEN, new CreditAppFieldBooleanField(CreditAppFieldId.SYNCHRONY_TERMS_GIVEN));
				_creditAppFields.Add(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED));

				// QUASADEX_TermsContainer fields - QUASADEX
				_creditAppFields.Add(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED));
				// AUTHORIZATION_ACCEPTED is handled by genericvalue setting

				// SpouseInfoContainer fields - FENVETO
				_creditAppFields.Add(CreditAppFieldId.MARRIED, new CreditAppFieldBooleanField(CreditAppFieldId.MARRIED));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_NAME, new SpouseNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_LIVE_IN, new CreditAppFieldBooleanField(CreditAppFieldId.SPOUSE_LIVE_IN));
				_creditAppFields.Add(CreditAppFieldId.SPOUSE_RESIDENT_STATUS, new ResidenceStatusCreditAppField());

				// AddtionalElectronicCommunicationContainer fields - FENVETO
				_creditAppFields.Add(CreditAppFieldId.ACCOUNT_TYPE, new AccountTypeCreditAppField());

				// FENVETOTermsContainer - FENVETO
				_creditAppFields.Add(CreditAppFieldId.FENVETO_TERMS_CODE, new FENVETOTermsCodeCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.FENVETO_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.FENVETO_TERMS_ACCEPTED));

				// GardaTro
				_creditAppFields.Add(CreditAppFieldId.EMAIL_FOR_ALL_COMMS, new CreditAppFieldBooleanField(CreditAppFieldId.EMAIL_FOR_ALL_COMMS));
				
				// method of payment field
				_creditAppFields.Add(CreditAppFieldId.METHOD_OF_PAYMENT, new MethodOfPaymentCreditAppField());

				_creditAppFields.Add(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED));

				// Comenity
				_creditAppFields.Add(CreditAppFieldId.COMENITY_PREQUAL_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.COMENITY_PREQUAL_ACCEPTED));
				_creditAppFields.Add(CreditAppFieldId.COMENITY_PREQUAL_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.COMENITY_PREQUAL_TERMS_ACCEPTED));
				_creditAppFields.Add(CreditAppFieldId.COMENITY_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.COMENITY_TERMS_ACCEPTED));
				_creditAppFields.Add(CreditAppFieldId.COMENITY_RUN_FULL_APP, new CreditAppFieldBooleanField(CreditAppFieldId.COMENITY_RUN_FULL_APP));

				_creditAppFields.Add(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED));
				// Sign X comes right after the Ralnetra terms field.
				_creditAppFields.Add(CreditAppFieldId.SIGN_X, new SignXCreditAppField());

				// tokenization fields
				_creditAppFields.Add(CreditAppFieldId.TOKENIZATION, new CreditAppFieldBooleanField(CreditAppFieldId.TOKENIZATION));
				_creditAppFields.Add(CreditAppFieldId.TOKEN, new TokenCreditAppField());

				// co-applicant checkbox
				_creditAppFields.Add(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, new CreditAppFieldBooleanField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT));

				// mobile verification fields
				_creditAppFields.Add(CreditAppFieldId.MOBILE_VERIFIED, new CreditAppFieldBooleanField(CreditAppFieldId.MOBILE_VERIFIED));
				_creditAppFields.Add(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP, new DateCreditAppField(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP));

				// Cydetec
				_creditAppFields.Add(CreditAppFieldId.DEBUG_APPLICATION_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.DEBUG_APPLICATION_ACCEPTED));
				_creditAppFields.Add(CreditAppFieldId.REFERRED_ACCEPTED, new CreditAppFieldBooleanField(CreditAppFieldId.REFERRED_ACCEPTED));
				_creditAppFields.Add(CreditAppFieldId.REFERRED_CONTINUE, new CreditAppFieldBooleanField(CreditAppFieldId.REFERRED_CONTINUE));
				_creditAppFields.Add(CreditAppFieldId.REFERENCE_TYPE, new ReferenceTypeCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.REFERENCE_FIRST_NAME, new FirstNameCreditAppField());
				_creditAppFields.Add(CreditAppFieldId.REFERENCE_LAST_NAME, new LastNameCreditAppField());
				// Reference phone is built without the argument that the other home phone fields
				// pass.
				_creditAppFields.Add(CreditAppFieldId.REFERENCE_PHONE, new HomePhoneCreditAppField());
			}
		}

		/// <summary>
		/// Initializes the credit applications that need to be processed in this transaction. This will also set any default field requirements and values found in the data sent down.
		/// </summary>
		/// <param name="creditAppTypes">List of credit applications to initialize</param>
		private void InitializeCreditApplications(string[] creditAppTypes)
		{
			Logger.Log("Initializing credit applications");

			// The stack is filled in three groups, and each if/else-if chain pushes at most one
			// app per group. Since a Stack is last-in first-out, the last group pushed (LORVALIN, Callaria
			// or Synchrony) is applied first, then the QUASADEX/Cydetec/Genesis group, then the lease
			// group. For example, types containing LORVALIN, FTVA and ACMA are applied in the order
			// LORVALIN, Cydetec, Ralnetra.
			if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["ACMA"]) || creditAppTypes.Contains("ACMA") || creditAppTypes.Contains("Ralnetra"))
			{
				Logger.Log("Adding Ralnetra to credit applications list");
				RalnetraCreditApplication creditApp = new RalnetraCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["AMFF"]) || creditAppTypes.Contains("AMFF") || creditAppTypes.Contains("JalnoLio Finance"))
			{
				Logger.Log("Adding JalnoLio Finance to credit applications list");
				FENVETOCreditApplication creditApp = new FENVETOCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["EZPY"]) || creditAppTypes.Contains("EZPY") || creditAppTypes.Contains("GardaTro"))
			{
				// The GardaTro quickscreen variant is chosen only when the type list has 3 entries
				// with the first or second non-empty, or 2 entries with the first non-empty. This
				// means another type was passed alongside GardaTro. A single-entry list, or lists
				// whose leading entries are empty, get the full GardaTro app.
				if((creditAppTypes.Length == 3 && (!string.IsNullOrEmpty(creditAppTypes[0]) || !string.IsNullOrEmpty(creditAppTypes[1]))) || (creditAppTypes.Length == 2 && !string.IsNullOrEmpty(creditAppTypes[0])))
				{
					Logger.Log("Adding GardaTro Quickscreen to credit applications list");
					GardaTroQuickscreenCreditApplication creditApp = new GardaTroQuickscreenCreditApplication(this, _initParams);
					_creditApplications.Push(creditApp);
					creditApp.Parse(_initParams);
				}
				else
				{
					Logger.Log("Adding GardaTro to credit applications list");
					GardaTroCreditApplication creditApp = new GardaTroCreditApplication(this, _initParams);
					_creditApplications.Push(creditApp);
					creditApp.Parse(_initParams);
				}
			}
			else if(creditAppTypes.Contains(CreditAppUtil.GardaTroQuickscreen))
			{
				Logger.Log("Adding GardaTro Quickscreen to credit applications list (pre-approval)");
				GardaTroQuickscreenCreditApplication creditApp = new GardaTroQuickscreenCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}

			if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["CFSS"]) || creditAppTypes.Contains("CFSS") || creditAppTypes.Contains("QUASADEX"))
			{
				Logger.Log("Adding DigniFi to credit applications list");
				QUASADEXCreditApplication creditApp = new QUASADEXCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["FTVA"]) || creditAppTypes.Contains("FTVA") || creditAppTypes.Contains("Cydetec Retail Credit"))
			{
				Logger.Log("Adding Cydetec to credit applications list");
				CydetecCreditApplication creditApp = new CydetecCreditApplication(this);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["GNES"]) || creditAppTypes.Contains("GNES") || creditAppTypes.Contains("Genesis Credit"))
			{
				Logger.Log("Adding Genesis to credit applications list");
				GenesisCreditApplication creditApp = new GenesisCreditApplication(this);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}

			// If the DraviLio (external API) is active and set to JSON mode pull our credit app fields from it
			if (DraviLio.IsJson)
			{
				Logger.Log("Setting fields from Json API");
				DraviLio.Json.SetCreditAppFieldsFromJson(this);
			}

			if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["LORVALIN"]) || creditAppTypes.Contains("LORVALIN") || creditAppTypes.Contains("LORVALIN"))
			{
				Logger.Log("Adding LORVALIN to credit applications list");
				LORVALINCreditApplication creditApp = new LORVALINCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["SERV"]) || creditAppTypes.Contains("SERV") || creditAppTypes.Contains("Service Central"))
			{
				Logger.Log("Adding Big O Tires to credit applications list");
				CallariaCreditApplication creditApp = new CallariaCreditApplication(this, CreditAppTypes.CreditAppDescriptions["SERV"], _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["GDYR"]) || creditAppTypes.Contains("GDYR") || creditAppTypes.Contains("Goodyear"))
			{
				Logger.Log("Adding Goodyear to credit applications list");
				CallariaCreditApplication creditApp = new CallariaCreditApplication(this, CreditAppTypes.CreditAppDescriptions["GDYR"], _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains(CreditAppTypes.CreditAppDescriptions["GEMY"]) || creditAppTypes.Contains("GEMY") || creditAppTypes.Contains("NorleTra"))
			{
				Logger.Log("Adding Synchrony to credit applications list");
				SynchronyCreditApplication creditApp = new SynchronyCreditApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}
			else if(creditAppTypes.Contains("QuickScreen"))
			{
				Logger.Log("Adding Synchrony Quickscreen to credit applications list");
				SynchronyQuickScreenApplication creditApp = new SynchronyQuickScreenApplication(this, _initParams);
				_creditApplications.Push(creditApp);
				creditApp.Parse(_initParams);
			}

			// With nothing pushed, the state is left as it was. A controller built in setup mode
			// stays in SETUP, and one that applied its last app keeps its current state.
			if (_creditApplications.Count > 0)
				ChangeState(ControllerState.READY);
		}

		/// <summary>
		/// If the provided credit apps should be applied for, this will set the requirement values for specific fields.
		/// </summary>
		private void SetInitialRequirementsAndValues()
		{
			if(_creditAppFields != null && _creditApplications != null && _creditApplications.Count > 0)
			{
				// Each newly loaded app starts with the quick-screen-approved flag false. The
				// PRE_APPROVED path sets it back to true after this runs.
				SetField(CreditAppFieldId.QUICK_SCREEN_APPROVED, false, false);

				// Set the user defined fields to whether they are optional or not
				_creditAppFields[CreditAppFieldId.ASSOCIATE_ID].SetRequiredState(DalvoNo.Settings.RequireAssociateId ? CreditAppUtil.REQUIRED : CreditAppUtil.OPTIONAL);

				// Configure any specific fields for FENVETO
				if (CreditAppUtil.IsFenveto(NextApplication) && !PreviousDataCleared)
				{
					ConfigureFenvetoMarriedAndSpouse();
				}
			}
		}

		/// <summary>
		/// Returns the value of a credit app field by the provided field id.
		/// </summary>
		/// <param name="fieldId">The field id of the field to pull the value of</param>
		/// <returns>The value of the requested field is returned. Null is returned if it isn't found</returns>
		public object GetFieldValue(CreditAppFieldId fieldId)
		{
			object value = null;
			if(GetField(fieldId) != null)
			{
				value = GetField(fieldId).GetValue();
			}
			else
			{
				Logger.Trace("Value for " + fieldId.ToString() + " is null");
			}
			return value;
		}

		/// <summary>
		/// Returns a credit app field by the provided field id. If a credit app field with the provided id doesn't exist, null is returned.
		/// </summary>
		/// <param name="fieldId">The field id of the credit app field to return.</param>
		/// <returns>The credit app field will be returned if it exists, otherwise null will be returned.</returns>
		public CreditAppField GetField(CreditAppFieldId fieldId)
		{
			CreditAppField value = null;
			if (_creditAppFields != null && _creditAppFields.ContainsKey(fieldId))
			{
				// Callers receive a clone, so SetRequiredState or SetValue called on the returned
				// field does not change the stored field. Code in this class that must change
				// requirements indexes _creditAppFields directly.
				value = (CreditAppField)_creditAppFields[fieldId].Clone();
			}
			return value;
		}

		public Dictionary<CreditAppFieldId, CreditAppField> GetAllCreditAppFields()
		{
			// This copies the dictionary, but the values are the same field objects. Changes made
			// through them affect this controller, while adding or removing entries does not.
			return new Dictionary<CreditAppFieldId, CreditAppField>(_creditAppFields);
		}

		/// <summary>
		/// Attempts to set the value specified by the CreditAppFieldId provided. This will return an empty string if the field was able to be set to the value provided. Otherwise it will return the error message indicating what was wrong.
		/// </summary>
		/// <param name="fieldId">The CreditAppFieldId the value is being set for</param>
		/// <param name="value">The value being set</param>
		/// <param name="alertForDataUpdate">Sets whether or not to allow the encompasing screen to update its validations.</param>
		/// <returns></returns>
		public string SetField(CreditAppFieldId fieldId, object value, bool alertForDataUpdate = true)
		{
			string error = null;
			// The comparison is made on object references. A newly boxed number or bool never
			// equals the stored instance, so SetValue runs for every value-type input. Only
			// passing the very same reference skips it.
			if (_creditAppFields[fieldId].GetValue() != value)
			{
				error = _creditAppFields[fieldId].SetValue(value);
			}

			if(fieldId == CreditAppFieldId.YEARS_AT_ADDRESS && string.IsNullOrEmpty(error))
			{
				// This cast assumes the field stores a short; any other boxed type throws
				// InvalidCastException here. It is only reached when the set produced no error.
				short residentYears = (short)GetField(fieldId).GetValue();
				// The previous address becomes mandatory for LORVALIN at 0 or 1 years at the current
				// address, and for Cydetec below 3 years. For other apps, or above those
				// thresholds, every previous-address field is put back to the stored original
				// requirement, including the second address line.
				if ((CreditAppUtil.IsLORVALIN(NextApplication)&& residentYears <= 1) || (CreditAppUtil.IsCydetec(NextApplication) && residentYears < 3))
				{
					_creditAppFields[CreditAppFieldId.PREVIOUS_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
					_creditAppFields[CreditAppFieldId.PREVIOUS_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
					_creditAppFields[CreditAppFieldId.PREVIOUS_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
					_creditAppFields[CreditAppFieldId.PREVIOUS_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
					_creditAppFields[CreditAppFieldId.PREVIOUS_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
				}
				else
				{
					_creditAppFields[CreditAppFieldId.PREVIOUS_ADDRESS_1].SetRequiredState(_originalPrevAddressRequirement);
					_creditAppFields[CreditAppFieldId.PREVIOUS_ADDRESS_2].SetRequiredState(_originalPrevAddressRequirement);
					_creditAppFields[CreditAppFieldId.PREVIOUS_CITY].SetRequiredState(_originalPrevAddressRequirement);
					_creditAppFields[CreditAppFieldId.PREVIOUS_STATE].SetRequiredState(_originalPrevAddressRequirement);
					_creditAppFields[CreditAppFieldId.PREVIOUS_ZIP].SetRequiredState(_originalPrevAddressRequirement);
				}
			}
			else if (fieldId == CreditAppFieldId.RESIDENT_STATUS && string.IsNullOrEmpty(error) && CreditAppUtil.IsLORVALIN(NextApplication))
			{
				// For LORVALIN, an owned residence means no monthly payment is asked for. Any other
				// status makes the payment required.
				if((ResidenceStatus)GetField(fieldId).GetValue() == ResidenceStatus.OWN)
				{
					_creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				}
				else
				{
					_creditAppFields[CreditAppFieldId.MONTHLY_PAYMENT].SetRequiredState(CreditAppUtil.REQUIRED);
				}
			}
			else if (fieldId == CreditAppFieldId.APPLY_WITH_CO_APPLICANT)
			{
				bool hasCoApplicant;
				object value2 = GetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT).GetValue();
				// Co-applicant requirements change only when the stored value is a bool. Checking
				// the box sets them only for Synchrony, while unchecking clears them for every
				// app.
				if (value2 is bool)
				{
					hasCoApplicant = (bool)value2;
					if (hasCoApplicant && CreditAppUtil.IsSynchrony(NextApplication))
					{
						_creditAppFields[CreditAppFieldId.CO_FIRST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_LAST_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_HOME_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_MOBILE_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_BUSINESS_PHONE].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_EMAIL].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_DOB].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_SSN].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_SECONDARY_ID].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.CO_ISSUER].SetRequiredState(CreditAppUtil.REQUIRED);
					}
					else if (!hasCoApplicant)
					{
						_creditAppFields[CreditAppFieldId.CO_FIRST_NAME].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_MIDDLE_INITIAL].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_LAST_NAME].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_HOME_PHONE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_MOBILE_PHONE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_BUSINESS_PHONE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_EMAIL].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ADDRESS_1].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ADDRESS_2].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_CITY].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_STATE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_ZIP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_DOB].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_SSN].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_TYPE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_STATE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_PRIMARY_ID_EXP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_SECONDARY_ID].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_SECONDARY_EXP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.CO_ISSUER].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					}

					// The event fires only on an actual change against the last seen status, which
					// starts as false.
					if (hasCoApplicant != _lastSynchronyCoAppStatus)
					{
						_lastSynchronyCoAppStatus = hasCoApplicant;
						AlertForCoAppChange();
					}

				}
			}
			else if(string.IsNullOrEmpty(error) && (fieldId == CreditAppFieldId.ANNUAL_NET_SALARY || fieldId == CreditAppFieldId.CO_ANNUAL_NET_SALARY))
			{
				// Only a boxed int triggers the mirror. A string or long leaves the monthly field
				// as it was, even though the annual value was accepted.
				if(value is int)
				{
					int annNetSalary = (int)value;
					CreditAppFieldId monthlyNetfieldId = (fieldId == CreditAppFieldId.ANNUAL_NET_SALARY) ? CreditAppFieldId.MONTHLY_NET_INCOME : CreditAppFieldId.CO_MONTHLY_NET_INCOME;
					// Integer division truncates. An annual amount of 50000 becomes a monthly
					// amount of 4166, and the remaining 8 is dropped.
					annNetSalary = annNetSalary / 12;
					// The mirror is written straight into the dictionary, not through SetField, so
					// it does not trigger the reverse conversion and the two fields do not update
					// each other in a loop. Its validation error replaces the error from the
					// annual field.
					error = _creditAppFields[monthlyNetfieldId].SetValue(annNetSalary);
				}
			}
			else if (string.IsNullOrEmpty(error) && (fieldId == CreditAppFieldId.ANNUAL_GROSS_INCOME || fieldId == CreditAppFieldId.CO_ANNUAL_GROSS_INCOME))
			{
				if (value is int)
				{
					int annGrossSalary = (int)value;
					CreditAppFieldId monthlyGrossfieldId = (fieldId == CreditAppFieldId.ANNUAL_GROSS_INCOME) ? CreditAppFieldId.MONTHLY_GROSS_INCOME : CreditAppFieldId.CO_MONTHLY_GROSS_INCOME;
					annGrossSalary = annGrossSalary / 12;
					error = _creditAppFields[monthlyGrossfieldId].SetValue(annGrossSalary);
				}
			}
			else if (string.IsNullOrEmpty(error) && (fieldId == CreditAppFieldId.MONTHLY_NET_INCOME || fieldId == CreditAppFieldId.CO_MONTHLY_NET_INCOME))
			{
				if (value is int)
				{
					int monthNetSalary = (int)value;
					CreditAppFieldId annNetfieldId = (fieldId == CreditAppFieldId.MONTHLY_NET_INCOME) ? CreditAppFieldId.ANNUAL_NET_SALARY : CreditAppFieldId.CO_ANNUAL_NET_SALARY;
					// Multiplying back does not restore a truncated value: 4166 becomes 49992, not
					// 50000. The multiplication is unchecked, so a monthly amount above 178956970
					// wraps past int.MaxValue before it is handed to the annual field.
					monthNetSalary = monthNetSalary * 12;
					error = _creditAppFields[annNetfieldId].SetValue(monthNetSalary);
				}
			}
			else if (string.IsNullOrEmpty(error) && (fieldId == CreditAppFieldId.MONTHLY_GROSS_INCOME || fieldId == CreditAppFieldId.CO_MONTHLY_GROSS_INCOME))
			{
				if (value is int)
				{
					int monthGrossIncome = (int)value;
					CreditAppFieldId annGrossfieldId = (fieldId == CreditAppFieldId.MONTHLY_GROSS_INCOME) ? CreditAppFieldId.ANNUAL_GROSS_INCOME : CreditAppFieldId.CO_ANNUAL_GROSS_INCOME;
					// Same unchecked multiplication as for net income. For example, 3000 a month
					// gives 36000 a year, and values above 178956970 wrap.
					monthGrossIncome = monthGrossIncome * 12;
					error = _creditAppFields[annGrossfieldId].SetValue(monthGrossIncome);
				}
			}
			// FENVETO
			else if(fieldId == CreditAppFieldId.RESIDENT_STATE && string.IsNullOrEmpty(error) && CreditAppUtil.IsFenveto(NextApplication))
			{
				ConfigureFenvetoMarriedAndSpouse();
			}
			else if(fieldId == CreditAppFieldId.MARRIED && string.IsNullOrEmpty(error) && CreditAppUtil.IsFenveto(NextApplication))
			{
				ConfigureFenvetoMarriedAndSpouse();
			}
			else if(fieldId == CreditAppFieldId.SPOUSE_LIVE_IN && string.IsNullOrEmpty(error) && CreditAppUtil.IsFenveto(NextApplication))
			{
				ConfigureFenvetoMarriedAndSpouse();
			}
			else if(fieldId == CreditAppFieldId.PAY_FREQUENCY && string.IsNullOrEmpty(error) && CreditAppUtil.IsFenveto(NextApplication) && value is string)
			{
				string val = (string)value;
				// For FENVETO, the last payday is required only for the exact pay frequency text
				// "Twice Monthly". Any other frequency stops requesting it.
				if(val == "Twice Monthly")
				{
					_creditAppFields[CreditAppFieldId.LAST_PAYDAY].SetRequiredState(CreditAppUtil.REQUIRED);
				}
				else
				{
					_creditAppFields[CreditAppFieldId.LAST_PAYDAY].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				}
			}

			// Initialization passes false so that bulk setting does not fire DataUpdated once per
			// field.
			if (alertForDataUpdate)
			{
				AlertForDataUpdate();
			}
			return error;
		}

		/// <summary>
		/// Non-fatal reset of the controller state to setup. Allows
		/// for re-setting of the cashier fields without resetting
		/// the whole application.
		/// </summary>
		internal void ResetController()
		{
			ChangeState(ControllerState.SETUP);
		}

		/// <summary>
		/// Configures the married and spouse field requirements for FENVETO based on the resident state
		/// </summary>
		private void ConfigureFenvetoMarriedAndSpouse()
		{
			bool prevRequired = _creditAppFields[CreditAppFieldId.SPOUSE_NAME].IsRequired();
			// A missing resident state gives an empty code, which matches no state, so all married
			// and spouse fields become not requested.
			string stateCode = GetFieldValue(CreditAppFieldId.RESIDENT_STATE) != null ? USStates.StateAbbr((string)GetFieldValue(CreditAppFieldId.RESIDENT_STATE)) : String.Empty;
			// Married and spouse details are requested only for a Wisconsin resident.
			if (stateCode == USStates.StateAbbr("WI"))
			{
				_creditAppFields[CreditAppFieldId.MARRIED].SetRequiredState(CreditAppUtil.REQUIRED);
				// An unset married flag counts as not married, so spouse fields stay not requested
				// until the flag is set.
				bool married = GetFieldValue(CreditAppFieldId.MARRIED) != null ? (bool)GetFieldValue(CreditAppFieldId.MARRIED) : false;
				if(married)
				{
					_creditAppFields[CreditAppFieldId.SPOUSE_NAME].SetRequiredState(CreditAppUtil.REQUIRED);
					_creditAppFields[CreditAppFieldId.SPOUSE_LIVE_IN].SetRequiredState(CreditAppUtil.REQUIRED);
					// An unset live-in flag counts as living together, so a separate spouse
					// address is only requested after an explicit false.
					bool liveIn = GetFieldValue(CreditAppFieldId.SPOUSE_LIVE_IN) != null ? (bool)GetFieldValue(CreditAppFieldId.SPOUSE_LIVE_IN) : true;
					if (!liveIn)
					{
						_creditAppFields[CreditAppFieldId.SPOUSE_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_1].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_2].SetRequiredState(CreditAppUtil.OPTIONAL);
						_creditAppFields[CreditAppFieldId.SPOUSE_CITY].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.SPOUSE_STATE].SetRequiredState(CreditAppUtil.REQUIRED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ZIP].SetRequiredState(CreditAppUtil.REQUIRED);
					}
					else
					{
						_creditAppFields[CreditAppFieldId.SPOUSE_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_1].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_2].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.SPOUSE_CITY].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.SPOUSE_STATE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
						_creditAppFields[CreditAppFieldId.SPOUSE_ZIP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					}

				}
				else
				{
					_creditAppFields[CreditAppFieldId.SPOUSE_NAME].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_LIVE_IN].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_1].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_2].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_CITY].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_STATE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
					_creditAppFields[CreditAppFieldId.SPOUSE_ZIP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				}
				// The married-change event fires only when both the married flag changed and the
				// spouse-name requirement flipped during this call. The stored flag is not updated
				// otherwise.
				if(married != _lastFenvetoMarriedStatus && prevRequired != _creditAppFields[CreditAppFieldId.SPOUSE_NAME].IsRequired())
				{
					_lastFenvetoMarriedStatus = married;
					AlertForMarried();
				}
			}
			else
			{
				_creditAppFields[CreditAppFieldId.MARRIED].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_NAME].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_LIVE_IN].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_RESIDENT_STATUS].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_1].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_ADDRESS_2].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_CITY].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_STATE].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
				_creditAppFields[CreditAppFieldId.SPOUSE_ZIP].SetRequiredState(CreditAppUtil.NOT_REQUESTED);
			}
			// The state-change event also needs the spouse-name requirement to have flipped. A
			// state change that leaves the requirement as it was is not stored or reported.
			if(stateCode != _lastFenvetoStateCode && prevRequired != _creditAppFields[CreditAppFieldId.SPOUSE_NAME].IsRequired())
			{
				_lastFenvetoStateCode = stateCode;
				AlertForMarried();
			}
		}

		public string GetLabelText(CreditAppFieldId id)
		{
			string value = String.Empty;
			if (_creditApplications != null && _creditApplications.Count > 0)
			{
				// Labels come from the app on top of the stack. With no app queued, every label is
				// empty.
				value = _creditApplications.Peek().GetLabelText(id);
				// Fields that are neither required nor optional get no label. A required field's
				// label gets an asterisk suffix.
				if (!GetField(id).IsRequired() && !GetField(id).IsOptional())
				{
					value = String.Empty;
				}
				else if (GetField(id).IsRequired())
				{
					value += "*";
				}
			}
			return value;
		}

		/// <summary>
		/// Apply for the next credit application in the list
		/// </summary>
		/// <returns>True if the application is applied and processed successfully. Otherwise false.</returns>
		public bool ApplyForApp()
		{
			Logger.Log("Applying for application");
			bool success = false;
			bool keepCurrent = true;
			SecurePostResult result = null;
			if (_creditApplications != null && _creditApplications.Count > 0)
			{
				string appResultString;
				// The app is popped before Apply runs, so an exception or failure never leaves it
				// on the stack to be retried; it is recorded in the applied list either way, which
				// the Genesis accept and the result merge later search by name.
				ICreditApplication app = _creditApplications.Pop();
				_creditApplicationsApplied.Add(app);
				Logger.Log("Attempting to apply for: " + app.ToString());

				string reason;
				bool treatAppAsFailed = TreatAppAsFailed(app, out reason);
				LastApplicationApplied = app.ToString();
				// QUASADEX (DigniFi) Check for empty terms
				if ((app is QUASADEXCreditApplication) && String.IsNullOrEmpty(GetQuasadexTerms(true)))
				{
					Logger.Log("Unable to retrieve QUASADEX terms. Skipping application");
					appResultString = CreateQuasadexEmptyTermsResult();
					treatAppAsFailed = false;
					success = false;
					ChangeState(ControllerState.RESULTS);
				}
				// Check for fail
				else if (!treatAppAsFailed)
				{
					Logger.Log("Consumer has agreed to terms and agreements of the application");

					// Attempt to process application
					try
					{
						success = app.Apply();
					}
					catch (Exception ex)
					{
						Logger.Error("Exception occurred applying for application: " + ex.Message);
					}

					// Check if applied successfully
					if (success)
					{
						Logger.Log("Application successfully processed");
						result = app.GetCreditApplicationResult();
						SecondaryAppParams = app.GetSecondaryAppParams();
						// Set result result to be returned
						LastApplicationResult = result;
						// The JSON response is sent even when the result is null.
						DraviLioResponse.SetJsonCreditAppResponse(result, this);
						if (result != null)
						{
							// The transaction id is kept for later status checks and pending
							// follow-up.
							PreviousTransId = result.TransactionID;

							// Check if pre-approval
							if (app is SynchronyQuickScreenApplication && result.Accepted)
							{
								Logger.Log("Application preapproved");
								SynchronyQuickScreenApplication sqApp = (app as SynchronyQuickScreenApplication);
								if(sqApp != null)
								{
									_quickScreenApp = sqApp.GetQuickScreenApp();
								}
								// A Synchrony quickscreen acceptance is a pre-approval, not a
								// final approval; the full app is queued when PRE_APPROVED is
								// entered.
								keepCurrent = true;
								ChangeState(ControllerState.PRE_APPROVED);
							}
							// Check if accepted
							else if (result.Accepted)
							{
								Logger.Log("Application accepted");

								// Check TOKENIZATION field mode
								object tokenRequest = GetFieldValue(CreditAppFieldId.TOKENIZATION);
								// Tokenization runs only when the field holds a bool true; it
								// happens before the state change.
								if (tokenRequest != null && tokenRequest is bool && (bool)tokenRequest)
								{
									Logger.Log("Attempting to tokeninze application");
									app.Tokenize(result);
								}
								ChangeState(ControllerState.RESULTS);
							}
							// Check for referral
							else if (result.Referral || ((CreditAppUtil.IsSynchrony(app.ToString()) && !String.IsNullOrEmpty(result["PENDINGAPP"])) || (CreditAppUtil.IsQuasadex(app.ToString()) && !String.IsNullOrEmpty(result["PENDINGAPPFLAG"]) && result["PENDINGAPPFLAG"] == "1")))
							{
								Logger.Log("Application referred");
								ChangeState(ControllerState.RESULTS);
							}
							// Check for Ralnetra processing
							else if (CreditAppUtil.IsRalnetra(app.ToString()))
							{
								// Ralnetra results that are neither accepted nor referred are pending
								// only while the lease status is Processing, AwaitingFunding or
								// AwaitingFundingConditions. Any other status, including an empty
								// one, is shown as a decline.
								LeaseStatuses ralnetraStatus = SecurePostRalnetra.ParseLeaseStatus(result.RalnetraStatus);
								if (!String.IsNullOrEmpty(result.RalnetraStatus) &&
									(ralnetraStatus == LeaseStatuses.Processing || ralnetraStatus == LeaseStatuses.AwaitingFunding || ralnetraStatus == LeaseStatuses.AwaitingFundingConditions))
								{
									Logger.Log("Application pending");
									ChangeState(ControllerState.PENDING);
									// Pending is the only outcome that clears keepCurrent. The
									// last result string is then only set by the earlier check,
									// when no string exists yet.
									keepCurrent = false;
								}
								else
								{
									Logger.Log("Application declined");
									ChangeState(ControllerState.RESULTS);
								}
							}
							// Otherwise it is declined
							else
							{
								Logger.Log("Application declined");
								CreditApplicationController changeStateController;
								// A plain decline gives the next stacked lender a chance to make a
								// pre-approval offer before results are shown. A returned child
								// controller moves this controller to PRE_APPROVED.
								if (TryGetPreApprovalResult(out changeStateController))
								{
									PreApprovalController = changeStateController;
									ChangeState(ControllerState.PRE_APPROVED);
								}
								else
								{
									PreApprovalController = null;
									ChangeState(ControllerState.RESULTS);
								}
							}

						}
						else
						{
							Logger.Error("Result from credit application is empty");
							ChangeState(ControllerState.RESULTS);
						}
						// Taken from the app after the state change, so any state work above
						// cannot change it.
						appResultString = app.GetResultString();
					}
					else
					{
						// A processing failure or a thrown exception goes straight to RESULTS
						// without trying pre-approvals.
						ChangeState(ControllerState.RESULTS);
						appResultString = app.GetResultString();
					}
				}
				else
				{
					// A forced decline, such as terms not accepted, still tries pre-approval on
					// the next stacked app, the same way as a lender decline does.
					Logger.Log(reason + ". Treat as a decline");
					appResultString = CreateForceDeclineResult(reason);
					CreditApplicationController changeStateController;
					if(TryGetPreApprovalResult(out changeStateController))
					{
						PreApprovalController = changeStateController;
						ChangeState(ControllerState.PRE_APPROVED);
					}
					else
					{
						PreApprovalController = null;
						ChangeState(ControllerState.RESULTS);
					}
				}

				// Add to credit app results for tracking purposes
				CreditAppResult creditAppResult = new CreditAppResult()
				{
					applicationName = app.ToString(),
					applicationResult = result,
					failedToProcess = !success,
					treatAppAsFailed = !treatAppAsFailed,
					failReason = reason,
					applicationApplyAttempted = true,
				};
				// Only Cydetec, Genesis and GardaTro quickscreen results are marked as a
				// pre-approval or a pre-approval decline. A null result leaves the entry unmarked.
				if(ApplicationSupportsPreApproval(app))
				{
					AssignCustomResultDescriptor(ref creditAppResult, result);
				}
				// Results are keyed by app name, so a second attempt at the same app replaces the
				// first entry.
				_creditAppResults[app.ToString()] = creditAppResult;
				// An accepted or referred result replaces the string, so a later decline never
				// overwrites an earlier approval. A decline only fills in an empty string.
				if((result != null && (result.Accepted || result.Referral)) || String.IsNullOrEmpty(LastApplicationResultString))
				{
					LastApplicationResultString = appResultString;
				}

				// Set the last app result and all results string.
				if (keepCurrent)
				{
					if(result != null && result.Accepted)
					{
						LastApplicationResultString = appResultString;
					}
					else if(String.IsNullOrEmpty(LastApplicationResultString))
					{
						LastApplicationResultString = appResultString;
					}
				}

				// These are taken from the app itself, so they reflect its state even when Apply
				// threw or was skipped.
				LastAppAccepted = app.IsAccepted();
				LastCreditAppDetails = app.GetCreditAppDetails();
			}
			return success;
		}

		/// <summary>
		/// Assigns the custom results descriptor for a credit application.
		/// </summary>
		/// <param name="creditAppResult">The credit application result, to assign a custom result descriptor to</param>
		/// <param name="result">The result received from the credit application</param>
		private void AssignCustomResultDescriptor(ref CreditAppResult creditAppResult, SecurePostResult result)
		{
			if(result != null)
			{
				if(result.Accepted)
				{
					creditAppResult.SetPreApproved();
				}
				else
				{
					creditAppResult.SetPreApprovalDeclined();
				}
			}
		}

		/// <summary>
		/// Gets data from the cashier fields to append to the 'last result string'. Mainly used to keep the powerbuilder code independent of any changes from the secure post user controls.
		/// </summary>
		/// <param name="result">Application result to extract data from</param>
		/// <returns>Application results string to append to or replace 'last result string'</returns>
		private string GetPendingResultsString(SecurePostResult result)
		{
			// The cashier's current field values are appended, so they must still hold the
			// applicant's data when a pending result is resolved.
			StringBuilder sb = new StringBuilder();

			// Set result results
			object termsAccepted = GetField(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED).GetValue();
			object firstName = GetField(CreditAppFieldId.FIRST_NAME).GetValue();
			object lastName = GetField(CreditAppFieldId.LAST_NAME).GetValue();
			object addr1 = GetField(CreditAppFieldId.RESIDENT_ADDRESS_1).GetValue();
			object addr2 = GetField(CreditAppFieldId.RESIDENT_ADDRESS_2).GetValue();
			object city = GetField(CreditAppFieldId.RESIDENT_CITY).GetValue();
			object state = GetField(CreditAppFieldId.RESIDENT_STATE).GetValue();
			object zipCode = GetField(CreditAppFieldId.RESIDENT_ZIP).GetValue();
			object email = GetField(CreditAppFieldId.EMAIL).GetValue();
			if(result == null)
			{
				sb.Append("RESULT=").AppendLine("NONE");
				sb.Append("DETAIL=").AppendLine(string.Empty);
			}
			else if (termsAccepted != null && termsAccepted is bool && !(bool)termsAccepted)
			{
				sb.Append("RESULT=").AppendLine("DECLINE");
				sb.Append("DETAIL=").AppendLine("Consumer did not accept the application terms and agreements");
			}
			else
			{
				sb.Append("RESULT=").AppendLine(result.Accepted ? "ACCEPTED" : "DECLINED");
				sb.Append("DETAIL=").AppendLine(result.AuthCode);
				sb.Append("TRANSACTIONID=").AppendLine(!String.IsNullOrEmpty(result.TransactionID) ? result.TransactionID : result.TransactionID);
				sb.Append("ORDERID=").AppendLine(!String.IsNullOrEmpty(result.OrderID) ? result.OrderID : result.OrderID);
				// The credit limit line appears only when the result carries one.
				if (!String.IsNullOrEmpty(result["CREDITLIMIT"]))
				{
					sb.Append("CREDITLIMIT=").AppendLine(result["CREDITLIMIT"]);
				}
				sb.Append("FIRSTNAME=").AppendLine(firstName != null ? firstName.ToString() : string.Empty);
				sb.Append("LASTNAME=").AppendLine(lastName != null ? lastName.ToString() : string.Empty);
				sb.Append("ADDRESS1=").AppendLine(addr1 != null ? addr1.ToString() : string.Empty);
				sb.Append("ADDRESS2=").AppendLine(addr2 != null ? addr2.ToString() : string.Empty);
				sb.Append("CITY=").AppendLine(city != null ? city.ToString() : string.Empty);
				sb.Append("STATE=").AppendLine(state != null ? state.ToString() : string.Empty);
				sb.Append("ZIPCODE=").AppendLine(zipCode != null ? zipCode.ToString() : string.Empty);
				sb.Append("EMAIL=").AppendLine(email != null ? email.ToString() : string.Empty);
			}

			return sb.ToString();
		}

		/// <summary>
		/// Checks the validity of the CreditApplicationController versus their application
		/// </summary>
		/// <param name="creditApp">Credit app to check against</param>
		/// <param name="reason">Reason to return as to why the treatAppAsFailed flag was set to true</param>
		/// <returns>True if the app should be treated as failed. Otherwise false</returns>
		private bool TreatAppAsFailed(ICreditApplication creditApp, out string reason)
		{
			bool treatAppAsFailed = false;

			// This default reason is returned even when the app is not treated as failed.
			reason = "Customer did not accept the application terms and agreements.";

			// For each app, a terms field that is still null or not a bool does not fail it. Only
			// an explicit false does. QUASADEX is the exception: there, a null terms value fails the
			// app.
			if(creditApp is LORVALINCreditApplication)
			{
				object value = GetFieldValue(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED);
				if(value != null && value is bool)
				{
					treatAppAsFailed = !(bool)value;
				}
			}
			else if(creditApp is SynchronyCreditApplication)
			{
				// For Synchrony, the terms field is overwritten from the dialog flag on every
				// check, so the dialog flag, not the stored field value, decides acceptance.
				if (MultiCreditAppDlg._synchronyPaperlessTermsAccepted)
				{
					SetField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, true);
				}
				else
				{
					SetField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, false);
				}

				object value = GetFieldValue(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED);
				if(value != null && value is bool)
				{
					treatAppAsFailed = !(bool)value;
				}
			}
			else if(creditApp is QUASADEXCreditApplication)
			{
				object value = GetFieldValue(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED);
				object phone = GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
				object email = GetFieldValue(CreditAppFieldId.EMAIL);
				object mobileVerified = GetFieldValue(CreditAppFieldId.MOBILE_VERIFIED);
				string phoneStr = phone != null ? phone.ToString() : String.Empty;
				string emailStr = email != null ? email.ToString() : String.Empty;
				bool mobileVerifiedB = mobileVerified != null && mobileVerified is bool ? (bool)mobileVerified : false;
				// QUASADEX also requires a non-empty mobile phone, a non-empty email and a
				// mobile-verified flag of true. A missing item gives a different reason from the
				// one for refused terms.
				if(String.IsNullOrEmpty(phoneStr) || String.IsNullOrEmpty(emailStr) || !mobileVerifiedB)
				{
					reason = "Unable to verify mobile phone or obtain email";
					treatAppAsFailed = true;
				}
				else if(value == null || (value is bool && !(bool)value))
				{
					treatAppAsFailed = true;
				}
			}
			else if(creditApp is RalnetraCreditApplication)
			{
				object value = GetFieldValue(CreditAppFieldId.RALNETRA_TERMS_ACCEPTED);
				if(value != null && value is bool)
				{
					treatAppAsFailed = !(bool)value;
				}
			}
			else if (creditApp is FENVETOCreditApplication)
			{
				object value = GetFieldValue(CreditAppFieldId.FENVETO_TERMS_ACCEPTED);
				if (value != null && value is bool)
				{
					treatAppAsFailed = !(bool)value;
				}
			}
			else if (creditApp is GardaTroCreditApplication)
			{
				object value = GetFieldValue(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED);
				
				if (value != null && value is bool)
				{
					treatAppAsFailed = !(bool)value;
				}
			}

			return treatAppAsFailed;
		}

		private void AlertForCoAppChange()
		{
			if(CoApplicantFieldChange != null)
			{
				CoApplicantFieldChange(this, EventArgs.Empty);
			}
		}

		private void AlertForDataUpdate()
		{
			if(DataUpdated != null)
			{
				DataUpdated(this, EventArgs.Empty);
			}
		}

		private void AlertForMarried()
		{
			if(MarriedFieldChange != null)
			{
				MarriedFieldChange(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Returns the _creditAppResults of the CreditApplicationController. This is
		/// a dictionary of all credit applications processed this session.
		/// </summary>
		/// <returns>Credit application processed results</returns>
		public Dictionary<string, CreditAppResult> GetCreditApplicationResults()
		{
			// The live dictionary is returned, so callers see later updates and can change the
			// entries.
			return _creditAppResults;
		}

		/// <summary>
		/// Forgets the result recorded for the named application, so a new submission starts
		/// without it. An unknown or null name does nothing.
		/// </summary>
		public void ClearCreditAppResult(string appName)
		{
			if (!string.IsNullOrEmpty(appName))
				_creditAppResults.Remove(appName);
		}

		/// <summary>
		/// Creates an appropriate result string for the 'force decline' result to mimic a normal decline result
		/// </summary>
		/// <param name="reason">The reason to be added to the result string</param>
		/// <returns></returns>
		private string CreateForceDeclineResult(string reason)
		{
			// An empty reason is replaced with a generic text, so the DETAIL line is never blank.
			if (String.IsNullOrEmpty(reason))
			{
				reason = "Unable to process application";
			}
			StringBuilder sb = new StringBuilder();
			// The RESULT=/DETAIL= line format matches the lender result strings, so readers of
			// LastApplicationResultString can parse both the same way.
			sb.Append("RESULT=").AppendLine("DECLINE");
			sb.Append("DETAIL=").AppendLine(reason);

			return sb.ToString();
		}

		/// <summary>
		/// Returns a decline result string for rejecting a QUASADEX app prior to application
		/// </summary>
		/// <returns></returns>
		private string CreateQuasadexEmptyTermsResult()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append("RESULT=").AppendLine("DECLINE");
			sb.Append("DETAIL=").AppendLine("Unable to load QUASADEX Terms");
			return sb.ToString();
		}

		/// <summary>
		/// Changes the state of the CreditApplicationController.
		/// </summary>
		/// <param name="newState">The new state of the CreditApplicationController</param>
		private void ChangeState(ControllerState newState)
		{
			// Each Prepare method sets CurrentState itself; an unlisted value changes nothing.
			switch(newState)
			{
				case ControllerState.SETUP:
					Logger.Log("Credit Facility moving to setup state");
					PrepareForSetup();
					break;
				case ControllerState.READY:
					Logger.Log("Credit Facility moving to ready state");
					PrepareForApplication();
					break;
				case ControllerState.REFERRED:
					Logger.Log("Credit Facility moving to referred state");
					PrepareForReferred();
					break;
				case ControllerState.PRE_APPROVED:
					Logger.Log("Credit Facility moving to preapproved state");
					PrepareForPreApprovedState();
					break;
				case ControllerState.PENDING:
					Logger.Log("Credit Facility moving to pending state");
					PrepareForPending();
					break;
				case ControllerState.RESULTS:
					Logger.Log("Credit Facility moving to results state");
					PrepareForResults();
					break;
				case ControllerState.OFFERS:
					Logger.Log("Credit Facility moving to offers state");
					PrepareForOffers();
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Prepares the CreditApplicationController for the setup state.
		/// </summary>
		private void PrepareForSetup()
		{
			CurrentState = ControllerState.SETUP;

			PrepareSetupValues();
		}

		/// <summary>
		/// Prepares several values of the CreditApplicaitonController that is common to all application types.
		/// </summary>
		private void PrepareSetupValues()
		{
			// Phone verifcation
			_creditAppFields[CreditAppFieldId.MOBILE_PHONE].SetRequiredState(CreditAppUtil.REQUIRED);
			_creditAppFields[CreditAppFieldId.ASSOCIATE_ID].SetRequiredState(DalvoNo.Settings.RequireAssociateId ? CreditAppUtil.REQUIRED : CreditAppUtil.OPTIONAL);

			_creditAppFields[CreditAppFieldId.SSN].SetRequiredState(CreditAppUtil.REQUIRED);
			_creditAppFields[CreditAppFieldId.MONTHLY_NET_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
			_creditAppFields[CreditAppFieldId.ANNUAL_NET_SALARY].SetRequiredState(CreditAppUtil.REQUIRED);
			_creditAppFields[CreditAppFieldId.MONTHLY_GROSS_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);
			_creditAppFields[CreditAppFieldId.ANNUAL_GROSS_INCOME].SetRequiredState(CreditAppUtil.REQUIRED);

			// The default app, not the queued apps, decides which income field a bare "income"
			// param fills. Apps outside the listed families leave it unset.
			string appName = CreditAppUtil.DefaultApp;
			// Initial setting of fields from input params
			GenericParameters parameters = new GenericParameters(_initParams);
			// Only keys that are present are applied. The first matching mobile, associate and
			// income key wins, and income values that are not integers are skipped.
			if (parameters.ContainsKey("firstname"))
			{
				SetField(CreditAppFieldId.FIRST_NAME, parameters["firstname"], false);
			}
			if(parameters.ContainsKey("lastname"))
			{
				SetField(CreditAppFieldId.LAST_NAME, parameters["lastname"], false);
			}
			if (parameters.ContainsKey("mobile"))
			{
				SetField(CreditAppFieldId.MOBILE_PHONE, parameters["mobile"], false);
			}
			else if (parameters.ContainsKey("mobilephone"))
			{
				SetField(CreditAppFieldId.MOBILE_PHONE, parameters["mobilephone"], false);
			}
			else if(parameters.ContainsKey("cellphone"))
			{
				SetField(CreditAppFieldId.MOBILE_PHONE, parameters["cellphone"], false);
			}
			if (parameters.ContainsKey("associateid"))
			{
				SetField(CreditAppFieldId.ASSOCIATE_ID, parameters["associateid"], false);
			}
			else if (parameters.ContainsKey("salesrep"))
			{
				SetField(CreditAppFieldId.ASSOCIATE_ID, parameters["salesrep"], false);
			}
			if(parameters.ContainsKey("ssn"))
			{
				SetField(CreditAppFieldId.SSN, parameters["ssn"], false);
			}
			int num;
			if (parameters.ContainsKey("monthlynetincome") && int.TryParse(parameters["monthlynetincome"], out num))
			{
				SetField(CreditAppFieldId.MONTHLY_NET_INCOME, num, false);
			}
			else if (parameters.ContainsKey("annualnetincome") && int.TryParse(parameters["annualnetincome"], out num))
			{
				SetField(CreditAppFieldId.ANNUAL_NET_SALARY, num, false);
			}
			else if (parameters.ContainsKey("monthlygrossincome") && int.TryParse(parameters["monthlygrossincome"], out num))
			{
				SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, num, false);
			}
			else if (parameters.ContainsKey("annualgrossincome") && int.TryParse(parameters["annualgrossincome"], out num))
			{
				SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, num, false);
			}
			else if(parameters.ContainsKey("income") && int.TryParse(parameters["income"], out num))
			{
				if (CreditAppUtil.IsCallaria(appName))
				{
					SetField(CreditAppFieldId.ANNUAL_NET_SALARY, num, false);
				}
				else if (CreditAppUtil.IsLORVALIN(appName))
				{
					SetField(CreditAppFieldId.ANNUAL_GROSS_INCOME, num, false);
				}
				else if (CreditAppUtil.IsSynchrony(appName) || CreditAppUtil.IsQuasadex(appName))
				{
					SetField(CreditAppFieldId.MONTHLY_NET_INCOME, num, false);
				}
				else if (CreditAppUtil.IsFenveto(appName) || CreditAppUtil.IsRalnetra(appName))
				{
					SetField(CreditAppFieldId.MONTHLY_GROSS_INCOME, num, false);
				}
			}
		}

		/// <summary>
		/// Prepares the CreditApplicationController for the initial application. This is called when initializing the CreditApplicationController.
		/// </summary>
		private void PrepareForApplication()
		{
			CurrentState = ControllerState.READY;
			
			PrepareForNextCreditApp();
		}

		/// <summary>
		/// Prepares the CreditApp controller to be ready for the next credit application to be applied for
		/// </summary>
		private void PrepareForNextCreditApp()
		{
			if (_creditApplications != null && _creditApplications.Count > 0)
			{
				// Clear all previous data
				ClearCreditAppFieldRequirements();
				// Clearing values rebuilds the field objects, which also resets every requirement
				// state. That is why it runs before any requirement is set again below.
				if(PreviousDataCleared)
					ClearAllValues();

				SetInitialRequirementsAndValues();

				// Set the credit app fields to the next application in the list
				_creditApplications.Peek().ApplyCreditAppFieldRequirements(_creditAppFields);
			}
		}

		/// <summary>
		/// Clears the current field requirements of the CreditApplicationController
		/// </summary>
		private void ClearCreditAppFieldRequirements()
		{
			if(_creditAppFields != null && _creditAppFields.Count > 0)
			{
				foreach(CreditAppField field in _creditAppFields.Values)
					field.SetRequiredState(CreditAppUtil.NOT_REQUESTED);
			}
		}

		/// <summary>
		/// Prepares the CreditApplicationController to move into a pre-approved state.
		/// </summary>
		private void PrepareForPreApprovedState()
		{
			// Secondary params from the last app are appended to the original init params without
			// a separator. Any required separator must already be in the SecondaryAppParams text.
			string initParams = !String.IsNullOrEmpty(SecondaryAppParams) ? _initParams + SecondaryAppParams : _initParams;

			CurrentState = ControllerState.PRE_APPROVED;
			if(CreditAppUtil.IsQuickScreen(LastApplicationApplied))
			{
				// The QuickScreen path pushes a full Synchrony app and then falls through to
				// PrepareForNextCreditApp. That makes the new app the next one to apply, with its
				// field requirements loaded.
				SetField(CreditAppFieldId.QUICK_SCREEN_APPROVED, true, false);
				SynchronyCreditApplication syncApp = new SynchronyCreditApplication(this, initParams);
				_creditApplications.Push(syncApp);
			}
			else if (PreApprovalController != null && CreditAppUtil.IsGardaTroQuickscreen(PreApprovalController.LastApplicationApplied))
			{
				// The GardaTro quickscreen path reuses the child's order and transaction ids. When
				// the child has no result, the null-conditional passes null for both. It then goes
				// straight to RESULTS, skipping PrepareForNextCreditApp.
				GardaTroQuickscreenCreditApplication eqApp = new GardaTroQuickscreenCreditApplication(this, initParams, PreApprovalController.LastApplicationResult?.OrderID, PreApprovalController.LastApplicationResult?.TransactionID);
				_creditApplications.Push(eqApp);
				eqApp.Parse(initParams);
				ChangeState(ControllerState.RESULTS);
				return; // return since new state is being set
			}
			PrepareForNextCreditApp();
		}

		/// <summary>
		/// Returns the flag (name) used to track the usage of this instance of credit facility.
		/// </summary>
		/// <returns>Analytics flag for Credit Facility.</returns>
		public string GetAnalyticsFlag()
		{
			// The flag is derived from the current type list, which ContinueFromSetup may replace.
			return CreditAppUtil.GenerateCreditFacilityFlag(_creditAppTypes);
		}

		/// <summary>
		/// Not in use at the moment
		/// </summary>
		private void PrepareForReferred()
		{
			// Requirements are cleared only when apps remain queued.
			CurrentState = ControllerState.REFERRED;

			// Clear any CreditAppFields that are required
			if (_creditApplications != null && _creditApplications.Count > 0)
			{
				ClearCreditAppFieldRequirements();
			}
		}

		/// <summary>
		/// Prepares the CreditApplicationController to move into a pending state.
		/// </summary>
		private void PrepareForPending()
		{
			// Pending keeps all current requirements; only the state changes.
			CurrentState = ControllerState.PENDING;
		}

		/// <summary>
		/// Prepares the CreditApplicationController to move into a results state.
		/// </summary>
		private void PrepareForResults()
		{
			// Entering RESULTS sets every field to not requested, so no validation blocks the
			// results screen.
			CurrentState = ControllerState.RESULTS;
			// Clear any CreditAppFields that are required
			ClearCreditAppFieldRequirements();
		}

		/// <summary>
		/// Prepares the CreditApplicationController to move into a offers state.
		/// </summary>
		private void PrepareForOffers()
		{
			// Offers keeps all current requirements; only the state changes.
			CurrentState = ControllerState.OFFERS;
		}

		/// <summary>
		/// Used to tell the application it should move on from the pre-approval state.
		/// This is used to initiate the credit app processing
		/// </summary>
		public void ContinueFromPreApproval()
		{
			Logger.Log("Moving on from the preapproval state");
			// False keeps the entered values for the next app.
			ContinueToNextApplication(false);
		}

		/// <summary>
		/// Used to tell the application it should move on to the offers state. This is
		/// used to initiate the offers processing for specific credit applications.
		/// </summary>
		public void MoveToOffers()
		{
			// Requirements are kept, so offer screens still see the current field rules.
			ChangeState(ControllerState.OFFERS);
		}

		/// <summary>
		/// Used to tell the application it should move on from the offers state.
		/// </summary>
		public void ContinueFromOffers()
		{
			Logger.Log("Moving on from the offers state");
			ChangeState(ControllerState.RESULTS);
		}

		/// <summary>
		/// Used to tell the application it should move on from the pending state.
		/// This is used to initiate the credit app processing again or end the credit application process
		/// </summary>
		/// <param name="result">Result to use instead of the most recent result sent.</param>
		/// <param name="timedOut">The states whether the pending state timed out or not.</param>
		public void ContinueFromPending(SecurePostResult result, bool timedOut)
		{
			Logger.Log("Moving on from the pending state");
			// Pending results are always recorded under the Ralnetra description, because only the
			// Ralnetra path enters PENDING in ApplyForApp.
			string currentApp = CreditAppTypes.CreditAppDescriptions["ACMA"];
			ControllerState newState = ControllerState.RESULTS;
			// The result string is built from the argument before the null fallback below. A null
			// argument therefore always produces RESULT=NONE in the string, even though the stored
			// last result is used for the state decision.
			string resultString = GetPendingResultsString(result);
			if (result == null)
			{
				Logger.Log("Provided result is empty");
				result = LastApplicationResult;
			}
			// A timeout always ends in RESULTS, whether or not apps remain. Only a non-timed-out
			// decline with apps still stacked moves on to READY.
			if (timedOut)
			{
				Logger.Log("Pending state timed out");
				// If there are still more applications defer timing out
				if (_creditApplications.Count > 0)
				{
					newState = ControllerState.RESULTS;
				}
			}
			else if (result != null)
			{
				if (result.Accepted || result.Referral)
				{
					Logger.Log("Application either accepted or referred");
					newState = ControllerState.RESULTS;
				}
				else
				{
					Logger.Log("Application declined");
					if(_creditApplications.Count > 0)
						newState = ControllerState.READY;
					else
						newState = ControllerState.RESULTS;
				}
			}
			if((result != null && (result.Accepted || result.Referral)) || String.IsNullOrEmpty(LastApplicationResultString))
			{
				LastApplicationResultString = resultString;
			}

			// Set the last app result and all results string.
			if (result != null && result.Accepted)
			{
				LastApplicationResultString = resultString;
			}
			else if (String.IsNullOrEmpty(LastApplicationResultString))
			{
				LastApplicationResultString = resultString;
			}

			// Add to credit app results for tracking purposes
			CreditAppResult creditAppResult = new CreditAppResult()
			{
				applicationName = currentApp,
				applicationResult = result,
				treatAppAsFailed = true,
				failReason = String.Empty,
				applicationApplyAttempted = true,
				failedToProcess = false,
			};
			_creditAppResults[currentApp] = creditAppResult;


			ChangeState(newState);
		}

		/// <summary>
		/// Use to move on from the initial setup state. This moves the
		/// CreditApplicationController into the next state and also initatilizes the
		/// credit applications.
		/// </summary>
		/// <param name="creditApps">The credit apps that need to be initialized.</param>
		public void ContinueFromSetup(string[] creditApps)
		{
			Logger.Log("Moving on from the setup state");
			// The selected types replace the constructor's list, so later resets and the analytics
			// flag use this selection.
			_creditAppTypes = creditApps;
			// Init params from the constructor are still used to parse each app here.
			InitializeCreditApplications(creditApps);
		}

		/// <summary>
		/// Used to tell the application it should move on to the next application in the list
		/// </summary>
		/// <param name="clearExistingData">True if the screen the user is moving from had its data cleared, false if not.</param>
		public void ContinueToNextApplication(bool clearExistingData)
		{
			// This flag is read by the READY preparation, where true wipes all entered values
			// before the next app loads, and by the FENVETO setup, where true skips the married and
			// spouse configuration.
			PreviousDataCleared = clearExistingData;
			// Move to the next application
			if (_creditApplications.Count > 0)
			{
				ControllerState moveOnState = ControllerState.READY;
				// Check QUASADEX general to verify terms were fetched. Don't check if we cleared the data
				if (!PreviousDataCleared && CreditAppUtil.IsQuasadex(NextApplication) && String.IsNullOrEmpty(GetQuasadexTerms(true)))
				{
					Logger.Log("Unable to retrieve QUASADEX terms. Skipping application");
					LastApplicationResultString = CreateQuasadexEmptyTermsResult();
					ICreditApplication app = _creditApplications.Pop();
					CreditAppResult creditAppResult = new CreditAppResult()
					{
						applicationName = app.ToString(),
						failedToProcess = true,
						treatAppAsFailed = true,
						failReason = CreditAppUtil.GetAppName(app.ToString()) + " is not licesned in the customer's state",
						applicationApplyAttempted = true,
					};
					_creditAppResults[app.ToString()] = creditAppResult;
					LastApplicationApplied = app.ToString();
					moveOnState = ControllerState.RESULTS;
				}
				ChangeState(moveOnState);
			}
			else
				ChangeState(ControllerState.RESULTS);
		}

		/// <summary>
		/// Calls to the application to check the application status. If the application has a results string and has an order id and transaction id, verfy the application is no longer pending.
		/// </summary>
		public void CheckApplicationStatus()
		{
			Logger.Log("Checking application status");
			// A status check needs both an order id and a transaction id from the last result;
			// otherwise nothing happens.
			if (LastApplicationResult != null && !String.IsNullOrEmpty(LastApplicationResult.OrderID) && !String.IsNullOrEmpty(LastApplicationResult.TransactionID))
			{
				CheckRalnetraApplicationStatus();
			}
		}

		/// <summary>
		/// Called if the result screen times out while the application is pending. This will either move on to the next application or timeout the result screen and abandon the application.
		/// </summary>
		public void TimeoutPending()
		{
			Logger.Log("Application pending timed out");
			string currentApp = CreditAppTypes.CreditAppDescriptions["ACMA"];
			// Add to credit app results for tracking purposes
			if (!_creditAppResults.ContainsKey(currentApp))
			{
				CreditAppResult creditAppResult = new CreditAppResult()
				{
					applicationName = currentApp,
					applicationResult = LastApplicationResult,
					treatAppAsFailed = true,
					failReason = String.Empty,
					applicationApplyAttempted = true,
					failedToProcess = false,
				};
				_creditAppResults.Add(currentApp, creditAppResult);
			}

			// Move on from this application. If no additional applications remain a timeout or the result screen will occur and the application will be abandoned.
			ContinueToNextApplication(false);
		}

		/// <summary>
		/// Used when an application is in a pending state the Ralnetra check status button. This will check the application's status and move to results if the application has accepted or declined.
		/// </summary>
		private void CheckRalnetraApplicationStatus()
		{
			Logger.Log("Checking Ralnetra application status");
			if (LastApplicationResult != null && !String.IsNullOrEmpty(LastApplicationResult.OrderID) && !String.IsNullOrEmpty(LastApplicationResult.TransactionID))
			{
				// A new status request is built from the stored ids only.
				SecurePostRalnetra app = new SecurePostRalnetra()
				{
					OrderId = LastApplicationResult.OrderID,
					TransactionId = LastApplicationResult.TransactionID,
				};

				bool processedApp = app.ProcessGetApplicationStatus();
				string currentApp = CreditAppTypes.CreditAppDescriptions["ACMA"];
				SecurePostResult request = app.Result;
				ControllerState newState = ControllerState.RESULTS;
				// This reads app.Result without checking the processing outcome. The status call
				// must leave a non-null Result even when it fails.
				if (request.Accepted || request.Referral)
				{
					Logger.Log("Applicaiton " + (request.Accepted ? "accepted" : "referred"));
					LastApplicationResult = request;
					ChangeState(ControllerState.RESULTS);
				}
				else
				{
					LeaseStatuses status = SecurePostRalnetra.ParseLeaseStatus(request.RalnetraStatus);
					if (status == LeaseStatuses.Processing || status == LeaseStatuses.AwaitingFunding || status == LeaseStatuses.AwaitingFundingConditions)
					{
						Logger.Log("Application pending");
						newState = ControllerState.PENDING;
					}
					else
					{
						// A final decline moves on to the next app when one is queued; otherwise
						// it ends in RESULTS.
						if(_creditApplications.Count > 0)
						{
							Logger.Log("Application declined");
							LastApplicationResult = request;
							newState = ControllerState.READY;
						}
						else
						{
							Logger.Log("Application declined");
							LastApplicationResult = request;
							newState = ControllerState.RESULTS;
						}
					}
				}
				// CurrentState is read before newState is applied. On the accept or referral path
				// RESULTS has already been entered above, so the result is recorded. While the
				// controller is still PENDING, no entry is written here.
				if (CurrentState != ControllerState.PENDING)
				{
					// Add to credit app results for tracking purposes
					CreditAppResult creditAppResult = new CreditAppResult()
					{
						applicationName = currentApp,
						applicationResult = request,
						treatAppAsFailed = true,
						failReason = String.Empty,
						applicationApplyAttempted = true,
						failedToProcess = !processedApp,
					};
					_creditAppResults[currentApp] = creditAppResult;
				}
				// On the accept path this is a second change to RESULTS, which clears field
				// requirements again.
				ChangeState(newState);
			}
		}

		/// <summary>
		/// Gets the compliance policy from QUASADEX for the given state. This is async
		/// </summary>
		/// <param name="state">The state to get the policy from</param>
		public async void GenerateQuasadexTerms(string state)
		{
			if (!String.IsNullOrEmpty(state))
			{
				string stateCode = USStates.StateAbbr(state);
				// If the state code has changed clear out the Terms text
				if (stateCode != _quasadexStateCode)
				{
					_quasadexTermsHtml = String.Empty;
					_quasadexTermsText = String.Empty;
				}
				_quasadexStateCode = stateCode;
				// If the state is not empty and hasn't been fetched already fetch it
				if (!String.IsNullOrEmpty(stateCode) && stateCode != _lastQuasadexStateCode)
				{
					// The state code is remembered only after both the text and HTML fetches
					// succeed. If either throws, the next call for the same state fetches again.
					try
					{
						// Fetch quasadex compliance terms (plain text)
						_quasadexTermsText = await QuasadexApi.GetDisclosureContent(stateCode, false);

						// Fetch quasadex compliance terms (html)
						_quasadexTermsHtml = await QuasadexApi.GetDisclosureContent(stateCode, true);

						_lastQuasadexStateCode = stateCode;
					}
					catch (Exception ex)
					{
						Logger.Error("Error occurred obtaining QUASADEX terms: " + ex.Message);
					}
				}
			}
		}

		/// <summary>
		/// Returns the terms found for QUASADEX
		/// </summary>
		/// <param name="html">True if html version should be returned, false for plain text version</param>
		/// <returns></returns>
		public string GetQuasadexTerms(bool html)
		{
			if (!html)
				return _quasadexTermsText;
			else
				return _quasadexTermsHtml;
		}

		/// <summary>
		/// Add a full synchrony application
		/// </summary>
		public void AddFullSynchronyApp()
		{
			// Add synchrony app
			SynchronyCreditApplication app = new SynchronyCreditApplication(this, String.Empty);
			_creditApplications.Push(app);
			// Entering READY loads this app's field requirements.
			ChangeState(ControllerState.READY);
		}

		/// <summary>
		/// Declines an offer from a pre-qual/quick-screen credit app
		/// </summary>
		public void DeclinePreApprovalOffer()
		{
			if(_quickScreenApp != null && _quickScreenApp.Result != null)
			{
				// A Synchrony quickscreen offer takes precedence. Cydetec and Genesis are told
				// apart only by the type of the last app's details.
				_quickScreenApp.ProcessQuickScreenDecline(_quickScreenApp.Result.OrderID, _quickScreenApp.Result.TransactionID);
			}
			else if(LastCreditAppDetails is SecurePostCydetecCreditApp)
			{
				DeclineCydetecPreApprovalOffer();
			}
			else if (LastCreditAppDetails is SecurePostGenesisCreditApp)
			{
				DeclineGenesisPreApprovalOffer();
			}
		}

		/// <summary>
		/// Declines the offer received from GardaTro quickscreen
		/// </summary>
		private void DeclineGardaTroPreApprovalOffer()
		{
			// Declining clears the stored last result as well as the queue.
			ConfigureResultsAsOfferDeclined("EZPY");
		}

		/// <summary>
		/// Declines an offer received from Cydetec quickscreen
		/// </summary>
		private void DeclineCydetecPreApprovalOffer()
		{
			ConfigureResultsAsOfferDeclined("FTVA");
		}

		/// <summary>
		/// Declines an offer received from Genesis
		/// </summary>
		private void DeclineGenesisPreApprovalOffer()
		{
			ConfigureResultsAsOfferDeclined("GNES");
		}

		/// <summary>
		/// Clears all values and resets credit app fields
		/// </summary>
		public void ClearAllValues()
		{
			// InitializeFields uses Dictionary.Add, which throws on a key that already exists. The
			// dictionary must be emptied before the fields are rebuilt. Rebuilding also drops
			// every requirement state set so far.
			_creditAppFields.Clear();
			InitializeFields();
		}

		/// <summary>
		/// Returns whether or not the next application is a paperless credit application
		/// </summary>
		/// <returns>True if paper terms will be used, otherwise false</returns>
		public bool IsNextAppPaperless()
		{
			bool paperless = false;
			// False when no app is queued.
			if(_creditApplications.Count > 0)
			{
				paperless = _creditApplications.Peek().IsPaperless();
			}
			return paperless;
		}

		/// <summary>
		/// Returns a string list of fields that can be prompted for
		/// </summary>
		/// <returns></returns>
		public List<CreditAppFieldId> GetPromptableFields()
		{
			List<CreditAppFieldId> appFields = new List<CreditAppFieldId>();
			// Fields come from the app on top of the stack.
			if (_creditApplications.Count > 0)
			{
				appFields = _creditApplications.Peek().GetPromptableFields();
			}
			else if(_creditAppTypes.Length > 0 && _creditApplications.Count > 0)
			{
				appFields = _creditApplications.Peek().GetPromptableFields();	
			}

			return appFields;
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the GardaTro app if the GardaTro offer was accepted
		/// </summary>
		public void ContinueToGardaTro(CreditApplicationController controller)
		{
			MergeResults(controller, CreditAppTypes.CreditAppDescriptions["EZPY"]);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the Cydetec app if the Cydetec offer was accepted
		/// </summary>
		public void ContinueToCydetec(CreditApplicationController controller)
		{
			MergeResults(controller, CreditAppTypes.CreditAppDescriptions["FTVA"]);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the result screen if the GardaTro offer was declined.
		/// </summary>
		public void PrepareForGardaTroOfferDecline(CreditApplicationController controller)
		{
			ContinueToGardaTro(controller);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the result screen if the Cydetec offer was declined.
		/// </summary>
		public void PrepareForCydetecOfferDecline(CreditApplicationController controller)
		{
			ContinueToCydetec(controller);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller the Cydetec offer was accepted.
		/// </summary>
		/// <param name="offerId"></param>
		public void AcceptCydetecPreApprovalOffer(string offerId)
		{
			SecurePostCydetecCreditApp fApp = LastCreditAppDetails as SecurePostCydetecCreditApp;
			if(fApp != null)
			{
				// This assumes Result on the pre-approval details is set. Its order and
				// transaction ids are read before the null check further down.
				if(fApp.ProcessCreditApplicationAccept(fApp.Result.OrderID, fApp.Result.TransactionID, offerId))
				{
					CreditAppResult fApplicationResult;
					if (_creditAppResults.TryGetValue(CreditAppTypes.CreditAppDescriptions["FTVA"], out fApplicationResult) && fApp.Result != null)
					{
						fApplicationResult.applicationResult = fApp.Result;
						fApplicationResult.SetOfferAccepted();
						_creditAppResults[CreditAppTypes.CreditAppDescriptions["FTVA"]] = fApplicationResult;
						LastApplicationResult = fApp.Result;
					}
					else
					{
						Logger.Error("An error occurred accepting the Cydetec offer: No pre-approval result exists!");
					}
					// This is Enumerable.Count on the stack, so it gives the same result as the
					// Count property.
					if (_creditApplications.Count() > 0)
					{
						// Accepting an offer ends the run. Any remaining lenders are dropped so
						// none are applied for after the acceptance.
						_creditApplications.Clear();
					}
				}
				else
				{
					Logger.Error("An error occurred accepting the Cydetec offer!");
				}
			}
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the Genesis app if the Genesis offer was accepted
		/// </summary>
		public void ContinueToGenesis(CreditApplicationController controller)
		{
			MergeResults(controller, CreditAppTypes.CreditAppDescriptions["GNES"]);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app controller should continue to the result screen if the Genesis offer was declined.
		/// </summary>
		public void PrepareForGenesisOfferDecline(CreditApplicationController controller)
		{
			ContinueToGenesis(controller);
		}

		/// <summary>
		/// PreApproval credit apps only. Tells the credit app the Genesis offer was accepted.
		/// </summary>
		public void AcceptGenesisPreApprovalOffer()
		{
			GenesisCreditApplication gApp = null;
			// Genesis is found in the applied list, not in LastCreditAppDetails, because its offer
			// is accepted through the app object's own Accept call.
			if(_creditApplicationsApplied.Count > 0 && (gApp = (GenesisCreditApplication)_creditApplicationsApplied.Find(x => x is GenesisCreditApplication)) != null)
			{
				if(gApp.Accept())
				{
					CreditAppResult gApplicationResult;
					if(_creditAppResults.TryGetValue(CreditAppTypes.CreditAppDescriptions["GNES"], out gApplicationResult))
					{
						gApplicationResult.SetOfferAccepted();
						_creditAppResults[CreditAppTypes.CreditAppDescriptions["GNES"]] = gApplicationResult;
						LastApplicationResultString = gApp.GetResultString();
					}
					else
					{
						Logger.Error("An error occurred accepting the Genesis offer: No pre-approval result exists!");
					}
					if (_creditApplications.Count() > 0)
					{
						// Remaining lenders are dropped after a Genesis acceptance, whether or not
						// a stored result was found to update.
						_creditApplications.Clear();
					}
				}
				else
				{
					Logger.Error("An error occurred accepting the Genesis offer!");
				}
			}
			else
			{
				Logger.Error("Unable to locate Genesis in the list of applied credit applications!");
			}
		}

		/// <summary>
		/// Used to transfer over results from a simulated pre-approval app.
		/// </summary>
		private void MergeResults(CreditApplicationController controller, string creditAppName)
		{
			// The child's result replaces any entry with the same name, including a null result if
			// the child never recorded one.
			CreditAppResult gardaTroResult = controller.GetCreditAppResult(creditAppName);
			
			// Update the credit app result in the master results list
			CreditAppResult creditAppResult;
			if (_creditAppResults.TryGetValue(creditAppName, out creditAppResult))
			{
				_creditAppResults[creditAppName] = gardaTroResult;
			}
			else
			{
				_creditAppResults.Add(creditAppName, gardaTroResult);
			}

			// Add the actual credit app into the apps applied list
			int appIndex = _creditApplicationsApplied.FindIndex(x => x.ToString().Equals(creditAppName));
			// If the child has no applied app with this name, null is stored into or added to the
			// applied list.
			ICreditApplication creditApp = controller._creditApplicationsApplied.Find(x => x.ToString().Equals(creditAppName));
			if (appIndex >= 0)
			{
				_creditApplicationsApplied[appIndex] = creditApp;
			}
			else
			{
				_creditApplicationsApplied.Add(creditApp);
			}

			// Make it so all the state in the new controller is shared with the main controller
			LastApplicationApplied = controller.LastApplicationApplied;
			SecondaryAppParams = controller.SecondaryAppParams;
			LastApplicationResult = controller.LastApplicationResult;
			PreviousTransId = controller.PreviousTransId;
			LastApplicationResultString = controller.LastApplicationResultString;
			LastAppAccepted = controller.LastAppAccepted;
			LastCreditAppDetails = controller.LastCreditAppDetails;
		}

		/// <summary>
		/// Returns the credit app result object for the analytics and other purposes.
		/// </summary>
		/// <param name="appName">The app to get the credit app results for</param>
		/// <returns>A credit app result object</returns>
		public CreditAppResult GetCreditAppResult(string appName)
		{
			// Null is returned for an app with no recorded result.
			_creditAppResults.TryGetValue(appName, out CreditAppResult result);
			return result;
		}

		/// <summary>
		/// Used to determined whether or not an application type supports pre-approval
		/// </summary>
		/// <param name="creditApp"></param>
		/// <returns></returns>
		private bool ApplicationSupportsPreApproval(ICreditApplication creditApp)
		{
			// Only these three app types are tried for pre-approval offers or marked with
			// pre-approval descriptors.
			return (creditApp is CydetecCreditApplication || creditApp is GenesisCreditApplication || creditApp is GardaTroQuickscreenCreditApplication);
		}

		/// <summary>
		/// Configures the controller as if the customer declined the preapproval offer.
		/// </summary>
		/// <param name="creditAppCode"></param>
		private void ConfigureResultsAsOfferDeclined(string creditAppCode)
		{
			CreditAppResult fApplicationResult;
			if (_creditAppResults.TryGetValue(CreditAppTypes.CreditAppDescriptions[creditAppCode], out fApplicationResult))
			{
				fApplicationResult.SetOfferDeclined();
				_creditAppResults[CreditAppTypes.CreditAppDescriptions[creditAppCode]] = fApplicationResult;
				LastApplicationResult = null;
			}
			// Declining an offer ends the run: all remaining lenders are dropped and results are
			// shown.
			if (_creditApplications.Count() > 0)
			{
				_creditApplications.Clear();
			}
			ChangeState(ControllerState.RESULTS);
		}

		/// <summary>
		/// Determines if the current application is a pre-approval app, applies for it, and returns the result from it.
		/// </summary>
		/// <returns></returns>
		private bool TryGetPreApprovalResult(out CreditApplicationController preApprovalController)
		{
			// Each failed pre-approval attempt pops the app it tried, inside the
			// Get*QuickscreenResult method, so the loop moves down the stack. It stops at the
			// first accepted offer, at an app that does not support pre-approval, or when the
			// stack is empty. It then returns false with a null controller.
			bool retryNext;
			bool success;
			do
			{
				preApprovalController = null;
				success = false;
				retryNext = false;
				// Only an app that supports pre-approval is tried, and only the one on top of the
				// stack is tried each turn.
				if (_creditApplications != null && _creditApplications.Count > 0 && ApplicationSupportsPreApproval(_creditApplications.Peek()))
				{
					if (CreditAppUtil.IsCydetec(NextApplication))
					{
						success = GetCydetecQuickscreenResult(out preApprovalController);
						retryNext = !success;
					}
					else if(CreditAppUtil.IsGenesis(NextApplication))
					{
						success = GetGenesisQuickscreenResult(out preApprovalController);
						retryNext = !success;
					}
					else if(CreditAppUtil.IsGardaTroQuickscreen(NextApplication))
					{
						success = GetGardaTroQuickscreenResult(out preApprovalController);
						retryNext = !success;
					}
				}
			}
			while (retryNext);
			return success;
		}

		private bool GetGardaTroQuickscreenResult(out CreditApplicationController preApprovalController)
		{
			string quickscreenParams = BuildQuickscreenParams(CreditAppUtil.GardaTroQuickscreen);
			// The pre-approval runs in a separate child controller built only from values
			// serialized out of this controller's fields. Values in fields that the param builder
			// does not map never reach the child.
			preApprovalController = new CreditApplicationController(new string[] { CreditAppUtil.GardaTroQuickscreen }, quickscreenParams, false);
			bool success = preApprovalController.ApplyForApp();
			// The matching app is moved from the pending stack to the applied list whether or not
			// the quickscreen succeeded. A declined quickscreen therefore also means that lender
			// is not tried again by this controller.
			if (_creditApplications.Count > 0 && _creditApplications.Peek() is GardaTroQuickscreenCreditApplication)
			{
				_creditApplicationsApplied.Add(_creditApplications.Pop());
			}
			// Success here means the child both processed the app and returned an accepted result.
			// A processed decline or a missing result counts as no offer, and the caller then
			// tries the next stacked app.
			if (success)
			{
				// Make sure they were able to be pre-approved
				if ((preApprovalController.LastApplicationResult != null))
				{
					if (!preApprovalController.LastApplicationResult.Accepted)
					{
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}

			return success;
		}

		private bool GetCydetecQuickscreenResult(out CreditApplicationController preApprovalController)
		{
			string quickscreenParams = BuildQuickscreenParams("FTVA");
			preApprovalController = new CreditApplicationController(new string[] { CreditAppTypes.CreditAppDescriptions["FTVA"] }, quickscreenParams, false);
			bool success = preApprovalController.ApplyForApp();
			if (_creditApplications.Count > 0 && _creditApplications.Peek() is CydetecCreditApplication)
			{
				_creditApplicationsApplied.Add(_creditApplications.Pop());
			}
			if (success)
			{
				// Make sure they were able to be pre-approved
				if ((preApprovalController.LastApplicationResult != null))
				{
					if (!preApprovalController.LastApplicationResult.Accepted)
					{
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}

			return success;
		}

		private bool GetGenesisQuickscreenResult(out CreditApplicationController preApprovalController)
		{
			string quickscreenParams = BuildQuickscreenParams("GNES");
			preApprovalController = new CreditApplicationController(new string[] { CreditAppTypes.CreditAppDescriptions["GNES"] }, quickscreenParams, false);
			bool success = preApprovalController.ApplyForApp();
			if (_creditApplications.Count > 0 && _creditApplications.Peek() is GenesisCreditApplication)
			{
				_creditApplicationsApplied.Add(_creditApplications.Pop());
			}
			if (success)
			{
				// Make sure they were able to be pre-approved
				if ((preApprovalController.LastApplicationResult != null))
				{
					if (!preApprovalController.LastApplicationResult.Accepted)
					{
						success = false;
					}
				}
				else
				{
					success = false;
				}
			}
			return success;
		}

		/// <summary>
		/// Builds the param string for running a quickscreen credit application off the existing cashier fields
		/// </summary>
		/// <param name="creditApp">The credit application code for the quickscreen to build params for</param>
		/// <returns>A quickscreen param string</returns>
		private string BuildQuickscreenParams(string creditApp)
		{
			// Each key is added once per builder, so Dictionary.Add never sees a duplicate here.
			Dictionary<string, object> mappedFields = new Dictionary<string, object>();
			string initParamStr = "";

			if (CreditAppUtil.IsGardaTroQuickscreen(creditApp))
			{
				BuildGardaTroParams(ref mappedFields);
			}
			else if (CreditAppUtil.IsGenesis(creditApp))
			{
				BuildGenesisParams(ref mappedFields);
			}
			else if (CreditAppUtil.IsCydetec(creditApp))
			{
				BuildCydetecParams(ref mappedFields);
			}

			// Values are written as "key:value" pairs, each followed by a space, so the string
			// ends with a trailing space. Values other than string, int or DateTime are left out.
			foreach (KeyValuePair<string, object> keyValuePair in mappedFields)
			{
				if (keyValuePair.Value is string)
				{
					initParamStr += $"{keyValuePair.Key}:{(keyValuePair.Value as string)} ";
				}
				else if (keyValuePair.Value is int)
				{
					int val = (int)keyValuePair.Value;
					initParamStr += $"{keyValuePair.Key}:{val} ";
				}
				else if (keyValuePair.Value is System.DateTime)
				{
					System.DateTime val = (System.DateTime)keyValuePair.Value;
					// Dates use MM-dd-yyyy, so a date of birth of 5 March 1990 becomes
					// "03-05-1990".
					string knockinDateStr = val.ToString("MM-dd-yyyy");
					initParamStr += $"{keyValuePair.Key}:{knockinDateStr} ";
				}
			}
			return initParamStr;
		}

		private void BuildCydetecParams(ref Dictionary<string, object> fields)
		{
			object firstNameValue = GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object midInitialValue = GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
			object lastNameValue = GetFieldValue(CreditAppFieldId.LAST_NAME);
			object resident1Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object resident2Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object residentCityValue = GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object residentStateValue = GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object residentZipValue = GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			if (firstNameValue != null && firstNameValue is string)
			{
				fields.Add("/FirstName", firstNameValue);
			}
			if (midInitialValue != null && midInitialValue is string)
			{
				fields.Add("/MiddleInitial", midInitialValue);
			}
			if (lastNameValue != null && lastNameValue is string)
			{
				fields.Add("/LastName", lastNameValue);
			}
			if (resident1Value != null && resident1Value is string)
			{
				fields.Add("/Address", resident1Value);
			}
			if (resident2Value != null && resident2Value is string)
			{
				fields.Add("/Address2", resident2Value);
			}
			if (residentCityValue != null && residentCityValue is string)
			{
				fields.Add("/City", residentCityValue);
			}
			if (residentStateValue != null && residentStateValue is string)
			{
				fields.Add("/State", residentStateValue);
			}
			if (residentZipValue != null && residentZipValue is string)
			{
				fields.Add("/Zip", residentZipValue);
			}

			// Phone number info
			object homePhoneValue = GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object primaryPhoneValue = GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
			object mobilePhoneValue = GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
			object businessPhoneValue = GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
			// The first available phone is sent: home, then primary, then mobile, then business.
			if (homePhoneValue != null && homePhoneValue is string)
			{
				fields.Add("/Phone", homePhoneValue);
			}
			else if (primaryPhoneValue != null && primaryPhoneValue is string)
			{
				fields.Add("/Phone", primaryPhoneValue);
			}
			else if (mobilePhoneValue != null && mobilePhoneValue is string)
			{
				fields.Add("/Phone", mobilePhoneValue);
			}
			else if (businessPhoneValue != null && businessPhoneValue is string)
			{
				fields.Add("/Phone", businessPhoneValue);
			}

			// Gov id info
			object ssnNumberValue = GetFieldValue(CreditAppFieldId.SSN);
			object dobValue = GetFieldValue(CreditAppFieldId.DOB);
			object emailValue = GetFieldValue(CreditAppFieldId.EMAIL);
			if (ssnNumberValue != null && ssnNumberValue is string)
			{
				fields.Add("/SSN", ssnNumberValue);
			}
			if (dobValue != null && dobValue is DateTime)
			{
				DateTime dateTime = (DateTime)dobValue;
				fields.Add("/DOB", dateTime.ToString("MM-dd-yyyy"));
			}
			if (emailValue != null && emailValue is string)
			{
				fields.Add("/Email", emailValue);
			}

			// Income info
			object monthlyNetValue = GetFieldValue(CreditAppFieldId.MONTHLY_NET_INCOME);
			object monthlyGrossValue = GetFieldValue(CreditAppFieldId.MONTHLY_GROSS_INCOME);
			// Net monthly income is preferred, and gross is sent under the same key only when net
			// is absent.
			if (monthlyNetValue != null && monthlyNetValue is int)
			{
				fields.Add("/MonthlyIncome", monthlyNetValue.ToString());
			}
			else if (monthlyGrossValue != null && monthlyGrossValue is int)
			{
				fields.Add("/MonthlyIncome", monthlyGrossValue.ToString());
			}

			// Residence Info
			object yearsResidentValue = GetFieldValue(CreditAppFieldId.YEARS_AT_ADDRESS);
			object mailing1Value = GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_1);
			object mailing2Value = GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_2);
			object mailingCityValue = GetFieldValue(CreditAppFieldId.MAILING_CITY);
			object mailingStateValue = GetFieldValue(CreditAppFieldId.MAILING_STATE);
			object mailingZipValue = GetFieldValue(CreditAppFieldId.MAILING_ZIP);
			object assocId = GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);

			// Years at address is sent only when stored as Int16, matching the short cast in
			// SetField.
			if (yearsResidentValue != null && yearsResidentValue is Int16)
			{
				fields.Add("/YearsAtAddress", yearsResidentValue.ToString());
			}
			if (mailing1Value != null && mailing1Value is string)
			{
				fields.Add("/MailingAddress", mailing1Value);
			}
			if (mailing2Value != null && mailing2Value is string)
			{
				fields.Add("/MailingAddress2", mailing2Value);
			}
			if (mailingCityValue != null && mailingCityValue is string)
			{
				fields.Add("/MailingCity", mailingCityValue);
			}
			if (mailingStateValue != null && mailingStateValue is string)
			{
				fields.Add("/MailingState", mailingStateValue);
			}
			if (mailingZipValue != null && mailingZipValue is string)
			{
				fields.Add("/MailingZip", mailingZipValue);
			}
			if(assocId != null && assocId is string)
			{
				fields.Add("/AssociateId", assocId);
			}
		}

		private void BuildGenesisParams(ref Dictionary<string, object> fields)
		{
			object firstNameValue = GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object midInitialValue = GetFieldValue(CreditAppFieldId.MIDDLE_INITIAL);
			object lastNameValue = GetFieldValue(CreditAppFieldId.LAST_NAME);
			object resident1Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object resident2Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object residentCityValue = GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
			object residentStateValue = GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
			object residentZipValue = GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			if (firstNameValue != null && firstNameValue is string)
			{
				fields.Add("/FirstName", firstNameValue);
			}
			if (midInitialValue != null && midInitialValue is string)
			{
				fields.Add("/MiddleInitial", midInitialValue);
			}
			if (lastNameValue != null && lastNameValue is string)
			{
				fields.Add("/LastName", lastNameValue);
			}
			if (resident1Value != null && resident1Value is string)
			{
				fields.Add("/Address", resident1Value);
			}
			if (resident2Value != null && resident2Value is string)
			{
				fields.Add("/Address2", resident2Value);
			}
			if (residentCityValue != null && residentCityValue is string)
			{
				fields.Add("/City", residentCityValue);
			}
			if (residentStateValue != null && residentStateValue is string)
			{
				fields.Add("/State", residentStateValue);
			}
			if (residentZipValue != null && residentZipValue is string)
			{
				fields.Add("/Zip", residentZipValue);
			}

			// Phone number info
			object homePhoneValue = GetFieldValue(CreditAppFieldId.HOME_PHONE);
			object primaryPhoneValue = GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
			object mobilePhoneValue = GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
			object businessPhoneValue = GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
			if (homePhoneValue != null && homePhoneValue is string)
			{
				fields.Add("/Phone", homePhoneValue);
			}
			else if (primaryPhoneValue != null && primaryPhoneValue is string)
			{
				fields.Add("/Phone", primaryPhoneValue);
			}
			else if (mobilePhoneValue != null && mobilePhoneValue is string)
			{
				fields.Add("/Phone", mobilePhoneValue);
			}
			else if (businessPhoneValue != null && businessPhoneValue is string)
			{
				fields.Add("/Phone", businessPhoneValue);
			}

			// Gov id info
			object ssnNumberValue = GetFieldValue(CreditAppFieldId.SSN);
			object dobValue = GetFieldValue(CreditAppFieldId.DOB);
			object emailValue = GetFieldValue(CreditAppFieldId.EMAIL);
			if (ssnNumberValue != null && ssnNumberValue is string)
			{
				fields.Add("/SSN", ssnNumberValue);
			}
			if (dobValue != null && dobValue is DateTime)
			{
				DateTime dateTime = (DateTime)dobValue;
				fields.Add("/DOB", dateTime.ToString("MM-dd-yyyy"));
			}
			if (emailValue != null && emailValue is string)
			{
				fields.Add("/Email", emailValue);
			}

			// Income info
			object monthlyNetValue = GetFieldValue(CreditAppFieldId.MONTHLY_NET_INCOME);
			// Genesis gets only net monthly income; a gross-only value is not sent.
			if (monthlyNetValue != null && monthlyNetValue is Int32)
			{
				fields.Add("/MonthlyIncome", monthlyNetValue.ToString());
			}

			// Residence Info
			object yearsResidentValue = GetFieldValue(CreditAppFieldId.YEARS_AT_ADDRESS);
			object mailing1Value = GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_1);
			object mailing2Value = GetFieldValue(CreditAppFieldId.MAILING_ADDRESS_2);
			object mailingCityValue = GetFieldValue(CreditAppFieldId.MAILING_CITY);
			object mailingStateValue = GetFieldValue(CreditAppFieldId.MAILING_STATE);
			object mailingZipValue = GetFieldValue(CreditAppFieldId.MAILING_ZIP);
			object assocId = GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);
			if (yearsResidentValue != null && yearsResidentValue is Int16)
			{
				fields.Add("/YearsAtAddress", yearsResidentValue.ToString());
			}
			if (mailing1Value != null && mailing1Value is string)
			{
				fields.Add("/MailingAddress", mailing1Value);
			}
			if (mailing2Value != null && mailing2Value is string)
			{
				fields.Add("/MailingAddress2", mailing2Value);
			}
			if (mailingCityValue != null && mailingCityValue is string)
			{
				fields.Add("/MailingCity", mailingCityValue);
			}
			if (mailingStateValue != null && mailingStateValue is string)
			{
				fields.Add("/MailingState", mailingStateValue);
			}
			if (mailingZipValue != null && mailingZipValue is string)
			{
				fields.Add("/MailingZip", mailingZipValue);
			}
			if (assocId != null && assocId is string)
			{
				fields.Add("/AssociateId", assocId);
			}
		}

		private void BuildGardaTroParams(ref Dictionary<string, object> fields)
		{
			object firstNameValue = GetFieldValue(CreditAppFieldId.FIRST_NAME);
			object lastNameValue = GetFieldValue(CreditAppFieldId.LAST_NAME);
			object resident1Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
			object resident2Value = GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
			object residentZipValue = GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
			if (firstNameValue != null && firstNameValue is string)
			{
				fields.Add("/FirstName", firstNameValue);
			}
			if (lastNameValue != null && lastNameValue is string)
			{
				fields.Add("/LastName", lastNameValue);
			}
			if (resident1Value != null && resident1Value is string)
			{
				fields.Add("/Address", resident1Value);
			}
			if (resident2Value != null && resident2Value is string)
			{
				fields.Add("/Address2", resident2Value);
			}
			if (residentZipValue != null && residentZipValue is string)
			{
				fields.Add("/Zip", residentZipValue);
			}

			// Phone number info
			object homePhoneValue = GetFieldValue(CreditAppFieldId.HOME_PHONE);
            object primaryPhoneValue = GetFieldValue(CreditAppFieldId.PRIMARY_PHONE);
			object mobilePhoneValue = GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
			object businessPhoneValue = GetFieldValue(CreditAppFieldId.BUSINESS_PHONE);
			// GardaTro sends each phone under its own key instead of picking one, and the primary
			// phone is read but not sent.
			if (mobilePhoneValue != null && mobilePhoneValue is string)
			{
				fields.Add("/MobilePhone", mobilePhoneValue);
			}
			if (homePhoneValue != null && homePhoneValue is string)
			{
				fields.Add("/HomePhone", homePhoneValue);
			}
			if (businessPhoneValue != null && businessPhoneValue is string)
			{
				fields.Add("/BusinessPhone", businessPhoneValue);
			}


			// Gov id info
			object ssnNumberValue = GetFieldValue(CreditAppFieldId.SSN);
			object dobValue = GetFieldValue(CreditAppFieldId.DOB);
			object emailValue = GetFieldValue(CreditAppFieldId.EMAIL);
			if (ssnNumberValue != null && ssnNumberValue is string)
			{
				fields.Add("/SSN", ssnNumberValue);
			}
			if (dobValue != null && dobValue is DateTime)
			{
				DateTime dateTime = (DateTime)dobValue;
				fields.Add("/DOB", dateTime.ToString("MM-dd-yyyy"));
			}
			if (emailValue != null && emailValue is string)
			{
				fields.Add("/Email", emailValue);
			}

			// Income info
			object monthlyNetValue = GetFieldValue(CreditAppFieldId.MONTHLY_NET_INCOME);
			object monthlyGrossValue = GetFieldValue(CreditAppFieldId.MONTHLY_GROSS_INCOME);
			// Net and gross go under separate keys, with net preferred when both are set.
			if (monthlyNetValue != null && monthlyNetValue is Int32)
			{
				fields.Add("/MonthlyNetIncome", monthlyNetValue.ToString());
			}
			else if (monthlyGrossValue != null && monthlyGrossValue is Int32)
			{
				fields.Add("/MonthlyGrossIncome", monthlyGrossValue.ToString());
			}

			// Residence Info
			object monthlyPayValue = GetFieldValue(CreditAppFieldId.MONTHLY_PAYMENT);
			object setEmailForCommsValue = GetFieldValue(CreditAppFieldId.EMAIL_FOR_ALL_COMMS);
			if (monthlyPayValue != null && monthlyPayValue is Int32)
			{
				fields.Add("/MonthlyHousingCost", monthlyPayValue.ToString());
			}
			if (setEmailForCommsValue != null && setEmailForCommsValue is bool)
			{
				bool setEmailForComms = (bool)setEmailForCommsValue;
				// The flag is sent as "1" or "0"; it is left out when it is unset.
				fields.Add("/UseEmailForAllComms", setEmailForComms ? "1" : "0");
			}
		}
	}
}
