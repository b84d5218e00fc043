/*
 * Lets the user update the amounts on a financed repair order, or posts the update directly
 * through ProcessImmediate. When shown, the form either uses the given order and transaction ids
 * or asks the user to pick an application. It then fetches the loan status, rejects statuses "1"
 * and "7", and otherwise enables the final-amount panel. Each step is queued with BeginInvoke so
 * it runs on the UI thread after the current handler returns. On a successful Update, the panel's
 * result goes into _result, UpdateAccepted becomes true, and the confirmation box appears before
 * the form closes with OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.JalnoLio.CheckoutPanels;
using IxtaNia.Properties;

namespace IxtaNia.JalnoLio
{
	internal partial class UpdateRepairOrderDlg : Form, ICheckoutPanelParentForm
	{
		private bool _terminalPresent;
		private bool _terminalPromptable;
		private SecurePostUIResult _result;
		private bool _updateAccepted;
		public string OrderId { get; set; }
		public string TransactionId { get; set; }
		public ApplicationSearchResultRecord ApplicationSearchResultRecord { get; private set; }
		public SecurePostResult ApplicationStatus { get; private set; }

		public bool TerminalPresent
		{
			get
			{
				// Once a card reader manager has been seen, this stays true, even if CardReaderMgr
				// is later set to null.
				if (_terminalPresent == false)
				{
					_terminalPresent = CardReaderMgr != null;
				}

				return _terminalPresent;
			}
		}

		public bool TerminalPromptable
		{
			get
			{
				// The value is re-read from the manager on each access while one is set. Otherwise
				// the last value read is returned, which is false if none was ever read.
				if (CardReaderMgr != null)
				{
					_terminalPromptable = CardReaderMgr.SupportsPinPadPrompts2;
				}

				return _terminalPromptable;
			}
		}

		public IWin32Window Win32Window
		{
			get
			{
				return this;
			}
		}

		public CardReaderMgr CardReaderMgr { get; set; }

		public ErrorProvider FormErrors
		{
			get
			{
				return errors;
			}
		}

		public string ErrorMessage
		{
			get; private set;
		}

		public bool UpdateAccepted
		{
			get
			{
				return _updateAccepted;
			}
		}

		public decimal MinAmountToFinance
		{
			get
			{
				// The minimum is 300 plus any positive down payment from the loaded status, so a
				// down payment of 50 gives 350. Until the status is loaded, ApplicationStatus is
				// null and the minimum is 300.
				decimal minAmount = 300.00M;
				if (this.ApplicationStatus != null && this.ApplicationStatus.DownPaymentValue > 0.00M)
				{
					minAmount += ApplicationStatus.DownPaymentValue;
				}
				return minAmount;
			}
		}
		
		public UpdateRepairOrderDlg(ref SecurePostUIResult result)
		{
			this._result = result;
			this._updateAccepted = false;

			InitializeComponent();

			this.Icon = Resources.DraviLio;

			Load += new EventHandler(UpdateRepairDlg_Load);
			Shown += new EventHandler(UpdateRepairOrderDlg_Shown);
		}

		/// <summary>
		/// Posts the update straight from QuataTra without user input. It returns false
		/// and posts nothing when any check fails.
		/// </summary>
		public bool ProcessImmediate()
		{
			bool rc = false;
			// For example, Amount 400 and AmountToFinance 500 with no loaded status (minimum 300)
			// pass, while AmountToFinance 350 with Amount 400 fails. Only the ids, amount, tax
			// amount and RO number are sent; AmountToFinance is used only by these checks.
			if (
				//make sure there's *something* there
				!string.IsNullOrEmpty(QuataTra.Parameters.OrderID)
				&& !string.IsNullOrEmpty(QuataTra.Parameters.TransID)
				&& !string.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber)
				&& QuataTra.Parameters.Amount > 0.00M
				&& QuataTra.Parameters.AmountToFinance > 0.00M
				&& QuataTra.Parameters.AmountToFinance >= MinAmountToFinance
				&& QuataTra.Parameters.AmountToFinance >= QuataTra.Parameters.Amount
			   )
			{
				SecurePostUpdateRepairOrder sp = new SecurePostUpdateRepairOrder()
				{
					OrderId = QuataTra.Parameters.OrderID,
					TransactionId = QuataTra.Parameters.TransID,
					Amount = QuataTra.Parameters.Amount.ToString("0.00"),
					TaxAmount = QuataTra.Parameters.TaxAmount.ToString("0.00"),
					RONumber = QuataTra.Parameters.RepairOrderNumber
				};
				rc = sp.ProcessUpdateRepairOrder();
				// sp.Result is copied into _result whether or not the post succeeded.
				this._result.Init(sp.Result);
			}
			return rc;
		}

		public void ReloadApplicationStatus()
		{
			BeginInvoke(new EventHandler(GetApplicationStatus));
		}

		public void CancelDialog()
		{
			// Queues the private handler of the same name, so the form closes after the caller's
			// current work returns.
			BeginInvoke(new EventHandler(CancelDialog));
		}

		public void AbortDialog(string message)
		{
			// The message is stored first because the queued handler reads it when it shows the
			// error box.
			this.ErrorMessage = message;
			BeginInvoke(new EventHandler(AbortDialog));
		}

		public void PerformSubmit()
		{
			// Runs the same path as a click on Update, including the panel's Submit check.
			btnUpdate.PerformClick();
		}

		private void DialogOK(object sender, EventArgs e)
		{
			CloseDialog(DialogResult.OK);
		}

		private void CancelDialog(object sender, EventArgs e)
		{
			CloseDialog(DialogResult.Cancel);
		}

		private void AbortDialog(object sender, EventArgs e)
		{
			MessageBox.Show(this, this.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			CloseDialog(DialogResult.Abort);
		}

		private void CloseDialog(DialogResult result)
		{
			DialogResult = result;
			Close();
		}

		
		private void UpdateRepairDlg_Load(object sender, EventArgs e)
		{
			if (QuataTra.Parameters.CenterScreen)
			{
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			}
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}
			lblVersion.Text = DalvoNo.Version.ToString();
		}

		private void UpdateRepairOrderDlg_Shown(object sender, EventArgs e)
		{
			PInvoke.SetForegroundWindow(this.Handle);

			// Both ids are needed to fetch the status directly; if either is missing, the user
			// picks an application first.
			if (!string.IsNullOrEmpty(OrderId) && !string.IsNullOrEmpty(TransactionId))
			{
				BeginInvoke(new EventHandler(GetApplicationStatus));
			}
			else
			{
				BeginInvoke(new EventHandler(LookupApplication));
			}
		}

		private void LookupApplication(object sender, EventArgs e)
		{
			using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
			{
				dlg.TransactionID = TransactionId;
				dlg.Filter = "JalnoLio Finance";
				dlg.Standalone = false;

				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// The record is fetched by the id the search dialog ends with, and its ids
					// replace the form's ids before the status is fetched.
					this.ApplicationSearchResultRecord = dlg.GetRecord(dlg.TransactionID);
					OrderId = this.ApplicationSearchResultRecord.OrderId;
					TransactionId = this.ApplicationSearchResultRecord.TransactionId;
			
					//Force the next event
					BeginInvoke(new EventHandler(GetApplicationStatus));
				}
				else
				{
					// Closing the search without OK cancels this form as well.
					BeginInvoke(new EventHandler(CancelDialog));
				}
			}
		}
	


		private void GetApplicationStatus(object sender, EventArgs e)
		{
			SecurePostFenveto sp = new SecurePostFenveto()
			{
				OrderId = OrderId,
				TransactionId = TransactionId
			};

			//this is here because the background web service task doesn't keep the foreground thread busy, so we don't
			//get a wait cursor unless we force the application to be busy.
			Cursor = Cursors.WaitCursor;
			Application.DoEvents();
			bool rc = sp.GetApplicationStatus();
			Cursor = Cursors.Default;

			// On failure the status is not stored, and the form aborts with a retry message.
			if (!rc)
			{
				AbortDialog("There was a problem accessing the FENVETO loan.\r\nPlease try again.");
				return;
			}

			this.ApplicationStatus = sp.Result;
			BeginInvoke(new EventHandler(HandleApplicationStatusResult));
		}

		private void HandleApplicationStatusResult(object sender, EventArgs e)
		{
			EventHandler nextstep = null;

			// Statuses "1" and "7" abort the form with their messages; any other status opens the
			// amount panel.
			switch (this.ApplicationStatus.FenvetoStatus)
			{
				//not started (shouldn't happen here - record is created when terms have been OK'd)
				case "1":
					AbortDialog("Terms & Conditions should have already been confirmed during application.");
					break;
				//funded, no updates
				case "7":
					AbortDialog("Loan has already been funded - updates are not permitted.");
					break;
				default:
					BeginInvoke(new EventHandler(InitFinalRepairAmountPanel));
					break;
			}

			if (nextstep != null)
			{
				BeginInvoke(nextstep);
			}
		}


		private void InitFinalRepairAmountPanel(object sender, EventArgs e)
		{
			this.SuspendLayout();
			// The buttons start disabled and the loading label covers the panel's spot, so Update
			// cannot be used before this point.
			panelButtons.Enabled = true;
			//ensure the loading indicator is hidden
			panelLoading.Hide();
			panelFinalRepairAmount.SuspendLayout();
			panelFinalRepairAmount.Enabled = true;
			panelFinalRepairAmount.Init();
			panelFinalRepairAmount.ResumeLayout();
			this.ResumeLayout(true);
		}

		private void btnUpdate_Click(object sender, EventArgs e)
		{
			// If Submit returns false, the form stays open for corrections.
			if (panelFinalRepairAmount.Submit() == true)
			{
				this._result.Init(panelFinalRepairAmount.Result);
				this._updateAccepted = true;
				UpdateRepairOrderAcceptedDlg dlgAccepted = new UpdateRepairOrderAcceptedDlg();
				dlgAccepted.ShowDialog(this);
				// Queued so the form closes after this click handler returns; the confirmation box
				// has already been closed by then.
				BeginInvoke(new EventHandler(DialogOK));
			}
		}
	}
}
