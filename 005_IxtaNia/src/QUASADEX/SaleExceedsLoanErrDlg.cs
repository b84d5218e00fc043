/*
 * Shows a fixed-size error dialog saying a sale amount exceeds a loan amount, and lists the order
 * amount, loan amount and balance as strings supplied by the caller. The caller sets the three
 * properties before the form loads, and the Load handler copies them into the value labels. The
 * Close button returns DialogResult.Cancel and is also the form's CancelButton, so pressing Escape
 * closes the dialog as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.QUASADEX {
   internal class SaleExceedsLoanErrDlg : Form {
      private IContainer components;
      private Label lblOrderAmount;
      private Button btnClose;
      private Label lblLoanAmount;
      private Label txtOrderAmount;
      private Label txtLoanAmount;
      private PictureBox picError;
      private TableLayoutPanel tableError;
      private Label lblMessage;
      /// <summary>
      /// These values are read only once, in the Load handler, so changes made after the form loads
      /// never reach the labels.
      /// </summary>
      public string OrderAmount { get; set; }
      public string LoanAmount { get; set; }
      public string Balance { get; set; }
      private TableLayoutPanel tableForm;
      private Label lblBalance;
      private Label txtBalance;

      public SaleExceedsLoanErrDlg() {
         InitializeComponent();
         Load += SaleExceedsLoanErrDlg_Load;
      }

      private void SaleExceedsLoanErrDlg_Load(object sender, EventArgs e) {
         txtOrderAmount.Text = OrderAmount;
         txtLoanAmount.Text = LoanAmount;
         txtBalance.Text = Balance;
      }

      protected override void Dispose(bool disposing) {
         if(disposing && (components != null)) {
            components.Dispose();
         }

         base.Dispose(disposing);
      }

      private void InitializeComponent() {
          lblOrderAmount = new System.Windows.Forms.Label();
         lblLoanAmount = new System.Windows.Forms.Label();
         txtOrderAmount = new System.Windows.Forms.Label();
         txtLoanAmount = new System.Windows.Forms.Label();
         btnClose = new System.Windows.Forms.Button();
         picError = new System.Windows.Forms.PictureBox();
         tableForm = new System.Windows.Forms.TableLayoutPanel();
         tableError = new System.Windows.Forms.TableLayoutPanel();
         lblMessage = new System.Windows.Forms.Label();
         lblBalance = new System.Windows.Forms.Label();
         txtBalance = new System.Windows.Forms.Label();
         ((System.ComponentModel.ISupportInitialize)(picError)).BeginInit();
         tableForm.SuspendLayout();
         tableError.SuspendLayout();
         SuspendLayout();
         // 
         // lblOrderAmount
         // 
         lblOrderAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
         lblOrderAmount.AutoSize = true;
         lblOrderAmount.Location = new System.Drawing.Point(18, 31);
         lblOrderAmount.Margin = new System.Windows.Forms.Padding(3);
         lblOrderAmount.Name = "lblOrderAmount";
         lblOrderAmount.Size = new System.Drawing.Size(75, 13);
         lblOrderAmount.TabIndex = 1;
         lblOrderAmount.Text = "Order Amount:";
         // 
         // lblLoanAmount
         // 
         lblLoanAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
         lblLoanAmount.AutoSize = true;
         lblLoanAmount.Location = new System.Drawing.Point(20, 54);
         lblLoanAmount.Margin = new System.Windows.Forms.Padding(3);
         lblLoanAmount.Name = "lblLoanAmount";
         lblLoanAmount.Size = new System.Drawing.Size(73, 13);
         lblLoanAmount.TabIndex = 3;
         lblLoanAmount.Text = "Loan Amount:";
         // 
         // txtOrderAmount
         // 
         txtOrderAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
         txtOrderAmount.AutoSize = true;
         txtOrderAmount.Location = new System.Drawing.Point(99, 31);
         txtOrderAmount.Name = "txtOrderAmount";
         txtOrderAmount.Size = new System.Drawing.Size(16, 13);
         txtOrderAmount.TabIndex = 2;
         txtOrderAmount.Text = "...";
         // 
         // txtLoanAmount
         // 
         txtLoanAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
         txtLoanAmount.AutoSize = true;
         txtLoanAmount.Location = new System.Drawing.Point(99, 54);
         txtLoanAmount.Name = "txtLoanAmount";
         txtLoanAmount.Size = new System.Drawing.Size(16, 13);
         txtLoanAmount.TabIndex = 4;
         txtLoanAmount.Text = "...";
         // 
         // btnClose
         // 
         btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
         btnClose.CausesValidation = false;
         btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         btnClose.Location = new System.Drawing.Point(182, 104);
         btnClose.Name = "btnClose";
         btnClose.Size = new System.Drawing.Size(75, 23);
         btnClose.TabIndex = 2;
         btnClose.Text = "Close";
         // 
         // picError
         // 
         picError.Image = global::IxtaNia.Properties.Resources.cross;
         picError.Location = new System.Drawing.Point(3, 3);
         picError.Name = "picError";
         picError.Size = new System.Drawing.Size(32, 32);
         picError.TabIndex = 3;
         picError.TabStop = false;
         // 
         // tableForm
         // 
         tableForm.ColumnCount = 2;
         tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
         tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         tableForm.Controls.Add(btnClose, 1, 1);
         tableForm.Controls.Add(tableError, 1, 0);
         tableForm.Controls.Add(picError, 0, 0);
         tableForm.Location = new System.Drawing.Point(12, 12);
         tableForm.Name = "tableForm";
         tableForm.RowCount = 2;
         tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
         tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
         tableForm.Size = new System.Drawing.Size(260, 130);
         tableForm.TabIndex = 0;
         // 
         // tableError
         // 
         tableError.AutoSize = true;
         tableError.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         tableError.ColumnCount = 2;
         tableError.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
         tableError.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
         tableError.Controls.Add(lblLoanAmount, 0, 2);
         tableError.Controls.Add(lblOrderAmount, 0, 1);
         tableError.Controls.Add(txtLoanAmount, 1, 2);
         tableError.Controls.Add(txtOrderAmount, 1, 1);
         tableError.Controls.Add(lblMessage, 0, 0);
         tableError.Controls.Add(lblBalance, 0, 3);
         tableError.Controls.Add(txtBalance, 1, 3);
         tableError.Dock = System.Windows.Forms.DockStyle.Fill;
         tableError.Location = new System.Drawing.Point(41, 3);
         tableError.Name = "tableError";
         tableError.RowCount = 4;
         tableError.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
         tableError.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
         tableError.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
         tableError.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
         tableError.Size = new System.Drawing.Size(216, 95);
         tableError.TabIndex = 1;
         // 
         // lblMessage
         // 
         tableError.SetColumnSpan(lblMessage, 2);
         lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
         lblMessage.Location = new System.Drawing.Point(3, 6);
         lblMessage.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
         lblMessage.Name = "lblMessage";
         lblMessage.Size = new System.Drawing.Size(210, 14);
         lblMessage.TabIndex = 0;
         lblMessage.Text = "Error: Sale Amount Exceeds Loan Amount";
         lblMessage.TextAlign = System.Drawing.ContentAlignment.TopCenter;
         // 
         // lblBalance
         // 
         lblBalance.Anchor = System.Windows.Forms.AnchorStyles.Right;
         lblBalance.AutoSize = true;
         lblBalance.Location = new System.Drawing.Point(44, 77);
         lblBalance.Name = "lblBalance";
         lblBalance.Size = new System.Drawing.Size(49, 13);
         lblBalance.TabIndex = 5;
         lblBalance.Text = "Balance:";
         // 
         // txtBalance
         // 
         txtBalance.Anchor = System.Windows.Forms.AnchorStyles.Left;
         txtBalance.AutoSize = true;
         txtBalance.ForeColor = System.Drawing.Color.DarkRed;
         txtBalance.Location = new System.Drawing.Point(99, 77);
         txtBalance.Name = "txtBalance";
         txtBalance.Size = new System.Drawing.Size(16, 13);
         txtBalance.TabIndex = 6;
         txtBalance.Text = "...";
         // 
         // SaleExceedsLoanErrDlg
         // 
         AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         CancelButton = btnClose;
         ClientSize = new System.Drawing.Size(284, 154);
         Controls.Add(tableForm);
         FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         Name = "SaleExceedsLoanErrDlg";
         ShowInTaskbar = false;
         StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         Text = "Sale Error";
         ((System.ComponentModel.ISupportInitialize)(picError)).EndInit();
         tableForm.ResumeLayout(false);
         tableForm.PerformLayout();
         tableError.ResumeLayout(false);
         tableError.PerformLayout();
         ResumeLayout(false);
      }
   }
}
