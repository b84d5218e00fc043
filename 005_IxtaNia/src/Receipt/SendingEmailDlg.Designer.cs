namespace IxtaNia.Receipt
{
    partial class SendingEmailDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.FlowLayoutPanel flowForm;
        private System.Windows.Forms.PictureBox picSpinner;
        private System.Windows.Forms.Label lblMessage;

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
            this.flowForm = new System.Windows.Forms.FlowLayoutPanel();
            this.picSpinner = new System.Windows.Forms.PictureBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.flowForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpinner)).BeginInit();
            this.SuspendLayout();
            // 
            // flowForm
            // 
            this.flowForm.Controls.Add(this.picSpinner);
            this.flowForm.Controls.Add(this.lblMessage);
            this.flowForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowForm.Location = new System.Drawing.Point(0, 0);
            this.flowForm.Name = "flowForm";
            this.flowForm.Padding = new System.Windows.Forms.Padding(12, 20, 12, 12);
            this.flowForm.Size = new System.Drawing.Size(324, 64);
            this.flowForm.TabIndex = 0;
            this.flowForm.WrapContents = false;
            // 
            // picSpinner
            // 
            this.picSpinner.Image = global::IxtaNia.Properties.Resources.loader;
            this.picSpinner.Name = "picSpinner";
            this.picSpinner.Size = new System.Drawing.Size(16, 16);
            this.picSpinner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picSpinner.TabIndex = 0;
            this.picSpinner.TabStop = false;
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
            this.lblMessage.MaximumSize = new System.Drawing.Size(270, 0);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "Sending the receipt...";
            // 
            // SendingEmailDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 64);
            this.ControlBox = false;
            this.Controls.Add(this.flowForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SendingEmailDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Email Receipt";
            this.flowForm.ResumeLayout(false);
            this.flowForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSpinner)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
