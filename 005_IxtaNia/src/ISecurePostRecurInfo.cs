/*
 * Recurring billing settings; each is nullable, so any of them can be left unset as null.
 */
namespace IxtaNia;

internal interface ISecurePostRecurInfo
{
	ushort? BillingCycle { get; set; }

	ushort? BillingMax { get; set; }

	ushort? StartDays { get; set; }

	decimal? Amount { get; set; }
}
