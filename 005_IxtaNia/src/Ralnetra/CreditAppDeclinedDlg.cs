using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Notice of a Ralnetra lease application that was declined or could not be processed, with the
    /// lender's message. Retry goes back (to edit the application, or to check another one); Close
    /// returns Cancel.
    /// </summary>
    internal class CreditAppDeclinedDlg : CreditAppNoticeDlg
    {
        /// <param name="statusCheck">True when the notice answers a status check rather than a new application.</param>
        public CreditAppDeclinedDlg(string leaseNumber, string customerMessage, bool statusCheck)
            : base(statusCheck ? "Application Status" : "Application Declined", Properties.Resources.cross,
                   statusCheck ? "Customer Lease Application is DECLINED." : "Customer Lease Application Declined")
        {
            if (!string.IsNullOrEmpty(leaseNumber))
                AddValue("Lease Number:", leaseNumber);
            AddMessage(ReasonText(customerMessage, null));
            AddButton("Close", DialogResult.Cancel);
            AddButton(statusCheck ? "Check Another" : "Edit Application", DialogResult.Retry);
        }
    }
}
