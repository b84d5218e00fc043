/*
 * Displays an approved application's confirmation number, account number and credit limit in
 * read-only fields; OK closes the dialog.
 */
using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    internal partial class CreditAppAcceptedDlg : Form
    {
        public CreditAppAcceptedDlg(string strConfNum, string strCardNum, string strCreditLimit)
        {
            InitializeComponent();
            txtConfNum.Text = strConfNum;
            txtCardNum.Text = strCardNum;
            decimal decLimit;
            if (decimal.TryParse(strCreditLimit, out decLimit))
            {
                // A parsable limit gets a dollar sign and thousands grouping, so 12500 becomes
                // $12,500; other text shows unchanged.
                txtCreditLimit.Text = "$" + decLimit.ToString("#,##0");
            }
            else txtCreditLimit.Text = strCreditLimit;
        }
    }
}
