namespace IxtaNia
{
    partial class SigRequiredDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Panel panelSignature;
        private System.Windows.Forms.Label lblAgreement;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnAccept;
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.panelSignature = new System.Windows.Forms.Panel();
            this.lblAgreement = new System.Windows.Forms.Label();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableForm.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 1;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.lblTitle, 0, 0);
            this.tableForm.Controls.Add(this.lblPrompt, 0, 1);
            this.tableForm.Controls.Add(this.panelSignature, 0, 2);
            this.tableForm.Controls.Add(this.lblAgreement, 0, 3);
            this.tableForm.Controls.Add(this.flowButtons, 0, 4);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 5;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableForm.Size = new System.Drawing.Size(444, 261);
            this.tableForm.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Customer Signature Required";
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lblPrompt.MaximumSize = new System.Drawing.Size(410, 0);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "Please sign below.";
            // 
            // panelSignature
            // 
            this.panelSignature.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelSignature.BackColor = System.Drawing.SystemColors.Window;
            this.panelSignature.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelSignature.MinimumSize = new System.Drawing.Size(414, 120);
            this.panelSignature.Name = "panelSignature";
            this.panelSignature.Size = new System.Drawing.Size(414, 120);
            this.panelSignature.TabIndex = 2;
            // 
            // lblAgreement
            // 
            this.lblAgreement.AutoSize = true;
            this.lblAgreement.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblAgreement.MaximumSize = new System.Drawing.Size(410, 0);
            this.lblAgreement.Name = "lblAgreement";
            this.lblAgreement.TabIndex = 3;
            this.lblAgreement.Text = "By signing, I agree to the terms of my credit card agreement.";
            // 
            // flowButtons
            // 
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.Controls.Add(this.btnAccept);
            this.flowButtons.Controls.Add(this.btnClear);
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.TabIndex = 4;
            // 
            // btnAccept
            // 
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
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
            // SigRequiredDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(444, 261);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SigRequiredDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Signature Required";
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
