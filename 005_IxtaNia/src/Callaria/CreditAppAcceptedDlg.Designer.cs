using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    partial class CreditAppAcceptedDlg
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label lblApproved;
        private PictureBox picApproved;
        private TableLayoutPanel tableLayoutPanel2;
        private Button btnOK;
        private TableLayoutPanel tableApproved;
        private Label lblConfNum;
        private Label lblCardNum;
        private Label lblCreditLimit;
        private TextBox txtConfNum;
        private TextBox txtCardNum;
        private TextBox txtCreditLimit;
        private Label lblMessage;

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
            this.lblApproved = new System.Windows.Forms.Label();
            this.picApproved = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.tableApproved = new System.Windows.Forms.TableLayoutPanel();
            this.lblConfNum = new System.Windows.Forms.Label();
            this.lblCardNum = new System.Windows.Forms.Label();
            this.lblCreditLimit = new System.Windows.Forms.Label();
            this.txtConfNum = new System.Windows.Forms.TextBox();
            this.txtCardNum = new System.Windows.Forms.TextBox();
            this.txtCreditLimit = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picApproved)).BeginInit();
            this.tableApproved.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblApproved
            // 
            this.lblApproved.AutoSize = true;
            this.tableApproved.SetColumnSpan(this.lblApproved, 2);
            this.lblApproved.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblApproved.Location = new System.Drawing.Point(3, 6);
            this.lblApproved.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblApproved.Name = "lblApproved";
            this.lblApproved.Size = new System.Drawing.Size(224, 14);
            this.lblApproved.TabIndex = 0;
            this.lblApproved.Text = "Customer Application has been APPROVED!";
            this.lblApproved.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // picApproved
            // 
            this.picApproved.Image = global::IxtaNia.Properties.Resources.accept;
            this.picApproved.Location = new System.Drawing.Point(12, 12);
            this.picApproved.Name = "picApproved";
            this.picApproved.Size = new System.Drawing.Size(32, 32);
            this.picApproved.TabIndex = 0;
            this.picApproved.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Location = new System.Drawing.Point(305, 121);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(0, 0);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(208, 156);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // tableApproved
            // 
            this.tableApproved.ColumnCount = 2;
            this.tableApproved.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableApproved.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableApproved.Controls.Add(this.lblApproved, 0, 0);
            this.tableApproved.Controls.Add(this.lblConfNum, 0, 1);
            this.tableApproved.Controls.Add(this.lblCardNum, 0, 2);
            this.tableApproved.Controls.Add(this.lblCreditLimit, 0, 3);
            this.tableApproved.Controls.Add(this.txtConfNum, 1, 1);
            this.tableApproved.Controls.Add(this.txtCardNum, 1, 2);
            this.tableApproved.Controls.Add(this.txtCreditLimit, 1, 3);
            this.tableApproved.Controls.Add(this.lblMessage, 0, 4);
            this.tableApproved.Location = new System.Drawing.Point(50, 12);
            this.tableApproved.Name = "tableApproved";
            this.tableApproved.RowCount = 5;
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableApproved.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableApproved.Size = new System.Drawing.Size(230, 138);
            this.tableApproved.TabIndex = 1;
            // 
            // lblConfNum
            // 
            this.lblConfNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblConfNum.AutoSize = true;
            this.lblConfNum.Location = new System.Drawing.Point(3, 31);
            this.lblConfNum.Name = "lblConfNum";
            this.lblConfNum.Size = new System.Drawing.Size(108, 13);
            this.lblConfNum.TabIndex = 1;
            this.lblConfNum.Text = "Confirmation Number:";
            // 
            // lblCardNum
            // 
            this.lblCardNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCardNum.AutoSize = true;
            this.lblCardNum.Location = new System.Drawing.Point(3, 55);
            this.lblCardNum.Name = "lblCardNum";
            this.lblCardNum.Size = new System.Drawing.Size(90, 13);
            this.lblCardNum.TabIndex = 3;
            this.lblCardNum.Text = "Account Number:";
            // 
            // lblCreditLimit
            // 
            this.lblCreditLimit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCreditLimit.AutoSize = true;
            this.lblCreditLimit.Location = new System.Drawing.Point(3, 79);
            this.lblCreditLimit.Name = "lblCreditLimit";
            this.lblCreditLimit.Size = new System.Drawing.Size(61, 13);
            this.lblCreditLimit.TabIndex = 5;
            this.lblCreditLimit.Text = "Credit Limit:";
            // 
            // txtConfNum
            // 
            this.txtConfNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtConfNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtConfNum.Location = new System.Drawing.Point(117, 32);
            this.txtConfNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtConfNum.Name = "txtConfNum";
            this.txtConfNum.ReadOnly = true;
            this.txtConfNum.Size = new System.Drawing.Size(110, 13);
            this.txtConfNum.TabIndex = 2;
            // 
            // txtCardNum
            // 
            this.txtCardNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCardNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCardNum.Location = new System.Drawing.Point(117, 56);
            this.txtCardNum.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtCardNum.Name = "txtCardNum";
            this.txtCardNum.ReadOnly = true;
            this.txtCardNum.Size = new System.Drawing.Size(110, 13);
            this.txtCardNum.TabIndex = 4;
            // 
            // txtCreditLimit
            // 
            this.txtCreditLimit.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtCreditLimit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtCreditLimit.Location = new System.Drawing.Point(117, 80);
            this.txtCreditLimit.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.txtCreditLimit.Name = "txtCreditLimit";
            this.txtCreditLimit.ReadOnly = true;
            this.txtCreditLimit.Size = new System.Drawing.Size(110, 13);
            this.txtCreditLimit.TabIndex = 6;
            // 
            // lblMessage
            // 
            this.tableApproved.SetColumnSpan(this.lblMessage, 2);
            this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblMessage.Location = new System.Drawing.Point(3, 104);
            this.lblMessage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(224, 28);
            this.lblMessage.TabIndex = 7;
            this.lblMessage.Text = "Please write the account number and the credit limit on the Customer Application." +
    "";
            // 
            // CallariaCreditAppAcceptedDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 191);
            this.Controls.Add(this.picApproved);
            this.Controls.Add(this.tableApproved);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableLayoutPanel2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CallariaCreditAppAcceptedDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Application Approved";
            ((System.ComponentModel.ISupportInitialize)(this.picApproved)).EndInit();
            this.tableApproved.ResumeLayout(false);
            this.tableApproved.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
