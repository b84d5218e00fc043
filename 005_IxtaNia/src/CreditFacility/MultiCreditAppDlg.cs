using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxtaNia.CreditFacility.CreditAppPanels;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility
{
    /// <summary>
    /// The credit facility dialog: it hosts the credit-application panels of the applications a
    /// CreditApplicationController works through, one lender after another. The selector on the
    /// left lists the panels of the current step; the step follows the controller's state:
    /// READY shows the next application's panels and Submit applies for it, PRE_APPROVED and
    /// OFFERS let the customer take or turn down an offer, PENDING waits on a decision, and
    /// RESULTS shows every result. Result and LastCreditApplication report the last application
    /// when the dialog closes (OK when it was approved).
    /// </summary>
    internal class MultiCreditAppDlg : Form
    {
        /// <summary>The customer accepted the Synchrony paperless terms (set by the terms panel).</summary>
        internal static bool _synchronyPaperlessTermsAccepted;

        private static bool _synchronyPaperlessCoApp;
        private static MultiCreditAppDlg _current;

        /// <summary>The controller of the dialog open now (read by the card reader's prompts).</summary>
        internal CreditApplicationController _creditAppController;

        private readonly CardReaderMgr _cardReaderMgr;
        private readonly string[] _creditApps;
        private List<UserControl> _panels = new List<UserControl>();
        private readonly List<UserControl> _coAppPanels = new List<UserControl>();
        private UserControl _shownPanel;

        private readonly CreditSelector _selector;
        private readonly Panel _content;
        private readonly Label _title;
        private readonly Button _btnBack;
        private readonly Button _btnNext;
        private readonly Button _btnSubmit;
        private readonly Button _btnAccept;
        private readonly Button _btnDecline;
        private readonly Button _btnCheckStatus;
        private readonly Button _btnUpdateRepairOrder;
        private readonly Button _btnCancel;
        private readonly Button _btnDone;

        /// <param name="creditApps">The applications to apply for (names or codes), in tier order.</param>
        /// <param name="initParams">The applicant's data passed in, "/Key:value" pairs.</param>
        /// <param name="cardReaderMgr">The card reader of the calling form; when null the dialog starts the configured one.</param>
        public MultiCreditAppDlg(string[] creditApps, string initParams, CardReaderMgr cardReaderMgr = null)
        {
            _creditApps = creditApps ?? new string[0];
            _synchronyPaperlessTermsAccepted = false;
            _synchronyPaperlessCoApp = false;

            _cardReaderMgr = cardReaderMgr;
            if (_cardReaderMgr == null)
            {
                _cardReaderMgr = new CardReaderMgr();
                _cardReaderMgr.Init(QuataTra.Parameters.CardReader);
            }

            SuspendLayout();
            Text = "Credit Application";
            Icon = Properties.Resources.DraviLio;
            ClientSize = new Size(800, 560);
            MinimumSize = new Size(640, 480);
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            KeyPreview = true;

            _selector = new CreditSelector { Dock = DockStyle.Left, Width = 170, IntegralHeight = false, ItemHeight = 28 };
            _title = new Label { Dock = DockStyle.Top, Height = 30, Font = new Font(Font.FontFamily, 11F, FontStyle.Bold), TextAlign = ContentAlignment.MiddleLeft, Padding = new Padding(6, 0, 0, 0) };
            _content = new Panel { Dock = DockStyle.Fill, Padding = new Padding(6) };

            _btnBack = NewButton("< Back", BtnBack_Click);
            _btnNext = NewButton("Next >", BtnNext_Click);
            _btnSubmit = NewButton("Submit", BtnSubmit_Click);
            _btnAccept = NewButton("Accept Offer", BtnAccept_Click);
            _btnDecline = NewButton("Decline Offer", BtnDecline_Click);
            _btnCheckStatus = NewButton("Check Status", BtnCheckStatus_Click);
            _btnUpdateRepairOrder = NewButton("Update Repair Order", BtnUpdateRepairOrder_Click);
            _btnDone = NewButton("Done", BtnDone_Click);
            _btnCancel = NewButton("Cancel", (sender, e) => { DialogResult = DialogResult.Cancel; });
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Padding = new Padding(6) };
            buttons.Controls.AddRange(new Control[] { _btnCancel, _btnDone, _btnSubmit, _btnNext, _btnBack, _btnUpdateRepairOrder, _btnCheckStatus, _btnDecline, _btnAccept });

            Panel right = new Panel { Dock = DockStyle.Fill };
            right.Controls.Add(_content);
            right.Controls.Add(_title);
            Controls.Add(right);
            Controls.Add(_selector);
            Controls.Add(buttons);
            CancelButton = _btnCancel;
            ResumeLayout(false);

            _creditAppController = new CreditApplicationController(_creditApps, initParams);
            _creditAppController.CoApplicantFieldChange += (sender, e) => RefreshPanelsLater();
            _creditAppController.MarriedFieldChange += (sender, e) => RefreshPanelsLater();

            Load += MultiCreditAppDlg_Load;
            Shown += (sender, e) => ShowState();
            FormClosed += (sender, e) => { if (_current == this) _current = null; };
        }

        #region What the callers read

        /// <summary>The result of the last application applied for; null when none was.</summary>
        public SecurePostResult Result => _creditAppController.LastApplicationResult;

        /// <summary>The last application as it was submitted; null when none was.</summary>
        public SecurePostCreditApp LastCreditApplication => _creditAppController.LastCreditAppDetails;

        /// <summary>The legacy result text of the last application (RESULT=, DETAIL=, ...).</summary>
        public string ResultString => _creditAppController.LastApplicationResultString;

        /// <summary>The application to be applied for next; null when none is left.</summary>
        public string getNextApp => _creditAppController.NextApplication;

        public bool SubmitVisible()
        {
            return _btnSubmit.Visible;
        }

        /// <summary>Shows or hides Submit (a panel can hold it back until its terms were read).</summary>
        public void ToggleSubmit(bool on)
        {
            _btnSubmit.Visible = on;
        }

        /// <summary>
        /// The applicant chose to apply (or not) with a co-applicant; the co-applicant's panels are
        /// added to or taken from the list.
        /// </summary>
        public static void SetSynchronyPaperlessCoApp(bool coApp)
        {
            if (_synchronyPaperlessCoApp != coApp)
            {
                _synchronyPaperlessCoApp = coApp;
                _current?.RefreshPanelsLater();
            }
        }

        #endregion

        private Button NewButton(string text, EventHandler click)
        {
            Button button = new Button { Text = text, AutoSize = true, MinimumSize = new Size(85, 25), Visible = false };
            button.Click += click;
            return button;
        }

        private void MultiCreditAppDlg_Load(object sender, EventArgs e)
        {
            _current = this;
            if (QuataTra.Parameters.CenterScreen)
                StartPosition = FormStartPosition.CenterScreen;
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        #region States

        /// <summary>Shows the step the controller is in.</summary>
        private void ShowState()
        {
            CreditApplicationController.ControllerState state = _creditAppController.CurrentState;
            foreach (Button button in new[] { _btnBack, _btnNext, _btnSubmit, _btnAccept, _btnDecline, _btnCheckStatus, _btnUpdateRepairOrder, _btnDone })
                button.Visible = false;
            _btnCancel.Visible = true;
            Cursor = Cursors.Default;

            switch (state)
            {
                case CreditApplicationController.ControllerState.READY:
                    if (_creditAppController.NextApplication == null)
                    {
                        _creditAppController.ContinueToNextApplication(false);
                        ShowResults();
                        return;
                    }
                    _title.Text = CreditAppUtil.GetAppName(_creditAppController.NextApplication) + " Application";
                    _coAppPanels.Clear();
                    SetPanels(BuildApplicationPanels());
                    break;
                case CreditApplicationController.ControllerState.PRE_APPROVED:
                    ShowPreApproval();
                    break;
                case CreditApplicationController.ControllerState.OFFERS:
                    _title.Text = "Offers";
                    SetPanels(new List<UserControl> { new OffersPanel(_creditAppController, _cardReaderMgr, _creditAppController.LastApplicationResult) });
                    _btnSubmit.Text = "Accept Offer";
                    _btnSubmit.Visible = true;
                    break;
                case CreditApplicationController.ControllerState.PENDING:
                    ShowResults();
                    _title.Text = "Application Pending";
                    _btnDone.Visible = false;
                    _btnCheckStatus.Visible = true;
                    _btnCancel.Text = "Close";
                    break;
                default:
                    ShowResults();
                    break;
            }
        }

        private void ShowResults()
        {
            _title.Text = "Results";
            List<UserControl> results = new List<UserControl>();
            foreach (CreditAppResult appResult in _creditAppController.GetCreditApplicationResults().Values)
            {
                if (appResult.applicationApplyAttempted)
                    results.Add(new CreditApplicationResultPanel(appResult, _creditAppController));
            }
            ShowStacked(results);
            _btnCancel.Visible = false;
            _btnDone.Visible = true;
            AcceptButton = _btnDone;
            // An approved lease or loan goes on with the repair order (its amount) before checkout.
            string app = _creditAppController.LastApplicationApplied;
            _btnUpdateRepairOrder.Visible = Result != null && Result.Accepted
                && (CreditAppUtil.IsRalnetra(app) || CreditAppUtil.IsGardaTro(app));
        }

        /// <summary>
        /// A pre-approval: the Synchrony quick screen (the full application follows when the
        /// customer goes on) or another lender's offer made after a decline.
        /// </summary>
        private void ShowPreApproval()
        {
            _title.Text = "Pre-Approved";
            CreditApplicationController pre = _creditAppController.PreApprovalController;
            CreditAppResult offer = pre != null
                ? pre.GetCreditAppResult(pre.LastApplicationApplied)
                : _creditAppController.GetCreditAppResult(_creditAppController.LastApplicationApplied);
            ShowStacked(new List<UserControl> { new CreditApplicationResultPanel(offer, _creditAppController) });
            _btnAccept.Text = pre == null ? "Continue Application" : "Accept Offer";
            _btnAccept.Visible = true;
            _btnDecline.Visible = true;
            AcceptButton = _btnAccept;
        }

        private void ShowStacked(List<UserControl> controls)
        {
            _selector.Visible = false;
            _content.SuspendLayout();
            ClearContent(null);
            FlowLayoutPanel flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            foreach (UserControl control in controls)
                flow.Controls.Add(control);
            _content.Controls.Add(flow);
            _content.ResumeLayout(true);
            _shownPanel = null;
        }

        #endregion

        #region Application panels

        /// <summary>
        /// The panels of the next application. Each panel shows the fields the application asks
        /// for, so the general panels are made for every application and kept when they show
        /// something; the lender's own panels (missing data, terms, signature) come after them.
        /// </summary>
        private List<UserControl> BuildApplicationPanels()
        {
            string app = _creditAppController.NextApplication;
            List<UserControl> panels = new List<UserControl>();
            _panels = panels;
            bool synchrony = CreditAppUtil.IsSynchrony(app);
            bool paperless = synchrony && _creditAppController.IsNextAppPaperless();

            if (synchrony)
            {
                Add(panels, new SynchronyNameContactPanel(_creditAppController, _cardReaderMgr, false));
                Add(panels, new HousingPanel(_creditAppController, _cardReaderMgr, false, panels));
                if (paperless)
                {
                    Add(panels, new SynchronyPaperlessResidencyStatusPanel(_creditAppController, _cardReaderMgr, false, false));
                    Add(panels, new SynchronyPaperlessIdPanel(_creditAppController, _cardReaderMgr, false));
                }
                else
                {
                    Add(panels, new ResidencyStatusPanel(_creditAppController, _cardReaderMgr, false, false));
                    Add(panels, new IdPanel(_creditAppController, _cardReaderMgr, false));
                }
                Add(panels, new IncomePanel(_creditAppController, _cardReaderMgr, panels, false));
                Add(panels, paperless ? (UserControl)new SynchronyPaperlessCoApplicantPanel(_creditAppController, _cardReaderMgr)
                                      : new CoApplicantPanel(_creditAppController, _cardReaderMgr));
            }
            else
            {
                Add(panels, new NameContactPanel(_creditAppController, _cardReaderMgr, false));
                Add(panels, new HousingPanel(_creditAppController, _cardReaderMgr, false, panels));
                Add(panels, new ResidencyStatusPanel(_creditAppController, _cardReaderMgr, false, false));
                Add(panels, new IdPanel(_creditAppController, _cardReaderMgr, false));
                Add(panels, new IncomePanel(_creditAppController, _cardReaderMgr, panels, false));
                Add(panels, new SpousePanel(_creditAppController));
                Add(panels, new ReferencesPanel(_creditAppController));
                Add(panels, new VehiclePanel(_creditAppController));
                Add(panels, new PaymentPanel(_creditAppController, _cardReaderMgr, panels));
            }

            if (CoApplicantChosen())
                AddCoApplicantPanels(panels, synchrony, paperless);

            // The general panels above ask for every field a lender's "Additional Data" panel has;
            // that panel is added only for a later application, prefilled from the earlier one.
            bool later = !string.IsNullOrEmpty(_creditAppController.LastApplicationApplied);
            if (CreditAppUtil.IsRalnetra(app))
            {
                if (later) Add(panels, new RalnetraMissingDataPanel(_creditAppController, _cardReaderMgr));
                Add(panels, new RalnetraTermsDialog(_creditAppController));
            }
            else if (CreditAppUtil.IsFenveto(app))
            {
                if (later) Add(panels, new FENVETOMissingDataPanel(_creditAppController, _cardReaderMgr));
                Add(panels, new FENVETOTermsPanel(_creditAppController, _cardReaderMgr, false, panels));
            }
            else if (CreditAppUtil.IsGardaTro(app) || CreditAppUtil.IsGardaTroQuickscreen(app))
            {
                if (later) Add(panels, new GardaTroMissingDataPanel(_creditAppController, _cardReaderMgr));
                Add(panels, new GardaTroTermsPanel(_creditAppController, _cardReaderMgr, panels));
            }
            else if (CreditAppUtil.IsQuasadex(app))
            {
                object phone = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
                object email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL);
                if (later) Add(panels, new QUASADEXMisingDataPanel(_creditAppController, _cardReaderMgr, phone == null || email == null));
                Add(panels, new QUASADEXTermsPanel(_creditAppController, _cardReaderMgr, panels));
            }
            else if (CreditAppUtil.IsLORVALIN(app))
            {
                Add(panels, new LORVALINCreditAppCodePanel(_creditAppController, _cardReaderMgr));
                Add(panels, new LORVALINSignaturePanel(_creditAppController, _cardReaderMgr, this));
            }
            else if (synchrony)
            {
                if (paperless)
                {
                    Add(panels, new SynchronyPaperlessTermsGivenPanel(_creditAppController, _cardReaderMgr));
                }
                else
                {
                    Add(panels, new SynchronyTermsGivenPanel(_creditAppController, _cardReaderMgr));
                }
                Add(panels, new SynchronyTermsAcceptedPanel(_creditAppController, _cardReaderMgr));
            }
            Add(panels, new AssociatePanel(_creditAppController));
            return panels;
        }

        private bool CoApplicantChosen()
        {
            object coApp = _creditAppController.GetFieldValue(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);
            return _synchronyPaperlessCoApp || (coApp is bool && (bool)coApp);
        }

        private void AddCoApplicantPanels(List<UserControl> panels, bool synchrony, bool paperless)
        {
            int before = panels.Count;
            Add(panels, synchrony ? (UserControl)new SynchronyNameContactPanel(_creditAppController, _cardReaderMgr, true)
                                  : new NameContactPanel(_creditAppController, _cardReaderMgr, true));
            Add(panels, new HousingPanel(_creditAppController, _cardReaderMgr, true, panels));
            Add(panels, paperless ? (UserControl)new SynchronyPaperlessResidencyStatusPanel(_creditAppController, _cardReaderMgr, true, false)
                                  : new ResidencyStatusPanel(_creditAppController, _cardReaderMgr, true, false));
            Add(panels, paperless ? (UserControl)new SynchronyPaperlessIdPanel(_creditAppController, _cardReaderMgr, true)
                                  : new IdPanel(_creditAppController, _cardReaderMgr, true));
            Add(panels, new IncomePanel(_creditAppController, _cardReaderMgr, panels, true));
            _coAppPanels.AddRange(panels.Skip(before));
        }

        /// <summary>A panel is listed only when it has fields to show for this application.</summary>
        private static void Add(List<UserControl> panels, UserControl panel)
        {
            ICreditApplicationPanel appPanel = panel as ICreditApplicationPanel;
            if (appPanel == null || appPanel.HasVisibleFields())
                panels.Add(panel);
            else
                panel.Dispose();
        }

        private void RefreshPanelsLater()
        {
            if (IsHandleCreated && _creditAppController.CurrentState == CreditApplicationController.ControllerState.READY)
                BeginInvoke(new Action(RefreshCoApplicantPanels));
        }

        /// <summary>
        /// The co-applicant (or spouse) was chosen or dropped: the co-applicant panels are made
        /// again for the fields now asked for and put before the lender's own panels.
        /// </summary>
        private void RefreshCoApplicantPanels()
        {
            if (_creditAppController.CurrentState != CreditApplicationController.ControllerState.READY)
                return;
            foreach (UserControl panel in _coAppPanels)
            {
                _panels.Remove(panel);
                panel.Dispose();
            }
            _coAppPanels.Clear();
            if (CoApplicantChosen())
            {
                string app = _creditAppController.NextApplication;
                bool synchrony = CreditAppUtil.IsSynchrony(app);
                List<UserControl> coPanels = new List<UserControl>();
                AddCoApplicantPanels(coPanels, synchrony, synchrony && _creditAppController.IsNextAppPaperless());
                int at = _panels.FindIndex(p => p is CoApplicantPanel || p is SynchronyPaperlessCoApplicantPanel);
                _panels.InsertRange(at >= 0 ? at + 1 : _panels.Count, coPanels);
            }
            _selector.PrepareForValidation(_panels, ChangePanel);
        }

        /// <summary>Takes the previous step's controls off the dialog and frees them (those in keep stay).</summary>
        private void ClearContent(List<UserControl> keep)
        {
            List<Control> previous = _content.Controls.Cast<Control>().ToList();
            _content.Controls.Clear();
            foreach (Control control in previous)
            {
                if (keep == null || !keep.Contains(control as UserControl))
                    control.Dispose();
            }
        }

        private void SetPanels(List<UserControl> panels)
        {
            _panels = panels;
            ClearContent(panels);
            _shownPanel = null;
            _selector.Visible = true;
            _selector.PrepareForValidation(panels, ChangePanel);
            AcceptButton = _btnNext;
        }

        /// <summary>The selector moved to a panel (after checking the panels before it); the application is sent by Submit only.</summary>
        private void ChangePanel(UserControl panel, bool showErrors, bool continueIfAble)
        {
            if (_shownPanel != panel)
            {
                // Each panel is put on the dialog once and then only shown or hidden.
                _content.SuspendLayout();
                if (panel.Parent != _content)
                {
                    // The panel fills the content area and scrolls its own fields: sized by the
                    // dialog, not by its content, so its layout cannot feed back on its size.
                    panel.Visible = false;
                    panel.AutoSize = false;
                    panel.AutoScroll = true;
                    panel.Dock = DockStyle.Fill;
                    FixFilledSizes(panel);
                    _content.Controls.Add(panel);
                }
                if (_shownPanel != null && !_shownPanel.IsDisposed)
                    _shownPanel.Visible = false;
                panel.Visible = true;
                _content.ResumeLayout(true);
                _shownPanel = panel;
            }
            ICreditApplicationPanel appPanel = panel as ICreditApplicationPanel;
            if (appPanel != null)
            {
                appPanel.SetPanelShown(true);
                if (showErrors)
                    appPanel.ValidatePanel(true);
                appPanel.FocusNextRequiredControl();
            }
            int index = _panels.IndexOf(panel);
            bool last = index == _panels.Count - 1;
            _btnBack.Visible = index > 0;
            _btnNext.Visible = !last;
            if (_creditAppController.CurrentState == CreditApplicationController.ControllerState.READY)
            {
                _btnSubmit.Text = "Submit";
                _btnSubmit.Visible = last;
            }
            AcceptButton = last ? _btnSubmit : _btnNext;
        }

        /// <summary>
        /// A control that fills its parent takes the parent's size; sizing it to its own content
        /// as well (AutoSize) makes the two chase each other under Mono's layout, the panels
        /// growing without end. The filled ones keep the parent's size only.
        /// </summary>
        private static void FixFilledSizes(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                if (child.Dock == DockStyle.Fill && child.AutoSize)
                    child.AutoSize = false;
                FixFilledSizes(child);
            }
        }

        #endregion

        #region Buttons

        private void BtnBack_Click(object sender, EventArgs e)
        {
            if (_selector.SelectedIndex > 0)
                _selector.SelectedIndex--;
        }

        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (_selector.SelectedIndex < _selector.Items.Count - 1)
                _selector.SelectedIndex++;
        }

        /// <summary>
        /// Every panel must check out; the first that does not is shown with its errors. Then the
        /// panels' values go to the controller and the application (or the chosen offer) is sent.
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            foreach (UserControl panel in _panels)
            {
                ICreditApplicationPanel appPanel = panel as ICreditApplicationPanel;
                if (appPanel != null && !WhileShown(panel, () => appPanel.ValidatePanel(true)))
                {
                    _selector.SelectedItem = panel;
                    ChangePanel(panel, true, false);
                    return;
                }
            }
            foreach (UserControl panel in _panels)
            {
                ICreditApplicationPanel appPanel = panel as ICreditApplicationPanel;
                if (appPanel != null && !WhileShown(panel, appPanel.ApplyCreditAppValues))
                {
                    _selector.SelectedItem = panel;
                    ChangePanel(panel, true, false);
                    return;
                }
            }

            if (_creditAppController.CurrentState == CreditApplicationController.ControllerState.OFFERS)
            {
                _creditAppController.ContinueFromOffers();
            }
            else if (_creditAppController.CurrentState == CreditApplicationController.ControllerState.READY)
            {
                UseWaitCursor = true;
                _btnSubmit.Enabled = false;
                Application.DoEvents();
                _creditAppController.ApplyForApp();
                _btnSubmit.Enabled = true;
                UseWaitCursor = false;
            }
            ShowState();
        }

        private void BtnAccept_Click(object sender, EventArgs e)
        {
            CreditApplicationController pre = _creditAppController.PreApprovalController;
            if (pre == null)
            {
                _creditAppController.ContinueFromPreApproval();
            }
            else if (CreditAppUtil.IsCydetec(pre.LastApplicationApplied))
            {
                _creditAppController.ContinueToCydetec(pre);
                _creditAppController.MoveToOffers();
            }
            else if (CreditAppUtil.IsGenesis(pre.LastApplicationApplied))
            {
                _creditAppController.ContinueToGenesis(pre);
                _creditAppController.AcceptGenesisPreApprovalOffer();
                _creditAppController.ContinueFromOffers();
            }
            else
            {
                _creditAppController.ContinueToGardaTro(pre);
                _creditAppController.ContinueToNextApplication(false);
            }
            ShowState();
        }

        private void BtnDecline_Click(object sender, EventArgs e)
        {
            CreditApplicationController pre = _creditAppController.PreApprovalController;
            if (pre == null)
            {
                _creditAppController.DeclinePreApprovalOffer();
                _creditAppController.ContinueFromOffers();
            }
            else
            {
                if (CreditAppUtil.IsCydetec(pre.LastApplicationApplied))
                    _creditAppController.PrepareForCydetecOfferDecline(pre);
                else if (CreditAppUtil.IsGenesis(pre.LastApplicationApplied))
                    _creditAppController.PrepareForGenesisOfferDecline(pre);
                else
                    _creditAppController.PrepareForGardaTroOfferDecline(pre);
                _creditAppController.DeclinePreApprovalOffer();
                _creditAppController.ContinueFromOffers();
            }
            ShowState();
        }

        private void BtnCheckStatus_Click(object sender, EventArgs e)
        {
            UseWaitCursor = true;
            Application.DoEvents();
            _creditAppController.CheckApplicationStatus();
            UseWaitCursor = false;
            ShowState();
        }

        /// <summary>
        /// Updates the repair order of the approved lease (Ralnetra) or loan (GardaTro); once the
        /// lender took it, the dialog closes with Yes so the sale goes on to the loan.
        /// </summary>
        private void BtnUpdateRepairOrder_Click(object sender, EventArgs e)
        {
            SecurePostUIResult result = new SecurePostUIResult();
            result.Init(Result);
            DialogResult updated;
            if (CreditAppUtil.IsRalnetra(_creditAppController.LastApplicationApplied))
            {
                using (Ralnetra.UpdateRepairOrderDlg dlg = new Ralnetra.UpdateRepairOrderDlg(ref result))
                {
                    dlg.OrderId = Result.OrderID;
                    dlg.TransactionId = Result.TransactionID;
                    dlg.LeaseNumber = Result.LeaseNumber;
                    updated = dlg.ShowDialog(this);
                }
            }
            else
            {
                using (GardaTro.UpdateRepairOrderDlg dlg = new GardaTro.UpdateRepairOrderDlg(ref result))
                {
                    dlg.OrderId = Result.OrderID;
                    dlg.TransactionId = Result.TransactionID;
                    updated = dlg.ShowDialog(this);
                }
            }
            if (updated == DialogResult.OK)
                DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// A panel checks and sets only the fields it shows (Visible), and a panel the cashier
        /// left is hidden; it is shown again while the action runs.
        /// </summary>
        private static bool WhileShown(UserControl panel, Func<bool> action)
        {
            bool hidden = panel.Parent != null && !panel.Visible;
            if (hidden)
                panel.Visible = true;
            try
            {
                return action();
            }
            finally
            {
                if (hidden)
                    panel.Visible = false;
            }
        }

        private void BtnDone_Click(object sender, EventArgs e)
        {
            DialogResult = Result != null && Result.Accepted ? DialogResult.OK : DialogResult.Cancel;
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (_creditAppController.CurrentState == CreditApplicationController.ControllerState.PENDING && DialogResult == DialogResult.Cancel)
                _creditAppController.TimeoutPending();
            base.OnFormClosing(e);
        }

        #endregion
    }
}
