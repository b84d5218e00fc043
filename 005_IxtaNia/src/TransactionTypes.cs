namespace IxtaNia;

/// <summary>
/// Values are explicit, so changing a number changes what is stored or sent; new types must take
/// new numbers.
/// </summary>
internal enum TransactionTypes
{
	Sale = 1,
	PreAuth = 2,
	AuthReversal = 3,
	Void = 4,
	Refund = 5,
	PostAuth = 6,
	VoicePost = 7,
	Credit = 8,
	Verification = 9,
	ConsumerDisbursement = 10,
	BalanceInquiry = 11,
	AccountLookup = 12,
	TokenLookup = 13,
	GiftCard = 14,
	PinlessDebit = 15,
	QuickScreen = 16,
	AccountPayment = 17,
	CreditDecision = 18,
	AccountPaymentReversal = 19,
	Recur = 20,
	ApplyForLoan = 21,
	ApplicationStatus = 22,
	UpdateRepairOrder = 23,
	UploadRepairOrder = 24,
	SubmitApplication = 25,
	EBTBalanceInquiry = 26,
	TerminalPrompt = 27,
	TextToPay = 28,
	TextToAuthorize = 29,
	CheckoutOpenLoans = 30,
	Loyalty = 31
}
