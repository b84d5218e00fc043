/*
 * Collects an order ID and a transaction ID, asks SecurePostGardaTroCreditApp for that
 * application's status, and writes the outcome into _result through NormalizeResult. The boxes are
 * prefilled from QuataTra.Parameters, typed by the user, or filled from ApplicationSearchDlg. Each
 * box is checked for digits only when it loses focus, and both are required when the user submits.
 * btnSubmit_Click then picks the form's DialogResult: OK for a pending application, Yes for an
 * accepted one with a credit limit, and otherwise whatever CreditAppDeclinedDlg returns.
 * ProcessImmediate runs the same request without showing the form.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
    internal partial class CheckApplicationStatusDlg : Form
    {
        /*****************************************************************/

        // Private Members
        SecurePostUIResult _result;

        // Public Members
        public string OrderId { get; private set; }
        /// <summary>
        /// These four are set only by btnSubmit_Click, and only on the pending or accepted
        /// outcomes, so they stay null after a decline or error.
        /// </summary>
        public string TransactionId { get; private set; }
        public string CreditLimit { get; private set; }
        public string CustomerMessage { get; private set; }
        public decimal FinalLoanAmount { get; private set; }
        public ApplicationSearchResultRecord ApplicationSearchResultRecord { get; private set; }

        /*****************************************************************/

        public CheckApplicationStatusDlg(ref SecurePostUIResult result)
        {
            // Kept so that NormalizeResult can fill it from either ProcessImmediate or
            // btnSubmit_Click.
            _result = result;

            InitializeComponent();

            this.Icon = Properties.Resources.DraviLio;

            this.Load += new EventHandler(CheckApplicationStatusDlg_Load);
            this.Shown += new EventHandler(CheckApplicationStatusDlg_Shown);

            // Validated only shows or clears an error marker for non-digit text. An empty box is
            // not an error here; emptiness is rejected only at submit.
            this.txtOrderID.Validated += new EventHandler(TxtOrderID_Validated);
            this.txtTransID.Validated += new EventHandler(TxtTransID_Validated);
        }

        /*****************************************************************/

        /// <summary>
        /// Called from outside to handle the credit application directly and prevent the user from
        /// being prompted for input. Used when the parameters OrderID and TransID are specified.
        /// </summary>
        public bool ProcessImmediate()
        {
            // Both IDs must be non-empty. Otherwise nothing is sent and the method returns false.
            if (!String.IsNullOrEmpty(QuataTra.Parameters.OrderID) &&
                !String.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                SecurePostGardaTroCreditApp sp = new SecurePostGardaTroCreditApp(QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
                {   
                    OrderId = QuataTra.Parameters.OrderID,
                    TransactionId = QuataTra.Parameters.TransID
                };

                bool result = sp.ProcessGetApplicationStatus();
                NormalizeResult(ref sp, result); // parse the result into our public result

                // True means a request was made, not that it succeeded. A failure is recorded in
                // _result by NormalizeResult.
                return true;
            }

            return false;
        }

        /*****************************************************************/

        /// <summary>
        /// Load event handler.
        /// </summary>
        private void CheckApplicationStatusDlg_Load(object sender, EventArgs e)
        {
            // Runs in Load, before the form appears, so it replaces the designer's CenterParent
            // position.
            if (QuataTra.Parameters.CenterScreen)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // A field whose parameter is empty is left blank and editable. A prefilled field is
            // disabled when LockParams is set.
            InitField(this.txtOrderID, QuataTra.Parameters.OrderID);
            InitField(this.txtTransID, QuataTra.Parameters.TransID);

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        /// <summary>
        /// Provides support for initializing a text field with an optional value and lock state.
        /// </summary>
        /// <param name="field"></param>
        /// <param name="value"></param>
        private void InitField(Control field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                field.Text = value;
                field.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        /// <summary>
        /// Shown event handler.
        /// </summary>
        private void CheckApplicationStatusDlg_Shown(object sender, EventArgs e)
        {
            // After the window is brought forward, ValidateChildren fires the Validated handlers,
            // so bad prefilled values are marked at once. Focus then goes to the first empty box,
            // or to Check Status when both are filled.
            PInvoke.SetForegroundWindow(this.Handle);

            // Ensure initial validation
            this.ValidateChildren(ValidationConstraints.Selectable);

            // Show the initial focus
            if (string.IsNullOrEmpty(txtOrderID.Text)) txtOrderID.Focus();
            else if (string.IsNullOrEmpty(txtTransID.Text)) txtTransID.Focus();
            else btnSubmit.Focus();
        }

        /// <summary>
        /// Validation event handler.
        /// </summary>
        private void TxtOrderID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(txtOrderID, lblOrderID, false);
        }

        /// <summary>
        /// Validation event handler.
        /// </summary>
        private void TxtTransID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(txtTransID, lblTransactionID, false);
        }

        /// <summary>
        /// Generic digits only validation handler.
        /// </summary>
        private bool ValidateDigitsOnly(Control control, Control errorControl, bool required)
        {
            // With text "" and required false, the method returns true and clears the marker. With
            // required true, it returns false and shows "This field is required." The text is
            // trimmed only for this check; the boxes keep their spaces.
            bool result = false;

            string text = control.Text.Trim();
            if (string.IsNullOrEmpty(text))
            {
                result = !required;
                errors.SetError(errorControl, required ? "This field is required." : null);
            }
            else
            {
                string decodeString = null;
                result = Validation.ValidateDigitsOnly(text, out decodeString);
                errors.SetError(errorControl, result ? null : "This value may only consist of numeric digits.");
            }

            return result;
        }

        /// <summary>
        /// Lookup button click handler.
        /// </summary>
        private void btnLookup_Click(object sender, EventArgs e)
        {
            using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
            {
                // The filter string is passed to the search dialog unchanged.
                dlg.Filter = "EZPY";
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtOrderID.Text = dlg.OrderID;
                    this.txtTransID.Text = dlg.TransactionID;
                    // These queued calls run after this click handler returns. They refresh the
                    // error markers for the chosen values.
                    this.BeginInvoke(new EventHandler(TxtOrderID_Validated));
                    this.BeginInvoke(new EventHandler(TxtTransID_Validated));

                    // Runs btnSubmit_Click synchronously, which may set DialogResult and close
                    // this form before the queued validations run.
                    this.btnSubmit.PerformClick();
                }
            }
        }

        /// <summary>
        /// Normalizes the result such that we can support ExportResult() properly.
        /// </summary>
        private void NormalizeResult(ref SecurePostGardaTroCreditApp sp, bool succeeded)
        {
            // On success the response fields are copied into _result. On failure only the error is
            // recorded.
            if (succeeded)
            {
                // Pull out the response details
                _result.Init(sp.Result);

                // Set the final loan amount
                decimal loanAmount = 0;
                // An empty or unparsable amount leaves FinalLoanAmount at its previous value,
                // which is 0 unless set before. Parsing uses the invariant culture, so "2500.00"
                // gives 2500.00 under any culture.
                if (!string.IsNullOrEmpty(sp.Result.FinalLoanAmount) &&
                    decimal.TryParse(sp.Result.FinalLoanAmount, NumberStyles.Number, CultureInfo.InvariantCulture, out loanAmount))
                {
                    this.FinalLoanAmount = loanAmount;
                }
            }
            else
            {
                // Pull out the error details
                _result.SetError(sp.LastError);
            }

            // Keeps both IDs in _result even on an error or an empty response, falling back to the
            // values that were sent.
            if (string.IsNullOrEmpty(_result.OrderID)) _result.OrderID = sp.OrderId;
            if (string.IsNullOrEmpty(_result.TransactionID)) _result.TransactionID = sp.TransactionId;
        }

        /// <summary>
        /// Submit button click handler.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // The non-short-circuit & runs both checks, so both boxes get their markers even when
            // the first one fails.
            bool isValid = true;
            isValid = isValid & // OrderID
                ValidateDigitsOnly(this.txtOrderID, this.lblOrderID, true);
            isValid = isValid & // TransID
                ValidateDigitsOnly(this.txtTransID, this.lblTransactionID, true);

            if (isValid)
            {
                SecurePostGardaTroCreditApp sp = new SecurePostGardaTroCreditApp(QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
                {
                    TransactionId = this.txtTransID.Text,
                    OrderId = this.txtOrderID.Text
                };

                // The request blocks the UI thread, and the cursor hints at the wait until it
                // returns.
                this.Cursor = Cursors.AppStarting;
                bool result = sp.ProcessGetApplicationStatus();
                this.Cursor = Cursors.Default;

                NormalizeResult(ref sp, result); // parse the result into our public result

                // The pending check comes first and does not require result to be true. Either key
                // equal to "1" returns OK with the IDs, limit and message.
                if (this._result["PENDINGAPPFLAG"] == "1" ||
                    this._result["PENDINGAPP"] == "1")
                {
                    this.OrderId = sp.OrderId;
                    this.TransactionId = sp.TransactionId;
                    this.CreditLimit = this._result.CreditLimit;
                    this.CustomerMessage = this._result.CustomerMessage;
                    this.DialogResult = DialogResult.OK;
                }
                else if (result == true && this._result.Accepted && !string.IsNullOrEmpty(this._result.CreditLimit))
                {
                    // Yes requires all three: a successful request, an accepted application and a
                    // non-empty credit limit. An accepted result with no limit falls through to
                    // the Error dialog below.
                    this.OrderId = sp.OrderId;
                    this.TransactionId = sp.TransactionId;
                    this.CreditLimit = this._result.CreditLimit;
                    this.CustomerMessage = this._result.CustomerMessage;

                    this.DialogResult = DialogResult.Yes;
                }
                else
                {
                    // Declined or Error
                    if (this._result.Declined)
                    {
                        // A decline passes its auth code. Any other outcome uses the Error state
                        // with no auth code. The status text is looked up in
                        // GardaTroLoanStatus.Statuses using the response's status code.
                        CreditAppDeclinedDlg dlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Declined,
                            this._result.AuthCode, this._result.CustomerMessage,
                            GardaTroLoanStatus.Statuses[sp.Result.GardaTroStatus]);
                        // The form returns whatever button the user picks in the declined dialog.
                        this.DialogResult = dlg.ShowDialog(this);
                    }
                    else
                    {
                        CreditAppDeclinedDlg dlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error,
                            null, this._result.CustomerMessage, GardaTroLoanStatus.Statuses[sp.Result.GardaTroStatus]);
                        this.DialogResult = dlg.ShowDialog(this);
                    }
                }
            }
            else
            {
                MessageBox.Show("Please correct the indicated fields to continue.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // The Click already set this form's DialogResult to btnSubmit's OK, so setting
                // None keeps the form open for corrections.
                this.DialogResult = DialogResult.None;
            }
        }

        /*****************************************************************/
    }
}
