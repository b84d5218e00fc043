/*
 * Shows the lease number and amount after a repair order update and can print a receipt for it.
 * Parameters decide whether the dialog appears at all, whether the receipt prints by itself once
 * loading ends, and whether a timer or a finished print closes it. Printing builds a PrintDocument
 * whose pages CCReceiptPrinter draws from the result passed to the constructor.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    internal partial class UpdateRepairOrderAcceptedDlg : Form
    {
        private SecurePostUIResult _result;

        public UpdateRepairOrderAcceptedDlg(SecurePostUIResult result)
        {
            _result = result;

            InitializeComponent();

            txtLeaseNumber.Text = result.LeaseNumber;

            if (!string.IsNullOrEmpty(result.Amount))
            {
                decimal amount;

                // A failed parse leaves amount at 0, so the box shows zero in currency form; "c"
                // uses the current culture, so 12.5 becomes $12.50 under en-US.
                decimal.TryParse(result.Amount, out amount);

                txtAmount.Text = amount.ToString("c");
            }
        }

        /// <summary>
        /// Hides Form.ShowDialog, so these rules apply only when the call goes through this type.
        /// Auto-print with a visible button wins over suppression; otherwise suppression returns OK
        /// without loading the form, so no receipt prints.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (QuataTra.Parameters.AutoPrintReceipt && !QuataTra.Parameters.HideReceiptButton)
            {
                // Show the dialog so the receipt prints automatically.
            }
            else if (QuataTra.Parameters.SuppressAcceptedDialog)
            {
                // Don't show dialog at all-  return OK immediately.
                return DialogResult.OK;
            }

            return base.ShowDialog(owner);
        }

        private void UpdateRepairOrderAcceptedDlg_Load(object sender, EventArgs e)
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

            if (QuataTra.Parameters.HideReceiptButton)
            {
                btnPrint.Hide();
            }
            else if (QuataTra.Parameters.AutoPrintReceipt)
            {
                // Posted so that printing starts after Load has finished.
                this.BeginInvoke(new EventHandler(PrintReceipt));
            }
        }

        private void UpdateRepairOrderAcceptedDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);

            if (QuataTra.Parameters.AcceptedDialogTimeout > 0)
            {
                Timer timer = new Timer();
                timer.Tick += new EventHandler(AcceptedDialogTimeout);
                // The parameter is in seconds, so a value of 5 gives 5000 ms.
                timer.Interval = QuataTra.Parameters.AcceptedDialogTimeout * 1000;
                timer.Start();
            }
        }

        private void AcceptedDialogTimeout(object sender, EventArgs e)
        {
            // Setting DialogResult closes the modal form; both the timer and the close after
            // printing use this.
            DialogResult = DialogResult.OK;
        }

        private void PrintReceipt(object sender, EventArgs e)
        {
            var document = new System.Drawing.Printing.PrintDocument();
            CCReceiptPrinter.SetUpPage(document);

            document.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(PrintReceiptHandler);

            // Assigning Document makes printDlg.PrinterSettings the document's own settings, so
            // the changes below reach document.Print; the dialog itself is never shown.
            printDlg.Document = document;

            // Always use our defaults for margins...
            printDlg.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(10, 10, 25, 50);

            if (! string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
            {
                // No Print dialog; use configured printer name.
                printDlg.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;

                // Each copy is a separate print job; a count of 0 prints nothing.
                for (int i = 0; i < QuataTra.Parameters.ReceiptCopies; i++)
                {
                    document.Print();
                }
            }
            else
            {
                printDlg.PrinterSettings.Copies = QuataTra.Parameters.ReceiptCopies;

                document.Print();
            }

            if (QuataTra.Parameters.SuppressAcceptedDialog)
            {
                // Close the dialog when done printing only when suppress accepted is on
                this.BeginInvoke(new EventHandler(AcceptedDialogTimeout));
            }
        }

        private void PrintReceiptHandler(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            // Called once per page; CCReceiptPrinter draws the receipt from the result given to
            // the constructor.
            CCReceiptPrinter.PrintReceipt(sender, e, _result);
        }
    }
}
