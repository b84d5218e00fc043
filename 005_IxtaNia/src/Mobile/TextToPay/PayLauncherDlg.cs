/*
 * Runs the Pay Link wizard. A PayLauncherController owns the workflow state and raises
 * StateChanged; HandleControllerStateChange then sets the three buttons and shows the card whose
 * ToString matches the state name, and ShowPanel records it as _currentPanel. BtnNext_Click
 * applies the current card's values and calls the matching controller step, while actions from the
 * details card go through PerformAction. Public properties must be set before the form loads,
 * because Load merges them with any Authorize Link and copies them into cards and controller.
 * ActionPerformed, DetailsPayLink and IsvMessage make up the reported result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxtaNia.JsonApi.Response;
using IxtaNia.Mobile.TextToAuthorize;
using IxtaNia.Mobile.TextToPay.PayLauncherPanels;
using IxtaNia.Properties;

namespace IxtaNia.Mobile.TextToPay
{
    /// <summary>
    /// Hosts the Pay Link workflow panels in a card layout and switches them on the controller's
    /// state changes: customer lookup, the customer's links, the receipt form, review and send, the
    /// details of one link (resend, delete, close out) and enrollment. Given an Authorize Link, it
    /// starts at the receipt form and creates the Pay Link on that Authorize Link.
    /// </summary>
    internal class PayLauncherDlg : Form
    {
        /// <summary>
        /// Set only by the constructor that takes a link code; when non-empty, Shown opens that
        /// link's details and ignores AuthorizeLink.
        /// </summary>
        private string _linkCode;
        private readonly PayLauncherController _controller;

        /// <summary>
        /// The card last shown without error; BtnNext_Click and BtnView_Click dispatch on its type.
        /// A refused card leaves the previous one here.
        /// </summary>
        private IPayLauncherPanel _currentPanel;

        private IContainer components;
        private CardLayout cardLayout;
        private TableLayoutPanel tableLayoutPanel1;
        private PictureBox pictureBox1;
        private FlowLayoutPanel flowLayoutPanel1;
        private MyButton btnNext;
        private MyButton btnView;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblStatus;
        private MyButton btnCancel;
        private TableLayoutPanel tableLayoutPanel3;

        /// <summary>
        /// These lock flags and the values below are read only in Load and InitializePanels, so
        /// changes after the form loads don't reach the cards.
        /// </summary>
        public bool CustomerNameLocked { get; set; }

        /// <summary>
        /// Set when the card sale dialog opens the launcher; only then may the cash discount be
        /// overridden on the receipt form.
        /// </summary>
        public bool IsInitiatedBySaleDialog { get; set; }

        public bool OrderAmountLocked { get; set; }

        public bool OrderNumberLocked { get; set; }

        public bool OverrideOptCashDiscount { get; set; }

        public bool TaxAmountLocked { get; set; }

        public bool TaxExempt { get; set; }

        public bool TotalAmountLocked { get; set; }

        public decimal OrderAmount { get; set; }

        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Zero or less counts as not given: with an Authorize Link, Load then takes the link's
        /// amount.
        /// </summary>
        public decimal TotalAmount { get; set; }

        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        public string CustomerName { get; set; }

        public string Email { get; set; }

        public string LineItems { get; set; }

        public string MobilePhone { get; set; }

        public string OrderNumber { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// The Authorize Link the new Pay Link is created on; null for a plain Pay Link.
        /// </summary>
        public Invoice AuthorizeLink { get; set; }

        /// <summary>
        /// NONE until a send, an enrollment or a link action sets it; the last one wins, for
        /// example ENROLL after a resend that ended in enrollment.
        /// </summary>
        public InvoiceActions ActionPerformed { get; private set; }

        /// <summary>
        /// Constructs a dialog object used to create and send a Pay Link by using the nested panels
        /// found in <see cref="IxtaNia.Mobile.TextToPay.PayLauncherPanels"/>.
        /// </summary>
        public PayLauncherDlg()
        {
            // Subscribed before Load builds the cards; a state change before then finds no card,
            // and ShowPanel ignores the null.
            _controller = new PayLauncherController();
            _controller.StateChanged += HandleControllerStateChange;

            ActionPerformed = InvoiceActions.NONE;

            InitializeComponent();

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        /// <summary>
        /// This constructor sets line item/address information on request.
        /// </summary>
        public PayLauncherDlg(string address1, string address2, string city, string state, string zip, string lineItems)
            : this()
        {
            Address1 = address1;
            Address2 = address2;
            City = city;
            State = state;
            Zip = zip;
            LineItems = lineItems;
        }

        /// <summary>
        /// Constructs a dialog object used to view an existing Pay Link; it sets line item/address
        /// information on request.
        /// </summary>
        public PayLauncherDlg(string linkCode, string address1, string address2, string city, string state, string zip, string lineItems)
            : this(address1, address2, city, state, zip, lineItems)
        {
            _linkCode = linkCode;
        }

        /// <summary>
        /// Creates the Pay Link on AuthorizeLink without showing UI. Returns false when there is no
        /// Authorize Link or the gateway gave neither a link nor enrollment details.
        /// </summary>
        public bool ProcessImmediateCreatePayLinkFromAuthorizeLinkRequest()
        {
            bool immediateProcessSucceeded = false;

            if (AuthorizeLink != null)
            {
                // Only the link and the line items reach the controller on this path; the address,
                // phone and amount properties are not passed.
                _controller.AuthorizeLink = AuthorizeLink;
                _controller.LineItems = LineItems;

                // Wait blocks the calling thread until the request ends, and rethrows a faulted
                // task as an AggregateException.
                Task<Tuple<Invoice, EnrollmentDetails>> apiResult = _controller.CreatePayLinkFromAuthorizeLink();
                apiResult.Wait();
                // Success means a link or enrollment details came back; a null result counts as
                // failure and leaves ActionPerformed as it was.
                immediateProcessSucceeded = (apiResult.Result?.Item1 != null) || (apiResult.Result?.Item2 != null);
                // Enrollment comes first: when both items are present, ENROLL is reported, not
                // NEW.
                if (apiResult.Result?.Item2 != null)
                {
                    ActionPerformed = InvoiceActions.ENROLL;
                }
                else if (immediateProcessSucceeded)
                {
                    ActionPerformed = InvoiceActions.NEW;
                }
            }

            return immediateProcessSucceeded;
        }

        public string BuildResultString()
        {
            // The result is typed as Text To Pay, filled by BuildUIResult, then passed with
            // DetailsPayLink to DraviLioResponse.SetJsonResult before being turned into text.
            SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.TextToPay);
            BuildUIResult(ref result);
            DraviLioResponse.SetJsonResult(result, _controller.DetailsPayLink);
            return result.ToString();
        }

        public void BuildUIResult(ref SecurePostUIResult result)
        {
            result.Init(ActionPerformed, true, _controller.DetailsPayLink, _controller.IsvMessage);
        }

        /// <summary>
        /// Runs on every close, Cancel included, so old temporary invoice PDFs are purged whatever
        /// the outcome.
        /// </summary>
        private void PayLauncherDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // cleanup aged temporary files
            CleanupOldDocs();
        }

        private void PayLauncherDlg_Load(object sender, EventArgs e)
        {
            Icon = Resources.DraviLio;

            if (AuthorizeLink != null)
            {
                // The Pay Link takes the customer and the amounts of the Authorize Link unless
                // the caller gave its own.
                decimal.TryParse(AuthorizeLink.amount, out decimal authorizedAmount);
                decimal.TryParse(AuthorizeLink.taxAmount, out decimal authorizedTax);
                // Each caller value wins when non-empty; only null or empty ones fall back to the
                // link's fields.
                MobilePhone = !string.IsNullOrEmpty(MobilePhone) ? MobilePhone : AuthorizeLink.phone;
                Email = !string.IsNullOrEmpty(Email) ? Email : AuthorizeLink.email;
                CustomerName = !string.IsNullOrEmpty(CustomerName) ? CustomerName : AuthorizeLink.name;
                OrderNumber = !string.IsNullOrEmpty(OrderNumber) ? OrderNumber : AuthorizeLink.merchantOrderNumber;
                // Example: with TotalAmount 0 and a link amount of "125.50", the total becomes
                // 125.50; an amount that doesn't parse gives 0.
                TotalAmount = TotalAmount > decimal.Zero ? TotalAmount : authorizedAmount;
                TaxAmount = TaxAmount > decimal.Zero ? TaxAmount : authorizedTax;
                // The controller gets the Authorize Link here, as on the immediate path.
                _controller.AuthorizeLink = AuthorizeLink;
            }

            // Cards are built after the merge above, so they start from the merged phone, e-mail,
            // name and amounts.
            InitializePanels();

            // Address and line items go only to the controller, not to any card.
            _controller.Address1 = Address1;
            _controller.Address2 = Address2;
            _controller.City = City;
            _controller.State = State;
            _controller.Zip = Zip;
            _controller.LineItems = LineItems;

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        private void PayLauncherDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);

            // Start order: a link code opens its details, else an Authorize Link opens the receipt
            // form, else the lookup card shows.
            if (!string.IsNullOrEmpty(_linkCode))
            {
                // An existing link jumps straight to its details; if it can't be loaded the dialog
                // closes.
                if (!_controller.MoveToDetailsState(_linkCode))
                {
                    Close();
                }
            }
            else if (AuthorizeLink != null)
            {
                // The customer is known from the Authorize Link: go straight to the receipt form.
                Text = "Create Pay Link";
                // The lookup card is skipped, so the controller gets the phone and e-mail here
                // instead.
                _controller.MobilePhone = MobilePhone;
                _controller.Email = Email;
                // The handler is called directly with INFORMATION; this sets buttons and cards
                // without going through the controller.
                Invoke(new EventHandler<PayLauncherController.ControllerState>(HandleControllerStateChange),
                    new object[] { this, PayLauncherController.ControllerState.INFORMATION });
            }
            else
            {
                // worker is starting in "landing" state, force change to initialize UI
                Invoke(new EventHandler<PayLauncherController.ControllerState>(HandleControllerStateChange),
                    new object[] { this, PayLauncherController.ControllerState.LANDING });
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// async void, so every exception must be caught here. Buttons are disabled first to block
        /// repeat clicks; a state change re-enables them, and invalid input or a failed send
        /// re-enables them below.
        /// </summary>
        private async void BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                // All three buttons stay disabled while the step runs; a state change or one of
                // the re-enable calls below turns them back on.
                DisableAllButtons();

                // Cards that implement IPayLauncherPanelAsync are applied asynchronously, all
                // others synchronously.
                bool isValidInput = (_currentPanel is IPayLauncherPanelAsync asyncPanel)
                    ? await asyncPanel.ApplyPanelValuesAsync()
                    : _currentPanel.ApplyPanelValues();

                if (isValidInput)
                {
                    switch (_currentPanel)
                    {
                        case IdentificationPanel _:
                            // search for and display customer's existing Pay Links
                            await _controller.ContinueFromLandingStateAsync();
                            // If the lookup leaves the controller in LANDING, no state change
                            // arrives to re-enable the buttons, so that is done here.
                            if (_controller.CurrentState == PayLauncherController.ControllerState.LANDING)
                            {
                                EnableButton(btnNext);
                                EnableButton(btnCancel);
                            }
                            return;

                        case CustomerLinksPanel _:
                            // create a new Pay Link
                            _controller.ContinueFromCustomerLinksState();
                            return;

                        case PayReceiptPanel _:
                            // review the proposed Pay Link
                            _controller.ContinueFromPayReceiptFormState();
                            return;

                        case ReviewReceiptPanel _:
                            // send the Pay Link
                            if (await _controller.ContinueFromReviewStateAsync())
                            {
                                // Set before the enrollment check; when the controller has moved
                                // to ENROLLMENT, the enrollment card's Close later changes it to
                                // ENROLL.
                                ActionPerformed = InvoiceActions.NEW;

                                // Enrollment keeps the dialog open on the enrollment card, whose
                                // Close button reports ENROLL.
                                if (_controller.CurrentState != PayLauncherController.ControllerState.ENROLLMENT)
                                {
                                    DialogResult = DialogResult.OK;
                                    Close();
                                }
                            }
                            else
                            {
                                // The controller's IsvMessage, when present, is appended after a
                                // blank line.
                                MessageBox.Show("An error occurred and the Pay Link could not be sent."
                                    + (string.IsNullOrEmpty(_controller.IsvMessage) ? string.Empty : "\r\n\r\n" + _controller.IsvMessage),
                                    "Send Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                // The buttons come back only on failure; on success the state
                                // change or the close takes care of them.
                                EnableButton(btnNext);
                                EnableButton(btnCancel);
                            }
                            return;

                        case EnrollmentPanel _:
                            ActionPerformed = InvoiceActions.ENROLL;
                            // Setting DialogResult on a modal form closes it, so no Close call is
                            // needed.
                            DialogResult = DialogResult.OK;
                            return;

                        default:
                            break;
                    }
                }
                else
                {
                    // Invalid input keeps the current card and re-enables Next and Cancel.
                    EnableButton(btnNext);
                    EnableButton(btnCancel);
                }
            }
            catch (Exception ex)
            {
                // An exception escaping an async void handler is rethrown on the UI thread, so
                // everything is caught and only logged here.
                Logger.Error(ex);
            }
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            // view existing Pay Link, if applicable
            if (_currentPanel is CustomerLinksPanel panel)
            {
                // SelectedRecord is read right after SetSelectedRecord; null means no link is
                // chosen.
                panel.SetSelectedRecord();
                if (panel.SelectedRecord == null)
                {
                    MessageBox.Show("Please select a Pay Link in order to view details!",
                        "View Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    _controller.MoveToDetailsState(panel.SelectedRecord.linkCode);
                }
            }
        }

        /// <summary>
        /// Removes stale temporary invoice files that are stored in the current user's temporary local storage folder.
        /// </summary>
        private void CleanupOldDocs()
        {
            // Matches files in the user's temp folder whose names end in -payInvoice.pdf.
            string[] files = Directory.GetFiles(Path.GetTempPath(), "*-payInvoice.pdf");
            // Example: closing at noon deletes matching files created before noon seven days
            // earlier.
            DateTime purgeDate = DateTime.Now.AddDays(-7);
            foreach (string filePath in files)
            {
                // Age is judged by creation time, not by last write.
                if (File.GetCreationTime(filePath) < purgeDate)
                {
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        // A file that can't be deleted is skipped and traced, and the rest are
                        // still processed.
                        Logger.Trace("PayLauncherDlg::CleanupOldDocs:delete file:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the content control for the supplied list of controls, keyed by each panel's state
        /// name.
        /// </summary>
        private void ConfigureCards(List<UserControl> panelControls)
        {
            foreach (UserControl panel in panelControls)
            {
                // A name already present is kept, so the first card registered for a state wins.
                if (cardLayout.Get(panel.ToString()) == null)
                {
                    cardLayout.Add(panel.ToString(), panel);
                }
            }
        }

        private void DisableAllButtons()
        {
            // Called at the start of each Next step; BtnNext_Click and the state change decide
            // when the buttons come back.
            btnView.Enabled = false;
            btnNext.Enabled = false;
            btnCancel.Enabled = false;
        }

        private void DisableAndHideButton(Control button)
        {
            button.Enabled = false;
            button.Visible = false;
        }

        private void EditReceipt(object sender, EventArgs e)
        {
            _controller.ProcessEditReceiptRequest();
        }

        private void EnableButton(Control button, string text = null)
        {
            button.Enabled = true;
            button.Visible = true;

            // A null or empty text keeps the button's current caption.
            if (!string.IsNullOrEmpty(text))
            {
                button.Text = text;
            }
        }

        /// <summary>
        /// Receives change events from the <see cref="PayLauncherController"/> and controls
        /// navigation between each panel.
        /// </summary>
        private void HandleControllerStateChange(object sender, PayLauncherController.ControllerState e)
        {
            // The status label is hidden on every change and shown again only for DETAILS.
            lblStatus.Hide();
            switch (e)
            {
                case PayLauncherController.ControllerState.LANDING:
                    DisableAndHideButton(btnView);
                    EnableButton(btnNext, "Next");
                    EnableButton(btnCancel);
                    break;

                // View is visible but disabled until the links card reports a selection through
                // ShowViewButton; Next reads New.
                case PayLauncherController.ControllerState.CUSTOMERLINKS:
                    btnView.Enabled = false;
                    btnView.Visible = true;
                    EnableButton(btnNext, "New");
                    EnableButton(btnCancel);
                    break;

                case PayLauncherController.ControllerState.INFORMATION:
                    DisableAndHideButton(btnView);
                    EnableButton(btnNext, "Next");
                    EnableButton(btnCancel);
                    break;

                case PayLauncherController.ControllerState.REVIEW:
                    DisableAndHideButton(btnView);
                    EnableButton(btnNext, "Send");
                    EnableButton(btnCancel);
                    break;

                // Only Cancel remains; the link's actions come from the details card through
                // PerformAction.
                case PayLauncherController.ControllerState.DETAILS:
                    DisableAndHideButton(btnNext);
                    DisableAndHideButton(btnView);
                    EnableButton(btnCancel);
                    SetStatusLabel();
                    break;

                // Only Next remains, labeled Close, so leaving goes through the EnrollmentPanel
                // case of BtnNext_Click, which reports ENROLL.
                case PayLauncherController.ControllerState.ENROLLMENT:
                    DisableAndHideButton(btnView);
                    DisableAndHideButton(btnCancel);
                    EnableButton(btnNext, "Close");
                    break;
            }

            // The buttons change even when the card can't be shown; a state with no card gives
            // null, which ShowPanel ignores.
            ShowPanel(cardLayout.Get(e.ToString()));
        }

        /// <summary>
        /// Creates user control panel objects that display the Pay Link workflow pages.
        /// </summary>
        private void InitializePanels()
        {
            // The lookup card starts from the merged phone and e-mail.
            IdentificationPanel identificationPanel = new IdentificationPanel(_controller)
            {
                MobilePhone = MobilePhone,
                Email = Email
            };
            // View All opens the list of every Pay Link instead of a customer lookup.
            identificationPanel.ViewAll += ShowAllPayLinks;

            CustomerLinksPanel customerLinksPanel = new CustomerLinksPanel(_controller);
            // Selecting a link toggles View, and double-clicking one acts like clicking View.
            customerLinksPanel.InvoiceSelected += ShowViewButton;
            customerLinksPanel.InvoiceDoubleClicked += ViewPayLinkFromCustomerLinks;

            // The cash discount override is only offered when a sale dialog started the launcher.
            PayReceiptPanel payReceiptPanel = new PayReceiptPanel(_controller)
            {
                CanOverrideOptCashDiscount = IsInitiatedBySaleDialog,
                CustomerName = CustomerName,
                CustomerNameLocked = CustomerNameLocked,
                OrderNumber = OrderNumber,
                OrderNumberLocked = OrderNumberLocked,
                OrderAmount = OrderAmount,
                OrderAmountLocked = OrderAmountLocked,
                OverrideOptCashDiscount = OverrideOptCashDiscount,
                TaxAmount = TaxAmount,
                TaxAmountLocked = TaxAmountLocked,
                TaxExempt = TaxExempt,
                TotalAmount = TotalAmount,
                TotalAmountLocked = TotalAmountLocked
            };
            // A new invoice file on the receipt card is passed on to the review card.
            payReceiptPanel.InvoiceFileSelected += InvoiceFileSelected;

            ReviewReceiptPanel reviewReceiptPanel = new ReviewReceiptPanel(_controller);
            reviewReceiptPanel.EditReceipt += EditReceipt;

            LinkDetailsPanel linkDetailsPanel = new LinkDetailsPanel(_controller);
            linkDetailsPanel.PerformAction += PerformAction;

            EnrollmentPanel enrollmentPanel = new EnrollmentPanel(_controller);

            // Each card is keyed by its ToString, which must match a ControllerState name for
            // HandleControllerStateChange to find it.
            ConfigureCards(new List<UserControl>
            {
                identificationPanel,
                customerLinksPanel,
                payReceiptPanel,
                reviewReceiptPanel,
                linkDetailsPanel,
                enrollmentPanel
            });
        }

        /// <summary>
        /// The cast relies on the REVIEW card being the ReviewReceiptPanel registered in
        /// InitializePanels.
        /// </summary>
        private void InvoiceFileSelected(object sender, EventArgs e)
        {
            ((ReviewReceiptPanel)cardLayout.Get(PayLauncherController.ControllerState.REVIEW.ToString())).InvoiceFileChanged();
        }

        private async void PerformAction(object sender, LinkDetailsPanel.TextToPayPerformActionEventArgs e)
        {
            // ActionPerformed takes the requested action before the call and keeps it whether or
            // not the call succeeds.
            ActionPerformed = e.InvoiceAction;
            switch (e.InvoiceAction)
            {
                case InvoiceActions.RESEND:
                    Tuple<Invoice, EnrollmentDetails> resendData = await _controller.ResendPayLinkAsync(null, null);
                    // Item1 means the link was resent; Item2 means the customer must enroll first;
                    // neither means an error.
                    if (resendData?.Item1 != null)
                    {
                        MessageBox.Show("The selected Pay Link was successfully resent to the phone number on record.",
                            "Resend Pay Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (resendData?.Item2 != null)
                    {
                        // Enrollment reuses the ENROLLMENT card of this dialog in a dialog of its own.
                        EnrollmentDlg enrollmentDlg = new EnrollmentDlg(cardLayout.Get(
                            PayLauncherController.ControllerState.ENROLLMENT.ToString()));
                        // The ENROLLMENT card is lent to EnrollmentDlg while that modal window is
                        // open; this dialog stays on the details card.
                        enrollmentDlg.ShowDialog(this);
                        // ENROLL replaces RESEND once the enrollment window closes.
                        ActionPerformed = InvoiceActions.ENROLL;
                    }
                    else
                    {
                        MessageBox.Show("An error occurred resending the selected Pay Link.",
                            "Resend Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case InvoiceActions.DELETE:
                    // Deleting is done as an update to the VOIDED status.
                    if (await _controller.UpdatePayLinkAsync(null, InvoiceStatus.VOIDED))
                    {
                        MessageBox.Show("The selected Pay Link was successfully deleted.",
                            "Delete Pay Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // Success ends the whole launcher with OK; failure leaves the details card
                        // open.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("An error occurred deleting the selected Pay Link.",
                            "Delete Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case InvoiceActions.CLOSE:
                    // Closing out sends the identification type and value carried by the details
                    // card's event.
                    if (await _controller.UpdatePayLinkAsync(null, InvoiceStatus.CLOSED, e.IdentificationType, e.Identification))
                    {
                        MessageBox.Show("The selected Pay Link was successfully closed.",
                            "Close Pay Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("An error occurred closing the selected Pay Link.",
                            "Close Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                default:
                    break;
            }
        }

        private void SetStatusLabel()
        {
            // With no details link loaded the label reads only "Status: ".
            lblStatus.Text = "Status: " + _controller.DetailsPayLink?.InvoiceLabel;
            lblStatus.Show();
        }

        private void ShowAllPayLinks(object sender, EventArgs e)
        {
            // show all Pay Links and view the selected one
            PayStatusDlg statusDlg = new PayStatusDlg(null, null)
            {
                CanCreateNewLink = true
            };

            // Only OK with a record opens its details; any other outcome leaves the launcher where
            // it was.
            if (statusDlg.ShowDialog(this) == DialogResult.OK && statusDlg.SelectedRecord != null)
            {
                _controller.MoveToDetailsState(statusDlg.SelectedRecord.linkCode);
            }
        }

        /// <summary>
        /// Anything that is not an IPayLauncherPanel, including null, is ignored. When
        /// SetPanelShown returns an error message the current panel stays and the error is only
        /// logged.
        /// </summary>
        private void ShowPanel(UserControl panelToShow)
        {
            if (panelToShow is IPayLauncherPanel payPanel)
            {
                // The card is told first so it can refuse; a non-empty error message stops the
                // switch.
                payPanel.SetPanelShown(true, out string errorMessage);
                if (string.IsNullOrEmpty(errorMessage))
                {
                    cardLayout.Show(panelToShow);

                    // _currentPanel changes only when the card was actually shown.
                    _currentPanel = payPanel;

                    // The lookup card picks its own focus; every other card focuses Next.
                    if (payPanel is IdentificationPanel idPanel)
                    {
                        idPanel.AssignFocus();
                    }
                    else
                    {
                        btnNext.Select();
                    }
                }
                else
                {
                    Logger.Log("PayLauncher navigation could not be completed due to a panel validation error.");
                }
            }
        }

        private void ShowViewButton(object sender, bool e)
        {
            // e is true while the links card has a selection.
            btnView.Enabled = e;
        }

        private void ViewPayLinkFromCustomerLinks(object sender, EventArgs e)
        {
            // Reuses BtnView_Click, so double-click and the View button go through the same
            // checks.
            btnView.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            tableLayoutPanel1 = new TableLayoutPanel();
            tableLayoutPanel2 = new TableLayoutPanel();
            pictureBox1 = new PictureBox();
            lblStatus = new Label();
            tableLayoutPanel3 = new TableLayoutPanel();
            cardLayout = new CardLayout();
            flowLayoutPanel1 = new FlowLayoutPanel();
            btnView = new MyButton();
            btnNext = new MyButton();
            btnCancel = new MyButton();
            tableLayoutPanel1.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)pictureBox1).BeginInit();
            tableLayoutPanel3.SuspendLayout();
            flowLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(tableLayoutPanel2, 0, 0);
            tableLayoutPanel1.Controls.Add(tableLayoutPanel3, 0, 1);
            tableLayoutPanel1.Controls.Add(flowLayoutPanel1, 0, 2);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 3;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(402, 569);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel2.Controls.Add(pictureBox1, 0, 0);
            tableLayoutPanel2.Controls.Add(lblStatus, 1, 0);
            tableLayoutPanel2.Dock = DockStyle.Fill;
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(396, 61);
            tableLayoutPanel2.TabIndex = 0;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = Resources.RGB_1stMILE_PAY__1B_2Z_1x;
            pictureBox1.Location = new Point(3, 3);
            pictureBox1.Margin = new Padding(3, 3, 3, 15);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(232, 43);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 1;
            pictureBox1.TabStop = false;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Right;
            lblStatus.AutoSize = true;
            lblStatus.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblStatus.Location = new Point(264, 20);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(129, 20);
            lblStatus.TabIndex = 0;
            lblStatus.Text = "Status: Unpaid";
            lblStatus.Visible = false;
            // 
            // tableLayoutPanel3
            // 
            tableLayoutPanel3.AutoSize = true;
            tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel3.BackColor = SystemColors.Window;
            tableLayoutPanel3.ColumnCount = 1;
            tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Controls.Add(cardLayout, 0, 0);
            tableLayoutPanel3.Dock = DockStyle.Fill;
            tableLayoutPanel3.Location = new Point(3, 70);
            tableLayoutPanel3.Name = "tableLayoutPanel3";
            tableLayoutPanel3.RowCount = 1;
            tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            tableLayoutPanel3.Size = new Size(396, 437);
            tableLayoutPanel3.TabIndex = 1;
            // 
            // cardLayout
            // 
            cardLayout.AutoScroll = true;
            cardLayout.AutoSize = true;
            cardLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cardLayout.Location = new Point(4, 4);
            cardLayout.Margin = new Padding(4);
            cardLayout.Name = "cardLayout";
            cardLayout.Size = new Size(0, 0);
            cardLayout.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            flowLayoutPanel1.Anchor = AnchorStyles.None;
            flowLayoutPanel1.AutoSize = true;
            flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanel1.Controls.Add(btnView);
            flowLayoutPanel1.Controls.Add(btnNext);
            flowLayoutPanel1.Controls.Add(btnCancel);
            flowLayoutPanel1.Location = new Point(42, 513);
            flowLayoutPanel1.Name = "flowLayoutPanel1";
            flowLayoutPanel1.Padding = new Padding(0, 6, 0, 6);
            flowLayoutPanel1.Size = new Size(318, 53);
            flowLayoutPanel1.TabIndex = 2;
            // 
            // btnView
            // 
            btnView.BackColor = Color.FromArgb(33, 63, 153);
            btnView.Enabled = false;
            btnView.ForeColor = Color.White;
            btnView.Location = new Point(3, 9);
            btnView.Name = "btnView";
            btnView.Size = new Size(100, 35);
            btnView.TabIndex = 0;
            btnView.Text = "View";
            btnView.UseVisualStyleBackColor = false;
            btnView.Visible = false;
            btnView.Click += BtnView_Click;
            // 
            // btnNext
            // 
            btnNext.BackColor = Color.FromArgb(33, 63, 153);
            btnNext.ForeColor = Color.White;
            btnNext.Location = new Point(109, 9);
            btnNext.Name = "btnNext";
            btnNext.Size = new Size(100, 35);
            btnNext.TabIndex = 1;
            btnNext.Text = "Next";
            btnNext.UseVisualStyleBackColor = false;
            btnNext.Click += BtnNext_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(33, 63, 153);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.ForeColor = Color.White;
            btnCancel.Location = new Point(215, 9);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 35);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            btnCancel.Click += BtnClose_Click;
            // 
            // PayLauncherDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            CancelButton = btnCancel;
            ClientSize = new Size(402, 569);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PayLauncherDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Pay Launcher";
            FormClosing += PayLauncherDlg_FormClosing;
            Load += PayLauncherDlg_Load;
            Shown += PayLauncherDlg_Shown;
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)pictureBox1).EndInit();
            tableLayoutPanel3.ResumeLayout(false);
            tableLayoutPanel3.PerformLayout();
            flowLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
