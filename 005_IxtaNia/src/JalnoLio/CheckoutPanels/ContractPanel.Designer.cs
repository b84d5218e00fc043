namespace IxtaNia.JalnoLio.CheckoutPanels
{
    internal partial class ContractPanel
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tablePrintDocs = new System.Windows.Forms.TableLayoutPanel();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEmailDocs = new System.Windows.Forms.Button();
            this.btnPrintDocs = new System.Windows.Forms.Button();
            this.panelConfirmationCode = new System.Windows.Forms.FlowLayoutPanel();
            this.lblConfirmationCode = new System.Windows.Forms.Label();
            this.txtConfirmationCode = new System.Windows.Forms.TextBox();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tablePrintDocs.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.panelConfirmationCode.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePrintDocs
            // 
            this.tablePrintDocs.ColumnCount = 1;
            this.tablePrintDocs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePrintDocs.Controls.Add(this.lblInstructions, 0, 0);
            this.tablePrintDocs.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tablePrintDocs.Controls.Add(this.panelConfirmationCode, 0, 2);
            this.tablePrintDocs.Location = new System.Drawing.Point(6, 3);
            this.tablePrintDocs.Name = "tablePrintDocs";
            this.tablePrintDocs.RowCount = 3;
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tablePrintDocs.Size = new System.Drawing.Size(268, 169);
            this.tablePrintDocs.TabIndex = 2;
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(43, 37);
            this.lblInstructions.MinimumSize = new System.Drawing.Size(10, 39);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(182, 39);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Click the Email or Print Loan Contract\r\nbutton below to continue.";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnEmailDocs);
            this.flowLayoutPanel1.Controls.Add(this.btnPrintDocs);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(70, 79);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(128, 58);
            this.flowLayoutPanel1.TabIndex = 4;
            // 
            // btnEmailDocs
            // 
            this.btnEmailDocs.Location = new System.Drawing.Point(3, 3);
            this.btnEmailDocs.Name = "btnEmailDocs";
            this.btnEmailDocs.Size = new System.Drawing.Size(122, 23);
            this.btnEmailDocs.TabIndex = 0;
            this.btnEmailDocs.Text = "Email Loan Contract";
            this.btnEmailDocs.UseVisualStyleBackColor = true;
            this.btnEmailDocs.Click += new System.EventHandler(this.btnEmailDocs_Click);
            // 
            // btnPrintDocs
            // 
            this.btnPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintDocs.Location = new System.Drawing.Point(3, 32);
            this.btnPrintDocs.Name = "btnPrintDocs";
            this.btnPrintDocs.Size = new System.Drawing.Size(122, 23);
            this.btnPrintDocs.TabIndex = 1;
            this.btnPrintDocs.Text = "Print Loan Contract";
            this.btnPrintDocs.UseVisualStyleBackColor = true;
            this.btnPrintDocs.Click += new System.EventHandler(this.btnPrintDocs_Click);
            // 
            // panelConfirmationCode
            // 
            this.panelConfirmationCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelConfirmationCode.Controls.Add(this.lblConfirmationCode);
            this.panelConfirmationCode.Controls.Add(this.txtConfirmationCode);
            this.panelConfirmationCode.Location = new System.Drawing.Point(45, 140);
            this.panelConfirmationCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelConfirmationCode.Name = "panelConfirmationCode";
            this.panelConfirmationCode.Size = new System.Drawing.Size(178, 26);
            this.panelConfirmationCode.TabIndex = 5;
            // 
            // lblConfirmationCode
            // 
            this.lblConfirmationCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConfirmationCode.AutoSize = true;
            this.lblConfirmationCode.Location = new System.Drawing.Point(3, 6);
            this.lblConfirmationCode.Name = "lblConfirmationCode";
            this.lblConfirmationCode.Size = new System.Drawing.Size(90, 13);
            this.lblConfirmationCode.TabIndex = 0;
            this.lblConfirmationCode.Text = "Verification Code:";
            // 
            // txtConfirmationCode
            // 
            this.txtConfirmationCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.txtConfirmationCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtConfirmationCode.Enabled = false;
            this.txtConfirmationCode.Location = new System.Drawing.Point(99, 3);
            this.txtConfirmationCode.MaxLength = 6;
            this.txtConfirmationCode.Name = "txtConfirmationCode";
            this.txtConfirmationCode.Size = new System.Drawing.Size(60, 20);
            this.txtConfirmationCode.TabIndex = 0;
            this.txtConfirmationCode.Enter += new System.EventHandler(this.txtConfirmationCode_Enter);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(6, 6);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(268, 130);
            this.webBrowser1.TabIndex = 3;
            // 
            // ContractPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePrintDocs);
            this.Controls.Add(this.webBrowser1);
            this.Name = "ContractPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.tablePrintDocs.ResumeLayout(false);
            this.tablePrintDocs.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.panelConfirmationCode.ResumeLayout(false);
            this.panelConfirmationCode.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tablePrintDocs;
        private System.Windows.Forms.Button btnPrintDocs;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.FlowLayoutPanel panelConfirmationCode;
        private System.Windows.Forms.Label lblConfirmationCode;
        private System.Windows.Forms.TextBox txtConfirmationCode;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Button btnEmailDocs;
    }
}
