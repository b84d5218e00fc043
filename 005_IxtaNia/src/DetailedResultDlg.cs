/*
 * Shows a transaction result for a SecurePostUIResult: a coloured title, a label and read-only
 * text box per present field, a taller AuthCode row, and buttons that depend on the outcome. The
 * constructor sets the buttons, counts and builds the rows through AddResultRow and
 * AddMultiLineResultRow, then sizes the form from the row count. A successful result offers OK
 * (DialogResult.OK); a failed one offers Retry, Abort and, for duplicates, Accept (Ignore). Print
 * Receipt builds a PrintDocument whose pages CCReceiptPrinter.PrintReceipt draws from the same
 * stored result.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Displays detailed transaction results.
    /// </summary>
    internal partial class DetailedResultDlg : Form
    {
        /// <summary>
        /// Kept after construction because printing reads it again.
        /// </summary>
        private SecurePostUIResult m_Result;

        public DetailedResultDlg(SecurePostUIResult result)
        {
            m_Result = result;
            InitializeComponent();
            // Uses the same 6 by 13 font scale the designer sets in AutoScaleDimensions.
            MonoLayout.Apply(this, new SizeF(6F, 13F));

            // Mono centres the dialog over its owner without keeping it on the screen as Windows does.
            Shown += (sender, e) => Location = new Point(Math.Max(Left, Screen.FromControl(this).WorkingArea.Left), Math.Max(Top, Screen.FromControl(this).WorkingArea.Top));
            Shown += DetailedResultDlg_Shown;
            // Failure path: an error, a decline, or a duplicate not yet accepted turns OK into
            // Retry and leaves Abort visible.
            if (m_Result.Error || m_Result.Declined || (m_Result.Duplicate && !m_Result.DuplicateAccepted))
            {
                btnOK.Text = "Retry";
                btnOK.DialogResult = DialogResult.Retry;
                // A decline keeps its receipt button even when HideReceiptButton is set.
                if (!m_Result.Declined && QuataTra.Parameters.HideReceiptButton)
                {
                    btnPrint.Hide();
                }

                // Accept, returning DialogResult.Ignore, appears only when Duplicate is set.
                if (m_Result.Duplicate)
                {
                    btnAccept.Visible = true; 
                }
            }
            else
            {
                btnOK.Text = "OK";
                btnOK.DialogResult = DialogResult.OK;
                btnAbort.Visible = false;
                btnAccept.Visible = false;
                if (QuataTra.Parameters.HideReceiptButton)
                {
                    btnPrint.Hide();
                }
            }

            lblResultTitle.Text = m_Result.TransactionType.ToString() + " ";
            // Title precedence is Declined, then Duplicate, then Accepted, else Error, so a
            // declined duplicate reads "<type> Declined".
            if (m_Result.Declined) lblResultTitle.Text += "Declined";
            else if (m_Result.Duplicate) lblResultTitle.Text += "Duplicate";
            else if (m_Result.Accepted) lblResultTitle.Text += "Accepted";
            else lblResultTitle.Text += "Error";

            lblResultTitle.ForeColor = (m_Result.Declined || m_Result.Error) ? Color.DarkRed : Color.DarkGreen;

            // Four rows are always added (Merchant, Date, Transaction Type, AuthCode); each
            // non-empty optional field adds one, so a result with only Amount and AccountNumber
            // gives 6.
            int iCount = 4;
            if (!string.IsNullOrEmpty(m_Result.MerchantOrderNumber)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.Amount)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.AccountHolder)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.AccountNumber)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.OrderID)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.TransactionID)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.RefCode)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.Token)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.DeclineCode)) iCount++;
            if (!string.IsNullOrEmpty(m_Result.DeclineMessage)) iCount++;

            // Clearing the designer's row style makes RowStyles.Add in the row helpers return
            // indices from 0.
            tableResults.Controls.Clear();
            tableResults.RowStyles.Clear();

            tableResults.RowCount = iCount;
            tableResults.AutoSize = false;

            if (!string.IsNullOrEmpty(m_Result.MerchantOrderNumber)) AddResultRow("Order#", m_Result.MerchantOrderNumber);
            AddResultRow("Merchant:", QuataTra.Parameters.ATSID_GALVEFENSubID);
            AddResultRow("Date:", m_Result.Timestamp);
            if (!string.IsNullOrEmpty(m_Result.Amount)) AddResultRow("Amount:", m_Result.Amount);
            AddResultRow("Transaction Type:", m_Result.TransactionType.ToString());
            if (!string.IsNullOrEmpty(m_Result.AccountHolder)) AddResultRow((m_Result.PaymentType == PaymentTypes.ACH) ? "Account Holder:" : "Cardholder:", m_Result.AccountHolder);
            // A check number is appended after a slash, so "****1234" with check "1001" becomes
            // "****1234 / 1001".
            if (!string.IsNullOrEmpty(m_Result.AccountNumber)) 
            {
                string strPaymentInfo = m_Result.AccountNumber; 
                if ( !string.IsNullOrEmpty(m_Result.CheckNumber) ) 
                {
                    strPaymentInfo += " / " + m_Result.CheckNumber;
                }
                AddResultRow("Payment:", strPaymentInfo);
            }
            if (!string.IsNullOrEmpty(m_Result.OrderID)) AddResultRow("Order ID:", m_Result.OrderID);
            if (!string.IsNullOrEmpty(m_Result.TransactionID)) AddResultRow("Transaction ID:", m_Result.TransactionID);
            if (!string.IsNullOrEmpty(m_Result.RefCode)) AddResultRow("RefCode:", m_Result.RefCode);
            if (!string.IsNullOrEmpty(m_Result.Token)) AddResultRow("Account on File:", m_Result.Token);

            // DeclineMessage gets a row only when DeclineCode is non-empty.
            if (!string.IsNullOrEmpty(m_Result.DeclineCode))
            {
                AddResultRow("Decline Code:", m_Result.DeclineCode);
                if (!string.IsNullOrEmpty(m_Result.DeclineMessage)) AddResultRow("Decline Message:", m_Result.DeclineMessage);
            }

            // AuthCode always gets a row, even when null or empty.
            AddMultiLineResultRow("AuthCode:", m_Result.AuthCode);

            // Height grows 24 pixels per counted row plus 140, so a RowCount of 6 gives 6 * 24 +
            // 140 = 284.
            this.Height = (tableResults.RowCount * 24) + 40 + 100;
        }
        
        private void DetailedResultDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }

        /// <summary>
        /// RowStyles.Add returns the new style's index, which places both controls on that row; the
        /// 3-pixel top padding lines the label up with the 20-pixel box in the 24-pixel row.
        /// </summary>
        public void AddResultRow(string sLabel, string sValue)
        {
            Label lbl = new Label();
            lbl.Text = sLabel;
            lbl.AutoSize = true;
            lbl.Padding = new Padding(0, 3, 0, 0);

            TextBox txtBox = new TextBox();
            txtBox.ReadOnly = true;
            txtBox.BackColor = SystemColors.Window;
            txtBox.Text = sValue;
            txtBox.Size = new Size(230, 20);

            int iRow = tableResults.RowStyles.Add(new RowStyle(SizeType.Absolute, 24.0f));
            tableResults.Controls.Add(lbl, 0, iRow);
            tableResults.Controls.Add(txtBox, 1, iRow);
        }

        /// <summary>
        /// Same placement as AddResultRow, but a 64-pixel row holds a 60-pixel word-wrapped
        /// multiline box.
        /// </summary>
        public void AddMultiLineResultRow(string sLabel, string sValue)
        {
            Label lbl = new Label();
            lbl.Text = sLabel;
            lbl.AutoSize = true;
            lbl.Padding = new Padding(0, 3, 0, 0);

            TextBox txtBox = new TextBox();
            txtBox.ReadOnly = true;
            txtBox.BackColor = SystemColors.Window;
            txtBox.Text = sValue;
            txtBox.Size = new Size(230, 60);
            txtBox.Multiline = true;
            txtBox.WordWrap = true;

            int iRow = tableResults.RowStyles.Add(new RowStyle(SizeType.Absolute, 64f));
            tableResults.Controls.Add(lbl, 0, iRow);
            tableResults.Controls.Add(txtBox, 1, iRow);
        }

        /// <summary>
        /// Called for each page the PrintDocument prints; drawing is left to CCReceiptPrinter with
        /// the stored result.
        /// </summary>
        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            CCReceiptPrinter.PrintReceipt(sender, e, m_Result);
        }

        /// <summary>
        /// A new PrintDocument is built per click; copies come from ReceiptCopies, the printer is
        /// preset only when DefaultReceiptPrinter is non-empty, and printing starts only if the
        /// print dialog returns OK.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            CCReceiptPrinter.SetUpPage(pd);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);

            printDlg.Document = pd;
            printDlg.PrinterSettings.Copies = QuataTra.Parameters.ReceiptCopies;
            if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
            {
                printDlg.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;
            }

            DialogResult dr = printDlg.ShowDialog(this);
            if (dr == DialogResult.OK)
            {
                pd.Print();
            }
        }
    }
}
