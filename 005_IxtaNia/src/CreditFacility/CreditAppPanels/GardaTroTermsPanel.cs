/*
 * A credit-application panel that obtains the GardaTro terms and conditions from a web service and
 * gets them to the customer, either as a prompt on the card terminal or by text and email, with a
 * printed PDF as the fallback. Construction caches the controller, card reader manager and sibling
 * panels, notes whether the terminal supports prompts, and tries an early location lookup whose
 * token later service calls reuse. The first SetPanelShown(true) delivers the terms once, and the
 * Print button regenerates them and prints a temporary PDF. ValidatePanel and ApplyCreditAppValues
 * both go through ValidateGardaTroGroup, which reads the shared _shown, _termsDelivered and
 * _printed flags before writing the agreement to the controller.
 */
using IxtaNia.GardaTro;
using ValviVel.CreditFacility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal partial class GardaTroTermsPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// InitializeComponent must run before InitializePanel, because InitializePanel rewrites
        /// the label and checkbox texts that InitializeComponent creates, and the fields must be
        /// assigned first because InitializePanel reads them.
        /// </summary>
        public GardaTroTermsPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, List<UserControl> creditAppPanels)
        {
            _creditAppController = creditAppController;
            _creditAppPanels = creditAppPanels;
            _cardReaderMgr = cardReaderMgr;

            InitializeComponent();
            InitializePanel();
        }

        #region Public methods

        /// <summary>
        /// Validates with setValue false, so no confirmation box appears and no field is written.
        /// The result is false until the panel has been shown and the terms were either delivered
        /// or printed.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            bool isValid = true;

            SuspendLayout();

            // The flag is kept after this call returns, so it also decides whether later
            // ApplyCreditAppValues calls restore error marking to on or off.
            _setErrors = setErrorFlags;
            errors.Clear();

            bool valid = ValidateGardaTroGroup(false);

            isValid &= valid;

            if (valid)
            {
                _dataPrompted = true;
            }

            ResumeLayout();

            return isValid;
        }

        /// <summary>
        /// Terms are delivered only on the first show, while _dataPrompted is still false. The flag
        /// is set before the work starts, so a failed delivery is not retried on later shows and
        /// the user is left to print instead.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            _shown = shown;

            SuspendLayout();

            if (shown && !_dataPrompted)
            {
                _dataPrompted = true;

                string errorMsg;

                // Delivery is attempted only if the location lookup succeeds and leaves no error
                // text; a failed lookup falls through to the message box below.
                if (RetrieveLocationId(out errorMsg) && string.IsNullOrEmpty(errorMsg))
                {
                    // With a prompt-capable terminal the terms go to the terminal. Otherwise they
                    // are sent by text and email, and the assignment inside the condition records
                    // in _termsDelivered whether that send succeeded.
                    if (_supportsPinPadPrompts)
                    {
                        errorMsg = DisplayTermsAndConditions();
                    }
                    else if (!(_termsDelivered = SendTerms(out errorMsg)))
                    {
                        // On error, restore the default terms text
                        chckAgree.Text = TERMS_DEFAULT_TEXT;
                    }
                }

                // One warning covers any error from the lookup, the terminal path or the
                // electronic send. DisplayTermsAndConditions clears its own terminal errors, so
                // those are not reported twice.
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    string message = "There was an error generating the Terms and Conditions (" + errorMsg + ")." +
                                     Environment.NewLine + CreditAppUtil.SUPPORT_CONTACT_ERROR;
                    Logger.Log(errorMsg);
                    MessageBox.Show(this, message, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }

            ResumeLayout(true);
        }

        /// <summary>
        /// Error marking is forced on for this call only, and setValue true makes validation store
        /// the checkbox state in the controller. The caller's previous _setErrors value is then
        /// restored.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool originalSetErrors = _setErrors;
            _setErrors = true;

            bool isValid = ValidateGardaTroGroup(true);

            _setErrors = originalSetErrors;

            return isValid;
        }

        /// <summary>
        /// This panel maps no values here; its acceptance flag goes straight to the controller
        /// through SetField. That also means GetFieldFromOtherPanels gets nothing from this panel.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            var mappedValues = new Dictionary<CreditAppFieldId, object>();

            return mappedValues;
        }

        public bool IsCoAppPanel()
        {
            return false;
        }

        #endregion

        #region Public overrides

        public override string ToString()
        {
            return PANEL_NAME;
        }

        #endregion

        #region ICreditApplicationPanel

        /// <summary>
        /// Decided once in InitializePanel: true only when the controller has non-empty label text
        /// for the terms-accepted field.
        /// </summary>
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        public void FocusNextRequiredControl()
        {
        }

        #endregion

        #region Private methods

        /// <summary>
        /// With a null controller nothing is configured, so _hasVisibleFields and
        /// _supportsPinPadPrompts stay false and no service client is created.
        /// </summary>
        private void InitializePanel()
        {
            SuspendLayout();

            if (_creditAppController != null)
            {
                var value = _creditAppController.GetLabelText(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED);

                _hasVisibleFields = !string.IsNullOrEmpty(value);

                _supportsPinPadPrompts = _cardReaderMgr.SupportsPinPadPrompts2;
                _client = GardaTroApi.GetService();

                // Without terminal prompts, the status line and checkbox switch to the wording for
                // text and email delivery.
                if (!_supportsPinPadPrompts)
                {
                    lblStatus.Text = TERMS_ELECTRONIC_DELIVERY;
                    chckAgree.Text = TERMS_NO_TERMINAL_TEXT;
                }

                // The early lookup caches the token when it succeeds. Its result and error are
                // ignored and exceptions are only logged, because SetPanelShown repeats the lookup
                // while the token is still empty.
                try
                {
                    string tmpError;
                    RetrieveLocationId(out tmpError);
                }
                catch (Exception e)
                {
                    Logger.Error(e);
                }
            }

            ResumeLayout(true);
        }

        /// <summary>
        /// Returns false whenever the panel has not been shown. Once shown, the terms must have
        /// been delivered or printed, and with setValue the checkbox state is written to the
        /// controller. If the box is unchecked, the user must confirm: Yes stores false and stays
        /// valid, No makes the result invalid. With a null controller, a shown panel always passes.
        /// </summary>
        private bool ValidateGardaTroGroup(bool setValue)
        {
            bool hasBeenShown = false;
            bool isValid = true;

            SuspendLayout();

            if (_shown)
            {
                if (_creditAppController != null)
                {
                    // Either a successful terminal or electronic delivery, or a completed print,
                    // satisfies this check. The marker goes on the Print button only when error
                    // flags are enabled.
                    if (!_termsDelivered && !_printed) // User must print without prompts
                    {
                        if (_setErrors)
                        {
                            errors.SetError(btnPrint, "Please print the terms before continuing");
                        }

                        isValid = false;
                    }

                    if (isValid && setValue)
                    {
                        bool isAgreeChecked = chckAgree.Checked;

                        if (!isAgreeChecked)
                        {
                            string message = "You've chosen to submit the application without agreeing to the terms and conditions. " +
                                             "Doing so will result in an imcomplete application." + Environment.NewLine +
                                             "Are you sure you wish to continue?";
                            var result = MessageBox.Show(this, message, "Confirm Terms and Conditions", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

                            if (result == DialogResult.Yes)
                            {
                                _creditAppController.SetField(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED, isAgreeChecked, true);
                            }
                            else
                            {
                                isValid = false;
                            }
                        }
                        else
                        {
                            _creditAppController.SetField(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED, isAgreeChecked, true);
                        }
                    }
                }

                hasBeenShown = isValid;
            }

            ResumeLayout();

            return hasBeenShown;
        }

        /// <summary>
        /// Fetches fresh terms, then prompts the terminal in a loop that repeats only when the
        /// customer declines and the operator chooses Retry. It returns null on acceptance, on a
        /// recorded refusal and on terminal errors (which it reports itself). It returns an error
        /// text only when generation fails or the terms text is empty.
        /// </summary>
        private string DisplayTermsAndConditions()
        {
            GenerateTermsAndConditions(out string errorMsg);

            if (string.IsNullOrEmpty(errorMsg))
            {
                if (string.IsNullOrEmpty(_generateTermsResponse.terms_and_conditions))
                {
                    errorMsg = "No Terms document in GardaTro response";
                }
                else
                {
                    bool retriesAllowed;

                    do
                    {
                        retriesAllowed = false;
                        // Reset on every attempt, so a terminal failure on a retry leaves the
                        // terms undelivered and printing becomes required.
                        _termsDelivered = false;

                        _cardReaderMgr.PromptTermsAgreement(this, _generateTermsResponse.terms_and_conditions, out bool accepted, out errorMsg);

                        if (!string.IsNullOrEmpty(errorMsg))
                        {
                            lblStatus.Text = "Terms and Conditions selection could not be obtained from the terminal. Please print below.";
                            string message = "There was an error obtaining the Terms and Conditions selection (" + errorMsg + "). " +
                                             "Please print the Terms and Conditions.";
                            Logger.Log(errorMsg);
                            MessageBox.Show(this, message, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                            // Cleared because the failure has already been shown here, so
                            // SetPanelShown does not raise a second box.
                            errorMsg = null;
                        }
                        else
                        {
                            // A terminal answer, even a refusal, counts as delivery, so validation
                            // passes and the unchecked checkbox then triggers the confirmation
                            // prompt on apply.
                            _termsDelivered = true;

                            if (!accepted)
                            {
                                if (PromptForRetry())
                                {
                                    retriesAllowed = true;
                                }
                                else
                                {
                                    // The operator cancelled the retry, so the refusal is stored
                                    // in the controller right away and the loop ends.
                                    _creditAppController.SetField(CreditAppFieldId.GARDATRO_TERMS_ACCEPTED, false, true);
                                }
                            }
                            else
                            {
                                // Acceptance on the terminal checks and locks the checkbox and
                                // disables printing, since nothing more is needed from the user.
                                chckAgree.Checked = true;
                                chckAgree.Enabled = false;
                                btnPrint.Enabled = false;

                                errorMsg = null;
                            }
                        }
                    }
                    while (retriesAllowed);
                }
            }
            else
            {
                // Generation failed. The returned error is reported by SetPanelShown, and the
                // status line points the user to printing.
                Logger.Log(errorMsg);
                lblStatus.Text = "Terms and Conditions could not be prompted to the terminal. Please print below.";
            }

            return errorMsg;
        }

        /// <summary>
        /// Looks up the location once and caches it in _gardaTroToken. If a token is already held,
        /// or "EZPY" is not allowed, it returns true without calling the service. A null status
        /// counts as accepted.
        /// </summary>
        private bool RetrieveLocationId(out string error)
        {
            bool success = true;
            error = null;

            if (string.IsNullOrEmpty(_gardaTroToken) && CreditAppUtil.IsCreditAppAllowed("EZPY"))
            {
                // Merchant credentials come from the shared parameters, with the same "EZPY"
                // network name that the permission check above uses.
                var merchInfo = new com.talmetro.trans.MerchantInfo
                {
                    acctid = QuataTra.Parameters.ATSID,
                    subid = QuataTra.Parameters.GALVEFENSubID,
                    merchantpin = QuataTra.Parameters.MerchantPIN,
                    authnet = "EZPY"
                };

                var response = _client.loadLocation(merchInfo);

                if (response == null)
                {
                    error = "Failed to retrieve LocationId: Empty response!";
                    success = false;
                }
                else if (response.status != null && !response.status.StartsWith("Accepted:"))
                {
                    error = "Failed to retrieve LocationId: " + response.status;
                    success = false;
                }
                else if (string.IsNullOrEmpty(response.additionaldetails))
                {
                    error = "Failed to retrieve LocationId: Empty response details!";
                    success = false;
                }
                else
                {
                    // Malformed XML or a missing locationid node returns false with the error set.
                    try
                    {
                        var xDoc = new XmlDocument();
                        xDoc.LoadXml(response.additionaldetails);
                        // The token is read from the first locationid element under
                        // /Results/Record in the XML held in additionaldetails.
                        XmlNode idNode = xDoc.SelectSingleNode("/Results/Record/locationid");

                        if (idNode == null)
                        {
                            error = "Failed to retrieve LocationId: No locationid in response details!";
                            success = false;
                        }
                        else
                        {
                            // Caching the token makes every later call return true at once, with
                            // no further service request.
                            _gardaTroToken = idNode.InnerText;
                        }
                    }
                    catch (XmlException e)
                    {
                        error = "Failed to retrieve LocationId: " + e.Message;
                        success = false;
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Each call sends a new terms request, using the cached location token, and on success
        /// stores the parsed reply in _generateTermsResponse. The error stays null on success. A
        /// failed lookup leaves the lookup's error and sends no request, and any exception is
        /// logged and returned as its message.
        /// </summary>
        private void GenerateTermsAndConditions(out string error)
        {
            try
            {
                if (RetrieveLocationId(out error))
                {
                    var apiInfo = GardaTroApi.GetGenerateTermsRequest(_gardaTroToken);

                    Cursor = Cursors.WaitCursor;

                    Logger.Trace("processGardaTro: " + apiInfo.path);
                    var response = _client.processGardaTro(apiInfo);

                    Logger.Trace("Status: " + response?.status + "\nAdditionalDetails: " + response?.additionaldetails);

                    if (response == null)
                    {
                        error = "Failed to retrieve document: Empty response!";
                    }
                    else if (response.status != null && !response.status.StartsWith("200"))
                    {
                        error = "Failed to retrieve document: " + response.status;
                    }
                    else if (string.IsNullOrEmpty(response.additionaldetails))
                    {
                        error = "Failed to retrieve document: Empty response details!";
                    }
                    else
                    {
                        try { _generateTermsResponse = Extensions.Extensions.FromJSON<GardaTroApi.GenerateTermsResponse>(new GardaTroApi.GenerateTermsResponse(), response.additionaldetails); }
                        catch (Exception e) { Logger.Error(e); }

                        if (_generateTermsResponse == null)
                        {
                            error = "Failed to parse GardaTro response";
                        }
                    }

                    Cursor = Cursors.Default;
                }
            }
            catch (Exception e)
            {
                error = e.Message;
                Logger.Error(e);
            }
        }

        /// <summary>
        /// Clears the validation marker before printing; the next validation sets it again if
        /// printing did not complete.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            errors.SetError(btnPrint, null);

            PrintTerms();
        }

        /// <summary>
        /// Every click regenerates the terms and decodes a new PDF. _printed becomes true once the
        /// print dialog closes, whatever the dialog returns.
        /// </summary>
        private void PrintTerms()
        {
            if (_creditAppController != null)
            {
                GenerateTermsAndConditions(out string errorMsg);

                if (string.IsNullOrEmpty(errorMsg))
                {
                    if (string.IsNullOrEmpty(_generateTermsResponse.terms_and_conditions))
                    {
                        errorMsg = "No Terms document in GardaTro response";
                    }
                    else
                    {
                        // CreatePdf returns false with no error text when the response has no PDF
                        // string, so that case gets its own message here.
                        if (!CreatePdf(_generateTermsResponse.terms_and_conditions_pdf, out errorMsg) && string.IsNullOrEmpty(errorMsg))
                        {
                            errorMsg = "No Terms PDF document in GardaTro response";
                        }

                        if (string.IsNullOrEmpty(errorMsg))
                        {
                            var dlg = new TermsPrintDlg { PdfFilename = _pdfFilename };
                            dlg.ShowDialog(this);
                            _printed = true;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(errorMsg))
                {
                    string message = "There was an error generating the Terms and Conditions (" + errorMsg + ")." +
                                     Environment.NewLine + CreditAppUtil.SUPPORT_CONTACT_ERROR;
                    Logger.Log(errorMsg);
                    MessageBox.Show(this, message, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// _pdfFilename is cleared first, so a null input or a failed write leaves no earlier path
        /// behind. The result is true only when a file was written. Invalid base64 or an I/O
        /// failure is caught and turned into the error text.
        /// </summary>
        private bool CreatePdf(string pdfString, out string error)
        {
            error = null;
            _pdfFilename = null;

            if (pdfString != null)
            {
                try
                {
                    // The suffix lets CleanupOldDocs find these files by pattern, for example
                    // "tmpA1B2.tmp-gardaTroTerms.pdf". Every call writes a new file.
                    string tempPath = Path.GetTempFileName() + TermsFileIdentifier;
                    File.WriteAllBytes(tempPath, Convert.FromBase64String(pdfString));
                    _pdfFilename = tempPath;
                    Logger.Trace("Terms document: " + tempPath);

                    // Each successful write also removes expired terms files from the temp folder.
                    CleanupOldDocs();
                }
                catch (Exception e)
                {
                    error = "Unable to create terms document!";
                    Logger.Error(error + " " + e.Message);
                }
            }

            return _pdfFilename != null;
        }

        /// <summary>
        /// Deletes files in the temp folder whose names end with the terms suffix and that were
        /// created more than seven days ago. A file created eight days ago is removed and one
        /// created six days ago is kept. A file that cannot be deleted is logged and skipped.
        /// </summary>
        private void CleanupOldDocs()
        {
            string[] oldDocs = Directory.GetFiles(Path.GetTempPath(), "*" + TermsFileIdentifier);
            DateTime cutoff = DateTime.Now.AddDays(-7);

            foreach (string file in oldDocs)
            {
                if (File.GetCreationTime(file) < cutoff)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    {
                        Logger.Trace("CleanupOldDocs:delete file:" + e.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the parent form as owner and its title as the caption. Only Retry returns true.
        /// </summary>
        private bool PromptForRetry()
        {
            string message = "The customer must agree to the Terms and Conditions.";

            return MessageBox.Show(ParentForm, message, ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry;
        }

        /// <summary>
        /// Succeeds whenever the terms were generated. The text message with the terms URL is sent
        /// first, and the email with the PDF is sent only if the PDF could be written. A PDF
        /// failure is only logged and still counts as delivery. With a null controller it returns
        /// false with no error text.
        /// </summary>
        private bool SendTerms(out string error)
        {
            bool success = false;
            error = null;

            if (_creditAppController != null)
            {
                Cursor = Cursors.WaitCursor;

                // Get the T/C texts
                GenerateTermsAndConditions(out error);

                if (string.IsNullOrEmpty(error))
                {
                    _mobilePhone = GetFieldFromOtherPanels(CreditAppFieldId.MOBILE_PHONE);

                    GardaTroApi.SendTermsAndConditionsSMSAsync(_mobilePhone, _generateTermsResponse.terms_and_conditions_url);

                    CreatePdf(_generateTermsResponse.terms_and_conditions_pdf, out error);

                    if (string.IsNullOrEmpty(error))
                    {
                        _customerEmail = GetFieldFromOtherPanels(CreditAppFieldId.EMAIL);

                        // NOTE: '_' is required to discard the returned task to get rid of its unawaited operation warning.
                        _ = GardaTroApi.SendTermsAndConditionsEmailAsync(_customerEmail, _pdfFilename).ConfigureAwait(false);
                    }
                    else
                    {
                        Logger.Log("There was an error generating the Terms and Conditions PDF document (" + error + ").");
                    }

                    success = true;
                    _termsDelivered = true;
                }
                else
                {
                    Logger.Log(error);
                    lblStatus.Text = "Terms and Conditions could not be delivered via text and email. Please print below.";
                }

                Cursor = Cursors.Default;
            }

            return success;
        }

        /// <summary>
        /// Every sibling panel that implements the panel interface is checked in list order, and
        /// the last one that maps the field wins, even if its value is not a string (which reads as
        /// null). If no panel yields a non-empty string, the controller's value is used. For
        /// example, if two panels both map MOBILE_PHONE and the second holds "", the controller is
        /// asked.
        /// </summary>
        private string GetFieldFromOtherPanels(CreditAppFieldId fieldId)
        {
            string fieldValue = string.Empty;

            foreach (var panel in _creditAppPanels)
            {
                if (panel is ICreditApplicationPanel appPanel)
                {
                    var appPanelValues = appPanel.GetPanelValues();

                    if (appPanelValues.ContainsKey(fieldId))
                    {
                        fieldValue = appPanelValues[fieldId] as string;
                    }
                }
            }

            // As a last resort, try the controller
            if (string.IsNullOrEmpty(fieldValue))
            {
                fieldValue = _creditAppController.GetFieldValue(fieldId) as string;
            }

            return fieldValue;
        }

        #endregion

    }
}
