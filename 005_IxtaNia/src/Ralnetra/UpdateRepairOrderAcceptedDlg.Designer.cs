namespace IxtaNia.Ralnetra
{
    partial class UpdateRepairOrderAcceptedDlg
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
            this.pbAccepted = new System.Windows.Forms.PictureBox();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblAccepted = new System.Windows.Forms.Label();
            this.tableAccepted = new System.Windows.Forms.TableLayoutPanel();
            this.txtLeaseNumber = new System.Windows.Forms.TextBox();
            this.lblLeaseNumber = new System.Windows.Forms.Label();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.printDlg = new System.Windows.Forms.PrintDialog();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccepted)).BeginInit();
            this.tableAccepted.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbAccepted
            // 
            this.pbAccepted.Image = global::IxtaNia.Properties.Resources.accept;
            this.pbAccepted.Location = new System.Drawing.Point(3, 3);
            this.pbAccepted.Name = "pbAccepted";
            this.tableAccepted.SetRowSpan(this.pbAccepted, 3);
            this.pbAccepted.Size = new System.Drawing.Size(32, 32);
            this.pbAccepted.TabIndex = 0;
            this.pbAccepted.TabStop = false;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(98, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(87, 23);
            this.btnPrint.TabIndex = 1;
            this.btnPrint.Text = "Print Receipt";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Visible = true;
            this.btnPrint.Click += new System.EventHandler(this.PrintReceipt);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(5, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblAccepted
            // 
            this.lblAccepted.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAccepted.AutoSize = true;
            this.tableAccepted.SetColumnSpan(this.lblAccepted, 2);
            this.lblAccepted.Location = new System.Drawing.Point(43, 8);
            this.lblAccepted.Name = "lblAccepted";
            this.lblAccepted.Size = new System.Drawing.Size(114, 13);
            this.lblAccepted.TabIndex = 0;
            this.lblAccepted.Text = "Repair Order Updated!";
            this.lblAccepted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableAccepted
            // 
            this.tableAccepted.ColumnCount = 3;
            this.tableAccepted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableAccepted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86F));
            this.tableAccepted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccepted.Controls.Add(this.txtLeaseNumber, 2, 1);
            this.tableAccepted.Controls.Add(this.pbAccepted, 0, 0);
            this.tableAccepted.Controls.Add(this.lblAccepted, 1, 0);
            this.tableAccepted.Controls.Add(this.lblLeaseNumber, 1, 1);
            this.tableAccepted.Controls.Add(this.lblAmount, 1, 2);
            this.tableAccepted.Controls.Add(this.txtAmount, 2, 2);
            this.tableAccepted.Controls.Add(this.lblMessage, 1, 3);
            this.tableAccepted.Location = new System.Drawing.Point(12, 12);
            this.tableAccepted.Name = "tableAccepted";
            this.tableAccepted.RowCount = 4;
            this.tableAccepted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableAccepted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccepted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAccepted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 44F));
            this.tableAccepted.Size = new System.Drawing.Size(233, 116);
            this.tableAccepted.TabIndex = 1;
            // 
            // txtLeaseNumber
            // 
            this.txtLeaseNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtLeaseNumber.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtLeaseNumber.Location = new System.Drawing.Point(129, 33);
            this.txtLeaseNumber.Name = "txtLeaseNumber";
            this.txtLeaseNumber.ReadOnly = true;
            this.txtLeaseNumber.Size = new System.Drawing.Size(100, 13);
            this.txtLeaseNumber.TabIndex = 2;
            this.txtLeaseNumber.TabStop = false;
            // 
            // lblLeaseNumber
            // 
            this.lblLeaseNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeaseNumber.AutoSize = true;
            this.lblLeaseNumber.Location = new System.Drawing.Point(43, 33);
            this.lblLeaseNumber.Name = "lblLeaseNumber";
            this.lblLeaseNumber.Size = new System.Drawing.Size(79, 13);
            this.lblLeaseNumber.TabIndex = 1;
            this.lblLeaseNumber.Text = "Lease Number:";
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(43, 53);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(46, 13);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAmount.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtAmount.Location = new System.Drawing.Point(129, 53);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.ReadOnly = true;
            this.txtAmount.Size = new System.Drawing.Size(100, 13);
            this.txtAmount.TabIndex = 4;
            this.txtAmount.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMessage.AutoSize = true;
            this.tableAccepted.SetColumnSpan(this.lblMessage, 2);
            this.lblMessage.Location = new System.Drawing.Point(43, 73);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(184, 39);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "The customer will receive a message to sign the lease agreement and submit initial payment.";
            // 
            // printDlg
            // 
            this.printDlg.UseEXDialog = true;
            // 
            // flowButtons
            // 
            this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowButtons.Controls.Add(this.btnPrint);
            this.flowButtons.Controls.Add(this.btnOK);
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Location = new System.Drawing.Point(57, 134);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new System.Drawing.Size(188, 29);
            this.flowButtons.TabIndex = 0;
            // 
            // UpdateRepairOrderAcceptedDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(257, 175);
            this.Controls.Add(this.flowButtons);
            this.Controls.Add(this.tableAccepted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateRepairOrderAcceptedDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accepted";
            this.Load += new System.EventHandler(this.UpdateRepairOrderAcceptedDlg_Load);
            this.Shown += new System.EventHandler(this.UpdateRepairOrderAcceptedDlg_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pbAccepted)).EndInit();
            this.tableAccepted.ResumeLayout(false);
            this.tableAccepted.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pbAccepted;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label lblAccepted;
        private System.Windows.Forms.TableLayoutPanel tableAccepted;
        private System.Windows.Forms.PrintDialog printDlg;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.TextBox txtLeaseNumber;
        private System.Windows.Forms.Label lblLeaseNumber;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblMessage;
    }
}
