/*
 * Invoice states; NONE is zero, the default for an unset status.
 */
namespace IxtaNia.Mobile;

internal enum InvoiceStatus
{
	NONE,
	UNPAID,
	VIEWED,
	PAID,
	CLOSED,
	VOIDED
}
