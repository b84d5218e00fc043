using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class PaymentPanel
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpCC = new System.Windows.Forms.GroupBox();
            this.flowCardInformation = new System.Windows.Forms.FlowLayoutPanel();
            this.tableCC = new System.Windows.Forms.TableLayoutPanel();
            this.lblCCNumber = new System.Windows.Forms.Label();
            this.flowCCNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.txtCCNumber = new System.Windows.Forms.TextBox();
            this.txtCCMask = new System.Windows.Forms.TextBox();
            this.lblCCExp = new System.Windows.Forms.Label();
            this.tableExpCVV = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutExp = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbExpMo = new MaskedComboBox();
            this.cmbExpYr = new MaskedComboBox();
            this.flowCVV2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCVV2 = new System.Windows.Forms.Label();
            this.txtCVV2 = new System.Windows.Forms.TextBox();
            this.panelSwipeBtn = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.lblFENVETOCardTypes = new System.Windows.Forms.Label();
            this.grpBilling = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.chckbxCopyAddress = new System.Windows.Forms.CheckBox();
            this.panelBillingAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBillingAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBillingAddr1 = new System.Windows.Forms.Label();
            this.txtBillingAddr1 = new System.Windows.Forms.TextBox();
            this.panelBillingAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBillingAddr2 = new System.Windows.Forms.Label();
            this.txtBillingAddr2 = new System.Windows.Forms.TextBox();
            this.panelBillingAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelBillingCity = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBillingCity = new System.Windows.Forms.Label();
            this.txtBillingCity = new System.Windows.Forms.TextBox();
            this.panelBillingState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBillingState = new System.Windows.Forms.Label();
            this.cmbBillingState = new System.Windows.Forms.ComboBox();
            this.panelBillingZip = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBillingZip = new System.Windows.Forms.Label();
            this.txtBillingZip = new System.Windows.Forms.MaskedTextBox();
            this.grpPayment = new System.Windows.Forms.GroupBox();
            this.panelMethod = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpCC.SuspendLayout();
            this.flowCardInformation.SuspendLayout();
            this.tableCC.SuspendLayout();
            this.flowCCNumber.SuspendLayout();
            this.tableExpCVV.SuspendLayout();
            this.flowLayoutExp.SuspendLayout();
            this.flowCVV2.SuspendLayout();
            this.panelSwipeBtn.SuspendLayout();
            this.grpBilling.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelBillingAddressLines.SuspendLayout();
            this.panelBillingAddress1.SuspendLayout();
            this.panelBillingAddress2.SuspendLayout();
            this.panelBillingAddressDetails.SuspendLayout();
            this.panelBillingCity.SuspendLayout();
            this.panelBillingState.SuspendLayout();
            this.panelBillingZip.SuspendLayout();
            this.grpPayment.SuspendLayout();
            this.panelMethod.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpCC, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpBilling, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpPayment, 0, 2);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 347);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // grpCC
            // 
            this.grpCC.AutoSize = true;
            this.grpCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpCC.Controls.Add(this.flowCardInformation);
            this.grpCC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpCC.Location = new System.Drawing.Point(3, 3);
            this.grpCC.Name = "grpCC";
            this.grpCC.Size = new System.Drawing.Size(557, 119);
            this.grpCC.TabIndex = 0;
            this.grpCC.TabStop = false;
            this.grpCC.Text = "Card Information";
            // 
            // flowCardInformation
            // 
            this.flowCardInformation.AutoSize = true;
            this.flowCardInformation.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowCardInformation.Controls.Add(this.tableCC);
            this.flowCardInformation.Controls.Add(this.lblFENVETOCardTypes);
            this.flowCardInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowCardInformation.Location = new System.Drawing.Point(3, 16);
            this.flowCardInformation.Name = "flowCardInformation";
            this.flowCardInformation.Size = new System.Drawing.Size(551, 100);
            this.flowCardInformation.TabIndex = 2;
            // 
            // tableCC
            // 
            this.tableCC.AutoSize = true;
            this.tableCC.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCC.ColumnCount = 2;
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCC.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableCC.Controls.Add(this.lblCCNumber, 0, 0);
            this.tableCC.Controls.Add(this.flowCCNumber, 1, 0);
            this.tableCC.Controls.Add(this.lblCCExp, 0, 1);
            this.tableCC.Controls.Add(this.tableExpCVV, 1, 1);
            this.tableCC.Controls.Add(this.panelSwipeBtn, 1, 2);
            this.tableCC.Location = new System.Drawing.Point(0, 0);
            this.tableCC.Margin = new System.Windows.Forms.Padding(0);
            this.tableCC.MaximumSize = new System.Drawing.Size(0, 1000);
            this.tableCC.MinimumSize = new System.Drawing.Size(294, 100);
            this.tableCC.Name = "tableCC";
            this.tableCC.RowCount = 3;
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCC.Size = new System.Drawing.Size(294, 100);
            this.tableCC.TabIndex = 0;
            // 
            // lblCCNumber
            // 
            this.lblCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCNumber.AutoSize = true;
            this.lblCCNumber.Location = new System.Drawing.Point(3, 6);
            this.lblCCNumber.Name = "lblCCNumber";
            this.lblCCNumber.Size = new System.Drawing.Size(72, 13);
            this.lblCCNumber.TabIndex = 0;
            this.lblCCNumber.Text = "Card N&umber:";
            // 
            // flowCCNumber
            // 
            this.flowCCNumber.Controls.Add(this.txtCCNumber);
            this.flowCCNumber.Controls.Add(this.txtCCMask);
            this.flowCCNumber.Location = new System.Drawing.Point(78, 0);
            this.flowCCNumber.Margin = new System.Windows.Forms.Padding(0);
            this.flowCCNumber.Name = "flowCCNumber";
            this.flowCCNumber.Size = new System.Drawing.Size(211, 26);
            this.flowCCNumber.TabIndex = 1;
            this.flowCCNumber.WrapContents = false;
            // 
            // txtCCNumber
            // 
            this.txtCCNumber.BackColor = System.Drawing.SystemColors.Window;
            this.txtCCNumber.Location = new System.Drawing.Point(3, 3);
            this.txtCCNumber.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtCCNumber.MaxLength = 20;
            this.txtCCNumber.Name = "txtCCNumber";
            this.txtCCNumber.Size = new System.Drawing.Size(190, 20);
            this.txtCCNumber.TabIndex = 0;
            this.txtCCNumber.Click += new System.EventHandler(this.txtCCNumber_Click);
            this.txtCCNumber.Validated += new System.EventHandler(this.txtCCNumber_Validated);
            // 
            // txtCCMask
            // 
            this.txtCCMask.Location = new System.Drawing.Point(211, 3);
            this.txtCCMask.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtCCMask.Name = "txtCCMask";
            this.txtCCMask.Size = new System.Drawing.Size(190, 20);
            this.txtCCMask.TabIndex = 1;
            this.txtCCMask.Visible = false;
            // 
            // lblCCExp
            // 
            this.lblCCExp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCCExp.AutoSize = true;
            this.lblCCExp.Location = new System.Drawing.Point(19, 32);
            this.lblCCExp.Name = "lblCCExp";
            this.lblCCExp.Size = new System.Drawing.Size(56, 13);
            this.lblCCExp.TabIndex = 2;
            this.lblCCExp.Text = "E&xpiration:";
            // 
            // tableExpCVV
            // 
            this.tableExpCVV.AutoSize = true;
            this.tableExpCVV.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableExpCVV.ColumnCount = 2;
            this.tableExpCVV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableExpCVV.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableExpCVV.Controls.Add(this.flowLayoutExp, 0, 0);
            this.tableExpCVV.Controls.Add(this.flowCVV2, 1, 0);
            this.tableExpCVV.Location = new System.Drawing.Point(78, 26);
            this.tableExpCVV.Margin = new System.Windows.Forms.Padding(0);
            this.tableExpCVV.Name = "tableExpCVV";
            this.tableExpCVV.RowCount = 1;
            this.tableExpCVV.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableExpCVV.Size = new System.Drawing.Size(211, 26);
            this.tableExpCVV.TabIndex = 3;
            // 
            // flowLayoutExp
            // 
            this.flowLayoutExp.Controls.Add(this.cmbExpMo);
            this.flowLayoutExp.Controls.Add(this.cmbExpYr);
            this.flowLayoutExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutExp.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutExp.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutExp.Name = "flowLayoutExp";
            this.flowLayoutExp.Size = new System.Drawing.Size(120, 26);
            this.flowLayoutExp.TabIndex = 0;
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
            // 
            // cmbExpYr
            // 
            this.cmbExpYr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbExpYr.FormattingEnabled = true;
            this.cmbExpYr.Location = new System.Drawing.Point(52, 3);
            this.cmbExpYr.Name = "cmbExpYr";
            this.cmbExpYr.Size = new System.Drawing.Size(51, 21);
            this.cmbExpYr.TabIndex = 1;
            // 
            // flowCVV2
            // 
            this.flowCVV2.AutoSize = true;
            this.flowCVV2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowCVV2.Controls.Add(this.lblCVV2);
            this.flowCVV2.Controls.Add(this.txtCVV2);
            this.flowCVV2.Location = new System.Drawing.Point(120, 0);
            this.flowCVV2.Margin = new System.Windows.Forms.Padding(0);
            this.flowCVV2.Name = "flowCVV2";
            this.flowCVV2.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowCVV2.Size = new System.Drawing.Size(91, 26);
            this.flowCVV2.TabIndex = 1;
            // 
            // lblCVV2
            // 
            this.lblCVV2.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCVV2.AutoSize = true;
            this.lblCVV2.Location = new System.Drawing.Point(3, 6);
            this.lblCVV2.Name = "lblCVV2";
            this.lblCVV2.Size = new System.Drawing.Size(31, 13);
            this.lblCVV2.TabIndex = 0;
            this.lblCVV2.Text = "C&VV:";
            // 
            // txtCVV2
            // 
            this.txtCVV2.Location = new System.Drawing.Point(40, 3);
            this.txtCVV2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtCVV2.MaxLength = 4;
            this.txtCVV2.Name = "txtCVV2";
            this.txtCVV2.Size = new System.Drawing.Size(33, 20);
            this.txtCVV2.TabIndex = 0;
            this.txtCVV2.Validated += new System.EventHandler(this.txtCVV2_Validated);
            this.txtCVV2.UseSystemPasswordChar = false;
            this.txtCVV2.PasswordChar = '•';
            // 
            // panelSwipeBtn
            // 
            this.panelSwipeBtn.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelSwipeBtn.AutoSize = true;
            this.panelSwipeBtn.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSwipeBtn.Controls.Add(this.btnSwipe);
            this.panelSwipeBtn.Location = new System.Drawing.Point(145, 61);
            this.panelSwipeBtn.Margin = new System.Windows.Forms.Padding(0);
            this.panelSwipeBtn.Name = "panelSwipeBtn";
            this.panelSwipeBtn.Size = new System.Drawing.Size(81, 29);
            this.panelSwipeBtn.TabIndex = 4;
            this.panelSwipeBtn.WrapContents = false;
            // 
            // btnSwipe
            // 
            this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSwipe.Location = new System.Drawing.Point(3, 3);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 0;
            this.btnSwipe.Text = "&Swipe...";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // lblFENVETOCardTypes
            // 
            this.lblFENVETOCardTypes.AutoSize = true;
            this.lblFENVETOCardTypes.Location = new System.Drawing.Point(297, 6);
            this.lblFENVETOCardTypes.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblFENVETOCardTypes.Name = "lblFENVETOCardTypes";
            this.lblFENVETOCardTypes.Size = new System.Drawing.Size(184, 13);
            this.lblFENVETOCardTypes.TabIndex = 1;
            this.lblFENVETOCardTypes.Text = "(Visa, MasterCard, and Discover only)";
            this.lblFENVETOCardTypes.Visible = false;
            // 
            // grpBilling
            // 
            this.grpBilling.AutoSize = true;
            this.grpBilling.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpBilling.Controls.Add(this.tableLayoutPanel3);
            this.grpBilling.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBilling.Location = new System.Drawing.Point(3, 128);
            this.grpBilling.Name = "grpBilling";
            this.grpBilling.Size = new System.Drawing.Size(557, 145);
            this.grpBilling.TabIndex = 1;
            this.grpBilling.TabStop = false;
            this.grpBilling.Text = "Billing Address";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.chckbxCopyAddress, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelBillingAddressLines, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.panelBillingAddressDetails, 0, 2);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(551, 126);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // chckbxCopyAddress
            // 
            this.chckbxCopyAddress.AutoSize = true;
            this.chckbxCopyAddress.Location = new System.Drawing.Point(3, 3);
            this.chckbxCopyAddress.Name = "chckbxCopyAddress";
            this.chckbxCopyAddress.Size = new System.Drawing.Size(123, 17);
            this.chckbxCopyAddress.TabIndex = 0;
            this.chckbxCopyAddress.Text = "Same as residential?";
            this.chckbxCopyAddress.UseVisualStyleBackColor = true;
            this.chckbxCopyAddress.CheckedChanged += new System.EventHandler(this.chckbxCopyAddress_CheckedChanged);
            // 
            // panelBillingAddressLines
            // 
            this.panelBillingAddressLines.AutoSize = true;
            this.panelBillingAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingAddressLines.Controls.Add(this.panelBillingAddress1);
            this.panelBillingAddressLines.Controls.Add(this.panelBillingAddress2);
            this.panelBillingAddressLines.Location = new System.Drawing.Point(3, 26);
            this.panelBillingAddressLines.Name = "panelBillingAddressLines";
            this.panelBillingAddressLines.Size = new System.Drawing.Size(542, 45);
            this.panelBillingAddressLines.TabIndex = 1;
            // 
            // panelBillingAddress1
            // 
            this.panelBillingAddress1.AutoSize = true;
            this.panelBillingAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingAddress1.Controls.Add(this.lblBillingAddr1);
            this.panelBillingAddress1.Controls.Add(this.txtBillingAddr1);
            this.panelBillingAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBillingAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelBillingAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelBillingAddress1.Name = "panelBillingAddress1";
            this.panelBillingAddress1.Size = new System.Drawing.Size(310, 45);
            this.panelBillingAddress1.TabIndex = 0;
            // 
            // lblBillingAddr1
            // 
            this.lblBillingAddr1.AutoSize = true;
            this.lblBillingAddr1.Location = new System.Drawing.Point(3, 3);
            this.lblBillingAddr1.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingAddr1.Name = "lblBillingAddr1";
            this.lblBillingAddr1.Size = new System.Drawing.Size(45, 13);
            this.lblBillingAddr1.TabIndex = 0;
            this.lblBillingAddr1.Text = "Address";
            // 
            // txtBillingAddr1
            // 
            this.txtBillingAddr1.Location = new System.Drawing.Point(3, 22);
            this.txtBillingAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtBillingAddr1.MaxLength = 64;
            this.txtBillingAddr1.Name = "txtBillingAddr1";
            this.txtBillingAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtBillingAddr1.TabIndex = 0;
            // 
            // panelBillingAddress2
            // 
            this.panelBillingAddress2.AutoSize = true;
            this.panelBillingAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingAddress2.Controls.Add(this.lblBillingAddr2);
            this.panelBillingAddress2.Controls.Add(this.txtBillingAddr2);
            this.panelBillingAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBillingAddress2.Location = new System.Drawing.Point(310, 0);
            this.panelBillingAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelBillingAddress2.Name = "panelBillingAddress2";
            this.panelBillingAddress2.Size = new System.Drawing.Size(232, 45);
            this.panelBillingAddress2.TabIndex = 1;
            // 
            // lblBillingAddr2
            // 
            this.lblBillingAddr2.AutoSize = true;
            this.lblBillingAddr2.Location = new System.Drawing.Point(3, 3);
            this.lblBillingAddr2.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingAddr2.Name = "lblBillingAddr2";
            this.lblBillingAddr2.Size = new System.Drawing.Size(68, 13);
            this.lblBillingAddr2.TabIndex = 0;
            this.lblBillingAddr2.Text = "Apt / Suite #";
            // 
            // txtBillingAddr2
            // 
            this.txtBillingAddr2.Location = new System.Drawing.Point(3, 22);
            this.txtBillingAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtBillingAddr2.MaxLength = 64;
            this.txtBillingAddr2.Name = "txtBillingAddr2";
            this.txtBillingAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtBillingAddr2.TabIndex = 0;
            // 
            // panelBillingAddressDetails
            // 
            this.panelBillingAddressDetails.AutoSize = true;
            this.panelBillingAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingAddressDetails.Controls.Add(this.panelBillingCity);
            this.panelBillingAddressDetails.Controls.Add(this.panelBillingState);
            this.panelBillingAddressDetails.Controls.Add(this.panelBillingZip);
            this.panelBillingAddressDetails.Location = new System.Drawing.Point(3, 77);
            this.panelBillingAddressDetails.Name = "panelBillingAddressDetails";
            this.panelBillingAddressDetails.Size = new System.Drawing.Size(348, 46);
            this.panelBillingAddressDetails.TabIndex = 2;
            // 
            // panelBillingCity
            // 
            this.panelBillingCity.AutoSize = true;
            this.panelBillingCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingCity.Controls.Add(this.lblBillingCity);
            this.panelBillingCity.Controls.Add(this.txtBillingCity);
            this.panelBillingCity.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBillingCity.Location = new System.Drawing.Point(0, 0);
            this.panelBillingCity.Margin = new System.Windows.Forms.Padding(0);
            this.panelBillingCity.Name = "panelBillingCity";
            this.panelBillingCity.Size = new System.Drawing.Size(160, 45);
            this.panelBillingCity.TabIndex = 0;
            // 
            // lblBillingCity
            // 
            this.lblBillingCity.AutoSize = true;
            this.lblBillingCity.Location = new System.Drawing.Point(3, 3);
            this.lblBillingCity.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingCity.Name = "lblBillingCity";
            this.lblBillingCity.Size = new System.Drawing.Size(24, 13);
            this.lblBillingCity.TabIndex = 0;
            this.lblBillingCity.Text = "City";
            // 
            // txtBillingCity
            // 
            this.txtBillingCity.Location = new System.Drawing.Point(3, 22);
            this.txtBillingCity.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtBillingCity.MaxLength = 32;
            this.txtBillingCity.Name = "txtBillingCity";
            this.txtBillingCity.Size = new System.Drawing.Size(142, 20);
            this.txtBillingCity.TabIndex = 0;
            // 
            // panelBillingState
            // 
            this.panelBillingState.AutoSize = true;
            this.panelBillingState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingState.Controls.Add(this.lblBillingState);
            this.panelBillingState.Controls.Add(this.cmbBillingState);
            this.panelBillingState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBillingState.Location = new System.Drawing.Point(160, 0);
            this.panelBillingState.Margin = new System.Windows.Forms.Padding(0);
            this.panelBillingState.Name = "panelBillingState";
            this.panelBillingState.Size = new System.Drawing.Size(126, 46);
            this.panelBillingState.TabIndex = 1;
            // 
            // lblBillingState
            // 
            this.lblBillingState.AutoSize = true;
            this.lblBillingState.Location = new System.Drawing.Point(3, 3);
            this.lblBillingState.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingState.Name = "lblBillingState";
            this.lblBillingState.Size = new System.Drawing.Size(32, 13);
            this.lblBillingState.TabIndex = 0;
            this.lblBillingState.Text = "State";
            // 
            // cmbBillingState
            // 
            this.cmbBillingState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillingState.FormattingEnabled = true;
            this.cmbBillingState.Location = new System.Drawing.Point(3, 22);
            this.cmbBillingState.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbBillingState.Name = "cmbBillingState";
            this.cmbBillingState.Size = new System.Drawing.Size(108, 21);
            this.cmbBillingState.TabIndex = 0;
            // 
            // panelBillingZip
            // 
            this.panelBillingZip.AutoSize = true;
            this.panelBillingZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBillingZip.Controls.Add(this.lblBillingZip);
            this.panelBillingZip.Controls.Add(this.txtBillingZip);
            this.panelBillingZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBillingZip.Location = new System.Drawing.Point(286, 0);
            this.panelBillingZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelBillingZip.Name = "panelBillingZip";
            this.panelBillingZip.Size = new System.Drawing.Size(62, 45);
            this.panelBillingZip.TabIndex = 0;
            // 
            // lblBillingZip
            // 
            this.lblBillingZip.AutoSize = true;
            this.lblBillingZip.Location = new System.Drawing.Point(3, 3);
            this.lblBillingZip.Margin = new System.Windows.Forms.Padding(3);
            this.lblBillingZip.Name = "lblBillingZip";
            this.lblBillingZip.Size = new System.Drawing.Size(22, 13);
            this.lblBillingZip.TabIndex = 0;
            this.lblBillingZip.Text = "Zip";
            // 
            // txtBillingZip
            // 
            this.txtBillingZip.Location = new System.Drawing.Point(3, 22);
            this.txtBillingZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtBillingZip.Mask = "00000";
            this.txtBillingZip.Name = "txtBillingZip";
            this.txtBillingZip.Size = new System.Drawing.Size(44, 20);
            this.txtBillingZip.TabIndex = 1;
            this.txtBillingZip.ValidatingType = typeof(int);
            // 
            // grpPayment
            // 
            this.grpPayment.AutoSize = true;
            this.grpPayment.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPayment.Controls.Add(this.flowLayoutPanel1);
            this.grpPayment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPayment.Location = new System.Drawing.Point(3, 279);
            this.grpPayment.Name = "grpPayment";
            this.grpPayment.Size = new System.Drawing.Size(557, 65);
            this.grpPayment.TabIndex = 2;
            this.grpPayment.TabStop = false;
            this.grpPayment.Text = "Loan Repayment";
            // 
            // panelMethod
            // 
            this.panelMethod.AutoSize = true;
            this.panelMethod.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMethod.Controls.Add(this.lblMethod);
            this.panelMethod.Controls.Add(this.cmbMethod);
            this.panelMethod.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMethod.Location = new System.Drawing.Point(0, 0);
            this.panelMethod.Margin = new System.Windows.Forms.Padding(0);
            this.panelMethod.Name = "panelMethod";
            this.panelMethod.Size = new System.Drawing.Size(139, 46);
            this.panelMethod.TabIndex = 0;
            // 
            // lblMethod
            // 
            this.lblMethod.AutoSize = true;
            this.lblMethod.Location = new System.Drawing.Point(3, 3);
            this.lblMethod.Margin = new System.Windows.Forms.Padding(3);
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.Size = new System.Drawing.Size(99, 13);
            this.lblMethod.TabIndex = 0;
            this.lblMethod.Text = "Method of Payment";
            // 
            // cmbMethod
            // 
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Location = new System.Drawing.Point(3, 22);
            this.cmbMethod.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(121, 21);
            this.cmbMethod.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.panelMethod);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(551, 46);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // PaymentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "PaymentPanel";
            this.Size = new System.Drawing.Size(566, 353);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpCC.ResumeLayout(false);
            this.grpCC.PerformLayout();
            this.flowCardInformation.ResumeLayout(false);
            this.flowCardInformation.PerformLayout();
            this.tableCC.ResumeLayout(false);
            this.tableCC.PerformLayout();
            this.flowCCNumber.ResumeLayout(false);
            this.flowCCNumber.PerformLayout();
            this.tableExpCVV.ResumeLayout(false);
            this.tableExpCVV.PerformLayout();
            this.flowLayoutExp.ResumeLayout(false);
            this.flowCVV2.ResumeLayout(false);
            this.flowCVV2.PerformLayout();
            this.panelSwipeBtn.ResumeLayout(false);
            this.grpBilling.ResumeLayout(false);
            this.grpBilling.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panelBillingAddressLines.ResumeLayout(false);
            this.panelBillingAddressLines.PerformLayout();
            this.panelBillingAddress1.ResumeLayout(false);
            this.panelBillingAddress1.PerformLayout();
            this.panelBillingAddress2.ResumeLayout(false);
            this.panelBillingAddress2.PerformLayout();
            this.panelBillingAddressDetails.ResumeLayout(false);
            this.panelBillingAddressDetails.PerformLayout();
            this.panelBillingCity.ResumeLayout(false);
            this.panelBillingCity.PerformLayout();
            this.panelBillingState.ResumeLayout(false);
            this.panelBillingState.PerformLayout();
            this.panelBillingZip.ResumeLayout(false);
            this.panelBillingZip.PerformLayout();
            this.grpPayment.ResumeLayout(false);
            this.grpPayment.PerformLayout();
            this.panelMethod.ResumeLayout(false);
            this.panelMethod.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        internal System.Windows.Forms.TableLayoutPanel tableCC;
        private System.Windows.Forms.FlowLayoutPanel flowCCNumber;
        internal System.Windows.Forms.TextBox txtCCNumber;
        private System.Windows.Forms.TextBox txtCCMask;
        internal System.Windows.Forms.Label lblCCNumber;
        internal System.Windows.Forms.Label lblCCExp;
        internal System.Windows.Forms.TableLayoutPanel tableExpCVV;
        internal System.Windows.Forms.TextBox txtCVV2;
        internal System.Windows.Forms.Label lblCVV2;
        internal System.Windows.Forms.FlowLayoutPanel flowLayoutExp;
        internal MaskedComboBox cmbExpMo;
        internal MaskedComboBox cmbExpYr;
        internal System.Windows.Forms.FlowLayoutPanel panelSwipeBtn;
        internal System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.FlowLayoutPanel flowCVV2;
        private System.Windows.Forms.GroupBox grpCC;
        private System.Windows.Forms.GroupBox grpBilling;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.FlowLayoutPanel panelBillingAddressLines;
        private System.Windows.Forms.FlowLayoutPanel panelBillingAddress1;
        private System.Windows.Forms.Label lblBillingAddr1;
        private System.Windows.Forms.TextBox txtBillingAddr1;
        private System.Windows.Forms.FlowLayoutPanel panelBillingAddress2;
        private System.Windows.Forms.Label lblBillingAddr2;
        private System.Windows.Forms.TextBox txtBillingAddr2;
        private System.Windows.Forms.FlowLayoutPanel panelBillingAddressDetails;
        private System.Windows.Forms.FlowLayoutPanel panelBillingCity;
        private System.Windows.Forms.Label lblBillingCity;
        private System.Windows.Forms.TextBox txtBillingCity;
        private System.Windows.Forms.FlowLayoutPanel panelBillingState;
        private System.Windows.Forms.Label lblBillingState;
        private System.Windows.Forms.ComboBox cmbBillingState;
        private System.Windows.Forms.FlowLayoutPanel panelBillingZip;
        private System.Windows.Forms.Label lblBillingZip;
        private System.Windows.Forms.MaskedTextBox txtBillingZip;
        private System.Windows.Forms.GroupBox grpPayment;
        private System.Windows.Forms.FlowLayoutPanel panelMethod;
        private System.Windows.Forms.Label lblMethod;
        private System.Windows.Forms.ComboBox cmbMethod;
        private System.Windows.Forms.Label lblFENVETOCardTypes;
        private System.Windows.Forms.CheckBox chckbxCopyAddress;
        private System.Windows.Forms.FlowLayoutPanel flowCardInformation;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
