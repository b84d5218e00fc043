namespace IxtaNia
{
    internal partial class TokenEditDlg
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
            this.grpCC = new System.Windows.Forms.GroupBox();
            this.panelAccount = new System.Windows.Forms.FlowLayoutPanel();
            this.accTypePanel = new System.Windows.Forms.TableLayoutPanel();
            this.accTypeLabel = new System.Windows.Forms.Label();
            this.cmbAccType = new System.Windows.Forms.ComboBox();
            this.tableToken = new System.Windows.Forms.TableLayoutPanel();
            this.lblUserProfileID = new System.Windows.Forms.Label();
            this.tableUserProfileID = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tableCC = new System.Windows.Forms.TableLayoutPanel();
            this.flowCCNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.txtCCNumber = new System.Windows.Forms.TextBox();
            this.txtCCMask = new System.Windows.Forms.TextBox();
            this.flowLayoutExp = new System.Windows.Forms.FlowLayoutPanel();
            this.txtPayType = new System.Windows.Forms.TextBox();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.lblCCType = new System.Windows.Forms.Label();
            this.lblCCName = new System.Windows.Forms.Label();
            this.txtCCName = new System.Windows.Forms.TextBox();
            this.lblCCNumber = new System.Windows.Forms.Label();
            this.lblCCExp = new System.Windows.Forms.Label();
            this.tableACH = new System.Windows.Forms.TableLayoutPanel();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblCkName = new System.Windows.Forms.Label();
            this.txtCkName = new System.Windows.Forms.TextBox();
            this.lblCkAba = new System.Windows.Forms.Label();
            this.txtCkAba = new System.Windows.Forms.TextBox();
            this.lblCkAcct = new System.Windows.Forms.Label();
            this.tableBillAddr = new System.Windows.Forms.TableLayoutPanel();
            this.txtBillZip = new System.Windows.Forms.MaskedTextBox();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.cmbBillState = new System.Windows.Forms.ComboBox();
            this.txtBillAddr1 = new System.Windows.Forms.TextBox();
            this.txtBillAddr2 = new System.Windows.Forms.TextBox();
            this.lblBillState = new System.Windows.Forms.Label();
            this.txtBillCity = new System.Windows.Forms.TextBox();
            this.lblBillCity = new System.Windows.Forms.Label();
            this.tabcontrolDetails = new System.Windows.Forms.TabControl();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.tabDetails = new System.Windows.Forms.TabPage();
            this.tableDetails = new System.Windows.Forms.TableLayoutPanel();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lblDLNum = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.tabMemo = new System.Windows.Forms.TabPage();
            this.txtMemo = new System.Windows.Forms.TextBox();
            this.tableButtons = new System.Windows.Forms.TableLayoutPanel();
            this.panelDlgBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.panelSaleBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.mnuSale = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.mnuSaleSale = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSaleAuth = new System.Windows.Forms.ToolStripMenuItem();
            this.btnACHSale = new System.Windows.Forms.Button();
            this.panelDlg = new System.Windows.Forms.FlowLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.txtTokenUserProfileID = new SensitiveTextBox();
            this.cmbExpMo = new MaskedComboBox();
            this.cmbExpYr = new MaskedComboBox();
            this.txtCkAcct = new SensitiveTextBox();
            this.txtDOB = new SensitiveMaskedTextBox();
            this.txtDLNum = new SensitiveMaskedTextBox();
            this.btnCCSale = new SplitButton();
            this.grpCC.SuspendLayout();
            this.panelAccount.SuspendLayout();
            this.accTypePanel.SuspendLayout();
            this.tableToken.SuspendLayout();
            this.tableUserProfileID.SuspendLayout();
            this.tableCC.SuspendLayout();
            this.flowCCNumber.SuspendLayout();
            this.flowLayoutExp.SuspendLayout();
            this.tableACH.SuspendLayout();
            this.tableBillAddr.SuspendLayout();
            this.tabcontrolDetails.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.tabDetails.SuspendLayout();
            this.tableDetails.SuspendLayout();
            this.tabMemo.SuspendLayout();
            this.tableButtons.SuspendLayout();
            this.panelDlgBtns.SuspendLayout();
            this.panelSaleBtns.SuspendLayout();
            this.mnuSale.SuspendLayout();
            this.panelDlg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCC
            // 
            this.grpCC.AutoSize = true;
            this.grpCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCC.Controls.Add(this.panelAccount);
            this.grpCC.Location = new System.Drawing.Point(3, 3);
            this.grpCC.Name = "grpCC";
            this.grpCC.Size = new System.Drawing.Size(328, 319);
            this.grpCC.TabIndex = 0;
            this.grpCC.TabStop = false;
            this.grpCC.Text = "Account";
            // 
            // panelAccount
            // 
            this.panelAccount.AutoSize = true;
            this.panelAccount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccount.Controls.Add(this.accTypePanel);
            this.panelAccount.Controls.Add(this.tableToken);
            this.panelAccount.Controls.Add(this.tableCC);
            this.panelAccount.Controls.Add(this.tableACH);
            this.panelAccount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAccount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAccount.Location = new System.Drawing.Point(3, 16);
            this.panelAccount.Name = "panelAccount";
            this.panelAccount.Size = new System.Drawing.Size(322, 300);
            this.panelAccount.TabIndex = 4;
            // 
            // accTypePanel
            // 
            this.accTypePanel.ColumnCount = 2;
            this.accTypePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.47619F));
            this.accTypePanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 69.52381F));
            this.accTypePanel.Controls.Add(this.accTypeLabel, 0, 0);
            this.accTypePanel.Controls.Add(this.cmbAccType, 1, 0);
            this.accTypePanel.Location = new System.Drawing.Point(3, 3);
            this.accTypePanel.Name = "accTypePanel";
            this.accTypePanel.RowCount = 1;
            this.accTypePanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.accTypePanel.Size = new System.Drawing.Size(315, 27);
            this.accTypePanel.TabIndex = 5;
            // 
            // accTypeLabel
            // 
            this.accTypeLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.accTypeLabel.AutoSize = true;
            this.accTypeLabel.Location = new System.Drawing.Point(16, 7);
            this.accTypeLabel.Name = "accTypeLabel";
            this.accTypeLabel.Size = new System.Drawing.Size(77, 13);
            this.accTypeLabel.TabIndex = 0;
            this.accTypeLabel.Text = "Account Type:";
            // 
            // cmbAccType
            // 
            this.cmbAccType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccType.FormattingEnabled = true;
            this.cmbAccType.Location = new System.Drawing.Point(99, 3);
            this.cmbAccType.Name = "cmbAccType";
            this.cmbAccType.Size = new System.Drawing.Size(121, 21);
            this.cmbAccType.TabIndex = 1;
            this.cmbAccType.SelectedIndexChanged += new System.EventHandler(this.cmbAccType_SelectedIndexChanged);
            // 
            // tableToken
            // 
            this.tableToken.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableToken.ColumnCount = 2;
            this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableToken.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableToken.Controls.Add(this.lblUserProfileID, 0, 0);
            this.tableToken.Controls.Add(this.tableUserProfileID, 1, 0);
            this.tableToken.Location = new System.Drawing.Point(0, 33);
            this.tableToken.Margin = new System.Windows.Forms.Padding(0);
            this.tableToken.Name = "tableToken";
            this.tableToken.RowCount = 1;
            this.tableToken.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableToken.Size = new System.Drawing.Size(322, 26);
            this.tableToken.TabIndex = 0;
            // 
            // lblUserProfileID
            // 
            this.lblUserProfileID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblUserProfileID.AutoSize = true;
            this.lblUserProfileID.Location = new System.Drawing.Point(47, 6);
            this.lblUserProfileID.Name = "lblUserProfileID";
            this.lblUserProfileID.Size = new System.Drawing.Size(50, 13);
            this.lblUserProfileID.TabIndex = 0;
            this.lblUserProfileID.Text = "Account:";
            // 
            // tableUserProfileID
            // 
            this.tableUserProfileID.ColumnCount = 2;
            this.tableUserProfileID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableUserProfileID.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableUserProfileID.Controls.Add(this.btnDelete, 1, 0);
            this.tableUserProfileID.Controls.Add(this.txtTokenUserProfileID, 0, 0);
            this.tableUserProfileID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableUserProfileID.Location = new System.Drawing.Point(100, 0);
            this.tableUserProfileID.Margin = new System.Windows.Forms.Padding(0);
            this.tableUserProfileID.Name = "tableUserProfileID";
            this.tableUserProfileID.RowCount = 1;
            this.tableUserProfileID.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableUserProfileID.Size = new System.Drawing.Size(222, 26);
            this.tableUserProfileID.TabIndex = 1;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(147, 2);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(3, 2, 0, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 1;
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtTokenUserProfileID
            // 
            this.txtTokenUserProfileID.Location = new System.Drawing.Point(3, 3);
            this.txtTokenUserProfileID.MaxLength = 20;
            this.txtTokenUserProfileID.Name = "txtTokenUserProfileID";
            this.txtTokenUserProfileID.ReadOnly = true;
            this.txtTokenUserProfileID.Size = new System.Drawing.Size(122, 20);
            this.txtTokenUserProfileID.TabIndex = 0;
            this.txtTokenUserProfileID.TabStop = false;
            this.txtTokenUserProfileID.LengthDataShown = 4;
            this.txtTokenUserProfileID.SetTabStop = false;
            // 
            // tableCC
            // 
            this.tableCC.AutoSize = true;
            this.tableCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCC.ColumnCount = 2;
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCC.Controls.Add(this.flowCCNumber, 1, 2);
            this.tableCC.Controls.Add(this.flowLayoutExp, 1, 3);
            this.tableCC.Controls.Add(this.txtPayType, 1, 0);
            this.tableCC.Controls.Add(this.btnSwipe, 0, 4);
            this.tableCC.Controls.Add(this.lblCCType, 0, 0);
            this.tableCC.Controls.Add(this.lblCCName, 0, 1);
            this.tableCC.Controls.Add(this.txtCCName, 1, 1);
            this.tableCC.Controls.Add(this.lblCCNumber, 0, 2);
            this.tableCC.Controls.Add(this.lblCCExp, 0, 3);
            this.tableCC.Location = new System.Drawing.Point(0, 59);
            this.tableCC.Margin = new System.Windows.Forms.Padding(0);
            this.tableCC.MinimumSize = new System.Drawing.Size(284, 100);
            this.tableCC.Name = "tableCC";
            this.tableCC.RowCount = 5;
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableCC.Size = new System.Drawing.Size(306, 133);
            this.tableCC.TabIndex = 1;
            this.tableCC.Visible = false;
            // 
            // flowCCNumber
            // 
            this.flowCCNumber.Controls.Add(this.txtCCNumber);
            this.flowCCNumber.Controls.Add(this.txtCCMask);
            this.flowCCNumber.Location = new System.Drawing.Point(100, 52);
            this.flowCCNumber.Margin = new System.Windows.Forms.Padding(0);
            this.flowCCNumber.Name = "flowCCNumber";
            this.flowCCNumber.Size = new System.Drawing.Size(203, 26);
            this.flowCCNumber.TabIndex = 5;
            this.flowCCNumber.WrapContents = false;
            // 
            // txtCCNumber
            // 
            this.txtCCNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtCCNumber.Location = new System.Drawing.Point(3, 3);
            this.txtCCNumber.MaxLength = 20;
            this.txtCCNumber.Name = "txtCCNumber";
            this.txtCCNumber.Size = new System.Drawing.Size(200, 20);
            this.txtCCNumber.TabIndex = 5;
            // 
            // txtCCMask
            // 
            this.txtCCMask.Location = new System.Drawing.Point(209, 3);
            this.txtCCMask.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.txtCCMask.Name = "txtCCMask";
            this.txtCCMask.Size = new System.Drawing.Size(200, 20);
            this.txtCCMask.TabIndex = 7;
            this.txtCCMask.Visible = false;
            // 
            // flowLayoutExp
            // 
            this.flowLayoutExp.Controls.Add(this.cmbExpMo);
            this.flowLayoutExp.Controls.Add(this.cmbExpYr);
            this.flowLayoutExp.Location = new System.Drawing.Point(100, 78);
            this.flowLayoutExp.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutExp.Name = "flowLayoutExp";
            this.flowLayoutExp.Size = new System.Drawing.Size(120, 26);
            this.flowLayoutExp.TabIndex = 7;
            // 
            // cmbExpMo
            // 
            this.cmbExpMo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpMo.FormattingEnabled = true;
            this.cmbExpMo.Items.AddRange(new object[] {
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
            this.cmbExpMo.Location = new System.Drawing.Point(3, 3);
            this.cmbExpMo.Name = "cmbExpMo";
            this.cmbExpMo.Size = new System.Drawing.Size(43, 21);
            this.cmbExpMo.TabIndex = 0;
            this.cmbExpMo.Text = null;
            // 
            // cmbExpYr
            // 
            this.cmbExpYr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpYr.FormattingEnabled = true;
            this.cmbExpYr.Location = new System.Drawing.Point(52, 3);
            this.cmbExpYr.Name = "cmbExpYr";
            this.cmbExpYr.Size = new System.Drawing.Size(51, 21);
            this.cmbExpYr.TabIndex = 1;
            this.cmbExpYr.Text = null;
            this.cmbExpYr.SelectedIndexChanged += new System.EventHandler(this.cmbExpYr_SelectedIndexChanged);
            // 
            // txtPayType
            // 
            this.txtPayType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtPayType.Location = new System.Drawing.Point(103, 3);
            this.txtPayType.MaxLength = 20;
            this.txtPayType.Name = "txtPayType";
            this.txtPayType.ReadOnly = true;
            this.txtPayType.Size = new System.Drawing.Size(200, 13);
            this.txtPayType.TabIndex = 1;
            this.txtPayType.TabStop = false;
            // 
            // btnSwipe
            // 
            this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableCC.SetColumnSpan(this.btnSwipe, 2);
            this.btnSwipe.Location = new System.Drawing.Point(115, 107);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 8;
            this.btnSwipe.Text = "&Swipe...";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // lblCCType
            // 
            this.lblCCType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCType.AutoSize = true;
            this.lblCCType.Location = new System.Drawing.Point(38, 6);
            this.lblCCType.Name = "lblCCType";
            this.lblCCType.Size = new System.Drawing.Size(59, 13);
            this.lblCCType.TabIndex = 0;
            this.lblCCType.Text = "Card Type:";
            // 
            // lblCCName
            // 
            this.lblCCName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCName.AutoSize = true;
            this.lblCCName.Location = new System.Drawing.Point(36, 32);
            this.lblCCName.Name = "lblCCName";
            this.lblCCName.Size = new System.Drawing.Size(61, 13);
            this.lblCCName.TabIndex = 2;
            this.lblCCName.Text = "Cardholder:";
            // 
            // txtCCName
            // 
            this.txtCCName.Location = new System.Drawing.Point(103, 29);
            this.txtCCName.MaxLength = 64;
            this.txtCCName.Name = "txtCCName";
            this.txtCCName.Size = new System.Drawing.Size(200, 20);
            this.txtCCName.TabIndex = 3;
            // 
            // lblCCNumber
            // 
            this.lblCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCNumber.AutoSize = true;
            this.lblCCNumber.Location = new System.Drawing.Point(25, 58);
            this.lblCCNumber.Name = "lblCCNumber";
            this.lblCCNumber.Size = new System.Drawing.Size(72, 13);
            this.lblCCNumber.TabIndex = 4;
            this.lblCCNumber.Text = "Card Number:";
            // 
            // lblCCExp
            // 
            this.lblCCExp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCExp.AutoSize = true;
            this.lblCCExp.Location = new System.Drawing.Point(41, 84);
            this.lblCCExp.Name = "lblCCExp";
            this.lblCCExp.Size = new System.Drawing.Size(56, 13);
            this.lblCCExp.TabIndex = 6;
            this.lblCCExp.Text = "Expiration:";
            // 
            // tableACH
            // 
            this.tableACH.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableACH.ColumnCount = 2;
            this.tableACH.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableACH.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableACH.Controls.Add(this.btnScan, 0, 3);
            this.tableACH.Controls.Add(this.lblCkName, 0, 0);
            this.tableACH.Controls.Add(this.txtCkName, 1, 0);
            this.tableACH.Controls.Add(this.lblCkAba, 0, 1);
            this.tableACH.Controls.Add(this.txtCkAba, 1, 1);
            this.tableACH.Controls.Add(this.lblCkAcct, 0, 2);
            this.tableACH.Controls.Add(this.txtCkAcct, 1, 2);
            this.tableACH.Location = new System.Drawing.Point(0, 192);
            this.tableACH.Margin = new System.Windows.Forms.Padding(0);
            this.tableACH.MinimumSize = new System.Drawing.Size(284, 100);
            this.tableACH.Name = "tableACH";
            this.tableACH.RowCount = 4;
            this.tableACH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableACH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableACH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableACH.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableACH.Size = new System.Drawing.Size(322, 108);
            this.tableACH.TabIndex = 2;
            this.tableACH.Visible = false;
            // 
            // btnScan
            // 
            this.btnScan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableACH.SetColumnSpan(this.btnScan, 2);
            this.btnScan.Location = new System.Drawing.Point(123, 81);
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(75, 23);
            this.btnScan.TabIndex = 6;
            this.btnScan.Text = "&Scan...";
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // lblCkName
            // 
            this.lblCkName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCkName.AutoSize = true;
            this.lblCkName.Location = new System.Drawing.Point(13, 6);
            this.lblCkName.Name = "lblCkName";
            this.lblCkName.Size = new System.Drawing.Size(84, 13);
            this.lblCkName.TabIndex = 0;
            this.lblCkName.Text = "Account Holder:";
            // 
            // txtCkName
            // 
            this.txtCkName.Location = new System.Drawing.Point(103, 3);
            this.txtCkName.MaxLength = 64;
            this.txtCkName.Name = "txtCkName";
            this.txtCkName.Size = new System.Drawing.Size(200, 20);
            this.txtCkName.TabIndex = 1;
            // 
            // lblCkAba
            // 
            this.lblCkAba.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCkAba.AutoSize = true;
            this.lblCkAba.Location = new System.Drawing.Point(10, 32);
            this.lblCkAba.Name = "lblCkAba";
            this.lblCkAba.Size = new System.Drawing.Size(87, 13);
            this.lblCkAba.TabIndex = 2;
            this.lblCkAba.Text = "Routing Number:";
            // 
            // txtCkAba
            // 
            this.txtCkAba.BackColor = System.Drawing.SystemColors.Window;
            this.txtCkAba.Location = new System.Drawing.Point(103, 29);
            this.txtCkAba.MaxLength = 20;
            this.txtCkAba.Name = "txtCkAba";
            this.txtCkAba.Size = new System.Drawing.Size(200, 20);
            this.txtCkAba.TabIndex = 3;
            // 
            // lblCkAcct
            // 
            this.lblCkAcct.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCkAcct.AutoSize = true;
            this.lblCkAcct.Location = new System.Drawing.Point(7, 58);
            this.lblCkAcct.Name = "lblCkAcct";
            this.lblCkAcct.Size = new System.Drawing.Size(90, 13);
            this.lblCkAcct.TabIndex = 4;
            this.lblCkAcct.Text = "Account Number:";
            // 
            // txtCkAcct
            // 
            this.txtCkAcct.BackColor = System.Drawing.SystemColors.Window;
            this.txtCkAcct.Location = new System.Drawing.Point(103, 55);
            this.txtCkAcct.MaxLength = 20;
            this.txtCkAcct.Name = "txtCkAcct";
            this.txtCkAcct.Size = new System.Drawing.Size(200, 20);
            this.txtCkAcct.TabIndex = 5;
            // 
            // tableBillAddr
            // 
            this.tableBillAddr.ColumnCount = 3;
            this.tableBillAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBillAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableBillAddr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableBillAddr.Controls.Add(this.txtBillZip, 2, 3);
            this.tableBillAddr.Controls.Add(this.lblBillZip, 2, 2);
            this.tableBillAddr.Controls.Add(this.cmbBillState, 1, 3);
            this.tableBillAddr.Controls.Add(this.txtBillAddr1, 0, 0);
            this.tableBillAddr.Controls.Add(this.txtBillAddr2, 0, 1);
            this.tableBillAddr.Controls.Add(this.lblBillState, 1, 2);
            this.tableBillAddr.Controls.Add(this.txtBillCity, 0, 3);
            this.tableBillAddr.Controls.Add(this.lblBillCity, 0, 2);
            this.tableBillAddr.Location = new System.Drawing.Point(3, 6);
            this.tableBillAddr.Name = "tableBillAddr";
            this.tableBillAddr.RowCount = 4;
            this.tableBillAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableBillAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableBillAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableBillAddr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableBillAddr.Size = new System.Drawing.Size(320, 94);
            this.tableBillAddr.TabIndex = 0;
            // 
            // txtBillZip
            // 
            this.txtBillZip.Location = new System.Drawing.Point(273, 71);
            this.txtBillZip.Mask = "00000";
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(40, 20);
            this.txtBillZip.TabIndex = 7;
            this.txtBillZip.ValidatingType = typeof(int);
            // 
            // lblBillZip
            // 
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Location = new System.Drawing.Point(273, 52);
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.Size = new System.Drawing.Size(25, 13);
            this.lblBillZip.TabIndex = 6;
            this.lblBillZip.Text = "Zip:";
            // 
            // cmbBillState
            // 
            this.cmbBillState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillState.FormattingEnabled = true;
            this.cmbBillState.Items.AddRange(new object[] {
            "Washington"});
            this.cmbBillState.Location = new System.Drawing.Point(153, 71);
            this.cmbBillState.Name = "cmbBillState";
            this.cmbBillState.Size = new System.Drawing.Size(114, 21);
            this.cmbBillState.TabIndex = 5;
            // 
            // txtBillAddr1
            // 
            this.tableBillAddr.SetColumnSpan(this.txtBillAddr1, 3);
            this.txtBillAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtBillAddr1.MaxLength = 64;
            this.txtBillAddr1.Name = "txtBillAddr1";
            this.txtBillAddr1.Size = new System.Drawing.Size(298, 20);
            this.txtBillAddr1.TabIndex = 0;
            // 
            // txtBillAddr2
            // 
            this.tableBillAddr.SetColumnSpan(this.txtBillAddr2, 3);
            this.txtBillAddr2.Location = new System.Drawing.Point(3, 29);
            this.txtBillAddr2.MaxLength = 64;
            this.txtBillAddr2.Name = "txtBillAddr2";
            this.txtBillAddr2.Size = new System.Drawing.Size(298, 20);
            this.txtBillAddr2.TabIndex = 1;
            // 
            // lblBillState
            // 
            this.lblBillState.AutoSize = true;
            this.lblBillState.Location = new System.Drawing.Point(153, 52);
            this.lblBillState.Name = "lblBillState";
            this.lblBillState.Size = new System.Drawing.Size(35, 13);
            this.lblBillState.TabIndex = 4;
            this.lblBillState.Text = "State:";
            // 
            // txtBillCity
            // 
            this.txtBillCity.Location = new System.Drawing.Point(3, 71);
            this.txtBillCity.MaxLength = 32;
            this.txtBillCity.Name = "txtBillCity";
            this.txtBillCity.Size = new System.Drawing.Size(140, 20);
            this.txtBillCity.TabIndex = 3;
            // 
            // lblBillCity
            // 
            this.lblBillCity.AutoSize = true;
            this.lblBillCity.Location = new System.Drawing.Point(3, 52);
            this.lblBillCity.Name = "lblBillCity";
            this.lblBillCity.Size = new System.Drawing.Size(27, 13);
            this.lblBillCity.TabIndex = 2;
            this.lblBillCity.Text = "City:";
            // 
            // tabcontrolDetails
            // 
            this.tabcontrolDetails.Controls.Add(this.tabAddress);
            this.tabcontrolDetails.Controls.Add(this.tabDetails);
            this.tabcontrolDetails.Controls.Add(this.tabMemo);
            this.tabcontrolDetails.Location = new System.Drawing.Point(3, 328);
            this.tabcontrolDetails.Name = "tabcontrolDetails";
            this.tabcontrolDetails.SelectedIndex = 0;
            this.tabcontrolDetails.Size = new System.Drawing.Size(334, 180);
            this.tabcontrolDetails.TabIndex = 1;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.tableBillAddr);
            this.tabAddress.Location = new System.Drawing.Point(4, 22);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Size = new System.Drawing.Size(326, 154);
            this.tabAddress.TabIndex = 2;
            this.tabAddress.Text = "Address";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // tabDetails
            // 
            this.tabDetails.Controls.Add(this.tableDetails);
            this.tabDetails.Location = new System.Drawing.Point(4, 22);
            this.tabDetails.Name = "tabDetails";
            this.tabDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabDetails.Size = new System.Drawing.Size(326, 154);
            this.tabDetails.TabIndex = 0;
            this.tabDetails.Text = "Details";
            this.tabDetails.UseVisualStyleBackColor = true;
            // 
            // tableDetails
            // 
            this.tableDetails.ColumnCount = 2;
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableDetails.Controls.Add(this.txtDOB, 1, 4);
            this.tableDetails.Controls.Add(this.txtSSN, 1, 3);
            this.tableDetails.Controls.Add(this.txtEmail, 1, 1);
            this.tableDetails.Controls.Add(this.txtPhone, 1, 0);
            this.tableDetails.Controls.Add(this.lblPhone, 0, 0);
            this.tableDetails.Controls.Add(this.lblEmail, 0, 1);
            this.tableDetails.Controls.Add(this.lblDLNum, 0, 2);
            this.tableDetails.Controls.Add(this.txtDLNum, 1, 2);
            this.tableDetails.Controls.Add(this.lblSSN, 0, 3);
            this.tableDetails.Controls.Add(this.lblDOB, 0, 4);
            this.tableDetails.Location = new System.Drawing.Point(6, 3);
            this.tableDetails.Margin = new System.Windows.Forms.Padding(0);
            this.tableDetails.MinimumSize = new System.Drawing.Size(284, 100);
            this.tableDetails.Name = "tableDetails";
            this.tableDetails.RowCount = 5;
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableDetails.Size = new System.Drawing.Size(314, 131);
            this.tableDetails.TabIndex = 0;
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(103, 107);
            this.txtDOB.Mask = "00/00/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(72, 20);
            this.txtDOB.TabIndex = 9;
            this.txtDOB.ValidatingType = typeof(System.DateTime);
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(103, 81);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 7;
            this.txtSSN.UseSystemPasswordChar = false;
            this.txtSSN.PasswordChar = '•';
            this.txtSSN.Tag = "S";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(103, 29);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(192, 20);
            this.txtEmail.TabIndex = 3;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(103, 3);
            this.txtPhone.Mask = "000-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(74, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(56, 6);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(41, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Phone:";
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(62, 32);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Email:";
            // 
            // lblDLNum
            // 
            this.lblDLNum.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new System.Drawing.Point(12, 58);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new System.Drawing.Size(85, 13);
            this.lblDLNum.TabIndex = 4;
            this.lblDLNum.Text = "Driver License #";
            // 
            // txtDLNum
            // 
            this.txtDLNum.BackColor = System.Drawing.SystemColors.Window;
            this.txtDLNum.Location = new System.Drawing.Point(103, 55);
            this.txtDLNum.MaxLength = 20;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(192, 20);
            this.txtDLNum.TabIndex = 5;
            this.txtDLNum.UseSystemPasswordChar = true;
            // 
            // lblSSN
            // 
            this.lblSSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(65, 84);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(32, 13);
            this.lblSSN.TabIndex = 6;
            this.lblSSN.Text = "SSN:";
            // 
            // lblDOB
            // 
            this.lblDOB.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(28, 112);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(69, 13);
            this.lblDOB.TabIndex = 8;
            this.lblDOB.Text = "Date of Birth:";
            // 
            // tabMemo
            // 
            this.tabMemo.Controls.Add(this.txtMemo);
            this.tabMemo.Location = new System.Drawing.Point(4, 22);
            this.tabMemo.Name = "tabMemo";
            this.tabMemo.Padding = new System.Windows.Forms.Padding(3);
            this.tabMemo.Size = new System.Drawing.Size(326, 154);
            this.tabMemo.TabIndex = 1;
            this.tabMemo.Text = "Memo";
            this.tabMemo.UseVisualStyleBackColor = true;
            // 
            // txtMemo
            // 
            this.txtMemo.Location = new System.Drawing.Point(6, 6);
            this.txtMemo.Multiline = true;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.Size = new System.Drawing.Size(314, 142);
            this.txtMemo.TabIndex = 0;
            // 
            // tableButtons
            // 
            this.tableButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableButtons.ColumnCount = 2;
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableButtons.Controls.Add(this.panelDlgBtns, 1, 0);
            this.tableButtons.Controls.Add(this.panelSaleBtns, 0, 0);
            this.tableButtons.Location = new System.Drawing.Point(343, 3);
            this.tableButtons.Name = "tableButtons";
            this.tableButtons.RowCount = 1;
            this.tableButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableButtons.Size = new System.Drawing.Size(334, 29);
            this.tableButtons.TabIndex = 2;
            // 
            // panelDlgBtns
            // 
            this.panelDlgBtns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDlgBtns.Controls.Add(this.btnSave);
            this.panelDlgBtns.Controls.Add(this.btnClose);
            this.panelDlgBtns.Location = new System.Drawing.Point(172, 0);
            this.panelDlgBtns.Margin = new System.Windows.Forms.Padding(0);
            this.panelDlgBtns.Name = "panelDlgBtns";
            this.panelDlgBtns.Size = new System.Drawing.Size(162, 29);
            this.panelDlgBtns.TabIndex = 1;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(3, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(84, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // panelSaleBtns
            // 
            this.panelSaleBtns.Controls.Add(this.btnCCSale);
            this.panelSaleBtns.Controls.Add(this.btnACHSale);
            this.panelSaleBtns.Location = new System.Drawing.Point(0, 0);
            this.panelSaleBtns.Margin = new System.Windows.Forms.Padding(0);
            this.panelSaleBtns.Name = "panelSaleBtns";
            this.panelSaleBtns.Size = new System.Drawing.Size(150, 29);
            this.panelSaleBtns.TabIndex = 2;
            this.panelSaleBtns.WrapContents = false;
            // 
            // btnCCSale
            // 
            this.btnCCSale.AutoSize = true;
            this.btnCCSale.ContextMenuStrip = this.mnuSale;
            this.btnCCSale.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnCCSale.Location = new System.Drawing.Point(3, 3);
            this.btnCCSale.Name = "btnCCSale";
            this.btnCCSale.Size = new System.Drawing.Size(84, 23);
            this.btnCCSale.SplitMenuStrip = this.mnuSale;
            this.btnCCSale.TabIndex = 1;
            this.btnCCSale.Text = "Issue Sale";
            this.btnCCSale.UseVisualStyleBackColor = true;
            // 
            // mnuSale
            // 
            this.mnuSale.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSaleSale,
            this.mnuSaleAuth});
            this.mnuSale.Name = "mnuSale";
            this.mnuSale.Size = new System.Drawing.Size(147, 48);
            // 
            // mnuSaleSale
            // 
            this.mnuSaleSale.Name = "mnuSaleSale";
            this.mnuSaleSale.Size = new System.Drawing.Size(146, 22);
            this.mnuSaleSale.Text = "Sale";
            this.mnuSaleSale.Click += new System.EventHandler(this.mnuSaleSale_Click);
            // 
            // mnuSaleAuth
            // 
            this.mnuSaleAuth.Name = "mnuSaleAuth";
            this.mnuSaleAuth.Size = new System.Drawing.Size(146, 22);
            this.mnuSaleAuth.Text = "Authorization";
            this.mnuSaleAuth.Click += new System.EventHandler(this.mnuSaleAuth_Click);
            // 
            // btnACHSale
            // 
            this.btnACHSale.Location = new System.Drawing.Point(93, 3);
            this.btnACHSale.Name = "btnACHSale";
            this.btnACHSale.Size = new System.Drawing.Size(75, 23);
            this.btnACHSale.TabIndex = 2;
            this.btnACHSale.Text = "Issue Sale";
            this.btnACHSale.UseVisualStyleBackColor = true;
            this.btnACHSale.Visible = false;
            this.btnACHSale.Click += new System.EventHandler(this.btnACHSale_Click);
            // 
            // panelDlg
            // 
            this.panelDlg.AutoSize = true;
            this.panelDlg.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDlg.Controls.Add(this.grpCC);
            this.panelDlg.Controls.Add(this.tabcontrolDetails);
            this.panelDlg.Controls.Add(this.tableButtons);
            this.panelDlg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDlg.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDlg.Location = new System.Drawing.Point(0, 0);
            this.panelDlg.Name = "panelDlg";
            this.panelDlg.Size = new System.Drawing.Size(336, 514);
            this.panelDlg.TabIndex = 0;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // TokenEditDlg
            // 
            this.AcceptButton = this.btnSave;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(336, 514);
            this.Controls.Add(this.panelDlg);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TokenEditDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Modify Account on File";
            this.grpCC.ResumeLayout(false);
            this.grpCC.PerformLayout();
            this.panelAccount.ResumeLayout(false);
            this.panelAccount.PerformLayout();
            this.accTypePanel.ResumeLayout(false);
            this.accTypePanel.PerformLayout();
            this.tableToken.ResumeLayout(false);
            this.tableToken.PerformLayout();
            this.tableUserProfileID.ResumeLayout(false);
            this.tableUserProfileID.PerformLayout();
            this.tableCC.ResumeLayout(false);
            this.tableCC.PerformLayout();
            this.flowCCNumber.ResumeLayout(false);
            this.flowCCNumber.PerformLayout();
            this.flowLayoutExp.ResumeLayout(false);
            this.tableACH.ResumeLayout(false);
            this.tableACH.PerformLayout();
            this.tableBillAddr.ResumeLayout(false);
            this.tableBillAddr.PerformLayout();
            this.tabcontrolDetails.ResumeLayout(false);
            this.tabAddress.ResumeLayout(false);
            this.tabDetails.ResumeLayout(false);
            this.tableDetails.ResumeLayout(false);
            this.tableDetails.PerformLayout();
            this.tabMemo.ResumeLayout(false);
            this.tabMemo.PerformLayout();
            this.tableButtons.ResumeLayout(false);
            this.panelDlgBtns.ResumeLayout(false);
            this.panelSaleBtns.ResumeLayout(false);
            this.panelSaleBtns.PerformLayout();
            this.mnuSale.ResumeLayout(false);
            this.panelDlg.ResumeLayout(false);
            this.panelDlg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.GroupBox grpCC;
        private System.Windows.Forms.TableLayoutPanel tableCC;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutExp;
        private MaskedComboBox cmbExpMo;
        private MaskedComboBox cmbExpYr;
        private System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.Label lblCCType;
        private System.Windows.Forms.Label lblCCName;
        private System.Windows.Forms.TextBox txtCCName;
        private System.Windows.Forms.Label lblCCNumber;
        private System.Windows.Forms.TextBox txtCCNumber;
        private System.Windows.Forms.Label lblCCExp;
        private System.Windows.Forms.Label lblUserProfileID;
        private SensitiveTextBox txtTokenUserProfileID;
        private System.Windows.Forms.TableLayoutPanel tableBillAddr;
        private System.Windows.Forms.MaskedTextBox txtBillZip;
        private System.Windows.Forms.Label lblBillZip;
        private System.Windows.Forms.ComboBox cmbBillState;
        private System.Windows.Forms.TextBox txtBillAddr1;
        private System.Windows.Forms.TextBox txtBillAddr2;
        private System.Windows.Forms.Label lblBillState;
        private System.Windows.Forms.TextBox txtBillCity;
        private System.Windows.Forms.Label lblBillCity;
        private System.Windows.Forms.TabControl tabcontrolDetails;
        private System.Windows.Forms.TabPage tabDetails;
        private System.Windows.Forms.TableLayoutPanel tableDetails;
        private SensitiveMaskedTextBox txtDOB;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.Label lblDLNum;
        private SensitiveMaskedTextBox txtDLNum;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.TabPage tabMemo;
        private System.Windows.Forms.TextBox txtMemo;
        private System.Windows.Forms.TableLayoutPanel tableButtons;
        private System.Windows.Forms.FlowLayoutPanel panelDlgBtns;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.TableLayoutPanel tableToken;
        private System.Windows.Forms.TableLayoutPanel tableACH;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label lblCkName;
        private System.Windows.Forms.TextBox txtCkName;
        private System.Windows.Forms.Label lblCkAba;
        private System.Windows.Forms.TextBox txtCkAba;
        private System.Windows.Forms.Label lblCkAcct;
        private SensitiveTextBox txtCkAcct;
        private System.Windows.Forms.FlowLayoutPanel panelAccount;
        private System.Windows.Forms.FlowLayoutPanel panelDlg;
        private System.Windows.Forms.TextBox txtPayType;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.TableLayoutPanel tableUserProfileID;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.ContextMenuStrip mnuSale;
        private System.Windows.Forms.ToolStripMenuItem mnuSaleSale;
        private System.Windows.Forms.ToolStripMenuItem mnuSaleAuth;
        private System.Windows.Forms.FlowLayoutPanel panelSaleBtns;
        private SplitButton btnCCSale;
        private System.Windows.Forms.Button btnACHSale;
        private System.Windows.Forms.FlowLayoutPanel flowCCNumber;
        private System.Windows.Forms.TextBox txtCCMask;
        private System.Windows.Forms.TableLayoutPanel accTypePanel;
        private System.Windows.Forms.Label accTypeLabel;
        private System.Windows.Forms.ComboBox cmbAccType;
    }
}
