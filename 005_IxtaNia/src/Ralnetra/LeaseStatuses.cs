/*
 * Lease states numbered in declaration order from zero, with Processing first and ValidationError
 * last at 14.
 */
namespace IxtaNia.Ralnetra;

internal enum LeaseStatuses
{
	Processing,
	SeePortal,
	ApprovedWithConditions,
	Approved,
	Denied,
	Rejected,
	Cancelled,
	Expired,
	LeaseDocsCreated,
	LeaseDocsSigned,
	AwaitingDelivery,
	AwaitingFundingConditions,
	AwaitingFunding,
	Funded,
	ValidationError
}
