/*
 * Shows an approved credit application in read-only boxes, filled at Load from four string
 * properties the caller sets before showing it. Checkout closes it with DialogResult.Yes and Close
 * with Cancel.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX
{
    partial class CreditAppApprovedDlg : Form
    {
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string CreditLimit { get; set; }
        public string CustomerMessage { get; set; }

        public CreditAppApprovedDlg()
        {
            InitializeComponent();

            Load += CreditAppApprovedDlg_Load;
            Shown += CreditAppApprovedDlg_Shown;
        }

        private void CreditAppApprovedDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // Values are copied only here, so a property set after loading never reaches the
            // screen.
            txtOrderId.Text = OrderId;
            txtTransactionId.Text = TransactionId;
            txtCreditLimit.Text = SecurePostQuasadexCreditApp.FormatCreditLimit(CreditLimit);
            txtCustomerMessage.Text = CustomerMessage;
        }

        private void CreditAppApprovedDlg_Shown(object sender, EventArgs e)
        {
            // Runs once the window handle exists and is visible, to bring the dialog to the front.
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
