/*
 * Shows a modal lease status dialog after a close attempt fails, filling its status and message
 * labels from a lease status and a SecurePostResult. A declined result, or a later call to
 * InvalidOrderAmount, hides the three lease action buttons; otherwise the status decides which of
 * them are enabled. Resend Link and Restart Lease share one click handler that reads the button's
 * Tag and queues ResendLink or CancelLease, each sending a SecurePostRalnetra request built from
 * OrderId and TransactionId. Retry, Cancel and Update Order close the dialog through their
 * DialogResult values, while a successful resend or restart closes it with OK.
 */
#region

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace IxtaNia.Ralnetra
{
    internal class InvalidCloseDlg : Form
    {
        #region Constructors

        public InvalidCloseDlg(LeaseStatuses leaseStatus, SecurePostResult result)
        {
            InitializeComponent();

            // Customize the dialog for the current status and result.
            if (!result.Accepted)
            {
                lblStatus.Text = "Status: Declined";
                lblMessage.Text = !string.IsNullOrEmpty(result.CustomerMessage) ? result.CustomerMessage : result.DeclineReason;

                HideRalnetraOps();
                return;
            }

            lblStatus.Text = $"Status: {leaseStatus.ToFriendlyString()}";
            lblMessage.Text = result.CustomerMessage;

            // Update Order keeps its designer DialogResult of Yes, so when it is enabled a click
            // closes the dialog and the caller sees Yes. Resend is enabled only for
            // LeaseDocsCreated, which displays as "Awaiting Signature".
            btnUpdateOrder.Text = SecurePostUpdateRepairOrder.GetUpdateOrderLabel(leaseStatus);
            btnUpdateOrder.Enabled = SecurePostUpdateRepairOrder.IsUpdateAllowed(leaseStatus);
            btnResendLease.Enabled = leaseStatus == LeaseStatuses.LeaseDocsCreated;
            btnCancelLease.Enabled = SecurePostUpdateRepairOrder.IsCancelAllowed(leaseStatus);
        }

        #endregion

        #region Control Data

        /// <summary>
        /// The caller must set both IDs before a resend or restart, because they are copied into
        /// each SecurePostRalnetra request.
        /// </summary>
        public string OrderId { get; set; }
        public string TransactionId { get; set; }

        #endregion

        #region Actions

        /// <summary>
        /// Overwrites what the constructor wrote, so call it after construction and before showing.
        /// For 1234.5 the message reads "Order Amount must be $1,234.50" under a US culture.
        /// </summary>
        public void InvalidOrderAmount(decimal leaseAmount)
        {
            lblStatus.Text = "Status: Invalid Order Amount";
            lblMessage.Text = $"Order Amount must be {leaseAmount:c}";

            HideRalnetraOps();
        }

        private void HideRalnetraOps()
        {
            btnUpdateOrder.Visible = false;
            btnResendLease.Visible = false;
            btnCancelLease.Visible = false;
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// The Tag string is parsed to an int and cast to ApplicationStatusUserActions; a Tag that
        /// does not parse leaves auxAction at 0.
        /// </summary>
        private void btnResendRestartLease_Click(object sender, EventArgs e)
        {
            // The buttons have a tag set for the aux action code indicating the resend or lease cancel option
            if (sender != null && sender is Control ctl)
            {
                int.TryParse((string)ctl.Tag, out var auxAction);
                var command = (ApplicationStatusUserActions)auxAction;

                if (command == ApplicationStatusUserActions.ResendLease)
                {
                    // Schedule this to run after this method returns
                    BeginInvoke(new EventHandler(ResendLink));
                }
                else if (command == ApplicationStatusUserActions.CancelLease)
                {
                    // Schedule this to run after this method returns
                    BeginInvoke(new EventHandler(CancelLease));
                }
            }
        }

        /// <summary>
        /// A failed call reports LastError, a declined result reports the customer message or, when
        /// that is empty, the auth code, and an accepted result shows a notice and closes with OK.
        /// The error box appears only when the chosen text is non-empty, and on failure the dialog
        /// stays open for another try.
        /// </summary>
        private void ResendLink(object sender, EventArgs e)
        {
            string errMsg = null;
            var sp = new SecurePostRalnetra { OrderId = OrderId, TransactionId = TransactionId };

            // The request blocks the UI thread, so the wait cursor is shown around it.
            Cursor = Cursors.WaitCursor;
            var processResendSucesss = sp.ProcessResendLink();
            Cursor = Cursors.Default;

            if (!processResendSucesss)
            {
                errMsg = sp.LastError;
            }

            else if (!sp.Result.Accepted)
            {
                errMsg = string.IsNullOrEmpty(sp.Result.CustomerMessage) ? sp.Result.AuthCode : sp.Result.CustomerMessage;
            }
            else
            {
                MessageBox.Show(this, "Lease link resent.", "Resend Lease", MessageBoxButtons.OK, MessageBoxIcon.Information);

                DialogResult = DialogResult.OK;
                Close();
            }

            if (!string.IsNullOrEmpty(errMsg))
            {
                MessageBox.Show(this, $"There was a problem resending the link!\n{errMsg}", "Resend Lease", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Any answer but Yes does nothing. After confirmation it follows the same three outcomes
        /// as ResendLink, using ProcessCancelLease and restart wording.
        /// </summary>
        private void CancelLease(object sender, EventArgs e)
        {
            var confirm = MessageBox.Show(this,
                "Restarting the lease will void the lease agreement\nand refund any customer payment.  The Lease will\nreturn to Approval status and the order will have\nto be updated again.\n\nAre you sure you want to restart?",
                "Cancel Lease",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);

            if (confirm == DialogResult.Yes)
            {
                string errMsg = null;
                var sp = new SecurePostRalnetra { OrderId = OrderId, TransactionId = TransactionId };

                Cursor = Cursors.WaitCursor;
                var processResendSucesss = sp.ProcessCancelLease();
                Cursor = Cursors.Default;

                if (!processResendSucesss)
                {
                    errMsg = sp.LastError;
                }
                else if (!sp.Result.Accepted)
                {
                    errMsg = string.IsNullOrEmpty(sp.Result.CustomerMessage) ? sp.Result.AuthCode : sp.Result.CustomerMessage;
                }
                else
                {
                    MessageBox.Show(this, "Lease restarted.", "Cancel Lease", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    DialogResult = DialogResult.OK;
                    Close();
                }

                if (!string.IsNullOrEmpty(errMsg))
                {
                    MessageBox.Show(this, $"There was a problem restarting the lease!\n{errMsg}", "Cancel Lease", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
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
        private Label lblStatus;
        private Label lblMessage;
        private Label lblHelp;
        private Button btnRetry;
        private Button btnCancel;
        private TableLayoutPanel tableDialog;
        private Button btnUpdateOrder;
        private Button btnResendLease;
        private Button btnCancelLease;

        /// <summary>
        /// Lays out a three-column table with status, message and help text spanning rows 0 to 2,
        /// the lease action buttons in row 3, and Retry and Cancel in row 4, which are also the
        /// accept and cancel buttons for Enter and Esc.
        /// </summary>
        private void InitializeComponent()
        {
            lblStatus = new Label();
            lblMessage = new Label();
            lblHelp = new Label();
            btnRetry = new Button();
            btnCancel = new Button();
            tableDialog = new TableLayoutPanel();
            btnUpdateOrder = new Button();
            btnResendLease = new Button();
            btnCancelLease = new Button();
            tableDialog.SuspendLayout();
            SuspendLayout();
            // 
            // lblStatus
            // 
            lblStatus.AutoSize = true;
            tableDialog.SetColumnSpan(lblStatus, 3);
            lblStatus.Location = new Point(9, 9);
            lblStatus.Margin = new Padding(3);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(89, 13);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Status: Unknown";
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = true;
            tableDialog.SetColumnSpan(lblMessage, 3);
            lblMessage.Location = new Point(9, 43);
            lblMessage.Margin = new Padding(3, 12, 3, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(145, 13);
            lblMessage.TabIndex = 1;
            lblMessage.Text = "No additional detail available.";
            // 
            // lblHelp
            // 
            lblHelp.AutoSize = true;
            tableDialog.SetColumnSpan(lblHelp, 3);
            lblHelp.Location = new Point(9, 71);
            lblHelp.Margin = new Padding(3);
            lblHelp.Name = "lblHelp";
            lblHelp.Size = new Size(216, 13);
            lblHelp.TabIndex = 2;
            lblHelp.Text = "Need help?  Call (555) 555-0100 for support.\r\n";
            // 
            // btnRetry
            // 
            btnRetry.DialogResult = DialogResult.Retry;
            btnRetry.Location = new Point(101, 130);
            btnRetry.Name = "btnRetry";
            btnRetry.Size = new Size(85, 23);
            btnRetry.TabIndex = 4;
            btnRetry.Tag = "1";
            btnRetry.Text = "Retry";
            btnRetry.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(193, 130);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(85, 23);
            btnCancel.TabIndex = 5;
            btnCancel.Tag = "2";
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // tableDialog
            // 
            tableDialog.AutoSize = true;
            tableDialog.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableDialog.ColumnCount = 3;
            tableDialog.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            tableDialog.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            tableDialog.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 92F));
            tableDialog.Controls.Add(btnUpdateOrder, 0, 3);
            tableDialog.Controls.Add(lblHelp, 0, 2);
            tableDialog.Controls.Add(lblMessage, 0, 1);
            tableDialog.Controls.Add(lblStatus, 0, 0);
            tableDialog.Controls.Add(btnRetry, 1, 4);
            tableDialog.Controls.Add(btnCancel, 2, 4);
            tableDialog.Controls.Add(btnResendLease, 1, 3);
            tableDialog.Controls.Add(btnCancelLease, 2, 3);
            tableDialog.Dock = DockStyle.Fill;
            tableDialog.Location = new Point(0, 0);
            tableDialog.Name = "tableDialog";
            tableDialog.Padding = new Padding(6);
            tableDialog.RowCount = 5;
            tableDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 25F));
            tableDialog.RowStyles.Add(new RowStyle());
            tableDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            tableDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableDialog.RowStyles.Add(new RowStyle(SizeType.Absolute, 29F));
            tableDialog.Size = new Size(286, 156);
            tableDialog.TabIndex = 0;
            // 
            // btnUpdateOrder
            // 
            btnUpdateOrder.DialogResult = DialogResult.Yes;
            btnUpdateOrder.Location = new Point(9, 101);
            btnUpdateOrder.Name = "btnUpdateOrder";
            btnUpdateOrder.Size = new Size(85, 23);
            btnUpdateOrder.TabIndex = 6;
            btnUpdateOrder.Tag = "3";
            btnUpdateOrder.Text = "Update Order";
            btnUpdateOrder.UseVisualStyleBackColor = true;
            //
            // btnResendLease
            //
            btnResendLease.Location = new Point(101, 101);
            btnResendLease.Name = "btnResendLease";
            btnResendLease.Size = new Size(85, 23);
            btnResendLease.TabIndex = 7;
            btnResendLease.Tag = "1";
            btnResendLease.Text = "Resend Link";
            btnResendLease.UseVisualStyleBackColor = true;
            btnResendLease.Click += btnResendRestartLease_Click;
            //
            // btnCancelLease
            //
            btnCancelLease.Location = new Point(193, 101);
            btnCancelLease.Name = "btnCancelLease";
            btnCancelLease.Size = new Size(85, 23);
            btnCancelLease.TabIndex = 8;
            btnCancelLease.Tag = "2";
            btnCancelLease.Text = "Restart Lease";
            btnCancelLease.UseVisualStyleBackColor = true;
            btnCancelLease.Click += btnResendRestartLease_Click;
            // 
            // InvalidCloseDlg
            // 
            AcceptButton = btnRetry;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(286, 156);
            Controls.Add(tableDialog);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MaximumSize = new Size(302, 600);
            MinimizeBox = false;
            MinimumSize = new Size(302, 166);
            Name = "InvalidCloseDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Lease Status";
            tableDialog.ResumeLayout(false);
            tableDialog.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
