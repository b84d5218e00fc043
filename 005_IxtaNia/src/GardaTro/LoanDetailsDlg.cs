/*
 * Fills a read-only table of loan figures from a result and shows it as a dialog. Both
 * constructors end with a SecurePostUIResult in _result and call ConfigureFormData, which formats
 * the amounts and removes the stamp-tax row when that tax is not required.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
    /// <summary>
    /// Displays the loan details of an GardaTro application.
    /// </summary>
    internal partial class LoanDetailsDlg : System.Windows.Forms.Form
    {
        private SecurePostUIResult _result;

        public LoanDetailsDlg(SecurePostUIResult result)
        {
            InitializeComponent();
            _result = result;
            ConfigureFormData();
        }
        /// <summary>
        /// Wraps a plain SecurePostResult through Init so both constructors share the same
        /// ConfigureFormData path.
        /// </summary>
        public LoanDetailsDlg(SecurePostResult result)
        {
            InitializeComponent();
            _result = new SecurePostUIResult();
            _result.Init(result);
            ConfigureFormData();
        }

        private void ConfigureFormData()
        {
            txtLeaseAmount.Text = FormatCurrency(_result.FinalLoanAmount);
            txtAPR.Text = _result["APR"] + "%";
            txtRecurringPayment.Text = FormatCurrency(_result.PaymentAmount);
            txtNumPayments.Text = _result.TotalNumberRecurringPayments;
            // Use UpperFirst capitalization rule
            if (!string.IsNullOrEmpty(_result.PaymentFrequency))
                txtPayFrequency.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(_result.PaymentFrequency);
            if(!_result.FloridaStampTaxRequired)
            {
                HideFloridaStamptax();
            }
            else
            {
                txtStampTax.Text = FormatCurrency(_result.FloridaStampTax);
            }

        }

        private void HideFloridaStamptax()
        {
            var row = tableLeaseDetails.GetRow(lblStampTax);
            // The height is read before its style is removed, because it is needed afterwards to
            // shrink the table and the form.
            var height = Convert.ToInt32(tableLeaseDetails.RowStyles[row].Height);
            // Remove the row allocation
            tableLeaseDetails.RowStyles.RemoveAt(row);
            // Hide the labels
            lblStampTax.Hide();
            txtStampTax.Hide();
            // Reallocate the other rows
            for (var i = row + 1; i < tableLeaseDetails.RowCount; i++)
            {
                // The loop bound uses RowCount before the decrement below, so the last row also
                // moves. For example, stamp tax in row 2 moves rows 3 to 5 up to rows 2 to 4, then
                // RowCount drops from 6 to 5 and both heights drop by 25.
                tableLeaseDetails.SetRow(tableLeaseDetails.GetControlFromPosition(0, i), i - 1);
                tableLeaseDetails.SetRow(tableLeaseDetails.GetControlFromPosition(1, i), i - 1);
            }
            tableLeaseDetails.RowCount--;
            tableLeaseDetails.Height -= height;
            Height -= height;
        }

        private string FormatCurrency(string text, bool asterisk = false)
        {
            if(!string.IsNullOrEmpty(text) 
                && decimal.TryParse(text, out decimal currency))
            {
                return FormatCurrency(currency, asterisk);
            }
            // Empty or unparsable input shows a bare "$".
            return "$";
        }

        private string FormatCurrency(decimal amount, bool asterisk = false)
        {
            // For example, 1234.5 becomes "$1,234.50", or "$1,234.50*" with asterisk set.
            var txt = "$" + amount.ToString("#,##0.00");
            return asterisk ? txt + "*" : txt;
        }

    }
}
