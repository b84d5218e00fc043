namespace IxtaNia.GardaTro
{
    partial class InvalidCloseDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableDialog;
        private System.Windows.Forms.Button btnDetails;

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
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableDialog = new System.Windows.Forms.TableLayoutPanel();
            this.btnDetails = new System.Windows.Forms.Button();
            this.tableDialog.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.tableDialog.SetColumnSpan(this.lblStatus, 3);
            this.lblStatus.Location = new System.Drawing.Point(9, 9);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(89, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Status: Unknown";
            // 
            // lblMessage
            // 
            this.lblMessage.AutoSize = true;
            this.tableDialog.SetColumnSpan(this.lblMessage, 3);
            this.lblMessage.Location = new System.Drawing.Point(9, 43);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(145, 13);
            this.lblMessage.TabIndex = 1;
            this.lblMessage.Text = "No additional detail available.";
            // 
            // btnRetry
            // 
            this.btnRetry.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnRetry.Location = new System.Drawing.Point(101, 101);
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(85, 23);
            this.btnRetry.TabIndex = 4;
            this.btnRetry.Tag = "1";
            this.btnRetry.Text = "Retry";
            this.btnRetry.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(193, 101);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(85, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Tag = "2";
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableDialog
            // 
            this.tableDialog.AutoSize = true;
            this.tableDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableDialog.ColumnCount = 3;
            this.tableDialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableDialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableDialog.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableDialog.Controls.Add(this.lblStatus, 0, 0);
            this.tableDialog.Controls.Add(this.lblMessage, 0, 1);
            this.tableDialog.Controls.Add(this.btnDetails, 2, 2);
            this.tableDialog.Controls.Add(this.btnRetry, 1, 3);
            this.tableDialog.Controls.Add(this.btnCancel, 2, 3);
            this.tableDialog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableDialog.Location = new System.Drawing.Point(0, 0);
            this.tableDialog.Name = "tableDialog";
            this.tableDialog.Padding = new System.Windows.Forms.Padding(6);
            this.tableDialog.RowCount = 4;
            this.tableDialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableDialog.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableDialog.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableDialog.Size = new System.Drawing.Size(286, 132);
            this.tableDialog.TabIndex = 0;
            // 
            // btnDetails
            // 
            this.btnDetails.Location = new System.Drawing.Point(193, 71);
            this.btnDetails.Name = "btnDetails";
            this.btnDetails.Size = new System.Drawing.Size(85, 23);
            this.btnDetails.TabIndex = 8;
            this.btnDetails.Tag = "2";
            this.btnDetails.Text = "Loan Details";
            this.btnDetails.UseVisualStyleBackColor = true;
            this.btnDetails.Click += new System.EventHandler(this.btnDetails_Click);
            // 
            // InvalidCloseDlg
            // 
            this.AcceptButton = this.btnRetry;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(286, 132);
            this.Controls.Add(this.tableDialog);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(302, 600);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(302, 166);
            this.Name = "InvalidCloseDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Lease Status";
            this.tableDialog.ResumeLayout(false);
            this.tableDialog.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
