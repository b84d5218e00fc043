/*
 * Runs a step-by-step loan checkout dialog driven by the status the server reports. Each round
 * shows the loading panel and fetches status through SecurePostGardaTro using OrderId and
 * TransactionId. EZP015 or EZP020 closes the dialog with OK; otherwise the panel for the status
 * code is shown, created on first use and cached in _panels. The Next button submits the current
 * panel and, on success, starts another fetch, so each step advances by re-reading the status
 * rather than by local sequencing. Transitions are queued through BeginInvoke so they run on the
 * form's thread after the current handler returns.
 */
using IxtaNia.GardaTro.CheckoutPanels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
    internal class GardaTroCheckoutDlg : Form, ICheckoutPanelParentForm
    {
        #region Fields & Constructors
        /// <summary>
        /// Keyed by "panelLoading" or by a status code. The loading panel is registered on Load, so
        /// _currentPanel always names an entry here.
        /// </summary>
        private Dictionary<string, Control> _panels = new Dictionary<string, Control>();
        private bool _terminalPresent = false;
        /// <summary>
        /// Holds the last answer read from CardReaderMgr and is returned unchanged when no manager
        /// is set.
        /// </summary>
        private bool _terminalPromptable = false;

        // EZP010 shows the identification panel first, then the contract once it is submitted.
        private bool IdentificationCheckRequired = true;
        /// <summary>
        /// Recomputed from the status fields every time a status result is handled.
        /// </summary>
        private bool VerifyAddressCheckRequired;

        /// <summary>
        /// Key into _panels of the panel currently visible.
        /// </summary>
        private string _currentPanel;

        /// <summary>
        /// Passing an existing result skips the first server fetch; Shown then handles that result
        /// directly.
        /// </summary>
        public GardaTroCheckoutDlg(SecurePostResult result = null)
        {
            ApplicationStatus = result;
            InitializeComponent();
        }

        /// <summary>
        /// Queues the GetApplicationStatus method on the UI thread using BeginInvoke
        /// </summary>
        public void ReloadApplicationStatus()
        {
            // BeginInvoke posts to the form's thread, so the fetch always runs there even when
            // this is called from elsewhere.
            this.BeginInvoke(new EventHandler(GetApplicationStatus));
        }

        public void CancelDialog()
        {
            this.BeginInvoke(new EventHandler(CancelDialog));
        }

        /// <summary>
        /// The message is stored before queueing so it is available when the dialog closes with
        /// Abort.
        /// </summary>
        public void AbortDialog(string message)
        {
            ErrorMessage = message;
            this.BeginInvoke(new EventHandler(AbortDialog));
        }

        public void PerformSubmit()
        {
            // Goes through btnNext_Click, so the same submit and reload sequence applies as for a
            // user click.
            this.btnNext.PerformClick();
        }
        #endregion

        #region Properties
        public decimal FinalLoanAmount { get; set; }
        public string OrderId { get; set; }
        public string SignatureFileName { get; set; }
        public string TransactionId { get; set; }

        public bool TerminalPresent
        {
            get
            {
                // Once a manager has been seen, the result stays true even if the property is
                // later cleared; while false, it is rechecked on each read.
                if (!_terminalPresent)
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
                // Re-read on each access while a manager is set; with none, the last known answer
                // is returned, which is false at start.
                if (CardReaderMgr != null)
                {
                    _terminalPromptable = this.CardReaderMgr.SupportsPinPadPrompts2;
                }
                return _terminalPromptable;
            }
        }

        public IWin32Window Win32Window
        {
            get { return this; }
        }

        public CardReaderMgr CardReaderMgr { get; set; }
        public string Email { get; set; }

        public ErrorProvider FormErrors
        {
            get { return this.errors; }
        }
        public SecurePostResult ApplicationStatus { get; private set; }

        public string ErrorMessage { get; private set; }
        public decimal OrderAmount { get; set; }
        #endregion

        #region Event Handlers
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

        /// <summary>
        /// Setting DialogResult before Close gives the ShowDialog caller the outcome; Close raises
        /// FormClosing, which closes the active panel.
        /// </summary>
        private void CloseDialog(DialogResult result)
        {
            this.DialogResult = result;
            this.Close();
        }

        /// <summary>
        /// Form load fires before form shown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GardaTroCheckoutDlg_Load(object sender, EventArgs e)
        {
            // Registers the designer's loading panel so ShowLoadingPanel and the close logic can
            // look it up by key.
            _currentPanel = "panelLoading";
            _panels[_currentPanel] = panelLoading;
        }

        /// <summary>
        /// Form shown fires after form load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GardaTroCheckoutDlg_Shown(object sender, EventArgs e)
        {
            // With no result yet, a fetch is queued; otherwise the supplied result is handled
            // without contacting the server.
            if (ApplicationStatus == null)
            {
                ReloadApplicationStatus();
            }
            else
            {
                this.BeginInvoke(new EventHandler(HandleApplicationStatusResult));
            }
        }

        /// <summary>
        /// Only panels implementing ICheckoutPanel get Close; the loading panel is a plain Panel
        /// and is skipped.
        /// </summary>
        private void GardaTroCheckoutDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // close the current panel if it is a ICheckoutPanel
            if (!string.IsNullOrEmpty(_currentPanel)
                && _panels != null && _panels[_currentPanel] != null
                && _panels[_currentPanel] is ICheckoutPanel)
            {
                ((ICheckoutPanel)_panels[_currentPanel]).Close();
            }
        }

        /// <summary>
        /// Initiates request to get loan status
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GetApplicationStatus(object sender, EventArgs e)
        {
            // A new request object is created for each fetch, carrying the ids the caller set on
            // this dialog.
            var securePost = new SecurePostGardaTro
            {
                OrderId = OrderId,
                TransactionId = TransactionId
            };
            this.ShowLoadingPanel();

            this.Cursor = Cursors.WaitCursor;
            // DoEvents lets the loading panel and wait cursor paint before GetApplicationStatus
            // blocks the UI thread.
            Application.DoEvents();
            var success = securePost.GetApplicationStatus();
            this.Cursor = Cursors.Default;

            if (!success)
            {
                // On failure the dialog closes with Abort and this message, and ApplicationStatus
                // keeps its previous value.
                ErrorMessage = "There was a problem accessing the loan. Please try again.";
                this.BeginInvoke(new EventHandler(AbortDialog));
                return;
            }
            else
            {
                ApplicationStatus = securePost.Result;
            }

            // Result handling is queued rather than called, so this handler returns first.
            this.BeginInvoke(new EventHandler(HandleApplicationStatusResult));
        }

        private void ParseFinalLoanAmount()
        {
            // Keeps the previous FinalLoanAmount when the server value is empty or unparsable;
            // "1250.50" sets 1250.50.
            decimal amt = 0;
            // try to parse new repair loan amount
            if (!string.IsNullOrEmpty(ApplicationStatus.FinalLoanAmount) && decimal.TryParse(ApplicationStatus.FinalLoanAmount, out amt))
            {
                this.FinalLoanAmount = amt;
            }
        }

        /// <summary>
        /// Handle application status result after checking loan status. If status is accept/decline, the form closes.
        /// If result was for any other status, proceed with processing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void HandleApplicationStatusResult(object sender, EventArgs e)
        {
            EventHandler showPanelHandler;
            // Address verification is needed only while ADDRESSMISMATCH is "1" and ADDRESSVERIFIED
            // is not "1".
            VerifyAddressCheckRequired = ApplicationStatus["ADDRESSMISMATCH"] == "1" && ApplicationStatus["ADDRESSVERIFIED"] != "1";

            var status = ApplicationStatus.GardaTroStatus;

            // EZP015 and EZP020 end the checkout with OK. Every other status goes to panel
            // selection, including an empty one, which ShowLoanStatusPanel aborts on.
            if (status == "EZP015" || status == "EZP020")
            {
                showPanelHandler = DialogOK;
            }
            else
            {
                showPanelHandler = ShowLoanStatusPanel;
            }

            // Runs for every status, so FinalLoanAmount is up to date even when the dialog closes
            // straight away with OK.
            ParseFinalLoanAmount();

            this.BeginInvoke(showPanelHandler);
        }

        private void ShowLoadingPanel()
        {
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
        /// Called after successful application call. Uses application status result to display appropriate form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowLoanStatusPanel(object sender, EventArgs e)
        {
            var status = ApplicationStatus.GardaTroStatus;

            // A cached EZP005 panel is dropped once address verification is not needed, so the
            // switch below builds a FinalRepairAmountPanel in its place.
            if (!VerifyAddressCheckRequired
                && status == "EZP005")
            {
                _panels.Remove("EZP005");
            }

            // Once the identification panel has been submitted, the flag is false and EZP010 is
            // rebuilt as a ContractPanel; this is how one status shows two panels in turn.
            if (!IdentificationCheckRequired
                && status == "EZP010")
            {
                _panels.Remove("EZP010");
            }

            if (string.IsNullOrEmpty(status))
            {
                this.ErrorMessage = "Invalid Loan status.";
                this.BeginInvoke(new EventHandler(AbortDialog));
            }
            else if (!_panels.ContainsKey(status))
            {
                // Only EZP005, EZP010 and EZP100 have panels; each is created once and reused
                // until it is removed above.
                switch (status)
                {
                    case "EZP005":
                        if (VerifyAddressCheckRequired)
                        {
                            _panels[status] = new AddressVerificationPanel();
                        }
                        else
                        {
                            _panels[status] = new FinalRepairAmountPanel();
                        }
                        break;

                    case "EZP100":
                        _panels[status] = new EsignPanel();
                        break;

                    case "EZP010":
                        if (IdentificationCheckRequired)
                        {
                            _panels[status] = new IdentificationPanel();
                        }
                        else
                        {
                            _panels[status] = new ContractPanel();
                        }
                        break;

                    default:
                        // Clearing status makes the add and show blocks below skip, leaving the
                        // current panel in place until the queued AbortDialog closes the form.
                        status = null;

                        this.ErrorMessage = "Unknown loan status: "
                            + GardaTroLoanStatus.Statuses[ApplicationStatus.GardaTroStatus]
                            + " (" + ApplicationStatus.GardaTroStatus + ")"
                            + Environment.NewLine
                            + CreditFacility.CreditAppUtil.SUPPORT_CONTACT_ERROR;

                        this.BeginInvoke(new EventHandler(AbortDialog));
                        break;
                }

                // New panels go into cell 0,0 of tableForm, the same cell as the loading panel,
                // and are named after their status; only visibility decides which one is seen.
                if (!string.IsNullOrEmpty(status) && _panels[status]!=null)
                {
                    tableForm.SuspendLayout();
                    tableForm.Controls.Add(_panels[status], 0, 0);
                    _panels[status].Dock = DockStyle.Fill;
                    _panels[status].Name = status;
                    tableForm.ResumeLayout();
                }
            }
        
            if (!string.IsNullOrEmpty(status))
            {
                tableForm.SuspendLayout();

                // close the current panel if it is a ICheckoutPanel
                if (_panels[_currentPanel] is ICheckoutPanel)
                { 
                    ((ICheckoutPanel)_panels[_currentPanel]).Close();
                }

                // The old panel is hidden before the new one is shown; Init runs once the new
                // panel is visible and before the buttons are enabled.
                _panels[_currentPanel].Visible = false;
                _currentPanel = status;
                _panels[_currentPanel].Visible = true;
                ((ICheckoutPanel)_panels[_currentPanel]).Init();
                // Buttons start disabled in the designer and are enabled once the first status
                // panel appears; ShowLoadingPanel does not disable them again.
                this.panelButtons.Enabled = true;
                tableForm.ResumeLayout(true);

                // do events so that prior form is hidden before displaying next form
                Application.DoEvents();

                // let component know it is shown
                ((ICheckoutPanel)_panels[_currentPanel]).Shown();
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // The loading panel has nothing to submit.
            if (!(_panels[_currentPanel] is ICheckoutPanel))
            {
                return;
            }

            // A false Submit leaves the dialog on the current panel and starts no reload.
            if (((ICheckoutPanel)_panels[_currentPanel]).Submit())
            {
                // capture the signature filename (if not empty)
                var eSignPanel = _panels[_currentPanel] as IContractPanel;
                if (eSignPanel != null)
                {
                    // Kept for the caller after the dialog closes; each successful submit from an
                    // IContractPanel replaces it.
                    this.SignatureFileName = eSignPanel.SigBmpFilename;
                }

                if (_panels[_currentPanel] is IdentificationPanel)
                {
                    // With the flag cleared, the next EZP010 result shows the contract instead of
                    // identification.
                    IdentificationCheckRequired = false;
                }
                else if (_panels[_currentPanel] is AddressVerificationPanel)
                {
                    // Cleared here, and recomputed from the reloaded status in
                    // HandleApplicationStatusResult.
                    VerifyAddressCheckRequired = false;
                }

                // The next step comes from the reloaded status, not from which panel was just
                // submitted.
                this.ReloadApplicationStatus();
            }
        }
        #endregion

        #region Unchanged/Designer Code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.panelLoading = new System.Windows.Forms.Panel();
            this.lblLoading = new System.Windows.Forms.Label();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableForm.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Enabled = false;
            this.panelButtons.Location = new System.Drawing.Point(127, 227);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 29);
            this.panelButtons.TabIndex = 4;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 0;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(84, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableForm
            // 
            this.tableForm.AutoSize = true;
            this.tableForm.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableForm.ColumnCount = 1;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.panelButtons, 0, 1);
            this.tableForm.Controls.Add(this.panelLoading, 0, 0);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(6);
            this.tableForm.RowCount = 2;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.Size = new System.Drawing.Size(298, 265);
            this.tableForm.TabIndex = 5;
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLoading.Location = new System.Drawing.Point(9, 9);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new System.Drawing.Size(280, 212);
            this.panelLoading.TabIndex = 6;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoading.AutoSize = true;
            this.lblLoading.Location = new System.Drawing.Point(122, 97);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new System.Drawing.Size(54, 13);
            this.lblLoading.TabIndex = 5;
            this.lblLoading.Text = "Loading...";
            // 
            // GardaTroCheckoutDlg
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(298, 265);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GardaTroCheckoutDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "GardaTro Checkout";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.GardaTroCheckoutDlg_FormClosing);
            this.Load += new System.EventHandler(this.GardaTroCheckoutDlg_Load);
            this.Shown += new System.EventHandler(this.GardaTroCheckoutDlg_Shown);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableForm.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.panelLoading.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errors;
        /// <summary>
        /// Row 0, a 50 percent row, holds the loading panel and every status panel; row 1 holds the
        /// button strip.
        /// </summary>
        private TableLayoutPanel tableForm;
        private Label lblLoading;
        private Panel panelLoading;

        #endregion
    }
}
