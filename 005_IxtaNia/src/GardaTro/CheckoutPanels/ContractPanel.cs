/*
 * Gets a loan contract to the customer, collects the verification code found in it, and uploads
 * the customer's signature together with that code. Print and Email clicks call GenerateContract,
 * which starts an async request on the shared service client and shows a modal progress dialog
 * until ProcessGardaTroCompleted closes it. That handler stores the code, then either writes and
 * prints the PDF through a chain of BeginInvoke steps or asks on the card terminal whether the
 * text message arrived. The code reaches txtConfirmationCode by typing or through the terminal
 * prompt, which submits the parent form. Submit checks the code locally only for printed
 * contracts, then captures a signature and uploads it so the server can judge the code.
 */
using IxtaNia.com.talmetro.trans;
using IxtaNia.CreditFacility;
using IxtaNia.GardaTro.CheckoutPanels;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.IO;
using Extensions;
using System.Threading.Tasks;

namespace IxtaNia.GardaTro.CheckoutPanels
{
    internal partial class ContractPanel : UserControl, ICheckoutPanel, IContractPanel
    {
        /// <summary>
        /// How the contract reached the customer; it decides whether Submit checks the code locally
        /// and which branch ProcessGardaTroCompleted takes.
        /// </summary>
        private enum ContractRequest { SMS, Print, Email }
        /// <summary>
        /// SMS is the starting state and is restored by Init; only the Print and Email buttons
        /// change it.
        /// </summary>
        private ContractRequest _requestMethod = ContractRequest.SMS;

        /// <summary>
        /// Appended by Init when the card terminal can prompt the customer; the customer types the
        /// code on the terminal.
        /// </summary>
        private const string InstrTerminal =
            "The customer will need to enter the Verification\r\n"
            + "Code found in the loan contract."
            + "\r\n";
        /// <summary>
        /// Replaces the label after a print when a terminal is available.
        /// </summary>
        private const string InstrPrintedTerminal =
            "The loan contract has been printed.\r\n\r\n"
            + "The customer will need to enter the Verification\r\n"
            + "Code found in the loan contract."
            + "\r\n";
        /// <summary>
        /// Appended by Init when there is no terminal, so the operator types the code into
        /// txtConfirmationCode.
        /// </summary>
        private const string InstrNoTerminal =
            "Please enter the Verification Code below to continue.\r\n";
        /// <summary>
        /// Shown by DocsDeliveredNoTerminal after printing without a terminal.
        /// </summary>
        private const string InstrPrintedNoTerminal =
            "The loan contract has been printed.\r\n\r\n"
            + "Please enter the Verification Code below to continue.\r\n";
        /// <summary>
        /// Shown by DocsDeliveredNoTerminal after an email request without a terminal.
        /// </summary>
        private const string InstrEmailedNoTerminal =
            "The loan contract has been sent via email.\r\n\r\n"
            + "Please enter the Verification Code below to continue.\r\n";

        /// <summary>
        /// Suffix used both to name each saved contract PDF and to find old ones in CleanupOldDocs,
        /// so both places stay in step.
        /// </summary>
        private const string ContractFileIdentifier = "-gardaTroContract.pdf";

        /// <summary>
        /// Null when the hosting form does not implement ICheckoutPanelParentForm; every member
        /// below that uses it expects a proper parent.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;

        public SecurePostResult Result { get; private set; } = null;

        /// <summary>
        /// Both ids come from the parent's application status and are sent with every contract and
        /// signature request.
        /// </summary>
        private string ApplicationId => ParentCheckoutForm.ApplicationStatus.ApplicationId;
        private string LocationId => ParentCheckoutForm.ApplicationStatus.LocationId;

        /// <summary>
        /// Temp path of the last PDF written by CreatePdf; WebPrintPdf loads it into the browser.
        /// </summary>
        private string _pdfFilename;
        /// <summary>
        /// Code returned with the generated contract; Submit compares it with the typed code in
        /// Print mode, and the terminal prompt takes its length from it.
        /// </summary>
        private string _pdfVerificationCode;

