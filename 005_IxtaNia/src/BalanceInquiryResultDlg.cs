/*
 * Shows one balance inquiry result read-only. In standalone use it offers follow-up actions.
 * Authorization and Sale set IssueAuth or IssueSale and close with DialogResult.Yes, and OK also
 * returns Yes with both flags false. Callers must therefore check the flags, not only the dialog
 * result.
 */
using System;
using System.Windows.Forms;
using IxtaNia.CreditFacility;

namespace IxtaNia
{
    partial class BalanceInquiryResultDlg : Form
    {
        public bool IssueAuth;
        public bool IssueSale;
        internal SecurePostUIResult Result;

        public BalanceInquiryResultDlg(SecurePostUIResult r, bool bStandalone)
        {
            this.Result = r;
            this.InitializeComponent();
            txtAcctType.Text = r.AccountType;
            txtAcctNumber.Text = r.AccountNumber;
            if (!string.IsNullOrEmpty(r.Balance))
            {
                decimal balance;
                balance = 0M;
                // Balance is shown as whole dollars with thousands separators, so 1234.56 shows
                // "$1,235". An unparseable Balance leaves the "-" placeholder in place.
                if (decimal.TryParse(r.Balance, out balance))
                {
                    this.txtBalance.Text = "$" + balance.ToString("#,##0");
                }
            }
            // Callaria card types hide the balance row entirely.
            if (CCPaymentTypes.IsCallariaCardType(this.Result.AccountType))
            {
                this.txtBalance.Hide();
                this.lblBalance.Hide();
            }
            decimal openToBuy;
            if (!string.IsNullOrEmpty(r.OpenToBuy) && decimal.TryParse(r.OpenToBuy, out openToBuy))
            {
                // OpenToBuy is treated as cents: 123456 becomes 1234.56 and displays as "$1,235".
                // An empty or unparseable value keeps "-".
                openToBuy /= new decimal(100);
                txtAvailableCredit.Text = ("$" + openToBuy.ToString("#,##0"));
            }

            if (bStandalone)
            {
                // Comenity Capital and Genesis account types get Sale but no Authorization button.
                if (!CCPaymentTypes.IsComenityCapital(this.Result.AccountType) && !CreditAppUtil.IsGenesis(this.Result.AccountType))
                {
                    this.btnAuth.Show();
                }

                this.btnSale.Show();
                this.btnCancel.Text = "Close";
            }
            else
            {
                this.btnOK.Show();
            }
        }

        private void btnAuth_Click(object sender, EventArgs e)
        {
            this.IssueAuth = true;
            this.DialogResult = DialogResult.Yes;
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            this.IssueSale = true;
            this.DialogResult = DialogResult.Yes;
        }
    }
}
