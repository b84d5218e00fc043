/*
 * Shows a titled message from a transaction and lets the user print its receipt. The constructor
 * stores the result, fills the heading and text, and hides Print when there is no result or the
 * parameters hide receipt buttons. Shown brings the dialog to the front, and Print builds a
 * PrintDocument whose page handler renders the stored result through CCReceiptPrinter.
 */
using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Shows an informational message that came from a transaction (e.g. an EBT balance), with a
    /// Print button for its receipt. OK closes it.
    /// </summary>
    internal partial class InfoDialog : Form
    {
        /// <summary>
        /// May be null; Print is then hidden, so the page handler only runs with a result.
        /// </summary>
        private readonly SecurePostUIResult m_Result;

        public InfoDialog(string title, string message, SecurePostUIResult result)
        {
            m_Result = result;

            InitializeComponent();
            Shown += InfoDialog_Shown;

            Text = title;
            lblHeading.Text = title;
            // Callers separate lines with "\n"; the text box needs "\r\n".
            txtDetails.Text = (message ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");

            if (m_Result == null || QuataTra.Parameters.HideReceiptButton)
            {
                btnPrint.Hide();
            }
        }

        private void InfoDialog_Shown(object sender, EventArgs e)
        {
            // The dialog is made topmost only when the parameter asks for it; activation and
            // SetForegroundWindow always run to pull focus to it.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            CCReceiptPrinter.SetUpPage(pd);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

            using (PrintDialog printDlg = new PrintDialog())
            {
                printDlg.Document = pd;
                // Copies come from the ReceiptCopies parameter, cast to short, and the configured
                // default receipt printer is preselected when one is set; nothing prints unless
                // the user confirms with OK.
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
            // Runs for each page printed and draws the receipt from the stored result.
            CCReceiptPrinter.PrintReceipt(sender, e, m_Result);
        }
    }
}
