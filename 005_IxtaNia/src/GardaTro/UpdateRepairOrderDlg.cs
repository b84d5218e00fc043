using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IxtaNia.GardaTro.CheckoutPanels;

namespace IxtaNia.GardaTro
{
  /// <summary>
  /// Dialog for Update Repair Order.
  /// </summary>
  internal partial class UpdateRepairOrderDlg : Form, ICheckoutPanelParentForm
  {
		private bool _terminalPresent;
		private bool _terminalPromptable;
		/// <summary>
		/// Filled through Init by ProcessImmediate and after a successful submit.
		/// </summary>
		private SecurePostUIResult _result;
    private bool _updateAccepted;

    /// <summary>
    /// Order ID.
    /// </summary>
    public String OrderId
    {
      get;
      set;
    }

    /// <summary>
    /// GardaTro Transaction ID.
    /// </summary>
    public String TransactionId
    {
      get;
      set;
    }

    /// <summary>
    /// Application Search Record.
    /// </summary>
    public ApplicationSearchResultRecord ApplicationSearchResultRecord
    {
      get;
      private set;
    }

    /// <summary>
    /// Current loan status.
    /// </summary>
    public SecurePostResult ApplicationStatus
    {
      get;
      private set;
    }

		/// <summary>
		/// Terminal attached to system.
		/// </summary>
		public bool TerminalPresent
		{
			get
			{
				// Once the value is true it is kept. While it is false, the card reader is asked
				// again on every read.
				if (!this._terminalPresent && this.CardReaderMgr != null)
					this._terminalPresent = this.CardReaderMgr.SupportsPinPadPrompts2;

				return this._terminalPresent;
			}
		}

		/// <summary>
		/// Terminal supports PIN pad prompts.
		/// </summary>
		public bool TerminalPromptable
		{
			get
			{
				// Without a card reader manager, the last stored value is returned. That value is
				// false until a manager has reported otherwise.
				if (this.CardReaderMgr != null)
					this._terminalPromptable = this.CardReaderMgr.SupportsPinPadPrompts2;
				return this._terminalPromptable;
			}
		}

    /// <summary>
    /// Window handle of this dialog.
    /// </summary>
    public IWin32Window Win32Window
    {
      get { return this; }
    }

    /// <summary>
    /// Card reader manager.
    /// </summary>
    public CardReaderMgr CardReaderMgr
    {
      get;
      set;
    }

    /// <summary>
    /// Error provider of the dialog.
    /// </summary>
    public ErrorProvider FormErrors
    {
      get { return this.errors; }
    }

    /// <summary>
    /// Error message to display when dialog aborts.
    /// </summary>
    public String ErrorMessage
    {
      get;
      private set;
    }

    /// <summary>
    /// True once the repair order update has been accepted.
    /// </summary>
    public bool UpdateAccepted
    {
      get { return this._updateAccepted; }
    }

		/// <summary>
		/// Update Repair Order constructor.
		/// </summary>
		public UpdateRepairOrderDlg(ref SecurePostUIResult result)
		{
			this._result = result;
      this._updateAccepted = false;

			InitializeComponent();

			this.Icon = global::IxtaNia.Properties.Resources.DraviLio;

			this.Load += new EventHandler(UpdateRepairDlg_Load);
			this.Shown += new EventHandler(UpdateRepairOrderDlg_Shown);
		}

