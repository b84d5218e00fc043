/*
 * Lets the operator or the consumer choose how the rates-and-fees terms are delivered: email,
 * print, or both. Printing is tied to a four-digit verification code. Each path first downloads
 * the terms HTML into the user's downloads folder, with a new code inserted before the closing
 * body tag. Printing opens TermsPrintDlg and, after OK, reads the code on the card reader; a
 * mismatch restarts the delivery choice through Shown. Emailing asks for an address, confirms it
 * on the reader and sends the file's text; a rejected address repeats the email path. The file
 * path and the code are static and shared across instances, and the panel reports no field values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Net;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class SynchronyTermsGivenPanel : UserControl, ICreditApplicationPanel
    {

        #region Public Member Definitions/Constructors

        /// <summary>
        /// Returned by ToString as the panel's display name.
        /// </summary>
        public static readonly string PANEL_NAME = "Distribute Terms";
        /// <summary>
        /// _url and _fileName are joined in GetPdfFile to form the download address.
        /// </summary>
        string _url = "https://www.onlinemerchantcenter.com/docs/downloads/fm/";
        string _fileName = "SynchronyRatesAndFeesTable.html";
        string _emailSubject = "Synchrony Rates and Fees";

        private enum ContractRequest
        {
            Print,
            Email,
            PrintEmail,
        };

        public SynchronyTermsGivenPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            _cardReaderMgr = cardReaderMgr;
            _creditAppController = creditAppController;
            InitializeComponent();
            InitializePanel();

        }
        #endregion

        #region Public Functions

        private void InitializePanel()
        {
            if (null != _creditAppController)
            {
                // Hide unused fields
                if (_creditAppController.GetLabelText(CreditAppFieldId.SYNCHRONY_TERMS_GIVEN) == string.Empty)
                {
                    grpTermsGiven.Visible = false;
                }
                _hasVisibleFields = grpTermsGiven.Visible;
            }
        }

        /// <summary>
        /// The selection index follows the order of the option array: 0 is email, 1 is print and 2
        /// is both. Email and print go through PerformClick so their button handlers run. Any other
        /// index does nothing, and an exception is only logged. Readers without credit-app prompts
        /// get no prompt.
        /// </summary>
        public void Shown()
        {
            if (_cardReaderMgr.SupportsCreditAppPrompts)
            {
                try
                {
                    int selection;
                    string error;
                    selection = _cardReaderMgr.PromptForOptionSelection(this, "Loan Contract Delivery Option",
                         "How would you like to receive the \nApplication Terms and Disclosures?", new string[] { "Email", "Print", "Email and Print" }, out error, true);

                    if (string.IsNullOrEmpty(error))
                    {
                        if (selection == 0)
                        {
                            btnEmailDocs.PerformClick();
                        }
                        else if (selection == 1)
                        {
                            btnPrintDocs.PerformClick();
                        }
                        else if (selection == 2)
                        {
                            EmailPrint();
                        }
                    }
                    else
                    {
                        string errorMsg = "There was an error obtaining delivery option selection (" + error + ").";
                        Logger.Log(error);
                        MessageBox.Show(this, errorMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("There was an error obtaining delivery option selection." + " " + ex.Message);
                }
            }
        }
        private void btnEmailPrint_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.PrintEmail;
            EmailPrint();
        }
        /// <summary>
        /// Order matters: the download creates the code, printing can run the code check (which may
        /// restart Shown), and only then is the address requested.
        /// </summary>
        private void EmailPrint()
        {
            GetPdfFile(out string error);
            PrintTerms();
            _emailAddress = ShowDialog("Email:", "Consumer Email Address");
            ShowEmailConfirm(_emailAddress);
        }
        private void btnEmail_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Email;
            GetPdfFile(out string error);
            _emailAddress = ShowDialog("Email:", "Consumer Email Address");
            ShowEmailConfirm(_emailAddress);
        }
        /// <summary>
        /// The reader shows the address. Yes sends the downloaded file's text to _emailAddress
        /// without waiting. No clicks the email button again, which re-downloads with a new code
        /// and asks again, and this repeats until the address is confirmed.
        /// </summary>
        private void ShowEmailConfirm(string emailAddress)
        {
            if (_cardReaderMgr.PromptForConfirmationWithDetails(this, "Is this Email Correct?",
              "Is this Email Correct ?", new string[] { emailAddress }))
            {
                string pdfData =GetPdfData();
                MpTermsEmail.EmailTermsAsync(_emailAddress, _emailSubject, pdfData);
            }
            else
            {
                btnEmailDocs.PerformClick();
            }
        }        

        /// <summary>
        /// The OK button carries DialogResult.OK and is the form's AcceptButton, so both a click
        /// and Enter return the typed text. Closing the form any other way returns a single space.
        /// </summary>
        private string ShowDialog(string text, string caption)
        {
            Form prompt = new Form()
            {
                Width = 500,
                Height = 150,
                Text = caption
            };

            Label textLabel = new Label() { Left = 10, Top = 55, Text = text };
            TextBox textBox = new TextBox() { Left = 50, Top = 50, Width = 400 };
            Button confirmation = new Button()
            {
                Text = "OK",
                Left = 350, Width = 100, Top = 70,
                DialogResult = DialogResult.OK
            };
            confirmation.Click += (sender, e) => { prompt.Close(); };
            prompt.Controls.Add(textBox);
            prompt.Controls.Add(textLabel);
            prompt.Controls.Add(confirmation);
            prompt.AcceptButton = confirmation;
            if (prompt.ShowDialog() == DialogResult.OK)
            {
                return textBox.Text;
            }
            return " ";
        }
        /// <summary>
        /// Returns the file as text. It returns "" when the file does not exist or reading throws;
        /// the exception is logged.
        /// </summary>
        static private string GetPdfData()
        {
            try
            {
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
        private void btnPrint_Click(object sender, EventArgs e)
        {
            _requestMethod = ContractRequest.Print;
            GetPdfFile(out string error);
            PrintTerms();
        }
        /// <summary>
        /// A dialog result other than OK skips the code check. Any exception is logged and shown
        /// together with the support contact text.
        /// </summary>
        private void PrintTerms()
        {
            try
            {
                TermsPrintDlg dlg = new TermsPrintDlg();
                dlg.PdfFilename = _pdfFilename;
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    PrintCompleted();
                }
            }
            catch (Exception ex)
            {
                string errorMsg = "There was an error generating the Terms and Conditions (" + ex.Message + ").\n"
                    + CreditAppUtil.SUPPORT_CONTACT_ERROR;
                Logger.Log(errorMsg);
                MessageBox.Show(this, errorMsg, "Terms and Conditions", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        void PrintCompleted()
        {
            EnterCode();
        }
        /// <summary>
        /// The reader value is copied into txtPrintCode and compared with the code written into the
        /// printed page. On a mismatch, OnVerificationFail reopens the delivery choice.
        /// </summary>
        void EnterCode()
        {
            _cardReaderMgr.PromptNumInput(this, "394", 4, 4, false, out string data, out string error);
            txtPrintCode.Text = data;
            if (data != m_strPrintedCode)
            {
                OnVerificationFail();
            }
        }
        /// <summary>
        /// Reopening the choice starts a fresh download, so the customer must use the newly printed
        /// code.
        /// </summary>
        void OnVerificationFail()
        {
            Shown();
        }
        /// <summary>
        /// The code is regenerated before the download, so every call replaces the shared code even
        /// when the download throws. An existing file at _pdfFilename is overwritten.
        /// </summary>
        private void GetPdfFile(out string error)
        {
            m_strPrintedCode = GeneratePrintCode();
            error = null;
            try
            {
                using (WebClient webClient = new WebClient())
                {
                    string path = _url + _fileName;
                    webClient.DownloadFile(path, _pdfFilename);
                }
                if (File.Exists(_pdfFilename))
                {
                    string[] lines = File.ReadAllLines(_pdfFilename);
                    // Only an exact "</BODY>" in the last line is replaced. For example,
                    // "</BODY></HTML>" becomes the bold code div with "Verification Code:
                    // <br>1234" followed by "</BODY></HTML>". If the tag is elsewhere, no code is
                    // inserted.
                    lines[lines.Length - 1] = lines[lines.Length - 1].Replace("</BODY>", "<div style = \"font:bold 13px sans-serif;text-align:right\">Verification Code: <br>" 
                        + m_strPrintedCode + "</BODY>");
                    File.WriteAllLines(_pdfFilename, lines);
                }
            }
            catch (Exception ex)
            {
                error = "Problem downloading T&C";
                Logger.Error(error + " " + ex.Message);
            }
        }
        private static string _path = System.AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// A fixed path under the user profile's downloads folder. It is static, so all instances
        /// read and write the same file.
        /// </summary>
        private static string _pdfFilename = System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile).ToString()
            + "\\downloads\\SynchronyRatesAndFeesTable.html";

        private ContractRequest _requestMethod;
        /// <summary>
        /// Static, so the most recent download by any instance determines the code that EnterCode
        /// accepts.
        /// </summary>
        static string m_strPrintedCode;
        private string _emailAddress;

        #endregion

        #region Public Functions

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Creates a new Random on each call. Random.Next(0, 9) excludes 9, so each of the four
        /// characters is a digit from 0 to 8, as in "4071".
        /// </summary>
        static private string GeneratePrintCode()
        {
            Random random = new Random();
            char[] chars = new char[4];
            for (int i = 0; i < chars.Length; i++)
            {
                chars[i] = random.Next(0, 9).ToString()[0];
            }
            return new string(chars, 0, chars.Length);
        }
        #endregion

        #region Private member definitions/Properties/Constructors/Destructors

        private CreditApplicationController _creditAppController;
        private bool _hasVisibleFields;
        private bool _setErrors;
        private bool _shown;
        private CardReaderMgr _cardReaderMgr;

        #endregion

        #region ICreditApplicationPanel Members

        /// <summary>
        /// Valid exactly when SetPanelShown(true) was the last call. No error text is set, so
        /// setErrorFlags only clears earlier errors.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            bool isValid = true;

            SuspendLayout();

            _setErrors = setErrorFlags;

            errors.Clear();

            if (_shown)
            {
                isValid = true;
            }
            else
            {
                isValid = false;
            }

            ResumeLayout();

            return isValid;
        }

        public override string ToString()
        {
            return PANEL_NAME;
        }

        /// <summary>
        /// Performs the same shown-check with errors enabled and writes nothing to the controller.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            return ValidatePanel(true);
        }

        public void SetPanelShown(bool shown)
        {
            _shown = shown;        
        }
        /// <summary>
        /// Returns an empty dictionary since none of the fields relate to credit app information
        /// </summary>
        /// <returns>empty dictionary</returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> values =
                new Dictionary<CreditAppFieldId, object>();
            return values;
        }

        public bool IsCoAppPanel()
        {
            return false;
        }
        #endregion

        private void lblStep3_Click(object sender, EventArgs e)
        {

        }

        #region Events

        private void tableSteps_Paint(object sender, PaintEventArgs e)
        {

        }

        private void btnEmailPrintDocs_Click(object sender, EventArgs e)
        {
            EmailPrint();
        }

        /// <summary>
        /// Compares the typed code with the shared code and restarts delivery on a mismatch.
        /// </summary>
        private void btnSendVerificationCode_Click(object sender, EventArgs e)
        {
            if (txtPrintCode.Text != m_strPrintedCode)
            {
                OnVerificationFail();
            }
        }
        /// <summary>
        /// Any click on the code box restarts the delivery choice.
        /// </summary>
        private void txtPrintCode_Click(object sender, EventArgs e)
        {
            OnVerificationFail();
        }

        #endregion

        public void FocusNextRequiredControl()
        {
        }

        #region Component Designer generated code

        private IContainer components;
        private GroupBox grpTermsGiven;
        private FlowLayoutPanel flowLayoutPanel1;
        private ErrorProvider errors;
        private TableLayoutPanel tableSteps;
        private TextBox txtPrintCode;
        private Label lblStep3;
        private Button btnEmailDocs;
        private Button btnEmailPrintDocs;
        private Button btnPrintDocs;
        private Label lblTerms;
        private Label label1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTermsGiven = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableSteps = new System.Windows.Forms.TableLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrintCode = new System.Windows.Forms.TextBox();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.btnEmailDocs = new System.Windows.Forms.Button();
            this.btnEmailPrintDocs = new System.Windows.Forms.Button();
            this.btnPrintDocs = new System.Windows.Forms.Button();
            this.lblTerms = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpTermsGiven.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTermsGiven
            // 
            this.grpTermsGiven.Controls.Add(this.flowLayoutPanel1);
            this.grpTermsGiven.Location = new System.Drawing.Point(3, 3);
            this.grpTermsGiven.Name = "grpTermsGiven";
            this.grpTermsGiven.Size = new System.Drawing.Size(560, 385);
            this.grpTermsGiven.TabIndex = 11;
            this.grpTermsGiven.TabStop = false;
            this.grpTermsGiven.Text = "Synchrony Terms";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tableSteps);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(551, 241);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tableSteps
            // 
            this.tableSteps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableSteps.ColumnCount = 1;
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSteps.Controls.Add(this.label1, 0, 0);
            this.tableSteps.Controls.Add(this.txtPrintCode, 0, 6);
            this.tableSteps.Controls.Add(this.lblStep3, 0, 1);
            this.tableSteps.Controls.Add(this.btnEmailDocs, 0, 2);
            this.tableSteps.Controls.Add(this.btnEmailPrintDocs, 0, 4);
            this.tableSteps.Controls.Add(this.btnPrintDocs, 0, 3);
            this.tableSteps.Controls.Add(this.lblTerms, 0, 5);
            this.tableSteps.Location = new System.Drawing.Point(3, 3);
            this.tableSteps.Name = "tableSteps";
            this.tableSteps.RowCount = 7;
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableSteps.Size = new System.Drawing.Size(545, 235);
            this.tableSteps.TabIndex = 9;
            this.tableSteps.Paint += new System.Windows.Forms.PaintEventHandler(this.tableSteps_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(354, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "After customer selects options from terminal enter the code and click next.";
            // 
            // txtPrintCode
            // 
            this.txtPrintCode.AccessibleName = "Verification Code";
            this.txtPrintCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPrintCode.Enabled = false;
            this.txtPrintCode.Location = new System.Drawing.Point(222, 161);
            this.txtPrintCode.MaxLength = 6;
            this.txtPrintCode.Name = "txtPrintCode";
            this.txtPrintCode.Size = new System.Drawing.Size(100, 20);
            this.txtPrintCode.TabIndex = 15;
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(3, 20);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(309, 13);
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "Options can be selected manually if the terminal is not an option.";
            this.lblStep3.Click += new System.EventHandler(this.lblStep3_Click);
            // 
            // btnEmailDocs
            // 
            this.btnEmailDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEmailDocs.Location = new System.Drawing.Point(209, 36);
            this.btnEmailDocs.Name = "btnEmailDocs";
            this.btnEmailDocs.Size = new System.Drawing.Size(127, 24);
            this.btnEmailDocs.TabIndex = 11;
            this.btnEmailDocs.Text = "Email Loan Documents";
            this.btnEmailDocs.UseVisualStyleBackColor = true;
            this.btnEmailDocs.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnEmailPrintDocs
            // 
            this.btnEmailPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEmailPrintDocs.Location = new System.Drawing.Point(211, 96);
            this.btnEmailPrintDocs.Name = "btnEmailPrintDocs";
            this.btnEmailPrintDocs.Size = new System.Drawing.Size(122, 23);
            this.btnEmailPrintDocs.TabIndex = 13;
            this.btnEmailPrintDocs.Text = "Email and Print";
            this.btnEmailPrintDocs.UseVisualStyleBackColor = true;
            this.btnEmailPrintDocs.Click += new System.EventHandler(this.btnEmailPrintDocs_Click);
            // 
            // btnPrintDocs
            // 
            this.btnPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintDocs.Location = new System.Drawing.Point(211, 66);
            this.btnPrintDocs.Name = "btnPrintDocs";
            this.btnPrintDocs.Size = new System.Drawing.Size(122, 23);
            this.btnPrintDocs.TabIndex = 12;
            this.btnPrintDocs.Text = "Print Loan Documents";
            this.btnPrintDocs.UseVisualStyleBackColor = true;
            this.btnPrintDocs.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(3, 126);
            this.lblTerms.Margin = new System.Windows.Forms.Padding(3);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(283, 29);
            this.lblTerms.TabIndex = 14;
            this.lblTerms.Text = "On the first page of the Terms and Conditions you can find a four-digit verification code.";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SynchronyTermsGivenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTermsGiven);
            this.Name = "SynchronyTermsGivenPanel";
            this.Size = new System.Drawing.Size(566, 392);
            this.grpTermsGiven.ResumeLayout(false);
            this.grpTermsGiven.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableSteps.ResumeLayout(false);
            this.tableSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
