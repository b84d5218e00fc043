using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Notice of a LORVALIN application that was not approved: referred for review (with the
    /// account number when one was opened) or declined (with the reason from the decline code).
    /// </summary>
    internal class CreditAppDeclinedDlg : CreditAppNoticeDlg
    {
        public CreditAppDeclinedDlg(bool referral, string cardNumber, string authCode)
            : base(referral ? "Application Referred" : "Application Declined",
                   referral ? Properties.Resources.information : Properties.Resources.cross,
                   referral ? "Customer Application Referred" : "Customer Application Declined")
        {
            if (referral)
            {
                if (!string.IsNullOrEmpty(cardNumber))
                    AddValue("Account Number:", cardNumber);
                AddMessage("The application could not be decided at once and has been referred for review. The customer will be notified of the decision.");
            }
            else
            {
                AddMessage(ReasonText(null, authCode));
                AddMessage("The customer will receive written notification of the credit decision.");
            }
            AddButton("OK", DialogResult.OK);
        }
    }
}
