using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    /// <summary>
    /// Declined notice of the Callaria credit application. Edit Application returns Retry so the
    /// application form stays open for corrections; Close returns Cancel.
    /// </summary>
    internal class CreditApplDeclined : CreditAppNoticeDlg
    {
        /// <param name="authCode">The decline code; its reason part is shown when no message is given.</param>
        /// <param name="customerMessage">The gateway's message to the customer, or null.</param>
        public CreditApplDeclined(string authCode, string customerMessage)
            : base("Application Declined", Properties.Resources.cross, "Customer Application Declined")
        {
            AddMessage(ReasonText(customerMessage, authCode));
            AddMessage("The customer will receive written notification of the credit decision.");
            AddButton("Close", DialogResult.Cancel);
            AddButton("Edit Application", DialogResult.Retry);
        }
    }
}
