namespace IxtaNia {
    partial class GiftCardDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelDlgBtns = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAddValue = new System.Windows.Forms.Button();
            this.btnBalanceInquiry = new System.Windows.Forms.Button();
            this.btnIssue = new System.Windows.Forms.Button();
            this.btnDeactivate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnPrint = new System.Windows.Forms.Button();
            this.tableAddValue = new System.Windows.Forms.TableLayoutPanel();
            this.panelSwipe = new System.Windows.Forms.FlowLayoutPanel();
            this.flowCCNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.txtCCNumber = new System.Windows.Forms.TextBox();
            this.txtCCMask = new System.Windows.Forms.TextBox();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.lblCCNum = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.printDlg = new System.Windows.Forms.PrintDialog();
            this.panelDlgBtns.SuspendLayout();
            this.tableAddValue.SuspendLayout();
            this.panelSwipe.SuspendLayout();
            this.flowCCNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDlgBtns
            // 
            this.panelDlgBtns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDlgBtns.AutoSize = true;
            this.panelDlgBtns.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDlgBtns.Controls.Add(this.btnAddValue);
            this.panelDlgBtns.Controls.Add(this.btnBalanceInquiry);
            this.panelDlgBtns.Controls.Add(this.btnIssue);
            this.panelDlgBtns.Controls.Add(this.btnDeactivate);
            this.panelDlgBtns.Controls.Add(this.btnCancel);
            this.panelDlgBtns.Controls.Add(this.btnPrint);
            this.panelDlgBtns.Location = new System.Drawing.Point(-203, 74);
            this.panelDlgBtns.Name = "panelDlgBtns";
            this.panelDlgBtns.Size = new System.Drawing.Size(518, 29);
            this.panelDlgBtns.TabIndex = 1;
            this.panelDlgBtns.WrapContents = false;
            // 
            // btnAddValue
            // 
            this.btnAddValue.Location = new System.Drawing.Point(3, 3);
            this.btnAddValue.Name = "btnAddValue";
            this.btnAddValue.Size = new System.Drawing.Size(75, 23);
            this.btnAddValue.TabIndex = 0;
            this.btnAddValue.Text = "Add Value";
            this.btnAddValue.UseVisualStyleBackColor = true;
            this.btnAddValue.Visible = false;
            this.btnAddValue.Click += new System.EventHandler(this.btnAddValue_Click);
            // 
            // btnBalanceInquiry
            // 
            this.btnBalanceInquiry.Location = new System.Drawing.Point(84, 3);
            this.btnBalanceInquiry.Name = "btnBalanceInquiry";
            this.btnBalanceInquiry.Size = new System.Drawing.Size(95, 23);
            this.btnBalanceInquiry.TabIndex = 1;
            this.btnBalanceInquiry.Text = "Check Balance";
            this.btnBalanceInquiry.UseVisualStyleBackColor = true;
            this.btnBalanceInquiry.Visible = false;
            this.btnBalanceInquiry.Click += new System.EventHandler(this.btnBalanceInquiry_Click);
            // 
            // btnIssue
            // 
            this.btnIssue.Location = new System.Drawing.Point(185, 3);
            this.btnIssue.Name = "btnIssue";
            this.btnIssue.Size = new System.Drawing.Size(75, 23);
            this.btnIssue.TabIndex = 2;
            this.btnIssue.Text = "Issue";
            this.btnIssue.UseVisualStyleBackColor = true;
            this.btnIssue.Visible = false;
            this.btnIssue.Click += new System.EventHandler(this.btnIssue_Click);
            // 
            // btnDeactivate
            // 
            this.btnDeactivate.Location = new System.Drawing.Point(266, 3);
            this.btnDeactivate.Name = "btnDeactivate";
            this.btnDeactivate.Size = new System.Drawing.Size(75, 23);
            this.btnDeactivate.TabIndex = 3;
            this.btnDeactivate.Text = "Deactivate";
            this.btnDeactivate.UseVisualStyleBackColor = true;
            this.btnDeactivate.Visible = false;
            this.btnDeactivate.Click += new System.EventHandler(this.btnDeactivate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(347, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Location = new System.Drawing.Point(428, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 23);
            this.btnPrint.TabIndex = 6;
            this.btnPrint.Text = "Print Receipt";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // tableAddValue
            // 
            this.tableAddValue.ColumnCount = 2;
            this.tableAddValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 84F));
            this.tableAddValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAddValue.Controls.Add(this.panelSwipe, 1, 0);
            this.tableAddValue.Controls.Add(this.lblCCNum, 0, 0);
            this.tableAddValue.Controls.Add(this.lblAmount, 0, 1);
            this.tableAddValue.Controls.Add(this.txtAmount, 1, 1);
            this.tableAddValue.Location = new System.Drawing.Point(9, 12);
            this.tableAddValue.Name = "tableAddValue";
            this.tableAddValue.RowCount = 2;
            this.tableAddValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableAddValue.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAddValue.Size = new System.Drawing.Size(306, 56);
            this.tableAddValue.TabIndex = 0;
            // 
            // panelSwipe
            // 
            this.panelSwipe.Controls.Add(this.flowCCNumber);
            this.panelSwipe.Controls.Add(this.btnSwipe);
            this.panelSwipe.Location = new System.Drawing.Point(84, 0);
            this.panelSwipe.Margin = new System.Windows.Forms.Padding(0);
            this.panelSwipe.Name = "panelSwipe";
            this.panelSwipe.Size = new System.Drawing.Size(222, 29);
            this.panelSwipe.TabIndex = 1;
            // 
            // flowCCNumber
            // 
            this.flowCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.flowCCNumber.Controls.Add(this.txtCCNumber);
            this.flowCCNumber.Controls.Add(this.txtCCMask);
            this.flowCCNumber.Location = new System.Drawing.Point(0, 1);
            this.flowCCNumber.Margin = new System.Windows.Forms.Padding(0);
            this.flowCCNumber.Name = "flowCCNumber";
            this.flowCCNumber.Size = new System.Drawing.Size(128, 26);
            this.flowCCNumber.TabIndex = 2;
            this.flowCCNumber.WrapContents = false;
            // 
            // txtCCNumber
            // 
            this.txtCCNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCCNumber.Location = new System.Drawing.Point(3, 3);
            this.txtCCNumber.Name = "txtCCNumber";
            this.txtCCNumber.Size = new System.Drawing.Size(122, 20);
            this.txtCCNumber.TabIndex = 0;
            // 
            // txtCCMask
            // 
            this.txtCCMask.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCCMask.Location = new System.Drawing.Point(131, 3);
            this.txtCCMask.Name = "txtCCMask";
            this.txtCCMask.Size = new System.Drawing.Size(122, 20);
            this.txtCCMask.TabIndex = 2;
            this.txtCCMask.Visible = false;
            // 
            // btnSwipe
            // 
            this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSwipe.Location = new System.Drawing.Point(131, 3);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 1;
            this.btnSwipe.Text = "Swipe";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // lblCCNum
            // 
            this.lblCCNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCCNum.AutoSize = true;
            this.lblCCNum.Location = new System.Drawing.Point(3, 8);
            this.lblCCNum.Name = "lblCCNum";
            this.lblCCNum.Size = new System.Drawing.Size(72, 13);
            this.lblCCNum.TabIndex = 0;
            this.lblCCNum.Text = "Card Number:";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 36);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(46, 13);
            this.lblAmount.TabIndex = 2;
            this.lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(87, 32);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(75, 20);
            this.txtAmount.TabIndex = 3;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 107);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 102;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // printDlg
            // 
            this.printDlg.UseEXDialog = true;
            // 
            // GiftCardDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(327, 123);
            this.Controls.Add(this.panelDlgBtns);
            this.Controls.Add(this.tableAddValue);
            this.Controls.Add(this.lblVersion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GiftCardDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Gift Card";
            this.panelDlgBtns.ResumeLayout(false);
            this.tableAddValue.ResumeLayout(false);
            this.tableAddValue.PerformLayout();
            this.panelSwipe.ResumeLayout(false);
            this.flowCCNumber.ResumeLayout(false);
            this.flowCCNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel panelDlgBtns;
        private System.Windows.Forms.Button btnAddValue;
        private System.Windows.Forms.Button btnIssue;
        private System.Windows.Forms.Button btnDeactivate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableAddValue;
        private System.Windows.Forms.FlowLayoutPanel panelSwipe;
        private System.Windows.Forms.TextBox txtCCNumber;
        private System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.Label lblCCNum;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Button btnBalanceInquiry;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel flowCCNumber;
        private System.Windows.Forms.TextBox txtCCMask;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.PrintDialog printDlg;
    }
}
