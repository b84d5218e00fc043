/*
 * Fetches an E-Sign agreement through the service client, decodes it, and then either sends it to
 * the card terminal for the customer to accept or shows it in a text box with Yes/No radio
 * buttons. Init chooses which layout is visible, and Shown queues the matching loader. A
 * customer's acceptance leads to ConfirmEsign, which posts a confirmation and on success asks the
 * parent form to reload application status. The decoded text is cached in _esignAgreement, so a
 * retry after a terminal prompt fails re-sends the same text without fetching it again. Every
 * member reaches the host through ParentCheckoutForm without null checks, so the panel must sit in
 * a form that implements ICheckoutPanelParentForm.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Extensions;

namespace IxtaNia.JalnoLio.CheckoutPanels
{
    internal partial class EsignPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Created in the constructor and shared by the generate and confirm requests.
        /// </summary>
        private com.talmetro.trans.UIDLLService _client;
        /// <summary>
        /// Last parsed generate response, written by HandleFenvetoResponse and then checked field
        /// by field.
        /// </summary>
        private FenvetoApi.GenerateEsignResponse _generateEsignResponse;
        /// <summary>
        /// Decoded agreement text; null or empty means it has not been fetched successfully yet,
        /// which is what triggers a fetch in both loaders.
        /// </summary>
        private string _esignAgreement;

        /// <summary>
        /// Null when the parent form does not implement the interface.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;
        public SecurePostResult Result { get; private set; }

        private string ApplicationId
        {
            get { return ParentCheckoutForm.ApplicationStatus.ApplicationId; }
        }

        /// <summary>
        /// Returns the application status's LocationId, which is passed as the token argument of
        /// both request builders.
        /// </summary>
        private string FenvetoToken
        {
            get { return ParentCheckoutForm.ApplicationStatus.LocationId; }
        }

        /// <summary>
        /// The service client is obtained before the designer controls are built.
        /// </summary>
        public EsignPanel()
        {
            this.Result = null;
            _client = FenvetoApi.GetService();
            InitializeComponent();
        }

        /// <summary>
        /// The waiting label and the agreement table overlap at the top of the panel, so exactly
        /// one of them is made visible.
        /// </summary>
        public void Init()
        {
            if (ParentCheckoutForm.TerminalPromptable)
            {
                lblWaiting.Visible = true;
                tableLayoutPanel1.Visible = false;
            }
            else
            {
                lblWaiting.Visible = false;
                tableLayoutPanel1.Visible = true;
            }
        }

        /// <summary>
        /// BeginInvoke defers the blocking fetch to the message loop, so Shown returns and the
        /// panel can paint before the network call starts.
        /// </summary>
        public void Shown()
        {
            if (ParentCheckoutForm.TerminalPromptable)
            {
                BeginInvoke(new EventHandler(LoadEsignAgreement));
            }
            else
            {
                BeginInvoke(new EventHandler(LoadEsignAgreementStandalone));
            }
        }

        /// <summary>
        /// Makes at most two attempts: i starts at 1, the finally block drops it to 0 after the
        /// first pass so a failed pass runs once more, then to -1, ending the loop. `continue`
        /// jumps to the while test after finally runs. Returns null with error set when both
        /// attempts fail.
        /// </summary>
        private string GenerateEsignAgreement(out string error)
        {
            error = null;

            int i = 1;
            do
            {
                // Generate ESIGN agreement
                try
                {
                    var request = FenvetoApi.GetGenerateEsignRequest(FenvetoToken, ApplicationId);

                    Logger.Trace($"processAmff: {request.path}");

                    // If processAmff throws, the wait cursor stays set until the calling loader
                    // resets it.
                    this.ParentForm.Cursor = Cursors.WaitCursor;
                    var response = _client.processAmff(request);
                    this.ParentForm.Cursor = Cursors.Default;

                    Logger.Trace($"Status: {response?.status}\nAdditionalDetails: {response?.additionaldetails}");

                    if (response == null)
                    {
                        error = "Failed to retrieve document: Empty response!";
                        continue;
                    }
                    else if (response.status != null && !response.status.StartsWith("200"))
                    {
                        // A null status is not rejected here; it falls through to the details
                        // check.
                        error = $"Failed to retrieve document: {response.status}";
                        continue;
                    }
                    else if (string.IsNullOrEmpty(response.additionaldetails))
                    {
                        error = "Failed to retrieve document: Empty response details!";
                        continue;
                    }

                    // A Base64 decoding exception from HandleFenvetoResponse reaches the catch below
                    // and is retried. Other parse and content failures return here with error set
                    // and get no second attempt.
                    return HandleFenvetoResponse(response.additionaldetails, out error);
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    Logger.Error(ex);
                }
                finally
                {
                    i--;
                }
            } while (!string.IsNullOrEmpty(error) && i >= 0);

            return null;
        }

        /// <summary>
        /// Parses the JSON into _generateEsignResponse, then Base64-decodes and UTF-8-decodes the
        /// agreement text. A parse exception is logged and swallowed, so the field checks below
        /// decide the error.
        /// </summary>
        private string HandleFenvetoResponse(string additionalDetails, out string error)
        {
            error = null;

            try
            {
                _generateEsignResponse = Extensions.Extensions.FromJSON<FenvetoApi.GenerateEsignResponse>(new FenvetoApi.GenerateEsignResponse(), additionalDetails);
            }
            catch (Exception e)
            {
                Logger.Error(e);
            }

            // The checks run in order, so the first failing one sets the error and null is
            // returned.
            if (_generateEsignResponse == null)
            {
                error = "Failed to parse document";
            }
            else if (!_generateEsignResponse.success)
            {
                error = "Failed to retrieve document";
            }
            else if (string.IsNullOrEmpty(_generateEsignResponse.eSignAgreementText))
            {
                error = "No document received";
            }
            else
            {
                string esignAgreement = Encoding.UTF8.GetString(Convert.FromBase64String(_generateEsignResponse.eSignAgreementText));
                if (ParentCheckoutForm.TerminalPromptable)
                {
                    // For the terminal, each CRLF becomes the two characters backslash and n; for
                    // example "A\r\nB" becomes A, backslash, n, B. A lone "\n" is left unchanged.
                    esignAgreement = esignAgreement.Replace("\r\n", "\\n");
                }

                return esignAgreement;
            }

            return null;
        }

        public void Close()
        {
        }

        /// <summary>
        /// The error icon is attached to the No button when neither option is chosen.
        /// </summary>
        public bool ValidateForm()
        {
            bool isValid = true;

            if (!radioButtonYes.Checked && !radioButtonNo.Checked)
            {
                isValid = false;
                ParentCheckoutForm.FormErrors.SetError(radioButtonNo, "Please choose an option.");
            }

            return isValid;
        }

        /// <summary>
        /// Terminal flow: fetch the agreement if it is not cached, then prompt on the card reader.
        /// Each retry is queued again with BeginInvoke instead of a direct call, so the stack
        /// unwinds and the message loop keeps running between attempts.
        /// </summary>
        private void LoadEsignAgreement(object sender, EventArgs e)
        {
            string error = null;

            if (string.IsNullOrEmpty(_esignAgreement))
            {
                this.ParentForm.Cursor = Cursors.WaitCursor;
                _esignAgreement = GenerateEsignAgreement(out error);
                this.ParentForm.Cursor = Cursors.Default;
            }

            if (!string.IsNullOrEmpty(error))
            {
                string message =
                    "There was a problem generating the E-Sign agreement (" + error + ").\n" +
                    IxtaNia.CreditFacility.CreditAppUtil.SUPPORT_CONTACT_ERROR;

                Logger.Error(error);

                // Retry queues another fetch; Cancel closes the checkout dialog.
                if (MessageBox.Show(ParentForm, message, ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    BeginInvoke(new EventHandler(LoadEsignAgreement));
                }
                else
                {
                    ParentCheckoutForm.CancelDialog();
                }

                return;
            }

            bool success;

            // If the prompt is not accepted, the operator may retry, which re-sends the cached
            // text, or cancel the dialog.
            ParentCheckoutForm.CardReaderMgr.PromptTermsAgreement(this, _esignAgreement, out success, out error);
            if (success)
            {
                ConfirmEsign();
            }
            else if (PromptForRetry())
            {
                BeginInvoke(new EventHandler(LoadEsignAgreement));
            }
            else
            {
                ParentCheckoutForm.CancelDialog();
            }
        }

        /// <summary>
        /// Standalone flow: same fetch and retry as the terminal loader, but on success the text
        /// goes into txtEsign and the customer answers with the radio buttons. This message leaves
        /// out the support contact text and does not log the error.
        /// </summary>
        private void LoadEsignAgreementStandalone(object sender, EventArgs e)
        {
            string error = null;

            if (string.IsNullOrEmpty(_esignAgreement))
            {
                this.ParentForm.Cursor = Cursors.WaitCursor;
                _esignAgreement = GenerateEsignAgreement(out error);
                this.ParentForm.Cursor = Cursors.Default;
            }

            if (!string.IsNullOrEmpty(error))
            {
                string message = "There was an error generating the E-Sign agreement (" + error + ").";

                if (MessageBox.Show(ParentForm, message, ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                {
                    BeginInvoke(new EventHandler(LoadEsignAgreementStandalone));
                }
                else
                {
                    ParentCheckoutForm.CancelDialog();
                }

                return;
            }
            else
            {
                txtEsign.Text = _esignAgreement;
            }
        }

        /// <summary>
        /// Uses the same two-attempt loop as GenerateEsignAgreement, but clears error at the start
        /// of each attempt, and here a null status counts as a failure. A final failure aborts the
        /// dialog with a message; a success reloads application status on the parent form.
        /// </summary>
        private void ConfirmEsign()
        {
            string error = null;

            int i = 1;
            do
            {
                // Handle ESIGN agreement
                try
                {
                    error = null;

                    var request = FenvetoApi.GetConfirmEsignRequest(FenvetoToken, ApplicationId);

                    Logger.Trace($"processAmff: {request.path}\n\tData: {request.data}");
                    this.ParentForm.Cursor = Cursors.WaitCursor;
                    var response = _client.processAmff(request);
                    this.ParentForm.Cursor = Cursors.Default;

                    Logger.Trace($"Status: {response?.status}\nAdditionalDetails: {response?.additionaldetails}");

                    if (response == null)
                    {
                        error = "Empty response";
                        continue;
                    }
                    else if (response?.status == null)
                    {
                        error = "Empty status";
                        continue;
                    }
                    else if (!response.status.StartsWith("200"))
                    {
                        error = response.status;
                        // On a non-200 status, the response details are logged as well.
                        Logger.Error($"E-Sign confirmation Declined: {response.additionaldetails}");
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    error = ex.Message;
                    Logger.Error(ex);
                }
                finally
                {
                    i--;
                }
            } while (!string.IsNullOrEmpty(error) && i >= 0);

            if (!string.IsNullOrEmpty(error))
            {
                string message =
                    "There was a problem confirming the E-Sign agreement (" + error + ").\n" +
                    IxtaNia.CreditFacility.CreditAppUtil.SUPPORT_CONTACT_ERROR;

                ParentCheckoutForm.AbortDialog(message);
                return;
            }

            ParentCheckoutForm.ReloadApplicationStatus();
        }

        private void CheckStatus(object sender, EventArgs e)
        {
            ParentCheckoutForm.ReloadApplicationStatus();
        }

        /// <summary>
        /// On the terminal path, this returns true without checks. In the standalone path, it
        /// returns false when no option is chosen, or when No is chosen and the operator picks
        /// Retry. Cancel closes the dialog. Yes returns true; the confirmation was already sent by
        /// the Yes handler.
        /// </summary>
        public bool Submit()
        {
            bool success = true;

            if (!ParentCheckoutForm.TerminalPromptable)
            {
                if (!ValidateForm())
                {
                    success = false;
                }
                else if (radioButtonNo.Checked)
                {
                    ParentCheckoutForm.FormErrors.Clear();

                    if (PromptForRetry())
                    {
                        success = false;
                    }
                    else
                    {
                        ParentCheckoutForm.CancelDialog();
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Returns true only when the operator picks Retry.
        /// </summary>
        private bool PromptForRetry()
        {
            string message = "The customer must agree to the E-Sign agreement.";
            return MessageBox.Show(ParentForm, message, ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry;
        }

        /// <summary>
        /// CheckedChanged fires on both check and uncheck, so only the checked case confirms. Each
        /// time Yes becomes checked again, another confirmation is sent.
        /// </summary>
        private void radioButtonYes_CheckedChanged(object sender, EventArgs e)
        {
            ParentCheckoutForm.FormErrors.Clear();

            if (radioButtonYes.Checked)
            {
                ConfirmEsign();
            }
        }

        /// <summary>
        /// Choosing No prompts at once. Cancel closes the dialog; Retry leaves No selected.
        /// </summary>
        private void radioButtonNo_CheckedChanged(object sender, EventArgs e)
        {
            ParentCheckoutForm.FormErrors.Clear();

            if (radioButtonNo.Checked)
            {
                if (!PromptForRetry())
                {
                    ParentCheckoutForm.CancelDialog();
                }
            }
        }
    }
}
