/*
 * Polls the status of one credit application, identified by its order and transaction IDs, until
 * it is decided or 150 seconds have passed. Once the form is Shown, a one-second timer counts down
 * and then CheckApplicationStatus queries the status synchronously through
 * SecurePostGardaTroCreditApp. The result either restarts the countdown, rebuilds the form as
 * approved with a credit limit, rebuilds it as declined, or switches to a timeout message. The
 * caller reads the DialogResult (OK, Yes from the repair-order button, or Cancel) and the
 * CreditLimit property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.GardaTro;

internal class CreditAppPendingDlg : Form
{
	/// <summary>
	/// Holds the last result of a successful status query and stays null until one succeeds.
	/// </summary>
	private SecurePostResult _result;

	/// <summary>
	/// Set on Load. The 150-second pending cutoff is measured from this time, so it includes the
	/// time spent waiting on queries.
	/// </summary>
	private DateTime _started;

	/// <summary>
	/// Counts the timer ticks left before the next query; WaitTimer_Tick shows how the count maps
	/// to seconds.
	/// </summary>
	private int _ticks = 15;

	private IContainer components;

	private Label lblStatus;

	private PictureBox picApproved;

	private TableLayoutPanel tableLayoutPanel2;

	private Button btnOK;

	private TableLayoutPanel tableApproved;

	private Label lblOrderId;

	private Label lblTransactionId;

	private TextBox txtOrderId;

	private TextBox txtTransactionId;

	private Label lblMessage;

	private Button btnCancel;

	private FlowLayoutPanel flowButtons;

	private Timer waitTimer;

	private TableLayoutPanel tableForm;

	private Label lblWait;

	private TextBox txtCreditLimit;

	private Label lblCreditLimit;

	private Button btnUpdateRO;

	public string OrderId { get; private set; }

	public string TransactionId { get; private set; }

	public string CreditLimit { get; private set; }

	public CreditAppPendingDlg(string orderId, string transactionId)
	{
		_result = null;
		OrderId = orderId;
		TransactionId = transactionId;
		InitializeComponent();
		Load += CreditAppPendingDlg_Load;
		Shown += CreditAppPendingDlg_Shown;
		waitTimer.Tick += WaitTimer_Tick;
	}

	private void CreditAppPendingDlg_Load(object sender, EventArgs e)
	{
		_started = DateTime.Now;
		txtOrderId.Text = OrderId;
		txtTransactionId.Text = TransactionId;
	}

	private void CreditAppPendingDlg_Shown(object sender, EventArgs e)
	{
		waitTimer.Start();
	}

	private void WaitTimer_Tick(object sender, EventArgs e)
	{
		// The test uses the value before the decrement. Starting at 15, the label counts down from
		// 14 to 1. On the fifteenth tick (old value 1) the timer stops, the count resets to 15 and
		// the query is queued, so a check runs about every 15 seconds.
		if (_ticks-- <= 1)
		{
			waitTimer.Stop();
			_ticks = 15;
			BeginInvoke(new EventHandler(CheckApplicationStatus));
		}
		else
		{
			lblWait.Text = $"Please wait {_ticks} {((_ticks == 1) ? "second" : "seconds")}.";
		}
	}

	private void CheckApplicationStatus(object sender, EventArgs e)
	{
		lblWait.Text = "Checking application status...";
		btnCancel.Enabled = false;
		base.Cursor = Cursors.AppStarting;
		// DoEvents repaints the label, the disabled button and the cursor before the blocking
		// status request starts.
		Application.DoEvents();
		SecurePostGardaTroCreditApp creditApp = new SecurePostGardaTroCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL)
		{
			OrderId = OrderId,
			TransactionId = TransactionId
		};
		bool success = creditApp.ProcessGetApplicationStatus();
		btnCancel.Enabled = true;
		base.Cursor = Cursors.Default;
		if (success)
		{
			_result = creditApp.Result;
			// Either flag set to "1" means the application is still pending. Setting 16 and
			// calling the tick handler at once shows "15 seconds" immediately and then waits a
			// full 15 ticks.
			if (_result["PENDINGAPPFLAG"] == "1" || _result["PENDINGAPP"] == "1")
			{
				if ((DateTime.Now - _started).TotalSeconds > 150)
				{
					BeginInvoke(new EventHandler(ApplicationStatusTimeout));
					return;
				}
				_ticks = 16;
				waitTimer.Start();
				BeginInvoke(new EventHandler(WaitTimer_Tick));
			}
			else if (_result.Accepted)
			{
				CreditLimit = _result["CREDITLIMIT"];
				if (string.IsNullOrEmpty(CreditLimit))
				{
					// An approval that arrives without a credit limit is checked again sooner: the
					// immediate call turns 6 into 5, so the next query comes after 5 ticks.
					_ticks = 6;
					waitTimer.Start();
					BeginInvoke(new EventHandler(WaitTimer_Tick));
					return;
				}
				SuspendLayout();
				tableApproved.SuspendLayout();
				base.Height += 52;
				picApproved.Image = Resources.accept;
				Text = "Application Approved";
				lblStatus.Text = "Customer Application is APPROVED.";
				if (!string.IsNullOrEmpty(_result.CustomerMessage))
				{
					lblMessage.Text = _result.CustomerMessage;
				}
				else
				{
					lblMessage.Visible = false;
				}
				txtCreditLimit.Text = SecurePostGardaTroCreditApp.FormatCreditLimit(CreditLimit);
				lblCreditLimit.Visible = true;
				txtCreditLimit.Visible = true;
				lblWait.Visible = false;
				btnCancel.Visible = false;
				btnUpdateRO.Visible = true;
				btnOK.Visible = true;
				// The repair-order button, which returns DialogResult.Yes, stays visible only for
				// customer-approved or invoice-required statuses, and invoice-required renames it.
				if (!GardaTroLoanStatus.IsCustomerApproved(_result.GardaTroStatus) && !GardaTroLoanStatus.IsInvoiceRequired(_result.GardaTroStatus))
				{
					btnUpdateRO.Visible = false;
				}
				else if (GardaTroLoanStatus.IsInvoiceRequired(_result.GardaTroStatus))
				{
					btnUpdateRO.Text = "Upload Repair Order";
				}
				tableApproved.ResumeLayout();
				ResumeLayout();
			}
			else
			{
				SuspendLayout();
				tableApproved.SuspendLayout();
				picApproved.Image = Resources.cross;
				Text = "Application Declined";
				lblStatus.Text = "Customer Application is DECLINED.";
				if (!string.IsNullOrEmpty(_result.CustomerMessage))
				{
					lblMessage.Text = _result.CustomerMessage;
				}
				else
				{
					lblMessage.Visible = false;
				}
				lblWait.Visible = false;
				// Renaming the button to "Close" makes the click handler close the form without
				// asking.
				btnCancel.Text = "Close";
				tableApproved.ResumeLayout();
				ResumeLayout();
			}
		}
	}

	private void ApplicationStatusTimeout(object sender, EventArgs e)
	{
		lblMessage.Text = "The application is still pending.\nPlease record the information above and check the application status later.";
		lblWait.Visible = false;
		btnCancel.Enabled = true;
		btnCancel.Text = "Close";
	}

	private void btnCancel_Click(object sender, EventArgs e)
	{
		waitTimer.Stop();
		// While polling, answering No keeps the form open by clearing DialogResult. Polling then
		// resumes with _ticks at 2, so the next query runs about two ticks later instead of where
		// the countdown stood.
		if (!(btnCancel.Text == "Close") && MessageBox.Show(this, "If you cancel now, you will have to manually check the application status.\n\nAre you sure you want to cancel?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
		{
			_ticks = 2;
			waitTimer.Start();
			DialogResult = DialogResult.None;
		}
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		components = new Container();
		lblStatus = new Label();
		picApproved = new PictureBox();
		tableLayoutPanel2 = new TableLayoutPanel();
		btnOK = new Button();
		tableApproved = new TableLayoutPanel();
		txtCreditLimit = new TextBox();
		lblOrderId = new Label();
		lblTransactionId = new Label();
		txtOrderId = new TextBox();
		txtTransactionId = new TextBox();
		lblMessage = new Label();
		lblWait = new Label();
		lblCreditLimit = new Label();
		btnCancel = new Button();
		flowButtons = new FlowLayoutPanel();
		btnUpdateRO = new Button();
		waitTimer = new Timer(components);
		tableForm = new TableLayoutPanel();
		((ISupportInitialize)picApproved).BeginInit();
		tableApproved.SuspendLayout();
		flowButtons.SuspendLayout();
		tableForm.SuspendLayout();
		SuspendLayout();
		lblStatus.AutoSize = true;
		tableApproved.SetColumnSpan(lblStatus, 2);
		lblStatus.Dock = DockStyle.Fill;
		lblStatus.Location = new Point(3, 6);
		lblStatus.Margin = new Padding(3, 6, 3, 6);
		lblStatus.Name = "lblStatus";
		lblStatus.Size = new Size(215, 14);
		lblStatus.TabIndex = 0;
		lblStatus.Text = "Customer Application is PENDING.";
		lblStatus.TextAlign = ContentAlignment.TopCenter;
		picApproved.Image = Resources.information;
		picApproved.Location = new Point(3, 3);
		picApproved.Name = "picApproved";
		picApproved.Size = new Size(32, 32);
		picApproved.TabIndex = 0;
		picApproved.TabStop = false;
		tableLayoutPanel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		tableLayoutPanel2.AutoSize = true;
		tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableLayoutPanel2.ColumnCount = 1;
		tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
		tableLayoutPanel2.Location = new Point(284, 123);
		tableLayoutPanel2.Name = "tableLayoutPanel2";
		tableLayoutPanel2.RowCount = 1;
		tableLayoutPanel2.RowStyles.Add(new RowStyle());
		tableLayoutPanel2.Size = new Size(0, 0);
		tableLayoutPanel2.TabIndex = 4;
		btnOK.DialogResult = DialogResult.OK;
		btnOK.Location = new Point(190, 3);
		btnOK.Name = "btnOK";
		btnOK.Size = new Size(72, 23);
		btnOK.TabIndex = 0;
		btnOK.Text = "OK";
		btnOK.UseVisualStyleBackColor = true;
		btnOK.Visible = false;
		tableApproved.AutoSize = true;
		tableApproved.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableApproved.ColumnCount = 2;
		tableApproved.ColumnStyles.Add(new ColumnStyle());
		tableApproved.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableApproved.Controls.Add(txtCreditLimit, 2, 3);
		tableApproved.Controls.Add(lblStatus, 0, 0);
		tableApproved.Controls.Add(lblOrderId, 0, 1);
		tableApproved.Controls.Add(lblTransactionId, 0, 2);
		tableApproved.Controls.Add(txtOrderId, 1, 1);
		tableApproved.Controls.Add(txtTransactionId, 1, 2);
		tableApproved.Controls.Add(lblMessage, 0, 4);
		tableApproved.Controls.Add(lblWait, 0, 5);
		tableApproved.Controls.Add(lblCreditLimit, 0, 3);
		tableApproved.Dock = DockStyle.Fill;
		tableApproved.Location = new Point(41, 3);
		tableApproved.Name = "tableApproved";
		tableApproved.RowCount = 6;
		tableApproved.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
		tableApproved.RowStyles.Add(new RowStyle());
		tableApproved.RowStyles.Add(new RowStyle());
		tableApproved.RowStyles.Add(new RowStyle());
		tableApproved.RowStyles.Add(new RowStyle());
		tableApproved.RowStyles.Add(new RowStyle());
		tableApproved.Size = new Size(221, 152);
		tableApproved.TabIndex = 0;
		txtCreditLimit.BorderStyle = BorderStyle.None;
		txtCreditLimit.Dock = DockStyle.Fill;
		txtCreditLimit.Location = new Point(89, 82);
		txtCreditLimit.Margin = new Padding(3, 6, 3, 6);
		txtCreditLimit.Name = "txtCreditLimit";
		txtCreditLimit.ReadOnly = true;
		txtCreditLimit.Size = new Size(129, 13);
		txtCreditLimit.TabIndex = 9;
		txtCreditLimit.TabStop = false;
		txtCreditLimit.Visible = false;
		lblOrderId.Anchor = AnchorStyles.Right;
		lblOrderId.AutoSize = true;
		lblOrderId.Location = new Point(33, 32);
		lblOrderId.Name = "lblOrderId";
		lblOrderId.Size = new Size(50, 13);
		lblOrderId.TabIndex = 1;
		lblOrderId.Text = "Order ID:";
		lblTransactionId.Anchor = AnchorStyles.Right;
		lblTransactionId.AutoSize = true;
		lblTransactionId.Location = new Point(3, 57);
		lblTransactionId.Name = "lblTransactionId";
		lblTransactionId.Size = new Size(80, 13);
		lblTransactionId.TabIndex = 3;
		lblTransactionId.Text = "Transaction ID:";
		txtOrderId.BorderStyle = BorderStyle.None;
		txtOrderId.Dock = DockStyle.Fill;
		txtOrderId.Location = new Point(89, 32);
		txtOrderId.Margin = new Padding(3, 6, 3, 6);
		txtOrderId.Name = "txtOrderId";
		txtOrderId.ReadOnly = true;
		txtOrderId.Size = new Size(129, 13);
		txtOrderId.TabIndex = 2;
		txtOrderId.TabStop = false;
		txtTransactionId.BorderStyle = BorderStyle.None;
		txtTransactionId.Dock = DockStyle.Fill;
		txtTransactionId.Location = new Point(89, 57);
		txtTransactionId.Margin = new Padding(3, 6, 3, 6);
		txtTransactionId.Name = "txtTransactionId";
		txtTransactionId.ReadOnly = true;
		txtTransactionId.Size = new Size(129, 13);
		txtTransactionId.TabIndex = 4;
		txtTransactionId.TabStop = false;
		lblMessage.AutoSize = true;
		tableApproved.SetColumnSpan(lblMessage, 2);
		lblMessage.Dock = DockStyle.Fill;
		lblMessage.Location = new Point(3, 107);
		lblMessage.Margin = new Padding(3, 6, 3, 6);
		lblMessage.MaximumSize = new Size(215, 260);
		lblMessage.MinimumSize = new Size(215, 26);
		lblMessage.Name = "lblMessage";
		lblMessage.Size = new Size(215, 26);
		lblMessage.TabIndex = 7;
		lblMessage.Text = "The application is under review.\r\nThis may take up to two minutes.";
		lblWait.Anchor = AnchorStyles.Left;
		lblWait.AutoSize = true;
		tableApproved.SetColumnSpan(lblWait, 2);
		lblWait.Location = new Point(3, 139);
		lblWait.Name = "lblWait";
		lblWait.Size = new Size(122, 13);
		lblWait.TabIndex = 8;
		lblWait.Text = "Please wait 15 seconds.";
		lblCreditLimit.Anchor = AnchorStyles.Right;
		lblCreditLimit.AutoSize = true;
		lblCreditLimit.Location = new Point(22, 82);
		lblCreditLimit.Name = "lblCreditLimit";
		lblCreditLimit.Size = new Size(61, 13);
		lblCreditLimit.TabIndex = 3;
		lblCreditLimit.Text = "Credit Limit:";
		lblCreditLimit.Visible = false;
		btnCancel.DialogResult = DialogResult.Cancel;
		btnCancel.Location = new Point(187, 32);
		btnCancel.Name = "btnCancel";
		btnCancel.Size = new Size(75, 23);
		btnCancel.TabIndex = 1;
		btnCancel.Text = "Cancel";
		btnCancel.UseVisualStyleBackColor = true;
		btnCancel.Click += btnCancel_Click;
		flowButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
		tableForm.SetColumnSpan(flowButtons, 2);
		flowButtons.Controls.Add(btnOK);
		flowButtons.Controls.Add(btnUpdateRO);
		flowButtons.Controls.Add(btnCancel);
		flowButtons.FlowDirection = FlowDirection.RightToLeft;
		flowButtons.Location = new Point(0, 158);
		flowButtons.Margin = new Padding(0);
		flowButtons.Name = "flowButtons";
		flowButtons.Size = new Size(265, 29);
		flowButtons.TabIndex = 1;
		btnUpdateRO.DialogResult = DialogResult.Yes;
		btnUpdateRO.Location = new Point(69, 3);
		btnUpdateRO.Name = "btnUpdateRO";
		btnUpdateRO.Size = new Size(115, 23);
		btnUpdateRO.TabIndex = 2;
		btnUpdateRO.Text = "Update Repair Order";
		btnUpdateRO.UseVisualStyleBackColor = true;
		btnUpdateRO.Visible = false;
		waitTimer.Interval = 1000;
		tableForm.AutoSize = true;
		tableForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
		tableForm.ColumnCount = 2;
		tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 38f));
		tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableForm.Controls.Add(picApproved, 0, 0);
		tableForm.Controls.Add(tableApproved, 1, 0);
		tableForm.Controls.Add(flowButtons, 0, 1);
		tableForm.Dock = DockStyle.Fill;
		tableForm.Location = new Point(6, 6);
		tableForm.Name = "tableForm";
		tableForm.RowCount = 2;
		tableForm.RowStyles.Add(new RowStyle());
		tableForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 29f));
		tableForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
		tableForm.Size = new Size(265, 187);
		tableForm.TabIndex = 1;
		AcceptButton = btnOK;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		AutoSize = true;
		AutoSizeMode = AutoSizeMode.GrowAndShrink;
		ClientSize = new Size(277, 199);
		Controls.Add(tableForm);
		Controls.Add(tableLayoutPanel2);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "CreditAppPendingDlg";
		Padding = new Padding(6);
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Application Pending";
		((ISupportInitialize)picApproved).EndInit();
		tableApproved.ResumeLayout(false);
		tableApproved.PerformLayout();
		flowButtons.ResumeLayout(false);
		tableForm.ResumeLayout(false);
		tableForm.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}
}
