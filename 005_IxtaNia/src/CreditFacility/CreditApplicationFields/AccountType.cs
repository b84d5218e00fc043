/*
 * Bank account kind with explicit values 1 and 2; zero names no member.
 */
namespace IxtaNia.CreditFacility.CreditApplicationFields;

internal enum AccountType
{
	CHECKING = 1,
	SAVINGS = 2
}
