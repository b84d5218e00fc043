namespace IxtaNia.LORVALIN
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditApplication));
            this.tcAppl = new System.Windows.Forms.TabControl();
            this.tabApplicant = new System.Windows.Forms.TabPage();
            this.tableSalesRep = new System.Windows.Forms.TableLayoutPanel();
            this.lblSalesRep = new System.Windows.Forms.Label();
            this.txtSalesRep = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.grpApplication = new System.Windows.Forms.GroupBox();
            this.txtPaperAppFormCode = new System.Windows.Forms.TextBox();
            this.lblPaperAppFormCode = new System.Windows.Forms.Label();
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.panelIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyIncome = new System.Windows.Forms.Label();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpPhone = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblCompanyPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.grpDL = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDLNum = new System.Windows.Forms.Label();
            this.lblDLState = new System.Windows.Forms.Label();
            this.txtDLNum = new System.Windows.Forms.TextBox();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDOB = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddleInitial = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddleInitial = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.label8 = new System.Windows.Forms.Label();
            this.grpPrevAddr = new System.Windows.Forms.GroupBox();
            this.tlPrevAddr = new System.Windows.Forms.TableLayoutPanel();
            this.txtPrevZip = new System.Windows.Forms.MaskedTextBox();
            this.lblPrevZip = new System.Windows.Forms.Label();
            this.txtPrevAddr1 = new System.Windows.Forms.TextBox();
            this.lblPrevState = new System.Windows.Forms.Label();
            this.txtPrevCity = new System.Windows.Forms.TextBox();
            this.lblPrevCity = new System.Windows.Forms.Label();
            this.cmbPrevState = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel5 = new System.Windows.Forms.FlowLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.txtPrevAddr2 = new System.Windows.Forms.TextBox();
            this.btnBackAddr = new System.Windows.Forms.Button();
            this.btnNextAddr = new System.Windows.Forms.Button();
            this.btnCancelAddr = new System.Windows.Forms.Button();
            this.grpShipAddress = new System.Windows.Forms.GroupBox();
            this.tlShipAddress = new System.Windows.Forms.TableLayoutPanel();
            this.txtShipZip = new System.Windows.Forms.MaskedTextBox();
            this.lblShipZip = new System.Windows.Forms.Label();
            this.txtShipAddr1 = new System.Windows.Forms.TextBox();
            this.lblShipState = new System.Windows.Forms.Label();
            this.txtShipCity = new System.Windows.Forms.TextBox();
            this.lblShipCity = new System.Windows.Forms.Label();
            this.cmbShipState = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.label5 = new System.Windows.Forms.Label();
            this.txtShipAddr2 = new System.Windows.Forms.TextBox();
            this.chkMailingAddr = new System.Windows.Forms.CheckBox();
            this.grpBillAddress = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMonthlyHousingCost = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblResidenceStatus = new System.Windows.Forms.Label();
            this.lblMonthlyHousingCost = new System.Windows.Forms.Label();
            this.panelResidenceStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.radioOwn = new System.Windows.Forms.RadioButton();
            this.radioOther = new System.Windows.Forms.RadioButton();
            this.txtYearsAtAddress = new System.Windows.Forms.MaskedTextBox();
            this.lblYearsAtAddress = new System.Windows.Forms.Label();
            this.tlBillAddress = new System.Windows.Forms.TableLayoutPanel();
            this.txtBillZip = new System.Windows.Forms.MaskedTextBox();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.cmbBillState = new System.Windows.Forms.ComboBox();
            this.txtBillAddr1 = new System.Windows.Forms.TextBox();
            this.lblBillState = new System.Windows.Forms.Label();
            this.txtBillCity = new System.Windows.Forms.TextBox();
            this.lblBillCity = new System.Windows.Forms.Label();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBillAddr2 = new System.Windows.Forms.TextBox();
            this.tabTerms = new System.Windows.Forms.TabPage();
            this.tablePrintCode = new System.Windows.Forms.TableLayoutPanel();
            this.txtPrintCode = new System.Windows.Forms.TextBox();
            this.lblPrintCode = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnBackTerms = new System.Windows.Forms.Button();
            this.btnNextTerms = new System.Windows.Forms.Button();
            this.btnCancelTerms = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblPrint = new System.Windows.Forms.Label();
            this.tabSignature = new System.Windows.Forms.TabPage();
            this.btnRequestSig = new System.Windows.Forms.Button();
            this.btnClearSig = new System.Windows.Forms.Button();
            this.lblSig = new System.Windows.Forms.Label();
            this.btnBackSig = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancelSig = new System.Windows.Forms.Button();
            this.sigPanel = new System.Windows.Forms.Panel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.tcAppl.SuspendLayout();
            this.tabApplicant.SuspendLayout();
            this.tableSalesRep.SuspendLayout();
            this.grpApplication.SuspendLayout();
            this.grpIncome.SuspendLayout();
            this.panelIncome.SuspendLayout();
            this.grpPhone.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.grpDL.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.grpPrevAddr.SuspendLayout();
            this.tlPrevAddr.SuspendLayout();
            this.flowLayoutPanel5.SuspendLayout();
            this.grpShipAddress.SuspendLayout();
            this.tlShipAddress.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.grpBillAddress.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.panelResidenceStatus.SuspendLayout();
            this.tlBillAddress.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.tabTerms.SuspendLayout();
            this.tablePrintCode.SuspendLayout();
            this.tabSignature.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tcAppl
            // 
            this.tcAppl.Controls.Add(this.tabApplicant);
            this.tcAppl.Controls.Add(this.tabAddress);
            this.tcAppl.Controls.Add(this.tabTerms);
            this.tcAppl.Controls.Add(this.tabSignature);
            this.tcAppl.Location = new System.Drawing.Point(12, 12);
            this.tcAppl.Name = "tcAppl";
            this.tcAppl.SelectedIndex = 0;
            this.tcAppl.Size = new System.Drawing.Size(352, 541);
            this.tcAppl.TabIndex = 0;
            // 
            // tabApplicant
            // 
            this.tabApplicant.Controls.Add(this.tableSalesRep);
            this.tabApplicant.Controls.Add(this.label7);
            this.tabApplicant.Controls.Add(this.grpApplication);
            this.tabApplicant.Controls.Add(this.grpIncome);
            this.tabApplicant.Controls.Add(this.btnBack);
            this.tabApplicant.Controls.Add(this.btnNext);
            this.tabApplicant.Controls.Add(this.btnCancel);
            this.tabApplicant.Controls.Add(this.grpPhone);
            this.tabApplicant.Controls.Add(this.grpDL);
            this.tabApplicant.Controls.Add(this.grpInfo);
            this.tabApplicant.Controls.Add(this.grpName);
            this.tabApplicant.Location = new System.Drawing.Point(4, 22);
            this.tabApplicant.Name = "tabApplicant";
            this.tabApplicant.Padding = new System.Windows.Forms.Padding(3);
            this.tabApplicant.Size = new System.Drawing.Size(344, 515);
            this.tabApplicant.TabIndex = 0;
            this.tabApplicant.Text = "Applicant";
            this.tabApplicant.UseVisualStyleBackColor = true;
            // 
            // tableSalesRep
            // 
            this.tableSalesRep.ColumnCount = 1;
            this.tableSalesRep.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSalesRep.Controls.Add(this.lblSalesRep, 0, 0);
            this.tableSalesRep.Controls.Add(this.txtSalesRep, 0, 1);
            this.tableSalesRep.Location = new System.Drawing.Point(9, 369);
            this.tableSalesRep.Name = "tableSalesRep";
            this.tableSalesRep.RowCount = 2;
            this.tableSalesRep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableSalesRep.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableSalesRep.Size = new System.Drawing.Size(320, 42);
            this.tableSalesRep.TabIndex = 10;
            // 
            // lblSalesRep
            // 
            this.lblSalesRep.AutoSize = true;
            this.lblSalesRep.Location = new System.Drawing.Point(3, 0);
            this.lblSalesRep.Name = "lblSalesRep";
            this.lblSalesRep.Size = new System.Drawing.Size(110, 13);
            this.lblSalesRep.TabIndex = 0;
            this.lblSalesRep.Text = "Associate ID Number:";
            // 
            // txtSalesRep
            // 
            this.txtSalesRep.Location = new System.Drawing.Point(3, 19);
            this.txtSalesRep.MaxLength = 8;
            this.txtSalesRep.Name = "txtSalesRep";
            this.txtSalesRep.Size = new System.Drawing.Size(142, 20);
            this.txtSalesRep.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 491);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 13);
            this.label7.TabIndex = 9;
            this.label7.Text = "* = Required";
            // 
            // grpApplication
            // 
            this.grpApplication.Controls.Add(this.txtPaperAppFormCode);
            this.grpApplication.Controls.Add(this.lblPaperAppFormCode);
            this.grpApplication.Location = new System.Drawing.Point(6, 417);
            this.grpApplication.Name = "grpApplication";
            this.grpApplication.Size = new System.Drawing.Size(326, 44);
            this.grpApplication.TabIndex = 5;
            this.grpApplication.TabStop = false;
            this.grpApplication.Text = "Application";
            this.grpApplication.Visible = false;
            // 
            // txtPaperAppFormCode
            // 
            this.txtPaperAppFormCode.Location = new System.Drawing.Point(113, 18);
            this.txtPaperAppFormCode.MaxLength = 10;
            this.txtPaperAppFormCode.Name = "txtPaperAppFormCode";
            this.txtPaperAppFormCode.Size = new System.Drawing.Size(100, 20);
            this.txtPaperAppFormCode.TabIndex = 1;
            // 
            // lblPaperAppFormCode
            // 
            this.lblPaperAppFormCode.AutoSize = true;
            this.lblPaperAppFormCode.Location = new System.Drawing.Point(49, 21);
            this.lblPaperAppFormCode.Name = "lblPaperAppFormCode";
            this.lblPaperAppFormCode.Size = new System.Drawing.Size(61, 13);
            this.lblPaperAppFormCode.TabIndex = 0;
            this.lblPaperAppFormCode.Text = "Form Code:";
            // 
            // grpIncome
            // 
            this.grpIncome.Controls.Add(this.panelIncome);
            this.grpIncome.Location = new System.Drawing.Point(6, 319);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new System.Drawing.Size(326, 44);
            this.grpIncome.TabIndex = 4;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "ANNUAL Gross Income*";
            // 
            // panelIncome
            // 
            this.panelIncome.AutoSize = true;
            this.panelIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncome.Controls.Add(this.lblMonthlyIncome);
            this.panelIncome.Controls.Add(this.txtIncome);
            this.panelIncome.Controls.Add(this.label1);
            this.panelIncome.Location = new System.Drawing.Point(96, 12);
            this.panelIncome.Name = "panelIncome";
            this.panelIncome.Size = new System.Drawing.Size(135, 26);
            this.panelIncome.TabIndex = 2;
            // 
            // lblMonthlyIncome
            // 
            this.lblMonthlyIncome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMonthlyIncome.AutoSize = true;
            this.lblMonthlyIncome.Location = new System.Drawing.Point(0, 6);
            this.lblMonthlyIncome.Margin = new System.Windows.Forms.Padding(0);
            this.lblMonthlyIncome.Name = "lblMonthlyIncome";
            this.lblMonthlyIncome.Size = new System.Drawing.Size(13, 13);
            this.lblMonthlyIncome.TabIndex = 0;
            this.lblMonthlyIncome.Text = "$";
            // 
            // txtIncome
            // 
            this.txtIncome.Location = new System.Drawing.Point(13, 3);
            this.txtIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtIncome.MaxLength = 10;
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.Size = new System.Drawing.Size(100, 20);
            this.txtIncome.TabIndex = 1;
            this.txtIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(113, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(22, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = ".00";
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(93, 486);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 6;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(174, 486);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 7;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(263, 486);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // grpPhone
            // 
            this.grpPhone.Controls.Add(this.tableLayoutPanel5);
            this.grpPhone.Location = new System.Drawing.Point(6, 211);
            this.grpPhone.Name = "grpPhone";
            this.grpPhone.Size = new System.Drawing.Size(326, 102);
            this.grpPhone.TabIndex = 3;
            this.grpPhone.TabStop = false;
            this.grpPhone.Text = "Phone/Email";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel5.Controls.Add(this.txtCompanyPhone, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.txtPhone, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lblPhone, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblCompanyPhone, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.lblEmail, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.txtEmail, 0, 3);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 4;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(320, 83);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(156, 19);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(76, 20);
            this.txtCompanyPhone.TabIndex = 3;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(3, 19);
            this.txtPhone.Mask = "000-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(76, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(3, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(76, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Home Phone:*";
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Location = new System.Drawing.Point(156, 0);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new System.Drawing.Size(86, 13);
            this.lblCompanyPhone.TabIndex = 2;
            this.lblCompanyPhone.Text = "Business Phone:";
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 41);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 4;
            this.lblEmail.Text = "Email:";
            // 
            // txtEmail
            // 
            this.tableLayoutPanel5.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.Location = new System.Drawing.Point(3, 60);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(269, 20);
            this.txtEmail.TabIndex = 5;
            // 
            // grpDL
            // 
            this.grpDL.Controls.Add(this.tableLayoutPanel4);
            this.grpDL.Location = new System.Drawing.Point(6, 142);
            this.grpDL.Name = "grpDL";
            this.grpDL.Size = new System.Drawing.Size(326, 63);
            this.grpDL.TabIndex = 2;
            this.grpDL.TabStop = false;
            this.grpDL.Text = "Driver License";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblDLNum, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.lblDLState, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.txtDLNum, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.cmbDLState, 1, 1);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(320, 44);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // lblDLNum
            // 
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new System.Drawing.Point(3, 0);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new System.Drawing.Size(68, 13);
            this.lblDLNum.TabIndex = 0;
            this.lblDLNum.Text = "DL Number:*";
            // 
            // lblDLState
            // 
            this.lblDLState.AutoSize = true;
            this.lblDLState.Location = new System.Drawing.Point(156, 0);
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.Size = new System.Drawing.Size(39, 13);
            this.lblDLState.TabIndex = 2;
            this.lblDLState.Text = "State:*";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 19);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtDLNum.TabIndex = 1;
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.FormattingEnabled = true;
            this.cmbDLState.Location = new System.Drawing.Point(156, 19);
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(108, 21);
            this.cmbDLState.TabIndex = 3;
            // 
            // grpInfo
            // 
            this.grpInfo.Controls.Add(this.tableLayoutPanel3);
            this.grpInfo.Location = new System.Drawing.Point(6, 74);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(326, 62);
            this.grpInfo.TabIndex = 1;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 153F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblDOB, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblSSN, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtDOB, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.txtSSN, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(320, 43);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(3, 0);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(73, 13);
            this.lblDOB.TabIndex = 0;
            this.lblDOB.Text = "Date of Birth:*";
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(156, 0);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(36, 13);
            this.lblSSN.TabIndex = 2;
            this.lblSSN.Text = "SSN:*";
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
            this.txtSSN.Location = new System.Drawing.Point(156, 19);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 3;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.tableLayoutPanel1);
            this.grpName.Location = new System.Drawing.Point(6, 6);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(326, 62);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 45F));
            this.tableLayoutPanel1.Controls.Add(this.lblFirstName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMiddleInitial, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLastName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSuffix, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFirstName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMiddleInitial, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLastName, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSuffix, 3, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(320, 43);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(3, 0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(30, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First*";
            // 
            // lblMiddleInitial
            // 
            this.lblMiddleInitial.AutoSize = true;
            this.lblMiddleInitial.Location = new System.Drawing.Point(125, 0);
            this.lblMiddleInitial.Name = "lblMiddleInitial";
            this.lblMiddleInitial.Size = new System.Drawing.Size(25, 13);
            this.lblMiddleInitial.TabIndex = 2;
            this.lblMiddleInitial.Text = "M.I.";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(156, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(31, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last*";
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(278, 0);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblSuffix.TabIndex = 6;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(3, 19);
            this.txtFirstName.MaxLength = 64;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(116, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // txtMiddleInitial
            // 
            this.txtMiddleInitial.Location = new System.Drawing.Point(125, 19);
            this.txtMiddleInitial.MaxLength = 1;
            this.txtMiddleInitial.Name = "txtMiddleInitial";
            this.txtMiddleInitial.Size = new System.Drawing.Size(25, 20);
            this.txtMiddleInitial.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(156, 19);
            this.txtLastName.MaxLength = 64;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(116, 20);
            this.txtLastName.TabIndex = 5;
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(278, 19);
            this.txtSuffix.MaxLength = 32;
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(39, 20);
            this.txtSuffix.TabIndex = 7;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.label8);
            this.tabAddress.Controls.Add(this.grpPrevAddr);
            this.tabAddress.Controls.Add(this.btnBackAddr);
            this.tabAddress.Controls.Add(this.btnNextAddr);
            this.tabAddress.Controls.Add(this.btnCancelAddr);
            this.tabAddress.Controls.Add(this.grpShipAddress);
            this.tabAddress.Controls.Add(this.grpBillAddress);
            this.tabAddress.Location = new System.Drawing.Point(4, 22);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddress.Size = new System.Drawing.Size(344, 515);
            this.tabAddress.TabIndex = 1;
            this.tabAddress.Text = "Address";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 491);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 13);
            this.label8.TabIndex = 6;
            this.label8.Text = "* = Required";
            // 
            // grpPrevAddr
            // 
            this.grpPrevAddr.Controls.Add(this.tlPrevAddr);
            this.grpPrevAddr.Location = new System.Drawing.Point(6, 361);
            this.grpPrevAddr.Name = "grpPrevAddr";
            this.grpPrevAddr.Size = new System.Drawing.Size(326, 119);
            this.grpPrevAddr.TabIndex = 2;
            this.grpPrevAddr.TabStop = false;
            this.grpPrevAddr.Text = "Previous Address*";
            this.grpPrevAddr.Visible = false;
            // 
            // tlPrevAddr
            // 
            this.tlPrevAddr.ColumnCount = 3;
            this.tlPrevAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlPrevAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlPrevAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlPrevAddr.Controls.Add(this.txtPrevZip, 2, 3);
            this.tlPrevAddr.Controls.Add(this.lblPrevZip, 2, 2);
            this.tlPrevAddr.Controls.Add(this.txtPrevAddr1, 0, 0);
            this.tlPrevAddr.Controls.Add(this.lblPrevState, 1, 2);
            this.tlPrevAddr.Controls.Add(this.txtPrevCity, 0, 3);
            this.tlPrevAddr.Controls.Add(this.lblPrevCity, 0, 2);
            this.tlPrevAddr.Controls.Add(this.cmbPrevState, 1, 3);
            this.tlPrevAddr.Controls.Add(this.flowLayoutPanel5, 0, 1);
            this.tlPrevAddr.Location = new System.Drawing.Point(6, 19);
            this.tlPrevAddr.Name = "tlPrevAddr";
            this.tlPrevAddr.RowCount = 4;
            this.tlPrevAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlPrevAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlPrevAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlPrevAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlPrevAddr.Size = new System.Drawing.Size(314, 94);
            this.tlPrevAddr.TabIndex = 0;
            // 
            // txtPrevZip
            // 
            this.txtPrevZip.Location = new System.Drawing.Point(267, 71);
            this.txtPrevZip.Mask = "00000";
            this.txtPrevZip.Name = "txtPrevZip";
            this.txtPrevZip.Size = new System.Drawing.Size(44, 20);
            this.txtPrevZip.TabIndex = 7;
            this.txtPrevZip.ValidatingType = typeof(int);
            // 
            // lblPrevZip
            // 
            this.lblPrevZip.AutoSize = true;
            this.lblPrevZip.Location = new System.Drawing.Point(267, 52);
            this.lblPrevZip.Name = "lblPrevZip";
            this.lblPrevZip.Size = new System.Drawing.Size(29, 13);
            this.lblPrevZip.TabIndex = 6;
            this.lblPrevZip.Text = "Zip:*";
            // 
            // txtPrevAddr1
            // 
            this.tlPrevAddr.SetColumnSpan(this.txtPrevAddr1, 3);
            this.txtPrevAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtPrevAddr1.MaxLength = 64;
            this.txtPrevAddr1.Name = "txtPrevAddr1";
            this.txtPrevAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtPrevAddr1.TabIndex = 0;
            // 
            // lblPrevState
            // 
            this.lblPrevState.AutoSize = true;
            this.lblPrevState.Location = new System.Drawing.Point(152, 52);
            this.lblPrevState.Name = "lblPrevState";
            this.lblPrevState.Size = new System.Drawing.Size(39, 13);
            this.lblPrevState.TabIndex = 4;
            this.lblPrevState.Text = "State:*";
            // 
            // txtPrevCity
            // 
            this.txtPrevCity.Location = new System.Drawing.Point(3, 71);
            this.txtPrevCity.MaxLength = 32;
            this.txtPrevCity.Name = "txtPrevCity";
            this.txtPrevCity.Size = new System.Drawing.Size(142, 20);
            this.txtPrevCity.TabIndex = 3;
            // 
            // lblPrevCity
            // 
            this.lblPrevCity.AutoSize = true;
            this.lblPrevCity.Location = new System.Drawing.Point(3, 52);
            this.lblPrevCity.Name = "lblPrevCity";
            this.lblPrevCity.Size = new System.Drawing.Size(31, 13);
            this.lblPrevCity.TabIndex = 2;
            this.lblPrevCity.Text = "City:*";
            // 
            // cmbPrevState
            // 
            this.cmbPrevState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPrevState.FormattingEnabled = true;
            this.cmbPrevState.Location = new System.Drawing.Point(152, 71);
            this.cmbPrevState.Name = "cmbPrevState";
            this.cmbPrevState.Size = new System.Drawing.Size(108, 21);
            this.cmbPrevState.TabIndex = 5;
            // 
            // flowLayoutPanel5
            // 
            this.tlPrevAddr.SetColumnSpan(this.flowLayoutPanel5, 3);
            this.flowLayoutPanel5.Controls.Add(this.label6);
            this.flowLayoutPanel5.Controls.Add(this.txtPrevAddr2);
            this.flowLayoutPanel5.Location = new System.Drawing.Point(0, 26);
            this.flowLayoutPanel5.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel5.Name = "flowLayoutPanel5";
            this.flowLayoutPanel5.Size = new System.Drawing.Size(314, 26);
            this.flowLayoutPanel5.TabIndex = 8;
            // 
            // label6
            // 
            this.label6.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 13);
            this.label6.TabIndex = 0;
            this.label6.Text = "Apt. or Suite#";
            // 
            // txtPrevAddr2
            // 
            this.txtPrevAddr2.Location = new System.Drawing.Point(81, 3);
            this.txtPrevAddr2.MaxLength = 64;
            this.txtPrevAddr2.Name = "txtPrevAddr2";
            this.txtPrevAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtPrevAddr2.TabIndex = 1;
            // 
            // btnBackAddr
            // 
            this.btnBackAddr.Location = new System.Drawing.Point(93, 486);
            this.btnBackAddr.Name = "btnBackAddr";
            this.btnBackAddr.Size = new System.Drawing.Size(75, 23);
            this.btnBackAddr.TabIndex = 3;
            this.btnBackAddr.Text = "< Back";
            this.btnBackAddr.UseVisualStyleBackColor = true;
            this.btnBackAddr.Click += new System.EventHandler(this.btnBackAddr_Click);
            // 
            // btnNextAddr
            // 
            this.btnNextAddr.Location = new System.Drawing.Point(174, 486);
            this.btnNextAddr.Name = "btnNextAddr";
            this.btnNextAddr.Size = new System.Drawing.Size(75, 23);
            this.btnNextAddr.TabIndex = 4;
            this.btnNextAddr.Text = "Next >";
            this.btnNextAddr.UseVisualStyleBackColor = true;
            this.btnNextAddr.Click += new System.EventHandler(this.btnNextAddr_Click);
            // 
            // btnCancelAddr
            // 
            this.btnCancelAddr.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelAddr.Location = new System.Drawing.Point(263, 486);
            this.btnCancelAddr.Name = "btnCancelAddr";
            this.btnCancelAddr.Size = new System.Drawing.Size(75, 23);
            this.btnCancelAddr.TabIndex = 5;
            this.btnCancelAddr.Text = "Cancel";
            this.btnCancelAddr.UseVisualStyleBackColor = true;
            // 
            // grpShipAddress
            // 
            this.grpShipAddress.Controls.Add(this.tlShipAddress);
            this.grpShipAddress.Controls.Add(this.chkMailingAddr);
            this.grpShipAddress.Location = new System.Drawing.Point(6, 210);
            this.grpShipAddress.Name = "grpShipAddress";
            this.grpShipAddress.Size = new System.Drawing.Size(326, 145);
            this.grpShipAddress.TabIndex = 1;
            this.grpShipAddress.TabStop = false;
            this.grpShipAddress.Text = "Mailing Address";
            // 
            // tlShipAddress
            // 
            this.tlShipAddress.ColumnCount = 3;
            this.tlShipAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlShipAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlShipAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlShipAddress.Controls.Add(this.txtShipZip, 2, 3);
            this.tlShipAddress.Controls.Add(this.lblShipZip, 2, 2);
            this.tlShipAddress.Controls.Add(this.txtShipAddr1, 0, 0);
            this.tlShipAddress.Controls.Add(this.lblShipState, 1, 2);
            this.tlShipAddress.Controls.Add(this.txtShipCity, 0, 3);
            this.tlShipAddress.Controls.Add(this.lblShipCity, 0, 2);
            this.tlShipAddress.Controls.Add(this.cmbShipState, 1, 3);
            this.tlShipAddress.Controls.Add(this.flowLayoutPanel4, 0, 1);
            this.tlShipAddress.Enabled = false;
            this.tlShipAddress.Location = new System.Drawing.Point(6, 42);
            this.tlShipAddress.Name = "tlShipAddress";
            this.tlShipAddress.RowCount = 4;
            this.tlShipAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlShipAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlShipAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlShipAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlShipAddress.Size = new System.Drawing.Size(314, 94);
            this.tlShipAddress.TabIndex = 1;
            // 
            // txtShipZip
            // 
            this.txtShipZip.Location = new System.Drawing.Point(267, 71);
            this.txtShipZip.Mask = "00000";
            this.txtShipZip.Name = "txtShipZip";
            this.txtShipZip.Size = new System.Drawing.Size(44, 20);
            this.txtShipZip.TabIndex = 7;
            this.txtShipZip.ValidatingType = typeof(int);
            // 
            // lblShipZip
            // 
            this.lblShipZip.AutoSize = true;
            this.lblShipZip.Location = new System.Drawing.Point(267, 52);
            this.lblShipZip.Name = "lblShipZip";
            this.lblShipZip.Size = new System.Drawing.Size(25, 13);
            this.lblShipZip.TabIndex = 6;
            this.lblShipZip.Text = "Zip:";
            // 
            // txtShipAddr1
            // 
            this.tlShipAddress.SetColumnSpan(this.txtShipAddr1, 3);
            this.txtShipAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtShipAddr1.MaxLength = 64;
            this.txtShipAddr1.Name = "txtShipAddr1";
            this.txtShipAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtShipAddr1.TabIndex = 0;
            // 
            // lblShipState
            // 
            this.lblShipState.AutoSize = true;
            this.lblShipState.Location = new System.Drawing.Point(152, 52);
            this.lblShipState.Name = "lblShipState";
            this.lblShipState.Size = new System.Drawing.Size(35, 13);
            this.lblShipState.TabIndex = 4;
            this.lblShipState.Text = "State:";
            // 
            // txtShipCity
            // 
            this.txtShipCity.Location = new System.Drawing.Point(3, 71);
            this.txtShipCity.MaxLength = 32;
            this.txtShipCity.Name = "txtShipCity";
            this.txtShipCity.Size = new System.Drawing.Size(142, 20);
            this.txtShipCity.TabIndex = 3;
            // 
            // lblShipCity
            // 
            this.lblShipCity.AutoSize = true;
            this.lblShipCity.Location = new System.Drawing.Point(3, 52);
            this.lblShipCity.Name = "lblShipCity";
            this.lblShipCity.Size = new System.Drawing.Size(27, 13);
            this.lblShipCity.TabIndex = 2;
            this.lblShipCity.Text = "City:";
            // 
            // cmbShipState
            // 
            this.cmbShipState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbShipState.FormattingEnabled = true;
            this.cmbShipState.Location = new System.Drawing.Point(152, 71);
            this.cmbShipState.Name = "cmbShipState";
            this.cmbShipState.Size = new System.Drawing.Size(108, 21);
            this.cmbShipState.TabIndex = 5;
            // 
            // flowLayoutPanel4
            // 
            this.tlShipAddress.SetColumnSpan(this.flowLayoutPanel4, 3);
            this.flowLayoutPanel4.Controls.Add(this.label5);
            this.flowLayoutPanel4.Controls.Add(this.txtShipAddr2);
            this.flowLayoutPanel4.Location = new System.Drawing.Point(0, 26);
            this.flowLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(314, 26);
            this.flowLayoutPanel4.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(72, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Apt. or Suite#";
            // 
            // txtShipAddr2
            // 
            this.txtShipAddr2.Location = new System.Drawing.Point(81, 3);
            this.txtShipAddr2.MaxLength = 64;
            this.txtShipAddr2.Name = "txtShipAddr2";
            this.txtShipAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtShipAddr2.TabIndex = 1;
            // 
            // chkMailingAddr
            // 
            this.chkMailingAddr.AutoSize = true;
            this.chkMailingAddr.Location = new System.Drawing.Point(15, 19);
            this.chkMailingAddr.Name = "chkMailingAddr";
            this.chkMailingAddr.Size = new System.Drawing.Size(138, 17);
            this.chkMailingAddr.TabIndex = 0;
            this.chkMailingAddr.Text = "Use a Different Address";
            this.chkMailingAddr.UseVisualStyleBackColor = true;
            this.chkMailingAddr.CheckedChanged += new System.EventHandler(this.chkMailingSame_CheckedChanged);
            // 
            // grpBillAddress
            // 
            this.grpBillAddress.Controls.Add(this.flowLayoutPanel2);
            this.grpBillAddress.Controls.Add(this.lblResidenceStatus);
            this.grpBillAddress.Controls.Add(this.lblMonthlyHousingCost);
            this.grpBillAddress.Controls.Add(this.panelResidenceStatus);
            this.grpBillAddress.Controls.Add(this.txtYearsAtAddress);
            this.grpBillAddress.Controls.Add(this.lblYearsAtAddress);
            this.grpBillAddress.Controls.Add(this.tlBillAddress);
            this.grpBillAddress.Location = new System.Drawing.Point(6, 6);
            this.grpBillAddress.Name = "grpBillAddress";
            this.grpBillAddress.Size = new System.Drawing.Size(326, 198);
            this.grpBillAddress.TabIndex = 0;
            this.grpBillAddress.TabStop = false;
            this.grpBillAddress.Text = "Residential Address*";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.label2);
            this.flowLayoutPanel2.Controls.Add(this.txtMonthlyHousingCost);
            this.flowLayoutPanel2.Controls.Add(this.label3);
            this.flowLayoutPanel2.Location = new System.Drawing.Point(194, 166);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(93, 26);
            this.flowLayoutPanel2.TabIndex = 7;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "$";
            // 
            // txtMonthlyHousingCost
            // 
            this.txtMonthlyHousingCost.Enabled = false;
            this.txtMonthlyHousingCost.Location = new System.Drawing.Point(13, 3);
            this.txtMonthlyHousingCost.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtMonthlyHousingCost.MaxLength = 9;
            this.txtMonthlyHousingCost.Name = "txtMonthlyHousingCost";
            this.txtMonthlyHousingCost.Size = new System.Drawing.Size(58, 20);
            this.txtMonthlyHousingCost.TabIndex = 6;
            this.txtMonthlyHousingCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(71, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 7;
            this.label3.Text = ".00";
            // 
            // lblResidenceStatus
            // 
            this.lblResidenceStatus.AutoSize = true;
            this.lblResidenceStatus.Location = new System.Drawing.Point(9, 122);
            this.lblResidenceStatus.Name = "lblResidenceStatus";
            this.lblResidenceStatus.Size = new System.Drawing.Size(98, 13);
            this.lblResidenceStatus.TabIndex = 1;
            this.lblResidenceStatus.Text = "Residence Status:*";
            // 
            // lblMonthlyHousingCost
            // 
            this.lblMonthlyHousingCost.AutoSize = true;
            this.lblMonthlyHousingCost.Enabled = false;
            this.lblMonthlyHousingCost.Location = new System.Drawing.Point(9, 175);
            this.lblMonthlyHousingCost.Name = "lblMonthlyHousingCost";
            this.lblMonthlyHousingCost.Size = new System.Drawing.Size(179, 13);
            this.lblMonthlyHousingCost.TabIndex = 5;
            this.lblMonthlyHousingCost.Text = "MONTHLY Payment for Rent/Other:";
            // 
            // panelResidenceStatus
            // 
            this.panelResidenceStatus.Controls.Add(this.radioOwn);
            this.panelResidenceStatus.Controls.Add(this.radioOther);
            this.panelResidenceStatus.Location = new System.Drawing.Point(113, 117);
            this.panelResidenceStatus.Name = "panelResidenceStatus";
            this.panelResidenceStatus.Size = new System.Drawing.Size(138, 23);
            this.panelResidenceStatus.TabIndex = 2;
            // 
            // radioOwn
            // 
            this.radioOwn.AutoSize = true;
            this.radioOwn.Checked = true;
            this.radioOwn.Location = new System.Drawing.Point(3, 3);
            this.radioOwn.Name = "radioOwn";
            this.radioOwn.Size = new System.Drawing.Size(47, 17);
            this.radioOwn.TabIndex = 4;
            this.radioOwn.TabStop = true;
            this.radioOwn.Text = "Own";
            this.radioOwn.UseVisualStyleBackColor = true;
            this.radioOwn.CheckedChanged += new System.EventHandler(this.radioOwn_CheckedChanged);
            // 
            // radioOther
            // 
            this.radioOther.AutoSize = true;
            this.radioOther.Location = new System.Drawing.Point(56, 3);
            this.radioOther.Name = "radioOther";
            this.radioOther.Size = new System.Drawing.Size(79, 17);
            this.radioOther.TabIndex = 5;
            this.radioOther.Text = "Rent/Other";
            this.radioOther.UseVisualStyleBackColor = true;
            this.radioOther.CheckedChanged += new System.EventHandler(this.radioOther_CheckedChanged);
            // 
            // txtYearsAtAddress
            // 
            this.txtYearsAtAddress.AllowPromptAsInput = false;
            this.txtYearsAtAddress.CutCopyMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtYearsAtAddress.HidePromptOnLeave = true;
            this.txtYearsAtAddress.Location = new System.Drawing.Point(113, 146);
            this.txtYearsAtAddress.Mask = "00";
            this.txtYearsAtAddress.Name = "txtYearsAtAddress";
            this.txtYearsAtAddress.PromptChar = ' ';
            this.txtYearsAtAddress.RejectInputOnFirstFailure = true;
            this.txtYearsAtAddress.Size = new System.Drawing.Size(32, 20);
            this.txtYearsAtAddress.TabIndex = 4;
            this.txtYearsAtAddress.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblYearsAtAddress
            // 
            this.lblYearsAtAddress.AutoSize = true;
            this.lblYearsAtAddress.Location = new System.Drawing.Point(9, 149);
            this.lblYearsAtAddress.Name = "lblYearsAtAddress";
            this.lblYearsAtAddress.Size = new System.Drawing.Size(94, 13);
            this.lblYearsAtAddress.TabIndex = 3;
            this.lblYearsAtAddress.Text = "Years at Address:*";
            // 
            // tlBillAddress
            // 
            this.tlBillAddress.ColumnCount = 3;
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlBillAddress.Controls.Add(this.txtBillZip, 2, 3);
            this.tlBillAddress.Controls.Add(this.lblBillZip, 2, 2);
            this.tlBillAddress.Controls.Add(this.cmbBillState, 1, 3);
            this.tlBillAddress.Controls.Add(this.txtBillAddr1, 0, 0);
            this.tlBillAddress.Controls.Add(this.lblBillState, 1, 2);
            this.tlBillAddress.Controls.Add(this.txtBillCity, 0, 3);
            this.tlBillAddress.Controls.Add(this.lblBillCity, 0, 2);
            this.tlBillAddress.Controls.Add(this.flowLayoutPanel3, 0, 1);
            this.tlBillAddress.Location = new System.Drawing.Point(6, 19);
            this.tlBillAddress.Name = "tlBillAddress";
            this.tlBillAddress.RowCount = 4;
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.Size = new System.Drawing.Size(314, 94);
            this.tlBillAddress.TabIndex = 0;
            // 
            // txtBillZip
            // 
            this.txtBillZip.Location = new System.Drawing.Point(267, 71);
            this.txtBillZip.Mask = "00000";
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(44, 20);
            this.txtBillZip.TabIndex = 7;
            this.txtBillZip.ValidatingType = typeof(int);
            // 
            // lblBillZip
            // 
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Location = new System.Drawing.Point(267, 52);
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.Size = new System.Drawing.Size(29, 13);
            this.lblBillZip.TabIndex = 6;
            this.lblBillZip.Text = "Zip:*";
            // 
            // cmbBillState
            // 
            this.cmbBillState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillState.FormattingEnabled = true;
            this.cmbBillState.Location = new System.Drawing.Point(152, 71);
            this.cmbBillState.Name = "cmbBillState";
            this.cmbBillState.Size = new System.Drawing.Size(108, 21);
            this.cmbBillState.TabIndex = 5;
            // 
            // txtBillAddr1
            // 
            this.tlBillAddress.SetColumnSpan(this.txtBillAddr1, 3);
            this.txtBillAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtBillAddr1.MaxLength = 64;
            this.txtBillAddr1.Name = "txtBillAddr1";
            this.txtBillAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtBillAddr1.TabIndex = 0;
            // 
            // lblBillState
            // 
            this.lblBillState.AutoSize = true;
            this.lblBillState.Location = new System.Drawing.Point(152, 52);
            this.lblBillState.Name = "lblBillState";
            this.lblBillState.Size = new System.Drawing.Size(39, 13);
            this.lblBillState.TabIndex = 4;
            this.lblBillState.Text = "State:*";
            // 
            // txtBillCity
            // 
            this.txtBillCity.Location = new System.Drawing.Point(3, 71);
            this.txtBillCity.MaxLength = 32;
            this.txtBillCity.Name = "txtBillCity";
            this.txtBillCity.Size = new System.Drawing.Size(142, 20);
            this.txtBillCity.TabIndex = 3;
            // 
            // lblBillCity
            // 
            this.lblBillCity.AutoSize = true;
            this.lblBillCity.Location = new System.Drawing.Point(3, 52);
            this.lblBillCity.Name = "lblBillCity";
            this.lblBillCity.Size = new System.Drawing.Size(31, 13);
            this.lblBillCity.TabIndex = 2;
            this.lblBillCity.Text = "City:*";
            // 
            // flowLayoutPanel3
            // 
            this.tlBillAddress.SetColumnSpan(this.flowLayoutPanel3, 3);
            this.flowLayoutPanel3.Controls.Add(this.label4);
            this.flowLayoutPanel3.Controls.Add(this.txtBillAddr2);
            this.flowLayoutPanel3.Location = new System.Drawing.Point(0, 26);
            this.flowLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(314, 26);
            this.flowLayoutPanel3.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "Apt. or Suite#";
            // 
            // txtBillAddr2
            // 
            this.txtBillAddr2.Location = new System.Drawing.Point(81, 3);
            this.txtBillAddr2.MaxLength = 64;
            this.txtBillAddr2.Name = "txtBillAddr2";
            this.txtBillAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtBillAddr2.TabIndex = 1;
            // 
            // tabTerms
            // 
            this.tabTerms.Controls.Add(this.tablePrintCode);
            this.tabTerms.Controls.Add(this.btnBackTerms);
            this.tabTerms.Controls.Add(this.btnNextTerms);
            this.tabTerms.Controls.Add(this.btnCancelTerms);
            this.tabTerms.Controls.Add(this.btnPrint);
            this.tabTerms.Controls.Add(this.lblPrint);
            this.tabTerms.Location = new System.Drawing.Point(4, 22);
            this.tabTerms.Name = "tabTerms";
            this.tabTerms.Padding = new System.Windows.Forms.Padding(3);
            this.tabTerms.Size = new System.Drawing.Size(344, 515);
            this.tabTerms.TabIndex = 3;
            this.tabTerms.Text = "Terms";
            this.tabTerms.UseVisualStyleBackColor = true;
            // 
            // tablePrintCode
            // 
            this.tablePrintCode.ColumnCount = 1;
            this.tablePrintCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePrintCode.Controls.Add(this.txtPrintCode, 0, 2);
            this.tablePrintCode.Controls.Add(this.lblPrintCode, 0, 0);
            this.tablePrintCode.Controls.Add(this.label9, 0, 1);
            this.tablePrintCode.Location = new System.Drawing.Point(41, 220);
            this.tablePrintCode.Name = "tablePrintCode";
            this.tablePrintCode.RowCount = 3;
            this.tablePrintCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePrintCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePrintCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePrintCode.Size = new System.Drawing.Size(263, 79);
            this.tablePrintCode.TabIndex = 10;
            // 
            // txtPrintCode
            // 
            this.txtPrintCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPrintCode.Location = new System.Drawing.Point(81, 54);
            this.txtPrintCode.MaxLength = 4;
            this.txtPrintCode.Name = "txtPrintCode";
            this.txtPrintCode.Size = new System.Drawing.Size(100, 20);
            this.txtPrintCode.TabIndex = 1;
            // 
            // lblPrintCode
            // 
            this.lblPrintCode.AutoSize = true;
            this.lblPrintCode.Location = new System.Drawing.Point(3, 3);
            this.lblPrintCode.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrintCode.Name = "lblPrintCode";
            this.lblPrintCode.Size = new System.Drawing.Size(243, 26);
            this.lblPrintCode.TabIndex = 0;
            this.lblPrintCode.Text = "On the last page of the Terms and Conditions you can find a four-digit code in the lower-right corner.";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 35);
            this.label9.Margin = new System.Windows.Forms.Padding(3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(170, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Please enter the code to continue:";
            // 
            // btnBackTerms
            // 
            this.btnBackTerms.Location = new System.Drawing.Point(93, 486);
            this.btnBackTerms.Name = "btnBackTerms";
            this.btnBackTerms.Size = new System.Drawing.Size(75, 23);
            this.btnBackTerms.TabIndex = 6;
            this.btnBackTerms.Text = "< Back";
            this.btnBackTerms.UseVisualStyleBackColor = true;
            this.btnBackTerms.Click += new System.EventHandler(this.btnBackTerms_Click);
            // 
            // btnNextTerms
            // 
            this.btnNextTerms.Location = new System.Drawing.Point(174, 486);
            this.btnNextTerms.Name = "btnNextTerms";
            this.btnNextTerms.Size = new System.Drawing.Size(75, 23);
            this.btnNextTerms.TabIndex = 7;
            this.btnNextTerms.Text = "Next >";
            this.btnNextTerms.UseVisualStyleBackColor = true;
            this.btnNextTerms.Click += new System.EventHandler(this.btnNextTerms_Click);
            // 
            // btnCancelTerms
            // 
            this.btnCancelTerms.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelTerms.Location = new System.Drawing.Point(263, 486);
            this.btnCancelTerms.Name = "btnCancelTerms";
            this.btnCancelTerms.Size = new System.Drawing.Size(75, 23);
            this.btnCancelTerms.TabIndex = 8;
            this.btnCancelTerms.Text = "Cancel";
            this.btnCancelTerms.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(135, 180);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblPrint
            // 
            this.lblPrint.AutoSize = true;
            this.lblPrint.Location = new System.Drawing.Point(39, 158);
            this.lblPrint.Name = "lblPrint";
            this.lblPrint.Size = new System.Drawing.Size(266, 13);
            this.lblPrint.TabIndex = 0;
            this.lblPrint.Text = "Click the Print button to print the Terms and Conditions.";
            this.lblPrint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tabSignature
            // 
            this.tabSignature.Controls.Add(this.btnRequestSig);
            this.tabSignature.Controls.Add(this.btnClearSig);
            this.tabSignature.Controls.Add(this.lblSig);
            this.tabSignature.Controls.Add(this.btnBackSig);
            this.tabSignature.Controls.Add(this.btnSubmit);
            this.tabSignature.Controls.Add(this.btnCancelSig);
            this.tabSignature.Controls.Add(this.sigPanel);
            this.tabSignature.Location = new System.Drawing.Point(4, 22);
            this.tabSignature.Name = "tabSignature";
            this.tabSignature.Size = new System.Drawing.Size(344, 515);
            this.tabSignature.TabIndex = 2;
            this.tabSignature.Text = "Signature";
            this.tabSignature.UseVisualStyleBackColor = true;
            // 
            // btnRequestSig
            // 
            this.btnRequestSig.Location = new System.Drawing.Point(117, 279);
            this.btnRequestSig.Name = "btnRequestSig";
            this.btnRequestSig.Size = new System.Drawing.Size(108, 23);
            this.btnRequestSig.TabIndex = 6;
            this.btnRequestSig.Text = "Request Signature";
            this.btnRequestSig.UseVisualStyleBackColor = true;
            this.btnRequestSig.Click += new System.EventHandler(this.btnRequestSig_Click);
            // 
            // btnClearSig
            // 
            this.btnClearSig.Location = new System.Drawing.Point(231, 279);
            this.btnClearSig.Name = "btnClearSig";
            this.btnClearSig.Size = new System.Drawing.Size(75, 23);
            this.btnClearSig.TabIndex = 2;
            this.btnClearSig.Text = "Clear";
            this.btnClearSig.UseVisualStyleBackColor = true;
            this.btnClearSig.Click += new System.EventHandler(this.btnClearSig_Click);
            // 
            // lblSig
            // 
            this.lblSig.Location = new System.Drawing.Point(36, 24);
            this.lblSig.Name = "lblSig";
            this.lblSig.Size = new System.Drawing.Size(265, 94);
            this.lblSig.TabIndex = 0;
            this.lblSig.Text = resources.GetString("lblSig.Text");
            // 
            // btnBackSig
            // 
            this.btnBackSig.Location = new System.Drawing.Point(93, 486);
            this.btnBackSig.Name = "btnBackSig";
            this.btnBackSig.Size = new System.Drawing.Size(75, 23);
            this.btnBackSig.TabIndex = 3;
            this.btnBackSig.Text = "< Back";
            this.btnBackSig.UseVisualStyleBackColor = true;
            this.btnBackSig.Click += new System.EventHandler(this.btnBackSig_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(174, 486);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 4;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancelSig
            // 
            this.btnCancelSig.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelSig.Location = new System.Drawing.Point(263, 486);
            this.btnCancelSig.Name = "btnCancelSig";
            this.btnCancelSig.Size = new System.Drawing.Size(75, 23);
            this.btnCancelSig.TabIndex = 5;
            this.btnCancelSig.Text = "Cancel";
            this.btnCancelSig.UseVisualStyleBackColor = true;
            // 
            // sigPanel
            // 
            this.sigPanel.BackColor = System.Drawing.SystemColors.Window;
            this.sigPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.sigPanel.Location = new System.Drawing.Point(38, 124);
            this.sigPanel.Name = "sigPanel";
            this.sigPanel.Size = new System.Drawing.Size(268, 149);
            this.sigPanel.TabIndex = 1;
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
            this.lblVersion.Location = new System.Drawing.Point(3, 555);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 101;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditApplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(376, 571);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tcAppl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "LORVALIN Credit Application";
            this.tcAppl.ResumeLayout(false);
            this.tabApplicant.ResumeLayout(false);
            this.tabApplicant.PerformLayout();
            this.tableSalesRep.ResumeLayout(false);
            this.tableSalesRep.PerformLayout();
            this.grpApplication.ResumeLayout(false);
            this.grpApplication.PerformLayout();
            this.grpIncome.ResumeLayout(false);
            this.grpIncome.PerformLayout();
            this.panelIncome.ResumeLayout(false);
            this.panelIncome.PerformLayout();
            this.grpPhone.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.grpDL.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabAddress.ResumeLayout(false);
            this.tabAddress.PerformLayout();
            this.grpPrevAddr.ResumeLayout(false);
            this.tlPrevAddr.ResumeLayout(false);
            this.tlPrevAddr.PerformLayout();
            this.flowLayoutPanel5.ResumeLayout(false);
            this.flowLayoutPanel5.PerformLayout();
            this.grpShipAddress.ResumeLayout(false);
            this.grpShipAddress.PerformLayout();
            this.tlShipAddress.ResumeLayout(false);
            this.tlShipAddress.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.grpBillAddress.ResumeLayout(false);
            this.grpBillAddress.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.panelResidenceStatus.ResumeLayout(false);
            this.panelResidenceStatus.PerformLayout();
            this.tlBillAddress.ResumeLayout(false);
            this.tlBillAddress.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.tabTerms.ResumeLayout(false);
            this.tabTerms.PerformLayout();
            this.tablePrintCode.ResumeLayout(false);
            this.tablePrintCode.PerformLayout();
            this.tabSignature.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TabControl tcAppl;
        private System.Windows.Forms.TabPage tabApplicant;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.TabPage tabSignature;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblMiddleInitial;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.Label lblSuffix;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtMiddleInitial;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TextBox txtSuffix;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.GroupBox grpDL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblDLNum;
        private System.Windows.Forms.Label lblDLState;
        private System.Windows.Forms.TextBox txtDLNum;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.GroupBox grpPhone;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCompanyPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox grpBillAddress;
        private System.Windows.Forms.Label lblYearsAtAddress;
        private System.Windows.Forms.TableLayoutPanel tlBillAddress;
        private System.Windows.Forms.Label lblBillCity;
        private System.Windows.Forms.Label lblBillState;
        private System.Windows.Forms.Label lblBillZip;
        private System.Windows.Forms.TextBox txtBillCity;
        private System.Windows.Forms.ComboBox cmbBillState;
        private System.Windows.Forms.TextBox txtBillAddr2;
        private System.Windows.Forms.TextBox txtBillAddr1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.GroupBox grpShipAddress;
        private System.Windows.Forms.TableLayoutPanel tlShipAddress;
        private System.Windows.Forms.Label lblShipCity;
        private System.Windows.Forms.Label lblShipState;
        private System.Windows.Forms.Label lblShipZip;
        private System.Windows.Forms.TextBox txtShipCity;
        private System.Windows.Forms.ComboBox cmbShipState;
        private System.Windows.Forms.TextBox txtShipAddr2;
        private System.Windows.Forms.TextBox txtShipAddr1;
        private System.Windows.Forms.CheckBox chkMailingAddr;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnBackAddr;
        private System.Windows.Forms.Button btnNextAddr;
        private System.Windows.Forms.Button btnCancelAddr;
        private System.Windows.Forms.Button btnBackSig;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancelSig;
        private System.Windows.Forms.Label lblSig;
        private System.Windows.Forms.GroupBox grpIncome;
        private System.Windows.Forms.Label lblMonthlyIncome;
        private System.Windows.Forms.TextBox txtIncome;
        private System.Windows.Forms.MaskedTextBox txtDOB;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private System.Windows.Forms.Button btnClearSig;
        private System.Windows.Forms.GroupBox grpPrevAddr;
        private System.Windows.Forms.TableLayoutPanel tlPrevAddr;
        private System.Windows.Forms.TextBox txtPrevAddr2;
        private System.Windows.Forms.Label lblPrevZip;
        private System.Windows.Forms.TextBox txtPrevAddr1;
        private System.Windows.Forms.Label lblPrevState;
        private System.Windows.Forms.TextBox txtPrevCity;
        private System.Windows.Forms.Label lblPrevCity;
        private System.Windows.Forms.ComboBox cmbPrevState;
        private System.Windows.Forms.MaskedTextBox txtYearsAtAddress;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.MaskedTextBox txtCompanyPhone;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.MaskedTextBox txtPrevZip;
        private System.Windows.Forms.MaskedTextBox txtShipZip;
        private System.Windows.Forms.MaskedTextBox txtBillZip;
        private System.Windows.Forms.RadioButton radioOther;
        private System.Windows.Forms.RadioButton radioOwn;
        private System.Windows.Forms.Label lblMonthlyHousingCost;
        private System.Windows.Forms.FlowLayoutPanel panelResidenceStatus;
        private System.Windows.Forms.TextBox txtMonthlyHousingCost;
        private System.Windows.Forms.Label lblResidenceStatus;
        private System.Windows.Forms.TextBox txtPaperAppFormCode;
        private System.Windows.Forms.Label lblPaperAppFormCode;
        private System.Windows.Forms.FlowLayoutPanel panelIncome;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TabPage tabTerms;
        private System.Windows.Forms.Button btnBackTerms;
        private System.Windows.Forms.Button btnNextTerms;
        private System.Windows.Forms.Button btnCancelTerms;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblPrint;
        private System.Windows.Forms.Label lblPrintCode;
        private System.Windows.Forms.TextBox txtPrintCode;
        private System.Windows.Forms.TableLayoutPanel tablePrintCode;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TableLayoutPanel tableSalesRep;
        private System.Windows.Forms.Label lblSalesRep;
        private System.Windows.Forms.TextBox txtSalesRep;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Panel sigPanel;
        public System.Windows.Forms.GroupBox grpApplication;
        private System.Windows.Forms.Button btnRequestSig;
    }
}