    /// <summary>
    /// Updates the repair order directly from the parameters without showing the dialog.
    /// </summary>
    /// <returns></returns>
    public bool ProcessImmediate()
    {
      bool processesImmediate = false;

      // Posts only when all required parameters are present and the finance amount lies between
      // the repair amount and 350. For example, amount 200 with 250 financed posts, but 400
      // financed does not. Otherwise nothing is sent and false is returned.
      if (!String.IsNullOrEmpty(QuataTra.Parameters.OrderID) &&
          !String.IsNullOrEmpty(QuataTra.Parameters.TransID) &&
          !String.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber) &&
          QuataTra.Parameters.Amount > 0 &&
          QuataTra.Parameters.AmountToFinance > 0 &&
          QuataTra.Parameters.AmountToFinance <= 350 &&
          QuataTra.Parameters.AmountToFinance >= QuataTra.Parameters.Amount)
      {
        SecurePostUpdateRepairOrder spUpdateRepairOrder = new SecurePostUpdateRepairOrder();

        spUpdateRepairOrder.OrderId = QuataTra.Parameters.OrderID;
        spUpdateRepairOrder.TransactionId = QuataTra.Parameters.TransID;
        spUpdateRepairOrder.RONumber = QuataTra.Parameters.RepairOrderNumber;
				spUpdateRepairOrder.Description = QuataTra.Parameters.Description;
        spUpdateRepairOrder.Amount = QuataTra.Parameters.Amount.ToString("0.00");
        spUpdateRepairOrder.FinanceAmount = QuataTra.Parameters.AmountToFinance.ToString("0.00");
        processesImmediate = spUpdateRepairOrder.ProcessUpdateRepairOrder();
        // The result is recorded whether or not the post succeeded.
        this._result.Init(spUpdateRepairOrder.Result);
      }

      return processesImmediate;
    }

    /// <summary>
    /// Reloads the loan status.
    /// </summary>
    public void ReloadApplicationStatus()
    {
      // Queued through BeginInvoke so the work runs on the UI thread whichever thread calls this.
      this.BeginInvoke(new EventHandler(GetApplicationStatus));
    }

    /// <summary>
    /// Cancels the dialog.
    /// </summary>
    public void CancelDialog()
    {
      this.BeginInvoke(new EventHandler(CancelDialog));
    }

    /// <summary>
    /// Shows the message and aborts the dialog.
    /// </summary>
    /// <param name="message"></param>
    public void AbortDialog(String message)
    {
      // The message is stored before queueing because the handler reads ErrorMessage when it runs.
      this.ErrorMessage = message;
      this.BeginInvoke(new EventHandler(AbortDialog));
    }

    /// <summary>
    /// Submits the dialog as if Update had been clicked.
    /// </summary>
    public void PerformSubmit()
    {
      this.btnUpdate.PerformClick();
    }

    /// <summary>
    /// Closes the dialog with an OK result.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void DialogOK(Object sender, EventArgs e)
    {
      CloseDialog(DialogResult.OK);
    }

    /// <summary>
    /// Event handler for <see cref="CancelDialog()"/> method.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void CancelDialog(Object sender, EventArgs e)
    {
      CloseDialog(DialogResult.Cancel);
    }

