/*
 * Collects how the enrollment fee will be paid: a label shows the fee, and a checkbox switches
 * between paying at the card terminal and typing card details by hand. The host sets KeyedEnabled,
 * calls Activated to build the keyed fields, reads ManualEntry and Fields, and calls
 * ValidateFields before going on. Each field also checks itself when focus leaves it, and reports
 * through the shared ErrorProvider. Toggling the checkbox resizes the keyed group and raises
 * KeyedPaymentSelected or CardPaymentSelected later on the UI thread. The card number box swaps
 * with a read-only masked copy when it loses focus.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment.Panels
{
    internal class EnrollmentFeePanel : UserControl, IEnrollmentPanel
    {
        /// <summary>
        /// The collapsed height cuts the group off just below the checkbox, because the table
        /// starts at y=19; the expanded height equals the designer size that fits the whole table.
        /// </summary>
        private const int KeyedGroupHeightCollapsed = 20;
        private const int KeyedGroupHeightExpanded = 104;
        public static readonly string PanelTitle = "Fee";

        /// <summary>
        /// Makes InitFields run only once; running it again would add the year items a second time.
        /// </summary>
        private bool _activated = false;

        public event EventHandler KeyedPaymentSelected;
        public event EventHandler CardPaymentSelected;

        /// <summary>
        /// Set only after a real mask swap, so the masked box's GotFocus restores the editable box
        /// only in that case.
        /// </summary>
        private bool _focusCc = false;

        /// <summary>
        /// Written to the fee label through the setter; setting it after SetBalanceDue replaces the
        /// balance text.
        /// </summary>
        private decimal _enrollmentFee = 95m;
        public decimal EnrollmentFee
        {
            get => _enrollmentFee;
            set
            {
                _enrollmentFee = value;
                txtFee.Text = _enrollmentFee.ToString("c");
            }
        }

        /// <summary>
        /// Digits of the last number the lookup accepted; checking the same digits again skips
        /// another lookup call.
        /// </summary>
        private string _lastValidatedCcNumber = null;

        /// <summary>
        /// Read by InitFields, so it must be set before the first Activated call to have any
        /// effect.
        /// </summary>
        public bool KeyedEnabled { get; set; }
        /// <summary>
        /// The global disable switch wins even when the box is checked.
        /// </summary>
        public bool ManualEntry => !QuataTra.Parameters.DisableKeyedEntry && chkKeyed.Checked;
        /// <summary>
        /// Null unless ManualEntry, so callers must check for null; values are read from the
        /// controls on each get.
        /// </summary>
        public Dictionary<string, string> Fields
        {
            get => ManualEntry ? new Dictionary<string, string>
            {
                {"ccname", txtCcName.Text},
                {"ccnum", txtCcNumber.Text},
                {"expmon", listExpMon.Text},
                {"expyear", listExpYear.Text},
                {"cvv2", txtCvv.Text}
            } : null;
        }

        public bool FieldsValidated { get; private set; }
        public bool Shown { get; set; } = false;
        #region Constructor

        public EnrollmentFeePanel()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Setup waits for first activation, so values set after construction, such as
        /// KeyedEnabled, are used.
        /// </summary>
        public void Activated()
        {
            if (!_activated)
            {
                _activated = true;

                InitFields();
            }
        }

        public bool ValidateFields()
        {
            // Starts from Shown, so a panel never shown never passes; with terminal payment the
            // result is just Shown.
            var val = Shown;

            if (ManualEntry)
            {
                // Uses &= rather than &&, so every validator runs and each bad field gets its own
                // error icon.
                val &= ValidateCcNameField(txtCcName);
                val &= ValidateCcNumberField(txtCcNumber, panelCcNumber);
                val &= ValidateCcExp(listExpMon, listExpYear);
                val &= ValidateCvvField(txtCvv);
            }

            FieldsValidated = val;
            return val;
        }

        public override string ToString()
        {
            return PanelTitle;
        }

        public void SetBalanceDue(decimal balance)
        {
            // The fee stays the base amount; for example, fee 95 and balance 40 give "$95.00
            // ($40.00 due)" under a US culture.
            txtFee.Text = $"{_enrollmentFee:c} ({balance:c} due)";
        }

        private void txtCcName_Validating(object sender, CancelEventArgs e)
        {
            ValidateCcNameField(txtCcName);
        }

        private void txtCcNumber_Validating(object sender, CancelEventArgs e)
        {
            ValidateCcNumberField(txtCcNumber, panelCcNumber);
        }

        private void listExpMon_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Waits until both lists have a selection, so choosing the month first does not flag
            // the empty year.
            if (listExpMon.SelectedIndex != -1 && listExpYear.SelectedIndex != -1)
                ValidateCcExp(listExpMon, listExpYear);
        }

        private void listExpMon_Validating(object sender, CancelEventArgs e)
        {
            if (listExpMon.SelectedIndex != -1 && listExpYear.SelectedIndex != -1)
                ValidateCcExp(listExpMon, listExpYear);
        }

        private void listExpYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listExpMon.SelectedIndex != -1 && listExpYear.SelectedIndex != -1)
                ValidateCcExp(listExpMon, listExpYear);
        }

        private void listExpYear_Validating(object sender, CancelEventArgs e)
        {
            if (listExpMon.SelectedIndex != -1 && listExpYear.SelectedIndex != -1)
                ValidateCcExp(listExpMon, listExpYear);
        }

        private void txtCvv_Validating(object sender, CancelEventArgs e)
        {
            ValidateCvvField(txtCvv);
        }

        private bool ValidateCcNameField(Control field)
        {
            var required = Validation.ValidateRequiredValue(field.Text);
            // A null message clears the icon for this field.
            errors.SetError(field, required ? null : "This field is required.");
            return required;
        }

        private bool ValidateCcNumberField(Control field, Control errorControl)
        {
            string error = null;
            var digits = Validation.DigitsOnly(field.Text);
            // Too few digits fails before any lookup; for example, "4111 1111" has only 8 digits.
            if (digits.Length < 12)
                error = "Invalid value.";
            else if (digits != _lastValidatedCcNumber)
            {
                var lookup = new SecurePostCardTypeLookup();
                lookup.CCNum = digits;
                // The wait cursor on the parent spans the lookup call, which runs synchronously
                // here.
                this.Parent.Cursor = Cursors.WaitCursor;
                var response = lookup.CardTypeLookup();
                this.Parent.Cursor = Cursors.Default;

                if (response)
                {
                    if (lookup.Result.Accepted)
                    {
                        _lastValidatedCcNumber = digits;
                        // Writes back only the digits, so "4111-1111-1111-1111" becomes sixteen
                        // plain digits.
                        field.Text = digits;
                    }
                    else
                        error = lookup.Result.DeclineReason;
                }
            }

            // The icon goes on the container panel, so it sits beside whichever of the plain or
            // masked box is showing.
            errors.SetError(errorControl, error);
            return string.IsNullOrEmpty(error);
        }

        private bool ValidateCcExp(ListControl listMonth, ListControl listYear)
        {
            string error = null;
            if (listMonth.SelectedIndex < 0 || listYear.SelectedIndex < 0)
                error =  "Invalid expiration.";
            else
            {
                // Parsing relies on both lists holding only numeric items: months 01 to 12 from
                // the designer, and years added by InitFields.
                var month = int.Parse(listMonth.Text);
                var year = int.Parse(listYear.Text);

                // A card stays valid through its expiry month: with today in month 5 of year Y,
                // 05/Y passes and 04/Y fails.
                if (year < DateTime.Today.Year
                    || (year == DateTime.Today.Year && month < DateTime.Today.Month))
                    error = "Invalid expiration.";
            }

            // Month and year faults both show on the year list.
            errors.SetError(listYear, error);
            return string.IsNullOrEmpty(error);
        }

        private bool ValidateCvvField(TextBox field)
        {
            string error = null;
            var text = field.Text.Trim();
            var digits = Validation.DigitsOnly(text);
            // An empty CVV passes with no error; text that is not empty must reduce to 3 or 4
            // digits, so " 12 34" becomes "1234" and is written back.
            if (!string.IsNullOrEmpty(text)
                && (digits.Length == 3 || digits.Length == 4))
            {
                field.Text = digits;
            }
            else if (!string.IsNullOrEmpty(text))
                error = "CVV must be 3 or 4 digits.";

            errors.SetError(field, error);
            return string.IsNullOrEmpty(error);
        }

        private void InitFields()
        {
            // Layout is suspended so the visibility and height changes apply in one pass.
            SuspendLayout();
            grpKeyed.SuspendLayout();

            // When keyed entry is turned off globally, the whole keyed group is hidden.
            if (QuataTra.Parameters.DisableKeyedEntry)
            {
                chkKeyed.Enabled = false;
                grpKeyed.Visible = false;
            }
            else
            {
                chkKeyed.Enabled = KeyedEnabled;
                // Keyed entry is allowed globally but not here, so the terminal notice shows in
                // place of the table, at the same position.
                if (!KeyedEnabled)
                {
                    lblTerminalKeyed.Visible = true;
                    tableKeyed.Visible = false;
                }
                else
                {
                    // Offers fifteen years starting with the current one, Y through Y+14.
                    for (var year = DateTime.Today.Year; year < DateTime.Today.Year + 15; year++)
                        listExpYear.Items.Add(year);

                    txtCcName.Text = QuataTra.Parameters.CCName;
                    txtCcNumber.Text = QuataTra.Parameters.CCNumber;
                    listExpMon.Text = QuataTra.Parameters.ExpMon;
                    listExpYear.Text = QuataTra.Parameters.ExpYear;

                    lblTerminalKeyed.Visible = false;
                    tableKeyed.Visible = true;
                    // Starts collapsed until the checkbox is ticked.
                    grpKeyed.Height = KeyedGroupHeightCollapsed;
                }
            }

            grpKeyed.ResumeLayout();
            ResumeLayout();
        }

        private void txtCcNumber_LostFocus(object sender, EventArgs e)
        {
            var number = txtCcNumber.Text.Trim();
            // No mask when masking is turned off or the box is empty, so an empty number stays
            // editable.
            if (QuataTra.Parameters.DisableKeyedMasking ||
                string.IsNullOrEmpty(number)) return;

            _focusCc = true;
            SuspendLayout();
            txtCcMasked.SuspendLayout();
            txtCcNumber.SuspendLayout();

            // The masked copy covers the same spot; hiding the real box keeps its text for Fields
            // and validation.
            txtCcMasked.Text = SwipeInfo.MaskCCNumber(number);
            txtCcMasked.Visible = true;
            txtCcNumber.Visible = false;

            txtCcNumber.ResumeLayout();
            txtCcMasked.ResumeLayout();
            ResumeLayout();
        }

        private void txtCcMasked_GotFocus(object sender, EventArgs e)
        {
            if (!_focusCc) return;
            _focusCc = false;
         
            SuspendLayout();
            txtCcMasked.SuspendLayout();
            txtCcNumber.SuspendLayout();

            txtCcMasked.Visible = false;
            txtCcNumber.Visible = true;

            // Focus goes back to the real box so the user edits the full number; DeselectAll
            // leaves its text unselected.
            txtCcNumber.Focus();
            txtCcNumber.DeselectAll();
            
            txtCcNumber.ResumeLayout();
            txtCcMasked.ResumeLayout();
            ResumeLayout();
        }

        private void chkKeyed_CheckedChanged(object sender, EventArgs e)
        {
            // The table is editable only in manual mode.
            tableKeyed.Enabled = ManualEntry;
            if (ManualEntry)
            {
                FireKeyedPaymentSelected();

                grpKeyed.Height = KeyedGroupHeightExpanded;
                txtCcName.Focus();
            }
            else
            {
                grpKeyed.Height = KeyedGroupHeightCollapsed;

                FireCardPaymentSelected();
            }
        }

        private void FireKeyedPaymentSelected()
        {
            // BeginInvoke queues the handler on the control's message loop, so it runs after the
            // checkbox change has finished, not inside it.
            if (KeyedPaymentSelected != null)
                this.BeginInvoke(KeyedPaymentSelected);
        }

        private void FireCardPaymentSelected()
        {
            if (CardPaymentSelected != null)
                this.BeginInvoke(CardPaymentSelected);
        }

        #region Component Designer generated code

        private IContainer components = null;
        private GroupBox grpFee;
        private FlowLayoutPanel panelFee;
        private Label lblFee;
        private Label txtFee;
        private GroupBox grpKeyed;
        private TableLayoutPanel tableKeyed;
        private Label lblCcName;
        private TextBox txtCcName;
        private Label lblCcNumber;
        private Panel panelCcNumber;
        /// <summary>
        /// Read-only overlay at the same location as txtCcNumber; only one of the two is visible at
        /// a time.
        /// </summary>
        private TextBox txtCcMasked;
        private TextBox txtCcNumber;
        private Label lblCcExp;
        private FlowLayoutPanel panelCcExp;
        private MaskedComboBox listExpMon;
        private MaskedComboBox listExpYear;
        private Label lblCvv;
        private TextBox txtCvv;
        private CheckBox chkKeyed;
        /// <summary>
        /// Created inside components, so Dispose releases it with the container.
        /// </summary>
        private ErrorProvider errors;
        /// <summary>
        /// Shares tableKeyed's place; InitFields shows one or the other.
        /// </summary>
        private Label lblTerminalKeyed;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpFee = new GroupBox();
            this.panelFee = new FlowLayoutPanel();
            this.lblFee = new Label();
            this.txtFee = new Label();
            this.grpKeyed = new GroupBox();
            this.chkKeyed = new CheckBox();
            this.tableKeyed = new TableLayoutPanel();
            this.txtCcName = new TextBox();
            this.lblCcNumber = new Label();
            this.panelCcNumber = new Panel();
            this.txtCcNumber = new TextBox();
            this.txtCcMasked = new TextBox();
            this.lblCcExp = new Label();
            this.panelCcExp = new FlowLayoutPanel();
            this.listExpMon = new MaskedComboBox();
            this.listExpYear = new MaskedComboBox();
            this.lblCvv = new Label();
            this.txtCvv = new TextBox();
            this.lblCcName = new Label();
            this.lblTerminalKeyed = new Label();
            this.errors = new ErrorProvider(this.components);
            this.grpFee.SuspendLayout();
            this.panelFee.SuspendLayout();
            this.grpKeyed.SuspendLayout();
            this.tableKeyed.SuspendLayout();
            this.panelCcNumber.SuspendLayout();
            this.panelCcExp.SuspendLayout();
            ((ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpFee
            // 
            this.grpFee.Controls.Add(this.panelFee);
            this.grpFee.Location = new Point(3, 3);
            this.grpFee.Name = "grpFee";
            this.grpFee.Size = new Size(294, 37);
            this.grpFee.TabIndex = 6;
            this.grpFee.TabStop = false;
            this.grpFee.Text = "Enrollment";
            // 
            // panelFee
            // 
            this.panelFee.Controls.Add(this.lblFee);
            this.panelFee.Controls.Add(this.txtFee);
            this.panelFee.Location = new Point(76, 16);
            this.panelFee.Margin = new Padding(0);
            this.panelFee.Name = "panelFee";
            this.panelFee.Size = new Size(214, 13);
            this.panelFee.TabIndex = 0;
            // 
            // lblFee
            // 
            this.lblFee.Anchor = AnchorStyles.Left;
            this.lblFee.AutoSize = true;
            this.lblFee.Location = new Point(3, 0);
            this.lblFee.Name = "lblFee";
            this.lblFee.Size = new Size(80, 13);
            this.lblFee.TabIndex = 0;
            this.lblFee.Text = "Enrollment Fee:";
            // 
            // txtFee
            // 
            this.txtFee.Anchor = AnchorStyles.Left;
            this.txtFee.AutoSize = true;
            this.txtFee.Location = new Point(89, 0);
            this.txtFee.Name = "txtFee";
            this.txtFee.Size = new Size(46, 13);
            this.txtFee.TabIndex = 1;
            this.txtFee.Text = "$199.00";
            // 
            // grpKeyed
            // 
            this.grpKeyed.Controls.Add(this.chkKeyed);
            this.grpKeyed.Controls.Add(this.lblTerminalKeyed);
            this.grpKeyed.Controls.Add(this.tableKeyed);
            this.grpKeyed.Location = new Point(3, 46);
            this.grpKeyed.Name = "grpKeyed";
            this.grpKeyed.Size = new Size(294, 104);
            this.grpKeyed.TabIndex = 7;
            this.grpKeyed.TabStop = false;
            // 
            // chkKeyed
            // 
            this.chkKeyed.AutoSize = true;
            this.chkKeyed.Location = new Point(6, 0);
            this.chkKeyed.Name = "chkKeyed";
            this.chkKeyed.Size = new Size(88, 17);
            this.chkKeyed.TabIndex = 2;
            this.chkKeyed.Text = "Manual Entry";
            this.chkKeyed.UseVisualStyleBackColor = true;
            this.chkKeyed.CheckedChanged += new EventHandler(this.chkKeyed_CheckedChanged);
            // 
            // tableKeyed
            // 
            this.tableKeyed.ColumnCount = 2;
            this.tableKeyed.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tableKeyed.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableKeyed.Controls.Add(this.txtCcName, 1, 0);
            this.tableKeyed.Controls.Add(this.lblCcNumber, 0, 1);
            this.tableKeyed.Controls.Add(this.panelCcNumber, 1, 1);
            this.tableKeyed.Controls.Add(this.lblCcExp, 0, 2);
            this.tableKeyed.Controls.Add(this.panelCcExp, 1, 2);
            this.tableKeyed.Controls.Add(this.lblCcName, 0, 0);
            this.tableKeyed.Enabled = false;
            this.tableKeyed.Location = new Point(6, 19);
            this.tableKeyed.Name = "tableKeyed";
            this.tableKeyed.RowCount = 3;
            this.tableKeyed.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableKeyed.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableKeyed.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableKeyed.Size = new Size(284, 79);
            this.tableKeyed.TabIndex = 1;
            // 
            // txtCcName
            // 
            this.txtCcName.Location = new Point(73, 3);
            this.txtCcName.Name = "txtCcName";
            this.txtCcName.Size = new Size(194, 20);
            this.txtCcName.TabIndex = 1;
            this.txtCcName.Validating += new CancelEventHandler(this.txtCcName_Validating);
            // 
            // lblCcNumber
            // 
            this.lblCcNumber.Anchor = AnchorStyles.Left;
            this.lblCcNumber.AutoSize = true;
            this.lblCcNumber.Location = new Point(3, 32);
            this.lblCcNumber.Name = "lblCcNumber";
            this.lblCcNumber.Size = new Size(47, 13);
            this.lblCcNumber.TabIndex = 2;
            this.lblCcNumber.Text = "Number:";
            // 
            // panelCcNumber
            // 
            this.panelCcNumber.Controls.Add(this.txtCcNumber);
            this.panelCcNumber.Controls.Add(this.txtCcMasked);
            this.panelCcNumber.Location = new Point(70, 26);
            this.panelCcNumber.Margin = new Padding(0);
            this.panelCcNumber.Name = "panelCcNumber";
            this.panelCcNumber.Size = new Size(197, 26);
            this.panelCcNumber.TabIndex = 3;
            // 
            // txtCcNumber
            // 
            this.txtCcNumber.Location = new Point(3, 3);
            this.txtCcNumber.Name = "txtCcNumber";
            this.txtCcNumber.Size = new Size(194, 20);
            this.txtCcNumber.TabIndex = 0;
            this.txtCcNumber.LostFocus += new EventHandler(this.txtCcNumber_LostFocus);
            this.txtCcNumber.Validating += new CancelEventHandler(this.txtCcNumber_Validating);
            // 
            // txtCcMasked
            // 
            this.txtCcMasked.BackColor = SystemColors.Window;
            this.txtCcMasked.Location = new Point(3, 3);
            this.txtCcMasked.Name = "txtCcMasked";
            this.txtCcMasked.ReadOnly = true;
            this.txtCcMasked.Size = new Size(194, 20);
            this.txtCcMasked.TabIndex = 1;
            this.txtCcMasked.GotFocus += new EventHandler(this.txtCcMasked_GotFocus);
            // 
            // lblCcExp
            // 
            this.lblCcExp.Anchor = AnchorStyles.Left;
            this.lblCcExp.AutoSize = true;
            this.lblCcExp.Location = new Point(3, 59);
            this.lblCcExp.Name = "lblCcExp";
            this.lblCcExp.Size = new Size(56, 13);
            this.lblCcExp.TabIndex = 4;
            this.lblCcExp.Text = "Expiration:";
            // 
            // panelCcExp
            // 
            this.panelCcExp.Controls.Add(this.listExpMon);
            this.panelCcExp.Controls.Add(this.listExpYear);
            this.panelCcExp.Controls.Add(this.lblCvv);
            this.panelCcExp.Controls.Add(this.txtCvv);
            this.panelCcExp.Dock = DockStyle.Fill;
            this.panelCcExp.Location = new Point(70, 52);
            this.panelCcExp.Margin = new Padding(0);
            this.panelCcExp.Name = "panelCcExp";
            this.panelCcExp.Size = new Size(214, 27);
            this.panelCcExp.TabIndex = 5;
            // 
            // listExpMon
            // 
            this.listExpMon.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listExpMon.FormattingEnabled = true;
            this.listExpMon.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.listExpMon.Location = new Point(3, 3);
            this.listExpMon.Name = "listExpMon";
            this.listExpMon.Size = new Size(44, 21);
            this.listExpMon.TabIndex = 0;
            this.listExpMon.SelectedIndexChanged += new EventHandler(this.listExpMon_SelectedIndexChanged);
            this.listExpMon.Validating += new CancelEventHandler(this.listExpMon_Validating);
            // 
            // listExpYear
            // 
            this.listExpYear.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listExpYear.FormattingEnabled = true;
            this.listExpYear.Location = new Point(53, 3);
            this.listExpYear.Name = "listExpYear";
            this.listExpYear.Size = new Size(52, 21);
            this.listExpYear.TabIndex = 1;
            this.listExpYear.SelectedIndexChanged += new EventHandler(this.listExpYear_SelectedIndexChanged);
            this.listExpYear.Validating += new CancelEventHandler(this.listExpYear_Validating);
            // 
            // lblCvv
            // 
            this.lblCvv.Anchor = AnchorStyles.Left;
            this.lblCvv.AutoSize = true;
            this.lblCvv.Location = new Point(130, 7);
            this.lblCvv.Margin = new Padding(22, 0, 3, 0);
            this.lblCvv.Name = "lblCvv";
            this.lblCvv.Size = new Size(31, 13);
            this.lblCvv.TabIndex = 2;
            this.lblCvv.Text = "CVV:";
            // 
            // txtCvv
            // 
            this.txtCvv.Location = new Point(167, 3);
            this.txtCvv.Name = "txtCvv";
            this.txtCvv.Size = new Size(30, 20);
            this.txtCvv.TabIndex = 3;
            this.txtCvv.Validating += new CancelEventHandler(this.txtCvv_Validating);
            this.txtCvv.UseSystemPasswordChar = false;
            this.txtCvv.PasswordChar = '•';
            // 
            // lblCcName
            // 
            this.lblCcName.Anchor = AnchorStyles.Left;
            this.lblCcName.AutoSize = true;
            this.lblCcName.Location = new Point(3, 6);
            this.lblCcName.Name = "lblCcName";
            this.lblCcName.Size = new Size(61, 13);
            this.lblCcName.TabIndex = 0;
            this.lblCcName.Text = "Cardholder:";
            // 
            // lblTerminalKeyed
            // 
            this.lblTerminalKeyed.AutoSize = true;
            this.lblTerminalKeyed.Location = new Point(6, 20);
            this.lblTerminalKeyed.Name = "lblTerminalKeyed";
            this.lblTerminalKeyed.Size = new Size(235, 52);
            this.lblTerminalKeyed.TabIndex = 3;
            this.lblTerminalKeyed.Text = "Keyed payment information must be collected on\r\nthe terminal.\r\n\r\nPlease click Swipe && Process to continue.\r\n";
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // EnrollmentFeePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpKeyed);
            this.Controls.Add(this.grpFee);
            this.Name = "EnrollmentFeePanel";
            this.Size = new Size(300, 156);
            this.grpFee.ResumeLayout(false);
            this.panelFee.ResumeLayout(false);
            this.panelFee.PerformLayout();
            this.grpKeyed.ResumeLayout(false);
            this.grpKeyed.PerformLayout();
            this.tableKeyed.ResumeLayout(false);
            this.tableKeyed.PerformLayout();
            this.panelCcNumber.ResumeLayout(false);
            this.panelCcNumber.PerformLayout();
            this.panelCcExp.ResumeLayout(false);
            this.panelCcExp.PerformLayout();
            ((ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
