/*
 * Invoice action codes; NONE is zero and so the default value.
 */
namespace IxtaNia.Mobile;

internal enum InvoiceActions
{
	NONE,
	NEW,
	RESEND,
	CLOSE,
	DELETE,
	CHANGECONTACT,
	STATUS,
	ENROLL,
	APPEND,
	CREATEPAYLINK
}
