namespace IxtaNia
{
    partial class BalanceInquiryResultDlg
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
            this.tableAccount = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.lblAcctType = new System.Windows.Forms.Label();
            this.txtAcctType = new System.Windows.Forms.TextBox();
            this.lblAcctNumber = new System.Windows.Forms.Label();
            this.txtAcctNumber = new System.Windows.Forms.TextBox();
            this.lblBalance = new System.Windows.Forms.Label();
            this.txtAvailableCredit = new System.Windows.Forms.TextBox();
            this.txtBalance = new System.Windows.Forms.TextBox();
            this.lblAvailableCredit = new System.Windows.Forms.Label();
            this.btnSale = new System.Windows.Forms.Button();
            this.btnAuth = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableAccount.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableAccount
            // 
            this.tableAccount.ColumnCount = 2;
            this.tableAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableAccount.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccount.Controls.Add(this.label1, 0, 4);
            this.tableAccount.Controls.Add(this.lblAcctType, 0, 0);
            this.tableAccount.Controls.Add(this.txtAcctType, 1, 0);
            this.tableAccount.Controls.Add(this.lblAcctNumber, 0, 1);
            this.tableAccount.Controls.Add(this.txtAcctNumber, 1, 1);
            this.tableAccount.Controls.Add(this.lblBalance, 0, 2);
            this.tableAccount.Controls.Add(this.txtAvailableCredit, 1, 3);
            this.tableAccount.Controls.Add(this.txtBalance, 1, 2);
            this.tableAccount.Controls.Add(this.lblAvailableCredit, 0, 3);
            this.tableAccount.Location = new System.Drawing.Point(9, 12);
            this.tableAccount.Name = "tableAccount";
            this.tableAccount.RowCount = 5;
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccount.Size = new System.Drawing.Size(250, 114);
            this.tableAccount.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.tableAccount.SetColumnSpan(this.label1, 2);
            this.label1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.label1.Location = new System.Drawing.Point(102, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(145, 26);
            this.label1.TabIndex = 7;
            this.label1.Text = "Available credit does not\r\ninclude pending transactions.";
            // 
            // lblAcctType
            // 
            this.lblAcctType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcctType.AutoSize = true;
            this.lblAcctType.Location = new System.Drawing.Point(3, 3);
            this.lblAcctType.Name = "lblAcctType";
            this.lblAcctType.Size = new System.Drawing.Size(77, 13);
            this.lblAcctType.TabIndex = 0;
            this.lblAcctType.Text = "Account Type:";
            // 
            // txtAcctType
            // 
            this.txtAcctType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAcctType.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAcctType.Location = new System.Drawing.Point(103, 3);
            this.txtAcctType.Name = "txtAcctType";
            this.txtAcctType.ReadOnly = true;
            this.txtAcctType.Size = new System.Drawing.Size(140, 13);
            this.txtAcctType.TabIndex = 1;
            // 
            // lblAcctNumber
            // 
            this.lblAcctNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAcctNumber.AutoSize = true;
            this.lblAcctNumber.Location = new System.Drawing.Point(3, 23);
            this.lblAcctNumber.Name = "lblAcctNumber";
            this.lblAcctNumber.Size = new System.Drawing.Size(90, 13);
            this.lblAcctNumber.TabIndex = 2;
            this.lblAcctNumber.Text = "Account Number:";
            // 
            // txtAcctNumber
            // 
            this.txtAcctNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAcctNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAcctNumber.Location = new System.Drawing.Point(103, 23);
            this.txtAcctNumber.Name = "txtAcctNumber";
            this.txtAcctNumber.ReadOnly = true;
            this.txtAcctNumber.Size = new System.Drawing.Size(140, 13);
            this.txtAcctNumber.TabIndex = 3;
            // 
            // lblBalance
            // 
            this.lblBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBalance.Location = new System.Drawing.Point(3, 43);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Size = new System.Drawing.Size(82, 14);
            this.lblBalance.TabIndex = 8;
            this.lblBalance.Text = "Balance:";
            // 
            // txtAvailableCredit
            // 
            this.txtAvailableCredit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAvailableCredit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAvailableCredit.Location = new System.Drawing.Point(103, 63);
            this.txtAvailableCredit.Name = "txtAvailableCredit";
            this.txtAvailableCredit.ReadOnly = true;
            this.txtAvailableCredit.Size = new System.Drawing.Size(140, 13);
            this.txtAvailableCredit.TabIndex = 5;
            this.txtAvailableCredit.Text = "-";
            // 
            // txtBalance
            // 
            this.txtBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtBalance.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtBalance.Location = new System.Drawing.Point(103, 43);
            this.txtBalance.Name = "txtBalance";
            this.txtBalance.ReadOnly = true;
            this.txtBalance.Size = new System.Drawing.Size(140, 13);
            this.txtBalance.TabIndex = 9;
            this.txtBalance.Text = "-";
            // 
            // lblAvailableCredit
            // 
            this.lblAvailableCredit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAvailableCredit.AutoSize = true;
            this.lblAvailableCredit.Location = new System.Drawing.Point(3, 63);
            this.lblAvailableCredit.Name = "lblAvailableCredit";
            this.lblAvailableCredit.Size = new System.Drawing.Size(83, 13);
            this.lblAvailableCredit.TabIndex = 4;
            this.lblAvailableCredit.Text = "Available Credit:";
            // 
            // btnSale
            // 
            this.btnSale.Location = new System.Drawing.Point(3, 3);
            this.btnSale.Name = "btnSale";
            this.btnSale.Size = new System.Drawing.Size(75, 23);
            this.btnSale.TabIndex = 1;
            this.btnSale.Text = "Sale";
            this.btnSale.UseVisualStyleBackColor = true;
            this.btnSale.Visible = false;
            this.btnSale.Click += new System.EventHandler(this.btnSale_Click);
            // 
            // btnAuth
            // 
            this.btnAuth.Location = new System.Drawing.Point(84, 3);
            this.btnAuth.Name = "btnAuth";
            this.btnAuth.Size = new System.Drawing.Size(82, 23);
            this.btnAuth.TabIndex = 0;
            this.btnAuth.Text = "Authorization";
            this.btnAuth.UseVisualStyleBackColor = true;
            this.btnAuth.Visible = false;
            this.btnAuth.Click += new System.EventHandler(this.btnAuth_Click);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnOK.Location = new System.Drawing.Point(172, 32);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Visible = false;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnAuth);
            this.panelButtons.Controls.Add(this.btnSale);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(9, 133);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(250, 29);
            this.panelButtons.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(172, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // BalanceInquiryResultDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(268, 171);
            this.Controls.Add(this.tableAccount);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BalanceInquiryResultDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Balance Inquiry";
            this.tableAccount.ResumeLayout(false);
            this.tableAccount.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableAccount;
        private System.Windows.Forms.Label lblAcctType;
        private System.Windows.Forms.TextBox txtAcctType;
        private System.Windows.Forms.Label lblAcctNumber;
        private System.Windows.Forms.TextBox txtAcctNumber;
        private System.Windows.Forms.Label lblAvailableCredit;
        private System.Windows.Forms.Label lblBalance;
        private System.Windows.Forms.TextBox txtAvailableCredit;
        private System.Windows.Forms.TextBox txtBalance;
        private System.Windows.Forms.Button btnSale;
        private System.Windows.Forms.Button btnAuth;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnCancel;
    }
}
