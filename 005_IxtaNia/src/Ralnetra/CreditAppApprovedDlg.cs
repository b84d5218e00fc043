/*
 * Shows the approval of a lease application: a heading with the lease status in upper case, the
 * lease number, the approval amount as formatted by SecurePostCreditApp.FormatCreditLimit, an
 * extra note when conditions apply, and one OK button.
 */
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    /// <summary>Approval notice of a Ralnetra lease application: the lease status, lease number and approval amount.</summary>
    internal class CreditAppApprovedDlg : CreditAppNoticeDlg
    {
        public CreditAppApprovedDlg(LeaseStatuses leaseStatus, string leaseNumber, string creditLimit)
            : base("Application Approved", Properties.Resources.accept, "Customer Lease Application is " + leaseStatus.ToFriendlyString().ToUpper() + ".")
        {
            LeaseStatus = leaseStatus;
            AddValue("Lease Number:", leaseNumber);
            AddValue("Approval Amount:", SecurePostCreditApp.FormatCreditLimit(creditLimit));
            // Only the with-conditions status adds the note.
            if (leaseStatus == LeaseStatuses.ApprovedWithConditions)
                AddMessage("The approval has conditions; see the lease portal before the lease is signed.");
            AddButton("OK", DialogResult.OK);
        }

        public LeaseStatuses LeaseStatus { get; }
    }
}
