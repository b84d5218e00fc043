/*
 * Builds one panel of a multi-application credit dialog. It shows a terms document in an embedded
 * browser, captures the customer's signature through a signature-pad manager, and writes the
 * signature file and an acceptance flag into the credit application controller. The host calls
 * SetPanelShown when the panel appears. For paperless applications that call either prompts the
 * terms on the card reader or turns submit off until the browser is scrolled to the bottom.
 * ValidatePanel checks without storing anything, while ApplyCreditAppValues runs the same checks
 * with error marks forced on and stores the results. The flags _shown, _dataCollected,
 * _dataPrompted, _termsAccepted and _termsRejected carry state between these calls and choose
 * which branch runs.
 */
using ValviVel.CreditFacility;
using IxtaNia.LORVALIN;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Permissions;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Code access security demand: every caller up the stack must hold full trust to use this
    /// class.
    /// </summary>
    [PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
    internal class LORVALINSignaturePanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Returned by ToString, so this is the text the host shows for the panel.
        /// </summary>
        public static readonly string PANEL_NAME = "LORVALIN Signature";
        #region Private Fields
        /// <summary>
        /// Host dialog, queried and toggled for the submit button's state.
        /// </summary>
        private MultiCreditAppDlg _parent;
        private bool _hasVisibleFields;
        private bool _setErrors;
        /// <summary>
        /// True only after the Load handler has swapped the pad manager's panel into the layout.
        /// </summary>
        private bool _sigPanelInitialized;
        /// <summary>
        /// Set by SetPanelShown; while false, validation fails with the "must view" error.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// Once true, SetPanelShown no longer prompts the terms again.
        /// </summary>
        private bool _dataCollected;
        /// <summary>
        /// Set after a card-reader prompt so that showing the panel again does not repeat it.
        /// </summary>
        private bool _dataPrompted;
        /// <summary>
        /// Filled through the out parameter of the card reader's terms prompt and reset to false
        /// before each prompt.
        /// </summary>
        private bool _termsAccepted;
        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private SignaturePadMgr _sigPadMgr;
        /// <summary>
        /// Plain-text terms downloaded for the card-reader prompt; the next field is the page
        /// loaded into the browser.
        /// </summary>
        private readonly string appAuthUrl = "https://www.lorvalin.com/lorvalin-fastload-content/t2a/credit-authorization-consent.txt";
        private readonly string appAuthUrlDisplay = "https://www.lorvalin.com/lorvalin-fastload-content/t2a/credit-authorization-consent.html";
        /// <summary>
        /// Annotated pad image taken by EndSigCapCapture; null means no signature has been
        /// captured.
        /// </summary>
        private Image _sigImg;
        /// <summary>
        /// Set when the cashier cancels the reprompt; from then on validation takes the declined
        /// path whatever the Yes radio button shows.
        /// </summary>
        private bool _termsRejected;
        #endregion
        public LORVALINSignaturePanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, MultiCreditAppDlg multiCreditAppDlg)
        {
            _parent = multiCreditAppDlg;
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _sigPanelInitialized = false;
            // With a null controller no manager is created here, and InitializePanel, which also
            // needs the controller, does not create one either.
            _sigPadMgr = _creditAppController == null ? null : new SignaturePadMgr();
            _sigPadMgr?.Init(QuataTra.Parameters.SignaturePad);
            // InitializeComponent must run first because InitializePanel reads
            // grpSignature.Visible.
            InitializeComponent();
            InitializePanel();
            DoubleBuffered = true;
        }

        private void InitializePanel()
        {
            if (_creditAppController != null)
            {
                // An empty label from the controller hides the signature group, which makes
                // HasVisibleFields return false.
                string label = _creditAppController.GetLabelText(CreditAppFieldId.LORVALIN_SIGNATURE);
                if (_sigPadMgr == null)
                {
                    _sigPadMgr = new SignaturePadMgr();
                    _sigPadMgr.Init(QuataTra.Parameters.SignaturePad);
                }

                if (label == string.Empty)
                    grpSignature.Visible = false;

                // Captured once here; later visibility changes are not reflected.
                _hasVisibleFields = grpSignature.Visible;
            }

        }

        private void btnRequestSig_Click(object sender, EventArgs e)
        {
            RequestSignature();
        }

        private void RequestSignature()
        {
            // Only on-demand pads use the modal request dialog; continuous pads capture inline
            // through BeginSigCapCapture.
            if (_sigPadMgr.OnDemand && _sigPadMgr.SignaturePadPanel != null)
            {
                // Ends the card reader's status display before the dialog takes over the pad.
                if (_cardReaderMgr != null)
                    _cardReaderMgr.EndShowStatus();

                SigRequestDlg dlg = new SigRequestDlg(_sigPadMgr, @"Please sign for LORVALIN terms", CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication));
                dlg.ShowDialog(this);
            }
        }

        private void btnClearSig_Click(object sender, EventArgs e)
        {
            if (_sigPadMgr.SignaturePadPanel != null)
                _sigPadMgr.SignaturePadPanel.Clear();
        }

        #region ICreditApplicationPanel Members
        /// <summary>
        /// Non-committing pass: setValue is false, so nothing is written to the controller, and
        /// error marks appear only if setErrorFlags is true. Success sets _dataCollected, which
        /// stops later prompts in SetPanelShown.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            // Drops marks from earlier runs so only the current errors show.
            errors.Clear();
            bool valuesValid = ValidatePanelGroups(false);

            if (valuesValid) _dataCollected = true;

            return valuesValid;
        }

        private bool ValidatePanelGroups(bool setValue)
        {
            bool valid;
            SuspendLayout();
            valid = ValidateSignatureGroup(setValue);
            ResumeLayout();

            return valid;
        }

        private bool ValidateSignatureGroup(bool setValue)
        {
            bool valuesValid = false;

            // Not having been shown is the only case that reports the "must view" error.
            if (_shown)
            {
                if (_creditAppController != null && _sigPadMgr != null)
                {
                    // The accepted path needs both the Yes radio button and no recorded rejection,
                    // so a rejection from the card-reader flow overrides the radio button.
                    if (radioButtonYes.Checked && !_termsRejected)
                    {
                        // Ends capture so the pad's current image is copied into _sigImg; this
                        // runs on every validation, replacing the image each time.
                        EndSigCapCapture();

                        if (_sigImg == null)
                        {
                            SetError(panelSigButtons, "Signature is required if user has accepted the agreement");
                            valuesValid = false;
                            // Restarts inline capture so the customer can sign before the next
                            // validation.
                            BeginSigCapCapture();
                        }
                        else
                        {
                            if (setValue)
                            {
                                // Base name is the temp folder, "Sig", a timestamp to the second
                                // and TempFiles.TempIdentifier; the BMP and TIFF files share it.
                                string sigFileNameNoExt = Path.GetTempPath() + @"Sig" + DateTime.Now.ToString(@"yyyyMMddHHmmss") + TempFiles.TempIdentifier;
                                string sigFileBmp = sigFileNameNoExt + @".bmp";
                                string sigFileTiff = sigFileNameNoExt + @".tif";
                                // Saves from a new Bitmap made from _sigImg and disposes that copy
                                // afterwards, leaving _sigImg itself untouched.
                                using (Bitmap saveImg = new Bitmap(_sigImg))
                                {
                                    saveImg.Save(sigFileBmp, ImageFormat.Bmp);
                                    saveImg.Save(sigFileTiff, ImageFormat.Tiff);
                                }
                                // Both paths go into the shared TempFiles list.
                                TempFiles.Files.Add(sigFileBmp);
                                TempFiles.Files.Add(sigFileTiff);
                                // Only the TIFF path is stored in the field; the BMP is written to
                                // disk alone.
                                _creditAppController.SetField(CreditAppFieldId.LORVALIN_SIGNATURE, sigFileTiff, true);
                                _creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED, true, true);
                            }
                            valuesValid = true;
                        }
                    }
                    else
                    {
                        // Declined or rejected needs no signature; when committing, the terms flag
                        // is stored as false.
                        if (setValue)
                        {
                            _creditAppController.SetField(CreditAppFieldId.LORVALIN_TERMS_ACCEPTED, false, true);
                        }
                        valuesValid = true;
                    }
                }
            }
            else
            {
                valuesValid = false;
                SetError(panelTermsAgreement, "Customer must view the Terms and Agreements");
            }

            return valuesValid;
        }

        /// <summary>
        /// Marks appear only while _setErrors is true, which ApplyCreditAppValues forces for its
        /// pass.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
                errors.SetError(control, errorMsg);
        }
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        public override string ToString()
        {
            return PANEL_NAME;
        }

        /// <summary>
        /// Inline capture starts only for an available pad that is not on-demand.
        /// </summary>
        private void BeginSigCapCapture()
        {

            if (_sigPadMgr != null && _sigPadMgr.SignaturePadPanel != null &&
                _sigPadMgr.SignaturePadPanelAvailable && !_sigPadMgr.OnDemand)
            {
                _sigPadMgr.SignaturePadPanel.BeginCapture();
            }
        }

        private void EndSigCapCapture()
        {
            if (_sigPadMgr != null && _sigPadMgr.SignaturePadPanel != null)
            {
                _sigPadMgr.SignaturePadPanel.EndCapture();
                _sigImg = ImageHelper.AnnotateImage(_sigPadMgr.SignaturePadPanel.SignatureImage);
            }
        }

        /// <summary>
        /// One-time swap of the designer placeholder sigPanel for the pad manager's own panel.
        /// </summary>
        private void LORVALINSignaturePanel_Load(object sender, EventArgs e)
        {
            if (!_sigPanelInitialized)
            {
                // A "None" setting is forced to "Mouse" during the swap and restored at the end,
                // so the global setting is unchanged after Load.
                string prefStoredSigPad = QuataTra.Parameters.SignaturePad;
                if (QuataTra.Parameters.SignaturePad.Equals("None", StringComparison.InvariantCultureIgnoreCase))
                    QuataTra.Parameters.SignaturePad = "Mouse";
                SuspendLayout();

                // Copies the placeholder's attributes before removing it so the replacement takes
                // its place.
                _sigPadMgr?.CopyPanelAttributes(sigPanel);

                if (_sigPadMgr?.SignaturePadPanelAvailable == true)
                {
                    panelSig.Controls.Remove(sigPanel);
                    panelSig.Controls.Add(_sigPadMgr.SignaturePadPanel);

                    if (!_sigPadMgr.OnDemand)
                    {
                        // Continuous pads need no request button; capture starts at once.
                        btnRequestSig.Visible = false;
                        BeginSigCapCapture();
                    }

                    // We do not allow phone signature for LORVALIN applications or if configured to not allow.
                    if (CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication) || !DalvoNo.Settings.AllowMousePhoneSig)
                    {
                        btnPhoneAuth.Visible = false;
                    }

                    _sigPanelInitialized = true;
                }
                else
                {
                    // Left false so a later Load tries the swap again.
                    _sigPanelInitialized = false;
                }

                ResumeLayout();
                QuataTra.Parameters.SignaturePad = prefStoredSigPad;
            }
        }

        /// <summary>
        /// Committing pass: stores the fields through ValidatePanelGroups(true) with error marks
        /// forced on, then restores the caller's _setErrors setting.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool valuesValid;

            SuspendLayout();

            bool setErrors = _setErrors;
            _setErrors = true;
            valuesValid = ValidatePanelGroups(true);
            _setErrors = setErrors;

            ResumeLayout();

            return valuesValid;
        }

        /// <summary>
        /// Called by the host; Navigate runs on every call, including shown false. Prompting
        /// happens only on a show with no data collected and no earlier prompt, for a paperless
        /// application with a pad panel.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            _shown = shown;
            bool _prompted = false;
            Navigate(appAuthUrlDisplay);

            if (_shown && !_dataCollected && !_dataPrompted)
            {
                if (_creditAppController.IsNextAppPaperless() && _sigPadMgr.SignaturePadPanel != null)
                {
                    // Readers that support the action performer show the terms on the device.
                    if (_cardReaderMgr.SupportsIActionPerformer)
                    {
                        _prompted = (DialogResult.OK == PromptLORVALINTerms());
                        _dataPrompted = true;
                    }
                    else if (_parent.SubmitVisible())
                    // For those without an Signature capture device, 
                    // they can only submit after reviewing the agreement
                    {
                        // Without that, submit stays off until OnScrollEventHandler sees the
                        // document scrolled to the bottom.
                        _parent.ToggleSubmit(false);
                    }
                    // Runs in both branches; in the submit branch _prompted is false.
                    SignatureHandling(_prompted);
                }

            }
        }

        /// <summary>
        /// Picks the next step from the prompt outcome. With neither acceptance nor rejection it
        /// offers retry or skip. Acceptance after a prompt on an on-demand pad opens the request
        /// dialog. Otherwise, if there was no rejection and the setting is Mouse or None, the
        /// cashier is told to have the customer sign with the mouse.
        /// </summary>
        private void SignatureHandling(bool _prompted)
        {
            if (!_termsAccepted && !_termsRejected)
            {
                btnRequestSig.Enabled = false;
                // Don't do anything with signatures. 
                TermsRetrySkip();
            }

            else if ((_sigPadMgr.OnDemand && _termsAccepted) && _prompted)
            {
                // If we're configured to request signature and customer decides to accept
                // the terms and conditions, prompt the customer to sign.  This is now
                // merged here in case we previously skipped retrying the customer if customer
                // did not agree to the terms and conditions
                RequestSignature();
                // Marks data as collected so SetPanelShown will not prompt again.
                _dataCollected = true;
            }
            else if (!_termsRejected)
                if ((QuataTra.Parameters.SignaturePad == "Mouse" || QuataTra.Parameters.SignaturePad == "None"))
                {
                    MessageBox.Show(this, "Please instruct the customer to use the mouse to provide their signature", 
                        "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Same reason as above: no further prompts after the mouse instruction.
                    _dataCollected = true;
                } 
        }

        /// <summary>
        /// Does nothing unless the reader supports the action performer. Retry prompts again;
        /// cancel records the rejection, marks the controller skipped and moves to the next
        /// application.
        /// </summary>
        private void TermsRetrySkip()
        {
            if (_cardReaderMgr.SupportsIActionPerformer)
            {
                if (MessageBox.Show(this, @"The authorization to process the application was declined.", "Reprompt Terms and Conditions?",
                    MessageBoxButtons.RetryCancel, MessageBoxIcon.Information) == DialogResult.Retry)
                {
                    PromptLORVALINTerms();
                }
                else
                {
                    _termsRejected = true;
                    _creditAppController.Skipped = true;
                    _creditAppController.ContinueToNextApplication(false);
                }
                // Recursion ends once the terms are accepted or rejected: after a cancel,
                // _termsRejected fails every branch of SignatureHandling, while a retry that is
                // declined again comes back here.
                SignatureHandling(true);
            }
        } 

        /// <summary>
        /// Returns Cancel without prompting when the reader is unsupported; _termsAccepted is
        /// cleared first so an earlier acceptance does not carry over.
        /// </summary>
        private DialogResult PromptLORVALINTerms()
        {
            DialogResult dialogResult = DialogResult.Cancel;
            _termsAccepted = false;
            // Pull the terms and conditions off the LORVALIN web server.
            if (_cardReaderMgr.SupportsIActionPerformer)
            {
                // Downloads the text again on every prompt.
                string strLORVALINTerms = LORVALINTerms.DownloadString(appAuthUrl);
                dialogResult = _cardReaderMgr.PromptTermsAgreement(this, strLORVALINTerms, out _termsAccepted, out string _retried);
            }
            return dialogResult;
        }

        /// <summary>
        /// Reports only the radio button's state, not the signature.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            return new Dictionary<CreditAppFieldId, object>()
            {
                { CreditAppFieldId.LORVALIN_TERMS_ACCEPTED, radioButtonYes.Checked }
            };
        }        

        public bool IsCoAppPanel()
        {
            return false;
        }

        #endregion

        private void btnPhoneAuth_Click(object sender, EventArgs e)
        {
            // Acts only when the pad's panel is a SignatureControl; other panel types ignore the
            // click.
            if (_sigPadMgr.SignaturePadPanel is SignatureControl signatureControl)
                signatureControl.SetPhoneSignatureImage();
        }

        private void Navigate(string address)
        {
            if (string.IsNullOrEmpty(address))
                return;
            if (address.Equals("about:blank"))
                return;
            if (!address.StartsWith("http://") &&
                !address.StartsWith("https://"))
            {
                address = "http://" + address;
            }
            try
            {
                browser.Navigate(new Uri(address));
            }
            catch (System.UriFormatException)
            {
                return;
            }
        }

		public void FocusNextRequiredControl()
		{
            //do nothing
        }

        private void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // Attached after every completed load, so the scroll check runs against the current
            // document's window.
            browser.Document.Window.AttachEventHandler("onscroll", OnScrollEventHandler);
        }

        private void OnScrollEventHandler(object sender, EventArgs e)
        {
            var docBody = browser.Document.Body;
            // Bottom means ScrollTop equals content height minus browser height; for example, 1293
            // and 293 need ScrollTop exactly 1000. Submit is only turned on, never off, here.
            if (docBody.ScrollTop == (docBody.ScrollRectangle.Height - browser.Height) 
                && !_parent.SubmitVisible())
            {
                _parent.ToggleSubmit(on: true);
            }
        }

        #region Component Designer generated code
        private IContainer components;
        private WebBrowser browser;
        private TableLayoutPanel panelSig;
        private Label lblSig;
        private FlowLayoutPanel panelSigButtons;
        private Button btnRequestSig;
        private Button btnClearSig;
        private Panel sigPanel;
        private GroupBox grpSignature;
        private Label lblDeclineService;
        /// <summary>
        /// Holds the marks set through SetError and cleared at the start of ValidatePanel.
        /// </summary>
        private ErrorProvider errors;
        private Button btnPhoneAuth;
        private FlowLayoutPanel panelTermsAgreement;
        /// <summary>
        /// Starts checked in InitializeComponent, so acceptance is the default answer.
        /// </summary>
        private RadioButton radioButtonYes;
        private RadioButton radioButtonNo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The panelSig table puts the browser in row 0, the placeholder that Load replaces in row
        /// 1 and the buttons in row 2.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.panelSig = new TableLayoutPanel();
            this.browser = new WebBrowser();
            this.panelSigButtons = new FlowLayoutPanel();
            this.btnPhoneAuth = new Button();
            this.btnRequestSig = new Button();
            this.btnClearSig = new Button();
            this.sigPanel = new Panel();
            this.lblDeclineService = new Label();
            this.lblSig = new Label();
            this.grpSignature = new GroupBox();
            this.errors = new ErrorProvider(this.components);
            this.radioButtonNo = new RadioButton();
            this.radioButtonYes = new RadioButton();
            this.panelTermsAgreement = new FlowLayoutPanel();
            this.panelSig.SuspendLayout();
            this.panelSigButtons.SuspendLayout();
            this.grpSignature.SuspendLayout();
            ((ISupportInitialize)(this.errors)).BeginInit();
            this.panelTermsAgreement.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelSig
            // 
            this.panelSig.AutoSize = true;
            this.panelSig.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelSig.ColumnCount = 1;
            this.panelSig.ColumnStyles.Add(new ColumnStyle());
            this.panelSig.Controls.Add(this.browser, 0, 0);
            this.panelSig.Controls.Add(this.panelSigButtons, 0, 2);
            this.panelSig.Controls.Add(this.sigPanel, 0, 1);
            this.panelSig.GrowStyle = TableLayoutPanelGrowStyle.FixedSize;
            this.panelSig.Location = new Point(8, 23);
            this.panelSig.Margin = new Padding(0);
            this.panelSig.Name = "panelSig";
            this.panelSig.RowCount = 5;
            this.panelSig.RowStyles.Add(new RowStyle());
            this.panelSig.RowStyles.Add(new RowStyle());
            this.panelSig.RowStyles.Add(new RowStyle());
            this.panelSig.RowStyles.Add(new RowStyle());
            this.panelSig.RowStyles.Add(new RowStyle());
            this.panelSig.Size = new Size(735, 499);
            this.panelSig.TabIndex = 19;
            // 
            // browser
            // 
            this.browser.Location = new Point(4, 4);
            this.browser.Margin = new Padding(4);
            this.browser.Name = "browser";
            this.browser.Size = new Size(727, 293);
            this.browser.TabIndex = 2;
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.browser_DocumentCompleted);
            // 
            // panelSigButtons
            // 
            this.panelSigButtons.Anchor = AnchorStyles.Right;
            this.panelSigButtons.AutoSize = true;
            this.panelSigButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelSigButtons.Controls.Add(this.btnPhoneAuth);
            this.panelSigButtons.Controls.Add(this.btnRequestSig);
            this.panelSigButtons.Controls.Add(this.btnClearSig);
            this.panelSigButtons.Location = new Point(334, 459);
            this.panelSigButtons.Margin = new Padding(4, 4, 33, 4);
            this.panelSigButtons.Name = "panelSigButtons";
            this.panelSigButtons.Size = new Size(368, 36);
            this.panelSigButtons.TabIndex = 17;
            // 
            // btnPhoneAuth
            // 
            this.btnPhoneAuth.Location = new Point(4, 4);
            this.btnPhoneAuth.Margin = new Padding(4);
            this.btnPhoneAuth.Name = "btnPhoneAuth";
            this.btnPhoneAuth.Size = new Size(100, 28);
            this.btnPhoneAuth.TabIndex = 13;
            this.btnPhoneAuth.Text = "Phone Auth";
            this.btnPhoneAuth.UseVisualStyleBackColor = true;
            this.btnPhoneAuth.Visible = false;
            this.btnPhoneAuth.Click += new EventHandler(this.btnPhoneAuth_Click);
            // 
            // btnRequestSig
            // 
            this.btnRequestSig.Location = new Point(112, 4);
            this.btnRequestSig.Margin = new Padding(4);
            this.btnRequestSig.Name = "btnRequestSig";
            this.btnRequestSig.Size = new Size(144, 28);
            this.btnRequestSig.TabIndex = 0;
            this.btnRequestSig.Text = "Request Signature";
            this.btnRequestSig.UseVisualStyleBackColor = true;
            this.btnRequestSig.Click += new EventHandler(this.btnRequestSig_Click);
            // 
            // btnClearSig
            // 
            this.btnClearSig.Location = new Point(264, 4);
            this.btnClearSig.Margin = new Padding(4);
            this.btnClearSig.Name = "btnClearSig";
            this.btnClearSig.Size = new Size(100, 28);
            this.btnClearSig.TabIndex = 1;
            this.btnClearSig.Text = "Clear";
            this.btnClearSig.UseVisualStyleBackColor = true;
            this.btnClearSig.Click += new EventHandler(this.btnClearSig_Click);
            // 
            // sigPanel
            // 
            this.sigPanel.Anchor = AnchorStyles.None;
            this.sigPanel.BackColor = SystemColors.Window;
            this.sigPanel.BorderStyle = BorderStyle.FixedSingle;
            this.sigPanel.Location = new Point(4, 305);
            this.sigPanel.Margin = new Padding(4);
            this.sigPanel.Name = "sigPanel";
            this.sigPanel.Size = new Size(727, 146);
            this.sigPanel.TabIndex = 0;
            // 
            // lblDeclineService
            // 
            this.lblDeclineService.AutoSize = true;
            this.lblDeclineService.Location = new Point(4, 344);
            this.lblDeclineService.Margin = new Padding(4, 18, 4, 0);
            this.lblDeclineService.Name = "lblDeclineService";
            this.lblDeclineService.Size = new Size(519, 17);
            this.lblDeclineService.TabIndex = 18;
            this.lblDeclineService.Text = "Does the consumer accept the LORVALIN Credit Card Agreement and Privacy Notice?";
            // 
            // lblSig
            // 
            this.lblSig.Location = new Point(3, 3);
            this.lblSig.Margin = new Padding(3);
            this.lblSig.Name = "lblSig";
            this.lblSig.Size = new Size(545, 64);
            this.lblSig.TabIndex = 0;
            // 
            // grpSignature
            // 
            this.grpSignature.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpSignature.Controls.Add(this.panelSig);
            this.grpSignature.Location = new Point(4, 4);
            this.grpSignature.Margin = new Padding(4);
            this.grpSignature.Name = "grpSignature";
            this.grpSignature.Padding = new Padding(4);
            this.grpSignature.Size = new Size(747, 526);
            this.grpSignature.TabIndex = 20;
            this.grpSignature.TabStop = false;
            this.grpSignature.Text = "LORVALIN Signature";
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new Point(65, 4);
            this.radioButtonNo.Margin = new Padding(4);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new Size(47, 21);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Checked = true;
            this.radioButtonYes.Location = new Point(4, 4);
            this.radioButtonYes.Margin = new Padding(4);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new Size(53, 21);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.TabStop = true;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // panelTermsAgreement
            // 
            this.panelTermsAgreement.AutoSize = true;
            this.panelTermsAgreement.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelTermsAgreement.Controls.Add(this.radioButtonYes);
            this.panelTermsAgreement.Controls.Add(this.radioButtonNo);
            this.panelTermsAgreement.Location = new Point(4, 365);
            this.panelTermsAgreement.Margin = new Padding(4);
            this.panelTermsAgreement.Name = "panelTermsAgreement";
            this.panelTermsAgreement.Size = new Size(116, 29);
            this.panelTermsAgreement.TabIndex = 1;
            // 
            // LORVALINSignaturePanel
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpSignature);
            this.Margin = new Padding(4);
            this.Name = "LORVALINSignaturePanel";
            this.Size = new Size(755, 534);
            this.Load += new EventHandler(this.LORVALINSignaturePanel_Load);
            this.panelSig.ResumeLayout(false);
            this.panelSig.PerformLayout();
            this.panelSigButtons.ResumeLayout(false);
            this.grpSignature.ResumeLayout(false);
            this.grpSignature.PerformLayout();
            ((ISupportInitialize)(this.errors)).EndInit();
            this.panelTermsAgreement.ResumeLayout(false);
            this.panelTermsAgreement.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
