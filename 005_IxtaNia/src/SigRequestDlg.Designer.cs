namespace IxtaNia
{
    partial class SigRequestDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblAgreement;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnDone;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnCancel;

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
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblAgreement = new System.Windows.Forms.Label();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnDone = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.picIcon, 0, 0);
            this.tableForm.Controls.Add(this.lblTitle, 1, 0);
            this.tableForm.Controls.Add(this.lblInstructions, 1, 1);
            this.tableForm.Controls.Add(this.lblPrompt, 1, 2);
            this.tableForm.Controls.Add(this.lblAgreement, 1, 3);
            this.tableForm.Controls.Add(this.flowButtons, 0, 4);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 5;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableForm.Size = new System.Drawing.Size(364, 171);
            this.tableForm.TabIndex = 0;
            // 
            // picIcon
            // 
            this.picIcon.Image = global::IxtaNia.Properties.Resources.information;
            this.picIcon.Name = "picIcon";
            this.tableForm.SetRowSpan(this.picIcon, 2);
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "Waiting for the customer's signature";
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lblInstructions.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.TabIndex = 2;
            this.lblInstructions.Text = "Please ask the customer to sign on the signature pad, then click Done.";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblPrompt.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.TabIndex = 3;
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblAgreement.MaximumSize = new System.Drawing.Size(300, 0);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.TabIndex = 4;
            this.lblAgreement.Text = "By signing, the customer agrees to the terms of their credit card agreement.";
            // 
            // flowButtons
            // 
            this.tableForm.SetColumnSpan(this.flowButtons, 2);
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.Controls.Add(this.btnDone);
            this.flowButtons.Controls.Add(this.btnClear);
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.TabIndex = 5;
            // 
            // btnDone
            // 
            this.btnDone.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnDone.Name = "btnDone";
            this.btnDone.Size = new System.Drawing.Size(75, 23);
            this.btnDone.TabIndex = 0;
            this.btnDone.Text = "Done";
            this.btnDone.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 1;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SigRequestDlg
            // 
            this.AcceptButton = this.btnDone;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 171);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SigRequestDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signature Request";
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
