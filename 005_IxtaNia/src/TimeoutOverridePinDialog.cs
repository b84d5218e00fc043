using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks the operator what to do with an approved card payment that failed the CVV or AVS
    /// check: void it, void it and retry with another card, or keep it with a supervisor's
    /// override PIN. The choice is in Result (a PINOverrideResults value) and the PIN in
    /// OverridePIN. Without an answer within AvsCvvOverrideMinutes the payment is voided.
    /// VerificationHandler shows the same instance again, with Error set and the PIN entry
    /// already open (PrepareScreenForOverride), when the server rejects the PIN.
    /// </summary>
    internal partial class TimeoutOverridePinDialog : Form
    {
        private int _secondsLeft;

        /// <summary>
        /// The operator's choice; VoidPaymentResult until another one is made, so a time-out or
        /// closing the window voids the payment.
        /// </summary>
        public int Result { get; private set; }

        public string OverridePIN { get; private set; }

        /// <summary>
        /// The reason the last override PIN was refused, shown above the PIN entry.
        /// </summary>
        public string Error
        {
            get { return lblError.Text; }
            set
            {
                lblError.Text = value;
                lblError.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public TimeoutOverridePinDialog(string promptMessage)
        {
            InitializeComponent();
            // VisibleChanged rather than Shown: Shown fires only the first time, and the same
            // instance is shown again after a refused PIN.
            VisibleChanged += TimeoutOverridePinDialog_VisibleChanged;

            lblPrompt.Text = (promptMessage ?? string.Empty).Trim();
            Result = (int)PINOverrideResults.VoidPaymentResult;
            OverridePIN = string.Empty;
            Error = null;
            flowPin.Visible = false;
        }

        /// <summary>
        /// Opens the PIN entry, e.g. before the dialog is shown again after a refused PIN.
        /// </summary>
        public void PrepareScreenForOverride()
        {
            Result = (int)PINOverrideResults.VoidPaymentResult;
            OverridePIN = string.Empty;
            txtPin.Clear();
            flowPin.Visible = true;
            btnOverride.Enabled = false;
            AcceptButton = btnSubmitPin;
            ActiveControl = txtPin;
        }

        private void TimeoutOverridePinDialog_VisibleChanged(object sender, EventArgs e)
        {
            if (!Visible)
            {
                timerTimeout.Stop();
                return;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);

            // The count starts again each time the dialog is shown.
            _secondsLeft = Math.Max(1, (int)QuataTra.Parameters.AvsCvvOverrideMinutes) * 60;
            UpdateTimeoutText();
            timerTimeout.Start();

            if (flowPin.Visible)
            {
                txtPin.Focus();
            }
        }

        private void timerTimeout_Tick(object sender, EventArgs e)
        {
            if (--_secondsLeft <= 0)
            {
                timerTimeout.Stop();
                Result = (int)PINOverrideResults.VoidPaymentResult;
                DialogResult = DialogResult.OK;
                return;
            }
            UpdateTimeoutText();
        }

        private void UpdateTimeoutText()
        {
            lblTimeout.Text = string.Format("The payment will be voided in {0}:{1:00} if no choice is made.", _secondsLeft / 60, _secondsLeft % 60);
        }

        private void btnVoid_Click(object sender, EventArgs e)
        {
            Result = (int)PINOverrideResults.VoidPaymentResult;
            DialogResult = DialogResult.OK;
        }

        private void btnRetry_Click(object sender, EventArgs e)
        {
            Result = (int)PINOverrideResults.RetryPayment;
            DialogResult = DialogResult.OK;
        }

        private void btnOverride_Click(object sender, EventArgs e)
        {
            Error = null;
            PrepareScreenForOverride();
            txtPin.Focus();
        }

        private void btnSubmitPin_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtPin.Text))
            {
                Error = "PIN cannot be empty";
                txtPin.Focus();
                return;
            }
            OverridePIN = txtPin.Text;
            Result = (int)PINOverrideResults.BypassPinResult;
            DialogResult = DialogResult.OK;
        }
    }
}
