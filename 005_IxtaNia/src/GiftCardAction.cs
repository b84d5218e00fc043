/*
 * Gift card actions numbered 1 to 4; the default zero names no action.
 */
namespace IxtaNia;

internal enum GiftCardAction : short
{
	AddValue = 1,
	BalanceInquiry,
	Deactivate,
	Issue
}
