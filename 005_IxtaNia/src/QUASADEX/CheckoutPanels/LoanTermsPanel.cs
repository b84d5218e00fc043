/*
 * Shows up to five loan term choices read from the parent form's application status, has the user
 * or a card-reader terminal pick and confirm one, and sends the chosen loan id for approval. Init
 * must run before Shown. Init fills _loanTermOptions and the grid rows. Shown then chooses between
 * terminal prompts, which PromptForLoanSelection and ConfirmLoanOption queue to each other with
 * BeginInvoke, and local radio buttons. A confirmed terminal choice ends in PerformSubmit on the
 * parent form. Submit reads the checked radio's Tag through ValidateForm and keeps Result only
 * when the loan is accepted.
 */
namespace IxtaNia.QUASADEX.CheckoutPanels
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Linq;
	using System.Windows.Forms;

	/// <summary>
	/// The parent form must implement ICheckoutPanelParentForm, because the members below
	/// dereference ParentCheckoutForm without a null check.
	/// </summary>
	internal class LoanTermsPanel : UserControl, ICheckoutPanel
	{
		private System.ComponentModel.IContainer components;
		private TableLayoutPanel tableLoanTerms;
		private Label lblChoose;
		private TableLayoutPanel tableTermOpts;
		private Label lblTermHeader;
		private Label lblPaymentHeader;
		private RadioButton radioTerm1;
		private Label lblPayment1;
		private RadioButton radioTerm2;
		private RadioButton radioTerm3;
		private RadioButton radioTerm4;
		private RadioButton radioTerm5;
		private Label lblPayment2;
		private Label lblPayment3;
		private Label lblPayment4;
		private Label lblPayment5;
		private Label lblAprHeader;
		private Label lblApr1;
		private Label lblApr2;
		private Label lblApr3;
		private Label lblApr4;
		private Label lblApr5;
		/// <summary>
		/// Matches the five designer rows radioTerm1..radioTerm5, which are looked up by name as
		/// radioTerm{n}.
		/// </summary>
		private const int MaxLoanTermOptions = 5;
		/// <summary>
		/// Used only to shrink the grid height once the unused rows are hidden.
		/// </summary>
		private const int RowHeight = 26;
		/// <summary>
		/// List order is row order: option k is shown in grid row k+1 and named radioTerm{k+1}, and
		/// terminal prompt indexes map to it directly.
		/// </summary>
		private List<LoanTerm> _loanTermOptions;
		/// <summary>
		/// Set by ValidateForm from the checked radio's Tag and passed to ApproveLoan.
		/// </summary>
		private string _loanId;

		/// <summary>
		/// Null until Submit gets an accepted result; Init clears it again.
		/// </summary>
		public SecurePostResult Result { get; private set; }

		public LoanTermsPanel()
		{
			// Row 0 holds the three header labels, one per column, which get a highlight
			// background and bold font.
			InitializeComponent();
			for (int i = 0; i < tableTermOpts.ColumnCount; i++)
			{
				var ctrl = tableTermOpts.GetControlFromPosition(i, 0);
				ctrl.BackColor = SystemColors.ButtonHighlight;
				ctrl.Font = new Font(ctrl.Font, FontStyle.Bold);
			}
		}

		/// <summary>
		/// Evaluates to null when the hosting form does not implement the interface.
		/// </summary>
		private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;

		public void Init()
		{
			_loanId = null;
			_loanTermOptions = null;
			Result = null;

			// Clears any earlier selection so that a re-run Init does not carry over a checked
			// term.
			for (var c = (1); c <= MaxLoanTermOptions; c++)
				((RadioButton)tableTermOpts.Controls[$"radioTerm{c}"]).Checked = false;

			// The Loans string holds one entry per option separated by '|', and empty pieces are
			// dropped, so "a||b|" yields two options, each parsed by the LoanTerm constructor.
			var loanOptions = ParentCheckoutForm.ApplicationStatus.Loans
				.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

			_loanTermOptions = new List<LoanTerm>();
			// An empty or all-separator Loans string throws here, before any grid row is touched.
			if (loanOptions.Length > 0)
				foreach (var loanOption in loanOptions)
					_loanTermOptions.Add(new LoanTerm(loanOption));
			else
				throw new Exception("No loan term options available. Please contact customer support.");

			tableTermOpts.SuspendLayout();

			var i = 0;
			foreach (var opt in _loanTermOptions)
			{
				// i is pre-incremented so the first option lands in row 1 below the headers; rows
				// past 5 hold no control, so a sixth or later option is not shown.
				Control ctrl = tableTermOpts.GetControlFromPosition(0, ++i);
				if (ctrl != null)
				{
					// The loan id is kept on the radio button and read back by GetSelectedLoanId.
					ctrl.Tag = opt.LoanId;
					ctrl.Text = $"{opt.Term} Months";
					ctrl.Show();
					ctrl = tableTermOpts.GetControlFromPosition(1, i);
					ctrl.Text = $"${opt.Payment}";
					ctrl.Show();
					ctrl = tableTermOpts.GetControlFromPosition(2, i);
					ctrl.Text = $"{opt.APR}%";
					ctrl.Show();
				}
			}

			// ensure the remaining slots aren't shown
			if (_loanTermOptions.Count > 0 && _loanTermOptions.Count <= MaxLoanTermOptions)
			{
				// hide any extra slots
				for (i = tableTermOpts.RowStyles.Count - 1; i > _loanTermOptions.Count; i--)
					for (var j = 0; j < tableTermOpts.ColumnCount; j++)
						tableTermOpts.GetControlFromPosition(j, i).Hide();

				// resize to match our loan options
				tableTermOpts.RowCount = 1 + _loanTermOptions.Count;
				// For example, with 3 options the loop hides rows 5 and 4, RowCount becomes 4 and
				// Height 4 * 26 = 104.
				tableTermOpts.Height = tableTermOpts.RowCount * RowHeight;
			}
			tableTermOpts.ResumeLayout(true);
		}

		public void Shown()
		{
			// There are three modes: selection and confirmation both on the terminal; local
			// selection with terminal confirmation for a single option; or local controls only
			// when no terminal is present.
			if (ParentCheckoutForm.TerminalSupportsCreditAppPrompts)
			{
				// if we are prompting for selection but only one option, then show confirmation, else selection
				// disable local controls
				tableTermOpts.Enabled = false;

				// With one option there is nothing to choose, so only the confirmation prompt is
				// shown.
				if (_loanTermOptions.Count > 1)
					BeginInvoke(new EventHandler(PromptForLoanSelection));
				else
					BeginInvoke(new EventHandler(ConfirmLoanOption));
			}
			else
			{
				// if using a terminal, confirm a single option there
				// otherwise use the local controls
				if (ParentCheckoutForm.TerminalPresent)
				{
					if (_loanTermOptions.Count > 1)
						// more than one, present controls for local selection
						tableTermOpts.Enabled = true;
					else
					{
						// only one, disable controls and confirm selection
						tableTermOpts.Enabled = false;
						BeginInvoke(new EventHandler(ConfirmLoanOption));
					}
				}
				else
					// not using terminal, just enable the controls
					tableTermOpts.Enabled = true;
			}
		}

		public void Close()
		{

		}

		/// <summary>
		/// Radio buttons in one container are mutually exclusive, so stopping at the first checked
		/// one clears them all.
		/// </summary>
		private void PromptForLoanSelection(object sender, EventArgs e)
		{
			// clear any selections so they don't look weird if we error
			for (var i = (1); i <= MaxLoanTermOptions; i++)
			{
				var radTerm = tableTermOpts.Controls[$"radioTerm{i}"] as RadioButton;
				if (radTerm != null && radTerm.Checked)
				{
					radTerm.Checked = false;
					break;
				}
			}

			var idx = 0;
			// Strings are built in list order so the index the terminal returns is a list index.
			var selectionsList = new string[_loanTermOptions.Count];
			foreach (var option in _loanTermOptions)
				selectionsList[idx++] = $"{option.Term} Months - ${option.Payment} (APR {option.APR}%)";

			string error;
			var selectedIndex = ParentCheckoutForm.CardReaderMgr.PromptForOptionSelection(ParentCheckoutForm.Win32Window,
				"Prompting for Loan Terms", "Select Loan Terms", selectionsList, out error, false);

			if (!string.IsNullOrEmpty(error))
			{
				MessageBox.Show(ParentCheckoutForm.Win32Window,
					$"There was an error prompting for loan terms selection:\n{error}",
					"Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Error);

				// error prompting, cancel the dialog
				ParentCheckoutForm.CancelDialog();
				return;
			}

			// The returned index is zero-based, and the radio names start at 1; if no radio
			// matches, nothing is checked and no confirmation is queued.
			var radioTerm = tableTermOpts.Controls[$"radioTerm{++selectedIndex}"] as RadioButton;
			if (radioTerm != null)
			{
				radioTerm.Checked = true;
				BeginInvoke(new EventHandler(ConfirmLoanOption));
			}
		}

		private void ConfirmLoanOption(object sender, EventArgs e)
		{
			// Falls back to the first option when only one exists or when no radio is checked.
			var theOption = _loanTermOptions[0];
			var theIndex = 0;

			if (_loanTermOptions.Count > 1)
				// get the selected from the local controls
				for (var i = 0; i < _loanTermOptions.Count; i++)
				{
					var radioTerm = tableTermOpts.Controls["radioTerm" + (i + 1)] as RadioButton;
					if (radioTerm != null && radioTerm.Checked)
					{
						theOption = _loanTermOptions[i];
						theIndex = i;
						break;
					}
				}

			var lnTermConfirmStr = $"Term: {theOption.Term} Months";
			var lnPaymentConfirmStr = $"Payment: ${theOption.Payment}";
			var lnAprConfirmStr = $"APR: {theOption.APR}%";

			if (ParentCheckoutForm.TerminalSupportsCreditAppPrompts)
			{
				// show the origination fee and total with confirmation prompt
				var maxLen = new[] { lnTermConfirmStr, lnPaymentConfirmStr, lnAprConfirmStr }.Max(s => s.Length) + 4;
				lnTermConfirmStr = lnTermConfirmStr.PadRight(maxLen);
				lnPaymentConfirmStr = lnPaymentConfirmStr.PadRight(maxLen);
				lnAprConfirmStr = lnAprConfirmStr.PadRight(maxLen);
				// Total shown is the final loan amount plus this option's origination charge.
				var totalExpense = ParentCheckoutForm.ApplicationStatus.FinalLoanAmountValue + theOption.OriginationChargeValue;
				lnTermConfirmStr += "Origination Fee: " + theOption.OriginationChargeValue.ToString("c");
				lnPaymentConfirmStr += "Repair Amount: " + QuataTra.Parameters.Amount.ToString("c");
				lnAprConfirmStr += "Total Amount: " + (totalExpense).ToString("c");
			}
			else
				// show the payment amount as monthly
				lnPaymentConfirmStr += "/Mo";

			string error;
			var confirmed = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(
				ParentCheckoutForm.Win32Window, "Confirming Loan Terms", "Please Confirm Loan Terms",
				out error, lnTermConfirmStr, lnPaymentConfirmStr, lnAprConfirmStr);

			if (!string.IsNullOrEmpty(error))
			{
				MessageBox.Show(ParentCheckoutForm.Win32Window,
					$"There was an error confirming loan terms:\n{error}",
					"Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Error);

				// error prompting, cancel the dialog
				ParentCheckoutForm.CancelDialog();
				return;
			}

			if (!confirmed)
			{
				// A decline loops back to selection only when the terminal can prompt and there is
				// a real choice; otherwise the dialog is cancelled.
				if (_loanTermOptions.Count > 1 && ParentCheckoutForm.TerminalSupportsCreditAppPrompts)
				{
					// select different options
					BeginInvoke(new EventHandler(PromptForLoanSelection));
					return;
				}

				// cancel the dialog
				MessageBox.Show(ParentCheckoutForm.Win32Window, "The customer chose not to confirm the loan terms.",
					"Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				ParentCheckoutForm.CancelDialog();
				return;
			}

			((RadioButton)tableTermOpts.Controls[$"radioTerm{theIndex + 1}"]).Checked = true;
			ParentCheckoutForm.PerformSubmit();
		}

		/// <summary>
		/// Returns the Tag of the first checked radio among all five, or null when none is checked.
		/// </summary>
		private string GetSelectedLoanId()
		{
			string id = null;

			for (var i = (1); i <= MaxLoanTermOptions; i++)
				if (((RadioButton)tableTermOpts.Controls[$"radioTerm{i}"]).Checked)
				{
					id = (string)tableTermOpts.Controls[$"radioTerm{i}"].Tag;
					break;
				}

			return id;
		}

		public bool ValidateForm()
		{
			// The result is kept in _loanId for Submit's approval call.
			_loanId = GetSelectedLoanId();

			var valid = !string.IsNullOrEmpty(_loanId);

			if (!valid)
				MessageBox.Show(ParentForm, "Please select a Loan Term.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

			return valid;
		}

		public bool Submit()
		{
			var submitted = false;

			if (ValidateForm())
			{
				var send2QUASADEX = new SecurePostQuasadex();
				send2QUASADEX.OrderId = ParentCheckoutForm.OrderId;
				send2QUASADEX.TransactionId = ParentCheckoutForm.TransactionId;
				// Text sending is requested only when no terminal is attached; staging
				// applications force the send.
				send2QUASADEX.SendText = !ParentCheckoutForm.TerminalPresent;

				if (ParentCheckoutForm.ApplicationStatus.Staging)
					send2QUASADEX.ForceSend = true;

				ParentForm.Cursor = Cursors.WaitCursor;

				// ApproveLoan runs on the UI thread under a wait cursor.
				var approved = send2QUASADEX.ApproveLoan(_loanId);

				ParentForm.Cursor = Cursors.Default;

				// There are three outcomes: a call failure is logged and shown, a rejection shows
				// the server reason or a default message, and acceptance stores Result and returns
				// true.
				if (!approved)
				{
					EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + send2QUASADEX.LastError);
					MessageBox.Show(ParentForm, send2QUASADEX.LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else if (!send2QUASADEX.Result.Accepted)
				{
					var reason = send2QUASADEX.Result.MessageOrReason ?? "Unable to select loan at this time.";
					MessageBox.Show(ParentForm, reason, Text,
						MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
				else
				{
					Result = send2QUASADEX.Result;
					submitted = true;
				}
			}

			return submitted;
		}
		#region -- GENERATED CODE BELOW ---

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components is null unless the designer created container-owned components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Builds a 3-column, 6-row grid with headers in row 0 and term/payment/APR cells in rows 1
		/// to 5; the grid starts disabled until Shown enables it.
		/// </summary>
		private void InitializeComponent()
		{
			this.tableLoanTerms = new System.Windows.Forms.TableLayoutPanel();
			this.lblChoose = new System.Windows.Forms.Label();
			this.tableTermOpts = new System.Windows.Forms.TableLayoutPanel();
			this.lblTermHeader = new System.Windows.Forms.Label();
			this.lblPaymentHeader = new System.Windows.Forms.Label();
			this.radioTerm1 = new System.Windows.Forms.RadioButton();
			this.lblPayment1 = new System.Windows.Forms.Label();
			this.radioTerm2 = new System.Windows.Forms.RadioButton();
			this.radioTerm3 = new System.Windows.Forms.RadioButton();
			this.radioTerm4 = new System.Windows.Forms.RadioButton();
			this.radioTerm5 = new System.Windows.Forms.RadioButton();
			this.lblPayment2 = new System.Windows.Forms.Label();
			this.lblPayment3 = new System.Windows.Forms.Label();
			this.lblPayment4 = new System.Windows.Forms.Label();
			this.lblPayment5 = new System.Windows.Forms.Label();
			this.lblAprHeader = new System.Windows.Forms.Label();
			this.lblApr1 = new System.Windows.Forms.Label();
			this.lblApr2 = new System.Windows.Forms.Label();
			this.lblApr3 = new System.Windows.Forms.Label();
			this.lblApr4 = new System.Windows.Forms.Label();
			this.lblApr5 = new System.Windows.Forms.Label();
			this.tableLoanTerms.SuspendLayout();
			this.tableTermOpts.SuspendLayout();
			this.SuspendLayout();
			// 
			// tableLoanTerms
			// 
			this.tableLoanTerms.ColumnCount = 1;
			this.tableLoanTerms.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLoanTerms.Controls.Add(this.lblChoose, 0, 0);
			this.tableLoanTerms.Controls.Add(this.tableTermOpts, 0, 1);
			this.tableLoanTerms.Location = new System.Drawing.Point(3, 3);
			this.tableLoanTerms.Name = "tableLoanTerms";
			this.tableLoanTerms.RowCount = 2;
			this.tableLoanTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLoanTerms.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLoanTerms.Size = new System.Drawing.Size(274, 200);
			this.tableLoanTerms.TabIndex = 0;
			// 
			// lblChoose
			// 
			this.lblChoose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblChoose.AutoSize = true;
			this.lblChoose.Location = new System.Drawing.Point(3, 4);
			this.lblChoose.Margin = new System.Windows.Forms.Padding(3);
			this.lblChoose.Name = "lblChoose";
			this.lblChoose.Size = new System.Drawing.Size(115, 13);
			this.lblChoose.TabIndex = 0;
			this.lblChoose.Text = "Choose your loan term:";
			// 
			// tableTermOpts
			// 
			this.tableTermOpts.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableTermOpts.ColumnCount = 3;
			this.tableTermOpts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableTermOpts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
			this.tableTermOpts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableTermOpts.Controls.Add(this.lblTermHeader, 0, 0);
			this.tableTermOpts.Controls.Add(this.lblPaymentHeader, 1, 0);
			this.tableTermOpts.Controls.Add(this.radioTerm1, 0, 1);
			this.tableTermOpts.Controls.Add(this.lblPayment1, 1, 1);
			this.tableTermOpts.Controls.Add(this.radioTerm2, 0, 2);
			this.tableTermOpts.Controls.Add(this.radioTerm3, 0, 3);
			this.tableTermOpts.Controls.Add(this.radioTerm4, 0, 4);
			this.tableTermOpts.Controls.Add(this.radioTerm5, 0, 5);
			this.tableTermOpts.Controls.Add(this.lblPayment2, 1, 2);
			this.tableTermOpts.Controls.Add(this.lblPayment3, 1, 3);
			this.tableTermOpts.Controls.Add(this.lblPayment4, 1, 4);
			this.tableTermOpts.Controls.Add(this.lblPayment5, 1, 5);
			this.tableTermOpts.Controls.Add(this.lblAprHeader, 2, 0);
			this.tableTermOpts.Controls.Add(this.lblApr1, 2, 1);
			this.tableTermOpts.Controls.Add(this.lblApr2, 2, 2);
			this.tableTermOpts.Controls.Add(this.lblApr3, 2, 3);
			this.tableTermOpts.Controls.Add(this.lblApr4, 2, 4);
			this.tableTermOpts.Controls.Add(this.lblApr5, 2, 5);
			this.tableTermOpts.Enabled = false;
			this.tableTermOpts.Location = new System.Drawing.Point(12, 32);
			this.tableTermOpts.Margin = new System.Windows.Forms.Padding(12);
			this.tableTermOpts.Name = "tableTermOpts";
			this.tableTermOpts.RowCount = 6;
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
			this.tableTermOpts.Size = new System.Drawing.Size(250, 151);
			this.tableTermOpts.TabIndex = 1;
			// 
			// lblTermHeader
			// 
			this.lblTermHeader.AutoSize = true;
			this.lblTermHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTermHeader.Location = new System.Drawing.Point(1, 1);
			this.lblTermHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblTermHeader.Name = "lblTermHeader";
			this.lblTermHeader.Size = new System.Drawing.Size(108, 24);
			this.lblTermHeader.TabIndex = 0;
			this.lblTermHeader.Text = "Term";
			this.lblTermHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblPaymentHeader
			// 
			this.lblPaymentHeader.AutoSize = true;
			this.lblPaymentHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblPaymentHeader.Location = new System.Drawing.Point(110, 1);
			this.lblPaymentHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblPaymentHeader.Name = "lblPaymentHeader";
			this.lblPaymentHeader.Size = new System.Drawing.Size(108, 24);
			this.lblPaymentHeader.TabIndex = 1;
			this.lblPaymentHeader.Text = "Payment";
			this.lblPaymentHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radioTerm1
			// 
			this.radioTerm1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioTerm1.AutoSize = true;
			this.radioTerm1.Location = new System.Drawing.Point(4, 29);
			this.radioTerm1.Name = "radioTerm1";
			this.radioTerm1.Size = new System.Drawing.Size(66, 17);
			this.radioTerm1.TabIndex = 2;
			this.radioTerm1.TabStop = true;
			this.radioTerm1.Text = "- Months";
			this.radioTerm1.UseVisualStyleBackColor = true;
			// 
			// lblPayment1
			// 
			this.lblPayment1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPayment1.AutoSize = true;
			this.lblPayment1.Location = new System.Drawing.Point(113, 31);
			this.lblPayment1.Name = "lblPayment1";
			this.lblPayment1.Size = new System.Drawing.Size(31, 13);
			this.lblPayment1.TabIndex = 3;
			this.lblPayment1.Text = "$ --.--";
			// 
			// radioTerm2
			// 
			this.radioTerm2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioTerm2.AutoSize = true;
			this.radioTerm2.Location = new System.Drawing.Point(4, 54);
			this.radioTerm2.Name = "radioTerm2";
			this.radioTerm2.Size = new System.Drawing.Size(66, 17);
			this.radioTerm2.TabIndex = 2;
			this.radioTerm2.TabStop = true;
			this.radioTerm2.Text = "- Months";
			this.radioTerm2.UseVisualStyleBackColor = true;
			// 
			// radioTerm3
			// 
			this.radioTerm3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioTerm3.AutoSize = true;
			this.radioTerm3.Location = new System.Drawing.Point(4, 79);
			this.radioTerm3.Name = "radioTerm3";
			this.radioTerm3.Size = new System.Drawing.Size(66, 17);
			this.radioTerm3.TabIndex = 2;
			this.radioTerm3.TabStop = true;
			this.radioTerm3.Text = "- Months";
			this.radioTerm3.UseVisualStyleBackColor = true;
			// 
			// radioTerm4
			// 
			this.radioTerm4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioTerm4.AutoSize = true;
			this.radioTerm4.Location = new System.Drawing.Point(4, 104);
			this.radioTerm4.Name = "radioTerm4";
			this.radioTerm4.Size = new System.Drawing.Size(66, 17);
			this.radioTerm4.TabIndex = 2;
			this.radioTerm4.TabStop = true;
			this.radioTerm4.Text = "- Months";
			this.radioTerm4.UseVisualStyleBackColor = true;
			// 
			// radioTerm5
			// 
			this.radioTerm5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.radioTerm5.AutoSize = true;
			this.radioTerm5.Location = new System.Drawing.Point(4, 129);
			this.radioTerm5.Name = "radioTerm5";
			this.radioTerm5.Size = new System.Drawing.Size(66, 17);
			this.radioTerm5.TabIndex = 2;
			this.radioTerm5.TabStop = true;
			this.radioTerm5.Text = "- Months";
			this.radioTerm5.UseVisualStyleBackColor = true;
			// 
			// lblPayment2
			// 
			this.lblPayment2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPayment2.AutoSize = true;
			this.lblPayment2.Location = new System.Drawing.Point(113, 56);
			this.lblPayment2.Name = "lblPayment2";
			this.lblPayment2.Size = new System.Drawing.Size(31, 13);
			this.lblPayment2.TabIndex = 3;
			this.lblPayment2.Text = "$ --.--";
			// 
			// lblPayment3
			// 
			this.lblPayment3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPayment3.AutoSize = true;
			this.lblPayment3.Location = new System.Drawing.Point(113, 81);
			this.lblPayment3.Name = "lblPayment3";
			this.lblPayment3.Size = new System.Drawing.Size(31, 13);
			this.lblPayment3.TabIndex = 3;
			this.lblPayment3.Text = "$ --.--";
			// 
			// lblPayment4
			// 
			this.lblPayment4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPayment4.AutoSize = true;
			this.lblPayment4.Location = new System.Drawing.Point(113, 106);
			this.lblPayment4.Name = "lblPayment4";
			this.lblPayment4.Size = new System.Drawing.Size(31, 13);
			this.lblPayment4.TabIndex = 3;
			this.lblPayment4.Text = "$ --.--";
			// 
			// lblPayment5
			// 
			this.lblPayment5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblPayment5.AutoSize = true;
			this.lblPayment5.Location = new System.Drawing.Point(113, 131);
			this.lblPayment5.Name = "lblPayment5";
			this.lblPayment5.Size = new System.Drawing.Size(31, 13);
			this.lblPayment5.TabIndex = 3;
			this.lblPayment5.Text = "$ --.--";
			// 
			// lblAprHeader
			// 
			this.lblAprHeader.AutoSize = true;
			this.lblAprHeader.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAprHeader.Location = new System.Drawing.Point(219, 1);
			this.lblAprHeader.Margin = new System.Windows.Forms.Padding(0);
			this.lblAprHeader.Name = "lblAprHeader";
			this.lblAprHeader.Size = new System.Drawing.Size(30, 24);
			this.lblAprHeader.TabIndex = 4;
			this.lblAprHeader.Text = "APR";
			this.lblAprHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblApr1
			// 
			this.lblApr1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblApr1.AutoSize = true;
			this.lblApr1.Location = new System.Drawing.Point(222, 31);
			this.lblApr1.Name = "lblApr1";
			this.lblApr1.Size = new System.Drawing.Size(21, 13);
			this.lblApr1.TabIndex = 3;
			this.lblApr1.Text = "--%";
			// 
			// lblApr2
			// 
			this.lblApr2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblApr2.AutoSize = true;
			this.lblApr2.Location = new System.Drawing.Point(222, 56);
			this.lblApr2.Name = "lblApr2";
			this.lblApr2.Size = new System.Drawing.Size(21, 13);
			this.lblApr2.TabIndex = 3;
			this.lblApr2.Text = "--%";
			// 
			// lblApr3
			// 
			this.lblApr3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblApr3.AutoSize = true;
			this.lblApr3.Location = new System.Drawing.Point(222, 81);
			this.lblApr3.Name = "lblApr3";
			this.lblApr3.Size = new System.Drawing.Size(21, 13);
			this.lblApr3.TabIndex = 3;
			this.lblApr3.Text = "--%";
			// 
			// lblApr4
			// 
			this.lblApr4.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblApr4.AutoSize = true;
			this.lblApr4.Location = new System.Drawing.Point(222, 106);
			this.lblApr4.Name = "lblApr4";
			this.lblApr4.Size = new System.Drawing.Size(21, 13);
			this.lblApr4.TabIndex = 3;
			this.lblApr4.Text = "--%";
			// 
			// lblApr5
			// 
			this.lblApr5.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.lblApr5.AutoSize = true;
			this.lblApr5.Location = new System.Drawing.Point(222, 131);
			this.lblApr5.Name = "lblApr5";
			this.lblApr5.Size = new System.Drawing.Size(21, 13);
			this.lblApr5.TabIndex = 3;
			this.lblApr5.Text = "--%";
			// 
			// LoanTermsPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLoanTerms);
			this.Name = "LoanTermsPanel";
			this.Size = new System.Drawing.Size(280, 212);
			this.tableLoanTerms.ResumeLayout(false);
			this.tableLoanTerms.PerformLayout();
			this.tableTermOpts.ResumeLayout(false);
			this.tableTermOpts.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