        /// <summary>
        /// Path of the captured signature bitmap; it is cleared when the server rejects the
        /// signature, so RequireSignature captures a new one.
        /// </summary>
        private string _sigBmpFilename;
        public string SigBmpFilename => _sigBmpFilename;

        /// <summary>
        /// Keeps WebPrintPdf from adding the DocumentCompleted handler again on a second print,
        /// which would print twice.
        /// </summary>
        private bool _webBrowserDocumentCompletedSubscribed;
        /// <summary>
        /// Set by Close; a contract response that arrives after that no longer writes or prints the
        /// PDF.
        /// </summary>
        private bool _closed;

        /// <summary>
        /// One service instance carries both the synchronous signature upload and the async
        /// contract request, whose completion event is wired once in the constructor.
        /// </summary>
        private UIDLLService _client;

        /// <summary>
        /// Modal dialog shown while the contract is fetched; CloseProgressDialog clears it so a
        /// late ShowDialog is skipped.
        /// </summary>
        private ProgressDlg _progressDlg;

        /// <summary>
        /// The completion handler is attached once, here. Every async request from this panel,
        /// including repeated Print or Email clicks, ends in ProcessGardaTroCompleted.
        /// </summary>
        public ContractPanel()
        {
            _client = GardaTroApi.GetService();
            _client.processGardaTroCompleted += new processGardaTroCompletedEventHandler(ProcessGardaTroCompleted);
            InitializeComponent();
        }

        /// <summary>
        /// Resets every per-contract value so a new checkout starts in SMS mode with no code, PDF
        /// or signature, then adds the terminal or no-terminal instruction to the label's existing
        /// text.
        /// </summary>
        public void Init()
        {
            _pdfFilename = null;
            _pdfVerificationCode = null;
            _requestMethod = ContractRequest.SMS;
            _sigBmpFilename = null;
            Result = null;
            txtConfirmationCode.Clear();

            Logger.Log($"ContractPanel:TerminalPromptable: {ParentCheckoutForm.TerminalPromptable}");
            if (ParentCheckoutForm.TerminalPromptable)
            {
                lblInstructions.Text += InstrTerminal;
            }
            else
            {
                lblInstructions.Text += InstrNoTerminal;
            }
        }

