using System.Windows.Forms;

namespace IxtaNia.NorleTra
{
    /// <summary>
    /// Notice of a Synchrony Car Care application that was not approved, from the gateway's answer:
    /// referred (with the confirmation number) or declined (with the reason). Edit Application
    /// returns Retry so the form stays open for corrections; Close returns Cancel.
    /// </summary>
    internal class CreditAppDeclinedDlg : CreditAppNoticeDlg
    {
        public CreditAppDeclinedDlg(SecurePostResult result)
            : base(result != null && result.Referral ? "Application Referred" : "Application Declined",
                   result != null && result.Referral ? Properties.Resources.information : Properties.Resources.cross,
                   result != null && result.Referral ? "Customer Application Referred" : "Customer Application Declined")
        {
            if (result != null && result.Referral)
            {
                AddValue("Confirmation Number:", result.ConfirmationNumber);
                AddMessage("The application has been referred for review. The customer will be notified of the credit decision.");
            }
            else
            {
                AddMessage(ReasonText(result?.CustomerMessage, result?.AuthCode));
            }
            AddButton("Close", DialogResult.Cancel);
            AddButton("Edit Application", DialogResult.Retry);
        }
    }
}
