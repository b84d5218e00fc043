/*
 * Windows Forms dialog that gathers a credit application for an applicant and an optional
 * co-applicant, checks it field by field and across fields, and submits it through
 * SecurePostRalnetraCreditApp. The constructor parses the incoming parameter string into
 * _creditApp, Load copies those values into the controls, and Shown runs a first validation pass
 * before setting _formShown, which gates the required flags. Leaving the first tab or pressing
 * Submit runs ValidateApplicantTab. Submit then copies the controls back into _creditApp,
 * processes it, and opens an approved, referred, pending or declined dialog according to the
 * result. All validators report through the shared ErrorProvider errors, and the caller reads the
 * outcome from Processed, AuthCode, the ID properties and GetResultString.
 */
namespace IxtaNia.Ralnetra
{
    using IxtaNia.Properties;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// One instance serves the whole dialog session. A Retry from an outcome dialog returns to the
    /// first tab with the same _creditApp and _result still held, and a second submit reuses that
    /// request object after refreshing the fields it assigns from the controls.
    /// </summary>
    internal class CreditApplication : Form
    {
        // URLs to the terms of service, privacy policy, and Electronic Agreement policy
        // hosted by the credit refinance company. 
        private const string ClickSubmitUrl = "http://www.acimacredit.com/clicking-submit-clean";
        private const string TermsUrl = "http://www.acimacredit.com/terms-conditions-clean/";
        private const string PrivacyUrl = "http://www.acimacredit.com/privacy-policy-clean/";
        private const string EsignUrl = "http://www.acimacredit.com/e-sign-policy-clean/";

        // Custom HTML used for a blank terms page.
        private const string LoadingHtml = "<html><style type=\"text/css\">body{font-family:Helvetica,Arial,sans-serif;font-size:13px;}</style><body><h3 style=\"margin:1em;text-align:center;\">Loading...</h3></body></html>";

        // Labels for field validation error messages.
        private const string RoutingNumberLabel = "Routing Number";
        private const string AccountNumberLabel = "Account Number";
        private const string DLNumberLabel = "DL Number";
        private const string SSNLabel = "SSN";
        /// <summary>
        /// Not a label. This is the text an untouched "90/90/0000" mask leaves once trimmed. Both
        /// the hire-date and the date-of-birth checks compare against it so that an empty mask
        /// counts as blank.
        /// </summary>
        private const string EmptyHireDate = "/  /";
        private const string PhoneLabel = "Primary Phone";
        private const string AltPhoneLabel = "Secondary Phone";
        private const string CompanyPhoneLabel = "Employer Phone";
        private const string RefPhoneLabel = "Reference Phone";
        private const string Ref2PhoneLabel = "Second Reference Phone";

        // Validation messages that get used in multiple places.
        public const string Err_Age = "Age must be between 18 and 105.";
        public const string Err_RoutingNumber = "Routing Number must be 9 digits.";
        public const string Err_LastPayDate = "Last Payday must be in the past.";
        public const string Err_NextPayDate = "Next Payday must be in the future.";
        /// <summary>
        /// {0} and {1} receive two of the label constants above, e.g. "Routing Number and SSN
        /// should not match each other." ValidateUniqueness shows the message on both controls.
        /// </summary>
        public const string Err_Unique = "{0} and {1} should not match each other.";
        /// <summary>
        /// {0} receives the display text constant for the selected pay frequency, such as
        /// MinWeeklyPayText, not the numeric minimum that the comparison uses.
        /// </summary>
        public const string Err_MinPaycheck = "Paycheck Amount must be at least {0}.";
        public const string Err_PayInterval = "Time between paychecks doesn't match pay frequency.";
        public const string Err_LastPayBeforeHire = "Last Payday cannot be before Hire Date.";
        public const string Err_LastPayBeforeBirth = "Last Payday cannot be before Date of Birth.";
        public const string Err_HireBeforeBirth = "Hire Date cannot be before Date of Birth.";
        public const string Err_SameDL = "Applicant and Co-applicant have the same Driver License.";
        public const string Err_SameSSN = "Applicant and Co-applicant have the same SSN.";
        public const string Err_SamePhone = "Applicant and Co-applicant have the same Primary Phone.";
        public const string Err_SameEmail = "Applicant and Co-applicant have the same Email.";

        /// <summary>
        /// Built at the end of Load around txtSSN and the card reader manager, and held in a field
        /// for as long as the form exists.
        /// </summary>
        private SensitiveDataFieldHandler _sensitiveDataHandler;

        /// <summary>
        /// Carries data both ways. The constructor and ApplyPrimaryCreditAppFields parse parameter
        /// strings into it, and Load copies it into the controls. BtnSubmit_Click copies the
        /// controls back before submitting, and GetResultString reads the name, address and email
        /// from it afterwards.
        /// </summary>
        private SecurePostRalnetraCreditApp _creditApp;
        /// <summary>
        /// Null until the first submit. BtnSubmit_Click sets it from _creditApp.Result right after
        /// ProcessCreditApplication, whether or not processing succeeded, so Processed, AuthCode
        /// and GetResultString all change meaning once a submit has run.
        /// </summary>
        private SecurePostResult _result;
        /// <summary>
        /// Created and initialised in Load from the configured card reader, then handed to the
        /// sensitive-data handler.
        /// </summary>
        private CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// Stays false until Shown has finished its first ValidateChildren pass. Every required
        /// flag passed to the validators is this value, the literal false, or a property that ANDs
        /// it in, so checks made before then never report a blank field as missing.
        /// </summary>
        private bool _formShown;

        /// <summary>
        /// Gets the authorization code from the result of submitting the credit application.
        /// </summary>
        public string AuthCode => this._result?.AuthCode;

        /// <summary>
        /// Gets the Ralnetra Lease Number associated to credit application.
        /// </summary>
        public string LeaseNumber { get; private set; }

        /// <summary>
        /// Gets the Ralnetra Order ID associated to the credit application.
        /// </summary>
        public string OrderId { get; private set; }

        /// <summary>
        /// Gets the Ralnetra Transaction ID associated to the credit application.
        /// </summary>
        public string TransactionId { get; private set; }

        /// <summary>
        /// Only tells whether a submit has stored a result. Acceptance is a separate matter, read
        /// from _result.Accepted in GetResultString.
        /// </summary>
        public bool Processed => this._result != null;

