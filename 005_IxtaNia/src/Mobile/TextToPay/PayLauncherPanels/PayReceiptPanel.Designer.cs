namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    partial class PayReceiptPanel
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
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.flowName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.tableDescription = new System.Windows.Forms.TableLayoutPanel();
            this.flowDescription = new System.Windows.Forms.FlowLayoutPanel();
            this.cmbCustomerMessage = new System.Windows.Forms.ComboBox();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.lblEditVariables = new System.Windows.Forms.Label();
            this.flowOrderNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.txtOrderNumber = new System.Windows.Forms.TextBox();
            this.flowSubtotal = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSubtotal = new System.Windows.Forms.Label();
            this.txtOrderAmount = new System.Windows.Forms.TextBox();
            this.flowTaxAmount = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.txtTaxAmount = new System.Windows.Forms.TextBox();
            this.flowOptCashDiscount = new System.Windows.Forms.FlowLayoutPanel();
            this.tblOptCashDiscountLabel = new System.Windows.Forms.TableLayoutPanel();
            this.lblOptCashDiscount = new System.Windows.Forms.Label();
            this.linkOcdOverride = new System.Windows.Forms.LinkLabel();
            this.txtOptCashDiscount = new System.Windows.Forms.TextBox();
            this.flowTotalAmount = new System.Windows.Forms.FlowLayoutPanel();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.txtTotalAmount = new System.Windows.Forms.TextBox();
            this.flowWorkOrderFile = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblWorkOrderFile = new System.Windows.Forms.Label();
            this.linkClearWorkOrderFile = new System.Windows.Forms.LinkLabel();
            this.txtWorkOrderFile = new System.Windows.Forms.TextBox();
            this.lblUpload = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblValidatingPDF = new System.Windows.Forms.Label();
            this.tableMain.SuspendLayout();
            this.flowName.SuspendLayout();
            this.tableDescription.SuspendLayout();
            this.flowDescription.SuspendLayout();
            this.flowOrderNumber.SuspendLayout();
            this.flowSubtotal.SuspendLayout();
            this.flowTaxAmount.SuspendLayout();
            this.flowOptCashDiscount.SuspendLayout();
            this.tblOptCashDiscountLabel.SuspendLayout();
            this.flowTotalAmount.SuspendLayout();
            this.flowWorkOrderFile.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableMain
            // 
            this.tableMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.Controls.Add(this.lblTitle, 0, 0);
            this.tableMain.Controls.Add(this.flowName, 0, 1);
            this.tableMain.Controls.Add(this.tableDescription, 0, 2);
            this.tableMain.Controls.Add(this.flowOrderNumber, 0, 3);
            this.tableMain.Controls.Add(this.flowSubtotal, 0, 4);
            this.tableMain.Controls.Add(this.flowTaxAmount, 0, 5);
            this.tableMain.Controls.Add(this.flowOptCashDiscount, 0, 6);
            this.tableMain.Controls.Add(this.flowTotalAmount, 0, 7);
            this.tableMain.Controls.Add(this.flowWorkOrderFile, 0, 8);
            this.tableMain.Controls.Add(this.lblUpload, 0, 9);
            this.tableMain.Location = new System.Drawing.Point(84, 3);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 10;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.Size = new System.Drawing.Size(222, 444);
            this.tableMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(59, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Pay Form";
            // 
            // flowName
            // 
            this.flowName.AutoSize = true;
            this.flowName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowName.Controls.Add(this.lblName);
            this.flowName.Controls.Add(this.txtName);
            this.flowName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowName.Location = new System.Drawing.Point(0, 22);
            this.flowName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowName.Name = "flowName";
            this.flowName.Size = new System.Drawing.Size(222, 42);
            this.flowName.TabIndex = 1;
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(3, 3);
            this.lblName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(82, 13);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "Customer Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(3, 19);
            this.txtName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(204, 20);
            this.txtName.TabIndex = 1;
            this.txtName.Validated += new System.EventHandler(this.txtName_Validated);
            // 
            // tableDescription
            // 
            this.tableDescription.AutoSize = true;
            this.tableDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableDescription.ColumnCount = 1;
            this.tableDescription.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDescription.Controls.Add(this.flowDescription, 0, 0);
            this.tableDescription.Controls.Add(this.lblEditVariables, 0, 1);
            this.tableDescription.Location = new System.Drawing.Point(0, 64);
            this.tableDescription.Margin = new System.Windows.Forms.Padding(0);
            this.tableDescription.Name = "tableDescription";
            this.tableDescription.RowCount = 2;
            this.tableDescription.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDescription.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDescription.Size = new System.Drawing.Size(222, 94);
            this.tableDescription.TabIndex = 1;
            // 
            // flowDescription
            // 
            this.flowDescription.AutoSize = true;
            this.flowDescription.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowDescription.Controls.Add(this.cmbCustomerMessage);
            this.flowDescription.Controls.Add(this.txtDescription);
            this.flowDescription.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowDescription.Location = new System.Drawing.Point(0, 3);
            this.flowDescription.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowDescription.Name = "flowDescription";
            this.flowDescription.Size = new System.Drawing.Size(222, 75);
            this.flowDescription.TabIndex = 2;
            // 
            // cmbCustomerMessage
            // 
            this.cmbCustomerMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCustomerMessage.DropDownWidth = 204;
            this.cmbCustomerMessage.FormattingEnabled = true;
            this.cmbCustomerMessage.Location = new System.Drawing.Point(3, 3);
            this.cmbCustomerMessage.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.cmbCustomerMessage.Name = "cmbCustomerMessage";
            this.cmbCustomerMessage.Size = new System.Drawing.Size(204, 21);
            this.cmbCustomerMessage.TabIndex = 0;
            this.cmbCustomerMessage.SelectionChangeCommitted += new System.EventHandler(this.cmbCustomerMessage_SelectionChangeCommitted);
            this.cmbCustomerMessage.Enter += new System.EventHandler(this.cmbCustomerMessage_Enter);
            this.cmbCustomerMessage.Leave += new System.EventHandler(this.cmbCustomerMessage_Leave);
            // 
            // txtDescription
            // 
            this.txtDescription.BackColor = System.Drawing.SystemColors.ControlLight;
            this.txtDescription.Location = new System.Drawing.Point(3, 27);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.ReadOnly = true;
            this.txtDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDescription.Size = new System.Drawing.Size(204, 45);
            this.txtDescription.TabIndex = 1;
            this.txtDescription.Click += new System.EventHandler(this.txtDescription_Click);
            this.txtDescription.Enter += new System.EventHandler(this.txtDescription_Enter);
            // 
            // lblEditVariables
            // 
            this.lblEditVariables.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEditVariables.AutoSize = true;
            this.lblEditVariables.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditVariables.Enabled = false;
            this.lblEditVariables.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditVariables.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblEditVariables.Location = new System.Drawing.Point(64, 81);
            this.lblEditVariables.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblEditVariables.Name = "lblEditVariables";
            this.lblEditVariables.Size = new System.Drawing.Size(94, 13);
            this.lblEditVariables.TabIndex = 5;
            this.lblEditVariables.Text = "EDIT VARIABLES";
            this.lblEditVariables.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblEditVariables.Click += new System.EventHandler(this.lblEditVariables_Click);
            // 
            // flowOrderNumber
            // 
            this.flowOrderNumber.AutoSize = true;
            this.flowOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowOrderNumber.Controls.Add(this.lblOrderNumber);
            this.flowOrderNumber.Controls.Add(this.txtOrderNumber);
            this.flowOrderNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowOrderNumber.Location = new System.Drawing.Point(0, 161);
            this.flowOrderNumber.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowOrderNumber.Name = "flowOrderNumber";
            this.flowOrderNumber.Size = new System.Drawing.Size(222, 42);
            this.flowOrderNumber.TabIndex = 3;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(3, 3);
            this.lblOrderNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(102, 13);
            this.lblOrderNumber.TabIndex = 0;
            this.lblOrderNumber.Text = "Work Order Number";
            // 
            // txtOrderNumber
            // 
            this.txtOrderNumber.Location = new System.Drawing.Point(3, 19);
            this.txtOrderNumber.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtOrderNumber.Name = "txtOrderNumber";
            this.txtOrderNumber.Size = new System.Drawing.Size(204, 20);
            this.txtOrderNumber.TabIndex = 1;
            this.txtOrderNumber.Validated += new System.EventHandler(this.txtOrderNumber_Validated);
            // 
            // flowSubtotal
            // 
            this.flowSubtotal.AutoSize = true;
            this.flowSubtotal.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowSubtotal.Controls.Add(this.lblSubtotal);
            this.flowSubtotal.Controls.Add(this.txtOrderAmount);
            this.flowSubtotal.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowSubtotal.Location = new System.Drawing.Point(0, 206);
            this.flowSubtotal.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowSubtotal.Name = "flowSubtotal";
            this.flowSubtotal.Size = new System.Drawing.Size(222, 42);
            this.flowSubtotal.TabIndex = 4;
            // 
            // lblSubtotal
            // 
            this.lblSubtotal.AutoSize = true;
            this.lblSubtotal.Location = new System.Drawing.Point(3, 3);
            this.lblSubtotal.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSubtotal.Name = "lblSubtotal";
            this.lblSubtotal.Size = new System.Drawing.Size(46, 13);
            this.lblSubtotal.TabIndex = 0;
            this.lblSubtotal.Text = "Subtotal";
            // 
            // txtOrderAmount
            // 
            this.txtOrderAmount.Location = new System.Drawing.Point(3, 19);
            this.txtOrderAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtOrderAmount.Name = "txtOrderAmount";
            this.txtOrderAmount.Size = new System.Drawing.Size(204, 20);
            this.txtOrderAmount.TabIndex = 1;
            this.txtOrderAmount.Validated += new System.EventHandler(this.txtOrderAmount_Validated);
            // 
            // flowTaxAmount
            // 
            this.flowTaxAmount.AutoSize = true;
            this.flowTaxAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowTaxAmount.Controls.Add(this.lblTaxAmount);
            this.flowTaxAmount.Controls.Add(this.txtTaxAmount);
            this.flowTaxAmount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowTaxAmount.Location = new System.Drawing.Point(0, 251);
            this.flowTaxAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowTaxAmount.Name = "flowTaxAmount";
            this.flowTaxAmount.Size = new System.Drawing.Size(222, 42);
            this.flowTaxAmount.TabIndex = 5;
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.AutoSize = true;
            this.lblTaxAmount.Location = new System.Drawing.Point(3, 3);
            this.lblTaxAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(25, 13);
            this.lblTaxAmount.TabIndex = 0;
            this.lblTaxAmount.Text = "Tax";
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.Location = new System.Drawing.Point(3, 19);
            this.txtTaxAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new System.Drawing.Size(204, 20);
            this.txtTaxAmount.TabIndex = 1;
            this.txtTaxAmount.Validated += new System.EventHandler(this.txtTaxAmount_Validated);
            // 
            // flowOptCashDiscount
            // 
            this.flowOptCashDiscount.AutoSize = true;
            this.flowOptCashDiscount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowOptCashDiscount.Controls.Add(this.tblOptCashDiscountLabel);
            this.flowOptCashDiscount.Controls.Add(this.txtOptCashDiscount);
            this.flowOptCashDiscount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowOptCashDiscount.Location = new System.Drawing.Point(0, 296);
            this.flowOptCashDiscount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowOptCashDiscount.Name = "flowOptCashDiscount";
            this.flowOptCashDiscount.Size = new System.Drawing.Size(222, 42);
            this.flowOptCashDiscount.TabIndex = 6;
            // 
            // tblOptCashDiscountLabel
            // 
            this.tblOptCashDiscountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tblOptCashDiscountLabel.AutoSize = true;
            this.tblOptCashDiscountLabel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblOptCashDiscountLabel.ColumnCount = 2;
            this.tblOptCashDiscountLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOptCashDiscountLabel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOptCashDiscountLabel.Controls.Add(this.lblOptCashDiscount, 0, 0);
            this.tblOptCashDiscountLabel.Controls.Add(this.linkOcdOverride, 1, 0);
            this.tblOptCashDiscountLabel.Location = new System.Drawing.Point(0, 0);
            this.tblOptCashDiscountLabel.Margin = new System.Windows.Forms.Padding(0);
            this.tblOptCashDiscountLabel.Name = "tblOptCashDiscountLabel";
            this.tblOptCashDiscountLabel.RowCount = 1;
            this.tblOptCashDiscountLabel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tblOptCashDiscountLabel.Size = new System.Drawing.Size(222, 16);
            this.tblOptCashDiscountLabel.TabIndex = 1;
            // 
            // lblOptCashDiscount
            // 
            this.lblOptCashDiscount.AutoSize = true;
            this.lblOptCashDiscount.Location = new System.Drawing.Point(3, 3);
            this.lblOptCashDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblOptCashDiscount.Name = "lblOptCashDiscount";
            this.lblOptCashDiscount.Size = new System.Drawing.Size(81, 13);
            this.lblOptCashDiscount.TabIndex = 0;
            this.lblOptCashDiscount.Text = "Opt. Cash Disc.";
            // 
            // linkOcdOverride
            // 
            this.linkOcdOverride.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.linkOcdOverride.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkOcdOverride.AutoSize = true;
            this.linkOcdOverride.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkOcdOverride.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkOcdOverride.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkOcdOverride.LinkColor = System.Drawing.SystemColors.GrayText;
            this.linkOcdOverride.Location = new System.Drawing.Point(164, 1);
            this.linkOcdOverride.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.linkOcdOverride.Name = "linkOcdOverride";
            this.linkOcdOverride.Size = new System.Drawing.Size(47, 13);
            this.linkOcdOverride.TabIndex = 101;
            this.linkOcdOverride.TabStop = true;
            this.linkOcdOverride.Text = "Override";
            this.linkOcdOverride.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkOcdOverride.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkOcdOverride_LinkClicked);
            this.linkOcdOverride.MouseEnter += new System.EventHandler(this.linkOcdOverride_MouseEnter);
            this.linkOcdOverride.MouseLeave += new System.EventHandler(this.linkOcdOverride_MouseLeave);
            // 
            // txtOptCashDiscount
            // 
            this.txtOptCashDiscount.Location = new System.Drawing.Point(3, 19);
            this.txtOptCashDiscount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtOptCashDiscount.Name = "txtOptCashDiscount";
            this.txtOptCashDiscount.ReadOnly = true;
            this.txtOptCashDiscount.Size = new System.Drawing.Size(204, 20);
            this.txtOptCashDiscount.TabIndex = 1;
            // 
            // flowTotalAmount
            // 
            this.flowTotalAmount.AutoSize = true;
            this.flowTotalAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowTotalAmount.Controls.Add(this.lblTotalAmount);
            this.flowTotalAmount.Controls.Add(this.txtTotalAmount);
            this.flowTotalAmount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowTotalAmount.Location = new System.Drawing.Point(0, 341);
            this.flowTotalAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowTotalAmount.Name = "flowTotalAmount";
            this.flowTotalAmount.Size = new System.Drawing.Size(222, 42);
            this.flowTotalAmount.TabIndex = 7;
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Location = new System.Drawing.Point(3, 3);
            this.lblTotalAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(70, 13);
            this.lblTotalAmount.TabIndex = 0;
            this.lblTotalAmount.Text = "Total Amount";
            // 
            // txtTotalAmount
            // 
            this.txtTotalAmount.Location = new System.Drawing.Point(3, 19);
            this.txtTotalAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtTotalAmount.Name = "txtTotalAmount";
            this.txtTotalAmount.ReadOnly = true;
            this.txtTotalAmount.Size = new System.Drawing.Size(204, 20);
            this.txtTotalAmount.TabIndex = 1;
            this.txtTotalAmount.Validated += new System.EventHandler(this.txtTotalAmount_Validated);
            // 
            // flowWorkOrderFile
            // 
            this.flowWorkOrderFile.AutoSize = true;
            this.flowWorkOrderFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowWorkOrderFile.Controls.Add(this.tableLayoutPanel2);
            this.flowWorkOrderFile.Controls.Add(this.txtWorkOrderFile);
            this.flowWorkOrderFile.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowWorkOrderFile.Location = new System.Drawing.Point(0, 386);
            this.flowWorkOrderFile.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.flowWorkOrderFile.Name = "flowWorkOrderFile";
            this.flowWorkOrderFile.Size = new System.Drawing.Size(222, 52);
            this.flowWorkOrderFile.TabIndex = 11;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.lblWorkOrderFile, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.flowLayoutPanel1, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(222, 26);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // lblWorkOrderFile
            // 
            this.lblWorkOrderFile.AutoSize = true;
            this.lblWorkOrderFile.Location = new System.Drawing.Point(3, 3);
            this.lblWorkOrderFile.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblWorkOrderFile.Name = "lblWorkOrderFile";
            this.lblWorkOrderFile.Size = new System.Drawing.Size(92, 13);
            this.lblWorkOrderFile.TabIndex = 102;
            this.lblWorkOrderFile.Text = "Work Order (PDF)";
            // 
            // linkClearWorkOrderFile
            // 
            this.linkClearWorkOrderFile.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.linkClearWorkOrderFile.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.linkClearWorkOrderFile.AutoSize = true;
            this.linkClearWorkOrderFile.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkClearWorkOrderFile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.linkClearWorkOrderFile.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkClearWorkOrderFile.LinkColor = System.Drawing.SystemColors.GrayText;
            this.linkClearWorkOrderFile.Location = new System.Drawing.Point(0, 0);
            this.linkClearWorkOrderFile.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.linkClearWorkOrderFile.Name = "linkClearWorkOrderFile";
            this.linkClearWorkOrderFile.Size = new System.Drawing.Size(31, 13);
            this.linkClearWorkOrderFile.TabIndex = 101;
            this.linkClearWorkOrderFile.TabStop = true;
            this.linkClearWorkOrderFile.Text = "Clear";
            this.linkClearWorkOrderFile.VisitedLinkColor = System.Drawing.SystemColors.ControlText;
            this.linkClearWorkOrderFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkClearWorkOrderFile_LinkClicked);
            this.linkClearWorkOrderFile.MouseEnter += new System.EventHandler(this.linkClearWorkOrderFile_MouseEnter);
            this.linkClearWorkOrderFile.MouseLeave += new System.EventHandler(this.linkClearWorkOrderFile_MouseLeave);
            // 
            // txtWorkOrderFile
            // 
            this.txtWorkOrderFile.Location = new System.Drawing.Point(3, 29);
            this.txtWorkOrderFile.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtWorkOrderFile.Name = "txtWorkOrderFile";
            this.txtWorkOrderFile.ReadOnly = true;
            this.txtWorkOrderFile.Size = new System.Drawing.Size(204, 20);
            this.txtWorkOrderFile.TabIndex = 1;
            // 
            // lblUpload
            // 
            this.lblUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblUpload.AutoSize = true;
            this.lblUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUpload.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblUpload.Location = new System.Drawing.Point(47, 441);
            this.lblUpload.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblUpload.Name = "lblUpload";
            this.lblUpload.Size = new System.Drawing.Size(127, 13);
            this.lblUpload.TabIndex = 10;
            this.lblUpload.Text = "SELECT WORK ORDER";
            this.lblUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblUpload.Click += new System.EventHandler(this.lblUpload_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableMain, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(390, 450);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.linkClearWorkOrderFile);
            this.flowLayoutPanel1.Controls.Add(this.lblValidatingPDF);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(149, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(73, 26);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // lblValidatingPDF
            // 
            this.lblValidatingPDF.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblValidatingPDF.AutoSize = true;
            this.lblValidatingPDF.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblValidatingPDF.Location = new System.Drawing.Point(0, 13);
            this.lblValidatingPDF.Margin = new System.Windows.Forms.Padding(0, 0, 11, 0);
            this.lblValidatingPDF.Name = "lblValidatingPDF";
            this.lblValidatingPDF.Size = new System.Drawing.Size(62, 13);
            this.lblValidatingPDF.TabIndex = 102;
            this.lblValidatingPDF.Text = "Validating...";
            this.lblValidatingPDF.Visible = false;
            // 
            // PayReceiptPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(390, 450);
            this.MinimumSize = new System.Drawing.Size(390, 450);
            this.Name = "PayReceiptPanel";
            this.Size = new System.Drawing.Size(390, 450);
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.flowName.ResumeLayout(false);
            this.flowName.PerformLayout();
            this.tableDescription.ResumeLayout(false);
            this.tableDescription.PerformLayout();
            this.flowDescription.ResumeLayout(false);
            this.flowDescription.PerformLayout();
            this.flowOrderNumber.ResumeLayout(false);
            this.flowOrderNumber.PerformLayout();
            this.flowSubtotal.ResumeLayout(false);
            this.flowSubtotal.PerformLayout();
            this.flowTaxAmount.ResumeLayout(false);
            this.flowTaxAmount.PerformLayout();
            this.flowOptCashDiscount.ResumeLayout(false);
            this.flowOptCashDiscount.PerformLayout();
            this.tblOptCashDiscountLabel.ResumeLayout(false);
            this.tblOptCashDiscountLabel.PerformLayout();
            this.flowTotalAmount.ResumeLayout(false);
            this.flowTotalAmount.PerformLayout();
            this.flowWorkOrderFile.ResumeLayout(false);
            this.flowWorkOrderFile.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableMain;
        private System.Windows.Forms.FlowLayoutPanel flowName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.FlowLayoutPanel flowOrderNumber;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel flowTotalAmount;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.FlowLayoutPanel flowTaxAmount;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.FlowLayoutPanel flowDescription;
        private System.Windows.Forms.ComboBox cmbCustomerMessage;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.TextBox txtTaxAmount;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel flowOptCashDiscount;
        private System.Windows.Forms.Label lblOptCashDiscount;
        private System.Windows.Forms.TextBox txtOptCashDiscount;
        private System.Windows.Forms.FlowLayoutPanel flowSubtotal;
        private System.Windows.Forms.Label lblSubtotal;
        private System.Windows.Forms.TextBox txtOrderAmount;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tblOptCashDiscountLabel;
        private System.Windows.Forms.LinkLabel linkOcdOverride;
        private System.Windows.Forms.TableLayoutPanel tableDescription;
        private System.Windows.Forms.Label lblEditVariables;
        private System.Windows.Forms.Label lblUpload;
        private System.Windows.Forms.FlowLayoutPanel flowWorkOrderFile;
        private System.Windows.Forms.TextBox txtWorkOrderFile;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblWorkOrderFile;
        private System.Windows.Forms.LinkLabel linkClearWorkOrderFile;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblValidatingPDF;
    }
}
