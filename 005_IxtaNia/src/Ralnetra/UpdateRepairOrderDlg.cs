/*
 * A Windows Forms dialog that collects a new total, parts amount, optional tax and description for
 * an existing lease's repair order and submits them. Load prefills the amounts from
 * QuataTra.Parameters and hides the tax entry in rent-tax states. Shown either queries the
 * application status for known ids or opens a lookup dialog to choose them. GetApplicationStatus
 * enables the entry table only for a status that allows updates. btnUpdate_Click validates every
 * field, posts a calculation, shows it for review and then posts the update, writing the outcome
 * into the stored SecurePostUIResult through NormalizeResult. Validators share one ErrorProvider,
 * and _shown decides whether several fields count as required.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    /// <summary>
    /// Dialog to allow providing of information needed to update a LAC-type RTO lease
    /// having a status of RTO Accepted or Awaiting Documents.
    /// </summary>
    internal class UpdateRepairOrderDlg : Form
    {
        #region Private Members

        /// <summary>
        /// The result handed to the constructor. NormalizeResult writes each post's outcome into
        /// it, and it is passed to the accepted dialog after a successful update.
        /// </summary>
        private SecurePostUIResult _result;
        /// <summary>
        /// Holds the result of the update post. It is assigned only after the review dialog is
        /// confirmed and stays null otherwise.
        /// </summary>
        private SecurePostResult _updateResult;
        /// <summary>
        /// Stays false until the Shown handler runs. Several validators take it as their "required"
        /// flag, so the initial ValidateChildren pass does not flag the empty lease number, parts
        /// or description fields.
        /// </summary>
        private bool _shown = false;
        /// <summary>
        /// Set by GetApplicationStatus from the lease status. When true, btnUpdate_Click asks the
        /// user for confirmation before posting.
        /// </summary>
        private bool _warnOnUpdate = false;
        /// <summary>
        /// Becomes true only after the update post is accepted and the accepted dialog has been
        /// closed.
        /// </summary>
        private bool _updateAccepted = false;

        #endregion


        #region Properties

        /// <summary>Gets or sets the lease amount.</summary>
        /// <value>The lease amount.</value>
        public string LeaseAmount { get; set; }
        /// <summary>Gets or sets the lease number.</summary>
        /// <value>The lease number.</value>
        public string LeaseNumber { get; set; }
        /// <summary>Gets or sets the order unique identifier.</summary>
        /// <value>The order unique identifier.</value>
        public string OrderId { get; set; }
        /// <summary>Gets or sets the transaction unique identifier.</summary>
        /// <value>The transaction unique identifier.</value>
        public string TransactionId { get; set; }
        /// <summary>Gets a value indicating whether the update was accepted.</summary>
        /// <value><c>true</c> if update is accepted; otherwise, <c>false</c>.</value>
        public bool UpdateAccepted { get => _updateAccepted; }
        /// <summary>Gets the lease amount as a decimal value.</summary>
        /// <value>The lease amount value.</value>
        private decimal LeaseAmountValue
        {
            get
            {
                // If TryParse fails it leaves the value at zero, so a null or unparsable
                // LeaseAmount gives 0. ValidateTotalAmount then rejects any positive total.
                decimal value = decimal.Zero;
                decimal.TryParse(LeaseAmount, out value);
                return value;
            }
        }
        /// <summary>Gets the result object from the update repair order transaction.
        /// </summary>
        /// <value>The update result.</value>
        public SecurePostResult UpdateResult { get => _updateResult; }

        #endregion


        #region Constructor

        /// <summary>Initializes a new instance of the <see cref="UpdateRepairOrderDlg" />
        /// class for updating repair order values of an RTO Accepted or Awaiting
        /// Documents lease.</summary>
        /// <param name="result">The current result from the transaction.</param>
        public UpdateRepairOrderDlg(ref SecurePostUIResult result)
        {
            // Keeps the passed result so later posts can write their outcome into it.
            _result = result;
            _shown = false;
            _updateAccepted = false;
            InitializeComponent();
            Icon = Properties.Resources.DraviLio;
        }

        #endregion


        #region Public Methods

        /// <summary>Disables the lookup button.</summary>
        public void DisableLookup() => btnLookup.Hide();

        #endregion


        #region Event Handlers

        private void UpdateRepairOrderDlg_Load(object sender, EventArgs e)
        {
            // Set the dialog's GUI as desired
            if (QuataTra.Parameters.CenterScreen)
                StartPosition = FormStartPosition.CenterScreen;
            // TopLevel and TopMost are both set so the dialog stays above other windows when the
            // parameters ask for it.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            // Fill in the fields
            txtLeaseAmount.Text = FormatAmount(LeaseAmount);
            // Amounts are shown with the "0.00" format only when they are positive. A zero or
            // negative parameter leaves the field blank.
            if (QuataTra.Parameters.Amount > decimal.Zero)
                txtAmount.Text = QuataTra.Parameters.Amount.ToString("0.00");
            if (QuataTra.Parameters.PartsAmount > decimal.Zero)
                txtPartsAmount.Text = QuataTra.Parameters.PartsAmount.ToString("0.00");
            else if (QuataTra.Parameters.Amount > decimal.Zero)
            {
                // When no parts amount is given but a total is, the parts amount defaults to the
                // total minus any tax. For example, Amount 100.00 and TaxAmount 8.00 give 92.00;
                // with no tax the parts field equals the total.
                decimal partAmount = QuataTra.Parameters.Amount;
                if (QuataTra.Parameters.TaxAmount > decimal.Zero)
                    partAmount -= QuataTra.Parameters.TaxAmount;
                txtPartsAmount.Text = partAmount.ToString("0.00");
            }
            if (QuataTra.Parameters.TaxAmount > decimal.Zero)
                txtTaxAmount.Text = QuataTra.Parameters.TaxAmount.ToString("0.00");
            txtDescription.Text = QuataTra.Parameters.RepairOrderDescription;
            // If state requires tax exemption, hide tax amount total controls
            if(SecurePostRalnetra.IsRentTaxState(DalvoNo.Settings.MerchantInfo.State))
            {
                // In a rent-tax state the tax entry is hidden and cleared. Its Validated handler
                // and btnUpdate_Click test Visible, so no tax is validated or posted.
                lblAmountTaxWarning.Show();
                lblTaxAmount.Hide();
                txtTaxAmount.Hide();
                txtTaxAmount.Text = null;
                lblTaxAmountHelp.Show();
            }
            else
                lblTaxAmountHelp.Hide();
            // Shows the program's version in the bottom-left label.
            lblVersion.Text = DalvoNo.Version.ToString();
        }
        /// <summary>
        /// Runs once the form is visible. The lease lookup is started from here so that it happens
        /// over a painted dialog.
        /// </summary>
        private void UpdateRepairOrderDlg_Shown(object sender, EventArgs e)
        {
            // Bring dlg to front
            PInvoke.SetForegroundWindow(this.Handle);
            // Validate
            this.ValidateChildren(ValidationConstraints.Selectable);
            // Lease number
            _shown = true;
            // Lets pending messages from the validation pass be processed before the status query
            // or lookup dialog begins.
            Application.DoEvents();
            // The status can be queried directly only when all three ids are known; otherwise the
            // user picks an application first. BeginInvoke defers either call until after this
            // handler returns.
            if (!String.IsNullOrEmpty(OrderId) && !String.IsNullOrEmpty(TransactionId) &&
                    !String.IsNullOrEmpty(LeaseNumber))
                this.BeginInvoke(new EventHandler(GetApplicationStatus));
            else
                this.BeginInvoke(new EventHandler(btnLookup_Click));
        }
        /// <summary>
        /// The lease number counts as required only after the dialog has been shown.
        /// </summary>
        private void txtLeaseNumber_Validated(object sender, EventArgs e) =>
                ValidateDigitsOnly(txtLeaseNumber, txtLeaseNumber, _shown);
        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateTotalAmount(txtAmount);
            // The parts minimum depends on the total, so a changed total queues a new parts check.
            // This happens only after Shown and only when parts has text.
            if (_shown && !String.IsNullOrEmpty(txtPartsAmount.Text))
                // Validate parts amount again
                this.BeginInvoke(new EventHandler(txtPartsAmount_Validated));
        }
        /// <summary>
        /// Passing _shown as required means the 70% and upper-bound checks in ValidatePartsAmount
        /// apply only once the dialog is visible.
        /// </summary>
        private void txtPartsAmount_Validated(object sender, EventArgs e) =>
                ValidatePartsAmount(txtPartsAmount, lblPartsAmountHelp, txtAmount, _shown);
        private void txtTaxAmount_Validated(object sender, EventArgs e)
        {
            // Tax is optional and is checked only when it is visible, that is, outside rent-tax
            // states.
            if (txtTaxAmount.Visible) ValidateAmount(txtTaxAmount, false);
        }
        private void txtDescription_Validated(object sender, EventArgs e)
        {
            if (_shown) ValidateReqField(txtDescription, lblDescription);
        }

        #endregion


        #region Supplemental Methods

        /// <summary>
        /// Strips any "$" and then parses, so "$1,250.50" gives 1250.50. On failure amount is 0 and
        /// the result is false.
        /// </summary>
        private bool IsValidAmount(string inputAmount, out decimal amount)
        {
            amount = decimal.Zero;
            if (inputAmount.Contains("$"))
                inputAmount = inputAmount.Replace("$", String.Empty);
            return decimal.TryParse(inputAmount, out amount);
        }
        /// <summary>Common function to validate an amount.</summary>
        /// <param name="control">The control containing the amount to be validated.
        /// </param>
        /// <param name="required">if set to <c>true</c> field is required.</param>
        /// <returns><c>true</c> if the value is initially valid and greater than zero,
        /// otherwise <c>false</c>.</returns>
        private bool ValidateAmount(Control control, bool required)
        {
            // An empty field is valid unless required. A non-empty field must parse and be greater
            // than zero, and is then rewritten with thousands separators, so "1250.5" becomes
            // "1,250.50". Passing a null error clears any earlier message on the control.
            bool valid = false;
            string amount = control.Text;
            if (String.IsNullOrEmpty(amount))
            {
                valid = !required;
                errors.SetError(control, required ? "This field is required." : null);
            }
            else
            {
                decimal d = -1;
                string error = null;
                valid = this.IsValidAmount(amount, out d);
                if (!valid)
                    error = "Invalid value.";
                else
                {
                    if (d <= 0)
                    {
                        valid = false;
                        error = "Value must be greater than zero.";
                    }
                    else
                        control.Text = d.ToString("#,#0.00");
                }
                errors.SetError(control, error);
            }
            return valid;
        }
        /// <summary>Common function to validate a total amount.</summary>
        /// <param name="totalAmountField">The control containing the amount to be
        /// validated.</param>
        /// <returns><c>true</c> if the value is initially valid and greater than zero,
        /// otherwise <c>false</c>.</returns>
        private bool ValidateTotalAmount(Control totalAmountField)
        {
            decimal amount;
            // First runs the generic check with the field required, then adds an upper bound.
            bool valid = ValidateAmount(totalAmountField, true);
            if (valid && IsValidAmount(totalAmountField.Text, out amount))
            {
                string error = null;
                // The total may not exceed the approval amount. For example, an approval of 1500
                // and a total of 1600 give "Total Amount may not exceed $1,500.00." (the currency
                // symbol follows the current culture). This replaces the error set by
                // ValidateAmount.
                valid = (amount <= LeaseAmountValue);
                if (!valid)
                    error = "Total Amount may not exceed " + LeaseAmountValue.ToString("c") + ".";
                errors.SetError(totalAmountField, error);
            }
            return valid;
        }
        private bool ValidatePartsAmount(Control partsAmtCtrl, Control helperText,
                Control amtCtrl, bool required)
        {
            // The range checks run only when required is true; otherwise only the format and
            // positive checks apply.
            bool valid = ValidateAmount(partsAmtCtrl, required);
            if (valid && required)
            {
                decimal amount = 0.0M;
                decimal partsAmount = 0.0M;
                string errMsg = null;
                decimal minPart = 0.0M;
                // Convert values
                Decimal.TryParse(amtCtrl.Text, out amount);
                Decimal.TryParse(partsAmtCtrl.Text, out partsAmount);
                // Evaluate values
                minPart = amount * 0.7M;
                // The detail table auto-sizes, so label visibility changes are batched and the
                // layout is redone once. The helper colour and lblPartsMin are reset on every call
                // so that an error that is now fixed disappears.
                tableAmountDetail.SuspendLayout();
                helperText.ForeColor = SystemColors.GrayText;
                lblPartsMin.Visible = false;
                if (partsAmount > amount)
                {
                    valid = false;
                    errMsg = "Parts amount cannot be greater than total amount.";
                }
                else if (partsAmount < minPart)
                {
                    valid = false;
                    errMsg = "Parts must be at least 70% of total.";
                    helperText.ForeColor = Color.Red;
                    lblPartsMin.Text = "Please update parts amount to " + minPart.ToString("c") + " to proceed.";
                    lblPartsMin.Visible = true;
                }
                tableAmountDetail.ResumeLayout();
                errors.SetError(partsAmtCtrl, errMsg);
            }
            return valid;
        }
        /// <summary>Validates a control containing digits only.</summary>
        /// <param name="control">The control to be validated containing digits only
        /// content.</param>
        /// <param name="errorControl">The control display any error message.</param>
        /// <param name="required">if set to <c>true</c> field is required.</param>
        /// <returns><c>false</c> if the field is initially empty and required; otherwise
        /// <c>true</c>.</returns>
        private bool ValidateDigitsOnly(Control control, Control errorControl, bool required)
        {
            bool valid = false;
            // The value is trimmed before the check. The message from
            // Validation.ValidateDigitsOnly is discarded in favour of a fixed message.
            string value = control.Text.Trim();
            if (String.IsNullOrEmpty(value))
            {
                valid = !required;
                errors.SetError(errorControl, required ? "This field is required." : null);
            }
            else
            {
                string error = null;
                valid = Validation.ValidateDigitsOnly(value, out error);
                errors.SetError(errorControl, valid ? null : "This value may only consist of " +
                        "numeric digits.");
            }
            return valid;
        }
        /// <summary>Validates that control contains non-empty content.</summary>
        /// <param name="control">The control containing the field requiring validation.
        /// </param>
        /// <param name="errorControl">The error control.</param>
        /// <returns><c>true</c> if the field contains non-empty content; otherwise
        /// <c>false</c>.</returns>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            string error;
            // The error from FieldValidation.ValidateRequired is shown on errorControl, which for
            // the description is its label rather than the text box.
            bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out error);
            errors.SetError(errorControl, error);
            return valid;
        }

        /// <summary>
        /// Both post objects used in this class are passed here as SecurePost2.
        /// </summary>
        private void NormalizeResult(SecurePost2 sp, bool succeeded)
        {
            // Set the final return result based on the updated SecurePost2 Object
            if (succeeded)
                _result.Init(sp.Result);
            else
                _result.SetError(sp.LastError);
            // Normalize the pass-through IDs
            if (String.IsNullOrEmpty(_result.OrderID))
                _result.OrderID = sp["orderkeyid"];
            // OrderID and TransactionID are filled from the post's "orderkeyid" and "historykeyid"
            // values only when the result left them blank.
            if (String.IsNullOrEmpty(_result.TransactionID))
                _result.TransactionID = sp["historykeyid"];
        }
        /// <summary>Formats the amount.</summary>
        /// <param name="amount">The amount.</param>
        /// <returns>Returns the amount with currency symbol included, otherwise returns
        /// empty string.</returns>
        private string FormatAmount(string amount)
        {
            // A parsable amount such as "1500" becomes a currency string like "$1,500.00" under a
            // US culture. Null, empty or unparsable input gives an empty string.
            if (!String.IsNullOrEmpty(amount))
            {
                decimal convValue = decimal.Zero;
                if (decimal.TryParse(amount, out convValue))
                    return convValue.ToString("c");
            }
            return String.Empty;
        }
        #endregion


        #region Control Events

        /// <summary>Gets the application status.</summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event
        /// data.</param>
        private void GetApplicationStatus(object sender, EventArgs e)
        {
            string errMsg = null;
            SecurePostRalnetra sp = new SecurePostRalnetra();
            sp.TransactionId = TransactionId;
            sp.OrderId = OrderId;
            // The query runs synchronously on the UI thread, with the wait cursor shown around it.
            this.Cursor = Cursors.WaitCursor;
            bool succeeded = sp.ProcessGetApplicationStatus();
            // The stored result is updated even when the query fails.
            NormalizeResult(sp, succeeded);
            this.Cursor = Cursors.Default;
            // A rejected result reports its CustomerMessage, or its AuthCode when that message is
            // empty.
            if (!succeeded)
                errMsg = sp.LastError;
            else if (!sp.Result.Accepted)
                errMsg = String.IsNullOrEmpty(sp.Result.CustomerMessage)
                        ? sp.Result.AuthCode
                        : sp.Result.CustomerMessage;
            else
            {
                SecurePostUIResult getAppStatusResult = new SecurePostUIResult();
                getAppStatusResult.Init(sp.Result);
                LeaseStatuses status = SecurePostRalnetra.ParseLeaseStatus(
                        getAppStatusResult.RalnetraStatus);
                // The repair-order fields are unlocked only for statuses that IsUpdateAllowed
                // accepts. Any other status leaves tableRepairOrder in its current state and shows
                // the status instead.
                if (SecurePostUpdateRepairOrder.IsUpdateAllowed(status))
                {
                    _warnOnUpdate = SecurePostUpdateRepairOrder.WarnOnUpdate(status);
                    this.LeaseNumber = getAppStatusResult.LeaseNumber;
                    // An empty CreditLimit keeps the earlier LeaseAmount for the total check, but
                    // the text box below is still set from CreditLimit and so shows blank.
                    if (!String.IsNullOrEmpty(getAppStatusResult.CreditLimit))
                        this.LeaseAmount = getAppStatusResult.CreditLimit;
                    txtLeaseNumber.Text = LeaseNumber;
                    txtLeaseAmount.Text = FormatAmount(getAppStatusResult.CreditLimit);
                    tableRepairOrder.Enabled = true;
                    // This runs after Shown, so _shown is true and the lease number is checked as
                    // required.
                    this.BeginInvoke(new EventHandler(txtLeaseNumber_Validated));
                }
                else
                {
                    errMsg = String.Format("Status: {0}\n{1}",
                            status.ToFriendlyString(), getAppStatusResult.CustomerMessage);
                }
            }
            // Every failure path ends in this one message box. The dialog stays open so the user
            // can look up another application.
            if (!String.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(this, "This lease cannot be updated at this time.\n" +
                        errMsg, "Update Repair Order", MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
            }
        }
        private void btnLookup_Click(object sender, EventArgs e)
        {
            // The search dialog is disposed when the block ends. Only an OK result replaces the
            // ids.
            using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
            {
                // Configure the dlg
                dlg.Filter = "ACMA";    // Allowing partial search due to multiple payment types
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    this.OrderId = dlg.OrderID;
                    this.TransactionId = dlg.TransactionID;
                    Application.DoEvents();
                    // The new ids are queried after the search dialog has closed. A failed query
                    // leaves LeaseNumber at its earlier value.
                    this.BeginInvoke(new EventHandler(GetApplicationStatus));
                }
            }
        }
        /// <summary>Handles the Click event of the btnUpdate control.</summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event
        /// data.</param>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // btnUpdate carries DialogResult.OK, so the form closes after this handler unless a
            // path sets DialogResult to None to keep it open.
            string errMsg = null;
            bool valid = true;
            // Validate
            valid &= ValidateDigitsOnly(txtLeaseNumber, txtLeaseNumber, true);
            valid &= ValidateTotalAmount(txtAmount);
            valid &= ValidatePartsAmount(txtPartsAmount, lblPartsAmountHelp, txtAmount, true);
            valid &= ValidateReqField(txtDescription, lblDescription);
            if (txtTaxAmount.Visible) valid &= ValidateAmount(txtTaxAmount, false);
            if (valid)
            {
                if (_warnOnUpdate)
                {
                    string msg = "Updating the Repair Order again will void\nthe lease " +
                            "agreement and the customer will\nneed to sign the updated " +
                            "lease agreement\n\nAre you sure you want to update?";
                    if (MessageBox.Show(this, msg, this.Text, MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) != DialogResult.Yes)
                    {
                        // Declining the warning keeps the dialog open without posting anything.
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
                // Setup Post Object
                SecurePostUpdateRepairOrder sp = new SecurePostUpdateRepairOrder();
                sp.OrderId = OrderId;
                sp.TransactionId = TransactionId;
                // Amounts are posted as the formatted text from the boxes, for example "1,250.00".
                sp.Amount = txtAmount.Text;
                sp.PartsAmount = txtPartsAmount.Text;
                if (txtTaxAmount.Visible) sp.TaxAmount = txtTaxAmount.Text;
                sp.Description = txtDescription.Text;
                // Process the calculation post
                this.Cursor = Cursors.WaitCursor;
                // A calculation post runs first, and its result is shown for review before the
                // real update is sent.
                bool succeeded = sp.ProcessCalcRepairOrder();
                this.Cursor = Cursors.Default;
                // Evaluate the result
                if (!succeeded)
                    errMsg = sp.LastError;
                else if (!sp.Result.Accepted)
                    errMsg = String.IsNullOrEmpty(sp.Result.CustomerMessage)
                            ? sp.Result.AuthCode
                            : sp.Result.CustomerMessage;
                else
                {
                    // Perform final confirmation
                    ReviewTransactionDlg dlg = new ReviewTransactionDlg(sp.Result, false);
                    // If the user cancels the review, the update is never posted and the dialog
                    // stays open.
                    if (dlg.ShowDialog(this) == DialogResult.OK)
                    {
                        // Perform the update
                        this.Cursor = Cursors.WaitCursor;
                        succeeded = sp.ProcessUpdateRepairOrder();
                        NormalizeResult(sp, succeeded);
                        // The stored result's Amount is taken from the amount just posted.
                        _result.Amount = sp.Amount;
                        this.Cursor = Cursors.Default;
                        // Evaluate the result
                        _updateResult = sp.Result;
                        // _updateResult is already set at this point, so callers can read it even
                        // when the update failed or was rejected.
                        if (!succeeded)
                            errMsg = sp.LastError;
                        else if (!sp.Result.Accepted)
                            errMsg = String.IsNullOrEmpty(sp.Result.CustomerMessage)
                                    ? sp.Result.AuthCode
                                    : sp.Result.CustomerMessage;
                        else
                        {
                            // Indicate that the update was successful
                            UpdateRepairOrderAcceptedDlg uroadlg = 
                                new UpdateRepairOrderAcceptedDlg(_result);
                            uroadlg.ShowDialog(this);
                            // This is the only place where UpdateAccepted becomes true.
                            _updateAccepted = true;
                        }
                    }
                    else
                        this.DialogResult = DialogResult.None;
                }
                // Retry keeps the dialog open for another attempt. Cancel lets it close with the
                // button's OK result, so callers must use UpdateAccepted, not the dialog result,
                // to tell whether the update went through.
                if (!String.IsNullOrEmpty(errMsg))
                {
                    if (MessageBox.Show(this, "This lease cannot be updated at this " +
                            "time.\n" + errMsg, this.Text,
                            MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) ==
                            DialogResult.Retry)
                    {
                        this.DialogResult = DialogResult.None;
                        return;
                    }
                }
            }
            else
            {
                // Invalid fields keep the dialog open; the ErrorProvider icons show which ones
                // need correcting.
                MessageBox.Show("Please correct the indicated fields to continue.",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.DialogResult = DialogResult.None;
            }
        }

        #endregion

        #region Generated Code

        /// <summary>Releases unmanaged and - optionally - managed resources.</summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged
        /// resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the ErrorProvider created with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.lblVersion = new Label();
            this.errors = new ErrorProvider(this.components);
            this.tableRepairOrder = new TableLayoutPanel();
            this.flowLeaseNum = new FlowLayoutPanel();
            this.txtLeaseNumber = new TextBox();
            this.btnLookup = new Button();
            this.tableAmountDetail = new TableLayoutPanel();
            this.lblPartsAmount = new Label();
            this.lblTaxAmount = new Label();
            this.txtPartsAmount = new TextBox();
            this.txtTaxAmount = new TextBox();
            this.lblPartsAmountHelp = new Label();
            this.lblTaxAmountHelp = new Label();
            this.lblPartsMin = new Label();
            this.lblLeaseNumber = new Label();
            this.txtAmount = new TextBox();
            this.lblAmount = new Label();
            this.lblDescription = new Label();
            this.txtDescription = new TextBox();
            this.lblLeaseAmount = new Label();
            this.txtLeaseAmount = new TextBox();
            this.lblAmountTaxWarning = new Label();
            this.panelButtons = new FlowLayoutPanel();
            this.btnUpdate = new Button();
            this.btnCancel = new Button();
            ((ISupportInitialize)(this.errors)).BeginInit();
            this.tableRepairOrder.SuspendLayout();
            this.flowLeaseNum.SuspendLayout();
            this.tableAmountDetail.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = SystemColors.GrayText;
            this.lblVersion.Location = new Point(2, 293);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(51, 13);
            this.lblVersion.TabIndex = 99;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableRepairOrder
            // 
            this.tableRepairOrder.ColumnCount = 2;
            this.tableRepairOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 110F));
            this.tableRepairOrder.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableRepairOrder.Controls.Add(this.flowLeaseNum, 1, 0);
            this.tableRepairOrder.Controls.Add(this.tableAmountDetail, 1, 3);
            this.tableRepairOrder.Controls.Add(this.lblLeaseNumber, 0, 0);
            this.tableRepairOrder.Controls.Add(this.txtAmount, 1, 2);
            this.tableRepairOrder.Controls.Add(this.lblAmount, 0, 2);
            this.tableRepairOrder.Controls.Add(this.lblDescription, 0, 4);
            this.tableRepairOrder.Controls.Add(this.txtDescription, 1, 4);
            this.tableRepairOrder.Controls.Add(this.lblLeaseAmount, 0, 1);
            this.tableRepairOrder.Controls.Add(this.txtLeaseAmount, 1, 1);
            this.tableRepairOrder.Controls.Add(this.lblAmountTaxWarning, 0, 3);
            this.tableRepairOrder.Location = new Point(12, 12);
            this.tableRepairOrder.Name = "tableRepairOrder";
            this.tableRepairOrder.RowCount = 5;
            this.tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            this.tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new RowStyle());
            this.tableRepairOrder.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableRepairOrder.Size = new Size(319, 250);
            this.tableRepairOrder.TabIndex = 1;
            // 
            // flowLeaseNum
            // 
            this.flowLeaseNum.Controls.Add(this.txtLeaseNumber);
            this.flowLeaseNum.Controls.Add(this.btnLookup);
            this.flowLeaseNum.Dock = DockStyle.Fill;
            this.flowLeaseNum.Location = new Point(110, 0);
            this.flowLeaseNum.Margin = new Padding(0);
            this.flowLeaseNum.Name = "flowLeaseNum";
            this.flowLeaseNum.Size = new Size(209, 29);
            this.flowLeaseNum.TabIndex = 100;
            // 
            // txtLeaseNumber
            // 
            this.txtLeaseNumber.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.txtLeaseNumber.BackColor = SystemColors.Control;
            this.txtLeaseNumber.BorderStyle = BorderStyle.None;
            this.txtLeaseNumber.Location = new Point(3, 8);
            this.txtLeaseNumber.MaxLength = 64;
            this.txtLeaseNumber.Name = "txtLeaseNumber";
            this.txtLeaseNumber.ReadOnly = true;
            this.txtLeaseNumber.Size = new Size(121, 13);
            this.txtLeaseNumber.TabIndex = 1;
            this.txtLeaseNumber.TabStop = false;
            this.txtLeaseNumber.Validated += new EventHandler(this.txtLeaseNumber_Validated);
            // 
            // btnLookup
            // 
            this.btnLookup.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.btnLookup.Location = new Point(130, 3);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new Size(74, 23);
            this.btnLookup.TabIndex = 4;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new EventHandler(this.btnLookup_Click);
            // 
            // tableAmountDetail
            // 
            this.tableAmountDetail.AutoSize = true;
            this.tableAmountDetail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableAmountDetail.ColumnCount = 2;
            this.tableAmountDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tableAmountDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableAmountDetail.Controls.Add(this.lblPartsAmount, 0, 1);
            this.tableAmountDetail.Controls.Add(this.lblTaxAmount, 0, 4);
            this.tableAmountDetail.Controls.Add(this.txtPartsAmount, 1, 1);
            this.tableAmountDetail.Controls.Add(this.txtTaxAmount, 1, 4);
            this.tableAmountDetail.Controls.Add(this.lblPartsAmountHelp, 0, 2);
            this.tableAmountDetail.Controls.Add(this.lblTaxAmountHelp, 0, 5);
            this.tableAmountDetail.Controls.Add(this.lblPartsMin, 0, 3);
            this.tableAmountDetail.Location = new Point(110, 81);
            this.tableAmountDetail.Margin = new Padding(0);
            this.tableAmountDetail.MinimumSize = new Size(184, 0);
            this.tableAmountDetail.Name = "tableAmountDetail";
            this.tableAmountDetail.RowCount = 6;
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.RowStyles.Add(new RowStyle());
            this.tableAmountDetail.Size = new Size(209, 126);
            this.tableAmountDetail.TabIndex = 6;
            // 
            // lblPartsAmount
            // 
            this.lblPartsAmount.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.lblPartsAmount.AutoSize = true;
            this.lblPartsAmount.Location = new Point(3, 6);
            this.lblPartsAmount.Name = "lblPartsAmount";
            this.lblPartsAmount.Size = new Size(34, 13);
            this.lblPartsAmount.TabIndex = 0;
            this.lblPartsAmount.Text = "Parts:";
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.lblTaxAmount.AutoSize = true;
            this.lblTaxAmount.Location = new Point(3, 77);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new Size(28, 13);
            this.lblTaxAmount.TabIndex = 4;
            this.lblTaxAmount.Text = "Tax:";
            // 
            // txtPartsAmount
            // 
            this.txtPartsAmount.Location = new Point(48, 3);
            this.txtPartsAmount.MaxLength = 32;
            this.txtPartsAmount.Name = "txtPartsAmount";
            this.txtPartsAmount.Size = new Size(76, 20);
            this.txtPartsAmount.TabIndex = 1;
            this.txtPartsAmount.Validated += new EventHandler(this.txtPartsAmount_Validated);
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.Location = new Point(48, 74);
            this.txtTaxAmount.MaxLength = 32;
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new Size(76, 20);
            this.txtTaxAmount.TabIndex = 5;
            this.txtTaxAmount.Validated += new EventHandler(this.txtTaxAmount_Validated);
            // 
            // lblPartsAmountHelp
            // 
            this.lblPartsAmountHelp.AutoSize = true;
            this.tableAmountDetail.SetColumnSpan(this.lblPartsAmountHelp, 2);
            this.lblPartsAmountHelp.ForeColor = SystemColors.GrayText;
            this.lblPartsAmountHelp.Location = new Point(3, 26);
            this.lblPartsAmountHelp.Margin = new Padding(3, 0, 0, 3);
            this.lblPartsAmountHelp.Name = "lblPartsAmountHelp";
            this.lblPartsAmountHelp.Size = new Size(169, 13);
            this.lblPartsAmountHelp.TabIndex = 2;
            this.lblPartsAmountHelp.Text = "Parts must be at least 70% of total.";
            // 
            // lblTaxAmountHelp
            // 
            this.lblTaxAmountHelp.AutoSize = true;
            this.tableAmountDetail.SetColumnSpan(this.lblTaxAmountHelp, 2);
            this.lblTaxAmountHelp.Font = new Font("Microsoft Sans Serif", 8.25F,
                    FontStyle.Bold);
            this.lblTaxAmountHelp.Location = new Point(3, 97);
            this.lblTaxAmountHelp.Margin = new Padding(3, 0, 3, 3);
            this.lblTaxAmountHelp.Name = "lblTaxAmountHelp";
            this.lblTaxAmountHelp.Size = new Size(177, 26);
            this.lblTaxAmountHelp.TabIndex = 6;
            this.lblTaxAmountHelp.Text = "Do not charge tax, Ralnetra will remit taxes for "+
                    "this sale.";
            this.lblTaxAmountHelp.Visible = false;
            // 
            // lblPartsMin
            // 
            this.lblPartsMin.AutoSize = true;
            this.tableAmountDetail.SetColumnSpan(this.lblPartsMin, 2);
            this.lblPartsMin.ForeColor = Color.Red;
            this.lblPartsMin.Location = new Point(3, 42);
            this.lblPartsMin.Margin = new Padding(3, 0, 0, 3);
            this.lblPartsMin.Name = "lblPartsMin";
            this.lblPartsMin.Size = new Size(178, 26);
            this.lblPartsMin.TabIndex = 3;
            this.lblPartsMin.Text = "Please update parts amount to $- to proceed.";
            this.lblPartsMin.Visible = false;
            // 
            // lblLeaseNumber
            // 
            this.lblLeaseNumber.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.lblLeaseNumber.AutoSize = true;
            this.lblLeaseNumber.Location = new Point(3, 8);
            this.lblLeaseNumber.Name = "lblLeaseNumber";
            this.lblLeaseNumber.Size = new Size(79, 13);
            this.lblLeaseNumber.TabIndex = 0;
            this.lblLeaseNumber.Text = "Lease Number:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(113, 58);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(121, 20);
            this.txtAmount.TabIndex = 5;
            this.txtAmount.Validated += new EventHandler(this.txtAmount_Validated);
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new Point(3, 61);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(73, 13);
            this.lblAmount.TabIndex = 4;
            this.lblAmount.Text = "Total &Amount:";
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new Point(3, 210);
            this.lblDescription.Margin = new Padding(3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new Size(63, 13);
            this.lblDescription.TabIndex = 7;
            this.lblDescription.Text = "Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = DockStyle.Fill;
            this.txtDescription.Location = new Point(113, 210);
            this.txtDescription.MaxLength = 256;
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new Size(203, 37);
            this.txtDescription.TabIndex = 8;
            this.txtDescription.Validated += new EventHandler(this.txtDescription_Validated);
            // 
            // lblLeaseAmount
            // 
            this.lblLeaseAmount.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.lblLeaseAmount.AutoSize = true;
            this.lblLeaseAmount.Location = new Point(3, 35);
            this.lblLeaseAmount.Name = "lblLeaseAmount";
            this.lblLeaseAmount.Size = new Size(91, 13);
            this.lblLeaseAmount.TabIndex = 2;
            this.lblLeaseAmount.Text = "Approval Amount:";
            // 
            // txtLeaseAmount
            // 
            this.txtLeaseAmount.Anchor = ((AnchorStyles)(AnchorStyles.Left));
            this.txtLeaseAmount.BackColor = SystemColors.Control;
            this.txtLeaseAmount.BorderStyle = BorderStyle.None;
            this.txtLeaseAmount.Location = new Point(113, 35);
            this.txtLeaseAmount.MaxLength = 64;
            this.txtLeaseAmount.Name = "txtLeaseAmount";
            this.txtLeaseAmount.ReadOnly = true;
            this.txtLeaseAmount.Size = new Size(121, 13);
            this.txtLeaseAmount.TabIndex = 3;
            this.txtLeaseAmount.TabStop = false;
            this.txtLeaseAmount.Validated += new EventHandler(this.txtLeaseNumber_Validated);
            // 
            // lblAmountTaxWarning
            // 
            this.lblAmountTaxWarning.AutoSize = true;
            this.lblAmountTaxWarning.ForeColor = Color.Red;
            this.lblAmountTaxWarning.Location = new Point(3, 81);
            this.lblAmountTaxWarning.Margin = new Padding(3, 0, 3, 6);
            this.lblAmountTaxWarning.Name = "lblAmountTaxWarning";
            this.lblAmountTaxWarning.Size = new Size(101, 13);
            this.lblAmountTaxWarning.TabIndex = 7;
            this.lblAmountTaxWarning.Text = "Do NOT include tax";
            this.lblAmountTaxWarning.Visible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((AnchorStyles)((AnchorStyles.Bottom |
                    AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnUpdate);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new Point(169, 268);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(162, 28);
            this.panelButtons.TabIndex = 2;
            // 
            // btnUpdate
            // 
            this.btnUpdate.DialogResult = DialogResult.OK;
            this.btnUpdate.Location = new Point(3, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(84, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // UpdateRepairOrderDlg
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(343, 308);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tableRepairOrder);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateRepairOrderDlg";
            this.StartPosition =
                    FormStartPosition.CenterParent;
            this.Text = "Update Repair Order";
            this.Load += new EventHandler(this.UpdateRepairOrderDlg_Load);
            this.Shown += new EventHandler(this.UpdateRepairOrderDlg_Shown);
            ((ISupportInitialize)(this.errors)).EndInit();
            this.tableRepairOrder.ResumeLayout(false);
            this.tableRepairOrder.PerformLayout();
            this.flowLeaseNum.ResumeLayout(false);
            this.flowLeaseNum.PerformLayout();
            this.tableAmountDetail.ResumeLayout(false);
            this.tableAmountDetail.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Owns the ErrorProvider so that Dispose releases it.
        /// </summary>
        private IContainer components = null;
        private Label lblVersion;
        /// <summary>
        /// The single ErrorProvider shared by all validators. It is set never to blink.
        /// </summary>
        private ErrorProvider errors;
        private TableLayoutPanel tableRepairOrder;
        /// <summary>
        /// Auto-sizes to its visible rows, which is why ValidatePartsAmount suspends its layout
        /// while toggling lblPartsMin.
        /// </summary>
        private TableLayoutPanel tableAmountDetail;
        private Label lblPartsAmount;
        private Label lblTaxAmount;
        private TextBox txtPartsAmount;
        private TextBox txtTaxAmount;
        private Label lblPartsAmountHelp;
        private Label lblTaxAmountHelp;
        /// <summary>
        /// Read-only; it is filled from the status query rather than typed in.
        /// </summary>
        private TextBox txtLeaseNumber;
        private Label lblLeaseNumber;
        private TextBox txtAmount;
        private Label lblAmount;
        private Label lblDescription;
        private TextBox txtDescription;
        private Button btnLookup;
        private FlowLayoutPanel panelButtons;
        private Button btnUpdate;
        private Button btnCancel;
        /// <summary>
        /// Hidden until parts fall below the 70% minimum. Its text is set by ValidatePartsAmount.
        /// </summary>
        private Label lblPartsMin;
        private Label lblLeaseAmount;
        /// <summary>
        /// Its Validated event is wired to the lease-number handler, so validating it rechecks
        /// txtLeaseNumber.
        /// </summary>
        private TextBox txtLeaseAmount;
        /// <summary>
        /// Shown only in rent-tax states, in place of the tax entry.
        /// </summary>
        private Label lblAmountTaxWarning;
        private FlowLayoutPanel flowLeaseNum;

        #endregion
    }
}
