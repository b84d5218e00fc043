namespace IxtaNia.LORVALIN
{
    partial class LORVALINPromoDeclineDlg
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
            this.tableDeclined = new System.Windows.Forms.TableLayoutPanel();
            this.lblDeclined = new System.Windows.Forms.Label();
            this.picDeclined = new System.Windows.Forms.PictureBox();
            this.txtDeclineDetails = new System.Windows.Forms.TextBox();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnDetails = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.btnResend = new System.Windows.Forms.Button();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.tableDeclined.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclined)).BeginInit();
            this.tableForm.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableDeclined
            // 
            this.tableDeclined.ColumnCount = 2;
            this.tableDeclined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableDeclined.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableDeclined.Controls.Add(this.lblDeclined, 1, 0);
            this.tableDeclined.Controls.Add(this.picDeclined, 0, 0);
            this.tableDeclined.Controls.Add(this.txtDeclineDetails, 1, 1);
            this.tableDeclined.Location = new System.Drawing.Point(12, 12);
            this.tableDeclined.Margin = new System.Windows.Forms.Padding(0);
            this.tableDeclined.Name = "tableDeclined";
            this.tableDeclined.RowCount = 2;
            this.tableDeclined.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableDeclined.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDeclined.Size = new System.Drawing.Size(284, 77);
            this.tableDeclined.TabIndex = 1;
            // 
            // lblDeclined
            // 
            this.lblDeclined.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDeclined.AutoSize = true;
            this.lblDeclined.Location = new System.Drawing.Point(110, 5);
            this.lblDeclined.Name = "lblDeclined";
            this.lblDeclined.Size = new System.Drawing.Size(102, 13);
            this.lblDeclined.TabIndex = 1;
            this.lblDeclined.Text = "Promotion Declined!";
            // 
            // picDeclined
            // 
            this.picDeclined.Image = global::IxtaNia.Properties.Resources.cross;
            this.picDeclined.Location = new System.Drawing.Point(3, 3);
            this.picDeclined.Name = "picDeclined";
            this.tableDeclined.SetRowSpan(this.picDeclined, 2);
            this.picDeclined.Size = new System.Drawing.Size(32, 32);
            this.picDeclined.TabIndex = 0;
            this.picDeclined.TabStop = false;
            // 
            // txtDeclineDetails
            // 
            this.txtDeclineDetails.BackColor = System.Drawing.SystemColors.Control;
            this.txtDeclineDetails.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtDeclineDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDeclineDetails.Location = new System.Drawing.Point(41, 27);
            this.txtDeclineDetails.Multiline = true;
            this.txtDeclineDetails.Name = "txtDeclineDetails";
            this.txtDeclineDetails.ReadOnly = true;
            this.txtDeclineDetails.Size = new System.Drawing.Size(240, 48);
            this.txtDeclineDetails.TabIndex = 2;
            this.txtDeclineDetails.TabStop = false;
            this.txtDeclineDetails.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnRetry
            // 
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRetry.Location = new System.Drawing.Point(3, 32);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(72, 23);
            this.btnRetry.TabIndex = 1;
            this.btnRetry.Text = "Retry Code";
            this.btnRetry.UseVisualStyleBackColor = true;
            // 
            // btnDetails
            // 
            this.btnDetails.AutoSize = true;
            this.btnDetails.DialogResult = System.Windows.Forms.DialogResult.Ignore;
            this.btnDetails.Location = new System.Drawing.Point(3, 3);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(117, 23);
            this.btnDetails.TabIndex = 0;
            this.btnDetails.Text = "Details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Visible = false;
            this.btnDetails.Enabled = false;
            this.btnDetails.Hide();
            // 
            // btnAbort
            // 
            this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAbort.AutoSize = true;
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnAbort.Location = new System.Drawing.Point(126, 3);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(103, 23);
            this.btnAbort.TabIndex = 0;
            this.btnAbort.Text = "Decline Promotion";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // btnResend
            // 
            this.btnResend.AutoSize = true;
            this.btnResend.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnResend.Location = new System.Drawing.Point(81, 32);
            this.btnResend.Name = "btnResend";
            this.btnResend.Size = new System.Drawing.Size(117, 23);
            this.btnResend.TabIndex = 2;
            this.btnResend.Text = "Resend Terms";
            this.btnResend.UseVisualStyleBackColor = true;
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 1;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.flowButtons, 0, 1);
            this.tableForm.Controls.Add(this.tableDeclined, 0, 0);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 2;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableForm.Size = new System.Drawing.Size(308, 132);
            this.tableForm.TabIndex = 2;
            // 
            // flowButtons
            // 
            this.flowButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.flowButtons.AutoSize = true;
            this.flowButtons.Controls.Add(this.btnDetails);
            this.flowButtons.Controls.Add(this.btnAbort);
            this.flowButtons.Controls.Add(this.btnRetry);
            this.flowButtons.Controls.Add(this.btnResend);
            this.flowButtons.Location = new System.Drawing.Point(64, 89);
            this.flowButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new System.Drawing.Size(232, 31);
            this.flowButtons.TabIndex = 3;
            // 
            // LORVALINPromoDeclineDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(308, 132);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LORVALINPromoDeclineDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Declined";
            this.tableDeclined.ResumeLayout(false);
            this.tableDeclined.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picDeclined)).EndInit();
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.flowButtons.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableDeclined;
        private System.Windows.Forms.PictureBox picDeclined;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnResend;
        private System.Windows.Forms.Label lblDeclined;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.TextBox txtDeclineDetails;
        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnDetails;
    }
}
