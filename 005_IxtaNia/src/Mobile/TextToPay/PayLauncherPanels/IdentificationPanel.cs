/*
 * Collects the customer's phone and e-mail and, once both pass validation, copies them into its
 * own properties and into the controller. ApplyPanelValues validates with error icons forced on
 * and stores the values. ValidatePanel only checks the values and shows icons when asked. Values
 * the caller puts in MobilePhone and Email before the first show seed the text boxes once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    /// <summary>
    /// The LANDING card: the customer's mobile phone (required) and e-mail (optional), which the
    /// controller uses to look up the customer's Pay Links. View All lists every open link.
    /// </summary>
    internal class IdentificationPanel : UserControl, IPayLauncherPanel
    {
        /// <summary>
        /// Raised with EventArgs.Empty when the View All Pay Links link is clicked.
        /// </summary>
        public EventHandler ViewAll;

        /// <summary>
        /// Seeds the text box on the first show and is overwritten by the formatted phone after a
        /// successful apply.
        /// </summary>
        public string MobilePhone { get; set; }
        public string Email { get; set; }

        private readonly PayLauncherController _controller;
        private bool _setErrors;
        /// <summary>
        /// Set on the first shown call so that later shows do not overwrite what the user typed.
        /// </summary>
        private bool _initialized;

        private IContainer components;
        private TableLayoutPanel tableMain;
        private Label lblTitle;
        private Label lblMobilePhone;
        private TextBox txtMobilePhone;
        private Label lblEmail;
        private TextBox txtEmail;
        private LinkLabel lnkViewAll;
        private ErrorProvider errors;

        public IdentificationPanel(PayLauncherController controller)
        {
            _controller = controller;
            InitializeComponent();
        }

        /// <summary>
        /// Forces error icons on for this one validation and then restores the flag set by the last
        /// ValidatePanel call.
        /// </summary>
        public bool ApplyPanelValues()
        {
            bool setErrors = _setErrors;
            _setErrors = true;
            bool valid = ValidatePanelData(true);
            _setErrors = setErrors;
            return valid;
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            return ValidatePanelData(false);
        }

        /// <summary>
        /// The phone must be a valid number and is stored formatted ("555-010-2000"); the e-mail
        /// may be left empty.
        /// </summary>
        public bool ValidatePanelData(bool setValue)
        {
            // Clears every icon first, so a field that now passes loses its old icon even when new
            // errors are not being set.
            errors.Clear();
            bool valid = FieldValidation.ValidatePhone(txtMobilePhone.Text, true, out string phoneError, out string phone);
            SetError(txtMobilePhone, phoneError);

            // Both fields are always validated, so both can show an error at once; the e-mail
            // result is combined with the phone result afterwards.
            bool emailValid = FieldValidation.ValidateEmail(txtEmail.Text, false, out string emailError);
            SetError(txtEmail, emailError);
            valid &= emailValid;

            if (valid && setValue)
            {
                // Writes the formatted phone back into the box, so the box shows the same text
                // that is stored.
                MobilePhone = txtMobilePhone.Text = phone;
                Email = txtEmail.Text.Trim();
                _controller.MobilePhone = MobilePhone;
                _controller.Email = Email;
            }

            return valid;
        }

        public override string ToString() => PayLauncherController.ControllerState.LANDING.ToString();

        public void SetPanelShown(bool shown, out string error)
        {
            error = null;
            if (shown && !_initialized)
            {
                // The values given by the caller are shown once; later shows keep what was typed.
                txtMobilePhone.Text = MobilePhone;
                txtEmail.Text = Email;
                _initialized = true;
            }
        }

        /// <summary>
        /// Puts the cursor in the first empty box, the phone when both are empty.
        /// </summary>
        public void AssignFocus()
        {
            // Focus goes to the e-mail box only when the phone is filled and the e-mail is empty;
            // in every other case, including both boxes filled, it goes to the phone.
            if (!string.IsNullOrEmpty(txtMobilePhone.Text) && string.IsNullOrEmpty(txtEmail.Text))
            {
                txtEmail.Select();
            }
            else
            {
                txtMobilePhone.Select();
            }
        }

        /// <summary>
        /// Icons are shown only while _setErrors is on; ErrorProvider removes the icon when the
        /// message is empty.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        private void lnkViewAll_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ViewAll?.Invoke(this, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ErrorProvider is created in components so that Dispose releases it, and
        /// ContainerControl ties its icons to this panel.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            tableMain = new TableLayoutPanel();
            lblTitle = new Label();
            lblMobilePhone = new Label();
            txtMobilePhone = new TextBox();
            lblEmail = new Label();
            txtEmail = new TextBox();
            lnkViewAll = new LinkLabel();
            errors = new ErrorProvider(components);
            tableMain.SuspendLayout();
            ((ISupportInitialize)errors).BeginInit();
            SuspendLayout();
            // 
            // tableMain
            // 
            tableMain.Anchor = AnchorStyles.Top;
            tableMain.AutoSize = true;
            tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableMain.ColumnCount = 1;
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableMain.Controls.Add(lblTitle, 0, 0);
            tableMain.Controls.Add(lblMobilePhone, 0, 1);
            tableMain.Controls.Add(txtMobilePhone, 0, 2);
            tableMain.Controls.Add(lblEmail, 0, 3);
            tableMain.Controls.Add(txtEmail, 0, 4);
            tableMain.Controls.Add(lnkViewAll, 0, 5);
            tableMain.Location = new Point(84, 3);
            tableMain.Name = "tableMain";
            tableMain.RowCount = 6;
            for (int i = 0; i < 6; i++)
            {
                tableMain.RowStyles.Add(new RowStyle());
            }
            tableMain.Size = new Size(222, 170);
            tableMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblTitle.ForeColor = Color.FromArgb(33, 63, 153);
            lblTitle.Margin = new Padding(3, 3, 3, 12);
            lblTitle.Name = "lblTitle";
            lblTitle.Text = "Customer Lookup";
            // 
            // lblMobilePhone
            // 
            lblMobilePhone.AutoSize = true;
            lblMobilePhone.Margin = new Padding(3, 3, 3, 0);
            lblMobilePhone.Name = "lblMobilePhone";
            lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            txtMobilePhone.Margin = new Padding(3, 3, 15, 3);
            txtMobilePhone.Name = "txtMobilePhone";
            txtMobilePhone.Size = new Size(204, 20);
            txtMobilePhone.TabIndex = 1;
            // 
            // lblEmail
            // 
            lblEmail.AutoSize = true;
            lblEmail.Margin = new Padding(3, 9, 3, 0);
            lblEmail.Name = "lblEmail";
            lblEmail.Text = "Email (optional)";
            // 
            // txtEmail
            // 
            txtEmail.Margin = new Padding(3, 3, 15, 3);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(204, 20);
            txtEmail.TabIndex = 2;
            // 
            // lnkViewAll
            // 
            lnkViewAll.AutoSize = true;
            lnkViewAll.LinkColor = Color.FromArgb(33, 63, 153);
            lnkViewAll.Margin = new Padding(3, 15, 3, 3);
            lnkViewAll.Name = "lnkViewAll";
            lnkViewAll.TabIndex = 3;
            lnkViewAll.TabStop = true;
            lnkViewAll.Text = "View All Pay Links";
            lnkViewAll.LinkClicked += lnkViewAll_LinkClicked;
            // 
            // errors
            // 
            errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errors.ContainerControl = this;
            // 
            // IdentificationPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableMain);
            Name = "IdentificationPanel";
            Size = new Size(390, 390);
            tableMain.ResumeLayout(false);
            tableMain.PerformLayout();
            ((ISupportInitialize)errors).EndInit();
            ResumeLayout(false);
        }
    }
}
