/*
 * Shows the result of a credit application that was declined, failed or is still pending. The
 * constructor stores the state, the decline code and the customer message, builds the controls and
 * writes the heading. On Load the reason text is chosen and the window title is set from the
 * state. Only the pending state replaces the default cross icon with the information icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.GardaTro;

internal class CreditAppDeclinedDlg : Form
{
	public enum MessageStates
	{
		Declined,
		Error,
		Pending
	}

	private IContainer components;

	private TableLayoutPanel tableLayoutPanel1;

	private Label lblMsgType;

	private PictureBox picMsgType;

	private Button btnClose;

	private TextBox txtReason;

	public string CustomerMessage { get; set; }

	public MessageStates MessageState { get; set; }

	public string Decline { get; set; }

	/// <summary>
	/// Without a loan status description the heading names the state itself (used by the QUASADEX
	/// and JalnoLio flows, which have no GardaTro loan status).
	/// </summary>
	public CreditAppDeclinedDlg(MessageStates messageStage, string decline, string customerMessage)
		: this(messageStage, decline, customerMessage,
			messageStage == MessageStates.Pending ? "Application Pending" : messageStage == MessageStates.Error ? "Application Error" : "Application Declined")
	{
	}

	/// <summary>
	/// The heading is written after InitializeComponent because that method sets the label to its
	/// placeholder text and would overwrite it.
	/// </summary>
	public CreditAppDeclinedDlg(MessageStates messageStage, string decline, string customerMessage, string loanStatusDescription)
	{
		MessageState = messageStage;
		Decline = decline;
		CustomerMessage = customerMessage;
		InitializeComponent();
		lblMsgType.Text = loanStatusDescription;
		Load += CreditAppDeclinedDlg_Load;
	}

	private void CreditAppDeclinedDlg_Load(object sender, EventArgs e)
	{
		string message = CustomerMessage;
		// The decline code is looked up only when there is no customer message. If neither gives
		// any text, the reason falls back to "Reason unknown."
		if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(Decline))
		{
			message = SecurePostBase.GetDeclineReason(Decline);
		}
		if (string.IsNullOrEmpty(message))
		{
			message = "Reason unknown.";
		}
		else if (message.Contains("&apos;"))
		{
			// Only the &apos; entity is turned back into an apostrophe.
			message = message.Replace("&apos;", "'");
		}
		txtReason.Text = message;
		switch (MessageState)
		{
		case MessageStates.Declined:
			Text = "Application Declined";
			break;
		case MessageStates.Error:
			Text = "Error";
			break;
		case MessageStates.Pending:
			Text = "Application Pending";
			picMsgType.Image = Properties.Resources.information;
			break;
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

	/// <summary>
	/// OK closes the dialog with DialogResult.Cancel and is also the form's cancel button, so
	/// pressing Escape does the same thing.
	/// </summary>
	private void InitializeComponent()
	{
		tableLayoutPanel1 = new TableLayoutPanel();
		lblMsgType = new Label();
		picMsgType = new PictureBox();
		txtReason = new TextBox();
		btnClose = new Button();
		tableLayoutPanel1.SuspendLayout();
		((ISupportInitialize)picMsgType).BeginInit();
		SuspendLayout();
		tableLayoutPanel1.ColumnCount = 2;
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 41f));
		tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		tableLayoutPanel1.Controls.Add(lblMsgType, 1, 0);
		tableLayoutPanel1.Controls.Add(picMsgType, 0, 0);
		tableLayoutPanel1.Controls.Add(txtReason, 1, 1);
		tableLayoutPanel1.Location = new Point(12, 12);
		tableLayoutPanel1.Name = "tableLayoutPanel1";
		tableLayoutPanel1.RowCount = 2;
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 24f));
		tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		tableLayoutPanel1.Size = new Size(279, 85);
		tableLayoutPanel1.TabIndex = 4;
		lblMsgType.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		lblMsgType.AutoSize = true;
		lblMsgType.Location = new Point(44, 0);
		lblMsgType.Name = "lblMsgType";
		lblMsgType.Size = new Size(232, 24);
		lblMsgType.TabIndex = 1;
		lblMsgType.Text = "Unknown Status";
		lblMsgType.TextAlign = ContentAlignment.MiddleCenter;
		picMsgType.Image = Properties.Resources.cross;
		picMsgType.Location = new Point(3, 3);
		picMsgType.Name = "picMsgType";
		tableLayoutPanel1.SetRowSpan(picMsgType, 2);
		picMsgType.Size = new Size(32, 32);
		picMsgType.TabIndex = 0;
		picMsgType.TabStop = false;
		txtReason.BorderStyle = BorderStyle.None;
		txtReason.Dock = DockStyle.Fill;
		txtReason.Location = new Point(47, 30);
		txtReason.Margin = new Padding(6);
		txtReason.Multiline = true;
		txtReason.Name = "txtReason";
		txtReason.ReadOnly = true;
		txtReason.Size = new Size(226, 49);
		txtReason.TabIndex = 2;
		txtReason.TabStop = false;
		txtReason.TextAlign = HorizontalAlignment.Center;
		btnClose.DialogResult = DialogResult.Cancel;
		btnClose.Location = new Point(216, 103);
		btnClose.Name = "btnClose";
		btnClose.Size = new Size(75, 23);
		btnClose.TabIndex = 5;
		btnClose.Text = "OK";
		btnClose.UseVisualStyleBackColor = true;
		AutoScaleDimensions = new SizeF(6f, 13f);
		AutoScaleMode = AutoScaleMode.Font;
		CancelButton = btnClose;
		ClientSize = new Size(303, 138);
		Controls.Add(btnClose);
		Controls.Add(tableLayoutPanel1);
		FormBorderStyle = FormBorderStyle.FixedDialog;
		MaximizeBox = false;
		MinimizeBox = false;
		Name = "CreditAppDeclinedDlg";
		ShowInTaskbar = false;
		StartPosition = FormStartPosition.CenterParent;
		Text = "Application Declined";
		tableLayoutPanel1.ResumeLayout(false);
		tableLayoutPanel1.PerformLayout();
		((ISupportInitialize)picMsgType).EndInit();
		ResumeLayout(false);
	}
}
