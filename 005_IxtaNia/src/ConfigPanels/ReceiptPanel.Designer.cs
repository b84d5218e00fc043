using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    partial class ReceiptPanel
    {
        private global::System.ComponentModel.IContainer components;
        private NumericUpDown txtCopies;
        private CheckBox chkAutoPrintReceipt;
        private CheckBox chkCopies2;
        private TextBox txtReceiptText;
        private Label lblMerchantName;
        private TextBox txtMerchantName;
        private TextBox txtMerchantAddress;
        private Label lblMerchantAddress;
        private Label lblDefaultPrinter;
        private TextBox txtMerchantCity;
        private Label lblCopies;
        private Label lblReceiptText;
        private Label lblMerchantCity;
        private Label lblMerchantPh;
        private TextBox txtMerchantPh;
        private TextBox txtDefaultPrinter;
        private Button btnDefaultPrinter;
        private GroupBox groupBoxReceipt;
        private TableLayoutPanel tableLayoutPanelReceipt;
        private GroupBox groupBoxPrinting;
        private TableLayoutPanel tableLayoutPanelPrinting;
        private FlowLayoutPanel flowLayoutPanelDefaultPrinter;
        private Label label1;
        private CheckBox chkPromptCustomerReceipt;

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
            this.txtCopies = new System.Windows.Forms.NumericUpDown();
            this.chkAutoPrintReceipt = new System.Windows.Forms.CheckBox();
            this.chkCopies2 = new System.Windows.Forms.CheckBox();
            this.lblDefaultPrinter = new System.Windows.Forms.Label();
            this.lblCopies = new System.Windows.Forms.Label();
            this.txtDefaultPrinter = new System.Windows.Forms.TextBox();
            this.btnDefaultPrinter = new System.Windows.Forms.Button();
            this.txtReceiptText = new System.Windows.Forms.TextBox();
            this.lblMerchantName = new System.Windows.Forms.Label();
            this.txtMerchantName = new System.Windows.Forms.TextBox();
            this.txtMerchantAddress = new System.Windows.Forms.TextBox();
            this.lblMerchantAddress = new System.Windows.Forms.Label();
            this.txtMerchantCity = new System.Windows.Forms.TextBox();
            this.lblReceiptText = new System.Windows.Forms.Label();
            this.lblMerchantCity = new System.Windows.Forms.Label();
            this.lblMerchantPh = new System.Windows.Forms.Label();
            this.txtMerchantPh = new System.Windows.Forms.TextBox();
            this.groupBoxReceipt = new System.Windows.Forms.GroupBox();
            this.chkPromptCustomerReceipt = new System.Windows.Forms.CheckBox();
            this.tableLayoutPanelReceipt = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBoxPrinting = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanelPrinting = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanelDefaultPrinter = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.txtCopies)).BeginInit();
            this.groupBoxReceipt.SuspendLayout();
            this.tableLayoutPanelReceipt.SuspendLayout();
            this.groupBoxPrinting.SuspendLayout();
            this.tableLayoutPanelPrinting.SuspendLayout();
            this.flowLayoutPanelDefaultPrinter.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtCopies
            // 
            this.txtCopies.Location = new System.Drawing.Point(103, 32);
            this.txtCopies.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtCopies.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtCopies.Name = "txtCopies";
            this.txtCopies.Size = new System.Drawing.Size(36, 20);
            this.txtCopies.TabIndex = 3;
            this.txtCopies.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // chkAutoPrintReceipt
            // 
            this.chkAutoPrintReceipt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkAutoPrintReceipt.AutoSize = true;
            this.chkAutoPrintReceipt.Location = new System.Drawing.Point(103, 58);
            this.chkAutoPrintReceipt.Name = "chkAutoPrintReceipt";
            this.chkAutoPrintReceipt.Size = new System.Drawing.Size(146, 17);
            this.chkAutoPrintReceipt.TabIndex = 4;
            this.chkAutoPrintReceipt.Text = "Automatically print receipt";
            this.chkAutoPrintReceipt.UseVisualStyleBackColor = true;
            // 
            // chkCopies2
            // 
            this.chkCopies2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkCopies2.AutoSize = true;
            this.chkCopies2.Location = new System.Drawing.Point(103, 84);
            this.chkCopies2.Name = "chkCopies2";
            this.chkCopies2.Size = new System.Drawing.Size(146, 17);
            this.chkCopies2.TabIndex = 5;
            this.chkCopies2.Text = "Print two copies per page";
            this.chkCopies2.UseVisualStyleBackColor = true;
            // 
            // lblDefaultPrinter
            // 
            this.lblDefaultPrinter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefaultPrinter.AutoSize = true;
            this.lblDefaultPrinter.Location = new System.Drawing.Point(3, 8);
            this.lblDefaultPrinter.Name = "lblDefaultPrinter";
            this.lblDefaultPrinter.Size = new System.Drawing.Size(77, 13);
            this.lblDefaultPrinter.TabIndex = 0;
            this.lblDefaultPrinter.Text = "Default Printer:";
            // 
            // lblCopies
            // 
            this.lblCopies.AutoSize = true;
            this.lblCopies.Location = new System.Drawing.Point(3, 35);
            this.lblCopies.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblCopies.Name = "lblCopies";
            this.lblCopies.Size = new System.Drawing.Size(79, 13);
            this.lblCopies.TabIndex = 2;
            this.lblCopies.Text = "Default Copies:";
            // 
            // txtDefaultPrinter
            // 
            this.txtDefaultPrinter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtDefaultPrinter.BackColor = System.Drawing.SystemColors.Window;
            this.txtDefaultPrinter.Location = new System.Drawing.Point(3, 4);
            this.txtDefaultPrinter.Name = "txtDefaultPrinter";
            this.txtDefaultPrinter.ReadOnly = true;
            this.txtDefaultPrinter.Size = new System.Drawing.Size(179, 20);
            this.txtDefaultPrinter.TabIndex = 0;
            // 
            // btnDefaultPrinter
            // 
            this.btnDefaultPrinter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnDefaultPrinter.Location = new System.Drawing.Point(188, 3);
            this.btnDefaultPrinter.Name = "btnDefaultPrinter";
            this.btnDefaultPrinter.Size = new System.Drawing.Size(75, 23);
            this.btnDefaultPrinter.TabIndex = 1;
            this.btnDefaultPrinter.Text = "Select...";
            this.btnDefaultPrinter.UseVisualStyleBackColor = true;
            this.btnDefaultPrinter.Click += new System.EventHandler(this.btnDefaultPrinter_Click);
            // 
            // txtReceiptText
            // 
            this.txtReceiptText.Location = new System.Drawing.Point(103, 107);
            this.txtReceiptText.MaxLength = 1024;
            this.txtReceiptText.Multiline = true;
            this.txtReceiptText.Name = "txtReceiptText";
            this.txtReceiptText.Size = new System.Drawing.Size(260, 110);
            this.txtReceiptText.TabIndex = 9;
            // 
            // lblMerchantName
            // 
            this.lblMerchantName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMerchantName.AutoSize = true;
            this.lblMerchantName.Location = new System.Drawing.Point(3, 6);
            this.lblMerchantName.Name = "lblMerchantName";
            this.lblMerchantName.Size = new System.Drawing.Size(83, 13);
            this.lblMerchantName.TabIndex = 0;
            this.lblMerchantName.Text = "Business Name:";
            // 
            // txtMerchantName
            // 
            this.txtMerchantName.Location = new System.Drawing.Point(103, 3);
            this.txtMerchantName.MaxLength = 64;
            this.txtMerchantName.Name = "txtMerchantName";
            this.txtMerchantName.Size = new System.Drawing.Size(260, 20);
            this.txtMerchantName.TabIndex = 1;
            // 
            // txtMerchantAddress
            // 
            this.txtMerchantAddress.Location = new System.Drawing.Point(103, 29);
            this.txtMerchantAddress.MaxLength = 64;
            this.txtMerchantAddress.Name = "txtMerchantAddress";
            this.txtMerchantAddress.Size = new System.Drawing.Size(260, 20);
            this.txtMerchantAddress.TabIndex = 3;
            // 
            // lblMerchantAddress
            // 
            this.lblMerchantAddress.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMerchantAddress.AutoSize = true;
            this.lblMerchantAddress.Location = new System.Drawing.Point(3, 32);
            this.lblMerchantAddress.Name = "lblMerchantAddress";
            this.lblMerchantAddress.Size = new System.Drawing.Size(48, 13);
            this.lblMerchantAddress.TabIndex = 2;
            this.lblMerchantAddress.Text = "Address:";
            // 
            // txtMerchantCity
            // 
            this.txtMerchantCity.Location = new System.Drawing.Point(103, 55);
            this.txtMerchantCity.MaxLength = 64;
            this.txtMerchantCity.Name = "txtMerchantCity";
            this.txtMerchantCity.Size = new System.Drawing.Size(260, 20);
            this.txtMerchantCity.TabIndex = 5;
            // 
            // lblReceiptText
            // 
            this.lblReceiptText.AutoSize = true;
            this.lblReceiptText.Location = new System.Drawing.Point(3, 110);
            this.lblReceiptText.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            this.lblReceiptText.Name = "lblReceiptText";
            this.lblReceiptText.Size = new System.Drawing.Size(80, 13);
            this.lblReceiptText.TabIndex = 8;
            this.lblReceiptText.Text = "Additional Text:";
            // 
            // lblMerchantCity
            // 
            this.lblMerchantCity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMerchantCity.AutoSize = true;
            this.lblMerchantCity.Location = new System.Drawing.Point(3, 58);
            this.lblMerchantCity.Name = "lblMerchantCity";
            this.lblMerchantCity.Size = new System.Drawing.Size(79, 13);
            this.lblMerchantCity.TabIndex = 4;
            this.lblMerchantCity.Text = "City, State, Zip:";
            // 
            // lblMerchantPh
            // 
            this.lblMerchantPh.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMerchantPh.AutoSize = true;
            this.lblMerchantPh.Location = new System.Drawing.Point(3, 84);
            this.lblMerchantPh.Name = "lblMerchantPh";
            this.lblMerchantPh.Size = new System.Drawing.Size(81, 13);
            this.lblMerchantPh.TabIndex = 6;
            this.lblMerchantPh.Text = "Phone Number:";
            // 
            // txtMerchantPh
            // 
            this.txtMerchantPh.Location = new System.Drawing.Point(103, 81);
            this.txtMerchantPh.MaxLength = 64;
            this.txtMerchantPh.Name = "txtMerchantPh";
            this.txtMerchantPh.Size = new System.Drawing.Size(260, 20);
            this.txtMerchantPh.TabIndex = 7;
            // 
            // groupBoxReceipt
            // 
            this.groupBoxReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxReceipt.Controls.Add(this.chkPromptCustomerReceipt);
            this.groupBoxReceipt.Controls.Add(this.tableLayoutPanelReceipt);
            this.groupBoxReceipt.Location = new System.Drawing.Point(3, 3);
            this.groupBoxReceipt.Name = "groupBoxReceipt";
            this.groupBoxReceipt.Size = new System.Drawing.Size(416, 288);
            this.groupBoxReceipt.TabIndex = 2;
            this.groupBoxReceipt.TabStop = false;
            this.groupBoxReceipt.Text = "Receipt";
            // 
            // chkPromptCustomerReceipt
            // 
            this.chkPromptCustomerReceipt.AutoSize = true;
            this.chkPromptCustomerReceipt.Location = new System.Drawing.Point(109, 265);
            this.chkPromptCustomerReceipt.Name = "chkPromptCustomerReceipt";
            this.chkPromptCustomerReceipt.Size = new System.Drawing.Size(185, 17);
            this.chkPromptCustomerReceipt.TabIndex = 7;
            this.chkPromptCustomerReceipt.Text = "Prompt Customer Receipt Options";
            this.chkPromptCustomerReceipt.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanelReceipt
            // 
            this.tableLayoutPanelReceipt.ColumnCount = 2;
            this.tableLayoutPanelReceipt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelReceipt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelReceipt.Controls.Add(this.lblMerchantName, 0, 0);
            this.tableLayoutPanelReceipt.Controls.Add(this.txtReceiptText, 1, 4);
            this.tableLayoutPanelReceipt.Controls.Add(this.txtMerchantName, 1, 0);
            this.tableLayoutPanelReceipt.Controls.Add(this.txtMerchantAddress, 1, 1);
            this.tableLayoutPanelReceipt.Controls.Add(this.txtMerchantCity, 1, 2);
            this.tableLayoutPanelReceipt.Controls.Add(this.lblReceiptText, 0, 4);
            this.tableLayoutPanelReceipt.Controls.Add(this.lblMerchantAddress, 0, 1);
            this.tableLayoutPanelReceipt.Controls.Add(this.txtMerchantPh, 1, 3);
            this.tableLayoutPanelReceipt.Controls.Add(this.lblMerchantPh, 0, 3);
            this.tableLayoutPanelReceipt.Controls.Add(this.lblMerchantCity, 0, 2);
            this.tableLayoutPanelReceipt.Controls.Add(this.label1, 1, 5);
            this.tableLayoutPanelReceipt.Location = new System.Drawing.Point(6, 19);
            this.tableLayoutPanelReceipt.Name = "tableLayoutPanelReceipt";
            this.tableLayoutPanelReceipt.RowCount = 6;
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelReceipt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelReceipt.Size = new System.Drawing.Size(371, 240);
            this.tableLayoutPanelReceipt.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(189, 223);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(179, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Appears at the bottom of the receipt.";
            // 
            // groupBoxPrinting
            // 
            this.groupBoxPrinting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPrinting.Controls.Add(this.tableLayoutPanelPrinting);
            this.groupBoxPrinting.Location = new System.Drawing.Point(3, 297);
            this.groupBoxPrinting.Name = "groupBoxPrinting";
            this.groupBoxPrinting.Size = new System.Drawing.Size(416, 135);
            this.groupBoxPrinting.TabIndex = 3;
            this.groupBoxPrinting.TabStop = false;
            this.groupBoxPrinting.Text = "Printing";
            // 
            // tableLayoutPanelPrinting
            // 
            this.tableLayoutPanelPrinting.ColumnCount = 2;
            this.tableLayoutPanelPrinting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanelPrinting.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanelPrinting.Controls.Add(this.chkCopies2, 1, 3);
            this.tableLayoutPanelPrinting.Controls.Add(this.chkAutoPrintReceipt, 1, 2);
            this.tableLayoutPanelPrinting.Controls.Add(this.txtCopies, 1, 1);
            this.tableLayoutPanelPrinting.Controls.Add(this.lblDefaultPrinter, 0, 0);
            this.tableLayoutPanelPrinting.Controls.Add(this.lblCopies, 0, 1);
            this.tableLayoutPanelPrinting.Controls.Add(this.flowLayoutPanelDefaultPrinter, 1, 0);
            this.tableLayoutPanelPrinting.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanelPrinting.Name = "tableLayoutPanelPrinting";
            this.tableLayoutPanelPrinting.RowCount = 4;
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPrinting.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelPrinting.Size = new System.Drawing.Size(397, 107);
            this.tableLayoutPanelPrinting.TabIndex = 0;
            // 
            // flowLayoutPanelDefaultPrinter
            // 
            this.flowLayoutPanelDefaultPrinter.AutoSize = true;
            this.flowLayoutPanelDefaultPrinter.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelDefaultPrinter.Controls.Add(this.txtDefaultPrinter);
            this.flowLayoutPanelDefaultPrinter.Controls.Add(this.btnDefaultPrinter);
            this.flowLayoutPanelDefaultPrinter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelDefaultPrinter.Location = new System.Drawing.Point(100, 0);
            this.flowLayoutPanelDefaultPrinter.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanelDefaultPrinter.Name = "flowLayoutPanelDefaultPrinter";
            this.flowLayoutPanelDefaultPrinter.Size = new System.Drawing.Size(297, 29);
            this.flowLayoutPanelDefaultPrinter.TabIndex = 1;
            // 
            // ReceiptPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxPrinting);
            this.Controls.Add(this.groupBoxReceipt);
            this.Name = "ReceiptPanel";
            this.Size = new System.Drawing.Size(422, 450);
            ((System.ComponentModel.ISupportInitialize)(this.txtCopies)).EndInit();
            this.groupBoxReceipt.ResumeLayout(false);
            this.groupBoxReceipt.PerformLayout();
            this.tableLayoutPanelReceipt.ResumeLayout(false);
            this.tableLayoutPanelReceipt.PerformLayout();
            this.groupBoxPrinting.ResumeLayout(false);
            this.tableLayoutPanelPrinting.ResumeLayout(false);
            this.tableLayoutPanelPrinting.PerformLayout();
            this.flowLayoutPanelDefaultPrinter.ResumeLayout(false);
            this.flowLayoutPanelDefaultPrinter.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
