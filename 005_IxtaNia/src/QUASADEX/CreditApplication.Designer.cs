namespace IxtaNia.QUASADEX
{
    partial class CreditApplication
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditApplication));
            this.panelApplicantLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.tableName = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.tableAddress = new System.Windows.Forms.TableLayoutPanel();
            this.txtZip = new System.Windows.Forms.MaskedTextBox();
            this.lblZip = new System.Windows.Forms.Label();
            this.comboState = new System.Windows.Forms.ComboBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.lblState = new System.Windows.Forms.Label();
            this.txtCity = new System.Windows.Forms.TextBox();
            this.lblCity = new System.Windows.Forms.Label();
            this.panelAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAddress2 = new System.Windows.Forms.Label();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.grpPhone = new System.Windows.Forms.GroupBox();
            this.tablePhone = new System.Windows.Forms.TableLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.grpEmployment = new System.Windows.Forms.GroupBox();
            this.tableEmployment = new System.Windows.Forms.TableLayoutPanel();
            this.panelIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.lblIncomeDollarSign = new System.Windows.Forms.Label();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.lblIncomeCents = new System.Windows.Forms.Label();
            this.lblEmployer = new System.Windows.Forms.Label();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtEmployerName = new System.Windows.Forms.TextBox();
            this.lblCompanyPhone = new System.Windows.Forms.Label();
            this.lblIncome = new System.Windows.Forms.Label();
            this.grpAmount = new System.Windows.Forms.GroupBox();
            this.panelAmount = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmountDollarSign = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblAmountCents = new System.Windows.Forms.Label();
            this.panelApplicantRight = new System.Windows.Forms.FlowLayoutPanel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.tableInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.flowPhotoId = new System.Windows.Forms.FlowLayoutPanel();
            this.chkPhotoId = new System.Windows.Forms.CheckBox();
            this.tablePhotoId = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhotoIdNumber = new System.Windows.Forms.Label();
            this.txtPhotoIdNumber = new System.Windows.Forms.TextBox();
            this.txtPhotoIdExpDate = new System.Windows.Forms.MaskedTextBox();
            this.lblPhotoIdState = new System.Windows.Forms.Label();
            this.comboPhotoIdState = new System.Windows.Forms.ComboBox();
            this.lblPhotoIdExpDate = new System.Windows.Forms.Label();
            this.grpVehicle = new System.Windows.Forms.GroupBox();
            this.tableVehicle = new System.Windows.Forms.TableLayoutPanel();
            this.txtVehicleYear = new System.Windows.Forms.MaskedTextBox();
            this.lblVehicleYear = new System.Windows.Forms.Label();
            this.lblVehicleMake = new System.Windows.Forms.Label();
            this.lblVehicleModel = new System.Windows.Forms.Label();
            this.comboVehicleMake = new System.Windows.Forms.ComboBox();
            this.comboVehicleModel = new System.Windows.Forms.ComboBox();
            this.lblOdometer = new System.Windows.Forms.Label();
            this.txtOdometer = new System.Windows.Forms.TextBox();
            this.lblVIN = new System.Windows.Forms.Label();
            this.txtVIN = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAssociateId = new System.Windows.Forms.Label();
            this.txtAssociateId = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnNext1 = new System.Windows.Forms.Button();
            this.btnNext2 = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.browserDisclosure = new System.Windows.Forms.WebBrowser();
            this.tableApplication = new System.Windows.Forms.TableLayoutPanel();
            this.tableTerms = new System.Windows.Forms.TableLayoutPanel();
            this.chkConfirmed = new System.Windows.Forms.CheckBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tableMobilePinVerification = new System.Windows.Forms.TableLayoutPanel();
            this.grpMobileVerification = new System.Windows.Forms.GroupBox();
            this.tableMobileVerification = new System.Windows.Forms.TableLayoutPanel();
            this.txtVerificationPin = new System.Windows.Forms.TextBox();
            this.lblVerificationPin = new System.Windows.Forms.Label();
            this.btnResendPin = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.panelApplicantLeft.SuspendLayout();
            this.grpName.SuspendLayout();
            this.tableName.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.tableAddress.SuspendLayout();
            this.panelAddress2.SuspendLayout();
            this.grpPhone.SuspendLayout();
            this.tablePhone.SuspendLayout();
            this.grpEmployment.SuspendLayout();
            this.tableEmployment.SuspendLayout();
            this.panelIncome.SuspendLayout();
            this.grpAmount.SuspendLayout();
            this.panelAmount.SuspendLayout();
            this.panelApplicantRight.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.tableInfo.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.flowPhotoId.SuspendLayout();
            this.tablePhotoId.SuspendLayout();
            this.grpVehicle.SuspendLayout();
            this.tableVehicle.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableApplication.SuspendLayout();
            this.tableTerms.SuspendLayout();
            this.tableMobilePinVerification.SuspendLayout();
            this.grpMobileVerification.SuspendLayout();
            this.tableMobileVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelApplicantLeft
            // 
            this.panelApplicantLeft.AutoSize = true;
            this.panelApplicantLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelApplicantLeft.Controls.Add(this.grpName);
            this.panelApplicantLeft.Controls.Add(this.grpAddress);
            this.panelApplicantLeft.Controls.Add(this.grpPhone);
            this.panelApplicantLeft.Controls.Add(this.grpEmployment);
            this.panelApplicantLeft.Controls.Add(this.grpAmount);
            this.panelApplicantLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApplicantLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelApplicantLeft.Location = new System.Drawing.Point(0, 0);
            this.panelApplicantLeft.Margin = new System.Windows.Forms.Padding(0);
            this.panelApplicantLeft.Name = "panelApplicantLeft";
            this.panelApplicantLeft.Size = new System.Drawing.Size(294, 434);
            this.panelApplicantLeft.TabIndex = 0;
            this.panelApplicantLeft.WrapContents = false;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.tableName);
            this.grpName.Location = new System.Drawing.Point(3, 3);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(288, 61);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // tableName
            // 
            this.tableName.ColumnCount = 2;
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.Controls.Add(this.lblFirstName, 0, 0);
            this.tableName.Controls.Add(this.lblLastName, 1, 0);
            this.tableName.Controls.Add(this.txtFirstName, 0, 1);
            this.tableName.Controls.Add(this.txtLastName, 1, 1);
            this.tableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableName.Location = new System.Drawing.Point(3, 16);
            this.tableName.Name = "tableName";
            this.tableName.RowCount = 2;
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableName.Size = new System.Drawing.Size(282, 42);
            this.tableName.TabIndex = 0;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(3, 3);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(26, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First";
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(144, 3);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(27, 13);
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(3, 19);
            this.txtFirstName.MaxLength = 30;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(119, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(144, 19);
            this.txtLastName.MaxLength = 30;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(120, 20);
            this.txtLastName.TabIndex = 3;
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.tableAddress);
            this.grpAddress.Location = new System.Drawing.Point(3, 70);
            this.grpAddress.MaximumSize = new System.Drawing.Size(288, 400);
            this.grpAddress.MinimumSize = new System.Drawing.Size(288, 10);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(288, 114);
            this.grpAddress.TabIndex = 1;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // tableAddress
            // 
            this.tableAddress.ColumnCount = 3;
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableAddress.Controls.Add(this.txtZip, 2, 3);
            this.tableAddress.Controls.Add(this.lblZip, 2, 2);
            this.tableAddress.Controls.Add(this.comboState, 1, 3);
            this.tableAddress.Controls.Add(this.txtAddress1, 0, 0);
            this.tableAddress.Controls.Add(this.lblState, 1, 2);
            this.tableAddress.Controls.Add(this.txtCity, 0, 3);
            this.tableAddress.Controls.Add(this.lblCity, 0, 2);
            this.tableAddress.Controls.Add(this.panelAddress2, 0, 1);
            this.tableAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAddress.Location = new System.Drawing.Point(3, 16);
            this.tableAddress.Name = "tableAddress";
            this.tableAddress.RowCount = 4;
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.Size = new System.Drawing.Size(282, 95);
            this.tableAddress.TabIndex = 0;
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(235, 71);
            this.txtZip.Mask = "00000";
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new System.Drawing.Size(44, 20);
            this.txtZip.TabIndex = 7;
            this.txtZip.ValidatingType = typeof(int);
            // 
            // lblZip
            // 
            this.lblZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblZip.AutoSize = true;
            this.lblZip.Location = new System.Drawing.Point(235, 55);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(25, 13);
            this.lblZip.TabIndex = 6;
            this.lblZip.Text = "Zip:";
            // 
            // comboState
            // 
            this.comboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboState.FormattingEnabled = true;
            this.comboState.Location = new System.Drawing.Point(120, 71);
            this.comboState.Name = "comboState";
            this.comboState.Size = new System.Drawing.Size(108, 21);
            this.comboState.TabIndex = 5;
            // 
            // txtAddress1
            // 
            this.tableAddress.SetColumnSpan(this.txtAddress1, 3);
            this.txtAddress1.Location = new System.Drawing.Point(3, 3);
            this.txtAddress1.MaxLength = 64;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(254, 20);
            this.txtAddress1.TabIndex = 0;
            // 
            // lblState
            // 
            this.lblState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblState.AutoSize = true;
            this.lblState.Location = new System.Drawing.Point(120, 55);
            this.lblState.Name = "lblState";
            this.lblState.Size = new System.Drawing.Size(35, 13);
            this.lblState.TabIndex = 4;
            this.lblState.Text = "State:";
            // 
            // txtCity
            // 
            this.txtCity.Location = new System.Drawing.Point(3, 71);
            this.txtCity.MaxLength = 32;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new System.Drawing.Size(105, 20);
            this.txtCity.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new System.Drawing.Point(3, 55);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new System.Drawing.Size(27, 13);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "City:";
            // 
            // panelAddress2
            // 
            this.tableAddress.SetColumnSpan(this.panelAddress2, 3);
            this.panelAddress2.Controls.Add(this.lblAddress2);
            this.panelAddress2.Controls.Add(this.txtAddress2);
            this.panelAddress2.Location = new System.Drawing.Point(0, 26);
            this.panelAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddress2.Name = "panelAddress2";
            this.panelAddress2.Size = new System.Drawing.Size(276, 26);
            this.panelAddress2.TabIndex = 1;
            // 
            // lblAddress2
            // 
            this.lblAddress2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAddress2.AutoSize = true;
            this.lblAddress2.Location = new System.Drawing.Point(3, 6);
            this.lblAddress2.Name = "lblAddress2";
            this.lblAddress2.Size = new System.Drawing.Size(72, 13);
            this.lblAddress2.TabIndex = 0;
            this.lblAddress2.Text = "Apt. or Suite#";
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(81, 3);
            this.txtAddress2.MaxLength = 64;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(176, 20);
            this.txtAddress2.TabIndex = 1;
            // 
            // grpPhone
            // 
            this.grpPhone.Controls.Add(this.tablePhone);
            this.grpPhone.Location = new System.Drawing.Point(3, 190);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(288, 89);
            this.grpPhone.TabIndex = 2;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Phone/Email";
            // 
            // tablePhone
            // 
            this.tablePhone.ColumnCount = 2;
            this.tablePhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tablePhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePhone.Controls.Add(this.lblEmail, 0, 1);
            this.tablePhone.Controls.Add(this.txtMobilePhone, 1, 0);
            this.tablePhone.Controls.Add(this.lblMobilePhone, 0, 0);
            this.tablePhone.Controls.Add(this.txtEmail, 0, 2);
            this.tablePhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePhone.Location = new System.Drawing.Point(3, 16);
            this.tablePhone.Name = "tablePhone";
            this.tablePhone.RowCount = 3;
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.Size = new System.Drawing.Size(282, 70);
            this.tablePhone.TabIndex = 0;
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 32);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Email:";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(93, 3);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(76, 20);
            this.txtMobilePhone.TabIndex = 3;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(3, 6);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(75, 13);
            this.lblMobilePhone.TabIndex = 2;
            this.lblMobilePhone.Text = "Mobile Phone:";
            // 
            // txtEmail
            // 
            this.tablePhone.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.Location = new System.Drawing.Point(3, 48);
            this.txtEmail.MaxLength = 60;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(247, 20);
            this.txtEmail.TabIndex = 5;
            // 
            // grpEmployment
            // 
            this.grpEmployment.Controls.Add(this.tableEmployment);
            this.grpEmployment.Location = new System.Drawing.Point(3, 285);
            this.grpEmployment.Name = "grpEmployment";
            this.grpEmployment.Size = new System.Drawing.Size(288, 97);
            this.grpEmployment.TabIndex = 3;
            this.grpEmployment.TabStop = false;
            this.grpEmployment.Text = "Employment";
            // 
            // tableEmployment
            // 
            this.tableEmployment.ColumnCount = 2;
            this.tableEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableEmployment.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableEmployment.Controls.Add(this.panelIncome, 1, 2);
            this.tableEmployment.Controls.Add(this.lblEmployer, 0, 0);
            this.tableEmployment.Controls.Add(this.txtCompanyPhone, 1, 1);
            this.tableEmployment.Controls.Add(this.txtEmployerName, 1, 0);
            this.tableEmployment.Controls.Add(this.lblCompanyPhone, 0, 1);
            this.tableEmployment.Controls.Add(this.lblIncome, 0, 2);
            this.tableEmployment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableEmployment.Location = new System.Drawing.Point(3, 16);
            this.tableEmployment.Name = "tableEmployment";
            this.tableEmployment.RowCount = 3;
            this.tableEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableEmployment.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableEmployment.Size = new System.Drawing.Size(282, 78);
            this.tableEmployment.TabIndex = 0;
            // 
            // panelIncome
            // 
            this.panelIncome.Controls.Add(this.lblIncomeDollarSign);
            this.panelIncome.Controls.Add(this.txtIncome);
            this.panelIncome.Controls.Add(this.lblIncomeCents);
            this.panelIncome.Location = new System.Drawing.Point(100, 52);
            this.panelIncome.Margin = new System.Windows.Forms.Padding(0);
            this.panelIncome.Name = "panelIncome";
            this.panelIncome.Size = new System.Drawing.Size(135, 26);
            this.panelIncome.TabIndex = 5;
            // 
            // lblIncomeDollarSign
            // 
            this.lblIncomeDollarSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIncomeDollarSign.AutoSize = true;
            this.lblIncomeDollarSign.Location = new System.Drawing.Point(0, 6);
            this.lblIncomeDollarSign.Margin = new System.Windows.Forms.Padding(0);
            this.lblIncomeDollarSign.Name = "lblIncomeDollarSign";
            this.lblIncomeDollarSign.Size = new System.Drawing.Size(13, 13);
            this.lblIncomeDollarSign.TabIndex = 0;
            this.lblIncomeDollarSign.Text = "$";
            // 
            // txtIncome
            // 
            this.txtIncome.Location = new System.Drawing.Point(13, 3);
            this.txtIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtIncome.MaxLength = 9;
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.Size = new System.Drawing.Size(100, 20);
            this.txtIncome.TabIndex = 1;
            this.txtIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblIncomeCents
            // 
            this.lblIncomeCents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIncomeCents.AutoSize = true;
            this.lblIncomeCents.Location = new System.Drawing.Point(113, 6);
            this.lblIncomeCents.Margin = new System.Windows.Forms.Padding(0);
            this.lblIncomeCents.Name = "lblIncomeCents";
            this.lblIncomeCents.Size = new System.Drawing.Size(22, 13);
            this.lblIncomeCents.TabIndex = 2;
            this.lblIncomeCents.Text = ".00";
            // 
            // lblEmployer
            // 
            this.lblEmployer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblEmployer.AutoSize = true;
            this.lblEmployer.Location = new System.Drawing.Point(3, 6);
            this.lblEmployer.Name = "lblEmployer";
            this.lblEmployer.Size = new System.Drawing.Size(53, 13);
            this.lblEmployer.TabIndex = 0;
            this.lblEmployer.Text = "Employer:";
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(103, 29);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCompanyPhone.TabIndex = 3;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtEmployerName
            // 
            this.txtEmployerName.Location = new System.Drawing.Point(103, 3);
            this.txtEmployerName.MaxLength = 30;
            this.txtEmployerName.Name = "txtEmployerName";
            this.txtEmployerName.Size = new System.Drawing.Size(162, 20);
            this.txtEmployerName.TabIndex = 1;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Location = new System.Drawing.Point(3, 32);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new System.Drawing.Size(41, 13);
            this.lblCompanyPhone.TabIndex = 2;
            this.lblCompanyPhone.Text = "Phone:";
            // 
            // lblIncome
            // 
            this.lblIncome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new System.Drawing.Point(3, 58);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(85, 13);
            this.lblIncome.TabIndex = 4;
            this.lblIncome.Text = "Monthly Income:";
            // 
            // grpAmount
            // 
            this.grpAmount.Controls.Add(this.panelAmount);
            this.grpAmount.Location = new System.Drawing.Point(3, 388);
            this.grpAmount.Name = "grpAmount";
            this.grpAmount.Size = new System.Drawing.Size(288, 41);
            this.grpAmount.TabIndex = 4;
            this.grpAmount.TabStop = false;
            this.grpAmount.Text = "Estimated Repair Amount";
            // 
            // panelAmount
            // 
            this.panelAmount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAmount.Controls.Add(this.lblAmountDollarSign);
            this.panelAmount.Controls.Add(this.txtAmount);
            this.panelAmount.Controls.Add(this.lblAmountCents);
            this.panelAmount.Location = new System.Drawing.Point(81, 12);
            this.panelAmount.Name = "panelAmount";
            this.panelAmount.Size = new System.Drawing.Size(135, 26);
            this.panelAmount.TabIndex = 0;
            // 
            // lblAmountDollarSign
            // 
            this.lblAmountDollarSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmountDollarSign.AutoSize = true;
            this.lblAmountDollarSign.Location = new System.Drawing.Point(0, 6);
            this.lblAmountDollarSign.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmountDollarSign.Name = "lblAmountDollarSign";
            this.lblAmountDollarSign.Size = new System.Drawing.Size(13, 13);
            this.lblAmountDollarSign.TabIndex = 0;
            this.lblAmountDollarSign.Text = "$";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(13, 3);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtAmount.MaxLength = 9;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmountCents
            // 
            this.lblAmountCents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmountCents.AutoSize = true;
            this.lblAmountCents.Location = new System.Drawing.Point(113, 6);
            this.lblAmountCents.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmountCents.Name = "lblAmountCents";
            this.lblAmountCents.Size = new System.Drawing.Size(22, 13);
            this.lblAmountCents.TabIndex = 2;
            this.lblAmountCents.Text = ".00";
            // 
            // panelApplicantRight
            // 
            this.panelApplicantRight.Controls.Add(this.grpInfo);
            this.panelApplicantRight.Controls.Add(this.groupBox1);
            this.panelApplicantRight.Controls.Add(this.grpVehicle);
            this.panelApplicantRight.Controls.Add(this.tableLayoutPanel1);
            this.panelApplicantRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelApplicantRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelApplicantRight.Location = new System.Drawing.Point(294, 0);
            this.panelApplicantRight.Margin = new System.Windows.Forms.Padding(0);
            this.panelApplicantRight.Name = "panelApplicantRight";
            this.panelApplicantRight.Size = new System.Drawing.Size(282, 434);
            this.panelApplicantRight.TabIndex = 1;
            this.panelApplicantRight.WrapContents = false;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.tableInfo);
            this.grpInfo.Location = new System.Drawing.Point(3, 3);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(275, 62);
            this.grpInfo.TabIndex = 0;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // tableInfo
            // 
            this.tableInfo.ColumnCount = 2;
            this.tableInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableInfo.Controls.Add(this.lblDOB, 0, 0);
            this.tableInfo.Controls.Add(this.lblSSN, 1, 0);
            this.tableInfo.Controls.Add(this.txtDOB, 0, 1);
            this.tableInfo.Controls.Add(this.txtSSN, 1, 1);
            this.tableInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableInfo.Location = new System.Drawing.Point(3, 16);
            this.tableInfo.Name = "tableInfo";
            this.tableInfo.RowCount = 2;
            this.tableInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableInfo.Size = new System.Drawing.Size(269, 43);
            this.tableInfo.TabIndex = 0;
            // 
            // lblDOB
            // 
            this.lblDOB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(3, 3);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(69, 13);
            this.lblDOB.TabIndex = 0;
            this.lblDOB.Text = "Date of Birth:";
            // 
            // lblSSN
            // 
            this.lblSSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(137, 3);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(32, 13);
            this.lblSSN.TabIndex = 2;
            this.lblSSN.Text = "SSN:";
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(3, 19);
            this.txtDOB.Mask = "00/00/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(72, 20);
            this.txtDOB.TabIndex = 1;
            this.txtDOB.ValidatingType = typeof(System.DateTime);
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(137, 19);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.flowPhotoId);
            this.groupBox1.Location = new System.Drawing.Point(3, 71);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(275, 162);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Driver License";
            // 
            // flowPhotoId
            // 
            this.flowPhotoId.Controls.Add(this.chkPhotoId);
            this.flowPhotoId.Controls.Add(this.tablePhotoId);
            this.flowPhotoId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowPhotoId.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPhotoId.Location = new System.Drawing.Point(3, 16);
            this.flowPhotoId.Name = "flowPhotoId";
            this.flowPhotoId.Size = new System.Drawing.Size(269, 143);
            this.flowPhotoId.TabIndex = 4;
            this.flowPhotoId.WrapContents = false;
            // 
            // chkPhotoId
            // 
            this.chkPhotoId.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkPhotoId.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.errors.SetIconAlignment(this.chkPhotoId, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.chkPhotoId.Location = new System.Drawing.Point(20, 3);
            this.chkPhotoId.Name = "chkPhotoId";
            this.chkPhotoId.Size = new System.Drawing.Size(229, 45);
            this.chkPhotoId.TabIndex = 0;
            this.chkPhotoId.Text = "I verify that the person who presented the drivers license is the same person pictured and applying for the loan.";
            this.chkPhotoId.UseVisualStyleBackColor = true;
            this.chkPhotoId.CheckedChanged += new System.EventHandler(this.chkPhotoId_CheckedChanged);
            // 
            // tablePhotoId
            // 
            this.tablePhotoId.ColumnCount = 2;
            this.tablePhotoId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePhotoId.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tablePhotoId.Controls.Add(this.lblPhotoIdNumber, 0, 0);
            this.tablePhotoId.Controls.Add(this.txtPhotoIdNumber, 0, 1);
            this.tablePhotoId.Controls.Add(this.txtPhotoIdExpDate, 1, 3);
            this.tablePhotoId.Controls.Add(this.lblPhotoIdState, 0, 2);
            this.tablePhotoId.Controls.Add(this.comboPhotoIdState, 0, 3);
            this.tablePhotoId.Controls.Add(this.lblPhotoIdExpDate, 1, 2);
            this.tablePhotoId.Enabled = false;
            this.tablePhotoId.Location = new System.Drawing.Point(0, 54);
            this.tablePhotoId.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.tablePhotoId.Name = "tablePhotoId";
            this.tablePhotoId.RowCount = 4;
            this.tablePhotoId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePhotoId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePhotoId.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoId.Size = new System.Drawing.Size(269, 85);
            this.tablePhotoId.TabIndex = 1;
            // 
            // lblPhotoIdNumber
            // 
            this.lblPhotoIdNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPhotoIdNumber.AutoSize = true;
            this.lblPhotoIdNumber.Location = new System.Drawing.Point(3, 3);
            this.lblPhotoIdNumber.Name = "lblPhotoIdNumber";
            this.lblPhotoIdNumber.Size = new System.Drawing.Size(47, 13);
            this.lblPhotoIdNumber.TabIndex = 0;
            this.lblPhotoIdNumber.Text = "Number:";
            // 
            // txtPhotoIdNumber
            // 
            this.tablePhotoId.SetColumnSpan(this.txtPhotoIdNumber, 2);
            this.txtPhotoIdNumber.Location = new System.Drawing.Point(3, 19);
            this.txtPhotoIdNumber.MaxLength = 64;
            this.txtPhotoIdNumber.Name = "txtPhotoIdNumber";
            this.txtPhotoIdNumber.Size = new System.Drawing.Size(132, 20);
            this.txtPhotoIdNumber.TabIndex = 1;
            // 
            // txtPhotoIdExpDate
            // 
            this.txtPhotoIdExpDate.Location = new System.Drawing.Point(137, 61);
            this.txtPhotoIdExpDate.Mask = "00/00/0000";
            this.txtPhotoIdExpDate.Name = "txtPhotoIdExpDate";
            this.txtPhotoIdExpDate.Size = new System.Drawing.Size(72, 20);
            this.txtPhotoIdExpDate.TabIndex = 5;
            this.txtPhotoIdExpDate.ValidatingType = typeof(System.DateTime);
            // 
            // lblPhotoIdState
            // 
            this.lblPhotoIdState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPhotoIdState.AutoSize = true;
            this.lblPhotoIdState.Location = new System.Drawing.Point(3, 45);
            this.lblPhotoIdState.Name = "lblPhotoIdState";
            this.lblPhotoIdState.Size = new System.Drawing.Size(35, 13);
            this.lblPhotoIdState.TabIndex = 2;
            this.lblPhotoIdState.Text = "State:";
            // 
            // comboPhotoIdState
            // 
            this.comboPhotoIdState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboPhotoIdState.FormattingEnabled = true;
            this.comboPhotoIdState.Location = new System.Drawing.Point(3, 61);
            this.comboPhotoIdState.Name = "comboPhotoIdState";
            this.comboPhotoIdState.Size = new System.Drawing.Size(114, 21);
            this.comboPhotoIdState.TabIndex = 3;
            // 
            // lblPhotoIdExpDate
            // 
            this.lblPhotoIdExpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPhotoIdExpDate.AutoSize = true;
            this.lblPhotoIdExpDate.Location = new System.Drawing.Point(137, 45);
            this.lblPhotoIdExpDate.Name = "lblPhotoIdExpDate";
            this.lblPhotoIdExpDate.Size = new System.Drawing.Size(28, 13);
            this.lblPhotoIdExpDate.TabIndex = 4;
            this.lblPhotoIdExpDate.Text = "Exp:";
            // 
            // grpVehicle
            // 
            this.grpVehicle.Controls.Add(this.tableVehicle);
            this.grpVehicle.Location = new System.Drawing.Point(3, 239);
            this.grpVehicle.Name = "grpVehicle";
            this.grpVehicle.Size = new System.Drawing.Size(275, 152);
            this.grpVehicle.TabIndex = 2;
            this.grpVehicle.TabStop = false;
            this.grpVehicle.Text = "Vehicle";
            // 
            // tableVehicle
            // 
            this.tableVehicle.ColumnCount = 2;
            this.tableVehicle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableVehicle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableVehicle.Controls.Add(this.txtVehicleYear, 1, 0);
            this.tableVehicle.Controls.Add(this.lblVehicleYear, 0, 0);
            this.tableVehicle.Controls.Add(this.lblVehicleMake, 0, 1);
            this.tableVehicle.Controls.Add(this.lblVehicleModel, 0, 2);
            this.tableVehicle.Controls.Add(this.comboVehicleMake, 1, 1);
            this.tableVehicle.Controls.Add(this.comboVehicleModel, 1, 2);
            this.tableVehicle.Controls.Add(this.lblOdometer, 0, 3);
            this.tableVehicle.Controls.Add(this.txtOdometer, 1, 3);
            this.tableVehicle.Controls.Add(this.lblVIN, 0, 4);
            this.tableVehicle.Controls.Add(this.txtVIN, 1, 4);
            this.tableVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableVehicle.Location = new System.Drawing.Point(3, 16);
            this.tableVehicle.Name = "tableVehicle";
            this.tableVehicle.RowCount = 5;
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableVehicle.Size = new System.Drawing.Size(269, 133);
            this.tableVehicle.TabIndex = 0;
            // 
            // txtVehicleYear
            // 
            this.txtVehicleYear.Location = new System.Drawing.Point(63, 3);
            this.txtVehicleYear.Mask = "0000";
            this.txtVehicleYear.Name = "txtVehicleYear";
            this.txtVehicleYear.Size = new System.Drawing.Size(44, 20);
            this.txtVehicleYear.TabIndex = 1;
            this.txtVehicleYear.ValidatingType = typeof(int);
            // 
            // lblVehicleYear
            // 
            this.lblVehicleYear.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVehicleYear.AutoSize = true;
            this.lblVehicleYear.Location = new System.Drawing.Point(3, 6);
            this.lblVehicleYear.Name = "lblVehicleYear";
            this.lblVehicleYear.Size = new System.Drawing.Size(32, 13);
            this.lblVehicleYear.TabIndex = 0;
            this.lblVehicleYear.Text = "Year:";
            // 
            // lblVehicleMake
            // 
            this.lblVehicleMake.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVehicleMake.AutoSize = true;
            this.lblVehicleMake.Location = new System.Drawing.Point(3, 33);
            this.lblVehicleMake.Name = "lblVehicleMake";
            this.lblVehicleMake.Size = new System.Drawing.Size(37, 13);
            this.lblVehicleMake.TabIndex = 2;
            this.lblVehicleMake.Text = "Make:";
            // 
            // lblVehicleModel
            // 
            this.lblVehicleModel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVehicleModel.AutoSize = true;
            this.lblVehicleModel.Location = new System.Drawing.Point(3, 60);
            this.lblVehicleModel.Name = "lblVehicleModel";
            this.lblVehicleModel.Size = new System.Drawing.Size(39, 13);
            this.lblVehicleModel.TabIndex = 4;
            this.lblVehicleModel.Text = "Model:";
            // 
            // comboVehicleMake
            // 
            this.comboVehicleMake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVehicleMake.Enabled = false;
            this.comboVehicleMake.FormattingEnabled = true;
            this.comboVehicleMake.Location = new System.Drawing.Point(63, 29);
            this.comboVehicleMake.Name = "comboVehicleMake";
            this.comboVehicleMake.Size = new System.Drawing.Size(160, 21);
            this.comboVehicleMake.TabIndex = 3;
            this.comboVehicleMake.SelectedIndexChanged += new System.EventHandler(this.comboVehicleMake_SelectedIndexChanged);
            // 
            // comboVehicleModel
            // 
            this.comboVehicleModel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboVehicleModel.Enabled = false;
            this.comboVehicleModel.FormattingEnabled = true;
            this.comboVehicleModel.Location = new System.Drawing.Point(63, 56);
            this.comboVehicleModel.Name = "comboVehicleModel";
            this.comboVehicleModel.Size = new System.Drawing.Size(160, 21);
            this.comboVehicleModel.TabIndex = 5;
            // 
            // lblOdometer
            // 
            this.lblOdometer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOdometer.AutoSize = true;
            this.lblOdometer.Location = new System.Drawing.Point(3, 86);
            this.lblOdometer.Name = "lblOdometer";
            this.lblOdometer.Size = new System.Drawing.Size(47, 13);
            this.lblOdometer.TabIndex = 8;
            this.lblOdometer.Text = "Mileage:";
            // 
            // txtOdometer
            // 
            this.txtOdometer.Location = new System.Drawing.Point(63, 83);
            this.txtOdometer.MaxLength = 10;
            this.txtOdometer.Name = "txtOdometer";
            this.txtOdometer.Size = new System.Drawing.Size(54, 20);
            this.txtOdometer.TabIndex = 9;
            // 
            // lblVIN
            // 
            this.lblVIN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVIN.AutoSize = true;
            this.lblVIN.Location = new System.Drawing.Point(3, 113);
            this.lblVIN.Name = "lblVIN";
            this.lblVIN.Size = new System.Drawing.Size(28, 13);
            this.lblVIN.TabIndex = 10;
            this.lblVIN.Text = "VIN:";
            // 
            // txtVIN
            // 
            this.txtVIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVIN.Location = new System.Drawing.Point(63, 109);
            this.txtVIN.MaxLength = 17;
            this.txtVIN.Name = "txtVIN";
            this.txtVIN.Size = new System.Drawing.Size(160, 20);
            this.txtVIN.TabIndex = 11;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 31.25F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 68.75F));
            this.tableLayoutPanel1.Controls.Add(this.lblAssociateId, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAssociateId, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 397);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(272, 34);
            this.tableLayoutPanel1.TabIndex = 3;
            // 
            // lblAssociateId
            // 
            this.lblAssociateId.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblAssociateId.AutoSize = true;
            this.lblAssociateId.Location = new System.Drawing.Point(7, 10);
            this.lblAssociateId.Name = "lblAssociateId";
            this.lblAssociateId.Size = new System.Drawing.Size(70, 13);
            this.lblAssociateId.TabIndex = 0;
            this.lblAssociateId.Text = "Associate ID:";
            // 
            // txtAssociateId
            // 
            this.txtAssociateId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAssociateId.Location = new System.Drawing.Point(88, 7);
            this.txtAssociateId.MaxLength = 8;
            this.txtAssociateId.Name = "txtAssociateId";
            this.txtAssociateId.Size = new System.Drawing.Size(124, 20);
            this.txtAssociateId.TabIndex = 1;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnNext1);
            this.panelButtons.Controls.Add(this.btnNext2);
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(233, 449);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(355, 29);
            this.panelButtons.TabIndex = 2;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(277, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnNext1
            // 
            this.btnNext1.Location = new System.Drawing.Point(196, 3);
            this.btnNext1.Name = "btnNext1";
            this.btnNext1.Size = new System.Drawing.Size(75, 23);
            this.btnNext1.TabIndex = 0;
            this.btnNext1.Text = "Next >";
            this.btnNext1.UseVisualStyleBackColor = true;
            this.btnNext1.Click += new System.EventHandler(this.btnNext1_Click);
            // 
            // btnNext2
            // 
            this.btnNext2.Location = new System.Drawing.Point(115, 3);
            this.btnNext2.Name = "btnNext2";
            this.btnNext2.Size = new System.Drawing.Size(75, 23);
            this.btnNext2.TabIndex = 0;
            this.btnNext2.Text = "Next >";
            this.btnNext2.UseVisualStyleBackColor = true;
            this.btnNext2.Visible = false;
            this.btnNext2.Click += new System.EventHandler(this.btnNext2_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(5, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(104, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "Submit Application";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // browserDisclosure
            // 
            this.browserDisclosure.AllowNavigation = false;
            this.browserDisclosure.AllowWebBrowserDrop = false;
            this.tableTerms.SetColumnSpan(this.browserDisclosure, 2);
            this.browserDisclosure.IsWebBrowserContextMenuEnabled = false;
            this.browserDisclosure.Location = new System.Drawing.Point(3, 3);
            this.browserDisclosure.MinimumSize = new System.Drawing.Size(20, 20);
            this.browserDisclosure.Name = "browserDisclosure";
            this.browserDisclosure.ScriptErrorsSuppressed = true;
            this.browserDisclosure.Size = new System.Drawing.Size(570, 353);
            this.browserDisclosure.TabIndex = 3;
            this.browserDisclosure.WebBrowserShortcutsEnabled = false;
            // 
            // tableApplication
            // 
            this.tableApplication.ColumnCount = 2;
            this.tableApplication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 294F));
            this.tableApplication.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 282F));
            this.tableApplication.Controls.Add(this.panelApplicantLeft, 0, 0);
            this.tableApplication.Controls.Add(this.panelApplicantRight, 1, 0);
            this.tableApplication.Location = new System.Drawing.Point(12, 12);
            this.tableApplication.Name = "tableApplication";
            this.tableApplication.RowCount = 1;
            this.tableApplication.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 434F));
            this.tableApplication.Size = new System.Drawing.Size(576, 434);
            this.tableApplication.TabIndex = 5;
            // 
            // tableTerms
            // 
            this.tableTerms.ColumnCount = 2;
            this.tableTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 81F));
            this.tableTerms.Controls.Add(this.chkConfirmed, 0, 1);
            this.tableTerms.Controls.Add(this.btnPrint, 1, 1);
            this.tableTerms.Controls.Add(this.browserDisclosure, 0, 0);
            this.tableTerms.Location = new System.Drawing.Point(12, 12);
            this.tableTerms.Name = "tableTerms";
            this.tableTerms.RowCount = 2;
            this.tableTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableTerms.Size = new System.Drawing.Size(576, 434);
            this.tableTerms.TabIndex = 6;
            this.tableTerms.Visible = false;
            // 
            // chkConfirmed
            // 
            this.chkConfirmed.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkConfirmed.Enabled = false;
            this.chkConfirmed.Location = new System.Drawing.Point(3, 362);
            this.chkConfirmed.Name = "chkConfirmed";
            this.chkConfirmed.Size = new System.Drawing.Size(489, 69);
            this.chkConfirmed.TabIndex = 7;
            this.chkConfirmed.Text = resources.GetString("chkConfirmed.Text");
            this.chkConfirmed.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(498, 362);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 7;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tableMobilePinVerification
            // 
            this.tableMobilePinVerification.ColumnCount = 1;
            this.tableMobilePinVerification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableMobilePinVerification.Controls.Add(this.grpMobileVerification, 0, 0);
            this.tableMobilePinVerification.Location = new System.Drawing.Point(12, 12);
            this.tableMobilePinVerification.Name = "tableMobilePinVerification";
            this.tableMobilePinVerification.RowCount = 1;
            this.tableMobilePinVerification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableMobilePinVerification.Size = new System.Drawing.Size(576, 117);
            this.tableMobilePinVerification.TabIndex = 3;
            this.tableMobilePinVerification.Visible = false;
            // 
            // grpMobileVerification
            // 
            this.grpMobileVerification.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.grpMobileVerification.Controls.Add(this.tableMobileVerification);
            this.grpMobileVerification.Location = new System.Drawing.Point(188, 3);
            this.grpMobileVerification.Name = "grpMobileVerification";
            this.grpMobileVerification.Size = new System.Drawing.Size(200, 81);
            this.grpMobileVerification.TabIndex = 0;
            this.grpMobileVerification.TabStop = false;
            this.grpMobileVerification.Text = "Mobile Phone Verification";
            // 
            // tableMobileVerification
            // 
            this.tableMobileVerification.ColumnCount = 2;
            this.tableMobileVerification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 89F));
            this.tableMobileVerification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMobileVerification.Controls.Add(this.txtVerificationPin, 1, 0);
            this.tableMobileVerification.Controls.Add(this.lblVerificationPin, 0, 0);
            this.tableMobileVerification.Controls.Add(this.btnResendPin, 1, 1);
            this.tableMobileVerification.Location = new System.Drawing.Point(6, 19);
            this.tableMobileVerification.Name = "tableMobileVerification";
            this.tableMobileVerification.RowCount = 2;
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableMobileVerification.Size = new System.Drawing.Size(188, 56);
            this.tableMobileVerification.TabIndex = 0;
            // 
            // txtVerificationPin
            // 
            this.txtVerificationPin.Location = new System.Drawing.Point(92, 3);
            this.txtVerificationPin.MaxLength = 6;
            this.txtVerificationPin.Name = "txtVerificationPin";
            this.txtVerificationPin.Size = new System.Drawing.Size(75, 20);
            this.txtVerificationPin.TabIndex = 2;
            this.txtVerificationPin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblVerificationPin
            // 
            this.lblVerificationPin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerificationPin.AutoSize = true;
            this.lblVerificationPin.Location = new System.Drawing.Point(3, 6);
            this.lblVerificationPin.Name = "lblVerificationPin";
            this.lblVerificationPin.Size = new System.Drawing.Size(83, 13);
            this.lblVerificationPin.TabIndex = 1;
            this.lblVerificationPin.Text = "Verification PIN:";
            // 
            // btnResendPin
            // 
            this.btnResendPin.Location = new System.Drawing.Point(92, 29);
            this.btnResendPin.Name = "btnResendPin";
            this.btnResendPin.Size = new System.Drawing.Size(75, 23);
            this.btnResendPin.TabIndex = 5;
            this.btnResendPin.Text = "Resend PIN";
            this.btnResendPin.UseVisualStyleBackColor = true;
            this.btnResendPin.Click += new System.EventHandler(this.btnResendPin_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 471);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 101;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditApplication
            // 
            this.AcceptButton = this.btnNext1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(597, 487);
            this.Controls.Add(this.tableApplication);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tableMobilePinVerification);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tableTerms);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "QUASADEX Credit Application";
            this.panelApplicantLeft.ResumeLayout(false);
            this.grpName.ResumeLayout(false);
            this.tableName.ResumeLayout(false);
            this.tableName.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            this.panelAddress2.ResumeLayout(false);
            this.panelAddress2.PerformLayout();
            this.grpPhone.ResumeLayout(false);
            this.tablePhone.ResumeLayout(false);
            this.tablePhone.PerformLayout();
            this.grpEmployment.ResumeLayout(false);
            this.tableEmployment.ResumeLayout(false);
            this.tableEmployment.PerformLayout();
            this.panelIncome.ResumeLayout(false);
            this.panelIncome.PerformLayout();
            this.grpAmount.ResumeLayout(false);
            this.panelAmount.ResumeLayout(false);
            this.panelAmount.PerformLayout();
            this.panelApplicantRight.ResumeLayout(false);
            this.grpInfo.ResumeLayout(false);
            this.tableInfo.ResumeLayout(false);
            this.tableInfo.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.flowPhotoId.ResumeLayout(false);
            this.tablePhotoId.ResumeLayout(false);
            this.tablePhotoId.PerformLayout();
            this.grpVehicle.ResumeLayout(false);
            this.tableVehicle.ResumeLayout(false);
            this.tableVehicle.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableApplication.ResumeLayout(false);
            this.tableApplication.PerformLayout();
            this.tableTerms.ResumeLayout(false);
            this.tableMobilePinVerification.ResumeLayout(false);
            this.grpMobileVerification.ResumeLayout(false);
            this.tableMobileVerification.ResumeLayout(false);
            this.tableMobileVerification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.FlowLayoutPanel panelApplicantLeft;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TableLayoutPanel tableName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.TableLayoutPanel tableAddress;
        private System.Windows.Forms.MaskedTextBox txtZip;
        private System.Windows.Forms.Label lblZip;
        private System.Windows.Forms.ComboBox comboState;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.Label lblState;
        private System.Windows.Forms.TextBox txtCity;
        private System.Windows.Forms.Label lblCity;
        private System.Windows.Forms.FlowLayoutPanel panelAddress2;
        private System.Windows.Forms.Label lblAddress2;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.GroupBox grpEmployment;
        private System.Windows.Forms.TableLayoutPanel tableEmployment;
        private System.Windows.Forms.FlowLayoutPanel panelIncome;
        private System.Windows.Forms.Label lblIncomeDollarSign;
        private System.Windows.Forms.TextBox txtIncome;
        private System.Windows.Forms.Label lblIncomeCents;
        private System.Windows.Forms.Label lblEmployer;
        private System.Windows.Forms.MaskedTextBox txtCompanyPhone;
        private System.Windows.Forms.TextBox txtEmployerName;
        private System.Windows.Forms.Label lblCompanyPhone;
        private System.Windows.Forms.Label lblIncome;
        private System.Windows.Forms.GroupBox grpAmount;
        private System.Windows.Forms.FlowLayoutPanel panelAmount;
        private System.Windows.Forms.Label lblAmountDollarSign;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblAmountCents;
        private System.Windows.Forms.FlowLayoutPanel panelApplicantRight;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.TableLayoutPanel tableInfo;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.MaskedTextBox txtDOB;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private System.Windows.Forms.GroupBox grpPhone;
        private System.Windows.Forms.TableLayoutPanel tablePhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.MaskedTextBox txtMobilePhone;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox grpVehicle;
        private System.Windows.Forms.TableLayoutPanel tableVehicle;
        private System.Windows.Forms.MaskedTextBox txtVehicleYear;
        private System.Windows.Forms.Label lblVehicleYear;
        private System.Windows.Forms.Label lblVehicleMake;
        private System.Windows.Forms.Label lblVehicleModel;
        private System.Windows.Forms.ComboBox comboVehicleMake;
        private System.Windows.Forms.ComboBox comboVehicleModel;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext1;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.WebBrowser browserDisclosure;
        private System.Windows.Forms.Label lblOdometer;
        private System.Windows.Forms.TextBox txtOdometer;
        private System.Windows.Forms.TableLayoutPanel tableApplication;
        private System.Windows.Forms.TableLayoutPanel tableTerms;
        private System.Windows.Forms.TableLayoutPanel tableMobilePinVerification;
        private System.Windows.Forms.GroupBox grpMobileVerification;
        private System.Windows.Forms.TableLayoutPanel tableMobileVerification;
        private System.Windows.Forms.TextBox txtVerificationPin;
        private System.Windows.Forms.Label lblVerificationPin;
        private System.Windows.Forms.Button btnResendPin;
        private System.Windows.Forms.CheckBox chkConfirmed;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnNext2;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tablePhotoId;
        private System.Windows.Forms.Label lblVIN;
        private System.Windows.Forms.TextBox txtVIN;
        private System.Windows.Forms.Label lblPhotoIdNumber;
        private System.Windows.Forms.TextBox txtPhotoIdNumber;
        private System.Windows.Forms.Label lblPhotoIdState;
        private System.Windows.Forms.ComboBox comboPhotoIdState;
        private System.Windows.Forms.Label lblPhotoIdExpDate;
        private System.Windows.Forms.MaskedTextBox txtPhotoIdExpDate;
        private System.Windows.Forms.FlowLayoutPanel flowPhotoId;
        private System.Windows.Forms.CheckBox chkPhotoId;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblAssociateId;
        private System.Windows.Forms.TextBox txtAssociateId;
    }
}
