namespace IxtaNia.NorleTra
{
    partial class CreditApplication
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditApplication));
            this.tcAppl = new System.Windows.Forms.TabControl();
            this.tabDisclosures = new System.Windows.Forms.TabPage();
            this.picTerms = new System.Windows.Forms.PictureBox();
            this.tableSteps = new System.Windows.Forms.TableLayoutPanel();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.chkTerms = new System.Windows.Forms.CheckBox();
            this.lblStep1Instr = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep2Instr = new System.Windows.Forms.Label();
            this.lblStep3Instr = new System.Windows.Forms.Label();
            this.tabApplicant = new System.Windows.Forms.TabPage();
            this.panelApplicantRight = new System.Windows.Forms.FlowLayoutPanel();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.tableInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.grpPhotoID = new System.Windows.Forms.GroupBox();
            this.tablePhotoID = new System.Windows.Forms.TableLayoutPanel();
            this.comboDLState = new System.Windows.Forms.ComboBox();
            this.lblDLNum = new System.Windows.Forms.Label();
            this.lblDLExp = new System.Windows.Forms.Label();
            this.txtDLExp = new System.Windows.Forms.MaskedTextBox();
            this.lblDLState = new System.Windows.Forms.Label();
            this.txtDLNum = new System.Windows.Forms.TextBox();
            this.lblSecondaryIdIssuer = new System.Windows.Forms.Label();
            this.lblSecondaryIdExp = new System.Windows.Forms.Label();
            this.txtSecondaryIdIssuer = new System.Windows.Forms.TextBox();
            this.txtSecondaryIdExp = new System.Windows.Forms.MaskedTextBox();
            this.lblIdType = new System.Windows.Forms.Label();
            this.comboIdType = new System.Windows.Forms.ComboBox();
            this.lblSecondaryIdType = new System.Windows.Forms.Label();
            this.comboSecondaryIdType = new System.Windows.Forms.ComboBox();
            this.grpPhone = new System.Windows.Forms.GroupBox();
            this.tablePhone = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.lblCompanyPhone = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.panelApplicantLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.tableName = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddleInitial = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddleInitial = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.tableAddressPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelResStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.radioResOwn = new System.Windows.Forms.RadioButton();
            this.radioResRent = new System.Windows.Forms.RadioButton();
            this.radioResOther = new System.Windows.Forms.RadioButton();
            this.lblResStatus = new System.Windows.Forms.Label();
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
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.panelIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.lblIncomeDollarSign = new System.Windows.Forms.Label();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.lblIncomeCents = new System.Windows.Forms.Label();
            this.grpRequestedCreditLimit = new System.Windows.Forms.GroupBox();
            this.panelRequestedCreditLimit = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRequestedCreditLimitDollarSign = new System.Windows.Forms.Label();
            this.txtRequestedCreditLimit = new System.Windows.Forms.TextBox();
            this.lblRequestedCreditLimitCents = new System.Windows.Forms.Label();
            this.tabCoApplicant = new System.Windows.Forms.TabPage();
            this.panelJointForm = new System.Windows.Forms.Panel();
            this.panelCoRight = new System.Windows.Forms.FlowLayoutPanel();
            this.grpCoInfo = new System.Windows.Forms.GroupBox();
            this.tableCoInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblCoDOB = new System.Windows.Forms.Label();
            this.lblCoSSN = new System.Windows.Forms.Label();
            this.txtCoDOB = new System.Windows.Forms.MaskedTextBox();
            this.txtCoSSN = new System.Windows.Forms.MaskedTextBox();
            this.grpCoPhotoID = new System.Windows.Forms.GroupBox();
            this.tableCoPhotoID = new System.Windows.Forms.TableLayoutPanel();
            this.comboCoDLState = new System.Windows.Forms.ComboBox();
            this.lblCoDLNum = new System.Windows.Forms.Label();
            this.lblCoDLExp = new System.Windows.Forms.Label();
            this.txtCoDLExp = new System.Windows.Forms.MaskedTextBox();
            this.lblCoDLState = new System.Windows.Forms.Label();
            this.txtCoDLNum = new System.Windows.Forms.TextBox();
            this.lblCoSecondaryIdIssuer = new System.Windows.Forms.Label();
            this.lblCoSecondaryIdExp = new System.Windows.Forms.Label();
            this.txtCoSecondaryIdIssuer = new System.Windows.Forms.TextBox();
            this.txtCoSecondaryIdExp = new System.Windows.Forms.MaskedTextBox();
            this.lblCoIdType = new System.Windows.Forms.Label();
            this.comboCoIdType = new System.Windows.Forms.ComboBox();
            this.lblCoSecondaryIdType = new System.Windows.Forms.Label();
            this.comboCoSecondaryIdType = new System.Windows.Forms.ComboBox();
            this.grpCoPhone = new System.Windows.Forms.GroupBox();
            this.tableCoPhone = new System.Windows.Forms.TableLayoutPanel();
            this.lblCoPhone = new System.Windows.Forms.Label();
            this.lblCoEmail = new System.Windows.Forms.Label();
            this.txtCoEmail = new System.Windows.Forms.TextBox();
            this.txtCoWorkPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtCoMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.lblCoMobilePhone = new System.Windows.Forms.Label();
            this.lblCoWorkPhone = new System.Windows.Forms.Label();
            this.txtCoPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelCoLeft = new System.Windows.Forms.FlowLayoutPanel();
            this.grpCoName = new System.Windows.Forms.GroupBox();
            this.tableCoName = new System.Windows.Forms.TableLayoutPanel();
            this.lblCoFirstName = new System.Windows.Forms.Label();
            this.lblCoMiddleInitial = new System.Windows.Forms.Label();
            this.lblCoLastName = new System.Windows.Forms.Label();
            this.txtCoFirstName = new System.Windows.Forms.TextBox();
            this.txtCoMiddleInitial = new System.Windows.Forms.TextBox();
            this.txtCoLastName = new System.Windows.Forms.TextBox();
            this.grpCoAddress = new System.Windows.Forms.GroupBox();
            this.tableCoAddressPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelCoResStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.radioCoResOwn = new System.Windows.Forms.RadioButton();
            this.radioCoResRent = new System.Windows.Forms.RadioButton();
            this.radioCoResOther = new System.Windows.Forms.RadioButton();
            this.lblCoResStatus = new System.Windows.Forms.Label();
            this.tableCoAddress = new System.Windows.Forms.TableLayoutPanel();
            this.txtCoZip = new System.Windows.Forms.MaskedTextBox();
            this.lblCoZip = new System.Windows.Forms.Label();
            this.comboCoState = new System.Windows.Forms.ComboBox();
            this.txtCoAddress1 = new System.Windows.Forms.TextBox();
            this.lblCoState = new System.Windows.Forms.Label();
            this.txtCoCity = new System.Windows.Forms.TextBox();
            this.lblCoCity = new System.Windows.Forms.Label();
            this.panelCoAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCoAddress2 = new System.Windows.Forms.Label();
            this.txtCoAddress2 = new System.Windows.Forms.TextBox();
            this.grpCoIncome = new System.Windows.Forms.GroupBox();
            this.panelCoIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCoIncomeDollarSign = new System.Windows.Forms.Label();
            this.txtCoIncome = new System.Windows.Forms.TextBox();
            this.lblCoIncomeCents = new System.Windows.Forms.Label();
            this.panelJoint = new System.Windows.Forms.FlowLayoutPanel();
            this.lblJoint = new System.Windows.Forms.Label();
            this.radioJointYes = new System.Windows.Forms.RadioButton();
            this.radioJointNo = new System.Windows.Forms.RadioButton();
            this.tabSignature = new System.Windows.Forms.TabPage();
            this.flowAssociate = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAssociateNumber = new System.Windows.Forms.Label();
            this.txtAssociateNumber = new System.Windows.Forms.TextBox();
            this.chkSig = new System.Windows.Forms.CheckBox();
            this.lblRequired = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.tcAppl.SuspendLayout();
            this.tabDisclosures.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTerms)).BeginInit();
            this.tableSteps.SuspendLayout();
            this.tabApplicant.SuspendLayout();
            this.panelApplicantRight.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.tableInfo.SuspendLayout();
            this.grpPhotoID.SuspendLayout();
            this.tablePhotoID.SuspendLayout();
            this.grpPhone.SuspendLayout();
            this.tablePhone.SuspendLayout();
            this.panelApplicantLeft.SuspendLayout();
            this.grpName.SuspendLayout();
            this.tableName.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.tableAddressPanel.SuspendLayout();
            this.panelResStatus.SuspendLayout();
            this.tableAddress.SuspendLayout();
            this.panelAddress2.SuspendLayout();
            this.grpIncome.SuspendLayout();
            this.panelIncome.SuspendLayout();
            this.grpRequestedCreditLimit.SuspendLayout();
            this.panelRequestedCreditLimit.SuspendLayout();
            this.tabCoApplicant.SuspendLayout();
            this.panelJointForm.SuspendLayout();
            this.panelCoRight.SuspendLayout();
            this.grpCoInfo.SuspendLayout();
            this.tableCoInfo.SuspendLayout();
            this.grpCoPhotoID.SuspendLayout();
            this.tableCoPhotoID.SuspendLayout();
            this.grpCoPhone.SuspendLayout();
            this.tableCoPhone.SuspendLayout();
            this.panelCoLeft.SuspendLayout();
            this.grpCoName.SuspendLayout();
            this.tableCoName.SuspendLayout();
            this.grpCoAddress.SuspendLayout();
            this.tableCoAddressPanel.SuspendLayout();
            this.panelCoResStatus.SuspendLayout();
            this.tableCoAddress.SuspendLayout();
            this.panelCoAddress2.SuspendLayout();
            this.grpCoIncome.SuspendLayout();
            this.panelCoIncome.SuspendLayout();
            this.panelJoint.SuspendLayout();
            this.tabSignature.SuspendLayout();
            this.flowAssociate.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tcAppl
            // 
            this.tcAppl.Controls.Add(this.tabDisclosures);
            this.tcAppl.Controls.Add(this.tabApplicant);
            this.tcAppl.Controls.Add(this.tabCoApplicant);
            this.tcAppl.Controls.Add(this.tabSignature);
            this.tcAppl.Location = new System.Drawing.Point(12, 12);
            this.tcAppl.Name = "tcAppl";
            this.tcAppl.SelectedIndex = 0;
            this.tcAppl.Size = new System.Drawing.Size(596, 446);
            this.tcAppl.TabIndex = 1;
            // 
            // tabDisclosures
            // 
            this.tabDisclosures.Controls.Add(this.picTerms);
            this.tabDisclosures.Controls.Add(this.tableSteps);
            this.tabDisclosures.Location = new System.Drawing.Point(4, 22);
            this.tabDisclosures.Name = "tabDisclosures";
            this.tabDisclosures.Padding = new System.Windows.Forms.Padding(3);
            this.tabDisclosures.Size = new System.Drawing.Size(588, 420);
            this.tabDisclosures.TabIndex = 5;
            this.tabDisclosures.Text = "Credit Terms & Conditions";
            this.tabDisclosures.UseVisualStyleBackColor = true;
            // 
            // picTerms
            // 
            this.picTerms.Image = global::IxtaNia.Properties.Resources.NorleTra_Terms;
            this.picTerms.Location = new System.Drawing.Point(311, 29);
            this.picTerms.Name = "picTerms";
            this.picTerms.Size = new System.Drawing.Size(270, 353);
            this.picTerms.TabIndex = 9;
            this.picTerms.TabStop = false;
            // 
            // tableSteps
            // 
            this.tableSteps.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableSteps.ColumnCount = 2;
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSteps.Controls.Add(this.lblStep1, 0, 0);
            this.tableSteps.Controls.Add(this.chkTerms, 0, 3);
            this.tableSteps.Controls.Add(this.lblStep1Instr, 1, 0);
            this.tableSteps.Controls.Add(this.lblStep2, 0, 1);
            this.tableSteps.Controls.Add(this.lblStep3, 0, 2);
            this.tableSteps.Controls.Add(this.lblStep2Instr, 1, 1);
            this.tableSteps.Controls.Add(this.lblStep3Instr, 1, 2);
            this.tableSteps.Location = new System.Drawing.Point(6, 77);
            this.tableSteps.Name = "tableSteps";
            this.tableSteps.RowCount = 4;
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.Size = new System.Drawing.Size(299, 200);
            this.tableSteps.TabIndex = 8;
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(3, 0);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(41, 13);
            this.lblStep1.TabIndex = 0;
            this.lblStep1.Text = "Step 1:";
            // 
            // chkTerms
            // 
            this.chkTerms.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.chkTerms.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tableSteps.SetColumnSpan(this.chkTerms, 2);
            this.chkTerms.Location = new System.Drawing.Point(6, 133);
            this.chkTerms.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.chkTerms.Name = "chkTerms";
            this.chkTerms.Size = new System.Drawing.Size(286, 34);
            this.chkTerms.TabIndex = 0;
            this.chkTerms.Text = "Credit Terms & Conditions document given to customer.";
            this.chkTerms.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTerms.UseMnemonic = false;
            this.chkTerms.UseVisualStyleBackColor = true;
            // 
            // lblStep1Instr
            // 
            this.lblStep1Instr.AutoSize = true;
            this.lblStep1Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep1Instr.Location = new System.Drawing.Point(53, 0);
            this.lblStep1Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep1Instr.Name = "lblStep1Instr";
            this.lblStep1Instr.Size = new System.Drawing.Size(243, 26);
            this.lblStep1Instr.TabIndex = 1;
            this.lblStep1Instr.Text = "Provide a hardcopy Credit Application plus Terms & Conditions document to the cus" +
    "tomer.";
            this.lblStep1Instr.UseMnemonic = false;
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(3, 38);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(41, 13);
            this.lblStep2.TabIndex = 2;
            this.lblStep2.Text = "Step 2:";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(3, 76);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(41, 13);
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "Step 3:";
            // 
            // lblStep2Instr
            // 
            this.lblStep2Instr.AutoSize = true;
            this.lblStep2Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2Instr.Location = new System.Drawing.Point(53, 38);
            this.lblStep2Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep2Instr.Name = "lblStep2Instr";
            this.lblStep2Instr.Size = new System.Drawing.Size(243, 26);
            this.lblStep2Instr.TabIndex = 3;
            this.lblStep2Instr.Text = "Customer fills out and signs the Credit Application.  Customer retains the Terms " +
    "& Conditions.";
            this.lblStep2Instr.UseMnemonic = false;
            // 
            // lblStep3Instr
            // 
            this.lblStep3Instr.AutoSize = true;
            this.lblStep3Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep3Instr.Location = new System.Drawing.Point(53, 76);
            this.lblStep3Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep3Instr.Name = "lblStep3Instr";
            this.lblStep3Instr.Size = new System.Drawing.Size(243, 39);
            this.lblStep3Instr.TabIndex = 5;
            this.lblStep3Instr.Text = "Customer returns to you the completed and signed Credit Application so you can i" +
    "nput the information into the system for a decision.";
            this.lblStep3Instr.UseMnemonic = false;
            // 
            // tabApplicant
            // 
            this.tabApplicant.Controls.Add(this.panelApplicantRight);
            this.tabApplicant.Controls.Add(this.panelApplicantLeft);
            this.tabApplicant.Location = new System.Drawing.Point(4, 22);
            this.tabApplicant.Name = "tabApplicant";
            this.tabApplicant.Padding = new System.Windows.Forms.Padding(3);
            this.tabApplicant.Size = new System.Drawing.Size(588, 420);
            this.tabApplicant.TabIndex = 0;
            this.tabApplicant.Text = "Applicant";
            this.tabApplicant.UseVisualStyleBackColor = true;
            // 
            // panelApplicantRight
            // 
            this.panelApplicantRight.Controls.Add(this.grpInfo);
            this.panelApplicantRight.Controls.Add(this.grpPhotoID);
            this.panelApplicantRight.Controls.Add(this.grpPhone);
            this.panelApplicantRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelApplicantRight.Location = new System.Drawing.Point(306, 6);
            this.panelApplicantRight.MaximumSize = new System.Drawing.Size(282, 600);
            this.panelApplicantRight.MinimumSize = new System.Drawing.Size(282, 10);
            this.panelApplicantRight.Name = "panelApplicantRight";
            this.panelApplicantRight.Size = new System.Drawing.Size(282, 384);
            this.panelApplicantRight.TabIndex = 5;
            this.panelApplicantRight.WrapContents = false;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.tableInfo);
            this.grpInfo.Location = new System.Drawing.Point(3, 3);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(275, 62);
            this.grpInfo.TabIndex = 1;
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
            this.lblSSN.Size = new System.Drawing.Size(68, 13);
            this.lblSSN.TabIndex = 2;
            this.lblSSN.Text = "SSN or ITIN:";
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
            // grpPhotoID
            // 
            this.grpPhotoID.Controls.Add(this.tablePhotoID);
            this.grpPhotoID.Location = new System.Drawing.Point(3, 71);
            this.grpPhotoID.Name = "grpPhotoID";
            this.grpPhotoID.Size = new System.Drawing.Size(275, 162);
            this.grpPhotoID.TabIndex = 8;
            this.grpPhotoID.TabStop = false;
            this.grpPhotoID.Text = "Government ID";
            // 
            // tablePhotoID
            // 
            this.tablePhotoID.ColumnCount = 3;
            this.tablePhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tablePhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tablePhotoID.Controls.Add(this.comboDLState, 1, 2);
            this.tablePhotoID.Controls.Add(this.lblDLNum, 0, 1);
            this.tablePhotoID.Controls.Add(this.lblDLExp, 2, 1);
            this.tablePhotoID.Controls.Add(this.txtDLExp, 2, 2);
            this.tablePhotoID.Controls.Add(this.lblDLState, 1, 1);
            this.tablePhotoID.Controls.Add(this.txtDLNum, 0, 2);
            this.tablePhotoID.Controls.Add(this.lblSecondaryIdIssuer, 0, 4);
            this.tablePhotoID.Controls.Add(this.lblSecondaryIdExp, 2, 4);
            this.tablePhotoID.Controls.Add(this.txtSecondaryIdIssuer, 0, 5);
            this.tablePhotoID.Controls.Add(this.txtSecondaryIdExp, 2, 5);
            this.tablePhotoID.Controls.Add(this.lblIdType, 0, 0);
            this.tablePhotoID.Controls.Add(this.comboIdType, 1, 0);
            this.tablePhotoID.Controls.Add(this.lblSecondaryIdType, 0, 3);
            this.tablePhotoID.Controls.Add(this.comboSecondaryIdType, 1, 3);
            this.tablePhotoID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePhotoID.Location = new System.Drawing.Point(3, 16);
            this.tablePhotoID.Name = "tablePhotoID";
            this.tablePhotoID.RowCount = 6;
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tablePhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePhotoID.Size = new System.Drawing.Size(269, 143);
            this.tablePhotoID.TabIndex = 1;
            // 
            // comboDLState
            // 
            this.comboDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDLState.FormattingEnabled = true;
            this.comboDLState.Location = new System.Drawing.Point(108, 45);
            this.comboDLState.Name = "comboDLState";
            this.comboDLState.Size = new System.Drawing.Size(108, 21);
            this.comboDLState.TabIndex = 6;
            // 
            // lblDLNum
            // 
            this.lblDLNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new System.Drawing.Point(3, 29);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new System.Drawing.Size(61, 13);
            this.lblDLNum.TabIndex = 3;
            this.lblDLNum.Text = "ID Number:";
            // 
            // lblDLExp
            // 
            this.lblDLExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDLExp.AutoSize = true;
            this.lblDLExp.Location = new System.Drawing.Point(222, 29);
            this.lblDLExp.Name = "lblDLExp";
            this.lblDLExp.Size = new System.Drawing.Size(28, 13);
            this.lblDLExp.TabIndex = 7;
            this.lblDLExp.Text = "Exp:";
            // 
            // txtDLExp
            // 
            this.txtDLExp.Location = new System.Drawing.Point(222, 45);
            this.txtDLExp.Mask = "00/00";
            this.txtDLExp.Name = "txtDLExp";
            this.txtDLExp.Size = new System.Drawing.Size(40, 20);
            this.txtDLExp.TabIndex = 8;
            // 
            // lblDLState
            // 
            this.lblDLState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDLState.AutoSize = true;
            this.lblDLState.Location = new System.Drawing.Point(108, 29);
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.Size = new System.Drawing.Size(35, 13);
            this.lblDLState.TabIndex = 5;
            this.lblDLState.Text = "State:";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 45);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(99, 20);
            this.txtDLNum.TabIndex = 4;
            // 
            // lblSecondaryIdIssuer
            // 
            this.lblSecondaryIdIssuer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondaryIdIssuer.AutoSize = true;
            this.lblSecondaryIdIssuer.Location = new System.Drawing.Point(3, 101);
            this.lblSecondaryIdIssuer.Name = "lblSecondaryIdIssuer";
            this.lblSecondaryIdIssuer.Size = new System.Drawing.Size(38, 13);
            this.lblSecondaryIdIssuer.TabIndex = 11;
            this.lblSecondaryIdIssuer.Text = "Issuer:";
            // 
            // lblSecondaryIdExp
            // 
            this.lblSecondaryIdExp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondaryIdExp.AutoSize = true;
            this.lblSecondaryIdExp.Location = new System.Drawing.Point(222, 101);
            this.lblSecondaryIdExp.Name = "lblSecondaryIdExp";
            this.lblSecondaryIdExp.Size = new System.Drawing.Size(28, 13);
            this.lblSecondaryIdExp.TabIndex = 13;
            this.lblSecondaryIdExp.Text = "Exp:";
            // 
            // txtSecondaryIdIssuer
            // 
            this.tablePhotoID.SetColumnSpan(this.txtSecondaryIdIssuer, 2);
            this.txtSecondaryIdIssuer.Location = new System.Drawing.Point(3, 119);
            this.txtSecondaryIdIssuer.MaxLength = 32;
            this.txtSecondaryIdIssuer.Name = "txtSecondaryIdIssuer";
            this.txtSecondaryIdIssuer.Size = new System.Drawing.Size(213, 20);
            this.txtSecondaryIdIssuer.TabIndex = 12;
            // 
            // txtSecondaryIdExp
            // 
            this.txtSecondaryIdExp.Location = new System.Drawing.Point(222, 119);
            this.txtSecondaryIdExp.Mask = "00/00";
            this.txtSecondaryIdExp.Name = "txtSecondaryIdExp";
            this.txtSecondaryIdExp.Size = new System.Drawing.Size(40, 20);
            this.txtSecondaryIdExp.TabIndex = 14;
            // 
            // lblIdType
            // 
            this.lblIdType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIdType.AutoSize = true;
            this.lblIdType.Location = new System.Drawing.Point(3, 6);
            this.lblIdType.Name = "lblIdType";
            this.lblIdType.Size = new System.Drawing.Size(58, 13);
            this.lblIdType.TabIndex = 1;
            this.lblIdType.Text = "Primary ID:";
            // 
            // comboIdType
            // 
            this.tablePhotoID.SetColumnSpan(this.comboIdType, 2);
            this.comboIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboIdType.FormattingEnabled = true;
            this.comboIdType.Location = new System.Drawing.Point(108, 3);
            this.comboIdType.Name = "comboIdType";
            this.comboIdType.Size = new System.Drawing.Size(154, 21);
            this.comboIdType.TabIndex = 2;
            // 
            // lblSecondaryIdType
            // 
            this.lblSecondaryIdType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondaryIdType.AutoSize = true;
            this.lblSecondaryIdType.Location = new System.Drawing.Point(3, 80);
            this.lblSecondaryIdType.Name = "lblSecondaryIdType";
            this.lblSecondaryIdType.Size = new System.Drawing.Size(75, 13);
            this.lblSecondaryIdType.TabIndex = 9;
            this.lblSecondaryIdType.Text = "Secondary ID:";
            // 
            // comboSecondaryIdType
            // 
            this.tablePhotoID.SetColumnSpan(this.comboSecondaryIdType, 2);
            this.comboSecondaryIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboSecondaryIdType.FormattingEnabled = true;
            this.comboSecondaryIdType.Location = new System.Drawing.Point(108, 77);
            this.comboSecondaryIdType.Name = "comboSecondaryIdType";
            this.comboSecondaryIdType.Size = new System.Drawing.Size(154, 21);
            this.comboSecondaryIdType.TabIndex = 10;
            // 
            // grpPhone
            // 
            this.grpPhone.AutoSize = true;
            this.grpPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPhone.Controls.Add(this.tablePhone);
            this.grpPhone.Location = new System.Drawing.Point(3, 239);
            this.grpPhone.MaximumSize = new System.Drawing.Size(275, 400);
            this.grpPhone.MinimumSize = new System.Drawing.Size(275, 10);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(275, 142);
            this.grpPhone.TabIndex = 9;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Phone/Email";
            // 
            // tablePhone
            // 
            this.tablePhone.AutoSize = true;
            this.tablePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tablePhone.ColumnCount = 2;
            this.tablePhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 130F));
            this.tablePhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePhone.Controls.Add(this.lblPhone, 0, 0);
            this.tablePhone.Controls.Add(this.lblEmail, 0, 3);
            this.tablePhone.Controls.Add(this.txtCompanyPhone, 1, 1);
            this.tablePhone.Controls.Add(this.txtMobilePhone, 1, 2);
            this.tablePhone.Controls.Add(this.lblMobilePhone, 0, 2);
            this.tablePhone.Controls.Add(this.txtPhone, 1, 0);
            this.tablePhone.Controls.Add(this.lblCompanyPhone, 0, 1);
            this.tablePhone.Controls.Add(this.txtEmail, 0, 4);
            this.tablePhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tablePhone.Location = new System.Drawing.Point(3, 16);
            this.tablePhone.MaximumSize = new System.Drawing.Size(269, 200);
            this.tablePhone.MinimumSize = new System.Drawing.Size(269, 10);
            this.tablePhone.Name = "tablePhone";
            this.tablePhone.RowCount = 5;
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePhone.Size = new System.Drawing.Size(269, 123);
            this.tablePhone.TabIndex = 0;
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(3, 6);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(72, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Home Phone:";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 84);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(81, 13);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "Email (optional):";
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(133, 29);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCompanyPhone.TabIndex = 3;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(133, 55);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(76, 20);
            this.txtMobilePhone.TabIndex = 5;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(3, 58);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(75, 13);
            this.lblMobilePhone.TabIndex = 4;
            this.lblMobilePhone.Text = "Mobile Phone:";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(133, 3);
            this.txtPhone.Mask = "000-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(76, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Location = new System.Drawing.Point(3, 32);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new System.Drawing.Size(117, 13);
            this.lblCompanyPhone.TabIndex = 2;
            this.lblCompanyPhone.Text = "Business/Work Phone:";
            // 
            // txtEmail
            // 
            this.tablePhone.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.Location = new System.Drawing.Point(3, 100);
            this.txtEmail.MaxLength = 60;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(263, 20);
            this.txtEmail.TabIndex = 7;
            // 
            // panelApplicantLeft
            // 
            this.panelApplicantLeft.AutoSize = true;
            this.panelApplicantLeft.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelApplicantLeft.Controls.Add(this.grpName);
            this.panelApplicantLeft.Controls.Add(this.grpAddress);
            this.panelApplicantLeft.Controls.Add(this.grpIncome);
            this.panelApplicantLeft.Controls.Add(this.grpRequestedCreditLimit);
            this.panelApplicantLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelApplicantLeft.Location = new System.Drawing.Point(6, 6);
            this.panelApplicantLeft.MaximumSize = new System.Drawing.Size(294, 600);
            this.panelApplicantLeft.MinimumSize = new System.Drawing.Size(294, 10);
            this.panelApplicantLeft.Name = "panelApplicantLeft";
            this.panelApplicantLeft.Size = new System.Drawing.Size(294, 326);
            this.panelApplicantLeft.TabIndex = 0;
            this.panelApplicantLeft.WrapContents = false;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.tableName);
            this.grpName.Location = new System.Drawing.Point(3, 3);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(288, 62);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // tableName
            // 
            this.tableName.ColumnCount = 3;
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.Controls.Add(this.lblFirstName, 0, 0);
            this.tableName.Controls.Add(this.lblMiddleInitial, 1, 0);
            this.tableName.Controls.Add(this.lblLastName, 2, 0);
            this.tableName.Controls.Add(this.txtFirstName, 0, 1);
            this.tableName.Controls.Add(this.txtMiddleInitial, 1, 1);
            this.tableName.Controls.Add(this.txtLastName, 2, 1);
            this.tableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableName.Location = new System.Drawing.Point(3, 16);
            this.tableName.Name = "tableName";
            this.tableName.RowCount = 2;
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableName.Size = new System.Drawing.Size(282, 43);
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
            // lblMiddleInitial
            // 
            this.lblMiddleInitial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblMiddleInitial.AutoSize = true;
            this.lblMiddleInitial.Location = new System.Drawing.Point(128, 3);
            this.lblMiddleInitial.Margin = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblMiddleInitial.Name = "lblMiddleInitial";
            this.lblMiddleInitial.Size = new System.Drawing.Size(25, 13);
            this.lblMiddleInitial.TabIndex = 2;
            this.lblMiddleInitial.Text = "M.I.";
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(159, 3);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(27, 13);
            this.lblLastName.TabIndex = 4;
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
            // txtMiddleInitial
            // 
            this.txtMiddleInitial.Location = new System.Drawing.Point(128, 19);
            this.txtMiddleInitial.MaxLength = 1;
            this.txtMiddleInitial.Name = "txtMiddleInitial";
            this.txtMiddleInitial.Size = new System.Drawing.Size(25, 20);
            this.txtMiddleInitial.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(159, 19);
            this.txtLastName.MaxLength = 30;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(120, 20);
            this.txtLastName.TabIndex = 5;
            // 
            // grpAddress
            // 
            this.grpAddress.AutoSize = true;
            this.grpAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpAddress.Controls.Add(this.tableAddressPanel);
            this.grpAddress.Location = new System.Drawing.Point(3, 71);
            this.grpAddress.MaximumSize = new System.Drawing.Size(288, 400);
            this.grpAddress.MinimumSize = new System.Drawing.Size(288, 10);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(288, 148);
            this.grpAddress.TabIndex = 2;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Residential Address";
            // 
            // tableAddressPanel
            // 
            this.tableAddressPanel.AutoSize = true;
            this.tableAddressPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAddressPanel.ColumnCount = 2;
            this.tableAddressPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableAddressPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAddressPanel.Controls.Add(this.panelResStatus, 1, 1);
            this.tableAddressPanel.Controls.Add(this.lblResStatus, 0, 1);
            this.tableAddressPanel.Controls.Add(this.tableAddress, 0, 0);
            this.tableAddressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAddressPanel.Location = new System.Drawing.Point(3, 16);
            this.tableAddressPanel.MaximumSize = new System.Drawing.Size(282, 400);
            this.tableAddressPanel.MinimumSize = new System.Drawing.Size(282, 10);
            this.tableAddressPanel.Name = "tableAddressPanel";
            this.tableAddressPanel.RowCount = 2;
            this.tableAddressPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAddressPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAddressPanel.Size = new System.Drawing.Size(282, 129);
            this.tableAddressPanel.TabIndex = 5;
            // 
            // panelResStatus
            // 
            this.panelResStatus.AutoSize = true;
            this.panelResStatus.Controls.Add(this.radioResOwn);
            this.panelResStatus.Controls.Add(this.radioResRent);
            this.panelResStatus.Controls.Add(this.radioResOther);
            this.panelResStatus.Location = new System.Drawing.Point(107, 103);
            this.panelResStatus.Name = "panelResStatus";
            this.panelResStatus.Size = new System.Drawing.Size(164, 23);
            this.panelResStatus.TabIndex = 2;
            // 
            // radioResOwn
            // 
            this.radioResOwn.AutoSize = true;
            this.radioResOwn.Checked = true;
            this.radioResOwn.Location = new System.Drawing.Point(3, 3);
            this.radioResOwn.Name = "radioResOwn";
            this.radioResOwn.Size = new System.Drawing.Size(47, 17);
            this.radioResOwn.TabIndex = 0;
            this.radioResOwn.TabStop = true;
            this.radioResOwn.Tag = "O";
            this.radioResOwn.Text = "Own";
            this.radioResOwn.UseVisualStyleBackColor = true;
            // 
            // radioResRent
            // 
            this.radioResRent.AutoSize = true;
            this.radioResRent.Location = new System.Drawing.Point(56, 3);
            this.radioResRent.Name = "radioResRent";
            this.radioResRent.Size = new System.Drawing.Size(48, 17);
            this.radioResRent.TabIndex = 1;
            this.radioResRent.Tag = "R";
            this.radioResRent.Text = "Rent";
            this.radioResRent.UseVisualStyleBackColor = true;
            // 
            // radioResOther
            // 
            this.radioResOther.AutoSize = true;
            this.radioResOther.Location = new System.Drawing.Point(110, 3);
            this.radioResOther.Name = "radioResOther";
            this.radioResOther.Size = new System.Drawing.Size(51, 17);
            this.radioResOther.TabIndex = 2;
            this.radioResOther.Tag = "A";
            this.radioResOther.Text = "Other";
            this.radioResOther.UseVisualStyleBackColor = true;
            // 
            // lblResStatus
            // 
            this.lblResStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblResStatus.AutoSize = true;
            this.lblResStatus.Location = new System.Drawing.Point(3, 108);
            this.lblResStatus.Name = "lblResStatus";
            this.lblResStatus.Size = new System.Drawing.Size(94, 13);
            this.lblResStatus.TabIndex = 1;
            this.lblResStatus.Text = "Residence Status:";
            // 
            // tableAddress
            // 
            this.tableAddress.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableAddress.ColumnCount = 3;
            this.tableAddressPanel.SetColumnSpan(this.tableAddress, 2);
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
            this.tableAddress.Location = new System.Drawing.Point(3, 3);
            this.tableAddress.Name = "tableAddress";
            this.tableAddress.RowCount = 4;
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.Size = new System.Drawing.Size(276, 94);
            this.tableAddress.TabIndex = 0;
            // 
            // txtZip
            // 
            this.txtZip.Location = new System.Drawing.Point(229, 71);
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
            this.lblZip.Location = new System.Drawing.Point(229, 55);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new System.Drawing.Size(25, 13);
            this.lblZip.TabIndex = 6;
            this.lblZip.Text = "Zip:";
            // 
            // comboState
            // 
            this.comboState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboState.FormattingEnabled = true;
            this.comboState.Location = new System.Drawing.Point(114, 71);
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
            this.lblState.Location = new System.Drawing.Point(114, 55);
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
            // grpIncome
            // 
            this.grpIncome.Controls.Add(this.panelIncome);
            this.grpIncome.Location = new System.Drawing.Point(3, 225);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new System.Drawing.Size(288, 44);
            this.grpIncome.TabIndex = 3;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Monthly Net Income";
            // 
            // panelIncome
            // 
            this.panelIncome.Controls.Add(this.lblIncomeDollarSign);
            this.panelIncome.Controls.Add(this.txtIncome);
            this.panelIncome.Controls.Add(this.lblIncomeCents);
            this.panelIncome.Location = new System.Drawing.Point(77, 12);
            this.panelIncome.Name = "panelIncome";
            this.panelIncome.Size = new System.Drawing.Size(135, 26);
            this.panelIncome.TabIndex = 0;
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
            this.txtIncome.MaxLength = 6;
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
            // grpRequestedCreditLimit
            // 
            this.grpRequestedCreditLimit.Controls.Add(this.panelRequestedCreditLimit);
            this.grpRequestedCreditLimit.Location = new System.Drawing.Point(3, 275);
            this.grpRequestedCreditLimit.Name = "grpRequestedCreditLimit";
            this.grpRequestedCreditLimit.Size = new System.Drawing.Size(288, 48);
            this.grpRequestedCreditLimit.TabIndex = 4;
            this.grpRequestedCreditLimit.TabStop = false;
            this.grpRequestedCreditLimit.Text = "Estimated Purchase Amount (For Retailer Use Only)";
            // 
            // panelRequestedCreditLimit
            // 
            this.panelRequestedCreditLimit.AutoSize = true;
            this.panelRequestedCreditLimit.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRequestedCreditLimit.Controls.Add(this.lblRequestedCreditLimitDollarSign);
            this.panelRequestedCreditLimit.Controls.Add(this.txtRequestedCreditLimit);
            this.panelRequestedCreditLimit.Controls.Add(this.lblRequestedCreditLimitCents);
            this.panelRequestedCreditLimit.Location = new System.Drawing.Point(77, 19);
            this.panelRequestedCreditLimit.Name = "panelRequestedCreditLimit";
            this.panelRequestedCreditLimit.Size = new System.Drawing.Size(135, 26);
            this.panelRequestedCreditLimit.TabIndex = 0;
            // 
            // lblRequestedCreditLimitDollarSign
            // 
            this.lblRequestedCreditLimitDollarSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRequestedCreditLimitDollarSign.AutoSize = true;
            this.lblRequestedCreditLimitDollarSign.Location = new System.Drawing.Point(0, 6);
            this.lblRequestedCreditLimitDollarSign.Margin = new System.Windows.Forms.Padding(0);
            this.lblRequestedCreditLimitDollarSign.Name = "lblRequestedCreditLimitDollarSign";
            this.lblRequestedCreditLimitDollarSign.Size = new System.Drawing.Size(13, 13);
            this.lblRequestedCreditLimitDollarSign.TabIndex = 0;
            this.lblRequestedCreditLimitDollarSign.Text = "$";
            // 
            // txtRequestedCreditLimit
            // 
            this.txtRequestedCreditLimit.Location = new System.Drawing.Point(13, 3);
            this.txtRequestedCreditLimit.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtRequestedCreditLimit.MaxLength = 6;
            this.txtRequestedCreditLimit.Name = "txtRequestedCreditLimit";
            this.txtRequestedCreditLimit.Size = new System.Drawing.Size(100, 20);
            this.txtRequestedCreditLimit.TabIndex = 1;
            this.txtRequestedCreditLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRequestedCreditLimitCents
            // 
            this.lblRequestedCreditLimitCents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRequestedCreditLimitCents.AutoSize = true;
            this.lblRequestedCreditLimitCents.Location = new System.Drawing.Point(113, 6);
            this.lblRequestedCreditLimitCents.Margin = new System.Windows.Forms.Padding(0);
            this.lblRequestedCreditLimitCents.Name = "lblRequestedCreditLimitCents";
            this.lblRequestedCreditLimitCents.Size = new System.Drawing.Size(22, 13);
            this.lblRequestedCreditLimitCents.TabIndex = 2;
            this.lblRequestedCreditLimitCents.Text = ".00";
            // 
            // tabCoApplicant
            // 
            this.tabCoApplicant.Controls.Add(this.panelJointForm);
            this.tabCoApplicant.Controls.Add(this.panelJoint);
            this.tabCoApplicant.Location = new System.Drawing.Point(4, 22);
            this.tabCoApplicant.Name = "tabCoApplicant";
            this.tabCoApplicant.Padding = new System.Windows.Forms.Padding(3);
            this.tabCoApplicant.Size = new System.Drawing.Size(588, 420);
            this.tabCoApplicant.TabIndex = 3;
            this.tabCoApplicant.Text = "Co-Applicant";
            this.tabCoApplicant.UseVisualStyleBackColor = true;
            // 
            // panelJointForm
            // 
            this.panelJointForm.Controls.Add(this.panelCoRight);
            this.panelJointForm.Controls.Add(this.panelCoLeft);
            this.panelJointForm.Enabled = false;
            this.panelJointForm.Location = new System.Drawing.Point(-2, 35);
            this.panelJointForm.Margin = new System.Windows.Forms.Padding(0);
            this.panelJointForm.Name = "panelJointForm";
            this.panelJointForm.Size = new System.Drawing.Size(588, 390);
            this.panelJointForm.TabIndex = 1;
            // 
            // panelCoRight
            // 
            this.panelCoRight.Controls.Add(this.grpCoInfo);
            this.panelCoRight.Controls.Add(this.grpCoPhotoID);
            this.panelCoRight.Controls.Add(this.grpCoPhone);
            this.panelCoRight.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCoRight.Location = new System.Drawing.Point(307, 3);
            this.panelCoRight.Name = "panelCoRight";
            this.panelCoRight.Size = new System.Drawing.Size(284, 385);
            this.panelCoRight.TabIndex = 3;
            this.panelCoRight.WrapContents = false;
            // 
            // grpCoInfo
            // 
            this.grpCoInfo.Controls.Add(this.tableCoInfo);
            this.grpCoInfo.Location = new System.Drawing.Point(3, 3);
            this.grpCoInfo.Name = "grpCoInfo";
            this.grpCoInfo.Size = new System.Drawing.Size(275, 62);
            this.grpCoInfo.TabIndex = 1;
            this.grpCoInfo.TabStop = false;
            this.grpCoInfo.Text = "Information";
            // 
            // tableCoInfo
            // 
            this.tableCoInfo.ColumnCount = 2;
            this.tableCoInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCoInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCoInfo.Controls.Add(this.lblCoDOB, 0, 0);
            this.tableCoInfo.Controls.Add(this.lblCoSSN, 1, 0);
            this.tableCoInfo.Controls.Add(this.txtCoDOB, 0, 1);
            this.tableCoInfo.Controls.Add(this.txtCoSSN, 1, 1);
            this.tableCoInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCoInfo.Location = new System.Drawing.Point(3, 16);
            this.tableCoInfo.Name = "tableCoInfo";
            this.tableCoInfo.RowCount = 2;
            this.tableCoInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableCoInfo.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoInfo.Size = new System.Drawing.Size(269, 43);
            this.tableCoInfo.TabIndex = 0;
            // 
            // lblCoDOB
            // 
            this.lblCoDOB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoDOB.AutoSize = true;
            this.lblCoDOB.Location = new System.Drawing.Point(3, 3);
            this.lblCoDOB.Name = "lblCoDOB";
            this.lblCoDOB.Size = new System.Drawing.Size(69, 13);
            this.lblCoDOB.TabIndex = 0;
            this.lblCoDOB.Text = "Date of Birth:";
            // 
            // lblCoSSN
            // 
            this.lblCoSSN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoSSN.AutoSize = true;
            this.lblCoSSN.Location = new System.Drawing.Point(137, 3);
            this.lblCoSSN.Name = "lblCoSSN";
            this.lblCoSSN.Size = new System.Drawing.Size(32, 13);
            this.lblCoSSN.TabIndex = 2;
            this.lblCoSSN.Text = "SSN:";
            // 
            // txtCoDOB
            // 
            this.txtCoDOB.Location = new System.Drawing.Point(3, 19);
            this.txtCoDOB.Mask = "00/00/0000";
            this.txtCoDOB.Name = "txtCoDOB";
            this.txtCoDOB.Size = new System.Drawing.Size(72, 20);
            this.txtCoDOB.TabIndex = 1;
            this.txtCoDOB.ValidatingType = typeof(System.DateTime);
            // 
            // txtCoSSN
            // 
            this.txtCoSSN.Location = new System.Drawing.Point(137, 19);
            this.txtCoSSN.Mask = "000-00-0000";
            this.txtCoSSN.Name = "txtCoSSN";
            this.txtCoSSN.Size = new System.Drawing.Size(72, 20);
            this.txtCoSSN.TabIndex = 3;
            // 
            // grpCoPhotoID
            // 
            this.grpCoPhotoID.Controls.Add(this.tableCoPhotoID);
            this.grpCoPhotoID.Location = new System.Drawing.Point(3, 71);
            this.grpCoPhotoID.Name = "grpCoPhotoID";
            this.grpCoPhotoID.Size = new System.Drawing.Size(275, 163);
            this.grpCoPhotoID.TabIndex = 4;
            this.grpCoPhotoID.TabStop = false;
            this.grpCoPhotoID.Text = "Government ID";
            // 
            // tableCoPhotoID
            // 
            this.tableCoPhotoID.ColumnCount = 3;
            this.tableCoPhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105F));
            this.tableCoPhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoPhotoID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableCoPhotoID.Controls.Add(this.comboCoDLState, 1, 2);
            this.tableCoPhotoID.Controls.Add(this.lblCoDLNum, 0, 1);
            this.tableCoPhotoID.Controls.Add(this.lblCoDLExp, 2, 1);
            this.tableCoPhotoID.Controls.Add(this.txtCoDLExp, 2, 2);
            this.tableCoPhotoID.Controls.Add(this.lblCoDLState, 1, 1);
            this.tableCoPhotoID.Controls.Add(this.txtCoDLNum, 0, 2);
            this.tableCoPhotoID.Controls.Add(this.lblCoSecondaryIdIssuer, 0, 4);
            this.tableCoPhotoID.Controls.Add(this.lblCoSecondaryIdExp, 2, 4);
            this.tableCoPhotoID.Controls.Add(this.txtCoSecondaryIdIssuer, 0, 5);
            this.tableCoPhotoID.Controls.Add(this.txtCoSecondaryIdExp, 2, 5);
            this.tableCoPhotoID.Controls.Add(this.lblCoIdType, 0, 0);
            this.tableCoPhotoID.Controls.Add(this.comboCoIdType, 1, 0);
            this.tableCoPhotoID.Controls.Add(this.lblCoSecondaryIdType, 0, 3);
            this.tableCoPhotoID.Controls.Add(this.comboCoSecondaryIdType, 1, 3);
            this.tableCoPhotoID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCoPhotoID.Location = new System.Drawing.Point(3, 16);
            this.tableCoPhotoID.Name = "tableCoPhotoID";
            this.tableCoPhotoID.RowCount = 6;
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableCoPhotoID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCoPhotoID.Size = new System.Drawing.Size(269, 144);
            this.tableCoPhotoID.TabIndex = 1;
            // 
            // comboCoDLState
            // 
            this.comboCoDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCoDLState.FormattingEnabled = true;
            this.comboCoDLState.Location = new System.Drawing.Point(108, 45);
            this.comboCoDLState.Name = "comboCoDLState";
            this.comboCoDLState.Size = new System.Drawing.Size(108, 21);
            this.comboCoDLState.TabIndex = 6;
            // 
            // lblCoDLNum
            // 
            this.lblCoDLNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoDLNum.AutoSize = true;
            this.lblCoDLNum.Location = new System.Drawing.Point(3, 29);
            this.lblCoDLNum.Name = "lblCoDLNum";
            this.lblCoDLNum.Size = new System.Drawing.Size(61, 13);
            this.lblCoDLNum.TabIndex = 3;
            this.lblCoDLNum.Text = "ID Number:";
            // 
            // lblCoDLExp
            // 
            this.lblCoDLExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoDLExp.AutoSize = true;
            this.lblCoDLExp.Location = new System.Drawing.Point(222, 29);
            this.lblCoDLExp.Name = "lblCoDLExp";
            this.lblCoDLExp.Size = new System.Drawing.Size(28, 13);
            this.lblCoDLExp.TabIndex = 7;
            this.lblCoDLExp.Text = "Exp:";
            // 
            // txtCoDLExp
            // 
            this.txtCoDLExp.Location = new System.Drawing.Point(222, 45);
            this.txtCoDLExp.Mask = "09/99";
            this.txtCoDLExp.Name = "txtCoDLExp";
            this.txtCoDLExp.Size = new System.Drawing.Size(40, 20);
            this.txtCoDLExp.TabIndex = 8;
            // 
            // lblCoDLState
            // 
            this.lblCoDLState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoDLState.AutoSize = true;
            this.lblCoDLState.Location = new System.Drawing.Point(108, 29);
            this.lblCoDLState.Name = "lblCoDLState";
            this.lblCoDLState.Size = new System.Drawing.Size(35, 13);
            this.lblCoDLState.TabIndex = 5;
            this.lblCoDLState.Text = "State:";
            // 
            // txtCoDLNum
            // 
            this.txtCoDLNum.Location = new System.Drawing.Point(3, 45);
            this.txtCoDLNum.MaxLength = 32;
            this.txtCoDLNum.Name = "txtCoDLNum";
            this.txtCoDLNum.Size = new System.Drawing.Size(99, 20);
            this.txtCoDLNum.TabIndex = 4;
            // 
            // lblCoSecondaryIdIssuer
            // 
            this.lblCoSecondaryIdIssuer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoSecondaryIdIssuer.AutoSize = true;
            this.lblCoSecondaryIdIssuer.Location = new System.Drawing.Point(3, 103);
            this.lblCoSecondaryIdIssuer.Name = "lblCoSecondaryIdIssuer";
            this.lblCoSecondaryIdIssuer.Size = new System.Drawing.Size(38, 13);
            this.lblCoSecondaryIdIssuer.TabIndex = 11;
            this.lblCoSecondaryIdIssuer.Text = "Issuer:";
            // 
            // lblCoSecondaryIdExp
            // 
            this.lblCoSecondaryIdExp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoSecondaryIdExp.AutoSize = true;
            this.lblCoSecondaryIdExp.Location = new System.Drawing.Point(222, 103);
            this.lblCoSecondaryIdExp.Name = "lblCoSecondaryIdExp";
            this.lblCoSecondaryIdExp.Size = new System.Drawing.Size(28, 13);
            this.lblCoSecondaryIdExp.TabIndex = 13;
            this.lblCoSecondaryIdExp.Text = "Exp:";
            // 
            // txtCoSecondaryIdIssuer
            // 
            this.tableCoPhotoID.SetColumnSpan(this.txtCoSecondaryIdIssuer, 2);
            this.txtCoSecondaryIdIssuer.Location = new System.Drawing.Point(3, 119);
            this.txtCoSecondaryIdIssuer.MaxLength = 32;
            this.txtCoSecondaryIdIssuer.Name = "txtCoSecondaryIdIssuer";
            this.txtCoSecondaryIdIssuer.Size = new System.Drawing.Size(213, 20);
            this.txtCoSecondaryIdIssuer.TabIndex = 12;
            // 
            // txtCoSecondaryIdExp
            // 
            this.txtCoSecondaryIdExp.Location = new System.Drawing.Point(222, 119);
            this.txtCoSecondaryIdExp.Mask = "09/99";
            this.txtCoSecondaryIdExp.Name = "txtCoSecondaryIdExp";
            this.txtCoSecondaryIdExp.Size = new System.Drawing.Size(40, 20);
            this.txtCoSecondaryIdExp.TabIndex = 14;
            // 
            // lblCoIdType
            // 
            this.lblCoIdType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoIdType.AutoSize = true;
            this.lblCoIdType.Location = new System.Drawing.Point(3, 6);
            this.lblCoIdType.Name = "lblCoIdType";
            this.lblCoIdType.Size = new System.Drawing.Size(58, 13);
            this.lblCoIdType.TabIndex = 1;
            this.lblCoIdType.Text = "Primary ID:";
            // 
            // comboCoIdType
            // 
            this.tableCoPhotoID.SetColumnSpan(this.comboCoIdType, 2);
            this.comboCoIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCoIdType.FormattingEnabled = true;
            this.comboCoIdType.Location = new System.Drawing.Point(108, 3);
            this.comboCoIdType.Name = "comboCoIdType";
            this.comboCoIdType.Size = new System.Drawing.Size(154, 21);
            this.comboCoIdType.TabIndex = 2;
            // 
            // lblCoSecondaryIdType
            // 
            this.lblCoSecondaryIdType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoSecondaryIdType.AutoSize = true;
            this.lblCoSecondaryIdType.Location = new System.Drawing.Point(3, 80);
            this.lblCoSecondaryIdType.Name = "lblCoSecondaryIdType";
            this.lblCoSecondaryIdType.Size = new System.Drawing.Size(75, 13);
            this.lblCoSecondaryIdType.TabIndex = 9;
            this.lblCoSecondaryIdType.Text = "Secondary ID:";
            // 
            // comboCoSecondaryIdType
            // 
            this.tableCoPhotoID.SetColumnSpan(this.comboCoSecondaryIdType, 2);
            this.comboCoSecondaryIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCoSecondaryIdType.FormattingEnabled = true;
            this.comboCoSecondaryIdType.Location = new System.Drawing.Point(108, 77);
            this.comboCoSecondaryIdType.Name = "comboCoSecondaryIdType";
            this.comboCoSecondaryIdType.Size = new System.Drawing.Size(154, 21);
            this.comboCoSecondaryIdType.TabIndex = 10;
            // 
            // grpCoPhone
            // 
            this.grpCoPhone.AutoSize = true;
            this.grpCoPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCoPhone.Controls.Add(this.tableCoPhone);
            this.grpCoPhone.Location = new System.Drawing.Point(3, 240);
            this.grpCoPhone.MaximumSize = new System.Drawing.Size(275, 400);
            this.grpCoPhone.MinimumSize = new System.Drawing.Size(275, 10);
            this.grpCoPhone.Name = "grpCoPhone";
            this.grpCoPhone.Size = new System.Drawing.Size(275, 142);
            this.grpCoPhone.TabIndex = 5;
            this.grpCoPhone.TabStop = false;
            this.grpCoPhone.Text = "Phone/Email";
            // 
            // tableCoPhone
            // 
            this.tableCoPhone.AutoSize = true;
            this.tableCoPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCoPhone.ColumnCount = 2;
            this.tableCoPhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableCoPhone.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoPhone.Controls.Add(this.lblCoPhone, 0, 0);
            this.tableCoPhone.Controls.Add(this.lblCoEmail, 0, 3);
            this.tableCoPhone.Controls.Add(this.txtCoEmail, 0, 4);
            this.tableCoPhone.Controls.Add(this.txtCoWorkPhone, 1, 1);
            this.tableCoPhone.Controls.Add(this.txtCoMobilePhone, 1, 2);
            this.tableCoPhone.Controls.Add(this.lblCoMobilePhone, 0, 2);
            this.tableCoPhone.Controls.Add(this.lblCoWorkPhone, 0, 1);
            this.tableCoPhone.Controls.Add(this.txtCoPhone, 1, 0);
            this.tableCoPhone.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCoPhone.Location = new System.Drawing.Point(3, 16);
            this.tableCoPhone.MaximumSize = new System.Drawing.Size(269, 400);
            this.tableCoPhone.MinimumSize = new System.Drawing.Size(269, 10);
            this.tableCoPhone.Name = "tableCoPhone";
            this.tableCoPhone.RowCount = 5;
            this.tableCoPhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoPhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoPhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoPhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoPhone.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoPhone.Size = new System.Drawing.Size(269, 123);
            this.tableCoPhone.TabIndex = 0;
            // 
            // lblCoPhone
            // 
            this.lblCoPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoPhone.AutoSize = true;
            this.lblCoPhone.Location = new System.Drawing.Point(3, 6);
            this.lblCoPhone.Name = "lblCoPhone";
            this.lblCoPhone.Size = new System.Drawing.Size(72, 13);
            this.lblCoPhone.TabIndex = 0;
            this.lblCoPhone.Text = "Home Phone:";
            // 
            // lblCoEmail
            // 
            this.lblCoEmail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoEmail.AutoSize = true;
            this.lblCoEmail.Location = new System.Drawing.Point(3, 84);
            this.lblCoEmail.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblCoEmail.Name = "lblCoEmail";
            this.lblCoEmail.Size = new System.Drawing.Size(35, 13);
            this.lblCoEmail.TabIndex = 6;
            this.lblCoEmail.Text = "Email:";
            this.lblCoEmail.Visible = false;
            // 
            // txtCoEmail
            // 
            this.tableCoPhone.SetColumnSpan(this.txtCoEmail, 2);
            this.txtCoEmail.Location = new System.Drawing.Point(3, 100);
            this.txtCoEmail.MaxLength = 60;
            this.txtCoEmail.Name = "txtCoEmail";
            this.txtCoEmail.Size = new System.Drawing.Size(263, 20);
            this.txtCoEmail.TabIndex = 7;
            this.txtCoEmail.Visible = false;
            // 
            // txtCoWorkPhone
            // 
            this.txtCoWorkPhone.Location = new System.Drawing.Point(93, 29);
            this.txtCoWorkPhone.Mask = "000-000-0000";
            this.txtCoWorkPhone.Name = "txtCoWorkPhone";
            this.txtCoWorkPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCoWorkPhone.TabIndex = 3;
            this.txtCoWorkPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtCoMobilePhone
            // 
            this.txtCoMobilePhone.Location = new System.Drawing.Point(93, 55);
            this.txtCoMobilePhone.Mask = "000-000-0000";
            this.txtCoMobilePhone.Name = "txtCoMobilePhone";
            this.txtCoMobilePhone.Size = new System.Drawing.Size(76, 20);
            this.txtCoMobilePhone.TabIndex = 5;
            this.txtCoMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCoMobilePhone
            // 
            this.lblCoMobilePhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoMobilePhone.AutoSize = true;
            this.lblCoMobilePhone.Location = new System.Drawing.Point(3, 58);
            this.lblCoMobilePhone.Name = "lblCoMobilePhone";
            this.lblCoMobilePhone.Size = new System.Drawing.Size(75, 13);
            this.lblCoMobilePhone.TabIndex = 4;
            this.lblCoMobilePhone.Text = "Mobile Phone:";
            // 
            // lblCoWorkPhone
            // 
            this.lblCoWorkPhone.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoWorkPhone.AutoSize = true;
            this.lblCoWorkPhone.Location = new System.Drawing.Point(3, 32);
            this.lblCoWorkPhone.Name = "lblCoWorkPhone";
            this.lblCoWorkPhone.Size = new System.Drawing.Size(70, 13);
            this.lblCoWorkPhone.TabIndex = 2;
            this.lblCoWorkPhone.Text = "Work Phone:";
            // 
            // txtCoPhone
            // 
            this.txtCoPhone.Location = new System.Drawing.Point(93, 3);
            this.txtCoPhone.Mask = "000-000-0000";
            this.txtCoPhone.Name = "txtCoPhone";
            this.txtCoPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCoPhone.TabIndex = 1;
            this.txtCoPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelCoLeft
            // 
            this.panelCoLeft.Controls.Add(this.grpCoName);
            this.panelCoLeft.Controls.Add(this.grpCoAddress);
            this.panelCoLeft.Controls.Add(this.grpCoIncome);
            this.panelCoLeft.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCoLeft.Location = new System.Drawing.Point(3, 3);
            this.panelCoLeft.Name = "panelCoLeft";
            this.panelCoLeft.Size = new System.Drawing.Size(298, 354);
            this.panelCoLeft.TabIndex = 2;
            this.panelCoLeft.WrapContents = false;
            // 
            // grpCoName
            // 
            this.grpCoName.Controls.Add(this.tableCoName);
            this.grpCoName.Location = new System.Drawing.Point(3, 3);
            this.grpCoName.Name = "grpCoName";
            this.grpCoName.Size = new System.Drawing.Size(292, 62);
            this.grpCoName.TabIndex = 0;
            this.grpCoName.TabStop = false;
            this.grpCoName.Text = "Name";
            // 
            // tableCoName
            // 
            this.tableCoName.ColumnCount = 3;
            this.tableCoName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCoName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableCoName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableCoName.Controls.Add(this.lblCoFirstName, 0, 0);
            this.tableCoName.Controls.Add(this.lblCoMiddleInitial, 1, 0);
            this.tableCoName.Controls.Add(this.lblCoLastName, 2, 0);
            this.tableCoName.Controls.Add(this.txtCoFirstName, 0, 1);
            this.tableCoName.Controls.Add(this.txtCoMiddleInitial, 1, 1);
            this.tableCoName.Controls.Add(this.txtCoLastName, 2, 1);
            this.tableCoName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCoName.Location = new System.Drawing.Point(3, 16);
            this.tableCoName.Name = "tableCoName";
            this.tableCoName.RowCount = 2;
            this.tableCoName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableCoName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoName.Size = new System.Drawing.Size(286, 43);
            this.tableCoName.TabIndex = 0;
            // 
            // lblCoFirstName
            // 
            this.lblCoFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoFirstName.AutoSize = true;
            this.lblCoFirstName.Location = new System.Drawing.Point(3, 3);
            this.lblCoFirstName.Name = "lblCoFirstName";
            this.lblCoFirstName.Size = new System.Drawing.Size(26, 13);
            this.lblCoFirstName.TabIndex = 0;
            this.lblCoFirstName.Text = "First";
            // 
            // lblCoMiddleInitial
            // 
            this.lblCoMiddleInitial.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoMiddleInitial.AutoSize = true;
            this.lblCoMiddleInitial.Location = new System.Drawing.Point(130, 3);
            this.lblCoMiddleInitial.Name = "lblCoMiddleInitial";
            this.lblCoMiddleInitial.Size = new System.Drawing.Size(25, 13);
            this.lblCoMiddleInitial.TabIndex = 2;
            this.lblCoMiddleInitial.Text = "M.I.";
            // 
            // lblCoLastName
            // 
            this.lblCoLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoLastName.AutoSize = true;
            this.lblCoLastName.Location = new System.Drawing.Point(161, 3);
            this.lblCoLastName.Name = "lblCoLastName";
            this.lblCoLastName.Size = new System.Drawing.Size(27, 13);
            this.lblCoLastName.TabIndex = 4;
            this.lblCoLastName.Text = "Last";
            // 
            // txtCoFirstName
            // 
            this.txtCoFirstName.Location = new System.Drawing.Point(3, 19);
            this.txtCoFirstName.MaxLength = 30;
            this.txtCoFirstName.Name = "txtCoFirstName";
            this.txtCoFirstName.Size = new System.Drawing.Size(119, 20);
            this.txtCoFirstName.TabIndex = 1;
            // 
            // txtCoMiddleInitial
            // 
            this.txtCoMiddleInitial.Location = new System.Drawing.Point(130, 19);
            this.txtCoMiddleInitial.MaxLength = 1;
            this.txtCoMiddleInitial.Name = "txtCoMiddleInitial";
            this.txtCoMiddleInitial.Size = new System.Drawing.Size(25, 20);
            this.txtCoMiddleInitial.TabIndex = 3;
            // 
            // txtCoLastName
            // 
            this.txtCoLastName.Location = new System.Drawing.Point(161, 19);
            this.txtCoLastName.MaxLength = 30;
            this.txtCoLastName.Name = "txtCoLastName";
            this.txtCoLastName.Size = new System.Drawing.Size(120, 20);
            this.txtCoLastName.TabIndex = 5;
            // 
            // grpCoAddress
            // 
            this.grpCoAddress.AutoSize = true;
            this.grpCoAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCoAddress.Controls.Add(this.tableCoAddressPanel);
            this.grpCoAddress.Location = new System.Drawing.Point(3, 71);
            this.grpCoAddress.MaximumSize = new System.Drawing.Size(292, 400);
            this.grpCoAddress.MinimumSize = new System.Drawing.Size(292, 10);
            this.grpCoAddress.Name = "grpCoAddress";
            this.grpCoAddress.Size = new System.Drawing.Size(292, 148);
            this.grpCoAddress.TabIndex = 2;
            this.grpCoAddress.TabStop = false;
            this.grpCoAddress.Text = "Residential Address";
            // 
            // tableCoAddressPanel
            // 
            this.tableCoAddressPanel.AutoSize = true;
            this.tableCoAddressPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCoAddressPanel.ColumnCount = 2;
            this.tableCoAddressPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableCoAddressPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoAddressPanel.Controls.Add(this.panelCoResStatus, 1, 1);
            this.tableCoAddressPanel.Controls.Add(this.lblCoResStatus, 0, 1);
            this.tableCoAddressPanel.Controls.Add(this.tableCoAddress, 0, 0);
            this.tableCoAddressPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCoAddressPanel.Location = new System.Drawing.Point(3, 16);
            this.tableCoAddressPanel.MaximumSize = new System.Drawing.Size(285, 400);
            this.tableCoAddressPanel.MinimumSize = new System.Drawing.Size(285, 10);
            this.tableCoAddressPanel.Name = "tableCoAddressPanel";
            this.tableCoAddressPanel.RowCount = 2;
            this.tableCoAddressPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddressPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddressPanel.Size = new System.Drawing.Size(285, 129);
            this.tableCoAddressPanel.TabIndex = 1;
            // 
            // panelCoResStatus
            // 
            this.panelCoResStatus.AutoSize = true;
            this.panelCoResStatus.Controls.Add(this.radioCoResOwn);
            this.panelCoResStatus.Controls.Add(this.radioCoResRent);
            this.panelCoResStatus.Controls.Add(this.radioCoResOther);
            this.panelCoResStatus.Location = new System.Drawing.Point(107, 103);
            this.panelCoResStatus.Name = "panelCoResStatus";
            this.panelCoResStatus.Size = new System.Drawing.Size(164, 23);
            this.panelCoResStatus.TabIndex = 2;
            // 
            // radioCoResOwn
            // 
            this.radioCoResOwn.AutoSize = true;
            this.radioCoResOwn.Checked = true;
            this.radioCoResOwn.Location = new System.Drawing.Point(3, 3);
            this.radioCoResOwn.Name = "radioCoResOwn";
            this.radioCoResOwn.Size = new System.Drawing.Size(47, 17);
            this.radioCoResOwn.TabIndex = 0;
            this.radioCoResOwn.TabStop = true;
            this.radioCoResOwn.Tag = "O";
            this.radioCoResOwn.Text = "Own";
            this.radioCoResOwn.UseVisualStyleBackColor = true;
            // 
            // radioCoResRent
            // 
            this.radioCoResRent.AutoSize = true;
            this.radioCoResRent.Location = new System.Drawing.Point(56, 3);
            this.radioCoResRent.Name = "radioCoResRent";
            this.radioCoResRent.Size = new System.Drawing.Size(48, 17);
            this.radioCoResRent.TabIndex = 1;
            this.radioCoResRent.Tag = "R";
            this.radioCoResRent.Text = "Rent";
            this.radioCoResRent.UseVisualStyleBackColor = true;
            // 
            // radioCoResOther
            // 
            this.radioCoResOther.AutoSize = true;
            this.radioCoResOther.Location = new System.Drawing.Point(110, 3);
            this.radioCoResOther.Name = "radioCoResOther";
            this.radioCoResOther.Size = new System.Drawing.Size(51, 17);
            this.radioCoResOther.TabIndex = 2;
            this.radioCoResOther.Tag = "A";
            this.radioCoResOther.Text = "Other";
            this.radioCoResOther.UseVisualStyleBackColor = true;
            // 
            // lblCoResStatus
            // 
            this.lblCoResStatus.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoResStatus.AutoSize = true;
            this.lblCoResStatus.Location = new System.Drawing.Point(3, 108);
            this.lblCoResStatus.Name = "lblCoResStatus";
            this.lblCoResStatus.Size = new System.Drawing.Size(94, 13);
            this.lblCoResStatus.TabIndex = 1;
            this.lblCoResStatus.Text = "Residence Status:";
            // 
            // tableCoAddress
            // 
            this.tableCoAddress.ColumnCount = 3;
            this.tableCoAddressPanel.SetColumnSpan(this.tableCoAddress, 2);
            this.tableCoAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCoAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableCoAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 49F));
            this.tableCoAddress.Controls.Add(this.txtCoZip, 2, 3);
            this.tableCoAddress.Controls.Add(this.lblCoZip, 2, 2);
            this.tableCoAddress.Controls.Add(this.comboCoState, 1, 3);
            this.tableCoAddress.Controls.Add(this.txtCoAddress1, 0, 0);
            this.tableCoAddress.Controls.Add(this.lblCoState, 1, 2);
            this.tableCoAddress.Controls.Add(this.txtCoCity, 0, 3);
            this.tableCoAddress.Controls.Add(this.lblCoCity, 0, 2);
            this.tableCoAddress.Controls.Add(this.panelCoAddress2, 0, 1);
            this.tableCoAddress.Location = new System.Drawing.Point(3, 3);
            this.tableCoAddress.Name = "tableCoAddress";
            this.tableCoAddress.RowCount = 4;
            this.tableCoAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCoAddress.Size = new System.Drawing.Size(279, 94);
            this.tableCoAddress.TabIndex = 0;
            // 
            // txtCoZip
            // 
            this.txtCoZip.Location = new System.Drawing.Point(233, 71);
            this.txtCoZip.Mask = "00000";
            this.txtCoZip.Name = "txtCoZip";
            this.txtCoZip.Size = new System.Drawing.Size(43, 20);
            this.txtCoZip.TabIndex = 7;
            this.txtCoZip.ValidatingType = typeof(int);
            // 
            // lblCoZip
            // 
            this.lblCoZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoZip.AutoSize = true;
            this.lblCoZip.Location = new System.Drawing.Point(233, 55);
            this.lblCoZip.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCoZip.Name = "lblCoZip";
            this.lblCoZip.Size = new System.Drawing.Size(25, 13);
            this.lblCoZip.TabIndex = 6;
            this.lblCoZip.Text = "Zip:";
            // 
            // comboCoState
            // 
            this.comboCoState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboCoState.FormattingEnabled = true;
            this.comboCoState.Location = new System.Drawing.Point(117, 71);
            this.comboCoState.Name = "comboCoState";
            this.comboCoState.Size = new System.Drawing.Size(108, 21);
            this.comboCoState.TabIndex = 5;
            // 
            // txtCoAddress1
            // 
            this.tableCoAddress.SetColumnSpan(this.txtCoAddress1, 3);
            this.txtCoAddress1.Location = new System.Drawing.Point(3, 3);
            this.txtCoAddress1.MaxLength = 64;
            this.txtCoAddress1.Name = "txtCoAddress1";
            this.txtCoAddress1.Size = new System.Drawing.Size(257, 20);
            this.txtCoAddress1.TabIndex = 0;
            // 
            // lblCoState
            // 
            this.lblCoState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoState.AutoSize = true;
            this.lblCoState.Location = new System.Drawing.Point(117, 55);
            this.lblCoState.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCoState.Name = "lblCoState";
            this.lblCoState.Size = new System.Drawing.Size(35, 13);
            this.lblCoState.TabIndex = 4;
            this.lblCoState.Text = "State:";
            // 
            // txtCoCity
            // 
            this.txtCoCity.Location = new System.Drawing.Point(3, 71);
            this.txtCoCity.MaxLength = 32;
            this.txtCoCity.Name = "txtCoCity";
            this.txtCoCity.Size = new System.Drawing.Size(108, 20);
            this.txtCoCity.TabIndex = 3;
            // 
            // lblCoCity
            // 
            this.lblCoCity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblCoCity.AutoSize = true;
            this.lblCoCity.Location = new System.Drawing.Point(3, 55);
            this.lblCoCity.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblCoCity.Name = "lblCoCity";
            this.lblCoCity.Size = new System.Drawing.Size(27, 13);
            this.lblCoCity.TabIndex = 2;
            this.lblCoCity.Text = "City:";
            // 
            // panelCoAddress2
            // 
            this.tableCoAddress.SetColumnSpan(this.panelCoAddress2, 3);
            this.panelCoAddress2.Controls.Add(this.lblCoAddress2);
            this.panelCoAddress2.Controls.Add(this.txtCoAddress2);
            this.panelCoAddress2.Location = new System.Drawing.Point(0, 26);
            this.panelCoAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelCoAddress2.Name = "panelCoAddress2";
            this.panelCoAddress2.Size = new System.Drawing.Size(279, 26);
            this.panelCoAddress2.TabIndex = 1;
            // 
            // lblCoAddress2
            // 
            this.lblCoAddress2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoAddress2.AutoSize = true;
            this.lblCoAddress2.Location = new System.Drawing.Point(3, 6);
            this.lblCoAddress2.Name = "lblCoAddress2";
            this.lblCoAddress2.Size = new System.Drawing.Size(72, 13);
            this.lblCoAddress2.TabIndex = 0;
            this.lblCoAddress2.Text = "Apt. or Suite#";
            // 
            // txtCoAddress2
            // 
            this.txtCoAddress2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCoAddress2.Location = new System.Drawing.Point(81, 3);
            this.txtCoAddress2.MaxLength = 64;
            this.txtCoAddress2.Name = "txtCoAddress2";
            this.txtCoAddress2.Size = new System.Drawing.Size(179, 20);
            this.txtCoAddress2.TabIndex = 1;
            // 
            // grpCoIncome
            // 
            this.grpCoIncome.Controls.Add(this.panelCoIncome);
            this.grpCoIncome.Location = new System.Drawing.Point(3, 225);
            this.grpCoIncome.Name = "grpCoIncome";
            this.grpCoIncome.Size = new System.Drawing.Size(292, 44);
            this.grpCoIncome.TabIndex = 3;
            this.grpCoIncome.TabStop = false;
            this.grpCoIncome.Text = "Monthly Net Income";
            // 
            // panelCoIncome
            // 
            this.panelCoIncome.AutoSize = true;
            this.panelCoIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCoIncome.Controls.Add(this.lblCoIncomeDollarSign);
            this.panelCoIncome.Controls.Add(this.txtCoIncome);
            this.panelCoIncome.Controls.Add(this.lblCoIncomeCents);
            this.panelCoIncome.Location = new System.Drawing.Point(77, 12);
            this.panelCoIncome.Name = "panelCoIncome";
            this.panelCoIncome.Size = new System.Drawing.Size(135, 26);
            this.panelCoIncome.TabIndex = 0;
            // 
            // lblCoIncomeDollarSign
            // 
            this.lblCoIncomeDollarSign.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoIncomeDollarSign.AutoSize = true;
            this.lblCoIncomeDollarSign.Location = new System.Drawing.Point(0, 6);
            this.lblCoIncomeDollarSign.Margin = new System.Windows.Forms.Padding(0);
            this.lblCoIncomeDollarSign.Name = "lblCoIncomeDollarSign";
            this.lblCoIncomeDollarSign.Size = new System.Drawing.Size(13, 13);
            this.lblCoIncomeDollarSign.TabIndex = 0;
            this.lblCoIncomeDollarSign.Text = "$";
            // 
            // txtCoIncome
            // 
            this.txtCoIncome.Location = new System.Drawing.Point(13, 3);
            this.txtCoIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtCoIncome.MaxLength = 6;
            this.txtCoIncome.Name = "txtCoIncome";
            this.txtCoIncome.Size = new System.Drawing.Size(100, 20);
            this.txtCoIncome.TabIndex = 1;
            this.txtCoIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblCoIncomeCents
            // 
            this.lblCoIncomeCents.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCoIncomeCents.AutoSize = true;
            this.lblCoIncomeCents.Location = new System.Drawing.Point(113, 6);
            this.lblCoIncomeCents.Margin = new System.Windows.Forms.Padding(0);
            this.lblCoIncomeCents.Name = "lblCoIncomeCents";
            this.lblCoIncomeCents.Size = new System.Drawing.Size(22, 13);
            this.lblCoIncomeCents.TabIndex = 2;
            this.lblCoIncomeCents.Text = ".00";
            // 
            // panelJoint
            // 
            this.panelJoint.Controls.Add(this.lblJoint);
            this.panelJoint.Controls.Add(this.radioJointYes);
            this.panelJoint.Controls.Add(this.radioJointNo);
            this.panelJoint.Location = new System.Drawing.Point(6, 9);
            this.panelJoint.Name = "panelJoint";
            this.panelJoint.Size = new System.Drawing.Size(178, 23);
            this.panelJoint.TabIndex = 0;
            // 
            // lblJoint
            // 
            this.lblJoint.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblJoint.AutoSize = true;
            this.lblJoint.Location = new System.Drawing.Point(3, 5);
            this.lblJoint.Name = "lblJoint";
            this.lblJoint.Size = new System.Drawing.Size(78, 13);
            this.lblJoint.TabIndex = 0;
            this.lblJoint.Text = "Joint Account?";
            // 
            // radioJointYes
            // 
            this.radioJointYes.AutoSize = true;
            this.radioJointYes.Location = new System.Drawing.Point(87, 3);
            this.radioJointYes.Name = "radioJointYes";
            this.radioJointYes.Size = new System.Drawing.Size(43, 17);
            this.radioJointYes.TabIndex = 1;
            this.radioJointYes.Text = "Yes";
            this.radioJointYes.UseVisualStyleBackColor = true;
            // 
            // radioJointNo
            // 
            this.radioJointNo.AutoSize = true;
            this.radioJointNo.Checked = true;
            this.radioJointNo.Location = new System.Drawing.Point(136, 3);
            this.radioJointNo.Name = "radioJointNo";
            this.radioJointNo.Size = new System.Drawing.Size(39, 17);
            this.radioJointNo.TabIndex = 2;
            this.radioJointNo.TabStop = true;
            this.radioJointNo.Text = "No";
            this.radioJointNo.UseVisualStyleBackColor = true;
            // 
            // tabSignature
            // 
            this.tabSignature.Controls.Add(this.flowAssociate);
            this.tabSignature.Controls.Add(this.chkSig);
            this.tabSignature.Location = new System.Drawing.Point(4, 22);
            this.tabSignature.Name = "tabSignature";
            this.tabSignature.Size = new System.Drawing.Size(588, 420);
            this.tabSignature.TabIndex = 2;
            this.tabSignature.Text = "Signature";
            this.tabSignature.UseVisualStyleBackColor = true;
            // 
            // flowAssociate
            // 
            this.flowAssociate.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowAssociate.Controls.Add(this.lblAssociateNumber);
            this.flowAssociate.Controls.Add(this.txtAssociateNumber);
            this.flowAssociate.Location = new System.Drawing.Point(207, 92);
            this.flowAssociate.Margin = new System.Windows.Forms.Padding(0);
            this.flowAssociate.Name = "flowAssociate";
            this.flowAssociate.Size = new System.Drawing.Size(220, 26);
            this.flowAssociate.TabIndex = 15;
            // 
            // lblAssociateNumber
            // 
            this.lblAssociateNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAssociateNumber.AutoSize = true;
            this.lblAssociateNumber.Location = new System.Drawing.Point(3, 6);
            this.lblAssociateNumber.Name = "lblAssociateNumber";
            this.lblAssociateNumber.Size = new System.Drawing.Size(68, 13);
            this.lblAssociateNumber.TabIndex = 1;
            this.lblAssociateNumber.Text = "Submitted by";
            // 
            // txtAssociateNumber
            // 
            this.txtAssociateNumber.Location = new System.Drawing.Point(77, 3);
            this.txtAssociateNumber.MaxLength = 32;
            this.txtAssociateNumber.Name = "txtAssociateNumber";
            this.txtAssociateNumber.Size = new System.Drawing.Size(99, 20);
            this.txtAssociateNumber.TabIndex = 2;
            // 
            // chkSig
            // 
            this.chkSig.AutoSize = true;
            this.chkSig.Location = new System.Drawing.Point(162, 52);
            this.chkSig.Name = "chkSig";
            this.chkSig.Size = new System.Drawing.Size(273, 17);
            this.chkSig.TabIndex = 14;
            this.chkSig.Text = "You must keep the signed application for 25 months.";
            this.chkSig.UseVisualStyleBackColor = true;
            // 
            // lblRequired
            // 
            this.lblRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRequired.AutoSize = true;
            this.lblRequired.Location = new System.Drawing.Point(12, 472);
            this.lblRequired.Name = "lblRequired";
            this.lblRequired.Size = new System.Drawing.Size(66, 13);
            this.lblRequired.TabIndex = 3;
            this.lblRequired.Text = "* = Required";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnBack);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(284, 464);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(324, 29);
            this.panelButtons.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(246, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Enabled = false;
            this.btnSubmit.Location = new System.Drawing.Point(165, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 3;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnNext
            // 
            this.btnNext.Enabled = false;
            this.btnNext.Location = new System.Drawing.Point(84, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 12;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Visible = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(12, 488);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 101;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditApplication
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(620, 505);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.lblRequired);
            this.Controls.Add(this.tcAppl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NorleTra Credit Application";
            this.tcAppl.ResumeLayout(false);
            this.tabDisclosures.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTerms)).EndInit();
            this.tableSteps.ResumeLayout(false);
            this.tableSteps.PerformLayout();
            this.tabApplicant.ResumeLayout(false);
            this.tabApplicant.PerformLayout();
            this.panelApplicantRight.ResumeLayout(false);
            this.panelApplicantRight.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.tableInfo.ResumeLayout(false);
            this.tableInfo.PerformLayout();
            this.grpPhotoID.ResumeLayout(false);
            this.tablePhotoID.ResumeLayout(false);
            this.tablePhotoID.PerformLayout();
            this.grpPhone.ResumeLayout(false);
            this.grpPhone.PerformLayout();
            this.tablePhone.ResumeLayout(false);
            this.tablePhone.PerformLayout();
            this.panelApplicantLeft.ResumeLayout(false);
            this.panelApplicantLeft.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.tableName.ResumeLayout(false);
            this.tableName.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.grpAddress.PerformLayout();
            this.tableAddressPanel.ResumeLayout(false);
            this.tableAddressPanel.PerformLayout();
            this.panelResStatus.ResumeLayout(false);
            this.panelResStatus.PerformLayout();
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            this.panelAddress2.ResumeLayout(false);
            this.panelAddress2.PerformLayout();
            this.grpIncome.ResumeLayout(false);
            this.panelIncome.ResumeLayout(false);
            this.panelIncome.PerformLayout();
            this.grpRequestedCreditLimit.ResumeLayout(false);
            this.grpRequestedCreditLimit.PerformLayout();
            this.panelRequestedCreditLimit.ResumeLayout(false);
            this.panelRequestedCreditLimit.PerformLayout();
            this.tabCoApplicant.ResumeLayout(false);
            this.panelJointForm.ResumeLayout(false);
            this.panelCoRight.ResumeLayout(false);
            this.panelCoRight.PerformLayout();
            this.grpCoInfo.ResumeLayout(false);
            this.tableCoInfo.ResumeLayout(false);
            this.tableCoInfo.PerformLayout();
            this.grpCoPhotoID.ResumeLayout(false);
            this.tableCoPhotoID.ResumeLayout(false);
            this.tableCoPhotoID.PerformLayout();
            this.grpCoPhone.ResumeLayout(false);
            this.grpCoPhone.PerformLayout();
            this.tableCoPhone.ResumeLayout(false);
            this.tableCoPhone.PerformLayout();
            this.panelCoLeft.ResumeLayout(false);
            this.panelCoLeft.PerformLayout();
            this.grpCoName.ResumeLayout(false);
            this.tableCoName.ResumeLayout(false);
            this.tableCoName.PerformLayout();
            this.grpCoAddress.ResumeLayout(false);
            this.grpCoAddress.PerformLayout();
            this.tableCoAddressPanel.ResumeLayout(false);
            this.tableCoAddressPanel.PerformLayout();
            this.panelCoResStatus.ResumeLayout(false);
            this.panelCoResStatus.PerformLayout();
            this.tableCoAddress.ResumeLayout(false);
            this.tableCoAddress.PerformLayout();
            this.panelCoAddress2.ResumeLayout(false);
            this.panelCoAddress2.PerformLayout();
            this.grpCoIncome.ResumeLayout(false);
            this.grpCoIncome.PerformLayout();
            this.panelCoIncome.ResumeLayout(false);
            this.panelCoIncome.PerformLayout();
            this.panelJoint.ResumeLayout(false);
            this.panelJoint.PerformLayout();
            this.tabSignature.ResumeLayout(false);
            this.tabSignature.PerformLayout();
            this.flowAssociate.ResumeLayout(false);
            this.flowAssociate.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
