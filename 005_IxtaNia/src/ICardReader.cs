/*
 * Card reader hardware contract; Swipe overloads optionally add an amount and cashback, and
 * approval or decline is sent back.
 */
namespace IxtaNia;

public interface ICardReader : IATSHardware
{
	bool AmountRequired { get; }

	SwipeResult Swipe();

	SwipeResult Swipe(decimal dAmount);

	SwipeResult Swipe(decimal dAmount, decimal dCashback);

	bool SendApproved(string sAuthCode, string sMessage);

	bool SendDeclined(string sMessage);
}
