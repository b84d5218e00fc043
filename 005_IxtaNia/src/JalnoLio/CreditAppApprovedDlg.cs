/*
 * Shows an approved application's IDs, its formatted credit limit and its customer message, all
 * read-only. Callers must set the four properties before showing it, because Load copies them into
 * the text boxes only once.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.JalnoLio
{
    internal partial class CreditAppApprovedDlg : Form
    {
        public CreditAppApprovedDlg()
        {
            InitializeComponent();

            this.Load += CreditAppApprovedDlg_Load;
            this.Shown += CreditAppApprovedDlg_Shown;
        }

        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string CreditLimit { get; set; }
        public string CustomerMessage { get; set; }

        #region Event Handling
        private void CreditAppApprovedDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            this.txtOrderId.Text = this.OrderId;
            this.txtTransactionId.Text = this.TransactionId;
            // FormatCreditLimit converts the raw CREDITLIMIT text into its display form.
            this.txtCreditLimit.Text = SecurePostFenvetoCreditApp.FormatCreditLimit(this.CreditLimit);
            this.txtCustomerMessage.Text = this.CustomerMessage;
        }

        private void CreditAppApprovedDlg_Shown(object sender, EventArgs e)
        {
            // Brings the dialog to the foreground when it first appears.
            PInvoke.SetForegroundWindow(this.Handle);
        }
        #endregion Event Handling
    }
}
