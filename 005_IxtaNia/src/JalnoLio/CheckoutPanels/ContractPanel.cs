/*
 * Runs the loan contract step of a checkout. The clerk picks email or print, and the panel asks
 * the gateway client for the contract asynchronously. ProcessAmffCompleted then either saves the
 * returned PDF and prints it through the embedded browser, or asks whether the emailed copy
 * arrived. After delivery the verification code comes from the card reader prompt or the text box,
 * and Submit compares it with the code the server returned; a match leads to signature capture and
 * a confirm-contract call. Follow-up steps are queued with BeginInvoke, and the host form must
 * implement ICheckoutPanelParentForm because nearly every step reads ParentCheckoutForm.
 */
namespace IxtaNia.JalnoLio.CheckoutPanels
{
    using System;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using IxtaNia.CreditFacility;
    using com.talmetro.trans;
    using Extensions;

    internal partial class ContractPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Instruction text shown by Init. PromptTerminalForConfirmationCode replaces it with
        /// InstrPrintedTerminal, and DocsDeliveredNoTerminal replaces it with one of the two
        /// NoTerminal texts.
        /// </summary>
        private const string InstrBegin = "Click the Print or Email Loan Contract\r\nbutton below to continue.\r\n";
        private const string InstrPrintedTerminal = "The customer will need to enter the\r\nVerification Code found in the\r\nloan contract.\r\n";
        private const string InstrPrintedNoTerminal = "The loan contract has been printed.\r\n\r\nPlease enter the Verification Code below to continue.\r\n";
        private const string InstrEmailedNoTerminal = "The loan contract has been sent via email.\r\n\r\nPlease enter the Verification Code below to continue.\r\n";
        /// <summary>
        /// Set by the button handlers before GenerateContract runs. ProcessAmffCompleted, CreatePdf
        /// and DocsDeliveredNoTerminal later read it to decide between the print path and the email
        /// path.
        /// </summary>
        private ContractRequest _requestMethod;
        /// <summary>
        /// Path of the saved contract PDF. Only CreatePdf sets it, and WebPrintPdf turns it into
        /// the browser Url.
        /// </summary>
        private string _pdfFilename;
        /// <summary>
        /// Verification code from the generate-contract response. Submit requires the entered text
        /// to equal it exactly, and the terminal prompt uses its length as both minimum and maximum
        /// input length.
        /// </summary>
        private string _pdfVerificationCode;
        private string _initialsBmpFilename = null;
        private string _sigBmpFilename = null;
        /// <summary>
        /// Address returned with the contract, used only in the email receipt question.
        /// </summary>
        private string _customerEmail;

        //Client proxy for Secure Gateway Service to process transactions

        private readonly UIDLLService _client = null;

        /// <summary>
        /// Which delivery the clerk asked for. Print is the default value of the field until a
        /// button sets it.
        /// </summary>
        private enum ContractRequest
        {
            Print,
            Email
        }

        /// <summary>
        /// Null when the parent form does not implement the interface, so every member that reads
        /// it needs the panel hosted in such a form.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;

        public SecurePostResult Result { get; private set; }

        /// <summary>
        /// Read from the parent form on every access, so it reflects the current application status
        /// at the moment of the call.
        /// </summary>
        private string ApplicationId => ParentCheckoutForm.ApplicationStatus.ApplicationId;

        /// <summary>
        /// The token passed to the gateway requests is the LocationId of the application status.
        /// </summary>
        private string FenvetoToken => ParentCheckoutForm.ApplicationStatus.LocationId;

        /// <summary>
        /// The Completed handler is attached once here and serves both the email and the print
        /// request, because both go through processAmffAsync.
        /// </summary>
        public ContractPanel()
        {
            Result = null;
            //Instantiate our client object
            _client = FenvetoApi.GetService();
            //Subscribe to Completed event
            _client.processAmffCompleted += ProcessAmffCompleted;
            this.InitializeComponent();
        }

        #region ICheckoutPanel

