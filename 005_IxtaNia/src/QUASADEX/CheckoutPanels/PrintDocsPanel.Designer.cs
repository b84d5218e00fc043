namespace IxtaNia.QUASADEX.CheckoutPanels
{
    partial class PrintDocsPanel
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tablePrintDocs = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrintDocs = new System.Windows.Forms.Button();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.panelConfirmationCode = new System.Windows.Forms.FlowLayoutPanel();
            this.lblConfirmationCode = new System.Windows.Forms.Label();
            this.txtConfirmationCode = new System.Windows.Forms.TextBox();
            this.panelCountdown = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCounter = new System.Windows.Forms.Label();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.tablePrintDocs.SuspendLayout();
            this.panelConfirmationCode.SuspendLayout();
            this.panelCountdown.SuspendLayout();
            this.SuspendLayout();
            // 
            // tablePrintDocs
            // 
            this.tablePrintDocs.ColumnCount = 1;
            this.tablePrintDocs.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePrintDocs.Controls.Add(this.btnPrintDocs, 0, 2);
            this.tablePrintDocs.Controls.Add(this.lblInstructions, 0, 0);
            this.tablePrintDocs.Controls.Add(this.panelConfirmationCode, 0, 3);
            this.tablePrintDocs.Controls.Add(this.panelCountdown, 0, 1);
            this.tablePrintDocs.Location = new System.Drawing.Point(6, 3);
            this.tablePrintDocs.Name = "tablePrintDocs";
            this.tablePrintDocs.RowCount = 4;
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 66.66666F));
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tablePrintDocs.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tablePrintDocs.Size = new System.Drawing.Size(268, 167);
            this.tablePrintDocs.TabIndex = 1;
            // 
            // btnPrintDocs
            // 
            this.btnPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintDocs.Location = new System.Drawing.Point(73, 112);
            this.btnPrintDocs.Name = "btnPrintDocs";
            this.btnPrintDocs.Size = new System.Drawing.Size(122, 23);
            this.btnPrintDocs.TabIndex = 2;
            this.btnPrintDocs.Text = "Print Loan Documents";
            this.btnPrintDocs.UseVisualStyleBackColor = true;
            this.btnPrintDocs.Click += new System.EventHandler(this.btnPrintDocs_Click);
            // 
            // lblInstructions
            // 
            this.lblInstructions.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.Location = new System.Drawing.Point(39, 41);
            this.lblInstructions.MinimumSize = new System.Drawing.Size(10, 39);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.Size = new System.Drawing.Size(189, 39);
            this.lblInstructions.TabIndex = 0;
            this.lblInstructions.Text = "Click the Print Loan Documents button\r\nto continue.";
            // 
            // panelConfirmationCode
            // 
            this.panelConfirmationCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelConfirmationCode.Controls.Add(this.lblConfirmationCode);
            this.panelConfirmationCode.Controls.Add(this.txtConfirmationCode);
            this.panelConfirmationCode.Location = new System.Drawing.Point(50, 138);
            this.panelConfirmationCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelConfirmationCode.Name = "panelConfirmationCode";
            this.panelConfirmationCode.Size = new System.Drawing.Size(168, 26);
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
            this.txtConfirmationCode.MaxLength = 4;
            this.txtConfirmationCode.Name = "txtConfirmationCode";
            this.txtConfirmationCode.Size = new System.Drawing.Size(60, 20);
            this.txtConfirmationCode.TabIndex = 0;
            this.txtConfirmationCode.Visible = false;
            // 
            // panelCountdown
            // 
            this.panelCountdown.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panelCountdown.Controls.Add(this.lblCounter);
            this.panelCountdown.Controls.Add(this.btnRefresh);
            this.panelCountdown.Location = new System.Drawing.Point(21, 80);
            this.panelCountdown.Margin = new System.Windows.Forms.Padding(0);
            this.panelCountdown.Name = "panelCountdown";
            this.panelCountdown.Size = new System.Drawing.Size(225, 29);
            this.panelCountdown.TabIndex = 4;
            this.panelCountdown.Visible = false;
            // 
            // lblCounter
            // 
            this.lblCounter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCounter.Location = new System.Drawing.Point(3, 8);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new System.Drawing.Size(138, 13);
            this.lblCounter.TabIndex = 4;
            this.lblCounter.Text = "Refreshing in 30 seconds...";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(147, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 2;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(6, 6);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(268, 156);
            this.webBrowser1.TabIndex = 2;
            // 
            // PrintDocsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tablePrintDocs);
            this.Controls.Add(this.webBrowser1);
            this.Name = "PrintDocsPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.tablePrintDocs.ResumeLayout(false);
            this.tablePrintDocs.PerformLayout();
            this.panelConfirmationCode.ResumeLayout(false);
            this.panelConfirmationCode.PerformLayout();
            this.panelCountdown.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tablePrintDocs;
        private System.Windows.Forms.TextBox txtConfirmationCode;
        private System.Windows.Forms.Button btnPrintDocs;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.FlowLayoutPanel panelCountdown;
        private System.Windows.Forms.Label lblCounter;
        private System.Windows.Forms.FlowLayoutPanel panelConfirmationCode;
        private System.Windows.Forms.Label lblConfirmationCode;
    }
}
