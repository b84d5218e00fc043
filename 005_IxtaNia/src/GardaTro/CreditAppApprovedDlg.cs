/*
 * Shows an approved application. The caller sets OrderId, TransactionId, CreditLimit and
 * CustomerMessage before showing the form, and Load copies them into read-only boxes, formatting
 * the credit limit. Checkout returns Yes and Close returns Cancel, as set in the designer.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
    internal partial class CreditAppApprovedDlg : Form
    {
        /*****************************************************************/

        // Public Members
        public string OrderId { get; set; }
        public string TransactionId { get; set; }
        public string CreditLimit { get; set; }
        public string CustomerMessage { get; set; }
        public SecurePostUIResult Result { get; set; }

        /*****************************************************************/

        public CreditAppApprovedDlg()
        {
            InitializeComponent();

            this.Load += new EventHandler(CreditAppApprovedDlg_Load);
            this.Shown += new EventHandler(CreditAppApprovedDlg_Shown);
        }

        /*****************************************************************/

        /// <summary>
        /// Load event handler.
        /// </summary>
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

            // The properties are read only once, here, so changes after Load do not reach the
            // screen.
            this.txtOrderId.Text = this.OrderId;
            this.txtTransactionId.Text = this.TransactionId;
            this.txtCreditLimit.Text = SecurePostGardaTroCreditApp.FormatCreditLimit(this.CreditLimit);
            this.txtCustomerMessage.Text = this.CustomerMessage;
        }

        /// <summary>
        /// Shown event handler.
        /// </summary>
        private void CreditAppApprovedDlg_Shown(object sender, EventArgs e)
        {
            // Brings the dialog in front of other applications' windows once it is visible.
            PInvoke.SetForegroundWindow(this.Handle);
        }

        /*****************************************************************/
    }
}
