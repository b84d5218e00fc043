using IxtaNia.Mobile.Loyalty.LoyaltyPanels;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty
{
    /// <summary>
    /// Hosts the loyalty panels and lets the LoyaltyController drive them: the controller looks
    /// the customer up (BeginAsync), and each StateChanged shows the panel of the new state
    /// (ENROLLMENT, SUBTOTAL, SUMMARY). Next applies the current panel and continues from its
    /// state; on SUMMARY it finishes with DialogResult.OK. With closeOnSummary the caller shows the
    /// summary itself (the loyalty summary pop-up), so the dialog closes as soon as the summary is
    /// reached. The outcome is read back from the members below.
    /// </summary>
    internal partial class LoyaltyDlg : Form
    {
        private readonly LoyaltyController _controller;
        private readonly bool _closeOnSummary;
        private ILoyaltyPanel _currentPanel;

        public LoyaltyDlg(CardReaderMgr cardReaderMgr, bool integratedWorkflow, bool closeOnSummary)
        {
            _closeOnSummary = closeOnSummary;

            // The handler touches the card layout, which exists only after InitializeComponent,
            // so the controller must not raise StateChanged before that call.
            _controller = new LoyaltyController(cardReaderMgr, integratedWorkflow);
            _controller.StateChanged += HandleControllerStateChange;

            InitializeComponent();

            // This must follow InitializeComponent, which sets StartPosition to CenterParent.
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            InitializePanels(cardReaderMgr);
        }

        #region Outcome

        /// <summary>
        /// The furthest step that succeeded: redeem, enroll, add value, then balance inquiry.
        /// </summary>
        public LoyaltyAction ActionPerformed
        {
            get
            {
                if (_controller.LoyaltyRedeemResult?.Result ?? false) return LoyaltyAction.Redeem;
                if (_controller.LoyaltyEnrollResult?.Result ?? false) return LoyaltyAction.Enroll;
                if (_controller.LoyaltyAddValueResult?.Result ?? false) return LoyaltyAction.AddValue;
                if (_controller.LoyaltyBalanceResult?.Result ?? false) return LoyaltyAction.BalanceInquiry;
                return LoyaltyAction.None;
            }
        }

        public LoyaltyResult LoyaltyBalanceResult => _controller.LoyaltyBalanceResult;

        public LoyaltyResult LoyaltyRedeemResult => _controller.LoyaltyRedeemResult;

        /// <summary>
        /// The member found, or the one just enrolled.
        /// </summary>
        public string LoyaltyNumber => FirstOf(_controller.LoyaltyBalanceResult?.MemberId, _controller.LoyaltyEnrollResult?.MemberId);

        public string MobilePhone => FirstOf(_controller.MobilePhone, _controller.LoyaltyBalanceResult?.MobilePhone, _controller.LoyaltyEnrollResult?.MobilePhone);

        public string Email => FirstOf(_controller.Email, _controller.LoyaltyBalanceResult?.Email, _controller.LoyaltyEnrollResult?.Email);

        public string AccountName => _controller.AccountName;

        public string MerchantOrderNumber => _controller.MerchantOrderNumber;

        public string Subtotal => _controller.SubtotalAmount;

        public decimal TotalRedemptionValue => _controller.TotalRedemptionValue;

        private static string FirstOf(params string[] values)
        {
            foreach (string value in values)
            {
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            return string.Empty;
        }

        #endregion

        private void InitializePanels(CardReaderMgr cardReaderMgr)
        {
            EnrollmentPanel enrollmentPanel = new EnrollmentPanel(cardReaderMgr, _controller);
            // An existing member found while enrolling sends the workflow back to the state the
            // controller moved to.
            enrollmentPanel.GoBack += (sender, e) => HandleControllerStateChange(this, _controller.CurrentState);

            SummaryPanel summaryPanel = new SummaryPanel(_controller);
            summaryPanel.ReFocusNextButton += (sender, e) => btnNext.Focus();

            List<UserControl> panels = new List<UserControl>
            {
                enrollmentPanel,
                new SubtotalPanel(_controller),
                summaryPanel
            };
            foreach (UserControl panel in panels)
            {
                cardLayout.Add(panel.ToString(), panel);
            }
        }

        private async void LoyaltyDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);

            try
            {
                DisableAllButtons();
                btnCancel.Enabled = true;
                lblStatus.Text = "Looking up the customer...";
                lblStatus.Visible = true;
                if (!await _controller.BeginAsync(this))
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoyaltyDlg: " + ex.Message);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// Shows the panel of the controller's new state and sets the buttons for it.
        /// </summary>
        private void HandleControllerStateChange(object sender, LoyaltyController.ControllerState state)
        {
            lblStatus.Visible = false;
            switch (state)
            {
                case LoyaltyController.ControllerState.ENROLLMENT:
                    EnableButton(btnNext, "Enroll");
                    EnableButton(btnCancel);
                    break;

                case LoyaltyController.ControllerState.SUBTOTAL:
                    EnableButton(btnNext, "Next");
                    EnableButton(btnCancel);
                    break;

                case LoyaltyController.ControllerState.SUMMARY:
                    if (_closeOnSummary)
                    {
                        DialogResult = DialogResult.OK;
                        return;
                    }
                    // Nothing is left to cancel once the summary is reached.
                    EnableButton(btnNext, "Finish");
                    btnCancel.Visible = false;
                    break;
            }

            ShowPanel(cardLayout.Get(state.ToString()));
        }

        private void ShowPanel(UserControl panelToShow)
        {
            ILoyaltyPanel panel = panelToShow as ILoyaltyPanel;
            if (panel == null)
            {
                return;
            }

            panel.SetPanelShown(true, out string errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                Logger.Log("Loyalty navigation could not be completed due to a panel error: " + errorMessage);
                return;
            }

            if (_currentPanel != null && _currentPanel != panel)
            {
                _currentPanel.SetPanelShown(false, out errorMessage);
            }
            cardLayout.Show(panelToShow);
            _currentPanel = panel;

            if (!panel.AssignFocus())
            {
                btnNext.Select();
            }
        }

        /// <summary>
        /// async void, so every exception is caught here. The buttons are disabled while the
        /// controller works; StateChanged enables them again, and so does a failed step.
        /// </summary>
        private async void btnNext_Click(object sender, EventArgs e)
        {
            if (_currentPanel == null || !_currentPanel.ApplyPanelValues())
            {
                return;
            }

            try
            {
                DisableAllButtons();
                bool continued = true;
                switch (_controller.CurrentState)
                {
                    case LoyaltyController.ControllerState.ENROLLMENT:
                        continued = await _controller.ContinueFromEnrollmentStateAsync(this);
                        break;

                    case LoyaltyController.ControllerState.SUBTOTAL:
                        continued = await _controller.ContinueFromSubtotalStateAsync(this);
                        break;

                    case LoyaltyController.ControllerState.SUMMARY:
                        DialogResult = DialogResult.OK;
                        return;
                }

                if (!continued)
                {
                    HandleControllerStateChange(this, _controller.CurrentState);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoyaltyDlg: " + ex.Message);
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                HandleControllerStateChange(this, _controller.CurrentState);
            }
        }

        private void DisableAllButtons()
        {
            btnNext.Enabled = false;
            btnCancel.Enabled = false;
        }

        private static void EnableButton(Control button, string text = null)
        {
            button.Enabled = true;
            button.Visible = true;
            if (!string.IsNullOrEmpty(text))
            {
                button.Text = text;
            }
        }
    }
}
