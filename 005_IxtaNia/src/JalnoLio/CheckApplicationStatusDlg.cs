/*
 * Collects an order ID and a transaction ID, requests that application's status, and closes with
 * Yes only when the result is accepted and has a credit limit. The IDs come from
 * QuataTra.Parameters on Load or from a search dialog. Each box is checked for digits as it is
 * validated and again on submit. The IDs then go into a SecurePostFenvetoCreditApp request.
 * NormalizeResult copies the outcome into _result and FinalLoanAmount for both the submit button
 * and ProcessImmediate, which queries with the parameter values without showing the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;
using IxtaNia.GardaTro;

namespace IxtaNia.JalnoLio
{
    internal partial class CheckApplicationStatusDlg : Form
    {
        /// <summary>
        /// Holds the outcome of each status request, which NormalizeResult fills through Init or
        /// SetError, adding any missing IDs.
        /// </summary>
        private SecurePostUIResult _result;

        public CheckApplicationStatusDlg(ref SecurePostUIResult result)
        {
            _result = result;

            InitializeComponent();

            this.Icon = Resources.DraviLio;

            this.Load += CheckApplicationStatusDlg_Load;
            this.Shown += CheckApplicationStatusDlg_Shown;

            this.txtOrderID.Validated += TxtOrderID_Validated;
            this.txtTransID.Validated += TxtTransID_Validated;
        }

        /// <summary>
        /// OrderId, TransactionId, CreditLimit and CustomerMessage are set only on the accepted
        /// path of btnSubmit_Click. FinalLoanAmount is set by NormalizeResult, and
        /// ApplicationSearchResultRecord by a completed lookup.
        /// </summary>
        public string OrderId { get; private set; }
        public string TransactionId { get; private set; }
        public string CreditLimit { get; private set; }
        public string CustomerMessage { get; private set; }
        public decimal FinalLoanAmount { get; private set; }
        public ApplicationSearchResultRecord ApplicationSearchResultRecord { get; private set; } 

        /// <summary>
        /// Returns true once a request has run, whether or not it succeeded, so the outcome must be
        /// read from the result object and FinalLoanAmount. False means one of the IDs was empty
        /// and nothing was sent.
        /// </summary>
        public bool ProcessImmediate()
        {
            if (!string.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !string.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                SecurePostFenvetoCreditApp secureApp = new SecurePostFenvetoCreditApp(
                    QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);

                secureApp.OrderId = QuataTra.Parameters.OrderID;
                secureApp.TransactionId = QuataTra.Parameters.TransID;

                bool succeeded = secureApp.ProcessGetApplicationStatus();
                NormalizeResult(ref secureApp, succeeded);

                return true;
            }

            return false;
        }

        #region Event Handling
        private void CheckApplicationStatusDlg_Load(object sender, EventArgs e)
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

            // Only non-empty parameters are pre-filled, and LockParams disables just those fields.
            // Empty ones stay editable.
            InitField(txtOrderID, QuataTra.Parameters.OrderID);
            InitField(txtTransID, QuataTra.Parameters.TransID);

            this.lblVersion.Text = DalvoNo.Version.ToString();
        }

        private void InitField(Control field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                field.Text = value;
                field.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        private void CheckApplicationStatusDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(this.Handle);
            // Runs the Validated handlers at once, so a pre-filled value that is not digits is
            // flagged on display. They pass required as false, so empty fields show no error yet.
            this.ValidateChildren(ValidationConstraints.Selectable);

            // Focus goes to the first empty field, or to the submit button when both are filled.
            if (string.IsNullOrEmpty(this.txtOrderID.Text))
            {
                this.txtOrderID.Focus();
                return;
            }

            if (string.IsNullOrEmpty(this.txtTransID.Text))
            {
                this.txtTransID.Focus();
                return;
            }

            this.btnSubmit.Focus();
        }

        private void TxtOrderID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(this.txtOrderID, this.lblOrderID, false);
        }

        private void TxtTransID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(this.txtTransID, this.lblTransactionID, false);
        }

        /// <summary>
        /// Trims the text first, so "  " counts as empty. Empty text passes only when not required,
        /// and otherwise it must pass Validation.ValidateDigitsOnly. The error icon sits on the
        /// label, and null clears an earlier error.
        /// </summary>
        private bool ValidateDigitsOnly(Control control, Control errorControl, bool required)
        {
            bool valid = false;
            string text = control.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                this.errors.SetError(errorControl, required ? "This field is required." : null);
            }
            else
            {
                string output;
                valid = Validation.ValidateDigitsOnly(text, out output);
                this.errors.SetError(errorControl, valid ? null : "This value may only consist of numeric digits.");
            }

            return valid;
        }

        private void btnLookup_Click(object sender, EventArgs e)
        {
            using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
            {
                dlg.Filter = "AMFF";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtOrderID.Text = dlg.OrderID;
                    this.txtTransID.Text = dlg.TransactionID;

                    // Lets pending window messages run before the record is fetched and the submit
                    // is simulated.
                    Application.DoEvents();

                    this.ApplicationSearchResultRecord = dlg.GetRecord(dlg.TransactionID);

                    // Runs btnSubmit_Click with the looked-up IDs, so a completed lookup checks
                    // the status straight away.
                    this.btnSubmit.PerformClick();
                }
            }
        }

        /// <summary>
        /// On success, loads the response and parses FinalLoanAmount with decimal.TryParse under
        /// the current culture. An empty or unparsable amount keeps the previous value, which is 0
        /// on a new form. On failure, stores LastError.
        /// </summary>
        private void NormalizeResult(ref SecurePostFenvetoCreditApp sp, bool succeeded)
        {
            if (succeeded)
            {
                _result.Init(sp.Result);

                if (!string.IsNullOrEmpty(sp.Result.FinalLoanAmount))
                {
                    decimal finalLoanAmount;
                    if (decimal.TryParse(sp.Result.FinalLoanAmount, out finalLoanAmount))
                    {
                        FinalLoanAmount = finalLoanAmount;
                    }
                }
            }
            else
            {
                _result.SetError(sp.LastError);
            }

            // Fills in IDs the response left empty, so the result carries the IDs that were sent.
            if (string.IsNullOrEmpty(_result.OrderID))
            {
                _result.OrderID = sp.OrderId;
            }
            if (string.IsNullOrEmpty(_result.TransactionID))
            {
                _result.TransactionID = sp.TransactionId;
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            bool valid = true;
            // The non-short-circuit & runs both checks even when the first fails, so every bad
            // field is marked at once.
            if (valid & ValidateDigitsOnly(this.txtOrderID, this.lblOrderID, true) &
                ValidateDigitsOnly(this.txtTransID, this.lblTransactionID, true))
            {
                SecurePostFenvetoCreditApp secureApp = new SecurePostFenvetoCreditApp(
                    QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);

                secureApp.TransactionId = this.txtTransID.Text;
                secureApp.OrderId = this.txtOrderID.Text;

                // The request blocks the UI thread, so the wait cursor shows until it returns.
                this.Cursor = Cursors.WaitCursor;
                bool succeeded = secureApp.ProcessGetApplicationStatus();
                this.Cursor = Cursors.Default;

                NormalizeResult(ref secureApp, succeeded);

                // Clicking the button has already set the form's DialogResult to OK before this
                // handler runs. Yes replaces it only here. In the notice branches OK stays, so the
                // form closes after the notice is dismissed.
                if (succeeded && _result.Accepted && !string.IsNullOrEmpty(_result["CREDITLIMIT"]))
                {
                    OrderId = secureApp.OrderId;
                    TransactionId = secureApp.TransactionId;
                    CreditLimit = _result["CREDITLIMIT"];
                    this.CustomerMessage = _result.CustomerMessage;
                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    // A result that is not accepted shows Declined. A failed request, or an accepted
                    // result without a CREDITLIMIT, shows Error.
                    if (succeeded && !_result.Accepted)
                    {
                        using (CreditAppDeclinedDlg notice = new CreditAppDeclinedDlg(
                            CreditAppDeclinedDlg.MessageStates.Declined,
                            _result.AuthCode,
                            _result.CustomerMessage))
                        {
                            notice.ShowDialog(this);
                        }
                    }
                    else
                    {
                        using (CreditAppDeclinedDlg notice = new CreditAppDeclinedDlg(
                            CreditAppDeclinedDlg.MessageStates.Error,
                            _result.AuthCode,
                            _result.CustomerMessage))
                        {
                            notice.ShowDialog(this);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, 
                    MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // Replaces the OK set by the button so the form stays open for correction.
                this.DialogResult = DialogResult.None;
            }
        }
        #endregion Event Handling
    }
}