        /// <summary>
        /// Resets the per-contract state so a new run starts from the first instruction text with
        /// no code entered. _customerEmail and _initialsBmpFilename are not reset here.
        /// </summary>
        public void Init()
        {
            _pdfFilename = null;
            _pdfVerificationCode = null;
            _sigBmpFilename = null;
            Result = null;
            lblInstructions.Text = InstrBegin;
            txtConfirmationCode.Clear();
            btnEmailDocs.Focus();
            Logger.Log($"ContractPanel:TerminalPromptable: {ParentCheckoutForm.TerminalPromptable}");
        }

        /// <summary>
        /// Only with a terminal: it asks the customer to pick a delivery option on the device and
        /// then clicks the matching button for them.
        /// </summary>
        public void Shown()
        {
            if (ParentCheckoutForm.TerminalPromptable)
            {
                int optionCnt;
                string[] options = {
                    "Email",
                    "Print"
                };
                string selected;

                // The out string is treated as error text: an empty value means a valid pick, and
                // the returned index follows the options array. For example, 0 clicks Email and 1
                // clicks Print; any other index does nothing.
                optionCnt = ParentCheckoutForm.CardReaderMgr.PromptForOptionSelection(this, "Loan Contract Delivery Option", "Loan Contract Delivery Option", options, out selected, true);
                if (string.IsNullOrEmpty(selected))
                {
                    if (optionCnt == 0)
                    {
                        btnEmailDocs.PerformClick();
                    }
                    else if (optionCnt == 1)
                    {
                        btnPrintDocs.PerformClick();
                    }
                }
                else
                {
                    // Reached when the prompt returned text, which is shown in the message and
                    // logged.
                    string message = $"There was an error obtaining delivery option selection ({selected}).";

                    Logger.Log(selected);
                    _ = MessageBox.Show(this, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        public void Close()
        {
        }

        /// <summary>
        /// A code is required only when a terminal can prompt for it. Without a terminal this
        /// returns true, and Submit's comparison with the server code still applies.
        /// </summary>
        public bool ValidateForm()
        {
            bool valid = false;

            // Remove the PIN required message when there's no terminal to prompt the pin
            if (ParentCheckoutForm.TerminalPromptable)
            {
                valid = !string.IsNullOrEmpty(txtConfirmationCode.Text);
                if (!valid)
                {
                    // Flags the text box through the parent's error provider before the general
                    // correction message appears.
                    ParentCheckoutForm.FormErrors.SetError(txtConfirmationCode, "Verification Code is required.");
                    _ = MessageBox.Show(ParentForm, "Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                valid = true;
            }

            return valid;
        }
        
        /// <summary>
        /// Returns true only when the entered code matches, a signature has been captured and the
        /// contract confirmation succeeded.
        /// </summary>
        public bool Submit()
        {
            bool processed = false;

            if (ValidateForm())
            {
                // Ordinal comparison with the server code. The text box forces upper case and
                // allows at most 6 characters, so a code that does not fit those limits can never
                // match.
                if(txtConfirmationCode.Text != _pdfVerificationCode)
                {
                    ParentCheckoutForm.FormErrors.SetError(txtConfirmationCode, "Invalid PIN.");
                }
                else
                {
                    // Blocks until a signature file exists, so ConfirmContract below always has a
                    // file to load.
                    RequireSignature();

                    // The bool passed in is not read by ConfirmContract, so the result comes only
                    // from the call's success.
                    processed = ConfirmContract(processed);
                }
            }

            return processed;
        }

        /// <summary>
        /// Sends the scaled signature to the gateway synchronously and retries on any failure. If
        /// every attempt fails and an error was recorded, the parent's AbortDialog is shown.
        /// </summary>
        private bool ConfirmContract(bool processed)
        {
            bool success = false;
            string error = null;
            // With 1, the loop makes two attempts. After a failed first attempt retries drops to 0
            // and the check 0 >= 0 repeats the loop; a second failure drops it to -1 and the loop
            // stops.
            int retries = 1;    // Number of retries after 1st attempt
            Bitmap bitmap = null;
            string sigFilename = null;
            // The signature is scaled to a fixed 400 by 100 and written as a JPEG to a new temp
            // file before it is encoded.
            using (bitmap = ImageHelper.ScaleToFixedSize(new Bitmap(_sigBmpFilename), 400, 100))
            {
                sigFilename = Path.GetTempFileName();
                bitmap.Save(sigFilename, ImageFormat.Jpeg);
            }

            // Encoded once before the loop, so each retry sends the same image data.
            string image64 = SecurePostBase.Base64Encode(sigFilename);
            Logger.Trace("Signature Filename: " + sigFilename);

            do
            {
                try
                {
                    ApiInfo apiInfo = FenvetoApi.GetConfirmContractRequest(FenvetoToken, ApplicationId, image64);

                    Logger.Trace($"processAmff: {apiInfo.path}\n\tData: {apiInfo.data}");

                    // The wait cursor covers the blocking processAmff call. The reset to the
                    // default cursor is on the success path of the try block.
                    ParentForm.Cursor = Cursors.WaitCursor;
                    responseDetails response = _client.processAmff(apiInfo);
                    ParentForm.Cursor = Cursors.Default;

                    Logger.Trace($"Status: {response?.status}\nAdditionalDetails: {response?.additionaldetails}");
                    // A response counts as a success only when it exists, has a status, and that
                    // status starts with "200". Each other case records its own error text for the
                    // final message.
                    if (response == null)
                    {
                        error = "Empty response";
                        Logger.Log("ConfirmContract failed: Empty response");
                    }
                    else if (response.status == null)
                    {
                        error = "Empty status";
                        Logger.Log("ConfirmContract failed: Empty status");
                    }
                    else if (!response.status.StartsWith("200"))
                    {
                        error = $"Declined: ({response.status})";
                        Logger.Error($"ConfirmContract declined: Status - {response.status}");
                    }
                    else
                    {
                        Logger.Trace("ConfirmContract successful");
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are recorded like declines, so they also use up a retry.
                    error = ex.Message;
                    Logger.Error(ex);
                }

                retries--;
            } while (!success && retries >= 0);

            // The message uses only the error from the last failed attempt.
            if (!success && !String.IsNullOrEmpty(error))
            {
                // When no attempt succeeded, the last error recorded is shown and passed to AbortDialog.
                var message = $"There was a problem confirming the contract ({error}).\n{CreditAppUtil.SUPPORT_CONTACT_ERROR}";

                ParentCheckoutForm.AbortDialog(message);
            }

            return success;
        }

        /// <summary>
        /// Same flow as RequireSignature, but for initials with its own prompt text and field. It
        /// loops until an initials file name exists.
        /// </summary>
        private void RequireInitials()
        {
            QuataTra.Parameters.SignaturePrompt = "Initial here to acknowledge the Truth in Lending Act disclosures and the Early Payoff Discount terms.";

            // Our first 3 attempts will be with whatever signature pad the user has selected
            const int TRIES_BEFORE_MOUSE = 3;

            // Up to three tries with the pad that was detected. The loop stops at the first try
            // that leaves a file name.
            for (int x = 0; x < TRIES_BEFORE_MOUSE; x++)
            {
                CaptureSignature(ref _initialsBmpFilename);
                if (!string.IsNullOrEmpty(_initialsBmpFilename))
                {
                    break;
                }
            }

            // The final set of tries prompt the signature capture to use the mouse
            if (string.IsNullOrEmpty(_initialsBmpFilename))
            {
                // After three failures the clerk is told to use the mouse. The do-while then never
                // ends until a capture succeeds.
                _ = MessageBox.Show(this, "Initials are required. Please use the mouse to initial.", this.Parent.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                do
                {
                    CaptureSignature(ref _initialsBmpFilename, true);
                }
                while (string.IsNullOrEmpty(_initialsBmpFilename));
            }
        }

        /// <summary>
        /// Asks for consent on the terminal when one is available, otherwise through a Yes/No box
        /// for the clerk. In both cases the result is true only on acceptance.
        /// </summary>
        private bool RequestInitials()
        {
            bool isAccept = false;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                const string PROMPT1 = "Accept here to initial your acknowledgement";
                const string PROMPT2 = "of the Truth in Lending Act disclosures and";
                const string PROMPT3 = "the Early Payoff Discount terms.";

                string selected;

                // The out text from the device is not checked here; only the returned bool
                // decides.
                isAccept = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(ParentCheckoutForm.Win32Window, "Disclosures and Terms Agreement", "Disclosures and Terms Agreement", out selected, PROMPT1, PROMPT2, PROMPT3);
            }
            else
            {
                string message = "The customer must accept to initial their acknowledgement of the Truth in Lending Act disclosures and the Early Payoff Discount terms.";
                message += "\n\nDoes the customer accept?";

                isAccept = MessageBox.Show(ParentCheckoutForm.Win32Window, message, "Disclosures and Terms Agreement", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }

            return isAccept;
        }

        /// <summary>
        /// Loops until _sigBmpFilename holds a name. Because CaptureSignature overwrites the ref
        /// only on OK, a name left from an earlier capture ends the loop at once; Init clears it.
        /// </summary>
        private void RequireSignature()
        {
            QuataTra.Parameters.SignaturePrompt = "Sign here to agree to the Agreement and Arbitration Provision.";

            // Our first 3 attempts will be with whatever signature pad the user has selected
            const int TRIES_BEFORE_MOUSE = 3;

            // Up to three tries with the pad that was detected, stopping at the first try that
            // yields a file name.
            for (int x = 0; x < TRIES_BEFORE_MOUSE; x++)
            {
                CaptureSignature(ref _sigBmpFilename);
                if (!string.IsNullOrEmpty(_sigBmpFilename))
                {
                    break;
                }
            }

            // The final set of tries prompt the signature capture to use the mouse
            if (string.IsNullOrEmpty(_sigBmpFilename))
            {
                // The mouse loop has no cancel exit: it keeps reopening the dialog until a
                // signature file name is returned.
                _ = MessageBox.Show(this, "A signature is required. Please use the mouse to sign.", this.Parent.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                do
                {
                    CaptureSignature(ref _sigBmpFilename, true);
                }
                while (string.IsNullOrEmpty(_sigBmpFilename));
            }
        }

        /// <summary>
        /// The ref is written only when the dialog returns OK. On cancel it keeps its earlier
        /// value, and the return value reflects that value too.
        /// </summary>
        private bool CaptureSignature(ref string sigFilename, bool useMouse = false)
        {
            var sigPad = new SignaturePadMgr();
            sigPad.Init();

            // Forcing the mouse or lacking a pad changes the shared SignaturePad and
            // AllowMousePhoneSig settings before the pad is initialised again. Nothing here
            // restores them afterwards.
            if (useMouse || !sigPad.Available)
            {
                QuataTra.Parameters.SignaturePad = "Mouse";
                DalvoNo.Settings.AllowMousePhoneSig = false;
                sigPad.Init();
            }

            // Instantiate input dialog
            SigRequiredDlg dlg = new SigRequiredDlg(sigPad, ParentForm.Text.Contains(FenvetoApi.JALNOLIOFINANCE));

            // The dialog's second argument is true when the parent form's caption contains
            // FenvetoApi.JALNOLIOFINANCE.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                sigFilename = dlg.SigBmpFilename;
            }

            return !String.IsNullOrEmpty(sigFilename);
        }

        #endregion ICheckoutPanel

        #region Events

        /// <summary>
        /// Final UI step when there is no terminal: it shows the matching instruction text and
        /// enables code entry so the clerk can type the code and submit.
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
                    // After an email, the email button stays disabled. In the print branch it also
                    // stays disabled, since GenerateContract disabled it and nothing here enables
                    // it again.
                    btnEmailDocs.Enabled = false;
                    break;
            }
            
            // Printing stays available in both branches, so a printed copy can still be made.
            btnPrintDocs.Enabled = true;
            txtConfirmationCode.Enabled = true;
        }

        /// <summary>
        /// Records the choice before GenerateContract, which needs it for the request flag and for
        /// routing in ProcessAmffCompleted.
        /// </summary>
        private void btnPrintDocs_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Print;

            GenerateContract();

            // Set after the request starts; ProcessAmffCompleted sets it back to the default
            // cursor.
            ParentForm.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Locks every control while the request runs. Which controls come back depends on how the
        /// request ends, and none do when it aborts.
        /// </summary>
        private void GenerateContract()
        {
            txtConfirmationCode.Enabled = false;
            btnPrintDocs.Enabled = false;
            btnEmailDocs.Enabled = false;

            // The last argument is true for an email request, false for print.
            ApiInfo apiInfo = FenvetoApi.GetGenerateContractRequest(FenvetoToken, ApplicationId, _requestMethod == ContractRequest.Email);

            Logger.Trace($"processAmff: {apiInfo.path}\n\tData: {apiInfo.data}");
            //Start the asynchronous operation.
            _client.processAmffAsync(apiInfo);
        }

        /// <summary>
        /// Checks the async result in order: transport error, missing result, non-200 status, empty
        /// details, and then a JSON parse. The first failure found becomes the error passed to
        /// AbortDialog at the end.
        /// </summary>
        void ProcessAmffCompleted(object sender, processAmffCompletedEventArgs e)
        {
            // Resets the cursor on every outcome, including errors.
            ParentForm.Cursor = Cursors.Default;
            Logger.Trace($"Status: {e.Result?.status}\nAdditionalDetails: {e.Result?.additionaldetails}");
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
                // Only a non-null status that does not start with "200" is rejected in this
                // branch.
                error = $"Failed to retrieve document: {e.Result.status}";
            }
            else if (string.IsNullOrEmpty(e.Result.additionaldetails))
            {
                error = "Failed to retrieve document: Empty response details!";
            }
            else
            {
                FenvetoApi.GenerateContractResponse response = null;
                try
                {
                    // A parse exception is logged and leaves response null, so it ends up as
                    // "Failed to parse document".
                    response = new FenvetoApi.GenerateContractResponse().FromJSON<FenvetoApi.GenerateContractResponse>(e.Result.additionaldetails);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex);
                }

                if (response == null)
                {
                    error = "Failed to parse document";
                }
                else if (!response.success)
                {
                    // The message built for the dialog includes the reference id when one is
                    // known.
                    error = GetFenvetoDataErrorMessage("Failed to Generate Document");
                }
                else
                {
                    // Saved before delivery starts, because Submit and the terminal prompt both
                    // depend on it.
                    _pdfVerificationCode = response.verificationCode.ToString();
                    Logger.Trace("Contract document verification code received");

                    _customerEmail = response.customerEmail;

                    if (_requestMethod == ContractRequest.Print)
                    {
                        // On the print path, if the PDF cannot be written, CreatePdf sets error
                        // and the abort below handles it. Otherwise printing is queued.
                        if (CreatePdf(response, out error))
                        {
                            BeginInvoke(new EventHandler(WebPrintPdf));
                        }
                    }
                    else    // ContractRequest.Email
                    {
                       // On the email path nothing is written to disk; the user only confirms
                       // receipt.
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
        /// Asks whether the emailed contract arrived, on the terminal or in a Yes/No box, and on a
        /// yes opens the code entry step for that mode.
        /// </summary>
        private void PromptForReceiptOfDocument()
        {
            if (ParentCheckoutForm.TerminalPromptable)
            {
                bool selected;
                string error;
                selected = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(ParentCheckoutForm.Win32Window, "Confirm Document Received", "Confirm Document Received", out error, "Have you received the loan contract", "document sent via email to", _customerEmail + "?");
                // The out string is error text. When it is empty, the print button comes back even
                // if the customer said no, so a printed copy is still possible.
                if (string.IsNullOrEmpty(error))
                {
                    if (selected)
                    {
                        txtConfirmationCode.Enabled = true;
                        BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
                    }

                    btnPrintDocs.Enabled = true;
                }
                else
                {
                    string message = $"There was a problem confirming receipt of the contract ({error}).";
                    _ = MessageBox.Show(ParentCheckoutForm.Win32Window, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // A No answer leaves all buttons disabled from GenerateContract.
                string message = "Has the customer recevied the loan contract document sent via email to " + _customerEmail + "?";
                if (MessageBox.Show(ParentCheckoutForm.Win32Window, message, "Confirm Document Received", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BeginInvoke(new EventHandler(DocsDeliveredNoTerminal));
                }
            }
        }

        /// <summary>
        /// Decodes the base64 PDF from the response into a temp file. The result is true on the
        /// print path only when a file was written, and always true on the email path.
        /// </summary>
        private bool CreatePdf(FenvetoApi.GenerateContractResponse response, out string error)
        {
            error = null;
            // Cleared first, so a failed write cannot leave an older file to be printed.
            _pdfFilename = null;

            if (response != null)
            {
                if (String.IsNullOrEmpty(response.contractPdf))
                {
                    error = "No document received";
                }
                else
                {
                    try
                    {
                        // The "-fenvetoContract.pdf" suffix is what CleanupOldDocs searches for.
                        // GetTempFileName also leaves its own empty .tmp file behind.
                        string workFilename = Path.GetTempFileName() + "-fenvetoContract.pdf";
                        // An invalid base64 string or a write error is caught below and reported
                        // as error.
                        File.WriteAllBytes(workFilename, Convert.FromBase64String(response.contractPdf));
                        _pdfFilename = workFilename;
                        Logger.Trace($"Contract document: {workFilename}");

                        // Runs only after a successful write, so old contracts are pruned when a
                        // new one is saved.
                        CleanupOldDocs();
                    }
                    catch (Exception ex)
                    {
                        error = "Unable to create contract document!";
                        Logger.Error($"{error} {ex.Message}");
                    }
                }
            }
            if (_requestMethod == ContractRequest.Print)
            {
                return _pdfFilename != null;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Deletes contract PDFs in the temp folder created more than seven days ago. For example,
        /// a file created eight days ago is deleted and one from six days ago is kept; a failed
        /// delete is only traced.
        /// </summary>
        private void CleanupOldDocs()
        {
            string[] files = Directory.GetFiles(Path.GetTempPath(), "*-fenvetoContract.pdf");
            DateTime tooOld = DateTime.Now.AddDays(-7);
            foreach (var filename in files)
            {
                if (File.GetCreationTime(filename) < tooOld)
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (Exception ex)
                    {
                        Logger.Trace($"CleanupOldDocs:delete file:" + ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the saved PDF into the hidden browser. Printing starts from the DocumentCompleted
        /// handler, not here.
        /// </summary>
        private void WebPrintPdf(object sender, EventArgs e)
        {
            ParentForm.Cursor = Cursors.WaitCursor;

            // Removing the handler before adding it keeps exactly one subscription when the
            // contract is printed more than once.
            webBrowser1.DocumentCompleted -= WebBrowser1_DocumentCompleted;
            webBrowser1.DocumentCompleted += WebBrowser1_DocumentCompleted;
            // A local file path becomes a file URI.
            webBrowser1.Url = new Uri(_pdfFilename);
        }

        /// <summary>
        /// Waits one second after load and then queues the print call.
        /// </summary>
        private async void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            await Task.Delay(1000);
            BeginInvoke(new EventHandler(PerformWebBrowserPrintAsync));
        }

        private void PerformWebBrowserPrintAsync(object sender, EventArgs e)
        {
            // DoEvents lets queued messages run right after the print request, before the cursor
            // is reset.
            webBrowser1.Print();
            Application.DoEvents();

            ParentForm.Cursor = Cursors.Default;

            BeginInvoke(new EventHandler(PrintCompleted));
        }

        /// <summary>
        /// After a three-second delay, asks the clerk to hand over the printout, re-enables
        /// printing and starts the code step for the current mode.
        /// </summary>
        private async void PrintCompleted(object sender, EventArgs e)
        {
            await Task.Delay(3000);
            _ = MessageBox.Show(ParentForm, "Please give the printout to the customer.", ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Question);

            btnPrintDocs.Enabled = true;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                txtConfirmationCode.Enabled = true;
                BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
            }
            else
            {
                BeginInvoke(new EventHandler(DocsDeliveredNoTerminal));
            }
        }

        /// <summary>
        /// Prompts the terminal for the code. When the device returns OK, no metadata and a
        /// non-empty value, the value fills the text box and the parent submits, which runs Submit.
        /// </summary>
        private void PromptTerminalForConfirmationCode(object sender, EventArgs e)
        {
            lblInstructions.Text = InstrPrintedTerminal;

            PinPadPrompts prompt = PinPadPrompts.VerificationCode;
            string posMetadata = null;
            string verifyCode = string.Empty;

            // Minimum and maximum both equal the server code length; for a 6-character code the
            // device accepts exactly 6 digits.
            prompt.MinInputLength = _pdfVerificationCode.Length;
            prompt.MaxInputLength = _pdfVerificationCode.Length;

            //Set the pinpad screen with 3 lines.
            if (ParentCheckoutForm.CardReaderMgr.SupportsCreditAppPrompts)
            {
                string[] lines = {"Please enter the 6-digit verification code",
                    "that appears on the printable contract to",
                    "confirm you have the loan agreement."};
                // The three-line explanation is shown only on readers that support credit app
                // prompts.
                ParentCheckoutForm.CardReaderMgr.SetLineDisplays(lines);
            }

            // Prompt for verification code. Make sure we detected and are able to refer to the device in all cases.
            if ((ParentCheckoutForm.CardReaderMgr.PromptNumInput(this, prompt.PromptId, prompt.MinInputLength,
                prompt.MaxInputLength, prompt.MaskInput, out verifyCode, out posMetadata)
                == DialogResult.OK) && (String.IsNullOrEmpty(posMetadata)) && (!string.IsNullOrEmpty(verifyCode)))
            {
                txtConfirmationCode.Text = verifyCode;
                ParentCheckoutForm.PerformSubmit();
            }
            else
            {
                // Returned metadata is treated as a device error and shown. A cancel with no
                // metadata just returns quietly.
                if (!String.IsNullOrEmpty(posMetadata))
                    HardwareMessaging.ShowPromptErrorMessage(this, posMetadata);
            }
        }

        private void txtConfirmationCode_Enter(object sender, EventArgs e)
        {
            // Remove the PIN required message when there's no terminal to prompt the pin
            if (ParentCheckoutForm.TerminalPromptable && _pdfVerificationCode != null)
            {
                // With a terminal and a generated contract, focusing the text box starts the
                // terminal prompt instead of accepting typed input.
                BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
            }
        }

        /// <summary>
        /// Same as the print handler but marks the request as email, so the server is asked to send
        /// the contract instead.
        /// </summary>
        private void btnEmailDocs_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Email;

            GenerateContract();

            ParentForm.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// Builds a multi-line message: a fixed contact line, the given error, and a reference line
        /// only when an application id exists.
        /// </summary>
        private string GetFenvetoDataErrorMessage(string errorMessage)
        {
            var msg = new System.Text.StringBuilder();

            msg.AppendLine("Please contact Example Lending Co at 555-010-0100 for assistance.");
            msg.AppendLine(errorMessage);

            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.ApplicationId))
                msg.AppendLine($"Reference: {ParentCheckoutForm.ApplicationStatus.ApplicationId}");

            return msg.ToString();
        }
        #endregion Events
    }
}
