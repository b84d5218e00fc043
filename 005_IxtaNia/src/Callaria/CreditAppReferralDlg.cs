/*
 * Shows a referred application's confirmation number; the dialog closes with Retry or Abort as its
 * DialogResult.
 */
using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    internal partial class CreditAppReferralDlg : Form
    {
        public CreditAppReferralDlg(string strConfNum, string strBrand)
        {
            InitializeComponent();
            txtConfNum.Text = strConfNum;
            // Brand SERV gets its own label, phone number and instructions; other brands keep the
            // designer's text.
            if (strBrand == "SERV")
            {
                lblConfNum.Text = "Pending/Reference #";
                lblPhoneNum.Text = "877-555-0199";
                lblMessage2.Text = "Follow the prompts for “New Applications that have received a pending number” and use the above Pending/Reference Number to complete the application process.\r\n\r\nPlease write the Pending/Reference Number on the Customer application.";
            }
        }
    }
}
