namespace IxtaNia.GardaTro
{
    partial class LoanDetailsDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLeaseDetails;
        private System.Windows.Forms.Label lblAPR;
        private System.Windows.Forms.Label lblRecurringPayment;
        private System.Windows.Forms.Label lblLeaseAmount;
        private System.Windows.Forms.Label lblNumPayments;
        private System.Windows.Forms.Label lblPayFrequency;
        private System.Windows.Forms.Label txtAPR;
        private System.Windows.Forms.Label txtRecurringPayment;
        private System.Windows.Forms.Label txtLeaseAmount;
        private System.Windows.Forms.Label txtNumPayments;
        private System.Windows.Forms.Label txtPayFrequency;
        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.Label lblStampTax;
        private System.Windows.Forms.Label txtStampTax;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnOK;
        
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
            this.tableLeaseDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblPayFrequency = new System.Windows.Forms.Label();
            this.lblNumPayments = new System.Windows.Forms.Label();
            this.txtPayFrequency = new System.Windows.Forms.Label();
            this.txtNumPayments = new System.Windows.Forms.Label();
            this.lblLeaseAmount = new System.Windows.Forms.Label();
            this.txtLeaseAmount = new System.Windows.Forms.Label();
            this.lblAPR = new System.Windows.Forms.Label();
            this.txtAPR = new System.Windows.Forms.Label();
            this.lblStampTax = new System.Windows.Forms.Label();
            this.txtRecurringPayment = new System.Windows.Forms.Label();
            this.txtStampTax = new System.Windows.Forms.Label();
            this.lblRecurringPayment = new System.Windows.Forms.Label();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableLeaseDetails.SuspendLayout();
            this.tableForm.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLeaseDetails
            // 
            this.tableLeaseDetails.BackColor = System.Drawing.SystemColors.Window;
            this.tableLeaseDetails.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableLeaseDetails.ColumnCount = 2;
            this.tableLeaseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 144F));
            this.tableLeaseDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLeaseDetails.Controls.Add(this.lblPayFrequency, 0, 5);
            this.tableLeaseDetails.Controls.Add(this.lblNumPayments, 0, 4);
            this.tableLeaseDetails.Controls.Add(this.txtPayFrequency, 1, 5);
            this.tableLeaseDetails.Controls.Add(this.txtNumPayments, 1, 4);
            this.tableLeaseDetails.Controls.Add(this.lblLeaseAmount, 0, 0);
            this.tableLeaseDetails.Controls.Add(this.txtLeaseAmount, 1, 0);
            this.tableLeaseDetails.Controls.Add(this.lblAPR, 0, 1);
            this.tableLeaseDetails.Controls.Add(this.txtAPR, 1, 1);
            this.tableLeaseDetails.Controls.Add(this.lblStampTax, 0, 2);
            this.tableLeaseDetails.Controls.Add(this.txtRecurringPayment, 1, 3);
            this.tableLeaseDetails.Controls.Add(this.txtStampTax, 1, 2);
            this.tableLeaseDetails.Controls.Add(this.lblRecurringPayment, 0, 3);
            this.tableLeaseDetails.Location = new System.Drawing.Point(15, 15);
            this.tableLeaseDetails.Name = "tableLeaseDetails";
            this.tableLeaseDetails.RowCount = 6;
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLeaseDetails.Size = new System.Drawing.Size(234, 156);
            this.tableLeaseDetails.TabIndex = 1;
            // 
            // lblPayFrequency
            // 
            this.lblPayFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPayFrequency.AutoSize = true;
            this.lblPayFrequency.Location = new System.Drawing.Point(4, 137);
            this.lblPayFrequency.Name = "lblPayFrequency";
            this.lblPayFrequency.Size = new System.Drawing.Size(81, 13);
            this.lblPayFrequency.TabIndex = 10;
            this.lblPayFrequency.Text = "Pay Frequency:";
            // 
            // lblNumPayments
            // 
            this.lblNumPayments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblNumPayments.AutoSize = true;
            this.lblNumPayments.Location = new System.Drawing.Point(4, 111);
            this.lblNumPayments.Name = "lblNumPayments";
            this.lblNumPayments.Size = new System.Drawing.Size(135, 13);
            this.lblNumPayments.TabIndex = 8;
            this.lblNumPayments.Text = "Total Number of Payments:";
            // 
            // txtPayFrequency
            // 
            this.txtPayFrequency.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtPayFrequency.AutoSize = true;
            this.txtPayFrequency.Location = new System.Drawing.Point(149, 137);
            this.txtPayFrequency.Name = "txtPayFrequency";
            this.txtPayFrequency.Size = new System.Drawing.Size(10, 13);
            this.txtPayFrequency.TabIndex = 11;
            this.txtPayFrequency.Text = "-";
            // 
            // txtNumPayments
            // 
            this.txtNumPayments.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtNumPayments.AutoSize = true;
            this.txtNumPayments.Location = new System.Drawing.Point(149, 111);
            this.txtNumPayments.Name = "txtNumPayments";
            this.txtNumPayments.Size = new System.Drawing.Size(10, 13);
            this.txtNumPayments.TabIndex = 9;
            this.txtNumPayments.Text = "-";
            // 
            // lblLeaseAmount
            // 
            this.lblLeaseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeaseAmount.AutoSize = true;
            this.lblLeaseAmount.Location = new System.Drawing.Point(4, 7);
            this.lblLeaseAmount.Name = "lblLeaseAmount";
            this.lblLeaseAmount.Size = new System.Drawing.Size(78, 13);
            this.lblLeaseAmount.TabIndex = 4;
            this.lblLeaseAmount.Text = "Lease Amount:";
            // 
            // txtLeaseAmount
            // 
            this.txtLeaseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtLeaseAmount.AutoSize = true;
            this.txtLeaseAmount.Location = new System.Drawing.Point(149, 7);
            this.txtLeaseAmount.Name = "txtLeaseAmount";
            this.txtLeaseAmount.Size = new System.Drawing.Size(10, 13);
            this.txtLeaseAmount.TabIndex = 5;
            this.txtLeaseAmount.Text = "-";
            // 
            // lblAPR
            // 
            this.lblAPR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAPR.AutoSize = true;
            this.lblAPR.Location = new System.Drawing.Point(4, 33);
            this.lblAPR.Name = "lblAPR";
            this.lblAPR.Size = new System.Drawing.Size(32, 13);
            this.lblAPR.TabIndex = 0;
            this.lblAPR.Text = "APR:";
            // 
            // txtAPR
            // 
            this.txtAPR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAPR.AutoSize = true;
            this.txtAPR.Location = new System.Drawing.Point(149, 33);
            this.txtAPR.Name = "txtAPR";
            this.txtAPR.Size = new System.Drawing.Size(10, 13);
            this.txtAPR.TabIndex = 1;
            this.txtAPR.Text = "-";
            // 
            // lblStampTax
            // 
            this.lblStampTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStampTax.AutoSize = true;
            this.lblStampTax.Location = new System.Drawing.Point(4, 59);
            this.lblStampTax.Name = "lblStampTax";
            this.lblStampTax.Size = new System.Drawing.Size(92, 13);
            this.lblStampTax.TabIndex = 6;
            this.lblStampTax.Text = "Florida Stamp Tax";
            // 
            // txtRecurringPayment
            // 
            this.txtRecurringPayment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtRecurringPayment.AutoSize = true;
            this.txtRecurringPayment.Location = new System.Drawing.Point(149, 85);
            this.txtRecurringPayment.Name = "txtRecurringPayment";
            this.txtRecurringPayment.Size = new System.Drawing.Size(10, 13);
            this.txtRecurringPayment.TabIndex = 3;
            this.txtRecurringPayment.Text = "-";
            // 
            // txtStampTax
            // 
            this.txtStampTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtStampTax.AutoSize = true;
            this.txtStampTax.Location = new System.Drawing.Point(149, 59);
            this.txtStampTax.Name = "txtStampTax";
            this.txtStampTax.Size = new System.Drawing.Size(10, 13);
            this.txtStampTax.TabIndex = 7;
            this.txtStampTax.Text = "-";
            // 
            // lblRecurringPayment
            // 
            this.lblRecurringPayment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRecurringPayment.AutoSize = true;
            this.lblRecurringPayment.Location = new System.Drawing.Point(4, 85);
            this.lblRecurringPayment.Name = "lblRecurringPayment";
            this.lblRecurringPayment.Size = new System.Drawing.Size(100, 13);
            this.lblRecurringPayment.TabIndex = 2;
            this.lblRecurringPayment.Text = "Recurring Payment:";
            // 
            // tableForm
            // 
            this.tableForm.AutoSize = true;
            this.tableForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableForm.ColumnCount = 1;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.tableLeaseDetails, 0, 1);
            this.tableForm.Controls.Add(this.panelButtons, 0, 2);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 3;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableForm.Size = new System.Drawing.Size(264, 224);
            this.tableForm.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(167, 180);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(82, 29);
            this.panelButtons.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(4, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // LoanDetailsDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(264, 224);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoanDetailsDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GardaTro Loan Details";
            this.tableLeaseDetails.ResumeLayout(false);
            this.tableLeaseDetails.PerformLayout();
            this.tableForm.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