        /// <summary>
        /// PromptForReceiptOfDocument returns true only when the terminal prompt worked and the
        /// customer said the text message did not arrive; in that case the contract is printed
        /// instead.
        /// </summary>
        public void Shown()
        {
            // offer to print
            if (PromptForReceiptOfDocument())
            {
                MessageBox.Show(this, "Customer did not recieve the loan contract document via text message. " +
                    "The loan contract document will now be printed.", "Contract Delivery", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                btnPrintDocs.PerformClick();
            }
        }

        public void Close()
        {
            _closed = true;
        }

        /// <summary>
        /// Only checks that a code was entered; whether it is correct is decided in Submit or by
        /// the server.
        /// </summary>
        public bool ValidateForm()
        {
            bool ValidateForm = !string.IsNullOrEmpty(this.txtConfirmationCode.Text);

            if (!ValidateForm)
            {
                ParentCheckoutForm.FormErrors.SetError(this.txtConfirmationCode, "Verification Code is required.");
                MessageBox.Show(this.ParentForm, "Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return ValidateForm;
        }

        /// <summary>
        /// Returns true only after a signature upload the server accepts. For a printed contract
        /// the code is compared locally first, so a wrong code never reaches the signature step;
        /// for SMS or email the server reports a wrong code through invalidCode.
        /// </summary>
        public bool Submit()
        {
            var Success = false;

            if (ValidateForm())
            {
                if (_requestMethod == ContractRequest.Print
                    && txtConfirmationCode.Text != _pdfVerificationCode)
                {
                    ParentCheckoutForm.FormErrors.SetError(this.txtConfirmationCode, "Invalid PIN.");
                }
                else
                {
                    // The loop repeats only when an upload was rejected for the signature and the
                    // operator chose OK; a rejected code or a Cancel ends it with Success false.
                    DialogResult dr;

                    do
                    {
                        dr = DialogResult.None;
                        // After a rejected signature _sigBmpFilename is null, so this captures a
                        // new signature before the retry.
                        RequireSignature();

                        Success = UploadSignature(out var invalidCode, out var invalidSignature);

                        if (invalidCode)
                        {
                            ParentCheckoutForm.FormErrors.SetError(this.txtConfirmationCode, "Invalid PIN.");
                        }
                        else if (invalidSignature)
                        {
                            dr = MessageBox.Show("There was an error uploading the signature. Please try again.",
                                "Signature Capture Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Hand);
                        }

                    } while (dr == DialogResult.OK);
                }
            }

            return Success;
        }

        /// <summary>
        /// Scales the signature to a 400 by 100 PNG, sends it with the typed code, and sorts the
        /// outcome into success, wrong code, rejected signature, or a general error that opens the
        /// parent's abort dialog. Wrong code and rejected signature are reported through the out
        /// flags and leave the abort dialog to the caller's handling.
        /// </summary>
        private bool UploadSignature(out bool invalidCode, out bool invalidSignature)
        {
            invalidCode = invalidSignature = false;
            bool Success = false;
            string Error = null;
            // MaxRetries 1 allows two attempts: the first pass leaves 0, which still meets the >=
            // 0 test, and the second leaves -1 and stops. Only transport, status and parse
            // failures retry, since the two flags end the loop.
            int MaxRetries = 1;
            string sigFilenameScaled;

            using (Bitmap bmScaled = ImageHelper.ScaleToFixedSize(new Bitmap(_sigBmpFilename), 400, 100))
            {
                // The scaled file is added to TempFiles.Files, which keeps a record of it in that
                // shared list.
                sigFilenameScaled = Path.GetTempFileName() + TempFiles.TempIdentifier;
                bmScaled.Save(sigFilenameScaled, ImageFormat.Png);
                TempFiles.Files.Add(sigFilenameScaled);
            }

            // The signature is read and encoded once, so each retry sends the same data.
            var sigData = SecurePostBase.Base64Encode(sigFilenameScaled);
            Logger.Trace("Signature Filename: " + sigFilenameScaled);

            do
            {
                try
                {
                    var ProcessLoginInfo = GardaTroApi.GetUploadSignatureRequest(LocationId, ApplicationId, sigData, txtConfirmationCode.Text);
                    Logger.Trace("processGardaTro: " + ProcessLoginInfo.path + "\n\tData: " + ProcessLoginInfo.data);
                    this.ParentForm.Cursor = Cursors.WaitCursor;
                    responseDetails rdProcessLogin = _client.processGardaTro(ProcessLoginInfo);
                    this.ParentForm.Cursor = Cursors.Default;
                    Logger.Trace("Status: " + rdProcessLogin?.status + "\nAdditionalDetails: " + rdProcessLogin?.additionaldetails);

                    if (rdProcessLogin == null)
                    {
                        Error = "Empty response";
                        Logger.Log("UploadSignature failed: Empty response");
                    }
                    else if (rdProcessLogin.status == null)
                    {
                        Error = "Empty status";
                        Logger.Log("UploadSignature failed: Empty status");
                    }
                    else if (!rdProcessLogin.status.StartsWith("200"))
                    {
                        Error = "Declined: (" + rdProcessLogin.status + ")";
                        Logger.Error("UploadSignature declined: Status - " + rdProcessLogin.status);
                    }
                    else
                    {
                        var v = new GardaTroApi.UploadSignatureResponse();
                        GardaTroApi.UploadSignatureResponse confirmPromoResponse = null;
                        try
                        {
                            confirmPromoResponse = v.FromJSON<GardaTroApi.UploadSignatureResponse>(rdProcessLogin.additionaldetails);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }

                        if (confirmPromoResponse == null)
                        {
                            Error = "Failed to parse signature upload response";
                        }
                        else if (!confirmPromoResponse.is_correct_code)
                        {
                            Logger.Log("UploadSignature failed: " + confirmPromoResponse.result_message);
                            invalidCode = true;
                        }
                        else if (!confirmPromoResponse.signature_uploaded)
                        {
                            Logger.Log("UploadSignature failed: " + confirmPromoResponse.result_message);
                            invalidSignature = true;
                            // Clearing the path makes RequireSignature capture again when Submit
                            // retries.
                            _sigBmpFilename = null;
                        }
                        else
                        {
                            Logger.Trace("UploadSignature successful");
                            Success = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Error = ex.Message;
                    Logger.Error(ex);
                }

                MaxRetries--;
            }
            while (!Success && !invalidCode && !invalidSignature && MaxRetries >= 0);

            // A wrong code or rejected signature is left to Submit; only other errors end the
            // checkout through AbortDialog.
            if (!invalidCode && !invalidSignature && !string.IsNullOrEmpty(Error))
            {
                var abortMessage = $"There was a problem signing the contract ({Error})." + $"\n{CreditAppUtil.SUPPORT_CONTACT_ERROR}";
                ParentCheckoutForm.AbortDialog(abortMessage);
            }

            return Success;
        }

        /// <summary>
        /// Tries the default signature pad up to three times, stopping at the first capture that
        /// gives a file. If none does, it tells the operator and loops on mouse capture until a
        /// file exists, so it only returns with _sigBmpFilename set.
        /// </summary>
        private void RequireSignature()
        {
            QuataTra.Parameters.SignaturePrompt = "Sign here to agree to the contract";

            for(int retry = 0; retry < 3; retry++)
            {
                CaptureSignature(ref _sigBmpFilename);
                if (!string.IsNullOrEmpty(_sigBmpFilename))
                {
                    break;
                }
            }

            if (string.IsNullOrEmpty(_sigBmpFilename))
            {
                MessageBox.Show(this, "A signature is required. Please use the mouse to sign.", this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                do
                {
                    CaptureSignature(ref _sigBmpFilename, useMouse: true);
                }
                while (string.IsNullOrEmpty(_sigBmpFilename));
            }
        }

        /// <summary>
        /// Uses a new SignaturePadMgr each call. Asking for mouse input, or having no pad
        /// available, changes the shared QuataTra and DalvoNo settings to mouse input and runs Init
        /// again so the manager picks them up. The filename changes only when the dialog returns
        /// OK, and the result tells whether a filename is now set.
        /// </summary>
        private bool CaptureSignature(ref string sigFilename, bool useMouse = false)
        {
            var sigPadMgr = new SignaturePadMgr();
            sigPadMgr.Init();
            if (useMouse || !sigPadMgr.Available)
            {
                QuataTra.Parameters.SignaturePad = "Mouse";
                DalvoNo.Settings.AllowMousePhoneSig = false;
                sigPadMgr.Init();
            }

            var form = new SigRequiredDlg(sigPadMgr, false);

            if (form.ShowDialog(this) == DialogResult.OK)
            {
                sigFilename = form.SigBmpFilename;
            }

            return !string.IsNullOrEmpty(sigFilename);
        }

        #region handlers

        #region methods

        /// <summary>
        /// Runs through BeginInvoke once the contract has been delivered and there is no terminal.
        /// The label changes for Print and Email only, because SMS keeps the text Init set; then
        /// the operator can print again and type the code.
        /// </summary>
        private void DocsDeliveredNoTerminal(object sender, EventArgs e)
        {
            switch (_requestMethod)
            {
                case ContractRequest.Print:
                    lblInstructions.Text = InstrPrintedNoTerminal;
                    break;
                case ContractRequest.Email:
                    lblInstructions.Text = InstrEmailedNoTerminal;
                    // Email can be requested only once per panel after a delivery, while printing
                    // stays available.
                    btnEmailDocs.Enabled = false;
                    break;
            }

            btnPrintDocs.Enabled = true;
            txtConfirmationCode.Enabled = true;
        }

        #endregion

        #region events

        /// <summary>
        /// GenerateContract blocks in the modal progress dialog, so the wait cursor is set only
        /// after the request has finished.
        /// </summary>
        private void btnPrintDocs_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Print;
            GenerateContract();
            ParentForm.Cursor = Cursors.WaitCursor;
        }

        #endregion

        /// <summary>
        /// Disables the code box and both buttons so no second request starts while one is pending.
        /// ShowDialog is skipped when the completion handler has already closed and cleared the
        /// dialog.
        /// </summary>
        private void GenerateContract()
        {
            txtConfirmationCode.Enabled = false;
            btnPrintDocs.Enabled = false;
            btnEmailDocs.Enabled = false;

            var request = GardaTroApi.GetGenerateContractRequest(LocationId, ApplicationId);
            _progressDlg = new ProgressDlg("Retreiving GardaTro contract...");

            Logger.Trace("processGardaTro: " + request.path);
            _client.processGardaTroAsync(request);

            if (_progressDlg != null && !_progressDlg.IsDisposed)
            {
                _progressDlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles every async contract request. A null status counts as success; only a non-null
        /// status that does not start with "200" fails. The code is stored before the branch, so
        /// both Print and SMS/Email paths can use it. Any error ends the checkout through
        /// AbortDialog.
        /// </summary>
        private void ProcessGardaTroCompleted(object sender, processGardaTroCompletedEventArgs e)
        {
            ParentForm.Cursor = Cursors.Default;

            CloseProgressDialog();

            Logger.Trace("Status: " + e.Result?.status + "\nAdditionalDetails: " + e.Result?.additionaldetails);

            string error = null;
            if (e.Error != null)
            {
                error = e.Error.Message;
            }
            else if (e.Result == null)
            {
                error = "Failed to retrieve document: Empty response!";
            }
            else if (e.Result.status != null && !e.Result.status.StartsWith("200"))
            {
                error = "Failed to retrieve document: " + e.Result.status;
            }
            else if (string.IsNullOrEmpty(e.Result.additionaldetails))
            {
                error = "Failed to retrieve document: Empty response details!";
            }
            else
            {
                var v = new GardaTroApi.GenerateContractResponse();
                GardaTroApi.GenerateContractResponse contractResponse = null;
                try
                {
                    contractResponse = v.FromJSON<GardaTroApi.GenerateContractResponse>(e.Result.additionaldetails);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }

                if (contractResponse == null)
                {
                    error = "Failed to parse document";
                }
                else if (string.IsNullOrEmpty(contractResponse.code))
                {
                    error = "No verification code recieved";
                }
                else
                {
                    _pdfVerificationCode = contractResponse.code;
                    Logger.Trace("Contract document verification code: " + _pdfVerificationCode);

                    if (_requestMethod == ContractRequest.Print)
                    {
                        // Printing is queued through BeginInvoke so this handler returns first; a
                        // closed panel or a failed PDF write skips it.
                        if (!_closed && CreatePdf(contractResponse, out error))
                        {
                            BeginInvoke((EventHandler)WebPrintPdf);
                        }
                    }
                    else
                    {
                        // The result is ignored here; printing after a missing text message is
                        // started only from Shown.
                        PromptForReceiptOfDocument();
                    }
                }
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error(error);
                ParentCheckoutForm.AbortDialog(error);
            }
        }

        /// <summary>
        /// Returns true only when the terminal prompt ran without error and the customer answered
        /// no. A yes enables the code box and queues the terminal code prompt. A prompt error shows
        /// a message and returns false. Without a terminal it queues DocsDeliveredNoTerminal and
        /// returns false.
        /// </summary>
        private bool PromptForReceiptOfDocument()
        {
            var sendDocument = true;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                bool bConfirmed =
                        ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(
                            ParentCheckoutForm.Win32Window,
                            "Confirm Document Received",
                            "Confirm Document Received",
                            out string error,
                            new[] {
                                    "Have you received the loan contract",
                                    "document sent via text message?"
                            }
                        );

                if (string.IsNullOrEmpty(error))
                {
                    if (bConfirmed)
                    {
                        sendDocument = false;
                        txtConfirmationCode.Enabled = true;
                        BeginInvoke((EventHandler)PromptTerminalForConfirmationCode);
                    }
                    // The print button comes back after any answered prompt, so a customer who
                    // said yes can still get a printout.
                    btnPrintDocs.Enabled = true;
                }
                else
                {
                    sendDocument = false;
                    var message = $"There was a problem confirming receipt of the contract ({error}).";
                    MessageBox.Show(ParentCheckoutForm.Win32Window, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {
                sendDocument = false;
                BeginInvoke((EventHandler)DocsDeliveredNoTerminal);
            }

            return sendDocument;
        }

        /// <summary>
        /// Decodes the base64 contract into a new temp file and then removes old contract files.
        /// Outside Print mode it always returns true; in Print mode it returns true only if the
        /// file was written, so a null response gives false with no error text.
        /// </summary>
        private bool CreatePdf(GardaTroApi.GenerateContractResponse response, out string error)
        {
            error = null;
            _pdfFilename = null;

            if (response != null)
            {
                if (string.IsNullOrEmpty(response.contract))
                {
                    error = "No document received";
                }
                else
                {
                    try
                    {
                        // GetTempFileName creates an empty file, and the suffix makes a second
                        // name next to it that CleanupOldDocs can match later.
                        var pdfFilename = Path.GetTempFileName() + ContractFileIdentifier;
                        File.WriteAllBytes(pdfFilename, Convert.FromBase64String(response.contract));
                        _pdfFilename = pdfFilename;
                        Logger.Trace("Contract document: " + pdfFilename);
                        CleanupOldDocs();
                    }
                    catch (Exception ex)
                    {
                        error = "Unable to create contract document!";
                        Logger.Error(error + " " + ex.Message);
                    }
                }
            }

            return _requestMethod == ContractRequest.Print ? _pdfFilename != null : true;
        }

        /// <summary>
        /// Deletes contract PDFs in the temp folder created more than seven days ago; the file just
        /// written is newer and stays. A file that cannot be deleted is logged and left for a later
        /// run.
        /// </summary>
        private void CleanupOldDocs()
        {
            string[] staleTempPDFloanApplicationFiles = Directory.GetFiles(Path.GetTempPath(), "*" + ContractFileIdentifier);
            var maxAge = DateTime.Now.AddDays(-7);
            foreach (var file in staleTempPDFloanApplicationFiles)
            {
                if (File.GetCreationTime(file) < maxAge)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception ex)
                    {
                        Logger.Trace("CleanupOldDocs:delete file:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the PDF into the hidden WebBrowser; DocumentCompleted then starts printing, so the
        /// flag keeps that handler to one subscription.
        /// </summary>
        private void WebPrintPdf(object sender, EventArgs e)
        {
            ParentForm.Cursor = Cursors.WaitCursor;

            if (!_webBrowserDocumentCompletedSubscribed)
            {
                this.webBrowser1.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(WebBrowser1_DocumentCompleted);
                _webBrowserDocumentCompletedSubscribed = true;
            }

            webBrowser1.Url = new Uri(_pdfFilename);
        }

        private async void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Waits a second after the load before printing, then goes back through BeginInvoke to
            // print from the message queue.
            await Task.Delay(1000);
            this.BeginInvoke((EventHandler)PerformWebBrowserPrintAsync);
        }

        /// <summary>
        /// Print is followed by DoEvents so pending messages are processed before PrintCompleted is
        /// queued.
        /// </summary>
        private void PerformWebBrowserPrintAsync(object sender, EventArgs e)
        {
            this.webBrowser1.Print();
            Application.DoEvents();
            ParentForm.Cursor = Cursors.Default;

            this.BeginInvoke((EventHandler)PrintCompleted);
        }

        /// <summary>
        /// Waits three seconds before asking the operator to hand over the printout, then moves to
        /// code entry: the terminal prompt when one is available, otherwise the manual
        /// instructions.
        /// </summary>
        private async void PrintCompleted(object sender, EventArgs e)
        {
            await Task.Delay(3000);

            MessageBox.Show(ParentForm, "Please give the printout to the customer.", ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Question);

            this.btnPrintDocs.Enabled = true;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                txtConfirmationCode.Enabled = true;
                BeginInvoke((EventHandler)PromptTerminalForConfirmationCode);
            }
            else
            {
                BeginInvoke((EventHandler)DocsDeliveredNoTerminal);
            }
        }

        /// <summary>
        /// Asks the customer to key the code on the terminal. The allowed length equals the length
        /// of the stored code, so a six-character code gives 6 for both limits; with no stored code
        /// both are 5. A code that was entered goes into the text box and the parent form submits
        /// it.
        /// </summary>
        private void PromptTerminalForConfirmationCode(object sender, EventArgs e)
        {
            if (_requestMethod == ContractRequest.Print)
            {
                lblInstructions.Text = InstrPrintedTerminal;
            }

            var prompt = PinPadPrompts.VerificationCode;
            prompt.MinInputLength = _pdfVerificationCode?.Length ?? 5;
            prompt.MaxInputLength = _pdfVerificationCode?.Length ?? 5;

            // Only readers that support credit application prompts show the three explaining
            // lines.
            if (ParentCheckoutForm.CardReaderMgr.SupportsCreditAppPrompts)
            {
                ParentCheckoutForm.CardReaderMgr.SetLineDisplays(new[] {
                    "Please enter the 5-digit verification code",
                    "that appears in the loan contract to",
                    "confirm you have the loan agreement."});
            }

            DialogResult dr = ParentCheckoutForm.CardReaderMgr.PromptNumInput(this, prompt.PromptId, prompt.MinInputLength, prompt.MaxInputLength, prompt.MaskInput,
                out string inputValue, out string inputError);

            if (dr == DialogResult.OK && string.IsNullOrEmpty(inputError) && !string.IsNullOrEmpty(inputValue))
            {
                this.txtConfirmationCode.Text = inputValue;
                ParentCheckoutForm.PerformSubmit();
            }
            else if (!string.IsNullOrEmpty(inputError))
            {
                HardwareMessaging.ShowPromptErrorMessage(this, inputError);
            }
        }

        /// <summary>
        /// Focusing the code box starts the terminal prompt, queued through BeginInvoke so the
        /// Enter event finishes first.
        /// </summary>
        private void txtConfirmationCode_Enter(object sender, EventArgs e)
        {
            if (ParentCheckoutForm.TerminalPromptable)
            {
                BeginInvoke((EventHandler)PromptTerminalForConfirmationCode);
            }
        }

        /// <summary>
        /// Same flow as Print, but the completion handler asks about delivery instead of writing
        /// and printing a PDF.
        /// </summary>
        private void btnEmailDocs_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Email;
            GenerateContract();
            ParentForm.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Nulling the field after Close makes GenerateContract skip ShowDialog when the response
        /// came back before it got there.
        /// </summary>
        private void CloseProgressDialog()
        {
            if (_progressDlg != null && !_progressDlg.IsDisposed)
            {
                _progressDlg.Close();
                _progressDlg = null;
            }
        }

        #endregion
    }
}
