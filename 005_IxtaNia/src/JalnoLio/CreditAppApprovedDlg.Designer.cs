namespace IxtaNia.JalnoLio
{
    partial class CreditAppApprovedDlg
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOrderId = new System.Windows.Forms.Label();
            this.lblTransactionId = new System.Windows.Forms.Label();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.txtTransactionId = new System.Windows.Forms.TextBox();
            this.txtCustomerMessage = new System.Windows.Forms.TextBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnUpdateRO = new System.Windows.Forms.Button();
            this.picApproved = new System.Windows.Forms.PictureBox();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.tableApproved = new System.Windows.Forms.TableLayoutPanel();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picApproved)).BeginInit();
            this.tableForm.SuspendLayout();
            this.tableApproved.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOrderId
            // 
            this.lblOrderId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderId.AutoSize = true;
            this.lblOrderId.Location = new System.Drawing.Point(43, 29);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(50, 13);
            this.lblOrderId.TabIndex = 1;
            this.lblOrderId.Text = "Order ID:";
            // 
            // lblTransactionId
            // 
            this.lblTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransactionId.AutoSize = true;
            this.lblTransactionId.Location = new System.Drawing.Point(13, 49);
            this.lblTransactionId.Name = "lblTransactionId";
            this.lblTransactionId.Size = new System.Drawing.Size(80, 13);
            this.lblTransactionId.TabIndex = 3;
            this.lblTransactionId.Text = "Transaction ID:";
            // 
            // txtOrderId
            // 
            this.txtOrderId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOrderId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtOrderId.Location = new System.Drawing.Point(99, 29);
            this.txtOrderId.MaxLength = 32;
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.ReadOnly = true;
            this.txtOrderId.Size = new System.Drawing.Size(80, 13);
            this.txtOrderId.TabIndex = 2;
            this.txtOrderId.TabStop = false;
            // 
            // txtTransactionId
            // 
            this.txtTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTransactionId.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtTransactionId.Location = new System.Drawing.Point(99, 49);
            this.txtTransactionId.MaxLength = 32;
            this.txtTransactionId.Name = "txtTransactionId";
            this.txtTransactionId.ReadOnly = true;
            this.txtTransactionId.Size = new System.Drawing.Size(80, 13);
            this.txtTransactionId.TabIndex = 4;
            this.txtTransactionId.TabStop = false;
            // 
            // txtCustomerMessage
            // 
            this.txtCustomerMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableApproved.SetColumnSpan(this.txtCustomerMessage, 2);
            this.txtCustomerMessage.Location = new System.Drawing.Point(6, 89);
            this.txtCustomerMessage.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.txtCustomerMessage.MaxLength = 32;
            this.txtCustomerMessage.Multiline = true;
            this.txtCustomerMessage.Name = "txtCustomerMessage";
            this.txtCustomerMessage.ReadOnly = true;
            this.txtCustomerMessage.Size = new System.Drawing.Size(258, 43);
            this.txtCustomerMessage.TabIndex = 7;
            this.txtCustomerMessage.TabStop = false;
            this.txtCustomerMessage.Text = ".\r\n.\r\n.";
            // 
            // btnClose
            // 
            this.btnClose.CausesValidation = false;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(84, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 1;
            this.btnClose.Text = "Close";
            // 
            // btnUpdateRO
            // 
            this.btnUpdateRO.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnUpdateRO.Location = new System.Drawing.Point(3, 3);
            this.btnUpdateRO.Name = "btnUpdateRO";
            this.btnUpdateRO.Size = new System.Drawing.Size(75, 23);
            this.btnUpdateRO.TabIndex = 0;
            this.btnUpdateRO.Text = "Checkout";

            // 
            // picApproved
            // 
            this.picApproved.Image = global::IxtaNia.Properties.Resources.accept;
            this.picApproved.Location = new System.Drawing.Point(3, 3);
            this.picApproved.Name = "picApproved";
            this.picApproved.Size = new System.Drawing.Size(32, 32);
            this.picApproved.TabIndex = 3;
            this.picApproved.TabStop = false;
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.tableApproved, 1, 0);
            this.tableForm.Controls.Add(this.picApproved, 0, 0);
            this.tableForm.Controls.Add(this.flowLayoutPanel1, 1, 1);
            this.tableForm.Location = new System.Drawing.Point(12, 12);
            this.tableForm.Name = "tableForm";
            this.tableForm.RowCount = 2;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29));
            this.tableForm.Size = new System.Drawing.Size(314, 169);
            this.tableForm.TabIndex = 4;
            // 
            // tableApproved
            // 
            this.tableApproved.AutoSize = true;
            this.tableApproved.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableApproved.ColumnCount = 2;
            this.tableApproved.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableApproved.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableApproved.Controls.Add(this.lblTransactionId, 0, 2);
            this.tableApproved.Controls.Add(this.lblOrderId, 0, 1);
            this.tableApproved.Controls.Add(this.txtTransactionId, 1, 2);
            this.tableApproved.Controls.Add(this.txtOrderId, 1, 1);
            this.tableApproved.Controls.Add(this.lblStatus, 0, 0);
            this.tableApproved.Controls.Add(this.txtCustomerMessage, 0, 4);
            this.tableApproved.Controls.Add(this.lblCreditLimit, 0, 3);
            this.tableApproved.Controls.Add(this.txtCreditLimit, 1, 3);
            this.tableApproved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableApproved.Location = new System.Drawing.Point(41, 3);
            this.tableApproved.Name = "tableApproved";
            this.tableApproved.RowCount = 5;
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableApproved.Size = new System.Drawing.Size(270, 135);
            this.tableApproved.TabIndex = 0;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.tableApproved.SetColumnSpan(this.lblStatus, 2);
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStatus.Location = new System.Drawing.Point(3, 6);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(264, 14);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Customer Application is APPROVED.";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCreditLimit.AutoSize = true;
            this.lblCreditLimit.Location = new System.Drawing.Point(32, 69);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(61, 13);
            this.lblCreditLimit.TabIndex = 5;
            this.lblCreditLimit.Text = "Credit Limit:";
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreditLimit.Location = new System.Drawing.Point(99, 69);
            this.txtCreditLimit.MaxLength = 32;
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(80, 13);
            this.txtCreditLimit.TabIndex = 6;
            this.txtCreditLimit.TabStop = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnUpdateRO);
            this.flowLayoutPanel1.Controls.Add(this.btnClose);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(152, 141);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(162, 29);
            this.flowLayoutPanel1.TabIndex = 1;

            // 
            // CreditAppApprovedDlg
            // 
            this.AcceptButton = this.btnUpdateRO;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(338, 193);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditAppApprovedDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Approved";
            ((System.ComponentModel.ISupportInitialize)(this.picApproved)).EndInit();
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            this.tableApproved.ResumeLayout(false);
            this.tableApproved.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblTransactionId;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.TextBox txtTransactionId;
        private System.Windows.Forms.Button btnUpdateRO;
        private System.Windows.Forms.TextBox txtCustomerMessage;
        private System.Windows.Forms.PictureBox picApproved;
        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.TableLayoutPanel tableApproved;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblCreditLimit;
        private System.Windows.Forms.TextBox txtCreditLimit;
    }
}
