using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LoyaltySummary
{
    internal partial class MockLoyaltyDlg
    {
        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private IxtaNia.Mobile.MyButton btnFinish;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private MockSummaryPanel mockSummaryPanel1;
        private TableLayoutPanel tableInvoiceDetails;
        private Label labelCustomerName;
        private Label labelDate;
        private Label labelOrderNumber;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            pictureBox1 = new PictureBox();
            tableLayoutPanel3 = new TableLayoutPanel();
            mockSummaryPanel1 = new MockSummaryPanel();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnFinish = new IxtaNia.Mobile.MyButton();
            tableInvoiceDetails = new TableLayoutPanel();
            labelCustomerName = new Label();
            labelDate = new Label();
            labelOrderNumber = new Label();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            tableInvoiceDetails.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(396, 516);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(pictureBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(tableInvoiceDetails, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(390, 61);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Properties.Resources.RGB_misaRo_LOYALTY__1B_2Z_1x;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Margin = new Padding(3, 3, 3, 15);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(207, 43);
            pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.BackColor = SystemColors.Window;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(mockSummaryPanel1, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 67);
            tableLayoutPanel3.Margin = new Padding(3, 0, 3, 0);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(390, 390);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // mockSummaryPanel1
            // 
            mockSummaryPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            mockSummaryPanel1.Location = new Point(0, 0);
            mockSummaryPanel1.Margin = new Padding(0);
            mockSummaryPanel1.MaximumSize = new Size(390, 390);
            mockSummaryPanel1.MinimumSize = new Size(390, 390);
            mockSummaryPanel1.Name = "mockSummaryPanel1";
            mockSummaryPanel1.Size = new Size(390, 390);
            mockSummaryPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.None;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(btnFinish);
            flowLayoutPanel1.Location = new Point(145, 460);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(0, 6, 0, 6);
            flowLayoutPanel1.Size = new Size(106, 53);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // btnFinish
            // 
            btnFinish.BackColor = Color.FromArgb(33, 63, 153);
            btnFinish.DialogResult = DialogResult.OK;
            btnFinish.ForeColor = Color.White;
            btnFinish.Location = new Point(3, 9);
            btnFinish.Name = "btnFinish";
            btnFinish.Size = new Size(100, 35);
            btnFinish.TabIndex = 1;
            btnFinish.Text = "Finish in POS";
            btnFinish.UseVisualStyleBackColor = false;
            btnFinish.Click += btnFinish_Click;
            // 
            // tableInvoiceDetails
            // 
            tableInvoiceDetails.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            tableInvoiceDetails.AutoSize = true;
            tableInvoiceDetails.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableInvoiceDetails.ColumnCount = 1;
            tableInvoiceDetails.ColumnStyles.Add(new ColumnStyle());
            tableInvoiceDetails.Controls.Add(labelCustomerName, 0, 0);
            tableInvoiceDetails.Controls.Add(labelDate, 0, 1);
            tableInvoiceDetails.Controls.Add(labelOrderNumber, 0, 2);
            tableInvoiceDetails.Location = new Point(304, 3);
            tableInvoiceDetails.Name = "tableInvoiceDetails";
            tableInvoiceDetails.RowCount = 3;
            tableInvoiceDetails.RowStyles.Add(new RowStyle());
            tableInvoiceDetails.RowStyles.Add(new RowStyle());
            tableInvoiceDetails.RowStyles.Add(new RowStyle());
            tableInvoiceDetails.Size = new Size(83, 45);
            tableInvoiceDetails.TabIndex = 3;
            // 
            // labelCustomerName
            // 
            labelCustomerName.Anchor = AnchorStyles.Right;
            labelCustomerName.AutoSize = true;
            labelCustomerName.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelCustomerName.Location = new Point(3, 3);
            labelCustomerName.Margin = new Padding(3, 3, 3, 0);
            labelCustomerName.Name = "labelCustomerName";
            labelCustomerName.Size = new Size(77, 13);
            labelCustomerName.TabIndex = 0;
            labelCustomerName.Text = "Example Name";
            // 
            // labelDate
            // 
            labelDate.Anchor = AnchorStyles.Right;
            labelDate.AutoSize = true;
            labelDate.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelDate.Location = new Point(43, 16);
            labelDate.Name = "labelDate";
            labelDate.Size = new Size(37, 13);
            labelDate.TabIndex = 1;
            labelDate.Text = "1/1/21";
            // 
            // labelOrderNumber
            // 
            labelOrderNumber.Anchor = AnchorStyles.Right;
            labelOrderNumber.AutoSize = true;
            labelOrderNumber.Font = new Font("Microsoft Sans Serif", 7.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelOrderNumber.Location = new Point(9, 29);
            labelOrderNumber.Margin = new Padding(3, 0, 3, 3);
            labelOrderNumber.Name = "labelOrderNumber";
            labelOrderNumber.Size = new Size(71, 13);
            labelOrderNumber.TabIndex = 2;
            labelOrderNumber.Text = "A-123456789";
            // 
            // MockLoyaltyDlg
            // 
            AcceptButton = btnFinish;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            ClientSize = new Size(396, 516);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "MockLoyaltyDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "misaRo Loyalty";
            Load += LoyaltyDlg_Load;
            Shown += LoyaltyDlg_Shown;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox1).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            flowLayoutPanel1.ResumeLayout(false);
            tableInvoiceDetails.ResumeLayout(false);
            tableInvoiceDetails.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
