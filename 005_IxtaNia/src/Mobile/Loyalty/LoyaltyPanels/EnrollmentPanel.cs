/*
 * A fixed-size WinForms panel that collects a new loyalty member's name, mobile phone, email,
 * customer type and ID check, partly typed by staff and partly read from a card-reader prompt. The
 * host calls SetPanelShown when the panel opens, which fills empty fields from QuataTra.Parameters
 * in the integrated workflow and reloads the customer types. Entering the phone or email box
 * starts a device prompt; a match found by Controller.CheckForExistingMemberDuringEnrollment
 * clears FormShown, which stops further prompting. ValidatePanel only checks the fields, while
 * ApplyPanelValues checks them and copies them into the LoyaltyController. The shared flags decide
 * which checks run and whether error icons are drawn.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty.LoyaltyPanels {
    internal class EnrollmentPanel : UserControl, ILoyaltyPanel {

        public event EventHandler GoBack;
        /// <summary>
        /// The four properties read and write the text boxes directly, so values set from outside
        /// go through the same controls that validation reads.
        /// </summary>
        public string Email { get => textEmail.Text; set => textEmail.Text = value; }
        public string FirstName { get => textFirstName.Text; set => textFirstName.Text = value; }
        public string LastName { get => textLastName.Text; set => textLastName.Text = value; }
        public string MobilePhone {
            get => textMobilePhone.Text;
            // Any assignment, even an empty one, takes the phone box out of the tab order.
            set {
                textMobilePhone.Text = value;
                textMobilePhone.TabStop = false;
            }
        }

        /// <summary>
        /// Gates ValidateCustomerType; it is set by InitializeCustomerTypes, set by a user
        /// selection made while FormShown is true, and set again after each validation pass.
        /// </summary>
        private bool CustomerTypeSelectionValid;
        /// <summary>
        /// True between SetPanelShown(true) and SetPanelShown(false), or until a prompt finds an
        /// existing member; the Enter handlers and the combo handler act only while it is set.
        /// </summary>
        private bool FormShown;
        /// <summary>
        /// Set when the phone prompt is cancelled and the user goes back; while true,
        /// ValidatePanelData skips every field check and returns true.
        /// </summary>
        private bool MobilePhoneBack;
        /// <summary>
        /// When false, SetError leaves the error provider untouched, so validation still returns a
        /// result but draws no icons.
        /// </summary>
        private bool SetErrors;

        private readonly CardReaderMgr CardReaderMgr;
        private readonly LoyaltyController Controller;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableMain;
        private System.Windows.Forms.FlowLayoutPanel flowFirstName;
        private System.Windows.Forms.Label labelFirstName;
        private System.Windows.Forms.TextBox textFirstName;
        private System.Windows.Forms.TableLayoutPanel tableEnrollmentInformation;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Label labelContact;
        private System.Windows.Forms.FlowLayoutPanel flowEmail;
        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textEmail;
        private System.Windows.Forms.FlowLayoutPanel flowMobilePhone;
        private System.Windows.Forms.Label labelMobilePhone;
        private System.Windows.Forms.Label labelAdditionalSettings;
        private System.Windows.Forms.FlowLayoutPanel flowLastName;
        private System.Windows.Forms.Label labelLastName;
        private System.Windows.Forms.TextBox textLastName;
        private System.Windows.Forms.MaskedTextBox textMobilePhone;
        private System.Windows.Forms.FlowLayoutPanel flowCustomerType;
        private System.Windows.Forms.Label labelCustomerType;
        private System.Windows.Forms.ComboBox comboCustomerTypes;
        private System.Windows.Forms.FlowLayoutPanel flowIdReq;
        private System.Windows.Forms.CheckBox checkBoxIDReq;
        private System.Windows.Forms.FlowLayoutPanel flowTitle;
        private System.Windows.Forms.Label labelTitle;

        public EnrollmentPanel(CardReaderMgr cardReaderMgr, LoyaltyController controller) {
            CardReaderMgr = cardReaderMgr;
            Controller = controller;

            // The handlers disable and re-enable the text boxes, which only exist after
            // InitializeComponent below, so these events must not fire before the constructor has
            // returned.
            Controller.EnrollmentVerifyAndTermsStart += Controller_EnrollmentVerifyAndTermsStart;
            Controller.EnrollmentVerifyAndTermsEnd += Controller_EnrollmentVerifyAndTermsEnd;

            InitializeComponent();
        }

        private void Controller_EnrollmentVerifyAndTermsEnd(object sender, EventArgs e) {
            ToggleFields(true);
        }

        private void Controller_EnrollmentVerifyAndTermsStart(object sender, EventArgs e) {
            ToggleFields(false);
        }

        #region public methods
        /// <summary>
        /// Forces error icons on for this one pass, then restores the caller's SetErrors setting.
        /// On success the values are also written to the controller.
        /// </summary>
        public bool ApplyPanelValues() {
            bool setErrors = SetErrors;
            SetErrors = true;
            bool validated = ValidatePanelData(true);
            SetErrors = setErrors;
            return validated;
        }

        /// <summary>
        /// Focuses the first empty field in the order phone, first name, last name, email. It
        /// returns false, without moving focus, only when all four hold text.
        /// </summary>
        public bool AssignFocus() {
            if (string.IsNullOrEmpty(MobilePhone)) {
                textMobilePhone.Focus();
            } else if (string.IsNullOrEmpty(FirstName)) {
                textFirstName.Focus();
            } else if (string.IsNullOrEmpty(LastName)) {
                textLastName.Focus();
            } else if (string.IsNullOrEmpty(Email)) {
                textEmail.Focus();
            } else {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Unlike ApplyPanelValues, this keeps the given SetErrors value for later Validating
        /// events, and it clears old icons before checking.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags) {
            SetErrors = setErrorFlags;
            errors.Clear();
            return ValidatePanelData(false);
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so every field check runs and sets its own icon. The
        /// phone-or-email rule is checked only when those checks pass. For example, with both names
        /// filled and phone and email empty, each field check passes, but phoneOrEmailValidated is
        /// false, so both boxes get the shared message and the method returns false.
        /// </summary>
        public bool ValidatePanelData(bool setValue) {
            bool validated = true;
            bool phoneOrEmailValidated = true;

            if (!MobilePhoneBack) {
                validated &= ValidateRequiredField(textFirstName);
                validated &= ValidateRequiredField(textLastName);
                validated &= ValidatePhone(textMobilePhone);
                validated &= ValidateEmail(textEmail);
                validated &= ValidateCustomerType();
            }

            if (validated && !MobilePhoneBack) {
                // The phone box uses ExcludePromptAndLiterals, so its Text holds only typed digits
                // and reads as empty when none were entered.
                phoneOrEmailValidated = !string.IsNullOrEmpty(textMobilePhone.Text) || !string.IsNullOrEmpty(textEmail.Text);

                if (!phoneOrEmailValidated) {
                    string errorMsg = "Either Mobile Phone or Email is required to enroll.";
                    SetError(textMobilePhone, errorMsg);
                    SetError(textEmail, errorMsg);
                }
            }

            validated &= phoneOrEmailValidated;

            if (validated && setValue) {
                // The controller receives one combined name: "Ann" and "Lee" become "Ann Lee".
                Controller.AccountName = FirstName + " " + LastName;
                Controller.MobilePhone = MobilePhone;
                Controller.Email = Email;

                if (comboCustomerTypes.Visible) {
                    // The combo is bound without a ValueMember, so SelectedValue is the bound
                    // CustomerType object itself.
                    object item = comboCustomerTypes.SelectedValue;
                    if (item is CustomerType customerType) {
                        Controller.CustomerType = customerType.ID;
                    }
                }

                if (checkBoxIDReq.Visible) {
                    Controller.IDChecked = checkBoxIDReq.Checked;
                }
            }

            return validated;
        }

        public override string ToString() {
            // The panel identifies itself by the controller's ENROLLMENT state name.
            return LoyaltyController.ControllerState.ENROLLMENT.ToString();
        }

        public void SetPanelShown(bool shown, out string error) {
            error = null;

            if (shown) {
                MobilePhoneBack = false;
                // Only empty fields are filled, so text already in the boxes when the panel is
                // shown again is kept.
                if (Controller.IntegratedWorkflow) {
                    if (string.IsNullOrEmpty(FirstName)) {
                        FirstName = QuataTra.Parameters.FirstName;
                    }

                    if (string.IsNullOrEmpty(LastName)) {
                        LastName = QuataTra.Parameters.LastName;
                    }

                    if (string.IsNullOrEmpty(MobilePhone)) {
                        MobilePhone = QuataTra.Parameters.MobilePhone;
                    }

                    if (string.IsNullOrEmpty(Email)) {
                        Email = QuataTra.Parameters.Email;
                    }
                }
                // FormShown is still false here when the panel was hidden before, so the
                // SelectedIndexChanged events raised by rebinding do not mark the selection as
                // valid.
                InitializeCustomerTypes();
            }

            FormShown = shown;
        }
        #endregion public methods

        #region validation
        private bool ValidateCustomerType() {
            // A selection that is not yet valid fails without an icon. The flag is then set, so
            // the next validation passes this check. For example, an unmatched integrated-workflow
            // type fails the first pass and passes the second unless an unchecked ID box is
            // visible.
            bool validated = CustomerTypeSelectionValid;

            if (validated && checkBoxIDReq.Visible) {
                validated = checkBoxIDReq.Checked;
                SetError(checkBoxIDReq, validated ? null : "An ID Check is required for the selected customer type.");
            }

            if (!CustomerTypeSelectionValid) {
                CustomerTypeSelectionValid = true;
            }

            return validated;
        }

        private bool ValidateEmail(Control control) {
            bool validated = FieldValidation.ValidateEmail(control.Text, false, out string errorMsg);
            SetError(control, validated ? null : errorMsg);
            return validated;
        }

        private bool ValidatePhone(Control control) {
            bool validated = FieldValidation.ValidatePhone(control.Text, false, out string errorMsg);
            SetError(control, validated ? null : errorMsg);
            return validated;
        }

        private bool ValidateRequiredField(Control control) {
            bool validated = Validation.ValidateRequiredValue(control.Text);
            SetError(control, validated ? null : "This field is required.");
            return validated;
        }
        #endregion validation

        #region events
        private void comboCustomerTypes_SelectedIndexChanged(object sender, EventArgs e) {
            // Shows and enables the ID check only for types that require it. A selection counts as
            // a user choice only while FormShown is true.
            if (sender is ComboBox customerTypes) {
                object item = customerTypes.SelectedValue;
                if (item is CustomerType selectedCustomerType) {
                    checkBoxIDReq.Visible = selectedCustomerType.IDRequired;
                    checkBoxIDReq.Enabled = checkBoxIDReq.Visible;

                    if (FormShown) {
                        CustomerTypeSelectionValid = true;
                    }
                }
            }
        }

        private void tableEnrollmentInformation_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            // Rows 0, 1, 4 and 5 hold the name and additional-settings sections, and rows 2 and 3
            // hold the contact section, so the two shades band the form by section.
            if ((e.Row == 0) || (e.Row == 1) || (e.Row == 4) || (e.Row == 5)) {
                using (var RowBrushLight = new System.Drawing.SolidBrush(LoyaltyUtil.FMTableRowLight)) {
                    e.Graphics.FillRectangle(RowBrushLight, e.CellBounds);
                }
            } else if ((e.Row == 2) || (e.Row == 3)) {
                using (var RowBrushMedium = new System.Drawing.SolidBrush(LoyaltyUtil.FMTableRowMedium)) {
                    e.Graphics.FillRectangle(RowBrushMedium, e.CellBounds);
                }
            }
        }

        private void textEmail_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ValidateEmail(textEmail);
            // Leaving the email box also refreshes the phone box's icon.
            ValidatePhone(textMobilePhone);
        }

        private void textFirstName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ValidateRequiredField(textFirstName);
        }

        private void textLastName_Validating(object sender, System.ComponentModel.CancelEventArgs e) {
            ValidateRequiredField(textLastName);
        }

        /// <summary>
        /// This handler is async void, so it runs unawaited. Any prompt happens only while
        /// FormShown is true and, when a value is already present, only after the user confirms.
        /// The device result is handled in three ways: OK with text fills the box or switches to an
        /// email prompt, Cancel returns to the previous step, and a display message is shown as a
        /// device error.
        /// </summary>
        private async void textMobilePhone_Enter(object sender, EventArgs e) {
            if (sender is TextBoxBase textBox && FormShown) {
                if (string.IsNullOrEmpty(textBox.Text) || (!string.IsNullOrEmpty(textBox.Text)
                    && (MessageBox.Show("Data has already been gathered. Would you like to prompt again?",
                    Text ?? string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))) {
                    textBox.Clear();
                    MobilePhoneBack = false;
                    SetError(textMobilePhone, null);
                    SetError(textEmail, null);

                    DialogResult dialogResult = CardReaderMgr.PromptLoyaltyInput(PinPadPrompts.MobilePhone, out string mobileResponse, out string mobileResponseDisplayMsg);

                    if (dialogResult == DialogResult.OK && string.IsNullOrEmpty(mobileResponseDisplayMsg) && !string.IsNullOrEmpty(mobileResponse)) {
                        // An "E" response switches to the email prompt, but only while the email
                        // box is still empty. Any other text is taken as the phone number.
                        if (mobileResponse == "E" && string.IsNullOrEmpty(textEmail.Text)) { //if user did not enter a mobile phone. Instead of prompting again they are prompted for email
                            PromptForEmailAsync();
                            textBox.TabStop = false;//Prevent back-tabbing to first name.
                        } else {
                            textBox.Text = mobileResponse;
                            textBox.TabStop = false; //Prevent back-tabbing to first name.

                            // The code after this await runs when the lookup finishes. A found
                            // member clears FormShown and ends the handler before focus moves.
                            bool exists = await Controller.CheckForExistingMemberDuringEnrollment(MobilePhone, Email) == Tristate.True;
                            if (exists) {
                                FormShown = false;
                                return;
                            }

                            AssignFocus();

                            if (Extensions.Extensions.FindFocusedControl(this) == textMobilePhone) {
                                SelectNextControl();
                            }
                        }
                    } else if (dialogResult == DialogResult.Cancel) {
                        // Going back clears the names and email, but the phone box was already
                        // cleared above. MobilePhoneBack makes later validation pass with no field
                        // checks. GoBack is raised with null event args.
                        textFirstName.Clear();
                        textLastName.Clear();
                        textEmail.Clear();
                        MobilePhoneBack = true;
                        textFirstName.Focus();
                        GoBack?.Invoke(this, null);
                    } else if (!string.IsNullOrEmpty(mobileResponseDisplayMsg)) {
                        HardwareMessaging.ShowPromptErrorMessage(this, mobileResponseDisplayMsg); //Error from device
                    }

                    // After a cancel, the device status is left as the back step set it.
                    if (!MobilePhoneBack) {
                        CardReaderMgr.ShowStatus(new[] { LoyaltyUtil.DefaultStatusMessage });
                    }
                } else if (!string.IsNullOrEmpty(textBox.Text) && !AssignFocus()) {
                    SelectNextControl();
                }

                if (Controller.SupportsEmailPrompt) {
                    SelectNextControl();
                }
            }
        }

        private void textEmail_Enter(object sender, EventArgs e) {
            // Does nothing unless the device supports an email prompt. In every accepted case
            // focus then moves on, so the email box is not left for typing here.
            if (sender is TextBoxBase textBox && FormShown && Controller.SupportsEmailPrompt) {
                if (string.IsNullOrEmpty(textBox.Text) || (!string.IsNullOrEmpty(textBox.Text)
                    && (MessageBox.Show("Data has already been gathered. Would you like to prompt again?",
                    Text ?? string.Empty,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))) {
                    textEmail.Clear();
                    PromptForEmailAsync();
                }
                SelectNextControl();
            }
        }

        /// <summary>
        /// Runs synchronously up to its first await, so the device prompt and the filling of the
        /// email box finish before the caller continues. Only the member lookup completes later.
        /// </summary>
        private async void PromptForEmailAsync() {
            if (Controller.SupportsEmailPrompt) {
                SetError(textMobilePhone, null);
                SetError(textEmail, null);
                string emailResponse = CardReaderMgr.PromptForEmail(out string emailResponseDisplayMsg);

                if (string.IsNullOrEmpty(emailResponseDisplayMsg) && !string.IsNullOrEmpty(emailResponse)) {
                    textEmail.Text = emailResponse;
                    bool validated = ValidateEmail(textEmail);

                    if (validated) {
                        // validated is reused: from here it means an existing member was found,
                        // which ends prompting by clearing FormShown.
                        validated = await Controller.CheckForExistingMemberDuringEnrollment(MobilePhone, Email) == Tristate.True;
                    }

                    if (validated) {
                        FormShown = false;
                    }
                } else if (!string.IsNullOrEmpty(emailResponseDisplayMsg) && emailResponseDisplayMsg != "Cancelled") {
                    HardwareMessaging.ShowPromptErrorMessage(this, emailResponseDisplayMsg); //Error from device
                }
            } else {
                textEmail.Focus();
            }

            CardReaderMgr.ShowStatus(new[] { LoyaltyUtil.DefaultStatusMessage });
        }
        #endregion events

        private void HideAdditionalSettings() {
            labelAdditionalSettings.Hide();
            flowCustomerType.Hide();
            flowIdReq.Hide();
        }

        /// <summary>
        /// Four cases: no types logs a warning, hides the section and counts as valid. One type
        /// counts as valid only if it needs no ID check, and only then is the section hidden.
        /// Several types in the integrated workflow select the type whose ID matches the parameter,
        /// and an unknown ID leaves the selection invalid. Several types outside that workflow
        /// leave the flag as it was. Setting SelectedIndex raises SelectedIndexChanged, which
        /// updates the ID checkbox.
        /// </summary>
        private void InitializeCustomerTypes() {
            comboCustomerTypes.DataSource = DalvoNo.Settings.CustomerTypes;
            comboCustomerTypes.DisplayMember = nameof(CustomerType.DisplayName);

            if (DalvoNo.Settings.CustomerTypes != null && DalvoNo.Settings.CustomerTypes.Count > 0) {
                comboCustomerTypes.SelectedIndex = 0;

                if (DalvoNo.Settings.CustomerTypes.Count == 1) {
                    CustomerType customerType = DalvoNo.Settings.CustomerTypes.First();
                    CustomerTypeSelectionValid = !customerType.IDRequired;
                    if (CustomerTypeSelectionValid) {
                        HideAdditionalSettings();
                    }
                } else if (Controller.IntegratedWorkflow && !string.IsNullOrEmpty(QuataTra.Parameters.CustomerType)) {
                    int pos = DalvoNo.Settings.CustomerTypes.FindIndex(x => x.ID == QuataTra.Parameters.CustomerType);
                    if (pos >= 0) {
                        comboCustomerTypes.SelectedIndex = pos;
                        CustomerTypeSelectionValid = true;
                        return;
                    }

                    CustomerTypeSelectionValid = false;
                }
            } else {
                Logger.Warning($"Loyalty Enrollment found no CustomerTypes available.");
                HideAdditionalSettings();
                CustomerTypeSelectionValid = true;
            }
        }

        private void SelectNextControl() {
            // Always searches forward from textEmail, whatever holds focus, among tab stops inside
            // the panel's outer table, wrapping at the end. The combo and the checkbox have
            // TabStop off and are skipped.
            tableEnrollmentInformation.Parent.Parent.SelectNextControl(textEmail, true, true, true, true);
            if (ActiveControl is TextBox activeTextBox) {
                // Puts the caret at the end of the newly focused text, so existing text is not
                // selected and replaced.
                activeTextBox.Select(activeTextBox.Text.Length, 0);
            }
        }

        private void SetError(Control control, string errorMsg) {
            if (SetErrors) {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// The text boxes are disabled while the controller runs verification and terms.
        /// Re-enabling returns focus to the first name.
        /// </summary>
        private void ToggleFields(bool enable) {
            textEmail.Enabled = enable;
            textMobilePhone.Enabled = enable;
            textFirstName.Enabled = enable;
            textLastName.Enabled = enable;
            if (enable) {
                textFirstName.Focus();
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Builds the fixed 390x390 layout: a title band above a six-row, three-column table, with
        /// some cells spanning two columns. It also wires the Validating, Enter, CellPaint and
        /// SelectedIndexChanged handlers used above, and the phone mask whose text format drops
        /// literals and prompt characters.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.flowTitle = new System.Windows.Forms.FlowLayoutPanel();
            this.labelTitle = new System.Windows.Forms.Label();
            this.tableEnrollmentInformation = new System.Windows.Forms.TableLayoutPanel();
            this.labelName = new System.Windows.Forms.Label();
            this.flowFirstName = new System.Windows.Forms.FlowLayoutPanel();
            this.labelFirstName = new System.Windows.Forms.Label();
            this.textFirstName = new System.Windows.Forms.TextBox();
            this.flowLastName = new System.Windows.Forms.FlowLayoutPanel();
            this.labelLastName = new System.Windows.Forms.Label();
            this.textLastName = new System.Windows.Forms.TextBox();
            this.labelContact = new System.Windows.Forms.Label();
            this.flowMobilePhone = new System.Windows.Forms.FlowLayoutPanel();
            this.labelMobilePhone = new System.Windows.Forms.Label();
            this.textMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.flowEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.labelEmail = new System.Windows.Forms.Label();
            this.textEmail = new System.Windows.Forms.TextBox();
            this.labelAdditionalSettings = new System.Windows.Forms.Label();
            this.flowCustomerType = new System.Windows.Forms.FlowLayoutPanel();
            this.labelCustomerType = new System.Windows.Forms.Label();
            this.comboCustomerTypes = new System.Windows.Forms.ComboBox();
            this.flowIdReq = new System.Windows.Forms.FlowLayoutPanel();
            this.checkBoxIDReq = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableMain.SuspendLayout();
            this.flowTitle.SuspendLayout();
            this.tableEnrollmentInformation.SuspendLayout();
            this.flowFirstName.SuspendLayout();
            this.flowLastName.SuspendLayout();
            this.flowMobilePhone.SuspendLayout();
            this.flowEmail.SuspendLayout();
            this.flowCustomerType.SuspendLayout();
            this.flowIdReq.SuspendLayout();
            this.SuspendLayout();
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(390, 390);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tableMain
            // 
            this.tableMain.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.Controls.Add(this.flowTitle, 0, 0);
            this.tableMain.Controls.Add(this.tableEnrollmentInformation, 0, 1);
            this.tableMain.Location = new System.Drawing.Point(0, 0);
            this.tableMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 2;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.Size = new System.Drawing.Size(390, 267);
            this.tableMain.TabIndex = 0;
            // 
            // flowTitle
            // 
            this.flowTitle.AutoSize = true;
            this.flowTitle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowTitle.BackColor = System.Drawing.Color.FromArgb(33, 63, 153);
            this.flowTitle.Controls.Add(this.labelTitle);
            this.flowTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowTitle.Location = new System.Drawing.Point(0, 0);
            this.flowTitle.Margin = new System.Windows.Forms.Padding(0);
            this.flowTitle.Name = "flowTitle";
            this.flowTitle.Size = new System.Drawing.Size(390, 47);
            this.flowTitle.TabIndex = 2;
            // 
            // labelTitle
            // 
            this.labelTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTitle.AutoSize = true;
            this.labelTitle.BackColor = System.Drawing.Color.Transparent;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelTitle.ForeColor = System.Drawing.Color.White;
            this.labelTitle.Location = new System.Drawing.Point(3, 3);
            this.labelTitle.Margin = new System.Windows.Forms.Padding(3);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Padding = new System.Windows.Forms.Padding(6, 12, 0, 12);
            this.labelTitle.Size = new System.Drawing.Size(167, 41);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "New Member Enrollment";
            // 
            // tableEnrollmentInformation
            // 
            this.tableEnrollmentInformation.AutoSize = true;
            this.tableEnrollmentInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableEnrollmentInformation.ColumnCount = 3;
            this.tableEnrollmentInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableEnrollmentInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableEnrollmentInformation.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableEnrollmentInformation.Controls.Add(this.labelName, 0, 0);
            this.tableEnrollmentInformation.Controls.Add(this.flowFirstName, 0, 1);
            this.tableEnrollmentInformation.Controls.Add(this.flowLastName, 2, 1);
            this.tableEnrollmentInformation.Controls.Add(this.labelContact, 0, 2);
            this.tableEnrollmentInformation.Controls.Add(this.flowMobilePhone, 0, 3);
            this.tableEnrollmentInformation.Controls.Add(this.flowEmail, 1, 3);
            this.tableEnrollmentInformation.Controls.Add(this.labelAdditionalSettings, 0, 4);
            this.tableEnrollmentInformation.Controls.Add(this.flowCustomerType, 0, 5);
            this.tableEnrollmentInformation.Controls.Add(this.flowIdReq, 2, 5);
            this.tableEnrollmentInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableEnrollmentInformation.Location = new System.Drawing.Point(0, 47);
            this.tableEnrollmentInformation.Margin = new System.Windows.Forms.Padding(0);
            this.tableEnrollmentInformation.Name = "tableEnrollmentInformation";
            this.tableEnrollmentInformation.RowCount = 6;
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableEnrollmentInformation.Size = new System.Drawing.Size(390, 220);
            this.tableEnrollmentInformation.TabIndex = 1;
            this.tableEnrollmentInformation.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableEnrollmentInformation_CellPaint);
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.AutoSize = true;
            this.labelName.BackColor = System.Drawing.Color.Transparent;
            this.labelName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelName.Location = new System.Drawing.Point(3, 3);
            this.labelName.Margin = new System.Windows.Forms.Padding(3);
            this.labelName.Name = "labelName";
            this.labelName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelName.Size = new System.Drawing.Size(39, 19);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Name";
            // 
            // flowFirstName
            // 
            this.flowFirstName.AutoSize = true;
            this.flowFirstName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowFirstName.BackColor = System.Drawing.Color.Transparent;
            this.tableEnrollmentInformation.SetColumnSpan(this.flowFirstName, 2);
            this.flowFirstName.Controls.Add(this.labelFirstName);
            this.flowFirstName.Controls.Add(this.textFirstName);
            this.flowFirstName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFirstName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowFirstName.Location = new System.Drawing.Point(0, 25);
            this.flowFirstName.Margin = new System.Windows.Forms.Padding(0);
            this.flowFirstName.Name = "flowFirstName";
            this.flowFirstName.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.flowFirstName.Size = new System.Drawing.Size(202, 48);
            this.flowFirstName.TabIndex = 1;
            // 
            // labelFirstName
            // 
            this.labelFirstName.AutoSize = true;
            this.labelFirstName.BackColor = System.Drawing.Color.Transparent;
            this.labelFirstName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelFirstName.Location = new System.Drawing.Point(12, 6);
            this.labelFirstName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelFirstName.Name = "labelFirstName";
            this.labelFirstName.Size = new System.Drawing.Size(61, 13);
            this.labelFirstName.TabIndex = 0;
            this.labelFirstName.Text = "First Name*";
            // 
            // textFirstName
            // 
            this.textFirstName.Location = new System.Drawing.Point(12, 22);
            this.textFirstName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textFirstName.Name = "textFirstName";
            this.textFirstName.Size = new System.Drawing.Size(170, 20);
            this.textFirstName.TabIndex = 1;
            this.textFirstName.Validating += new System.ComponentModel.CancelEventHandler(this.textFirstName_Validating);
            // 
            // flowLastName
            // 
            this.flowLastName.AutoSize = true;
            this.flowLastName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLastName.BackColor = System.Drawing.Color.Transparent;
            this.flowLastName.Controls.Add(this.labelLastName);
            this.flowLastName.Controls.Add(this.textLastName);
            this.flowLastName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLastName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLastName.Location = new System.Drawing.Point(202, 25);
            this.flowLastName.Margin = new System.Windows.Forms.Padding(0);
            this.flowLastName.Name = "flowLastName";
            this.flowLastName.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowLastName.Size = new System.Drawing.Size(188, 48);
            this.flowLastName.TabIndex = 2;
            // 
            // labelLastName
            // 
            this.labelLastName.AutoSize = true;
            this.labelLastName.BackColor = System.Drawing.Color.Transparent;
            this.labelLastName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelLastName.Location = new System.Drawing.Point(3, 6);
            this.labelLastName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelLastName.Name = "labelLastName";
            this.labelLastName.Size = new System.Drawing.Size(62, 13);
            this.labelLastName.TabIndex = 0;
            this.labelLastName.Text = "Last Name*";
            // 
            // textLastName
            // 
            this.textLastName.Location = new System.Drawing.Point(3, 22);
            this.textLastName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textLastName.Name = "textLastName";
            this.textLastName.Size = new System.Drawing.Size(170, 20);
            this.textLastName.TabIndex = 1;
            this.textLastName.Validating += new System.ComponentModel.CancelEventHandler(this.textLastName_Validating);
            // 
            // labelContact
            // 
            this.labelContact.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelContact.AutoSize = true;
            this.labelContact.BackColor = System.Drawing.Color.Transparent;
            this.labelContact.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelContact.Location = new System.Drawing.Point(3, 76);
            this.labelContact.Margin = new System.Windows.Forms.Padding(3);
            this.labelContact.Name = "labelContact";
            this.labelContact.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelContact.Size = new System.Drawing.Size(51, 19);
            this.labelContact.TabIndex = 3;
            this.labelContact.Text = "Contact";
            // 
            // flowMobilePhone
            // 
            this.flowMobilePhone.AutoSize = true;
            this.flowMobilePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowMobilePhone.BackColor = System.Drawing.Color.Transparent;
            this.flowMobilePhone.Controls.Add(this.labelMobilePhone);
            this.flowMobilePhone.Controls.Add(this.textMobilePhone);
            this.flowMobilePhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMobilePhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMobilePhone.Location = new System.Drawing.Point(0, 98);
            this.flowMobilePhone.Margin = new System.Windows.Forms.Padding(0);
            this.flowMobilePhone.Name = "flowMobilePhone";
            this.flowMobilePhone.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.flowMobilePhone.Size = new System.Drawing.Size(105, 48);
            this.flowMobilePhone.TabIndex = 4;
            // 
            // labelMobilePhone
            // 
            this.labelMobilePhone.AutoSize = true;
            this.labelMobilePhone.BackColor = System.Drawing.Color.Transparent;
            this.labelMobilePhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelMobilePhone.Location = new System.Drawing.Point(12, 6);
            this.labelMobilePhone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelMobilePhone.Name = "labelMobilePhone";
            this.labelMobilePhone.Size = new System.Drawing.Size(72, 13);
            this.labelMobilePhone.TabIndex = 0;
            this.labelMobilePhone.Text = "Mobile Phone";
            // 
            // textMobilePhone
            // 
            this.textMobilePhone.Location = new System.Drawing.Point(12, 22);
            this.textMobilePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textMobilePhone.Mask = "(999) 000-0000";
            this.textMobilePhone.Name = "textMobilePhone";
            this.textMobilePhone.Size = new System.Drawing.Size(78, 20);
            this.textMobilePhone.TabIndex = 1;
            this.textMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.textMobilePhone.Enter += new System.EventHandler(this.textMobilePhone_Enter);
            // 
            // flowEmail
            // 
            this.flowEmail.AutoSize = true;
            this.flowEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowEmail.BackColor = System.Drawing.Color.Transparent;
            this.tableEnrollmentInformation.SetColumnSpan(this.flowEmail, 2);
            this.flowEmail.Controls.Add(this.labelEmail);
            this.flowEmail.Controls.Add(this.textEmail);
            this.flowEmail.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowEmail.Location = new System.Drawing.Point(105, 98);
            this.flowEmail.Margin = new System.Windows.Forms.Padding(0);
            this.flowEmail.Name = "flowEmail";
            this.flowEmail.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.flowEmail.Size = new System.Drawing.Size(285, 48);
            this.flowEmail.TabIndex = 5;
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.BackColor = System.Drawing.Color.Transparent;
            this.labelEmail.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.labelEmail.Location = new System.Drawing.Point(3, 6);
            this.labelEmail.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Size = new System.Drawing.Size(32, 13);
            this.labelEmail.TabIndex = 0;
            this.labelEmail.Text = "Email";
            // 
            // textEmail
            // 
            this.textEmail.Location = new System.Drawing.Point(3, 22);
            this.textEmail.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textEmail.Name = "textEmail";
            this.textEmail.Size = new System.Drawing.Size(265, 20);
            this.textEmail.TabIndex = 1;
            this.textEmail.Enter += new System.EventHandler(this.textEmail_Enter);
            this.textEmail.Validating += new System.ComponentModel.CancelEventHandler(this.textEmail_Validating);
            // 
            // labelAdditionalSettings
            // 
            this.labelAdditionalSettings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAdditionalSettings.AutoSize = true;
            this.labelAdditionalSettings.BackColor = System.Drawing.Color.Transparent;
            this.tableEnrollmentInformation.SetColumnSpan(this.labelAdditionalSettings, 2);
            this.labelAdditionalSettings.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            this.labelAdditionalSettings.Location = new System.Drawing.Point(3, 149);
            this.labelAdditionalSettings.Margin = new System.Windows.Forms.Padding(3);
            this.labelAdditionalSettings.Name = "labelAdditionalSettings";
            this.labelAdditionalSettings.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.labelAdditionalSettings.Size = new System.Drawing.Size(113, 19);
            this.labelAdditionalSettings.TabIndex = 6;
            this.labelAdditionalSettings.Text = "Additional Settings";
            // 
            // flowCustomerType
            // 
            this.flowCustomerType.AutoSize = true;
            this.flowCustomerType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowCustomerType.BackColor = System.Drawing.Color.Transparent;
            this.tableEnrollmentInformation.SetColumnSpan(this.flowCustomerType, 2);
            this.flowCustomerType.Controls.Add(this.labelCustomerType);
            this.flowCustomerType.Controls.Add(this.comboCustomerTypes);
            this.flowCustomerType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowCustomerType.Location = new System.Drawing.Point(0, 171);
            this.flowCustomerType.Margin = new System.Windows.Forms.Padding(0);
            this.flowCustomerType.Name = "flowCustomerType";
            this.flowCustomerType.Padding = new System.Windows.Forms.Padding(9, 3, 0, 3);
            this.flowCustomerType.Size = new System.Drawing.Size(202, 49);
            this.flowCustomerType.TabIndex = 7;
            // 
            // labelCustomerType
            // 
            this.labelCustomerType.AutoSize = true;
            this.labelCustomerType.BackColor = System.Drawing.Color.Transparent;
            this.labelCustomerType.Location = new System.Drawing.Point(12, 6);
            this.labelCustomerType.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.labelCustomerType.Name = "labelCustomerType";
            this.labelCustomerType.Size = new System.Drawing.Size(78, 13);
            this.labelCustomerType.TabIndex = 0;
            this.labelCustomerType.Text = "Customer Type";
            // 
            // comboCustomerTypes
            // 
            this.comboCustomerTypes.FormattingEnabled = true;
            this.comboCustomerTypes.Location = new System.Drawing.Point(12, 22);
            this.comboCustomerTypes.Name = "comboCustomerTypes";
            this.comboCustomerTypes.Size = new System.Drawing.Size(170, 21);
            this.comboCustomerTypes.TabIndex = 1;
            this.comboCustomerTypes.TabStop = false;
            this.comboCustomerTypes.SelectedIndexChanged += new System.EventHandler(this.comboCustomerTypes_SelectedIndexChanged);
            // 
            // flowIdReq
            // 
            this.flowIdReq.AutoSize = true;
            this.flowIdReq.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowIdReq.BackColor = System.Drawing.Color.Transparent;
            this.flowIdReq.Controls.Add(this.checkBoxIDReq);
            this.flowIdReq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowIdReq.Location = new System.Drawing.Point(202, 171);
            this.flowIdReq.Margin = new System.Windows.Forms.Padding(0);
            this.flowIdReq.Name = "flowIdReq";
            this.flowIdReq.Padding = new System.Windows.Forms.Padding(0, 18, 0, 3);
            this.flowIdReq.Size = new System.Drawing.Size(188, 49);
            this.flowIdReq.TabIndex = 8;
            // 
            // checkBoxIDReq
            // 
            this.checkBoxIDReq.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.checkBoxIDReq.AutoSize = true;
            this.checkBoxIDReq.Enabled = false;
            this.checkBoxIDReq.Location = new System.Drawing.Point(3, 21);
            this.checkBoxIDReq.Name = "checkBoxIDReq";
            this.checkBoxIDReq.Size = new System.Drawing.Size(75, 17);
            this.checkBoxIDReq.TabIndex = 0;
            this.checkBoxIDReq.TabStop = false;
            this.checkBoxIDReq.Text = "Check ID*";
            this.checkBoxIDReq.UseVisualStyleBackColor = true;
            // 
            // EnrollmentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MaximumSize = new System.Drawing.Size(390, 390);
            this.MinimumSize = new System.Drawing.Size(390, 390);
            this.Name = "EnrollmentPanel";
            this.Size = new System.Drawing.Size(390, 390);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.flowTitle.ResumeLayout(false);
            this.flowTitle.PerformLayout();
            this.tableEnrollmentInformation.ResumeLayout(false);
            this.tableEnrollmentInformation.PerformLayout();
            this.flowFirstName.ResumeLayout(false);
            this.flowFirstName.PerformLayout();
            this.flowLastName.ResumeLayout(false);
            this.flowLastName.PerformLayout();
            this.flowMobilePhone.ResumeLayout(false);
            this.flowMobilePhone.PerformLayout();
            this.flowEmail.ResumeLayout(false);
            this.flowEmail.PerformLayout();
            this.flowCustomerType.ResumeLayout(false);
            this.flowCustomerType.PerformLayout();
            this.flowIdReq.ResumeLayout(false);
            this.flowIdReq.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
