/*
 * Describes pin pad data-entry prompts. Each PinPadPrompts value pairs a descriptor with a prompt
 * id string from PinPadPromptsConstants, input length bounds and a masking flag. Result and Error
 * start null and are filled in later by whatever handles the prompt. The static properties are
 * presets that build a new value on every read, so callers can change or fill one copy without
 * affecting any other.
 */
namespace IxtaNia
{
	/// <summary>
	/// Prompt id strings passed as PromptId; the presets below use every id here except
	/// CUSTOM_PROMPT_ID.
	/// </summary>
	public struct PinPadPromptsConstants
	{
		/// <summary>
		/// The only non-numeric id, and the only one that no preset below uses.
		/// </summary>
		public static readonly string CUSTOM_PROMPT_ID       = "CUST";
		public static readonly string SSN_ID                 = "205";
		public static readonly string ANNUAL_HOUSEHOLD_ID    = "217";
		public static readonly string YEARS_AT_ADDRESS_ID    = "387";
		public static readonly string MOBILE_PHONE_ID        = "388";
		public static readonly string ANNUAL_GROSS_ID        = "389";
		public static readonly string ANNUAL_NET_ID          = "390";
		public static readonly string MONTHLY_NET_ID         = "391";
		public static readonly string MONTHLY_GROSS_ID       = "392";
		public static readonly string MOBILE_VERIFICATION_ID = "393";
		public static readonly string VERIFICATION_ID        = "394";
		public static readonly string PAYCHECK_AMOUNT_ID     = "395";
		public static readonly string ROUTING_NUMBER_ID      = "396";
		public static readonly string BANK_ACCOUNT_NUMBER_ID = "397";
		public static readonly string MONTHLY_PAYMENT_ID     = "398";
		public static readonly string MONTHLY_MORTGAGE_ID    = "399";
		public static readonly string DOB_ID                 = "213";
		public static readonly string HOME_PHONE_ID          = "206";
		public static readonly string LAST_PAYDAY_ID         = "385";
		public static readonly string NEXT_PAYDAY_ID         = "386";
		public static readonly string BUSINESS_PHONE_ID      = "384";
		public static readonly string SSN_ITIN_ID            = "383";
		public static readonly string MOBILE_LOYALTYNUMBER_ID= "382";
		public static readonly string MOBILE_LOYALTYID_ID    = "381";
		public static readonly string MOBILE_MEMBERID_ID      = "380";
		public static readonly string ZIPCODE_ID      = "251";
	}

	public struct PinPadPrompts
	{
		private const string DESCRIPTOR_KEY_WORD  = "descriptor";
		private const string PROMPT_ID_KEY_WORD   = "promptid";
		private const string MIN_LENGTH_KEY_WORD  = "minlength";
		private const string MAX_LENGTH_KEY_WORD  = "maxlength";
		private const string MASK_INPUT_KEY_WORD  = "maskinput";

		public string	UniqueDescriptor;	// How we differentiate custom prompts (used to set private value)
		public string	PromptId;			// 3 digit id
		/// <summary>
		/// Min and max are stored as given, and nothing here checks that min &lt;= max or that
		/// either is positive; every preset keeps 1 &lt;= min &lt;= max, e.g. BankingNumber allows
		/// 4 to 16 characters.
		/// </summary>
		public int		MinInputLength;		// minimum input length
		public int		MaxInputLength;		// maximum input length
		public bool		MaskInput;			// Obfuscate input
		/// <summary>
		/// Because PinPadPrompts is a struct, writing Result or Error on a copy leaves the original
		/// unchanged, so the filled-in values must be read from the same copy that was updated.
		/// </summary>
		public string	Result;				// Set on callback
		public string	Error;				// Set on callback

		/// <summary>
		/// Takes every field except Result and Error, which it sets to null explicitly, since a
		/// struct constructor has to assign all fields.
		/// </summary>
		public PinPadPrompts(string uniqueDescriptor, string promptId, int minInputLength, int maxInputLength, bool maskInput)
		{
			this.UniqueDescriptor = uniqueDescriptor;
			this.PromptId = promptId;
			this.MinInputLength = minInputLength;
			this.MaxInputLength = maxInputLength;
			this.MaskInput = maskInput;
			this.Result = null;
			this.Error = null;
		}


