/*
 * Dialog that finds a QUASADEX loan application, checks its status and lets the user submit a
 * final repair amount through FinalRepairAmountPanel. Once shown, it uses the caller's OrderId and
 * TransactionId or asks for them through ApplicationSearchDlg, then fetches the status and blocks
 * declined, signed or funded loans. Each step queues the next with BeginInvoke, so it runs after
 * the current message finishes. The panel talks back through the ICheckoutPanelParentForm members.
 * ProcessImmediate instead posts the update directly from QuataTra.Parameters without showing any
 * UI.
 */
using IxtaNia.QUASADEX.CheckoutPanels;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX
{
    class UpdateRepairOrderDlg : Form, ICheckoutPanelParentForm
    {
        // Constructors
        #region Constructors

        public UpdateRepairOrderDlg(ref SecurePostUIResult result)
        {
            // The caller's result object is kept so ProcessImmediate and btnUpdate_Click can fill
            // it through Init.
            this._result = result;
            // This stays false until the panel's Submit succeeds in btnUpdate_Click.
            this._updateAccepted = false;

            InitializeComponent();
            this.Icon = Properties.Resources.DraviLio;
            this.Load += UpdateRepairDlg_Load;
            this.Shown += UpdateRepairOrderDlg_Shown;
        }

        #endregion

        // Method Overrides
        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        // Object initialization
        #region Component Initializationa

        private void InitializeComponent()
        {
		    this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.tableBottom = new System.Windows.Forms.TableLayoutPanel();
            this.panelFinalRepairAmount = new FinalRepairAmountPanel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableBottom.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelButtons.Controls.Add(this.btnUpdate);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Location = new System.Drawing.Point(103, 0);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Location = new System.Drawing.Point(3, 3);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 0;
            this.btnUpdate.Text = "Update";
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(84, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 7);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 0;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // tableBottom
            // 
            this.tableBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tableBottom.ColumnCount = 2;
            this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
            this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
            this.tableBottom.Controls.Add(this.lblVersion, 0, 0);
            this.tableBottom.Controls.Add(this.panelButtons, 1, 0);
            this.tableBottom.Location = new System.Drawing.Point(12, 230);
            this.tableBottom.Margin = new System.Windows.Forms.Padding(0);
            this.tableBottom.Name = "tableBottom";
            this.tableBottom.RowCount = 1;
            this.tableBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBottom.Size = new System.Drawing.Size(268, 28);
            this.tableBottom.TabIndex = 10;
            // 
            // panelFinalRepairAmount
            // 
            this.panelFinalRepairAmount.Enabled = false;
            this.panelFinalRepairAmount.Location = new System.Drawing.Point(12, 12);
            this.panelFinalRepairAmount.Name = "panelFinalRepairAmount";
            this.panelFinalRepairAmount.Size = new System.Drawing.Size(268, 212);
            this.panelFinalRepairAmount.TabIndex = 11;
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new System.Drawing.Point(12, 12);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(268, 212);
            this.panelLoading.TabIndex = 12;
            // 
            // lblLoading
            // 
            this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLoading.Location = new System.Drawing.Point(0, 0);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(268, 212);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UpdateRepairOrderDlg
            // 
            this.AcceptButton = this.btnUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(292, 267);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.tableBottom);
            this.Controls.Add(this.panelFinalRepairAmount);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateRepairOrderDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Repair Order";
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableBottom.ResumeLayout(false);
            this.tableBottom.PerformLayout();
            this.panelLoading.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        // UI event handlers
        #region UI Event Handlers

        public bool ProcessImmediate()
        {
            bool ret = false;

            // All checks must pass before anything is posted. For example, Amount 1000 with
            // AmountToFinance 500 passes, but 300 fails the minimum of 350, and 1000 fails because
            // it must be less than Amount.
            if (!String.IsNullOrEmpty(QuataTra.Parameters.OrderID) &&
                !String.IsNullOrEmpty(QuataTra.Parameters.TransID) &&
                !String.IsNullOrEmpty(QuataTra.Parameters.RepairOrderNumber) &&
                QuataTra.Parameters.Amount > 0M &&
                QuataTra.Parameters.AmountToFinance > 0M &&
                QuataTra.Parameters.AmountToFinance >= 350 &&
                QuataTra.Parameters.AmountToFinance < QuataTra.Parameters.Amount)
            {
                var securePostUpdateRepairOrder = new SecurePostUpdateRepairOrder();
                securePostUpdateRepairOrder.OrderId = QuataTra.Parameters.OrderID;
                securePostUpdateRepairOrder.TransactionId = QuataTra.Parameters.TransID;
                securePostUpdateRepairOrder.RONumber = QuataTra.Parameters.RepairOrderNumber;
                // Dates are optional, and each one present is rewritten as "yyyy-MM-dd".
                // DateTime.Parse throws on text it cannot read.
                if (!String.IsNullOrEmpty(QuataTra.Parameters.RepairStartDate))
                {
                    securePostUpdateRepairOrder.RepairStartDate =
                        DateTime.Parse(QuataTra.Parameters.RepairStartDate).ToString("yyyy-MM-dd");
                }
                if (!String.IsNullOrEmpty(QuataTra.Parameters.RepairEndDate))
                {
                    securePostUpdateRepairOrder.RepairEndDate =
                        DateTime.Parse(QuataTra.Parameters.RepairEndDate).ToString("yyyy-MM-dd");
                }
                // The setter converts this to cents, so 1234.5 is sent as "1234.50" and then
                // stored as "123450".
                securePostUpdateRepairOrder.Amount = QuataTra.Parameters.Amount.ToString("0.00");
                securePostUpdateRepairOrder.FinanceAmount = QuataTra.Parameters.AmountToFinance.ToString("0.00");

                ret = securePostUpdateRepairOrder.ProcessUpdateRepairOrder();
                // The post result is copied into the caller's result whether the post succeeded or
                // not.
                this._result.Init(securePostUpdateRepairOrder.Result);
            }

            // This is false with no post and no change to _result when the parameter checks fail.
            return ret;
        }

        public void ReloadApplicationStatus()
        {
            // The reload is queued on the form's thread, so a panel can call this from inside its
            // own handler.
            this.BeginInvoke(new EventHandler(GetApplicationStatus));
        }

        public void ResetMobilePhone()
        {
        }

        public void CancelDialog()
        {
            // This public overload only queues the private handler of the same name, which closes
            // with Cancel.
            this.BeginInvoke(new EventHandler(CancelDialog));
        }

        public void AbortDialog(string message)
        {
            // The message is stored before queueing because the queued AbortDialog handler reads
            // it later.
            this.ErrorMessage = message;
            this.BeginInvoke(new EventHandler(AbortDialog));
        }

        public void PerformSubmit()
        {
            // This goes through btnUpdate_Click. While panelButtons is disabled, the button cannot
            // be selected, so PerformClick does nothing.
            this.btnUpdate.PerformClick();
        }

        void DialogOK(object sender, EventArgs e)
        {
            CloseDialog(System.Windows.Forms.DialogResult.OK);
        }

        void CancelDialog(object sender, EventArgs e)
        {
            CloseDialog(System.Windows.Forms.DialogResult.Cancel);
        }

        void AbortDialog(object sender, EventArgs e)
        {
            MessageBox.Show(this, this.ErrorMessage, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            // The error is shown first, then the dialog closes with Abort.
            CloseDialog(System.Windows.Forms.DialogResult.Abort);
        }

        void CloseDialog(System.Windows.Forms.DialogResult result)
        {
            this.DialogResult = result;
            this.Close();
        }

        void UpdateRepairDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        void UpdateRepairOrderDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(this.Handle);

            // Without a CardReaderMgr, both terminal flags stay false.
            if (CardReaderMgr != null)
            {
                TerminalPresent = this.CardReaderMgr.SupportsPinPadPrompts2;
                TerminalSupportsCreditAppPrompts = this.CardReaderMgr.SupportsCreditAppPrompts;
            }

            if (!String.IsNullOrEmpty(OrderId) && !String.IsNullOrEmpty(TransactionId))
            {
                // If we're called with both the OrderID and TransactionID
                // then the application's already been selected by the caller.
                //

                this.BeginInvoke(new EventHandler(GetApplicationStatus));
            }
            else
            {
                // If we're not called with both the OrderID and the Transaction ID
                // then we have to display the Application Lookup dialog so
                // the user can enter the required information.
                //

                this.BeginInvoke(new EventHandler(LookupApplication));
            }
        }

        void LookupApplication(object sender, EventArgs e)
        {
            using (var dlg = new ApplicationSearchDlg())
            {
                dlg.TransactionID = TransactionId;
                dlg.Filter = "QUASADEX";
                dlg.Standalone = false;

                // Any result other than OK cancels the whole update dialog.
                DialogResult result = dlg.ShowDialog(this);
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    // The chosen record supplies the ids that GetApplicationStatus sends.
                    ApplicationSearchResultRecord = dlg.GetRecord(dlg.TransactionID);

                    OrderId = ApplicationSearchResultRecord.OrderId;
                    TransactionId = ApplicationSearchResultRecord.TransactionId;

                    this.BeginInvoke(new EventHandler(GetApplicationStatus));
                }
                else
                {
                    this.BeginInvoke(new EventHandler(CancelDialog));
                }
            }
        }

        void GetApplicationStatus(object sender, EventArgs e)
        {
            var securePostQuasadex = new SecurePostQuasadex();
            securePostQuasadex.OrderId = this.OrderId;
            securePostQuasadex.TransactionId = this.TransactionId;

            // DoEvents lets the wait cursor paint before the status call, which runs on the UI
            // thread and blocks it.
            this.Cursor = Cursors.WaitCursor;
            Application.DoEvents();

            bool ret = securePostQuasadex.GetApplicationStatus();

            this.Cursor = Cursors.Default;

            // On failure the dialog aborts with a retry message and ApplicationStatus is not set.
            if (!ret)
            {
                AbortDialog("There was a problem accessing the QUASADEX loan.\r\nPlease try again.");
                return;
            }

            this.ApplicationStatus = securePostQuasadex.Result;

            this.BeginInvoke(new EventHandler(HandleApplicationStatusResult));
        }

        void HandleApplicationStatusResult(object sender, EventArgs e)
        {
            // The status string is compared exactly; "declined" and "pending_decline" show the
            // server's own reason.
            switch (ApplicationStatus.StatusMessage)
            {
                case "declined":
                case "pending_decline":
                    AbortDialog(ApplicationStatus.MessageOrReason);
                    break;

                case "complete":
                    AbortDialog("Loan documents have already been signed - updates are not permitted.");
                    break;

                case "funded":
                    AbortDialog("Loan has already been funded - updates are not permitted.");
                    break;

                default:
                    // Any other status, including an unrecognised one, lets the user edit the
                    // amount.
                    this.BeginInvoke(new EventHandler(InitFinalRepairAmountPanel));
                    break;
            }
        }

        void InitFinalRepairAmountPanel(object sender, EventArgs e)
        {
            // panelLoading sits over panelFinalRepairAmount at the same position and size and was
            // added to Controls first, so it is in front. Hiding it reveals the amount panel,
            // which is enabled here together with the buttons.
            this.SuspendLayout();

            panelButtons.Enabled = true;
            panelLoading.Hide();

            panelFinalRepairAmount.SuspendLayout();
            panelFinalRepairAmount.Enabled = true;
            panelFinalRepairAmount.Init();
            panelFinalRepairAmount.ResumeLayout();
            this.ResumeLayout(true);
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            // When Submit fails, the dialog stays open so the user can correct the entry.
            if (panelFinalRepairAmount.Submit())
            {
                // The caller's result is filled and the acceptance flag set before the
                // confirmation appears. Closing with OK is queued until after that modal
                // confirmation returns.
                _result.Init(panelFinalRepairAmount.Result);
                this._updateAccepted = true;
                UpdateRepairOrderAcceptedDlg dlg = new UpdateRepairOrderAcceptedDlg();
                dlg.ShowDialog(this);
                this.BeginInvoke(new EventHandler(DialogOK));
            }
        }

        #endregion

        // Properties
        #region Properties

        public string OrderId { get; set; }
        /// <summary>
        /// The caller sets OrderId and TransactionId before showing the dialog; when either is
        /// empty, the Shown handler runs the search dialog instead.
        /// </summary>
        public string TransactionId { get; set; }
        public string Email { get; set; }
        public ApplicationSearchResultRecord ApplicationSearchResultRecord { get; private set; }
        /// <summary>
        /// GetApplicationStatus sets this, and HandleApplicationStatusResult reads it.
        /// </summary>
        public SecurePostResult ApplicationStatus { get; private set; }
        /// <summary>
        /// Copied from the CardReaderMgr once the dialog is shown; it stays false without a reader
        /// manager.
        /// </summary>
        public bool TerminalPresent { get; private set; }
        public bool TerminalSupportsCreditAppPrompts { get; private set; }
        #endregion

        // Members
        #region Members

        private SecurePostUIResult _result;
        /// <summary>
        /// Exposed to callers as UpdateAccepted.
        /// </summary>
        private bool _updateAccepted;

        #endregion

        // Implemented Interfaces
        #region ICheckoutPanelParentForm members

        public System.Windows.Forms.IWin32Window Win32Window { get { return this; } }
        /// <summary>
        /// The caller assigns this before showing the dialog, because the Shown handler reads it
        /// only once.
        /// </summary>
        public CardReaderMgr CardReaderMgr { get; set; }
        /// <summary>
        /// Exposes the dialog's ErrorProvider so the panel can flag invalid fields on this form.
        /// </summary>
        public System.Windows.Forms.ErrorProvider FormErrors { get { return this.errors; } }
        /// <summary>
        /// Set only by AbortDialog, and shown when the queued abort runs.
        /// </summary>
        public string ErrorMessage { get; private set; }
        public bool UpdateAccepted { get { return this._updateAccepted; } }

        #endregion

        // Controls
        #region Controls

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.TableLayoutPanel tableBottom;
        private FinalRepairAmountPanel panelFinalRepairAmount;
        private System.Windows.Forms.Panel panelLoading;
        private System.Windows.Forms.Label lblLoading;

        #endregion
    }
}
