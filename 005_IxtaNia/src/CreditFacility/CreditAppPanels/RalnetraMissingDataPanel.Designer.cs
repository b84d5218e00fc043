namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class RalnetraMissingDataPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.components = new System.ComponentModel.Container();
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMonthlyGrossGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyGross = new System.Windows.Forms.Label();
            this.panelMonthlyGrossIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMonthlyGrossIncome = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.panelIncomeSource = new System.Windows.Forms.FlowLayoutPanel();
            this.lblIncomeSource = new System.Windows.Forms.Label();
            this.listIncomeSource = new System.Windows.Forms.ComboBox();
            this.panelPayFrequency = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPayFrequency = new System.Windows.Forms.Label();
            this.listPayFrequency = new System.Windows.Forms.ComboBox();
            this.chkDirectDeposit = new System.Windows.Forms.CheckBox();
            this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLastPayday = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLastPaydate = new System.Windows.Forms.Label();
            this.dateTimeLastPaydate = new System.Windows.Forms.DateTimePicker();
            this.panelNextPayday = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNextPaydate = new System.Windows.Forms.Label();
            this.dateTimeNextPaydate = new System.Windows.Forms.DateTimePicker();
            this.grpContact = new System.Windows.Forms.GroupBox();
            this.panelContactTable = new System.Windows.Forms.TableLayoutPanel();
            this.panelEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.panelMiscContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrimaryPhone = new System.Windows.Forms.Label();
            this.txtPrimaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelSecondaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhone = new System.Windows.Forms.Label();
            this.txtSecondaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelSecondaryOwner = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhoneOwner = new System.Windows.Forms.Label();
            this.listAltPhoneOwner = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpIdentification = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel4 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDlNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDlNumber = new System.Windows.Forms.Label();
            this.txtDLNum = new IxtaNia.SensitiveMaskedTextBox();
            this.panelDlState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblDlState = new System.Windows.Forms.Label();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.grpBanking = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
            this.panelRoutingNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRoutingNumber = new System.Windows.Forms.Label();
            this.txtRoutingNumber = new System.Windows.Forms.TextBox();
            this.panelAccountNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.txtAccountNumber = new IxtaNia.SensitiveTextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpIncome.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.flowLayoutPanel6.SuspendLayout();
            this.panelMonthlyGrossGroup.SuspendLayout();
            this.panelMonthlyGrossIncome.SuspendLayout();
            this.panelIncomeSource.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelPayFrequency.SuspendLayout();
            this.flowLayoutPanel9.SuspendLayout();
            this.panelLastPayday.SuspendLayout();
            this.panelNextPayday.SuspendLayout();
            this.grpContact.SuspendLayout();
            this.panelContactTable.SuspendLayout();
            this.panelEmail.SuspendLayout();
            this.panelMiscContact.SuspendLayout();
            this.panelPrimaryPhone.SuspendLayout();
            this.panelSecondaryPhone.SuspendLayout();
            this.panelSecondaryOwner.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpIdentification.SuspendLayout();
            this.flowLayoutPanel4.SuspendLayout();
            this.panelDlNumber.SuspendLayout();
            this.panelDlState.SuspendLayout();
            this.grpBanking.SuspendLayout();
            this.flowLayoutPanel3.SuspendLayout();
            this.panelRoutingNumber.SuspendLayout();
            this.panelAccountNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpIncome
            // 
            this.grpIncome.AutoSize = true;
            this.grpIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.SetColumnSpan(this.grpIncome, 2);
            this.grpIncome.Controls.Add(this.tableLayoutPanel3);
            this.grpIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIncome.Location = new System.Drawing.Point(3, 119);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new System.Drawing.Size(555, 167);
            this.grpIncome.TabIndex = 2;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Income";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel6, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel9, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(549, 148);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // flowLayoutPanel6
            // 
            this.flowLayoutPanel6.AutoSize = true;
            this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel6.Controls.Add(this.panelMonthlyGrossGroup);
            this.flowLayoutPanel6.Controls.Add(this.panelIncomeSource);
            this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
            this.flowLayoutPanel6.Name = "flowLayoutPanel6";
            this.flowLayoutPanel6.Size = new System.Drawing.Size(543, 45);
            this.flowLayoutPanel6.TabIndex = 0;
            // 
            // panelMonthlyGrossGroup
            // 
            this.panelMonthlyGrossGroup.AutoSize = true;
            this.panelMonthlyGrossGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyGrossGroup.Controls.Add(this.lblMonthlyGross);
            this.panelMonthlyGrossGroup.Controls.Add(this.panelMonthlyGrossIncome);
            this.panelMonthlyGrossGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyGrossGroup.Location = new System.Drawing.Point(0, 0);
            this.panelMonthlyGrossGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyGrossGroup.Name = "panelMonthlyGrossGroup";
            this.panelMonthlyGrossGroup.Size = new System.Drawing.Size(163, 45);
            this.panelMonthlyGrossGroup.TabIndex = 10;
            // 
            // lblMonthlyGross
            // 
            this.lblMonthlyGross.AutoSize = true;
            this.lblMonthlyGross.Location = new System.Drawing.Point(3, 0);
            this.lblMonthlyGross.Name = "lblMonthlyGross";
            this.lblMonthlyGross.Size = new System.Drawing.Size(112, 13);
            this.lblMonthlyGross.TabIndex = 2;
            this.lblMonthlyGross.Text = "Monthly Gross Income";
            // 
            // panelMonthlyGrossIncome
            // 
            this.panelMonthlyGrossIncome.AutoSize = true;
            this.panelMonthlyGrossIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyGrossIncome.Controls.Add(this.label7);
            this.panelMonthlyGrossIncome.Controls.Add(this.txtMonthlyGrossIncome);
            this.panelMonthlyGrossIncome.Controls.Add(this.label8);
            this.panelMonthlyGrossIncome.Location = new System.Drawing.Point(3, 16);
            this.panelMonthlyGrossIncome.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.panelMonthlyGrossIncome.Name = "panelMonthlyGrossIncome";
            this.panelMonthlyGrossIncome.Size = new System.Drawing.Size(135, 26);
            this.panelMonthlyGrossIncome.TabIndex = 5;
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
            // txtMonthlyGrossIncome
            // 
            this.txtMonthlyGrossIncome.AccessibleName = "Monthly Income";
            this.txtMonthlyGrossIncome.Location = new System.Drawing.Point(13, 3);
            this.txtMonthlyGrossIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtMonthlyGrossIncome.MaxLength = 10;
            this.txtMonthlyGrossIncome.Name = "txtMonthlyGrossIncome";
            this.txtMonthlyGrossIncome.Size = new System.Drawing.Size(100, 20);
            this.txtMonthlyGrossIncome.TabIndex = 5;
            this.txtMonthlyGrossIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
            // panelIncomeSource
            // 
            this.panelIncomeSource.AutoSize = true;
            this.panelIncomeSource.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeSource.Controls.Add(this.lblIncomeSource);
            this.panelIncomeSource.Controls.Add(this.listIncomeSource);
            this.panelIncomeSource.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelIncomeSource.Location = new System.Drawing.Point(163, 0);
            this.panelIncomeSource.Margin = new System.Windows.Forms.Padding(0);
            this.panelIncomeSource.Name = "panelIncomeSource";
            this.panelIncomeSource.Size = new System.Drawing.Size(150, 43);
            this.panelIncomeSource.TabIndex = 0;
            // 
            // lblIncomeSource
            // 
            this.lblIncomeSource.AutoSize = true;
            this.lblIncomeSource.Location = new System.Drawing.Point(3, 3);
            this.lblIncomeSource.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblIncomeSource.Name = "lblIncomeSource";
            this.lblIncomeSource.Size = new System.Drawing.Size(79, 13);
            this.lblIncomeSource.TabIndex = 0;
            this.lblIncomeSource.Text = "Income Source";
            // 
            // listIncomeSource
            // 
            this.listIncomeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listIncomeSource.FormattingEnabled = true;
            this.listIncomeSource.Location = new System.Drawing.Point(3, 19);
            this.listIncomeSource.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.listIncomeSource.Name = "listIncomeSource";
            this.listIncomeSource.Size = new System.Drawing.Size(122, 21);
            this.listIncomeSource.TabIndex = 0;
            // 
            // panelPayFrequency
            // 
            this.panelPayFrequency.AutoSize = true;
            this.panelPayFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPayFrequency.Controls.Add(this.lblPayFrequency);
            this.panelPayFrequency.Controls.Add(this.listPayFrequency);
            this.panelPayFrequency.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPayFrequency.Location = new System.Drawing.Point(0, 0);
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
            this.listPayFrequency.TabIndex = 0;
            // 
            // chkDirectDeposit
            // 
            this.chkDirectDeposit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDirectDeposit.AutoSize = true;
            this.chkDirectDeposit.Location = new System.Drawing.Point(144, 19);
            this.chkDirectDeposit.Margin = new System.Windows.Forms.Padding(0, 12, 25, 0);
            this.chkDirectDeposit.Name = "chkDirectDeposit";
            this.chkDirectDeposit.Size = new System.Drawing.Size(93, 17);
            this.chkDirectDeposit.TabIndex = 3;
            this.chkDirectDeposit.Text = "Direct Deposit";
            this.chkDirectDeposit.UseVisualStyleBackColor = true;
            // 
            // flowLayoutPanel9
            // 
            this.flowLayoutPanel9.AutoSize = true;
            this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel9.Controls.Add(this.panelLastPayday);
            this.flowLayoutPanel9.Controls.Add(this.panelNextPayday);
            this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 103);
            this.flowLayoutPanel9.Name = "flowLayoutPanel9";
            this.flowLayoutPanel9.Size = new System.Drawing.Size(543, 42);
            this.flowLayoutPanel9.TabIndex = 1;
            // 
            // panelLastPayday
            // 
            this.panelLastPayday.AutoSize = true;
            this.panelLastPayday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLastPayday.Controls.Add(this.lblLastPaydate);
            this.panelLastPayday.Controls.Add(this.dateTimeLastPaydate);
            this.panelLastPayday.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLastPayday.Location = new System.Drawing.Point(0, 0);
            this.panelLastPayday.Margin = new System.Windows.Forms.Padding(0);
            this.panelLastPayday.Name = "panelLastPayday";
            this.panelLastPayday.Size = new System.Drawing.Size(178, 42);
            this.panelLastPayday.TabIndex = 0;
            // 
            // lblLastPaydate
            // 
            this.lblLastPaydate.AutoSize = true;
            this.lblLastPaydate.Location = new System.Drawing.Point(3, 3);
            this.lblLastPaydate.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblLastPaydate.Name = "lblLastPaydate";
            this.lblLastPaydate.Size = new System.Drawing.Size(65, 13);
            this.lblLastPaydate.TabIndex = 0;
            this.lblLastPaydate.Text = "Last Payday";
            // 
            // dateTimeLastPaydate
            // 
            this.dateTimeLastPaydate.CustomFormat = "dddd MM\'/\'dd\'/\'yyyy";
            this.dateTimeLastPaydate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeLastPaydate.Location = new System.Drawing.Point(3, 19);
            this.dateTimeLastPaydate.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.dateTimeLastPaydate.Name = "dateTimeLastPaydate";
            this.dateTimeLastPaydate.Size = new System.Drawing.Size(160, 20);
            this.dateTimeLastPaydate.TabIndex = 0;
            // 
            // panelNextPayday
            // 
            this.panelNextPayday.AutoSize = true;
            this.panelNextPayday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelNextPayday.Controls.Add(this.lblNextPaydate);
            this.panelNextPayday.Controls.Add(this.dateTimeNextPaydate);
            this.panelNextPayday.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelNextPayday.Location = new System.Drawing.Point(178, 0);
            this.panelNextPayday.Margin = new System.Windows.Forms.Padding(0);
            this.panelNextPayday.Name = "panelNextPayday";
            this.panelNextPayday.Size = new System.Drawing.Size(178, 42);
            this.panelNextPayday.TabIndex = 1;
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
            this.dateTimeNextPaydate.TabIndex = 0;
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
            this.grpContact.Size = new System.Drawing.Size(555, 110);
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
            this.panelContactTable.Controls.Add(this.panelEmail, 0, 1);
            this.panelContactTable.Controls.Add(this.panelMiscContact, 0, 0);
            this.panelContactTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactTable.Location = new System.Drawing.Point(3, 16);
            this.panelContactTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactTable.Name = "panelContactTable";
            this.panelContactTable.RowCount = 2;
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelContactTable.Size = new System.Drawing.Size(549, 91);
            this.panelContactTable.TabIndex = 0;
            // 
            // panelEmail
            // 
            this.panelEmail.AutoSize = true;
            this.panelEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmail.Location = new System.Drawing.Point(3, 49);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(287, 39);
            this.panelEmail.TabIndex = 1;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(32, 13);
            this.lblEmail.TabIndex = 1;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(3, 16);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(269, 20);
            this.txtEmail.TabIndex = 0;
            // 
            // panelMiscContact
            // 
            this.panelMiscContact.AutoSize = true;
            this.panelMiscContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiscContact.Controls.Add(this.panelPrimaryPhone);
            this.panelMiscContact.Controls.Add(this.panelSecondaryPhone);
            this.panelMiscContact.Controls.Add(this.panelSecondaryOwner);
            this.panelMiscContact.Location = new System.Drawing.Point(3, 3);
            this.panelMiscContact.Name = "panelMiscContact";
            this.panelMiscContact.Size = new System.Drawing.Size(347, 40);
            this.panelMiscContact.TabIndex = 0;
            // 
            // panelPrimaryPhone
            // 
            this.panelPrimaryPhone.AutoSize = true;
            this.panelPrimaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryPhone.Controls.Add(this.lblPrimaryPhone);
            this.panelPrimaryPhone.Controls.Add(this.txtPrimaryPhone);
            this.panelPrimaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryPhone.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryPhone.Name = "panelPrimaryPhone";
            this.panelPrimaryPhone.Size = new System.Drawing.Size(104, 39);
            this.panelPrimaryPhone.TabIndex = 0;
            // 
            // lblPrimaryPhone
            // 
            this.lblPrimaryPhone.AutoSize = true;
            this.lblPrimaryPhone.Location = new System.Drawing.Point(3, 0);
            this.lblPrimaryPhone.Name = "lblPrimaryPhone";
            this.lblPrimaryPhone.Size = new System.Drawing.Size(75, 13);
            this.lblPrimaryPhone.TabIndex = 1;
            this.lblPrimaryPhone.Text = "Primary Phone";
            // 
            // txtPrimaryPhone
            // 
            this.txtPrimaryPhone.Location = new System.Drawing.Point(3, 16);
            this.txtPrimaryPhone.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtPrimaryPhone.Mask = "000-000-0000";
            this.txtPrimaryPhone.Name = "txtPrimaryPhone";
            this.txtPrimaryPhone.Size = new System.Drawing.Size(76, 20);
            this.txtPrimaryPhone.TabIndex = 0;
            this.txtPrimaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelSecondaryPhone
            // 
            this.panelSecondaryPhone.AutoSize = true;
            this.panelSecondaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryPhone.Controls.Add(this.lblSecondaryPhone);
            this.panelSecondaryPhone.Controls.Add(this.txtSecondaryPhone);
            this.panelSecondaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryPhone.Location = new System.Drawing.Point(104, 0);
            this.panelSecondaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryPhone.Name = "panelSecondaryPhone";
            this.panelSecondaryPhone.Size = new System.Drawing.Size(104, 39);
            this.panelSecondaryPhone.TabIndex = 1;
            // 
            // lblSecondaryPhone
            // 
            this.lblSecondaryPhone.AutoSize = true;
            this.lblSecondaryPhone.Location = new System.Drawing.Point(3, 0);
            this.lblSecondaryPhone.Name = "lblSecondaryPhone";
            this.lblSecondaryPhone.Size = new System.Drawing.Size(92, 13);
            this.lblSecondaryPhone.TabIndex = 1;
            this.lblSecondaryPhone.Text = "Secondary Phone";
            // 
            // txtSecondaryPhone
            // 
            this.txtSecondaryPhone.Location = new System.Drawing.Point(3, 16);
            this.txtSecondaryPhone.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSecondaryPhone.Mask = "000-000-0000";
            this.txtSecondaryPhone.Name = "txtSecondaryPhone";
            this.txtSecondaryPhone.Size = new System.Drawing.Size(76, 20);
            this.txtSecondaryPhone.TabIndex = 0;
            this.txtSecondaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelSecondaryOwner
            // 
            this.panelSecondaryOwner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryOwner.Controls.Add(this.lblSecondaryPhoneOwner);
            this.panelSecondaryOwner.Controls.Add(this.listAltPhoneOwner);
            this.panelSecondaryOwner.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryOwner.Location = new System.Drawing.Point(208, 0);
            this.panelSecondaryOwner.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryOwner.Name = "panelSecondaryOwner";
            this.panelSecondaryOwner.Size = new System.Drawing.Size(139, 40);
            this.panelSecondaryOwner.TabIndex = 2;
            // 
            // lblSecondaryPhoneOwner
            // 
            this.lblSecondaryPhoneOwner.AutoSize = true;
            this.lblSecondaryPhoneOwner.Location = new System.Drawing.Point(3, 0);
            this.lblSecondaryPhoneOwner.Name = "lblSecondaryPhoneOwner";
            this.lblSecondaryPhoneOwner.Size = new System.Drawing.Size(126, 13);
            this.lblSecondaryPhoneOwner.TabIndex = 1;
            this.lblSecondaryPhoneOwner.Text = "Secondary Phone Owner";
            // 
            // listAltPhoneOwner
            // 
            this.listAltPhoneOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listAltPhoneOwner.FormattingEnabled = true;
            this.listAltPhoneOwner.Items.AddRange(new object[] {
            "Applicant",
            "Other"});
            this.listAltPhoneOwner.Location = new System.Drawing.Point(3, 16);
            this.listAltPhoneOwner.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.listAltPhoneOwner.Name = "listAltPhoneOwner";
            this.listAltPhoneOwner.Size = new System.Drawing.Size(121, 21);
            this.listAltPhoneOwner.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpIdentification, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.grpBanking, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.grpContact, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpIncome, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(561, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(561, 360);
            this.tableLayoutPanel2.TabIndex = 19;
            // 
            // grpIdentification
            // 
            this.grpIdentification.AutoSize = true;
            this.grpIdentification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpIdentification.Controls.Add(this.flowLayoutPanel4);
            this.grpIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIdentification.Location = new System.Drawing.Point(221, 292);
            this.grpIdentification.Name = "grpIdentification";
            this.grpIdentification.Size = new System.Drawing.Size(337, 65);
            this.grpIdentification.TabIndex = 4;
            this.grpIdentification.TabStop = false;
            this.grpIdentification.Text = "Identification";
            // 
            // flowLayoutPanel4
            // 
            this.flowLayoutPanel4.AutoSize = true;
            this.flowLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel4.Controls.Add(this.panelDlNumber);
            this.flowLayoutPanel4.Controls.Add(this.panelDlState);
            this.flowLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel4.Name = "flowLayoutPanel4";
            this.flowLayoutPanel4.Size = new System.Drawing.Size(331, 46);
            this.flowLayoutPanel4.TabIndex = 22;
            // 
            // panelDlNumber
            // 
            this.panelDlNumber.AutoSize = true;
            this.panelDlNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDlNumber.Controls.Add(this.lblDlNumber);
            this.panelDlNumber.Controls.Add(this.txtDLNum);
            this.panelDlNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDlNumber.Location = new System.Drawing.Point(0, 0);
            this.panelDlNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelDlNumber.Name = "panelDlNumber";
            this.panelDlNumber.Size = new System.Drawing.Size(128, 45);
            this.panelDlNumber.TabIndex = 0;
            // 
            // lblDlNumber
            // 
            this.lblDlNumber.AutoSize = true;
            this.lblDlNumber.Location = new System.Drawing.Point(3, 3);
            this.lblDlNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlNumber.Name = "lblDlNumber";
            this.lblDlNumber.Size = new System.Drawing.Size(61, 13);
            this.lblDlNumber.TabIndex = 0;
            this.lblDlNumber.Text = "DL Number";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 22);
            this.txtDLNum.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtDLNum.TabIndex = 0;
            // 
            // panelDlState
            // 
            this.panelDlState.AutoSize = true;
            this.panelDlState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDlState.Controls.Add(this.lblDlState);
            this.panelDlState.Controls.Add(this.cmbDLState);
            this.panelDlState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDlState.Location = new System.Drawing.Point(128, 0);
            this.panelDlState.Margin = new System.Windows.Forms.Padding(0);
            this.panelDlState.Name = "panelDlState";
            this.panelDlState.Size = new System.Drawing.Size(136, 46);
            this.panelDlState.TabIndex = 1;
            // 
            // lblDlState
            // 
            this.lblDlState.AutoSize = true;
            this.lblDlState.Location = new System.Drawing.Point(3, 3);
            this.lblDlState.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlState.Name = "lblDlState";
            this.lblDlState.Size = new System.Drawing.Size(32, 13);
            this.lblDlState.TabIndex = 0;
            this.lblDlState.Text = "State";
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.FormattingEnabled = true;
            this.cmbDLState.Location = new System.Drawing.Point(3, 22);
            this.cmbDLState.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(108, 21);
            this.cmbDLState.TabIndex = 0;
            // 
            // grpBanking
            // 
            this.grpBanking.AutoSize = true;
            this.grpBanking.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpBanking.Controls.Add(this.flowLayoutPanel3);
            this.grpBanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBanking.Location = new System.Drawing.Point(3, 292);
            this.grpBanking.Name = "grpBanking";
            this.grpBanking.Size = new System.Drawing.Size(212, 65);
            this.grpBanking.TabIndex = 3;
            this.grpBanking.TabStop = false;
            this.grpBanking.Text = "Banking";
            // 
            // flowLayoutPanel3
            // 
            this.flowLayoutPanel3.AutoSize = true;
            this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel3.Controls.Add(this.panelRoutingNumber);
            this.flowLayoutPanel3.Controls.Add(this.panelAccountNumber);
            this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel3.Name = "flowLayoutPanel3";
            this.flowLayoutPanel3.Size = new System.Drawing.Size(206, 46);
            this.flowLayoutPanel3.TabIndex = 0;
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
            this.panelRoutingNumber.Size = new System.Drawing.Size(103, 42);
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
            this.txtRoutingNumber.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtRoutingNumber.MaxLength = 11;
            this.txtRoutingNumber.Name = "txtRoutingNumber";
            this.txtRoutingNumber.Size = new System.Drawing.Size(75, 20);
            this.txtRoutingNumber.TabIndex = 0;
            // 
            // panelAccountNumber
            // 
            this.panelAccountNumber.AutoSize = true;
            this.panelAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccountNumber.Controls.Add(this.lblAccountNumber);
            this.panelAccountNumber.Controls.Add(this.txtAccountNumber);
            this.panelAccountNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAccountNumber.Location = new System.Drawing.Point(103, 0);
            this.panelAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccountNumber.Name = "panelAccountNumber";
            this.panelAccountNumber.Size = new System.Drawing.Size(103, 42);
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
            this.txtAccountNumber.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtAccountNumber.MaxLength = 32;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(75, 20);
            this.txtAccountNumber.TabIndex = 0;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panelPayFrequency);
            this.flowLayoutPanel1.Controls.Add(this.chkDirectDeposit);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 54);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(543, 43);
            this.flowLayoutPanel1.TabIndex = 2;
            // 
            // RalnetraMissingDataPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel2);
            this.MinimumSize = new System.Drawing.Size(566, 0);
            this.Name = "RalnetraMissingDataPanel";
            this.Size = new System.Drawing.Size(566, 360);
            this.grpIncome.ResumeLayout(false);
            this.grpIncome.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.flowLayoutPanel6.ResumeLayout(false);
            this.flowLayoutPanel6.PerformLayout();
            this.panelMonthlyGrossGroup.ResumeLayout(false);
            this.panelMonthlyGrossGroup.PerformLayout();
            this.panelMonthlyGrossIncome.ResumeLayout(false);
            this.panelMonthlyGrossIncome.PerformLayout();
            this.panelIncomeSource.ResumeLayout(false);
            this.panelIncomeSource.PerformLayout();
            this.panelPayFrequency.ResumeLayout(false);
            this.panelPayFrequency.PerformLayout();
            this.flowLayoutPanel9.ResumeLayout(false);
            this.flowLayoutPanel9.PerformLayout();
            this.panelLastPayday.ResumeLayout(false);
            this.panelLastPayday.PerformLayout();
            this.panelNextPayday.ResumeLayout(false);
            this.panelNextPayday.PerformLayout();
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.panelContactTable.ResumeLayout(false);
            this.panelContactTable.PerformLayout();
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            this.panelMiscContact.ResumeLayout(false);
            this.panelMiscContact.PerformLayout();
            this.panelPrimaryPhone.ResumeLayout(false);
            this.panelPrimaryPhone.PerformLayout();
            this.panelSecondaryPhone.ResumeLayout(false);
            this.panelSecondaryPhone.PerformLayout();
            this.panelSecondaryOwner.ResumeLayout(false);
            this.panelSecondaryOwner.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpIdentification.ResumeLayout(false);
            this.grpIdentification.PerformLayout();
            this.flowLayoutPanel4.ResumeLayout(false);
            this.flowLayoutPanel4.PerformLayout();
            this.panelDlNumber.ResumeLayout(false);
            this.panelDlNumber.PerformLayout();
            this.panelDlState.ResumeLayout(false);
            this.panelDlState.PerformLayout();
            this.grpBanking.ResumeLayout(false);
            this.grpBanking.PerformLayout();
            this.flowLayoutPanel3.ResumeLayout(false);
            this.flowLayoutPanel3.PerformLayout();
            this.panelRoutingNumber.ResumeLayout(false);
            this.panelRoutingNumber.PerformLayout();
            this.panelAccountNumber.ResumeLayout(false);
            this.panelAccountNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.GroupBox grpIncome;
        private System.Windows.Forms.GroupBox grpContact;
        private System.Windows.Forms.TableLayoutPanel panelContactTable;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel9;
        private System.Windows.Forms.FlowLayoutPanel panelLastPayday;
        private System.Windows.Forms.Label lblLastPaydate;
        private System.Windows.Forms.DateTimePicker dateTimeLastPaydate;
        private System.Windows.Forms.FlowLayoutPanel panelNextPayday;
        private System.Windows.Forms.Label lblNextPaydate;
        private System.Windows.Forms.DateTimePicker dateTimeNextPaydate;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel6;
        private System.Windows.Forms.FlowLayoutPanel panelPayFrequency;
        private System.Windows.Forms.Label lblPayFrequency;
        private System.Windows.Forms.ComboBox listPayFrequency;
        private System.Windows.Forms.CheckBox chkDirectDeposit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel panelRoutingNumber;
        private System.Windows.Forms.Label lblRoutingNumber;
        private System.Windows.Forms.TextBox txtRoutingNumber;
        private System.Windows.Forms.FlowLayoutPanel panelAccountNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private SensitiveTextBox txtAccountNumber;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.GroupBox grpBanking;
        private System.Windows.Forms.FlowLayoutPanel panelEmail;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.FlowLayoutPanel panelMiscContact;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryPhone;
        private System.Windows.Forms.Label lblPrimaryPhone;
        private System.Windows.Forms.MaskedTextBox txtPrimaryPhone;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryPhone;
        private System.Windows.Forms.Label lblSecondaryPhone;
        private System.Windows.Forms.MaskedTextBox txtSecondaryPhone;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryOwner;
        private System.Windows.Forms.Label lblSecondaryPhoneOwner;
        private System.Windows.Forms.ComboBox listAltPhoneOwner;
        private System.Windows.Forms.FlowLayoutPanel panelDlNumber;
        private System.Windows.Forms.Label lblDlNumber;
        private SensitiveMaskedTextBox txtDLNum;
        private System.Windows.Forms.FlowLayoutPanel panelDlState;
        private System.Windows.Forms.Label lblDlState;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel4;
        private System.Windows.Forms.GroupBox grpIdentification;
        private System.Windows.Forms.FlowLayoutPanel panelIncomeSource;
        private System.Windows.Forms.Label lblIncomeSource;
        private System.Windows.Forms.ComboBox listIncomeSource;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossGroup;
        private System.Windows.Forms.Label lblMonthlyGross;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossIncome;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMonthlyGrossIncome;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
