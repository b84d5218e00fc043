namespace LoyaltySummary
{
    internal partial class MockSummaryPanel
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.tableHeaders = new System.Windows.Forms.TableLayoutPanel();
            this.flowLoyaltyNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.labelLoyaltyNumber = new System.Windows.Forms.Label();
            this.labelLoyaltyNumberValue = new System.Windows.Forms.Label();
            this.flowPhoneNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPhoneNumber = new System.Windows.Forms.Label();
            this.labelPhoneNumberValue = new System.Windows.Forms.Label();
            this.flowPointBalance = new System.Windows.Forms.FlowLayoutPanel();
            this.labelPointBalance = new System.Windows.Forms.Label();
            this.labelPointBalanceValue = new System.Windows.Forms.Label();
            this.tableSummary = new System.Windows.Forms.TableLayoutPanel();
            this.labelOriginalSubtotal = new System.Windows.Forms.Label();
            this.labelOriginalSubtotalValue = new System.Windows.Forms.Label();
            this.labelAmountRedeemed = new System.Windows.Forms.Label();
            this.labelPointsRedeemed = new System.Windows.Forms.Label();
            this.labelRedeemedSeparator = new System.Windows.Forms.Label();
            this.labelValueRedeemed = new System.Windows.Forms.Label();
            this.labelNewSubtotal = new System.Windows.Forms.Label();
            this.labelNewSubtotalValue = new System.Windows.Forms.Label();
            this.labelAmountEarned = new System.Windows.Forms.Label();
            this.labelPointsEarned = new System.Windows.Forms.Label();
            this.labelEarnedSeparator = new System.Windows.Forms.Label();
            this.labelValueEarned = new System.Windows.Forms.Label();
            this.tableNextSteps = new System.Windows.Forms.TableLayoutPanel();
            this.flowDescription = new System.Windows.Forms.FlowLayoutPanel();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tableTotalAmountRedeemed = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonDiscount = new IxtaNia.Mobile.Loyalty.MyFlatButton();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableMain.SuspendLayout();
            this.tableHeaders.SuspendLayout();
            this.flowLoyaltyNumber.SuspendLayout();
            this.flowPhoneNumber.SuspendLayout();
            this.flowPointBalance.SuspendLayout();
            this.tableSummary.SuspendLayout();
            this.tableNextSteps.SuspendLayout();
            this.flowDescription.SuspendLayout();
            this.tableTotalAmountRedeemed.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(390, 390);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableMain
            // 
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.Controls.Add(this.tableHeaders, 0, 0);
            this.tableMain.Controls.Add(this.tableSummary, 0, 1);
            this.tableMain.Controls.Add(this.tableNextSteps, 0, 2);
            this.tableMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMain.Location = new System.Drawing.Point(0, 0);
            this.tableMain.Margin = new System.Windows.Forms.Padding(0);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 3;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.Size = new System.Drawing.Size(390, 390);
            this.tableMain.TabIndex = 2;
            // 
            // tableHeaders
            // 
            this.tableHeaders.AutoSize = true;
            this.tableHeaders.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableHeaders.BackColor = System.Drawing.Color.FromArgb(33, 63, 153);
            this.tableHeaders.ColumnCount = 3;
            this.tableHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableHeaders.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableHeaders.Controls.Add(this.flowLoyaltyNumber, 0, 0);
            this.tableHeaders.Controls.Add(this.flowPhoneNumber, 1, 0);
            this.tableHeaders.Controls.Add(this.flowPointBalance, 2, 0);
            this.tableHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableHeaders.Location = new System.Drawing.Point(0, 0);
            this.tableHeaders.Margin = new System.Windows.Forms.Padding(0);
            this.tableHeaders.Name = "tableHeaders";
            this.tableHeaders.Padding = new System.Windows.Forms.Padding(0, 12, 0, 12);
            this.tableHeaders.RowCount = 1;
            this.tableHeaders.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableHeaders.Size = new System.Drawing.Size(390, 59);
            this.tableHeaders.TabIndex = 5;
            // 
            // flowLoyaltyNumber
            // 
            this.flowLoyaltyNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowLoyaltyNumber.AutoSize = true;
            this.flowLoyaltyNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLoyaltyNumber.BackColor = System.Drawing.Color.Transparent;
            this.flowLoyaltyNumber.Controls.Add(this.labelLoyaltyNumber);
            this.flowLoyaltyNumber.Controls.Add(this.labelLoyaltyNumberValue);
            this.flowLoyaltyNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLoyaltyNumber.Location = new System.Drawing.Point(0, 15);
            this.flowLoyaltyNumber.Margin = new System.Windows.Forms.Padding(0);
            this.flowLoyaltyNumber.Name = "flowLoyaltyNumber";
            this.flowLoyaltyNumber.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.flowLoyaltyNumber.Size = new System.Drawing.Size(111, 29);
            this.flowLoyaltyNumber.TabIndex = 0;
            // 
            // labelLoyaltyNumber
            // 
            this.labelLoyaltyNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLoyaltyNumber.AutoSize = true;
            this.labelLoyaltyNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelLoyaltyNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLoyaltyNumber.ForeColor = System.Drawing.Color.White;
            this.labelLoyaltyNumber.Location = new System.Drawing.Point(6, 0);
            this.labelLoyaltyNumber.Name = "labelLoyaltyNumber";
            this.labelLoyaltyNumber.Size = new System.Drawing.Size(102, 16);
            this.labelLoyaltyNumber.TabIndex = 0;
            this.labelLoyaltyNumber.Text = "Loyalty Number";
            // 
            // labelLoyaltyNumberValue
            // 
            this.labelLoyaltyNumberValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelLoyaltyNumberValue.AutoSize = true;
            this.labelLoyaltyNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.labelLoyaltyNumberValue.ForeColor = System.Drawing.Color.White;
            this.labelLoyaltyNumberValue.Location = new System.Drawing.Point(17, 16);
            this.labelLoyaltyNumberValue.Name = "labelLoyaltyNumberValue";
            this.labelLoyaltyNumberValue.Size = new System.Drawing.Size(79, 13);
            this.labelLoyaltyNumberValue.TabIndex = 1;
            this.labelLoyaltyNumberValue.Text = "123456789012";
            // 
            // flowPhoneNumber
            // 
            this.flowPhoneNumber.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowPhoneNumber.AutoSize = true;
            this.flowPhoneNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.flowPhoneNumber.Controls.Add(this.labelPhoneNumber);
            this.flowPhoneNumber.Controls.Add(this.labelPhoneNumberValue);
            this.flowPhoneNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPhoneNumber.Location = new System.Drawing.Point(143, 15);
            this.flowPhoneNumber.Name = "flowPhoneNumber";
            this.flowPhoneNumber.Size = new System.Drawing.Size(104, 29);
            this.flowPhoneNumber.TabIndex = 1;
            this.flowPhoneNumber.WrapContents = false;
            // 
            // labelPhoneNumber
            // 
            this.labelPhoneNumber.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPhoneNumber.AutoSize = true;
            this.labelPhoneNumber.BackColor = System.Drawing.Color.Transparent;
            this.labelPhoneNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPhoneNumber.ForeColor = System.Drawing.Color.White;
            this.labelPhoneNumber.Location = new System.Drawing.Point(3, 0);
            this.labelPhoneNumber.Name = "labelPhoneNumber";
            this.labelPhoneNumber.Size = new System.Drawing.Size(98, 16);
            this.labelPhoneNumber.TabIndex = 0;
            this.labelPhoneNumber.Text = "Phone Number";
            // 
            // labelPhoneNumberValue
            // 
            this.labelPhoneNumberValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPhoneNumberValue.AutoSize = true;
            this.labelPhoneNumberValue.BackColor = System.Drawing.Color.Transparent;
            this.labelPhoneNumberValue.ForeColor = System.Drawing.Color.White;
            this.labelPhoneNumberValue.Location = new System.Drawing.Point(15, 16);
            this.labelPhoneNumberValue.Name = "labelPhoneNumberValue";
            this.labelPhoneNumberValue.Size = new System.Drawing.Size(73, 13);
            this.labelPhoneNumberValue.TabIndex = 1;
            this.labelPhoneNumberValue.Text = "425-555-1234";
            // 
            // flowPointBalance
            // 
            this.flowPointBalance.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowPointBalance.AutoSize = true;
            this.flowPointBalance.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowPointBalance.BackColor = System.Drawing.Color.Transparent;
            this.flowPointBalance.Controls.Add(this.labelPointBalance);
            this.flowPointBalance.Controls.Add(this.labelPointBalanceValue);
            this.flowPointBalance.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowPointBalance.Location = new System.Drawing.Point(290, 15);
            this.flowPointBalance.Margin = new System.Windows.Forms.Padding(0);
            this.flowPointBalance.Name = "flowPointBalance";
            this.flowPointBalance.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.flowPointBalance.Size = new System.Drawing.Size(100, 29);
            this.flowPointBalance.TabIndex = 2;
            // 
            // labelPointBalance
            // 
            this.labelPointBalance.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPointBalance.AutoSize = true;
            this.labelPointBalance.BackColor = System.Drawing.Color.Transparent;
            this.labelPointBalance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelPointBalance.ForeColor = System.Drawing.Color.White;
            this.labelPointBalance.Location = new System.Drawing.Point(3, 0);
            this.labelPointBalance.Name = "labelPointBalance";
            this.labelPointBalance.Size = new System.Drawing.Size(91, 16);
            this.labelPointBalance.TabIndex = 0;
            this.labelPointBalance.Text = "Point Balance";
            // 
            // labelPointBalanceValue
            // 
            this.labelPointBalanceValue.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelPointBalanceValue.AutoSize = true;
            this.labelPointBalanceValue.BackColor = System.Drawing.Color.Transparent;
            this.labelPointBalanceValue.ForeColor = System.Drawing.Color.White;
            this.labelPointBalanceValue.Location = new System.Drawing.Point(42, 16);
            this.labelPointBalanceValue.Name = "labelPointBalanceValue";
            this.labelPointBalanceValue.Size = new System.Drawing.Size(13, 13);
            this.labelPointBalanceValue.TabIndex = 1;
            this.labelPointBalanceValue.Text = "0";
            // 
            // tableSummary
            // 
            this.tableSummary.AutoSize = true;
            this.tableSummary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableSummary.ColumnCount = 4;
            this.tableSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSummary.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSummary.Controls.Add(this.labelOriginalSubtotal, 0, 0);
            this.tableSummary.Controls.Add(this.labelOriginalSubtotalValue, 3, 0);
            this.tableSummary.Controls.Add(this.labelAmountRedeemed, 0, 1);
            this.tableSummary.Controls.Add(this.labelPointsRedeemed, 1, 1);
            this.tableSummary.Controls.Add(this.labelRedeemedSeparator, 2, 1);
            this.tableSummary.Controls.Add(this.labelValueRedeemed, 3, 1);
            this.tableSummary.Controls.Add(this.labelNewSubtotal, 0, 2);
            this.tableSummary.Controls.Add(this.labelNewSubtotalValue, 3, 2);
            this.tableSummary.Controls.Add(this.labelAmountEarned, 0, 3);
            this.tableSummary.Controls.Add(this.labelPointsEarned, 1, 3);
            this.tableSummary.Controls.Add(this.labelEarnedSeparator, 2, 3);
            this.tableSummary.Controls.Add(this.labelValueEarned, 3, 3);
            this.tableSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableSummary.Location = new System.Drawing.Point(0, 59);
            this.tableSummary.Margin = new System.Windows.Forms.Padding(0);
            this.tableSummary.Name = "tableSummary";
            this.tableSummary.RowCount = 6;
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSummary.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableSummary.Size = new System.Drawing.Size(390, 249);
            this.tableSummary.TabIndex = 4;
            this.tableSummary.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.tableSummary_CellPaint);
            // 
            // labelOriginalSubtotal
            // 
            this.labelOriginalSubtotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOriginalSubtotal.AutoSize = true;
            this.labelOriginalSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.labelOriginalSubtotal.Location = new System.Drawing.Point(0, 0);
            this.labelOriginalSubtotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelOriginalSubtotal.Name = "labelOriginalSubtotal";
            this.labelOriginalSubtotal.Padding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this.labelOriginalSubtotal.Size = new System.Drawing.Size(96, 37);
            this.labelOriginalSubtotal.TabIndex = 10;
            this.labelOriginalSubtotal.Text = "Original Subtotal";
            // 
            // labelOriginalSubtotalValue
            // 
            this.labelOriginalSubtotalValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelOriginalSubtotalValue.AutoSize = true;
            this.labelOriginalSubtotalValue.BackColor = System.Drawing.Color.Transparent;
            this.labelOriginalSubtotalValue.Location = new System.Drawing.Point(335, 12);
            this.labelOriginalSubtotalValue.Name = "labelOriginalSubtotalValue";
            this.labelOriginalSubtotalValue.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.labelOriginalSubtotalValue.Size = new System.Drawing.Size(52, 13);
            this.labelOriginalSubtotalValue.TabIndex = 11;
            this.labelOriginalSubtotalValue.Text = "$70.00";
            // 
            // labelAmountRedeemed
            // 
            this.labelAmountRedeemed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAmountRedeemed.AutoSize = true;
            this.labelAmountRedeemed.BackColor = System.Drawing.Color.Transparent;
            this.labelAmountRedeemed.Location = new System.Drawing.Point(0, 37);
            this.labelAmountRedeemed.Margin = new System.Windows.Forms.Padding(0);
            this.labelAmountRedeemed.Name = "labelAmountRedeemed";
            this.labelAmountRedeemed.Padding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this.labelAmountRedeemed.Size = new System.Drawing.Size(110, 37);
            this.labelAmountRedeemed.TabIndex = 1;
            this.labelAmountRedeemed.Text = "Amount Redeemed";
            // 
            // labelPointsRedeemed
            // 
            this.labelPointsRedeemed.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPointsRedeemed.AutoSize = true;
            this.labelPointsRedeemed.BackColor = System.Drawing.Color.Transparent;
            this.labelPointsRedeemed.Location = new System.Drawing.Point(270, 49);
            this.labelPointsRedeemed.Name = "labelPointsRedeemed";
            this.labelPointsRedeemed.Size = new System.Drawing.Size(51, 13);
            this.labelPointsRedeemed.TabIndex = 3;
            this.labelPointsRedeemed.Text = "50 Points";
            // 
            // labelRedeemedSeparator
            // 
            this.labelRedeemedSeparator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelRedeemedSeparator.AutoSize = true;
            this.labelRedeemedSeparator.BackColor = System.Drawing.Color.Transparent;
            this.labelRedeemedSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelRedeemedSeparator.Location = new System.Drawing.Point(327, 48);
            this.labelRedeemedSeparator.Name = "labelRedeemedSeparator";
            this.labelRedeemedSeparator.Size = new System.Drawing.Size(2, 15);
            this.labelRedeemedSeparator.TabIndex = 9;
            // 
            // labelValueRedeemed
            // 
            this.labelValueRedeemed.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueRedeemed.AutoSize = true;
            this.labelValueRedeemed.BackColor = System.Drawing.Color.Transparent;
            this.labelValueRedeemed.ForeColor = System.Drawing.Color.Red;
            this.labelValueRedeemed.Location = new System.Drawing.Point(335, 49);
            this.labelValueRedeemed.Name = "labelValueRedeemed";
            this.labelValueRedeemed.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.labelValueRedeemed.Size = new System.Drawing.Size(52, 13);
            this.labelValueRedeemed.TabIndex = 5;
            this.labelValueRedeemed.Text = "($5.00)";
            // 
            // labelNewSubtotal
            // 
            this.labelNewSubtotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNewSubtotal.AutoSize = true;
            this.labelNewSubtotal.BackColor = System.Drawing.Color.Transparent;
            this.labelNewSubtotal.Location = new System.Drawing.Point(0, 74);
            this.labelNewSubtotal.Margin = new System.Windows.Forms.Padding(0);
            this.labelNewSubtotal.Name = "labelNewSubtotal";
            this.labelNewSubtotal.Padding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this.labelNewSubtotal.Size = new System.Drawing.Size(83, 37);
            this.labelNewSubtotal.TabIndex = 0;
            this.labelNewSubtotal.Text = "New Subtotal";
            // 
            // labelNewSubtotalValue
            // 
            this.labelNewSubtotalValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNewSubtotalValue.AutoSize = true;
            this.labelNewSubtotalValue.BackColor = System.Drawing.Color.Transparent;
            this.labelNewSubtotalValue.Location = new System.Drawing.Point(335, 86);
            this.labelNewSubtotalValue.Name = "labelNewSubtotalValue";
            this.labelNewSubtotalValue.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.labelNewSubtotalValue.Size = new System.Drawing.Size(52, 13);
            this.labelNewSubtotalValue.TabIndex = 7;
            this.labelNewSubtotalValue.Text = "$65.00";
            // 
            // labelAmountEarned
            // 
            this.labelAmountEarned.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAmountEarned.AutoSize = true;
            this.labelAmountEarned.BackColor = System.Drawing.Color.Transparent;
            this.labelAmountEarned.Location = new System.Drawing.Point(0, 111);
            this.labelAmountEarned.Margin = new System.Windows.Forms.Padding(0);
            this.labelAmountEarned.Name = "labelAmountEarned";
            this.labelAmountEarned.Padding = new System.Windows.Forms.Padding(6, 12, 6, 12);
            this.labelAmountEarned.Size = new System.Drawing.Size(92, 37);
            this.labelAmountEarned.TabIndex = 2;
            this.labelAmountEarned.Text = "Amount Earned";
            // 
            // labelPointsEarned
            // 
            this.labelPointsEarned.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.labelPointsEarned.AutoSize = true;
            this.labelPointsEarned.BackColor = System.Drawing.Color.Transparent;
            this.labelPointsEarned.Location = new System.Drawing.Point(270, 123);
            this.labelPointsEarned.Name = "labelPointsEarned";
            this.labelPointsEarned.Size = new System.Drawing.Size(51, 13);
            this.labelPointsEarned.TabIndex = 4;
            this.labelPointsEarned.Text = "65 Points";
            // 
            // labelEarnedSeparator
            // 
            this.labelEarnedSeparator.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labelEarnedSeparator.AutoSize = true;
            this.labelEarnedSeparator.BackColor = System.Drawing.Color.Transparent;
            this.labelEarnedSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.labelEarnedSeparator.Location = new System.Drawing.Point(327, 122);
            this.labelEarnedSeparator.Name = "labelEarnedSeparator";
            this.labelEarnedSeparator.Size = new System.Drawing.Size(2, 15);
            this.labelEarnedSeparator.TabIndex = 8;
            // 
            // labelValueEarned
            // 
            this.labelValueEarned.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelValueEarned.AutoSize = true;
            this.labelValueEarned.BackColor = System.Drawing.Color.Transparent;
            this.labelValueEarned.Location = new System.Drawing.Point(335, 123);
            this.labelValueEarned.Name = "labelValueEarned";
            this.labelValueEarned.Padding = new System.Windows.Forms.Padding(0, 0, 12, 0);
            this.labelValueEarned.Size = new System.Drawing.Size(52, 13);
            this.labelValueEarned.TabIndex = 6;
            this.labelValueEarned.Text = "$65.00";
            // 
            // tableNextSteps
            // 
            this.tableNextSteps.AutoSize = true;
            this.tableNextSteps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableNextSteps.BackColor = System.Drawing.Color.FromArgb(233, 236, 245);
            this.tableNextSteps.ColumnCount = 2;
            this.tableNextSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableNextSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableNextSteps.Controls.Add(this.flowDescription, 0, 0);
            this.tableNextSteps.Controls.Add(this.tableTotalAmountRedeemed, 1, 0);
            this.tableNextSteps.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableNextSteps.Location = new System.Drawing.Point(0, 308);
            this.tableNextSteps.Margin = new System.Windows.Forms.Padding(0);
            this.tableNextSteps.Name = "tableNextSteps";
            this.tableNextSteps.RowCount = 1;
            this.tableNextSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableNextSteps.Size = new System.Drawing.Size(390, 82);
            this.tableNextSteps.TabIndex = 8;
            // 
            // flowDescription
            // 
            this.flowDescription.BackColor = System.Drawing.Color.Transparent;
            this.flowDescription.Controls.Add(this.label3);
            this.flowDescription.Controls.Add(this.label4);
            this.flowDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowDescription.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowDescription.Location = new System.Drawing.Point(0, 0);
            this.flowDescription.Margin = new System.Windows.Forms.Padding(0);
            this.flowDescription.Name = "flowDescription";
            this.flowDescription.Padding = new System.Windows.Forms.Padding(6, 12, 0, 6);
            this.flowDescription.Size = new System.Drawing.Size(245, 82);
            this.flowDescription.TabIndex = 6;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(33, 63, 153);
            this.label3.Location = new System.Drawing.Point(6, 12);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(197, 16);
            this.label3.TabIndex = 0;
            this.label3.Text = "Discount the amount redeemed.";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 34);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(222, 39);
            this.label4.TabIndex = 1;
            this.label4.Text = "Go to your POS, create a pre-tax discount for the total amount redeemed and close the invoice.";
            // 
            // tableTotalAmountRedeemed
            // 
            this.tableTotalAmountRedeemed.BackColor = System.Drawing.Color.FromArgb(211, 217, 236);
            this.tableTotalAmountRedeemed.ColumnCount = 1;
            this.tableTotalAmountRedeemed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTotalAmountRedeemed.Controls.Add(this.label2, 0, 0);
            this.tableTotalAmountRedeemed.Controls.Add(this.label1, 0, 1);
            this.tableTotalAmountRedeemed.Controls.Add(this.buttonDiscount, 0, 2);
            this.tableTotalAmountRedeemed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableTotalAmountRedeemed.Location = new System.Drawing.Point(245, 0);
            this.tableTotalAmountRedeemed.Margin = new System.Windows.Forms.Padding(0);
            this.tableTotalAmountRedeemed.Name = "tableTotalAmountRedeemed";
            this.tableTotalAmountRedeemed.RowCount = 3;
            this.tableTotalAmountRedeemed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableTotalAmountRedeemed.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTotalAmountRedeemed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableTotalAmountRedeemed.Size = new System.Drawing.Size(145, 82);
            this.tableTotalAmountRedeemed.TabIndex = 7;
            this.tableTotalAmountRedeemed.Click += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Total Amount Redeemed";
            this.label2.Click += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            this.label2.DoubleClick += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(41, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Click To Copy";
            this.label1.Click += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            this.label1.DoubleClick += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            // 
            // buttonDiscount
            // 
            this.buttonDiscount.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.buttonDiscount.FlatAppearance.BorderSize = 0;
            this.buttonDiscount.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonDiscount.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonDiscount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDiscount.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonDiscount.Location = new System.Drawing.Point(3, 42);
            this.buttonDiscount.Name = "buttonDiscount";
            this.buttonDiscount.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.buttonDiscount.Size = new System.Drawing.Size(100, 30);
            this.buttonDiscount.TabIndex = 2;
            this.buttonDiscount.TabStop = false;
            this.buttonDiscount.Text = "$5.00";
            this.buttonDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonDiscount.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonDiscount.UseVisualStyleBackColor = true;
            this.buttonDiscount.Click += new System.EventHandler(this.tableTotalAmountRedeemed_Click);
            // 
            // MockSummaryPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Margin = new System.Windows.Forms.Padding(0);
            this.MinimumSize = new System.Drawing.Size(390, 390);
            this.Name = "MockSummaryPanel";
            this.Size = new System.Drawing.Size(390, 390);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.tableHeaders.ResumeLayout(false);
            this.tableHeaders.PerformLayout();
            this.flowLoyaltyNumber.ResumeLayout(false);
            this.flowLoyaltyNumber.PerformLayout();
            this.flowPhoneNumber.ResumeLayout(false);
            this.flowPhoneNumber.PerformLayout();
            this.flowPointBalance.ResumeLayout(false);
            this.flowPointBalance.PerformLayout();
            this.tableSummary.ResumeLayout(false);
            this.tableSummary.PerformLayout();
            this.tableNextSteps.ResumeLayout(false);
            this.flowDescription.ResumeLayout(false);
            this.flowDescription.PerformLayout();
            this.tableTotalAmountRedeemed.ResumeLayout(false);
            this.tableTotalAmountRedeemed.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableMain;
        private System.Windows.Forms.TableLayoutPanel tableHeaders;
        private System.Windows.Forms.FlowLayoutPanel flowLoyaltyNumber;
        private System.Windows.Forms.Label labelLoyaltyNumber;
        private System.Windows.Forms.Label labelLoyaltyNumberValue;
        private System.Windows.Forms.FlowLayoutPanel flowPhoneNumber;
        private System.Windows.Forms.Label labelPhoneNumber;
        private System.Windows.Forms.Label labelPhoneNumberValue;
        private System.Windows.Forms.FlowLayoutPanel flowPointBalance;
        private System.Windows.Forms.Label labelPointBalance;
        private System.Windows.Forms.Label labelPointBalanceValue;
        private System.Windows.Forms.TableLayoutPanel tableSummary;
        private System.Windows.Forms.Label labelNewSubtotal;
        private System.Windows.Forms.Label labelAmountRedeemed;
        private System.Windows.Forms.Label labelAmountEarned;
        private System.Windows.Forms.Label labelPointsRedeemed;
        private System.Windows.Forms.Label labelPointsEarned;
        private System.Windows.Forms.Label labelValueRedeemed;
        private System.Windows.Forms.Label labelValueEarned;
        private System.Windows.Forms.Label labelNewSubtotalValue;
        private System.Windows.Forms.Label labelEarnedSeparator;
        private System.Windows.Forms.Label labelRedeemedSeparator;
        private System.Windows.Forms.Label labelOriginalSubtotal;
        private System.Windows.Forms.Label labelOriginalSubtotalValue;
        private System.Windows.Forms.TableLayoutPanel tableNextSteps;
        private System.Windows.Forms.FlowLayoutPanel flowDescription;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tableTotalAmountRedeemed;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private IxtaNia.Mobile.Loyalty.MyFlatButton buttonDiscount;
    }
}
