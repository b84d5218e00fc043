/*
 * Runs the terms-delivery step of a paperless credit application. The terms page is fetched as
 * HTML, a random four-digit code is written into it, and the page is printed, emailed, or both;
 * the customer then enters the code, on the card reader or by hand, to show they received it.
 * SetPanelShown starts the flow through PromptForDeliverySelection, which drives either a reader
 * option prompt or locally built dialogs, and everything ends in the Email, Print and
 * EmailAndPrint paths. Those paths share the static code, email address and downloaded file.
 * GetPdfFile must run before a print or email, because each call replaces the code and the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Security;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using IxtaNia.Properties;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Synchrony Paperless Terms Given panel
    /// </summary>
    internal partial class SynchronyPaperlessTermsGivenPanel : UserControl, ICreditApplicationPanel, IPaperlessCreditApplicationPanel
    {
        /// <summary>
        /// Panel name
        /// </summary>
        public static readonly string PANEL_NAME = "Distribute Terms";

        /// <summary>
        /// Cancel return flag
        /// </summary>
        public bool DlgCancel { get; set; }

        /// <summary>
        /// Terms filename
        /// </summary>
        static string _pdfFilename = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile).ToString() + "\\downloads\\SynchronyRatesAndFeesTable.html";

        /// <summary>
        /// Url first part
        /// </summary>
        string _urlEmail = "https://www.onlinemerchantcenter.com/docs/downloads/fm/";

        /// <summary>
        /// Url first part
        /// </summary>
        string _urlPrint = "https://www.onlinemerchantcenter.com/docs/downloads/fm/";

        /// <summary>
        /// Url second part
        /// </summary>
        string _emailFileName = "SynchronyRatesAndFeesTable.html";

        /// <summary>
        /// Url second part
        /// </summary>
        string _printFileName = "SynchronyRatesAndFeesTable.html";

        /// <summary>
        /// Email subject
        /// </summary>
        string _emailSubject = "Synchrony Bank Credit Card Agreement";

        /// <summary>
        /// Enum for type of contract request
        /// </summary>
        enum ContractRequest
        {
            /// <summary>
            /// Only PrintEmail is tested elsewhere: for it, ShowEmailDialog skips its fallback call
            /// to Print, because EmailAndPrint has already printed before asking for the address.
            /// </summary>
            Print,
            Email,
            PrintEmail,
        }

        /// <summary>
        /// Supplies label text, field storage, the paperless check and the EmailConfirmed flag that
        /// the email steps read and write.
        /// </summary>
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Set once in InitializePanel from the group box's visibility and returned by
        /// HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields;
        /// <summary>
        /// Copied from ValidatePanel's argument so that SetError puts marks on controls only during
        /// a validation that asked for them.
        /// </summary>
        private bool _setErrors;
        /// <summary>
        /// Last value passed to SetPanelShown; ValidatePanel fails whenever this is false.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// Becomes true only after a verified code in SetPanelShown, so later showings of the panel
        /// do not prompt for delivery again.
        /// </summary>
        private bool _dataPrompted;
        /// <summary>
        /// Decides the layout and which prompts are possible: sensitive data, multi-option,
        /// credit-app and action-performer support each switch a branch below.
        /// </summary>
        private CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Set at the start of Email, Print and EmailAndPrint, and read by ShowEmailDialog after
        /// its attempt limit is reached.
        /// </summary>
        private ContractRequest _requestMethod;

        /// <summary>
        /// Printed code string
        /// </summary>
        static string m_strPrintedCode;

        /// <summary>
        /// Email account info
        /// </summary>
        private static EmailInfo _emailAcctInfo;

        /// <summary>
        /// Email result
        /// </summary>
        internal static string _emailAddress;

        /// <summary>
        /// Web browser
        /// </summary>
        WebBrowser pd = new WebBrowser();

        /// <summary>
        /// Print document loaded flag
        /// </summary>
        bool _printDocumentReady = false;

        /// <summary>
        /// Code verified flag
        /// </summary>
        bool _isCodeVerified = false;

        /// <summary>
        /// Email and print prompt shown flag
        /// </summary>
        bool _emailPrintPromptShown = false;

        /// <summary>
        /// Email count
        /// </summary>
        int _emailCount = 0;

        /// <summary>
        /// Prompt
        /// </summary>
        Form _prompt;

        /// <summary>
        /// Creates an instance of this object, linked to the parent CreditApplicationController
        /// </summary>
        /// <param name="creditAppController">Credit controller</param>
        /// <param name="cardReaderMgr">Card Reader</param>
        public SynchronyPaperlessTermsGivenPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            // The address is static and shared by all instances, so each new panel clears whatever
            // an earlier application left behind.
            _emailAddress = string.Empty;
            _cardReaderMgr = cardReaderMgr;
            _creditAppController = creditAppController;

            // Readers that support sensitive-data prompts get the code-entry layout. Others get
            // the hardcopy checklist with the check box and picture. Controls that belong only to
            // the other layout stay null, which is why chkTerms is null-checked later.
            if (_cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                InitializeComponent();
            }
            else
            {
                InitializeComponentNoTelium();
            }

            InitializePanel();
        }

        /// <summary>
        /// Post-construction initialization
        /// 
        /// Displays required fields found in the parent controller's configuration
        /// 
        /// </summary>
        void InitializePanel()
        {
            if (_creditAppController != null)
            {
                // The label text for the terms field decides visibility: with no configured label
                // the whole group box is hidden.
                string watchfield = _creditAppController.GetLabelText(CreditAppFieldId.SYNCHRONY_TERMS_GIVEN);

                // chkTerms exists only in the checklist layout. Its starting unchecked state is
                // written to the controller so the field has a value before the user acts.
                if (chkTerms != null)
                {
                    _creditAppController.SetField(CreditAppFieldId.SYNCHRONY_TERMS_GIVEN, chkTerms.Checked, true);
                }

                if (watchfield == string.Empty)
                {
                    grpTermsGiven.Visible = false;
                }

                // The result is exposed by HasVisibleFields.
                _hasVisibleFields = grpTermsGiven.Visible;

            }
        }

        /// <summary>
        /// Set panel is active
        /// </summary>
        /// <param name="shown">Flag</param>
        public void SetPanelShown(bool shown)
        {
            _shown = shown;
            // Prompting happens only when the panel becomes visible for a paperless application.
            // Hiding the panel only records the flag.
            if (shown && _creditAppController.IsNextAppPaperless())
            {
                // Only code-entry readers are prompted, and at most until a code has been verified
                // once.
                if (_cardReaderMgr.SupportsSensitiveDataPrompts && !_dataPrompted)
                {
                    bool retry;
                    do
                    {
                        retry = false;
                        // retry comes back true only from the reader option branch when the code
                        // is still unverified, so that branch repeats until verified. The dialog
                        // branch always returns false and loops internally instead.
                        PromptForDeliverySelection(out retry);
                    } while (retry == true);

                    if (_isCodeVerified)
                    {
                        _dataPrompted = true;
                        if (!string.IsNullOrEmpty(_emailAddress))
                        {
                            // The address chosen during delivery is stored only once verification
                            // succeeded; an empty address leaves the controller's email field as
                            // it was.
                            _creditAppController.SetField(CreditAppFieldId.EMAIL, (string)_emailAddress, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Prompt file upload Email / and or Print the Synchrony T&C
        /// </summary>
        /// <param name="retry">Out retry flag</param>
        private void PromptForDeliverySelection(out bool retry)
        {
            retry = false;

            try
            {
                // The terminal option prompt is used when the reader can show both multi-option
                // and credit-app prompts. Otherwise the delivery choice and the code entry are
                // done in locally built dialogs.
                if (_cardReaderMgr.SupportsMultiOptionPrompt && _cardReaderMgr.SupportsCreditAppPrompts)
                {
                    _cardReaderMgr.IsSynchronyPaperless();
                    int promptId;
                    string errorMessage;

                    // The returned index follows the array order: 0 is Email, 1 is Print, 2 is
                    // Email and Print. Any other index with no error message runs nothing and then
                    // falls through to the verification check.
                    promptId = _cardReaderMgr.PromptForOptionSelection(this, "Terms Delivery Options", "How would you like to receive the \nApplication Terms and Disclosures?",
                        new string[] { "Email", "Print", "Email and Print" }, out errorMessage, true);

                    if (string.IsNullOrEmpty(errorMessage))
                    {
                        if (promptId == 0)
                        {
                            Email();
                        }
                        else if (promptId == 1)
                        {
                            Print();
                        }
                        else if (promptId == 2)
                        {
                            EmailAndPrint();
                        }

                        // Each delivery path ends in EnterCode, which sets _isCodeVerified. If it
                        // is still false, the caller repeats the whole selection.
                        if (!_isCodeVerified)
                        {
                            retry = true;
                        }
                        else
                        {
                            // Once verified, the manual code-entry controls are disabled so the
                            // code cannot be changed or resubmitted.
                            lblTerms.Enabled = false;
                            txtPrintCode.Enabled = false;
                            btnSendVerificationCode.Enabled = false;
                        }
                    }
                    else if (errorMessage == "No option selected" && promptId == -1)
                    {
                        DlgCancel = true;
                    }
                    else
                    {
                        string msg = "There was an error obtaining delivery option selection (" + errorMessage + ").";
                        Logger.Log(errorMessage);
                        MessageBox.Show(this, msg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    bool cancelled = false;
                    // ShowEmailPrintDialog already shows its form repeatedly until the code is
                    // verified or cancelled. This outer loop then reads the final DialogResult of
                    // the returned form to record that the prompt was completed, or to stop on
                    // Cancel.
                    while ((!_emailPrintPromptShown) && (!cancelled))
                    {
                        _prompt = ShowEmailPrintDialog();
                        if (_prompt.DialogResult == DialogResult.OK)
                        {
                            _emailPrintPromptShown = true;
                        }
                        if (_prompt.DialogResult == DialogResult.Cancel)
                        {
                            cancelled = true;
                            return;
                        }
                        if (_emailPrintPromptShown)
                        {
                            break;
                        }
                    }

                    // A verify dialog is still shown when the email/print dialog ended with OK but
                    // without a matching code, for example after a delivery button closed it.
                    if (!_isCodeVerified)
                    {
                        _prompt = ShowVerifyDialog("Verify");
                        _prompt.ShowDialog();
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception in the selection is logged only. retry has already been set to
                // false, so SetPanelShown does not loop on it.
                Logger.Error("There was an error obtaining delivery option selection." + " " + e.Message);
            }
        }

        /// <summary>
        /// Email button event
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void btnEmailDocs_Click(object sender, EventArgs e)
        {
            Email();
        }

        /// <summary>
        /// Print button event
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void btnPrintDocs_Click(object sender, EventArgs e)
        {
            Print();
        }

        /// <summary>
        /// Email and print button event
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void btnEmailPrintDocs_Click(object sender, EventArgs e)
        {
            EmailAndPrint();
        }

        /// <summary>
        /// Call email and send the email
        /// </summary>
        private void Email()
        {
            // The address is asked for before GetPdfFile runs. The download still happens when no
            // address is given, which replaces the stored code even though nothing is sent.
            _requestMethod = ContractRequest.Email;
            _emailAddress = ShowEmailDialog();
            GetPdfFile(out string error, true);
            if (!string.IsNullOrEmpty(_emailAddress))
            {
                ShowEmailConfirm(_emailAddress);
            }
        }

        /// <summary>
        /// Call print and send the print
        /// </summary>
        private void Print()
        {
            _requestMethod = ContractRequest.Print;
            GetPdfFile(out string error);
            // A failed download reports its message and stops before printing, so no stale file is
            // sent to the printer by this path.
            if (error != null)
            {
                MessageBox.Show(this, error, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            // PrintTerms ends in EnterCode, so after printing the customer is asked for the code.
            PrintTerms(_pdfFilename);
        }

        /// <summary>
        /// Call email and print and send email and print
        /// </summary>
        private void EmailAndPrint()
        {
            _requestMethod = ContractRequest.PrintEmail;
            // The print copy is fetched first and printed before the address is asked for.
            GetPdfFile(out string error);
            if (error != null)
            {
                MessageBox.Show(this, error, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            PrintTerms(_pdfFilename);
            _emailAddress = ShowEmailDialog();
            // With no address, nothing is emailed and the printed code stays current.
            if (string.IsNullOrEmpty(_emailAddress))
            {
                return;
            }
            // A second download replaces both the file and m_strPrintedCode, so the code that
            // EnterCode checks afterwards is the one in the emailed copy.
            GetPdfFile(out error, true);
            ShowEmailConfirm(_emailAddress);
        }

        /// <summary>
        /// Call email confirmation
        /// </summary>
        /// <param name="emailAddress">Email address</param>
        private void ShowEmailConfirm(string emailAddress)
        {
            // With an action-performing reader, the customer confirms the address on the terminal.
            // Otherwise the clerk confirms it in a Yes/No message box.
            if (_cardReaderMgr.SupportsIActionPerformer && _cardReaderMgr.SupportsCreditAppPrompts)
            {
                bool response = _cardReaderMgr.PromptSynchronyPaperlessEmailVerify(this, new string[] { emailAddress });
                // The reader's answer is stored in the controller's EmailConfirmed and also
                // decides the branch. A confirmed address is saved and emailed, and then the code
                // is asked for.
                if (_creditAppController.EmailConfirmed = response)
                {
                    _creditAppController.SetField(CreditAppFieldId.EMAIL, (string)_emailAddress, true);
                    EmailTermsAsync(_emailAddress, _emailSubject);
                    // EmailTermsAsync is started but not awaited, so the code prompt appears while
                    // the mail may still be sending.
                    EnterCode();
                }
                else
                {
                    // On a rejected address, Email runs again. That means a new address dialog, a
                    // new download and a new code; ShowEmailDialog's attempt counter limits how
                    // often this can repeat.
                    Email();
                }
            }
            else
            {
                // The dialog result is compared by its name. On "No", the address is asked for
                // again and a new address goes through this same confirmation.
                if (MessageBox.Show(_emailAddress, "Is this email address correct?", MessageBoxButtons.YesNo).ToString() != "Yes")
                {
                    _emailAddress = ShowEmailDialog();
                    if (!string.IsNullOrEmpty(_emailAddress))
                    {
                        ShowEmailConfirm(_emailAddress);
                    }
                }
                else
                {
                    // An empty address here means nothing is sent and no code is asked for.
                    if (!string.IsNullOrEmpty(_emailAddress))
                    {
                        EmailTermsAsync(_emailAddress, _emailSubject);
                        EnterCode();
                    }
                }
            }
        }

        /// <summary>
        /// Diplay a dialog for input of verification code
        /// </summary>
        /// <param name="verifyText">Dialog text</param>
        /// <returns>Prompt form</returns>
        Form ShowVerifyDialog(string verifyText = "Verify")
        {
            // The form is only built here; the caller shows it. Because the Verify button has
            // DialogResult OK, the form closes after BtnVerifyCode_Click runs.
            Form prompt = new Form()
            {
                Width = 500,
                Height = 150,
            };
            // textLabel3, textLabel4, verifyBox and verify are shared fields, so they point to the
            // controls of whichever dialog was built most recently.
            textLabel3 = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 10,
                Text = "Enter the four digit verification code found on the last page"
            };
            textLabel4 = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 35,
                Text = "of the Terms and Conditions",
            };
            verifyBox = new TextBox()
            {
                Left = 350,
                Top = 50,
                Width = 100,
            };
            verify = new Button()
            {
                Text = verifyText,
                Left = 350,
                Top = 75,
                Width = 100,
                DialogResult = DialogResult.OK,
            };

            prompt.Controls.Add(verify);
            prompt.Controls.Add(verifyBox);
            prompt.Controls.Add(textLabel3);
            prompt.Controls.Add(textLabel4);
            prompt.Text = "Distributed Terms Code Verification";
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.MaximizeBox = false;
            prompt.MinimizeBox = false;
            prompt.ShowInTaskbar = false;
            prompt.StartPosition = FormStartPosition.CenterParent;
            // The handler compares verifyBox with m_strPrintedCode, so the code must come from the
            // latest GetPdfFile call.
            verify.Click += new EventHandler(BtnVerifyCode_Click);

            return prompt;
        }

        /// <summary>
        /// Display a dialog for Distributed Terms
        /// </summary>
        /// <returns>Prompt form</returns>
        Form ShowEmailPrintDialog()
        {
            Form prompt = new Form()
            {
                Width = 500,
                Height = 350,
            };
            Label line = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 50,
                Text = "After customers select options from terminal, enter the code and click Verify"
            };
            Label line2 = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 75,
                Text = "Options can be selected manually if the terminal is not an option."
            };
            // All three delivery buttons and Verify have DialogResult OK. Each click runs its
            // handler and then closes the form, and the loop below shows it again while the code
            // is unverified.
            email = new Button()
            {
                Text = "Email Loan Documents",
                Left = 200,
                Width = 100,
                Top = 100,
                DialogResult = DialogResult.OK,
            };
            print = new Button()
            {
                Text = "Print Loan Documents",
                Left = 200,
                Width = 100,
                Top = 125,
                DialogResult = DialogResult.OK,
            };
            emailAndPrint = new Button()
            {
                Text = "Email and Print Loan Documents",
                Left = 200,
                Width = 100,
                Top = 150,
                DialogResult = DialogResult.OK,
            };
            textLabel3 = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 175,
                Text = "On the first page of the Terms and Conditions you can find"
            };
            textLabel4 = new Label()
            {
                Left = 10,
                Width = 400,
                Top = 200,
                Text = "a four digit verification code.",
            };
            verifyBox = new TextBox()
            {
                Left = 50,
                Top = 225,
                Width = 400,
            };
            verify = new Button()
            {
                Text = "Verify",
                Left = 200,
                Top = 250,
                Width = 100,
                DialogResult = DialogResult.OK,
            };

            prompt.Controls.Add(line);
            prompt.Controls.Add(line2);
            prompt.Controls.Add(email);
            prompt.Controls.Add(print);
            prompt.Controls.Add(emailAndPrint);
            prompt.Controls.Add(textLabel3);
            prompt.Controls.Add(textLabel4);
            prompt.Controls.Add(verifyBox);
            prompt.Controls.Add(verify);
            prompt.Text = "Distribute Terms";
            prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
            prompt.MaximizeBox = false;
            prompt.MinimizeBox = false;
            prompt.ShowInTaskbar = false;
            prompt.StartPosition = FormStartPosition.CenterParent;
            email.Click += new EventHandler((sender, e) => { Email(); });
            print.Click += new EventHandler((sender, e) => { Print(); });
            emailAndPrint.Click += new EventHandler((sender, e) => { EmailAndPrint(); });
            // Pressing Verify only sets _isCodeVerified and reports the result. Closing and
            // reopening is left to the form's DialogResult and the loop below.
            verify.Click += new EventHandler((sender, e) =>
            {
                _isCodeVerified = (verifyBox.Text == m_strPrintedCode);
                MessageBox.Show(_isCodeVerified ? "Code is verified." : "Code is incorrect.", "Verification Code", MessageBoxButtons.OK);
            });
            // The dialog is modal and shown repeatedly until a matching code is entered or the
            // user cancels. DlgCancel is never reset here, so after one cancel later calls return
            // at once without showing the form.
            while ((!_isCodeVerified) && (DlgCancel == false))
            {
                DialogResult result = prompt.ShowDialog();
                if (result == DialogResult.Cancel)
                {
                    DlgCancel = true;
                }
            }

            // The returned form has already been closed. The caller only reads its DialogResult.
            return prompt;
        }

        /// <summary>
        /// Set email address for terms distribution
        /// </summary>
        /// <returns>EMail edited results</returns>
        internal string ShowEmailDialog()
        {
            // The controller's current email is offered as the default. When that address is
            // already confirmed, it is returned without a dialog.
            string defaultEmailValue = _creditAppController.GetFieldValue(CreditAppFieldId.EMAIL) as string;
            bool emailConfirmed = _creditAppController.EmailConfirmed;
            // Three address dialogs are allowed per panel. Example: on the fourth call _emailCount
            // is 3, so no dialog opens, Print runs unless the request was PrintEmail, and an empty
            // string is returned.
            if (_emailCount < 3)
            {
                if (!emailConfirmed)
                {
                    string line2;
                    string email = null;
                    DialogResult dr = DialogResult.None;
                    // Before verification the prompt warns that the code arrives by email. After
                    // verification it only asks for the address.
                    if (!_isCodeVerified)
                    {
                        line2 = "Consumer will need to access email for the verification code.";
                    }
                    else
                    {
                        line2 = "Enter email address.";
                    }

                    EmailPromptDlg dlg = new EmailPromptDlg(false, _cardReaderMgr, line2, defaultEmailValue);
                    // The counter grows once per call, not once per redisplay of the dialog inside
                    // the loop below.
                    ++_emailCount;
                    while ((email == null) || (dr != DialogResult.OK))
                    {
                        dlg.StartPosition = FormStartPosition.CenterParent;
                        dlg.FormBorderStyle = FormBorderStyle.FixedDialog;
                        dlg.MaximizeBox = false;
                        dlg.MinimizeBox = false;
                        dr = dlg.ShowDialog();

                        email = dlg.Email;
                        // An address is accepted only if it is non-empty, differs from the
                        // dialog's placeholder text and was closed with OK. Any other OK result
                        // reopens the same dialog.
                        if ((!string.IsNullOrEmpty(email)) && (email != "Consumer Email Address") && (dr == DialogResult.OK))
                        {
                            return dlg.Email;
                        }
                        // Cancel leaves the loop, and the method returns an empty string, which
                        // callers treat as no address.
                        if (dr == DialogResult.Cancel)
                        {
                            break;
                        }
                    }
                }
                else
                {
                    return defaultEmailValue;
                }
            }
            else
            {
                if (_requestMethod != ContractRequest.PrintEmail)
                {
                    Print();
                }
            }

            return "";
        }

        /// <summary>
        /// Emails the terms using the configured terms email settings.
        /// </summary>
        /// <param name="to">Email addr receiving email</param>
        /// <param name="subject">Subject of the email</param>
        private static async Task EmailTermsAsync(string to, string subject)
        {
            string result = null;
            // The merchant terms mail settings are used unless their server is empty; in that case
            // the receipt mail settings are used instead.
            _emailAcctInfo = DalvoNo.Settings.MerchantTermsEmailInfo;

            if ((string.IsNullOrEmpty(_emailAcctInfo.Server)))
            {
                _emailAcctInfo = DalvoNo.Settings.MerchantReceiptEmailInfo;
            }

            try
            {
                // Errors from building the client or the message are caught by the outer handler,
                // and errors from sending by the inner one. Both are only logged, so callers see
                // no failure.
                using (SmtpClient client = new SmtpClient(_emailAcctInfo.Server, _emailAcctInfo.Port))
                {
                    Logger.Debug("SendT&CEmail: Server({0}), Port({1})", client.Host, client.Port);

                    var username = _emailAcctInfo.Sender;
                    // The stored password is kept encrypted and decrypted here just before
                    // building the credential.
                    var password = SimpleAES.DecryptString(_emailAcctInfo.Password);
                    var cred = new NetworkCredential(username, password);
                    // The password is logged as stars of the same length. Example: an 8-character
                    // password logs "********", while an empty one logs a single "*", because
                    // PadLeft never shortens its string.
                    Logger.Debug("SendT&CEmail: UserName({0}), Password({1})", cred.UserName,
                      "*".PadLeft(cred.Password.Length, '*'));

                    client.DeliveryMethod = SmtpDeliveryMethod.Network;
                    client.UseDefaultCredentials = false;
                    // SSL is always on for this client, whichever settings block was chosen above.
                    client.EnableSsl = true;
                    client.Credentials = cred;

                    using (MailMessage message = new MailMessage(_emailAcctInfo.Sender, to))
                    {
                        message.Subject = subject;
                        Logger.Debug("Subject: '{0}'", message.Subject);
                        // The body is the HTML file on disk, already stamped with the code by
                        // GetPdfFile. If the file is missing, the body is empty.
                        message.Body = GetPdfData();
                        message.IsBodyHtml = true;

                        try
                        {
                            Logger.Debug("Sending");
                            await client.SendMailAsync(message);
                            Logger.Debug("Message sent!");
                            return;
                        }
                        catch (Exception ex)
                        {
                            result = ex.ToString();
                            Logger.Error("SendReceiptEmail:SendMailAsync:Exception: {0}", result);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                result = ex.ToString();
                Logger.Error("SendReceiptEmail:Exception: {0}", result);
            }
        }

        /// <summary>
        /// Terms file contents
        /// </summary>
        /// <returns>Terms string</returns>
        private static string GetPdfData()
        {
            try
            {
                // A missing file or a read error both give an empty string, and the error case is
                // also logged.
                if (File.Exists(_pdfFilename))
                {
                    return File.ReadAllText(_pdfFilename);
                }

                return "";
            }
            catch (Exception ex)
            {
                Logger.Error("GetPdfData:Exception: {0}", ex.Message);
            }
            return "";
        }

        /// <summary>
        /// Print the terms
        /// </summary>
        /// <param name="filename">Terms filename</param>
        private void PrintTerms(string filename)
        {
            try
            {
                // The handler is removed before it is added so that the reused browser holds it
                // only once, however many times this method runs.
                pd.DocumentCompleted -= new WebBrowserDocumentCompletedEventHandler(PrintDocument_DocumentCompleted);
                pd.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(PrintDocument_DocumentCompleted);
                // The flag is cleared before the document text is assigned, so a completion left
                // from an earlier print cannot end the wait early.
                _printDocumentReady = false;
                pd.DocumentText = File.ReadAllText(filename);
                // Assigning DocumentText loads the page asynchronously. The print dialog opens
                // from DocumentCompleted, and PrintCompleted runs only after that handler has run.
                // A browser with no engine (as under Mono) stays Uninitialized and never completes,
                // so it is not waited for.
                while (!_printDocumentReady && pd.ReadyState != WebBrowserReadyState.Uninitialized)
                {
                    Application.DoEvents();
                }
                PrintCompleted();
            }
            catch (Exception ex)
            {
                // A missing or unreadable file lands here, and the message includes the support
                // contact text. PrintCompleted is skipped, so no code is asked for.
                string errorMsg = "There was an error generating the Terms and Conditions (" + ex.Message + ").\n" + CreditAppUtil.SUPPORT_CONTACT_ERROR;
                Logger.Log(errorMsg);
                MessageBox.Show(this, errorMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// Document completed
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void PrintDocument_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The flag releases the wait loop in PrintTerms. The print dialog opens from inside
            // this event, before that loop exits.
            _printDocumentReady = true;
            pd.ShowPrintDialog();
        }

        /// <summary>
        /// Print completed
        /// </summary>
        private void PrintCompleted()
        {
            // Printing is always followed by code entry, whether or not the user printed or
            // cancelled the print dialog.
            EnterCode();
        }

        /// <summary>
        /// Enter code for verification of use
        /// </summary>
        private void EnterCode()
        {
            // Once a code has been verified, later prints and emails do not ask again.
            if (_isCodeVerified == false)
            {
                string verificationCode = null;
                if (_cardReaderMgr.SupportsIActionPerformer)
                {
                    // The reader is asked for exactly four digits (minimum and maximum length both
                    // 4). Without an action-performing reader the code stays null, the text box is
                    // cleared and verification fails.
                    _cardReaderMgr.PromptNumInput(this, PinPadPrompts.VerificationCode.PromptId,
                        4, 4, false,
                        out verificationCode, out string error);
                }

                txtPrintCode.Text = verificationCode;
                // The entry is checked against the code from the most recent GetPdfFile call.
                _isCodeVerified = (verificationCode == m_strPrintedCode);
            }
        }

        /// <summary>
        /// Prompt for the delivery selection again and start over
        /// </summary>
        private void OnVerificationFail()
        {
            bool retry;
            // This is a fresh delivery selection. Its retry result is ignored, so only one pass is
            // made from here.
            PromptForDeliverySelection(out retry);
        }

        /// <summary>
        /// Getd the file from web
        /// </summary>
        /// <param name="error">out error if any</param>
        /// <param name="email">Email flag</param>
        private void GetPdfFile(out string error, bool email = false)
        {
            string url;
            if (email)
            {
                url = _urlEmail + _emailFileName;
            }
            else
            {
                url = _urlPrint + _printFileName;
            }

            // The code is replaced before the download is tried, so after a failed download the
            // new code matches no printed or emailed copy.
            m_strPrintedCode = GeneratePrintCode();

            error = null;
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    // The download overwrites the same file in the user's downloads folder each
                    // time, and both print and email read from that file.
                    webClient.DownloadFile(url, _pdfFilename);
                }

                if (File.Exists(_pdfFilename))
                {
                    string[] lines = File.ReadAllLines(_pdfFilename);
                    // Only the line at index 326 is searched for an upper-case <BODY> tag, and a
                    // red notice with the code is inserted after it. If that line has no such tag
                    // the file is written back unchanged. If the file has fewer than 327 lines,
                    // the index throws and the catch reports it as a download problem.
                    lines[326] = lines[326].Replace("<BODY>", "<BODY><div style = \"font:bold 13px sans-serif;text-align:left\"><font color=\"red\">" + "Please enter this verification code into the PIN Pad to verify you received the Synchrony Bank Terms and Conditions: " + m_strPrintedCode + "</font>");
                    File.WriteAllLines(_pdfFilename, lines);
                }
            }
            catch (Exception ex)
            {
                error = "Problem downloading T&C";
                Logger.Error(error + " " + ex.Message);
            }
        }

        /// <summary>
        /// Visible fields of this panel
        /// </summary>
        /// <returns>Flag for fields visible</returns>
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Generate a print code randomly
        /// </summary>
        /// <returns>Code string</returns>
        static string GeneratePrintCode()
        {
            // A cryptographic generator supplies four random decimal digits.
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                char[] chars = new char[4];
                byte[] buffer = new byte[1];
                for (int i = 0; i < chars.Length; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    chars[i] = (char)('0' + (buffer[0] % 10));
                }

                // The result is always four characters, and can start with zero, for example
                // "0427".
                return new string(chars, 0, chars.Length);
            }
        }

        /// <summary>
        /// Validate the panel entry values
        /// </summary>
        /// <param name="setErrorFlags">Flag to set errors</param>
        /// <returns>Flag if valid</returns>
        public bool ValidatePanel(bool setErrorFlags)
        {
            bool results = true;

            this.SuspendLayout();
            _setErrors = setErrorFlags;
            // Marks from an earlier validation are cleared first, so only the problems found in
            // this pass are shown.
            errors.Clear();

            string strMsg = "Terms must be given to the customer";

            // A panel that has not been shown never validates, but the check-box mark is still
            // set. In the code-entry layout chkTerms is null, so a shown panel always passes.
            if (_shown)
            {
                if ((chkTerms != null) && (!chkTerms.Checked))
                {
                    results = false;
                    SetError(chkTerms, strMsg);
                }
            }
            else
            {
                results = false;
                if ((chkTerms != null) && (!chkTerms.Checked))
                {
                    SetError(chkTerms, strMsg);
                }
            }

            this.ResumeLayout();

            return results;
        }

        /// <summary>
        /// Set comtrol error values to display
        /// </summary>
        /// <param name="control">Control to set</param>
        /// <param name="errorMsg">Error message text</param>
        private void SetError(Control control, string errorMsg)
        {
            // Without the flag from ValidatePanel, errors are found but nothing is marked on
            // screen.
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// Returns the name of this panel
        /// </summary>
        /// <returns>Name of panel</returns>
        public override string ToString()
        {
            return PANEL_NAME;
        }

        /// <summary>
        /// Apply the panel values
        /// </summary>
        /// <returns>Result</returns>
        public bool ApplyCreditAppValues()
        {
            // Validation runs with error marks shown. Only a valid panel writes the shared email
            // address, which may be empty, into the controller.
            bool results = ValidatePanel(true);

            if (results)
            {
                _creditAppController.SetField(CreditAppFieldId.EMAIL, (string)_emailAddress, true);
            }

            return results;
        }

        /// <summary>
        /// Get panel display values
        /// </summary>
        /// <returns>Values as N:V pairs</returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            // This panel reports no values of its own; the email is passed on through SetField
            // instead.
            Dictionary<CreditAppFieldId, object> values = new Dictionary<CreditAppFieldId, object>();
            return values;
        }

        /// <summary>
        /// Is coapp flag
        /// </summary>
        /// <returns>Flag for is coapp</returns>
        public bool IsCoAppPanel()
        {
            return false;
        }

        /// <summary>
        /// Button code
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void BtnVerifyCode_Click(object sender, EventArgs e)
        {
            // A wrong code resets both flags, then runs a nested delivery selection from inside
            // this click handler. The final Dispose acts on whatever form _prompt refers to once
            // that nested selection has returned.
            if (verifyBox.Text != m_strPrintedCode)
            {
                _prompt.Dispose();
                _isCodeVerified = false;
                _emailPrintPromptShown = false;
                MessageBox.Show("Code is incorrect.", "Verification Code", MessageBoxButtons.OK);
                OnVerificationFail();
            }
            else
            {
                _isCodeVerified = true;

                MessageBox.Show("Code is verified.", "Verification Code", MessageBoxButtons.OK);
            }
            _prompt.Dispose();
        }

        /// <summary>
        /// Button code
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void BtnSendVerificationCode_Click(object sender, EventArgs e)
        {
            // The typed text is compared with the latest code. On a mismatch the delivery
            // selection starts over without a message.
            if (txtPrintCode.Text != m_strPrintedCode)
            {
                OnVerificationFail();
            }
            else
            {
                _isCodeVerified = true;
                MessageBox.Show("Code is verified.", "Verification Code", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Print code for verification clicked
        /// </summary>
        /// <param name="sender">Event caller</param>
        /// <param name="e">Event data</param>
        private void TxtPrintCode_Click(object sender, EventArgs e)
        {
            // Clicking into the code box starts a new delivery selection, which can produce a new
            // code.
            OnVerificationFail();
        }

        /// <summary>
        /// set focus to the field that needs required data
        /// </summary>
        public void FocusNextRequiredControl()
        {
        }
    }
}
