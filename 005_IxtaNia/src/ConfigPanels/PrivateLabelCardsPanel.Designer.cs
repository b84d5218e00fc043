namespace IxtaNia.ConfigPanels
{
    partial class PrivateLabelCardsPanel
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpboxPrivateLabel = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDisableNoInterest = new System.Windows.Forms.Label();
            this.flowDisableNoInterest = new System.Windows.Forms.FlowLayoutPanel();
            this.chkDisableTerms12 = new System.Windows.Forms.CheckBox();
            this.chkDisableTerms9 = new System.Windows.Forms.CheckBox();
            this.lblConfirmNoInterest = new System.Windows.Forms.Label();
            this.flowConfirmNoInterest = new System.Windows.Forms.FlowLayoutPanel();
            this.chkConfirmTerms12 = new System.Windows.Forms.CheckBox();
            this.chkConfirmTerms9 = new System.Windows.Forms.CheckBox();
            this.lblGoodyearMinAmount = new System.Windows.Forms.Label();
            this.flowGoodyearMinAmounts = new System.Windows.Forms.FlowLayoutPanel();
            this.flowGoodyearMinAmount12 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblGoodyearMinAmount12 = new System.Windows.Forms.Label();
            this.txtGoodyearMinAmount12 = new System.Windows.Forms.TextBox();
            this.flowGoodyearMinAmount9 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblGoodyearMinAmount9 = new System.Windows.Forms.Label();
            this.txtGoodyearMinAmount9 = new System.Windows.Forms.TextBox();
            this.lblBigOTiresMinAmount = new System.Windows.Forms.Label();
            this.flowBigOTiresMinAmounts = new System.Windows.Forms.FlowLayoutPanel();
            this.flowBigOTiresMinAmount12 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBigOTiresMinAmount12 = new System.Windows.Forms.Label();
            this.txtBigOTiresMinAmount12 = new System.Windows.Forms.TextBox();
            this.groupBoxCreditApp = new System.Windows.Forms.GroupBox();
            this.tableCreditApp = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreditAppPopupAmount = new System.Windows.Forms.Label();
            this.lblCreditAppPopupEnabled = new System.Windows.Forms.Label();
            this.txtCreditAppPopupAmount = new System.Windows.Forms.TextBox();
            this.flowApplyForCreditPopup = new System.Windows.Forms.FlowLayoutPanel();
            this.radioCreditAppPopupOn = new System.Windows.Forms.RadioButton();
            this.radioCreditAppPopupOff = new System.Windows.Forms.RadioButton();
            this.chkbxAutoQuickScreen = new System.Windows.Forms.CheckBox();
            this.chkbxShowQuickScreenDeclines = new System.Windows.Forms.CheckBox();
            this.chckbxAssociateId = new System.Windows.Forms.CheckBox();
            this.grpCreditFacility = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblOne = new System.Windows.Forms.Label();
            this.lblDefaultTierOne = new System.Windows.Forms.Label();
            this.lblTwo = new System.Windows.Forms.Label();
            this.lblDefaultTierTwo = new System.Windows.Forms.Label();
            this.lblThree = new System.Windows.Forms.Label();
            this.lblDefaultTierThree = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpboxPrivateLabel.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.flowDisableNoInterest.SuspendLayout();
            this.flowConfirmNoInterest.SuspendLayout();
            this.flowGoodyearMinAmounts.SuspendLayout();
            this.flowGoodyearMinAmount12.SuspendLayout();
            this.flowGoodyearMinAmount9.SuspendLayout();
            this.flowBigOTiresMinAmounts.SuspendLayout();
            this.flowBigOTiresMinAmount12.SuspendLayout();
            this.groupBoxCreditApp.SuspendLayout();
            this.tableCreditApp.SuspendLayout();
            this.flowApplyForCreditPopup.SuspendLayout();
            this.grpCreditFacility.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpboxPrivateLabel
            // 
            this.grpboxPrivateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpboxPrivateLabel.AutoSize = true;
            this.grpboxPrivateLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpboxPrivateLabel.Controls.Add(this.tableLayoutPanel2);
            this.grpboxPrivateLabel.Location = new System.Drawing.Point(3, 85);
            this.grpboxPrivateLabel.MaximumSize = new System.Drawing.Size(412, 0);
            this.grpboxPrivateLabel.MinimumSize = new System.Drawing.Size(412, 0);
            this.grpboxPrivateLabel.Name = "grpboxPrivateLabel";
            this.grpboxPrivateLabel.Size = new System.Drawing.Size(412, 118);
            this.grpboxPrivateLabel.TabIndex = 0;
            this.grpboxPrivateLabel.TabStop = false;
            this.grpboxPrivateLabel.Text = "Private Label Card";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblDisableNoInterest, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowDisableNoInterest, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblConfirmNoInterest, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.flowConfirmNoInterest, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.lblGoodyearMinAmount, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.flowGoodyearMinAmounts, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.lblBigOTiresMinAmount, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.flowBigOTiresMinAmounts, 1, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(406, 99);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // lblDisableNoInterest
            // 
            this.lblDisableNoInterest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDisableNoInterest.AutoSize = true;
            this.lblDisableNoInterest.Location = new System.Drawing.Point(3, 5);
            this.lblDisableNoInterest.Name = "lblDisableNoInterest";
            this.lblDisableNoInterest.Size = new System.Drawing.Size(100, 13);
            this.lblDisableNoInterest.TabIndex = 0;
            this.lblDisableNoInterest.Text = "Disable No Interest:";
            // 
            // flowDisableNoInterest
            // 
            this.flowDisableNoInterest.AutoSize = true;
            this.flowDisableNoInterest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowDisableNoInterest.Controls.Add(this.chkDisableTerms12);
            this.flowDisableNoInterest.Controls.Add(this.chkDisableTerms9);
            this.flowDisableNoInterest.Location = new System.Drawing.Point(130, 0);
            this.flowDisableNoInterest.Margin = new System.Windows.Forms.Padding(0);
            this.flowDisableNoInterest.Name = "flowDisableNoInterest";
            this.flowDisableNoInterest.Padding = new System.Windows.Forms.Padding(0, 1, 0, 0);
            this.flowDisableNoInterest.Size = new System.Drawing.Size(158, 24);
            this.flowDisableNoInterest.TabIndex = 9;
            // 
            // chkDisableTerms12
            // 
            this.chkDisableTerms12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDisableTerms12.AutoSize = true;
            this.chkDisableTerms12.Location = new System.Drawing.Point(3, 4);
            this.chkDisableTerms12.Name = "chkDisableTerms12";
            this.chkDisableTerms12.Size = new System.Drawing.Size(76, 17);
            this.chkDisableTerms12.TabIndex = 1;
            this.chkDisableTerms12.Text = "12 Months";
            this.chkDisableTerms12.UseVisualStyleBackColor = true;
            // 
            // chkDisableTerms9
            // 
            this.chkDisableTerms9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDisableTerms9.AutoSize = true;
            this.chkDisableTerms9.Location = new System.Drawing.Point(85, 4);
            this.chkDisableTerms9.Name = "chkDisableTerms9";
            this.chkDisableTerms9.Size = new System.Drawing.Size(70, 17);
            this.chkDisableTerms9.TabIndex = 2;
            this.chkDisableTerms9.Text = "9 Months";
            this.chkDisableTerms9.UseVisualStyleBackColor = true;
            // 
            // lblConfirmNoInterest
            // 
            this.lblConfirmNoInterest.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConfirmNoInterest.AutoSize = true;
            this.lblConfirmNoInterest.Location = new System.Drawing.Point(3, 29);
            this.lblConfirmNoInterest.Name = "lblConfirmNoInterest";
            this.lblConfirmNoInterest.Size = new System.Drawing.Size(100, 13);
            this.lblConfirmNoInterest.TabIndex = 9;
            this.lblConfirmNoInterest.Text = "Confirm No Interest:";
            // 
            // flowConfirmNoInterest
            // 
            this.flowConfirmNoInterest.AutoSize = true;
            this.flowConfirmNoInterest.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowConfirmNoInterest.Controls.Add(this.chkConfirmTerms12);
            this.flowConfirmNoInterest.Controls.Add(this.chkConfirmTerms9);
            this.flowConfirmNoInterest.Location = new System.Drawing.Point(130, 24);
            this.flowConfirmNoInterest.Margin = new System.Windows.Forms.Padding(0);
            this.flowConfirmNoInterest.Name = "flowConfirmNoInterest";
            this.flowConfirmNoInterest.Size = new System.Drawing.Size(158, 23);
            this.flowConfirmNoInterest.TabIndex = 9;
            // 
            // chkConfirmTerms12
            // 
            this.chkConfirmTerms12.AutoSize = true;
            this.chkConfirmTerms12.Location = new System.Drawing.Point(3, 3);
            this.chkConfirmTerms12.Name = "chkConfirmTerms12";
            this.chkConfirmTerms12.Size = new System.Drawing.Size(76, 17);
            this.chkConfirmTerms12.TabIndex = 1;
            this.chkConfirmTerms12.Text = "12 Months";
            this.chkConfirmTerms12.UseVisualStyleBackColor = true;
            // 
            // chkConfirmTerms9
            // 
            this.chkConfirmTerms9.AutoSize = true;
            this.chkConfirmTerms9.Location = new System.Drawing.Point(85, 3);
            this.chkConfirmTerms9.Name = "chkConfirmTerms9";
            this.chkConfirmTerms9.Size = new System.Drawing.Size(70, 17);
            this.chkConfirmTerms9.TabIndex = 0;
            this.chkConfirmTerms9.Text = "9 Months";
            this.chkConfirmTerms9.UseVisualStyleBackColor = true;
            // 
            // lblGoodyearMinAmount
            // 
            this.lblGoodyearMinAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGoodyearMinAmount.AutoSize = true;
            this.lblGoodyearMinAmount.Location = new System.Drawing.Point(3, 53);
            this.lblGoodyearMinAmount.Name = "lblGoodyearMinAmount";
            this.lblGoodyearMinAmount.Size = new System.Drawing.Size(118, 13);
            this.lblGoodyearMinAmount.TabIndex = 11;
            this.lblGoodyearMinAmount.Text = "Goodyear Min. Amount:";
            // 
            // flowGoodyearMinAmounts
            // 
            this.flowGoodyearMinAmounts.AutoSize = true;
            this.flowGoodyearMinAmounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowGoodyearMinAmounts.Controls.Add(this.flowGoodyearMinAmount12);
            this.flowGoodyearMinAmounts.Controls.Add(this.flowGoodyearMinAmount9);
            this.flowGoodyearMinAmounts.Location = new System.Drawing.Point(130, 47);
            this.flowGoodyearMinAmounts.Margin = new System.Windows.Forms.Padding(0);
            this.flowGoodyearMinAmounts.Name = "flowGoodyearMinAmounts";
            this.flowGoodyearMinAmounts.Size = new System.Drawing.Size(252, 26);
            this.flowGoodyearMinAmounts.TabIndex = 11;
            // 
            // flowGoodyearMinAmount12
            // 
            this.flowGoodyearMinAmount12.AutoSize = true;
            this.flowGoodyearMinAmount12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowGoodyearMinAmount12.Controls.Add(this.lblGoodyearMinAmount12);
            this.flowGoodyearMinAmount12.Controls.Add(this.txtGoodyearMinAmount12);
            this.flowGoodyearMinAmount12.Location = new System.Drawing.Point(0, 0);
            this.flowGoodyearMinAmount12.Margin = new System.Windows.Forms.Padding(0);
            this.flowGoodyearMinAmount12.Name = "flowGoodyearMinAmount12";
            this.flowGoodyearMinAmount12.Size = new System.Drawing.Size(129, 26);
            this.flowGoodyearMinAmount12.TabIndex = 10;
            // 
            // lblGoodyearMinAmount12
            // 
            this.lblGoodyearMinAmount12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGoodyearMinAmount12.AutoSize = true;
            this.lblGoodyearMinAmount12.Location = new System.Drawing.Point(3, 6);
            this.lblGoodyearMinAmount12.Name = "lblGoodyearMinAmount12";
            this.lblGoodyearMinAmount12.Size = new System.Drawing.Size(57, 13);
            this.lblGoodyearMinAmount12.TabIndex = 0;
            this.lblGoodyearMinAmount12.Text = "12 Months";
            // 
            // txtGoodyearMinAmount12
            // 
            this.txtGoodyearMinAmount12.Location = new System.Drawing.Point(66, 3);
            this.txtGoodyearMinAmount12.Name = "txtGoodyearMinAmount12";
            this.txtGoodyearMinAmount12.Size = new System.Drawing.Size(60, 20);
            this.txtGoodyearMinAmount12.TabIndex = 1;
            // 
            // flowGoodyearMinAmount9
            // 
            this.flowGoodyearMinAmount9.AutoSize = true;
            this.flowGoodyearMinAmount9.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowGoodyearMinAmount9.Controls.Add(this.lblGoodyearMinAmount9);
            this.flowGoodyearMinAmount9.Controls.Add(this.txtGoodyearMinAmount9);
            this.flowGoodyearMinAmount9.Location = new System.Drawing.Point(129, 0);
            this.flowGoodyearMinAmount9.Margin = new System.Windows.Forms.Padding(0);
            this.flowGoodyearMinAmount9.Name = "flowGoodyearMinAmount9";
            this.flowGoodyearMinAmount9.Size = new System.Drawing.Size(123, 26);
            this.flowGoodyearMinAmount9.TabIndex = 9;
            // 
            // lblGoodyearMinAmount9
            // 
            this.lblGoodyearMinAmount9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGoodyearMinAmount9.AutoSize = true;
            this.lblGoodyearMinAmount9.Location = new System.Drawing.Point(3, 6);
            this.lblGoodyearMinAmount9.Name = "lblGoodyearMinAmount9";
            this.lblGoodyearMinAmount9.Size = new System.Drawing.Size(51, 13);
            this.lblGoodyearMinAmount9.TabIndex = 0;
            this.lblGoodyearMinAmount9.Text = "9 Months";
            // 
            // txtGoodyearMinAmount9
            // 
            this.txtGoodyearMinAmount9.Location = new System.Drawing.Point(60, 3);
            this.txtGoodyearMinAmount9.Name = "txtGoodyearMinAmount9";
            this.txtGoodyearMinAmount9.Size = new System.Drawing.Size(60, 20);
            this.txtGoodyearMinAmount9.TabIndex = 1;
            // 
            // lblBigOTiresMinAmount
            // 
            this.lblBigOTiresMinAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBigOTiresMinAmount.AutoSize = true;
            this.lblBigOTiresMinAmount.Location = new System.Drawing.Point(3, 79);
            this.lblBigOTiresMinAmount.Name = "lblBigOTiresMinAmount";
            this.lblBigOTiresMinAmount.Size = new System.Drawing.Size(124, 13);
            this.lblBigOTiresMinAmount.TabIndex = 11;
            this.lblBigOTiresMinAmount.Text = "Big O Tires Min. Amount:";
            // 
            // flowBigOTiresMinAmounts
            // 
            this.flowBigOTiresMinAmounts.AutoSize = true;
            this.flowBigOTiresMinAmounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowBigOTiresMinAmounts.Controls.Add(this.flowBigOTiresMinAmount12);
            this.flowBigOTiresMinAmounts.Location = new System.Drawing.Point(130, 73);
            this.flowBigOTiresMinAmounts.Margin = new System.Windows.Forms.Padding(0);
            this.flowBigOTiresMinAmounts.Name = "flowBigOTiresMinAmounts";
            this.flowBigOTiresMinAmounts.Size = new System.Drawing.Size(129, 26);
            this.flowBigOTiresMinAmounts.TabIndex = 10;
            // 
            // flowBigOTiresMinAmount12
            // 
            this.flowBigOTiresMinAmount12.AutoSize = true;
            this.flowBigOTiresMinAmount12.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowBigOTiresMinAmount12.Controls.Add(this.lblBigOTiresMinAmount12);
            this.flowBigOTiresMinAmount12.Controls.Add(this.txtBigOTiresMinAmount12);
            this.flowBigOTiresMinAmount12.Location = new System.Drawing.Point(0, 0);
            this.flowBigOTiresMinAmount12.Margin = new System.Windows.Forms.Padding(0);
            this.flowBigOTiresMinAmount12.Name = "flowBigOTiresMinAmount12";
            this.flowBigOTiresMinAmount12.Size = new System.Drawing.Size(129, 26);
            this.flowBigOTiresMinAmount12.TabIndex = 9;
            // 
            // lblBigOTiresMinAmount12
            // 
            this.lblBigOTiresMinAmount12.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBigOTiresMinAmount12.AutoSize = true;
            this.lblBigOTiresMinAmount12.Location = new System.Drawing.Point(3, 6);
            this.lblBigOTiresMinAmount12.Name = "lblBigOTiresMinAmount12";
            this.lblBigOTiresMinAmount12.Size = new System.Drawing.Size(57, 13);
            this.lblBigOTiresMinAmount12.TabIndex = 0;
            this.lblBigOTiresMinAmount12.Text = "12 Months";
            // 
            // txtBigOTiresMinAmount12
            // 
            this.txtBigOTiresMinAmount12.Location = new System.Drawing.Point(66, 3);
            this.txtBigOTiresMinAmount12.Name = "txtBigOTiresMinAmount12";
            this.txtBigOTiresMinAmount12.Size = new System.Drawing.Size(60, 20);
            this.txtBigOTiresMinAmount12.TabIndex = 1;
            // 
            // groupBoxCreditApp
            // 
            this.groupBoxCreditApp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCreditApp.AutoSize = true;
            this.groupBoxCreditApp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.groupBoxCreditApp.Controls.Add(this.tableCreditApp);
            this.groupBoxCreditApp.Location = new System.Drawing.Point(3, 208);
            this.groupBoxCreditApp.MinimumSize = new System.Drawing.Size(412, 0);
            this.groupBoxCreditApp.Name = "groupBoxCreditApp";
            this.groupBoxCreditApp.Size = new System.Drawing.Size(412, 137);
            this.groupBoxCreditApp.TabIndex = 1;
            this.groupBoxCreditApp.TabStop = false;
            this.groupBoxCreditApp.Text = "Credit Application";
            // 
            // tableCreditApp
            // 
            this.tableCreditApp.AutoSize = true;
            this.tableCreditApp.ColumnCount = 2;
            this.tableCreditApp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCreditApp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCreditApp.Controls.Add(this.lblCreditAppPopupAmount, 0, 1);
            this.tableCreditApp.Controls.Add(this.lblCreditAppPopupEnabled, 0, 0);
            this.tableCreditApp.Controls.Add(this.txtCreditAppPopupAmount, 1, 1);
            this.tableCreditApp.Controls.Add(this.flowApplyForCreditPopup, 1, 0);
            this.tableCreditApp.Controls.Add(this.chkbxAutoQuickScreen, 0, 2);
            this.tableCreditApp.Controls.Add(this.chkbxShowQuickScreenDeclines, 0, 3);
            this.tableCreditApp.Controls.Add(this.chckbxAssociateId, 0, 4);
            this.tableCreditApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableCreditApp.Location = new System.Drawing.Point(3, 16);
            this.tableCreditApp.Name = "tableCreditApp";
            this.tableCreditApp.RowCount = 5;
            this.tableCreditApp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableCreditApp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableCreditApp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCreditApp.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCreditApp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableCreditApp.Size = new System.Drawing.Size(406, 118);
            this.tableCreditApp.TabIndex = 0;
            // 
            // lblCreditAppPopupAmount
            // 
            this.lblCreditAppPopupAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditAppPopupAmount.AutoSize = true;
            this.lblCreditAppPopupAmount.Location = new System.Drawing.Point(3, 29);
            this.lblCreditAppPopupAmount.Name = "lblCreditAppPopupAmount";
            this.lblCreditAppPopupAmount.Size = new System.Drawing.Size(82, 13);
            this.lblCreditAppPopupAmount.TabIndex = 2;
            this.lblCreditAppPopupAmount.Text = "Trigger Amount:";
            // 
            // lblCreditAppPopupEnabled
            // 
            this.lblCreditAppPopupEnabled.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditAppPopupEnabled.AutoSize = true;
            this.lblCreditAppPopupEnabled.Location = new System.Drawing.Point(3, 5);
            this.lblCreditAppPopupEnabled.Margin = new System.Windows.Forms.Padding(3);
            this.lblCreditAppPopupEnabled.Name = "lblCreditAppPopupEnabled";
            this.lblCreditAppPopupEnabled.Size = new System.Drawing.Size(115, 13);
            this.lblCreditAppPopupEnabled.TabIndex = 0;
            this.lblCreditAppPopupEnabled.Text = "Apply for Credit Popup:";
            this.lblCreditAppPopupEnabled.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtCreditAppPopupAmount
            // 
            this.txtCreditAppPopupAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditAppPopupAmount.Location = new System.Drawing.Point(124, 26);
            this.txtCreditAppPopupAmount.MaxLength = 32;
            this.txtCreditAppPopupAmount.Name = "txtCreditAppPopupAmount";
            this.txtCreditAppPopupAmount.Size = new System.Drawing.Size(60, 20);
            this.txtCreditAppPopupAmount.TabIndex = 3;
            // 
            // flowApplyForCreditPopup
            // 
            this.flowApplyForCreditPopup.Controls.Add(this.radioCreditAppPopupOn);
            this.flowApplyForCreditPopup.Controls.Add(this.radioCreditAppPopupOff);
            this.flowApplyForCreditPopup.Location = new System.Drawing.Point(121, 0);
            this.flowApplyForCreditPopup.Margin = new System.Windows.Forms.Padding(0);
            this.flowApplyForCreditPopup.Name = "flowApplyForCreditPopup";
            this.flowApplyForCreditPopup.Size = new System.Drawing.Size(124, 23);
            this.flowApplyForCreditPopup.TabIndex = 0;
            // 
            // radioCreditAppPopupOn
            // 
            this.radioCreditAppPopupOn.AutoSize = true;
            this.radioCreditAppPopupOn.Location = new System.Drawing.Point(3, 3);
            this.radioCreditAppPopupOn.Name = "radioCreditAppPopupOn";
            this.radioCreditAppPopupOn.Size = new System.Drawing.Size(39, 17);
            this.radioCreditAppPopupOn.TabIndex = 1;
            this.radioCreditAppPopupOn.TabStop = true;
            this.radioCreditAppPopupOn.Text = "On";
            this.radioCreditAppPopupOn.UseVisualStyleBackColor = true;
            this.radioCreditAppPopupOn.CheckedChanged += new System.EventHandler(this.radioCreditAppPopupOn_CheckedChanged);
            // 
            // radioCreditAppPopupOff
            // 
            this.radioCreditAppPopupOff.AutoSize = true;
            this.radioCreditAppPopupOff.Location = new System.Drawing.Point(48, 3);
            this.radioCreditAppPopupOff.Name = "radioCreditAppPopupOff";
            this.radioCreditAppPopupOff.Size = new System.Drawing.Size(39, 17);
            this.radioCreditAppPopupOff.TabIndex = 2;
            this.radioCreditAppPopupOff.TabStop = true;
            this.radioCreditAppPopupOff.Text = "Off";
            this.radioCreditAppPopupOff.UseVisualStyleBackColor = true;
            // 
            // chkbxAutoQuickScreen
            // 
            this.chkbxAutoQuickScreen.AutoSize = true;
            this.tableCreditApp.SetColumnSpan(this.chkbxAutoQuickScreen, 2);
            this.chkbxAutoQuickScreen.Location = new System.Drawing.Point(3, 52);
            this.chkbxAutoQuickScreen.Name = "chkbxAutoQuickScreen";
            this.chkbxAutoQuickScreen.Size = new System.Drawing.Size(220, 17);
            this.chkbxAutoQuickScreen.TabIndex = 4;
            this.chkbxAutoQuickScreen.Text = "Automatically QuickScreen Sales/Auths?";
            this.chkbxAutoQuickScreen.UseVisualStyleBackColor = true;
            // 
            // chkbxShowQuickScreenDeclines
            // 
            this.chkbxShowQuickScreenDeclines.AutoSize = true;
            this.tableCreditApp.SetColumnSpan(this.chkbxShowQuickScreenDeclines, 2);
            this.chkbxShowQuickScreenDeclines.Location = new System.Drawing.Point(3, 75);
            this.chkbxShowQuickScreenDeclines.Name = "chkbxShowQuickScreenDeclines";
            this.chkbxShowQuickScreenDeclines.Size = new System.Drawing.Size(168, 17);
            this.chkbxShowQuickScreenDeclines.TabIndex = 5;
            this.chkbxShowQuickScreenDeclines.Text = "Show QuickScreen Declines?";
            this.chkbxShowQuickScreenDeclines.UseVisualStyleBackColor = true;
            // 
            // chckbxAssociateId
            // 
            this.chckbxAssociateId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chckbxAssociateId.AutoSize = true;
            this.tableCreditApp.SetColumnSpan(this.chckbxAssociateId, 2);
            this.chckbxAssociateId.Location = new System.Drawing.Point(3, 98);
            this.chckbxAssociateId.Name = "chckbxAssociateId";
            this.chckbxAssociateId.Size = new System.Drawing.Size(126, 17);
            this.chckbxAssociateId.TabIndex = 3;
            this.chckbxAssociateId.Text = "Require Associate ID";
            this.chckbxAssociateId.UseVisualStyleBackColor = true;
            // 
            // grpCreditFacility
            // 
            this.grpCreditFacility.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCreditFacility.Controls.Add(this.tableLayoutPanel1);
            this.grpCreditFacility.Location = new System.Drawing.Point(3, 2);
            this.grpCreditFacility.MinimumSize = new System.Drawing.Size(412, 0);
            this.grpCreditFacility.Name = "grpCreditFacility";
            this.grpCreditFacility.Size = new System.Drawing.Size(412, 77);
            this.grpCreditFacility.TabIndex = 8;
            this.grpCreditFacility.TabStop = false;
            this.grpCreditFacility.Text = "Credit Facility";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblOne, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultTierOne, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblTwo, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultTierTwo, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblThree, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblDefaultTierThree, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(406, 58);
            this.tableLayoutPanel1.TabIndex = 16;
            // 
            // lblOne
            // 
            this.lblOne.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOne.AutoSize = true;
            this.lblOne.Location = new System.Drawing.Point(3, 3);
            this.lblOne.Margin = new System.Windows.Forms.Padding(3);
            this.lblOne.Name = "lblOne";
            this.lblOne.Size = new System.Drawing.Size(88, 13);
            this.lblOne.TabIndex = 10;
            this.lblOne.Text = "Default Tier One:";
            this.lblOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultTierOne
            // 
            this.lblDefaultTierOne.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultTierOne.AutoSize = true;
            this.lblDefaultTierOne.Location = new System.Drawing.Point(105, 3);
            this.lblDefaultTierOne.Margin = new System.Windows.Forms.Padding(3);
            this.lblDefaultTierOne.Name = "lblDefaultTierOne";
            this.lblDefaultTierOne.Size = new System.Drawing.Size(101, 13);
            this.lblDefaultTierOne.TabIndex = 9;
            this.lblDefaultTierOne.Text = "Synchrony Car Care";
            this.lblDefaultTierOne.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTwo
            // 
            this.lblTwo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTwo.AutoSize = true;
            this.lblTwo.Location = new System.Drawing.Point(3, 22);
            this.lblTwo.Margin = new System.Windows.Forms.Padding(3);
            this.lblTwo.Name = "lblTwo";
            this.lblTwo.Size = new System.Drawing.Size(89, 13);
            this.lblTwo.TabIndex = 11;
            this.lblTwo.Text = "Default Tier Two:";
            this.lblTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultTierTwo
            // 
            this.lblDefaultTierTwo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultTierTwo.AutoSize = true;
            this.lblDefaultTierTwo.Location = new System.Drawing.Point(105, 22);
            this.lblDefaultTierTwo.Margin = new System.Windows.Forms.Padding(3);
            this.lblDefaultTierTwo.Name = "lblDefaultTierTwo";
            this.lblDefaultTierTwo.Size = new System.Drawing.Size(33, 13);
            this.lblDefaultTierTwo.TabIndex = 10;
            this.lblDefaultTierTwo.Text = "None";
            this.lblDefaultTierTwo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblThree
            // 
            this.lblThree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblThree.AutoSize = true;
            this.lblThree.Location = new System.Drawing.Point(3, 41);
            this.lblThree.Margin = new System.Windows.Forms.Padding(3);
            this.lblThree.Name = "lblThree";
            this.lblThree.Size = new System.Drawing.Size(96, 13);
            this.lblThree.TabIndex = 12;
            this.lblThree.Text = "Default Tier Three:";
            this.lblThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDefaultTierThree
            // 
            this.lblDefaultTierThree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultTierThree.AutoSize = true;
            this.lblDefaultTierThree.Location = new System.Drawing.Point(105, 41);
            this.lblDefaultTierThree.Margin = new System.Windows.Forms.Padding(3);
            this.lblDefaultTierThree.Name = "lblDefaultTierThree";
            this.lblDefaultTierThree.Size = new System.Drawing.Size(114, 13);
            this.lblDefaultTierThree.TabIndex = 11;
            this.lblDefaultTierThree.Text = "JalnoLio Finance";
            this.lblDefaultTierThree.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // PrivateLabelCardsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCreditFacility);
            this.Controls.Add(this.grpboxPrivateLabel);
            this.Controls.Add(this.groupBoxCreditApp);
            this.Name = "PrivateLabelCardsPanel";
            this.Size = new System.Drawing.Size(418, 460);
            this.grpboxPrivateLabel.ResumeLayout(false);
            this.grpboxPrivateLabel.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.flowDisableNoInterest.ResumeLayout(false);
            this.flowDisableNoInterest.PerformLayout();
            this.flowConfirmNoInterest.ResumeLayout(false);
            this.flowConfirmNoInterest.PerformLayout();
            this.flowGoodyearMinAmounts.ResumeLayout(false);
            this.flowGoodyearMinAmounts.PerformLayout();
            this.flowGoodyearMinAmount12.ResumeLayout(false);
            this.flowGoodyearMinAmount12.PerformLayout();
            this.flowGoodyearMinAmount9.ResumeLayout(false);
            this.flowGoodyearMinAmount9.PerformLayout();
            this.flowBigOTiresMinAmounts.ResumeLayout(false);
            this.flowBigOTiresMinAmounts.PerformLayout();
            this.flowBigOTiresMinAmount12.ResumeLayout(false);
            this.flowBigOTiresMinAmount12.PerformLayout();
            this.groupBoxCreditApp.ResumeLayout(false);
            this.groupBoxCreditApp.PerformLayout();
            this.tableCreditApp.ResumeLayout(false);
            this.tableCreditApp.PerformLayout();
            this.flowApplyForCreditPopup.ResumeLayout(false);
            this.flowApplyForCreditPopup.PerformLayout();
            this.grpCreditFacility.ResumeLayout(false);
            this.grpCreditFacility.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpboxPrivateLabel;
        private System.Windows.Forms.GroupBox groupBoxCreditApp;
        private System.Windows.Forms.Label lblCreditAppPopupEnabled;
        private System.Windows.Forms.RadioButton radioCreditAppPopupOn;
        private System.Windows.Forms.RadioButton radioCreditAppPopupOff;
        private System.Windows.Forms.Label lblCreditAppPopupAmount;
        private System.Windows.Forms.CheckBox chckbxAssociateId;
        private System.Windows.Forms.FlowLayoutPanel flowApplyForCreditPopup;
        private System.Windows.Forms.CheckBox chkbxAutoQuickScreen;
        private System.Windows.Forms.TextBox txtCreditAppPopupAmount;
        private System.Windows.Forms.CheckBox chkbxShowQuickScreenDeclines;
        private System.Windows.Forms.TableLayoutPanel tableCreditApp;
        private System.Windows.Forms.GroupBox grpCreditFacility;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Label lblOne;
        private System.Windows.Forms.Label lblDefaultTierThree;
        private System.Windows.Forms.Label lblDefaultTierTwo;
        private System.Windows.Forms.Label lblDefaultTierOne;
        private System.Windows.Forms.Label lblThree;
        private System.Windows.Forms.Label lblTwo;
        private System.Windows.Forms.FlowLayoutPanel flowGoodyearMinAmounts;
        private System.Windows.Forms.Label lblGoodyearMinAmount;
        private System.Windows.Forms.FlowLayoutPanel flowGoodyearMinAmount9;
        private System.Windows.Forms.Label lblGoodyearMinAmount9;
        private System.Windows.Forms.TextBox txtGoodyearMinAmount9;
        private System.Windows.Forms.FlowLayoutPanel flowGoodyearMinAmount12;
        private System.Windows.Forms.Label lblGoodyearMinAmount12;
        private System.Windows.Forms.TextBox txtGoodyearMinAmount12;
        private System.Windows.Forms.Label lblDisableNoInterest;
        private System.Windows.Forms.FlowLayoutPanel flowDisableNoInterest;
        private System.Windows.Forms.CheckBox chkDisableTerms9;
        private System.Windows.Forms.CheckBox chkDisableTerms12;
        private System.Windows.Forms.Label lblConfirmNoInterest;
        private System.Windows.Forms.FlowLayoutPanel flowConfirmNoInterest;
        private System.Windows.Forms.CheckBox chkConfirmTerms9;
        private System.Windows.Forms.CheckBox chkConfirmTerms12;
        private System.Windows.Forms.Label lblBigOTiresMinAmount;
        private System.Windows.Forms.FlowLayoutPanel flowBigOTiresMinAmounts;
        private System.Windows.Forms.Label lblBigOTiresMinAmount12;
        private System.Windows.Forms.TextBox txtBigOTiresMinAmount12;
        private System.Windows.Forms.FlowLayoutPanel flowBigOTiresMinAmount12;
    }
}
