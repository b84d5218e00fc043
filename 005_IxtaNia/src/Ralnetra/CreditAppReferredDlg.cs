using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Notice of a Ralnetra lease application referred for review. OK closes; Retry goes back
    /// (to the application, or to another status check).
    /// </summary>
    internal class CreditAppReferredDlg : CreditAppNoticeDlg
    {
        public CreditAppReferredDlg(string leaseNumber)
            : base("Application Referred", Properties.Resources.information, "Customer Lease Application Referred")
        {
            if (!string.IsNullOrEmpty(leaseNumber))
                AddValue("Lease Number:", leaseNumber);
            AddMessage("The application needs further review before a decision can be made. Check the application status again later using the lease number.");
            AddButton("OK", DialogResult.OK);
            AddButton("Retry", DialogResult.Retry);
        }
    }
}
