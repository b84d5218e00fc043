/*
 * Runs a checkout step that confirms a customer's mobile phone by sending a PIN and then checking
 * the PIN the customer types or enters on a terminal. Shown asks the service for the phone on
 * record. The Send PIN button first adds the typed phone if it differs from the last known number,
 * then asks for a PIN and either enables the PIN box or prompts the terminal. Submit validates
 * both fields, adds a changed phone, verifies the PIN and stores the accepted reply in Result.
 * Every request copies OrderId and TransactionId from the parent form, which must implement
 * ICheckoutPanelParentForm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels {

    internal class PhoneVerificationPanel : UserControl, ICheckoutPanel {

        /// <summary>
        /// Text that ClearStatus puts back into lblInstructions after each request.
        /// </summary>
        private const string instructions = "Enter PIN and click Next.";
        /// <summary>
        /// With min and max both 6, only a PIN of exactly six characters passes
        /// ValidateVerificationPinField. The same limits are sent to the terminal prompt.
        /// </summary>
        private const int QuasadexMobilePinMinLen = 6;
        private const int QuasadexMobilePinMaxLen = 6;

        /// <summary>
        /// Holds the number last loaded from status or accepted by the service. The phone box is
        /// compared against it to decide whether AddPhone must run before sending or verifying a
        /// PIN.
        /// </summary>
        private string _mobilePhone;

        private System.ComponentModel.IContainer components;
        private GroupBox grpPhoneVerification;
        private TableLayoutPanel tablePhoneVerification;
        private TextBox txtVerificationPin;
        private Label lblVerificationPin;
        private MaskedTextBox txtMobilePhone;
        private Button btnResendPin;
        private Label lblMobilePhone;
        private Label lblPinStatus;
        private Label lblInstructions;

        /// <summary>
        /// Uses an as-cast, so it is null when the host form lacks the interface, and every member
        /// that uses it would then throw.
        /// </summary>
        ICheckoutPanelParentForm ParentCheckoutForm {
            get { return ParentForm as ICheckoutPanelParentForm; }
        }

        /// <summary>
        /// Stays null until Submit gets an accepted verification reply, and Init resets it.
        /// </summary>
        public SecurePostResult Result { get; private set; }

        public PhoneVerificationPanel() {
            InitializeComponent();
        }

        /// <summary>
        /// The PIN box stays disabled until a PIN has been sent. Focus goes to the phone box when
        /// no number is known, otherwise to Send PIN.
        /// </summary>
        public void Init() {
            Result = null;
            txtVerificationPin.Clear();
            txtVerificationPin.Enabled = false;
            _mobilePhone = ParentCheckoutForm.ApplicationStatus.MobilePhone;
            txtMobilePhone.Text = _mobilePhone ?? string.Empty;
            if (string.IsNullOrEmpty(txtMobilePhone.Text)) {
                txtMobilePhone.Focus();
            } else {
                btnResendPin.Focus();
            }
        }

        public void Shown() {
            UpdateStatus("Querying mobile phone...");
            // The return value is ignored, so on failure the phone box keeps the value Init put
            // there.
            GetPhone();
            ClearStatus();
        }

        public void Close() { }

        #region Validation

        private void txtMobilePhone_Validated(object sender, EventArgs e) {
            ValidatePhoneField(txtMobilePhone, true);
        }

        private void txtVerificationPin_Validated(object sender, EventArgs e) {
            ValidateVerificationPinField(txtVerificationPin, true);
        }
        
        /// <summary>
        /// On success the control text is replaced by the formatted value. The error indicator is
        /// set from the returned message on every call, so it always reflects the latest check.
        /// </summary>
        private bool ValidatePhoneField(Control control, bool required) {
            string errorMsg;
            string formatedValue;

            bool isValid = FieldValidation.ValidatePhone(control.Text, required, out errorMsg, out formatedValue);
            if (isValid) {
                control.Text = formatedValue;
            }
            ParentCheckoutForm.FormErrors.SetError(control, errorMsg);

            return isValid;
        }

        /// <summary>
        /// A PIN must first parse as an int and then have the right text length. For example,
        /// "12345" parses but has length 5, so it fails as "Invalid PIN". Length is counted on the
        /// text, so "000123" passes.
        /// </summary>
        private bool ValidateVerificationPinField(Control control, bool required) {
            string errorMessage = null;
            int pin = 0;

            bool isValid = FieldValidation.ValidateInt(
                control.Text, required, out errorMessage, out pin);

            // Runs only after parsing succeeds, so a parse error message is not overwritten.
            if (isValid && (control.Text.Length < QuasadexMobilePinMinLen ||
                            control.Text.Length > QuasadexMobilePinMaxLen)) {
                errorMessage = "Invalid PIN";
                isValid = false;
            }

            ParentCheckoutForm.FormErrors.SetError(control, errorMessage);

            return isValid;
        }

        #endregion

        #region Actions

        /// <summary>
        /// Shows the wait cursor, disables Send PIN and shows the status label. The instructions
        /// label changes only when status2 is non-empty. DoEvents lets the form repaint before the
        /// blocking request that follows.
        /// </summary>
        private void UpdateStatus(string status, string status2 = null) {
            ParentForm.Cursor = Cursors.WaitCursor;
            btnResendPin.Enabled = false;
            lblPinStatus.Text = status;
            lblPinStatus.Visible = true;
            if (!string.IsNullOrEmpty(status2)) {
                lblInstructions.Text = status2;
            }
            Application.DoEvents();
        }

        private void ClearStatus() {
            ParentForm.Cursor = Cursors.Default;
            btnResendPin.Enabled = true;
            lblPinStatus.Visible = false;
            lblInstructions.Text = instructions;
        }

        /// <summary>
        /// Returns false both when the request fails, which is logged and shown to the user, and
        /// when the reply is not accepted, which is silent. On acceptance the number is written
        /// through the masked box and read back, so _mobilePhone holds the digits-only form later
        /// comparisons see.
        /// </summary>
        private bool GetPhone() {
            var checkOutData = new SecurePostQuasadex();
            checkOutData.OrderId = ParentCheckoutForm.OrderId;
            checkOutData.TransactionId = ParentCheckoutForm.TransactionId;

            ParentForm.Cursor = Cursors.WaitCursor;
            bool succeeded = checkOutData.GetMobilePhone();
            ParentForm.Cursor = Cursors.Default;
            if (!succeeded) {
                EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + checkOutData.LastError);
                MessageBox.Show(ParentForm, checkOutData.LastError, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                if (!checkOutData.Result.Accepted) {
                    succeeded = false;
                } else {
                    txtMobilePhone.Text = checkOutData.Result["MOBILEPHONE"];
                    _mobilePhone = txtMobilePhone.Text;
                }
            }

            return succeeded;
        }

        /// <summary>
        /// ClearStatus runs before any message box, so the button is re-enabled while the error is
        /// on screen. A rejected reply shows the service's reason or a fallback text. Acceptance
        /// updates _mobilePhone, so later sends and submits skip the add.
        /// </summary>
        private bool AddPhone() {
            UpdateStatus("Adding mobile phone...");

            var checkOutData = new SecurePostQuasadex();
            checkOutData.OrderId = ParentCheckoutForm.OrderId;
            checkOutData.TransactionId = ParentCheckoutForm.TransactionId;

            ParentForm.Cursor = Cursors.WaitCursor;
            bool succeeded = checkOutData.AddMobilePhone(txtMobilePhone.Text);
            ParentForm.Cursor = Cursors.Default;
            ClearStatus();
            if (!succeeded) {
                EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + checkOutData.LastError);
                MessageBox.Show(ParentForm, checkOutData.LastError, Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                if (!checkOutData.Result.Accepted) {
                    string msg = checkOutData.Result.MessageOrReason ??
                        "Unable to add mobile phone at this time.";
                    MessageBox.Show(ParentForm, msg, Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    succeeded = false;
                } else {
                    _mobilePhone = txtMobilePhone.Text;
                }
            }

            return succeeded;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Validates the phone, adds it if changed, asks the service to resend the PIN and then
        /// moves to PIN entry. Any failing step ends the handler after showing its own error.
        /// </summary>
        private void btnResendPin_Click(object sender, EventArgs e) {
            if (ValidatePhoneField(txtMobilePhone, true)) {
                // Only add the  mobile phone number 
                // if it has changed or is new
                bool succeeded = true;
                if (txtMobilePhone.Text != _mobilePhone) {
                    succeeded = AddPhone();
                }
                // A failed AddPhone has already shown its error, so no PIN is requested.
                if(succeeded) {
                    UpdateStatus("Sending PIN...");

                    var checkOutData = new SecurePostQuasadex();
                    checkOutData.OrderId = ParentCheckoutForm.OrderId;
                    checkOutData.TransactionId = ParentCheckoutForm.TransactionId;

                    ParentForm.Cursor = Cursors.WaitCursor;
                    succeeded = checkOutData.ResendPin();
                    ParentForm.Cursor = Cursors.Default;
                    ClearStatus();
                    if (!succeeded) {
                        EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + checkOutData.LastError);
                        MessageBox.Show(ParentForm, checkOutData.LastError, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else {
                        if (!checkOutData.Result.Accepted) {
                            string msg = checkOutData.Result.MessageOrReason ??
                                         "Unable to resend PIN at this time.";
                            MessageBox.Show(ParentForm, msg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                        } else {
                            // Clear out any previous PIN before prompt for a new PIN
                            txtVerificationPin.Clear();

                            // BeginInvoke defers the terminal prompt until this click handler has
                            // returned and the status has been cleared.
                            if (ParentCheckoutForm.TerminalPresent) {
                                BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
                            } else {
                                MessageBox.Show(ParentForm, "The PIN has been sent.", Text,
                                    MessageBoxButtons.OK, MessageBoxIcon.Information);
                                lblInstructions.Visible = true;
                                txtVerificationPin.Enabled = true;
                                txtVerificationPin.Focus();
                            }
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Takes a code from the terminal only when the prompt returns OK with no error and a
        /// non-empty value. The code is then validated like typed input. An invalid code offers
        /// Retry, which reposts this handler. A valid code hands control to the parent form's
        /// PerformSubmit.
        /// </summary>
        private void PromptTerminalForConfirmationCode(object sender, EventArgs e) {
            if (ParentCheckoutForm.TerminalPresent) {
                PinPadPrompts prompt = PinPadPrompts.VerificationCode;
                string error = null;
                string verification_code = String.Empty;

                // Restrict the terminal input to the PIN length the service validates.
                prompt.MinInputLength = QuasadexMobilePinMinLen;
                prompt.MaxInputLength = QuasadexMobilePinMaxLen;

                if (ParentCheckoutForm.CardReaderMgr.PromptNumInput(this, prompt.PromptId,
                                                                    prompt.MinInputLength,
                                                                    prompt.MaxInputLength,
                                                                    prompt.MaskInput, out verification_code,
                                                                    out error) == DialogResult.OK &&
                    string.IsNullOrEmpty(error) && !string.IsNullOrEmpty(verification_code)) {
                    txtVerificationPin.Text = verification_code;
                    if (!ValidateVerificationPinField(txtVerificationPin, true)) {
                        if (MessageBox.Show(this, "Invalid PIN!\r\nClick retry to prompt again.",
                            "Mobile Phone Verification",
                            MessageBoxButtons.RetryCancel,
                            MessageBoxIcon.Error) == DialogResult.Retry
                            ) {
                            BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
                        } else {
                            btnResendPin.Focus();
                        }
                    } else {
                        ParentCheckoutForm.PerformSubmit();
                    }
                } else {
                    // Cancel or empty input shows nothing and only returns focus to Send PIN.
                    if (!string.IsNullOrEmpty(error)) {
                        HardwareMessaging.ShowPromptErrorMessage(this, error);
                    }
                    btnResendPin.Focus();
                }
            }
        }

        #region ICheckoutPanel

        /// <summary>
        /// The &amp;= operator does not short-circuit, so both fields are validated and both show
        /// their error indicators even when the phone check fails. Focus goes to the PIN box
        /// whichever field failed.
        /// </summary>
        public bool ValidateForm() {
            bool isValid = true;

            isValid &= ValidatePhoneField(txtMobilePhone, true);
            isValid &= ValidateVerificationPinField(txtVerificationPin, true);
            if (!isValid) {
                txtVerificationPin.Focus();
                MessageBox.Show(ParentForm, "Please correct the indicated fields to continue.",
                    Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return isValid;
        }

        /// <summary>
        /// Returns true only when the service accepts the PIN, and only then is Result set. A false
        /// result can come from validation, a failed add, a request failure or a rejected PIN.
        /// </summary>
        public bool Submit() {
            bool succeeded = false;

            if (ValidateForm()) {
                // Only add the phone number if it has changed or
                // a new it has been added by the user
                bool succPhoneAdd = true;
                if (txtMobilePhone.Text != _mobilePhone) {
                    succPhoneAdd = AddPhone();
                }
                if(succPhoneAdd) {
                    // Passing null as the first argument leaves the status label blank, so the
                    // progress text appears in the instructions label.
                    UpdateStatus(null, "Validating PIN...");
                    var checkOutData = new SecurePostQuasadex();
                    checkOutData.OrderId = ParentCheckoutForm.OrderId;
                    checkOutData.TransactionId = ParentCheckoutForm.TransactionId;

                    ParentForm.Cursor = Cursors.WaitCursor;
                    succeeded = checkOutData.VerifyPin(txtVerificationPin.Text);
                    ParentForm.Cursor = Cursors.Default;
                    ClearStatus();
                    if (!succeeded) {
                        EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + checkOutData.LastError);
                        MessageBox.Show(ParentForm, checkOutData.LastError, Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    } else {
                        // A rejected PIN moves focus back to the PIN box so the customer can
                        // retype it and submit again.
                        if (!checkOutData.Result.Accepted) {
                            string msg = checkOutData.Result.MessageOrReason ??
                                         "Unable to verify PIN at this time.";
                            MessageBox.Show(ParentForm, msg, Text,
                                MessageBoxButtons.OK, MessageBoxIcon.Error);
                            succeeded = false;

                            txtVerificationPin.Focus();
                        } else {
                            Result = checkOutData.Result;
                        }
                    }
                }
            }

            return succeeded;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing) {
            // Only the designer container is disposed here; the child controls are released by the
            // base UserControl.
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a five-row, two-column table. The phone mask uses ExcludePromptAndLiterals, so
        /// Text returns digits only, and that is what validation and _mobilePhone comparisons see.
        /// The PIN box MaxLength of 6 matches the PIN length constants.
        /// </summary>
        private void InitializeComponent() {
            grpPhoneVerification = new GroupBox();
            tablePhoneVerification = new TableLayoutPanel();
            lblPinStatus = new Label();
            btnResendPin = new Button();
            lblInstructions = new Label();
            txtMobilePhone = new MaskedTextBox();
            lblMobilePhone = new Label();
            lblVerificationPin = new Label();
            txtVerificationPin = new TextBox();
            grpPhoneVerification.SuspendLayout();
            tablePhoneVerification.SuspendLayout();
            SuspendLayout();
            // 
            // grpPhoneVerification
            // 
            grpPhoneVerification.Controls.Add(tablePhoneVerification);
            grpPhoneVerification.Dock = DockStyle.Top;
            grpPhoneVerification.Location = new Point(0, 0);
            grpPhoneVerification.Name = "grpPhoneVerification";
            grpPhoneVerification.Size = new Size(280, 140);
            grpPhoneVerification.TabIndex = 0;
            grpPhoneVerification.TabStop = false;
            grpPhoneVerification.Text = "Mobile Phone Verification";
            // 
            // tablePhoneVerification
            // 
            tablePhoneVerification.ColumnCount = 2;
            tablePhoneVerification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            tablePhoneVerification.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tablePhoneVerification.Controls.Add(lblPinStatus, 1, 2);
            tablePhoneVerification.Controls.Add(btnResendPin, 1, 1);
            tablePhoneVerification.Controls.Add(lblInstructions, 1, 4);
            tablePhoneVerification.Controls.Add(txtMobilePhone, 1, 0);
            tablePhoneVerification.Controls.Add(lblMobilePhone, 0, 0);
            tablePhoneVerification.Controls.Add(lblVerificationPin, 0, 3);
            tablePhoneVerification.Controls.Add(txtVerificationPin, 1, 3);
            tablePhoneVerification.Dock = DockStyle.Fill;
            tablePhoneVerification.Location = new Point(3, 16);
            tablePhoneVerification.Name = "tablePhoneVerification";
            tablePhoneVerification.RowCount = 5;
            tablePhoneVerification.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tablePhoneVerification.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tablePhoneVerification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tablePhoneVerification.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tablePhoneVerification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tablePhoneVerification.Size = new Size(274, 121);
            tablePhoneVerification.TabIndex = 0;
            // 
            // lblPinStatus
            // 
            lblPinStatus.AutoSize = true;
            lblPinStatus.ForeColor = SystemColors.GrayText;
            lblPinStatus.Location = new Point(93, 55);
            lblPinStatus.Name = "lblPinStatus";
            lblPinStatus.Size = new Size(76, 13);
            lblPinStatus.TabIndex = 5;
            lblPinStatus.Text = "Sending PIN...";
            lblPinStatus.Visible = false;
            // 
            // btnResendPin
            // 
            btnResendPin.Location = new Point(93, 29);
            btnResendPin.Name = "btnResendPin";
            btnResendPin.Size = new Size(75, 23);
            btnResendPin.TabIndex = 2;
            btnResendPin.Text = "Send PIN";
            btnResendPin.UseVisualStyleBackColor = true;
            btnResendPin.Click += new EventHandler(btnResendPin_Click);
            // 
            // lblInstructions
            // 
            lblInstructions.Anchor = AnchorStyles.Left;
            lblInstructions.AutoSize = true;
            lblInstructions.ForeColor = SystemColors.GrayText;
            lblInstructions.Location = new Point(93, 104);
            lblInstructions.Name = "lblInstructions";
            lblInstructions.Size = new Size(124, 13);
            lblInstructions.TabIndex = 5;
            lblInstructions.Text = "Enter PIN and click Next";
            lblInstructions.Visible = false;
            // 
            // txtMobilePhone
            // 
            txtMobilePhone.Location = new Point(93, 3);
            txtMobilePhone.Mask = "000-000-0000";
            txtMobilePhone.Name = "txtMobilePhone";
            txtMobilePhone.Size = new Size(76, 20);
            txtMobilePhone.TabIndex = 1;
            txtMobilePhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            txtMobilePhone.Validated += new EventHandler(txtMobilePhone_Validated);
            // 
            // lblMobilePhone
            // 
            lblMobilePhone.Anchor = AnchorStyles.Left;
            lblMobilePhone.AutoSize = true;
            lblMobilePhone.Location = new Point(3, 6);
            lblMobilePhone.Name = "lblMobilePhone";
            lblMobilePhone.Size = new Size(75, 13);
            lblMobilePhone.TabIndex = 0;
            lblMobilePhone.Text = "Mobile Phone:";
            // 
            // lblVerificationPin
            // 
            lblVerificationPin.Anchor = AnchorStyles.Left;
            lblVerificationPin.AutoSize = true;
            lblVerificationPin.Location = new Point(3, 81);
            lblVerificationPin.Name = "lblVerificationPin";
            lblVerificationPin.Size = new Size(83, 13);
            lblVerificationPin.TabIndex = 3;
            lblVerificationPin.Text = "Verification PIN:";
            // 
            // txtVerificationPin
            // 
            txtVerificationPin.Enabled = false;
            txtVerificationPin.Location = new Point(93, 78);
            txtVerificationPin.MaxLength = 6;
            txtVerificationPin.Name = "txtVerificationPin";
            txtVerificationPin.Size = new Size(75, 20);
            txtVerificationPin.TabIndex = 4;
            txtVerificationPin.TextAlign = HorizontalAlignment.Right;
            txtVerificationPin.Validated += new EventHandler(txtVerificationPin_Validated);
            // 
            // PhoneVerificationPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(grpPhoneVerification);
            Name = "PhoneVerificationPanel";
            Size = new Size(280, 212);
            grpPhoneVerification.ResumeLayout(false);
            tablePhoneVerification.ResumeLayout(false);
            tablePhoneVerification.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
