namespace IxtaNia.CreditFacility.CreditAppPanels
{
	partial class FENVETOMissingDataPanel
	{
		private System.ComponentModel.IContainer components;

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FENVETOMissingDataPanel));
			this.grpIncome = new System.Windows.Forms.GroupBox();
			this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
			this.lblIncomeDescription = new System.Windows.Forms.Label();
			this.flowLayoutPanel6 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelMonthlyGrossGroup = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMonthlyGross = new System.Windows.Forms.Label();
			this.panelMonthlyGrossIncome = new System.Windows.Forms.FlowLayoutPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.txtMonthlyGrossIncome = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.panelPayFrequency = new System.Windows.Forms.FlowLayoutPanel();
			this.lblPayFrequency = new System.Windows.Forms.Label();
			this.listPayFrequency = new System.Windows.Forms.ComboBox();
			this.flowLayoutPanel9 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelLastPayday = new System.Windows.Forms.FlowLayoutPanel();
			this.lblLastPaydate = new System.Windows.Forms.Label();
			this.dateTimeLastPaydate = new System.Windows.Forms.DateTimePicker();
			this.panelNextPayday = new System.Windows.Forms.FlowLayoutPanel();
			this.lblNextPaydate = new System.Windows.Forms.Label();
			this.dateTimeNextPaydate = new System.Windows.Forms.DateTimePicker();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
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
			this.panelMarried = new System.Windows.Forms.FlowLayoutPanel();
			this.lblMarried = new System.Windows.Forms.Label();
			this.panelMarriedOptions = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButtonYes = new System.Windows.Forms.RadioButton();
			this.radioButtonNo = new System.Windows.Forms.RadioButton();
			this.grpBanking = new System.Windows.Forms.GroupBox();
			this.flowLayoutPanel3 = new System.Windows.Forms.FlowLayoutPanel();
			this.panelAccountType = new System.Windows.Forms.FlowLayoutPanel();
			this.lblAccountType = new System.Windows.Forms.Label();
			this.panelAccountTypeOptions = new System.Windows.Forms.FlowLayoutPanel();
			this.radioButtonChecking = new System.Windows.Forms.RadioButton();
			this.radioButtonSavings = new System.Windows.Forms.RadioButton();
			this.panelRoutingNumber = new System.Windows.Forms.FlowLayoutPanel();
			this.lblRoutingNumber = new System.Windows.Forms.Label();
			this.txtRoutingNumber = new System.Windows.Forms.TextBox();
			this.panelAccountNumber = new System.Windows.Forms.FlowLayoutPanel();
			this.lblAccountNumber = new System.Windows.Forms.Label();
			this.txtAccountNumber = new System.Windows.Forms.TextBox();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.grpIncome.SuspendLayout();
			this.tableLayoutPanel3.SuspendLayout();
			this.flowLayoutPanel6.SuspendLayout();
			this.panelMonthlyGrossGroup.SuspendLayout();
			this.panelMonthlyGrossIncome.SuspendLayout();
			this.panelPayFrequency.SuspendLayout();
			this.flowLayoutPanel9.SuspendLayout();
			this.panelLastPayday.SuspendLayout();
			this.panelNextPayday.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.grpContact.SuspendLayout();
			this.panelContactTable.SuspendLayout();
			this.panelMiscContact.SuspendLayout();
			this.panelCellPhone.SuspendLayout();
			this.panelMobileCode.SuspendLayout();
			this.flowLayoutPanel1.SuspendLayout();
			this.panelEmail.SuspendLayout();
			this.panelMarried.SuspendLayout();
			this.panelMarriedOptions.SuspendLayout();
			this.grpBanking.SuspendLayout();
			this.flowLayoutPanel3.SuspendLayout();
			this.panelAccountType.SuspendLayout();
			this.panelAccountTypeOptions.SuspendLayout();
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
			this.grpIncome.Location = new System.Drawing.Point(3, 121);
			this.grpIncome.Name = "grpIncome";
			this.grpIncome.Size = new System.Drawing.Size(565, 204);
			this.grpIncome.TabIndex = 1;
			this.grpIncome.TabStop = false;
			this.grpIncome.Text = "Income";
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.AutoSize = true;
			this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel3.ColumnCount = 1;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableLayoutPanel3.Controls.Add(this.lblIncomeDescription, 0, 2);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel6, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.flowLayoutPanel9, 0, 1);
			this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 3;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel3.Size = new System.Drawing.Size(559, 185);
			this.tableLayoutPanel3.TabIndex = 0;
			// 
			// lblIncomeDescription
			// 
			this.lblIncomeDescription.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIncomeDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblIncomeDescription.Location = new System.Drawing.Point(3, 102);
			this.lblIncomeDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
			this.lblIncomeDescription.MaximumSize = new System.Drawing.Size(500, 900);
			this.lblIncomeDescription.Name = "lblIncomeDescription";
			this.lblIncomeDescription.Size = new System.Drawing.Size(500, 78);
			this.lblIncomeDescription.TabIndex = 7;
			this.lblIncomeDescription.Text = resources.GetString("lblIncomeDescription.Text");
			// 
			// flowLayoutPanel6
			// 
			this.flowLayoutPanel6.AutoSize = true;
			this.flowLayoutPanel6.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel6.Controls.Add(this.panelMonthlyGrossGroup);
			this.flowLayoutPanel6.Controls.Add(this.panelPayFrequency);
			this.flowLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel6.Location = new System.Drawing.Point(3, 3);
			this.flowLayoutPanel6.Name = "flowLayoutPanel6";
			this.flowLayoutPanel6.Size = new System.Drawing.Size(553, 45);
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
			this.panelMonthlyGrossGroup.TabIndex = 0;
			// 
			// lblMonthlyGross
			// 
			this.lblMonthlyGross.AutoSize = true;
			this.lblMonthlyGross.Location = new System.Drawing.Point(3, 0);
			this.lblMonthlyGross.Name = "lblMonthlyGross";
			this.lblMonthlyGross.Size = new System.Drawing.Size(112, 13);
			this.lblMonthlyGross.TabIndex = 0;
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
			this.panelMonthlyGrossIncome.TabIndex = 1;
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
			this.txtMonthlyGrossIncome.TabIndex = 1;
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
			this.panelPayFrequency.TabIndex = 2;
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
			this.listPayFrequency.SelectedIndexChanged += new System.EventHandler(this.listPayFrequency_SelectedIndexChanged);
			// 
			// flowLayoutPanel9
			// 
			this.flowLayoutPanel9.AutoSize = true;
			this.flowLayoutPanel9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel9.Controls.Add(this.panelLastPayday);
			this.flowLayoutPanel9.Controls.Add(this.panelNextPayday);
			this.flowLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel9.Location = new System.Drawing.Point(3, 54);
			this.flowLayoutPanel9.Name = "flowLayoutPanel9";
			this.flowLayoutPanel9.Size = new System.Drawing.Size(553, 42);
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
			this.dateTimeLastPaydate.TabIndex = 1;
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
			this.dateTimeNextPaydate.TabIndex = 1;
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
			this.tableLayoutPanel2.Controls.Add(this.grpContact, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.grpIncome, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.grpBanking, 0, 2);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
			this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(560, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 3;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(571, 395);
			this.tableLayoutPanel2.TabIndex = 0;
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
			this.grpContact.Size = new System.Drawing.Size(565, 112);
			this.grpContact.TabIndex = 0;
			this.grpContact.TabStop = false;
			this.grpContact.Text = "Personal";
			// 
			// panelContactTable
			// 
			this.panelContactTable.AutoSize = true;
			this.panelContactTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelContactTable.ColumnCount = 1;
			this.panelContactTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.panelContactTable.Controls.Add(this.panelMiscContact, 0, 0);
			this.panelContactTable.Controls.Add(this.flowLayoutPanel1, 0, 2);
			this.panelContactTable.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelContactTable.Location = new System.Drawing.Point(3, 16);
			this.panelContactTable.Margin = new System.Windows.Forms.Padding(0);
			this.panelContactTable.Name = "panelContactTable";
			this.panelContactTable.RowCount = 3;
			this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.panelContactTable.Size = new System.Drawing.Size(559, 93);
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
			this.panelMiscContact.Name = "panelMiscContact";
			this.panelMiscContact.Size = new System.Drawing.Size(553, 39);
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
			this.btnSendPin.TabIndex = 15;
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
			this.btnClear.TabIndex = 16;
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
			this.panelMobileCode.TabIndex = 1;
			// 
			// label5
			// 
			this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(3, 0);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(124, 13);
			this.label5.TabIndex = 10;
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
			this.txtMobileCode.TabIndex = 11;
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
			this.btnVerify.TabIndex = 12;
			this.btnVerify.Text = "Verify";
			this.btnVerify.UseVisualStyleBackColor = true;
			this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
			// 
			// lblVerify
			// 
			this.lblVerify.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblVerify.AutoSize = true;
			this.lblVerify.Location = new System.Drawing.Point(466, 18);
			this.lblVerify.Margin = new System.Windows.Forms.Padding(3, 10, 25, 0);
			this.lblVerify.Name = "lblVerify";
			this.lblVerify.Size = new System.Drawing.Size(62, 13);
			this.lblVerify.TabIndex = 10;
			this.lblVerify.Text = "Not Verified";
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.AutoSize = true;
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.Controls.Add(this.panelEmail);
			this.flowLayoutPanel1.Controls.Add(this.lblEmailConfirmation);
			this.flowLayoutPanel1.Controls.Add(this.panelMarried);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 48);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(509, 42);
			this.flowLayoutPanel1.TabIndex = 3;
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
			this.panelEmail.TabIndex = 1;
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
			this.lblEmailConfirmation.TabIndex = 16;
			this.lblEmailConfirmation.Text = "Ask consumer for email";
			// 
			// panelMarried
			// 
			this.panelMarried.AutoSize = true;
			this.panelMarried.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelMarried.Controls.Add(this.lblMarried);
			this.panelMarried.Controls.Add(this.panelMarriedOptions);
			this.panelMarried.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelMarried.Location = new System.Drawing.Point(409, 0);
			this.panelMarried.Margin = new System.Windows.Forms.Padding(0);
			this.panelMarried.Name = "panelMarried";
			this.panelMarried.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
			this.panelMarried.Size = new System.Drawing.Size(100, 42);
			this.panelMarried.TabIndex = 2;
			// 
			// lblMarried
			// 
			this.lblMarried.AutoSize = true;
			this.lblMarried.Location = new System.Drawing.Point(9, 3);
			this.lblMarried.Margin = new System.Windows.Forms.Padding(3);
			this.lblMarried.Name = "lblMarried";
			this.lblMarried.Size = new System.Drawing.Size(86, 13);
			this.lblMarried.TabIndex = 0;
			this.lblMarried.Text = "Are you married?";
			// 
			// panelMarriedOptions
			// 
			this.panelMarriedOptions.AutoSize = true;
			this.panelMarriedOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelMarriedOptions.Controls.Add(this.radioButtonYes);
			this.panelMarriedOptions.Controls.Add(this.radioButtonNo);
			this.panelMarriedOptions.Location = new System.Drawing.Point(6, 19);
			this.panelMarriedOptions.Margin = new System.Windows.Forms.Padding(0);
			this.panelMarriedOptions.Name = "panelMarriedOptions";
			this.panelMarriedOptions.Size = new System.Drawing.Size(94, 23);
			this.panelMarriedOptions.TabIndex = 1;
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
			this.radioButtonYes.CheckedChanged += new System.EventHandler(this.radioButtonMarriedStatus_CheckedChanged);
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
			// grpBanking
			// 
			this.grpBanking.AutoSize = true;
			this.grpBanking.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.SetColumnSpan(this.grpBanking, 2);
			this.grpBanking.Controls.Add(this.flowLayoutPanel3);
			this.grpBanking.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grpBanking.Location = new System.Drawing.Point(3, 331);
			this.grpBanking.Name = "grpBanking";
			this.grpBanking.Size = new System.Drawing.Size(565, 61);
			this.grpBanking.TabIndex = 2;
			this.grpBanking.TabStop = false;
			this.grpBanking.Text = "Banking";
			// 
			// flowLayoutPanel3
			// 
			this.flowLayoutPanel3.AutoSize = true;
			this.flowLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel3.Controls.Add(this.panelAccountType);
			this.flowLayoutPanel3.Controls.Add(this.panelRoutingNumber);
			this.flowLayoutPanel3.Controls.Add(this.panelAccountNumber);
			this.flowLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.flowLayoutPanel3.Location = new System.Drawing.Point(3, 16);
			this.flowLayoutPanel3.Name = "flowLayoutPanel3";
			this.flowLayoutPanel3.Size = new System.Drawing.Size(559, 42);
			this.flowLayoutPanel3.TabIndex = 0;
			// 
			// panelAccountType
			// 
			this.panelAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left)));
			this.panelAccountType.AutoSize = true;
			this.panelAccountType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelAccountType.Controls.Add(this.lblAccountType);
			this.panelAccountType.Controls.Add(this.panelAccountTypeOptions);
			this.panelAccountType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelAccountType.Location = new System.Drawing.Point(0, 0);
			this.panelAccountType.Margin = new System.Windows.Forms.Padding(0);
			this.panelAccountType.Name = "panelAccountType";
			this.panelAccountType.Size = new System.Drawing.Size(145, 42);
			this.panelAccountType.TabIndex = 0;
			// 
			// lblAccountType
			// 
			this.lblAccountType.AutoSize = true;
			this.lblAccountType.Location = new System.Drawing.Point(3, 3);
			this.lblAccountType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
			this.lblAccountType.Name = "lblAccountType";
			this.lblAccountType.Size = new System.Drawing.Size(74, 13);
			this.lblAccountType.TabIndex = 0;
			this.lblAccountType.Text = "Account Type";
			// 
			// panelAccountTypeOptions
			// 
			this.panelAccountTypeOptions.AutoSize = true;
			this.panelAccountTypeOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelAccountTypeOptions.Controls.Add(this.radioButtonChecking);
			this.panelAccountTypeOptions.Controls.Add(this.radioButtonSavings);
			this.panelAccountTypeOptions.Location = new System.Drawing.Point(0, 19);
			this.panelAccountTypeOptions.Margin = new System.Windows.Forms.Padding(0);
			this.panelAccountTypeOptions.Name = "panelAccountTypeOptions";
			this.panelAccountTypeOptions.Size = new System.Drawing.Size(145, 23);
			this.panelAccountTypeOptions.TabIndex = 1;
			// 
			// radioButtonChecking
			// 
			this.radioButtonChecking.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioButtonChecking.AutoSize = true;
			this.radioButtonChecking.Location = new System.Drawing.Point(3, 3);
			this.radioButtonChecking.Name = "radioButtonChecking";
			this.radioButtonChecking.Size = new System.Drawing.Size(70, 17);
			this.radioButtonChecking.TabIndex = 0;
			this.radioButtonChecking.Text = "Checking";
			this.radioButtonChecking.UseVisualStyleBackColor = true;
			// 
			// radioButtonSavings
			// 
			this.radioButtonSavings.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioButtonSavings.AutoSize = true;
			this.radioButtonSavings.Location = new System.Drawing.Point(79, 3);
			this.radioButtonSavings.Name = "radioButtonSavings";
			this.radioButtonSavings.Size = new System.Drawing.Size(63, 17);
			this.radioButtonSavings.TabIndex = 1;
			this.radioButtonSavings.Text = "Savings";
			this.radioButtonSavings.UseVisualStyleBackColor = true;
			// 
			// panelRoutingNumber
			// 
			this.panelRoutingNumber.AutoSize = true;
			this.panelRoutingNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelRoutingNumber.Controls.Add(this.lblRoutingNumber);
			this.panelRoutingNumber.Controls.Add(this.txtRoutingNumber);
			this.panelRoutingNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelRoutingNumber.Location = new System.Drawing.Point(145, 0);
			this.panelRoutingNumber.Margin = new System.Windows.Forms.Padding(0);
			this.panelRoutingNumber.Name = "panelRoutingNumber";
			this.panelRoutingNumber.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.panelRoutingNumber.Size = new System.Drawing.Size(108, 42);
			this.panelRoutingNumber.TabIndex = 1;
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
			this.txtRoutingNumber.Validated += new System.EventHandler(this.txtRoutingNumber_Validated);
			// 
			// panelAccountNumber
			// 
			this.panelAccountNumber.AutoSize = true;
			this.panelAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.panelAccountNumber.Controls.Add(this.lblAccountNumber);
			this.panelAccountNumber.Controls.Add(this.txtAccountNumber);
			this.panelAccountNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.panelAccountNumber.Location = new System.Drawing.Point(253, 0);
			this.panelAccountNumber.Margin = new System.Windows.Forms.Padding(0);
			this.panelAccountNumber.Name = "panelAccountNumber";
			this.panelAccountNumber.Padding = new System.Windows.Forms.Padding(0, 0, 15, 0);
			this.panelAccountNumber.Size = new System.Drawing.Size(108, 42);
			this.panelAccountNumber.TabIndex = 2;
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
			// errors
			// 
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// FENVETOMissingDataPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel2);
			this.MinimumSize = new System.Drawing.Size(566, 0);
			this.Name = "FENVETOMissingDataPanel";
			this.Size = new System.Drawing.Size(577, 395);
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
			this.panelPayFrequency.ResumeLayout(false);
			this.panelPayFrequency.PerformLayout();
			this.flowLayoutPanel9.ResumeLayout(false);
			this.flowLayoutPanel9.PerformLayout();
			this.panelLastPayday.ResumeLayout(false);
			this.panelLastPayday.PerformLayout();
			this.panelNextPayday.ResumeLayout(false);
			this.panelNextPayday.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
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
			this.panelMarried.ResumeLayout(false);
			this.panelMarried.PerformLayout();
			this.panelMarriedOptions.ResumeLayout(false);
			this.panelMarriedOptions.PerformLayout();
			this.grpBanking.ResumeLayout(false);
			this.grpBanking.PerformLayout();
			this.flowLayoutPanel3.ResumeLayout(false);
			this.flowLayoutPanel3.PerformLayout();
			this.panelAccountType.ResumeLayout(false);
			this.panelAccountType.PerformLayout();
			this.panelAccountTypeOptions.ResumeLayout(false);
			this.panelAccountTypeOptions.PerformLayout();
			this.panelRoutingNumber.ResumeLayout(false);
			this.panelRoutingNumber.PerformLayout();
			this.panelAccountNumber.ResumeLayout(false);
			this.panelAccountNumber.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.GroupBox grpIncome;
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
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.FlowLayoutPanel panelRoutingNumber;
		private System.Windows.Forms.Label lblRoutingNumber;
		private System.Windows.Forms.TextBox txtRoutingNumber;
		private System.Windows.Forms.FlowLayoutPanel panelAccountNumber;
		private System.Windows.Forms.Label lblAccountNumber;
		private System.Windows.Forms.TextBox txtAccountNumber;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
		private System.Windows.Forms.GroupBox grpBanking;
		private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossGroup;
		private System.Windows.Forms.Label lblMonthlyGross;
		private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossIncome;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.TextBox txtMonthlyGrossIncome;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.FlowLayoutPanel panelAccountType;
		private System.Windows.Forms.Label lblAccountType;
		private System.Windows.Forms.FlowLayoutPanel panelAccountTypeOptions;
		private System.Windows.Forms.RadioButton radioButtonChecking;
		private System.Windows.Forms.RadioButton radioButtonSavings;
		private System.Windows.Forms.GroupBox grpContact;
		private System.Windows.Forms.TableLayoutPanel panelContactTable;
		private System.Windows.Forms.FlowLayoutPanel panelMiscContact;
		private System.Windows.Forms.FlowLayoutPanel panelCellPhone;
		private System.Windows.Forms.Label lblMobilePhone;
		private System.Windows.Forms.MaskedTextBox txtMobilePhone;
		private System.Windows.Forms.FlowLayoutPanel panelEmail;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.TextBox txtEmail;
		private System.Windows.Forms.FlowLayoutPanel panelMarried;
		private System.Windows.Forms.Label lblMarried;
		private System.Windows.Forms.FlowLayoutPanel panelMarriedOptions;
		private System.Windows.Forms.RadioButton radioButtonYes;
		private System.Windows.Forms.RadioButton radioButtonNo;
		private System.Windows.Forms.FlowLayoutPanel panelMobileCode;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.TextBox txtMobileCode;
		private System.Windows.Forms.Button btnVerify;
		private System.Windows.Forms.Label lblVerify;
		private System.Windows.Forms.Button btnSendPin;
		private System.Windows.Forms.Button btnClear;
		private System.Windows.Forms.Label lblEmailConfirmation;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Label lblIncomeDescription;
	}
}