    /// <summary>
    /// Event handler for <see cref="AbortDialog(String)"/> method.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void AbortDialog(Object sender, EventArgs e)
    {
			MessageBox.Show(this, this.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
			CloseDialog(DialogResult.Abort);
    }

    /// <summary>
    /// Closes the dialog with the given result.
    /// </summary>
    /// <param name="result"></param>
    private void CloseDialog(DialogResult result)
    {
      // DialogResult is set before Close so ShowDialog returns this value.
      this.DialogResult = result;
      this.Close();
    }

		/// <summary>
		/// Event Handler for Loading the Update Repair Order Dialog.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UpdateRepairDlg_Load(Object sender, EventArgs e)
		{
			if (QuataTra.Parameters.CenterScreen)
				this.StartPosition = FormStartPosition.CenterScreen;

			if (QuataTra.Parameters.TopMost)
				this.TopLevel = this.TopMost = true;

			this.lblVersion.Text = DalvoNo.Version.ToString();
		}

		/// <summary>
		/// Event Handler for Shown Event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void UpdateRepairOrderDlg_Shown(Object sender, EventArgs e)
		{
			PInvoke.SetForegroundWindow(this.Handle);

			// When both IDs are supplied the search dialog is skipped. Otherwise the user picks
			// the loan first. Queuing the work lets the form finish appearing first.
			if (!String.IsNullOrEmpty(this.OrderId) && !String.IsNullOrEmpty(this.TransactionId))
        this.BeginInvoke(new EventHandler(GetApplicationStatus));
      else
        this.BeginInvoke(new EventHandler(LookupApplication));
    }

    /// <summary>
    /// Event Handler for <see cref="LookupApplication"/> Event.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void LookupApplication(Object sender, EventArgs e)
    {
      using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
      {
        dlg.TransactionID = this.TransactionId;
        dlg.Filter = "GardaTro";
        dlg.Standalone = false;

        // Cancelling the search cancels this dialog as well.
        if (dlg.ShowDialog(this) == DialogResult.OK)
        {
          this.ApplicationSearchResultRecord = dlg.GetRecord(dlg.TransactionID);
          this.OrderId = this.ApplicationSearchResultRecord.OrderId;
          this.TransactionId = this.ApplicationSearchResultRecord.TransactionId;
          this.BeginInvoke(new EventHandler(GetApplicationStatus));
        }
        else
        {
          this.BeginInvoke(new EventHandler(CancelDialog));
        }
      }
    }

    /// <summary>
    /// Event Handler for <see cref="GetApplicationStatus"/> Event.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void GetApplicationStatus(Object sender, EventArgs e)
    {
      SecurePostGardaTro dataContics = new SecurePostGardaTro();

      dataContics.OrderId = this.OrderId;
      dataContics.TransactionId = this.TransactionId;

      // The status is fetched synchronously on the UI thread. DoEvents lets the wait cursor show
      // before the call blocks.
      this.Cursor = Cursors.WaitCursor;
      Application.DoEvents();
      bool success = dataContics.GetApplicationStatus();
      this.Cursor = Cursors.Default;

      if (!success)
      {
        // On failure the dialog aborts with a message and never reaches the amount panel.
        this.AbortDialog("There was a problem accessing the GardaTro loan.\r\nPlease try again.");
        return;
      }

      this.ApplicationStatus = dataContics.Result;
      BeginInvoke(new EventHandler(HandleApplicationStatusResult));
    }

    /// <summary>
    /// Event Handler for <see cref="HandleApplicationStatusResult"/> Event.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void HandleApplicationStatusResult(Object sender, EventArgs e)
    {
			// Only these four statuses allow an update. Any other status aborts with its
			// description and code.
			switch (this.ApplicationStatus.GardaTroStatus)
			{
				case "EZP005":
				case "EZP100":
				case "EZP010":
				case "EZP015":
					this.BeginInvoke(new EventHandler(InitFinalRepairAmountPanel));
          break;
        default:
					this.AbortDialog("Unable to Update Repair Order at this time. Loan is not in the correct status.\r\n" +
						"\t" + GardaTroLoanStatus.Statuses[this.ApplicationStatus.GardaTroStatus] + 
						" (" + this.ApplicationStatus.GardaTroStatus + ")");
					break;
			}
    }

    /// <summary>
    /// Event Handler for <see cref="InitFinalRepairAmountPanel"/> Event.
    /// This method must only be called by a delegate on the UI thread.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void InitFinalRepairAmountPanel(Object sender, EventArgs e)
    {
			// Layout is suspended while the loading panel is swapped for the amount panel, so both
			// changes appear in one layout pass.
			SuspendLayout();
			
			// The buttons start disabled in the designer and are enabled only once the loan status
			// allows an update.
			this.panelButtons.Enabled = true;
			this.panelLoading.Hide();

			this.panelFinalRepairAmount.SuspendLayout();
			this.panelFinalRepairAmount.Enabled = true;
			this.panelFinalRepairAmount.Init();
			this.panelFinalRepairAmount.ResumeLayout();

			ResumeLayout(true);
    }

    /// <summary>
    /// Event handler for the Update click.
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btnUpdate_Click(Object sender, EventArgs e)
		{
      // If Submit returns false the dialog stays open so the amount can be corrected.
      if (this.panelFinalRepairAmount.Submit())
			{
				this._result.Init(this.panelFinalRepairAmount.Result);
			  UpdateRepairOrderAcceptedDlg acceptedDlg = new UpdateRepairOrderAcceptedDlg();
				// The confirmation is shown, or skipped when suppressed, before UpdateAccepted is
				// set.
				acceptedDlg.ShowDialog(this);
        this._updateAccepted = true;
        // Closing is queued so it runs after this click handler returns.
        this.BeginInvoke(new EventHandler(DialogOK));
      }
    }
  }
}