        /// <summary>
        /// Static, so a caller can report an account without Ralnetra processing without
        /// constructing the form.
        /// </summary>
        public static void RalnetraNotSupported()
        {
            MessageBox.Show("This account is not configured for Ralnetra processing.\nPlease contact support.", "Ralnetra Not Supported", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Parses the initial parameters before the designer builds the controls. The parsed values
        /// reach the controls only later, in CreditApplication_Load. The list items are added here
        /// so that Load's SelectState and Text assignments find matching entries in the drop-down
        /// lists.
        /// </summary>
        public CreditApplication(string initParams)
        {
            _formShown = false;

            this._creditApp = new SecurePostRalnetraCreditApp();
            this._creditApp.Parse(initParams);

            // Must come before every statement below, since they all use designer-created
            // controls.
            InitializeComponent();

            this.Icon = Resources.DraviLio;

            // Populate value lists in UI
            this.listState.Items.AddRange(USStates.StateNames);
            this.listDLState.Items.AddRange(USStates.StateNames);
            this.listCoState.Items.AddRange(USStates.StateNames);
            this.listCoDLState.Items.AddRange(USStates.StateNames);

            // These lists take their order from the two arrays. HireDateRequired, IsSelfEmployed
            // and the pay-frequency switches test raw indices, so the arrays' order has to match
            // those index checks.
            this.listIncomeSource.Items.AddRange(SecurePostRalnetraCreditApp.IncomeSourcesText);
            this.listPayFrequency.Items.AddRange(SecurePostRalnetraCreditApp.PayFrequenciesText);
            this.listCoIncomeSource.Items.AddRange(SecurePostRalnetraCreditApp.IncomeSourcesText);
            this.listCoPayFrequency.Items.AddRange(SecurePostRalnetraCreditApp.PayFrequenciesText);

            // Attempt to wire in handling when any of the form controls are changed. We don't
            // want to validate them as soon as they thange, but we do want to re-attempt
            // validation when focus moves away from the control (on the Validated event).
            this.txtFirstName.Validated += this.TxtFirstName_Validated;
            this.txtLastName.Validated += this.TxtLastName_Validated;
            this.txtAddress1.Validated += this.TxtAddress1_Validated;
            this.txtCity.Validated += this.TxtCity_Validated;
            this.listState.Validated += this.ListState_Validated;
            this.txtZip.Validated += this.TxtZip_Validated;
            this.txtPhone.Validated += this.TxtPhone_Validated;
            this.txtAltPhone.Validated += this.TxtAltPhone_Validated;
            this.txtEmail.Validated += this.TxtEmail_Validated;
            this.txtSSN.Validated += this.TxtSSN_Validated;
            this.txtDOB.Validated += this.TxtDOB_Validated;
            this.txtDLNum.Validated += this.TxtDLNum_Validated;
            this.listDLState.Validated += this.ListDLState_Validated;
            this.txtRoutingNumber.Validated += this.TxtRoutingNumber_Validated;
            this.txtAccountNumber.Validated += this.TxtAccountNumber_Validated;
            this.txtPaycheckAmount.Validated += this.TxtPaycheckAmount_Validated;
            this.listIncomeSource.Validated += this.ListIncomeSource_Validated;
            // Handled on SelectedIndexChanged, not Validated, so the asterisks on the employer
            // phone and hire date labels update as soon as the selection changes.
            this.listIncomeSource.SelectedIndexChanged += this.ListIncomeSource_SelectedIndexChanged;
            this.txtCompanyName.Validated += this.TxtCompanyName_Validated;
            this.txtCompanyPhone.Validated += this.TxtCompanyPhone_Validated;
            this.txtHireDate.Validated += this.TxtHireDate_Validated;
            this.listPayFrequency.Validated += this.ListPayFrequency_Validated;
            this.dateTimeLastPaydate.Validated += this.DateTimeLastPaydate_Validated;
            this.dateTimeNextPaydate.Validated += this.DateTimeNextPaydate_Validated;

            // Make sure the Co-applicant tab is not visible by default, we'll
            // only show it if there's an active co-applicant flow happening.
            this.tabsApplication.TabPages.Remove(this.tabCoApplicant);
        }

        /// <summary>
        /// Builds newline-separated KEY=VALUE lines for the caller. With no result it writes only
        /// "RESULT=NONE" and an empty "DETAIL=". Otherwise RESULT is ACCEPTED when Accepted is set
        /// and DECLINED in every other case, including referrals and pending outcomes, and DETAIL
        /// carries the auth code. The name and address lines come from _creditApp, i.e. the values
        /// copied from the controls at submit.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder result = new StringBuilder();
            if (this._result == null)
            {
                result.AppendLine("RESULT=NONE");
                result.AppendLine("DETAIL=");
            }
            else
            {
                result.Append("RESULT=").AppendLine(this._result.Accepted ? "ACCEPTED" : "DECLINED");
                result.Append("DETAIL=").AppendLine(this._result.AuthCode);
                // TransactionId and OrderId are set only when processing succeeded. After a failed
                // submit they are still null and the result's own IDs are written instead.
                result.Append("TRANSACTIONID=").AppendLine(!string.IsNullOrEmpty(this.TransactionId) ? this.TransactionId : this._result.TransactionID);
                result.Append("ORDERID=").AppendLine(!string.IsNullOrEmpty(this.OrderId) ? this.OrderId : this._result.OrderID);

                // Read through the result's string indexer. A null or empty limit leaves the
                // CREDITLIMIT line out entirely rather than writing an empty value.
                if (!string.IsNullOrEmpty(this._result["CREDITLIMIT"]))
                {
                    result.Append("CREDITLIMIT=").AppendLine(this._result["CREDITLIMIT"]);
                }

                result.Append("FIRSTNAME=").AppendLine(this._creditApp.FirstName);
                result.Append("LASTNAME=").AppendLine(this._creditApp.LastName);
                result.Append("ADDRESS1=").AppendLine(this._creditApp.Address1);
                result.Append("ADDRESS2=").AppendLine(this._creditApp.Address2);
                result.Append("CITY=").AppendLine(this._creditApp.City);
                result.Append("STATE=").AppendLine(this._creditApp.State);
                result.Append("ZIPCODE=").AppendLine(this._creditApp.Zip);
                result.Append("EMAIL=").AppendLine(this._creditApp.Email);
            }

            return result.ToString();
        }

        /// <summary>
        /// Parses extra parameters into the same request object. Load copies _creditApp into the
        /// controls only once, so values parsed after Load never appear in the form, and any field
        /// that BtnSubmit_Click assigns from a control is overwritten at submit.
        /// </summary>
        public void ApplyPrimaryCreditAppFields(string fields)
        {
            this._creditApp.Parse(fields);
        }

        /// <summary>
        /// Runs after the constructor and before Shown. It applies the placement options, starts
        /// the card reader, copies each stored field into its control and sets up SSN
        /// sensitive-data handling. Setting listIncomeSource.Text here raises SelectedIndexChanged
        /// while _formShown is false, so the employer phone and hire date labels get their plain,
        /// no-asterisk text.
        /// </summary>
        private void CreditApplication_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
            {
                // Replaces the designer's CenterParent start position when the configuration asks
                // for screen centring.
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // Created before the sensitive-data handler at the end of this method, which receives
            // it.
            this._cardReaderMgr = new CardReaderMgr();
            this._cardReaderMgr.Init(QuataTra.Parameters.CardReader);

            this.lblVersion.Text = DalvoNo.Version.ToString();

            this.txtFirstName.Text = this._creditApp.FirstName;
            this.txtMiddleName.Text = this._creditApp.MiddleName;
            this.txtLastName.Text = this._creditApp.LastName;

            this.txtAddress1.Text = this._creditApp.Address1;
            this.txtAddress2.Text = this._creditApp.Address2;
            this.txtCity.Text = this._creditApp.City;
            // SelectState converts the stored value through USStates.StateName and leaves the list
            // untouched when the value is null or empty.
            this.SelectState(this.listState, this._creditApp.State);
            this.txtZip.Text = this._creditApp.Zip;

            this.txtPhone.Text = this._creditApp.Phone;
            this.txtAltPhone.Text = this._creditApp.Mobile;
            this.txtEmail.Text = this._creditApp.Email;

            this.txtSSN.Text = this._creditApp.SSNum;
            this.txtDOB.Text = this._creditApp.DOBString;
            this.txtDLNum.Text = this._creditApp.DLNum;
            this.SelectState(this.listDLState, this._creditApp.DLNumState);

            this.txtRoutingNumber.Text = this._creditApp.RoutingNumber;
            this.txtAccountNumber.Text = this._creditApp.AccountNumber;
            this.txtPaycheckAmount.Text = this._creditApp.PaycheckAmount;
            // Guarded so that an absent income source leaves SelectedIndex at -1. The list's text
            // is then empty, and ValidateReqField reports it as required once the form has been
            // shown.
            if (this._creditApp.HasIncomeSource)
            {
                this.listIncomeSource.Text = this._creditApp.IncomeSourceText;
            }
            this.txtCompanyName.Text = this._creditApp.EmployerName;
            this.txtCompanyPhone.Text = this._creditApp.CompanyPhone;
            this.txtHireDate.Text = this._creditApp.HireDate;
            // Same guard for the pay frequency: without a stored value the list stays unselected
            // and fails the required check later.
            if (this._creditApp.HasPayFrequency)
            {
                this.listPayFrequency.Text = this._creditApp.PayFrequencyText;
            }
            this.chkDirectDeposit.Checked = this._creditApp.DirectDeposit;

            this.dateTimeLastPaydate.Text = this._creditApp.LastPaydate;
            this.dateTimeNextPaydate.Text = this._creditApp.NextPaydate;

            // Index 0 is "Mine" in the designer's item list, and BtnSubmit_Click treats index 0 as
            // the applicant's own number.
            this.listAltPhoneOwner.SelectedIndex = 0;

            // Set up the sensitive data handling
            this.txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;  // Only needed for the SSN (so far)
            // Each array holds one entry: txtSSN and PinPadPrompts.SSN. That is the same prompt
            // whose descriptor was placed on the SSN box's AccessibleName just above.
            this._sensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] { this.txtSSN },
                new PinPadPrompts[] { PinPadPrompts.SSN });
            this._sensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);
        }

        /// <summary>
        /// Runs once, after the form first appears. ValidateChildren is called while _formShown is
        /// still false, so every Validated handler runs with its required flag false and blank
        /// fields pass. A non-blank value can still fail; for example, ValidateRoutingNumberField
        /// flags anything that is not 9 digits regardless of the flag. Only afterwards is
        /// _formShown set, which makes later checks strict.
        /// </summary>
        private void CreditApplication_Shown(object sender, EventArgs e)
        {
            // Force focus because this form is @topmost
            PInvoke.SetForegroundWindow(this.Handle);

            // Force all fields to validate, but don't move controls around or set them
            // to their corrected values. We do this to establish initial validation state.
            this.ValidateChildren(ValidationConstraints.Selectable);
            // Must follow ValidateChildren. Setting it earlier would make the initial pass mark
            // every empty required field.
            this._formShown = true;

            // Display a loading message in the terms page.
            webBrowserTerms.DocumentText = LoadingHtml;
        }

        /// <summary>
        /// Helper that indicates whether the "Hire Date" is required for the factors and fields the customer
        /// has indicated.
        /// </summary>
        private bool HireDateRequired => this._formShown && (this.listIncomeSource.SelectedIndex == 0 /* Employed */ || this.listIncomeSource.SelectedIndex == 1 /* Seasonal */);

        /// <summary>
        /// Helper that indicates whether the "Co-applicant Hire Date" is required for the factors and fields
        /// the customer has indicated.
        /// </summary>
        private bool CoHireDateRequired => this._formShown && (this.listCoIncomeSource.SelectedIndex == 0 /* Employed */ || this.listCoIncomeSource.SelectedIndex == 1 /* Seasonal */);

        /// <summary>
        /// Index 2 of IncomeSourcesText. ValidateApplicantTab uses it to skip the phone-uniqueness
        /// checks for a self-employed applicant.
        /// </summary>
        private bool IsSelfEmployed => this._formShown && this.listIncomeSource.SelectedIndex == 2; // Self-employed

        /// <summary>
        /// Co-applicant counterpart, read by ValidateCoApplicantTab for the same purpose.
        /// </summary>
        private bool IsCoSelfEmployed => this._formShown && this.listCoIncomeSource.SelectedIndex == 2; // Self-employed

        #region Length-based field validation
        /// <summary>
        /// Each handler below runs after its control loses focus and re-checks only that control.
        /// ValidateApplicantTab calls the same helpers again when the whole tab is checked.
        /// </summary>
        private void TxtFirstName_Validated(object sender, EventArgs e)
        {
            // The error icon goes on lblFirstName, not on the text box.
            this.ValidateNameField(this.txtFirstName, this.lblFirstName, this._formShown);
        }

        private void TxtLastName_Validated(object sender, EventArgs e)
        {
            this.ValidateNameField(this.txtLastName, this.lblLastName, this._formShown);
        }

        private void TxtAddress1_Validated(object sender, EventArgs e)
        {
            this.ValidateAddressField(this.txtAddress1, this._formShown);
        }

        private void TxtCity_Validated(object sender, EventArgs e)
        {
            this.ValidateCityField(this.txtCity, this.txtCity, this._formShown);
        }

        private void ListState_Validated(object sender, EventArgs e)
        {
            // Goes through ValidateResidentField, which can open a message box, so leaving the
            // list with a refused state selected shows the box every time focus moves away.
            this.ValidateResidentField(this.listState, this._formShown);
        }

        private void TxtZip_Validated(object sender, EventArgs e)
        {
            this.ValidateZipField(this.txtZip, this.txtZip, this._formShown);
        }

        private void TxtPhone_Validated(object sender, EventArgs e)
        {
            // Primary phone is required once the form is shown. The employer and reference phones
            // use their own flags below.
            this.ValidatePhoneField(this.txtPhone, this._formShown);
        }

        private void TxtAltPhone_Validated(object sender, EventArgs e)
        {
            // The alt phone is optional in some circumstances
            this.ValidatePhoneField(this.txtAltPhone, false);
        }

        private void TxtEmail_Validated(object sender, EventArgs e)
        {
            this.ValidateEmailField(this.txtEmail, this._formShown);
        }

        private void TxtSSN_Validated(object sender, EventArgs e)
        {
            this.ValidateSSNField(this.txtSSN, this._formShown);
        }

        private void TxtDOB_Validated(object sender, EventArgs e)
        {
            this.ValidateDOBField(this.txtDOB, this._formShown);
        }

        private void TxtDLNum_Validated(object sender, EventArgs e)
        {
            // Only presence is checked. The driver license number has no format rule in this form.
            this.ValidateReqField(this.txtDLNum, this._formShown);
        }

        private void ListDLState_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listDLState, this._formShown);
        }

        private void TxtRoutingNumber_Validated(object sender, EventArgs e)
        {
            // Blank input is judged by the required flag. Non-blank input must reduce to 9
            // characters in ValidateRoutingNumberField.
            this.ValidateRoutingNumberField(this.txtRoutingNumber, this._formShown);
        }

        private void TxtAccountNumber_Validated(object sender, EventArgs e)
        {
            this.ValidateAccountNumberField(this.txtAccountNumber, this._formShown);
        }

        private void TxtPaycheckAmount_Validated(object sender, EventArgs e)
        {
            // On success the amount is rewritten in "#,#0.00" form, which ValidateApplicantTab
            // later parses with decimal.Parse.
            this.ValidatePaycheckAmountField(this.txtPaycheckAmount, this._formShown);
        }

        private void ListIncomeSource_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listIncomeSource, this._formShown);
        }

        /// <summary>
        /// Only the label text changes here. Whether the fields are actually required is decided
        /// again by HireDateRequired at each validation. A selection set during Load, before
        /// _formShown, always takes the else branch.
        /// </summary>
        private void ListIncomeSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.HireDateRequired)
            {
                this.lblCompanyPhone.Text = "Employer Phone*";
                this.lblHireDate.Text = "Hire Date*";
            }
            else
            {
                // Restores the constant without the asterisk. The hire date label has no constant,
                // so its plain text is written inline.
                this.lblCompanyPhone.Text = CompanyPhoneLabel;
                this.lblHireDate.Text = "Hire Date";
            }
        }

        private void TxtCompanyName_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.txtCompanyName, this._formShown);
        }

        private void TxtCompanyPhone_Validated(object sender, EventArgs e)
        {
            // Required only for the employed and seasonal income sources, matching the asterisk
            // set in ListIncomeSource_SelectedIndexChanged.
            this.ValidatePhoneField(this.txtCompanyPhone, this.HireDateRequired);
        }

        private void TxtHireDate_Validated(object sender, EventArgs e)
        {
            // Same flag as the employer phone. When it is false, a blank or untouched mask passes.
            this.ValidateHireDateField(this.txtHireDate, this.HireDateRequired);
        }

        private void ListPayFrequency_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listPayFrequency, this._formShown);
        }

        private void DateTimeLastPaydate_Validated(object sender, EventArgs e)
        {
            // A last payday after today fails with Err_LastPayDate.
            this.ValidateLastPaydateField(this.dateTimeLastPaydate, this._formShown);
        }

        private void DateTimeNextPaydate_Validated(object sender, EventArgs e)
        {
            // A next payday before today fails with Err_NextPayDate.
            this.ValidateNextPaydateField(this.dateTimeNextPaydate, this._formShown);
        }

        private void TxtRef1Name_Validated(object sender, EventArgs e)
        {
            // For the reference names the error icon goes on the text box itself, not on a label.
            this.ValidateNameField(this.txtRef1Name, this.txtRef1Name, this._formShown);
        }

        private void TxtRef1Phone_Validated(object sender, EventArgs e)
        {
            this.ValidatePhoneField(this.txtRef1Phone, this._formShown);
        }

        private void TxtRef2Name_Validated(object sender, EventArgs e)
        {
            this.ValidateNameField(this.txtRef2Name, this.txtRef2Name, this._formShown);
        }

        private void TxtRef2Phone_Validated(object sender, EventArgs e)
        {
            this.ValidatePhoneField(this.txtRef2Phone, this._formShown);
        }

        private void TxtCoFirstName_Validated(object sender, EventArgs e)
        {
            // The co-applicant handlers mirror the applicant ones field for field. Name errors go
            // on the co-applicant labels.
            this.ValidateNameField(this.txtCoFirstName, this.lblCoFirstName, this._formShown);
        }

        private void TxtCoLastName_Validated(object sender, EventArgs e)
        {
            this.ValidateNameField(this.txtCoLastName, this.lblCoLastName, this._formShown);
        }

        private void TxtCoAddress1_Validated(object sender, EventArgs e)
        {
            this.ValidateAddressField(this.txtCoAddress1, this._formShown);
        }

        private void TxtCoCity_Validated(object sender, EventArgs e)
        {
            this.ValidateCityField(this.txtCoCity, this.txtCoCity, this._formShown);
        }

        private void ListCoState_Validated(object sender, EventArgs e)
        {
            // The co-applicant state gets only the plain required check, without the residency
            // block applied to the applicant.
            this.ValidateReqField(this.listCoState, this._formShown);
        }

        private void TxtCoZip_Validated(object sender, EventArgs e)
        {
            this.ValidateZipField(this.txtCoZip, this.txtCoZip, this._formShown);
        }

        private void TxtCoPhone_Validated(object sender, EventArgs e)
        {
            this.ValidatePhoneField(this.txtCoPhone, this._formShown);
        }

        private void TxtCoAltPhone_Validated(object sender, EventArgs e)
        {
            // The alt phone is optional in some circumstances
            this.ValidatePhoneField(this.txtCoAltPhone, false);
        }

        private void TxtCoEmail_Validated(object sender, EventArgs e)
        {
            this.ValidateEmailField(this.txtCoEmail, this._formShown);
        }

        private void TxtCoSSN_Validated(object sender, EventArgs e)
        {
            this.ValidateSSNField(this.txtCoSSN, this._formShown);
        }

        private void TxtCoDOB_Validated(object sender, EventArgs e)
        {
            this.ValidateDOBField(this.txtCoDOB, this._formShown);
        }

        private void TxtCoDLNum_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.txtCoDLNum, this._formShown);
        }

        private void ListCoDLState_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listCoDLState, this._formShown);
        }

        private void TxtCoPaycheckAmount_Validated(object sender, EventArgs e)
        {
            this.ValidatePaycheckAmountField(this.txtCoPaycheckAmount, this._formShown);
        }

        private void ListCoIncomeSource_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listCoIncomeSource, this._formShown);
        }

        private void TxtCoCompanyName_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.txtCoCompanyName, this._formShown);
        }

        private void TxtCoCompanyPhone_Validated(object sender, EventArgs e)
        {
            this.ValidatePhoneField(this.txtCoCompanyPhone, this._formShown);
        }

        private void TxtCoHireDate_Validated(object sender, EventArgs e)
        {
            this.ValidateHireDateField(this.txtCoHireDate, this._formShown);
        }

        private void ListCoPayFrequency_Validated(object sender, EventArgs e)
        {
            this.ValidateReqField(this.listCoPayFrequency, this._formShown);
        }

        private void DateTimeCoLastPaydate_Validated(object sender, EventArgs e)
        {
            this.ValidateLastPaydateField(this.dateTimeCoLastPaydate, this._formShown);
        }

        private void DateTimeCoNextPaydate_Validated(object sender, EventArgs e)
        {
            this.ValidateNextPaydateField(this.dateTimeCoNextPaydate, this._formShown);
        }

        /// <summary>
        /// Shorthand that puts any error icon on the control being checked.
        /// </summary>
        private bool ValidateReqField(Control control, bool required)
        {
            return this.ValidateReqField(control, control, required);
        }

        /// <summary>
        /// When required, the trimmed text goes to FieldValidation.ValidateRequired, which supplies
        /// the message. When not required, the field always passes and is only trimmed in place if
        /// it had surrounding whitespace. For a ComboBox the Text is the selected item's text, so a
        /// list with nothing selected fails when required.
        /// </summary>
        private bool ValidateReqField(Control control, Control errorControl, bool required)
        {
            string sanitized = control.Text.Trim();
            string errorMessage = null;
            bool valid = true;

            if (required)
            {
                valid = FieldValidation.ValidateRequired(control.Text.Trim(), out errorMessage);
            }
            else if (sanitized != control.Text)
            {
                control.Text = sanitized;
            }

            // Called on every path. A null message removes any icon left by an earlier failure on
            // errorControl.
            this.errors.SetError(errorControl, errorMessage);

            return valid;
        }

        /// <summary>
        /// Name rules and the message come from FieldValidation.ValidateApplicantName. The raw,
        /// untrimmed text is passed here, unlike in the address and city helpers.
        /// </summary>
        private bool ValidateNameField(Control control, Control errorControl, bool required)
        {
            string errorMessage;
            bool valid = FieldValidation.ValidateApplicantName(control.Text, required, out errorMessage);

            this.errors.SetError(errorControl, errorMessage);

            return valid;
        }

        /// <summary>
        /// Treats an untouched mask as null and lets FieldValidation.ValidateDOB check presence and
        /// format. It then writes the returned string back and applies the inclusive 18 to 105 age
        /// range from Err_Age.
        /// </summary>
        private bool ValidateDOBField(Control control, bool required)
        {
            string errorMessage, validString;

            // Blank out DOB if the mask is completely empty
            string text = control.Text.Trim();
            // txtDOB uses the same "90/90/0000" mask as the hire date, so the same empty-mask text
            // applies.
            if (text == EmptyHireDate)
            {
                text = null;
            }

            bool valid = FieldValidation.ValidateDOB(text, required, out errorMessage, out validString);

            // No age check runs when validString is null, even if the field passed.
            if (valid && validString != null)
            {
                control.Text = validString;
                DateTime bday = DateTime.Parse(validString);
                // Age in whole years: the year difference, less one if this year's birthday is
                // still ahead. For someone whose 18th birthday is tomorrow the difference is 18,
                // bday > Today.AddYears(-18) holds, age becomes 17 and the check fails. On the
                // birthday itself the two dates are equal and age stays 18.
                int age = DateTime.Today.Year - bday.Year;
                if (bday > DateTime.Today.AddYears(-age))
                {
                    age--;
                }

                // Inclusive bounds: ages 18 and 105 both pass.
                if (age < 18 || age > 105)
                {
                    valid = false;
                    errorMessage = Err_Age;
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Only presence and format are checked, through FieldValidation.ValidateSSN. Unlike the
        /// phone and DOB helpers, this one never writes validString back, so the masked text stays
        /// as typed.
        /// </summary>
        private bool ValidateSSNField(Control control, bool required)
        {
            string errorMessage, validString;

            // Blank out SSN if the mask is completely empty
            string text = control.Text.Trim();
            // The "000-00-0000" mask leaves "-  -" after trimming when nothing has been typed.
            if (text == "-  -")
            {
                text = null;
            }

            bool valid = FieldValidation.ValidateSSN(text, required, out errorMessage, out validString);

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// The masked phone boxes use ExcludePromptAndLiterals, so control.Text holds digits only.
        /// On success the text is replaced with validString from FieldValidation.ValidatePhone.
        /// </summary>
        private bool ValidatePhoneField(Control control, bool required)
        {
            string errorMessage, validString;

            bool valid = FieldValidation.ValidatePhone(control.Text, required, out errorMessage, out validString);

            if (valid)
            {
                control.Text = validString;
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Same pattern as the phone helper: on success the control takes the validString returned
        /// by FieldValidation.ValidateEmail.
        /// </summary>
        private bool ValidateEmailField(Control control, bool required)
        {
            string errorMessage, validString;

            bool valid = FieldValidation.ValidateEmail(control.Text, required, out errorMessage, out validString);

            if (valid)
            {
                control.Text = validString;
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// The trimmed text is validated but not written back, so surrounding spaces stay in the
        /// box.
        /// </summary>
        private bool ValidateAddressField(Control control, bool required)
        {
            string errorMessage;
            bool valid = FieldValidation.ValidateApplicantPrimaryAddress(control.Text.Trim(), required, out errorMessage);

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Takes a separate errorControl, though both callers pass the city box itself. As with the
        /// address, the trimmed text is checked and not written back.
        /// </summary>
        private bool ValidateCityField(Control control, Control errorControl, bool required)
        {
            string errorMessage;
            bool valid = FieldValidation.ValidateCity(control.Text.Trim(), required, out errorMessage);

            this.errors.SetError(errorControl, errorMessage);

            return valid;
        }

        /// <summary>
        /// Runs the plain required check first and only then the residency block. The four listed
        /// state names are refused and also announced in a message box. Whenever the list is
        /// non-empty, its icon is reset to msg, which clears an earlier error when any other state
        /// is selected.
        /// </summary>
        private bool ValidateResidentField(Control control, bool required)
        {
            bool valid = this.ValidateReqField(control, required);

            // Skipped when the required check failed or the list is empty, so the required message
            // is not overwritten.
            if (valid && !string.IsNullOrEmpty(control.Text))
            {
                string msg = null;
                if (control.Text == "Minnesota"
                        || control.Text == "New Jersey"
                        || control.Text == "Wisconsin"
                        || control.Text == "Wyoming")
                {
                    msg = "Ralnetra not available to residents of " + control.Text;
                    valid = false;
                    MessageBox.Show(this, msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                this.errors.SetError(control, msg);
            }

            return valid;
        }

        /// <summary>
        /// The five-digit mask fixes the shape. FieldValidation.ValidateZip decides validity and
        /// supplies the text written back on success.
        /// </summary>
        private bool ValidateZipField(Control control, Control errorControl, bool required)
        {
            string errorMessage, validString;
            bool valid = FieldValidation.ValidateZip(control.Text.Trim(), required, out errorMessage, out validString);

            if (valid)
            {
                control.Text = validString;
            }

            this.errors.SetError(errorControl, errorMessage);

            return valid;
        }

        /// <summary>
        /// Validation as defined by Routing Number on New Account request.
        /// </summary>
        /// <param name="control">The control to validate and update with error messages.</param>
        /// <param name="required">True = field is required for the form to be valid; otherwise, false.</param>
        private bool ValidateRoutingNumberField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            // Blank input is judged only by the required flag.
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                string filteredText = Validation.DigitsOnly(text);
                // Non-blank input must yield exactly 9 characters from Validation.DigitsOnly. A
                // result of 8 or 10 characters fails with Err_RoutingNumber.
                if (string.IsNullOrEmpty(filteredText) || filteredText.Length != 9)
                {
                    valid = false;
                    errorMessage = Err_RoutingNumber;
                }
                else if (filteredText != control.Text)
                {
                    control.Text = filteredText;
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Validation as defined by Account Number on New Account request.
        /// </summary>
        /// <param name="control">The control to validate and update with error messages.</param>
        /// <param name="required">True = field is required for the form to be valid; otherwise, false.</param>
        private bool ValidateAccountNumberField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            // Same shape as the routing check but with no length rule. Any non-empty DigitsOnly
            // result passes, bounded only by the box's MaxLength of 32.
            if (string.IsNullOrEmpty(text) == true)
            {
                valid = (required == false);
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                string filteredText = Validation.DigitsOnly(text);
                if (string.IsNullOrEmpty(filteredText) == true)
                {
                    valid = false;
                    errorMessage = "This value may only consist of numeric digits.";
                }
                else if (filteredText != control.Text)
                {
                    control.Text = filteredText;
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Removes every "$", parses the rest as a decimal and requires a value above zero. On
        /// success the box is reformatted with "#,#0.00": "$1234.5" becomes "1,234.50" and "0.5"
        /// becomes "0.50". "0" or "abc" gives "Invalid amount."
        /// </summary>
        private bool ValidatePaycheckAmountField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                decimal amount = 0;
                if (text.Contains("$"))
                {
                    text = text.Replace("$", string.Empty);
                }

                valid = decimal.TryParse(text, out amount) && amount > 0;
                if (valid)
                {
                    // The comma-grouped text parses again under decimal's default number style, so
                    // re-validating an already formatted amount leaves it unchanged.
                    control.Text = amount.ToString("#,#0.00");
                    errorMessage = null;
                }
                else
                {
                    errorMessage = "Invalid amount.";
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Ensures the specified text control contains a valid Hire Date per the factors and fields in the
        /// overall Credit Application.
        /// </summary>
        /// <param name="control">The control to validate and update with error messages.</param>
        /// <param name="required">True = field is required for the form to be valid; otherwise, false.</param>
        private bool ValidateHireDateField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            // An untouched mask counts as blank, so the required flag alone decides the outcome.
            if (string.IsNullOrEmpty(text) || text == EmptyHireDate)
            {
                valid = !required;
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                DateTime parsedDate;
                valid = DateTime.TryParse(text, out parsedDate);
                if (!valid)
                {
                    errorMessage = "This field is required.";
                }
                else if (text != control.Text)
                {
                    control.Text = parsedDate.ToString("MM/dd/yyyy");
                }
            }

            errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Ensures the specified text control contains a valid Last Paydate per the factors and fields in the
        /// overall Credit Application.
        /// </summary>
        /// <param name="control">The control to validate and update with error messages.</param>
        /// <param name="required">True = field is required for the form to be valid; otherwise, false.</param>
        private bool ValidateLastPaydateField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            // Blank input is judged only by the required flag. Non-blank text is parsed and
            // compared with today.
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                DateTime parsedDate;
                valid = DateTime.TryParse(text, out parsedDate);
                if (!valid)
                {
                    errorMessage = "This field is required.";
                }
                else if (parsedDate > DateTime.Today)
                {
                    valid = false;
                    errorMessage = Err_LastPayDate;
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }

        /// <summary>
        /// Ensures the specified text control contains a valid Next Paydate per the factors and fields in the
        /// overall Credit Application.
        /// </summary>
        /// <param name="control">The control to validate and update with error messages.</param>
        /// <param name="required">True = field is required for the form to be valid; otherwise, false.</param>
        private bool ValidateNextPaydateField(Control control, bool required)
        {
            string text = control.Text.Trim();
            string errorMessage = null;

            bool valid = true;
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                errorMessage = valid ? null : "This field is required.";
            }
            else
            {
                DateTime parsedDate;
                valid = DateTime.TryParse(text, out parsedDate);
                if (!valid)
                {
                    errorMessage = "This field is required.";
                }
                else if (parsedDate < DateTime.Today)
                {
                    valid = false;
                    errorMessage = Err_NextPayDate;
                }
            }

            this.errors.SetError(control, errorMessage);

            return valid;
        }
        #endregion

        #region General field comparison validation
        /// <summary>
        /// Compares the raw Text of two controls. On a match it writes the formatted Err_Unique
        /// message to both controls and to error. On no match it changes neither, so icons already
        /// on them stay. For masked phone boxes the comparison is on digits only, since their Text
        /// excludes literals.
        /// </summary>
        private bool ValidateUniqueness(Control field1, string field1Label, Control field2, string field2Label, ref string error)
        {
            bool valid = (field1.Text != field2.Text);
            if (!valid)
            {
                error = string.Format(Err_Unique, field1Label, field2Label);
                this.errors.SetError(field1, error);
                this.errors.SetError(field2, error);
            }

            return valid;
        }

        /// <summary>
        /// On failure only error and the icon are set. The caller's final test on error is what
        /// turns this into a failed validation.
        /// </summary>
        private void ValidatePaycheckAmountConstraint(decimal paycheckAmount, decimal minPay, string payText, Control field, ref string error)
        {
            if (paycheckAmount < minPay)
            {
                error = string.Format(Err_MinPaycheck, payText);
                this.errors.SetError(field, error);
            }
        }

        /// <summary>
        /// Inclusive bounds. A 14-day gap passes limits of 13 and 15 and fails limits of 6 and 8.
        /// Both paydate pickers get the icon.
        /// </summary>
        private void ValidateDaysBetweenPaychecks(int daysBetweenPaydates, int minDays, int maxDays, Control lastPaydate, Control nextPaydate, ref string error)
        {
            if (daysBetweenPaydates < minDays || daysBetweenPaydates > maxDays)
            {
                error = Err_PayInterval;
                this.errors.SetError(lastPaydate, error);
                this.errors.SetError(nextPaydate, error);
            }
        }
        #endregion

        /// <summary>
        /// Works in two stages. First every field helper runs joined by &amp;=, not &amp;&amp;, so
        /// all of them execute and every bad field shows its icon at once. Only if all pass do the
        /// cross-field rules run: uniqueness among routing, account, txtDLNum and SSN values, phone
        /// uniqueness, date ordering against birth and hire dates, and finally the paycheck minimum
        /// and pay interval.
        /// </summary>
        private bool ValidateApplicantTab()
        {
            bool valid = true;

            // Applicant personal info
            valid &= this.ValidateNameField(this.txtFirstName, this.lblFirstName, this._formShown);
            valid &= this.ValidateNameField(this.txtLastName, this.lblLastName, this._formShown);
            valid &= this.ValidateAddressField(this.txtAddress1, this._formShown);
            valid &= this.ValidateCityField(this.txtCity, this.txtCity, this._formShown);
            valid &= this.ValidateResidentField(this.listState, this._formShown);
            valid &= this.ValidateZipField(this.txtZip, this.txtZip, this._formShown);
            valid &= this.ValidatePhoneField(this.txtPhone, this._formShown);
            // Here the secondary phone uses _formShown, while its Validated handler always passes
            // false.
            valid &= this.ValidatePhoneField(this.txtAltPhone, this._formShown);
            valid &= this.ValidateEmailField(this.txtEmail, this._formShown);
            valid &= this.ValidateSSNField(this.txtSSN, this._formShown);
            valid &= this.ValidateDOBField(this.txtDOB, this._formShown);
            valid &= this.ValidateReqField(this.txtDLNum, this._formShown);
            valid &= this.ValidateReqField(this.listDLState, this._formShown);

            // Applicant bank and income information
            valid &= this.ValidateRoutingNumberField(this.txtRoutingNumber, this._formShown);
            valid &= this.ValidateAccountNumberField(this.txtAccountNumber, this._formShown);
            valid &= this.ValidatePaycheckAmountField(this.txtPaycheckAmount, this._formShown);
            valid &= this.ValidateReqField(this.listIncomeSource, this._formShown);
            valid &= this.ValidateReqField(this.txtCompanyName, this._formShown);
            valid &= this.ValidatePhoneField(this.txtCompanyPhone, this.HireDateRequired);
            valid &= this.ValidateHireDateField(this.txtHireDate, this.HireDateRequired);
            valid &= this.ValidateReqField(this.listPayFrequency, this._formShown);
            valid &= this.ValidateLastPaydateField(this.dateTimeLastPaydate, this._formShown);
            valid &= this.ValidateNextPaydateField(this.dateTimeNextPaydate, this._formShown);

            if (valid)
            {
                string error = null;
                // The && chain stops at the first matching pair, so only that pair gets icons. If
                // the routing and account numbers match, the remaining five comparisons are
                // skipped.
                valid &= this.ValidateUniqueness(this.txtRoutingNumber, RoutingNumberLabel, this.txtAccountNumber, AccountNumberLabel, ref error)
                    && this.ValidateUniqueness(this.txtRoutingNumber, RoutingNumberLabel, this.txtDLNum, DLNumberLabel, ref error)
                    && this.ValidateUniqueness(this.txtRoutingNumber, RoutingNumberLabel, this.txtSSN, SSNLabel, ref error)
                    && this.ValidateUniqueness(this.txtAccountNumber, AccountNumberLabel, this.txtDLNum, DLNumberLabel, ref error)
                    && this.ValidateUniqueness(this.txtAccountNumber, AccountNumberLabel, this.txtSSN, SSNLabel, ref error)
                    && this.ValidateUniqueness(this.txtDLNum, DLNumberLabel, this.txtSSN, SSNLabel, ref error);

                // Self-employed applicants skip all phone-uniqueness checks. The employer phone
                // joins the comparison only when it is required.
                if (!this.IsSelfEmployed)
                {
                    valid &= ValidateUniqueness(this.txtPhone, PhoneLabel, this.txtAltPhone, AltPhoneLabel, ref error);

                    if (this.HireDateRequired)
                    {
                        valid &= ValidateUniqueness(this.txtPhone, PhoneLabel, this.txtCompanyPhone, CompanyPhoneLabel, ref error)
                            && ValidateUniqueness(this.txtAltPhone, AltPhoneLabel, this.txtCompanyPhone, CompanyPhoneLabel, ref error);
                    }
                }

                // Last paydate cannot be before Hire Date or DOB
                DateTime lastPayDate = this.dateTimeLastPaydate.Value;
                DateTime birthday = DateTime.Parse(this.txtDOB.Text);
                // Only error is written here, not valid. The failure takes effect through the
                // final IsNullOrEmpty(error) test.
                if (lastPayDate < birthday)
                {
                    error = Err_LastPayBeforeBirth;
                    this.errors.SetError(this.dateTimeLastPaydate, error);
                }

                // Runs when the hire date is required or anything has been typed in its mask. The
                // two checks are exclusive: a last payday before the hire date is reported, and
                // hire-before-birth is tested only when that check passes.
                if (this.HireDateRequired || this.txtHireDate.Text.Trim() != EmptyHireDate)
                {
                    DateTime hireDate = DateTime.Parse(this.txtHireDate.Text);
                    if (lastPayDate < hireDate)
                    {
                        error = Err_LastPayBeforeHire;
                        this.errors.SetError(this.dateTimeLastPaydate, error);
                    }
                    else if (hireDate < birthday)
                    {
                        error = Err_HireBeforeBirth;
                        this.errors.SetError(this.txtHireDate, error);
                    }
                }

                // Ensure the amount and days between paychecks adhere to min pay
                if (string.IsNullOrEmpty(error))
                {
                    // Parses the "#,#0.00" text that ValidatePaycheckAmountField wrote back.
                    decimal paycheckAmount = decimal.Parse(this.txtPaycheckAmount.Text);
                    // Whole days from the last payday to the next, e.g. 14 when they fall two
                    // weeks apart.
                    int daysBetweenPaydates = (this.dateTimeNextPaydate.Value - lastPayDate).Days;

                    // Indices follow the order of SecurePostRalnetraCreditApp.PayFrequenciesText, as
                    // labelled on each case. Any other index applies neither the minimum pay nor
                    // the interval rule.
                    switch (this.listPayFrequency.SelectedIndex)
                    {
                        case 0: // Weekly
                            this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinWeeklyPay, SecurePostRalnetraCreditApp.MinWeeklyPayText, this.txtPaycheckAmount, ref error);
                            this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenWeeklyPaycheck, this.dateTimeLastPaydate, this.dateTimeNextPaydate, ref error);
                            break;

                        case 1: // Bi-weekly
                            this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinBiWeeklyPay, SecurePostRalnetraCreditApp.MinBiWeeklyPayText, this.txtPaycheckAmount, ref error);
                            this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenBiWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenBiWeeklyPaycheck, this.dateTimeLastPaydate, this.dateTimeNextPaydate, ref error);
                            break;

                        case 2: // Semi-monthly
                            this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinSemiMonthlyPay, SecurePostRalnetraCreditApp.MinSemiMonthlyPayText, this.txtPaycheckAmount, ref error);
                            this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenSemiMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenSemiMonthlyPaycheck, this.dateTimeLastPaydate, this.dateTimeNextPaydate, ref error);
                            break;

                        case 3: // Monthly
                            this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinMonthlyPay, SecurePostRalnetraCreditApp.MinMonthlyPayText, this.txtPaycheckAmount, ref error);
                            this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenMonthlyPaycheck, this.dateTimeLastPaydate, this.dateTimeNextPaydate, ref error);
                            break;
                    }
                }

                // Replaces the accumulated flag. Inside this block every failure so far also wrote
                // error, so the two agree, and the date and pay rules, which set only error, count
                // as failures.
                valid = string.IsNullOrEmpty(error);
            }

            return valid;
        }

        /// <summary>
        /// Returns true without checking anything when the co-applicant box is unchecked. Otherwise
        /// it follows ValidateApplicantTab, without bank fields but with extra
        /// applicant-versus-co-applicant comparisons. Those comparisons set valid and error
        /// directly and do not short-circuit, so several conflicts can be flagged at once.
        /// </summary>
        private bool ValidateCoApplicantTab()
        {
            bool valid = true;

            // Don't need to do any validation if the co-applicant tab is not enabled.
            if (this.chkCoApplicant.Checked == true)
            {
                // Co-applicant personal info
                valid &= this.ValidateNameField(this.txtCoFirstName, this.lblCoFirstName, this._formShown);
                valid &= this.ValidateNameField(this.txtCoLastName, this.lblCoLastName, this._formShown);
                valid &= this.ValidateAddressField(this.txtCoAddress1, this._formShown);
                valid &= this.ValidateCityField(this.txtCoCity, this.txtCoCity, this._formShown);
                valid &= this.ValidateReqField(this.listCoState, this._formShown);
                valid &= this.ValidateZipField(this.txtCoZip, this.txtCoZip, this._formShown);
                valid &= this.ValidatePhoneField(this.txtCoPhone, this._formShown);
                valid &= this.ValidatePhoneField(this.txtCoAltPhone, this._formShown);
                valid &= this.ValidateEmailField(this.txtCoEmail, this._formShown);
                valid &= this.ValidateSSNField(this.txtCoSSN, this._formShown);
                valid &= this.ValidateDOBField(this.txtCoDOB, this._formShown);
                valid &= this.ValidateReqField(this.txtCoDLNum, this._formShown);
                valid &= this.ValidateReqField(this.listCoDLState, this._formShown);

                // Co-applicant bank and income information
                valid &= this.ValidatePaycheckAmountField(this.txtCoPaycheckAmount, this._formShown);
                valid &= this.ValidateReqField(this.listCoIncomeSource, this._formShown);
                valid &= this.ValidateReqField(this.txtCoCompanyName, this._formShown);
                valid &= this.ValidatePhoneField(this.txtCoCompanyPhone, this.CoHireDateRequired);
                valid &= this.ValidateHireDateField(this.txtCoHireDate, this.CoHireDateRequired);
                valid &= this.ValidateReqField(this.listCoPayFrequency, this._formShown);
                valid &= this.ValidateLastPaydateField(this.dateTimeCoLastPaydate, this._formShown);
                valid &= this.ValidateNextPaydateField(this.dateTimeCoNextPaydate, this._formShown);

                if (valid)
                {
                    string error = null;
                    // Within the co-applicant's own fields only txtCoDLNum and txtCoSSN are
                    // compared, not the wider set checked for the applicant.
                    valid &= this.ValidateUniqueness(this.txtCoDLNum, DLNumberLabel, this.txtCoSSN, SSNLabel, ref error);

                    // Each comparison below puts its icon on one control only: the co-applicant's
                    // field, except for the email check, which marks txtEmail.
                    if (this.txtDLNum.Text == this.txtCoDLNum.Text)
                    {
                        valid = false;
                        error = Err_SameDL;
                        this.errors.SetError(this.txtCoDLNum, error);
                    }

                    if (this.txtSSN.Text == this.txtCoSSN.Text)
                    {
                        valid = false;
                        error = Err_SameSSN;
                        this.errors.SetError(this.txtCoSSN, error);
                    }

                    if (this.txtCoPhone.Text == this.txtPhone.Text)
                    {
                        valid = false;
                        error = Err_SamePhone;
                        this.errors.SetError(this.txtCoPhone, error);
                    }

                    // Skipped when the applicant's email is blank, so two blank emails are not a
                    // conflict.
                    if (string.IsNullOrEmpty(this.txtEmail.Text) == false && this.txtEmail.Text == this.txtCoEmail.Text)
                    {
                        valid = false;
                        error = Err_SameEmail;
                        this.errors.SetError(this.txtEmail, error);
                    }

                    // Same phone-uniqueness rules as for the applicant, driven by the
                    // co-applicant's own income source.
                    if (this.IsCoSelfEmployed == false)
                    {
                        valid &= ValidateUniqueness(this.txtCoPhone, PhoneLabel, this.txtCoAltPhone, AltPhoneLabel, ref error);

                        if (this.CoHireDateRequired == true)
                        {
                            valid &= ValidateUniqueness(this.txtCoPhone, PhoneLabel, this.txtCoCompanyPhone, CompanyPhoneLabel, ref error)
                                && ValidateUniqueness(this.txtCoAltPhone, AltPhoneLabel, this.txtCoCompanyPhone, CompanyPhoneLabel, ref error);
                        }
                    }

                    // Last paydate cannot be before Hire Date or DOB
                    DateTime lastPayDate = this.dateTimeCoLastPaydate.Value;
                    DateTime birthday = DateTime.Parse(this.txtCoDOB.Text);
                    if (lastPayDate < birthday)
                    {
                        error = Err_LastPayBeforeBirth;
                        this.errors.SetError(this.dateTimeCoLastPaydate, error);
                    }

                    // Same exclusive hire-date ordering as in ValidateApplicantTab, using the
                    // co-applicant's fields.
                    if (this.CoHireDateRequired || this.txtCoHireDate.Text.Trim() != EmptyHireDate)
                    {
                        DateTime hireDate = DateTime.Parse(this.txtCoHireDate.Text);
                        if (lastPayDate < hireDate)
                        {
                            error = Err_LastPayBeforeHire;
                            this.errors.SetError(this.dateTimeCoLastPaydate, error);
                        }
                        else if (hireDate < birthday)
                        {
                            error = Err_HireBeforeBirth;
                            this.errors.SetError(this.txtCoHireDate, error);
                        }
                    }

                    // Ensure the amount and days between paychecks adhere to min pay
                    if (string.IsNullOrEmpty(error))
                    {
                        // Parses the reformatted co-applicant amount and uses the same frequency
                        // index order as the applicant switch.
                        decimal paycheckAmount = decimal.Parse(this.txtCoPaycheckAmount.Text);
                        int daysBetweenPaydates = (this.dateTimeCoNextPaydate.Value - lastPayDate).Days;

                        switch (this.listCoPayFrequency.SelectedIndex)
                        {
                            case 0: // Weekly
                                this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinWeeklyPay, SecurePostRalnetraCreditApp.MinWeeklyPayText, this.txtCoPaycheckAmount, ref error);
                                this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenWeeklyPaycheck, this.dateTimeCoLastPaydate, this.dateTimeCoNextPaydate, ref error);
                                break;

                            case 1: // Bi-weekly
                                this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinBiWeeklyPay, SecurePostRalnetraCreditApp.MinBiWeeklyPayText, this.txtCoPaycheckAmount, ref error);
                                this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenBiWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenBiWeeklyPaycheck, this.dateTimeCoLastPaydate, this.dateTimeCoNextPaydate, ref error);
                                break;

                            case 2: // Semi-monthly
                                this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinSemiMonthlyPay, SecurePostRalnetraCreditApp.MinSemiMonthlyPayText, this.txtCoPaycheckAmount, ref error);
                                this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenSemiMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenSemiMonthlyPaycheck, this.dateTimeCoLastPaydate, this.dateTimeCoNextPaydate, ref error);
                                break;

                            case 3: // Monthly
                                this.ValidatePaycheckAmountConstraint(paycheckAmount, SecurePostRalnetraCreditApp.MinMonthlyPay, SecurePostRalnetraCreditApp.MinMonthlyPayText, this.txtCoPaycheckAmount, ref error);
                                this.ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenMonthlyPaycheck, this.dateTimeCoLastPaydate, this.dateTimeCoNextPaydate, ref error);
                                break;
                        }
                    }

                    // As in ValidateApplicantTab, error decides the result. Each failing
                    // comparison above also wrote error.
                    valid = string.IsNullOrEmpty(error);
                }
            }

            return valid;
        }

        /// <summary>
        /// Leaves the list unchanged for a null or empty value. Otherwise it sets the list's text
        /// to the name USStates.StateName returns for the stored value.
        /// </summary>
        private void SelectState(ComboBox combobox, string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                combobox.Text = USStates.StateName(state);
            }
        }

        /// <summary>
        /// Puts the loading page up first, then pumps pending messages with Application.DoEvents so
        /// it can paint before Navigate starts loading the policy page. DoEvents can also run other
        /// queued UI events while this method is on the stack.
        /// </summary>
        private void ShowPolicies(string url)
        {
            this.webBrowserTerms.DocumentText = LoadingHtml;
            Application.DoEvents();
            this.webBrowserTerms.Navigate(url);
        }

        private void LinkPrivacy_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowPolicies(PrivacyUrl);
        }

        private void LinkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowPolicies(TermsUrl);
        }

        private void LinkEsign_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.ShowPolicies(EsignUrl);
        }

        /// <summary>
        /// Only enables or disables the two co-applicant panels. ValidateCoApplicantTab reads the
        /// checkbox itself, so no validation state changes here. Layout is suspended around the
        /// change so both panels are laid out once.
        /// </summary>
        private void chkCoApplicant_CheckedChanged(object sender, EventArgs e)
        {
            this.SuspendLayout();

            this.tabsApplication.SuspendLayout();
            this.panelCoAppLeft.Enabled = this.chkCoApplicant.Checked;
            this.panelCoAppRight.Enabled = this.chkCoApplicant.Checked;
            this.tabsApplication.ResumeLayout();

            this.ResumeLayout();
        }

        /// <summary>
        /// With the co-applicant tab removed in the constructor, index 0 is the applicant tab and
        /// any higher index is Terms. On Terms, Submit replaces Next and becomes the AcceptButton,
        /// so Enter submits; back on the first tab, Enter advances again.
        /// </summary>
        private void tabsApplication_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabsApplication.SelectedIndex > 0)
            {
                this.btnBack.Visible = true;
                this.btnNext.Visible = false;
                this.btnSubmit.Visible = true;
                this.AcceptButton = this.btnSubmit;

                // Load the terms page if not already in user state.
                if (this.webBrowserTerms.Url.AbsoluteUri == "about:blank")
                {
                    Application.DoEvents();
                    this.webBrowserTerms.Navigate(TermsUrl);
                }
            }
            else
            {
                this.btnBack.Visible = this.tabsApplication.SelectedIndex > 0;
                this.btnSubmit.Visible = false;
                this.btnNext.Visible = true;
                this.AcceptButton = this.btnNext;
            }
        }

        /// <summary>
        /// Fires before the tab switch and can cancel it. Only leaving index 0 runs
        /// ValidateApplicantTab, so going from Terms back to the first tab is never blocked. When
        /// cancelled, the user stays on the tab with the icons set and sees a message box.
        /// </summary>
        private void TabsApplication_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (e.TabPageIndex == 0)
            {
                // Validate Applicant tab
                e.Cancel = !this.ValidateApplicantTab();
            }

            if (e.Cancel)
            {
                MessageBox.Show(this, "Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Moving back raises Deselecting for the Terms tab, which runs no checks.
        /// </summary>
        private void BtnBack_Click(object sender, EventArgs e)
        {
            if (this.tabsApplication.SelectedIndex > 0)
            {
                this.tabsApplication.SelectedIndex--;
            }
        }

        /// <summary>
        /// Advances only from the applicant or co-applicant tab. The index change raises
        /// Deselecting, where the applicant tab's validation can cancel it.
        /// </summary>
        private void BtnNext_Click(object sender, EventArgs e)
        {
            if (this.tabsApplication.SelectedTab == this.tabApplicant
                || this.tabsApplication.SelectedTab == this.tabCoApplicant)
            {
                this.tabsApplication.SelectedIndex++;
            }
        }

        /// <summary>
        /// Helper that formats the specified value to how its expected in the SecurePost API.
        /// </summary>
        private string FormatApiPhone(string value)
        {
            // Returns null when only spaces and dashes remain, otherwise the trimmed text. The
            // phone boxes exclude literals, so an empty one gives an empty string and therefore
            // null.
            return string.IsNullOrEmpty(value.Trim(' ', '-')) ? null : value.Trim();
        }

        /// <summary>
        /// Helper that formats the specified value to how its expected in the SecurePost API.
        /// </summary>
        private string FormatApiSsn(string value)
        {
            // The SSN box keeps its dashes, so an untouched "000-00-0000" mask trims to nothing
            // and becomes null.
            return string.IsNullOrEmpty(value.Trim(' ', '-')) ? null : value.Trim();
        }

        /// <summary>
        /// Helper that formats the specified value to how its expected in the SecurePost API.
        /// </summary>
        private string FormatApiDate(string value)
        {
            // Same rule with '/' for the "90/90/0000" date masks: an untouched hire date becomes
            // null instead of "/  /".
            return string.IsNullOrEmpty(value.Trim(' ', '/')) ? null : value.Trim();
        }

        /// <summary>
        /// Validates the applicant tab, copies every control into _creditApp and runs
        /// ProcessCreditApplication on the UI thread. It then shows one outcome dialog chosen from
        /// the result. Retry from any outcome dialog sends the user back to the first tab with the
        /// form still open; any other dialog result becomes this form's DialogResult and closes it.
        /// </summary>
        private void BtnSubmit_Click(object sender, EventArgs e)
        {
            // Validate the Applicant tab.
            if (!this.ValidateApplicantTab())
            {
                // A failed check lands the user on the first tab, where the icons were just set.
                this.tabsApplication.SelectedIndex = 0;
                return;
            }

            // Now, ready to pull out the data for the request.
            this._creditApp.FirstName = this.txtFirstName.Text;
            this._creditApp.MiddleName = this.txtMiddleName.Text;
            this._creditApp.LastName = this.txtLastName.Text;
            this._creditApp.Address1 = this.txtAddress1.Text;
            this._creditApp.Address2 = this.txtAddress2.Text;
            this._creditApp.City = this.txtCity.Text;
            // The state lists show full names, and StateAbbr turns them back into the form the
            // request stores.
            this._creditApp.State = USStates.StateAbbr(this.listState.Text);
            this._creditApp.Zip = this.txtZip.Text;
            this._creditApp.Phone = this.FormatApiPhone(this.txtPhone.Text);
            this._creditApp.Email = this.txtEmail.Text;
            this._creditApp.SSNum = this.FormatApiSsn(this.txtSSN.Text);
            // txtDOB passed ValidateDOBField in the step above and was rewritten with its returned
            // string before this parse.
            this._creditApp.DOB = DateTime.Parse(this.txtDOB.Text);
            this._creditApp.DLNum = this.txtDLNum.Text;
            this._creditApp.DLNumState = USStates.StateAbbr(this.listDLState.Text);

            this._creditApp.RoutingNumber = this.txtRoutingNumber.Text;
            this._creditApp.AccountNumber = this.txtAccountNumber.Text;
            this._creditApp.PaycheckAmount = this.txtPaycheckAmount.Text;
            this._creditApp.IncomeSource = this.listIncomeSource.SelectedIndex;
            this._creditApp.EmployerName = this.txtCompanyName.Text;
            this._creditApp.CompanyPhone = this.txtCompanyPhone.Text;
            // An untouched hire date mask goes out as null through FormatApiDate.
            this._creditApp.HireDate = this.FormatApiDate(this.txtHireDate.Text);
            this._creditApp.PayFrequency = this.listPayFrequency.SelectedIndex;
            this._creditApp.DirectDeposit = this.chkDirectDeposit.Checked;
            // The paydates come from the pickers' Value, not their long display text, and are sent
            // as MM/dd/yyyy.
            this._creditApp.LastPaydate = this.dateTimeLastPaydate.Value.ToString("MM/dd/yyyy");
            this._creditApp.NextPaydate = this.dateTimeNextPaydate.Value.ToString("MM/dd/yyyy");

            // The secondary phone goes to Mobile when it belongs to the applicant. Otherwise it is
            // sent as a reference phone under the fixed name "Reference 1".
            if (this.listAltPhoneOwner.SelectedIndex == 0) // Self
            {
                this._creditApp.Mobile = this.FormatApiPhone(this.txtAltPhone.Text);

            }
            else
            {
                this._creditApp.ReferenceName = "Reference 1";
                this._creditApp.ReferencePhone = this.FormatApiPhone(this.txtAltPhone.Text);
            }

            // ProcessCreditApplication blocks the UI thread while it runs. The cursor is set
            // before the call and put back before any dialog opens.
            this.Cursor = Cursors.AppStarting;
            bool processSucceeded = this._creditApp.ProcessCreditApplication();
            // Stored whatever the outcome, so Processed and GetResultString see it even when
            // processing failed.
            this._result = this._creditApp.Result;
            this.Cursor = Cursors.Default;

            DialogResult dialogResult = DialogResult.None;
            if (processSucceeded == true)
            {
                // Set the Ralnetra Order ID and Transaction IDs and Lease Number on this form so they can be sent back as originally
                // recieved, not what we are appaending to them when hitting the 'BackOfficeStatus' endpoint.  See below.
                this.OrderId = this._creditApp.Result.OrderID;
                this.TransactionId = this._creditApp.Result.TransactionID;
                this.LeaseNumber = this._creditApp.Result.LeaseNumber;

                // Accepted takes precedence over Referral. Only a result that is neither reaches
                // the lease-status switch below.
                if (this._creditApp.Result.Accepted == true)
                {
                    CreditAppApprovedDlg approvedDlg = new CreditAppApprovedDlg(SecurePostRalnetra.ParseLeaseStatus(this._creditApp.Result.RalnetraStatus), this.LeaseNumber, this._creditApp.Result.CreditLimit);
                    dialogResult = approvedDlg.ShowDialog(this);
                }
                else if (this._creditApp.Result.Referral == true)
                {
                    CreditAppReferredDlg referredDlg = new CreditAppReferredDlg(this.LeaseNumber);
                    dialogResult = referredDlg.ShowDialog(this);
                }
                else
                {
                    LeaseStatuses status = SecurePostRalnetra.ParseLeaseStatus(this._creditApp.Result.RalnetraStatus);
                    // Processing and the two awaiting-funding statuses open the pending dialog,
                    // whose own result picks the follow-up. Yes shows the approved dialog with the
                    // status and limit the pending dialog gathered, No shows the referred dialog,
                    // and Abort shows the declined dialog with its customer message. Any other
                    // pending result, Retry included, is passed on unchanged.
                    switch (status)
                    {
                        case LeaseStatuses.Processing:
                        case LeaseStatuses.AwaitingFunding:
                        case LeaseStatuses.AwaitingFundingConditions:
                            {
                                CreditAppPendingDlg pendingDlg = new CreditAppPendingDlg(this.LeaseNumber, this.OrderId, this.TransactionId);
                                dialogResult = pendingDlg.ShowDialog();
                                if (dialogResult == DialogResult.Yes)
                                {
                                    CreditAppApprovedDlg approvedDlg = new CreditAppApprovedDlg(pendingDlg.LeaseStatus, this.LeaseNumber, pendingDlg.CreditLimit);
                                    dialogResult = approvedDlg.ShowDialog(this);
                                }
                                else if (dialogResult == DialogResult.No)
                                {
                                    CreditAppReferredDlg referredDlg = new CreditAppReferredDlg(this.LeaseNumber);
                                    dialogResult = referredDlg.ShowDialog(this);
                                }
                                else if (dialogResult == DialogResult.Abort)
                                {
                                    CreditAppDeclinedDlg declinedDlg = new CreditAppDeclinedDlg(this.LeaseNumber, pendingDlg.CustomerMessage, false);
                                    dialogResult = declinedDlg.ShowDialog(this);
                                }
                            }
                            break;
                        // Every status outside the three pending ones ends here.
                        default:
                            {
                                // Fallback to declined state with original message
                                CreditAppDeclinedDlg declinedDlg = new CreditAppDeclinedDlg(this.LeaseNumber, this._creditApp.Result.CustomerMessage, false);
                                dialogResult = declinedDlg.ShowDialog(this);
                            }
                            break;
                    }
                }
            }
            else
            {
                // This happens when there is a connection or data response issue.
                EventLogger.Error(string.Format("ShowCreditApplication:Ralnetra:{0}: {1}", QuataTra.Parameters.ATSID_GALVEFENSubID, this._creditApp.Result.CustomerMessage));
                // No lease number is passed on this path. The failure branch reads
                // Result.CustomerMessage both for the log entry and for the dialog.
                CreditAppDeclinedDlg declinedDlg = new CreditAppDeclinedDlg(null, this._creditApp.Result.CustomerMessage, false);
                dialogResult = declinedDlg.ShowDialog(this);
            }

            // Retry keeps this form open for corrections. Setting DialogResult to None stops the
            // modal loop from closing the form.
            if (dialogResult == DialogResult.Retry)
            {
                this.tabsApplication.SelectedIndex = 0;
                this.DialogResult = DialogResult.None;
            }
            else
            {
                this.DialogResult = dialogResult;
                this.Close();
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposes the components container, which owns the ErrorProvider created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Settings the code relies on: the phone masks use
        /// ExcludePromptAndLiterals, so their Text is digits only, while the SSN, DOB and hire-date
        /// masks keep their literals. The co-applicant panels start disabled, and btnCancel returns
        /// Cancel as the form's CancelButton. This method wires only the form, tab, link, button
        /// and co-applicant checkbox events; the field Validated handlers are attached in the
        /// constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabsApplication = new TabControl();
            this.tabApplicant = new TabPage();
            this.panelAppRight = new FlowLayoutPanel();
            this.grpBankInfo = new GroupBox();
            this.tableBankInfo = new TableLayoutPanel();
            this.txtRoutingNumber = new TextBox();
            this.lblRoutingNumber = new Label();
            this.lblAccountNumber = new Label();
            this.txtAccountNumber = new TextBox();
            this.grpIncome = new GroupBox();
            this.tableIncome = new TableLayoutPanel();
            this.txtPaycheckAmount = new TextBox();
            this.lblPaycheckAmount = new Label();
            this.lblIncomeSource = new Label();
            this.lblCompanyName = new Label();
            this.txtCompanyName = new TextBox();
            this.lblCompanyPhone = new Label();
            this.lblPayFrequency = new Label();
            this.txtHireDate = new MaskedTextBox();
            this.listPayFrequency = new ComboBox();
            this.lblLastPaydate = new Label();
            this.lblNextPaydate = new Label();
            this.txtCompanyPhone = new MaskedTextBox();
            this.listIncomeSource = new ComboBox();
            this.lblHireDate = new Label();
            this.dateTimeLastPaydate = new DateTimePicker();
            this.dateTimeNextPaydate = new DateTimePicker();
            this.chkDirectDeposit = new CheckBox();
            this.grpReferences = new GroupBox();
            this.tableReferences = new TableLayoutPanel();
            this.txtRef1Name = new TextBox();
            this.lblRef1Name = new Label();
            this.lblRef1Phone = new Label();
            this.txtRef1Phone = new MaskedTextBox();
            this.lblRef2Name = new Label();
            this.txtRef2Name = new TextBox();
            this.lblRef2Phone = new Label();
            this.txtRef2Phone = new MaskedTextBox();
            this.panelAppLeft = new FlowLayoutPanel();
            this.grpName = new GroupBox();
            this.tableName = new TableLayoutPanel();
            this.lblFirstName = new Label();
            this.lblMiddleName = new Label();
            this.lblLastName = new Label();
            this.txtFirstName = new TextBox();
            this.txtMiddleName = new TextBox();
            this.txtLastName = new TextBox();
            this.grpAddress = new GroupBox();
            this.tableAddress = new TableLayoutPanel();
            this.txtAddress1 = new TextBox();
            this.listState = new ComboBox();
            this.txtAddress2 = new TextBox();
            this.txtCity = new TextBox();
            this.lblCity = new Label();
            this.lblZip = new Label();
            this.txtZip = new MaskedTextBox();
            this.lblState = new Label();
            this.grpContact = new GroupBox();
            this.tableContact = new TableLayoutPanel();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.lblPhone = new Label();
            this.txtPhone = new MaskedTextBox();
            this.lblAltPhone = new Label();
            this.txtAltPhone = new MaskedTextBox();
            this.lblAltPhoneOwner = new Label();
            this.listAltPhoneOwner = new ComboBox();
            this.grpId = new GroupBox();
            this.tableId = new TableLayoutPanel();
            this.lblDOB = new Label();
            this.txtSSN = new MaskedTextBox();
            this.lblSSN = new Label();
            this.lblDLNum = new Label();
            this.lblDLState = new Label();
            this.txtDLNum = new TextBox();
            this.listDLState = new ComboBox();
            this.txtDOB = new MaskedTextBox();
            this.tabCoApplicant = new TabPage();
            this.panelCoAppLeft = new FlowLayoutPanel();
            this.grpCoName = new GroupBox();
            this.tableCoName = new TableLayoutPanel();
            this.lblCoFirstName = new Label();
            this.lblCoMiddleName = new Label();
            this.lblCoLastName = new Label();
            this.txtCoFirstName = new TextBox();
            this.txtCoMiddleName = new TextBox();
            this.txtCoLastName = new TextBox();
            this.grpCoAddress = new GroupBox();
            this.tableCoAddress = new TableLayoutPanel();
            this.txtCoAddress1 = new TextBox();
            this.listCoState = new ComboBox();
            this.txtCoAddress2 = new TextBox();
            this.txtCoCity = new TextBox();
            this.lblCoCity = new Label();
            this.lblCoZip = new Label();
            this.txtCoZip = new MaskedTextBox();
            this.lblCoState = new Label();
            this.grpCoContact = new GroupBox();
            this.tableCoContact = new TableLayoutPanel();
            this.lblCoEmail = new Label();
            this.txtCoEmail = new TextBox();
            this.lblCoPhone = new Label();
            this.txtCoPhone = new MaskedTextBox();
            this.lblCoAltPhone = new Label();
            this.txtCoAltPhone = new MaskedTextBox();
            this.grpCoId = new GroupBox();
            this.tableCoId = new TableLayoutPanel();
            this.lblCoDOB = new Label();
            this.txtCoSSN = new MaskedTextBox();
            this.lblCoSSN = new Label();
            this.lblCoDLNum = new Label();
            this.lblCoDLState = new Label();
            this.txtCoDLNum = new TextBox();
            this.listCoDLState = new ComboBox();
            this.txtCoDOB = new MaskedTextBox();
            this.panelCoAppRight = new FlowLayoutPanel();
            this.grpCoIncome = new GroupBox();
            this.tableCoIncome = new TableLayoutPanel();
            this.txtCoHireDate = new MaskedTextBox();
            this.chkCoDirectDeposit = new CheckBox();
            this.lblCoHireDate = new Label();
            this.listCoIncomeSource = new ComboBox();
            this.txtCoPaycheckAmount = new TextBox();
            this.lblCoPaycheckAmount = new Label();
            this.lblCoIncomeSource = new Label();
            this.lblCoCompanyName = new Label();
            this.txtCoCompanyName = new TextBox();
            this.lblCoCompanyPhone = new Label();
            this.txtCoCompanyPhone = new MaskedTextBox();
            this.lblCoPayFrequency = new Label();
            this.listCoPayFrequency = new ComboBox();
            this.lblCoLastPaydate = new Label();
            this.lblCoNextPaydate = new Label();
            this.dateTimeCoLastPaydate = new DateTimePicker();
            this.dateTimeCoNextPaydate = new DateTimePicker();
            this.chkCoApplicant = new CheckBox();
            this.tabTerms = new TabPage();
            this.panelBrowserTerms = new Panel();
            this.webBrowserTerms = new WebBrowser();
            this.panelTerms = new Panel();
            this.lblTerms4 = new Label();
            this.lblTerms3 = new Label();
            this.linkEsign = new LinkLabel();
            this.linkTerms = new LinkLabel();
            this.linkPrivacy = new LinkLabel();
            this.lblTerms1 = new Label();
            this.lblTerms2 = new Label();
            this.panelButtons = new FlowLayoutPanel();
            this.btnCancel = new Button();
            this.btnSubmit = new Button();
            this.btnNext = new Button();
            this.btnBack = new Button();
            this.errors = new ErrorProvider(this.components);
            this.lblVersion = new Label();
            this.tabsApplication.SuspendLayout();
            this.tabApplicant.SuspendLayout();
            this.panelAppRight.SuspendLayout();
            this.grpBankInfo.SuspendLayout();
            this.tableBankInfo.SuspendLayout();
            this.grpIncome.SuspendLayout();
            this.tableIncome.SuspendLayout();
            this.grpReferences.SuspendLayout();
            this.tableReferences.SuspendLayout();
            this.panelAppLeft.SuspendLayout();
            this.grpName.SuspendLayout();
            this.tableName.SuspendLayout();
            this.grpAddress.SuspendLayout();
            this.tableAddress.SuspendLayout();
            this.grpContact.SuspendLayout();
            this.tableContact.SuspendLayout();
            this.grpId.SuspendLayout();
            this.tableId.SuspendLayout();
            this.tabCoApplicant.SuspendLayout();
            this.panelCoAppLeft.SuspendLayout();
            this.grpCoName.SuspendLayout();
            this.tableCoName.SuspendLayout();
            this.grpCoAddress.SuspendLayout();
            this.tableCoAddress.SuspendLayout();
            this.grpCoContact.SuspendLayout();
            this.tableCoContact.SuspendLayout();
            this.grpCoId.SuspendLayout();
            this.tableCoId.SuspendLayout();
            this.panelCoAppRight.SuspendLayout();
            this.grpCoIncome.SuspendLayout();
            this.tableCoIncome.SuspendLayout();
            this.tabTerms.SuspendLayout();
            this.panelBrowserTerms.SuspendLayout();
            this.panelTerms.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tabsApplication
            // 
            this.tabsApplication.Controls.Add(this.tabApplicant);
            this.tabsApplication.Controls.Add(this.tabCoApplicant);
            this.tabsApplication.Controls.Add(this.tabTerms);
            this.tabsApplication.Location = new Point(6, 6);
            this.tabsApplication.Name = "tabsApplication";
            this.tabsApplication.SelectedIndex = 0;
            this.tabsApplication.Size = new Size(656, 521);
            this.tabsApplication.TabIndex = 0;
            this.tabsApplication.SelectedIndexChanged += new EventHandler(this.tabsApplication_SelectedIndexChanged);
            this.tabsApplication.Deselecting += new TabControlCancelEventHandler(this.TabsApplication_Deselecting);
            // 
            // tabApplicant
            // 
            this.tabApplicant.Controls.Add(this.panelAppRight);
            this.tabApplicant.Controls.Add(this.panelAppLeft);
            this.tabApplicant.Location = new Point(4, 22);
            this.tabApplicant.Name = "tabApplicant";
            this.tabApplicant.Padding = new Padding(3);
            this.tabApplicant.Size = new Size(648, 495);
            this.tabApplicant.TabIndex = 0;
            this.tabApplicant.Text = "Applicant Info";
            this.tabApplicant.UseVisualStyleBackColor = true;
            // 
            // panelAppRight
            // 
            this.panelAppRight.Controls.Add(this.grpBankInfo);
            this.panelAppRight.Controls.Add(this.grpIncome);
            this.panelAppRight.Controls.Add(this.grpReferences);
            this.panelAppRight.FlowDirection = FlowDirection.TopDown;
            this.panelAppRight.Location = new Point(344, 6);
            this.panelAppRight.Name = "panelAppRight";
            this.panelAppRight.Size = new Size(296, 458);
            this.panelAppRight.TabIndex = 1;
            this.panelAppRight.WrapContents = false;
            // 
            // grpBankInfo
            // 
            this.grpBankInfo.Controls.Add(this.tableBankInfo);
            this.grpBankInfo.Location = new Point(3, 3);
            this.grpBankInfo.Name = "grpBankInfo";
            this.grpBankInfo.Size = new Size(290, 61);
            this.grpBankInfo.TabIndex = 0;
            this.grpBankInfo.TabStop = false;
            this.grpBankInfo.Text = "Bank Info";
            // 
            // tableBankInfo
            // 
            this.tableBankInfo.ColumnCount = 2;
            this.tableBankInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableBankInfo.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableBankInfo.Controls.Add(this.txtRoutingNumber, 0, 1);
            this.tableBankInfo.Controls.Add(this.lblRoutingNumber, 0, 0);
            this.tableBankInfo.Controls.Add(this.lblAccountNumber, 1, 0);
            this.tableBankInfo.Controls.Add(this.txtAccountNumber, 1, 1);
            this.tableBankInfo.Dock = DockStyle.Fill;
            this.tableBankInfo.Location = new Point(3, 16);
            this.tableBankInfo.Name = "tableBankInfo";
            this.tableBankInfo.RowCount = 2;
            this.tableBankInfo.RowStyles.Add(new RowStyle());
            this.tableBankInfo.RowStyles.Add(new RowStyle());
            this.tableBankInfo.Size = new Size(284, 42);
            this.tableBankInfo.TabIndex = 0;
            // 
            // txtRoutingNumber
            // 
            this.txtRoutingNumber.Location = new Point(3, 19);
            this.txtRoutingNumber.MaxLength = 11;
            this.txtRoutingNumber.Name = "txtRoutingNumber";
            this.txtRoutingNumber.Size = new Size(75, 20);
            this.txtRoutingNumber.TabIndex = 1;
            // 
            // lblRoutingNumber
            // 
            this.lblRoutingNumber.AutoSize = true;
            this.lblRoutingNumber.Location = new Point(3, 3);
            this.lblRoutingNumber.Margin = new Padding(3, 3, 3, 0);
            this.lblRoutingNumber.Name = "lblRoutingNumber";
            this.lblRoutingNumber.Size = new Size(88, 13);
            this.lblRoutingNumber.TabIndex = 0;
            this.lblRoutingNumber.Text = "Routing Number*";
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Location = new Point(145, 3);
            this.lblAccountNumber.Margin = new Padding(3, 3, 3, 0);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new Size(91, 13);
            this.lblAccountNumber.TabIndex = 2;
            this.lblAccountNumber.Text = "Account Number*";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.Location = new Point(145, 19);
            this.txtAccountNumber.MaxLength = 32;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new Size(75, 20);
            this.txtAccountNumber.TabIndex = 3;
            // 
            // grpIncome
            // 
            this.grpIncome.Controls.Add(this.tableIncome);
            this.grpIncome.Location = new Point(3, 70);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Size = new Size(290, 275);
            this.grpIncome.TabIndex = 1;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Income";
            // 
            // tableIncome
            // 
            this.tableIncome.ColumnCount = 2;
            this.tableIncome.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableIncome.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableIncome.Controls.Add(this.txtPaycheckAmount, 0, 1);
            this.tableIncome.Controls.Add(this.lblPaycheckAmount, 0, 0);
            this.tableIncome.Controls.Add(this.lblIncomeSource, 1, 0);
            this.tableIncome.Controls.Add(this.lblCompanyName, 0, 2);
            this.tableIncome.Controls.Add(this.txtCompanyName, 0, 3);
            this.tableIncome.Controls.Add(this.lblCompanyPhone, 0, 4);
            this.tableIncome.Controls.Add(this.lblPayFrequency, 0, 6);
            this.tableIncome.Controls.Add(this.txtHireDate, 1, 5);
            this.tableIncome.Controls.Add(this.listPayFrequency, 0, 7);
            this.tableIncome.Controls.Add(this.lblLastPaydate, 0, 8);
            this.tableIncome.Controls.Add(this.lblNextPaydate, 0, 10);
            this.tableIncome.Controls.Add(this.txtCompanyPhone, 0, 5);
            this.tableIncome.Controls.Add(this.listIncomeSource, 1, 1);
            this.tableIncome.Controls.Add(this.lblHireDate, 1, 4);
            this.tableIncome.Controls.Add(this.dateTimeLastPaydate, 0, 9);
            this.tableIncome.Controls.Add(this.dateTimeNextPaydate, 0, 11);
            this.tableIncome.Controls.Add(this.chkDirectDeposit, 1, 7);
            this.tableIncome.Dock = DockStyle.Fill;
            this.tableIncome.Location = new Point(3, 16);
            this.tableIncome.Name = "tableIncome";
            this.tableIncome.RowCount = 12;
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle());
            this.tableIncome.RowStyles.Add(new RowStyle(SizeType.Absolute, 28F));
            this.tableIncome.Size = new Size(284, 256);
            this.tableIncome.TabIndex = 0;
            // 
            // txtPaycheckAmount
            // 
            this.txtPaycheckAmount.Location = new Point(3, 19);
            this.txtPaycheckAmount.MaxLength = 32;
            this.txtPaycheckAmount.Name = "txtPaycheckAmount";
            this.txtPaycheckAmount.Size = new Size(75, 20);
            this.txtPaycheckAmount.TabIndex = 1;
            // 
            // lblPaycheckAmount
            // 
            this.lblPaycheckAmount.AutoSize = true;
            this.lblPaycheckAmount.Location = new Point(3, 3);
            this.lblPaycheckAmount.Margin = new Padding(3, 3, 3, 0);
            this.lblPaycheckAmount.Name = "lblPaycheckAmount";
            this.lblPaycheckAmount.Size = new Size(98, 13);
            this.lblPaycheckAmount.TabIndex = 0;
            this.lblPaycheckAmount.Text = "Paycheck Amount*";
            // 
            // lblIncomeSource
            // 
            this.lblIncomeSource.AutoSize = true;
            this.lblIncomeSource.Location = new Point(143, 3);
            this.lblIncomeSource.Margin = new Padding(3, 3, 3, 0);
            this.lblIncomeSource.Name = "lblIncomeSource";
            this.lblIncomeSource.Size = new Size(83, 13);
            this.lblIncomeSource.TabIndex = 2;
            this.lblIncomeSource.Text = "Income Source*";
            // 
            // lblCompanyName
            // 
            this.lblCompanyName.AutoSize = true;
            this.lblCompanyName.Location = new Point(3, 46);
            this.lblCompanyName.Margin = new Padding(3, 3, 3, 0);
            this.lblCompanyName.Name = "lblCompanyName";
            this.lblCompanyName.Size = new Size(85, 13);
            this.lblCompanyName.TabIndex = 4;
            this.lblCompanyName.Text = "Employer Name*";
            // 
            // txtCompanyName
            // 
            this.tableIncome.SetColumnSpan(this.txtCompanyName, 2);
            this.txtCompanyName.Location = new Point(3, 62);
            this.txtCompanyName.MaxLength = 50;
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new Size(262, 20);
            this.txtCompanyName.TabIndex = 5;
            // 
            // lblCompanyPhone
            // 
            this.lblCompanyPhone.AutoSize = true;
            this.lblCompanyPhone.Location = new Point(3, 88);
            this.lblCompanyPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblCompanyPhone.Name = "lblCompanyPhone";
            this.lblCompanyPhone.Size = new Size(88, 13);
            this.lblCompanyPhone.TabIndex = 6;
            this.lblCompanyPhone.Text = "Employer Phone*";
            // 
            // lblPayFrequency
            // 
            this.lblPayFrequency.AutoSize = true;
            this.tableIncome.SetColumnSpan(this.lblPayFrequency, 2);
            this.lblPayFrequency.Location = new Point(3, 130);
            this.lblPayFrequency.Margin = new Padding(3, 3, 3, 0);
            this.lblPayFrequency.Name = "lblPayFrequency";
            this.lblPayFrequency.Size = new Size(123, 13);
            this.lblPayFrequency.TabIndex = 10;
            this.lblPayFrequency.Text = "How often are you paid?";
            // 
            // txtHireDate
            // 
            this.txtHireDate.Location = new Point(143, 104);
            this.txtHireDate.Mask = "90/90/0000";
            this.txtHireDate.Name = "txtHireDate";
            this.txtHireDate.Size = new Size(72, 20);
            this.txtHireDate.TabIndex = 9;
            this.txtHireDate.ValidatingType = typeof(DateTime);
            // 
            // listPayFrequency
            // 
            this.listPayFrequency.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listPayFrequency.FormattingEnabled = true;
            this.listPayFrequency.Location = new Point(3, 146);
            this.listPayFrequency.Name = "listPayFrequency";
            this.listPayFrequency.Size = new Size(116, 21);
            this.listPayFrequency.TabIndex = 11;
            // 
            // lblLastPaydate
            // 
            this.lblLastPaydate.AutoSize = true;
            this.tableIncome.SetColumnSpan(this.lblLastPaydate, 2);
            this.lblLastPaydate.Location = new Point(3, 173);
            this.lblLastPaydate.Margin = new Padding(3, 3, 3, 0);
            this.lblLastPaydate.Name = "lblLastPaydate";
            this.lblLastPaydate.Size = new Size(69, 13);
            this.lblLastPaydate.TabIndex = 13;
            this.lblLastPaydate.Text = "Last Payday*";
            // 
            // lblNextPaydate
            // 
            this.lblNextPaydate.AutoSize = true;
            this.tableIncome.SetColumnSpan(this.lblNextPaydate, 2);
            this.lblNextPaydate.Location = new Point(3, 215);
            this.lblNextPaydate.Margin = new Padding(3, 3, 3, 0);
            this.lblNextPaydate.Name = "lblNextPaydate";
            this.lblNextPaydate.Size = new Size(71, 13);
            this.lblNextPaydate.TabIndex = 15;
            this.lblNextPaydate.Text = "Next Payday*";
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new Point(3, 104);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new Size(75, 20);
            this.txtCompanyPhone.TabIndex = 7;
            this.txtCompanyPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // listIncomeSource
            // 
            this.listIncomeSource.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listIncomeSource.FormattingEnabled = true;
            this.listIncomeSource.Location = new Point(143, 19);
            this.listIncomeSource.Name = "listIncomeSource";
            this.listIncomeSource.Size = new Size(122, 21);
            this.listIncomeSource.TabIndex = 3;
            // 
            // lblHireDate
            // 
            this.lblHireDate.AutoSize = true;
            this.lblHireDate.Location = new Point(143, 88);
            this.lblHireDate.Margin = new Padding(3, 3, 3, 0);
            this.lblHireDate.Name = "lblHireDate";
            this.lblHireDate.Size = new Size(56, 13);
            this.lblHireDate.TabIndex = 8;
            this.lblHireDate.Text = "Hire Date*";
            // 
            // dateTimeLastPaydate
            // 
            this.tableIncome.SetColumnSpan(this.dateTimeLastPaydate, 2);
            this.dateTimeLastPaydate.CustomFormat = "dddd MM'/'dd'/'yyyy";
            this.dateTimeLastPaydate.Format = DateTimePickerFormat.Custom;
            this.dateTimeLastPaydate.Location = new Point(3, 189);
            this.dateTimeLastPaydate.Name = "dateTimeLastPaydate";
            this.dateTimeLastPaydate.Size = new Size(160, 20);
            this.dateTimeLastPaydate.TabIndex = 14;
            // 
            // dateTimeNextPaydate
            // 
            this.tableIncome.SetColumnSpan(this.dateTimeNextPaydate, 2);
            this.dateTimeNextPaydate.CustomFormat = "dddd MM'/'dd'/'yyyy";
            this.dateTimeNextPaydate.Format = DateTimePickerFormat.Custom;
            this.dateTimeNextPaydate.Location = new Point(3, 231);
            this.dateTimeNextPaydate.Name = "dateTimeNextPaydate";
            this.dateTimeNextPaydate.Size = new Size(160, 20);
            this.dateTimeNextPaydate.TabIndex = 16;
            // 
            // chkDirectDeposit
            // 
            this.chkDirectDeposit.Anchor = AnchorStyles.Left;
            this.chkDirectDeposit.AutoSize = true;
            this.chkDirectDeposit.Location = new Point(143, 148);
            this.chkDirectDeposit.Name = "chkDirectDeposit";
            this.chkDirectDeposit.Size = new Size(93, 17);
            this.chkDirectDeposit.TabIndex = 12;
            this.chkDirectDeposit.Text = "Direct Deposit";
            this.chkDirectDeposit.UseVisualStyleBackColor = true;
            // 
            // grpReferences
            // 
            this.grpReferences.Controls.Add(this.tableReferences);
            this.grpReferences.Location = new Point(3, 351);
            this.grpReferences.Name = "grpReferences";
            this.grpReferences.Size = new Size(290, 104);
            this.grpReferences.TabIndex = 2;
            this.grpReferences.TabStop = false;
            this.grpReferences.Text = "Personal References";
            this.grpReferences.Visible = false;
            // 
            // tableReferences
            // 
            this.tableReferences.ColumnCount = 2;
            this.tableReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableReferences.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 95F));
            this.tableReferences.Controls.Add(this.txtRef1Name, 0, 1);
            this.tableReferences.Controls.Add(this.lblRef1Name, 0, 0);
            this.tableReferences.Controls.Add(this.lblRef1Phone, 1, 0);
            this.tableReferences.Controls.Add(this.txtRef1Phone, 1, 1);
            this.tableReferences.Controls.Add(this.lblRef2Name, 0, 2);
            this.tableReferences.Controls.Add(this.txtRef2Name, 0, 3);
            this.tableReferences.Controls.Add(this.lblRef2Phone, 1, 2);
            this.tableReferences.Controls.Add(this.txtRef2Phone, 1, 3);
            this.tableReferences.Dock = DockStyle.Fill;
            this.tableReferences.Location = new Point(3, 16);
            this.tableReferences.Name = "tableReferences";
            this.tableReferences.RowCount = 4;
            this.tableReferences.RowStyles.Add(new RowStyle());
            this.tableReferences.RowStyles.Add(new RowStyle());
            this.tableReferences.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.tableReferences.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableReferences.Size = new Size(284, 85);
            this.tableReferences.TabIndex = 0;
            // 
            // txtRef1Name
            // 
            this.txtRef1Name.Location = new Point(3, 19);
            this.txtRef1Name.MaxLength = 50;
            this.txtRef1Name.Name = "txtRef1Name";
            this.txtRef1Name.Size = new Size(160, 20);
            this.txtRef1Name.TabIndex = 1;
            // 
            // lblRef1Name
            // 
            this.lblRef1Name.AutoSize = true;
            this.lblRef1Name.Location = new Point(3, 3);
            this.lblRef1Name.Margin = new Padding(3, 3, 3, 0);
            this.lblRef1Name.Name = "lblRef1Name";
            this.lblRef1Name.Size = new Size(58, 13);
            this.lblRef1Name.TabIndex = 0;
            this.lblRef1Name.Text = "Full Name*";
            // 
            // lblRef1Phone
            // 
            this.lblRef1Phone.AutoSize = true;
            this.lblRef1Phone.Location = new Point(192, 3);
            this.lblRef1Phone.Margin = new Padding(3, 3, 3, 0);
            this.lblRef1Phone.Name = "lblRef1Phone";
            this.lblRef1Phone.Size = new Size(82, 13);
            this.lblRef1Phone.TabIndex = 2;
            this.lblRef1Phone.Text = "Phone Number*";
            // 
            // txtRef1Phone
            // 
            this.txtRef1Phone.Location = new Point(192, 19);
            this.txtRef1Phone.Mask = "000-000-0000";
            this.txtRef1Phone.Name = "txtRef1Phone";
            this.txtRef1Phone.Size = new Size(75, 20);
            this.txtRef1Phone.TabIndex = 3;
            this.txtRef1Phone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblRef2Name
            // 
            this.lblRef2Name.AutoSize = true;
            this.lblRef2Name.Location = new Point(3, 45);
            this.lblRef2Name.Margin = new Padding(3, 3, 3, 0);
            this.lblRef2Name.Name = "lblRef2Name";
            this.lblRef2Name.Size = new Size(58, 13);
            this.lblRef2Name.TabIndex = 4;
            this.lblRef2Name.Text = "Full Name*";
            // 
            // txtRef2Name
            // 
            this.txtRef2Name.Location = new Point(3, 61);
            this.txtRef2Name.MaxLength = 50;
            this.txtRef2Name.Name = "txtRef2Name";
            this.txtRef2Name.Size = new Size(160, 20);
            this.txtRef2Name.TabIndex = 5;
            // 
            // lblRef2Phone
            // 
            this.lblRef2Phone.AutoSize = true;
            this.lblRef2Phone.Location = new Point(192, 45);
            this.lblRef2Phone.Margin = new Padding(3, 3, 3, 0);
            this.lblRef2Phone.Name = "lblRef2Phone";
            this.lblRef2Phone.Size = new Size(82, 13);
            this.lblRef2Phone.TabIndex = 6;
            this.lblRef2Phone.Text = "Phone Number*";
            // 
            // txtRef2Phone
            // 
            this.txtRef2Phone.Location = new Point(192, 61);
            this.txtRef2Phone.Mask = "000-000-0000";
            this.txtRef2Phone.Name = "txtRef2Phone";
            this.txtRef2Phone.Size = new Size(75, 20);
            this.txtRef2Phone.TabIndex = 7;
            this.txtRef2Phone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelAppLeft
            // 
            this.panelAppLeft.Controls.Add(this.grpName);
            this.panelAppLeft.Controls.Add(this.grpAddress);
            this.panelAppLeft.Controls.Add(this.grpContact);
            this.panelAppLeft.Controls.Add(this.grpId);
            this.panelAppLeft.FlowDirection = FlowDirection.TopDown;
            this.panelAppLeft.Location = new Point(6, 6);
            this.panelAppLeft.Name = "panelAppLeft";
            this.panelAppLeft.Size = new Size(332, 484);
            this.panelAppLeft.TabIndex = 0;
            this.panelAppLeft.WrapContents = false;
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.tableName);
            this.grpName.Location = new Point(3, 3);
            this.grpName.Name = "grpName";
            this.grpName.Size = new Size(326, 60);
            this.grpName.TabIndex = 1;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // tableName
            // 
            this.tableName.ColumnCount = 3;
            this.tableName.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableName.ColumnStyles.Add(new ColumnStyle());
            this.tableName.ColumnStyles.Add(new ColumnStyle());
            this.tableName.Controls.Add(this.lblFirstName, 0, 0);
            this.tableName.Controls.Add(this.lblMiddleName, 1, 0);
            this.tableName.Controls.Add(this.lblLastName, 2, 0);
            this.tableName.Controls.Add(this.txtFirstName, 0, 1);
            this.tableName.Controls.Add(this.txtMiddleName, 1, 1);
            this.tableName.Controls.Add(this.txtLastName, 2, 1);
            this.tableName.Dock = DockStyle.Fill;
            this.tableName.Location = new Point(3, 16);
            this.tableName.Name = "tableName";
            this.tableName.RowCount = 2;
            this.tableName.RowStyles.Add(new RowStyle());
            this.tableName.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableName.Size = new Size(320, 41);
            this.tableName.TabIndex = 0;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new Point(3, 3);
            this.lblFirstName.Margin = new Padding(3, 3, 3, 0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new Size(30, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First*";
            // 
            // lblMiddleName
            // 
            this.lblMiddleName.AutoSize = true;
            this.lblMiddleName.Location = new Point(125, 3);
            this.lblMiddleName.Margin = new Padding(3, 3, 3, 0);
            this.lblMiddleName.Name = "lblMiddleName";
            this.lblMiddleName.Size = new Size(38, 13);
            this.lblMiddleName.TabIndex = 2;
            this.lblMiddleName.Text = "Middle";
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new Point(201, 3);
            this.lblLastName.Margin = new Padding(3, 3, 3, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new Size(31, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last*";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new Point(3, 19);
            this.txtFirstName.MaxLength = 32;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(116, 20);
            this.txtFirstName.TabIndex = 1;
            // 
            // txtMiddleName
            // 
            this.txtMiddleName.Location = new Point(125, 19);
            this.txtMiddleName.MaxLength = 32;
            this.txtMiddleName.Name = "txtMiddleName";
            this.txtMiddleName.Size = new Size(70, 20);
            this.txtMiddleName.TabIndex = 3;
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new Point(201, 19);
            this.txtLastName.MaxLength = 32;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(116, 20);
            this.txtLastName.TabIndex = 5;
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.tableAddress);
            this.grpAddress.Location = new Point(3, 69);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new Size(326, 150);
            this.grpAddress.TabIndex = 2;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address*";
            // 
            // tableAddress
            // 
            this.tableAddress.ColumnCount = 2;
            this.tableAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableAddress.Controls.Add(this.txtAddress1, 0, 0);
            this.tableAddress.Controls.Add(this.listState, 1, 3);
            this.tableAddress.Controls.Add(this.txtAddress2, 0, 1);
            this.tableAddress.Controls.Add(this.txtCity, 1, 2);
            this.tableAddress.Controls.Add(this.lblCity, 0, 2);
            this.tableAddress.Controls.Add(this.lblZip, 0, 4);
            this.tableAddress.Controls.Add(this.txtZip, 1, 4);
            this.tableAddress.Controls.Add(this.lblState, 0, 3);
            this.tableAddress.Dock = DockStyle.Fill;
            this.tableAddress.Location = new Point(3, 16);
            this.tableAddress.Name = "tableAddress";
            this.tableAddress.RowCount = 5;
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableAddress.Size = new Size(320, 131);
            this.tableAddress.TabIndex = 0;
            // 
            // txtAddress1
            // 
            this.tableAddress.SetColumnSpan(this.txtAddress1, 2);
            this.txtAddress1.Location = new Point(3, 3);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new Size(292, 20);
            this.txtAddress1.TabIndex = 0;
            // 
            // listState
            // 
            this.listState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listState.FormattingEnabled = true;
            this.listState.Location = new Point(53, 81);
            this.listState.Name = "listState";
            this.listState.Size = new Size(144, 21);
            this.listState.TabIndex = 5;
            // 
            // txtAddress2
            // 
            this.tableAddress.SetColumnSpan(this.txtAddress2, 2);
            this.txtAddress2.Location = new Point(3, 29);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new Size(292, 20);
            this.txtAddress2.TabIndex = 1;
            // 
            // txtCity
            // 
            this.txtCity.Location = new Point(53, 55);
            this.txtCity.MaxLength = 50;
            this.txtCity.Name = "txtCity";
            this.txtCity.Size = new Size(144, 20);
            this.txtCity.TabIndex = 3;
            // 
            // lblCity
            // 
            this.lblCity.Anchor = AnchorStyles.Right;
            this.lblCity.AutoSize = true;
            this.lblCity.Location = new Point(16, 58);
            this.lblCity.Name = "lblCity";
            this.lblCity.Size = new Size(31, 13);
            this.lblCity.TabIndex = 2;
            this.lblCity.Text = "City:*";
            // 
            // lblZip
            // 
            this.lblZip.Anchor = AnchorStyles.Right;
            this.lblZip.AutoSize = true;
            this.lblZip.Location = new Point(18, 111);
            this.lblZip.Name = "lblZip";
            this.lblZip.Size = new Size(29, 13);
            this.lblZip.TabIndex = 6;
            this.lblZip.Text = "Zip:*";
            // 
            // txtZip
            // 
            this.txtZip.Location = new Point(53, 107);
            this.txtZip.Mask = "00000";
            this.txtZip.Name = "txtZip";
            this.txtZip.Size = new Size(39, 20);
            this.txtZip.TabIndex = 7;
            this.txtZip.ValidatingType = typeof(int);
            // 
            // lblState
            // 
            this.lblState.Anchor = AnchorStyles.Right;
            this.lblState.AutoSize = true;
            this.lblState.Location = new Point(8, 84);
            this.lblState.Name = "lblState";
            this.lblState.Size = new Size(39, 13);
            this.lblState.TabIndex = 4;
            this.lblState.Text = "State:*";
            // 
            // grpContact
            // 
            this.grpContact.Controls.Add(this.tableContact);
            this.grpContact.Location = new Point(3, 225);
            this.grpContact.Name = "grpContact";
            this.grpContact.Size = new Size(326, 147);
            this.grpContact.TabIndex = 3;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // tableContact
            // 
            this.tableContact.ColumnCount = 2;
            this.tableContact.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableContact.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableContact.Controls.Add(this.lblEmail, 0, 4);
            this.tableContact.Controls.Add(this.txtEmail, 0, 5);
            this.tableContact.Controls.Add(this.lblPhone, 0, 0);
            this.tableContact.Controls.Add(this.txtPhone, 0, 1);
            this.tableContact.Controls.Add(this.lblAltPhone, 1, 0);
            this.tableContact.Controls.Add(this.txtAltPhone, 1, 1);
            this.tableContact.Controls.Add(this.lblAltPhoneOwner, 0, 2);
            this.tableContact.Controls.Add(this.listAltPhoneOwner, 0, 3);
            this.tableContact.Dock = DockStyle.Fill;
            this.tableContact.Location = new Point(3, 16);
            this.tableContact.Name = "tableContact";
            this.tableContact.RowCount = 6;
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.RowStyles.Add(new RowStyle());
            this.tableContact.Size = new Size(320, 128);
            this.tableContact.TabIndex = 0;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(3, 88);
            this.lblEmail.Margin = new Padding(3, 3, 3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(36, 13);
            this.lblEmail.TabIndex = 6;
            this.lblEmail.Text = "Email*";
            // 
            // txtEmail
            // 
            this.tableContact.SetColumnSpan(this.txtEmail, 2);
            this.txtEmail.Location = new Point(3, 104);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(298, 20);
            this.txtEmail.TabIndex = 7;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(3, 3);
            this.lblPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Size = new Size(79, 13);
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Primary Phone*";
            // 
            // txtPhone
            // 
            this.txtPhone.Location = new Point(3, 19);
            this.txtPhone.Mask = "000-000-0000";
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new Size(75, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblAltPhone
            // 
            this.lblAltPhone.AutoSize = true;
            this.lblAltPhone.Location = new Point(125, 3);
            this.lblAltPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblAltPhone.Name = "lblAltPhone";
            this.lblAltPhone.Size = new Size(96, 13);
            this.lblAltPhone.TabIndex = 2;
            this.lblAltPhone.Text = "Secondary Phone*";
            // 
            // txtAltPhone
            // 
            this.txtAltPhone.Location = new Point(125, 19);
            this.txtAltPhone.Mask = "000-000-0000";
            this.txtAltPhone.Name = "txtAltPhone";
            this.txtAltPhone.Size = new Size(75, 20);
            this.txtAltPhone.TabIndex = 3;
            this.txtAltPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblAltPhoneOwner
            // 
            this.lblAltPhoneOwner.AutoSize = true;
            this.tableContact.SetColumnSpan(this.lblAltPhoneOwner, 2);
            this.lblAltPhoneOwner.Location = new Point(3, 45);
            this.lblAltPhoneOwner.Margin = new Padding(3, 3, 3, 0);
            this.lblAltPhoneOwner.Name = "lblAltPhoneOwner";
            this.lblAltPhoneOwner.Size = new Size(130, 13);
            this.lblAltPhoneOwner.TabIndex = 2;
            this.lblAltPhoneOwner.Text = "Secondary Phone Owner*";
            // 
            // listAltPhoneOwner
            // 
            this.tableContact.SetColumnSpan(this.listAltPhoneOwner, 2);
            this.listAltPhoneOwner.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listAltPhoneOwner.FormattingEnabled = true;
            this.listAltPhoneOwner.Items.AddRange(new object[] {
            "Mine",
            "Friend or Family"});
            this.listAltPhoneOwner.Location = new Point(3, 61);
            this.listAltPhoneOwner.Name = "listAltPhoneOwner";
            this.listAltPhoneOwner.Size = new Size(121, 21);
            this.listAltPhoneOwner.TabIndex = 8;
            // 
            // grpId
            // 
            this.grpId.Controls.Add(this.tableId);
            this.grpId.Location = new Point(3, 378);
            this.grpId.Name = "grpId";
            this.grpId.Size = new Size(326, 104);
            this.grpId.TabIndex = 4;
            this.grpId.TabStop = false;
            this.grpId.Text = "Identification";
            // 
            // tableId
            // 
            this.tableId.ColumnCount = 2;
            this.tableId.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableId.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableId.Controls.Add(this.lblDOB, 1, 0);
            this.tableId.Controls.Add(this.txtSSN, 0, 1);
            this.tableId.Controls.Add(this.lblSSN, 0, 0);
            this.tableId.Controls.Add(this.lblDLNum, 0, 2);
            this.tableId.Controls.Add(this.lblDLState, 1, 2);
            this.tableId.Controls.Add(this.txtDLNum, 0, 3);
            this.tableId.Controls.Add(this.listDLState, 1, 3);
            this.tableId.Controls.Add(this.txtDOB, 1, 1);
            this.tableId.Dock = DockStyle.Fill;
            this.tableId.Location = new Point(3, 16);
            this.tableId.Name = "tableId";
            this.tableId.RowCount = 4;
            this.tableId.RowStyles.Add(new RowStyle());
            this.tableId.RowStyles.Add(new RowStyle());
            this.tableId.RowStyles.Add(new RowStyle());
            this.tableId.RowStyles.Add(new RowStyle());
            this.tableId.Size = new Size(320, 85);
            this.tableId.TabIndex = 0;
            // 
            // lblDOB
            // 
            this.lblDOB.AutoSize = true;
            this.lblDOB.Location = new Point(143, 3);
            this.lblDOB.Margin = new Padding(3, 3, 3, 0);
            this.lblDOB.Name = "lblDOB";
            this.lblDOB.Size = new Size(70, 13);
            this.lblDOB.TabIndex = 2;
            this.lblDOB.Text = "Date of Birth*";
            // 
            // txtSSN
            // 
            this.txtSSN.Location = new Point(3, 19);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.PasswordChar = '•';
            this.txtSSN.Size = new Size(72, 20);
            this.txtSSN.TabIndex = 1;
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new Point(3, 3);
            this.lblSSN.Margin = new Padding(3, 3, 3, 0);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new Size(33, 13);
            this.lblSSN.TabIndex = 0;
            this.lblSSN.Text = "SSN*";
            // 
            // lblDLNum
            // 
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new Point(3, 45);
            this.lblDLNum.Margin = new Padding(3, 3, 3, 0);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new Size(79, 13);
            this.lblDLNum.TabIndex = 5;
            this.lblDLNum.Text = "Driver License*";
            // 
            // lblDLState
            // 
            this.lblDLState.AutoSize = true;
            this.lblDLState.Location = new Point(143, 45);
            this.lblDLState.Margin = new Padding(3, 3, 3, 0);
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.Size = new Size(36, 13);
            this.lblDLState.TabIndex = 7;
            this.lblDLState.Text = "State*";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new Point(3, 61);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new Size(116, 20);
            this.txtDLNum.TabIndex = 6;
            // 
            // listDLState
            // 
            this.listDLState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listDLState.FormattingEnabled = true;
            this.listDLState.Location = new Point(143, 61);
            this.listDLState.Name = "listDLState";
            this.listDLState.Size = new Size(116, 21);
            this.listDLState.TabIndex = 8;
            // 
            // txtDOB
            // 
            this.txtDOB.Location = new Point(143, 19);
            this.txtDOB.Mask = "90/90/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new Size(72, 20);
            this.txtDOB.TabIndex = 3;
            this.txtDOB.ValidatingType = typeof(DateTime);
            // 
            // tabCoApplicant
            // 
            this.tabCoApplicant.Controls.Add(this.panelCoAppLeft);
            this.tabCoApplicant.Controls.Add(this.panelCoAppRight);
            this.tabCoApplicant.Controls.Add(this.chkCoApplicant);
            this.tabCoApplicant.Location = new Point(4, 22);
            this.tabCoApplicant.Name = "tabCoApplicant";
            this.tabCoApplicant.Size = new Size(648, 495);
            this.tabCoApplicant.TabIndex = 3;
            this.tabCoApplicant.Text = "Co-applicant";
            this.tabCoApplicant.UseVisualStyleBackColor = true;
            // 
            // panelCoAppLeft
            // 
            this.panelCoAppLeft.Controls.Add(this.grpCoName);
            this.panelCoAppLeft.Controls.Add(this.grpCoAddress);
            this.panelCoAppLeft.Controls.Add(this.grpCoContact);
            this.panelCoAppLeft.Controls.Add(this.grpCoId);
            this.panelCoAppLeft.Enabled = false;
            this.panelCoAppLeft.FlowDirection = FlowDirection.TopDown;
            this.panelCoAppLeft.Location = new Point(6, 26);
            this.panelCoAppLeft.Name = "panelCoAppLeft";
            this.panelCoAppLeft.Size = new Size(332, 440);
            this.panelCoAppLeft.TabIndex = 1;
            this.panelCoAppLeft.WrapContents = false;
            // 
            // grpCoName
            // 
            this.grpCoName.Controls.Add(this.tableCoName);
            this.grpCoName.Location = new Point(3, 3);
            this.grpCoName.Name = "grpCoName";
            this.grpCoName.Size = new Size(326, 61);
            this.grpCoName.TabIndex = 0;
            this.grpCoName.TabStop = false;
            this.grpCoName.Text = "Name";
            // 
            // tableCoName
            // 
            this.tableCoName.AutoSize = true;
            this.tableCoName.ColumnCount = 3;
            this.tableCoName.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableCoName.ColumnStyles.Add(new ColumnStyle());
            this.tableCoName.ColumnStyles.Add(new ColumnStyle());
            this.tableCoName.Controls.Add(this.lblCoFirstName, 0, 0);
            this.tableCoName.Controls.Add(this.lblCoMiddleName, 1, 0);
            this.tableCoName.Controls.Add(this.lblCoLastName, 2, 0);
            this.tableCoName.Controls.Add(this.txtCoFirstName, 0, 1);
            this.tableCoName.Controls.Add(this.txtCoMiddleName, 1, 1);
            this.tableCoName.Controls.Add(this.txtCoLastName, 2, 1);
            this.tableCoName.Dock = DockStyle.Fill;
            this.tableCoName.Location = new Point(3, 16);
            this.tableCoName.Name = "tableCoName";
            this.tableCoName.RowCount = 2;
            this.tableCoName.RowStyles.Add(new RowStyle(SizeType.Absolute, 16F));
            this.tableCoName.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableCoName.Size = new Size(320, 42);
            this.tableCoName.TabIndex = 0;
            // 
            // lblCoFirstName
            // 
            this.lblCoFirstName.AutoSize = true;
            this.lblCoFirstName.Location = new Point(3, 3);
            this.lblCoFirstName.Margin = new Padding(3, 3, 3, 0);
            this.lblCoFirstName.Name = "lblCoFirstName";
            this.lblCoFirstName.Size = new Size(30, 13);
            this.lblCoFirstName.TabIndex = 0;
            this.lblCoFirstName.Text = "First*";
            // 
            // lblCoMiddleName
            // 
            this.lblCoMiddleName.AutoSize = true;
            this.lblCoMiddleName.Location = new Point(125, 3);
            this.lblCoMiddleName.Margin = new Padding(3, 3, 3, 0);
            this.lblCoMiddleName.Name = "lblCoMiddleName";
            this.lblCoMiddleName.Size = new Size(38, 13);
            this.lblCoMiddleName.TabIndex = 2;
            this.lblCoMiddleName.Text = "Middle";
            // 
            // lblCoLastName
            // 
            this.lblCoLastName.AutoSize = true;
            this.lblCoLastName.Location = new Point(201, 3);
            this.lblCoLastName.Margin = new Padding(3, 3, 3, 0);
            this.lblCoLastName.Name = "lblCoLastName";
            this.lblCoLastName.Size = new Size(31, 13);
            this.lblCoLastName.TabIndex = 4;
            this.lblCoLastName.Text = "Last*";
            // 
            // txtCoFirstName
            // 
            this.txtCoFirstName.Location = new Point(3, 19);
            this.txtCoFirstName.MaxLength = 32;
            this.txtCoFirstName.Name = "txtCoFirstName";
            this.txtCoFirstName.Size = new Size(116, 20);
            this.txtCoFirstName.TabIndex = 1;
            // 
            // txtCoMiddleName
            // 
            this.txtCoMiddleName.Location = new Point(125, 19);
            this.txtCoMiddleName.MaxLength = 32;
            this.txtCoMiddleName.Name = "txtCoMiddleName";
            this.txtCoMiddleName.Size = new Size(70, 20);
            this.txtCoMiddleName.TabIndex = 3;
            // 
            // txtCoLastName
            // 
            this.txtCoLastName.Location = new Point(201, 19);
            this.txtCoLastName.MaxLength = 32;
            this.txtCoLastName.Name = "txtCoLastName";
            this.txtCoLastName.Size = new Size(116, 20);
            this.txtCoLastName.TabIndex = 5;
            // 
            // grpCoAddress
            // 
            this.grpCoAddress.Controls.Add(this.tableCoAddress);
            this.grpCoAddress.Location = new Point(3, 70);
            this.grpCoAddress.Name = "grpCoAddress";
            this.grpCoAddress.Size = new Size(326, 149);
            this.grpCoAddress.TabIndex = 1;
            this.grpCoAddress.TabStop = false;
            this.grpCoAddress.Text = "Address*";
            // 
            // tableCoAddress
            // 
            this.tableCoAddress.ColumnCount = 2;
            this.tableCoAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tableCoAddress.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableCoAddress.Controls.Add(this.txtCoAddress1, 0, 0);
            this.tableCoAddress.Controls.Add(this.listCoState, 1, 3);
            this.tableCoAddress.Controls.Add(this.txtCoAddress2, 0, 1);
            this.tableCoAddress.Controls.Add(this.txtCoCity, 1, 2);
            this.tableCoAddress.Controls.Add(this.lblCoCity, 0, 2);
            this.tableCoAddress.Controls.Add(this.lblCoZip, 0, 4);
            this.tableCoAddress.Controls.Add(this.txtCoZip, 1, 4);
            this.tableCoAddress.Controls.Add(this.lblCoState, 0, 3);
            this.tableCoAddress.Dock = DockStyle.Fill;
            this.tableCoAddress.Location = new Point(3, 16);
            this.tableCoAddress.Name = "tableCoAddress";
            this.tableCoAddress.RowCount = 5;
            this.tableCoAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableCoAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableCoAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableCoAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableCoAddress.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableCoAddress.Size = new Size(320, 130);
            this.tableCoAddress.TabIndex = 0;
            // 
            // txtCoAddress1
            // 
            this.tableCoAddress.SetColumnSpan(this.txtCoAddress1, 2);
            this.txtCoAddress1.Location = new Point(3, 3);
            this.txtCoAddress1.MaxLength = 50;
            this.txtCoAddress1.Name = "txtCoAddress1";
            this.txtCoAddress1.Size = new Size(292, 20);
            this.txtCoAddress1.TabIndex = 0;
            // 
            // listCoState
            // 
            this.listCoState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listCoState.FormattingEnabled = true;
            this.listCoState.Location = new Point(53, 81);
            this.listCoState.Name = "listCoState";
            this.listCoState.Size = new Size(144, 21);
            this.listCoState.TabIndex = 5;
            // 
            // txtCoAddress2
            // 
            this.tableCoAddress.SetColumnSpan(this.txtCoAddress2, 2);
            this.txtCoAddress2.Location = new Point(3, 29);
            this.txtCoAddress2.MaxLength = 50;
            this.txtCoAddress2.Name = "txtCoAddress2";
            this.txtCoAddress2.Size = new Size(292, 20);
            this.txtCoAddress2.TabIndex = 1;
            // 
            // txtCoCity
            // 
            this.txtCoCity.Location = new Point(53, 55);
            this.txtCoCity.MaxLength = 50;
            this.txtCoCity.Name = "txtCoCity";
            this.txtCoCity.Size = new Size(144, 20);
            this.txtCoCity.TabIndex = 3;
            // 
            // lblCoCity
            // 
            this.lblCoCity.Anchor = AnchorStyles.Right;
            this.lblCoCity.AutoSize = true;
            this.lblCoCity.Location = new Point(16, 58);
            this.lblCoCity.Name = "lblCoCity";
            this.lblCoCity.Size = new Size(31, 13);
            this.lblCoCity.TabIndex = 2;
            this.lblCoCity.Text = "City:*";
            // 
            // lblCoZip
            // 
            this.lblCoZip.Anchor = AnchorStyles.Right;
            this.lblCoZip.AutoSize = true;
            this.lblCoZip.Location = new Point(18, 110);
            this.lblCoZip.Name = "lblCoZip";
            this.lblCoZip.Size = new Size(29, 13);
            this.lblCoZip.TabIndex = 6;
            this.lblCoZip.Text = "Zip:*";
            // 
            // txtCoZip
            // 
            this.txtCoZip.Location = new Point(53, 107);
            this.txtCoZip.Mask = "00000";
            this.txtCoZip.Name = "txtCoZip";
            this.txtCoZip.Size = new Size(39, 20);
            this.txtCoZip.TabIndex = 7;
            this.txtCoZip.ValidatingType = typeof(int);
            // 
            // lblCoState
            // 
            this.lblCoState.Anchor = AnchorStyles.Right;
            this.lblCoState.AutoSize = true;
            this.lblCoState.Location = new Point(8, 84);
            this.lblCoState.Name = "lblCoState";
            this.lblCoState.Size = new Size(39, 13);
            this.lblCoState.TabIndex = 4;
            this.lblCoState.Text = "State:*";
            // 
            // grpCoContact
            // 
            this.grpCoContact.Controls.Add(this.tableCoContact);
            this.grpCoContact.Location = new Point(3, 225);
            this.grpCoContact.Name = "grpCoContact";
            this.grpCoContact.Size = new Size(326, 103);
            this.grpCoContact.TabIndex = 2;
            this.grpCoContact.TabStop = false;
            this.grpCoContact.Text = "Contact";
            // 
            // tableCoContact
            // 
            this.tableCoContact.AutoSize = true;
            this.tableCoContact.ColumnCount = 2;
            this.tableCoContact.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableCoContact.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableCoContact.Controls.Add(this.lblCoEmail, 0, 2);
            this.tableCoContact.Controls.Add(this.txtCoEmail, 0, 3);
            this.tableCoContact.Controls.Add(this.lblCoPhone, 0, 0);
            this.tableCoContact.Controls.Add(this.txtCoPhone, 0, 1);
            this.tableCoContact.Controls.Add(this.lblCoAltPhone, 1, 0);
            this.tableCoContact.Controls.Add(this.txtCoAltPhone, 1, 1);
            this.tableCoContact.Dock = DockStyle.Fill;
            this.tableCoContact.Location = new Point(3, 16);
            this.tableCoContact.Name = "tableCoContact";
            this.tableCoContact.RowCount = 4;
            this.tableCoContact.RowStyles.Add(new RowStyle());
            this.tableCoContact.RowStyles.Add(new RowStyle());
            this.tableCoContact.RowStyles.Add(new RowStyle());
            this.tableCoContact.RowStyles.Add(new RowStyle());
            this.tableCoContact.Size = new Size(320, 84);
            this.tableCoContact.TabIndex = 0;
            // 
            // lblCoEmail
            // 
            this.lblCoEmail.AutoSize = true;
            this.lblCoEmail.Location = new Point(3, 45);
            this.lblCoEmail.Margin = new Padding(3, 3, 3, 0);
            this.lblCoEmail.Name = "lblCoEmail";
            this.lblCoEmail.Size = new Size(32, 13);
            this.lblCoEmail.TabIndex = 4;
            this.lblCoEmail.Text = "Email";
            // 
            // txtCoEmail
            // 
            this.tableCoContact.SetColumnSpan(this.txtCoEmail, 2);
            this.txtCoEmail.Location = new Point(3, 61);
            this.txtCoEmail.MaxLength = 64;
            this.txtCoEmail.Name = "txtCoEmail";
            this.txtCoEmail.Size = new Size(298, 20);
            this.txtCoEmail.TabIndex = 5;
            // 
            // lblCoPhone
            // 
            this.lblCoPhone.AutoSize = true;
            this.lblCoPhone.Location = new Point(3, 3);
            this.lblCoPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblCoPhone.Name = "lblCoPhone";
            this.lblCoPhone.Size = new Size(79, 13);
            this.lblCoPhone.TabIndex = 0;
            this.lblCoPhone.Text = "Primary Phone*";
            // 
            // txtCoPhone
            // 
            this.txtCoPhone.Location = new Point(3, 19);
            this.txtCoPhone.Mask = "000-000-0000";
            this.txtCoPhone.Name = "txtCoPhone";
            this.txtCoPhone.Size = new Size(75, 20);
            this.txtCoPhone.TabIndex = 1;
            this.txtCoPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCoAltPhone
            // 
            this.lblCoAltPhone.AutoSize = true;
            this.lblCoAltPhone.Location = new Point(125, 3);
            this.lblCoAltPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblCoAltPhone.Name = "lblCoAltPhone";
            this.lblCoAltPhone.Size = new Size(96, 13);
            this.lblCoAltPhone.TabIndex = 2;
            this.lblCoAltPhone.Text = "Secondary Phone*";
            // 
            // txtCoAltPhone
            // 
            this.txtCoAltPhone.Location = new Point(125, 19);
            this.txtCoAltPhone.Mask = "000-000-0000";
            this.txtCoAltPhone.Name = "txtCoAltPhone";
            this.txtCoAltPhone.Size = new Size(75, 20);
            this.txtCoAltPhone.TabIndex = 3;
            this.txtCoAltPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // grpCoId
            // 
            this.grpCoId.Controls.Add(this.tableCoId);
            this.grpCoId.Location = new Point(3, 334);
            this.grpCoId.Name = "grpCoId";
            this.grpCoId.Size = new Size(326, 104);
            this.grpCoId.TabIndex = 3;
            this.grpCoId.TabStop = false;
            this.grpCoId.Text = "Identification";
            // 
            // tableCoId
            // 
            this.tableCoId.AutoSize = true;
            this.tableCoId.ColumnCount = 2;
            this.tableCoId.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 140F));
            this.tableCoId.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableCoId.Controls.Add(this.lblCoDOB, 1, 0);
            this.tableCoId.Controls.Add(this.txtCoSSN, 0, 1);
            this.tableCoId.Controls.Add(this.lblCoSSN, 0, 0);
            this.tableCoId.Controls.Add(this.lblCoDLNum, 0, 2);
            this.tableCoId.Controls.Add(this.lblCoDLState, 1, 2);
            this.tableCoId.Controls.Add(this.txtCoDLNum, 0, 3);
            this.tableCoId.Controls.Add(this.listCoDLState, 1, 3);
            this.tableCoId.Controls.Add(this.txtCoDOB, 1, 1);
            this.tableCoId.Dock = DockStyle.Fill;
            this.tableCoId.Location = new Point(3, 16);
            this.tableCoId.Name = "tableCoId";
            this.tableCoId.RowCount = 4;
            this.tableCoId.RowStyles.Add(new RowStyle());
            this.tableCoId.RowStyles.Add(new RowStyle());
            this.tableCoId.RowStyles.Add(new RowStyle());
            this.tableCoId.RowStyles.Add(new RowStyle());
            this.tableCoId.Size = new Size(320, 85);
            this.tableCoId.TabIndex = 0;
            // 
            // lblCoDOB
            // 
            this.lblCoDOB.AutoSize = true;
            this.lblCoDOB.Location = new Point(143, 3);
            this.lblCoDOB.Margin = new Padding(3, 3, 3, 0);
            this.lblCoDOB.Name = "lblCoDOB";
            this.lblCoDOB.Size = new Size(70, 13);
            this.lblCoDOB.TabIndex = 2;
            this.lblCoDOB.Text = "Date of Birth*";
            // 
            // txtCoSSN
            // 
            this.txtCoSSN.Location = new Point(3, 19);
            this.txtCoSSN.Mask = "000-00-0000";
            this.txtCoSSN.Name = "txtCoSSN";
            this.txtCoSSN.Size = new Size(72, 20);
            this.txtCoSSN.TabIndex = 1;
            // 
            // lblCoSSN
            // 
            this.lblCoSSN.AutoSize = true;
            this.lblCoSSN.Location = new Point(3, 3);
            this.lblCoSSN.Margin = new Padding(3, 3, 3, 0);
            this.lblCoSSN.Name = "lblCoSSN";
            this.lblCoSSN.Size = new Size(33, 13);
            this.lblCoSSN.TabIndex = 0;
            this.lblCoSSN.Text = "SSN*";
            // 
            // lblCoDLNum
            // 
            this.lblCoDLNum.AutoSize = true;
            this.lblCoDLNum.Location = new Point(3, 45);
            this.lblCoDLNum.Margin = new Padding(3, 3, 3, 0);
            this.lblCoDLNum.Name = "lblCoDLNum";
            this.lblCoDLNum.Size = new Size(79, 13);
            this.lblCoDLNum.TabIndex = 4;
            this.lblCoDLNum.Text = "Driver License*";
            // 
            // lblCoDLState
            // 
            this.lblCoDLState.AutoSize = true;
            this.lblCoDLState.Location = new Point(143, 45);
            this.lblCoDLState.Margin = new Padding(3, 3, 3, 0);
            this.lblCoDLState.Name = "lblCoDLState";
            this.lblCoDLState.Size = new Size(36, 13);
            this.lblCoDLState.TabIndex = 6;
            this.lblCoDLState.Text = "State*";
            // 
            // txtCoDLNum
            // 
            this.txtCoDLNum.Location = new Point(3, 61);
            this.txtCoDLNum.MaxLength = 32;
            this.txtCoDLNum.Name = "txtCoDLNum";
            this.txtCoDLNum.Size = new Size(116, 20);
            this.txtCoDLNum.TabIndex = 5;
            // 
            // listCoDLState
            // 
            this.listCoDLState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listCoDLState.FormattingEnabled = true;
            this.listCoDLState.Location = new Point(143, 61);
            this.listCoDLState.Name = "listCoDLState";
            this.listCoDLState.Size = new Size(116, 21);
            this.listCoDLState.TabIndex = 7;
            // 
            // txtCoDOB
            // 
            this.txtCoDOB.Location = new Point(143, 19);
            this.txtCoDOB.Mask = "90/90/0000";
            this.txtCoDOB.Name = "txtCoDOB";
            this.txtCoDOB.Size = new Size(72, 20);
            this.txtCoDOB.TabIndex = 3;
            this.txtCoDOB.ValidatingType = typeof(DateTime);
            // 
            // panelCoAppRight
            // 
            this.panelCoAppRight.Controls.Add(this.grpCoIncome);
            this.panelCoAppRight.Enabled = false;
            this.panelCoAppRight.Location = new Point(343, 26);
            this.panelCoAppRight.Name = "panelCoAppRight";
            this.panelCoAppRight.Size = new Size(298, 440);
            this.panelCoAppRight.TabIndex = 2;
            // 
            // grpCoIncome
            // 
            this.grpCoIncome.Controls.Add(this.tableCoIncome);
            this.grpCoIncome.Location = new Point(3, 3);
            this.grpCoIncome.Name = "grpCoIncome";
            this.grpCoIncome.Size = new Size(292, 274);
            this.grpCoIncome.TabIndex = 0;
            this.grpCoIncome.TabStop = false;
            this.grpCoIncome.Text = "Income";
            // 
            // tableCoIncome
            // 
            this.tableCoIncome.AutoSize = true;
            this.tableCoIncome.ColumnCount = 2;
            this.tableCoIncome.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tableCoIncome.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableCoIncome.Controls.Add(this.txtCoHireDate, 1, 5);
            this.tableCoIncome.Controls.Add(this.chkCoDirectDeposit, 1, 7);
            this.tableCoIncome.Controls.Add(this.lblCoHireDate, 1, 4);
            this.tableCoIncome.Controls.Add(this.listCoIncomeSource, 1, 1);
            this.tableCoIncome.Controls.Add(this.txtCoPaycheckAmount, 0, 1);
            this.tableCoIncome.Controls.Add(this.lblCoPaycheckAmount, 0, 0);
            this.tableCoIncome.Controls.Add(this.lblCoIncomeSource, 1, 0);
            this.tableCoIncome.Controls.Add(this.lblCoCompanyName, 0, 2);
            this.tableCoIncome.Controls.Add(this.txtCoCompanyName, 0, 3);
            this.tableCoIncome.Controls.Add(this.lblCoCompanyPhone, 0, 4);
            this.tableCoIncome.Controls.Add(this.txtCoCompanyPhone, 0, 5);
            this.tableCoIncome.Controls.Add(this.lblCoPayFrequency, 0, 6);
            this.tableCoIncome.Controls.Add(this.listCoPayFrequency, 0, 7);
            this.tableCoIncome.Controls.Add(this.lblCoLastPaydate, 0, 8);
            this.tableCoIncome.Controls.Add(this.lblCoNextPaydate, 0, 10);
            this.tableCoIncome.Controls.Add(this.dateTimeCoLastPaydate, 0, 9);
            this.tableCoIncome.Controls.Add(this.dateTimeCoNextPaydate, 0, 11);
            this.tableCoIncome.Dock = DockStyle.Fill;
            this.tableCoIncome.Location = new Point(3, 16);
            this.tableCoIncome.Name = "tableCoIncome";
            this.tableCoIncome.RowCount = 12;
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableCoIncome.RowStyles.Add(new RowStyle());
            this.tableCoIncome.RowStyles.Add(new RowStyle(SizeType.Absolute, 27F));
            this.tableCoIncome.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableCoIncome.Size = new Size(286, 255);
            this.tableCoIncome.TabIndex = 0;
            // 
            // txtCoHireDate
            // 
            this.txtCoHireDate.Location = new Point(125, 104);
            this.txtCoHireDate.Mask = "90/90/0000";
            this.txtCoHireDate.Name = "txtCoHireDate";
            this.txtCoHireDate.Size = new Size(72, 20);
            this.txtCoHireDate.TabIndex = 9;
            this.txtCoHireDate.ValidatingType = typeof(DateTime);
            // 
            // chkCoDirectDeposit
            // 
            this.chkCoDirectDeposit.Anchor = AnchorStyles.Left;
            this.chkCoDirectDeposit.AutoSize = true;
            this.chkCoDirectDeposit.Location = new Point(125, 148);
            this.chkCoDirectDeposit.Name = "chkCoDirectDeposit";
            this.chkCoDirectDeposit.Size = new Size(93, 17);
            this.chkCoDirectDeposit.TabIndex = 12;
            this.chkCoDirectDeposit.Text = "Direct Deposit";
            this.chkCoDirectDeposit.UseVisualStyleBackColor = true;
            // 
            // lblCoHireDate
            // 
            this.lblCoHireDate.AutoSize = true;
            this.lblCoHireDate.Location = new Point(125, 88);
            this.lblCoHireDate.Margin = new Padding(3, 3, 3, 0);
            this.lblCoHireDate.Name = "lblCoHireDate";
            this.lblCoHireDate.Size = new Size(56, 13);
            this.lblCoHireDate.TabIndex = 8;
            this.lblCoHireDate.Text = "Hire Date*";
            // 
            // listCoIncomeSource
            // 
            this.listCoIncomeSource.FormattingEnabled = true;
            this.listCoIncomeSource.Location = new Point(125, 19);
            this.listCoIncomeSource.Name = "listCoIncomeSource";
            this.listCoIncomeSource.Size = new Size(140, 21);
            this.listCoIncomeSource.TabIndex = 3;
            // 
            // txtCoPaycheckAmount
            // 
            this.txtCoPaycheckAmount.Location = new Point(3, 19);
            this.txtCoPaycheckAmount.MaxLength = 22;
            this.txtCoPaycheckAmount.Name = "txtCoPaycheckAmount";
            this.txtCoPaycheckAmount.Size = new Size(75, 20);
            this.txtCoPaycheckAmount.TabIndex = 1;
            // 
            // lblCoPaycheckAmount
            // 
            this.lblCoPaycheckAmount.AutoSize = true;
            this.lblCoPaycheckAmount.Location = new Point(3, 3);
            this.lblCoPaycheckAmount.Margin = new Padding(3, 3, 3, 0);
            this.lblCoPaycheckAmount.Name = "lblCoPaycheckAmount";
            this.lblCoPaycheckAmount.Size = new Size(98, 13);
            this.lblCoPaycheckAmount.TabIndex = 0;
            this.lblCoPaycheckAmount.Text = "Paycheck Amount*";
            // 
            // lblCoIncomeSource
            // 
            this.lblCoIncomeSource.AutoSize = true;
            this.lblCoIncomeSource.Location = new Point(125, 3);
            this.lblCoIncomeSource.Margin = new Padding(3, 3, 3, 0);
            this.lblCoIncomeSource.Name = "lblCoIncomeSource";
            this.lblCoIncomeSource.Size = new Size(83, 13);
            this.lblCoIncomeSource.TabIndex = 2;
            this.lblCoIncomeSource.Text = "Income Source*";
            // 
            // lblCoCompanyName
            // 
            this.lblCoCompanyName.AutoSize = true;
            this.lblCoCompanyName.Location = new Point(3, 46);
            this.lblCoCompanyName.Margin = new Padding(3, 3, 3, 0);
            this.lblCoCompanyName.Name = "lblCoCompanyName";
            this.lblCoCompanyName.Size = new Size(85, 13);
            this.lblCoCompanyName.TabIndex = 4;
            this.lblCoCompanyName.Text = "Employer Name*";
            // 
            // txtCoCompanyName
            // 
            this.tableCoIncome.SetColumnSpan(this.txtCoCompanyName, 2);
            this.txtCoCompanyName.Location = new Point(3, 62);
            this.txtCoCompanyName.MaxLength = 50;
            this.txtCoCompanyName.Name = "txtCoCompanyName";
            this.txtCoCompanyName.Size = new Size(262, 20);
            this.txtCoCompanyName.TabIndex = 5;
            // 
            // lblCoCompanyPhone
            // 
            this.lblCoCompanyPhone.AutoSize = true;
            this.lblCoCompanyPhone.Location = new Point(3, 88);
            this.lblCoCompanyPhone.Margin = new Padding(3, 3, 3, 0);
            this.lblCoCompanyPhone.Name = "lblCoCompanyPhone";
            this.lblCoCompanyPhone.Size = new Size(88, 13);
            this.lblCoCompanyPhone.TabIndex = 6;
            this.lblCoCompanyPhone.Text = "Employer Phone*";
            // 
            // txtCoCompanyPhone
            // 
            this.txtCoCompanyPhone.Location = new Point(3, 104);
            this.txtCoCompanyPhone.Mask = "000-000-0000";
            this.txtCoCompanyPhone.Name = "txtCoCompanyPhone";
            this.txtCoCompanyPhone.Size = new Size(75, 20);
            this.txtCoCompanyPhone.TabIndex = 7;
            this.txtCoCompanyPhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblCoPayFrequency
            // 
            this.lblCoPayFrequency.AutoSize = true;
            this.tableCoIncome.SetColumnSpan(this.lblCoPayFrequency, 2);
            this.lblCoPayFrequency.Location = new Point(3, 130);
            this.lblCoPayFrequency.Margin = new Padding(3, 3, 3, 0);
            this.lblCoPayFrequency.Name = "lblCoPayFrequency";
            this.lblCoPayFrequency.Size = new Size(123, 13);
            this.lblCoPayFrequency.TabIndex = 10;
            this.lblCoPayFrequency.Text = "How often are you paid?";
            // 
            // listCoPayFrequency
            // 
            this.listCoPayFrequency.FormattingEnabled = true;
            this.listCoPayFrequency.Location = new Point(3, 146);
            this.listCoPayFrequency.Name = "listCoPayFrequency";
            this.listCoPayFrequency.Size = new Size(116, 21);
            this.listCoPayFrequency.TabIndex = 11;
            // 
            // lblCoLastPaydate
            // 
            this.lblCoLastPaydate.AutoSize = true;
            this.tableCoIncome.SetColumnSpan(this.lblCoLastPaydate, 2);
            this.lblCoLastPaydate.Location = new Point(3, 173);
            this.lblCoLastPaydate.Margin = new Padding(3, 3, 3, 0);
            this.lblCoLastPaydate.Name = "lblCoLastPaydate";
            this.lblCoLastPaydate.Size = new Size(73, 13);
            this.lblCoLastPaydate.TabIndex = 13;
            this.lblCoLastPaydate.Text = "Last Paydate*";
            // 
            // lblCoNextPaydate
            // 
            this.lblCoNextPaydate.AutoSize = true;
            this.tableCoIncome.SetColumnSpan(this.lblCoNextPaydate, 2);
            this.lblCoNextPaydate.Location = new Point(3, 216);
            this.lblCoNextPaydate.Margin = new Padding(3, 3, 3, 0);
            this.lblCoNextPaydate.Name = "lblCoNextPaydate";
            this.lblCoNextPaydate.Size = new Size(75, 13);
            this.lblCoNextPaydate.TabIndex = 15;
            this.lblCoNextPaydate.Text = "Next Paydate*";
            // 
            // dateTimeCoLastPaydate
            // 
            this.tableCoIncome.SetColumnSpan(this.dateTimeCoLastPaydate, 2);
            this.dateTimeCoLastPaydate.CustomFormat = "dddd MM'/'dd'/'yyyy";
            this.dateTimeCoLastPaydate.Format = DateTimePickerFormat.Custom;
            this.dateTimeCoLastPaydate.Location = new Point(3, 189);
            this.dateTimeCoLastPaydate.Name = "dateTimeCoLastPaydate";
            this.dateTimeCoLastPaydate.Size = new Size(160, 20);
            this.dateTimeCoLastPaydate.TabIndex = 14;
            // 
            // dateTimeCoNextPaydate
            // 
            this.tableCoIncome.SetColumnSpan(this.dateTimeCoNextPaydate, 2);
            this.dateTimeCoNextPaydate.CustomFormat = "dddd MM'/'dd'/'yyyy";
            this.dateTimeCoNextPaydate.Format = DateTimePickerFormat.Custom;
            this.dateTimeCoNextPaydate.Location = new Point(3, 232);
            this.dateTimeCoNextPaydate.Name = "dateTimeCoNextPaydate";
            this.dateTimeCoNextPaydate.Size = new Size(160, 20);
            this.dateTimeCoNextPaydate.TabIndex = 16;
            // 
            // chkCoApplicant
            // 
            this.chkCoApplicant.AutoSize = true;
            this.chkCoApplicant.Location = new Point(6, 6);
            this.chkCoApplicant.Name = "chkCoApplicant";
            this.chkCoApplicant.Size = new Size(136, 17);
            this.chkCoApplicant.TabIndex = 0;
            this.chkCoApplicant.Text = "Apply with Co-applicant";
            this.chkCoApplicant.UseVisualStyleBackColor = true;
            this.chkCoApplicant.CheckedChanged += new EventHandler(this.chkCoApplicant_CheckedChanged);
            // 
            // tabTerms
            // 
            this.tabTerms.Controls.Add(this.panelBrowserTerms);
            this.tabTerms.Controls.Add(this.panelTerms);
            this.tabTerms.Location = new Point(4, 22);
            this.tabTerms.Name = "tabTerms";
            this.tabTerms.Padding = new Padding(3);
            this.tabTerms.Size = new Size(648, 495);
            this.tabTerms.TabIndex = 4;
            this.tabTerms.Text = "Terms";
            this.tabTerms.UseVisualStyleBackColor = true;
            // 
            // panelBrowserTerms
            // 
            this.panelBrowserTerms.BackColor = SystemColors.Control;
            this.panelBrowserTerms.Controls.Add(this.webBrowserTerms);
            this.panelBrowserTerms.Dock = DockStyle.Top;
            this.panelBrowserTerms.Location = new Point(3, 3);
            this.panelBrowserTerms.Margin = new Padding(0);
            this.panelBrowserTerms.Name = "panelBrowserTerms";
            this.panelBrowserTerms.Padding = new Padding(1);
            this.panelBrowserTerms.Size = new Size(642, 440);
            this.panelBrowserTerms.TabIndex = 3;
            // 
            // webBrowserTerms
            // 
            this.webBrowserTerms.AllowWebBrowserDrop = false;
            this.webBrowserTerms.Dock = DockStyle.Fill;
            this.webBrowserTerms.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserTerms.Location = new Point(1, 1);
            this.webBrowserTerms.Margin = new Padding(0);
            this.webBrowserTerms.MinimumSize = new Size(20, 20);
            this.webBrowserTerms.Name = "webBrowserTerms";
            this.webBrowserTerms.ScriptErrorsSuppressed = true;
            this.webBrowserTerms.Size = new Size(640, 438);
            this.webBrowserTerms.TabIndex = 0;
            this.webBrowserTerms.WebBrowserShortcutsEnabled = false;
            // 
            // panelTerms
            // 
            this.panelTerms.Controls.Add(this.lblTerms4);
            this.panelTerms.Controls.Add(this.lblTerms3);
            this.panelTerms.Controls.Add(this.linkEsign);
            this.panelTerms.Controls.Add(this.linkTerms);
            this.panelTerms.Controls.Add(this.linkPrivacy);
            this.panelTerms.Controls.Add(this.lblTerms1);
            this.panelTerms.Controls.Add(this.lblTerms2);
            this.panelTerms.Location = new Point(116, 448);
            this.panelTerms.Name = "panelTerms";
            this.panelTerms.Size = new Size(424, 14);
            this.panelTerms.TabIndex = 2;
            // 
            // lblTerms4
            // 
            this.lblTerms4.AutoSize = true;
            this.lblTerms4.Location = new Point(414, 0);
            this.lblTerms4.Margin = new Padding(0);
            this.lblTerms4.Name = "lblTerms4";
            this.lblTerms4.Size = new Size(10, 13);
            this.lblTerms4.TabIndex = 6;
            this.lblTerms4.Text = ".";
            // 
            // lblTerms3
            // 
            this.lblTerms3.AutoSize = true;
            this.lblTerms3.Location = new Point(300, 1);
            this.lblTerms3.Margin = new Padding(0, 0, 3, 0);
            this.lblTerms3.Name = "lblTerms3";
            this.lblTerms3.Size = new Size(31, 13);
            this.lblTerms3.TabIndex = 4;
            this.lblTerms3.Text = ", and";
            // 
            // linkEsign
            // 
            this.linkEsign.AutoSize = true;
            this.linkEsign.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkEsign.LinkColor = Color.DodgerBlue;
            this.linkEsign.Location = new Point(327, 1);
            this.linkEsign.Margin = new Padding(0);
            this.linkEsign.Name = "linkEsign";
            this.linkEsign.Size = new Size(92, 13);
            this.linkEsign.TabIndex = 5;
            this.linkEsign.TabStop = true;
            this.linkEsign.Text = "ESIGN Disclosure";
            this.linkEsign.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkEsign_LinkClicked);
            // 
            // linkTerms
            // 
            this.linkTerms.AutoSize = true;
            this.linkTerms.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkTerms.LinkColor = Color.DodgerBlue;
            this.linkTerms.Location = new Point(235, 0);
            this.linkTerms.Margin = new Padding(0);
            this.linkTerms.Name = "linkTerms";
            this.linkTerms.Size = new Size(70, 13);
            this.linkTerms.TabIndex = 3;
            this.linkTerms.TabStop = true;
            this.linkTerms.Text = "Terms of Use";
            this.linkTerms.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkTerms_LinkClicked);
            // 
            // linkPrivacy
            // 
            this.linkPrivacy.AutoSize = true;
            this.linkPrivacy.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkPrivacy.LinkColor = Color.DodgerBlue;
            this.linkPrivacy.Location = new Point(159, 0);
            this.linkPrivacy.Margin = new Padding(0);
            this.linkPrivacy.Name = "linkPrivacy";
            this.linkPrivacy.Size = new Size(73, 13);
            this.linkPrivacy.TabIndex = 1;
            this.linkPrivacy.TabStop = true;
            this.linkPrivacy.Text = "Privacy Policy";
            this.linkPrivacy.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkPrivacy_LinkClicked);
            // 
            // lblTerms1
            // 
            this.lblTerms1.AutoSize = true;
            this.lblTerms1.Location = new Point(0, 0);
            this.lblTerms1.Name = "lblTerms1";
            this.lblTerms1.Size = new Size(163, 13);
            this.lblTerms1.TabIndex = 0;
            this.lblTerms1.Text = "I have read and agree to Ralnetra's";
            // 
            // lblTerms2
            // 
            this.lblTerms2.AutoSize = true;
            this.lblTerms2.Location = new Point(228, 0);
            this.lblTerms2.Margin = new Padding(0);
            this.lblTerms2.Name = "lblTerms2";
            this.lblTerms2.Size = new Size(10, 13);
            this.lblTerms2.TabIndex = 2;
            this.lblTerms2.Text = ",";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnBack);
            this.panelButtons.FlowDirection = FlowDirection.RightToLeft;
            this.panelButtons.Location = new Point(415, 533);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(243, 29);
            this.panelButtons.TabIndex = 2;
            this.panelButtons.WrapContents = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(165, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new Point(84, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(75, 23);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new EventHandler(this.BtnSubmit_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new Point(3, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.BtnNext_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new Point(-78, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Visible = false;
            this.btnBack.Click += new EventHandler(this.BtnBack_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = SystemColors.GrayText;
            this.lblVersion.Location = new Point(2, 559);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(51, 13);
            this.lblVersion.TabIndex = 102;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditApplication
            // 
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(666, 574);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tabsApplication);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditApplication";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ralnetra Application";
            this.Load += new EventHandler(this.CreditApplication_Load);
            this.Shown += new EventHandler(this.CreditApplication_Shown);
            this.tabsApplication.ResumeLayout(false);
            this.tabApplicant.ResumeLayout(false);
            this.panelAppRight.ResumeLayout(false);
            this.grpBankInfo.ResumeLayout(false);
            this.tableBankInfo.ResumeLayout(false);
            this.tableBankInfo.PerformLayout();
            this.grpIncome.ResumeLayout(false);
            this.tableIncome.ResumeLayout(false);
            this.tableIncome.PerformLayout();
            this.grpReferences.ResumeLayout(false);
            this.tableReferences.ResumeLayout(false);
            this.tableReferences.PerformLayout();
            this.panelAppLeft.ResumeLayout(false);
            this.grpName.ResumeLayout(false);
            this.tableName.ResumeLayout(false);
            this.tableName.PerformLayout();
            this.grpAddress.ResumeLayout(false);
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            this.grpContact.ResumeLayout(false);
            this.tableContact.ResumeLayout(false);
            this.tableContact.PerformLayout();
            this.grpId.ResumeLayout(false);
            this.tableId.ResumeLayout(false);
            this.tableId.PerformLayout();
            this.tabCoApplicant.ResumeLayout(false);
            this.tabCoApplicant.PerformLayout();
            this.panelCoAppLeft.ResumeLayout(false);
            this.grpCoName.ResumeLayout(false);
            this.grpCoName.PerformLayout();
            this.tableCoName.ResumeLayout(false);
            this.tableCoName.PerformLayout();
            this.grpCoAddress.ResumeLayout(false);
            this.tableCoAddress.ResumeLayout(false);
            this.tableCoAddress.PerformLayout();
            this.grpCoContact.ResumeLayout(false);
            this.grpCoContact.PerformLayout();
            this.tableCoContact.ResumeLayout(false);
            this.tableCoContact.PerformLayout();
            this.grpCoId.ResumeLayout(false);
            this.grpCoId.PerformLayout();
            this.tableCoId.ResumeLayout(false);
            this.tableCoId.PerformLayout();
            this.panelCoAppRight.ResumeLayout(false);
            this.grpCoIncome.ResumeLayout(false);
            this.grpCoIncome.PerformLayout();
            this.tableCoIncome.ResumeLayout(false);
            this.tableCoIncome.PerformLayout();
            this.tabTerms.ResumeLayout(false);
            this.panelBrowserTerms.ResumeLayout(false);
            this.panelTerms.ResumeLayout(false);
            this.panelTerms.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Owns the ErrorProvider, so Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabsApplication;
        private TabPage tabApplicant;
        /// <summary>
        /// Removed from the tab pages in the constructor, so the Terms tab sits at index 1 while
        /// the form runs.
        /// </summary>
        private TabPage tabCoApplicant;
        private GroupBox grpName;
        private TableLayoutPanel tableName;
        private Label lblFirstName;
        private Label lblMiddleName;
        private Label lblLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddleName;
        private TextBox txtLastName;
        private GroupBox grpAddress;
        private TableLayoutPanel tableAddress;
        private TextBox txtAddress1;
        private ComboBox listState;
        private TextBox txtAddress2;
        private TextBox txtCity;
        private Label lblCity;
        private Label lblZip;
        private MaskedTextBox txtZip;
        private Label lblState;
        private GroupBox grpContact;
        private GroupBox grpId;
        private TableLayoutPanel tableId;
        private Label lblDLNum;
        private Label lblDLState;
        private TextBox txtDLNum;
        private ComboBox listDLState;
        private Label lblSSN;
        private MaskedTextBox txtSSN;
        private Label lblDOB;
        private MaskedTextBox txtDOB;
        private FlowLayoutPanel panelCoAppLeft;
        private GroupBox grpCoName;
        private TableLayoutPanel tableCoName;
        private Label lblCoFirstName;
        private Label lblCoMiddleName;
        private Label lblCoLastName;
        private TextBox txtCoFirstName;
        private TextBox txtCoMiddleName;
        private TextBox txtCoLastName;
        private GroupBox grpCoAddress;
        private TableLayoutPanel tableCoAddress;
        private TextBox txtCoAddress1;
        private ComboBox listCoState;
        private TextBox txtCoAddress2;
        private TextBox txtCoCity;
        private Label lblCoCity;
        private Label lblCoZip;
        private MaskedTextBox txtCoZip;
        private Label lblCoState;
        private GroupBox grpCoId;
        private TableLayoutPanel tableCoId;
        private Label lblCoDOB;
        private MaskedTextBox txtCoSSN;
        private Label lblCoSSN;
        private Label lblCoDLNum;
        private Label lblCoDLState;
        private TextBox txtCoDLNum;
        private ComboBox listCoDLState;
        private MaskedTextBox txtCoDOB;
        private FlowLayoutPanel panelButtons;
        private Button btnBack;
        private Button btnNext;
        private Button btnCancel;
        private GroupBox grpCoContact;
        private TableLayoutPanel tableCoContact;
        private Label lblCoEmail;
        private TextBox txtCoEmail;
        private Label lblCoPhone;
        private MaskedTextBox txtCoPhone;
        private Label lblCoAltPhone;
        private MaskedTextBox txtCoAltPhone;
        private FlowLayoutPanel panelCoAppRight;
        private GroupBox grpCoIncome;
        private TableLayoutPanel tableCoIncome;
        private TextBox txtCoPaycheckAmount;
        private Label lblCoPaycheckAmount;
        private Label lblCoIncomeSource;
        private Label lblCoCompanyName;
        private TextBox txtCoCompanyName;
        private Label lblCoCompanyPhone;
        private MaskedTextBox txtCoCompanyPhone;
        private Label lblCoPayFrequency;
        private ComboBox listCoPayFrequency;
        private Label lblCoLastPaydate;
        private Label lblCoNextPaydate;
        private CheckBox chkCoApplicant;
        private GroupBox grpReferences;
        private TableLayoutPanel tableReferences;
        private TextBox txtRef1Name;
        private Label lblRef1Name;
        private Label lblRef1Phone;
        private MaskedTextBox txtRef1Phone;
        private Label lblRef2Name;
        private TextBox txtRef2Name;
        private Label lblRef2Phone;
        private MaskedTextBox txtRef2Phone;
        private GroupBox grpIncome;
        private TableLayoutPanel tableIncome;
        private TextBox txtPaycheckAmount;
        private Label lblPaycheckAmount;
        private Label lblIncomeSource;
        private Label lblCompanyName;
        private TextBox txtCompanyName;
        private Label lblCompanyPhone;
        private Label lblPayFrequency;
        private ComboBox listPayFrequency;
        private Label lblLastPaydate;
        private Label lblNextPaydate;
        private MaskedTextBox txtCompanyPhone;
        private GroupBox grpBankInfo;
        private TableLayoutPanel tableBankInfo;
        private TextBox txtRoutingNumber;
        private Label lblRoutingNumber;
        private Label lblAccountNumber;
        private TextBox txtAccountNumber;
        private FlowLayoutPanel panelAppRight;
        private FlowLayoutPanel panelAppLeft;
        private Button btnSubmit;
        private MaskedTextBox txtHireDate;
        private ComboBox listIncomeSource;
        private Label lblHireDate;
        private DateTimePicker dateTimeLastPaydate;
        private DateTimePicker dateTimeNextPaydate;
        private TableLayoutPanel tableContact;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblPhone;
        private MaskedTextBox txtPhone;
        private Label lblAltPhone;
        private MaskedTextBox txtAltPhone;
        private MaskedTextBox txtCoHireDate;
        private Label lblCoHireDate;
        private ComboBox listCoIncomeSource;
        private DateTimePicker dateTimeCoLastPaydate;
        private DateTimePicker dateTimeCoNextPaydate;
        private CheckBox chkDirectDeposit;
        private CheckBox chkCoDirectDeposit;
        /// <summary>
        /// The one ErrorProvider shared by every validator. Each SetError replaces the message for
        /// that control, and a null message removes it.
        /// </summary>
        private ErrorProvider errors;
        private TabPage tabTerms;
        /// <summary>
        /// Shows the loading page from Shown, the terms page on the first visit to Terms, and
        /// whichever policy page a link selects.
        /// </summary>
        private WebBrowser webBrowserTerms;
        private Panel panelTerms;
        private Label lblTerms4;
        private Label lblTerms3;
        private Label lblTerms2;
        private LinkLabel linkEsign;
        private LinkLabel linkTerms;
        private LinkLabel linkPrivacy;
        private Label lblTerms1;
        private Panel panelBrowserTerms;
        private Label lblVersion;
        private Label lblAltPhoneOwner;
        /// <summary>
        /// Items are "Mine" and "Friend or Family". Load selects index 0, and BtnSubmit_Click uses
        /// the index to choose between Mobile and the reference fields.
        /// </summary>
        private ComboBox listAltPhoneOwner;
        #endregion
    }
}
