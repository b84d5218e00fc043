/*
 * Runs a four-tab credit application wizard (Applicant, Address, Terms, Signature), fills its
 * controls from CreditApp, and submits the application. The constructor parses initParams into
 * CreditApp, and Load copies those values into the controls. Shown swaps in the signature pad
 * panel and sets _shown, which turns on required-field checks in the per-control Validated
 * handlers. Leaving a tab runs tcAppl_Deselecting, which validates the whole tab, copies it back
 * into CreditApp and sets _applicantTabOK, _addressTabOK or relies on _printed. btnSubmit_Click
 * checks those flags, saves the signature image to temp files and calls ProcessCreditApplication.
 * Callers then read Accepted, AuthCode or GetResultString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    partial class CreditApplication : Form
    {
        /// <summary>
        /// Created in the constructor and passed to SensitiveDataFieldHandler together with the SSN
        /// and income boxes.
        /// </summary>
        CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// CreditApp is filled by Parse in the constructor and read by Load to fill the controls.
        /// Each tab's Deselecting branch writes to it, and btnSubmit_Click submits it.
        /// </summary>
        internal SecurePostLORVALINCreditApp CreditApp { get; private set; }
        /// <summary>
        /// Result stays null until a submission completes. Accepted, AuthCode and GetResultString
        /// all branch on whether it is null.
        /// </summary>
        internal SecurePostResult Result { get; private set; }
        private SensitiveDataFieldHandler _sensitiveDataHandler;
        private SignaturePadMgr _sigPadMgr;

        /// <summary>
        /// These are reported by GetResultString only while Result is null. A code of "ERROR" also
        /// makes Load close the form at once.
        /// </summary>
        private string _resultCode;
        private string _resultDetail;
        /// <summary>
        /// _token is set only when the application is accepted, CreditApp.Tokenize is on, and the
        /// stored-profile add is accepted.
        /// </summary>
        private string _token;
        /// <summary>
        /// Holds the code returned by the print dialog. The Terms tab compares the typed code
        /// against it.
        /// </summary>
        private string _printCode;

        /// <summary>
        /// _shown stays false until the end of the Shown handler. While it is false, most Validated
        /// handlers pass required=false, so blank fields are not flagged while Load and
        /// ValidateChildren run.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// The two tab flags are set only after a tab's data has passed validation and been copied
        /// into CreditApp. Submit sends the user back to the first tab whose flag is false.
        /// </summary>
        private bool _applicantTabOK;
        private bool _addressTabOK;
        /// <summary>
        /// _printed is set by a successful print or by the bypass setting in Load. Both the Terms
        /// Deselecting branch and the Signature Selected branch check it.
        /// </summary>
        private bool _printed;

        /// <summary>
        /// Delegates with an empty init string, so CreditApp keeps whatever Parse leaves for "".
        /// </summary>
        public CreditApplication()
            : this("")
        {
        }
        public CreditApplication(string initParams)
        {
            // If the ATSID is missing or not exactly 5 characters, or the PIN is missing, the
            // config dialog opens. The settings are then rechecked. When both rechecks fail, the
            // PIN message is written second and so becomes the reported detail.
            if (string.IsNullOrEmpty(QuataTra.Parameters.ATSID) || QuataTra.Parameters.ATSID.Length != 5 || string.IsNullOrEmpty(QuataTra.Parameters.MerchantPIN))
            {
                ConfigDlg configDlg = new ConfigDlg();
                configDlg.ShowDialog(this);
                if (string.IsNullOrEmpty(QuataTra.Parameters.ATSID) || DalvoNo.Settings.ATSID.Length != 5)
                {
                    _resultCode = "ERROR";
                    _resultDetail = "Invalid ATSID";
                }
                if (string.IsNullOrEmpty(DalvoNo.Settings.MerchantPIN))
                {
                    _resultCode = "ERROR";
                    _resultDetail = "MerchantPIN Required";
                }
            }
            // Create the CardReaderMgr
            _cardReaderMgr = new CardReaderMgr();
            _cardReaderMgr.Init(QuataTra.Parameters.CardReader);
            // An "ERROR" set above survives this line; any other value becomes "NONE".
            // GetResultString reports that code if the form closes without a submission.
            if (_resultCode != "ERROR") _resultCode = "NONE";

            // CreditApp is built even in the error case, because Load is where the form closes on
            // "ERROR".
            CreditApp = new SecurePostLORVALINCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
            // Parse fills CreditApp from initParams; Load later copies those values into the
            // controls.
            CreditApp.Parse(initParams);

            // InitializeComponent must run before the event wiring and item filling below, because
            // it creates every control they touch.
            InitializeComponent();

            this.Icon = Properties.Resources.DraviLio;

            this.Load += new EventHandler(LORVALINCreditAppl_Load);
            this.Shown += new EventHandler(LORVALINCreditAppl_Shown);
            this.FormClosing += new FormClosingEventHandler(LORVALINCreditAppl_FormClosing);

            // Each state box holds full state names. SelectState maps abbreviations to these
            // names, and USStates.StateAbbr maps them back when saving.
            cmbDLState.Items.AddRange(USStates.StateNames);
            cmbBillState.Items.AddRange(USStates.StateNames);
            cmbShipState.Items.AddRange(USStates.StateNames);
            cmbPrevState.Items.AddRange(USStates.StateNames);

            // These Validated handlers only set or clear error icons and never hold focus. The
            // blocking checks run in tcAppl_Deselecting.
            txtFirstName.Validated += new EventHandler(txtFirstName_Validated);
            txtMiddleInitial.Validated += new EventHandler(txtMiddleInitial_Validated);
            txtLastName.Validated += new EventHandler(txtLastName_Validated);
            txtDOB.Validated += new EventHandler(txtDOB_Validated);
            txtSSN.Validated += new EventHandler(txtSSN_Validated);
            txtDLNum.Validated += new EventHandler(txtDLNum_Validated);
            cmbDLState.Validated += new EventHandler(cmbDLState_Validated);
            txtPhone.Validated += new EventHandler(txtPhone_Validated);
            txtCompanyPhone.Validated += new EventHandler(txtCompanyPhone_Validated);
            txtEmail.Validated += new EventHandler(txtEmail_Validated);
            txtIncome.Validated += new EventHandler(txtIncome_Validated);
            txtPaperAppFormCode.Validated += new EventHandler(txtPaperAppFormCode_Validated);

            // Years-at-address uses Validating to show or hide the previous-address group. It
            // never sets e.Cancel, so focus is not held.
            txtYearsAtAddress.Validating += new CancelEventHandler(txtYearsAtAddress_Validating);
            txtMonthlyHousingCost.Validated += new EventHandler(txtMonthlyHousingCost_Validated);
            txtBillAddr1.Validated += new EventHandler(txtBillAddr1_Validated);
            txtBillCity.Validated += new EventHandler(txtBillCity_Validated);
            cmbBillState.Validated += new EventHandler(cmbBillState_Validated);
            txtBillZip.Validated += new EventHandler(txtBillZip_Validated);

            txtPrevAddr1.Validated += new EventHandler(txtPrevAddr1_Validated);
            txtPrevCity.Validated += new EventHandler(txtPrevCity_Validated);
            cmbPrevState.Validated += new EventHandler(cmbPrevState_Validated);
            txtPrevZip.Validated += new EventHandler(txtPrevZip_Validated);

            txtShipAddr1.Validated += new EventHandler(txtShipAddr1_Validated);
            txtShipCity.Validated += new EventHandler(txtShipCity_Validated);
            cmbShipState.Validated += new EventHandler(cmbShipState_Validated);
            txtShipZip.Validated += new EventHandler(txtShipZip_Validated);

            // Deselecting can cancel a tab switch when validation fails. Selected updates the Esc
            // button and sends the user back from Signature to Terms until the terms are printed.
            tcAppl.Deselecting += new TabControlCancelEventHandler(tcAppl_Deselecting);
            tcAppl.Selected += new TabControlEventHandler(tcAppl_Selected);

            // Only the label changes here. The matching check is ValidateAssociateId in the
            // Applicant Deselecting branch.
            if (QuataTra.Parameters.CreditAppAssociateIdRequired)
            {
                lblSalesRep.Text += "*";
            }

            // Overrides the designer's CenterParent start position.
            if (QuataTra.Parameters.CenterScreen)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            // TopMost is applied again in Load.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // An empty or "None" setting falls back to "Mouse" before SignaturePadMgr.Init reads
            // it below.
            if (string.IsNullOrEmpty(QuataTra.Parameters.SignaturePad) || QuataTra.Parameters.SignaturePad == "None")
            {
                QuataTra.Parameters.SignaturePad = "Mouse";
            }
            // initialize accessible names so that pinpad text is meaningful in case we have one
            // these names will get wiped out if the respective field is filled on hand-off from the primary GALVEFEN
            txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            txtIncome.AccessibleName = PinPadPrompts.AnnualIncome.UniqueDescriptor;

            // Boxes and prompts are paired by array position: txtSSN with SSN, and txtIncome with
            // AnnualIncome. The two arrays must stay in the same order.
            _sensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] { txtSSN, txtIncome },
                new PinPadPrompts[] { PinPadPrompts.SSN, PinPadPrompts.AnnualIncome });
            _sensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);
            // Create the SignaturePadMgr
            _sigPadMgr = new SignaturePadMgr();
            // Init reads the SignaturePad setting normalized above. OnDemand and
            // SignaturePadPanelAvailable decide the signature UI in Load and Shown.
            _sigPadMgr.Init(QuataTra.Parameters.SignaturePad);
        }

        /// <summary>
        /// Returns Null when no submission has completed, for example after Cancel or a failed
        /// request. Otherwise it returns True or False from Result.Accepted.
        /// </summary>
        public Tristate Accepted
        {
            get
            {
                if (Result != null)
                {
                    if (!Result.Accepted) return Tristate.False;
                    return Tristate.True;
                }
                return Tristate.Null;
            }
        }

        /// <summary>
        /// Returns null until a submission result exists.
        /// </summary>
        public string AuthCode
        {
            get
            {
                if (Result != null)
                {
                    return Result.AuthCode;
                }
                return null;
            }
        }

        /// <summary>
        /// Reflects CreditApp as it stands, including any values saved by tab switches so far.
        /// </summary>
        public string SecondaryAppParams { get { return CreditApp.ToSecondaryAppParams(); } }

        /// <summary>
        /// Builds KEY=value lines, each ended by AppendLine. Without a Result only RESULT and
        /// DETAIL are written; a form cancelled before submitting gives "RESULT=NONE" and an empty
        /// DETAIL. With a Result, the transaction fields, card or token data, an optional credit
        /// limit and the saved applicant fields follow.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            if (Result == null)
            {
                sb.Append("RESULT=").AppendLine(_resultCode);
                sb.Append("DETAIL=").AppendLine(_resultDetail);
            }
            else
            {
                sb.Append("RESULT=").AppendLine(Result.Accepted ? "ACCEPTED" : "DECLINED");
                sb.Append("DETAIL=").AppendLine(Result.AuthCode);
                sb.Append("TRANSACTIONID=").AppendLine(Result.TransactionID);
                sb.Append("ORDERID=").AppendLine(Result.OrderID);
                sb.Append("CONFIRMATIONNUMBER=").AppendLine(Result["CONFIRMATIONNUMBER"]);
                if (!string.IsNullOrEmpty(_token))
                {
                    // the credit app was configured to automatically tokenize
                    // send TOKEN and LAST4DIGITS of the card number
                    sb.Append("TOKEN=").AppendLine(_token);
                    if (!string.IsNullOrEmpty(Result["CARDNUMBER"]))
                    {
                        string l4 = Result["CARDNUMBER"];
                        // Keeps only the last four characters. For example, "123456789" becomes
                        // "6789"; a value of four characters or fewer is sent whole.
                        if (l4.Length > 4) l4 = l4.Substring(l4.Length - 4);
                        sb.Append("LAST4DIGITS=").AppendLine(l4);
                    }
                }
                else if (!string.IsNullOrEmpty(Result["CARDNUMBER"]))
                {
                    // plain card number. deprecated
                    sb.Append("CARDNUMBER=").AppendLine(Result["CARDNUMBER"]);
                }
                // The CREDITLIMIT line is omitted when the result carries no limit.
                if (!string.IsNullOrEmpty(Result["CREDITLIMIT"]))
                {
                    sb.Append("CREDITLIMIT=").AppendLine(Result["CREDITLIMIT"]);
                }
                // send a few application params as well
                sb.Append("FIRSTNAME=").AppendLine(CreditApp.FirstName);
                sb.Append("LASTNAME=").AppendLine(CreditApp.LastName);
                sb.Append("ADDRESS1=").AppendLine(CreditApp.Address1);
                sb.Append("ADDRESS2=").AppendLine(CreditApp.Address2);
                sb.Append("CITY=").AppendLine(CreditApp.City);
                sb.Append("STATE=").AppendLine(CreditApp.State);
                sb.Append("ZIPCODE=").AppendLine(CreditApp.Zip);
                sb.Append("PHONE=").AppendLine(CreditApp.Phone);
                sb.Append("EMAIL=").AppendLine(CreditApp.Email);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Copies CreditApp into the controls. The Validated handlers called directly here run
        /// while _shown is false, so they check format only and do not flag missing values.
        /// </summary>
        private void LORVALINCreditAppl_Load(object sender, EventArgs e)
        {
            if (_resultCode == "ERROR")
            {
                this.Close();
                return;
            }
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            txtFirstName.Text = CreditApp.FirstName;
            txtMiddleInitial.Text = CreditApp.MiddleInitial;
            txtLastName.Text = CreditApp.LastName;
            txtSuffix.Text = CreditApp.Suffix;
            // DateTime.MinValue means no date is known. Otherwise the date is formatted to fit the
            // 00/00/0000 mask; 7 March 1980 becomes "03/07/1980".
            txtDOB.Text = (CreditApp.DOB == DateTime.MinValue ? "" : CreditApp.DOB.ToString("MM/dd/yyyy"));

            txtSSN.Text = CreditApp.SSNum ?? string.Empty;
            txtDLNum.Text = CreditApp.DLNum;
            SelectState(cmbDLState, CreditApp.DLNumState);

            if (!string.IsNullOrEmpty(CreditApp.Phone))
            {
                // Non-digits are stripped, then numbers shorter than 10 digits are left-padded
                // with spaces. For example, "555-1234" becomes "5551234", then "   5551234".
                string phone = Validation.DigitsOnly(CreditApp.Phone);
                if (phone.Length > 0)
                {
                    if (phone.Length < 10) phone = phone.PadLeft(10);
                    txtPhone.Text = phone;
                    txtPhone_Validated(txtPhone, null);
                }
            }
            if (!string.IsNullOrEmpty(CreditApp.CompanyPhone))
            {
                txtCompanyPhone.Text = CreditApp.CompanyPhone ?? string.Empty;
                txtCompanyPhone_Validated(txtCompanyPhone, null);
            }
            txtEmail.Text = CreditApp.Email;
            txtIncome.Text = string.IsNullOrEmpty(CreditApp.YearlyIncome) ? "" : CreditApp.YearlyIncome;

            if (!string.IsNullOrEmpty(CreditApp.Address1))
            {
                txtBillAddr1.Text = CreditApp.Address1;
                txtBillAddr1_Validated(txtBillAddr1, null);
            }
            txtBillAddr2.Text = CreditApp.Address2;
            if (!string.IsNullOrEmpty(CreditApp.City))
            {
                txtBillCity.Text = CreditApp.City;
                // A null sender is fine because the handler ignores it.
                txtBillCity_Validated(null, null);
            }
            if (!string.IsNullOrEmpty(CreditApp.Zip))
            {
                txtBillZip.Text = CreditApp.Zip ?? string.Empty;
                txtBillZip_Validated(txtBillZip, null);
            }
            SelectState(cmbBillState, CreditApp.State);

            // "R" or "X" selects Rent/Other; any other value leaves the designer default of Own.
            // Saving writes "O" or "X", so a saved choice survives a round trip.
            if (CreditApp.RentOrOwn == "R" || CreditApp.RentOrOwn == "X")
            {
                radioOther.Checked = true;
                radioOther_CheckedChanged(null, null);
            }
            txtMonthlyHousingCost.Text = string.IsNullOrEmpty(CreditApp.MonthlyHousingCost) ? "" : CreditApp.MonthlyHousingCost;
            txtYearsAtAddress.Text = CreditApp.YearsAtAddress != null ? CreditApp.YearsAtAddress.ToString() : "";

            // Shows the previous-address group only for values in (0, 1]. A value of 0 leaves it
            // hidden here. txtYearsAtAddress_Validating re-evaluates visibility when the field
            // loses focus.
            if (CreditApp.YearsAtAddress != null && CreditApp.YearsAtAddressValue > 0 && CreditApp.YearsAtAddressValue <= 1)
            {
                // "Address must be provided for the past year." 
                grpPrevAddr.Visible = true;
            }

            txtPrevAddr1.Text = CreditApp.PrevAddress1;
            txtPrevAddr2.Text = CreditApp.PrevAddress2;
            txtPrevCity.Text = CreditApp.PrevCity;
            cmbPrevState.Text = CreditApp.PrevState;
            SelectState(cmbPrevState, CreditApp.PrevState);
            txtPrevZip.Text = CreditApp.PrevZip ?? string.Empty;

            // A mailing address is restored only when its first line is present. Checking the box
            // enables tlShipAddress through chkMailingSame_CheckedChanged.
            if (!string.IsNullOrEmpty(CreditApp.MailAddress1))
            {
                chkMailingAddr.Checked = true;
                txtShipAddr1.Text = CreditApp.MailAddress1;
                txtShipAddr2.Text = CreditApp.MailAddress2;
                txtShipCity.Text = CreditApp.MailCity;
                SelectState(cmbShipState, CreditApp.MailState);
                txtShipZip.Text = CreditApp.MailZip ?? string.Empty;
            }

            txtSalesRep.Text = CreditApp.SalesRep;
            // The bypass removes the Terms tab and marks the terms as printed, so neither the
            // Signature tab nor Deselecting asks for a print. With the tab gone, Next on Address
            // (SelectedIndex++) lands on Signature.
            if (QuataTra.Parameters.BypassLORVALINTermsPrinting)
            {
                tcAppl.TabPages.Remove(tabTerms);
                _printed = true;
            }

            this.lblVersion.Text = DalvoNo.Version.ToString();

            // The Request Signature button only applies to on-demand pads.
            if (!_sigPadMgr.OnDemand)
            {
                this.btnRequestSig.Visible = false;
            }

        }

        /// <summary>
        /// Runs once the window is visible. It brings the window forward, installs the signature
        /// panel, runs an initial validation pass, and only then turns on required checks.
        /// </summary>
        private void LORVALINCreditAppl_Shown(object sender, EventArgs e)
        {
            // bring window to front
            PInvoke.SetForegroundWindow(Handle);
            Application.DoEvents();

            this.SuspendLayout();
            // copy border-style, color, location and size to signature panel
            _sigPadMgr.CopyPanelAttributes(sigPanel);
            // add the signature pad panel
            if (_sigPadMgr.SignaturePadPanelAvailable)
            {
                // The designer's sigPanel is a placeholder. Its border, color, location and size
                // are copied to the manager's panel, which then takes its place.
                tabSignature.Controls.Remove(sigPanel);
                tabSignature.Controls.Add(_sigPadMgr.SignaturePadPanel);
                if (!_sigPadMgr.OnDemand) // always capturing: turn it on
                {
                    btnRequestSig.Visible = false;
                    _sigPadMgr.SignaturePadPanel.BeginCapture();
                }
            }
            this.ResumeLayout();

            // ValidateChildren runs before _shown is set. The Validated handlers therefore flag
            // only malformed pre-filled values, not empty required ones.
            this.ValidateChildren(ValidationConstraints.Selectable);
            _shown = true;
            // SignX is called only when the pad panel is a SignatureControl.
            if (CreditApp.SignX && _sigPadMgr.SignaturePadPanel is SignatureControl)
            {
                ((SignatureControl)_sigPadMgr.SignaturePadPanel).SignX();
            }
        }

        /// <summary>
        /// Capture is ended on every close path, including Cancel and the early close from Load.
        /// </summary>
        private void LORVALINCreditAppl_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_sigPadMgr.SignaturePadPanel != null)
            {
                _sigPadMgr.SignaturePadPanel.EndCapture();
            }
        }

        /// <summary>
        /// For name, DOB, SSN, phone, income and address fields, required follows _shown, so blanks
        /// are flagged only after the form has been shown.
        /// </summary>
        private void txtFirstName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtFirstName, lblFirstName, _shown);
        }

        /// <summary>
        /// The middle initial is never required.
        /// </summary>
        private void txtMiddleInitial_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtMiddleInitial, lblMiddleInitial, false);
        }

        private void txtLastName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtLastName, lblLastName, _shown);
        }

        private void txtDOB_Validated(object sender, EventArgs e)
        {
            ValidateDOBField(txtDOB, _shown);
        }

        private void txtSSN_Validated(object sender, EventArgs e)
        {
            ValidateSSNField(txtSSN, _shown);
        }

        private void txtDLNum_Validated(object sender, EventArgs e)
        {
            // Before Shown, the driver license checks are skipped entirely rather than run as
            // optional.
            if (_shown) ValidateReqField(txtDLNum);
        }

        private void cmbDLState_Validated(object sender, EventArgs e)
        {
            if (_shown) ValidateReqField(cmbDLState);
        }

        private void txtPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtPhone, _shown);
        }

        private void txtCompanyPhone_Validated(object sender, EventArgs e)
        {
            // The business phone is optional, so only its format is checked.
            ValidatePhoneField(txtCompanyPhone, false);
        }

        private void txtEmail_Validated(object sender, EventArgs e)
        {
            ValidateEmailField(txtEmail);
        }

        private void txtIncome_Validated(object sender, EventArgs e)
        {
            // The error icon goes on panelIncome rather than on the text box.
            ValidateIncomeField(txtIncome, panelIncome, _shown);
        }

        private void txtPaperAppFormCode_Validated(object sender, EventArgs e)
        {
            ValidatePaperAppFormCodeField(txtPaperAppFormCode);
        }

        private void txtBillAddr1_Validated(object sender, EventArgs e)
        {
            ValidatePrimaryAddressField(txtBillAddr1, _shown);
        }

        private void txtBillCity_Validated(object sender, EventArgs e)
        {
            ValidateCityField(txtBillCity, lblBillCity, _shown);
        }

        private void cmbBillState_Validated(object sender, EventArgs e)
        {
            if (_shown) ValidateReqField(cmbBillState, lblBillState);
        }

        private void txtBillZip_Validated(object sender, EventArgs e)
        {
            ValidateZipField(txtBillZip, lblBillZip, _shown);
        }

        private void txtPrevAddr1_Validated(object sender, EventArgs e)
        {
            // The previous address is required only while its group is visible.
            ValidateAddressField(txtPrevAddr1, grpPrevAddr.Visible && _shown);
        }

        private void txtMonthlyHousingCost_Validated(object sender, EventArgs e)
        {
            // Housing cost is required only when Rent/Other is selected. Its icon goes on
            // flowLayoutPanel2.
            ValidateHousingCostField(txtMonthlyHousingCost, flowLayoutPanel2, radioOther.Checked && _shown);
        }

        private void txtPrevCity_Validated(object sender, EventArgs e)
        {
            if (grpPrevAddr.Visible)
                ValidateCityField(txtPrevCity, lblPrevCity, _shown);
        }

        private void cmbPrevState_Validated(object sender, EventArgs e)
        {
            if (grpPrevAddr.Visible && _shown)
                ValidateReqField(cmbPrevState, lblPrevState);
        }

        private void txtPrevZip_Validated(object sender, EventArgs e)
        {
            ValidateZipField(txtPrevZip, lblPrevZip, grpPrevAddr.Visible && _shown);
        }

        /// <summary>
        /// Mailing fields are checked only while "Use a Different Address" is checked.
        /// </summary>
        private void txtShipAddr1_Validated(object sender, EventArgs e)
        {
            if (chkMailingAddr.Checked)
                ValidateAddressField(txtShipAddr1, _shown);
        }

        private void txtShipCity_Validated(object sender, EventArgs e)
        {
            if (chkMailingAddr.Checked)
                ValidateCityField(txtShipCity, lblShipCity, _shown);
        }

        private void cmbShipState_Validated(object sender, EventArgs e)
        {
            if (chkMailingAddr.Checked && _shown)
                ValidateReqField(cmbShipState, lblShipState);
        }

        private void txtShipZip_Validated(object sender, EventArgs e)
        {
            if (chkMailingAddr.Checked)
                ValidateZipField(txtShipZip, lblShipZip, _shown);
        }

        #region "Autofill"
        /// <summary>
        /// Select the long state name displayed in a combobox using the abbreviated state code
        /// </summary>
        /// <param name="cmb"></param>
        /// <param name="state"></param>
        private void SelectState(ComboBox cmb, string state)
        {
            // An empty state leaves the box unchanged. Otherwise the abbreviation is mapped to its
            // full name, and setting Text on a DropDownList box selects the item with that text.
            if (!string.IsNullOrEmpty(state))
            {
                cmb.Text = USStates.StateName(state);
            }
        }
        #endregion

        private void tcAppl_DoubleClick(object sender, EventArgs e)
        {

        }

        #region "Field_validation"
        /// <summary>
        /// This overload puts the error icon on the control itself.
        /// </summary>
        private bool ValidateReqField(Control ctrl)
        {
            return ValidateReqField(ctrl, ctrl);
        }

        /// <summary>
        /// The text is trimmed before the check. The message is set on lbl; an empty or null
        /// message clears the icon.
        /// </summary>
        private bool ValidateReqField(Control ctrl, Control lbl)
        {
            string msg;
            bool ok = FieldValidation.ValidateRequired(ctrl.Text.Trim(), out msg);
            errors.SetError(lbl, msg);
            return ok;
        }

        private bool ValidateNameField(Control ctrl, Control lbl, bool bRequired)
        {
            string msg;
            bool ok = FieldValidation.ValidateApplicantName(ctrl.Text, bRequired, out msg);
            errors.SetError(lbl, msg);
            return ok;
        }

        /// <summary>
        /// An empty 00/00/0000 mask still holds its literals, so Text trims to "/  /". That case
        /// becomes null, so it is checked as missing rather than malformed. On success the
        /// normalized value is written back.
        /// </summary>
        private bool ValidateDOBField(Control ctrl, bool required)
        {
            string msg, valid;
            string text = ctrl.Text.Trim();
            if (text == "/  /") text = null;
            bool ok = FieldValidation.ValidateDOB(text, required, out msg, out valid);
            if (ok) ctrl.Text = valid ?? string.Empty;
            errors.SetError(ctrl, msg);
            return ok;
        }

        /// <summary>
        /// An empty SSN mask trims to "-  -" and is treated as missing. Unlike DOB and phone, the
        /// normalized value is not written back.
        /// </summary>
        private bool ValidateSSNField(Control ctrl, bool required)
        {
            string msg, valid;
            string text = ctrl.Text.Trim();
            if (text == "-  -") text = null;
            bool ok = FieldValidation.ValidateSSN(text, required, out msg, out valid);
            errors.SetError(ctrl, msg);
            return ok;
        }

        /// <summary>
        /// The phone masks use ExcludePromptAndLiterals, so Text holds digits only and no literals
        /// need stripping. On success the normalized value replaces the text.
        /// </summary>
        private bool ValidatePhoneField(Control ctrl, bool required)
        {
            string msg, valid;
            bool ok = FieldValidation.ValidatePhone(ctrl.Text, required, out msg, out valid);
            if (ok) ctrl.Text = valid ?? string.Empty;
            errors.SetError(ctrl, msg);
            return ok;
        }

        /// <summary>
        /// When not required, no check runs and any existing icon is left unchanged. The text is
        /// not trimmed here.
        /// </summary>
        private bool ValidateAssociateId(Control ctrl, bool required)
        {
            bool ok = true;
            if (required)
            {
                string msg = string.Empty;
                ok = FieldValidation.ValidateRequired(ctrl.Text, out msg);
                errors.SetError(ctrl, msg);
            }
            return ok;
        }

        private bool ValidateEmailField(Control ctrl)
        {
            return ValidateEmailField(ctrl, false);
        }

        private bool ValidateEmailField(Control ctrl, bool required)
        {
            string msg, valid;
            bool ok = FieldValidation.ValidateEmail(ctrl.Text, required, out msg, out valid);
            if (ok) ctrl.Text = valid ?? string.Empty;
            errors.SetError(ctrl, msg);
            return ok;
        }

        /// <summary>
        /// ValidateAmount parses the amount. Values over 9,999,999 are rejected, and positive
        /// values are reformatted; 52000 becomes "52,000". Zero or less fails only when required,
        /// with "Invalid value."; otherwise the text is left as typed.
        /// </summary>
        private bool ValidateIncomeField(Control ctrl, Control lbl, bool required)
        {
            string msg;
            decimal amt;
            bool ok = FieldValidation.ValidateAmount(ctrl.Text, required, out msg, out amt);
            if (ok)
            {
                if (amt > 9999999m)
                {
                    ok = false;
                    msg = "Value exceeds the maximum $9,999,999.";
                }
                else if (amt > 0)
                {
                    ctrl.Text = amt.ToString("#,##0");
                }
                else if (required)
                {
                    ok = false;
                    msg = "Invalid value.";
                }
            }
            errors.SetError(lbl, msg);
            return ok;
        }

        /// <summary>
        /// Always returns true, so the form code never blocks leaving the tab. It only trims the
        /// text and caps it at 10 characters.
        /// </summary>
        private bool ValidatePaperAppFormCodeField(Control ctrl)
        {
            string txt = ctrl.Text = ctrl.Text.Trim();
            if (!string.IsNullOrEmpty(txt) && txt.Length > 10)
                ctrl.Text = txt.Substring(0, 10);
            return true;
        }

        /// <summary>
        /// The residential first line uses ValidateApplicantPrimaryAddress. The previous and
        /// mailing lines use ValidateAddress.
        /// </summary>
        private bool ValidatePrimaryAddressField(Control ctrl, bool required)
        {
            string msg;
            bool ok = FieldValidation.ValidateApplicantPrimaryAddress(ctrl.Text.Trim(), required, out msg);
            errors.SetError(ctrl, msg);
            return ok;
        }

        private bool ValidateAddressField(Control ctrl, bool required)
        {
            string msg;
            bool ok = FieldValidation.ValidateAddress(ctrl.Text.Trim(), required, out msg);
            errors.SetError(ctrl, msg);
            return ok;
        }

        private bool ValidateCityField(Control ctrl, Control lbl, bool required)
        {
            string msg;
            bool ok = FieldValidation.ValidateCity(ctrl.Text.Trim(), required, out msg);
            errors.SetError(lbl, msg);
            return ok;
        }

        private bool ValidateZipField(Control ctrl, Control lbl, bool required)
        {
            string msg;
            bool ok = FieldValidation.ValidateZip(ctrl.Text.Trim(), required, out msg);
            errors.SetError(lbl, msg);
            return ok;
        }

        /// <summary>
        /// The limit and reformatting apply only when required. When not required, only
        /// ValidateAmount's result counts and the text is left untouched. Zero is allowed, unlike
        /// income. For example, 1250 becomes "1,250" and 100000 is rejected.
        /// </summary>
        private bool ValidateHousingCostField(Control ctrl, Control lbl, bool required)
        {
            string msg;
            decimal amt;
            bool ok = FieldValidation.ValidateAmount(ctrl.Text, required, out msg, out amt);
            if (ok && required)
            {
                if (amt > 99999m)
                {
                    ok = false;
                    msg = "Value exceeds the maximum $99,999.";
                }
                else if (amt >= 0)
                {
                    ctrl.Text = amt.ToString("#,##0");
                }
                else
                {
                    ok = false;
                    msg = "Invalid value.";
                }
            }
            errors.SetError(lbl, msg);
            return ok;
        }

        #endregion

        #region "Tab_nav"

        /// <summary>
        /// Validates the tab being left and copies its values into CreditApp. Any failure,
        /// including an exception while copying, lands in the catch block. That block cancels the
        /// switch and shows a single message.
        /// </summary>
        private void tcAppl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            bool ok = true;

            if (tcAppl.SelectedTab == tabApplicant)
            {
                try
                {
                    // The non-short-circuit | runs every validator, so every bad field gets its
                    // icon at once instead of only the first.
                    if (!ValidateNameField(txtFirstName, lblFirstName, true) |
                        !ValidateNameField(txtMiddleInitial, lblMiddleInitial, false) |
                        !ValidateNameField(txtLastName, lblLastName, true) |
                        !ValidateDOBField(txtDOB, true) |
                        !ValidateSSNField(txtSSN, true) |
                        !ValidateReqField(txtDLNum) |
                        !ValidateReqField(cmbDLState) |
                        !ValidatePhoneField(txtPhone, true) |
                        !ValidatePhoneField(txtCompanyPhone, false) |
                        !ValidateEmailField(txtEmail) |
                        !ValidateIncomeField(txtIncome, panelIncome, true) |
                        !ValidatePaperAppFormCodeField(txtPaperAppFormCode) |
                        !ValidateAssociateId(txtSalesRep, QuataTra.Parameters.CreditAppAssociateIdRequired))
                    {
                        // Throwing routes this case into the same catch block as copy failures, so
                        // only one message is shown.
                        e.Cancel = true;
                        throw new ArgumentException();
                    }

                    CreditApp.FirstName = txtFirstName.Text;
                    CreditApp.MiddleInitial = txtMiddleInitial.Text;
                    CreditApp.LastName = txtLastName.Text;
                    CreditApp.Suffix = txtSuffix.Text;
                    // The text here has already been normalized by ValidateDOBField. A parse
                    // failure still falls into the catch block and cancels the switch.
                    CreditApp.DOB = DateTime.Parse(txtDOB.Text);
                    CreditApp.SSNum = txtSSN.Text;
                    CreditApp.DLNum = txtDLNum.Text;
                    // The full state name is stored as its abbreviation.
                    CreditApp.DLNumState = USStates.StateAbbr(cmbDLState.Text);
                    CreditApp.Phone = Validation.DigitsOnly(txtPhone.Text);
                    CreditApp.CompanyPhone = Validation.DigitsOnly(txtCompanyPhone.Text);
                    CreditApp.Email = txtEmail.Text;
                    // Income is stored as the reformatted text, for example "52,000".
                    CreditApp.YearlyIncome = txtIncome.Text;
                    CreditApp.PaperAppFormCode = txtPaperAppFormCode.Text;
                    CreditApp.SalesRep = txtSalesRep.Text;

                    _applicantTabOK = true;
                }
                catch
                {
                    e.Cancel = true;
                    MessageBox.Show("Please correct the highlighted errors and try again", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (tcAppl.SelectedTab == tabAddress)
            {
                try
                {
                    // On bool, &= does not short-circuit, so every field on this tab is validated
                    // and marked.
                    ok = true;
                    ok &= ValidatePrimaryAddressField(txtBillAddr1, true);
                    ok &= ValidateCityField(txtBillCity, lblBillCity, true);
                    ok &= ValidateReqField(cmbBillState, lblBillState);
                    ok &= ValidateZipField(txtBillZip, lblBillZip, true);

                    ok &= ValidateHousingCostField(txtMonthlyHousingCost, flowLayoutPanel2, radioOther.Checked);

                    bool bYearsAtAddrValid = false;
                    short yrsAtAddr = 0;

                    // With PromptChar ' ' and ExcludePromptAndLiterals, an empty "00" mask gives
                    // empty Text.
                    if (string.IsNullOrEmpty(txtYearsAtAddress.Text))
                    {
                        ok = false;
                        errors.SetError(txtYearsAtAddress, "This field is required.");
                    }
                    else if (short.TryParse(txtYearsAtAddress.Text, out yrsAtAddr))
                    {
                        bYearsAtAddrValid = true;
                        errors.SetError(txtYearsAtAddress, null);
                    }
                    else
                    {
                        ok = false;
                        errors.SetError(txtYearsAtAddress, "Invalid value.");
                    }
                    // Any value of 1 or less, including 0, requires a previous address, whether or
                    // not the group is visible.
                    if (bYearsAtAddrValid && yrsAtAddr <= 1)
                    {
                        if (yrsAtAddr < 0)
                        {
                            txtYearsAtAddress.Text = "0";
                        }

                        ok &= ValidateAddressField(txtPrevAddr1, true);
                        ok &= ValidateCityField(txtPrevCity, lblPrevCity, true);
                        ok &= ValidateReqField(cmbPrevState, lblPrevState);
                        ok &= ValidateZipField(txtPrevZip, lblPrevZip, true);
                    }
                    // The mailing address is fully required whenever its box is checked.
                    if (chkMailingAddr.Checked)
                    {
                        ok &= ValidateAddressField(txtShipAddr1, true);
                        ok &= ValidateCityField(txtShipCity, lblShipCity, true);
                        ok &= ValidateReqField(cmbShipState, lblShipState);
                        ok &= ValidateZipField(txtShipZip, lblShipZip, true);
                    }
                    if (!ok)
                    {
                        e.Cancel = true;
                        throw new ArgumentException();
                    }

                    CreditApp.Address1 = txtBillAddr1.Text;
                    CreditApp.Address2 = txtBillAddr2.Text;
                    CreditApp.City = txtBillCity.Text;
                    CreditApp.State = USStates.StateAbbr(cmbBillState.Text);
                    CreditApp.Zip = txtBillZip.Text;

                    // The parsed number is stored, so "05" is saved as "5".
                    CreditApp.YearsAtAddress = yrsAtAddr.ToString();
                    if (chkMailingAddr.Checked)
                    {
                        CreditApp.MailAddress1 = txtShipAddr1.Text;
                        CreditApp.MailAddress2 = txtShipAddr2.Text;
                        CreditApp.MailCity = txtShipCity.Text;
                        CreditApp.MailState = USStates.StateAbbr(cmbShipState.Text);
                        CreditApp.MailZip = txtShipZip.Text;
                    }
                    else
                    {
                        CreditApp.ClearMailAddress();
                    }
                    if (yrsAtAddr <= 1)
                    {
                        CreditApp.PrevAddress1 = txtPrevAddr1.Text;
                        CreditApp.PrevAddress2 = txtPrevAddr2.Text;
                        CreditApp.PrevCity = txtPrevCity.Text;
                        CreditApp.PrevState = USStates.StateAbbr(cmbPrevState.Text);
                        CreditApp.PrevZip = txtPrevZip.Text;
                    }
                    else
                    {
                        CreditApp.ClearPrevAddress();
                    }
                    // Saves "O" or "X"; Load reads "X" back as Rent/Other.
                    CreditApp.RentOrOwn = radioOwn.Checked ? "O" : "X";
                    if (radioOwn.Checked)
                    {
                        // Owners never send a housing cost, even if text remains in the disabled
                        // box.
                        CreditApp.MonthlyHousingCost = null;
                    }
                    else
                    {
                        CreditApp.MonthlyHousingCost = txtMonthlyHousingCost.Text;
                    }

                    _addressTabOK = true;
                }
                catch
                {
                    e.Cancel = true;
                    MessageBox.Show("Please correct the highlighted errors and try again", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (tcAppl.SelectedTab == tabTerms)
            {
                // The terms must be printed first. Then the typed code must match the printed one,
                // ignoring case and surrounding spaces; a printed "A1B2" accepts " a1b2 ".
                string txt = txtPrintCode.Text.Trim();
                if (!_printed)
                {
                    btnPrint.Focus();
                    e.Cancel = true;
                    MessageBox.Show("Please print the terms before continuing.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!txt.Equals(_printCode, StringComparison.OrdinalIgnoreCase))
                {
                    txtPrintCode.Focus();
                    e.Cancel = true;
                    MessageBox.Show("Please enter the 4-character code printed on the last sheet of the Terms.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

        }

        /// <summary>
        /// Points the form's CancelButton, used by Esc, at the visible tab's Cancel button. Every
        /// Cancel button has DialogResult.Cancel.
        /// </summary>
        private void tcAppl_Selected(object sender, TabControlEventArgs e)
        {
            if (tcAppl.SelectedTab == tabApplicant)
            {
                this.CancelButton = btnCancel;
            }
            else if (tcAppl.SelectedTab == tabAddress)
            {
                this.CancelButton = btnCancelAddr;
            }
            else if (tcAppl.SelectedTab == tabTerms)
            {
                this.CancelButton = btnCancelTerms;
            }
            else if (tcAppl.SelectedTab == tabSignature)
            {
                // Guards against jumping to Signature from an earlier tab header without visiting
                // Terms.
                if (!_printed)
                {
                    MessageBox.Show("Please print the terms before continuing.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Deselecting has no branch for the Signature tab, so this switch back goes
                    // through.
                    tcAppl.SelectedTab = tabTerms;
                    btnPrint.Focus();
                }
                else
                {
                    this.CancelButton = btnCancelSig;
                }
            }
        }

        #endregion

        /// <summary>
        /// Changing SelectedIndex raises Deselecting, which may cancel and keep the current tab.
        /// The Applicant tab's Back button is disabled in the designer.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex++;
        }

        private void btnBackAddr_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex--;
        }

        private void btnNextAddr_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex++;
        }

        /// <summary>
        /// Only an OK result records the terms version and code and sets _printed. The version is
        /// added to the signature text after "Agreement and Privacy Notice".
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            PrintTermsDlg ptDlg = new PrintTermsDlg();
            if (ptDlg.ShowDialog(this) == DialogResult.OK)
            {
                CreditApp.CreditAppVersion = ptDlg.PrintedTermsVersion;
                _printCode = ptDlg.PrintedCode;
                _printed = true;

                lblSig.Text = lblSig.Text.Replace("Agreement and Privacy Notice.", 
                    "Agreement and Privacy Notice (" + ptDlg.PrintedTermsVersion + ").");
            }
        }

        private void btnBackTerms_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex--;
        }

        private void btnNextTerms_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex++;
        }

        private void btnBackSig_Click(object sender, EventArgs e)
        {
            tcAppl.SelectedIndex--;
        }

        /// <summary>
        /// Rechecks the tab flags, because headers can be clicked to skip tabs. It calls
        /// Deselecting directly with a synthetic event so the unfinished tab shows its errors, then
        /// returns without submitting.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            if (!_applicantTabOK)
            {
                tcAppl.SelectTab(0);
                tcAppl_Deselecting(sender, new TabControlCancelEventArgs(tabApplicant, 0, true, TabControlAction.Deselecting));
                return;
            }
            if (!_addressTabOK)
            {
                tcAppl.SelectTab(1);
                tcAppl_Deselecting(sender, new TabControlCancelEventArgs(tabAddress, 1, true, TabControlAction.Deselecting));
                return;
            }
            // Capture is ended before the image is read. A null image means no signature was
            // taken.
            Image signature = null;
            if (_sigPadMgr.SignaturePadPanel != null)
            {
                _sigPadMgr.SignaturePadPanel.EndCapture();
                signature = ImageHelper.AnnotateImage(_sigPadMgr.SignaturePadPanel.SignatureImage);
            }
            if (signature == null)
            {
                MessageBox.Show("Signature is required.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Always-on pads restart capture so the user can sign again; on-demand pads wait
                // for Request Signature.
                if (_sigPadMgr.SignaturePadPanelAvailable && !_sigPadMgr.OnDemand) _sigPadMgr.SignaturePadPanel.BeginCapture();
            }
            else
            {
                // File names are "Sig" plus a yyyyMMddHHmmss timestamp in the temp folder. Two
                // submissions in the same second reuse the same names.
                string bmpFilenameTemplate = Path.GetTempPath() + "Sig" + DateTime.Now.ToString("yyyyMMddHHmmss");

                string bmpFilename = bmpFilenameTemplate + ".bmp";
                string tifFilename = bmpFilenameTemplate + ".tif";

                this.Cursor = Cursors.WaitCursor;

                Bitmap bmp = new Bitmap(signature);
                bmp.Save(bmpFilename, System.Drawing.Imaging.ImageFormat.Bmp);
                // Both formats are written, but only the TIFF path is passed to CreditApp.
                bmp.Save(tifFilename, System.Drawing.Imaging.ImageFormat.Tiff);

                CreditApp.SignatureFilename = tifFilename;

                // The return value means the request completed. Approval is read separately from
                // Result.Accepted.
                bool submitted = CreditApp.ProcessCreditApplication();

                this.Cursor = Cursors.Default;

                if (submitted)
                {
                    Result = CreditApp.Result;
                    // On acceptance with Tokenize on, the card number is stored as a profile. A
                    // failed add leaves _token empty, and GetResultString then writes a CARDNUMBER
                    // line instead of TOKEN.
                    if (Result.Accepted)
                    {
                        // also store authorized application
                        if (CreditApp.Tokenize)
                        {
                            SecurePostStoredProfile sp = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                            sp.AccountType = "1"; // profile is built off credit card account
                            sp.CCName = CreditApp.FirstName + " " + CreditApp.LastName;
                            sp.CCNumber = Result["CARDNUMBER"];
                            sp.ExpMonth = "12";
                            sp.ExpYear = "2049";
                            sp.BillAddr1 = CreditApp.Address1;
                            sp.BillAddr2 = CreditApp.Address2;
                            sp.BillCity = CreditApp.City;
                            sp.BillState = CreditApp.State;
                            sp.BillZip = CreditApp.Zip;
                            sp.Email = CreditApp.Email;
                            sp.Phone = CreditApp.Phone;
                            sp.ProfileActionType = "3"; // expand profile
                            if (sp.ProcessAdd() && sp.Result.Accepted)
                            {
                                _token = _token = sp.Result["USERPROFILEID"];
                            }
                        }

                        CreditAppAcceptedDlg caDlg = new CreditAppAcceptedDlg(Result["CARDNUMBER"], Result["CREDITLIMIT"]);
                        caDlg.ShowDialog(this);

                        // Setting DialogResult to OK marks success for the caller before Close.
                        DialogResult = DialogResult.OK;
                    }
                    else
                    {
                        // This dialog is shown without an owner, and the form's result becomes
                        // Cancel.
                        CreditAppDeclinedDlg caDlg = new CreditAppDeclinedDlg(Result.Referral, Result["CARDNUMBER"], Result.AuthCode);
                        caDlg.ShowDialog();

                        DialogResult = DialogResult.Cancel;
                    }
                    Close();
                }
                else
                {
                    // On failure the error is shown and logged, Result stays unchanged and the
                    // form stays open, so Submit can be retried.
                    MessageBox.Show("Error:\n" + CreditApp.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    IxtaNia.EventLogger.Error("ShowLORVALINCreditApplication:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + CreditApp.LastError);
                }
            }
        }
        private void btnClearSig_Click(object sender, EventArgs e)
        {
            if (_sigPadMgr.SignaturePadPanel != null)
            {
                _sigPadMgr.SignaturePadPanel.Clear();
            }
        }

        /// <summary>
        /// Enables the mailing fields while the box is checked. Only fields that already hold text
        /// are validated at once; empty ones are flagged when the tab is left. Unchecking clears
        /// all four icons.
        /// </summary>
        private void chkMailingSame_CheckedChanged(object sender, EventArgs e)
        {
            tlShipAddress.Enabled = chkMailingAddr.Checked;
            if (chkMailingAddr.Checked)
            {
                if (!string.IsNullOrEmpty(txtShipAddr1.Text)) ValidateAddressField(txtShipAddr1, true);
                if (!string.IsNullOrEmpty(txtShipCity.Text)) ValidateCityField(txtShipCity, lblShipCity, true);
                if (!string.IsNullOrEmpty(txtShipZip.Text)) ValidateZipField(txtShipZip, lblShipZip, true);
            }
            else
            {
                errors.SetError(txtShipAddr1, null);
                errors.SetError(lblShipCity, null);
                errors.SetError(lblShipState, null);
                errors.SetError(lblShipZip, null);
            }
        }

        /// <summary>
        /// Parsed values of 1 or less, including 0, show the previous-address group. Unparseable
        /// text, such as an empty box, leaves visibility unchanged.
        /// </summary>
        private void txtYearsAtAddress_Validating(object sender, CancelEventArgs e)
        {
            short yrsAtAddr = -1;

            if (short.TryParse(txtYearsAtAddress.Text, out yrsAtAddr))
            {
                grpPrevAddr.Visible = (yrsAtAddr <= 1);
            }
        }

        /// <summary>
        /// Choosing Own disables the cost box. Its text and icon are cleared only when
        /// txtMonthlyHousingCost itself carries an error; otherwise the amount stays, though the
        /// Address save stores null for owners.
        /// </summary>
        private void radioOwn_CheckedChanged(object sender, EventArgs e)
        {
            if (radioOwn.Checked)
            {
                lblMonthlyHousingCost.Enabled = false;
                txtMonthlyHousingCost.Enabled = false;

                if (!string.IsNullOrEmpty(errors.GetError(txtMonthlyHousingCost)))
                {
                    txtMonthlyHousingCost.Text = null;
                    errors.SetError(txtMonthlyHousingCost, null);
                }
            }
        }

        /// <summary>
        /// Nothing is disabled here when unchecked; radioOwn_CheckedChanged handles that side.
        /// </summary>
        private void radioOther_CheckedChanged(object sender, EventArgs e)
        {
            if (radioOther.Checked)
            {
                lblMonthlyHousingCost.Enabled = true;
                txtMonthlyHousingCost.Enabled = true;
            }
        }

        /// <summary>
        /// Opens the modal request dialog only for on-demand pads with a panel; otherwise the click
        /// does nothing.
        /// </summary>
        private void btnRequestSig_Click(object sender, EventArgs e)
        {
            // show request signature dialog
            if (_sigPadMgr.OnDemand && _sigPadMgr.SignaturePadPanel != null)
            {
                SigRequestDlg sigdlg = new SigRequestDlg(_sigPadMgr, QuataTra.Parameters.SignaturePrompt);
                sigdlg.ShowDialog(this);
            }
        }
    }
}
