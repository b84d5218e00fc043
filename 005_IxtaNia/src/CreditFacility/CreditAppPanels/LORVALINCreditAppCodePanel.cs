/*
 * Runs the credit-application step where the terms are delivered by email, print or both, and the
 * applicant keys back the confirmation code found in the delivered terms. The constructor creates
 * a LORVALINTerms and stores its code and version on the controller. When the panel is shown, a
 * pin pad prompt picks a delivery option, which is routed by clicking the matching button, and the
 * code is then read from the pin pad. Email goes through an address dialog, an optional on-device
 * confirmation and an async send, while printing loads page images and opens a print dialog. The
 * _delivered and _codeGathered flags are shared by these paths and gate both the automatic flow
 * and validation against the stored code.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using IxtaNia.LORVALIN;
using IxtaNia.CreditFacility.CreditAppPanels;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Panel where the terms are delivered and the applicant keys the confirmation code.
    /// ValidatePanel passes only when the keyed code matches the stored LORVALIN_TERMS_CODE field.
    /// </summary>
    internal class LORVALINCreditAppCodePanel : UserControl, ICreditApplicationPanel, IPaperlessCreditApplicationPanel
    {
        /// <summary>
        /// Returned by ToString, so this text is how the panel is named wherever it is shown as a
        /// string.
        /// </summary>
        public static readonly string PanelName = "LORVALIN Terms";
        private string _emailAddress;
        /// <summary>
        /// Built once by the first email click from _terms and reused by later sends, so a retry
        /// does not rebuild the attachments.
        /// </summary>
        private List<string> _emailAttachments;
        private readonly string _emailSubject = "LORVALIN Credit Card Agreement, Privacy Documents, and eConsent";

        // ReSharper disable once InconsistentNaming
        private const string _emailBodyUrl = "https://www.lorvalin.example/lorvalin-fastload-content/t2a/e-mail-language.html";

        /// <summary>
        /// Copied from the argument of each ValidatePanel call and read by SetError, so a silent
        /// validation leaves no error icons.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Fixed at InitializePanel time from the group's visibility and never updated afterwards.
        /// </summary>
        private bool _hasVisibleFields = false;
        /// <summary>
        /// Set when an email send or a print starts, and cleared again only when a send throws.
        /// Validation and the automatic flow in SetPanelShown read it.
        /// </summary>
        private bool _delivered = false;
        /// <summary>
        /// Set once a pin pad entry returns a non-empty value, whether or not it matches. It stops
        /// the automatic prompt in SetPanelShown and makes EnterCode ask before prompting again.
        /// </summary>
        private bool _codeGathered = false;
        private bool _supportsSensitiveDataPrompts;

        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private LORVALINTerms _terms = null;
        /// <summary>
        /// Page images for the print dialog, built on the first print that loads terms and reused
        /// by later prints.
        /// </summary>
        private List<Bitmap> _images = null;
        /// <summary>
        /// Set to true when the delivery option prompt fails, is left without a choice or throws,
        /// so the hosting code can abandon the step.
        /// </summary>
        public bool DlgCancel { get; set; }

        private System.ComponentModel.IContainer components;
        private GroupBox grpLORVALIN;
        private TableLayoutPanel panelCode;
        private Button btnPrint;
        private Label lblSelect;
        private Button btnEmail;
        private Button btnSelect;
        private CheckBox chkEmail;
        private CheckBox chkPrint;
        private Label lblTerms;
        private TextBox txtPrintCode;
        private Label lblCode;
        private ErrorProvider errors;

        public LORVALINCreditAppCodePanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;

            this.InitializeComponent();
            this.InitializePanel();
            _terms = new LORVALINTerms();
            // InitializePanel has already copied any code the controller held into the text box.
            // These calls then store this instance's code and terms version, which validation
            // compares against, and the copied text is cleared since that code is replaced.
            _creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_CODE, _terms.PrintedCode, true);
            _creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_VERSION, _terms.PrintedTermsVersion, true);
            this.txtPrintCode.Text = string.Empty;
        }

        /// <summary>
        /// Does nothing when there is no controller, which leaves the group visible but
        /// _hasVisibleFields false. An empty label for the code field hides the whole group.
        /// </summary>
        private void InitializePanel()
        {
            if (_creditAppController != null)
            {
                object pCode = _creditAppController.GetField(CreditAppFieldId.LORVALIN_TERMS_CODE).GetValue();

                //  This call determines whether the control has to be hiden or not
                if (_creditAppController.GetLabelText(CreditAppFieldId.LORVALIN_TERMS_CODE) == string.Empty)
                {
                    this.grpLORVALIN.Visible = false;
                }
                else if (pCode != null && pCode is string)
                {
                    this.txtPrintCode.Text = (string)pCode;
                }

                // Hooked here so every time focus leaves the code box, validation reruns and
                // clears the stale markers.
                this.txtPrintCode.LostFocus += this.TxtPrintCode_LostFocus;

                _hasVisibleFields = grpLORVALIN.Visible;
                _supportsSensitiveDataPrompts = _cardReaderMgr.SupportsSensitiveDataPrompts;
                // With printing bypassed, the print checkbox is unchecked. That fires
                // DeliveryOption_CheckedChanged, and because chkEmail starts checked, no warning
                // appears and btnSelect's text becomes "Email".
                if (QuataTra.Parameters.BypassLORVALINTermsPrinting || DalvoNo.Settings.BypassLORVALINTermsPrinting)
                {
                    chkPrint.Visible = false;
                    chkPrint.Checked = false;
                    chkPrint.Enabled = false;
                }
            }
        }

        private void TxtPrintCode_LostFocus(object sender, EventArgs e)
        {
            // ValidatePanel already clears all errors first, so on success these calls only remove
            // markers that might have been set in between.
            if (this.ValidatePanel(true))
            {
                this.SetError(this.btnPrint, null);
                this.SetError(this.txtPrintCode, null);
            }
        }

        /// <summary>
        /// errors.Clear runs even when setErrorFlags is false, so a silent check still wipes any
        /// markers already shown. Layout is suspended so clearing and setting markers repaint once.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            bool valid = true;
            this.SuspendLayout();
            this._setErrors = setErrorFlags;
            this.errors.Clear();
            valid &= this.ValidateLorvalinGroup();
            this.ResumeLayout();
            return valid;
        }

        /// <summary>
        /// Returns true when there is no controller. Otherwise it fails with a delivery message if
        /// no code is stored and nothing was delivered, and with a code message if the keyed text
        /// differs from the stored code.
        /// </summary>
        private bool ValidateLorvalinGroup()
        {
            var returnValue = true;
            if (_creditAppController != null)
            {
                string textKeyed = txtPrintCode.Text;
                string textExpected = (string)_creditAppController.GetField(CreditAppFieldId.LORVALIN_TERMS_CODE).GetValue();

                if (string.IsNullOrEmpty(textExpected) && !_delivered)
                {
                    returnValue = false;
                    SetError(txtPrintCode, "Please select delivery method for the terms before continuing");                    
                }
                else if (!textKeyed.Equals(textExpected, StringComparison.OrdinalIgnoreCase))
                {
                    returnValue = false;
                    SetError(txtPrintCode, "Please enter the 4-character code printed on the last sheet of the Terms");
                }
                else
                {
                    returnValue = true;
                }
            }

            return returnValue;
        }

        public override string ToString()
        {
            return LORVALINCreditAppCodePanel.PanelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        private void SetError(Control control, string errorMsg)
        {
            if (this._setErrors)
            {
                this.errors.SetError(control, errorMsg);
            }
        }
        /// <summary>
        /// Applying values only validates. GetPanelValues returns an empty dictionary, so this
        /// panel contributes no fields through that path.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            return ValidatePanel(true);
        }

        /// <summary>
        /// Runs the automatic flow only the first time the panel is shown with nothing delivered or
        /// gathered, and only when the next application is paperless and the reader supports both
        /// prompt kinds.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            if (shown && !_delivered && !_codeGathered)
            {
                if (_creditAppController.IsNextAppPaperless() && _cardReaderMgr.SupportsPinPadPrompts2 && _cardReaderMgr.SupportsCreditAppPrompts)
                {
                    try
                    {
                        string prompt1 = " How would you like to receive LORVALIN's\n new account disclosures?";

                        var driverType = _cardReaderMgr.QueryDeviceForModel();
                        // These three models get a longer prompt that also names the Credit Card
                        // Agreement and Privacy documents.
                        if (driverType.Equals("iSC480") || driverType.Equals("L7000") || driverType.Equals("L8000"))
                        {
                            prompt1 = prompt1.Remove(prompt1.IndexOf("\n"), 1);
                            prompt1 =
                                " How would you like to receive LORVALIN's new account disclosures (Credit \nCard Agreement and Privacy documents)?";
                        }

                        // With printing bypassed, email is chosen at once and the applicant is not
                        // asked.
                        if (QuataTra.Parameters.BypassLORVALINTermsPrinting || DalvoNo.Settings.BypassLORVALINTermsPrinting)
                        {
                            btnEmail.PerformClick();                            
                        }
                        else
                        {
                            int result;
                            var pinPadResultMessage = string.Empty;
                            result = _cardReaderMgr.PromptForOptionSelection(this,
                                "Loan Contract Delivery Option",
                                prompt1,
                                new[] {"Email", "Print", "Email and Print"},
                                out pinPadResultMessage,
                                true);

                            
                            if (string.IsNullOrEmpty(pinPadResultMessage))
                            {
                                // The result is the index into the option array: 0 is Email, 1 is
                                // Print, and 2 clicks btnSelect, which emails and/or prints
                                // according to the checkboxes.
                                if (result == 0) btnEmail.PerformClick();
                                else if (result == 1) btnPrint.PerformClick();
                                else if (result == 2) btnSelect.PerformClick();
                            }
                            else
                            { 
                                // Reaching the end of the prompt with no choice and a result of -1
                                // gets a plain warning. Any other message is logged and wrapped in
                                // an error text, and both cases set DlgCancel.
                                if (pinPadResultMessage == "No option selected" && result == -1)
                                {
                                    MessageBox.Show(this, pinPadResultMessage, "Terms and Conditions",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    DlgCancel = true;
                                }
                                else
                                {
                                    var ErrInPintPad =
                                        "There was an error obtaining delivery option selection (" + pinPadResultMessage + ").";
                                    Logger.Log(pinPadResultMessage);
                                    MessageBox.Show(this, ErrInPintPad, "Terms and Conditions",
                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                    DlgCancel = true;
                                }
                            }
                        }

                        // Both delivery paths set _delivered before their first await, so after a
                        // click that starts a send or a print the flag is already true here and
                        // the code prompt follows at once.
                        if (_delivered == true && _codeGathered == false)
                        {
                            EnterCode();
                        }
                           
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("There was an error obtaining delivery option selection." + " " + ex.Message);
                        DlgCancel = true;
                    }
                }
            }
        }

        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            return new Dictionary<CreditAppFieldId, object>();
        }

        public bool IsCoAppPanel()
        {
            return false;
        }

        private void txtPrintCode_Enter(object sender, EventArgs e)
        {
            EnterCode();
        }

        /// <summary>
        /// Needs a reader that supports IActionPerformer, and otherwise does nothing. Once a code
        /// has been gathered, entering the box again asks before prompting the pin pad again.
        /// </summary>
        private void EnterCode()
        {
            if (_cardReaderMgr != null && _cardReaderMgr.SupportsIActionPerformer)
            {
                bool doPrompt = true;

                if (_codeGathered)
                {
                    doPrompt = MessageBox.Show("Do you wish to prompt again?", "Confirmation Code",
                                   MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                    

                if (doPrompt)
                {
                    string value;
                    string pinPadResultMessage;
                    // The two 4 arguments match the text box MaxLength of 4.
                    _cardReaderMgr.PromptNumInput(this, PinPadPrompts.VerificationCode.PromptId, 4, 4, false,
                                out value, out pinPadResultMessage);

                    if (!string.IsNullOrEmpty(pinPadResultMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, pinPadResultMessage);
                        // Only an invalid-prompt error marks sensitive-data prompts as
                        // unsupported. Other errors are shown but leave the flag as it was.
                        _supportsSensitiveDataPrompts = pinPadResultMessage != HardwareMessaging.ERR_INVALID_PROMPT;
                    }

                    if (!string.IsNullOrEmpty(value))
                    {
                        txtPrintCode.Text = value;
                        _codeGathered = true;
                        // This match is case-sensitive, unlike ValidateLorvalinGroup, so only an
                        // exact match locks the fields. _codeGathered is set even on a mismatch,
                        // so the next entry asks before prompting again.
                        if (txtPrintCode.Text.Equals(_terms.PrintedCode))
                        {
                            lblCode.Enabled = false;
                            lblTerms.Enabled = false;
                            txtPrintCode.Enabled = false;
                        }
                    }
                }

                // Moving focus out of the code box fires LostFocus validation and keeps the Enter
                // handler from prompting again right away.
                Control control = GetNextControl(ActiveControl, true);
                if (control != null) control.Focus();
            }
        }

        public void FocusNextRequiredControl()
        {
        }

        /// <summary>
        /// btnSelect shows "Sending Email" and is disabled while the email step runs.
        /// EmailConfirmed is reset to force the address dialog each time.
        /// </summary>
        private void btnEmail_Click(object sender, EventArgs e)
        {
            string temp = btnSelect.Text;
            btnSelect.Text = "Sending Email";
            btnSelect.Enabled = false;

            _emailAddress = _creditAppController.GetField(CreditAppFieldId.EMAIL).GetValue() as string;
            if (_emailAttachments == null)
            {
                _terms.Email();
               _emailAttachments =  _terms.LORVALIN_Agreements;
            }

            _creditAppController.EmailConfirmed = false;
            // Email calls SendEmail without awaiting it, so the button text comes back once the
            // send reaches its first await, before the email is actually sent.
            Email();

            btnSelect.Text = temp;
            btnSelect.Enabled = true;
        }

        /// <summary>
        /// An empty address from the dialog ends the step without sending. When the reader is used
        /// to confirm the address, a "no" answer clears the EMAIL field and clicks btnEmail again,
        /// which restarts with a fresh dialog. That repeats until the address is confirmed or the
        /// dialog is cancelled.
        /// </summary>
        private void Email()
        {
            _emailAddress = ShowEmailDialog();
            if (!string.IsNullOrEmpty(_emailAddress))
            {
                if (_cardReaderMgr.SupportsCreditAppPrompts)
                {
                    if (ShowEmailConfirm(_emailAddress))
                    {
                        _creditAppController.SetField(CreditAppFieldId.EMAIL, _emailAddress, true);
                        SendEmail();
                    }
                    else
                    {
                        _creditAppController.SetField(CreditAppFieldId.EMAIL, string.Empty, true);
                        _creditAppController.EmailConfirmed = true;
                        btnEmail.PerformClick();
                    }
                }
                else
                {
                    SendEmail();
                }
            }
        }

        /// <summary>
        /// Stores the address, then sends the fetched body with the confirmation code appended,
        /// using the cached attachments.
        /// </summary>
        private async Task SendEmail()
        {
            _creditAppController.SetField(CreditAppFieldId.EMAIL, _emailAddress, true);

            // With names "Ana" and "Ruiz" this gives "for Ana Ruiz". With both names missing the
            // result is a single space, which IsNullOrWhiteSpace skips, so the subject only gains
            // trailing spaces.
            string cName = (_creditAppController.GetField(CreditAppFieldId.FIRST_NAME).GetValue() as string) + " " + (_creditAppController.GetField(CreditAppFieldId.LAST_NAME).GetValue() as string);
            if (!String.IsNullOrWhiteSpace(cName))
                cName = "for " + cName;

            try
            {
                // Set before the await so callers see delivery as started. Reset only when
                // fetching the body or the send throws.
                _delivered = true;
                var email = _emailAddress;
                var subj = _emailSubject + " " + cName;

                string emailBody = await LORVALINTerms.GetContent(_emailBodyUrl);
                await MpTermsEmail.EmailTermsAsync(email, subj, emailBody + "<br>Confirmation Code: " + _terms.PrintedCode, "Terms@termsmailer.example", _emailAttachments, true);
            }
            catch(Exception ex)
            {
                string error = "There was an error emailing Terms and Conditions. Please retry.";
                MessageBox.Show(this, error, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Logger.Error("SendEmail:Exception: {0}", ex.ToString());
                // A failed fetch or send clears _delivered, so validation and SetPanelShown treat
                // the terms as not delivered.
                _delivered = false;
            }
        }

        private bool ShowEmailConfirm(string emailAddress)
        {
           bool email =  _cardReaderMgr.PromptForConfirmationWithDetails(this ,"Is this Email Correct?", "Is this Email Correct ?", new string[] { emailAddress });           
           return email;
        }

        /// <summary>
        /// Returns the stored EMAIL value without a dialog when EmailConfirmed is true. Otherwise
        /// it returns the dialog's address, or an empty string on Cancel.
        /// </summary>
        internal string ShowEmailDialog()
        {
            string email = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL) as string;

            if (_creditAppController.EmailConfirmed == false)
            {
                string prompt;
                string email1 = null;
                DialogResult result = DialogResult.None;
                // An empty code box means the code has not been keyed yet, so the prompt warns
                // that it will arrive by email.
                if (string.IsNullOrEmpty(txtPrintCode.Text))
                {
                    prompt = "Consumer will need to access email for the verification code.";
                }
                else
                {
                    prompt = "Enter email address.";
                }

                var promptEmail = new EmailPromptDlg(false, _cardReaderMgr, prompt, email);

                // The same dialog instance is shown again until OK comes with a non-empty address
                // other than the placeholder "Consumer Email Address". Only Cancel leaves the loop
                // early.
                while (email1 == null || result != DialogResult.OK)
                {
                    promptEmail.StartPosition = FormStartPosition.CenterParent;
                    promptEmail.FormBorderStyle = FormBorderStyle.FixedDialog;
                    promptEmail.MaximizeBox = false;
                    promptEmail.MinimizeBox = false;
                    result = promptEmail.ShowDialog();
                    email1 = promptEmail.Email;

                    if (!string.IsNullOrEmpty(email1) && email1 != "Consumer Email Address" && result == DialogResult.OK)
                    {
                        return promptEmail.Email;
                    }
                    else if (result == DialogResult.Cancel)
                    {
                        break;
                    }
                }
            }
            else
            {
                return email;
            }

            return String.Empty;        
        }

        /// <summary>
        /// Email runs before print when both boxes are checked.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (chkEmail.Checked)
            {
                btnEmail.PerformClick();
            }

            if (chkPrint.Checked)
            {
                btnPrint.PerformClick();
            }
        }

        /// <summary>
        /// PrintTerms is not awaited, but it sets _delivered before its first await, so the flag is
        /// set when this handler returns.
        /// </summary>
        private async void btnPrint_Click(object sender, EventArgs e)
        {
            this.PrintTerms();
        }

        /// <summary>
        /// Re-checking the sender, or chkPrint when the sender is not a CheckBox, re-enters this
        /// handler, which then sets the label. The trace gives "Email" for email only, "Print" for
        /// print only, and "Email and Print" for both.
        /// </summary>
        private void DeliveryOption_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkEmail.Checked && !chkPrint.Checked)
            {
                MessageBox.Show(this, "At least one option must be checked.", "Receipt Required",
                                         MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((sender as CheckBox) ?? chkPrint).Checked = true;
            }

            if (chkEmail.Checked)
            {
                btnSelect.Text = "Email";
            }

            if (chkPrint.Checked)
            {
                btnSelect.Text = "Print";
            }

            if (chkPrint.Checked && chkEmail.Checked)
            {
                btnSelect.Text = "Email and Print";
            }
        }

        /// <summary>
        /// _delivered is set before loading and is not cleared by a failure or a cancelled dialog.
        /// Load errors are only logged, and the print dialog still opens with whatever terms and
        /// images are available.
        /// </summary>
        private async Task PrintTerms()
        {
            string temp = btnSelect.Text;
            btnSelect.Text = "Loading Terms";
            btnSelect.Enabled = false;

            _delivered = true;

            // Terms already requested for print are not loaded again, and page images are built
            // only once.
            if (_terms.RequestMethod != LORVALINTerms.ContractRequest.Print)
            {
                try
                {
                    await _terms.Print();
                    if (_images == null)
                    {
                        _images = await new LORVALINTermsImages(_terms.LORVALIN_Agreements, _terms.PrintedCode).SetImagesAsync();
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("LORVALINPanel::PrintTerms::" + ex.Message);
                }
            }

            LORVALINTermsPrintDlg dlg = new LORVALINTermsPrintDlg(_terms, _images);
            btnSelect.Text = "Printing Terms";

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _delivered = true;
                SetError(btnPrint, null);
            }

            btnSelect.Text = temp;
            btnSelect.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnPrint and btnEmail are created and wired here but not placed in panelCode. The code
        /// reaches them through PerformClick. The code box accepts at most 4 characters, and the
        /// error provider never blinks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpLORVALIN = new System.Windows.Forms.GroupBox();
            this.panelCode = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.lblSelect = new System.Windows.Forms.Label();
            this.btnEmail = new System.Windows.Forms.Button();
            this.btnSelect = new System.Windows.Forms.Button();
            this.lblTerms = new System.Windows.Forms.Label();
            this.chkPrint = new System.Windows.Forms.CheckBox();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.txtPrintCode = new System.Windows.Forms.TextBox();
            this.lblCode = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpLORVALIN.SuspendLayout();
            this.panelCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpLORVALIN
            // 
            this.grpLORVALIN.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.grpLORVALIN.AutoSize = true;
            this.grpLORVALIN.Controls.Add(this.panelCode);
            this.grpLORVALIN.Location = new System.Drawing.Point(4, 4);
            this.grpLORVALIN.Margin = new System.Windows.Forms.Padding(4);
            this.grpLORVALIN.MinimumSize = new System.Drawing.Size(747, 0);
            this.grpLORVALIN.Name = "grpLORVALIN";
            this.grpLORVALIN.Padding = new System.Windows.Forms.Padding(4);
            this.grpLORVALIN.Size = new System.Drawing.Size(747, 311);
            this.grpLORVALIN.TabIndex = 0;
            this.grpLORVALIN.TabStop = false;
            this.grpLORVALIN.Text = "LORVALIN Terms";
            // 
            // panelCode
            // 
            this.panelCode.AutoSize = true;
            this.panelCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCode.ColumnCount = 1;
            this.panelCode.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelCode.Controls.Add(this.chkPrint, 0, 3);
            this.panelCode.Controls.Add(this.lblSelect, 0, 0);
            this.panelCode.Controls.Add(this.chkEmail, 0, 1);
            this.panelCode.Controls.Add(this.btnSelect, 0, 5);
            this.panelCode.Controls.Add(this.lblTerms, 0, 6);
            this.panelCode.Controls.Add(this.txtPrintCode, 0, 8);
            this.panelCode.Controls.Add(this.lblCode, 0, 7);
            this.panelCode.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelCode.Location = new System.Drawing.Point(4, 19);
            this.panelCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelCode.Name = "panelCode";
            this.panelCode.RowCount = 9;
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCode.Size = new System.Drawing.Size(385, 288);
            this.panelCode.TabIndex = 18;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrint.Location = new System.Drawing.Point(142, 63);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 28);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(4, 4);
            this.lblSelect.Margin = new System.Windows.Forms.Padding(4);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(261, 17);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "How does the consumer wish to receive the Terms and Conditions?";
            this.lblSelect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnEmail
            // 
            this.btnEmail.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEmail.Location = new System.Drawing.Point(142, 28);
            this.btnEmail.Name = "btnEmail";
            this.btnEmail.Size = new System.Drawing.Size(100, 28);
            this.btnEmail.TabIndex = 2;
            this.btnEmail.Text = "Email";
            this.btnEmail.UseVisualStyleBackColor = true;
            this.btnEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSelect.Location = new System.Drawing.Point(117, 98);
            this.btnSelect.Name = "btnEmailPrint";
            this.btnSelect.Size = new System.Drawing.Size(150, 28);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "Email and Print";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(4, 133);
            this.lblTerms.Margin = new System.Windows.Forms.Padding(4);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.lblTerms.Size = new System.Drawing.Size(377, 42);
            this.lblTerms.TabIndex = 0;
            this.lblTerms.Text = "On the last page of the Terms and Conditions you can find a four-digit code in the lower-right corner.";
            // 
            // chkEmail
            // 
            this.chkEmail.AutoSize = true;
            this.chkEmail.Checked = true;
            this.chkEmail.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkEmail.Location = new System.Drawing.Point(16, 23);
            this.chkEmail.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(94, 17);
            this.chkEmail.TabIndex = 1;
            this.chkEmail.Text = "Email Terms and Conditions";
            this.chkEmail.UseVisualStyleBackColor = true;
            this.chkEmail.CheckedChanged += new System.EventHandler(this.DeliveryOption_CheckedChanged);
            // 
            // chkPrint
            // 
            this.chkPrint.AutoSize = true;
            this.chkPrint.Checked = true;
            this.chkPrint.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkPrint.Location = new System.Drawing.Point(16, 46);
            this.chkPrint.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
            this.chkPrint.Name = "chkPrint";
            this.chkPrint.Size = new System.Drawing.Size(87, 17);
            this.chkPrint.TabIndex = 2;
            this.chkPrint.Text = "Print Terms and Conditions";
            this.chkPrint.UseVisualStyleBackColor = true;
            this.chkPrint.CheckedChanged += new System.EventHandler(this.DeliveryOption_CheckedChanged);
            // 
            // txtPrintCode
            // 
            this.txtPrintCode.AccessibleName = "Verification Code";
            this.txtPrintCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPrintCode.Location = new System.Drawing.Point(126, 208);
            this.txtPrintCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrintCode.MaxLength = 4;
            this.txtPrintCode.Name = "txtPrintCode";
            this.txtPrintCode.Size = new System.Drawing.Size(132, 22);
            this.txtPrintCode.TabIndex = 1;
            this.txtPrintCode.Enter += new System.EventHandler(this.txtPrintCode_Enter);
            // 
            // lblCode
            // 
            this.lblCode.AutoSize = true;
            this.lblCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCode.Location = new System.Drawing.Point(4, 183);
            this.lblCode.Margin = new System.Windows.Forms.Padding(4);
            this.lblCode.Name = "lblCode";
            this.lblCode.Size = new System.Drawing.Size(225, 17);
            this.lblCode.TabIndex = 0;
            this.lblCode.Text = "Please enter the code to continue:";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // LORVALINCreditAppCodePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpLORVALIN);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LORVALINCreditAppCodePanel";
            this.Size = new System.Drawing.Size(755, 352);
            this.grpLORVALIN.ResumeLayout(false);
            this.grpLORVALIN.PerformLayout();
            this.panelCode.ResumeLayout(false);
            this.panelCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
