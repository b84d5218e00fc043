/*
 * A modal Windows Forms dialog steps a customer through a loan checkout. It fetches the loan
 * status with SecurePostQuasadex, then either closes with a result or shows the panel for that
 * status. Shown starts the cycle: GetApplicationStatus stores the result,
 * HandleApplicationStatusResult picks abort, OK or ShowLoanStatusPanel, and a successful Next
 * submit reloads the status, which repeats the cycle. Panels are created on first use and cached
 * in _panels under their status string, and _currentPanel names the one that is visible. Most
 * public entry points queue their work with BeginInvoke so that it runs on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using IxtaNia.QUASADEX.CheckoutPanels;

namespace IxtaNia.QUASADEX
{
    /// <summary>
    /// The caller reads DialogResult: OK when the loan reaches a finished status, Abort with
    /// ErrorMessage set on a decline, a funded loan or a failure, and Cancel from the Cancel
    /// button.
    /// </summary>
    class QuasadexCheckoutDlg : Form, ICheckoutPanelParentForm
    {
        /// <summary>The amount to finance by DigniFi.</summary>
        public decimal FinalLoanAmount { get; set; }

        /// <summary>The order amount.</summary>
        public decimal OrderAmount { get; set; }

        /// <summary>
        /// Copied into SecurePostQuasadex.OrderId, which keeps only its digits.
        /// </summary>
        public string OrderId { get; set; }

        public string TransactionId { get; set; }

        /// <summary>
        /// Set from CardReaderMgr when the dialog is shown, and stays false if CardReaderMgr is
        /// null.
        /// </summary>
        public bool TerminalPresent { get; private set; }

        public bool TerminalSupportsCreditAppPrompts { get; private set; }

        /// <summary>
        /// Returns the form itself.
        /// </summary>
        public IWin32Window Win32Window { get { return this; } }

        public CardReaderMgr CardReaderMgr { get; set; }

        public string Email { get; set; }

        public ErrorProvider FormErrors { get { return errors; } }

        /// <summary>
        /// Either passed to the constructor, which skips the first server request, or replaced
        /// after each successful status request.
        /// </summary>
        public SecurePostResult ApplicationStatus { get; private set; }

        public string ErrorMessage { get; private set; }

        /// <summary>
        /// The key in _panels of the visible panel. It is null until Load sets it to
        /// "panelLoading".
        /// </summary>
        private string _currentPanel = null;
        
        #region Initialize objects

        /// <summary>
        /// Keyed by loan status string, plus "panelLoading" for the designer panel. Each panel is
        /// created once and reused whenever its status comes back.
        /// </summary>
        private Dictionary<string,Control> _panels = new Dictionary<string, Control>();

        /// <summary>
        /// When a result is given, Shown handles it directly and makes no status request.
        /// </summary>
        public QuasadexCheckoutDlg(SecurePostResult result = null)
        {
            this.ApplicationStatus = result;
            InitializeComponent();
        }

        #endregion

        #region Events raised by other threads

        public void ReloadApplicationStatus()
        {
            // Queued onto the UI thread, so the request and the panel changes run after the caller
            // returns.
            BeginInvoke(new EventHandler(GetApplicationStatus));
        }

        public void ResetMobilePhone()
        {
            // Requires ApplicationStatus to be set. It changes the status locally, with no server
            // request, so the phone verification panel is shown again.
            ApplicationStatus.StatusMessage = QuasadexLoanStatus.WaitingForPhoneVerification;
            BeginInvoke(new EventHandler(ShowLoanStatusPanel));
        }

        public void CancelDialog()
        {
            // Overload resolution picks the private (object, EventArgs) overload here, because
            // that one matches EventHandler.
            BeginInvoke(new EventHandler(CancelDialog));
        }

        public void AbortDialog(string message)
        {
            // Set before the close is queued, so the message is in place once ShowDialog returns.
            this.ErrorMessage = message;
            BeginInvoke(new EventHandler(AbortDialog));
        }

        public void PerformSubmit()
        {
            // Runs the Next click handler directly, without going through BeginInvoke.
            btnNext.PerformClick();
        }

        #endregion

        #region Dialog closing handling.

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
            CloseDialog(DialogResult.Abort);
        }

        private void CloseDialog(DialogResult result)
        {
            // DialogResult is set before Close, so ShowDialog returns this value. FormClosing then
            // closes the current panel.
            DialogResult = result;
            Close();
        }

        #endregion

        #region Event Handlers

        private void QuasadexCheckoutDlg_Load(object sender, EventArgs e)
        {
            // Registers the designer's loading panel under its name, so the switching code can
            // hide it like any other panel.
            _currentPanel = "panelLoading";
            _panels[_currentPanel] = this.panelLoading;
        }

        private void QuasadexCheckoutDlg_Shown(object sender, EventArgs e)
        {
            if (CardReaderMgr != null)
            {
                // The capability flags are read once, when the dialog first appears.
                TerminalPresent = CardReaderMgr.SupportsPinPadPrompts2;
                TerminalSupportsCreditAppPrompts = CardReaderMgr.SupportsCreditAppPrompts;
            }

            // With no status yet, a request is made. Otherwise the given status is handled through
            // BeginInvoke, so it runs after the Shown event completes.
            if (ApplicationStatus == null)
            {
                ReloadApplicationStatus();
            }
            else
            {
                BeginInvoke(new EventHandler(HandleApplicationStatusResult));
            }
        }

        private void QuasadexCheckoutDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only ICheckoutPanel instances get Close; the loading panel is a plain Panel and is
            // skipped.
            if (!string.IsNullOrEmpty(_currentPanel) && _panels != null && _panels[_currentPanel] != null && _panels[_currentPanel] is ICheckoutPanel)
            {
                ((ICheckoutPanel) _panels[_currentPanel]).Close();
            }
        }

        #endregion

        /// <summary>Makes the web request to get the loan status.</summary>
        private void GetApplicationStatus(object sender, EventArgs e)
        {
            // A new request object is built for every status fetch.
            var sp = new SecurePostQuasadex();
            sp.OrderId = this.OrderId;
            sp.TransactionId = this.TransactionId;

            ShowLoadingPanel();

            Cursor = Cursors.WaitCursor;
            // DoEvents lets the loading panel and the wait cursor paint before the synchronous
            // request blocks the UI thread.
            Application.DoEvents();

            // Blocks until the server answers and returns false when the action fails.
            var response = sp.GetApplicationStatus();

            Cursor = Cursors.Default;

            if (!response)
            {
                this.ErrorMessage = "There was a problem accessing the loan. Please try again.";
                this.BeginInvoke(new EventHandler(this.AbortDialog));
                return;
            }

            // The new status replaces the old one before it is handled.
            this.ApplicationStatus = sp.Result;
            this.BeginInvoke(new EventHandler(this.HandleApplicationStatusResult));
            return;
        }

        private void ParseFinalLoanAmount()
        {
            // If the string is empty or does not parse, FinalLoanAmount keeps its previous value.
            // For example, "1250.00" sets it to 1250.00, while "" leaves it as it was.
            decimal amt = 0M;
            if (!string.IsNullOrEmpty(this.ApplicationStatus.FinalLoanAmount) && decimal.TryParse(this.ApplicationStatus.FinalLoanAmount, out amt))
            {
                this.FinalLoanAmount = amt;
            }
        }

        /// <summary>
        /// Declined and pending_decline abort with the server's message, funded aborts, and
        /// waiting_for_marqeta_funding or complete close with OK. Any other status, including an
        /// empty or unknown one, goes to ShowLoanStatusPanel, which checks it.
        /// </summary>
        private void HandleApplicationStatusResult(object sender, EventArgs e)
        {
            EventHandler finalHandler = null;
            switch (this.ApplicationStatus.StatusMessage)
            {
                case QuasadexLoanStatus.Declined:
                case QuasadexLoanStatus.PendingDecline:
                    this.ErrorMessage = this.ApplicationStatus.MessageOrReason;
                    finalHandler = this.AbortDialog;
                    break;
                case QuasadexLoanStatus.Funded:
                    this.ErrorMessage = "This loan has been funded.";
                    finalHandler = this.AbortDialog;
                    break;
                case QuasadexLoanStatus.WaitingForMarqetaFunding:
                case QuasadexLoanStatus.Complete:
                    finalHandler = this.DialogOK;
                    break;
                default:
                    finalHandler = this.ShowLoanStatusPanel;
                    break;
            }
            // Parsed before the chosen handler runs, so CheckFinalLoanAmount in
            // ShowLoanStatusPanel sees the latest loan amount.
            ParseFinalLoanAmount();
            this.BeginInvoke(finalHandler);
        }

        /// <summary>Show the "Loading..." panel.</summary>
        private void ShowLoadingPanel()
        {
            // Does nothing if the loading panel is already visible; otherwise it hides the current
            // panel first.
            if (_currentPanel != "panelLoading")
            {
                if (!string.IsNullOrEmpty(_currentPanel))
                {
                    _panels[_currentPanel].Visible = false;
                }

                _currentPanel = "panelLoading";
                _panels[_currentPanel].Visible = true;
            }
        }

        /// <summary>
        /// The &amp;&amp; terms bind tighter than the || terms. The method returns false only when
        /// the status is one of the three acceptance or signing statuses, both amounts are
        /// positive, and OrderAmount is below FinalLoanAmount. For example, waiting_for_esign with
        /// 900 against 1000 gives false and aborts, while an OrderAmount of 0 skips the check.
        /// </summary>
        private bool CheckFinalLoanAmount(string applicationStatus)
        {
            return applicationStatus != QuasadexLoanStatus.WaitingForCustomerAcceptance && applicationStatus != QuasadexLoanStatus.WaitingForEsign && applicationStatus != QuasadexLoanStatus.WaitingAgreementSignature
                    || OrderAmount <= 0M || FinalLoanAmount <= 0M || OrderAmount >= FinalLoanAmount;
        }

        private void ShowLoanStatusPanel(object sender, EventArgs e)
        {
            string status = ApplicationStatus.StatusMessage;

            // Initialize the panel, if necessary.
            if (string.IsNullOrEmpty(status))
            {
                ErrorMessage = "Invalid Loan state.";
                BeginInvoke(new EventHandler(AbortDialog));
            }
            else if (!_panels.ContainsKey(status))
            {
                // The first visit to a status creates its panel; later visits reuse the cached
                // one.
                switch (status)
                {
                    case QuasadexLoanStatus.WaitingForIdentification:
                        _panels[status] = new IdentificationPanel();
                        break;
                    case QuasadexLoanStatus.WaitingForPhoneVerification:
                        _panels[status] = new PhoneVerificationPanel();
                        break;
                    case QuasadexLoanStatus.WaitingForFinalRepairAmount:
                        _panels[status] = new FinalRepairAmountPanel();
                        break;
                    case QuasadexLoanStatus.WaitingForCustomerAcceptance:
                        _panels[status] = new LoanTermsPanel();
                        break;
                    case QuasadexLoanStatus.WaitingForEsign:
                        _panels[status] = new EsignPanel();
                        break;
                    case QuasadexLoanStatus.WaitingAgreementSignature:
                        _panels[status] = new PrintDocsPanel();
                        break;
                    default:
                        // Setting status to null skips both adding a panel and switching to one,
                        // so the dialog just aborts.
                        status = null;
                        ErrorMessage = "Unknown loan status: " + ApplicationStatus.StatusMessage;
                        BeginInvoke(new EventHandler(AbortDialog));
                        break;
                }

                // The new panel fills row 0 of tableForm, and its Name is set to the status
                // string.
                if (!string.IsNullOrEmpty(status) && _panels[status] != null)
                {
                    tableForm.SuspendLayout();
                    
                    tableForm.Controls.Add(_panels[status], 0, 0);
                    (_panels[status]).Dock = DockStyle.Fill;
                    _panels[status].Name = status;

                    tableForm.ResumeLayout();
                }
            }

            // Switch panels.
            if (!string.IsNullOrEmpty(status))
            {
                // The amount check runs before any panel changes, so an abort leaves the current
                // panel visible.
                if (!CheckFinalLoanAmount(status))
                {
                    ErrorMessage = string.Format("Order Amount ({0}) cannot be less than Loan Amount ({1}).", OrderAmount.ToString("c"), FinalLoanAmount.ToString("c"));
                    BeginInvoke(new EventHandler(AbortDialog));
                    return;
                }

                tableForm.SuspendLayout();

                // Close existing panel
                if (_panels[_currentPanel] is ICheckoutPanel)
                {
                    ((ICheckoutPanel) _panels[_currentPanel]).Close();
                }
                _panels[_currentPanel].Visible = false;

                // Show panel and move focus to it.
                this._currentPanel = status;
                _panels[_currentPanel].Visible = true;
                ((ICheckoutPanel) _panels[_currentPanel]).Init();
                // The buttons start disabled in the designer and stay enabled once any status
                // panel has been shown.
                panelButtons.Enabled = true;

                tableForm.ResumeLayout(true);
                Application.DoEvents();
                ((ICheckoutPanel) _panels[_currentPanel]).Shown();
            }
        }

        #region Button click handler.

        private void btnNext_Click(object sender, EventArgs e)
        {
            // While the loading panel is current, the cast yields null, so Next does nothing.
            var panel = _panels[_currentPanel] as ICheckoutPanel;
            if (panel != null && panel.Submit())
            {
                ReloadApplicationStatus();
            }
        }

        #endregion

        #region Standard Windows Form controls.

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Row 0 of tableForm holds the status panels and row 1 holds the buttons. btnCancel's
        /// DialogResult closes the form as Cancel with no handler, and AcceptButton makes Enter
        /// trigger Next.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            btnNext = new System.Windows.Forms.Button();
            btnCancel = new System.Windows.Forms.Button();
            errors = new System.Windows.Forms.ErrorProvider(components);
            tableForm = new System.Windows.Forms.TableLayoutPanel();
            panelLoading = new System.Windows.Forms.Panel();
            lblLoading = new System.Windows.Forms.Label();
            panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(errors)).BeginInit();
            tableForm.SuspendLayout();
            panelLoading.SuspendLayout();
            SuspendLayout();
            // 
            // panelButtons
            // 
            panelButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            panelButtons.Controls.Add(btnNext);
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Enabled = false;
            panelButtons.Location = new System.Drawing.Point(127, 227);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new System.Drawing.Size(162, 29);
            panelButtons.TabIndex = 4;
            // 
            // btnNext
            // 
            btnNext.Location = new System.Drawing.Point(3, 3);
            btnNext.Name = "btnNext";
            btnNext.Size = new System.Drawing.Size(75, 23);
            btnNext.TabIndex = 0;
            btnNext.Text = "Next >";
            btnNext.UseVisualStyleBackColor = true;
            btnNext.Click += new EventHandler(btnNext_Click);
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(84, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(75, 23);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // errors
            // 
            errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errors.ContainerControl = this;
            // 
            // tableForm
            // 
            tableForm.AutoSize = true;
            tableForm.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableForm.ColumnCount = 1;
            tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableForm.Controls.Add(panelButtons, 0, 1);
            tableForm.Controls.Add(panelLoading, 0, 0);
            tableForm.Dock = DockStyle.Fill;
            tableForm.Location = new System.Drawing.Point(0, 0);
            tableForm.Name = "tableForm";
            tableForm.Padding = new Padding(6);
            tableForm.RowCount = 2;
            tableForm.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableForm.RowStyles.Add(new RowStyle());
            tableForm.Size = new System.Drawing.Size(298, 265);
            tableForm.TabIndex = 5;
            // 
            // panelLoading
            // 
            panelLoading.Controls.Add(lblLoading);
            panelLoading.Dock = DockStyle.Fill;
            panelLoading.Location = new System.Drawing.Point(9, 9);
            panelLoading.Name = "panelLoading";
            panelLoading.Size = new System.Drawing.Size(280, 212);
            panelLoading.TabIndex = 6;
            // 
            // lblLoading
            // 
            lblLoading.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lblLoading.AutoSize = true;
            lblLoading.Location = new System.Drawing.Point(122, 97);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new System.Drawing.Size(54, 13);
            lblLoading.TabIndex = 5;
            lblLoading.Text = "Loading...";
            // 
            // QuasadexCheckoutDlg
            // 
            AcceptButton = btnNext;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new System.Drawing.Size(298, 265);
            Controls.Add(tableForm);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "QuasadexCheckoutDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "DigniFi Checkout";
            FormClosing += new FormClosingEventHandler(QuasadexCheckoutDlg_FormClosing);
            Load += new EventHandler(QuasadexCheckoutDlg_Load);
            Shown += new EventHandler(QuasadexCheckoutDlg_Shown);
            panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(errors)).EndInit();
            tableForm.ResumeLayout(false);
            panelLoading.ResumeLayout(false);
            panelLoading.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        private IContainer components;
        private FlowLayoutPanel panelButtons;
        private Button btnNext;
        private Button btnCancel;
        private ErrorProvider errors;
        /// <summary>
        /// The status panels are added to row 0 of this table at run time.
        /// </summary>
        private TableLayoutPanel tableForm;
        private Label lblLoading;
        private Panel panelLoading;
        #endregion
    }
}
