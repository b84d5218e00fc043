/*
 * Runs the E-Sign step of checkout in one of two modes, chosen by the parent form's
 * TerminalPresent flag. With a terminal, Shown posts LoadEsignDisclosure. That method fetches and
 * caches the disclosure, prompts on the card reader, records acceptance through the SOAP service
 * and then posts CheckStatus. Without a terminal, a one-second Timer counts down from
 * CheckStatusInterval, and either the end of the countdown or the Refresh button calls
 * CheckStatus, which hands control to the parent's ReloadApplicationStatus. Init must run before
 * Shown so the right controls and instructions are visible, and Close stops the timer.
 */
using IxtaNia.com.talmetro.trans;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    internal class EsignPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Countdown length in timer ticks. With the one-second interval set in Shown, this is the
        /// number of seconds between automatic status checks.
        /// </summary>
        const int CheckStatusInterval = 30;
        const string InstrTerminal = "The E-Sign Agreement has been presented on the terminal.\r\n\r\nWaiting for customer input...";
        const string InstrPhone = "The E-Sign Agreement has been sent to the\r\ncustomer's mobile phone.\r\n\r\nWaiting for customer input on mobile phone...";
        /// <summary>
        /// Ticks left before the next automatic check. RestartTimer resets it, StopTimer forces it
        /// to 0, and inside Timer_Tick it can briefly reach -1.
        /// </summary>
        int _timerTickCounter = CheckStatusInterval;
        Timer _timer;
        /// <summary>
        /// Holds the disclosure text after the first fetch, so a Retry after a decline prompts
        /// again without another API call.
        /// </summary>
        string _esignDisclosure;

        private System.ComponentModel.IContainer components = null;
        private Label lblWaiting;
        private Button btnRefresh;
        private Label lblCounter;
        private LinkLabel linkUpdatePhone;
        private FlowLayoutPanel panelCountdown;

        /// <summary>
        /// Null when the hosting form doesn't implement ICheckoutPanelParentForm, so every member
        /// that dereferences it relies on being hosted by such a form.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm { get { return ParentForm as ICheckoutPanelParentForm; } }
        public SecurePostResult Result { get; private set; }

        public EsignPanel()
        {
            this.Result = null;
            InitializeComponent();
        }

        /// <summary>
        /// The countdown panel and the phone-update link apply only when the customer signs on a
        /// mobile phone, so they are hidden in terminal mode.
        /// </summary>
        public void Init()
        {
            if (this.ParentCheckoutForm.TerminalPresent)
            {
                panelCountdown.Visible = false;
                linkUpdatePhone.Visible = false;
                lblWaiting.Text = InstrTerminal;
            }
            else
            {
                panelCountdown.Visible = true;
                linkUpdatePhone.Visible = true;
                lblWaiting.Text = InstrPhone;
            }
        }

        public void Shown()
        {
            if (this.ParentCheckoutForm.TerminalPresent)
            {
                // BeginInvoke defers the prompt until the current message finishes, letting the
                // panel paint before the card reader call runs.
                BeginInvoke(new EventHandler(LoadEsignDisclosure));
            }
            else
            {
                // The timer is created once and reused across repeated Shown calls, so the Tick
                // handler is attached only once.
                if (_timer == null)
                {
                    _timer = new Timer();
                    _timer.Interval = 1000;
                    _timer.Tick += new EventHandler(Timer_Tick);
                }
                BeginInvoke(new EventHandler(RestartTimer));
            }
        }

        public void Close()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        public bool ValidateForm()
        {
            return true;
        }

        public bool Submit()
        {
            return true;
        }

        private async void LoadEsignDisclosure(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this._esignDisclosure))
            {
                ParentForm.Cursor = Cursors.WaitCursor;
                this._esignDisclosure = await QuasadexApi.GetEsignDisclosure(false);
                ParentForm.Cursor = Cursors.Default;
            }

            bool esignAccepted;
            string errMsg = null;
            // The card reader call fills both out values. errMsg keeps whatever it returns unless
            // a later response check replaces it.
            ParentCheckoutForm.CardReaderMgr.PromptTermsAgreement(this, this._esignDisclosure, out esignAccepted, out errMsg);
            if (esignAccepted)
            {
                UIDLLService secureWeb = new UIDLLService();
                DocumentInfo info = new DocumentInfo();
                info.id = ParentCheckoutForm.ApplicationStatus.DocumentId;
                DalvoNo.AdjustForStagingSoap(this.ParentCheckoutForm.ApplicationStatus.Staging, secureWeb);
                Logger.Trace("loadEsignAgree: {0}...", info.id);
                ParentForm.Cursor = Cursors.WaitCursor;
                responseDetails esignResult = secureWeb.loadEsignAgree(info);
                ParentForm.Cursor = Cursors.Default;
                if (esignResult == null)
                {
                    errMsg = "Empty response";
                }
                else if (esignResult.status == null)
                {
                    errMsg = "Empty status";
                }
                else if (esignResult.status != "Accepted:")
                {
                    errMsg = esignResult.status;
                    Logger.Error("loadEsignAgree Declined: " + esignResult.additionaldetails);
                }
                // Any non-empty errMsg aborts the dialog, including one returned by
                // PromptTermsAgreement when the customer accepted and the response was good.
                if (!string.IsNullOrEmpty(errMsg))
                {
                    string customerMsg = "There was a problem recording the E-Sign agreement (" + errMsg + ").";
                    this.ParentCheckoutForm.AbortDialog(customerMsg);
                }
                else
                {
                    BeginInvoke(new EventHandler(CheckStatus));
                }
            }
            else
            {
                string customerMsg = "The customer did not agree to the E-Sign disclosure.";
                DialogResult result = MessageBox.Show(
                    ParentForm,
                    customerMsg,
                    ParentForm.Text,
                    MessageBoxButtons.RetryCancel,
                    MessageBoxIcon.Warning);

                if (result == DialogResult.Retry)
                {
                    // Retry posts this whole method again. Because the disclosure is cached, it
                    // skips the fetch and goes straight back to the prompt.
                    BeginInvoke(new EventHandler(LoadEsignDisclosure));
                }
                else
                {
                    this.ParentCheckoutForm.CancelDialog();
                }
            }
        }

        /// <summary>
        /// Resets the count to the full interval and re-enables Refresh. It does nothing in
        /// terminal mode, where no timer is created.
        /// </summary>
        private void RestartTimer(object sender, EventArgs e)
        {
            if (_timer != null)
            {
                _timerTickCounter = CheckStatusInterval;
                _timer.Start();
                lblCounter.Text = "Refreshing in " + CheckStatusInterval + " seconds...";
                btnRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Requires _timer to exist, which holds in phone mode after Shown. Its callers, the
        /// Refresh button and the phone link, are only visible in that mode.
        /// </summary>
        private void StopTimer()
        {
            _timer.Stop();
            _timerTickCounter = 0;
            btnRefresh.Enabled = false;
        }


        private void Timer_Tick(object sender, EventArgs e)
        {
            // The post-decrement compares the old value. Starting at 30, ticks show 29 down to 0,
            // and the 31st tick sees 0, stops the timer and posts CheckStatus, so a check comes
            // about 31 seconds after a restart.
            if (_timerTickCounter-- <= 0)
            {
                StopTimer();
                BeginInvoke(new EventHandler(CheckStatus));
            }
            else
            {
                lblCounter.Text = string.Format("Refreshing in {0} {1}...",
                    _timerTickCounter, _timerTickCounter == 1 ? "second" : "seconds");
            }
        }

        /// <summary>
        /// Does not restart the timer. A new countdown needs RestartTimer to be posted again, as
        /// Shown does.
        /// </summary>
        private void CheckStatus(object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            lblCounter.Text = "Checking status...";
            ParentCheckoutForm.ReloadApplicationStatus();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StopTimer();
            BeginInvoke(new EventHandler(CheckStatus));
        }

        /// <summary>
        /// Stops the countdown first so no automatic status check fires while the parent resets the
        /// phone.
        /// </summary>
        private void linkUpdatePhone_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StopTimer();
            this.ParentCheckoutForm.ResetMobilePhone();
        }

        /// <summary>
        /// _timer is not in the components container, so Close is what stops it.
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
        /// panelCountdown starts hidden and lblWaiting starts with the phone text; Init sets both
        /// for the actual mode.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWaiting = new Label();
            this.btnRefresh = new Button();
            this.lblCounter = new Label();
            this.linkUpdatePhone = new LinkLabel();
            this.panelCountdown = new FlowLayoutPanel();
            this.panelCountdown.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWaiting
            // 
            this.lblWaiting.Location = new Point(28, 17);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new Size(225, 52);
            this.lblWaiting.TabIndex = 0;
            this.lblWaiting.Text = InstrPhone;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new Point(145, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new Size(75, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new EventHandler(this.btnRefresh_Click);
            // 
            // lblCounter
            // 
            this.lblCounter.Anchor = AnchorStyles.Left;
            this.lblCounter.Location = new Point(3, 8);
            this.lblCounter.Name = "lblCounter";
            this.lblCounter.Size = new Size(136, 13);
            this.lblCounter.TabIndex = 3;
            this.lblCounter.Text = "Refreshing in 30 seconds...";
            // 
            // linkUpdatePhone
            // 
            this.linkUpdatePhone.ActiveLinkColor = Color.Gold;
            this.linkUpdatePhone.AutoSize = true;
            this.linkUpdatePhone.DisabledLinkColor = Color.FromArgb(102, 102, 102);
            this.linkUpdatePhone.LinkColor = Color.FromArgb(33, 63, 153);
            this.linkUpdatePhone.Location = new Point(143, 117);
            this.linkUpdatePhone.Name = "linkUpdatePhone";
            this.linkUpdatePhone.Size = new Size(110, 13);
            this.linkUpdatePhone.TabIndex = 4;
            this.linkUpdatePhone.TabStop = true;
            this.linkUpdatePhone.Text = "Update Mobile Phone";
            this.linkUpdatePhone.VisitedLinkColor = Color.FromArgb(33, 63, 153);
            this.linkUpdatePhone.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkUpdatePhone_LinkClicked);
            // 
            // panelCountdown
            // 
            this.panelCountdown.Controls.Add(this.lblCounter);
            this.panelCountdown.Controls.Add(this.btnRefresh);
            this.panelCountdown.Location = new Point(28, 83);
            this.panelCountdown.Name = "panelCountdown";
            this.panelCountdown.Size = new Size(225, 29);
            this.panelCountdown.TabIndex = 5;
            this.panelCountdown.Visible = false;
            // 
            // EsignPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelCountdown);
            this.Controls.Add(this.linkUpdatePhone);
            this.Controls.Add(this.lblWaiting);
            this.Name = "EsignPanel";
            this.Size = new Size(280, 212);
            this.panelCountdown.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
