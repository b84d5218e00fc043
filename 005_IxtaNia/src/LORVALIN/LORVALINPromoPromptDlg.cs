using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using IxtaNia.CreditFacility;
using System.Threading.Tasks;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Dialog to deliver LORVALIN agreements to consumer and process response.
    /// </summary>
    internal partial class LORVALINPromoPromptDlg : Form
    {
        /// <summary>
        /// <see cref="CardReaderMgr"/> used to communicate with Credit App Button.
        /// </summary>
        private CardReaderMgr _cardReaderMgr { get; set; }

        /// <summary>
        /// Container for swipe scenario and where data is populated and cached.
        /// </summary>
        private SecurePostUIResult _result { get; set; }

        /// <summary>
        /// Class to encapsulate LORVALIN Promo terms content.
        /// </summary>
        private LORVALINPromoTerms _terms { get; set; }

        /// <summary>
        /// Attachments handled for email delivery of terms.
        /// </summary>
        private List<string> _emailAttachments { get; set; }

        /// <summary>
        /// Email address to use when sending via email.
        /// </summary>
        private string _emailAddress { get; set; }

        /// <summary>
        /// Parent form.
        /// </summary>
        private Form _parent { get; set; }

        /// <summary>
        /// Status indicator on if email address has been confirmed or not.
        /// </summary>
        private bool _emailConfirmed { get; set; }

        /// <summary>
        /// Contract confirmation code contained in disclosure documents.
        /// </summary>
        public bool CodeConfirmed { get; private set; }

        /// <summary>
        /// Terms and Conditions were not delivered by email and/or print.
        /// </summary>
        private bool _promoTermsDelivered { get; set; }

        /// <summary>
        /// Promotion declined for some reason.
        /// </summary>
        public bool PromotionDeclined { get; set; }
        /// <summary>
        /// The consumers manual input..
        /// </summary>
        public bool ConfirmationAcknowledgement { get; private set; }

        /// <summary>
        /// Create a <see cref="LORVALINPromoPromptDlg"/> object.
        /// </summary>
        public LORVALINPromoPromptDlg()
        {
        }

        /// <summary>
        /// Create a <see cref="LORVALINPromoPromptDlg"/> object with specified parameters.
        /// </summary>
        /// <param name="owner">Specified Parent window.</param>
        /// <param name="cardReaderMgr">Used for I/O interactions with the Credit App Button.</param>
        /// <param name="result">Data to be used for disposition error handling.</param>
        public LORVALINPromoPromptDlg(Form owner, CardReaderMgr cardReaderMgr, SecurePostUIResult result)
        {
            _parent = owner;
            _cardReaderMgr = cardReaderMgr;
            _emailAddress = QuataTra.Parameters.Email;
            _result = result;
            TopLevel = true;
            TopMost = true;
            try
            {
                // If the terms cannot be built, the decline dialog runs first and the exception is
                // then rethrown. Construction fails and the caller must handle it.
                _terms = new LORVALINPromoTerms(result.PromoCode);
            }
            catch (Exception ex)
            {
                string sDeclineReason = "No Credit Available.";
                string txtException = "Sale Transaction Declined.";

                Logger.Error(result.PromoCode + " " + ex.Message);

                // toggleException hides Retry and Resend and shows Details, so the staff can only
                // decline or view the exception text.
                LORVALINPromoDecline(sDeclineReason, toggleRetry: true, RetryTerms: true, toggleException: true, label: txtException, details: ex.Message);
                throw ex;
            }

            cardReaderMgr.SetPaperlessApplication("CFNAPROMO");
        }

        /// <summary>
        /// Method to display the <see cref="LORVALINPromoPromptDlg"/> and process the disposition.
        /// </summary>
        /// <param name="shown"></param>
        public void Show(bool shown)
        {
            // Show is re-entered from the Resend path of LORVALINPromoDecline, so delivery must be
            // proven again on every pass.
            _promoTermsDelivered = false;

            if (shown)
            {
                // Either bypass flag skips printing and the delivery question and goes straight to
                // email. LORVALINPromoDefault prints without asking.
                if (DalvoNo.Settings.BypassLORVALINTermsPrinting || QuataTra.Parameters.BypassLORVALINTermsPrinting)
                {
                    Email();
                }
                else if (DalvoNo.Settings.MerchantInfo.LORVALINPromoDefault)
                {
                    WaitFor(PrintTerms());
                }
                else
                {
                    // InitializeComponent runs only on this path, so the checkboxes and the select
                    // button exist only for readers without credit-app prompts.
                    if (!_cardReaderMgr.SupportsCreditAppPrompts)
                    {
                        InitializeComponent();
                        ShowDialog();
                    }
                    else
                    {
                        try
                        {
                            // The shown code reads LORVALIN_Agreements by position: 0 is the
                            // reader statement, 1 the email body, 2 and 3 the attachments, 4 the
                            // print PDF, and the last entry the acceptance text. The list
                            // therefore needs at least five entries.
                            string MerchantStatement = _terms.LORVALIN_Agreements.First();

                            // A single-line statement over 57 characters is split near its middle
                            // word. For example, with 11 words, half = 11 / 2 + 1 = 6, so "\n"
                            // follows the seventh word, giving seven words on the first line and
                            // four on the second.
                            if (MerchantStatement.Length > 57 && !MerchantStatement.Contains("\n"))
                            {
                                string[] words = MerchantStatement.Split(' ');
                                int half = (words.Length / 2) + 1;
                                words[half] = words[half] + "\n";
                                MerchantStatement = String.Join(" ", words);
                            }

                            // The returned index follows the options array: 0 Email, 1 Print, 2
                            // both. An empty sEmailReply means a choice was made. "No option
                            // selected" with -1 means the prompt ended without a choice, and any
                            // other text is an error.
                            int nReplySelection = _cardReaderMgr.PromptForOptionSelection(this
                                                                                        , "Loan Contract Delivery Option"
                                                                                        , MerchantStatement
                                                                                        , new string[] { "Email", "Print", "Email and Print" }
                                                                                        , out string sEmailReply
                                                                                        , true);

                            if (string.IsNullOrEmpty(sEmailReply))
                            {
                                if (nReplySelection == 0) //Email
                                {
                                    Email();
                                }
                                else if (nReplySelection == 1) //Print
                                {
                                    WaitFor(PrintTerms());
                                }
                                else if (nReplySelection == 2) //Both
                                {
                                    // For both, email runs before printing.
                                    Email();
                                    WaitFor(PrintTerms());
                                }
                            }
                            else if (sEmailReply == "No option selected" && nReplySelection == -1)
                            {
                                MessageBox.Show(this, sEmailReply, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                            else
                            {
                                string message = "There was an error obtaining delivery option selection (" + sEmailReply + ").";

                                Logger.Log(message);

                                MessageBox.Show(this, message, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("There was an error obtaining delivery option selection." + " " + ex.Message);
                        }
                    }
                }
                // Only a completed email send or an OK from the print dialog sets the flag.
                // Otherwise Retry is hidden, leaving Resend and Decline.
                if (_promoTermsDelivered)
                {
                    EnterCode();
                }
                else
                {
                    string sDeclineReason = "Terms were not delivered.";
                    Logger.Log(sDeclineReason);
                    LORVALINPromoDecline(sDeclineReason, toggleRetry: true);
                }
            }                        
        }

        /// <summary>
        /// Display the Email dialog with possible email address required to send messages to consumer.
        /// </summary>
        /// <returns></returns>
        internal string ShowEmailDialog()
        {
            // A confirmed address is returned without prompting.
            string sEmail = this._emailAddress;

            if (!_emailConfirmed)
            {
                string sEmailPromptScreenMsg, sEmailResult = null;
                DialogResult result = DialogResult.None;
                sEmailPromptScreenMsg = "Consumer will need to access email for the confirmation code.";

                EmailPromptDlg emailPrompt = new EmailPromptDlg(false, this._cardReaderMgr, sEmailPromptScreenMsg, sEmail);
                do
                {
                    emailPrompt.TopLevel = true;
                    emailPrompt.TopMost = true;
                    emailPrompt.StartPosition = FormStartPosition.CenterParent;
                    emailPrompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                    emailPrompt.MaximizeBox = false;
                    emailPrompt.MinimizeBox = false;
                    result = emailPrompt.ShowDialog();
                    sEmailResult = emailPrompt.Email;
                    // "Consumer Email Address" counts as no entry. The loop repeats until OK with
                    // a real address or Cancel, and Cancel yields an empty string.
                    if ((!string.IsNullOrEmpty(sEmailResult)) && (sEmailResult != "Consumer Email Address") && (result == DialogResult.OK))
                    {
                        return emailPrompt.Email;
                    }
                    if (result == DialogResult.Cancel)
                    {
                        break;
                    }

                } while (true);
            }
            else
            {
                return sEmail;
            }
            return string.Empty;
        }

        /// <summary>
        /// Display Email confirmation dialog with valid email addresses.
        /// </summary>
        /// <param name="emailAddress"></param>
        /// <returns></returns>
        private bool ShowEmailConfirm(string emailAddress)
        {
            bool bSelection;
            // Without reader prompts, the address is accepted as entered.
            if (_cardReaderMgr.SupportsCreditAppPrompts)
                bSelection = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Is this Email Correct?"
                                                , "Is this Email Correct ?", new string[] { emailAddress });
            else
                bSelection = true;

            return bSelection;
        }

        /// <summary>
        /// Send email with agreements.
        /// </summary>
        private void SendEmail()
        {
            string title = "LORVALIN's Promotional Credit Plan Disclosures";
            string Body = _terms.LORVALIN_Agreements[1];
            try
            {
                // The body's newlines become <br> for HTML, and the confirmation code is appended
                // so the shopper can find it in the email.
                Task sendTask = MpTermsEmail.EmailTermsAsync(this._emailAddress, title,
                    Body.Replace("\n", "<br>") //Need to replace \n with <br>
                    + "<div style = \"font:bold 13px sans-serif;text-align:left\"><font color=\"red\"><br><br>"
                    + "Confirmation Code: " + _terms.PrintedCode + "</font></div>", "Terms@misaro.com", _emailAttachments, true);
                WaitFor(sendTask);
                sendTask.GetAwaiter().GetResult();
                // The flag is set only when the send completes without an exception. A failure
                // warns and leaves it false.
                _promoTermsDelivered = true;
            }
            catch (Exception ex)
            {
                string message = "There was an error emailing LORVALIN Promotional Terms";
                MessageBox.Show(this, message, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                Logger.Error("SendEmail:Exception: {0}", ex.ToString());
            }
        }

        /// <summary>
        /// Execute the Email delivery of LORVALIN agreements.
        /// </summary>
        private void Email()
        {
            Logger.Log("Emailing Terms");
            _terms.Email();

            // Attachments are the agreements at positions 2 and 3. They are taken once and reused
            // on later sends.
            if (_emailAttachments == null)
            {
                _emailAttachments = _terms.LORVALIN_Agreements.GetRange(2, 2);
            }

            Logger.Log("Confirming email address.");
            _emailAddress = ShowEmailDialog();

            // An empty address means the prompt was cancelled, so nothing is sent and delivery
            // stays unproven.
            if (!string.IsNullOrEmpty(_emailAddress))
            {
                if (ShowEmailConfirm(_emailAddress))
                {
                    Logger.Log("PromoTerms:: Sending Email");
                    SendEmail();
                }
                else
                {
                    Logger.Log("PromoTerms:: Reprompt for address.");
                    // A rejected address is re-entered and then Email runs again, prefilling its
                    // prompt with the new address. This repeats until an address is confirmed or
                    // the prompt is cancelled.
                    _emailAddress = ShowEmailDialog();

                    if (string.IsNullOrEmpty(_emailAddress))
                    {
                        return;
                    }
                    Email();
                }
            }
        }

        /// <summary>
        /// Task to produce printed agreements and display a printer dialog for production of receipts.
        /// </summary>
        private async Task PrintTerms()
        {
            Logger.Log("Printing Terms");
            await _terms.Print();

            Logger.Log("Display Print Dialog");
            TermsPrintDlg dlgTerms = new TermsPrintDlg() { PdfFilename = _terms.LORVALIN_Agreements[4] };

            // Only OK in the print dialog counts as delivered.
            if (dlgTerms.ShowDialog(this) == DialogResult.OK)
            {
                _promoTermsDelivered = true;
            }
            Logger.Log("Print Terms Complete");
        }

        /// <summary>
        /// Pump UI messages until the specified task has completed.
        /// </summary>
        private static void WaitFor(Task task)
        {
            while (!task.IsCompleted)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Display dialog to enter confirmation code to disposition promotion.
        /// </summary>
        public void EnterCode()
        {
            string code = string.Empty;
            string exMessage = string.Empty;

            // With an action performer, the reader asks for terms acceptance and then exactly four
            // digits. Otherwise an on-screen dialog collects the code.
            if (_cardReaderMgr != null && _cardReaderMgr.SupportsIActionPerformer)
            {
                bool ackAcceptance;
                string sEmailReply;

                // Acceptance is remembered, so a Retry goes straight to code entry.
                if (!this.ConfirmationAcknowledgement)
                {
                    _cardReaderMgr.PromptTermsAgreement(this._parent, _terms.LORVALIN_Agreements.Last(),
                        out ackAcceptance, out sEmailReply);
                    this.ConfirmationAcknowledgement = ackAcceptance;
                }
                else
                    ackAcceptance = true;

                if (ackAcceptance)
                {
                    _cardReaderMgr.PromptNumInput(this._parent, PinPadPrompts.VerificationCode.PromptId
                        , 4, 4, false, out code, out sEmailReply);
                }
                else
                {
                    exMessage = "Terms were not accepted.";
                    // RetryTerms labels the button "Retry". Choosing it reruns EnterCode, which
                    // asks for acceptance again because it was refused.
                    LORVALINPromoDecline(exMessage, RetryTerms: true);
                    return;
                }
            }
            else
            {
                string message = "Confirmation Code can be found on Promotional Materials.";
                ConfirmationCodePromptDlg dlgConfirmationCode = new ConfirmationCodePromptDlg(_terms.PrintedCode, message);
                dlgConfirmationCode.StartPosition = FormStartPosition.CenterParent;
                dlgConfirmationCode.FormBorderStyle = FormBorderStyle.FixedDialog;
                dlgConfirmationCode.TopMost = true;
                dlgConfirmationCode.TopLevel = true;
                dlgConfirmationCode.MaximizeBox = false;
                dlgConfirmationCode.MinimizeBox = false;

                dlgConfirmationCode.ShowDialog();

                if (dlgConfirmationCode.DialogResult == DialogResult.OK)
                {
                    code = dlgConfirmationCode.Code;
                }
                else
                {
                    exMessage = "Confirmation Code was cancelled or skipped.";
                    Logger.Log(exMessage);
                    LORVALINPromoDecline(exMessage);
                    return;
                }
            }

            if (!string.IsNullOrEmpty(code))
            {
                // This is an exact ordinal string match, so leading zeros and surrounding spaces
                // matter.
                if (!code.Equals(_terms.PrintedCode))
                {
                    exMessage = "Confirmation Code was incorrect.";
                    Logger.Log(exMessage);
                    LORVALINPromoDecline(exMessage);
                }
                else
                {
                    CodeConfirmed = true;
                    Logger.Log("Confirmation Code confirmed.");
                }
            }
            else
            {
                // An empty code, such as when the reader returns no input, is treated as a failure
                // and leads to the decline dialog.
                exMessage = "Confirmation Code was not confirmed.";
                Logger.Log(exMessage);
                LORVALINPromoDecline(exMessage);
            }
        }

        /// <summary>
        /// Display promotion declined dialog.
        /// </summary>
        /// <param name="declineReason">Contains details on why decline occurred.</param>
        /// <param name="toggleRetry">Toggles visibility of Retry Button.</param>
        /// <param name="RetryTerms">Enables ability to effect retry behaviors.</param>
        /// <param name="toggleException">Used to toggle for exceptions.</param>
        /// <param name="label">Warning dialog header.</param>
        /// <param name="details">Description for users.</param>
        private void LORVALINPromoDecline(string declineReason, bool toggleRetry = false, bool RetryTerms = false, bool toggleException = false, string label = "Promotion Declined!", string details = null)
        {
            // The result decides what happens next. Abort sets PromotionDeclined. Retry reruns
            // EnterCode. Cancel (Resend Terms) reruns Show only with reader prompts. Ignore shows
            // the details and then declines. Otherwise neither CodeConfirmed nor PromotionDeclined
            // is set.
            LORVALINPromoDeclineDlg dlgLORVALINPromoDecline = new LORVALINPromoDeclineDlg(declineReason, RetryTerms, label);

            if (toggleRetry)
            {
                dlgLORVALINPromoDecline.ToggleRetry();
            }

            if (toggleException)
            {
                dlgLORVALINPromoDecline.ToggleWebException();
            }

            // The form is passed as owner only when the reader supports credit-app prompts.
            if (_cardReaderMgr.SupportsCreditAppPrompts)
                dlgLORVALINPromoDecline.ShowDialog(this);
            else
                dlgLORVALINPromoDecline.ShowDialog();

            if (dlgLORVALINPromoDecline.DialogResult == DialogResult.Abort)
            {
                Logger.Log("LORVALIN Promotion Declined");
                PromotionDeclined = true;
            }
            else if (dlgLORVALINPromoDecline.DialogResult == DialogResult.Retry)
            {
                EnterCode();
            }
            else if (dlgLORVALINPromoDecline.DialogResult == DialogResult.Cancel)
            {
                if (_cardReaderMgr.SupportsCreditAppPrompts)
                    Show(true);
            }
            else if (dlgLORVALINPromoDecline.DialogResult == DialogResult.Ignore)
            {
                MessageBox.Show(this, details, "Unable to retrieve terms.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                PromotionDeclined = true;
            }
        }

        private void DeliveryOption_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the last option rechecks it, so at least one delivery method is always
            // chosen. A null sender falls back to chkPrint.
            if (!chkEmail.Checked && !chkPrint.Checked)
            {
                MessageBox.Show(this, "At least one option must be checked.", "Receipt Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                (sender as CheckBox ?? chkPrint).Checked = true;
            }

            this.SuspendLayout();
            if (chkEmail.Checked) { this.btnSelect.Text = "Email"; }
            if (chkPrint.Checked) { this.btnSelect.Text = "Print"; }
            // This check comes last, so when both boxes are checked the button text is "Email and
            // Print".
            if ((chkPrint.Checked) && (chkEmail.Checked)) { this.btnSelect.Text = "Email and Print"; }

            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (chkEmail.Checked) { Email(); }
            if (chkPrint.Checked) { WaitFor(PrintTerms()); }
            // Disposing ends the modal ShowDialog in Show, which then checks _promoTermsDelivered.
            this.Dispose();
        }
    }
}
