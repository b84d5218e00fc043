namespace IxtaNia;

/// <summary>
/// The operator's choice in the CVV/AVS override dialog (TimeoutOverridePinDialog.Result). A retry
/// is 1: the sale dialog stops its result handling on it and waits for a new card.
/// </summary>
internal enum PINOverrideResults
{
	VoidPaymentResult = 0,
	RetryPayment = 1,
	BypassPinResult = 2
}
