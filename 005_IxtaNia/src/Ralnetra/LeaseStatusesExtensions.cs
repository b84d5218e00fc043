/*
 * Maps each lease status to the label shown to users, as in the status line of InvalidCloseDlg.
 * Most labels spell out the enum name with spaces, but LeaseDocsCreated reads "Awaiting Signature"
 * and AwaitingDelivery reads "Awaiting Installation".
 */
#region


#endregion

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Provides display text for lease application status values.
    /// </summary>
    internal static class LeaseStatusesExtensions
    {
        public static string ToFriendlyString(this LeaseStatuses me)
        {
            switch (me)
            {
                case LeaseStatuses.Processing:
                    return "Processing";
                case LeaseStatuses.SeePortal:
                    return "See Portal";
                case LeaseStatuses.ApprovedWithConditions:
                    return "Approved With Conditions";
                case LeaseStatuses.Approved:
                    return "Approved";
                case LeaseStatuses.Denied:
                    return "Denied";
                case LeaseStatuses.Rejected:
                    return "Rejected";
                case LeaseStatuses.Cancelled:
                    return "Cancelled";
                case LeaseStatuses.Expired:
                    return "Expired";
                case LeaseStatuses.LeaseDocsCreated:
                    return "Awaiting Signature";
                case LeaseStatuses.LeaseDocsSigned:
                    return "Lease Docs Signed";
                case LeaseStatuses.AwaitingDelivery:
                    return "Awaiting Installation";
                case LeaseStatuses.AwaitingFundingConditions:
                    return "Awaiting Funding Conditions";
                case LeaseStatuses.AwaitingFunding:
                    return "Awaiting Funding";
                case LeaseStatuses.Funded:
                    return "Funded";
                case LeaseStatuses.ValidationError:
                    return "Validation Error";
                // Any value without a case falls back to Enum.ToString, so a status added later
                // shows its member name as written rather than a spaced label.
                default:
                    return me.ToString();
            }
        }
    }
}
