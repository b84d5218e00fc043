/*
 * Fetches a loan-document PDF from a SOAP service, prints it through the embedded WebBrowser, and
 * then finishes the step in one of two ways. With a terminal, the customer's verification code is
 * read on the PIN pad and a signature is captured, then both are sent back. Without one, the panel
 * waits for the customer's phone input and asks the parent form to reload the application status
 * on a countdown. Control moves from btnPrintDocs_Click through LoadShowDocumentCompleted,
 * CreatePdf, WebPrintPdf and the print handlers to PrintCompleted, which branches on
 * TerminalPresent. Most steps are queued with BeginInvoke so they run on the UI thread after the
 * current handler returns. The state carried between steps is the PDF path, the verification code,
 * the printed flag and a single reused timer.
 */
using IxtaNia.com.talmetro.trans;
using System;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.IO;
using System.Threading.Tasks;
using System.Web;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    internal partial class PrintDocsPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Counted down once per tick of the 1000 ms timer. Starting from 30, the label shows 29
        /// down to 0, and the 31st tick triggers CheckStatus.
        /// </summary>
        private const int CheckStatusInterval = 30; // seconds before refreshing application status

        private const string InstrBegin =
            "Click the Print Loan Documents button\r\n" +
            "to continue.\r\n";

        /// <summary>
        /// Shown once printing is done and a terminal is present, before the PIN pad prompt.
        /// </summary>
        private const string InstrPrintedTerminal =
            "The customer will need to enter the\r\n" +
            "Verification Code found on the\r\n" +
            "last page of the printout.\r\n";

        /// <summary>
        /// Shown by DocsPrintedNoTerminal while the panel waits for the customer's phone input and
        /// polls the status.
        /// </summary>
        private const string InstrPrintedPhone =
            "The loan document agreement has been sent to\r\n" +
            "the customer's mobile phone.\r\n" +
            "\r\n" +
            "Waiting for customer input on mobile phone...\r\n";

        /// <summary>
        /// A null value means no document has been downloaded yet. btnPrintDocs_Click uses this to
        /// choose between downloading and reprinting, and Init clears it so the next print fetches
        /// a fresh copy.
        /// </summary>
        private string _pdfFilename = null;
        /// <summary>
        /// Compared with the entered text in Submit and sent back as externalid. It stays null if
        /// the response had no code element.
        /// </summary>
        private string _pdfVerificationCode = null;
        private string _sigBmpFilename = null;
        /// <summary>
        /// Init does not reset this flag. When no terminal is present, a re-shown panel that
        /// already printed goes straight back to the waiting state.
        /// </summary>
        private bool _printed = false;
        /// <summary>
        /// Created on first use in DocsPrintedNoTerminal and then reused. Close only stops it.
        /// </summary>
        private Timer _timer = null;
        private int _timerTickCounter = CheckStatusInterval;

        /// <summary>
        /// The cast gives null if the hosting form does not implement the interface. Every use in
        /// this file dereferences it directly, so the panel must sit inside such a form.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm
        {
            get
            {
                return this.ParentForm as ICheckoutPanelParentForm;
            }
        }

        /// <summary>
        /// Init clears this, and no code in this file ever sets it to anything else.
        /// </summary>
        public SecurePostResult Result { get; private set; }

        public PrintDocsPanel()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Resets the per-document state and the instruction text before the panel is shown again.
        /// _printed and the timer survive this reset.
        /// </summary>
        public void Init()
        {
            _pdfFilename = null;
            _pdfVerificationCode = null;
            this.Result = null;

            lblInstructions.Text = InstrBegin;
            panelCountdown.Visible = false;
            txtConfirmationCode.Clear();

            btnPrintDocs.Visible = true;
            btnPrintDocs.Focus();

            // With a terminal, the code box is shown but stays disabled until PrintCompleted
            // enables it.
            if (ParentCheckoutForm.TerminalPresent)
            {
                // Show verification code input
                txtConfirmationCode.Visible = true;
                txtConfirmationCode.Enabled = false;
            }
            else if (_printed)
            {
                // Deferred so it runs after Init returns. It puts the panel back into the
                // phone-waiting state and restarts polling.
                BeginInvoke(new EventHandler(DocsPrintedNoTerminal));
            }
            else
            {
                // Hide verification code input
                lblConfirmationCode.Visible = false;
                txtConfirmationCode.Visible = false;
                txtConfirmationCode.Enabled = false;
            }

            Logger.Log("PrintDocsPanel:TerminalPresent: " + ParentCheckoutForm.TerminalPresent.ToString());
        }

        public void Shown()
        {
        }

        /// <summary>
        /// Stops polling when the panel leaves. The timer object is kept for later reuse.
        /// </summary>
        public void Close()
        {
            if (_timer != null)
            {
                _timer.Stop();
            }
        }

        /// <summary>
        /// With a terminal, this only checks that some code was entered. Whether it matches the
        /// received code is checked in Submit.
        /// </summary>
        public bool ValidateForm()
        {
            bool valid = false;

            if (ParentCheckoutForm.TerminalPresent)
            {
                valid = !String.IsNullOrEmpty(txtConfirmationCode.Text);
                if (!valid)
                {
                    MessageBox.Show(this.ParentForm, "Please correct the indicated fields to continue.",
                        this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Without a terminal, submission always succeeds. With one, the order is: non-empty check,
        /// exact string match against the received code, signature capture, then the
        /// signed-document update. Only that update decides the result. If no code was received,
        /// any entry fails to match.
        /// </summary>
        public bool Submit()
        {
            bool result = false;
            if (this.ValidateForm())
            {
                if (ParentCheckoutForm.TerminalPresent)
                {
                    if (txtConfirmationCode.Text != _pdfVerificationCode)
                    {
                        MessageBox.Show(this.ParentForm, "Invalid PIN!",
                            this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        RequireSignature();
                        result = UpdateDocumentSigned();
                    }
                }
                else
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// The signature prompt text is set on shared parameters before any capture attempt.
        /// </summary>
        private void RequireSignature()
        {
            // Up to 3 attempts with the signature pad, then fall back to mouse signature.
            QuataTra.Parameters.SignaturePrompt = "BORROWER AGREES TO THE TERMS AND ACKNOWLEDGES RECEIPT OF THIS AGREEMENT.";
            for (int i = 0; i < 3; i++)
            {
                this.CaptureSignature();
                if (!String.IsNullOrEmpty(this._sigBmpFilename))
                    break;
            }

            // If all three attempts return no file, the mouse dialog keeps reopening until one
            // does.
            if (String.IsNullOrEmpty(this._sigBmpFilename))
            {
                MessageBox.Show(this, "A signature is required. Please use the mouse to sign.",
                     this.Parent.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                do
                {
                    this.CaptureSignature(true);
                } while (String.IsNullOrEmpty(this._sigBmpFilename));
            }
        }

        /// <summary>
        /// A cancelled or failed dialog leaves _sigBmpFilename null, because the field is cleared
        /// before the dialog opens. RequireSignature reads the field rather than this return value.
        /// </summary>
        private bool CaptureSignature(bool useMouse = false)
        {
            // This writes shared GALVEFEN settings and parameters, and this method does not restore
            // them.
            DalvoNo.Settings.AllowMousePhoneSig = false;
            var sigPad = new SignaturePadMgr();
            sigPad.Init();
            // The method falls back to mouse signing either on request or when no pad is
            // available, then re-initialises so the manager picks up the "Mouse" setting.
            if (useMouse || !sigPad.Available)
            {
                QuataTra.Parameters.SignaturePad = "Mouse";
                sigPad.Init();
            }
            SigRequiredDlg sigpadDlg = new SigRequiredDlg(sigPad, false);
            this._sigBmpFilename = null;
            if (sigpadDlg.ShowDialog(this) == DialogResult.OK)
            {
                this._sigBmpFilename = sigpadDlg.SigBmpFilename;
            }
            return !String.IsNullOrEmpty(this._sigBmpFilename);
        }

        /// <summary>
        /// Sends the signature back as a TIFF data URI, together with the document id and the
        /// verification code. It blocks the UI during the call. It returns true only when the
        /// status begins with "Accepted:" and the details contain "signed&gt;true". Any other
        /// outcome aborts the dialog.
        /// </summary>
        private bool UpdateDocumentSigned()
        {
            bool retVal = false;

            string sError = null;
            UIDLLService service = new UIDLLService();
            string imageData = SecurePostBase.Base64Encode(SecurePostBase.LimitImageDimensions(this._sigBmpFilename, ImageFormat.Tiff));
            UpdateDocumentInfo info = new UpdateDocumentInfo()
            {
                id = this.ParentCheckoutForm.ApplicationStatus.DocumentId,
                externalid = this._pdfVerificationCode,
                signatureimage = "data:image/tiff;base64," + imageData
            };

            // Points the service at the staging endpoint when the application status says so,
            // before any call is made.
            DalvoNo.AdjustForStagingSoap(this.ParentCheckoutForm.ApplicationStatus.Staging, service);
            Logger.Trace("updateSign: {0}...", info.id);

            this.ParentForm.Cursor = Cursors.WaitCursor;
            responseDetails response = service.updateSign(info);
            this.ParentForm.Cursor = Cursors.Default;

            if (response == null)
            {
                sError = "Empty response";
            }
            else if (response.status == null)
            {
                sError = "Empty status";
            }
            else if (!response.status.StartsWith("Accepted:"))
            {
                // Example: a status of "Declined: X" produces the abort message "Failed to update
                // loan documents (Declined: X).".
                sError = response.status;
                Logger.Error("updateSign Declined: " + response.additionaldetails);
            }
            else if (response.additionaldetails.Contains("signed>true"))
            {
                retVal = true;
            }
            else
            {
                sError = "Unexpected signature confirmation resposne";
                Logger.Error("updateSign bad response: " + response.additionaldetails);
            }

            if (!String.IsNullOrEmpty(sError))
            {
                string sMsg = "Failed to update loan documents (" + sError + ").";
                Logger.Error("updateSign: " + sError);
                this.ParentCheckoutForm.AbortDialog(sMsg);
            }

            return retVal;
        }

        /// <summary>
        /// The button stays disabled until PrintCompleted re-enables it. The first click downloads
        /// the document asynchronously, and later clicks reprint the file already on disk.
        /// </summary>
        private void btnPrintDocs_Click(object sender, EventArgs e)
        {
            btnPrintDocs.Enabled = false;

            if (this._pdfFilename == null)
            {
                UIDLLService service = new UIDLLService();
                DocumentInfo info = new DocumentInfo();

                info.id = this.ParentCheckoutForm.ApplicationStatus.DocumentId;
                info.format = "pdf";
                // Asks the service to text the document to the customer only when no terminal is
                // present.
                info.sendtext = !this.ParentCheckoutForm.TerminalPresent;
                DalvoNo.AdjustForStagingSoap(this.ParentCheckoutForm.ApplicationStatus.Staging, service);
                Logger.Trace("loadShowDocument:{0} (sendtext:{1})", info.id, info.sendtext);
                service.loadShowDocumentCompleted += this.LoadShowDocumentCompleted;
                service.loadShowDocumentAsync(info);

                this.ParentForm.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.BeginInvoke(new EventHandler(this.PerformWebBrowserPrintAsync));
            }
        }

        /// <summary>
        /// Runs when the asynchronous download finishes. A null status is let through, and only a
        /// non-null status that does not begin with "Accepted:" is rejected. Errors from CreatePdf
        /// come back through its out parameter. On any error, the print button stays disabled and
        /// the dialog is aborted.
        /// </summary>
        private void LoadShowDocumentCompleted(object sender, loadShowDocumentCompletedEventArgs e)
        {
            this.ParentForm.Cursor = Cursors.Default;

            string sError = null;

            if (e.Error != null)
            {
                sError = e.Error.Message;
            }
            else if (e.Result == null)
            {
                sError = "Failed to retrieve document: Empty response!";
            }
            else if (e.Result.status != null && !e.Result.status.StartsWith("Accepted:"))
            {
                sError = "Failed to retrieve document: " + e.Result.status;
            }
            else if (String.IsNullOrEmpty(e.Result.additionaldetails))
            {
                sError = "Failed to retrieve document: Empty response details!";
            }
            else if (this.CreatePdf(e.Result.additionaldetails, out sError))
            {
                this.BeginInvoke(new EventHandler(this.WebPrintPdf));
            }

            if (!String.IsNullOrEmpty(sError))
            {
                Logger.Error(sError);
                this.ParentCheckoutForm.AbortDialog(sError);
            }
        }

        /// <summary>
        /// Expects a Record root element with a base64 filecontent element and an optional code
        /// element. It writes the decoded bytes to a uniquely named temp file. It returns true only
        /// if that file path was set.
        /// </summary>
        private bool CreatePdf(string additionalDetails, out string error)
        {
            error = null;
            this._pdfFilename = null;
            if (additionalDetails != null)
            {
                try
                {
                    // Read content and verification code from xml response string
                    XmlDocument xml = new XmlDocument();
                    xml.LoadXml(additionalDetails);
                    //      <filecontent>document content BASE64 encoded</filecontent>
                    //      <code>3488</code>
                    XmlNode node = xml.SelectSingleNode("/Record/filecontent");
                    // A response without filecontent is an error, and the raw details are logged
                    // for diagnosis.
                    if (node == null)
                    {
                        error = "Unable to retrieve loan documents!";
                        Logger.Error("loadShowDocument: " + additionalDetails);
                    }
                    else
                    {
                        // Write pdf to temporary file
                        string base64data = node.InnerText;
                        // A fresh name for every download. The "quasadex-*.pdf" pattern is what
                        // CleanupOldDocs searches for.
                        string tempFile = Path.Combine(Path.GetTempPath(), "quasadex-" + Guid.NewGuid().ToString("N") + ".pdf");
                        File.WriteAllBytes(tempFile, Convert.FromBase64String(base64data));
                        this._pdfFilename = tempFile;
                        Logger.Trace("Loan document: " + tempFile);

                        // Verification Code
                        node = xml.SelectSingleNode("/Record/code");
                        if (node != null)
                        {
                            this._pdfVerificationCode = node.InnerText;
                            Logger.Trace("Loan docs verification code received");
                        }
                    }
                    CleanupOldDocs();
                }
                catch (System.FormatException e) // base64 decoding failed
                {
                    error = "Unable to read loan documents!";
                    Logger.Error(error + " " + e.Message);
                }
                catch (Exception e)
                {
                    error = "Unable to create loan documents!";
                    Logger.Error(error + " " + e.Message);
                }
            }
            return (_pdfFilename != null);
        }

        /// <summary>
        /// Deletes panel-created PDFs in the temp folder whose creation time is more than seven
        /// days old. A file that cannot be deleted, for example one still open, is only traced and
        /// left in place.
        /// </summary>
        private void CleanupOldDocs()
        {
            string[] filenames = Directory.GetFiles(Path.GetTempPath(), "quasadex-*.pdf");
            DateTime oldestCreationTime = DateTime.Now.AddDays(-7);
            foreach (string filename in filenames)
            {
                if (File.GetCreationTime(filename) < oldestCreationTime)
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (Exception e)
                    {
                        Logger.Trace("CleanupOldDocs:delete file:" + e.Message);
                    }
                }
            }

        }

        /// <summary>
        /// Loads the PDF file into the WebBrowser control. Printing starts from the
        /// DocumentCompleted handler once loading finishes.
        /// </summary>
        private void WebPrintPdf(Object sender, EventArgs e)
        {
            this.ParentForm.Cursor = Cursors.WaitCursor;
            webBrowser1.DocumentCompleted += WebBrowser1_DocumentCompleted;
            webBrowser1.Url = new Uri(_pdfFilename);
        }

        /// <summary>
        /// Waits one second after the load completes, then queues the print on the UI thread.
        /// </summary>
        private async void WebBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            await Task.Delay(1000);
            this.BeginInvoke(new EventHandler(this.PerformWebBrowserPrintAsync));
        }

        /// <summary>
        /// Prints whatever document the browser currently shows, so a reprint uses the file that is
        /// already loaded. DoEvents lets pending messages run before the cursor is reset and the
        /// completion step is queued.
        /// </summary>
        private void PerformWebBrowserPrintAsync(object sender, EventArgs e)
        {
            webBrowser1.Print();
            Application.DoEvents();
            this.ParentForm.Cursor = Cursors.Default;
            BeginInvoke(new EventHandler(PrintCompleted));
        }

        private void DirectPrintPdfAsync(Object sender, EventArgs e)
        {
            Process process = new Process()
            {
                StartInfo = new ProcessStartInfo()
                {
                    WindowStyle = ProcessWindowStyle.Hidden,
                    Verb = "print",
                    FileName = this._pdfFilename
                },
            };
            process.Start();
            process.WaitForInputIdle();
            BeginInvoke(new EventHandler(PrintCompleted));
        }

        /// <summary>
        /// Waits three seconds before asking the operator to hand over the printout. It then marks
        /// the document as printed and branches to the terminal prompt or to phone waiting.
        /// </summary>
        private async void PrintCompleted(object sender, EventArgs e)
        {
            await Task.Delay(3000);
            MessageBox.Show(this.ParentForm, "Please give the printout to the customer.",
                this.ParentForm.Text, MessageBoxButtons.OK, MessageBoxIcon.Question);
            btnPrintDocs.Enabled = true;

            _printed = true;

            if (ParentCheckoutForm.TerminalPresent)
            {
                // Show verification code input
                txtConfirmationCode.Visible = true;
                txtConfirmationCode.Enabled = true;
                txtConfirmationCode.Focus();

                //Prompt with confirmation code input
                this.BeginInvoke(new EventHandler(PromptTerminalForConfirmationCode));
            }
            else
            {
                // Wait for the customer on the mobile phone, checking status periodically
                this.BeginInvoke(new EventHandler(DocsPrintedNoTerminal));
            }
        }

        /// <summary>
        /// Swaps the instructions, shows the countdown and hides the print button. The one-second
        /// timer is created and wired to Timer_Tick only once, and the restart is queued.
        /// </summary>
        private void DocsPrintedNoTerminal(object sender, EventArgs e)
        {
            lblInstructions.Text = InstrPrintedPhone;
            panelCountdown.Visible = true;
            btnPrintDocs.Visible = false;

            if (_timer == null)
            {
                _timer = new Timer()
                {
                    Interval = 1000, // update counter, check status every second
                };
                _timer.Tick += Timer_Tick;
            }
            BeginInvoke(new EventHandler(this.RestartTimer));
        }

        /// <summary>
        /// Does nothing unless a terminal is present. When the PIN pad returns OK with no error and
        /// non-empty input, the input fills the code box and the parent form is asked to submit. If
        /// the prompt was cancelled without an error, the box stays available for manual entry.
        /// </summary>
        private void PromptTerminalForConfirmationCode(Object sender, EventArgs e)
        {
            if (ParentCheckoutForm.TerminalPresent)
            {
                lblInstructions.Text = InstrPrintedTerminal;

                PinPadPrompts prompts = PinPadPrompts.VerificationCode;
                string promptError = null;
                string input = String.Empty;
                // The PIN pad takes exactly as many digits as the verification code has. This
                // applies only when the code was read from the document response.
                if (this._pdfVerificationCode != null)
                {
                    prompts.MinInputLength = this._pdfVerificationCode.Length;
                    prompts.MaxInputLength = this._pdfVerificationCode.Length;
                }
                if (ParentCheckoutForm.CardReaderMgr.SupportsCreditAppPrompts)
                {
                    ParentCheckoutForm.CardReaderMgr.SetLineDisplays(
                        new string[] { "The 4-digit verification code appears on",
                            "the last page of the printed loan documents." });
                }

                if (ParentCheckoutForm.CardReaderMgr.PromptNumInput(this,
                        prompts.PromptId, prompts.MinInputLength, prompts.MaxInputLength,
                        prompts.MaskInput, out input, out promptError) == DialogResult.OK
                    && String.IsNullOrEmpty(promptError) && !String.IsNullOrEmpty(input))
                {
                    txtConfirmationCode.Text = input;
                    ParentCheckoutForm.PerformSubmit();
                }
                else if (!String.IsNullOrEmpty(promptError))
                {
                    HardwareMessaging.ShowPromptErrorMessage(this, promptError);
                }
            }
        }

        /// <summary>
        /// Resets the countdown to 30 and re-enables Refresh. The null check covers a restart
        /// queued before any timer exists.
        /// </summary>
        private void RestartTimer(object sender, EventArgs e)
        {
            if (_timer != null)
            {
                _timerTickCounter = CheckStatusInterval;
                _timer.Start();
                btnRefresh.Enabled = true;
                lblCounter.Text = "Refreshing in " + CheckStatusInterval.ToString() + " seconds...";
            }
        }

        /// <summary>
        /// Only reached from Timer_Tick and the Refresh button. That button is visible only after
        /// DocsPrintedNoTerminal has created the timer.
        /// </summary>
        private void StopTimer()
        {
            _timer.Stop();
            _timerTickCounter = 0;
            btnRefresh.Enabled = false;
        }

        /// <summary>
        /// The post-decrement compares the old value. At 0, the check is true, the counter drops to
        /// -1, and StopTimer sets it back to 0.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (_timerTickCounter-- <= 0)
            {
                StopTimer();
                // If the panel is hidden, the timer stays stopped and no status check is queued.
                if (this.Visible)
                    this.BeginInvoke(new EventHandler(CheckStatus));
            }
            else
            {
                lblCounter.Text = String.Format("Refreshing in {0} {1}...", _timerTickCounter,
                    (_timerTickCounter == 1 ? "second" : "seconds"));
            }
        }

        /// <summary>
        /// Skips the rest of the countdown and checks the status at once.
        /// </summary>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            StopTimer();
            BeginInvoke(new EventHandler(CheckStatus));
        }

        /// <summary>
        /// Nothing in this file restarts the countdown after a check. It restarts only when
        /// DocsPrintedNoTerminal runs again, for example from Init once _printed is set.
        /// </summary>
        private void CheckStatus(Object sender, EventArgs e)
        {
            btnRefresh.Enabled = false;
            lblCounter.Text = "Checking status...";
            ParentCheckoutForm.ReloadApplicationStatus();
        }
    }
}
