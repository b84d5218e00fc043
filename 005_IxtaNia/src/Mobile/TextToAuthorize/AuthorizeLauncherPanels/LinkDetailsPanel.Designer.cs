using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels;

partial class LinkDetailsPanel
{
    private IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Label lblTitle;
    private Button btnReSend;
    private Button btnCloseWithPOS;
    private FlowLayoutPanel flowButtons;
    private Button btnPrintSave;
    private Button btnAddAuth;
    private Button btnCreatePayLink;
    private Button btnVoid;
    private Label lblSubHeader;
    private PictureBox pbInvoiceImage;
    private Label lblInvoiceDate;
    private WebBrowser webBrowser1;
    private TableLayoutPanel tableInvoiceDetails;

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.tableLayoutPanel1 = new TableLayoutPanel();
        this.lblTitle = new Label();
        this.flowButtons = new FlowLayoutPanel();
        this.btnReSend = new Button();
        this.btnPrintSave = new Button();
        this.btnAddAuth = new Button();
        this.btnCreatePayLink = new Button();
        this.btnCloseWithPOS = new Button();
        this.btnVoid = new Button();
        this.lblSubHeader = new Label();
        this.lblInvoiceDate = new Label();
        this.pbInvoiceImage = new PictureBox();
        this.webBrowser1 = new WebBrowser();
        this.tableInvoiceDetails = new TableLayoutPanel();
        this.tableLayoutPanel1.SuspendLayout();
        this.flowButtons.SuspendLayout();
        ((ISupportInitialize)(this.pbInvoiceImage)).BeginInit();
        this.tableInvoiceDetails.SuspendLayout();
        this.SuspendLayout();
        // 
        // tableLayoutPanel1
        // 
        this.tableLayoutPanel1.AutoSize = true;
        this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableLayoutPanel1.ColumnCount = 2;
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
        this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
        this.tableLayoutPanel1.Controls.Add(this.flowButtons, 1, 2);
        this.tableLayoutPanel1.Controls.Add(this.lblSubHeader, 0, 1);
        this.tableLayoutPanel1.Controls.Add(this.tableInvoiceDetails, 0, 2);
        this.tableLayoutPanel1.Location = new Point(3, 3);
        this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        this.tableLayoutPanel1.RowCount = 3;
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
        this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
        this.tableLayoutPanel1.Size = new Size(386, 372);
        this.tableLayoutPanel1.TabIndex = 0;
        // 
        // lblTitle
        // 
        this.lblTitle.Anchor = AnchorStyles.Left;
        this.lblTitle.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.lblTitle, 2);
        this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblTitle.ForeColor = Color.FromArgb(33, 63, 153);
        this.lblTitle.Location = new Point(3, 3);
        this.lblTitle.Margin = new Padding(3);
        this.lblTitle.Name = "lblTitle";
        this.lblTitle.Size = new Size(107, 13);
        this.lblTitle.TabIndex = 0;
        this.lblTitle.Text = "Authorization For:";
        // 
        // flowButtons
        // 
        this.flowButtons.AutoSize = true;
        this.flowButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.flowButtons.Controls.Add(this.btnReSend);
        this.flowButtons.Controls.Add(this.btnPrintSave);
        this.flowButtons.Controls.Add(this.btnAddAuth);
        this.flowButtons.Controls.Add(this.btnCreatePayLink);
        this.flowButtons.Controls.Add(this.btnCloseWithPOS);
        this.flowButtons.Controls.Add(this.btnVoid);
        this.flowButtons.FlowDirection = FlowDirection.TopDown;
        this.flowButtons.Location = new Point(242, 41);
        this.flowButtons.Name = "flowButtons";
        this.flowButtons.Size = new Size(141, 246);
        this.flowButtons.TabIndex = 2;
        // 
        // btnReSend
        // 
        this.btnReSend.Anchor = AnchorStyles.None;
        this.btnReSend.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnReSend.BackColor = Color.FromArgb(33, 63, 153);
        this.btnReSend.ForeColor = Color.White;
        this.btnReSend.Location = new Point(3, 3);
        this.btnReSend.Name = "btnReSend";
        this.btnReSend.Size = new Size(135, 35);
        this.btnReSend.TabIndex = 0;
        this.btnReSend.Text = "Re-Send Link";
        this.btnReSend.UseVisualStyleBackColor = false;
        this.btnReSend.Click += new System.EventHandler(this.btnReSend_Click);
        // 
        // btnPrintSave
        // 
        this.btnPrintSave.Anchor = AnchorStyles.None;
        this.btnPrintSave.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnPrintSave.BackColor = Color.FromArgb(33, 63, 153);
        this.btnPrintSave.ForeColor = Color.White;
        this.btnPrintSave.Location = new Point(3, 44);
        this.btnPrintSave.Name = "btnPrintSave";
        this.btnPrintSave.Size = new Size(135, 35);
        this.btnPrintSave.TabIndex = 1;
        this.btnPrintSave.Text = "Print/Save";
        this.btnPrintSave.UseVisualStyleBackColor = false;
        this.btnPrintSave.Click += new System.EventHandler(this.btnPrintSave_Click);
        // 
        // btnAddAuth
        // 
        this.btnAddAuth.Anchor = AnchorStyles.None;
        this.btnAddAuth.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnAddAuth.BackColor = Color.FromArgb(33, 63, 153);
        this.btnAddAuth.ForeColor = Color.White;
        this.btnAddAuth.Location = new Point(3, 85);
        this.btnAddAuth.Name = "btnAddAuth";
        this.btnAddAuth.Size = new Size(135, 35);
        this.btnAddAuth.TabIndex = 2;
        this.btnAddAuth.Text = "Add An Authorization";
        this.btnAddAuth.UseVisualStyleBackColor = false;
        this.btnAddAuth.Click += new System.EventHandler(this.btnAddAuth_Click);
        // 
        // btnCreatePayLink
        // 
        this.btnCreatePayLink.Anchor = AnchorStyles.None;
        this.btnCreatePayLink.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnCreatePayLink.BackColor = Color.FromArgb(33, 63, 153);
        this.btnCreatePayLink.ForeColor = Color.White;
        this.btnCreatePayLink.Location = new Point(3, 126);
        this.btnCreatePayLink.Name = "btnCreatePayLink";
        this.btnCreatePayLink.Size = new Size(135, 35);
        this.btnCreatePayLink.TabIndex = 3;
        this.btnCreatePayLink.Text = "Create Pay Link";
        this.btnCreatePayLink.UseVisualStyleBackColor = false;
        this.btnCreatePayLink.Click += new System.EventHandler(this.btnCreatePayLink_Click);
        // 
        // btnCloseWithPOS
        // 
        this.btnCloseWithPOS.Anchor = AnchorStyles.None;
        this.btnCloseWithPOS.BackColor = Color.FromArgb(33, 63, 153);
        this.btnCloseWithPOS.ForeColor = Color.White;
        this.btnCloseWithPOS.Location = new Point(3, 167);
        this.btnCloseWithPOS.Name = "btnCloseWithPOS";
        this.btnCloseWithPOS.Size = new Size(135, 35);
        this.btnCloseWithPOS.TabIndex = 4;
        this.btnCloseWithPOS.Text = "Close Out With POS";
        this.btnCloseWithPOS.UseVisualStyleBackColor = false;
        this.btnCloseWithPOS.Click += new System.EventHandler(this.btnCloseWithPOS_Click);
        // 
        // btnVoid
        // 
        this.btnVoid.Anchor = AnchorStyles.None;
        this.btnVoid.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.btnVoid.BackColor = Color.FromArgb(33, 63, 153);
        this.btnVoid.ForeColor = Color.White;
        this.btnVoid.Location = new Point(3, 208);
        this.btnVoid.Name = "btnVoid";
        this.btnVoid.Size = new Size(135, 35);
        this.btnVoid.TabIndex = 5;
        this.btnVoid.Text = "Void";
        this.btnVoid.UseVisualStyleBackColor = false;
        this.btnVoid.Click += new System.EventHandler(this.btnDelete_Click);
        // 
        // lblSubHeader
        // 
        this.lblSubHeader.Anchor = AnchorStyles.Left;
        this.lblSubHeader.AutoSize = true;
        this.tableLayoutPanel1.SetColumnSpan(this.lblSubHeader, 2);
        this.lblSubHeader.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
        this.lblSubHeader.Location = new Point(3, 22);
        this.lblSubHeader.Margin = new Padding(3);
        this.lblSubHeader.Name = "lblSubHeader";
        this.lblSubHeader.Size = new Size(80, 13);
        this.lblSubHeader.TabIndex = 3;
        this.lblSubHeader.Text = "Work Order: ";
        // 
        // lblInvoiceDate
        // 
        this.lblInvoiceDate.AutoSize = true;
        this.lblInvoiceDate.Dock = DockStyle.Fill;
        this.lblInvoiceDate.Location = new Point(1, 1);
        this.lblInvoiceDate.Margin = new Padding(0, 0, 0, 3);
        this.lblInvoiceDate.Name = "lblInvoiceDate";
        this.lblInvoiceDate.Size = new Size(231, 13);
        this.lblInvoiceDate.TabIndex = 6;
        this.lblInvoiceDate.Text = "Date Sent to Customer:";
        this.lblInvoiceDate.TextAlign = ContentAlignment.MiddleLeft;
        // 
        // pbInvoiceImage
        // 
        this.pbInvoiceImage.Cursor = Cursors.Hand;
        this.pbInvoiceImage.Dock = DockStyle.Fill;
        this.pbInvoiceImage.Location = new Point(1, 18);
        this.pbInvoiceImage.Margin = new Padding(0, 0, 3, 3);
        this.pbInvoiceImage.Name = "pbInvoiceImage";
        this.pbInvoiceImage.Size = new Size(228, 306);
        this.pbInvoiceImage.SizeMode = PictureBoxSizeMode.Zoom;
        this.pbInvoiceImage.TabIndex = 5;
        this.pbInvoiceImage.TabStop = false;
        this.pbInvoiceImage.Click += new System.EventHandler(this.pbInvoiceImage_Click);
        // 
        // webBrowser1
        // 
        this.webBrowser1.Location = new Point(0, 0);
        this.webBrowser1.MinimumSize = new Size(20, 20);
        this.webBrowser1.Name = "webBrowser1";
        this.webBrowser1.Size = new Size(200, 123);
        this.webBrowser1.TabIndex = 1;
        this.webBrowser1.Visible = false;
        this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.WebBrowser1_DocumentCompleted);
        // 
        // tableInvoiceDetails
        // 
        this.tableInvoiceDetails.AutoSize = true;
        this.tableInvoiceDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.tableInvoiceDetails.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
        this.tableInvoiceDetails.ColumnCount = 1;
        this.tableInvoiceDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
        this.tableInvoiceDetails.Controls.Add(this.lblInvoiceDate, 0, 0);
        this.tableInvoiceDetails.Controls.Add(this.pbInvoiceImage, 0, 1);
        this.tableInvoiceDetails.Location = new Point(3, 41);
        this.tableInvoiceDetails.Name = "tableInvoiceDetails";
        this.tableInvoiceDetails.RowCount = 2;
        this.tableInvoiceDetails.RowStyles.Add(new RowStyle());
        this.tableInvoiceDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
        this.tableInvoiceDetails.Size = new Size(233, 328);
        this.tableInvoiceDetails.TabIndex = 6;
        // 
        // LinkDetailsPanel
        // 
        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
        this.Controls.Add(this.tableLayoutPanel1);
        this.Controls.Add(this.webBrowser1);
        this.MaximumSize = new Size(390, 390);
        this.Name = "LinkDetailsPanel";
        this.Size = new Size(390, 390);
        this.tableLayoutPanel1.ResumeLayout(false);
        this.tableLayoutPanel1.PerformLayout();
        this.flowButtons.ResumeLayout(false);
        ((ISupportInitialize)(this.pbInvoiceImage)).EndInit();
        this.tableInvoiceDetails.ResumeLayout(false);
        this.tableInvoiceDetails.PerformLayout();
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
