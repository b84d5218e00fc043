using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Reports a chip (EMV) error from the card reader and offers a fallback to swiping the card.
    /// Swipe Card returns DialogResult.Yes; Cancel returns DialogResult.No. The result passed in
    /// carries the transaction type and amount; ErrorMsg is the reader's error text, set by the
    /// caller before the dialog is shown.
    /// </summary>
    internal partial class EmvAuthConfErrDlg : Form
    {
        private readonly SecurePostUIResult _result;
        private readonly string _errorCode;

        /// <summary>
        /// The text shown for the error; falls back to the result's Detail when not set.
        /// </summary>
        public string ErrorMsg { get; set; }

        public EmvAuthConfErrDlg(SecurePostUIResult result, string errorCode)
        {
            _result = result;
            _errorCode = errorCode;

            InitializeComponent();
            Load += EmvAuthConfErrDlg_Load;
            Shown += EmvAuthConfErrDlg_Shown;
        }

        private void EmvAuthConfErrDlg_Load(object sender, EventArgs e)
        {
            string message = !string.IsNullOrEmpty(ErrorMsg) ? ErrorMsg : _result.Detail;
            string details = string.Empty;

            decimal amount;
            if (decimal.TryParse(_result.Amount, out amount) && amount > 0)
            {
                details = string.Format("{0} of {1:C}\r\n", _result.TransactionType, amount);
            }
            details += "The chip card reported an error: " + message;
            if (!string.IsNullOrEmpty(_errorCode))
            {
                details += " (" + _errorCode + ")";
            }
            details += "\r\n\r\nWould you like to fall back to a card swipe?";
            txtDetails.Text = details;
        }

        private void EmvAuthConfErrDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
