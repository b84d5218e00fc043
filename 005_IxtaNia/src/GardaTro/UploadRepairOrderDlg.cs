/*
 * A modal dialog collects an order ID and a transaction ID, fetches the matching application
 * status, lets the user pick a local file and sends it through the UIDLLService client as an
 * "invoice" attachment. Load fills the IDs from QuataTra.Parameters, and Shown then either fetches
 * the status at once or opens the lookup dialog. Upload validates the fields, fetches the status
 * if none is cached and starts an asynchronous upload whose completion handler ends the dialog.
 * ApplicationStatus, _uploadFilename and _client are shared across these handlers. Any failed
 * status check goes through AbortDialog, which closes the form with DialogResult.Abort.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using System.IO;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.GardaTro
{
    internal partial class UploadRepairOrderDlg : Form
    {
        /// <summary>
        /// Stored by the constructor and not read anywhere else in this class.
        /// </summary>
        private SecurePostUIResult _result = null;

        /// <summary>
        /// Holds the text that the posted AbortDialog handler shows, so it must be set before that
        /// handler is queued.
        /// </summary>
        public string ErrorMessage { get; private set; }
        /// <summary>
        /// Cached status from the last successful GetApplicationStatus. It stays null until a fetch
        /// succeeds, which tells btnUpload_Click to fetch again.
        /// </summary>
        public SecurePostResult ApplicationStatus { get; private set; }

        /// <summary>
        /// Full path of the chosen file; txtROFile shows only the file name part.
        /// </summary>
        private string _uploadFilename = null;
        /// <summary>
        /// Stays false until Shown has run, so the first validation pass does not flag empty ID
        /// fields as required.
        /// </summary>
        private bool _formShown = false;

        public UploadRepairOrderDlg(ref SecurePostUIResult result)
        {
            _result = result;
            _formShown = false;
            _uploadFilename = null;
            InitializeComponent();
            this.Icon = IxtaNia.Properties.Resources.DraviLio;
            this.Load += this.UploadRepairOrderDlg_Load;
            this.Shown += this.UploadRepairOrderDlg_Shown;
            this.FormClosing += this.UploadRepairOrderDlg_FormClosing;
            this.txtOrderId.Validated += this.TxtOrderID_Validated;
            this.txtTransactionId.Validated += this.TxtTransID_Validated;

            _client = new UIDLLService();
            // Called before the completion handler is attached and before any upload call is made
            // on _client.
            DalvoNo.Settings.CheckFailover(_client);

            _client.uploadWorkOrderCompleted += this.UploadWorkOrderCompleted;
        }

        public void AbortDialog(string message)
        {
            ErrorMessage = message;
            // The message box is posted rather than shown inline, so it appears only after the
            // current handler, such as Shown or a status fetch, has returned.
            BeginInvoke(new EventHandler(this.AbortDialog));
        }

        private void AbortDialog(object sender, EventArgs e)
        {
            MessageBox.Show(
                    this,
                    ErrorMessage,
                    Text,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            CloseDialog(DialogResult.Abort);
        }

        private void DialogOK(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.OK);
        }

        private void CloseDialog(DialogResult result)
        {
            this.DialogResult = result;
            Close();
        }

        private void UploadRepairOrderDlg_Load(object sender, EventArgs e)
        {
            // Only changes StartPosition, overriding the designer's CenterParent when the
            // parameter is set.
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            InitField(txtOrderId, QuataTra.Parameters.OrderID);
            InitField(txtTransactionId, QuataTra.Parameters.TransID);

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        private void InitField(Control control, string value)
        {
            // An empty value leaves the control's text unchanged and the control enabled. Only
            // prefilled fields can be locked by LockParams.
            if (!string.IsNullOrEmpty(value))
            {
                control.Text = value;
                control.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        private void UploadRepairOrderDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);
            // Runs while _formShown is still false, so empty fields pass and only non-digit
            // prefilled values get an error icon.
            ValidateChildren(ValidationConstraints.Selectable);
            _formShown = true;
            // With both IDs prefilled the status is fetched at once. Otherwise the lookup dialog
            // opens, using the same Click handler with a null-sender style call.
            if (!string.IsNullOrEmpty(txtOrderId.Text) &&
                !string.IsNullOrEmpty(txtTransactionId.Text))
            {
                BeginInvoke(new EventHandler(this.GetApplicationStatus));
            }
            else
            {
                BeginInvoke(new EventHandler(this.btnLookup_Click));
            }
            // Focus goes to the first empty ID field, or to the browse button when both are
            // filled.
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
                btnBrowse.Focus();
            }
        }

        private void UploadRepairOrderDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_client != null)
            {
                try
                {
                    // Detaching first keeps a late upload completion from touching controls on a
                    // closing form. Any exception here is only logged, and closing goes on.
                    _client.uploadWorkOrderCompleted -= this.UploadWorkOrderCompleted;
                    _client.CancelAsync(_client);
                    _client.Dispose();
                    _client = null;
                }
                catch (Exception exc)
                {
                    Logger.Log("UploadRepairOrderDlg.Closing: " + exc.Message);
                }
            }
        }

        private void TxtOrderID_Validated(object sender, EventArgs e)
        {
            ValidateNumericField(txtOrderId, lblOrderId, _formShown);
        }

        private void TxtTransID_Validated(object sender, EventArgs e)
        {
            ValidateNumericField(txtTransactionId, lblTransactionId, _formShown);
        }

        private bool ValidateReqField(Control control, Control errorControl)
        {
            string errMsg;
            bool isValid = FieldValidation.ValidateRequired(control.Text.Trim(), out errMsg);
            errors.SetError(errorControl, errMsg);
            return isValid;
        }

        /// <summary>
        /// Trims first, so "12 " passes as "12". Empty input fails only when required is true, and
        /// "12a" fails with the digits-only message. Each call sets or clears the error icon on the
        /// label.
        /// </summary>
        private bool ValidateNumericField(Control control, Control errorControl, bool required)
        {
            bool isValid = false;
            string number = control.Text.Trim();
            if (string.IsNullOrEmpty(number))
            {
                if (required)
                    errors.SetError(errorControl, "This field is required.");
                else
                {
                    isValid = true;
                    errors.SetError(errorControl, null);
                }
            }
            else
            {
                string errMsg = null;
                isValid = Validation.ValidateDigitsOnly(number, out errMsg);
                errors.SetError(errorControl, isValid ? null : "This value may only consist of numeric digits.");
            }

            return isValid;
        }

        private void btnLookup_Click(object sender, EventArgs e)
        {
            using (ApplicationSearchDlg appSearch = new ApplicationSearchDlg())
            {
                appSearch.Filter = "EZPY";
                if (appSearch.ShowDialog(this) == DialogResult.OK)
                {
                    this.txtOrderId.Text = appSearch.OrderID;
                    this.txtTransactionId.Text = appSearch.TransactionID;
                    // Setting Text in code does not raise Validated, so both checks and the status
                    // fetch are posted to run, in this order, after this handler returns.
                    BeginInvoke(new EventHandler(this.TxtOrderID_Validated));
                    BeginInvoke(new EventHandler(this.TxtTransID_Validated));
                    BeginInvoke(new EventHandler(this.GetApplicationStatus));
                    btnBrowse.Focus();
                }
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The filter is set only on the first browse; later calls reuse it.
            if (string.IsNullOrEmpty(OpenFileDlg.Filter))
            {
                OpenFileDlg.Filter = "PDF Files (*.pdf)|*.pdf" +
                                    "|JPG Files (*.jpg)|*.jpg" +
                                    "|PNG Files (*.png)|*.png" +
                                    "|All files (*.*)|*.*";
            }

            // Reopens at the previously chosen file. Cancelling the file dialog keeps the earlier
            // choice.
            if (!string.IsNullOrEmpty(_uploadFilename))
            {
                OpenFileDlg.InitialDirectory = Path.GetDirectoryName(_uploadFilename);
                OpenFileDlg.FileName = Path.GetFileName(_uploadFilename);
            }
            if (OpenFileDlg.ShowDialog(this) == DialogResult.OK)
            {
                _uploadFilename = OpenFileDlg.FileName;
                txtROFile.Text = Path.GetFileName(_uploadFilename);
            }
        }

        UIDLLService _client;

        private void btnUpload_Click(object sender, EventArgs e)
        {
            bool isValid = true;
            // The single & operators make all three validators run, so every invalid field shows
            // its icon at once instead of stopping at the first failure.
            if (isValid &=
                ValidateNumericField(txtOrderId, lblOrderId, true) &
                ValidateNumericField(txtTransactionId, lblTransactionId, true) &
                ValidateReqField(txtROFile, lblROFile))
            {
                if (ApplicationStatus == null)
                {
                    // On failure this queues AbortDialog and leaves ApplicationStatus null, so the
                    // return below stops the upload.
                    GetApplicationStatus(this, EventArgs.Empty);
                    if (ApplicationStatus == null ||
                        !GardaTroLoanStatus.IsInvoiceRequired(ApplicationStatus.GardaTroStatus))
                    {
                        return;
                    }
                }
                this.Cursor = Cursors.AppStarting;
                // Inputs and the Upload button stay disabled until UploadWorkOrderCompleted runs,
                // which blocks a second concurrent upload.
                tableOrder.Enabled = false;
                tableRepairOrder.Enabled = false;
                btnUpload.Enabled = false;
                string errMsg = null;
                WorkOrderInfo task = new WorkOrderInfo();
                int locid = 0;
                // Unparseable or missing values leave the ID at 0; for example, "12a" sends
                // locationid 0.
                int.TryParse(ApplicationStatus["LOCATIONID"], out locid);
                int appid = 0;
                int.TryParse(ApplicationStatus.ApplicationId, out appid);
                task.locationid = locid;
                task.applicationid = appid;
                task.attachmenttype = "invoice";
                // The full selected path is passed to the encoder, not the short name shown in
                // txtROFile.
                task.attachmentfile = SecurePostBase.Base64Encode(_uploadFilename);
                if (string.IsNullOrEmpty(errMsg))
                {
                    Logger.Log("UploadWorkOrder(" + task.attachmenttype + ")...");
                    _client.uploadWorkOrderAsync(task);
                }
                else
                {
                    MessageBox.Show(errMsg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    this.Cursor = Cursors.Default;
                    tableOrder.Enabled = true;
                    tableRepairOrder.Enabled = true;
                    btnUpload.Enabled = true;
                }
            }
            else
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void UploadWorkOrderCompleted(object sender, uploadWorkOrderCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
            tableOrder.Enabled = true;
            tableRepairOrder.Enabled = true;
            btnUpload.Enabled = true;
            string message = null;
            // The checks run in order: transport error, then null result, then empty
            // additionaldetails. Only when all three pass does the upload count as accepted.
            if (e.Error != null)
            {
                message = e.Error.Message;
            }
            else if (e.Result == null)
            {
                message = "Empty response from upload service!";
            }
            else if (string.IsNullOrEmpty(e.Result.additionaldetails))
            {
                message = "Empty response details from upload service!";
            }
            else
            {
                UploadRepairOrderAcceptedDlg acceptDlg = new UploadRepairOrderAcceptedDlg();
                acceptDlg.ShowDialog(this);
                // Posted so that the accepted dialog has fully closed before this form closes with
                // OK.
                BeginInvoke(new EventHandler(this.DialogOK));
            }
            if (!string.IsNullOrEmpty(message))
            {
                Logger.Error("PostArtifact Error:" + message);
                // Retry only dismisses the box; the controls are already re-enabled, so the user
                // can press Upload again. Cancel sets DialogResult, which closes the modal form.
                DialogResult result = MessageBox.Show(message, this.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Error);
                if (result == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }

        /// <summary>
        /// Makes a blocking call on the UI thread and takes the IDs as currently typed, without
        /// validating them first.
        /// </summary>
        private void GetApplicationStatus(object sender, EventArgs e)
        {
            SecurePostGardaTro gardaTro = new SecurePostGardaTro();
            gardaTro.OrderId = txtOrderId.Text;
            gardaTro.TransactionId = txtTransactionId.Text;
            // Update cursor so user knows something is happening...
            Application.DoEvents();
            Cursor.Current = Cursors.WaitCursor;
            bool success = gardaTro.GetApplicationStatus();
            Cursor.Current = Cursors.Default;
            if (!success)
            {
                AbortDialog("There was a problem accessing the GardaTro loan.\r\nPlease try again.");
            }
            else
            {
                // The status is cached even when an invoice is not required. A later Upload click
                // will then skip the refetch and the invoice check.
                ApplicationStatus = gardaTro.Result;
                if (!GardaTroLoanStatus.IsInvoiceRequired(ApplicationStatus.GardaTroStatus))
                {
                    AbortDialog("Unable to Upload Repair Order.\r\n\r\n" +
                                ApplicationStatus.CustomerMessage);
                }
            }
        }
    }
}
