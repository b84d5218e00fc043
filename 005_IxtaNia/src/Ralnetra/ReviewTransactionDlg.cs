/*
 * Shows a fixed-size summary dialog for the lease terms held in a SecurePostResult. The
 * constructor relies on InitializeComponent having created every label first. It then reads named
 * fields from the result, computes a total from the parsed payment fields, and writes text into
 * the value labels through the two FormatCurrency overloads. The OK button closes the dialog with
 * DialogResult.OK. The Edit button closes it with DialogResult.Retry, and because Edit is also the
 * CancelButton, pressing Escape returns Retry too. In popup mode the title, customer notice and
 * Edit button are hidden.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace IxtaNia.Ralnetra
{
    internal class ReviewTransactionDlg : Form
    {
        private System.ComponentModel.IContainer components;

        private TableLayoutPanel tableLeaseDetails;
        private Label txtBuyoutAmount;
        private Label lblTodaysPayment;
        private Label lblRecurringPayment;
        private Label lblLeaseAmount;
        private Label lblNumPayments;
        private Label lblPayFrequency;
        private Label lblBuyoutAmount;

        private Label txtTodaysPayment;
        private Label txtRecurringPayment;
        private Label txtLeaseAmount;
        private Label txtNumPayments;
        private Label txtPayFrequency;

        private Label lblTitle;
        private Label lblTaxDisclaimer;

        private FlowLayoutPanel panelButtons;
        private Button btnOK;
        private Button btnEdit;
        private Label lblCustomerNotice;
        private TableLayoutPanel tableForm;
        private Label lblTotalOfPayments;
        private Label txtTotalOfPayments;

        public ReviewTransactionDlg(SecurePostResult result, bool isPopup = false)
        {
            InitializeComponent();

            // A field that fails to parse leaves its variable at 0, so that part drops out of the
            // total. For example, 12 payments of 50.00 plus an initial 25.00 gives 625.00.
            int totalNbrPayments = 0;
            decimal initialPayment = 0m;
            decimal recurringPayment = 0m;

            int.TryParse(result["TOTALNBRRECURRINGPAYMENTS"], out totalNbrPayments);
            decimal.TryParse(result["INITIALPAYMENT"], out initialPayment);
            decimal.TryParse(result["RECURRINGPAYMENT"], out recurringPayment);
            decimal totalOfPayments = (((decimal)totalNbrPayments) * recurringPayment) + initialPayment;

            txtTodaysPayment.Text = FormatCurrency(result["INITIALPAYMENT"]);
            // The asterisk points the reader to lblTaxDisclaimer, which says "* Plus tax (if
            // applicable)".
            txtRecurringPayment.Text = FormatCurrency(result["RECURRINGPAYMENT"], true);
            txtLeaseAmount.Text = FormatCurrency(result["FINALLEASEAMOUNT"], true);
            // The payment count is shown as the raw string, not as a formatted number.
            txtNumPayments.Text = result["TOTALNBRRECURRINGPAYMENTS"];
            txtBuyoutAmount.Text = FormatCurrency(result["NINETYDAYBUYOUT"], true);
            txtTotalOfPayments.Text = FormatCurrency(totalOfPayments);

            // When the frequency is missing, the label keeps the designer's "-" placeholder.
            if (!string.IsNullOrEmpty(result["PAYMENTFREQUENCY"]))
            {
                txtPayFrequency.Text = Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(result["PAYMENTFREQUENCY"]);
            }

            if (isPopup)
            {
                Text = "Ralnetra Lease Details";
                lblTitle.Visible = false;
                lblCustomerNotice.Visible = false;
                btnEdit.Visible = false;
            }
        }

        /// <summary>
        /// Text that is empty or not numeric yields "$" on its own rather than "$0.00".
        /// </summary>
        private string FormatCurrency(string text, bool asterisk = false)
        {
            decimal amount = 0m;
            if (!string.IsNullOrEmpty(text) && decimal.TryParse(text, out amount))
            {
                return FormatCurrency(amount, asterisk);
            }
            return "$";
        }

        private string FormatCurrency(decimal amount, bool asterisk = false)
        {
            // The "#,##0.00" format turns 1234.5 into "$1,234.50", using the current culture's
            // separators; a negative amount becomes "$-5.00".
            string s = "$" + amount.ToString("#,##0.00");
            if (asterisk) { return s + "*"; }
            return s;
        }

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
        /// btnEdit's Retry result and its role as CancelButton are set near the end of this method.
        /// </summary>
        private void InitializeComponent()
        {
            tableLeaseDetails = new TableLayoutPanel();
            txtBuyoutAmount = new Label();
            lblTodaysPayment = new Label();
            lblRecurringPayment = new Label();
            lblLeaseAmount = new Label();
            lblNumPayments = new Label();
            lblPayFrequency = new Label();
            lblBuyoutAmount = new Label();
            txtTodaysPayment = new Label();
            txtRecurringPayment = new Label();
            txtLeaseAmount = new Label();
            txtNumPayments = new Label();
            txtPayFrequency = new Label();
            lblTitle = new Label();
            lblTaxDisclaimer = new Label();
            panelButtons = new FlowLayoutPanel();
            btnEdit = new Button();
            btnOK = new Button();
            lblCustomerNotice = new Label();
            tableForm = new TableLayoutPanel();
            lblTotalOfPayments = new Label();
            txtTotalOfPayments = new Label();
            tableLeaseDetails.SuspendLayout();
            panelButtons.SuspendLayout();
            tableForm.SuspendLayout();
            SuspendLayout();
            // 
            // tableLeaseDetails
            // 
            tableLeaseDetails.BackColor = SystemColors.Window;
            tableLeaseDetails.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            tableLeaseDetails.ColumnCount = 2;
            tableLeaseDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 144F));
            tableLeaseDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLeaseDetails.Controls.Add(txtBuyoutAmount, 1, 5);
            tableLeaseDetails.Controls.Add(lblTodaysPayment, 0, 0);
            tableLeaseDetails.Controls.Add(lblRecurringPayment, 0, 1);
            tableLeaseDetails.Controls.Add(lblLeaseAmount, 0, 2);
            tableLeaseDetails.Controls.Add(lblNumPayments, 0, 3);
            tableLeaseDetails.Controls.Add(lblPayFrequency, 0, 4);
            tableLeaseDetails.Controls.Add(lblBuyoutAmount, 0, 5);
            tableLeaseDetails.Controls.Add(txtTodaysPayment, 1, 0);
            tableLeaseDetails.Controls.Add(txtRecurringPayment, 1, 1);
            tableLeaseDetails.Controls.Add(txtLeaseAmount, 1, 2);
            tableLeaseDetails.Controls.Add(txtNumPayments, 1, 3);
            tableLeaseDetails.Controls.Add(txtPayFrequency, 1, 4);
            tableLeaseDetails.Controls.Add(lblTotalOfPayments, 0, 6);
            tableLeaseDetails.Controls.Add(txtTotalOfPayments, 1, 6);
            tableLeaseDetails.Location = new Point(15, 34);
            tableLeaseDetails.Name = "tableLeaseDetails";
            tableLeaseDetails.RowCount = 7;
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableLeaseDetails.Size = new Size(234, 183);
            tableLeaseDetails.TabIndex = 1;
            // 
            // txtBuyoutAmount
            // 
            txtBuyoutAmount.Anchor = AnchorStyles.Left;
            txtBuyoutAmount.AutoSize = true;
            txtBuyoutAmount.Location = new Point(149, 137);
            txtBuyoutAmount.Name = "txtBuyoutAmount";
            txtBuyoutAmount.Size = new Size(10, 13);
            txtBuyoutAmount.TabIndex = 11;
            txtBuyoutAmount.Text = "-";
            // 
            // lblTodaysPayment
            // 
            lblTodaysPayment.Anchor = AnchorStyles.Left;
            lblTodaysPayment.AutoSize = true;
            lblTodaysPayment.Location = new Point(4, 7);
            lblTodaysPayment.Name = "lblTodaysPayment";
            lblTodaysPayment.Size = new Size(91, 13);
            lblTodaysPayment.TabIndex = 0;
            lblTodaysPayment.Text = "Today's Payment:";
            // 
            // lblRecurringPayment
            // 
            lblRecurringPayment.Anchor = AnchorStyles.Left;
            lblRecurringPayment.AutoSize = true;
            lblRecurringPayment.Location = new Point(4, 33);
            lblRecurringPayment.Name = "lblRecurringPayment";
            lblRecurringPayment.Size = new Size(100, 13);
            lblRecurringPayment.TabIndex = 2;
            lblRecurringPayment.Text = "Recurring Payment:";
            // 
            // lblLeaseAmount
            // 
            lblLeaseAmount.Anchor = AnchorStyles.Left;
            lblLeaseAmount.AutoSize = true;
            lblLeaseAmount.Location = new Point(4, 59);
            lblLeaseAmount.Name = "lblLeaseAmount";
            lblLeaseAmount.Size = new Size(78, 13);
            lblLeaseAmount.TabIndex = 4;
            lblLeaseAmount.Text = "Lease Amount:";
            // 
            // lblNumPayments
            // 
            lblNumPayments.Anchor = AnchorStyles.Left;
            lblNumPayments.AutoSize = true;
            lblNumPayments.Location = new Point(4, 85);
            lblNumPayments.Name = "lblNumPayments";
            lblNumPayments.Size = new Size(135, 13);
            lblNumPayments.TabIndex = 6;
            lblNumPayments.Text = "Total Number of Payments:";
            // 
            // lblPayFrequency
            // 
            lblPayFrequency.Anchor = AnchorStyles.Left;
            lblPayFrequency.AutoSize = true;
            lblPayFrequency.Location = new Point(4, 111);
            lblPayFrequency.Name = "lblPayFrequency";
            lblPayFrequency.Size = new Size(81, 13);
            lblPayFrequency.TabIndex = 8;
            lblPayFrequency.Text = "Pay Frequency:";
            // 
            // lblBuyoutAmount
            // 
            lblBuyoutAmount.Anchor = AnchorStyles.Left;
            lblBuyoutAmount.AutoSize = true;
            lblBuyoutAmount.Location = new Point(4, 137);
            lblBuyoutAmount.Margin = new Padding(3);
            lblBuyoutAmount.Name = "lblBuyoutAmount";
            lblBuyoutAmount.Size = new Size(119, 13);
            lblBuyoutAmount.TabIndex = 10;
            lblBuyoutAmount.Text = "90-Day Buyout Amount:";
            // 
            // txtTodaysPayment
            // 
            txtTodaysPayment.Anchor = AnchorStyles.Left;
            txtTodaysPayment.AutoSize = true;
            txtTodaysPayment.Location = new Point(149, 7);
            txtTodaysPayment.Name = "txtTodaysPayment";
            txtTodaysPayment.Size = new Size(10, 13);
            txtTodaysPayment.TabIndex = 1;
            txtTodaysPayment.Text = "-";
            // 
            // txtRecurringPayment
            // 
            txtRecurringPayment.Anchor = AnchorStyles.Left;
            txtRecurringPayment.AutoSize = true;
            txtRecurringPayment.Location = new Point(149, 33);
            txtRecurringPayment.Name = "txtRecurringPayment";
            txtRecurringPayment.Size = new Size(10, 13);
            txtRecurringPayment.TabIndex = 3;
            txtRecurringPayment.Text = "-";
            // 
            // txtLeaseAmount
            // 
            txtLeaseAmount.Anchor = AnchorStyles.Left;
            txtLeaseAmount.AutoSize = true;
            txtLeaseAmount.Location = new Point(149, 59);
            txtLeaseAmount.Name = "txtLeaseAmount";
            txtLeaseAmount.Size = new Size(10, 13);
            txtLeaseAmount.TabIndex = 5;
            txtLeaseAmount.Text = "-";
            // 
            // txtNumPayments
            // 
            txtNumPayments.Anchor = AnchorStyles.Left;
            txtNumPayments.AutoSize = true;
            txtNumPayments.Location = new Point(149, 85);
            txtNumPayments.Name = "txtNumPayments";
            txtNumPayments.Size = new Size(10, 13);
            txtNumPayments.TabIndex = 7;
            txtNumPayments.Text = "-";
            // 
            // txtPayFrequency
            // 
            txtPayFrequency.Anchor = AnchorStyles.Left;
            txtPayFrequency.AutoSize = true;
            txtPayFrequency.Location = new Point(149, 111);
            txtPayFrequency.Name = "txtPayFrequency";
            txtPayFrequency.Size = new Size(10, 13);
            txtPayFrequency.TabIndex = 9;
            txtPayFrequency.Text = "-";
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            lblTitle.Location = new Point(15, 15);
            lblTitle.Margin = new Padding(3);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new Size(122, 13);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Ralnetra Lease Details";
            // 
            // lblTaxDisclaimer
            // 
            lblTaxDisclaimer.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblTaxDisclaimer.AutoSize = true;
            lblTaxDisclaimer.Location = new Point(133, 220);
            lblTaxDisclaimer.Name = "lblTaxDisclaimer";
            lblTaxDisclaimer.Size = new Size(116, 13);
            lblTaxDisclaimer.TabIndex = 2;
            lblTaxDisclaimer.Text = "* Plus tax (if applicable)";
            // 
            // panelButtons
            // 
            panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            panelButtons.Controls.Add(btnEdit);
            panelButtons.Controls.Add(btnOK);
            panelButtons.FlowDirection = FlowDirection.RightToLeft;
            panelButtons.Location = new Point(87, 281);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new Size(162, 29);
            panelButtons.TabIndex = 4;
            // 
            // btnEdit
            // 
            btnEdit.DialogResult = DialogResult.Retry;
            btnEdit.Location = new Point(84, 3);
            btnEdit.Name = "btnEdit";
            btnEdit.Size = new Size(75, 23);
            btnEdit.TabIndex = 1;
            btnEdit.Text = "Edit";
            btnEdit.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(3, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            // 
            // lblCustomerNotice
            // 
            lblCustomerNotice.AutoSize = true;
            lblCustomerNotice.Location = new Point(15, 246);
            lblCustomerNotice.Margin = new Padding(3, 6, 3, 6);
            lblCustomerNotice.Name = "lblCustomerNotice";
            lblCustomerNotice.Size = new Size(233, 26);
            lblCustomerNotice.TabIndex = 3;
            lblCustomerNotice.Text = "The customer will receive a message to sign the\r\nlease agreement and submit initial payment.";
            // 
            // tableForm
            // 
            tableForm.AutoSize = true;
            tableForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableForm.ColumnCount = 1;
            tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableForm.Controls.Add(lblTitle, 0, 0);
            tableForm.Controls.Add(lblCustomerNotice, 0, 3);
            tableForm.Controls.Add(tableLeaseDetails, 0, 1);
            tableForm.Controls.Add(lblTaxDisclaimer, 0, 2);
            tableForm.Controls.Add(panelButtons, 0, 4);
            tableForm.Dock = DockStyle.Fill;
            tableForm.Location = new Point(0, 0);
            tableForm.Name = "tableForm";
            tableForm.Padding = new Padding(12);
            tableForm.RowCount = 5;
            tableForm.RowStyles.Add(new RowStyle());
            tableForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableForm.RowStyles.Add(new RowStyle());
            tableForm.RowStyles.Add(new RowStyle());
            tableForm.Size = new Size(264, 325);
            tableForm.TabIndex = 0;
            // 
            // lblTotalOfPayments
            // 
            lblTotalOfPayments.Anchor = AnchorStyles.Left;
            lblTotalOfPayments.AutoSize = true;
            lblTotalOfPayments.Location = new Point(4, 163);
            lblTotalOfPayments.Margin = new Padding(3);
            lblTotalOfPayments.Name = "lblTotalOfPayments";
            lblTotalOfPayments.Size = new Size(95, 13);
            lblTotalOfPayments.TabIndex = 10;
            lblTotalOfPayments.Text = "Total of Payments:";
            // 
            // txtTotalOfPayments
            // 
            txtTotalOfPayments.Anchor = AnchorStyles.Left;
            txtTotalOfPayments.AutoSize = true;
            txtTotalOfPayments.Location = new Point(149, 163);
            txtTotalOfPayments.Name = "txtTotalOfPayments";
            txtTotalOfPayments.Size = new Size(10, 13);
            txtTotalOfPayments.TabIndex = 11;
            txtTotalOfPayments.Text = "-";
            // 
            // ReviewTransactionDlg
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = btnEdit;
            ClientSize = new Size(264, 325);
            Controls.Add(tableForm);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ReviewTransactionDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Review Transaction";
            tableLeaseDetails.ResumeLayout(false);
            tableLeaseDetails.PerformLayout();
            panelButtons.ResumeLayout(false);
            tableForm.ResumeLayout(false);
            tableForm.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
