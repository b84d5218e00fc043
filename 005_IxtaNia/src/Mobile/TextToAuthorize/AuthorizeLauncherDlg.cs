/*
 * Runs a wizard-style dialog that creates, views and acts on Authorize Links, and also a headless
 * path that carries out a requested action without showing any UI. An AuthorizeLauncherController
 * holds the workflow state and makes the API calls. The form listens to its StateChanged event
 * and, in HandleControllerStateChange, sets the buttons and shows the panel that cardLayout stores
 * under the state's name. Panels are built on Load and registered under their ToString() keys, so
 * a state is displayed only when some panel's key matches that state name. ProcessImmediate reads
 * QuataTra.Parameters, blocks on the controller's async calls and records the outcome in
 * ActionPerformed, which BuildResultString later turns into the returned result. Interactively,
 * BtnNext_Click validates the current panel and advances the controller, while PerformAction
 * carries out actions raised from the link details panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxtaNia.JsonApi.Request;
using IxtaNia.JsonApi.Response;
using IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels;
using IxtaNia.Mobile.TextToPay;
using IxtaNia.Properties;

namespace IxtaNia.Mobile.TextToAuthorize
{
    internal class AuthorizeLauncherDlg : Form
    {
        /// <summary>
        /// Set only by the link-code constructors; when non-empty, Shown jumps straight to the
        /// details state instead of the landing page.
        /// </summary>
        private string _linkCode;
        /// <summary>
        /// Created once per dialog and handed to every panel, so all panels read and write the same
        /// workflow data and state.
        /// </summary>
        private readonly AuthorizeLauncherController _controller;

        /// <summary>
        /// Assigned only in ShowPanel after the panel accepts navigation; BtnNext_Click chooses its
        /// next step from this panel's runtime type.
        /// </summary>
        private IAuthorizeLauncherPanel _currentPanel;
        /// <summary>
        /// Kept in a field because BuildResultString delegates to it whenever ActionPerformed is
        /// CREATEPAYLINK.
        /// </summary>
        private PayLauncherDlg payLauncherDlg;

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
        /// These prefill values and lock flags are read by InitializePanels on Load and by
        /// ProcessImmediate; changing them after Load does not update panels that were already
        /// built.
        /// </summary>
        public bool CustomerNameLocked { get; set; }

        /// <summary>
        /// When true, Shown starts at the information step, the review button reads "Append", and
        /// Next on review closes with OK without sending anything; the owning dialog then reads
        /// SubmitInvoice and performs the append itself.
        /// </summary>
        public bool IsAppendWorkflow { get; set; }

        public bool OrderNumberLocked { get; set; }

        public bool TaxAmountLocked { get; set; }

        public bool TaxExempt { get; set; }

        public bool TotalAmountLocked { get; set; }

        /// <summary>
        /// In the headless APPEND path this is sent only when greater than zero; in CREATE it is
        /// always sent, formatted with two decimals.
        /// </summary>
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Its default of zero passes the "&gt;= 0" checks, so an unset total still counts as valid
        /// for CREATE and is sent as "0.00".
        /// </summary>
        public decimal TotalAmount { get; set; }

        /// <summary>
        /// The address and line-item values are copied to the controller in the address constructor
        /// and again on Load, so values set through object initializers after construction still
        /// reach it.
        /// </summary>
        public string Address1 { get; set; }

        public string Address2 { get; set; }

        public string City { get; set; }

        /// <summary>
        /// Set only when a headless CREATEPAYLINK loads the Authorize Link but the pay link step
        /// then reports failure.
        /// </summary>
        public string LinkCode { get; private set; }

        public string CustomerName { get; set; }

        public string Email { get; set; }

        /// <summary>
        /// Passed to the controller and forwarded to any PayLauncherDlg that this dialog creates.
        /// </summary>
        public string LineItems { get; set; }

        /// <summary>
        /// Required by the headless CREATE path; it also prefills the identification panel and, in
        /// the append workflow, is handed to the controller.
        /// </summary>
        public string MobilePhone { get; set; }

        public string OrderNumber { get; set; }

        public string State { get; set; }

        public string Zip { get; set; }

        /// <summary>
        /// Read by an owning dialog once an append-workflow instance closes with OK, and passed on
        /// to AppendAuthorizationAsync.
        /// </summary>
        public Invoice SubmitInvoice { get { return _controller.SubmitInvoice; } }

        /// <summary>
        /// Starts as NONE and is set by ProcessImmediate, BtnNext_Click and PerformAction;
        /// BuildResultString and BuildUIResult report it to the caller.
        /// </summary>
        public InvoiceActions ActionPerformed { get; private set; }

        /// <summary>
        /// Constructs a dialog object used to create and send an Authorize Link by using
        /// the nested panels found in <see cref="IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels"/>. The default
        /// board controller object <see cref="AuthorizeLauncherController"/> is passed to
        /// the panel constructors to facilitate dynamic API consumption.
        /// </summary>
        public AuthorizeLauncherDlg()
        {
            // Subscribing here routes every later controller state change to
            // HandleControllerStateChange, which relies on the buttons and cardLayout that
            // InitializeComponent creates.
            _controller = new AuthorizeLauncherController();
            _controller.StateChanged += HandleControllerStateChange;

            // configure form defaults
            ActionPerformed = InvoiceActions.NONE;

            // The designer code sets StartPosition to CenterParent, so the CenterScreen override
            // must come after this call or it would be overwritten.
            InitializeComponent();

            if (QuataTra.Parameters.CenterScreen)
            {
                // set form to center of default monitor
                StartPosition = FormStartPosition.CenterScreen;
            }

            // TopMost is applied here and again on Load and Shown, so the window is raised at each
            // stage of being opened.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        /// <summary>
        /// Constructs a dialog object used to create and send an Authorize Link by using
        /// the nested panels found in <see cref="IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels"/>. The default
        /// board controller object <see cref="AuthorizeLauncherController"/> is passed to
        /// the panel constructors to facilitate dynamic API consumption.
        /// This constructor sets line item/address information on request.
        /// </summary>
        public AuthorizeLauncherDlg(string address1, string address2, string city, string state, string zip, string lineItems)
            : this()
        {
            // capture address blocks
            Address1 = address1;
            // The dialog keeps its own copies of these values so that Load can push them to the
            // controller a second time.
            Address2 = address2;
            City = city;
            State = state;
            Zip = zip;
            LineItems = lineItems;

            // Pushed to the controller right away so it has them even when the form is never
            // shown, as in ProcessImmediate.
            _controller.Address1 = address1;
            _controller.Address2 = address2;
            _controller.City = city;
            _controller.State = state;
            _controller.Zip = zip;
            _controller.LineItems = lineItems;
        }

        /// <summary>
        /// Constructs a dialog object used to view an existing Authorize Link by using
        /// the nested panels found in <see cref="IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels"/>. The default
        /// board controller object <see cref="AuthorizeLauncherController"/> is passed to
        /// the panel constructors to facilitate dynamic API consumption.
        /// </summary>
        public AuthorizeLauncherDlg(string linkCode) : this()
        {
            // capture link code
            _linkCode = linkCode;
        }

        /// <summary>
        /// Constructs a dialog object used to view an existing Authorize Link by using
        /// the nested panels found in <see cref="IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels"/>. The default
        /// board controller object <see cref="AuthorizeLauncherController"/> is passed to
        /// the panel constructors to facilitate dynamic API consumption.
        /// This constructor sets line item/address information on request.
        /// </summary>
        public AuthorizeLauncherDlg(string linkCode, string address1, string address2, string city, string state, string zip, string lineItems)
            : this(address1, address2, city, state, zip, lineItems)
        {
            // capture link code
            _linkCode = linkCode;
        }

        /// <summary>
        /// Attempts to execute the requested parameter action directly without showing
        /// UI so long as all required paremeters can be set.
        /// </summary>
        public bool ProcessImmediate()
        {
            // Starts false, so any action whose preconditions fail (for example an empty LinkCode)
            // returns false and leaves ActionPerformed at NONE.
            bool immediateProcessSucceeded = false;

            QuataTra parameters = QuataTra.Parameters;
            // Matching is an exact, case-sensitive string comparison, and any value not listed
            // falls through to the CREATE branch by way of default.
            switch (parameters.Action)
            {
                case "RESEND":
                    if (!string.IsNullOrEmpty(parameters.LinkCode))
                    {
                        // resend a link by using known invoice
                        string linkCode = parameters.LinkCode;
                        // Blocks until the link is loaded; a null result means the link could not
                        // be loaded.
                        Invoice invoice = LoadInvoiceDetailByLinkCode(linkCode);
                        // Resend happens only for a loaded link that is not voided, and it uses
                        // the phone number stored on that link.
                        if ((invoice != null) && (invoice?.AuthorizationStatusEnum != AuthorizationStatus.VOIDED))
                        {
                            string phone = invoice.phone;
                            var apiResult = _controller.ResendAuthorizationAsync(linkCode, phone);
                            apiResult.Wait();
                            // Item1 is the invoice and Item2 the enrollment details, and either
                            // one counts as success. For example, (invoice, null) gives RESEND,
                            // (null, details) gives ENROLL, and a null tuple gives false with no
                            // action recorded.
                            immediateProcessSucceeded = (apiResult.Result?.Item1 != null) || (apiResult.Result?.Item2 != null);
                            if (apiResult.Result?.Item2 != null)
                            {
                                ActionPerformed = InvoiceActions.ENROLL;
                            }
                            else if (immediateProcessSucceeded)
                            {
                                ActionPerformed = InvoiceActions.RESEND;
                            }
                        }
                    }
                    break;

                // DELETE and VOID share one path: both set the link to VOIDED and both report
                // DELETE.
                case "DELETE":
                case "VOID":
                    if (!string.IsNullOrEmpty(parameters.LinkCode))
                    {
                        // delete existing link
                        var apiResult = _controller.UpdateAuthorizationAsync(parameters.LinkCode, AuthorizationStatus.VOIDED);
                        apiResult.Wait();
                        // The update task returns a plain bool for success.
                        immediateProcessSucceeded = apiResult.Result;
                        if (immediateProcessSucceeded)
                        {
                            ActionPerformed = InvoiceActions.DELETE;
                        }
                    }
                    break;

                case "CLOSE":
                    if (!string.IsNullOrEmpty(parameters.LinkCode))
                    {
                        // close existing link
                        var apiResult = _controller.UpdateAuthorizationAsync(parameters.LinkCode, AuthorizationStatus.CLOSED);
                        apiResult.Wait();
                        immediateProcessSucceeded = apiResult.Result;
                        if (immediateProcessSucceeded)
                        {
                            ActionPerformed = InvoiceActions.CLOSE;
                        }
                    }
                    break;

                case "CREATEPAYLINK":
                    // skip creation if verbal authorization is required, but not acknowledged
                    if (!string.IsNullOrEmpty(parameters.LinkCode) && (DalvoNo.Settings.TextOptIn || parameters.AcknowledgeVerbalAuth))
                    {
                        Invoice invoice = LoadInvoiceDetailByLinkCode(parameters.LinkCode);
                        // The link must load and must also pass the status rules in
                        // CanCreatePayLink.
                        immediateProcessSucceeded = (invoice != null) && CanCreatePayLink(invoice);
                        if (immediateProcessSucceeded)
                        {
                            // The pay dialog runs its own headless path; it is stored in the field
                            // so that BuildResultString can delegate to it later.
                            payLauncherDlg = new PayLauncherDlg()
                            {
                                AuthorizeLink = invoice,
                                LineItems = LineItems
                            };

                            immediateProcessSucceeded = payLauncherDlg.ProcessImmediateCreatePayLinkFromAuthorizeLinkRequest();
                            if (immediateProcessSucceeded)
                            {
                                ActionPerformed = InvoiceActions.CREATEPAYLINK;
                            }
                            else
                            {
                                // On failure the loaded link's code is exposed through LinkCode,
                                // and ActionPerformed stays NONE.
                                LinkCode = invoice.linkCode;
                            }
                        }
                    }
                    break;

                case "APPEND":
                    // skip creation if verbal authorization is required, but not acknowledged
                    if (!string.IsNullOrEmpty(parameters.LinkCode) && (DalvoNo.Settings.TextOptIn || parameters.AcknowledgeVerbalAuth))
                    {
                        string linkCode = parameters.LinkCode;
                        Invoice existingInvoice = LoadInvoiceDetailByLinkCode(linkCode);
                        if (existingInvoice != null)
                        {
                            // In this path the invoice file is optional and becomes null when
                            // empty.
                            string invoiceFile = InvoiceHandler.GetBase64InvoiceFileFromParameters();
                            // OrderNumber overrides the stored order number only when it is
                            // non-empty. Tax is sent only when above zero and the total only when
                            // zero or more, and empty strings become null. For example, TaxAmount
                            // 0 and TotalAmount 12.5 send taxAmount null and amount "12.50".
                            Invoice submitInvoice = new Invoice()
                            {
                                phone = existingInvoice.phone,
                                merchantOrderNumber = !string.IsNullOrEmpty(OrderNumber) ? OrderNumber : existingInvoice.merchantOrderNumber,
                                taxAmount = (TaxAmount > decimal.Zero) ? TaxAmount.ToString("0.00") : null,
                                amount = (TotalAmount >= decimal.Zero) ? TotalAmount.ToString("0.00") : null,
                                address1 = !string.IsNullOrEmpty(Address1) ? Address1 : null,
                                address2 = !string.IsNullOrEmpty(Address2) ? Address2 : null,
                                city = !string.IsNullOrEmpty(City) ? City : null,
                                state = !string.IsNullOrEmpty(State) ? State : null,
                                zip = !string.IsNullOrEmpty(Zip) ? Zip : null,
                                invoiceFile = !string.IsNullOrEmpty(invoiceFile) ? invoiceFile : null,
                                lineItems = !string.IsNullOrEmpty(LineItems) ? LineItems : null
                            };

                            // Uses the same tuple rule as resend: enrollment details take
                            // precedence and report ENROLL, otherwise any invoice result reports
                            // APPEND.
                            Task<Tuple<Invoice, EnrollmentDetails>> apiResult = _controller.AppendAuthorizationAsync(linkCode, submitInvoice);
                            apiResult.Wait();
                            immediateProcessSucceeded = (apiResult.Result?.Item1 != null) || (apiResult.Result?.Item2 != null);
                            if (apiResult.Result?.Item2 != null)
                            {
                                ActionPerformed = InvoiceActions.ENROLL;
                            }
                            else if (immediateProcessSucceeded)
                            {
                                ActionPerformed = InvoiceActions.APPEND;
                            }
                        }
                    }
                    break;

                // STATUS only checks that the link loads; it sends no update.
                case "STATUS":
                    if (!string.IsNullOrEmpty(parameters.LinkCode))
                    {
                        // link must exist
                        immediateProcessSucceeded = LoadInvoiceDetailByLinkCode(parameters.LinkCode) != null;
                        if (immediateProcessSucceeded)
                        {
                            ActionPerformed = InvoiceActions.STATUS;
                        }
                    }
                    break;

                // Any unrecognized action also lands here and is treated as a create request.
                case "CREATE":
                default:
                    // skip creation if invalid data, verbal authorization is required, but not acknowledged
                    if (!string.IsNullOrEmpty(MobilePhone) && !string.IsNullOrEmpty(CustomerName) &&
                        !string.IsNullOrEmpty(OrderNumber) && (TotalAmount >= decimal.Zero))
                    {
                        // If neither opt-in nor acknowledged verbal authorization is present, the
                        // create request is skipped and false is returned.
                        if (DalvoNo.Settings.TextOptIn || parameters.AcknowledgeVerbalAuth)
                        {
                            // Unlike APPEND, CREATE requires an invoice file; an empty one skips
                            // the request entirely.
                            string invoiceFile = InvoiceHandler.GetBase64InvoiceFileFromParameters();
                            if (!string.IsNullOrEmpty(invoiceFile))
                            {
                                // generate an Authorize Link by using known information
                                Invoice submitInvoice = new Invoice()
                                {
                                    phone = MobilePhone,
                                    email = Email,
                                    name = CustomerName,
                                    merchantOrderNumber = OrderNumber,
                                    taxAmount = TaxAmount.ToString("0.00"),
                                    amount = TotalAmount.ToString("0.00"),
                                    address1 = parameters.BillAddr1,
                                    address2 = parameters.BillAddr2,
                                    city = parameters.BillCity,
                                    state = parameters.BillState,
                                    zip = parameters.BillZip,
                                    invoiceFile = invoiceFile,
                                    lineItems = parameters.LineItems
                                };

                                // The address and line items for the new link come from
                                // QuataTra.Parameters, not from this dialog's Address1 to
                                // LineItems properties.
                                Task<Tuple<Invoice, EnrollmentDetails>> apiResult = _controller.GenerateAuthorizationAsync(submitInvoice);
                                apiResult.Wait();
                                immediateProcessSucceeded = (apiResult.Result?.Item1 != null) || (apiResult.Result?.Item2 != null);
                                if (apiResult.Result?.Item2 != null)
                                {
                                    ActionPerformed = InvoiceActions.ENROLL;
                                }
                                else if (immediateProcessSucceeded)
                                {
                                    ActionPerformed = InvoiceActions.NEW;
                                }
                            }
                        }
                    }
                    break;
            }

            return immediateProcessSucceeded;
        }

        /// <summary>
        /// Returns true only when the authorization status is AUTHORIZED or CLOSED and the invoice
        /// status is UNPAID or VOIDED; a null invoice gives false. For example, AUTHORIZED with
        /// PAID gives false, and CLOSED with VOIDED gives true.
        /// </summary>
        public bool CanCreatePayLink(Invoice invoice)
        {
            if (invoice != null)
            {
                if ((invoice.AuthorizationStatusEnum == AuthorizationStatus.AUTHORIZED) ||
                    (invoice.AuthorizationStatusEnum == AuthorizationStatus.CLOSED))
                {
                    return (invoice.InvoiceStatusEnum == InvoiceStatus.UNPAID) ||
                        (invoice.InvoiceStatusEnum == InvoiceStatus.VOIDED);
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the text handed back to the caller after either the headless or the interactive
        /// flow.
        /// </summary>
        public string BuildResultString()
        {
            // payLauncherDlg is always assigned whenever ActionPerformed becomes CREATEPAYLINK, in
            // both ProcessImmediate and PerformAction, so the pay dialog builds the result itself.
            if (ActionPerformed == InvoiceActions.CREATEPAYLINK)
            {
                return payLauncherDlg.BuildResultString();
            }
            else
            {
                // Otherwise a TextToAuthorize result is filled from this dialog's state, and the
                // details invoice is attached as JSON.
                SecurePostUIResult result = new SecurePostUIResult(TransactionTypes.TextToAuthorize);
                BuildUIResult(ref result);
                DraviLioResponse.SetJsonResult(result, _controller.DetailsInvoice);
                return result.ToString();
            }
        }

        public void BuildUIResult(ref SecurePostUIResult result)
        {
            // Fills the caller's result in place from ActionPerformed, the controller's details
            // invoice and its IsvMessage.
            result.Init(ActionPerformed, false, _controller.DetailsInvoice, _controller.IsvMessage);
        }

        /// <summary>
        /// Runs on every close, whatever the outcome of the dialog.
        /// </summary>
        private void AuthorizeLauncherDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // cleanup aged temporary files
            CleanupOldDocs();
        }

        /// <summary>
        /// Load runs before Shown, so the panels exist before Shown triggers the first state change
        /// that looks them up in cardLayout.
        /// </summary>
        private void AuthorizeLauncherDlg_Load(object sender, EventArgs e)
        {
            // force display resources
            Icon = Resources.DraviLio;

            // setup panels
            InitializePanels();

            // set address information now to be returned when processing
            _controller.Address1 = Address1;
            // Repeated here because object-initializer values are set after the constructor has
            // run; PerformAction's append dialog sets LineItems this way, for example.
            _controller.Address2 = Address2;
            _controller.City = City;
            _controller.State = State;
            _controller.Zip = Zip;
            _controller.LineItems = LineItems;

            // Reapplied in case the constructor's setting did not hold through handle creation.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        /// <summary>
        /// Decides the starting page: link details when a link code was given, the information step
        /// for append, and landing otherwise.
        /// </summary>
        private void AuthorizeLauncherDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            // Asks Windows to bring this window to the foreground so it gets keyboard input.
            PInvoke.SetForegroundWindow(Handle);

            if (!string.IsNullOrEmpty(_linkCode))
            {
                // move to appropriate state
                if (!_controller.MoveToDetailsState(_linkCode))
                {
                    // data should be loaded, but might not have been
                    Close();
                }
            }
            else if (IsAppendWorkflow)
            {
                // skip searching for invoices and customer to use mobile phone to append the authorization
                Text = "Append Authorization";
                // The append dialog has no identification step, so the phone number is given to
                // the controller directly before the form is shown.
                _controller.MobilePhone = MobilePhone;
                // Calls the handler on the UI thread with INFORMATION, as if the controller had
                // raised the change itself.
                Invoke(new EventHandler<AuthorizeLauncherController.ControllerState>(HandleControllerStateChange),
                    new object[] { this, AuthorizeLauncherController.ControllerState.INFORMATION });
            }
            else
            {
                // worker is starting in "landing" state, force change to initialize UI
                Invoke(new EventHandler<AuthorizeLauncherController.ControllerState>(HandleControllerStateChange),
                    new object[] { this, AuthorizeLauncherController.ControllerState.LANDING });
            }
        }

        /// <summary>
        /// btnCancel also carries DialogResult.Cancel, so a plain close reports Cancel unless an
        /// earlier step set OK.
        /// </summary>
        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Async void event handler; every button is disabled first so a second click cannot start
        /// another step while an await is pending. The controller's next state change re-enables
        /// the right buttons.
        /// </summary>
        private async void BtnNext_Click(object sender, EventArgs e)
        {
            try
            {
                DisableAllButtons();

                // Panels that implement the async interface validate with an await, for example
                // when validation needs an API call; all others validate synchronously.
                bool isValidInput = false;
                if (_currentPanel is IAuthorizeLauncherPanelAsync)
                {
                    isValidInput = await ((IAuthorizeLauncherPanelAsync)_currentPanel).ApplyPanelValuesAsync();
                }
                else
                {
                    isValidInput = _currentPanel.ApplyPanelValues();
                }

                if (isValidInput)
                {
                    // Each panel type maps to one controller transition, and the state change that
                    // follows moves the card.
                    switch (_currentPanel)
                    {
                        case IdentificationPanel _:
                            // search for and display customer's existing invoices
                            await _controller.ContinueFromLandingStateAsync();
                            return;

                        case CustomerLinksPanel _:
                            // create a new Authorize Link
                            _controller.ContinueFromCustomerLinksState();
                            return;

                        case AuthorizeFormPanel _:
                            // review the proposed Authorize Link
                            _controller.ContinueFromAuthorizeFormState();
                            return;

                        // A normal send calls the API here; in the append workflow the owning
                        // dialog performs the append after this one closes.
                        case ReviewAuthorizationPanel _:
                            // send the Authorize Link
                            if (!IsAppendWorkflow)
                            {
                                if (await _controller.ContinueFromReviewStateAsync())
                                {
                                    ActionPerformed = InvoiceActions.NEW;

                                    // If sending moved the controller into ENROLLMENT, the dialog
                                    // stays open so the enrollment panel can be shown; otherwise
                                    // it closes with OK.
                                    if (_controller.CurrentState != AuthorizeLauncherController.ControllerState.ENROLLMENT)
                                    {
                                        DialogResult = DialogResult.OK;
                                        Close();
                                    }
                                }
                                else
                                {
                                    // On a failed send, only Next and Cancel are re-enabled so the
                                    // user can retry or leave.
                                    MessageBox.Show("An error occurred and the Authorize Link could not be sent.",
                                        "Send Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                                    EnableButton(btnNext);
                                    EnableButton(btnCancel);
                                }
                            }
                            else
                            {
                                // simply close without doing anything else
                                DialogResult = DialogResult.OK;
                                // Closing with OK signals the owning dialog to read SubmitInvoice.
                                Close();
                            }
                            return;

                        // Setting DialogResult on a modal WinForms form closes it, so no Close
                        // call is needed here.
                        case EnrollmentPanel _:
                            ActionPerformed = InvoiceActions.ENROLL;
                            DialogResult = DialogResult.OK;
                            return;

                        default:
                            break;
                    }
                }
                else
                {
                    // Invalid input keeps the user on the same panel; View stays disabled.
                    EnableButton(btnNext);
                    EnableButton(btnCancel);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, because an exception escaping an async void
                // handler would crash the process.
                Logger.Error(ex);
            }
        }

        /// <summary>
        /// Only acts while the customer links panel is current; the View button is hidden on every
        /// other state.
        /// </summary>
        private void BtnView_Click(object sender, EventArgs e)
        {
            // view existing Authorize Link, if applicable
            if (_currentPanel is CustomerLinksPanel panel)
            {
                // Reads the grid selection into SelectedRecord before checking it.
                panel.SetSelectedRecord();
                if (panel.SelectedRecord == null)
                {
                    MessageBox.Show("Please select an Authorize Link in order to view details!",
                        "View Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            // clean up old invoice files
            string[] files = Directory.GetFiles(Path.GetTempPath(), "*-authorizeInvoice.pdf");
            // Files older than seven days are deleted. For example, a file created eight days ago
            // is removed and one created six days ago is kept.
            DateTime purgeDate = DateTime.Now.AddDays(-7);
            foreach (string filePath in files)
            {
                // Compares creation time, not last-write time.
                if (File.GetCreationTime(filePath) < purgeDate)
                {
                    // Each delete is guarded separately so one locked file does not stop the rest
                    // from being purged.
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (Exception ex)
                    {
                        Logger.Trace("AuthorizeLauncherDlg::CleanupOldDocs:delete file:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the content control for the supplied list of contols. Removes and disposes of any
        /// panels that are not being used.
        /// </summary>
        private void ConfigureCards(List<UserControl> panelControls)
        {
            // Cards are keyed by each control's ToString(). When a key already exists, the card
            // already stored is reused and the new instance passed in is not added.
            List<UserControl> panelsToUse = new List<UserControl>();

            for (int i = 0; i < panelControls.Count; i++)
            {
                // Lookup by key returns null when no card has been stored under that key.
                if (cardLayout.Get(panelControls[i].ToString()) != null)
                {
                    // content page has been added already
                    panelsToUse.Add(cardLayout.Get(panelControls[i].ToString()));
                }
                else
                {
                    panelsToUse.Add(panelControls[i]);
                    cardLayout.Add(panelControls[i].ToString(), panelControls[i]);
                }
            }

            // content page to be used
            List<UserControl> cards = cardLayout.GetCards();
            for (int i = 0; i < cards.Count; i++)
            {
                UserControl control = cards[i];
                if (!panelsToUse.Contains(control))
                {
                    // removing the content source returns dispose process to original/default
                    cardLayout.Remove(control.ToString());
                }
            }
        }

        /// <summary>
        /// Used before any await in BtnNext_Click so no button can be pressed while a step is
        /// running.
        /// </summary>
        private void DisableAllButtons()
        {
            btnView.Enabled = false;
            btnNext.Enabled = false;
            btnCancel.Enabled = false;
        }

        /// <summary>
        /// Hides as well as disables, so the flow panel lays out only the remaining buttons.
        /// </summary>
        private void DisableAndHideButton(Control button)
        {
            button.Enabled = false;
            button.Visible = false;
        }

        /// <summary>
        /// Raised by the review panel; the controller decides which earlier step to return to.
        /// </summary>
        private void EditReceipt(object sender, EventArgs e)
        {
            _controller.ProcessEditRequest();
        }

        /// <summary>
        /// A null or empty text keeps the button's current label.
        /// </summary>
        private void EnableButton(Control button, string text = null)
        {
            button.Enabled = true;
            button.Visible = true;

            if (!string.IsNullOrEmpty(text))
            {
                button.Text = text;
            }
        }

        /// <summary>
        /// Receives change events from the <see cref="AuthorizeLauncherController"/>
        /// and controls navigation between each panel.
        /// </summary>
        private void HandleControllerStateChange(object sender, AuthorizeLauncherController.ControllerState e)
        {
            // The status label is hidden on every change and shown again only for DETAILS, through
            // SetStatusLabel.
            lblStatus.Hide();
            switch (e)
            {
                case AuthorizeLauncherController.ControllerState.LANDING:
                    DisableAndHideButton(btnView);
                    EnableButton(btnNext, "Next");
                    EnableButton(btnCancel);
                    break;

                // View is shown but stays disabled until ShowViewButton enables it when a link is
                // selected.
                case AuthorizeLauncherController.ControllerState.CUSTOMERLINKS:
                    btnView.Enabled = false;
                    btnView.Visible = true;
                    EnableButton(btnNext, "New");
                    EnableButton(btnCancel);
                    break;

                case AuthorizeLauncherController.ControllerState.INFORMATION:
                    DisableAndHideButton(btnView);
                    EnableButton(btnNext, "Next");
                    EnableButton(btnCancel);
                    break;

                // Same step in both workflows, but the Next button is labeled for the action it
                // will perform.
                case AuthorizeLauncherController.ControllerState.REVIEW:
                    DisableAndHideButton(btnView);
                    if (!IsAppendWorkflow)
                    {
                        EnableButton(btnNext, "Send");
                    }
                    else
                    {
                        EnableButton(btnNext, "Append");
                    }
                    EnableButton(btnCancel);
                    break;

                // Details has no Next step; its actions come from the panel's PerformAction event.
                case AuthorizeLauncherController.ControllerState.DETAILS:
                    DisableAndHideButton(btnNext);
                    DisableAndHideButton(btnView);
                    EnableButton(btnCancel);
                    SetStatusLabel();
                    break;

                // Next is relabeled Close and Cancel is hidden; pressing Next on the enrollment
                // panel records ENROLL and closes with OK.
                case AuthorizeLauncherController.ControllerState.ENROLLMENT:
                    DisableAndHideButton(btnView);
                    DisableAndHideButton(btnCancel);
                    EnableButton(btnNext, "Close");
                    break;

                // Unlisted states leave the buttons as they are, but the panel lookup below still
                // runs.
                default:
                    break;
            }

            // get the associated UserControl panel for this state
            ShowPanel(cardLayout.Get(e.ToString()));
        }

        /// <summary>
        /// Creates user control panel objects that display the Authorize Link workflow pages for posting new invoices.
        /// </summary>
        private void InitializePanels()
        {
            // create panel objects
            IdentificationPanel identificationPanel = new IdentificationPanel(_controller)
            {
                MobilePhone = MobilePhone,
                Email = Email
            };
            // ViewAll opens the full list of Authorize Links in a separate dialog.
            identificationPanel.ViewAll += ShowAllInvoices;

            CustomerLinksPanel customerLinksPanel = new CustomerLinksPanel(_controller);
            // Selecting a row enables View, and double-clicking a row runs View directly.
            customerLinksPanel.InvoiceSelected += ShowViewButton;
            customerLinksPanel.InvoiceDoubleClicked += ViewInvoiceFromCustomerLinks;

            AuthorizeFormPanel authorizeFormPanel = new AuthorizeFormPanel(_controller)
            {
                CustomerName = CustomerName,
                CustomerNameLocked = CustomerNameLocked,
                OrderNumber = OrderNumber,
                OrderNumberLocked = OrderNumberLocked,
                TaxAmount = TaxAmount,
                TaxAmountLocked = TaxAmountLocked,
                TaxExempt = TaxExempt,
                TotalAmount = TotalAmount,
                TotalAmountLocked = TotalAmountLocked
            };
            // A newly chosen invoice file is forwarded to the review panel through
            // InvoiceFileSelected.
            authorizeFormPanel.InvoiceFileSelected += InvoiceFileSelected;

            ReviewAuthorizationPanel reviewAuthorizationPanel = new ReviewAuthorizationPanel(_controller);
            reviewAuthorizationPanel.EditReceipt += EditReceipt;

            LinkDetailsPanel linkDetailsPanel = new LinkDetailsPanel(_controller);
            // Every action raised from the details panel is handled by PerformAction.
            linkDetailsPanel.PerformAction += PerformAction;

            EnrollmentPanel enrollmentPanel = new EnrollmentPanel(_controller);

            // The panels are registered together, so every state can be reached later by its key.
            List<UserControl> panels = new List<UserControl>
            {
                identificationPanel,
                customerLinksPanel,
                authorizeFormPanel,
                reviewAuthorizationPanel,
                linkDetailsPanel,
                enrollmentPanel
            };

            // load panel objects into card content control
            ConfigureCards(panels);
        }

        /// <summary>
        /// The cast depends on the REVIEW key holding a ReviewAuthorizationPanel.
        /// </summary>
        private void InvoiceFileSelected(object sender, EventArgs e)
        {
            // force file change to be passed to controller/review panel
            ((ReviewAuthorizationPanel)cardLayout.Get(AuthorizeLauncherController.ControllerState.REVIEW.ToString())).InvoiceFileChanged();
        }

        /// <summary>
        /// Async void handler. ActionPerformed is set to the requested action first and may later
        /// be overwritten with ENROLL.
        /// </summary>
        private async void PerformAction(object sender, InvoiceActions e)
        {
            ActionPerformed = e;
            switch (e)
            {
                case InvoiceActions.RESEND:
                    // Here Item1 is checked first, so an invoice result reports success even if
                    // enrollment details are also returned; this is the reverse of the precedence
                    // used in ProcessImmediate.
                    Tuple<Invoice, EnrollmentDetails> resendData = await _controller.ResendAuthorizationAsync(null, null);
                    if (resendData?.Item1 != null)
                    {
                        MessageBox.Show("The selected Authorize Link was successfully resent to the phone number on record.",
                            "Resend Authorize Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (resendData?.Item2 != null)
                    {
                        // The enrollment card from this dialog's layout is handed to a separate
                        // modal dialog.
                        EnrollmentDlg enrollmentDlg = new EnrollmentDlg(cardLayout.Get(
                            AuthorizeLauncherController.ControllerState.ENROLLMENT.ToString()));
                        enrollmentDlg.ShowDialog();
                        ActionPerformed = InvoiceActions.ENROLL;
                    }
                    else
                    {
                        MessageBox.Show("An error occurred resending the selected Authorize Link.",
                            "Resend Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case InvoiceActions.APPEND:
                    // TryParse sets its out value to zero on failure, so a null or non-numeric
                    // amount prefills 0.
                    decimal.TryParse(_controller.DetailsInvoice?.amount, out decimal parsedTotalAmount);
                    decimal.TryParse(_controller.DetailsInvoice?.taxAmount, out decimal parsedTaxAmount);
                    // A nested dialog in append mode collects the new details, starting at the
                    // information step with the customer name locked.
                    AuthorizeLauncherDlg appendDlg = new AuthorizeLauncherDlg()
                    {
                        IsAppendWorkflow = true,
                        MobilePhone = _controller.DetailsInvoice?.phone,
                        CustomerName = _controller.DetailsInvoice?.name,
                        CustomerNameLocked = true,
                        OrderNumber = _controller.DetailsInvoice?.merchantOrderNumber,
                        TotalAmount = parsedTotalAmount,
                        TaxAmount = parsedTaxAmount,
                        LineItems = _controller.LineItems
                    };

                    // Only an OK close, reached from its review step, leads to the append call,
                    // which uses the link code of the currently shown details.
                    if (appendDlg.ShowDialog(this) == DialogResult.OK)
                    {
                        Tuple<Invoice, EnrollmentDetails> appendData =
                            await _controller.AppendAuthorizationAsync(_controller.DetailsInvoice?.linkCode, appendDlg.SubmitInvoice);
                        if (appendData?.Item1 != null)
                        {
                            MessageBox.Show("The selected Authorize Link was successfully appended.",
                                "Append Authorize Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            // Reloads the details so the panel shows the appended link.
                            _controller.MoveToDetailsState(_controller.DetailsInvoice?.linkCode);
                        }
                        else if (appendData?.Item2 != null)
                        {
                            EnrollmentDlg enrollmentDlg = new EnrollmentDlg(cardLayout.Get(
                                AuthorizeLauncherController.ControllerState.ENROLLMENT.ToString()));
                            enrollmentDlg.ShowDialog();
                            ActionPerformed = InvoiceActions.ENROLL;
                            // The details are reloaded after enrollment as well, so the panel
                            // reflects the current link.
                            _controller.MoveToDetailsState(_controller.DetailsInvoice?.linkCode);
                        }
                        else
                        {
                            MessageBox.Show("An error occurred appending to the existing Authorize Link.",
                                "Append Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    break;

                case InvoiceActions.DELETE:
                    // A null link code is passed here, where ProcessImmediate passes the code
                    // explicitly.
                    if (await _controller.UpdateAuthorizationAsync(null, AuthorizationStatus.VOIDED))
                    {
                        MessageBox.Show("The selected Authorize Link was successfully deleted.",
                            "Delete Authorize Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        // A successful delete ends this dialog with OK, because there is no longer
                        // a link to show.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("An error occurred deleting the selected Authorize Link.",
                            "Delete Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case InvoiceActions.CLOSE:
                    if (await _controller.UpdateAuthorizationAsync(null, AuthorizationStatus.CLOSED))
                    {
                        MessageBox.Show("The selected Authorize Link was successfully closed.",
                            "Close Authorize Link Success", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else
                    {
                        MessageBox.Show("An error occurred closing the selected Authorize Link.",
                            "Close Authorize Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                case InvoiceActions.CREATEPAYLINK:
                    // The pay dialog receives the current link, this dialog's lock flags and its
                    // line items.
                    payLauncherDlg = new PayLauncherDlg()
                    {
                        AuthorizeLink = _controller.DetailsInvoice,
                        TaxAmountLocked = this.TaxAmountLocked,
                        TotalAmountLocked = this.TotalAmountLocked,
                        LineItems = this.LineItems
                    };

                    DialogResult createPayLinkDlg = payLauncherDlg.ShowDialog(this);
                    // OK shows a success message unless the pay dialog ended in enrollment. Cancel
                    // is silent, and any other result is reported as an error.
                    if (createPayLinkDlg == DialogResult.OK)
                    {
                        if (payLauncherDlg.ActionPerformed != InvoiceActions.ENROLL)
                        {
                            MessageBox.Show("A Pay Link was successfully created.", "Create Pay Link Success",
                                MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        DialogResult = DialogResult.OK;
                        Close();
                    }
                    else if (createPayLinkDlg != DialogResult.Cancel)
                    {
                        MessageBox.Show("An error occurred creating a Pay Link from the selected Authorize Link.",
                            "Create Pay Link Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Concatenating a null label still gives "Status: ", so a missing details invoice does not
        /// throw here.
        /// </summary>
        private void SetStatusLabel()
        {
            lblStatus.Text = "Status: " + _controller.DetailsInvoice?.AuthorizationLabel;
            lblStatus.Show();
        }

        /// <summary>
        /// Opens the full list and, if the user confirms with OK, jumps to the details of the
        /// chosen link.
        /// </summary>
        private void ShowAllInvoices(object sender, EventArgs e)
        {
            // show all Authorize Links and view the selected one
            AuthorizeLinksStatusDlg statusDlg = new AuthorizeLinksStatusDlg(apiController: null, invoices: null)
            {
                CanCreateNewLink = true
            };

            if (statusDlg.ShowDialog() == DialogResult.OK)
            {
                _controller.MoveToDetailsState(statusDlg.SelectedRecord.linkCode);
            }
        }

        /// <summary>
        /// Anything that is not an IAuthorizeLauncherPanel, including a null lookup, is ignored
        /// without a message.
        /// </summary>
        private void ShowPanel(UserControl panelToShow)
        {
            if (panelToShow is IAuthorizeLauncherPanel authPanel)
            {
                // request panel navigation
                authPanel.SetPanelShown(true, out string errorMessage);
                if (string.IsNullOrEmpty(errorMessage))
                {
                    // panel was successfully navigated
                    cardLayout.Show(panelToShow);

                    // Updated only after the card is actually shown, so BtnNext_Click always acts
                    // on the visible panel.
                    _currentPanel = authPanel;

                    if (authPanel as IdentificationPanel is IdentificationPanel idPanel)
                    {
                        // set cursor to mobile/email textbox
                        idPanel.AssignFocus();
                    }
                    else
                    {
                        // always set the keyboard focus to the next button if we reach here
                        btnNext.Select();
                    }
                }
                else
                {
                    // On refusal the previous card and _currentPanel stay in place, and the error
                    // is only logged.
                    Logger.Log("AuthorizeLauncher navigation could not be completed due to a panel validation error.");
                }
            }
        }

        /// <summary>
        /// The bool argument says whether a link is currently selected.
        /// </summary>
        private void ShowViewButton(object sender, bool e)
        {
            btnView.Enabled = e;
        }

        /// <summary>
        /// Reuses the View click path, so a double-click goes through the same selection check.
        /// </summary>
        private void ViewInvoiceFromCustomerLinks(object sender, EventArgs e)
        {
            btnView.PerformClick();
        }

        /// <summary>
        /// Blocks the calling thread until the load finishes; a fault in the task surfaces as an
        /// exception from Wait.
        /// </summary>
        private Invoice LoadInvoiceDetailByLinkCode(string linkCode)
        {
            Task<Invoice> loadTask = _controller.LoadAuthorizationAsync(linkCode);
            loadTask.Wait();
            return loadTask.Result;
        }

        /// <summary>
        /// Releases the designer-created components before the base form disposes its controls.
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
        /// Builds a three-row layout: logo with status label, a stretching card area, and a
        /// centered button row. Cancel is both the form's CancelButton and carries
        /// DialogResult.Cancel, so pressing Esc closes with Cancel. The form's Load, Shown and
        /// FormClosing handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AuthorizeLauncherDlg));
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
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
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
            // AuthorizeLauncherDlg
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
            Name = "AuthorizeLauncherDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Authorize Launcher";
            FormClosing += AuthorizeLauncherDlg_FormClosing;
            Load += AuthorizeLauncherDlg_Load;
            Shown += AuthorizeLauncherDlg_Shown;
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
