using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels {
    partial class ReviewReceiptPanel {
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
            this.components = new System.ComponentModel.Container();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelReceiptDetails = new System.Windows.Forms.Panel();
            this.receiptDetails = new System.Windows.Forms.TableLayoutPanel();
            this.tableMerchantInfo = new System.Windows.Forms.TableLayoutPanel();
            this.lblMerchantName = new System.Windows.Forms.Label();
            this.tableMerchantAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblMerchantAddress1 = new System.Windows.Forms.Label();
            this.lblMerchantCityStateZip = new System.Windows.Forms.Label();
            this.lblMerchantPhone = new System.Windows.Forms.Label();
            this.flowMessage = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMessage = new System.Windows.Forms.Label();
            this.lblMessageContent = new System.Windows.Forms.Label();
            this.flowWorkOrderNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblWorkOrderNumber = new System.Windows.Forms.Label();
            this.lblSubTotal = new System.Windows.Forms.Label();
            this.lblSubTotalValue = new System.Windows.Forms.Label();
            this.lblTax = new System.Windows.Forms.Label();
            this.lblTaxValue = new System.Windows.Forms.Label();
            this.lblOptCashDiscount = new System.Windows.Forms.Label();
            this.lblOptCashDiscountValue = new System.Windows.Forms.Label();
            this.lblTotalAmount = new System.Windows.Forms.Label();
            this.lblTotalAmountValue = new System.Windows.Forms.Label();
            this.tableInvoiceDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.pbInvoiceImage = new System.Windows.Forms.PictureBox();
            this.chkTxtOpt = new System.Windows.Forms.CheckBox();
            this.lblEditReceipt = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableMain.SuspendLayout();
            this.panelReceiptDetails.SuspendLayout();
            this.receiptDetails.SuspendLayout();
            this.tableMerchantInfo.SuspendLayout();
            this.tableMerchantAddress.SuspendLayout();
            this.flowMessage.SuspendLayout();
            this.flowWorkOrderNumber.SuspendLayout();
            this.tableInvoiceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableMain
            // 
            this.tableMain.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.Controls.Add(this.lblTitle, 0, 0);
            this.tableMain.Controls.Add(this.panelReceiptDetails, 0, 1);
            this.tableMain.Controls.Add(this.tableInvoiceDetails, 0, 2);
            this.tableMain.Controls.Add(this.chkTxtOpt, 0, 3);
            this.tableMain.Controls.Add(this.lblEditReceipt, 0, 4);
            this.tableMain.Location = new System.Drawing.Point(24, 2);
            this.tableMain.Margin = new System.Windows.Forms.Padding(2);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 5;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.Size = new System.Drawing.Size(342, 731);
            this.tableMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblTitle.Location = new System.Drawing.Point(146, 3);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(49, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Review";
            // 
            // panelReceiptDetails
            // 
            this.panelReceiptDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelReceiptDetails.AutoSize = true;
            this.panelReceiptDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelReceiptDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelReceiptDetails.Controls.Add(this.receiptDetails);
            this.panelReceiptDetails.Location = new System.Drawing.Point(2, 21);
            this.panelReceiptDetails.Margin = new System.Windows.Forms.Padding(2);
            this.panelReceiptDetails.Name = "panelReceiptDetails";
            this.panelReceiptDetails.Padding = new System.Windows.Forms.Padding(9);
            this.panelReceiptDetails.Size = new System.Drawing.Size(338, 311);
            this.panelReceiptDetails.TabIndex = 1;
            // 
            // receiptDetails
            // 
            this.receiptDetails.AutoSize = true;
            this.receiptDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.receiptDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.receiptDetails.ColumnCount = 2;
            this.receiptDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.receiptDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.receiptDetails.Controls.Add(this.tableMerchantInfo, 0, 0);
            this.receiptDetails.Controls.Add(this.flowMessage, 0, 1);
            this.receiptDetails.Controls.Add(this.flowWorkOrderNumber, 0, 2);
            this.receiptDetails.Controls.Add(this.lblSubTotal, 0, 3);
            this.receiptDetails.Controls.Add(this.lblSubTotalValue, 1, 3);
            this.receiptDetails.Controls.Add(this.lblTax, 0, 4);
            this.receiptDetails.Controls.Add(this.lblTaxValue, 1, 4);
            this.receiptDetails.Controls.Add(this.lblOptCashDiscount, 0, 5);
            this.receiptDetails.Controls.Add(this.lblOptCashDiscountValue, 1, 5);
            this.receiptDetails.Controls.Add(this.lblTotalAmount, 0, 6);
            this.receiptDetails.Controls.Add(this.lblTotalAmountValue, 1, 6);
            this.receiptDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receiptDetails.Location = new System.Drawing.Point(9, 9);
            this.receiptDetails.Name = "receiptDetails";
            this.receiptDetails.RowCount = 7;
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.receiptDetails.Size = new System.Drawing.Size(318, 291);
            this.receiptDetails.TabIndex = 0;
            this.receiptDetails.CellPaint += new System.Windows.Forms.TableLayoutCellPaintEventHandler(this.ReceiptDetails_CellPaint);
            // 
            // tableMerchantInfo
            // 
            this.tableMerchantInfo.AutoSize = true;
            this.tableMerchantInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMerchantInfo.BackColor = System.Drawing.Color.Transparent;
            this.tableMerchantInfo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.tableMerchantInfo.ColumnCount = 1;
            this.receiptDetails.SetColumnSpan(this.tableMerchantInfo, 2);
            this.tableMerchantInfo.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMerchantInfo.Controls.Add(this.lblMerchantName, 0, 0);
            this.tableMerchantInfo.Controls.Add(this.tableMerchantAddress, 0, 1);
            this.tableMerchantInfo.Location = new System.Drawing.Point(0, 0);
            this.tableMerchantInfo.Margin = new System.Windows.Forms.Padding(0);
            this.tableMerchantInfo.Name = "tableMerchantInfo";
            this.tableMerchantInfo.RowCount = 2;
            this.tableMerchantInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMerchantInfo.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMerchantInfo.Size = new System.Drawing.Size(318, 77);
            this.tableMerchantInfo.TabIndex = 0;
            // 
            // lblMerchantName
            // 
            this.lblMerchantName.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblMerchantName.AutoEllipsis = true;
            this.lblMerchantName.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchantName.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMerchantName.Location = new System.Drawing.Point(4, 0);
            this.lblMerchantName.Name = "lblMerchantName";
            this.lblMerchantName.Size = new System.Drawing.Size(309, 26);
            this.lblMerchantName.TabIndex = 0;
            this.lblMerchantName.Text = "Sample Auto Shop";
            this.lblMerchantName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // tableMerchantAddress
            // 
            this.tableMerchantAddress.AutoSize = true;
            this.tableMerchantAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMerchantAddress.BackColor = System.Drawing.Color.Transparent;
            this.tableMerchantAddress.ColumnCount = 1;
            this.tableMerchantAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMerchantAddress.Controls.Add(this.lblMerchantAddress1, 0, 0);
            this.tableMerchantAddress.Controls.Add(this.lblMerchantCityStateZip, 0, 1);
            this.tableMerchantAddress.Controls.Add(this.lblMerchantPhone, 0, 2);
            this.tableMerchantAddress.Location = new System.Drawing.Point(3, 29);
            this.tableMerchantAddress.Name = "tableMerchantAddress";
            this.tableMerchantAddress.RowCount = 3;
            this.tableMerchantAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMerchantAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMerchantAddress.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMerchantAddress.Size = new System.Drawing.Size(312, 45);
            this.tableMerchantAddress.TabIndex = 1;
            // 
            // lblMerchantAddress1
            // 
            this.lblMerchantAddress1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchantAddress1.AutoEllipsis = true;
            this.lblMerchantAddress1.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchantAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMerchantAddress1.Location = new System.Drawing.Point(3, 0);
            this.lblMerchantAddress1.Name = "lblMerchantAddress1";
            this.lblMerchantAddress1.Size = new System.Drawing.Size(306, 15);
            this.lblMerchantAddress1.TabIndex = 0;
            this.lblMerchantAddress1.Text = "1234 Main Street NE";
            this.lblMerchantAddress1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMerchantCityStateZip
            // 
            this.lblMerchantCityStateZip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchantCityStateZip.AutoEllipsis = true;
            this.lblMerchantCityStateZip.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchantCityStateZip.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMerchantCityStateZip.Location = new System.Drawing.Point(3, 15);
            this.lblMerchantCityStateZip.Name = "lblMerchantCityStateZip";
            this.lblMerchantCityStateZip.Size = new System.Drawing.Size(306, 15);
            this.lblMerchantCityStateZip.TabIndex = 1;
            this.lblMerchantCityStateZip.Text = "Redmond, WA 98052";
            this.lblMerchantCityStateZip.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMerchantPhone
            // 
            this.lblMerchantPhone.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMerchantPhone.AutoEllipsis = true;
            this.lblMerchantPhone.BackColor = System.Drawing.Color.Transparent;
            this.lblMerchantPhone.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMerchantPhone.Location = new System.Drawing.Point(3, 30);
            this.lblMerchantPhone.Name = "lblMerchantPhone";
            this.lblMerchantPhone.Size = new System.Drawing.Size(306, 15);
            this.lblMerchantPhone.TabIndex = 2;
            this.lblMerchantPhone.Text = "(555)555-0100";
            this.lblMerchantPhone.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flowMessage
            // 
            this.flowMessage.AutoSize = true;
            this.flowMessage.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowMessage.BackColor = System.Drawing.Color.Transparent;
            this.receiptDetails.SetColumnSpan(this.flowMessage, 2);
            this.flowMessage.Controls.Add(this.lblMessage);
            this.flowMessage.Controls.Add(this.lblMessageContent);
            this.flowMessage.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowMessage.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowMessage.Location = new System.Drawing.Point(3, 80);
            this.flowMessage.Name = "flowMessage";
            this.flowMessage.Size = new System.Drawing.Size(312, 89);
            this.flowMessage.TabIndex = 1;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(0, 0);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(86, 20);
            this.lblMessage.TabIndex = 0;
            this.lblMessage.Text = "Message:";
            // 
            // lblMessageContent
            // 
            this.lblMessageContent.AutoEllipsis = true;
            this.lblMessageContent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMessageContent.Location = new System.Drawing.Point(0, 20);
            this.lblMessageContent.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblMessageContent.Name = "lblMessageContent";
            this.lblMessageContent.Size = new System.Drawing.Size(306, 69);
            this.lblMessageContent.TabIndex = 1;
            this.lblMessageContent.Text = "CustomerName, thank you for your business. Here is the invoice for the work done o" +
    "n your vehicle.";
            // 
            // flowWorkOrderNumber
            // 
            this.flowWorkOrderNumber.AutoSize = true;
            this.flowWorkOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowWorkOrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.receiptDetails.SetColumnSpan(this.flowWorkOrderNumber, 2);
            this.flowWorkOrderNumber.Controls.Add(this.lblWorkOrderNumber);
            this.flowWorkOrderNumber.Dock = System.Windows.Forms.DockStyle.Top;
            this.flowWorkOrderNumber.Location = new System.Drawing.Point(2, 174);
            this.flowWorkOrderNumber.Margin = new System.Windows.Forms.Padding(2);
            this.flowWorkOrderNumber.Name = "flowWorkOrderNumber";
            this.flowWorkOrderNumber.Size = new System.Drawing.Size(314, 20);
            this.flowWorkOrderNumber.TabIndex = 2;
            // 
            // lblWorkOrderNumber
            // 
            this.lblWorkOrderNumber.AutoEllipsis = true;
            this.lblWorkOrderNumber.BackColor = System.Drawing.Color.Transparent;
            this.lblWorkOrderNumber.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWorkOrderNumber.Location = new System.Drawing.Point(0, 2);
            this.lblWorkOrderNumber.Margin = new System.Windows.Forms.Padding(0, 2, 2, 2);
            this.lblWorkOrderNumber.Name = "lblWorkOrderNumber";
            this.lblWorkOrderNumber.Size = new System.Drawing.Size(232, 16);
            this.lblWorkOrderNumber.TabIndex = 0;
            this.lblWorkOrderNumber.Text = "Work Order: 123456adc";
            // 
            // lblSubTotal
            // 
            this.lblSubTotal.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubTotal.AutoSize = true;
            this.lblSubTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotal.Location = new System.Drawing.Point(3, 199);
            this.lblSubTotal.Margin = new System.Windows.Forms.Padding(3);
            this.lblSubTotal.Name = "lblSubTotal";
            this.lblSubTotal.Size = new System.Drawing.Size(60, 17);
            this.lblSubTotal.TabIndex = 3;
            this.lblSubTotal.Text = "Subtotal";
            // 
            // lblSubTotalValue
            // 
            this.lblSubTotalValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSubTotalValue.AutoSize = true;
            this.lblSubTotalValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubTotalValue.Location = new System.Drawing.Point(255, 199);
            this.lblSubTotalValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblSubTotalValue.Name = "lblSubTotalValue";
            this.lblSubTotalValue.Size = new System.Drawing.Size(60, 17);
            this.lblSubTotalValue.TabIndex = 4;
            this.lblSubTotalValue.Text = "$800.00";
            // 
            // lblTax
            // 
            this.lblTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTax.AutoSize = true;
            this.lblTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTax.Location = new System.Drawing.Point(3, 222);
            this.lblTax.Margin = new System.Windows.Forms.Padding(3);
            this.lblTax.Name = "lblTax";
            this.lblTax.Size = new System.Drawing.Size(31, 17);
            this.lblTax.TabIndex = 5;
            this.lblTax.Text = "Tax";
            // 
            // lblTaxValue
            // 
            this.lblTaxValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTaxValue.AutoSize = true;
            this.lblTaxValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxValue.Location = new System.Drawing.Point(263, 222);
            this.lblTaxValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblTaxValue.Name = "lblTaxValue";
            this.lblTaxValue.Size = new System.Drawing.Size(52, 17);
            this.lblTaxValue.TabIndex = 6;
            this.lblTaxValue.Text = "$80.00";
            // 
            // lblOptCashDiscount
            // 
            this.lblOptCashDiscount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOptCashDiscount.AutoSize = true;
            this.lblOptCashDiscount.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptCashDiscount.Location = new System.Drawing.Point(3, 245);
            this.lblOptCashDiscount.Margin = new System.Windows.Forms.Padding(3);
            this.lblOptCashDiscount.Name = "lblOptCashDiscount";
            this.lblOptCashDiscount.Size = new System.Drawing.Size(106, 17);
            this.lblOptCashDiscount.TabIndex = 7;
            this.lblOptCashDiscount.Text = "Opt. Cash Disc.";
            // 
            // lblOptCashDiscountValue
            // 
            this.lblOptCashDiscountValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOptCashDiscountValue.AutoSize = true;
            this.lblOptCashDiscountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOptCashDiscountValue.Location = new System.Drawing.Point(271, 245);
            this.lblOptCashDiscountValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblOptCashDiscountValue.Name = "lblOptCashDiscountValue";
            this.lblOptCashDiscountValue.Size = new System.Drawing.Size(44, 17);
            this.lblOptCashDiscountValue.TabIndex = 8;
            this.lblOptCashDiscountValue.Text = "$4.00";
            // 
            // lblTotalAmount
            // 
            this.lblTotalAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTotalAmount.AutoSize = true;
            this.lblTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmount.Location = new System.Drawing.Point(3, 268);
            this.lblTotalAmount.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotalAmount.Name = "lblTotalAmount";
            this.lblTotalAmount.Size = new System.Drawing.Size(116, 20);
            this.lblTotalAmount.TabIndex = 9;
            this.lblTotalAmount.Text = "Total Amount";
            // 
            // lblTotalAmountValue
            // 
            this.lblTotalAmountValue.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTotalAmountValue.AutoSize = true;
            this.lblTotalAmountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalAmountValue.Location = new System.Drawing.Point(241, 268);
            this.lblTotalAmountValue.Margin = new System.Windows.Forms.Padding(3);
            this.lblTotalAmountValue.Name = "lblTotalAmountValue";
            this.lblTotalAmountValue.Size = new System.Drawing.Size(74, 20);
            this.lblTotalAmountValue.TabIndex = 10;
            this.lblTotalAmountValue.Text = "$880.00";
            // 
            // tableInvoiceDetails
            // 
            this.tableInvoiceDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableInvoiceDetails.AutoSize = true;
            this.tableInvoiceDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableInvoiceDetails.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableInvoiceDetails.ColumnCount = 1;
            this.tableInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableInvoiceDetails.Controls.Add(this.lblInvoiceDate, 0, 0);
            this.tableInvoiceDetails.Controls.Add(this.pbInvoiceImage, 0, 1);
            this.tableInvoiceDetails.Location = new System.Drawing.Point(56, 337);
            this.tableInvoiceDetails.Name = "tableInvoiceDetails";
            this.tableInvoiceDetails.RowCount = 2;
            this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableInvoiceDetails.Size = new System.Drawing.Size(230, 338);
            this.tableInvoiceDetails.TabIndex = 8;
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvoiceDate.Location = new System.Drawing.Point(1, 1);
            this.lblInvoiceDate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(228, 26);
            this.lblInvoiceDate.TabIndex = 6;
            this.lblInvoiceDate.Text = "Work Order: ######\r\nFileName.pdf";
            this.lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pbInvoiceImage
            // 
            this.pbInvoiceImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbInvoiceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbInvoiceImage.Location = new System.Drawing.Point(1, 31);
            this.pbInvoiceImage.Margin = new System.Windows.Forms.Padding(0);
            this.pbInvoiceImage.Name = "pbInvoiceImage";
            this.pbInvoiceImage.Size = new System.Drawing.Size(228, 306);
            this.pbInvoiceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbInvoiceImage.TabIndex = 5;
            this.pbInvoiceImage.TabStop = false;
            this.pbInvoiceImage.Click += new System.EventHandler(this.pbInvoiceImage_Click);
            // 
            // chkTxtOpt
            // 
            this.chkTxtOpt.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.chkTxtOpt.AutoSize = true;
            this.chkTxtOpt.Location = new System.Drawing.Point(6, 680);
            this.chkTxtOpt.Margin = new System.Windows.Forms.Padding(2, 2, 15, 2);
            this.chkTxtOpt.Name = "chkTxtOpt";
            this.chkTxtOpt.Size = new System.Drawing.Size(317, 30);
            this.chkTxtOpt.TabIndex = 1;
            this.chkTxtOpt.Text = "I acknowledge that I have received verbal authorization from \nthe consumer to send" +
    " text messages to his/her mobile device.";
            // 
            // lblEditReceipt
            // 
            this.lblEditReceipt.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblEditReceipt.AutoSize = true;
            this.lblEditReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblEditReceipt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEditReceipt.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblEditReceipt.Location = new System.Drawing.Point(155, 715);
            this.lblEditReceipt.Margin = new System.Windows.Forms.Padding(3);
            this.lblEditReceipt.Name = "lblEditReceipt";
            this.lblEditReceipt.Size = new System.Drawing.Size(32, 13);
            this.lblEditReceipt.TabIndex = 2;
            this.lblEditReceipt.Text = "EDIT";
            this.lblEditReceipt.Click += new System.EventHandler(this.LblEditReceipt_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(390, 735);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ReviewReceiptPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.MaximumSize = new System.Drawing.Size(390, 750);
            this.MinimumSize = new System.Drawing.Size(390, 390);
            this.Name = "ReviewReceiptPanel";
            this.Size = new System.Drawing.Size(390, 735);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.panelReceiptDetails.ResumeLayout(false);
            this.panelReceiptDetails.PerformLayout();
            this.receiptDetails.ResumeLayout(false);
            this.receiptDetails.PerformLayout();
            this.tableMerchantInfo.ResumeLayout(false);
            this.tableMerchantInfo.PerformLayout();
            this.tableMerchantAddress.ResumeLayout(false);
            this.flowMessage.ResumeLayout(false);
            this.flowMessage.PerformLayout();
            this.flowWorkOrderNumber.ResumeLayout(false);
            this.tableInvoiceDetails.ResumeLayout(false);
            this.tableInvoiceDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TableLayoutPanel tableMain;
        public System.EventHandler EditReceipt;
        private Label lblTitle;
        private CheckBox chkTxtOpt;
        private Label lblEditReceipt;
        private TableLayoutPanel tableLayoutPanel2;
        private Panel panelReceiptDetails;
        private TableLayoutPanel receiptDetails;
        private TableLayoutPanel tableMerchantInfo;
        private Label lblMerchantName;
        private TableLayoutPanel tableMerchantAddress;
        private Label lblMerchantAddress1;
        private Label lblMerchantCityStateZip;
        private Label lblMerchantPhone;
        private FlowLayoutPanel flowMessage;
        private Label lblMessage;
        private Label lblMessageContent;
        private FlowLayoutPanel flowWorkOrderNumber;
        private Label lblWorkOrderNumber;
        private Label lblSubTotal;
        private Label lblSubTotalValue;
        private Label lblTax;
        private Label lblTaxValue;
        private Label lblOptCashDiscount;
        private Label lblOptCashDiscountValue;
        private Label lblTotalAmount;
        private Label lblTotalAmountValue;
        private ErrorProvider errors;
        private bool _setErrors = false;
        private TableLayoutPanel tableInvoiceDetails;
        private Label lblInvoiceDate;
        private PictureBox pbInvoiceImage;
        private string _pdfFilename;
        private PayLauncherController _controller;
    }
}
