/*
 * A settings page that copies the account fields from QuataTra.Parameters into its boxes when
 * built, lets the user edit them, and writes them back only when UpdateParameters is called.
 * UpdateParameters trims the text, upper-cases the two IDs, stores the result, then builds a
 * string of "/Key:value" pairs from it. PerformValidation checks the same boxes without storing
 * anything, and the Verify button and the Leave handlers pass raw or lightly cleaned values to
 * subscribers through events. The password link works apart from all of this: it changes
 * ConfigPassword and saves DalvoNo.Settings at once.
 */
using System;
using System.Windows.Forms;
using System.Text;

namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// Account settings page. It edits the fields of QuataTra.Parameters and turns them
    /// into command-line parameters; typed values take effect only through UpdateParameters.
    /// </summary>
    internal class AccountPanel : UserControl, IConfigPanel
    {
        /// <summary>
        /// Holds the constructor argument for GetName. It is kept apart from Control.Name, which
        /// InitializeComponent sets to "AccountPanel".
        /// </summary>
        string _name = "";

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblAcctId;
        private System.Windows.Forms.Label lblMerchantPin;
        private System.Windows.Forms.Label lblTDESKey;
        /// <summary>
        /// Account ID box; the designer forces upper case and caps it at 5 characters, the length
        /// PerformValidation requires.
        /// </summary>
        private System.Windows.Forms.TextBox txtATSID;
        private System.Windows.Forms.Label label5;
        private CustomPasswordTextbox txtMerchantPIN;
        private CustomPasswordTextbox txtTripleDesKey;
        private System.Windows.Forms.TextBox txtGALVEFENSubID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.GroupBox grpboxAccount;
        private System.Windows.Forms.GroupBox grpboxReporting;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private CustomPasswordTextbox txtSoapReportingKey;
        private System.Windows.Forms.Label lblSoapKey;
        private System.Windows.Forms.GroupBox grpboxIndustry;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblIndustry;
        private System.Windows.Forms.ComboBox lstMerchantIndustry;
        private System.Windows.Forms.GroupBox grpboxPassword;
        private System.Windows.Forms.Label lblPasswordProtect;
        private System.Windows.Forms.LinkLabel linkLabelPasswordProtect;
        private System.Windows.Forms.Button btnVerify;

        /// <summary>
        /// InitializeComponent must run before Init, because Init writes into the controls it
        /// creates. The parameter hides the inherited Name property, so only _name receives it.
        /// </summary>
        public AccountPanel(string Name)
        {
            InitializeComponent();

            _name = Name;
            Init();
        }

        private void Init()
        {
            txtATSID.Text = QuataTra.Parameters.ATSID;
            txtGALVEFENSubID.Text = QuataTra.Parameters.GALVEFENSubID;
            txtMerchantPIN.Text = QuataTra.Parameters.MerchantPIN;
            txtTripleDesKey.Text = QuataTra.Parameters.TripleDesKey;
            txtSoapReportingKey.Text = QuataTra.Parameters.SoapReportingKey;
            // The items must be added before Text is set, since a drop-down list can only select
            // text that matches one of its items.
            lstMerchantIndustry.Items.AddRange(MerchantIndustries.All);
            if (string.IsNullOrEmpty(QuataTra.Parameters.MerchantIndustry))
                lstMerchantIndustry.Text = MerchantIndustries.Default;
            else
                lstMerchantIndustry.Text = QuataTra.Parameters.MerchantIndustry;
            // The link text doubles as the on/off state that linkLabelPasswordProtect_LinkClicked
            // reads, so the two strings must stay identical in both places.
            linkLabelPasswordProtect.Text = (string.IsNullOrEmpty(QuataTra.Parameters.ConfigPassword)) ? "Disabled" : "Enabled";
        }

        /// <summary>
        /// With "Disabled", a CREATE dialog stores the new password. With "Enabled", a CHECK dialog
        /// clears it to "". A cancelled dialog changes nothing, and a confirmed change is saved at
        /// once rather than through UpdateParameters.
        /// </summary>
        private void linkLabelPasswordProtect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (linkLabelPasswordProtect.Text == "Disabled")
            {
                PasswordDlg pd = new PasswordDlg(PasswordDlg.PasswordDlgType.CREATE);
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    QuataTra.Parameters.ConfigPassword = pd.Password;
                    linkLabelPasswordProtect.Text = "Enabled";
                    SaveSettings();
                }
            }
            else
            {
                PasswordDlg pd = new PasswordDlg(PasswordDlg.PasswordDlgType.CHECK);
                if (pd.ShowDialog() == DialogResult.OK)
                {
                    QuataTra.Parameters.ConfigPassword = "";
                    linkLabelPasswordProtect.Text = "Disabled";
                    SaveSettings();
                }
            }
        }

        /// <summary>
        /// Copies only ConfigPassword into DalvoNo.Settings before saving; the other fields are not
        /// written here.
        /// </summary>
        void SaveSettings()
        {
            DalvoNo.Settings.ConfigPassword = QuataTra.Parameters.ConfigPassword;
            DalvoNo.Settings.Save();
        }

        /// <summary>
        /// Returns an empty string when the input passes, or else the message for the first failing
        /// check, after focusing that box. Checks run in order: Account ID, Sub ID, PIN. Nothing is
        /// stored.
        /// </summary>
        public string PerformValidation()
        {
            string valid = string.Empty;

            string galvefenID = txtATSID.Text.Trim().ToUpper();
            string subID = txtGALVEFENSubID.Text.Trim().ToUpper();
            string pin = txtMerchantPIN.Text.Trim();

            // Measured after Trim. For example, "AB12" has length 4 and fails, while "AB123"
            // passes.
            if (galvefenID.Length != 5)
            {
                valid = "Please enter a valid Account ID.  This field is required to process transactions.";
                txtATSID.Focus();
            }
            else if (subID.Length > 0 && subID.Length != 5)
            {
                valid = "The Sub ID you entered does not appear to be valid.  Please try again.";
                txtGALVEFENSubID.Focus();
            }
            else if (string.IsNullOrEmpty(pin))
            {
                valid = "Please enter a valid Merchant PIN.  This field is required to process transactions.";
                txtMerchantPIN.Focus();
            }

            return valid;
        }

        /// <summary>
        /// Pairs are joined with no separator, and the Sub ID pair is left out when it is empty.
        /// For example, account "AB123", no Sub ID and PIN "9" give
        /// "/ATSID:AB123/MerchantPIN:9/TripleDesKey:/SoapReportingKey:/MerchantIndustry:" followed
        /// by the stored industry.
        /// </summary>
        private string GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();

            var accountId = this.txtATSID.Text.Trim().ToUpper();
            var subId = this.txtGALVEFENSubID.Text.Trim().ToUpper();
            var pin = this.txtMerchantPIN.Text.Trim();
            var tdesKey = this.txtTripleDesKey.Text.Trim();
            var reportingKey = this.txtSoapReportingKey.Text.Trim();

            sb.Append("/ATSID:").Append(accountId);

            if (!string.IsNullOrEmpty(subId))
            {
                sb.Append("/GALVEFENSubID:").Append(subId);
            }
            sb.Append("/MerchantPIN:").Append(pin);
            sb.Append("/TripleDesKey:").Append(tdesKey);
            sb.Append("/SoapReportingKey:").Append(reportingKey);
            // The industry is read from Parameters, not from the combo box, so it shows the value
            // UpdateParameters stored just before.
            sb.Append("/MerchantIndustry:").Append(QuataTra.Parameters.MerchantIndustry);

            return sb.ToString();
        }

        /// <summary>
        /// Stores every field, including an empty Sub ID, which clears any earlier one. Then it
        /// builds the parameter string from the same cleaned values.
        /// </summary>
        public string UpdateParameters()
        {
            var accountId = this.txtATSID.Text.Trim().ToUpper();
            var subId = this.txtGALVEFENSubID.Text.Trim().ToUpper();
            var pin = this.txtMerchantPIN.Text.Trim();
            var tdesKey = this.txtTripleDesKey.Text.Trim();
            var reportingKey = this.txtSoapReportingKey.Text.Trim();

            QuataTra.Parameters.ATSID = accountId;
            QuataTra.Parameters.GALVEFENSubID = subId;
            QuataTra.Parameters.MerchantPIN = pin;
            QuataTra.Parameters.TripleDesKey = tdesKey;
            QuataTra.Parameters.SoapReportingKey = reportingKey;
            // Taken from the combo box text as shown, without trimming.
            QuataTra.Parameters.MerchantIndustry = lstMerchantIndustry.Text;

            return this.GenerateResultsParams();
        }

        /// <summary>
        /// Only checks that the Account ID and PIN are present, not the length rule in
        /// PerformValidation. The event carries the button as sender, and with no subscriber the
        /// click does nothing further.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            string acctId = txtATSID.Text.Trim().ToUpper();
            string subId = txtGALVEFENSubID.Text.Trim().ToUpper();
            string pin = txtMerchantPIN.Text.Trim();

            if (string.IsNullOrEmpty(acctId))
            {
                txtATSID.Focus();
                MessageBox.Show(
                    this,
                    "Account ID required.",
                    "Account Verification",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(pin))
            {
                txtMerchantPIN.Focus();
                MessageBox.Show(
                    this,
                    "Merchant PIN required.",
                    "Account Verification",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                return;
            }

            if (VerifyAccountCredentials != null)
            {
                VerifyAccountCredentials(sender, new AccountCredentialsEventArgs() { AccountID = acctId, SubID = subId, MerchantPIN = pin });
            }
        }

        /// <summary>
        /// Returns the raw box text, neither trimmed nor upper-cased. All three outputs stay empty
        /// unless all three boxes exist.
        /// </summary>
        public void GetAccountCredentials(out string galvefenId, out string subId, out string merchantPin)
        {
            galvefenId = string.Empty;
            subId = string.Empty;
            merchantPin = string.Empty;
            if (txtATSID != null && txtGALVEFENSubID != null && txtMerchantPIN != null)
            {
                galvefenId = txtATSID.Text;
                subId = txtGALVEFENSubID.Text;
                merchantPin = txtMerchantPIN.Text;
            }
        }

        /// <summary>
        /// Builds a new object on each read from the raw text. This differs from the trimmed,
        /// upper-cased values sent by the Verify button.
        /// </summary>
        public AccountCredentialsEventArgs AccountPanelDetails
        {
            get
            {
                return new AccountCredentialsEventArgs() { AccountID = txtATSID.Text, SubID = txtGALVEFENSubID.Text, MerchantPIN = txtMerchantPIN.Text };
            }
        }

        public event EventHandler<AccountCredentialsEventArgs> VerifyAccountCredentials;
        /// <summary>
        /// ATSIDUpdate and MerchantPINUpdate are raised from the Leave handlers below with the box
        /// text as the argument.
        /// </summary>
        public event EventHandler<String> ATSIDUpdate;
        public event EventHandler<String> MerchantPINUpdate;

        public string GetName()
        {
            return _name;
        }

        /// <summary>
        /// Raised every time focus leaves the box, whether or not the text changed.
        /// </summary>
        private void txtATSID_Leave(object sender, EventArgs e)
        {
            ATSIDUpdate?.Invoke(this, txtATSID.Text);
        }

        private void txtMerchantPIN_Leave(object sender, EventArgs e)
        {
            MerchantPINUpdate?.Invoke(this, txtMerchantPIN.Text);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.lblAcctId = new System.Windows.Forms.Label();
            this.lblMerchantPin = new System.Windows.Forms.Label();
            this.lblTDESKey = new System.Windows.Forms.Label();
            this.txtATSID = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtGALVEFENSubID = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnVerify = new System.Windows.Forms.Button();
            this.txtMerchantPIN = new CustomPasswordTextbox();
            this.grpboxAccount = new System.Windows.Forms.GroupBox();
            this.grpboxReporting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.txtSoapReportingKey = new CustomPasswordTextbox();
            this.txtTripleDesKey = new CustomPasswordTextbox();
            this.lblSoapKey = new System.Windows.Forms.Label();
            this.grpboxIndustry = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIndustry = new System.Windows.Forms.Label();
            this.lstMerchantIndustry = new System.Windows.Forms.ComboBox();
            this.grpboxPassword = new System.Windows.Forms.GroupBox();
            this.lblPasswordProtect = new System.Windows.Forms.Label();
            this.linkLabelPasswordProtect = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpboxAccount.SuspendLayout();
            this.grpboxReporting.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpboxIndustry.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpboxPassword.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblAcctId
            // 
            this.lblAcctId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcctId.AutoSize = true;
            this.lblAcctId.Location = new System.Drawing.Point(3, 6);
            this.lblAcctId.Name = "lblAcctId";
            this.lblAcctId.Size = new System.Drawing.Size(64, 13);
            this.lblAcctId.TabIndex = 0;
            this.lblAcctId.Text = "Account ID:";
            // 
            // lblMerchantPin
            // 
            this.lblMerchantPin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMerchantPin.AutoSize = true;
            this.lblMerchantPin.Location = new System.Drawing.Point(3, 32);
            this.lblMerchantPin.Name = "lblMerchantPin";
            this.lblMerchantPin.Size = new System.Drawing.Size(76, 13);
            this.lblMerchantPin.TabIndex = 4;
            this.lblMerchantPin.Text = "Merchant PIN:";
            // 
            // lblTDESKey
            // 
            this.lblTDESKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTDESKey.AutoSize = true;
            this.lblTDESKey.Location = new System.Drawing.Point(3, 6);
            this.lblTDESKey.Name = "lblTDESKey";
            this.lblTDESKey.Size = new System.Drawing.Size(59, 13);
            this.lblTDESKey.TabIndex = 0;
            this.lblTDESKey.Text = "Account Key:";
            // 
            // txtATSID
            // 
            this.txtATSID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtATSID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtATSID.Location = new System.Drawing.Point(88, 3);
            this.txtATSID.MaxLength = 5;
            this.txtATSID.Name = "txtATSID";
            this.txtATSID.Size = new System.Drawing.Size(65, 20);
            this.txtATSID.TabIndex = 1;
            this.txtATSID.Leave += new System.EventHandler(this.txtATSID_Leave);
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(159, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 13);
            this.label5.TabIndex = 2;
            this.label5.Text = "Sub ID:";
            // 
            // txtGALVEFENSubID
            // 
            this.txtGALVEFENSubID.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGALVEFENSubID.Location = new System.Drawing.Point(208, 3);
            this.txtGALVEFENSubID.MaxLength = 5;
            this.txtGALVEFENSubID.Name = "txtGALVEFENSubID";
            this.txtGALVEFENSubID.Size = new System.Drawing.Size(65, 20);
            this.txtGALVEFENSubID.TabIndex = 3;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnVerify, 3, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblMerchantPin, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblAcctId, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtMerchantPIN, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.txtATSID, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label5, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtGALVEFENSubID, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(354, 81);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnVerify.Location = new System.Drawing.Point(276, 55);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(75, 23);
            this.btnVerify.TabIndex = 6;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // txtMerchantPIN
            // 
            this.txtMerchantPIN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMerchantPIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tableLayoutPanel2.SetColumnSpan(this.txtMerchantPIN, 3);
            this.txtMerchantPIN.Location = new System.Drawing.Point(88, 29);
            this.txtMerchantPIN.Name = "txtMerchantPIN";
            this.txtMerchantPIN.Size = new System.Drawing.Size(262, 20);
            this.txtMerchantPIN.TabIndex = 5;
            this.txtMerchantPIN.UseSystemPasswordChar = false;
            this.txtMerchantPIN.Leave += new System.EventHandler(this.txtMerchantPIN_Leave);
            // 
            // grpboxAccount
            // 
            this.grpboxAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxAccount.Controls.Add(this.tableLayoutPanel2);
            this.grpboxAccount.Location = new System.Drawing.Point(3, 3);
            this.grpboxAccount.Name = "grpboxAccount";
            this.grpboxAccount.Size = new System.Drawing.Size(416, 103);
            this.grpboxAccount.TabIndex = 2;
            this.grpboxAccount.TabStop = false;
            this.grpboxAccount.Text = "Account";
            // 
            // grpboxReporting
            // 
            this.grpboxReporting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxReporting.Controls.Add(this.tableLayoutPanel3);
            this.grpboxReporting.Location = new System.Drawing.Point(3, 109);
            this.grpboxReporting.Name = "grpboxReporting";
            this.grpboxReporting.Size = new System.Drawing.Size(416, 80);
            this.grpboxReporting.TabIndex = 3;
            this.grpboxReporting.TabStop = false;
            this.grpboxReporting.Text = "Reporting";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.txtSoapReportingKey, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtTripleDesKey, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSoapKey, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblTDESKey, 0, 0);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(353, 56);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // txtSoapReportingKey
            // 
            this.txtSoapReportingKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtSoapReportingKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtSoapReportingKey.Location = new System.Drawing.Point(88, 31);
            this.txtSoapReportingKey.Name = "txtSoapReportingKey";
            this.txtSoapReportingKey.Size = new System.Drawing.Size(150, 20);
            this.txtSoapReportingKey.TabIndex = 3;
            this.txtSoapReportingKey.UseSystemPasswordChar = false;
            // 
            // txtTripleDesKey
            // 
            this.txtTripleDesKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTripleDesKey.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.txtTripleDesKey.Location = new System.Drawing.Point(88, 3);
            this.txtTripleDesKey.Name = "txtTripleDesKey";
            this.txtTripleDesKey.Size = new System.Drawing.Size(262, 20);
            this.txtTripleDesKey.TabIndex = 1;
            this.txtTripleDesKey.UseSystemPasswordChar = false;
            // 
            // lblSoapKey
            // 
            this.lblSoapKey.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSoapKey.AutoSize = true;
            this.lblSoapKey.Location = new System.Drawing.Point(3, 34);
            this.lblSoapKey.Name = "lblSoapKey";
            this.lblSoapKey.Size = new System.Drawing.Size(77, 13);
            this.lblSoapKey.TabIndex = 2;
            this.lblSoapKey.Text = "Reporting Key:";
            // 
            // grpboxIndustry
            // 
            this.grpboxIndustry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxIndustry.Controls.Add(this.tableLayoutPanel1);
            this.grpboxIndustry.Location = new System.Drawing.Point(3, 195);
            this.grpboxIndustry.Name = "grpboxIndustry";
            this.grpboxIndustry.Size = new System.Drawing.Size(416, 52);
            this.grpboxIndustry.TabIndex = 4;
            this.grpboxIndustry.TabStop = false;
            this.grpboxIndustry.Text = "Industry";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblIndustry, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lstMerchantIndustry, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(353, 26);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblIndustry
            // 
            this.lblIndustry.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIndustry.AutoSize = true;
            this.lblIndustry.Location = new System.Drawing.Point(3, 7);
            this.lblIndustry.Name = "lblIndustry";
            this.lblIndustry.Size = new System.Drawing.Size(47, 13);
            this.lblIndustry.TabIndex = 0;
            this.lblIndustry.Text = "Industry:";
            // 
            // lstMerchantIndustry
            // 
            this.lstMerchantIndustry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.lstMerchantIndustry.FormattingEnabled = true;
            this.lstMerchantIndustry.Location = new System.Drawing.Point(88, 3);
            this.lstMerchantIndustry.Name = "lstMerchantIndustry";
            this.lstMerchantIndustry.Size = new System.Drawing.Size(121, 21);
            this.lstMerchantIndustry.TabIndex = 1;
            // 
            // grpboxPassword
            // 
            this.grpboxPassword.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxPassword.Controls.Add(this.lblPasswordProtect);
            this.grpboxPassword.Controls.Add(this.linkLabelPasswordProtect);
            this.grpboxPassword.Location = new System.Drawing.Point(3, 253);
            this.grpboxPassword.Name = "grpboxPassword";
            this.grpboxPassword.Size = new System.Drawing.Size(416, 42);
            this.grpboxPassword.TabIndex = 5;
            this.grpboxPassword.TabStop = false;
            this.grpboxPassword.Text = "Password";
            // 
            // lblPasswordProtect
            // 
            this.lblPasswordProtect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPasswordProtect.AutoSize = true;
            this.lblPasswordProtect.Location = new System.Drawing.Point(6, 19);
            this.lblPasswordProtect.Name = "lblPasswordProtect";
            this.lblPasswordProtect.Size = new System.Drawing.Size(155, 13);
            this.lblPasswordProtect.TabIndex = 0;
            this.lblPasswordProtect.Text = "Password Protect Configuration";
            // 
            // linkLabelPasswordProtect
            // 
            this.linkLabelPasswordProtect.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(147)))), ((int)(((byte)(29)))));
            this.linkLabelPasswordProtect.AutoSize = true;
            this.linkLabelPasswordProtect.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.linkLabelPasswordProtect.Location = new System.Drawing.Point(167, 19);
            this.linkLabelPasswordProtect.Name = "linkLabelPasswordProtect";
            this.linkLabelPasswordProtect.Size = new System.Drawing.Size(48, 13);
            this.linkLabelPasswordProtect.TabIndex = 1;
            this.linkLabelPasswordProtect.TabStop = true;
            this.linkLabelPasswordProtect.Text = "Disabled";
            this.linkLabelPasswordProtect.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.linkLabelPasswordProtect.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelPasswordProtect_LinkClicked);
            // 
            // AccountPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxPassword);
            this.Controls.Add(this.grpboxIndustry);
            this.Controls.Add(this.grpboxReporting);
            this.Controls.Add(this.grpboxAccount);
            this.Name = "AccountPanel";
            this.Size = new System.Drawing.Size(422, 308);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpboxAccount.ResumeLayout(false);
            this.grpboxReporting.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpboxIndustry.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpboxPassword.ResumeLayout(false);
            this.grpboxPassword.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// A plain holder for the three credential strings; it does not derive from EventArgs.
        /// </summary>
        public class AccountCredentialsEventArgs
        {
            public string AccountID { get; set; }
            public string SubID { get; set; }
            public string MerchantPIN { get; set; }
        }
    }
}
