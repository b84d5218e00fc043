/*
 * Collects an order ID and a transaction ID, asks SecurePostRalnetra for the lease application
 * status, and sends the outcome to an accepted, referred or declined follow-up dialog.
 * ProcessImmediate runs the query with no UI when both IDs arrive as parameters. Otherwise the
 * form runs it from btnSubmit_Click, which the Shown handler and the lookup button can post by
 * themselves. Both paths pass the query object through NormalizeResult, which writes success or
 * error data into the shared _result. Digit checks report their errors on the field labels through
 * one ErrorProvider.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    internal partial class CheckApplicationStatusDlg : Form
    {
        /// <summary>
        /// Filled by NormalizeResult and read by btnSubmit_Click to choose the follow-up dialog.
        /// </summary>
        private SecurePostUIResult _result;

        public string OrderId { get; private set; }
        public string TransactionId { get; private set; }
        public string LeaseNumber { get; private set; }
        public string CreditLimit { get; private set; }
        public string CustomerMessage { get; private set; }

        /// <summary>
        /// Starts as None; only the accepted path copies in the choice made on
        /// ApplicationStatusDlg.
        /// </summary>
        public ApplicationStatusUserActions UserAction { get; private set; }

        public CheckApplicationStatusDlg(ref SecurePostUIResult result)
        {
            _result = result;
            UserAction = ApplicationStatusUserActions.None;

            InitializeComponent();

            this.Icon = Properties.Resources.DraviLio;
        }

        /// <summary>
        /// Returns true whenever both the OrderID and TransID parameters are non-empty, whether or
        /// not the query succeeded; the outcome is left in _result. Otherwise it returns false
        /// without querying, so the caller can show the form instead.
        /// </summary>
        public bool ProcessImmediate()
        {
            if (!string.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !string.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                SecurePostRalnetra ralnetra = new SecurePostRalnetra();

                ralnetra.OrderId = QuataTra.Parameters.OrderID;
                ralnetra.TransactionId = QuataTra.Parameters.TransID;

                bool succeeded = ralnetra.ProcessGetApplicationStatus();

                NormalizeResult(ref ralnetra, succeeded);

                return true;
            }

            return false;
        }

        private void CheckApplicationStatusDlg_Load(object sender, EventArgs e)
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

            // Prefills each box from the parameters; when both get a value, the Shown handler
            // submits without waiting for the user.
            InitField(txtOrderId, QuataTra.Parameters.OrderID);
            InitField(txtTransactionId, QuataTra.Parameters.TransID);

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        private void CheckApplicationStatusDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);

            // Runs the Validated handlers on the prefilled boxes, so values with non-digits are
            // flagged before the user acts.
            ValidateChildren();

            if (string.IsNullOrEmpty(txtOrderId.Text))
            {
                txtOrderId.Focus();
            }
            else if (string.IsNullOrEmpty(txtTransactionId.Text))
            {
                txtTransactionId.Focus();
            }
            else
            {
                // With both IDs present, the form submits by itself. DoEvents lets the focus
                // change and painting finish, and BeginInvoke defers the click until Shown has
                // returned, so the form is visible behind the result dialogs.
                this.btnSubmit.Focus();
                Application.DoEvents();
                this.BeginInvoke(new EventHandler(btnSubmit_Click));
            }
        }

        /// <summary>
        /// An empty value leaves the box blank and editable; LockParams only disables boxes that
        /// received a value.
        /// </summary>
        private void InitField(Control field, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                field.Text = value;
                field.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        private void NormalizeResult(ref SecurePostRalnetra sp, bool succeeded)
        {
            if (succeeded)
            {
                _result.Init(sp.Result);
            }
            else
            {
                _result.SetError(sp.LastError);
            }

            // The SecurePost doesn't return the lease number or order id on errors; make sure the values are set.
            if (string.IsNullOrEmpty(_result.OrderID))
            {
                _result.OrderID = sp.OrderId;
            }

            if (string.IsNullOrEmpty(_result.TransactionID))
            {
                _result.TransactionID = sp.TransactionId;
            }
        }

        private void TxtOrderID_Validated(object sender, EventArgs e)
        {
            // Called with required left false, so leaving a box empty clears its error here;
            // emptiness is only rejected on submit.
            ValidateDigitsOnly(txtOrderId, lblOrderId);
        }

        private void TxtTransID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(txtTransactionId, lblTransactionId);
        }

        /// <summary>
        /// Checks the trimmed text and sets or clears the error icon on errorControl, which is a
        /// label, not the box. Example: with required true, text made only of spaces trims to
        /// empty, so it returns false and shows "This field is required."; with required false it
        /// returns true and clears the icon. Non-empty text is judged by
        /// Validation.ValidateDigitsOnly, whose own message is dropped in favour of fixed text.
        /// </summary>
        private bool ValidateDigitsOnly(Control control, Control errorControl, bool required = false)
        {
            bool valid = false;
            string value = control.Text.Trim();

            if (string.IsNullOrEmpty(value))
            {
                valid = !required;

                errors.SetError(errorControl, (required ? "This field is required." : null));
            }
            else
            {
                string strErrMsg;

                valid = Validation.ValidateDigitsOnly(value, out strErrMsg);

                errors.SetError(errorControl, (valid ? null : "This value may only consist of numeric digits."));
            }

            return valid;
        }

        /// <summary>
        /// Lets the user pick an application from a search list, copies both IDs into the boxes and
        /// posts a submit the same way the Shown handler does. The copied IDs are only validated
        /// once btnSubmit_Click runs.
        /// </summary>
        private void btnLookup_Click(object sender, EventArgs e)
        {
            using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
            {
                dlg.Filter = "ACMA";

                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    txtOrderId.Text = dlg.OrderID;
                    txtTransactionId.Text = dlg.TransactionID;

                    this.btnSubmit.Focus();
                    Application.DoEvents();
                    this.BeginInvoke(new EventHandler(btnSubmit_Click));
                }
            }
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            bool valid = true;

            // The non-short-circuit & runs both checks, so both fields show their error icons at
            // the same time.
            valid = valid & ValidateDigitsOnly(txtOrderId, lblOrderId, true) & ValidateDigitsOnly(txtTransactionId, lblTransactionId, true);

            if (valid)
            {
                SecurePostRalnetra sp = new SecurePostRalnetra();

                sp.TransactionId = txtTransactionId.Text;
                sp.OrderId = txtOrderId.Text;

                Cursor.Current = Cursors.WaitCursor;
                bool succeeded = sp.ProcessGetApplicationStatus();
                Cursor.Current = Cursors.Default;

                NormalizeResult(ref sp, succeeded);

                // For an accepted application, the status dialog is built from _result, and a
                // second query then adds the invoice amounts.
                if (succeeded && _result.Accepted)
                {
                    OrderId = sp.OrderId;
                    TransactionId = sp.TransactionId;
                    LeaseNumber = _result.LeaseNumber;
                    CustomerMessage = _result.CustomerMessage;

                    ApplicationStatusDlg dlg = new ApplicationStatusDlg();

                    dlg.LeaseStatus = SecurePostRalnetra.ParseLeaseStatus(_result.RalnetraStatus);
                    dlg.LeaseNumber = LeaseNumber;
                    dlg.CreditLimit = _result.CreditLimit;
                    dlg.CustomerMessage = CustomerMessage;
                    dlg.OrderId = OrderId;
                    dlg.TransactionId = TransactionId;

                    Cursor.Current = Cursors.WaitCursor;
                    succeeded = sp.ProcessGetApplicationStatusWithInvoice();
                    Cursor.Current = Cursors.Default;

                    // If the invoice query fails, the status dialog still opens, just without the
                    // two amounts.
                    if (succeeded)
                    {
                        dlg.MerchantInvoiceTotal = sp.Result["MERCHANTINVOICETOTAL"];
                        dlg.FinalLeaseAmount = sp.Result["FINALLEASEAMOUNT"];
                    }

                    DialogResult dr = dlg.ShowDialog(this);

                    // Retry keeps this form open, because None cancels the close, and reopens the
                    // lookup once the status dialog is gone.
                    if (dr == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                        this.BeginInvoke(new EventHandler(btnLookup_Click));
                    }
                    else
                    {
                        DialogResult = dr;
                        UserAction = dlg.UserAction;
                        this.Close();
                    }
                }
                else if (succeeded && sp.Result.Referral)
                {
                    // Referral is read from the raw service result. Retry keeps this form open for
                    // another try; any other answer closes it with OK.
                    CreditAppReferredDlg dlg = new CreditAppReferredDlg(_result.LeaseNumber);

                    if (dlg.ShowDialog(this) == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    // Reached on a failed query as well as on a decline, so it shows whatever
                    // lease number and message NormalizeResult left in _result.
                    CreditAppDeclinedDlg dlg = new CreditAppDeclinedDlg(_result.LeaseNumber, _result.CustomerMessage, true);

                    if (dlg.ShowDialog(this) == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                    }
                    else
                    {
                        DialogResult = DialogResult.OK;
                    }
                }
            }
            else
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // btnSubmit carries DialogResult.OK, so without this reset an invalid click would
                // still close the form.
                DialogResult = DialogResult.None;
            }
        }
    }
}
