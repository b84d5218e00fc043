using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    partial class CreditAppReferralDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private FlowLayoutPanel panelButtons;
        private Button btnRetry;
        private Button btnAbort;
        private TableLayoutPanel tableReferred;
        private Label lblReferred;
        private Label lblConfNum;
        private TextBox txtConfNum;
        private Label lblMessage1;
        private Label lblPhoneNum;
        private Label lblMessage2;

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
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnAbort = new System.Windows.Forms.Button();
            this.tableReferred = new System.Windows.Forms.TableLayoutPanel();
            this.lblReferred = new System.Windows.Forms.Label();
            this.lblConfNum = new System.Windows.Forms.Label();
            this.txtConfNum = new System.Windows.Forms.TextBox();
            this.lblMessage1 = new System.Windows.Forms.Label();
            this.lblPhoneNum = new System.Windows.Forms.Label();
            this.lblMessage2 = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            this.tableReferred.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnRetry);
            this.panelButtons.Controls.Add(this.btnAbort);
            this.panelButtons.Location = new System.Drawing.Point(118, 226);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 29);
            this.panelButtons.TabIndex = 0;
            // 
            // btnRetry
            // 
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRetry.Location = new System.Drawing.Point(3, 3);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(75, 23);
            this.btnRetry.TabIndex = 0;
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = true;
            // 
            // btnAbort
            // 
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnAbort.Location = new System.Drawing.Point(84, 3);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Text = "Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // tableReferred
            // 
            this.tableReferred.ColumnCount = 2;
            this.tableReferred.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableReferred.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableReferred.Controls.Add(this.lblReferred, 0, 0);
            this.tableReferred.Controls.Add(this.lblConfNum, 0, 1);
            this.tableReferred.Controls.Add(this.txtConfNum, 1, 1);
            this.tableReferred.Controls.Add(this.lblMessage1, 0, 2);
            this.tableReferred.Controls.Add(this.lblPhoneNum, 0, 3);
            this.tableReferred.Controls.Add(this.lblMessage2, 0, 4);
            this.tableReferred.Location = new System.Drawing.Point(12, 12);
            this.tableReferred.Name = "tableReferred";
            this.tableReferred.RowCount = 5;
            this.tableReferred.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableReferred.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableReferred.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableReferred.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReferred.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReferred.Size = new System.Drawing.Size(268, 208);
            this.tableReferred.TabIndex = 1;
            // 
            // lblReferred
            // 
            this.lblReferred.AutoSize = true;
            this.tableReferred.SetColumnSpan(this.lblReferred, 2);
            this.lblReferred.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReferred.Location = new System.Drawing.Point(3, 6);
            this.lblReferred.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblReferred.Name = "lblReferred";
            this.lblReferred.Size = new System.Drawing.Size(262, 14);
            this.lblReferred.TabIndex = 0;
            this.lblReferred.Text = "Customer Application Referred";
            this.lblReferred.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // lblConfNum
            // 
            this.lblConfNum.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblConfNum.AutoSize = true;
            this.lblConfNum.Location = new System.Drawing.Point(9, 32);
            this.lblConfNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblConfNum.Name = "lblConfNum";
            this.lblConfNum.Size = new System.Drawing.Size(108, 14);
            this.lblConfNum.TabIndex = 1;
            this.lblConfNum.Text = "Confirmation Number:";
            this.lblConfNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtConfNum
            // 
            this.txtConfNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConfNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfNum.Location = new System.Drawing.Point(123, 32);
            this.txtConfNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtConfNum.Name = "txtConfNum";
            this.txtConfNum.ReadOnly = true;
            this.txtConfNum.Size = new System.Drawing.Size(142, 13);
            this.txtConfNum.TabIndex = 2;
            // 
            // lblMessage1
            // 
            this.lblMessage1.AutoSize = true;
            this.tableReferred.SetColumnSpan(this.lblMessage1, 2);
            this.lblMessage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage1.Location = new System.Drawing.Point(3, 55);
            this.lblMessage1.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblMessage1.Name = "lblMessage1";
            this.lblMessage1.Size = new System.Drawing.Size(262, 27);
            this.lblMessage1.TabIndex = 3;
            this.lblMessage1.Text = "We are unable to fully process this application.\r\nPlease call the Callaria Card Suppo" +
    "rt Center at";
            // 
            // lblPhoneNum
            // 
            this.lblPhoneNum.AutoSize = true;
            this.tableReferred.SetColumnSpan(this.lblPhoneNum, 2);
            this.lblPhoneNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPhoneNum.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhoneNum.Location = new System.Drawing.Point(3, 88);
            this.lblPhoneNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblPhoneNum.Name = "lblPhoneNum";
            this.lblPhoneNum.Size = new System.Drawing.Size(262, 13);
            this.lblPhoneNum.TabIndex = 4;
            this.lblPhoneNum.Text = "1-800-555-0100";
            this.lblPhoneNum.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMessage2
            // 
            this.lblMessage2.AutoSize = true;
            this.tableReferred.SetColumnSpan(this.lblMessage2, 2);
            this.lblMessage2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage2.Location = new System.Drawing.Point(3, 110);
            this.lblMessage2.Margin = new System.Windows.Forms.Padding(3);
            this.lblMessage2.Name = "lblMessage2";
            this.lblMessage2.Size = new System.Drawing.Size(262, 95);
            this.lblMessage2.TabIndex = 5;
            this.lblMessage2.Text = "Follow the prompts for “New Accounts” using the above Confirmation Number to comp" +
    "lete the application process.\r\n\r\nPlease write the Pending/Reference Number on t" +
    "he Customer application.";
            // 
            // CreditAppReferralDlg
            // 
            this.AcceptButton = this.btnRetry;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbort;
            this.ClientSize = new System.Drawing.Size(292, 267);
            this.Controls.Add(this.tableReferred);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditAppReferralDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Referred";
            this.panelButtons.ResumeLayout(false);
            this.tableReferred.ResumeLayout(false);
            this.tableReferred.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
