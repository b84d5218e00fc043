/*
 * Runs a credit application step in which the customer acknowledges emailed disclosures and
 * authorizes a credit check, either on the card reader's prompt screens or through two checkboxes
 * on the panel. Showing the panel loads the terms from the controller; if the reader supports
 * prompts, it runs the e-sign flow (LoadEsignSendTerms) and then the two accept screens
 * (PromptForTerms). The e-sign flow emails disclosure links built from the phone, state and email
 * found in sibling panels. Accept results go to the checkboxes and to the controller's
 * terms-accepted field, and ValidatePanelGroups writes that field again on submit. Hiding the
 * panel clears the checkboxes and the prompted flag.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using System.Threading.Tasks;
using IxtaNia.QUASADEX;
using IxtaNia.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels {
    internal partial class QUASADEXTermsPanel : UserControl, ICreditApplicationPanel {
        /// <summary>
        /// Text of the first reader screen; its Accept result becomes chkReceiveTerms.
        /// </summary>
        private const string TERMS_RECEIVED_TEXT = "By clicking 'Accept' I acknowledge I have logged into my " +
                                                   "email account and I have received and reviewed the Privacy Policy, E-Sign Disclosure and Disclosure statement.";
        /// <summary>
        /// Text of the second reader screen, shown only after the first is accepted; its Accept
        /// result becomes chkCreditAuth, the value GetPanelValues reports.
        /// </summary>
        private const string CREDIT_AUTH_TEXT = "I understand that by clicking on the 'Accept' button below " +
                                                "I am providing 'written instructions' to DigniFi and WebBank under the Fair Credit Reporting Act, " +
                                                "authorizing each to obtain consumer reports and related information from one or more consumer reporting agencies. " +
                                                "I authorize DigniFi and WebBank to obtain such information to determine my credit worthiness, " +
                                                "verify my identity, service any loan, and for related purposes.  " +
                                                "WebBank, Member FDIC";
        /// <summary>
        /// ToString returns this as the panel's display name.
        /// </summary>
        private readonly string panelName = "DigniFi Terms";
        /// <summary>
        /// Plain-text and HTML terms cached from the controller; SetPanelShown fetches both again
        /// when either is null or empty.
        /// </summary>
        private string _termsText;
        private string _termsHtml;
        /// <summary>
        /// State used in the last successful text send; SendTerms() skips sending while the state
        /// is unchanged, so the same state is not texted twice in a row.
        /// </summary>
        private string _lastState;
        /// <summary>
        /// Set once in InitializePanel: true only when the controller has a non-empty label for the
        /// terms field.
        /// </summary>
        private bool _hasVisibleFields;
        /// <summary>
        /// Set by ValidatePanel; ApplyCreditAppValues forces it true for one pass and then restores
        /// the caller's value.
        /// </summary>
        private bool _setErrors;
        /// <summary>
        /// While false, ValidatePanelGroups returns false without writing the terms field.
        /// </summary>
        private bool _shown;

        /// <summary>
        /// Set only after both reader prompts finish with no display error, so PromptForTerms does
        /// not prompt twice; cleared when the panel is hidden.
        /// </summary>
        private bool _termsPropmted;
        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private readonly List<UserControl> _creditAppPanels;
        /// <summary>
        /// E-sign disclosure text, fetched lazily once; when it is non-empty, showing the panel
        /// skips the e-sign flow and goes straight to PromptForTerms.
        /// </summary>
        private string _esignDisclosure;

        /// <summary>
        /// The sibling panel list is kept by reference, so panels added to it later are still
        /// scanned when phone, state and email are gathered.
        /// </summary>
        public QUASADEXTermsPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, List<UserControl> creditAppPanels) {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _creditAppPanels = creditAppPanels;
            _termsPropmted = false;
            _lastState = string.Empty;
            InitializeComponent();
            InitializePanel();
        }

        /// <summary>
        /// Runs validation with setValue true so the terms field is written, and returns false when
        /// the panel is hidden or the cashier declines to submit without terms.
        /// </summary>
        public bool ApplyCreditAppValues() {
            var saveSetErrors = _setErrors;
            _setErrors = true;
            var value = ValidatePanelGroups(true);
            _setErrors = saveSetErrors;
            return value;
        }

        /// <summary>
        /// Only the credit authorization checkbox is reported; the receive-terms checkbox is not
        /// part of the panel's values.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues() {
            return new Dictionary<CreditAppFieldId, object> {
                { CreditAppFieldId.QUASADEX_TERMS_ACCEPTED, chkCreditAuth.Checked }
            };
        }
        public bool HasVisibleFields() {
            return _hasVisibleFields;
        }

        public bool IsCoAppPanel() {
            return false;
        }

        public void SetPanelShown(bool shown) {
            _shown = shown;
            if (shown) {
                // The terms may be empty here because InitializePanel loads them only when the
                // field has a label.
                if (string.IsNullOrEmpty(_termsText) || string.IsNullOrEmpty(_termsHtml)) {
                    _termsHtml = _creditAppController.GetQuasadexTerms(true);
                    _termsText = _creditAppController.GetQuasadexTerms(false);
                }

                // The first showing runs the e-sign flow, which ends in PromptForTerms once the
                // customer accepts; later showings with the disclosure cached prompt for the terms
                // directly. Both paths need a reader that supports credit application prompts.
                if (_cardReaderMgr.SupportsCreditAppPrompts && string.IsNullOrEmpty(_esignDisclosure)) {
                    // Invoke runs the lambda on the UI thread. The async lambda behaves as async
                    // void, so Invoke returns at its first await and any exception must be caught
                    // inside it, as here.
                    Invoke(new MethodInvoker(async () => {
                        try {
                            await LoadEsignSendTerms();
                        } catch (Exception ex) {
                            Logger.Error("Error occurred sending DigniFi disclosures: " + ex.Message);
                            MessageBox.Show(this, "The DigniFi disclosures could not be sent: " + ex.Message, "Disclosure Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }));
                } else if (_cardReaderMgr.SupportsCreditAppPrompts) {
                    Invoke(new MethodInvoker(() => PromptForTerms()));
                }
            }
            else {
                // Clearing these means a hidden panel never keeps an old answer, and the next
                // showing prompts again.
                chkCreditAuth.Checked = false;
                chkReceiveTerms.Checked = false;
                _termsPropmted = false;
            }
        }

        private void PromptForTerms() {
            // The prompts need the second-generation pin pad prompts, and they run only once per
            // showing.
            if (_cardReaderMgr != null && _cardReaderMgr.SupportsPinPadPrompts2 && !_termsPropmted &&
                _creditAppController != null) {
                var clickedAccept = false;
                var clicked2ndAccept = false;
                var displayStatus = string.Empty;
                var result = DialogResult.Cancel;
                // Both checkboxes are cleared and disabled while the reader owns the answer; they
                // stay disabled afterwards unless a display error re-enables chkCreditAuth.
                chkReceiveTerms.Checked = false;
                chkCreditAuth.Checked = false;
                chkReceiveTerms.Enabled = false;
                chkCreditAuth.Enabled = false;
                // A Cancel on the reader shows the screen again unless the cashier confirms the
                // cancellation, which turns the result into No so the loop ends with the screen
                // not accepted.
                do {
                    // Display Terms from our web site to match data sent in the application.
                    result = _cardReaderMgr.PromptTermsAgreement(this, TERMS_RECEIVED_TEXT,
                        out clickedAccept,
                        out displayStatus);
                    if (result == DialogResult.Cancel) {
                        if (ConfirmWithCashierCancelation()) {
                            result = DialogResult.No; // keep from loopting because they really wanted to cancel
                            clickedAccept = false;
                        } else {
                            result = DialogResult.Cancel;
                        }
                    }
                } while (result == DialogResult.Cancel);

                // The credit authorization screen appears only after the first screen is accepted;
                // otherwise clicked2ndAccept stays false.
                if (clickedAccept) {
                    result = DialogResult.Cancel;
                    do {
                        result = _cardReaderMgr.PromptTermsAgreement(this, CREDIT_AUTH_TEXT,
                        out clicked2ndAccept,
                        out displayStatus);
                        if (result == DialogResult.Cancel) {
                            if (ConfirmWithCashierCancelation()) {
                                result = DialogResult.No; // keep from loopting because they really wanted to cancel
                                clicked2ndAccept = false;
                            } else {
                                result = DialogResult.Cancel;
                            }
                        }
                    } while (result == DialogResult.Cancel);
                }



                // The field is true only when both screens were accepted. Example: first accepted,
                // second declined gives chkReceiveTerms checked, chkCreditAuth unchecked, and the
                // field false.
                chkReceiveTerms.Checked = clickedAccept;
                chkCreditAuth.Checked = clicked2ndAccept;
                _creditAppController.SetField(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED, clickedAccept && clicked2ndAccept, true);
                // displayStatus holds the status of the last prompt shown. A non-empty status
                // leaves _termsPropmted false so the next showing prompts again, and re-enables
                // chkCreditAuth for manual entry.
                if (!string.IsNullOrEmpty(displayStatus)) {
                    Logger.Error("Error occurred prompting DigniFi Terms: " + displayStatus);
                    chkCreditAuth.Enabled = true;
                } else {
                    _termsPropmted = true;
                }
            }
        }

        /// <summary>
        /// Starts func on a thread-pool thread, so awaits inside it do not need the UI thread that
        /// this call blocks. The first blocking wait gets the inner task, and Result then blocks
        /// until that task completes, wrapping any failure in an AggregateException.
        /// </summary>
        void GetQUASADEXDisclosureInfo<TResult>(Func<Task<TResult>> func, out string terms) {
            var t = new TaskFactory(CancellationToken.None, TaskCreationOptions.None, TaskContinuationOptions.None, TaskScheduler.Default);
            var reference = t.StartNew<Task<TResult>>(func).GetAwaiter().GetResult();
            terms = reference.Result.ToString(); // holds disclosure terms
        }

        /// <summary>
        /// Displays the new disclosure terms. If accepted, emails the disclosures and shows another display that says disclosures were sent to email.
        /// </summary>
        internal async Task<string> LoadEsignSendTerms() {
            // The disclosure is fetched only on the first call; retries reuse the cached text.
            if (string.IsNullOrEmpty(_esignDisclosure)) {
                GetQUASADEXDisclosureInfo(() => QuasadexApi.GetEsignDisclosure(false), out _esignDisclosure);
            }
            string displayStatus;
            bool clickedAccept;
            _cardReaderMgr.PromptTermsAgreement(this, _esignDisclosure, out clickedAccept, out displayStatus);

            if (clickedAccept) {
                string subject = "ACTION REQUIRED: Important Disclosures Regarding Your DigniFi Application";
                // The email goes out before the reminder screen. SendTerms(string) throws when no
                // email was found, and SetPanelShown's handler then logs the error and shows it in
                // a message box.
                SendTerms(subject);
                if (!string.IsNullOrEmpty(displayStatus)) {
                    Logger.Error("There was a problem recording the E-Sign agreement (" + displayStatus + ").");
                }
                // The reminder screen asks the customer to review the emailed disclosures, and
                // accepting it moves on to the two terms screens.
                _cardReaderMgr.PromptTermsAgreement(this, "You have been sent disclosures to the email account you provided. Please login to your email account to review the disclosures. Do not proceed until you have reviewed the disclosures. Click 'Accept' after you have reviewed the disclosures.", out clickedAccept, out displayStatus);
                if (clickedAccept) {
                    PromptForTerms();
                } else {
                    string msg = "The customer did not agree to review disclosures.";
                    // Retry runs the whole flow again, including another email; Cancel leaves the
                    // terms unprompted.
                    DialogResult response = MessageBox.Show(this.ParentForm, msg, this.ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                    if (response == DialogResult.Retry) {
                        // re-prompt
                        await LoadEsignSendTerms();
                    }
                }
            } else {
                string msg = "The customer did not agree to the E-Sign disclosure.";
                // Retry shows the cached e-sign disclosure again; Cancel ends the flow with
                // nothing emailed.
                DialogResult response = MessageBox.Show(this.ParentForm, msg, this.ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning);
                if (response == DialogResult.Retry) {
                    // re-prompt
                    await LoadEsignSendTerms();
                }
            }
            // When the disclosure was accepted, clickedAccept holds the reminder screen's answer,
            // so "yes" means that screen was accepted too.
            return clickedAccept ? "yes" : string.Empty;
        }
        /// <summary>
        /// Sends state specific terms via text
        /// </summary>
        /// <returns></returns>
        private bool SendTerms() {
            // Texts the disclosure links through the SMS web service client; returns true only
            // when the service status contains "Accepted".
            bool success = false;
            if (_creditAppPanels != null && _creditAppPanels.Count > 0) {
                string phoneNumber, currentState, email;
                GetValuesFromOtherPanels(out phoneNumber, out currentState, out email);
                // Sending needs a phone number and a state, and the state must differ from the
                // last state sent.
                if (!string.IsNullOrEmpty(phoneNumber) && !string.IsNullOrEmpty(currentState) && _lastState != currentState) {
                    com.talmetro.trans.UIDLLService msgSvc = new com.talmetro.trans.UIDLLService();
                    com.talmetro.trans.PhoneMessageInfo msg = new com.talmetro.trans.PhoneMessageInfo {
                        phonenumber = phoneNumber,
                        pin = string.Empty,
                        message = ("Please review your Disclosures below for your DigniFi application:" + Environment.NewLine +
                            "Privacy Notice: http://j.mp/2T51BYS" + Environment.NewLine +
                            "E-Sign Disclosure: http://j.mp/2InKpd5" + Environment.NewLine +
                            "Disclosure Statement: https://app.dignifi.com/disclosure?state=" + USStates.StateAbbr(currentState) + Environment.NewLine +
                            "All loans are issued by WebBank, Member FDIC.")
                    };
                    Cursor = Cursors.WaitCursor;
                    // On a failed status the cashier chooses: Yes sends again, No leaves the loop
                    // with success false; a success records the state and also leaves.
                    do {
                        com.talmetro.trans.responseDetails response = msgSvc.sendSmsMessage(msg);
                        if (string.IsNullOrEmpty(response.status) || !response.status.Contains("Accepted")) {
                            DialogResult result = MessageBox.Show(this, "An error occurred trying to send out " + CreditAppUtil.GetAppName("CFSS") + " disclosures." +
                                Environment.NewLine + "Would you like to try again?", "Disclosure Error", MessageBoxButtons.YesNo, MessageBoxIcon.Error);
                            // Try again?
                            if (result == DialogResult.Yes) {
                                continue; // retry the text message
                            }
                        } else {
                            success = true;
                            _lastState = currentState;
                        }
                        break;
                    } while (true);
                    // Restores the cursor set before the send loop, for both success and failure.
                    Cursor = Cursors.Default;
                }
            }
            return success;
        }


        /// <summary>
        /// Sends the terms email with a custom subject.
        /// </summary>
        /// <param name="subject">Subject of the email to send.</param>
        private void SendTerms(string subject) {
            // Phone and state fall back to the controller, but the email comes only from sibling
            // panels.
            string phoneNumber, currentState, email;
            GetValuesFromOtherPanels(out phoneNumber, out currentState, out email);
            var body = ("Please review your Disclosures below for your DigniFi application:<br>" +
                        "Privacy Notice: http://j.mp/2T51BYS <br>" +
                        "E-Sign Disclosure: http://j.mp/2InKpd5 <br>" +
                        "Disclosure Statement: https://app.dignifi.com/disclosure?state=" + USStates.StateAbbr(currentState) + "<br>" +
                            "<br>All loans are issued by WebBank, Member FDIC.");
            // An empty email is logged and thrown rather than skipped, so the caller's handler
            // stops the e-sign flow.
            if (!string.IsNullOrEmpty(email)) {
                MpTermsEmail.EmailTermsAsync(email, subject, body);
            } else {
                Logger.Error("QUASADEXTerms::SendTerms:EmailTermsAsync: email is empty");
                throw new Exception("QUASADEXTerms::SendTerms:EmailTermsAsync: email is empty");
            }
        }

        /// <summary>
        /// Scans the panels in list order; a later panel that reports the same field overwrites the
        /// earlier value, with null when that value is not a string. For example, two panels
        /// reporting MOBILE_PHONE leave the second one's value.
        /// </summary>
        private void GetValuesFromOtherPanels(out string phoneNumber, out string currentState, out string email) {
            phoneNumber = string.Empty;
            currentState = string.Empty;
            email = string.Empty;
            foreach (var child in _creditAppPanels) {
                var icapChild = child as ICreditApplicationPanel;
                if (icapChild != null) {
                    var values = icapChild.GetPanelValues();
                    if (values.ContainsKey(CreditAppFieldId.MOBILE_PHONE)) {
                        var value = values[CreditAppFieldId.MOBILE_PHONE];
                        phoneNumber = value as string;
                    }
                    if (values.ContainsKey(CreditAppFieldId.RESIDENT_STATE)) {
                        var value = values[CreditAppFieldId.RESIDENT_STATE];
                        currentState = value as string;
                    }
                    if (values.ContainsKey(CreditAppFieldId.EMAIL)) {
                        var value = values[CreditAppFieldId.EMAIL];
                        email = value as string;
                    }
                }
            }

            // Only phone and state fall back to the controller's stored field values when no panel
            // supplied them.
            if (string.IsNullOrEmpty(phoneNumber)) {
                phoneNumber = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE) as string;
            }
            if (string.IsNullOrEmpty(currentState)) {
                currentState = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE) as string;
            }
        }

        /// <summary>
        /// Only an explicit Yes counts as confirming the cancellation.
        /// </summary>
        private bool ConfirmWithCashierCancelation() {
            var result = MessageBox.Show(this, "Are you sure you want to do this? It will cancel the loan process.", "Cancelation Loan Process",
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            return result == DialogResult.Yes;
        }

        /// <summary>
        /// Checks only that the panel is shown, without writing the terms field.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags) {
            _setErrors = setErrorFlags;
            return ValidatePanelGroups(false);
        }

        /// <summary>
        /// Returns true when the panel is shown and has a controller, unless the cashier declines
        /// to submit without agreeing to the terms.
        /// </summary>
        private bool ValidatePanelGroups(bool setValue) {
            var retVal = false;
            this.SuspendLayout();
            if (_shown && _creditAppController != null) {
                retVal = true;
                if (setValue) {
                    var termsAgreement = chkCreditAuth.Checked && chkReceiveTerms.Checked;
                    // The field is written directly when both boxes are checked, when there is no
                    // reader, or when the reader handles the prompts; otherwise the cashier must
                    // confirm. Answering No returns false and blocks submission.
                    if (termsAgreement || _cardReaderMgr == null || _cardReaderMgr.SupportsPinPadPrompts2) {
                        _creditAppController.SetField(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED, termsAgreement, true);
                    } else {
                        var result = MessageBox.Show(this, "You've chosen to submit the application without agreeing to the terms and conditions. " +
                                        "Doing so will result in an imcomplete application." + Environment.NewLine + "Are you sure you wish to continue?",
                                        "Confirm Terms and Conditions", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if (result == DialogResult.Yes) {
                            _creditAppController.SetField(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED, termsAgreement, true);
                        } else {
                            retVal = false;
                        }
                    }
                }
            }
            this.ResumeLayout();
            return retVal;
        }

        /// <summary>
        /// The terms are loaded only when the field has a label; SetPanelShown loads them later if
        /// they are missing.
        /// </summary>
        private void InitializePanel() {
            if (_creditAppController != null) {
                var label = _creditAppController.GetLabelText(CreditAppFieldId.QUASADEX_TERMS_ACCEPTED);
                _hasVisibleFields = !string.IsNullOrEmpty(label);
                // Initialize the text of the checkbox and txt display from our web site
                if (_hasVisibleFields) {
                    _termsHtml = _creditAppController.GetQuasadexTerms(true /* show html */);

                    _termsText = _creditAppController.GetQuasadexTerms(false /* show text */);
                }
            }
        }

        /// <summary>
        /// Nothing to move focus to: the panel has no further required control.
        /// </summary>
        public void FocusNextRequiredControl() {
            // do nothing -- only 1 required control on the form
        }

        public override string ToString() {
            return panelName;
        }
    }
}
