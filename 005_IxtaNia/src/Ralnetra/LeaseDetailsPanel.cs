/*
 * Shows the repair order amount for a lease, opens a review dialog with the lease's current status
 * and invoice, and asks the user to confirm delivery or installation. ValidateForm is the check a
 * host calls before going on; it returns whether the verification box ends up checked.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace IxtaNia.Ralnetra
{
    internal class LeaseDetailsPanel : UserControl
    {
        #region Constructors

        /// <summary>
        /// The IDs are kept for later lease-detail requests and cannot change after construction;
        /// the amount is only formatted into the label.
        /// </summary>
        public LeaseDetailsPanel(string orderId, string transactionId, decimal leaseAmount)
        {
            OrderId = orderId;
            TransactionId = transactionId;

            InitializeComponent();
            lblLeaseAmount.Text = $@"Repair Order Amount: {leaseAmount:c}";
        }

        #endregion

        #region Control Data

        public string OrderId { get; private set; }
        public string TransactionId { get; private set; }

        #endregion

        #region Validation

        /// <summary>
        /// If unchecked, a Yes/No/Cancel box repeats the checkbox text and only Yes checks it; No
        /// or Cancel highlights the box in light yellow and focuses it. Once checked, the highlight
        /// is cleared by copying Parent.BackColor, so the panel must have a parent.
        /// </summary>
        public bool ValidateForm()
        {
            if (!chkRalnetraVerified.Checked)
            {
                chkRalnetraVerified.Checked = MessageBox.Show(ParentForm, chkRalnetraVerified.Text, "Ralnetra Lease", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;

                if (!chkRalnetraVerified.Checked)
                {
                    chkRalnetraVerified.BackColor = Color.LightYellow;
                    chkRalnetraVerified.Focus();
                }
            }

            if (chkRalnetraVerified.Checked && chkRalnetraVerified.BackColor != Parent.BackColor)
                chkRalnetraVerified.BackColor = Parent.BackColor;

            return chkRalnetraVerified.Checked;
        }

        #endregion

        #region Actions

        /// <summary>
        /// The review dialog gets sp.Result as left by ProcessGetApplicationStatusWithInvoice; the
        /// call's return value is not read here.
        /// </summary>
        private void btnLeaseDetails_Click(object sender, EventArgs e)
        {
            var sp = new SecurePostRalnetra { OrderId = OrderId, TransactionId = TransactionId };

            Cursor = Cursors.WaitCursor;
            sp.ProcessGetApplicationStatusWithInvoice();
            Cursor = Cursors.Default;
            
            var dlg = new ReviewTransactionDlg(sp.Result, true);
            dlg.ShowDialog(this);
        }

        #endregion

        #region Infrastructure

#pragma warning disable 8632
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
#pragma warning restore 8632

        private IContainer components;
        private Label lblCustomerNotice;
        private Label lblHelp;
        private CheckBox chkRalnetraVerified;
        private TableLayoutPanel tableLease;
        private Label lblLeaseAmount;
        private Button btnLeaseDetails;

        private void InitializeComponent()
        {
            lblCustomerNotice = new Label();
            lblHelp = new Label();
            chkRalnetraVerified = new CheckBox();
            tableLease = new TableLayoutPanel();
            lblLeaseAmount = new Label();
            btnLeaseDetails = new Button();
            tableLease.SuspendLayout();
            SuspendLayout();
            // 
            // lblCustomerNotice
            // 
            lblCustomerNotice.AutoSize = true;
            lblCustomerNotice.Location = new Point(3, 55);
            lblCustomerNotice.Margin = new Padding(3, 3, 3, 6);
            lblCustomerNotice.Name = "lblCustomerNotice";
            lblCustomerNotice.Size = new Size(251, 26);
            lblCustomerNotice.TabIndex = 2;
            lblCustomerNotice.Text = "The customer has signed the lease documents and the lease is awaiting installation.";
            // 
            // lblHelp
            // 
            lblHelp.AutoSize = true;
            lblHelp.Location = new Point(3, 91);
            lblHelp.Margin = new Padding(3, 3, 3, 6);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(216, 13);
            lblHelp.TabIndex = 3;
            lblHelp.Text = "Need help?  Call (555) 555-0100 for support.\r\n";
            // 
            // chkRalnetraVerified
            // 
            chkRalnetraVerified.Anchor = AnchorStyles.Top;
            chkRalnetraVerified.CheckAlign = ContentAlignment.TopLeft;
            chkRalnetraVerified.Location = new Point(36, 114);
            chkRalnetraVerified.Name = "chkRalnetraVerified";
            chkRalnetraVerified.Padding = new Padding(3, 0, 3, 0);
            chkRalnetraVerified.Size = new Size(194, 31);
            chkRalnetraVerified.TabIndex = 4;
            chkRalnetraVerified.Text = "I verify that all the merchandise has been delivered or installed.";
            chkRalnetraVerified.UseVisualStyleBackColor = false;
            // 
            // tableLease
            // 
            tableLease.ColumnCount = 1;
            tableLease.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLease.Controls.Add(chkRalnetraVerified, 0, 4);
            tableLease.Controls.Add(lblHelp, 0, 3);
            tableLease.Controls.Add(lblCustomerNotice, 0, 2);
            tableLease.Controls.Add(lblLeaseAmount, 0, 0);
            tableLease.Controls.Add(btnLeaseDetails, 0, 1);
            tableLease.Location = new Point(3, 3);
            tableLease.Name = "tableLease";
            tableLease.RowCount = 5;
            tableLease.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLease.RowStyles.Add(new RowStyle(SizeType.Absolute, 32F));
            tableLease.RowStyles.Add(new RowStyle(SizeType.Absolute, 36F));
            tableLease.RowStyles.Add(new RowStyle(SizeType.Absolute, 23F));
            tableLease.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLease.Size = new Size(266, 150);
            tableLease.TabIndex = 9;
            // 
            // lblLeaseAmount
            // 
            lblLeaseAmount.AutoSize = true;
            lblLeaseAmount.Location = new Point(3, 0);
            lblLeaseAmount.Name = "lblLeaseAmount";
            lblLeaseAmount.Size = new Size(121, 13);
            lblLeaseAmount.TabIndex = 0;
            lblLeaseAmount.Text = "Repair Order Amount: $-";
            // 
            // btnLeaseDetails
            // 
            btnLeaseDetails.Location = new Point(3, 23);
            btnLeaseDetails.Name = "btnLeaseDetails";
            btnLeaseDetails.Size = new Size(85, 23);
            btnLeaseDetails.TabIndex = 1;
            btnLeaseDetails.Text = "Lease Details";
            btnLeaseDetails.UseVisualStyleBackColor = true;
            btnLeaseDetails.Click += btnLeaseDetails_Click;
            // 
            // LeaseDetailsPanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLease);
            Name = "LeaseDetailsPanel";
            Size = new Size(272, 156);
            tableLease.ResumeLayout(false);
            tableLease.PerformLayout();
            ResumeLayout(false);
        }

        #endregion
    }
}