		/// <summary>
		/// Each preset getter returns a newly constructed value, so reading SSN twice yields two
		/// independent copies. SSN and SSN_ITIN are the only presets with MaskInput set, and both
		/// require exactly 9 characters.
		/// </summary>
		public static PinPadPrompts SSN {get {return new PinPadPrompts("SSN", PinPadPromptsConstants.SSN_ID, 9, 9, true);}}
		public static PinPadPrompts SSN_ITIN {get {return new PinPadPrompts("SSN_ITIN", PinPadPromptsConstants.SSN_ITIN_ID, 9, 9, true);}}
		/// <summary>
		/// Amount-style presets (income, paycheck, payment, mortgage) all accept between 1 and 9
		/// characters.
		/// </summary>
		public static PinPadPrompts AnnualIncome {get {return new PinPadPrompts("Annual Income", PinPadPromptsConstants.ANNUAL_HOUSEHOLD_ID, 1, 9, false);}}
		public static PinPadPrompts AnnualGrossIncome {get {return new PinPadPrompts("Annual Income", PinPadPromptsConstants.ANNUAL_GROSS_ID, 1, 9, false);}}
		public static PinPadPrompts AnnualNetIncome {get {return new PinPadPrompts("Annual Income", PinPadPromptsConstants.ANNUAL_NET_ID, 1, 9, false);}}
		public static PinPadPrompts MonthlyNetIncome {get {return new PinPadPrompts("Monthly Income", PinPadPromptsConstants.MONTHLY_NET_ID, 1, 9, false);}}
		public static PinPadPrompts MonthlyGrossIncome {get {return new PinPadPrompts("Monthly Income", PinPadPromptsConstants.MONTHLY_GROSS_ID, 1, 9, false);}}
		/// <summary>
		/// Phone presets (mobile, home, business) require exactly 10 characters, while the
		/// mobile/loyalty presets at the end allow 10 to 12.
		/// </summary>
		public static PinPadPrompts MobilePhone {get {return new PinPadPrompts("Mobile Phone", PinPadPromptsConstants.MOBILE_PHONE_ID, 10, 10, false);}}
		public static PinPadPrompts MobilePin {get {return new PinPadPrompts("Mobile PIN", PinPadPromptsConstants.MOBILE_VERIFICATION_ID, 4, 4, false);}}
		public static PinPadPrompts RoutingNumber {get {return new PinPadPrompts("Routing Number", PinPadPromptsConstants.ROUTING_NUMBER_ID, 9, 9, false);}}
		public static PinPadPrompts BankingNumber {get {return new PinPadPrompts("Banking Number", PinPadPromptsConstants.BANK_ACCOUNT_NUMBER_ID, 4, 16, false);}}
		public static PinPadPrompts PaycheckAmount {get {return new PinPadPrompts("Paycheck Amount", PinPadPromptsConstants.PAYCHECK_AMOUNT_ID, 1, 9, false);}}
		public static PinPadPrompts MonthlyPayment {get {return new PinPadPrompts("Monthly Payment", PinPadPromptsConstants.MONTHLY_PAYMENT_ID, 1, 9, false);}}
		public static PinPadPrompts MonthlyMortgage {get {return new PinPadPrompts("Monthly Mortgage", PinPadPromptsConstants.MONTHLY_MORTGAGE_ID, 1, 9, false);}}
		public static PinPadPrompts VerificationCode {get {return new PinPadPrompts("Verification Code", PinPadPromptsConstants.VERIFICATION_ID, 4, 4, false);}}
		/// <summary>
		/// DOB, LastPayday and NextPayday each require exactly 8 characters; the layout of those
		/// characters is not checked here.
		/// </summary>
		public static PinPadPrompts DOB {get {return new PinPadPrompts("DOB", PinPadPromptsConstants.DOB_ID, 8, 8, false);}}
		public static PinPadPrompts HomePhone {get {return new PinPadPrompts("Home Phone", PinPadPromptsConstants.HOME_PHONE_ID, 10, 10, false);}}
		/// <summary>
		/// Allows 1 or 2 characters, e.g. "7" or "15".
		/// </summary>
		public static PinPadPrompts YearsAtAddress {get {return new PinPadPrompts("Years at Address", PinPadPromptsConstants.YEARS_AT_ADDRESS_ID, 1, 2, false);}}
		public static PinPadPrompts LastPayday {get {return new PinPadPrompts("Last Payday", PinPadPromptsConstants.LAST_PAYDAY_ID, 8, 8, false);}}
		public static PinPadPrompts NextPayday {get {return new PinPadPrompts("Next Payday", PinPadPromptsConstants.NEXT_PAYDAY_ID, 8, 8, false);}}
		public static PinPadPrompts BusinessPhone {get {return new PinPadPrompts("Business Phone", PinPadPromptsConstants.BUSINESS_PHONE_ID, 10, 10, false);}}
		public static PinPadPrompts ZipCode { get { return new PinPadPrompts("Zip Code", PinPadPromptsConstants.ZIPCODE_ID, 5, 5, false); } }
		public static PinPadPrompts MobilePhoneLoyaltyNumber { get { return new PinPadPrompts("Mobile / Loyalty Number", PinPadPromptsConstants.MOBILE_LOYALTYNUMBER_ID, 10, 12, false); } }
		public static PinPadPrompts MobilePhoneLoyaltyID { get { return new PinPadPrompts("Mobile / Loyalty ID", PinPadPromptsConstants.MOBILE_LOYALTYID_ID, 10, 12, false); } }
		public static PinPadPrompts MobilePhoneMemberID { get { return new PinPadPrompts("Mobile / MemberID", PinPadPromptsConstants.MOBILE_MEMBERID_ID, 10, 12, false); } }
	}
}
