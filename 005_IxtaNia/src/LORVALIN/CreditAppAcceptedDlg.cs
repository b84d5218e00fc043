using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    /// <summary>Approval notice of the LORVALIN credit application: the new account number and its limit.</summary>
    internal class CreditAppAcceptedDlg : CreditAppNoticeDlg
    {
        public CreditAppAcceptedDlg(string cardNumber, string creditLimit)
            : base("Application Approved", Properties.Resources.accept, "Customer Application has been APPROVED!")
        {
            AddValue("Account Number:", cardNumber);
            AddValue("Credit Limit:", SecurePostCreditApp.FormatCreditLimit(creditLimit));
            AddMessage("Please write the account number and the credit limit on the Customer Application.");
            AddButton("OK", DialogResult.OK);
        }
    }
}
