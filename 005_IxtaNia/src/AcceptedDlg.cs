using System;
using System.Drawing.Printing;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Displays a Transaction Accepted message with the amount and approval. Details returns
    /// DialogResult.Yes (the caller then opens the detailed result); OK returns DialogResult.OK.
    /// Print prints the receipt, and AutoPrintReceipt prints it as soon as the dialog opens
    /// (PromptCustomerReceipt instead asks how the customer wants it: e-mailed, printed or both).
    /// </summary>
    internal partial class AcceptedDlg : Form
    {
        private readonly SecurePostUIResult m_Result;

        public AcceptedDlg(SecurePostUIResult result)
        {
            m_Result = result;

            InitializeComponent();
            Load += AcceptedDlg_Load;
            Shown += AcceptedDlg_Shown;

            lblHeading.Text = SecurePostBase.TransactionTypeDescription(result.TransactionType) + " Accepted!";

            StringBuilder details = new StringBuilder();
            if (!string.IsNullOrEmpty(result.Amount))
            {
                decimal amount;
                details.AppendLine("Amount: " + (decimal.TryParse(result.Amount, out amount) ? amount.ToString("C") : result.Amount));
            }
            if (!string.IsNullOrEmpty(result.AccountNumber))
            {
                string payment = result.AccountNumber;
                if (!string.IsNullOrEmpty(result.CheckNumber))
                {
                    payment += " / " + result.CheckNumber;
                }
                details.AppendLine("Payment: " + payment);
            }
            if (!string.IsNullOrEmpty(result.ApprovalCode))
            {
                details.AppendLine("Approval Code: " + result.ApprovalCode);
            }
            if (!string.IsNullOrEmpty(result.CustomerMessage))
            {
                details.AppendLine(result.CustomerMessage);
            }
            txtDetails.Text = details.ToString().TrimEnd();
        }

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so these rules apply only when the
        /// call goes through this type. With auto-print on and the print button visible, the form
        /// is always shown so the receipt prints. Otherwise, suppression returns OK without
        /// showing it.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (QuataTra.Parameters.AutoPrintReceipt && !QuataTra.Parameters.HideReceiptButton)
            {
                // Show the dialog so the receipt prints automatically.
            }
            else if (QuataTra.Parameters.SuppressAcceptedDialog)
            {
                DialogResult = DialogResult.OK;
                return DialogResult;
            }
            return base.ShowDialog(owner);
        }

        private void AcceptedDlg_Load(object sender, EventArgs e)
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
                // Deferred so printing starts after Load has finished and the window exists.
                BeginInvoke(new EventHandler(PrintReceipt));
            }
            else if (QuataTra.Parameters.PromptCustomerReceipt)
            {
                BeginInvoke(new EventHandler(PromptCustomerReceipt));
            }
        }

        /// <summary>
        /// The customer's receipt options, as the enrollment's receipt asks them: the receipt is
        /// e-mailed (to the sale's address, or the one the cashier enters) and/or printed; a failed
        /// e-mail is printed instead.
        /// </summary>
        private void PromptCustomerReceipt(object sender, EventArgs e)
        {
            var options = new Receipt.CustomerReceiptOptionsPrompt();
            if (options.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            bool print = options.PrintReceipt;
            if (options.EmailReceipt)
            {
                if (string.IsNullOrEmpty(m_Result.Email))
                {
                    var emailPrompt = new Receipt.EmailPrompt { EmailAddress = QuataTra.Parameters.Email };
                    if (emailPrompt.ShowDialog(this) == DialogResult.OK)
                    {
                        m_Result.Email = emailPrompt.EmailAddress;
                    }
                }
                try
                {
                    if (!string.IsNullOrEmpty(m_Result.Email))
                    {
                        new Receipt.SendingEmailDlg(m_Result).ShowDialog(this);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to send email receipt: " + ex.Message);
                    print = true;
                }
            }
            if (print)
            {
                btnPrint_Click(sender, e);
            }
        }

        private void AcceptedDlg_Shown(object sender, EventArgs e)
        {
            Activate();
            PInvoke.SetForegroundWindow(Handle);

            // The setting is in seconds; the first tick closes the dialog with OK.
            if (QuataTra.Parameters.AcceptedDialogTimeout > 0)
            {
                Timer timer = new Timer();
                timer.Tick += new EventHandler(AcceptedDialogTimeout);
                timer.Interval = QuataTra.Parameters.AcceptedDialogTimeout * 1000;
                timer.Start();
            }
        }

        private void AcceptedDialogTimeout(object sender, EventArgs e)
        {
            ((Timer)sender).Stop();
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// The automatic print goes to the configured receipt printer without a print dialog.
        /// With SuppressAcceptedDialog the dialog closes once printing is done.
        /// </summary>
        private void PrintReceipt(object sender, EventArgs e)
        {
            PrintDocument document = new PrintDocument();
            CCReceiptPrinter.SetUpPage(document);
            document.PrintPage += new PrintPageEventHandler(pd_PrintPage);
            document.DefaultPageSettings.Margins = new Margins(10, 10, 25, 50);

            if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
            {
                document.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;
            }
            for (int i = 0; i < QuataTra.Parameters.ReceiptCopies; i++)
            {
                document.Print();
            }

            if (QuataTra.Parameters.SuppressAcceptedDialog)
            {
                DialogResult = DialogResult.OK;
            }
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            CCReceiptPrinter.SetUpPage(pd);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

            using (PrintDialog printDlg = new PrintDialog())
            {
                printDlg.Document = pd;
                printDlg.PrinterSettings.Copies = (short)QuataTra.Parameters.ReceiptCopies;
                if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
                {
                    printDlg.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;
                }
                if (printDlg.ShowDialog(this) == DialogResult.OK)
                {
                    pd.Print();
                }
            }
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            CCReceiptPrinter.PrintReceipt(sender, e, m_Result);
        }
    }
}
