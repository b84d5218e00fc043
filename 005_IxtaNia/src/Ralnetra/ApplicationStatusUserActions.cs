/*
 * Actions a user can take on an application status; None is zero.
 */
namespace IxtaNia.Ralnetra;

internal enum ApplicationStatusUserActions
{
	None,
	ResendLease,
	CancelLease,
	UpdateOrder,
	Process
}
