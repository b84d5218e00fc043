/*
 * Pairs each ACH account-type code, a digit string, with its display description.
 */
namespace IxtaNia;

internal struct ACHAccountTypes
{
	public const string Checking = "1";

	public const string CheckingDesc = "Checking";

	public const string Savings = "2";

	public const string SavingsDesc = "Savings";
}
