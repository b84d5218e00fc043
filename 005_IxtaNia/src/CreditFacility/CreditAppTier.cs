/*
 * Credit application tier; UNKNOWN is zero, so ONE through THREE map to 1 to 3.
 */
namespace IxtaNia.CreditFacility;

internal enum CreditAppTier
{
	UNKNOWN,
	ONE,
	TWO,
	THREE
}
