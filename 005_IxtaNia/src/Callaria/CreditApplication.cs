/*
 * Runs a two-tab Windows Forms credit application dialog. It prefills the dialog from an
 * init-parameter string, checks each field as the user moves through it, and submits the
 * application through SecurePostCallariaCreditApp. The constructor checks the merchant settings,
 * parses the parameters into m_CreditApp and wires up the events. Load copies the parsed values
 * into the controls, and Shown runs a first validation pass. Leaving a tab runs CheckApplicantTab
 * or CheckAddressTab, which copy the control values back into m_CreditApp only when every field on
 * that tab passes. After the modal dialog closes, callers read Accepted, AuthCode,
 * SecondaryAppParams and GetResultString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Resources;
using System.Linq;

namespace IxtaNia.Callaria
{
    /// <summary>
    /// Modal two-tab form. The Applicant tab has index 0 and the Address tab has index 1; the
    /// navigation handlers rely on those indexes.
    /// </summary>
    internal class CreditApplication : Form
    {
        /// <summary>
        /// Holds the application data through its whole life. Parse fills it, the Check*Tab methods
        /// overwrite it, btnSubmit_Click submits it, and GetResultString reads its name, address,
        /// phone and email back out.
        /// </summary>
        internal SecurePostCallariaCreditApp m_CreditApp;
        /// <summary>
        /// Stays null until ProcessCallariaCreditApplication returns true. While it is null,
        /// Accepted returns Tristate.Null, AuthCode returns null, and GetResultString falls back to
        /// m_sResultCode and m_sResultDetail.
        /// </summary>
        internal SecurePostResult m_Result;
        /// <summary>
        /// Links the SSN and income boxes to their pin-pad prompts through the card reader manager.
        /// </summary>
        private SensitiveDataFieldHandler _sensitiveDataHandler;
        private CardReaderMgr m_CardReaderMgr;
        /// <summary>
        /// Reported only while m_Result is null. It is "ERROR" when the merchant configuration
        /// check fails and "NONE" otherwise.
        /// </summary>
        private string m_sResultCode;
        private string m_sResultDetail;

        /// <summary>
        /// Holds the USERPROFILEID returned when the card was stored as a profile. When it is set,
        /// GetResultString emits TOKEN and the last four card digits instead of the full
        /// CARDNUMBER.
        /// </summary>
        private string m_sToken;

        /// <summary>
        /// Stays false until the Shown handler finishes. Most Validated handlers pass it as the
        /// required flag, and some return early while it is false. This way, fields that are empty
        /// while Load and the first ValidateChildren pass run are not flagged as missing.
        /// </summary>
        private bool m_bShown;
        /// <summary>
        /// Set only after CheckApplicantTab passes and only ever set to true. btnSubmit_Click uses
        /// it to skip re-checking the Applicant tab.
        /// </summary>
        private bool m_bApplicantTabOK;

        /// <summary>
        /// Defaults to the GDYR brand with an empty parameter string.
        /// </summary>
        public CreditApplication() :

            this("GDYR", "")
        { }

        /// <summary>
        /// Always one of GDYR, DRVE or SERV once the constructor's switch has run. It is passed to
        /// the credit application processor and the referral dialog, and AlterUI uses it to pick
        /// its cutoff and remote file.
        /// </summary>
        private string m_strBrand = "GDYR";

        /// <summary>
        /// Order matters here. The configuration check can end construction early. Parse must run
        /// before Load reads m_CreditApp, and InitializeComponent must run before any control is
        /// touched.
        /// </summary>
        public CreditApplication(string strBrand, string sInitParams)
        {
            // A usable setup needs an ATSID of exactly five characters and a non-empty
            // MerchantPIN. If either is missing, the configuration dialog is shown modally and the
            // values are checked again.
            if (string.IsNullOrEmpty(QuataTra.Parameters.ATSID) || QuataTra.Parameters.ATSID.Length != 5 || string.IsNullOrEmpty(QuataTra.Parameters.MerchantPIN))
            {
                ConfigDlg configDlg = new ConfigDlg();
                configDlg.ShowDialog(this);

                // Still invalid after the dialog: records the error and returns at once.
                // Everything below is skipped, including creating m_CreditApp and the controls, so
                // only the result strings are set.
                if (string.IsNullOrEmpty(QuataTra.Parameters.ATSID) || DalvoNo.Settings.ATSID.Length != 5)
                {                                       
                    m_sResultCode = "ERROR";
                    m_sResultDetail = "Invalid ATSID";
                    Close();
                    return;
                }
                if (string.IsNullOrEmpty(DalvoNo.Settings.MerchantPIN))
                {
                    m_sResultCode = "ERROR";
                    m_sResultDetail = "MerchantPIN Required";
                    Close();
                    return;
                }
            }
              
            // "NONE" is what GetResultString reports if the form closes without a submission
            // result.
            m_sResultCode = "NONE";
            
            // The same ATSID, sub-ID, PIN and URL are reused later for the stored-profile request
            // in btnSubmit_Click.
            m_CreditApp = new SecurePostCallariaCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

            m_CreditApp.Parse(sInitParams);

            InitializeComponent();

            this.Icon = Properties.Resources.DraviLio;

            // Any brand other than DRVE or SERV falls back to GDYR, so m_strBrand never holds an
            // unknown value.
            switch(strBrand)
            {
                case "DRVE" :

                    m_strBrand = "DRVE";
                    this.Text = "Drive Card Credit Application";

                    break;

                case "SERV" :

                    m_strBrand = "SERV";
                    this.Text = "Service Central Credit Application";

                    break;

                default :

                    m_strBrand = "GDYR";
                    this.Text = "Brimera Credit Application";

                    break;
            }

            Load += new EventHandler(CallariaCreditAppl_Load);
            Shown += new EventHandler(CallariaCreditAppl_Shown);
            FormClosing += new FormClosingEventHandler(CallariaCreditAppl_FormClosing);

            // Both state lists show full state names. SelectState converts abbreviations to names
            // on the way in, and USStates.StateAbbr converts names back on the way out.
            cmbBillState.Items.AddRange(USStates.StateNames);
			cmbDLState.Items.AddRange(USStates.StateNames);

            // Deselecting checks the tab being left and can cancel the switch. Selected only
            // updates the navigation buttons.
            tcAppl.Deselecting += new TabControlCancelEventHandler(tcAppl_Deselecting);
            tcAppl.Selected += new TabControlEventHandler(tcAppl_Selected);

            m_CardReaderMgr = new CardReaderMgr();
            m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);

            // Tags the SSN and income boxes with their prompt descriptors. The handler below
            // receives the boxes and the prompts in matching order: the SSN box with the SSN
            // prompt, and the income box with the AnnualIncome prompt.
            txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            txtIncome.AccessibleName = PinPadPrompts.AnnualIncome.UniqueDescriptor;

            _sensitiveDataHandler = new SensitiveDataFieldHandler(
                this, m_CardReaderMgr,  
                new TextBoxBase[] { txtSSN, txtIncome },
                new PinPadPrompts[] { PinPadPrompts.SSN, PinPadPrompts.AnnualIncome });
            _sensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);

            // The asterisk marks the field as required, matching the other labels. CheckAddressTab
            // enforces the same setting through ValidateAssociateId.
            if (QuataTra.Parameters.CreditAppAssociateIdRequired)
            {
                lblSalesRep.Text += "*";
            }

            // Overrides the CenterParent start position set by InitializeComponent.
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            #region "Validation"

            // Validated fires after focus leaves a control. Each handler re-runs that field's
            // check, so its error icon updates as the user tabs through the form.
            txtFirstName.Validated += new EventHandler(txtFirstName_Validated);
            txtMiddleInitial.Validated += new EventHandler(txtMiddleInitial_Validated);
            txtLastName.Validated += new EventHandler(txtLastName_Validated);
            txtDOB.Validated += new EventHandler(txtDOB_Validated);
            txtSSN.Validated +=new EventHandler(txtSSN_Validated);
            txtDLNum.Validated += new EventHandler(txtDLNum_Validated);
            cmbDLState.Validated += new EventHandler(cmbDLState_Validated);
            txtPhone.Validated += new EventHandler(txtPhone_Validated);
            txtCompanyPhone.Validated += new EventHandler(txtCompanyPhone_Validated);
            txtEmail.Validated += new EventHandler(txtEmail_Validated);
            txtIncome.Validated += new EventHandler(txtIncome_Validated);
            txtOtherIncome.Validated += new EventHandler(txtOtherIncome_Validated);
            txtBillAddr1.Validated += new EventHandler(txtBillAddr1_Validated);
            txtBillCity.Validated += new EventHandler(txtBillCity_Validated);
            cmbBillState.Validated += new EventHandler(cmbBillState_Validated);
            txtBillZip.Validated += new EventHandler(txtBillZip_Validated);
            txtMonthlyHousingCost.Validated += new EventHandler(txtMonthlyHousingCost_Validated);

            #endregion
        }

        /// <summary>
        /// Three-state outcome: Null when nothing was submitted successfully, otherwise True or
        /// False from the result.
        /// </summary>
        public Tristate Accepted
        {
            get
            {
                if (m_Result == null) return Tristate.Null;

                return m_Result.Accepted ? Tristate.True : Tristate.False;
            }
        }

        public string AuthCode
        {
            get
            {
                if (m_Result == null) return null;

                return m_Result.AuthCode;
            }
        }

        /// <summary>
        /// Delegates to m_CreditApp, so the value reflects whatever the Check*Tab methods last
        /// copied into it.
        /// </summary>
        public string SecondaryAppParams
        {
            get
            {               
                return m_CreditApp.ToSecondaryAppParams();
            }
        }

        /// <summary>
        /// Builds newline-separated KEY=value lines. Without a result there are two lines, for
        /// example "RESULT=NONE" and an empty "DETAIL=". With a result, RESULT is ACCEPTED or
        /// DECLINED and DETAIL is the auth code. These are followed by the transaction, order and
        /// confirmation values, the card fields, and the applicant's contact data.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder buffer = new StringBuilder();

            if (m_Result == null)
            {
                buffer.Append("RESULT=").AppendLine(m_sResultCode);                
			    buffer.Append("DETAIL=").AppendLine(m_sResultDetail);
            }
            else
            {
                buffer.Append("RESULT=").AppendLine(m_Result.Accepted ? "ACCEPTED" : "DECLINED");
                buffer.Append("DETAIL=").AppendLine(m_Result.AuthCode);                
                buffer.Append("TRANSACTIONID=").AppendLine(m_Result.TransactionID);
                buffer.Append("ORDERID=").AppendLine(m_Result.OrderID);
                buffer.Append("CONFIRMATIONNUMBER=").AppendLine(m_Result["CONFIRMATIONNUMBER"]);

                // A token means the card was stored. In that case only the last four characters
                // are reported; for example, a 16-digit number yields just its final four digits.
                // A value of four characters or fewer is passed through unchanged.
                if (!string.IsNullOrEmpty(m_sToken))
                {
			        buffer.Append("TOKEN=").AppendLine(m_sToken);

                    if (!string.IsNullOrEmpty(m_Result["CARDNUMBER"]))
                    {
                        string sLast4 = m_Result["CARDNUMBER"];

                        if (sLast4.Length > 4) sLast4 = sLast4.Substring(sLast4.Length - 4);
				    
                        buffer.Append("LAST4DIGITS=").AppendLine(sLast4);
                    }
                }

                else if (!string.IsNullOrEmpty(m_Result["CARDNUMBER"]))
                {
                    buffer.Append("CARDNUMBER=").AppendLine(m_Result["CARDNUMBER"]);
                }

                // Credit limit and balance lines appear only when the result carries a non-empty
                // value.
                if (!string.IsNullOrEmpty(m_Result["CREDITLIMIT"]))
                {
			        buffer.Append("CREDITLIMIT=").AppendLine(m_Result["CREDITLIMIT"]);
                }
                if (!string.IsNullOrEmpty(m_Result["BALANCE"]))
                {
			        buffer.Append("BALANCE=").AppendLine(m_Result["BALANCE"]);
                }
			
                // These come from m_CreditApp, which after a submission holds the values copied
                // from the controls by the Check*Tab methods.
                buffer.Append("FIRSTNAME=").AppendLine(m_CreditApp.FirstName);
                buffer.Append("LASTNAME=").AppendLine(m_CreditApp.LastName);
                buffer.Append("ADDRESS1=").AppendLine(m_CreditApp.Address1);
                buffer.Append("ADDRESS2=").AppendLine(m_CreditApp.Address2);
                buffer.Append("CITY=").AppendLine(m_CreditApp.City);
                buffer.Append("STATE=").AppendLine(m_CreditApp.State);
                buffer.Append("ZIPCODE=").AppendLine(m_CreditApp.Zip);
                buffer.Append("PHONE=").AppendLine(m_CreditApp.Phone);
                buffer.Append("EMAIL=").AppendLine(m_CreditApp.Email);
            }

            return buffer.ToString();
        }

        /// <summary>
        /// Copies the parsed init parameters into the controls before the form is shown. It runs
        /// before Shown, so m_bShown is still false and the Validated handlers called here treat
        /// required fields as optional.
        /// </summary>
        private void CallariaCreditAppl_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            //
            // Initializes the data from the URL
            //

            // Main Applicant
            //
            txtFirstName.Text = m_CreditApp.FirstName;
            txtMiddleInitial.Text = m_CreditApp.MiddleName;
            txtLastName.Text = m_CreditApp.LastName;

            // DateTime.MinValue means no date of birth was parsed, so the masked box is left
            // empty.
            txtDOB.Text = m_CreditApp.DOB == DateTime.MinValue ? "" : m_CreditApp.DOB.ToString("MM/dd/yyyy");
            txtSSN.Text = m_CreditApp.SSNum ?? string.Empty;
            txtDLNum.Text = m_CreditApp.DLNum;
            SelectState(cmbDLState, m_CreditApp.DLNumState);
            
            // Strips the phone to digits and left-pads it with spaces to ten characters. For
            // example, "555-1234" becomes "5551234" and then "   5551234". Setting Text does not
            // raise Validated, so the handler is called directly to normalise the value and set
            // its error state.
            if (!string.IsNullOrEmpty(m_CreditApp.Phone))
            {
                //
                // Remove any extraneous characters
                //
                string phoneDigits = Validation.DigitsOnly(m_CreditApp.Phone);
                if (phoneDigits.Length > 0)
                {
                    if (phoneDigits.Length < 10) phoneDigits = phoneDigits.PadLeft(10);

                    txtPhone.Text = phoneDigits;
                    txtPhone_Validated(txtPhone, null);
                }
            }

            txtCompanyPhone.Text = m_CreditApp.CompanyPhone ?? string.Empty;
            txtEmail.Text = m_CreditApp.Email;
            txtIncome.Text = m_CreditApp.YearlyIncome;
            txtOtherIncome.Text = m_CreditApp.OtherIncomeAmount;

            // Address
            //
            txtBillAddr1.Text = m_CreditApp.Address1;
            txtBillAddr2.Text = m_CreditApp.Address2;
            txtBillCity.Text = m_CreditApp.City;
            SelectState(cmbBillState, m_CreditApp.State);
            txtBillZip.Text = m_CreditApp.Zip ?? string.Empty;
            // PhotoIDType "O" selects Other; any other value keeps the Driver License default.
            // RentOrOwn "R" selects Rent, "X" selects Other, and anything else keeps the Own
            // default.
            if (m_CreditApp.PhotoIDType == "O") radioOtherID.Checked = true;
            if (m_CreditApp.RentOrOwn == "R")
				radioRent.Checked = true;
			else if (m_CreditApp.RentOrOwn == "X")
				radioOther.Checked = true;

			txtMonthlyHousingCost.Text = m_CreditApp.MonthlyHousingCost;
			
			txtSalesRep.Text = m_CreditApp.SalesRep;

            lblVersion.Text = DalvoNo.Version.ToString();
            // Runs last, because AlterUI may clear txtOtherIncome after it has been filled above.
            AlterUI();
        }

        /// <summary>
        /// Chooses a built-in cutoff by brand; every brand except GDYR, DRVE included, uses the
        /// SERV cutoff and file. It then downloads a text file whose contents, if they parse as a
        /// date, replace the cutoff. The download is synchronous, so Load waits for it. If it
        /// throws, the error is logged and the built-in cutoff stays. If the text downloads but
        /// does not parse, TryParse sets cutoff to DateTime.MinValue, so the layout change below
        /// applies.
        /// </summary>
        private void AlterUI()
        {
            string url = "https://www.merchantcenter.example/assets/securepostui/";
            DateTime cutoff;
            if (m_strBrand == "GDYR")
            {
                cutoff = new DateTime(2018, 04, 20);
                url += "GDYR.txt";
            }
            else
            {
                cutoff = new DateTime(2018, 03, 07);
                url += "SERV.txt";
            }

            using (WebClient wc = new WebClient())
            {
                try
                {
                    DateTime.TryParse(wc.DownloadString(url), out cutoff);
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message);
                }
            }

            // Past the cutoff, the form swaps the salary and other-income pair for a single
            // total-income field. It hides and clears the other-income box, relabels the income
            // field, shows the note, and grows the form, tab control and table by the same amount.
            // The layout is suspended so the changes apply in one pass.
            if (DateTime.Now > cutoff)
            {
                SuspendLayout();
                tcAppl.SuspendLayout();
                tableIncome.SuspendLayout();

                lblOtherAnnualIncome.Hide();
                txtOtherIncome.Clear();
                txtOtherIncome.Hide();
                lblIncomeNote.Show();
                lblIncome.Text = "Total Annual Net Income:*";

                int heightAdd = 38;
                Height = Height + heightAdd;
                tcAppl.Height = tcAppl.Height + heightAdd;
                tableIncome.Height = tableIncome.Height + heightAdd;

                tableIncome.ResumeLayout();
                tcAppl.ResumeLayout();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Brings the window to the front and lets pending messages run. It then validates every
        /// selectable child while m_bShown is still false, so prefilled values are checked without
        /// demanding empty required fields. Only after that does it turn on required checking.
        /// </summary>
        private void CallariaCreditAppl_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);

            Application.DoEvents();

            ValidateChildren(ValidationConstraints.Selectable);

            m_bShown = true;
        }

        private void CallariaCreditAppl_FormClosing(object sender, FormClosingEventArgs e)
        {

        }

        #region "Validation events"

        /// <summary>
        /// First name, last name, DOB, SSN, phone, income, address, city, zip and housing cost
        /// become required once the form is shown. Middle name, business phone, email and other
        /// income are always optional.
        /// </summary>
        private void txtFirstName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtFirstName, lblFirstName, m_bShown);
        }

        private void txtMiddleInitial_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtMiddleInitial, lblMiddleInitial, false);
        }

        private void txtLastName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtLastName, lblLastName, m_bShown);
        }

        private void txtDOB_Validated(object sender, EventArgs e)
        {
            ValidateDOBField(txtDOB, m_bShown);
        }

        private void txtSSN_Validated(object sender, EventArgs e)
        {
            ValidateSSNField(txtSSN, m_bShown);
        }

        /// <summary>
        /// The driver-license number and state have no optional mode, so they are skipped entirely
        /// until the form is shown.
        /// </summary>
        private void txtDLNum_Validated(object sender, EventArgs e)
        {
            if (!m_bShown) return;

            ValidateReqField(txtDLNum);
        }

        private void cmbDLState_Validated(object sender, EventArgs e)
        {
            if (!m_bShown) return;

            ValidateReqField(cmbDLState);
        }
        
        private void txtPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtPhone, m_bShown);
        }

        private void txtCompanyPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtCompanyPhone, false);
        }

        private void txtEmail_Validated(object sender, EventArgs e)
        {
            ValidateEmailField(txtEmail, false);
        }

        private void txtIncome_Validated(object sender, EventArgs e)
        {
            ValidateIncomeField(txtIncome, m_bShown);
        }

        private void txtOtherIncome_Validated(object sender, EventArgs e)
        {
            ValidateIncomeField(txtOtherIncome, false);
        }

        private void txtBillAddr1_Validated(object sender, EventArgs e)
        {
            ValidateAddressField(txtBillAddr1, m_bShown);
        }

        private void txtBillCity_Validated(object sender, EventArgs e)
        {
            ValidateCityField(txtBillCity, lblBillCity, m_bShown);
        }

        private void cmbBillState_Validated(object sender, EventArgs e)
        {
            if (!m_bShown) return;

            ValidateReqField(cmbBillState, lblBillState);
        }

        private void txtBillZip_Validated(object sender, EventArgs e)
        {
            ValidateZipField(txtBillZip, lblBillZip, m_bShown);
        }

        private void txtMonthlyHousingCost_Validated(object sender, EventArgs e)
        {
            ValidateHousingCostField(txtMonthlyHousingCost, m_bShown);
        }

        #endregion

        /// <summary>
        /// Single-control overload: the error icon appears beside the field itself. The
        /// two-argument overload puts it beside a label.
        /// </summary>
        private bool ValidateReqField(Control ctrl)
        {
            return ValidateReqField(ctrl, ctrl);
        }

        /// <summary>
        /// Trims the text, so a value of only spaces counts as empty. Setting the returned message
        /// each time means a passing check clears the old error icon when its message is empty.
        /// </summary>
        private bool ValidateReqField(Control ctrl, Control lbl)
        {
            string strErrTxt;

            bool bValid = FieldValidation.ValidateRequired(ctrl.Text.Trim(), out strErrTxt);

            errors.SetError(lbl, strErrTxt);

            return bValid;
        }

        private bool ValidateNameField(Control ctrl, Control lbl, bool bRequired)
        {
            string strErrTxt;

            bool bValid = FieldValidation.ValidateApplicantName(ctrl.Text, bRequired, out strErrTxt);

            errors.SetError(lbl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// An empty masked box still reads "/  /" after trimming, so that value is passed as null.
        /// On success the box is rewritten with the converted date. CheckApplicantTab later
        /// DateTime.Parses that rewritten text.
        /// </summary>
        private bool ValidateDOBField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            string strConvDOB;

            string strTrimmed = ctrl.Text.Trim();
            if (strTrimmed == "/  /") strTrimmed = null;  // If nothing's been entered, the textbox value still includes the mask

            bool bValid = FieldValidation.ValidateDOB(strTrimmed, bRequired, out strErrTxt, out strConvDOB);

            if (bValid) ctrl.Text = strConvDOB ?? string.Empty;

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// An empty SSN mask reads "-  -" after trimming and is passed as null. Unlike the date,
        /// the box text is never rewritten.
        /// </summary>
        private bool ValidateSSNField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            string strZeroSSN;

            string strTrimmed = ctrl.Text.Trim();
            if (strTrimmed == "-  -") strTrimmed = null;   // If nothing's been entered, the textbox value still includes the mask

            bool bValid = FieldValidation.ValidateSSN(strTrimmed, bRequired, out strErrTxt, out strZeroSSN);

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// On success the box is replaced with the converted phone, or cleared if the conversion is
        /// null. CheckApplicantTab later reduces the text to digits with Validation.DigitsOnly
        /// before storing it.
        /// </summary>
        private bool ValidatePhoneField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            string strConvPhone; 

            bool bValid = FieldValidation.ValidatePhone(ctrl.Text, bRequired, out strErrTxt, out strConvPhone);

            if (bValid) ctrl.Text = strConvPhone ?? string.Empty;

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// On success the box text is replaced with the converted address returned by
        /// ValidateEmail.
        /// </summary>
        private bool ValidateEmailField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            string strConvEmail;

            bool bValid = FieldValidation.ValidateEmail(ctrl.Text, false, out strErrTxt, out strConvEmail);

            if (bValid) ctrl.Text = strConvEmail;

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// When the Associate ID is not required, the method returns true without touching the
        /// error provider. When it is required, the untrimmed text must pass ValidateRequired.
        /// </summary>
        private bool ValidateAssociateId(Control ctrl, bool required)
        {
            bool valid = true;

            if (required)
            {
                string strErrTxt = String.Empty;

                valid = FieldValidation.ValidateRequired(ctrl.Text, out strErrTxt);

                errors.SetError(ctrl, strErrTxt);
            }

            return valid;
        }

        /// <summary>
        /// The limit new decimal(999999999, 0, 0, false, 2) is 999999999 × 10^-2 = 9,999,999.99. A
        /// positive value is reformatted; for example, "1234.5" becomes "1,234.50". Zero is left as
        /// typed, and it fails with "Invalid value." only when the field is required.
        /// </summary>
        private bool ValidateIncomeField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            decimal decVal;

            bool bValid = FieldValidation.ValidateAmount(ctrl.Text, bRequired, out strErrTxt, out decVal);

            // Check for max dollar amount and reformat the number
            if (bValid)
            {
                decimal decMaxVal = new decimal(999999999, 0, 0, false, 2);     // Production range

                if (decVal > decMaxVal) 
                {
                    bValid = false;
                    strErrTxt = "Value exceeds the maximum $9,999,999.99.";
                }                    
                else if (decVal > 0) 
                    ctrl.Text = decVal.ToString("#,##0.00");
                else if (bRequired)
                {
                    bValid = false;
                    strErrTxt = "Invalid value.";
                }
            }

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// Checks the trimmed first address line; the error icon sits beside the box.
        /// </summary>
        private bool ValidateAddressField(Control ctrl, bool bRequired)
        {
            string strErrTxt;

            bool bValid = FieldValidation.ValidateApplicantPrimaryAddress(ctrl.Text.Trim(), bRequired, out strErrTxt);

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// Checks the trimmed city; the error icon sits beside the City label.
        /// </summary>
        private bool ValidateCityField(Control ctrl, Control lbl, bool bRequired)
        {
            string strErrTxt;

            bool bValid = FieldValidation.ValidateCity(ctrl.Text.Trim(), bRequired, out strErrTxt);

            errors.SetError(lbl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// On success the zip box is rewritten with the converted value. The error icon sits beside
        /// the Zip label.
        /// </summary>
        private bool ValidateZipField(Control ctrl, Control lbl, bool bRequired)
        {
            string strErrTxt; 
            string strConvZip; 

            bool bValid = FieldValidation.ValidateZip(ctrl.Text.Trim(), bRequired, out strErrTxt, out strConvZip);

            if (bValid) ctrl.Text = strConvZip ?? string.Empty;

            errors.SetError(lbl, strErrTxt);

            return bValid;
        }

        /// <summary>
        /// The limit new decimal(9999999, 0, 0, false, 2) is 99,999.99. Unlike income, zero passes
        /// the &gt;= 0 branch and is formatted as "0.00", so the required branch is reached only
        /// for negative amounts. For example, "850" becomes "850.00".
        /// </summary>
        private bool ValidateHousingCostField(Control ctrl, bool bRequired)
        {
            string strErrTxt;
            decimal decVal;

            bool bValid = FieldValidation.ValidateAmount(ctrl.Text.Trim(), bRequired, out strErrTxt, out decVal);

            // Check for max dollar amount and reformat the number
            if (bValid)
            {
                decimal decMaxVal = new decimal(9999999, 0, 0, false, 2);     // Production range (5 integer places)
                
                if (decVal > decMaxVal) 
                {
                    bValid = false;
                    strErrTxt = "Value exceeds the maximum $99,999.99.";
                }                    
                else if (decVal >= 0) 
                    ctrl.Text = decVal.ToString("#,##0.00");
                else if (bRequired)
                {
                    bValid = false;
                    strErrTxt = "Invalid value.";
                }
            }

            errors.SetError(ctrl, strErrTxt);

            return bValid;
        }
        /// <summary>
        /// Converts an abbreviation to its full name so it matches an item in the drop-down list. A
        /// null or empty state leaves the combo unchanged.
        /// </summary>
        private void SelectState(ComboBox cmb, string state)
        {
            if (!string.IsNullOrEmpty(state)) cmb.Text = USStates.StateName(state);
        }

        /// <summary>
        /// Re-runs every Applicant-tab check with its final required flags. It uses &amp;= rather
        /// than &amp;&amp;, so every check runs and every bad field is marked, not just the first.
        /// Values are copied into m_CreditApp only when all checks pass. Otherwise the tab switch
        /// or submit is cancelled through e and a message is shown.
        /// </summary>
        private void CheckApplicantTab(TabControlCancelEventArgs e)
        {
            bool bValid = true;

            bValid &= ValidateNameField(txtFirstName, lblFirstName, true);
            bValid &= ValidateNameField(txtMiddleInitial, lblMiddleInitial, false);
            bValid &= ValidateNameField(txtLastName, lblLastName, true);
            bValid &= ValidateDOBField(txtDOB, true);
            bValid &= ValidateSSNField(txtSSN, true);
            bValid &= ValidatePhoneField(txtPhone, true);
            bValid &= ValidatePhoneField(txtCompanyPhone, false);
            bValid &= ValidateEmailField(txtEmail, false);
            bValid &= ValidateReqField(txtDLNum);
            bValid &= ValidateReqField(cmbDLState);
            bValid &= ValidateIncomeField(txtIncome, true);
            bValid &= ValidateIncomeField(txtOtherIncome, false);

            if (bValid)
            {
                m_CreditApp.FirstName = txtFirstName.Text;
                m_CreditApp.MiddleName = txtMiddleInitial.Text;
                m_CreditApp.LastName = txtLastName.Text;

                // Safe to parse because ValidateDOBField has just rewritten the box with the
                // converted date. Phones are stored as digits only, and the state name is
                // converted back to its abbreviation.
                m_CreditApp.DOB = DateTime.Parse(txtDOB.Text);
                m_CreditApp.SSNum= txtSSN.Text;
                m_CreditApp.Phone = Validation.DigitsOnly(txtPhone.Text);
                m_CreditApp.CompanyPhone = Validation.DigitsOnly(txtCompanyPhone.Text);
                m_CreditApp.Email = txtEmail.Text;
                // Driver License is stored as "D"; any other ID type is stored as "O".
                m_CreditApp.PhotoIDType = radioDL.Checked ? "D" : "O";
                m_CreditApp.DLNum = txtDLNum.Text;
                m_CreditApp.DLNumState = USStates.StateAbbr(cmbDLState.Text);
                m_CreditApp.YearlyIncome = txtIncome.Text;
                m_CreditApp.OtherIncomeAmount = txtOtherIncome.Text;

				m_bApplicantTabOK = true;

                return;
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show("Please correct the highlighted errors and try again", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Same pattern as CheckApplicantTab for the Address tab. The second address line is never
        /// validated but is still copied.
        /// </summary>
        private void CheckAddressTab(TabControlCancelEventArgs e)
        {
            bool bValid = true;

            bValid &= ValidateAddressField(txtBillAddr1, true);
            bValid &= ValidateCityField(txtBillCity, lblBillCity, true);
            bValid &= ValidateReqField(cmbBillState, lblBillState);
            bValid &= ValidateZipField(txtBillZip, lblBillZip, true);
			bValid &= ValidateHousingCostField(txtMonthlyHousingCost, true);
            bValid &= ValidateAssociateId(txtSalesRep, QuataTra.Parameters.CreditAppAssociateIdRequired);

            if (bValid)
            {
                m_CreditApp.Address1 = txtBillAddr1.Text;
                m_CreditApp.Address2 = txtBillAddr2.Text;
                
                m_CreditApp.City = txtBillCity.Text;
                m_CreditApp.State = USStates.StateAbbr(cmbBillState.Text);
                m_CreditApp.Zip = txtBillZip.Text;

                // Own maps to "O", Rent to "R", and the remaining option to "X", matching the
                // codes Load reads.
                m_CreditApp.RentOrOwn = radioOwn.Checked ? "O" : radioRent.Checked ? "R" : "X";

				m_CreditApp.MonthlyHousingCost = txtMonthlyHousingCost.Text;

                m_CreditApp.SalesRep = txtSalesRep.Text;

                return;
            }
            else
            {
                e.Cancel = true;
                MessageBox.Show("Please correct the highlighted errors and try again", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void tcAppl_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Validates whichever tab is being left. Moving back from Address to Applicant therefore
        /// also requires the Address tab to pass.
        /// </summary>
        private void tcAppl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tcAppl.SelectedTab == tabApplicant)
            {
                CheckApplicantTab(e);
            }
            else if (tcAppl.SelectedTab == tabAddress)
            {
                CheckAddressTab(e);
            }
        }

        /// <summary>
        /// On the first tab, Back is disabled and the main button reads "Next &gt;". On the second
        /// tab, Back is enabled and the button reads "Submit", which btnNext_Click dispatches.
        /// </summary>
        private void tcAppl_Selected(object sender, TabControlEventArgs e)
        {
            if (tcAppl.SelectedTab == tabApplicant)
            {
                btnBack.Enabled = false;
                btnNext.Text = "Next >";
            }
            else if (tcAppl.SelectedTab == tabAddress)
            {                
                btnBack.Enabled = true;
                btnNext.Text = "Submit";
            }
        }

        /// <summary>
        /// Back does anything only on the Address tab. SelectTab raises Deselecting, which can
        /// cancel the move.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
                if (tcAppl.SelectedIndex == 1)
                {
                    tcAppl.SelectTab(0);
                }
            }

        /// <summary>
        /// On tab 0 this switches to tab 1, which runs the Applicant checks through Deselecting. On
        /// tab 1 it submits.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            switch(tcAppl.SelectedIndex)
            {
                case 0 :

                    tcAppl.SelectTab(1);

                    break;

                case 1 :

                    btnSubmit_Click(sender, e);

                    break;
            }
        }

        /// <summary>
        /// No real tab event is happening here, so a synthetic Deselecting argument is built so
        /// that the Check*Tab methods can report failure through Cancel. On failure the form
        /// returns to the tab holding the errors.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            TabControlCancelEventArgs cea = new TabControlCancelEventArgs(tcAppl.SelectedTab, tcAppl.SelectedIndex, false, TabControlAction.Deselecting);

            if (!m_bApplicantTabOK)
            {
                CheckApplicantTab(cea);

                if (cea.Cancel)
                {
                    tcAppl.SelectTab(0);

                    return;
                }
            }

            // The Address tab is always re-checked, because it is the current tab and no
            // Deselecting event has run for it.
            CheckAddressTab(cea);

            if (cea.Cancel)
            {
                tcAppl.SelectTab(1);

                return;
            }

			      // A false return means the request failed. The error is shown and logged, the
			      // form stays open, and m_Result keeps its earlier value.
			      if (m_CreditApp.ProcessCallariaCreditApplication(m_strBrand))
            {
                // We don't want to forget their credit card.
                //
                m_Result = m_CreditApp.Result;

				        if (m_Result.Accepted)
                {
                    // The card number is stored as a profile only when the application asks for
                    // tokenizing. The token is kept only if ProcessAdd succeeds and its result is
                    // accepted. Otherwise m_sToken stays empty and GetResultString reports the
                    // full card number.
                    if (m_CreditApp.Tokenize)
                    {
                        SecurePostStoredProfile stored = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

                        stored.AccountType = "1";
                        stored.CCName = m_CreditApp.FirstName + " " + m_CreditApp.LastName;
                        stored.CCNumber = m_Result["CARDNUMBER"];
                        stored.ExpMonth = "12";
                        stored.ExpYear = "2049";
                        stored.BillAddr1 = m_CreditApp.Address1;
                        stored.BillAddr2 = m_CreditApp.Address2;
                        stored.BillCity = m_CreditApp.City;
                        stored.BillState = m_CreditApp.State;
                        stored.BillZip = m_CreditApp.Zip;
                        stored.Email = m_CreditApp.Email;
                        stored.Phone = m_CreditApp.Phone;
                        stored.ProfileActionType = "3";

                        if (stored.ProcessAdd() && stored.Result.Accepted)
                        {
                            m_sToken = stored.Result["USERPROFILEID"];
                        }
                    }
                    
                    CreditAppAcceptedDlg dlgAccepted = new CreditAppAcceptedDlg(
                        m_Result["CONFIRMATIONNUMBER"], m_Result["CARDNUMBER"], m_Result["CREDITLIMIT"]);
                    dlgAccepted.ShowDialog(this);

                    DialogResult = DialogResult.OK;
                    Close();

                    return;
                }
                else
                {
                    // Outcome dialogs are checked in order: a referral first, then a pending
                    // application if a confirmation number came back, and otherwise a decline
                    // showing the auth code.
                    DialogResult dr = DialogResult.Cancel;
                    
                    if (m_Result.Referral)
                    {
                        CreditAppReferralDlg dlgReferral = new CreditAppReferralDlg(m_Result["CONFIRMATIONNUMBER"], m_strBrand);
                        dr = dlgReferral.ShowDialog(this);
				    }
                    else if (!string.IsNullOrEmpty(m_Result["CONFIRMATIONNUMBER"]))
                    {
                        CreditAppPendingDlg dlgPending = new CreditAppPendingDlg(m_Result["CONFIRMATIONNUMBER"]);
                        dr = dlgPending.ShowDialog(this);
				    }
				    else 
                    {
                        CreditApplDeclined dlgDeclined = new CreditApplDeclined(m_Result.AuthCode, null);
                        dr = dlgDeclined.ShowDialog(this);

                    }
				
                    // Retry from any outcome dialog sets DialogResult to None, which keeps the
                    // modal form open for editing and resubmission. Any other answer cancels and
                    // closes.
                    if(dr == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                    }
				    else 
                    {
					    DialogResult = DialogResult.Cancel;
					    Close();
				    }
                }
            }
            else
            {
				MessageBox.Show("Error:\n" + m_CreditApp.LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                EventLogger.Error("ShowCreditApplication:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + m_CreditApp.LastError);
            }
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it. m_Result keeps whatever an earlier
        /// submission set, so GetResultString reports that result, or "NONE" if there was none.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        #region Auto-generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.TabControl tcAppl;
        private System.Windows.Forms.TabPage tabApplicant;
        private System.Windows.Forms.Button btnBack;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.Label lblCompanyPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.GroupBox grpDL;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label lblDLNum;
        private System.Windows.Forms.Label lblDLState;
        private System.Windows.Forms.TextBox txtDLNum;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.GroupBox grpInfo;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblDOB;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.MaskedTextBox txtDOB;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.Label lblMiddleInitial;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.TextBox txtMiddleInitial;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.TabPage tabAddress;
        private System.Windows.Forms.GroupBox grpBillAddress;
        private System.Windows.Forms.TableLayoutPanel tlBillAddress;
        private System.Windows.Forms.Label lblBillZip;
        private System.Windows.Forms.ComboBox cmbBillState;
        private System.Windows.Forms.TextBox txtBillAddr1;
        private System.Windows.Forms.TextBox txtBillAddr2;
        private System.Windows.Forms.Label lblBillState;
        private System.Windows.Forms.TextBox txtBillCity;
        private System.Windows.Forms.Label lblBillCity;
        private System.Windows.Forms.FlowLayoutPanel flowRentOrOwn;
        private System.Windows.Forms.RadioButton radioRent;
		private System.Windows.Forms.RadioButton radioOwn;
        private System.Windows.Forms.Label lblOtherAnnualIncome;
        private System.Windows.Forms.GroupBox grpIncome;
        private System.Windows.Forms.TableLayoutPanel tableIncome;
        private System.Windows.Forms.Label lblIncome;
        private System.Windows.Forms.FlowLayoutPanel flowIDType;
        private System.Windows.Forms.RadioButton radioDL;
        private System.Windows.Forms.RadioButton radioOtherID;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.RadioButton radioOther;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMonthlyMortgage;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. It fixes the input masks for DOB, SSN, phones and zip, the
        /// MaxLength limits, Driver License and Own as default choices, and the hidden income note
        /// that AlterUI may show. It also makes btnCancel the form's cancel button. The title set
        /// here is replaced in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditApplication));
            this.tcAppl = new System.Windows.Forms.TabControl();
            this.tabApplicant = new System.Windows.Forms.TabPage();
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.tableIncome = new System.Windows.Forms.TableLayoutPanel();
            this.lblIncomeNote = new System.Windows.Forms.Label();
            this.txtOtherIncome = new System.Windows.Forms.TextBox();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.lblIncome = new System.Windows.Forms.Label();
            this.lblOtherAnnualIncome = new System.Windows.Forms.Label();
            this.grpDL = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.lblDLNum = new System.Windows.Forms.Label();
            this.lblDLState = new System.Windows.Forms.Label();
            this.txtDLNum = new System.Windows.Forms.TextBox();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.flowIDType = new System.Windows.Forms.FlowLayoutPanel();
            this.radioDL = new System.Windows.Forms.RadioButton();
            this.radioOtherID = new System.Windows.Forms.RadioButton();
            this.grpInfo = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCompanyPhone = new System.Windows.Forms.Label();
            this.lblPhone = new System.Windows.Forms.Label();
            this.lblDOB = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.txtPhone = new System.Windows.Forms.MaskedTextBox();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.lblMiddleInitial = new System.Windows.Forms.Label();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.txtMiddleInitial = new System.Windows.Forms.TextBox();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.tabAddress = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.lblSalesRep = new System.Windows.Forms.Label();
            this.txtSalesRep = new System.Windows.Forms.TextBox();
            this.grpBillAddress = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.txtMonthlyHousingCost = new System.Windows.Forms.TextBox();
            this.flowRentOrOwn = new System.Windows.Forms.FlowLayoutPanel();
            this.radioOwn = new System.Windows.Forms.RadioButton();
            this.radioRent = new System.Windows.Forms.RadioButton();
            this.radioOther = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMonthlyMortgage = new System.Windows.Forms.Label();
            this.tlBillAddress = new System.Windows.Forms.TableLayoutPanel();
            this.txtBillZip = new System.Windows.Forms.MaskedTextBox();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.cmbBillState = new System.Windows.Forms.ComboBox();
            this.txtBillAddr1 = new System.Windows.Forms.TextBox();
            this.txtBillAddr2 = new System.Windows.Forms.TextBox();
            this.lblBillState = new System.Windows.Forms.Label();
            this.txtBillCity = new System.Windows.Forms.TextBox();
            this.lblBillCity = new System.Windows.Forms.Label();
            this.btnBack = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.tcAppl.SuspendLayout();
            this.tabApplicant.SuspendLayout();
            this.grpIncome.SuspendLayout();
            this.tableIncome.SuspendLayout();
            this.grpDL.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.flowIDType.SuspendLayout();
            this.grpInfo.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.grpName.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tabAddress.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.grpBillAddress.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.flowRentOrOwn.SuspendLayout();
            this.tlBillAddress.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tcAppl
            // 
            this.tcAppl.Controls.Add(this.tabApplicant);
            this.tcAppl.Controls.Add(this.tabAddress);
            this.tcAppl.Location = new System.Drawing.Point(12, 12);
            this.tcAppl.Name = "tcAppl";
            this.tcAppl.SelectedIndex = 0;
            this.tcAppl.Size = new System.Drawing.Size(346, 452);
            this.tcAppl.TabIndex = 0;
            // 
            // tabApplicant
            // 
            this.tabApplicant.Controls.Add(this.grpIncome);
            this.tabApplicant.Controls.Add(this.grpDL);
            this.tabApplicant.Controls.Add(this.grpInfo);
            this.tabApplicant.Controls.Add(this.grpName);
            this.tabApplicant.Location = new System.Drawing.Point(4, 22);
            this.tabApplicant.Name = "tabApplicant";
            this.tabApplicant.Padding = new System.Windows.Forms.Padding(3);
            this.tabApplicant.Size = new System.Drawing.Size(338, 426);
            this.tabApplicant.TabIndex = 0;
            this.tabApplicant.Text = "Applicant";
            this.tabApplicant.UseVisualStyleBackColor = true;
            // 
            // grpIncome
            // 
            this.grpIncome.AutoSize = true;
            this.grpIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpIncome.Controls.Add(this.tableIncome);
            this.grpIncome.Location = new System.Drawing.Point(6, 316);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new System.Drawing.Size(326, 181);
            this.grpIncome.TabIndex = 3;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Income";
            // 
            // tableIncome
            // 
            this.tableIncome.AutoSize = true;
            this.tableIncome.ColumnCount = 1;
            this.tableIncome.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 320F));
            this.tableIncome.Controls.Add(this.lblIncomeNote, 0, 4);
            this.tableIncome.Controls.Add(this.txtOtherIncome, 0, 3);
            this.tableIncome.Controls.Add(this.txtIncome, 0, 1);
            this.tableIncome.Controls.Add(this.lblIncome, 0, 0);
            this.tableIncome.Controls.Add(this.lblOtherAnnualIncome, 0, 2);
            this.tableIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableIncome.Location = new System.Drawing.Point(3, 16);
            this.tableIncome.Name = "tableIncome";
            this.tableIncome.RowCount = 5;
            this.tableIncome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncome.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableIncome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncome.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIncome.Size = new System.Drawing.Size(320, 162);
            this.tableIncome.TabIndex = 0;
            // 
            // lblIncomeNote
            // 
            this.lblIncomeNote.AutoSize = true;
            this.lblIncomeNote.Location = new System.Drawing.Point(3, 81);
            this.lblIncomeNote.Margin = new System.Windows.Forms.Padding(3);
            this.lblIncomeNote.Name = "lblIncomeNote";
            this.lblIncomeNote.Size = new System.Drawing.Size(313, 78);
            this.lblIncomeNote.TabIndex = 4;
            this.lblIncomeNote.Text = resources.GetString("lblIncomeNote.Text");
            this.lblIncomeNote.Visible = false;
            // 
            // txtOtherIncome
            // 
            this.txtOtherIncome.Location = new System.Drawing.Point(3, 55);
            this.txtOtherIncome.MaxLength = 12;
            this.txtOtherIncome.Name = "txtOtherIncome";
            this.txtOtherIncome.Size = new System.Drawing.Size(82, 20);
            this.txtOtherIncome.TabIndex = 3;
            // 
            // txtIncome
            // 
            this.txtIncome.Location = new System.Drawing.Point(3, 16);
            this.txtIncome.MaxLength = 12;
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.Size = new System.Drawing.Size(82, 20);
            this.txtIncome.TabIndex = 1;
            // 
            // lblIncome
            // 
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new System.Drawing.Point(3, 0);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(137, 13);
            this.lblIncome.TabIndex = 0;
            this.lblIncome.Text = "Annual Salary and Wages:*";
            // 
            // lblOtherAnnualIncome
            // 
            this.lblOtherAnnualIncome.AutoSize = true;
            this.lblOtherAnnualIncome.Location = new System.Drawing.Point(3, 39);
            this.lblOtherAnnualIncome.Name = "lblOtherAnnualIncome";
            this.lblOtherAnnualIncome.Size = new System.Drawing.Size(110, 13);
            this.lblOtherAnnualIncome.TabIndex = 2;
            this.lblOtherAnnualIncome.Text = "Other Annual Income:";
            // 
            // grpDL
            // 
            this.grpDL.AutoSize = true;
            this.grpDL.Controls.Add(this.tableLayoutPanel4);
            this.grpDL.Location = new System.Drawing.Point(6, 222);
            this.grpDL.Name = "grpDL";
            this.grpDL.Size = new System.Drawing.Size(326, 88);
            this.grpDL.TabIndex = 2;
            this.grpDL.TabStop = false;
            this.grpDL.Text = "Photo Identification";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.ColumnCount = 2;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.lblDLNum, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.lblDLState, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.txtDLNum, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.cmbDLState, 1, 2);
            this.tableLayoutPanel4.Controls.Add(this.flowIDType, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(320, 69);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // lblDLNum
            // 
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new System.Drawing.Point(3, 29);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new System.Drawing.Size(51, 13);
            this.lblDLNum.TabIndex = 1;
            this.lblDLNum.Text = "Number:*";
            // 
            // lblDLState
            // 
            this.lblDLState.AutoSize = true;
            this.lblDLState.Location = new System.Drawing.Point(143, 29);
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.Size = new System.Drawing.Size(39, 13);
            this.lblDLState.TabIndex = 3;
            this.lblDLState.Text = "State:*";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 45);
            this.txtDLNum.MaxLength = 24;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(116, 20);
            this.txtDLNum.TabIndex = 2;
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.FormattingEnabled = true;
            this.cmbDLState.Location = new System.Drawing.Point(143, 45);
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(108, 21);
            this.cmbDLState.TabIndex = 4;
            // 
            // flowIDType
            // 
            this.flowIDType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.SetColumnSpan(this.flowIDType, 2);
            this.flowIDType.Controls.Add(this.radioDL);
            this.flowIDType.Controls.Add(this.radioOtherID);
            this.flowIDType.Location = new System.Drawing.Point(3, 3);
            this.flowIDType.Name = "flowIDType";
            this.flowIDType.Size = new System.Drawing.Size(230, 23);
            this.flowIDType.TabIndex = 0;
            // 
            // radioDL
            // 
            this.radioDL.AutoSize = true;
            this.radioDL.Checked = true;
            this.radioDL.Location = new System.Drawing.Point(3, 3);
            this.radioDL.Name = "radioDL";
            this.radioDL.Size = new System.Drawing.Size(93, 17);
            this.radioDL.TabIndex = 0;
            this.radioDL.TabStop = true;
            this.radioDL.Text = "Driver License";
            this.radioDL.UseVisualStyleBackColor = true;
            // 
            // radioOtherID
            // 
            this.radioOtherID.AutoSize = true;
            this.radioOtherID.Location = new System.Drawing.Point(102, 3);
            this.radioOtherID.Name = "radioOtherID";
            this.radioOtherID.Size = new System.Drawing.Size(51, 17);
            this.radioOtherID.TabIndex = 1;
            this.radioOtherID.Text = "Other";
            this.radioOtherID.UseVisualStyleBackColor = true;
            // 
            // grpInfo
            // 
            this.grpInfo.AutoSize = true;
            this.grpInfo.Controls.Add(this.tableLayoutPanel3);
            this.grpInfo.Location = new System.Drawing.Point(6, 74);
            this.grpInfo.Name = "grpInfo";
            this.grpInfo.Size = new System.Drawing.Size(326, 142);
            this.grpInfo.TabIndex = 1;
            this.grpInfo.TabStop = false;
            this.grpInfo.Text = "Information";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.ColumnCount = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.lblCompanyPhone, 1, 2);
            this.tableLayoutPanel3.Controls.Add(this.lblPhone, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblDOB, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.txtDOB, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblSSN, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.txtSSN, 0, 3);
            this.tableLayoutPanel3.Controls.Add(this.lblEmail, 0, 4);
            this.tableLayoutPanel3.Controls.Add(this.txtEmail, 0, 5);
            this.tableLayoutPanel3.Controls.Add(this.txtCompanyPhone, 1, 3);
            this.tableLayoutPanel3.Controls.Add(this.txtPhone, 1, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 6;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(320, 123);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Location = new System.Drawing.Point(125, 39);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new System.Drawing.Size(86, 13);
            this.lblCompanyPhone.TabIndex = 6;
            this.lblCompanyPhone.Text = "Business Phone:";
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(125, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new System.Drawing.Size(82, 13);
            this.lblPhone.TabIndex = 4;
            this.lblPhone.Text = "Primary Phone:*";
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new System.Drawing.Point(3, 0);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new System.Drawing.Size(73, 13);
            this.lblDOB.TabIndex = 0;
            this.lblDOB.Text = "Date of Birth:*";
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new System.Drawing.Point(3, 16);
            this.txtDOB.Mask = "00/00/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(72, 20);
            this.txtDOB.TabIndex = 1;
            this.txtDOB.ValidatingType = typeof(System.DateTime);
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(3, 39);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(36, 13);
            this.lblSSN.TabIndex = 2;
            this.lblSSN.Text = "SSN:*";
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new System.Drawing.Point(3, 55);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 3;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 78);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(35, 13);
            this.lblEmail.TabIndex = 8;
            this.lblEmail.Text = "Email:";
            // 
            // txtEmail
            // 
            this.tableLayoutPanel3.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.Location = new System.Drawing.Point(3, 94);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(298, 20);
            this.txtEmail.TabIndex = 9;
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(125, 55);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(74, 20);
            this.txtCompanyPhone.TabIndex = 7;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new System.Drawing.Point(125, 16);
            this.txtPhone.Mask = "000-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(74, 20);
            this.txtPhone.TabIndex = 5;
            this.txtPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // grpName
            // 
            this.grpName.AutoSize = true;
            this.grpName.Controls.Add(this.tableLayoutPanel1);
            this.grpName.Location = new System.Drawing.Point(6, 6);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(326, 62);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblFirstName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMiddleInitial, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblLastName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtFirstName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtMiddleInitial, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtLastName, 2, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(320, 43);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(3, 0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(30, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First*";
            // 
            // lblMiddleInitial
            // 
            this.lblMiddleInitial.AutoSize = true;
            this.lblMiddleInitial.Location = new System.Drawing.Point(125, 0);
            this.lblMiddleInitial.Name = "lblMiddleInitial";
            this.lblMiddleInitial.Size = new System.Drawing.Size(38, 13);
            this.lblMiddleInitial.TabIndex = 2;
            this.lblMiddleInitial.Text = "Middle";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(201, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(31, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last*";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(3, 19);
            this.txtFirstName.MaxLength = 11;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(116, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // txtMiddleInitial
            // 
            this.txtMiddleInitial.Location = new System.Drawing.Point(125, 19);
            this.txtMiddleInitial.MaxLength = 11;
            this.txtMiddleInitial.Name = "txtMiddleInitial";
            this.txtMiddleInitial.Size = new System.Drawing.Size(70, 20);
            this.txtMiddleInitial.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(201, 19);
            this.txtLastName.MaxLength = 18;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(116, 20);
            this.txtLastName.TabIndex = 5;
            // 
            // tabAddress
            // 
            this.tabAddress.Controls.Add(this.tableLayoutPanel7);
            this.tabAddress.Controls.Add(this.grpBillAddress);
            this.tabAddress.Location = new System.Drawing.Point(4, 22);
            this.tabAddress.Name = "tabAddress";
            this.tabAddress.Padding = new System.Windows.Forms.Padding(3);
            this.tabAddress.Size = new System.Drawing.Size(338, 426);
            this.tabAddress.TabIndex = 1;
            this.tabAddress.Text = "Address";
            this.tabAddress.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.lblSalesRep, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.txtSalesRep, 0, 1);
            this.tableLayoutPanel7.Location = new System.Drawing.Point(12, 231);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(314, 42);
            this.tableLayoutPanel7.TabIndex = 1;
            // 
            // lblSalesRep
            // 
            this.lblSalesRep.AutoSize = true;
            this.lblSalesRep.Location = new System.Drawing.Point(3, 0);
            this.lblSalesRep.Name = "lblSalesRep";
            this.lblSalesRep.Size = new System.Drawing.Size(110, 13);
            this.lblSalesRep.TabIndex = 0;
            this.lblSalesRep.Text = "Associate ID Number:";
            // 
            // txtSalesRep
            // 
            this.txtSalesRep.Location = new System.Drawing.Point(3, 19);
            this.txtSalesRep.MaxLength = 8;
            this.txtSalesRep.Name = "txtSalesRep";
            this.txtSalesRep.Size = new System.Drawing.Size(142, 20);
            this.txtSalesRep.TabIndex = 1;
            // 
            // grpBillAddress
            // 
            this.grpBillAddress.AutoSize = true;
            this.grpBillAddress.Controls.Add(this.tableLayoutPanel6);
            this.grpBillAddress.Controls.Add(this.tlBillAddress);
            this.grpBillAddress.Location = new System.Drawing.Point(6, 6);
            this.grpBillAddress.Name = "grpBillAddress";
            this.grpBillAddress.Size = new System.Drawing.Size(326, 219);
            this.grpBillAddress.TabIndex = 0;
            this.grpBillAddress.TabStop = false;
            this.grpBillAddress.Text = "Address*";
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel6.Controls.Add(this.txtMonthlyHousingCost, 0, 3);
            this.tableLayoutPanel6.Controls.Add(this.flowRentOrOwn, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.lblMonthlyMortgage, 0, 2);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(6, 119);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 4;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel6.Size = new System.Drawing.Size(314, 81);
            this.tableLayoutPanel6.TabIndex = 1;
            // 
            // txtMonthlyHousingCost
            // 
            this.txtMonthlyHousingCost.Location = new System.Drawing.Point(3, 58);
            this.txtMonthlyHousingCost.MaxLength = 9;
            this.txtMonthlyHousingCost.Name = "txtMonthlyHousingCost";
            this.txtMonthlyHousingCost.Size = new System.Drawing.Size(58, 20);
            this.txtMonthlyHousingCost.TabIndex = 3;
            // 
            // flowRentOrOwn
            // 
            this.flowRentOrOwn.Controls.Add(this.radioOwn);
            this.flowRentOrOwn.Controls.Add(this.radioRent);
            this.flowRentOrOwn.Controls.Add(this.radioOther);
            this.flowRentOrOwn.Location = new System.Drawing.Point(3, 16);
            this.flowRentOrOwn.Name = "flowRentOrOwn";
            this.flowRentOrOwn.Size = new System.Drawing.Size(164, 23);
            this.flowRentOrOwn.TabIndex = 1;
            // 
            // radioOwn
            // 
            this.radioOwn.AutoSize = true;
            this.radioOwn.Checked = true;
            this.radioOwn.Location = new System.Drawing.Point(3, 3);
            this.radioOwn.Name = "radioOwn";
            this.radioOwn.Size = new System.Drawing.Size(47, 17);
            this.radioOwn.TabIndex = 0;
            this.radioOwn.TabStop = true;
            this.radioOwn.Text = "Own";
            this.radioOwn.UseVisualStyleBackColor = true;
            // 
            // radioRent
            // 
            this.radioRent.AutoSize = true;
            this.radioRent.Location = new System.Drawing.Point(56, 3);
            this.radioRent.Name = "radioRent";
            this.radioRent.Size = new System.Drawing.Size(48, 17);
            this.radioRent.TabIndex = 1;
            this.radioRent.Text = "Rent";
            this.radioRent.UseVisualStyleBackColor = true;
            // 
            // radioOther
            // 
            this.radioOther.AutoSize = true;
            this.radioOther.Location = new System.Drawing.Point(110, 3);
            this.radioOther.Name = "radioOther";
            this.radioOther.Size = new System.Drawing.Size(51, 17);
            this.radioOther.TabIndex = 2;
            this.radioOther.Text = "Other";
            this.radioOther.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(98, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Residence Status:*";
            // 
            // lblMonthlyMortgage
            // 
            this.lblMonthlyMortgage.AutoSize = true;
            this.lblMonthlyMortgage.Location = new System.Drawing.Point(3, 42);
            this.lblMonthlyMortgage.Name = "lblMonthlyMortgage";
            this.lblMonthlyMortgage.Size = new System.Drawing.Size(181, 13);
            this.lblMonthlyMortgage.TabIndex = 2;
            this.lblMonthlyMortgage.Text = "Monthly Mortgage or Rent Payment:*";
            // 
            // tlBillAddress
            // 
            this.tlBillAddress.ColumnCount = 3;
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tlBillAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tlBillAddress.Controls.Add(this.txtBillZip, 2, 3);
            this.tlBillAddress.Controls.Add(this.lblBillZip, 2, 2);
            this.tlBillAddress.Controls.Add(this.cmbBillState, 1, 3);
            this.tlBillAddress.Controls.Add(this.txtBillAddr1, 0, 0);
            this.tlBillAddress.Controls.Add(this.txtBillAddr2, 0, 1);
            this.tlBillAddress.Controls.Add(this.lblBillState, 1, 2);
            this.tlBillAddress.Controls.Add(this.txtBillCity, 0, 3);
            this.tlBillAddress.Controls.Add(this.lblBillCity, 0, 2);
            this.tlBillAddress.Location = new System.Drawing.Point(6, 19);
            this.tlBillAddress.Name = "tlBillAddress";
            this.tlBillAddress.RowCount = 4;
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            this.tlBillAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tlBillAddress.Size = new System.Drawing.Size(314, 94);
            this.tlBillAddress.TabIndex = 0;
            // 
            // txtBillZip
            // 
            this.txtBillZip.Location = new System.Drawing.Point(267, 71);
            this.txtBillZip.Mask = "00000";
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(39, 20);
            this.txtBillZip.TabIndex = 7;
            this.txtBillZip.ValidatingType = typeof(int);
            // 
            // lblBillZip
            // 
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Location = new System.Drawing.Point(267, 52);
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.Size = new System.Drawing.Size(29, 13);
            this.lblBillZip.TabIndex = 6;
            this.lblBillZip.Text = "Zip:*";
            // 
            // cmbBillState
            // 
            this.cmbBillState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBillState.FormattingEnabled = true;
            this.cmbBillState.Location = new System.Drawing.Point(152, 71);
            this.cmbBillState.Name = "cmbBillState";
            this.cmbBillState.Size = new System.Drawing.Size(108, 21);
            this.cmbBillState.TabIndex = 5;
            // 
            // txtBillAddr1
            // 
            this.tlBillAddress.SetColumnSpan(this.txtBillAddr1, 3);
            this.txtBillAddr1.Location = new System.Drawing.Point(3, 3);
            this.txtBillAddr1.MaxLength = 64;
            this.txtBillAddr1.Name = "txtBillAddr1";
            this.txtBillAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtBillAddr1.TabIndex = 0;
            // 
            // txtBillAddr2
            // 
            this.tlBillAddress.SetColumnSpan(this.txtBillAddr2, 3);
            this.txtBillAddr2.Location = new System.Drawing.Point(3, 29);
            this.txtBillAddr2.MaxLength = 64;
            this.txtBillAddr2.Name = "txtBillAddr2";
            this.txtBillAddr2.Size = new System.Drawing.Size(292, 20);
            this.txtBillAddr2.TabIndex = 1;
            // 
            // lblBillState
            // 
            this.lblBillState.AutoSize = true;
            this.lblBillState.Location = new System.Drawing.Point(152, 52);
            this.lblBillState.Name = "lblBillState";
            this.lblBillState.Size = new System.Drawing.Size(39, 13);
            this.lblBillState.TabIndex = 4;
            this.lblBillState.Text = "State:*";
            // 
            // txtBillCity
            // 
            this.txtBillCity.Location = new System.Drawing.Point(3, 71);
            this.txtBillCity.MaxLength = 32;
            this.txtBillCity.Name = "txtBillCity";
            this.txtBillCity.Size = new System.Drawing.Size(142, 20);
            this.txtBillCity.TabIndex = 3;
            // 
            // lblBillCity
            // 
            this.lblBillCity.AutoSize = true;
            this.lblBillCity.Location = new System.Drawing.Point(3, 52);
            this.lblBillCity.Name = "lblBillCity";
            this.lblBillCity.Size = new System.Drawing.Size(31, 13);
            this.lblBillCity.TabIndex = 2;
            this.lblBillCity.Text = "City:*";
            // 
            // btnBack
            // 
            this.btnBack.Enabled = false;
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(84, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(165, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel5.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnNext, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.btnCancel, 2, 0);
            this.tableLayoutPanel5.Location = new System.Drawing.Point(115, 470);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 1;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel5.Size = new System.Drawing.Size(243, 29);
            this.tableLayoutPanel5.TabIndex = 1;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 495);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 102;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditApplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(370, 511);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tableLayoutPanel5);
            this.Controls.Add(this.tcAppl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Central Credit Application";
            this.tcAppl.ResumeLayout(false);
            this.tabApplicant.ResumeLayout(false);
            this.tabApplicant.PerformLayout();
            this.grpIncome.ResumeLayout(false);
            this.grpIncome.PerformLayout();
            this.tableIncome.ResumeLayout(false);
            this.tableIncome.PerformLayout();
            this.grpDL.ResumeLayout(false);
            this.grpDL.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.flowIDType.ResumeLayout(false);
            this.flowIDType.PerformLayout();
            this.grpInfo.ResumeLayout(false);
            this.grpInfo.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tabAddress.ResumeLayout(false);
            this.tabAddress.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.grpBillAddress.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.flowRentOrOwn.ResumeLayout(false);
            this.flowRentOrOwn.PerformLayout();
            this.tlBillAddress.ResumeLayout(false);
            this.tlBillAddress.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Shared error provider, with blinking turned off. Every Validate* method sets or clears
        /// its message on a field or label.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.MaskedTextBox txtPhone;
        private System.Windows.Forms.MaskedTextBox txtCompanyPhone;
        private System.Windows.Forms.MaskedTextBox txtBillZip;
        private System.Windows.Forms.TextBox txtOtherIncome;
        private System.Windows.Forms.TextBox txtIncome;
        private System.Windows.Forms.TextBox txtMonthlyHousingCost;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label lblSalesRep;
        private System.Windows.Forms.TextBox txtSalesRep;
        private System.Windows.Forms.Label lblVersion;
        /// <summary>
        /// Hidden by default; AlterUI shows it once the cutoff has passed.
        /// </summary>
        private System.Windows.Forms.Label lblIncomeNote;
    }
}
