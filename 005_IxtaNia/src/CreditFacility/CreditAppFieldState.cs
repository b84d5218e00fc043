/*
 * Request level of a credit application field; NOT_REQUESTED is zero and so the default.
 */
namespace IxtaNia.CreditFacility;

internal enum CreditAppFieldState
{
	NOT_REQUESTED,
	OPTIONAL,
	REQUIRED
}
