namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class GardaTroMissingDataPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GardaTroMissingDataPanel));
            this.grpContact = new System.Windows.Forms.GroupBox();
            this.panelContactTable = new System.Windows.Forms.TableLayoutPanel();
            this.panelMiscContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelCellPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.btnSendPin = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.panelMobileCode = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMobileCode = new System.Windows.Forms.TextBox();
            this.btnVerify = new System.Windows.Forms.Button();
            this.lblVerify = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmailConfirmation = new System.Windows.Forms.Label();
            this.panelEmailForComms = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmailForComms = new System.Windows.Forms.Label();
            this.panelEmailForCommsOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpResidencyInfo = new System.Windows.Forms.GroupBox();
            this.panelResidentDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMonthlyPayment = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyPayment = new System.Windows.Forms.Label();
            this.flowLayoutMonthlyPayment = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMonthlyHousingCost = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.grpBanking = new System.Windows.Forms.GroupBox();
            this.panelBankingItems = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRoutingNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRoutingNumber = new System.Windows.Forms.Label();
            this.txtRoutingNumber = new System.Windows.Forms.TextBox();
            this.panelAccountNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.tableIncomeItems = new System.Windows.Forms.TableLayoutPanel();
            this.panelIncomeAmounts = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMonthlyIncomeGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyIncome = new System.Windows.Forms.Label();
            this.panelMonthlyIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMonthlyIncome = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelPayFrequency = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPayFrequency = new System.Windows.Forms.Label();
            this.listPayFrequency = new System.Windows.Forms.ComboBox();
            this.panelNextPayday = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNextPaydate = new System.Windows.Forms.Label();
            this.dateTimeNextPaydate = new System.Windows.Forms.DateTimePicker();
            this.lblIncomeDescription = new System.Windows.Forms.Label();
            this.grpEmployer = new System.Windows.Forms.GroupBox();
            this.panelEmployerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEmployerName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerName = new System.Windows.Forms.Label();
            this.txtEmployerName = new System.Windows.Forms.TextBox();
            this.panelEmployerPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerPhone = new System.Windows.Forms.Label();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelEmployerPhoneExt = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerPhoneExt = new System.Windows.Forms.Label();
            this.txtCompanyPhoneExt = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpContact.SuspendLayout();
            this.panelContactTable.SuspendLayout();
            this.panelMiscContact.SuspendLayout();
            this.panelCellPhone.SuspendLayout();
            this.panelMobileCode.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelEmail.SuspendLayout();
            this.panelEmailForComms.SuspendLayout();
            this.panelEmailForCommsOptions.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpResidencyInfo.SuspendLayout();
            this.panelResidentDetails.SuspendLayout();
            this.panelMonthlyPayment.SuspendLayout();
            this.flowLayoutMonthlyPayment.SuspendLayout();
            this.grpBanking.SuspendLayout();
            this.panelBankingItems.SuspendLayout();
            this.panelRoutingNumber.SuspendLayout();
            this.panelAccountNumber.SuspendLayout();
            this.grpIncome.SuspendLayout();
            this.tableIncomeItems.SuspendLayout();
            this.panelIncomeAmounts.SuspendLayout();
            this.panelMonthlyIncomeGroup.SuspendLayout();
            this.panelMonthlyIncome.SuspendLayout();
            this.panelPayFrequency.SuspendLayout();
            this.panelNextPayday.SuspendLayout();
            this.grpEmployer.SuspendLayout();
            this.panelEmployerInfo.SuspendLayout();
            this.panelEmployerName.SuspendLayout();
            this.panelEmployerPhone.SuspendLayout();
            this.panelEmployerPhoneExt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContact
            // 
            this.grpContact.AutoSize = true;
            this.grpContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.grpContact, 2);
            this.grpContact.Controls.Add(this.panelContactTable);
            this.grpContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpContact.Location = new System.Drawing.Point(3, 3);
            this.grpContact.Name = "grpContact";
            this.grpContact.Size = new System.Drawing.Size(560, 112);
            this.grpContact.TabIndex = 0;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // panelContactTable
            // 
            this.panelContactTable.AutoSize = true;
            this.panelContactTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContactTable.ColumnCount = 1;
            this.panelContactTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelContactTable.Controls.Add(this.panelMiscContact, 0, 0);
            this.panelContactTable.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.panelContactTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactTable.Location = new System.Drawing.Point(3, 16);
            this.panelContactTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactTable.Name = "panelContactTable";
            this.panelContactTable.RowCount = 2;
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelContactTable.Size = new System.Drawing.Size(554, 93);
            this.panelContactTable.TabIndex = 0;
            // 
            // panelMiscContact
            // 
            this.panelMiscContact.AutoSize = true;
            this.panelMiscContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiscContact.Controls.Add(this.panelCellPhone);
            this.panelMiscContact.Controls.Add(this.btnSendPin);
            this.panelMiscContact.Controls.Add(this.btnClear);
            this.panelMiscContact.Controls.Add(this.panelMobileCode);
            this.panelMiscContact.Controls.Add(this.btnVerify);
            this.panelMiscContact.Controls.Add(this.lblVerify);
            this.panelMiscContact.Location = new System.Drawing.Point(3, 3);
            this.panelMiscContact.MaximumSize = new System.Drawing.Size(560, 0);
            this.panelMiscContact.Name = "panelMiscContact";
            this.panelMiscContact.Size = new System.Drawing.Size(548, 39);
            this.panelMiscContact.TabIndex = 0;
            // 
            // panelCellPhone
            // 
            this.panelCellPhone.AutoSize = true;
            this.panelCellPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCellPhone.Controls.Add(this.lblMobilePhone);
            this.panelCellPhone.Controls.Add(this.txtMobilePhone);
            this.panelCellPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCellPhone.Location = new System.Drawing.Point(0, 0);
            this.panelCellPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelCellPhone.Name = "panelCellPhone";
            this.panelCellPhone.Size = new System.Drawing.Size(94, 39);
            this.panelCellPhone.TabIndex = 0;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(3, 0);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(72, 13);
            this.lblMobilePhone.TabIndex = 0;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(3, 16);
            this.txtMobilePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(76, 20);
            this.txtMobilePhone.TabIndex = 1;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMobilePhone.Enter += new System.EventHandler(this.txtMobilePhone_Enter);
            this.txtMobilePhone.Leave += new System.EventHandler(this.txtMobilePhone_Leave);
            // 
            // btnSendPin
            // 
            this.btnSendPin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSendPin.Location = new System.Drawing.Point(97, 14);
            this.btnSendPin.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new System.Drawing.Size(75, 23);
            this.btnSendPin.TabIndex = 1;
            this.btnSendPin.Text = "Send Code";
            this.btnSendPin.UseVisualStyleBackColor = true;
            this.btnSendPin.Click += new System.EventHandler(this.btnSendPin_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClear.Location = new System.Drawing.Point(178, 14);
            this.btnClear.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 2;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // panelMobileCode
            // 
            this.panelMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelMobileCode.AutoSize = true;
            this.panelMobileCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMobileCode.Controls.Add(this.label5);
            this.panelMobileCode.Controls.Add(this.txtMobileCode);
            this.panelMobileCode.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMobileCode.Location = new System.Drawing.Point(256, 0);
            this.panelMobileCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelMobileCode.Name = "panelMobileCode";
            this.panelMobileCode.Size = new System.Drawing.Size(130, 39);
            this.panelMobileCode.TabIndex = 3;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(124, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Mobile Verification Code:";
            // 
            // txtMobileCode
            // 
            this.txtMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMobileCode.Enabled = false;
            this.txtMobileCode.Location = new System.Drawing.Point(3, 16);
            this.txtMobileCode.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMobileCode.Name = "txtMobileCode";
            this.txtMobileCode.Size = new System.Drawing.Size(76, 20);
            this.txtMobileCode.TabIndex = 1;
            this.txtMobileCode.Enter += new System.EventHandler(this.txtMobileCode_Enter);
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnVerify.Enabled = false;
            this.btnVerify.Location = new System.Drawing.Point(389, 14);
            this.btnVerify.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(71, 23);
            this.btnVerify.TabIndex = 4;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // lblVerify
            // 
            this.lblVerify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerify.AutoSize = true;
            this.lblVerify.Location = new System.Drawing.Point(466, 18);
            this.lblVerify.Margin = new System.Windows.Forms.Padding(3, 10, 20, 0);
            this.lblVerify.Name = "lblVerify";
            this.lblVerify.Size = new System.Drawing.Size(62, 13);
            this.lblVerify.TabIndex = 5;
            this.lblVerify.Text = "Not Verified";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panelEmail);
            this.flowLayoutPanel1.Controls.Add(this.lblEmailConfirmation);
            this.flowLayoutPanel1.Controls.Add(this.panelEmailForComms);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 48);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(534, 42);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // panelEmail
            // 
            this.panelEmail.AutoSize = true;
            this.panelEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmail.Location = new System.Drawing.Point(0, 0);
            this.panelEmail.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(287, 42);
            this.panelEmail.TabIndex = 0;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Padding = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblEmail.Size = new System.Drawing.Size(32, 16);
            this.lblEmail.TabIndex = 0;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(3, 19);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(269, 20);
            this.txtEmail.TabIndex = 1;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblEmailConfirmation
            // 
            this.lblEmailConfirmation.AutoSize = true;
            this.lblEmailConfirmation.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblEmailConfirmation.Location = new System.Drawing.Point(290, 21);
            this.lblEmailConfirmation.Margin = new System.Windows.Forms.Padding(3, 21, 3, 0);
            this.lblEmailConfirmation.Name = "lblEmailConfirmation";
            this.lblEmailConfirmation.Size = new System.Drawing.Size(116, 13);
            this.lblEmailConfirmation.TabIndex = 1;
            this.lblEmailConfirmation.Text = "Ask consumer for email";
            // 
            // panelEmailForComms
            // 
            this.panelEmailForComms.AutoSize = true;
            this.panelEmailForComms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmailForComms.Controls.Add(this.lblEmailForComms);
            this.panelEmailForComms.Controls.Add(this.panelEmailForCommsOptions);
            this.panelEmailForComms.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmailForComms.Location = new System.Drawing.Point(409, 0);
            this.panelEmailForComms.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmailForComms.Name = "panelEmailForComms";
            this.panelEmailForComms.Size = new System.Drawing.Size(125, 42);
            this.panelEmailForComms.TabIndex = 2;
            this.panelEmailForComms.Visible = false;
            // 
            // lblEmailForComms
            // 
            this.lblEmailForComms.AutoSize = true;
            this.lblEmailForComms.Location = new System.Drawing.Point(3, 3);
            this.lblEmailForComms.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.lblEmailForComms.Name = "lblEmailForComms";
            this.lblEmailForComms.Size = new System.Drawing.Size(107, 13);
            this.lblEmailForComms.TabIndex = 0;
            this.lblEmailForComms.Text = "Email For All Comms?";
            // 
            // panelEmailForCommsOptions
            // 
            this.panelEmailForCommsOptions.AutoSize = true;
            this.panelEmailForCommsOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmailForCommsOptions.Controls.Add(this.radioButtonYes);
            this.panelEmailForCommsOptions.Controls.Add(this.radioButtonNo);
            this.panelEmailForCommsOptions.Location = new System.Drawing.Point(0, 19);
            this.panelEmailForCommsOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmailForCommsOptions.Name = "panelEmailForCommsOptions";
            this.panelEmailForCommsOptions.Size = new System.Drawing.Size(94, 23);
            this.panelEmailForCommsOptions.TabIndex = 1;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Location = new System.Drawing.Point(3, 3);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(52, 3);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Controls.Add(this.grpContact, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpResidencyInfo, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpBanking, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpIncome, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpEmployer, 0, 3);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(560, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(566, 411);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // grpResidencyInfo
            // 
            this.grpResidencyInfo.AutoSize = true;
            this.grpResidencyInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpResidencyInfo.Controls.Add(this.panelResidentDetails);
            this.grpResidencyInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResidencyInfo.Location = new System.Drawing.Point(3, 121);
            this.grpResidencyInfo.Name = "grpResidencyInfo";
            this.grpResidencyInfo.Size = new System.Drawing.Size(127, 61);
            this.grpResidencyInfo.TabIndex = 1;
            this.grpResidencyInfo.TabStop = false;
            this.grpResidencyInfo.Text = "Residency Information";
            // 
            // panelResidentDetails
            // 
            this.panelResidentDetails.AutoSize = true;
            this.panelResidentDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentDetails.Controls.Add(this.panelMonthlyPayment);
            this.panelResidentDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResidentDetails.Location = new System.Drawing.Point(3, 16);
            this.panelResidentDetails.Name = "panelResidentDetails";
            this.panelResidentDetails.Size = new System.Drawing.Size(121, 42);
            this.panelResidentDetails.TabIndex = 0;
            // 
            // panelMonthlyPayment
            // 
            this.panelMonthlyPayment.AutoSize = true;
            this.panelMonthlyPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyPayment.Controls.Add(this.lblMonthlyPayment);
            this.panelMonthlyPayment.Controls.Add(this.flowLayoutMonthlyPayment);
            this.panelMonthlyPayment.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyPayment.Location = new System.Drawing.Point(0, 0);
            this.panelMonthlyPayment.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyPayment.Name = "panelMonthlyPayment";
            this.panelMonthlyPayment.Size = new System.Drawing.Size(121, 42);
            this.panelMonthlyPayment.TabIndex = 0;
            this.panelMonthlyPayment.Visible = false;
            // 
            // lblMonthlyPayment
            // 
            this.lblMonthlyPayment.AutoSize = true;
            this.lblMonthlyPayment.Location = new System.Drawing.Point(3, 3);
            this.lblMonthlyPayment.Margin = new System.Windows.Forms.Padding(3);
            this.lblMonthlyPayment.Name = "lblMonthlyPayment";
            this.lblMonthlyPayment.Size = new System.Drawing.Size(88, 13);
            this.lblMonthlyPayment.TabIndex = 0;
            this.lblMonthlyPayment.Text = "Monthly Payment";
            // 
            // flowLayoutMonthlyPayment
            // 
            this.flowLayoutMonthlyPayment.AutoSize = true;
            this.flowLayoutMonthlyPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutMonthlyPayment.Controls.Add(this.label2);
            this.flowLayoutMonthlyPayment.Controls.Add(this.txtMonthlyHousingCost);
            this.flowLayoutMonthlyPayment.Controls.Add(this.label3);
            this.flowLayoutMonthlyPayment.Location = new System.Drawing.Point(3, 19);
            this.flowLayoutMonthlyPayment.Margin = new System.Windows.Forms.Padding(3, 0, 25, 3);
            this.flowLayoutMonthlyPayment.Name = "flowLayoutMonthlyPayment";
            this.flowLayoutMonthlyPayment.Size = new System.Drawing.Size(93, 20);
            this.flowLayoutMonthlyPayment.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "$";
            // 
            // txtMonthlyHousingCost
            // 
            this.txtMonthlyHousingCost.AccessibleName = "Monthly Mortgage";
            this.txtMonthlyHousingCost.Location = new System.Drawing.Point(13, 0);
            this.txtMonthlyHousingCost.Margin = new System.Windows.Forms.Padding(0);
            this.txtMonthlyHousingCost.MaxLength = 9;
            this.txtMonthlyHousingCost.Name = "txtMonthlyHousingCost";
            this.txtMonthlyHousingCost.Size = new System.Drawing.Size(58, 20);
            this.txtMonthlyHousingCost.TabIndex = 1;
            this.txtMonthlyHousingCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 3);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = ".00";
            // 
            // grpBanking
            // 
            this.grpBanking.AutoSize = true;
            this.grpBanking.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpBanking.Controls.Add(this.panelBankingItems);
            this.grpBanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBanking.Location = new System.Drawing.Point(136, 121);
            this.grpBanking.Name = "grpBanking";
            this.grpBanking.Size = new System.Drawing.Size(427, 61);
            this.grpBanking.TabIndex = 2;
            this.grpBanking.TabStop = false;
            this.grpBanking.Text = "Banking";
            // 
            // panelBankingItems
            // 
            this.panelBankingItems.AutoSize = true;
            this.panelBankingItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBankingItems.Controls.Add(this.panelRoutingNumber);
            this.panelBankingItems.Controls.Add(this.panelAccountNumber);
            this.panelBankingItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBankingItems.Location = new System.Drawing.Point(3, 16);
            this.panelBankingItems.Name = "panelBankingItems";
            this.panelBankingItems.Size = new System.Drawing.Size(421, 42);
            this.panelBankingItems.TabIndex = 0;
            // 
            // panelRoutingNumber
            // 
            this.panelRoutingNumber.AutoSize = true;
            this.panelRoutingNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRoutingNumber.Controls.Add(this.lblRoutingNumber);
            this.panelRoutingNumber.Controls.Add(this.txtRoutingNumber);
            this.panelRoutingNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelRoutingNumber.Location = new System.Drawing.Point(0, 0);
            this.panelRoutingNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelRoutingNumber.Name = "panelRoutingNumber";
            this.panelRoutingNumber.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.panelRoutingNumber.Size = new System.Drawing.Size(108, 42);
            this.panelRoutingNumber.TabIndex = 0;
            // 
            // lblRoutingNumber
            // 
            this.lblRoutingNumber.AutoSize = true;
            this.lblRoutingNumber.Location = new System.Drawing.Point(3, 3);
            this.lblRoutingNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblRoutingNumber.Name = "lblRoutingNumber";
            this.lblRoutingNumber.Size = new System.Drawing.Size(84, 13);
            this.lblRoutingNumber.TabIndex = 0;
            this.lblRoutingNumber.Text = "Routing Number";
            // 
            // txtRoutingNumber
            // 
            this.txtRoutingNumber.AccessibleName = "Routing Number";
            this.txtRoutingNumber.Location = new System.Drawing.Point(3, 19);
            this.txtRoutingNumber.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtRoutingNumber.MaxLength = 11;
            this.txtRoutingNumber.Name = "txtRoutingNumber";
            this.txtRoutingNumber.Size = new System.Drawing.Size(75, 20);
            this.txtRoutingNumber.TabIndex = 1;
            // 
            // panelAccountNumber
            // 
            this.panelAccountNumber.AutoSize = true;
            this.panelAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccountNumber.Controls.Add(this.lblAccountNumber);
            this.panelAccountNumber.Controls.Add(this.txtAccountNumber);
            this.panelAccountNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAccountNumber.Location = new System.Drawing.Point(108, 0);
            this.panelAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccountNumber.Name = "panelAccountNumber";
            this.panelAccountNumber.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
            this.panelAccountNumber.Size = new System.Drawing.Size(108, 42);
            this.panelAccountNumber.TabIndex = 1;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Location = new System.Drawing.Point(3, 3);
            this.lblAccountNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(87, 13);
            this.lblAccountNumber.TabIndex = 0;
            this.lblAccountNumber.Text = "Account Number";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.AccessibleName = "Banking Number";
            this.txtAccountNumber.Location = new System.Drawing.Point(3, 19);
            this.txtAccountNumber.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtAccountNumber.MaxLength = 32;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(75, 20);
            this.txtAccountNumber.TabIndex = 1;
            // 
            // grpIncome
            // 
            this.grpIncome.AutoSize = true;
            this.grpIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.grpIncome, 2);
            this.grpIncome.Controls.Add(this.tableIncomeItems);
            this.grpIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIncome.Location = new System.Drawing.Point(3, 188);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new System.Drawing.Size(560, 156);
            this.grpIncome.TabIndex = 3;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Income";
            // 
            // tableIncomeItems
            // 
            this.tableIncomeItems.AutoSize = true;
            this.tableIncomeItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableIncomeItems.ColumnCount = 1;
            this.tableIncomeItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableIncomeItems.Controls.Add(this.panelIncomeAmounts, 0, 0);
            this.tableIncomeItems.Controls.Add(this.lblIncomeDescription, 0, 1);
            this.tableIncomeItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableIncomeItems.Location = new System.Drawing.Point(3, 16);
            this.tableIncomeItems.Name = "tableIncomeItems";
            this.tableIncomeItems.RowCount = 2;
            this.tableIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableIncomeItems.Size = new System.Drawing.Size(554, 137);
            this.tableIncomeItems.TabIndex = 0;
            // 
            // panelIncomeAmounts
            // 
            this.panelIncomeAmounts.AutoSize = true;
            this.panelIncomeAmounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeAmounts.Controls.Add(this.panelMonthlyIncomeGroup);
            this.panelIncomeAmounts.Controls.Add(this.panelPayFrequency);
            this.panelIncomeAmounts.Controls.Add(this.panelNextPayday);
            this.panelIncomeAmounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncomeAmounts.Location = new System.Drawing.Point(3, 3);
            this.panelIncomeAmounts.Name = "panelIncomeAmounts";
            this.panelIncomeAmounts.Size = new System.Drawing.Size(548, 45);
            this.panelIncomeAmounts.TabIndex = 0;
            // 
            // panelMonthlyIncomeGroup
            // 
            this.panelMonthlyIncomeGroup.AutoSize = true;
            this.panelMonthlyIncomeGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyIncomeGroup.Controls.Add(this.lblMonthlyIncome);
            this.panelMonthlyIncomeGroup.Controls.Add(this.panelMonthlyIncome);
            this.panelMonthlyIncomeGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyIncomeGroup.Location = new System.Drawing.Point(0, 0);
            this.panelMonthlyIncomeGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyIncomeGroup.Name = "panelMonthlyIncomeGroup";
            this.panelMonthlyIncomeGroup.Size = new System.Drawing.Size(163, 45);
            this.panelMonthlyIncomeGroup.TabIndex = 0;
            // 
            // lblMonthlyIncome
            // 
            this.lblMonthlyIncome.AutoSize = true;
            this.lblMonthlyIncome.Location = new System.Drawing.Point(3, 0);
            this.lblMonthlyIncome.Name = "lblMonthlyIncome";
            this.lblMonthlyIncome.Size = new System.Drawing.Size(82, 13);
            this.lblMonthlyIncome.TabIndex = 0;
            this.lblMonthlyIncome.Text = "Monthly Income";
            // 
            // panelMonthlyIncome
            // 
            this.panelMonthlyIncome.AutoSize = true;
            this.panelMonthlyIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyIncome.Controls.Add(this.label7);
            this.panelMonthlyIncome.Controls.Add(this.txtMonthlyIncome);
            this.panelMonthlyIncome.Controls.Add(this.label8);
            this.panelMonthlyIncome.Location = new System.Drawing.Point(3, 16);
            this.panelMonthlyIncome.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.panelMonthlyIncome.Name = "panelMonthlyIncome";
            this.panelMonthlyIncome.Size = new System.Drawing.Size(135, 26);
            this.panelMonthlyIncome.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 6);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(13, 13);
            this.label7.TabIndex = 0;
            this.label7.Text = "$";
            // 
            // txtMonthlyIncome
            // 
            this.txtMonthlyIncome.AccessibleName = "Monthly Income";
            this.txtMonthlyIncome.Location = new System.Drawing.Point(13, 3);
            this.txtMonthlyIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtMonthlyIncome.MaxLength = 10;
            this.txtMonthlyIncome.Name = "txtMonthlyIncome";
            this.txtMonthlyIncome.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyIncome.TabIndex = 1;
            this.txtMonthlyIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(113, 6);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(22, 13);
            this.label8.TabIndex = 2;
            this.label8.Text = ".00";
            // 
            // panelPayFrequency
            // 
            this.panelPayFrequency.AutoSize = true;
            this.panelPayFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPayFrequency.Controls.Add(this.lblPayFrequency);
            this.panelPayFrequency.Controls.Add(this.listPayFrequency);
            this.panelPayFrequency.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPayFrequency.Location = new System.Drawing.Point(163, 0);
            this.panelPayFrequency.Margin = new System.Windows.Forms.Padding(0);
            this.panelPayFrequency.Name = "panelPayFrequency";
            this.panelPayFrequency.Size = new System.Drawing.Size(144, 43);
            this.panelPayFrequency.TabIndex = 1;
            // 
            // lblPayFrequency
            // 
            this.lblPayFrequency.AutoSize = true;
            this.lblPayFrequency.Location = new System.Drawing.Point(3, 3);
            this.lblPayFrequency.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblPayFrequency.Name = "lblPayFrequency";
            this.lblPayFrequency.Size = new System.Drawing.Size(123, 13);
            this.lblPayFrequency.TabIndex = 0;
            this.lblPayFrequency.Text = "How often are you paid?";
            // 
            // listPayFrequency
            // 
            this.listPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listPayFrequency.FormattingEnabled = true;
            this.listPayFrequency.Location = new System.Drawing.Point(3, 19);
            this.listPayFrequency.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.listPayFrequency.Name = "listPayFrequency";
            this.listPayFrequency.Size = new System.Drawing.Size(116, 21);
            this.listPayFrequency.TabIndex = 1;
            // 
            // panelNextPayday
            // 
            this.panelNextPayday.AutoSize = true;
            this.panelNextPayday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelNextPayday.Controls.Add(this.lblNextPaydate);
            this.panelNextPayday.Controls.Add(this.dateTimeNextPaydate);
            this.panelNextPayday.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelNextPayday.Location = new System.Drawing.Point(307, 0);
            this.panelNextPayday.Margin = new System.Windows.Forms.Padding(0);
            this.panelNextPayday.Name = "panelNextPayday";
            this.panelNextPayday.Size = new System.Drawing.Size(178, 42);
            this.panelNextPayday.TabIndex = 2;
            // 
            // lblNextPaydate
            // 
            this.lblNextPaydate.AutoSize = true;
            this.lblNextPaydate.Location = new System.Drawing.Point(3, 3);
            this.lblNextPaydate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblNextPaydate.Name = "lblNextPaydate";
            this.lblNextPaydate.Size = new System.Drawing.Size(67, 13);
            this.lblNextPaydate.TabIndex = 0;
            this.lblNextPaydate.Text = "Next Payday";
            // 
            // dateTimeNextPaydate
            // 
            this.dateTimeNextPaydate.CustomFormat = "dddd MM\'/\'dd\'/\'yyyy";
            this.dateTimeNextPaydate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeNextPaydate.Location = new System.Drawing.Point(3, 19);
            this.dateTimeNextPaydate.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.dateTimeNextPaydate.Name = "dateTimeNextPaydate";
            this.dateTimeNextPaydate.Size = new System.Drawing.Size(160, 20);
            this.dateTimeNextPaydate.TabIndex = 1;
            // 
            // lblIncomeDescription
            // 
            this.lblIncomeDescription.AutoSize = true;
            this.lblIncomeDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIncomeDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncomeDescription.Location = new System.Drawing.Point(3, 54);
            this.lblIncomeDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.lblIncomeDescription.MaximumSize = new System.Drawing.Size(500, 900);
            this.lblIncomeDescription.Name = "lblIncomeDescription";
            this.lblIncomeDescription.Size = new System.Drawing.Size(500, 78);
            this.lblIncomeDescription.TabIndex = 1;
            this.lblIncomeDescription.Text = resources.GetString("lblIncomeDescription.Text");
            // 
            // grpEmployer
            // 
            this.grpEmployer.AutoSize = true;
            this.grpEmployer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.grpEmployer, 2);
            this.grpEmployer.Controls.Add(this.panelEmployerInfo);
            this.grpEmployer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEmployer.Location = new System.Drawing.Point(3, 350);
            this.grpEmployer.Name = "grpEmployer";
            this.grpEmployer.Size = new System.Drawing.Size(560, 58);
            this.grpEmployer.TabIndex = 4;
            this.grpEmployer.TabStop = false;
            this.grpEmployer.Text = "Employer";
            // 
            // panelEmployerInfo
            // 
            this.panelEmployerInfo.AutoSize = true;
            this.panelEmployerInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerInfo.Controls.Add(this.panelEmployerName);
            this.panelEmployerInfo.Controls.Add(this.panelEmployerPhone);
            this.panelEmployerInfo.Controls.Add(this.panelEmployerPhoneExt);
            this.panelEmployerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEmployerInfo.Location = new System.Drawing.Point(3, 16);
            this.panelEmployerInfo.Name = "panelEmployerInfo";
            this.panelEmployerInfo.Size = new System.Drawing.Size(554, 39);
            this.panelEmployerInfo.TabIndex = 0;
            // 
            // panelEmployerName
            // 
            this.panelEmployerName.AutoSize = true;
            this.panelEmployerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerName.Controls.Add(this.lblEmployerName);
            this.panelEmployerName.Controls.Add(this.txtEmployerName);
            this.panelEmployerName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerName.Location = new System.Drawing.Point(0, 0);
            this.panelEmployerName.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerName.Name = "panelEmployerName";
            this.panelEmployerName.Size = new System.Drawing.Size(180, 39);
            this.panelEmployerName.TabIndex = 0;
            // 
            // lblEmployerName
            // 
            this.lblEmployerName.AutoSize = true;
            this.lblEmployerName.Location = new System.Drawing.Point(3, 0);
            this.lblEmployerName.Name = "lblEmployerName";
            this.lblEmployerName.Size = new System.Drawing.Size(81, 13);
            this.lblEmployerName.TabIndex = 0;
            this.lblEmployerName.Text = "Employer Name";
            // 
            // txtEmployerName
            // 
            this.txtEmployerName.Location = new System.Drawing.Point(3, 16);
            this.txtEmployerName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtEmployerName.MaxLength = 30;
            this.txtEmployerName.Name = "txtEmployerName";
            this.txtEmployerName.Size = new System.Drawing.Size(162, 20);
            this.txtEmployerName.TabIndex = 1;
            // 
            // panelEmployerPhone
            // 
            this.panelEmployerPhone.AutoSize = true;
            this.panelEmployerPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerPhone.Controls.Add(this.lblEmployerPhone);
            this.panelEmployerPhone.Controls.Add(this.txtCompanyPhone);
            this.panelEmployerPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerPhone.Location = new System.Drawing.Point(180, 0);
            this.panelEmployerPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerPhone.Name = "panelEmployerPhone";
            this.panelEmployerPhone.Size = new System.Drawing.Size(94, 39);
            this.panelEmployerPhone.TabIndex = 1;
            // 
            // lblEmployerPhone
            // 
            this.lblEmployerPhone.AutoSize = true;
            this.lblEmployerPhone.Location = new System.Drawing.Point(3, 0);
            this.lblEmployerPhone.Name = "lblEmployerPhone";
            this.lblEmployerPhone.Size = new System.Drawing.Size(84, 13);
            this.lblEmployerPhone.TabIndex = 0;
            this.lblEmployerPhone.Text = "Employer Phone";
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(3, 16);
            this.txtCompanyPhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCompanyPhone.TabIndex = 1;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelEmployerPhoneExt
            // 
            this.panelEmployerPhoneExt.AutoSize = true;
            this.panelEmployerPhoneExt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerPhoneExt.Controls.Add(this.lblEmployerPhoneExt);
            this.panelEmployerPhoneExt.Controls.Add(this.txtCompanyPhoneExt);
            this.panelEmployerPhoneExt.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerPhoneExt.Location = new System.Drawing.Point(274, 0);
            this.panelEmployerPhoneExt.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerPhoneExt.Name = "panelEmployerPhoneExt";
            this.panelEmployerPhoneExt.Size = new System.Drawing.Size(108, 39);
            this.panelEmployerPhoneExt.TabIndex = 2;
            // 
            // lblEmployerPhoneExt
            // 
            this.lblEmployerPhoneExt.AutoSize = true;
            this.lblEmployerPhoneExt.Location = new System.Drawing.Point(3, 0);
            this.lblEmployerPhoneExt.Name = "lblEmployerPhoneExt";
            this.lblEmployerPhoneExt.Size = new System.Drawing.Size(102, 13);
            this.lblEmployerPhoneExt.TabIndex = 0;
            this.lblEmployerPhoneExt.Text = "Employer Phone Ext";
            // 
            // txtCompanyPhoneExt
            // 
            this.txtCompanyPhoneExt.Location = new System.Drawing.Point(3, 16);
            this.txtCompanyPhoneExt.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtCompanyPhoneExt.MaxLength = 10;
            this.txtCompanyPhoneExt.Name = "txtCompanyPhoneExt";
            this.txtCompanyPhoneExt.Size = new System.Drawing.Size(50, 20);
            this.txtCompanyPhoneExt.TabIndex = 1;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // GardaTroMissingDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "GardaTroMissingDataPanel";
            this.Size = new System.Drawing.Size(589, 433);
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.panelContactTable.ResumeLayout(false);
            this.panelContactTable.PerformLayout();
            this.panelMiscContact.ResumeLayout(false);
            this.panelMiscContact.PerformLayout();
            this.panelCellPhone.ResumeLayout(false);
            this.panelCellPhone.PerformLayout();
            this.panelMobileCode.ResumeLayout(false);
            this.panelMobileCode.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            this.panelEmailForComms.ResumeLayout(false);
            this.panelEmailForComms.PerformLayout();
            this.panelEmailForCommsOptions.ResumeLayout(false);
            this.panelEmailForCommsOptions.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpResidencyInfo.ResumeLayout(false);
            this.grpResidencyInfo.PerformLayout();
            this.panelResidentDetails.ResumeLayout(false);
            this.panelResidentDetails.PerformLayout();
            this.panelMonthlyPayment.ResumeLayout(false);
            this.panelMonthlyPayment.PerformLayout();
            this.flowLayoutMonthlyPayment.ResumeLayout(false);
            this.flowLayoutMonthlyPayment.PerformLayout();
            this.grpBanking.ResumeLayout(false);
            this.grpBanking.PerformLayout();
            this.panelBankingItems.ResumeLayout(false);
            this.panelBankingItems.PerformLayout();
            this.panelRoutingNumber.ResumeLayout(false);
            this.panelRoutingNumber.PerformLayout();
            this.panelAccountNumber.ResumeLayout(false);
            this.panelAccountNumber.PerformLayout();
            this.grpIncome.ResumeLayout(false);
            this.grpIncome.PerformLayout();
            this.tableIncomeItems.ResumeLayout(false);
            this.tableIncomeItems.PerformLayout();
            this.panelIncomeAmounts.ResumeLayout(false);
            this.panelIncomeAmounts.PerformLayout();
            this.panelMonthlyIncomeGroup.ResumeLayout(false);
            this.panelMonthlyIncomeGroup.PerformLayout();
            this.panelMonthlyIncome.ResumeLayout(false);
            this.panelMonthlyIncome.PerformLayout();
            this.panelPayFrequency.ResumeLayout(false);
            this.panelPayFrequency.PerformLayout();
            this.panelNextPayday.ResumeLayout(false);
            this.panelNextPayday.PerformLayout();
            this.grpEmployer.ResumeLayout(false);
            this.grpEmployer.PerformLayout();
            this.panelEmployerInfo.ResumeLayout(false);
            this.panelEmployerInfo.PerformLayout();
            this.panelEmployerName.ResumeLayout(false);
            this.panelEmployerName.PerformLayout();
            this.panelEmployerPhone.ResumeLayout(false);
            this.panelEmployerPhone.PerformLayout();
            this.panelEmployerPhoneExt.ResumeLayout(false);
            this.panelEmployerPhoneExt.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox grpContact;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.GroupBox grpResidencyInfo;
        private System.Windows.Forms.FlowLayoutPanel panelResidentDetails;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyPayment;
        private System.Windows.Forms.Label lblMonthlyPayment;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutMonthlyPayment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMonthlyHousingCost;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TableLayoutPanel panelContactTable;
        private System.Windows.Forms.FlowLayoutPanel panelMiscContact;
        private System.Windows.Forms.FlowLayoutPanel panelCellPhone;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.MaskedTextBox txtMobilePhone;
        private System.Windows.Forms.Button btnSendPin;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.FlowLayoutPanel panelMobileCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtMobileCode;
        private System.Windows.Forms.Button btnVerify;
        private System.Windows.Forms.Label lblVerify;
        private System.Windows.Forms.GroupBox grpBanking;
        private System.Windows.Forms.FlowLayoutPanel panelBankingItems;
        private System.Windows.Forms.FlowLayoutPanel panelRoutingNumber;
        private System.Windows.Forms.Label lblRoutingNumber;
        private System.Windows.Forms.TextBox txtRoutingNumber;
        private System.Windows.Forms.FlowLayoutPanel panelAccountNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.GroupBox grpIncome;
        private System.Windows.Forms.TableLayoutPanel tableIncomeItems;
        private System.Windows.Forms.FlowLayoutPanel panelIncomeAmounts;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyIncomeGroup;
        private System.Windows.Forms.Label lblMonthlyIncome;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyIncome;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMonthlyIncome;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel panelPayFrequency;
        private System.Windows.Forms.Label lblPayFrequency;
        private System.Windows.Forms.ComboBox listPayFrequency;
        private System.Windows.Forms.FlowLayoutPanel panelNextPayday;
        private System.Windows.Forms.Label lblNextPaydate;
        private System.Windows.Forms.DateTimePicker dateTimeNextPaydate;
        private System.Windows.Forms.Label lblIncomeDescription;
        private System.Windows.Forms.GroupBox grpEmployer;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerInfo;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerName;
        private System.Windows.Forms.Label lblEmployerName;
        private System.Windows.Forms.TextBox txtEmployerName;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerPhone;
        private System.Windows.Forms.Label lblEmployerPhone;
        private System.Windows.Forms.MaskedTextBox txtCompanyPhone;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerPhoneExt;
        private System.Windows.Forms.Label lblEmployerPhoneExt;
        private System.Windows.Forms.TextBox txtCompanyPhoneExt;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel panelEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.Label lblEmailConfirmation;
        private System.Windows.Forms.FlowLayoutPanel panelEmailForComms;
        private System.Windows.Forms.Label lblEmailForComms;
        private System.Windows.Forms.FlowLayoutPanel panelEmailForCommsOptions;
        private System.Windows.Forms.RadioButton radioButtonYes;
        private System.Windows.Forms.RadioButton radioButtonNo;
    }
}
