using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    partial class CreditAppPendingDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblPending;
        private TableLayoutPanel tablePending;
        private Label lblConfNum;
        private TextBox txtConfNum;
        private Label lblMessage;
        private Button btnAbort;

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
            this.lblPending = new System.Windows.Forms.Label();
            this.lblConfNum = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnAbort = new System.Windows.Forms.Button();
            this.txtConfNum = new System.Windows.Forms.TextBox();
            this.tablePending = new System.Windows.Forms.TableLayoutPanel();
            this.tablePending.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPending
            // 
            this.lblPending.AutoSize = true;
            this.tablePending.SetColumnSpan(this.lblPending, 2);
            this.lblPending.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPending.Location = new System.Drawing.Point(3, 6);
            this.lblPending.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblPending.Name = "lblPending";
            this.lblPending.Size = new System.Drawing.Size(250, 14);
            this.lblPending.TabIndex = 0;
            this.lblPending.Text = "Customer Application Pending";
            this.lblPending.TextAlign = System.Drawing.ContentAlignment.TopCenter;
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
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.tablePending.SetColumnSpan(this.lblMessage, 2);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(3, 58);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(250, 41);
            this.lblMessage.TabIndex = 3;
            this.lblMessage.Text = "A credit decision could not be completed. The customer will receive written notif" +
    "ication from Callaria within 7 to 10 days.";
            // 
            // btnAbort
            // 
            this.btnAbort.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnAbort.Location = new System.Drawing.Point(193, 129);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 1;
            this.btnAbort.Text = "OK";
            this.btnAbort.UseVisualStyleBackColor = true;
            // 
            // txtConfNum
            // 
            this.txtConfNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConfNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfNum.Location = new System.Drawing.Point(123, 32);
            this.txtConfNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtConfNum.Name = "txtConfNum";
            this.txtConfNum.ReadOnly = true;
            this.txtConfNum.Size = new System.Drawing.Size(130, 13);
            this.txtConfNum.TabIndex = 2;
            // 
            // tablePending
            // 
            this.tablePending.ColumnCount = 2;
            this.tablePending.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tablePending.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePending.Controls.Add(this.lblPending, 0, 0);
            this.tablePending.Controls.Add(this.lblConfNum, 0, 1);
            this.tablePending.Controls.Add(this.txtConfNum, 1, 1);
            this.tablePending.Controls.Add(this.lblMessage, 0, 2);
            this.tablePending.Location = new System.Drawing.Point(12, 12);
            this.tablePending.Name = "tablePending";
            this.tablePending.RowCount = 3;
            this.tablePending.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePending.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tablePending.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tablePending.Size = new System.Drawing.Size(256, 105);
            this.tablePending.TabIndex = 1;
            // 
            // CreditAppPendingDlg
            // 
            this.AcceptButton = this.btnAbort;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnAbort;
            this.ClientSize = new System.Drawing.Size(280, 164);
            this.Controls.Add(this.btnAbort);
            this.Controls.Add(this.tablePending);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditAppPendingDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Pending";
            this.tablePending.ResumeLayout(false);
            this.tablePending.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
