/*
 * Shows a lease application's current status and offers only the follow-up actions that status
 * allows. The caller sets the public properties (status, lease number, amounts as strings, order
 * and transaction ids) before showing the form, and the Load handler reads them once to fill the
 * labels and enable the buttons. Update Order and Process close the dialog and report the choice
 * through UserAction. Resend Link and Restart Lease instead send a request through
 * SecurePostRalnetra, store the outcome in Result via NormalizeResult, and close only when the
 * request is accepted. Retry and Cancel close through their DialogResult alone.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.Ralnetra
{
	internal class ApplicationStatusDlg : Form
	{
		private IContainer components = null;

		private Label lblStatus;
		private Label lblMessage;
		private Label lblHelp;
		private Button btnUpdateOrder;
		private Button btnResendLease;
		private Button btnCancelLease;
		private Button btnProcess;
		private TableLayoutPanel tableDialog;
		private Label lblLeaseAmount;
		private Button btnRetry;
		private Button btnCancel;
		private TableLayoutPanel tableAmounts;
		private Label lblMerchandiseAmount;
		private Label txtMerchandiseAmount;
		private Label txtLeaseAmount;

		/// <summary>
		/// Read only in the Load handler, so it must be set before the form is shown; it decides
		/// which amount rows appear, how they are labelled and which buttons are enabled.
		/// </summary>
		public LeaseStatuses LeaseStatus { get; set; }
		public string LeaseNumber { get; set; }

		/// <summary>
		/// Amount strings go through ParseAmount, so text that cannot be parsed is shown as $0.00
		/// rather than raising an error. OrderId and TransactionId are copied into every resend or
		/// restart request.
		/// </summary>
		public string CustomerMessage { get; set; }
		public string CreditLimit { get; set; }
		public string FinalLeaseAmount { get; set; }
		public string MerchantInvoiceTotal { get; set; }
		public string OrderId { get; set; }
		public string TransactionId { get; set; }

		/// <summary>
		/// Stays null until a resend or restart request runs. After that it is non-null whether the
		/// request succeeded or failed.
		/// </summary>
		public SecurePostUIResult Result { get; private set; }
		/// <summary>
		/// Changed only by the fallback branch of Button_Click. A successful resend or restart
		/// closes with DialogResult.OK and leaves this at None.
		/// </summary>
		public ApplicationStatusUserActions UserAction { get; private set; }

		public ApplicationStatusDlg ()
		{
			Result = null;
			UserAction = ApplicationStatusUserActions.None;
			InitializeComponent ();

			this.Icon = Resources.DraviLio;
		}

		/// <summary>
		/// Returns 0 for null or empty input, and also for unparsable text because TryParse sets
		/// its out value to 0 on failure. Parsing and the later "#,##0.00" formatting use the
		/// current culture, so under a US culture "1234.5" becomes 1234.5 and is shown as
		/// "$1,234.50".
		/// </summary>
		private decimal ParseAmount (string amount)
		{
			decimal amt = 0;
			if (!string.IsNullOrEmpty (amount))
			{
				decimal.TryParse (amount, out amt);
			}
			return amt;
		}

		private void ApplicationStatusDlg_Load (object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty (LeaseNumber))
				Text += ": " + LeaseNumber;

			// For approved statuses only the credit limit is shown, labelled as the approval
			// amount. The merchandise row keeps the hidden state set in InitializeComponent.
			if (SecurePostRalnetra.ApprovedOrApprovedWithConditions (LeaseStatus))
			{
				lblLeaseAmount.Visible = true;
				lblLeaseAmount.Text    = "Approval Amount:";
				txtLeaseAmount.Visible = true;
				txtLeaseAmount.Text    = "$" + ParseAmount (CreditLimit).ToString ("#,##0.00");
			}
			else if (LeaseStatus == LeaseStatuses.LeaseDocsCreated ||
			    LeaseStatus == LeaseStatuses.LeaseDocsSigned ||
			    LeaseStatus == LeaseStatuses.AwaitingDelivery ||
			    LeaseStatus == LeaseStatuses.AwaitingFundingConditions ||
			    LeaseStatus == LeaseStatuses.AwaitingFunding ||
			    LeaseStatus == LeaseStatuses.Funded)
			{
				// In the document and funding stages, each amount row appears only when its source
				// string is non-empty. A present but unparsable value still shows, as $0.00.
				if (string.IsNullOrEmpty (MerchantInvoiceTotal))
				{
					lblMerchandiseAmount.Visible = false;
					txtMerchandiseAmount.Visible = false;
				}
				else
				{
					lblMerchandiseAmount.Visible = true;
					txtMerchandiseAmount.Visible = true;
					txtMerchandiseAmount.Text    = "$" + ParseAmount (MerchantInvoiceTotal).ToString ("#,##0.00");
				}

				if (string.IsNullOrEmpty (FinalLeaseAmount))
				{
					lblLeaseAmount.Visible = false;
					txtLeaseAmount.Visible = false;
				}
				else
				{
					lblLeaseAmount.Visible = true;
					txtLeaseAmount.Visible = true;
					// The same lease amount row is relabelled by stage: funding amount while
					// awaiting funding, funded amount once funded, and customer lease amount for
					// the earlier document stages.
					if (LeaseStatus == LeaseStatuses.AwaitingFunding)
						lblLeaseAmount.Text    = "Funding Amount:";
					else if (LeaseStatus == LeaseStatuses.Funded)
						lblLeaseAmount.Text    = "Funded Amount:";
					else
						lblLeaseAmount.Text    = "Customer Lease Amount:";
					txtLeaseAmount.Text    = "$" + ParseAmount (FinalLeaseAmount).ToString ("#,##0.00");
				}
			}

			lblStatus.Text = "Status: " + LeaseStatus.ToFriendlyString ();

			// Without a customer message the label keeps its designer text saying that no detail
			// is available.
			if (!string.IsNullOrEmpty (CustomerMessage))
				lblMessage.Text = CustomerMessage;

			// The update button's caption and enabled state come from SecurePostUpdateRepairOrder
			// for the current status. Resend is enabled only once lease documents are created, and
			// Process only while awaiting delivery.
			btnUpdateOrder.Text = SecurePostUpdateRepairOrder.GetUpdateOrderLabel (LeaseStatus);
			btnUpdateOrder.Enabled = SecurePostUpdateRepairOrder.IsUpdateAllowed (LeaseStatus);
			btnResendLease.Enabled = (LeaseStatus == LeaseStatuses.LeaseDocsCreated);
			btnCancelLease.Enabled = SecurePostUpdateRepairOrder.IsCancelAllowed (LeaseStatus);
			btnProcess.Enabled     = (LeaseStatus == LeaseStatuses.AwaitingDelivery);

			// The designer makes Process the Enter-key button. When Process is disabled but Update
			// is enabled, Enter is moved to Update so it still triggers an action.
			if (!btnProcess.Enabled && btnUpdateOrder.Enabled)
				this.AcceptButton = btnUpdateOrder;
		}

		/// <summary>
		/// Replaces Result with a fresh object each time. It is filled from the response on success
		/// or from LastError on failure. Missing order or transaction ids are then taken from the
		/// request's "orderkeyid" and "historykeyid" fields, so Result carries the ids even when
		/// the call failed.
		/// </summary>
		private void NormalizeResult (SecurePost2 sp, bool succeeded)
		{
			Result = new SecurePostUIResult ();
			if (succeeded)
			{
				Result.Init (sp.Result);
			}
			else
			{
				Result.SetError (sp.LastError);
			}
			if (string.IsNullOrEmpty (Result.OrderID))
			{
				Result.OrderID = sp["orderkeyid"];
			}
			if (string.IsNullOrEmpty (Result.TransactionID))
			{
				Result.TransactionID = sp["historykeyid"];
			}
		}

		/// <summary>
		/// All four action buttons share this handler, and their Tag strings select the action.
		/// </summary>
		private void Button_Click (object sender, EventArgs e)
		{
			if (sender != null && sender is Control)
			{
				int tag = 0;
				// A null or non-numeric Tag leaves tag at 0, and the cast then yields whatever
				// enum member has value 0.
				int.TryParse ((string)((Control)sender).Tag, out tag);
				ApplicationStatusUserActions action = (ApplicationStatusUserActions)tag;

				if (action == ApplicationStatusUserActions.ResendLease)
				{
					// BeginInvoke posts the request to run after this Click event returns, so the
					// blocking call and its message boxes do not run inside the button's click
					// processing.
					this.BeginInvoke (new EventHandler (ResendLink));
				}
				else if (action == ApplicationStatusUserActions.CancelLease)
				{
					this.BeginInvoke (new EventHandler (CancelLease));
				}
				else
				{
					// Every other tag, for example "3" on Update Order or "4" on Process, is
					// recorded for the caller and the dialog closes.
					UserAction = action;
					Close ();
				}
			}
		}

		/// <summary>
		/// The wait cursor is shown while the request runs synchronously on the UI thread. Result
		/// is normalized before the outcome is checked, so the caller sees the response even when
		/// the dialog stays open.
		/// </summary>
		private void ResendLink (object sender, EventArgs e)
		{
			string error = null;

			SecurePostRalnetra sp = new SecurePostRalnetra ();
			sp.OrderId = OrderId;
			sp.TransactionId = TransactionId;

			this.Cursor = Cursors.WaitCursor;
			bool succeeded = sp.ProcessResendLink ();
			NormalizeResult (sp, succeeded);
			this.Cursor = Cursors.Default;

			// A transport failure reports LastError. A rejected response reports its customer
			// message, or the auth code when that message is empty. Only an accepted response
			// closes the dialog.
			if (!succeeded)
			{
				error = sp.LastError;
			}
			else if (!sp.Result.Accepted)
			{
				error = string.IsNullOrEmpty (sp.Result.CustomerMessage) ? sp.Result.AuthCode : sp.Result.CustomerMessage;
			}
			else
			{
				MessageBox.Show (this, "Lease link resent.", "Resend Lease", MessageBoxButtons.OK, MessageBoxIcon.Information);
				this.DialogResult = DialogResult.OK;
				Close ();
			}
			// Any error leaves the dialog open so the user can try again or pick another action.
			if (!string.IsNullOrEmpty (error))
			{
				MessageBox.Show (this, "There was a problem resending the link!\n" + error, "Resend Lease", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void CancelLease (object sender, EventArgs e)
		{
			// Nothing is sent unless the user confirms with Yes. The request, outcome handling and
			// closing then follow the same pattern as ResendLink.
			if (MessageBox.Show (this, "Restarting the lease will void the lease agreement\nand refund any customer payment.  The Lease will\nreturn to Approval status and the order will have\nto be updated again.\n\nAre you sure you want to restart?", "Cancel Lease", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				string error = null;

				SecurePostRalnetra sp = new SecurePostRalnetra ();
				sp.OrderId = OrderId;
				sp.TransactionId = TransactionId;

				this.Cursor = Cursors.WaitCursor;
				bool succeeded = sp.ProcessCancelLease ();
				NormalizeResult (sp, succeeded);
				this.Cursor = Cursors.Default;

				if (!succeeded)
				{
					error = sp.LastError;
				}
				else if (!sp.Result.Accepted)
				{
					error = string.IsNullOrEmpty (sp.Result.CustomerMessage) ? sp.Result.AuthCode : sp.Result.CustomerMessage;
				}
				else
				{
					MessageBox.Show (this, "Lease restarted.", "Cancel Lease", MessageBoxButtons.OK, MessageBoxIcon.Information);
					this.DialogResult = DialogResult.OK;
					Close ();
				}
				if (!string.IsNullOrEmpty (error))
				{
					MessageBox.Show (this, "There was a problem restarting the lease!\n" + error, "Cancel Lease", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Disposes the designer container when present, then lets the base Form dispose its
		/// controls.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose ();
			}
			base.Dispose (disposing);
		}

		/// <summary>
		/// Builds a six-row, three-column table. From top to bottom the rows hold the status, the
		/// amounts sub-table, the customer message, the help text, the lease action buttons, and
		/// Process, Retry and Cancel.
		/// </summary>
		private void InitializeComponent ()
		{
			lblStatus = new Label();
			lblMessage = new Label();
			lblHelp = new Label();
			btnUpdateOrder = new Button();
			btnResendLease = new Button();
			btnCancelLease = new Button();
			btnProcess = new Button();
			tableDialog = new TableLayoutPanel();
			btnRetry = new Button();
			btnCancel = new Button();
			tableAmounts = new TableLayoutPanel();
			lblLeaseAmount = new Label();
			lblMerchandiseAmount = new Label();
			txtMerchandiseAmount = new Label();
			txtLeaseAmount = new Label();
			// Layout is suspended while properties are set and resumed at the end, so the tables
			// lay out once instead of after every change.
			tableDialog.SuspendLayout();
			tableAmounts.SuspendLayout();
			SuspendLayout();
			// 
			// lblStatus
			// 
			lblStatus.AutoSize = true;
			tableDialog.SetColumnSpan(lblStatus, 3);
			lblStatus.Location = new System.Drawing.Point(9, 9);
			lblStatus.Margin = new Padding(3);
			lblStatus.Name = "lblStatus";
			lblStatus.Size = new System.Drawing.Size(89, 13);
			lblStatus.TabIndex = 0;
			lblStatus.Text = "Status: Unknown";
			// 
			// lblMessage
			// 
			lblMessage.AutoSize = true;
			tableDialog.SetColumnSpan(lblMessage, 3);
			lblMessage.Location = new System.Drawing.Point(9, 81);
			lblMessage.Margin = new Padding(3, 12, 3, 12);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new System.Drawing.Size(145, 13);
			lblMessage.TabIndex = 2;
			lblMessage.Text = "No additional detail available.";
			// 
			// lblHelp
			// 
			lblHelp.AutoSize = true;
			tableDialog.SetColumnSpan(lblHelp, 3);
			lblHelp.Location = new System.Drawing.Point(9, 109);
			lblHelp.Margin = new Padding(3);
			lblHelp.Name = "lblHelp";
			lblHelp.Size = new System.Drawing.Size(216, 13);
			lblHelp.TabIndex = 3;
			lblHelp.Text = "Need help?  Call (555) 555-0100 for support.\r\n";
			//
			// btnUpdateOrder
			//
			btnUpdateOrder.DialogResult = DialogResult.Yes;
			btnUpdateOrder.Location = new System.Drawing.Point(9, 139);
			btnUpdateOrder.Name = "btnUpdateOrder";
			btnUpdateOrder.Size = new System.Drawing.Size(85, 23);
			btnUpdateOrder.TabIndex = 5;
			// These Tag strings are parsed in Button_Click and cast to
			// ApplicationStatusUserActions, so they must match that enum's numeric values.
			btnUpdateOrder.Tag = "3";
			btnUpdateOrder.Text = "Update Order";
			btnUpdateOrder.UseVisualStyleBackColor = true;
			btnUpdateOrder.Click += Button_Click;
			//
			// btnResendLease
			//
			btnResendLease.Location = new System.Drawing.Point(101, 139);
			btnResendLease.Name = "btnResendLease";
			btnResendLease.Size = new System.Drawing.Size(85, 23);
			btnResendLease.TabIndex = 6;
			btnResendLease.Tag = "1";
			btnResendLease.Text = "Resend Link";
			btnResendLease.UseVisualStyleBackColor = true;
			btnResendLease.Click += Button_Click;
			//
			// btnCancelLease
			//
			btnCancelLease.Location = new System.Drawing.Point(193, 139);
			btnCancelLease.Name = "btnCancelLease";
			btnCancelLease.Size = new System.Drawing.Size(85, 23);
			btnCancelLease.TabIndex = 7;
			btnCancelLease.Tag = "2";
			btnCancelLease.Text = "Restart Lease";
			btnCancelLease.UseVisualStyleBackColor = true;
			btnCancelLease.Click += Button_Click;
			//
			// btnProcess
			//
			btnProcess.DialogResult = DialogResult.Yes;
			// Disabled until the Load handler finds the status that allows processing.
			btnProcess.Enabled = false;
			btnProcess.Location = new System.Drawing.Point(9, 168);
			btnProcess.Name = "btnProcess";
			btnProcess.Size = new System.Drawing.Size(85, 23);
			btnProcess.TabIndex = 4;
			btnProcess.Tag = "4";
			btnProcess.Text = "Process";
			btnProcess.UseVisualStyleBackColor = true;
			btnProcess.Click += Button_Click;
			//
			// tableDialog
			//
			tableDialog.AutoSize = true;
			tableDialog.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableDialog.ColumnCount = 3;
			// Three fixed 92-pixel columns hold one 85-pixel button each, and the text rows span
			// all three.
			tableDialog.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			tableDialog.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			tableDialog.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
			tableDialog.Controls.Add(lblHelp, 0, 3);
			tableDialog.Controls.Add(lblMessage, 0, 2);
			tableDialog.Controls.Add(lblStatus, 0, 0);
			tableDialog.Controls.Add(btnCancelLease, 2, 4);
			tableDialog.Controls.Add(btnResendLease, 1, 4);
			tableDialog.Controls.Add(btnUpdateOrder, 0, 4);
			tableDialog.Controls.Add(btnProcess, 0, 5);
			tableDialog.Controls.Add(btnRetry, 1, 5);
			tableDialog.Controls.Add(btnCancel, 2, 5);
			tableDialog.Controls.Add(tableAmounts, 0, 1);
			tableDialog.Dock = System.Windows.Forms.DockStyle.Fill;
			tableDialog.Location = new System.Drawing.Point(0, 0);
			tableDialog.Name = "tableDialog";
			tableDialog.Padding = new Padding(6);
			tableDialog.RowCount = 6;
			tableDialog.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
			tableDialog.RowStyles.Add(new RowStyle());
			tableDialog.RowStyles.Add(new RowStyle());
			tableDialog.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			tableDialog.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			tableDialog.RowStyles.Add(new RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
			tableDialog.Size = new System.Drawing.Size(286, 207);
			tableDialog.TabIndex = 0;
			//
			// btnRetry
			//
			btnRetry.DialogResult = DialogResult.Retry;
			btnRetry.Location = new System.Drawing.Point(101, 168);
			btnRetry.Name = "btnRetry";
			btnRetry.Size = new System.Drawing.Size(85, 23);
			btnRetry.TabIndex = 8;
			btnRetry.Tag = "1";
			btnRetry.Text = "Retry";
			btnRetry.UseVisualStyleBackColor = true;
			//
			// btnCancel
			//
			btnCancel.DialogResult = DialogResult.Cancel;
			btnCancel.Location = new System.Drawing.Point(193, 168);
			btnCancel.Name = "btnCancel";
			btnCancel.Size = new System.Drawing.Size(85, 23);
			btnCancel.TabIndex = 9;
			btnCancel.Tag = "2";
			btnCancel.Text = "Cancel";
			btnCancel.UseVisualStyleBackColor = true;
			//
			// tableAmounts
			//
			tableAmounts.AutoSize = true;
			tableAmounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableAmounts.ColumnCount = 2;
			tableDialog.SetColumnSpan(tableAmounts, 3);
			tableAmounts.ColumnStyles.Add(new ColumnStyle());
			// The label column sizes to its widest label and the value column takes the remaining
			// width, keeping the amounts lined up.
			tableAmounts.ColumnStyles.Add(new ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			tableAmounts.Controls.Add(lblLeaseAmount, 0, 1);
			tableAmounts.Controls.Add(lblMerchandiseAmount, 0, 0);
			tableAmounts.Controls.Add(txtMerchandiseAmount, 1, 0);
			tableAmounts.Controls.Add(txtLeaseAmount, 1, 1);
			tableAmounts.Dock = System.Windows.Forms.DockStyle.Fill;
			tableAmounts.Location = new System.Drawing.Point(6, 31);
			tableAmounts.Margin = new Padding(0);
			tableAmounts.Name = "tableAmounts";
			tableAmounts.RowCount = 2;
			tableAmounts.RowStyles.Add(new RowStyle());
			tableAmounts.RowStyles.Add(new RowStyle());
			tableAmounts.Size = new System.Drawing.Size(276, 38);
			tableAmounts.TabIndex = 10;
			//
			// lblLeaseAmount
			//
			lblLeaseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblLeaseAmount.AutoSize = true;
			lblLeaseAmount.Location = new System.Drawing.Point(3, 22);
			lblLeaseAmount.Margin = new Padding(3);
			lblLeaseAmount.Name = "lblLeaseAmount";
			lblLeaseAmount.Size = new System.Drawing.Size(125, 13);
			lblLeaseAmount.TabIndex = 2;
			lblLeaseAmount.Text = "Customer Lease Amount:";
			// All four amount controls start hidden, and the Load handler shows only the rows that
			// apply to the status.
			lblLeaseAmount.Visible = false;
			//
			// lblMerchandiseAmount
			//
			lblMerchandiseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			lblMerchandiseAmount.AutoSize = true;
			lblMerchandiseAmount.Location = new System.Drawing.Point(3, 3);
			lblMerchandiseAmount.Margin = new Padding(3);
			lblMerchandiseAmount.Name = "lblMerchandiseAmount";
			lblMerchandiseAmount.Size = new System.Drawing.Size(110, 13);
			lblMerchandiseAmount.TabIndex = 0;
			lblMerchandiseAmount.Text = "Merchandise Amount:";
			lblMerchandiseAmount.Visible = false;
			//
			// txtMerchandiseAmount
			//
			txtMerchandiseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			txtMerchandiseAmount.AutoSize = true;
			txtMerchandiseAmount.Location = new System.Drawing.Point(134, 3);
			txtMerchandiseAmount.Name = "txtMerchandiseAmount";
			txtMerchandiseAmount.Size = new System.Drawing.Size(63, 13);
			txtMerchandiseAmount.TabIndex = 1;
			txtMerchandiseAmount.Text = "Unavailable";
			txtMerchandiseAmount.Visible = false;
			//
			// txtLeaseAmount
			//
			txtLeaseAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
			txtLeaseAmount.AutoSize = true;
			txtLeaseAmount.Location = new System.Drawing.Point(134, 22);
			txtLeaseAmount.Name = "txtLeaseAmount";
			txtLeaseAmount.Size = new System.Drawing.Size(63, 13);
			txtLeaseAmount.TabIndex = 3;
			txtLeaseAmount.Text = "Unavailable";
			txtLeaseAmount.Visible = false;
			//
			// ApplicationStatusDlg
			//
			AcceptButton = btnProcess;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			AutoSize = true;
			ClientSize = new System.Drawing.Size(286, 207);
			Controls.Add(tableDialog);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			// Width is fixed at 302 pixels by matching minimum and maximum sizes. Height may
			// change between 196 and 600 as the auto-sized content grows.
			MaximumSize = new System.Drawing.Size(302, 600);
			MinimizeBox = false;
			MinimumSize = new System.Drawing.Size(302, 196);
			Name = "ApplicationStatusDlg";
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Lease Status";
			// The status-dependent setup runs on Load, after the caller has set the properties,
			// not in the constructor.
			Load += ApplicationStatusDlg_Load;
			tableDialog.ResumeLayout(false);
			tableDialog.PerformLayout();
			tableAmounts.ResumeLayout(false);
			tableAmounts.PerformLayout();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
