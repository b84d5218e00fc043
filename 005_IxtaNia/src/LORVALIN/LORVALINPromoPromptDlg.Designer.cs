namespace IxtaNia.LORVALIN
{
    partial class LORVALINPromoPromptDlg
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
            this.grpLORVALIN = new System.Windows.Forms.GroupBox();
            this.panelCode = new System.Windows.Forms.TableLayoutPanel();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblTerms = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.grpLORVALIN.SuspendLayout();
            this.panelCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpLORVALIN
            // 
            this.grpLORVALIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grpLORVALIN.AutoSize = true;
            this.grpLORVALIN.Controls.Add(this.panelCode);
            this.grpLORVALIN.Location = new System.Drawing.Point(3, 3);
            this.grpLORVALIN.Name = "grpLORVALIN";
            this.grpLORVALIN.Size = new System.Drawing.Size(344, 177);
            this.grpLORVALIN.TabIndex = 1;
            this.grpLORVALIN.TabStop = false;
            this.grpLORVALIN.Text = "LORVALIN Terms";
            // 
            // panelCode
            // 
            this.panelCode.AutoSize = true;
            this.panelCode.ColumnCount = 1;
            this.panelCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCode.Controls.Add(this.chkPrint, 0, 3);
            this.panelCode.Controls.Add(this.chkEmail, 0, 1);
            this.panelCode.Controls.Add(this.btnSelect, 0, 5);
            this.panelCode.Controls.Add(this.lblTerms, 0, 6);
            this.panelCode.Controls.Add(this.lblSelect, 0, 0);
            this.panelCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCode.Location = new System.Drawing.Point(3, 16);
            this.panelCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelCode.Name = "panelCode";
            this.panelCode.RowCount = 7;
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.Size = new System.Drawing.Size(331, 158);
            this.panelCode.TabIndex = 18;
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Checked = true;
            this.chkPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrint.Location = new System.Drawing.Point(12, 42);
            this.chkPrint.Margin = new System.Windows.Forms.Padding(12, 2, 2, 2);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(152, 17);
            this.chkPrint.TabIndex = 2;
            this.chkPrint.Text = "Print Terms and Conditions";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.DeliveryOption_CheckedChanged);
            // 
            // chkEmail
            // 
            this.chkEmail.AutoSize = true;
            this.chkEmail.Checked = true;
            this.chkEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmail.Location = new System.Drawing.Point(12, 21);
            this.chkEmail.Margin = new System.Windows.Forms.Padding(12, 2, 2, 2);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(156, 17);
            this.chkEmail.TabIndex = 1;
            this.chkEmail.Text = "Email Terms and Conditions";
            this.chkEmail.UseVisualStyleBackColor = true;
            this.chkEmail.CheckedChanged += new System.EventHandler(this.DeliveryOption_CheckedChanged);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.Location = new System.Drawing.Point(109, 63);
            this.btnSelect.Margin = new System.Windows.Forms.Padding(2);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(112, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Email and Print";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(3, 91);
            this.lblTerms.Margin = new System.Windows.Forms.Padding(3);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lblTerms.Size = new System.Drawing.Size(283, 34);
            this.lblTerms.TabIndex = 0;
            this.lblTerms.Text = "On the last page of the Terms and Conditions you can find a four-digit code in the lower-right corner.";
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(3, 3);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(3);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(325, 13);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "How does the consumer wish to receive the Terms and Conditions?";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // LORVALINPromoPromptDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(359, 193);
            this.Controls.Add(this.grpLORVALIN);
            this.Icon = global::IxtaNia.Properties.Resources.DraviLio;
            this.Name = "LORVALINPromoPromptDlg";
            this.Text = "LORVALIN Promotion";
            this.grpLORVALIN.ResumeLayout(false);
            this.grpLORVALIN.PerformLayout();
            this.panelCode.ResumeLayout(false);
            this.panelCode.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpLORVALIN;
        private System.Windows.Forms.TableLayoutPanel panelCode;
        private System.Windows.Forms.CheckBox chkPrint;
        private System.Windows.Forms.CheckBox chkEmail;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.Label lblSelect;
    }
}
