/*
 * Runs a three-page credit application dialog inside one form. The pages are the applicant page
 * (tableApplication), the mobile PIN page (tableMobilePinVerification) and the terms page
 * (tableTerms), and they are switched by toggling Visible. The constructor parses the initial
 * fields into _creditApp. Load copies those fields into the controls, and each Next button
 * validates its page, calls a service and, on acceptance, moves to the next page. The OrderId and
 * TransactionId captured on the first acceptance carry every later request. The submit button
 * closes the form with the pending dialog's result, which callers read through Result, Processed
 * and GetResultString.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using IxtaNia.GardaTro;

namespace IxtaNia.QUASADEX
{
    internal partial class CreditApplication : Form
    {
        /// <summary>
        /// Routes input for the SSN and income boxes through the card reader; it is built last in
        /// the constructor, after both boxes have been tagged.
        /// </summary>
        private SensitiveDataFieldHandler _sensitiveDataHandler;
        private QuasadexApi _quasadexApi;
        /// <summary>
        /// Holds the application fields from construction onward: the init string and any
        /// ApplyPrimaryCreditAppFields call write into it, Load reads it into the controls, and
        /// btnNext1_Click writes the edited values back before processing.
        /// </summary>
        private SecurePostQuasadexCreditApp _creditApp;
        /// <summary>
        /// Set from _creditApp.Result after the first processing attempt, whether accepted or not;
        /// null means nothing has been sent yet, which Processed and AuthCode report.
        /// </summary>
        private SecurePostResult _result;
        /// <summary>
        /// Stays false until the Shown handler's initial validation pass has finished;
        /// IsFieldRequired returns false until then, so required checks stay off during prefill.
        /// </summary>
        private bool _formShown;
        private CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Counts vehicle model requests so LoadVehicleModels can drop a reply that a newer request
        /// or a changed make selection has made stale.
        /// </summary>
        private int _vehicleModelsRequest;
        /// <summary>
        /// Indexed by (int)Fields, so the entries must stay in the same order as the enum and
        /// number the same, 23 each. Address2 at index 3 and VIN at index 22 are the only optional
        /// fields.
        /// </summary>
        private readonly bool[] _required = new bool[]
        {
            true,  // FirstName
            true,  // LastName
            true,  // Address1
            false, // Address2
            true,  // City
            true,  // State
            true,  // Zip
            true,  // EmployerName
            true,  // CompanyPhone
            true,  // Income
            true,  // Amount
            true,  // DOB
            true,  // SSN
            true,  // Mobile
            true,  // Email
            true,  // PhotoIdNumber
            true,  // PhotoIdState
            true,  // PhotoIdExp
            true,  // VehicleYear
            true,  // VehicleMake
            true,  // VehicleModel
            true,  // Odometer
            false  // VIN
        };

        /// <summary>
        /// Positions here are indexes into _required; inserting or reordering members shifts which
        /// flag each field reads.
        /// </summary>
        private enum Fields
        {
            FirstName,
            LastName,
            Address1,
            Address2,
            City,
            State,
            Zip,
            EmployerName,
            CompanyPhone,
            Income,
            Amount,
            DOB,
            SSN,
            Mobile,
            Email,
            PhotoIdNumber,
            PhotoIdState,
            PhotoIdExpDate,
            VehicleYear,
            VehicleMake,
            VehicleModel,
            Odometer,
            VIN
        }

        /// <summary>
        /// sInitParams is parsed before InitializeComponent, so the prefill values are ready for
        /// the Load handler, which copies them into the controls.
        /// </summary>
        public CreditApplication(string sInitParams)
        {
            _quasadexApi = new QuasadexApi();
            _formShown = false;
            _creditApp = new SecurePostQuasadexCreditApp(
                QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL);
            // Parse writes into the request object built just above; ApplyPrimaryCreditAppFields
            // parses a second string over the same object later.
            _creditApp.Parse(sInitParams);

            InitializeComponent();

            Icon = IxtaNia.Properties.Resources.DraviLio;
            Load += CreditApplication_Load;
            Shown += CreditApplication_Shown;

            // Both state lists come from the same name table, so SelectState and
            // USStates.StateAbbr can convert between a state abbreviation and the displayed name.
            comboState.Items.AddRange(USStates.StateNames);
            comboPhotoIdState.Items.AddRange(USStates.StateNames);

            // Each Validated handler re-checks one field and sets or clears its ErrorProvider icon
            // when focus leaves the control; btnNext1_Click runs the same checks in one batch.
            txtFirstName.Validated += TxtFirstName_Validated;
            txtLastName.Validated += TxtLastName_Validated;
            txtAddress1.Validated += TxtAddress1_Validated;
            txtCity.Validated += TxtCity_Validated;
            comboState.Validated += ComboState_Validated;
            txtZip.Validated += TxtZip_Validated;
            txtEmployerName.Validated += TxtEmployerName_Validated;
            txtCompanyPhone.Validated += TxtCompanyPhone_Validated;
            txtIncome.Validated += TxtIncome_Validated;
            txtAmount.Validated += TxtAmount_Validated;
            txtDOB.Validated += TxtDOB_Validated;
            txtSSN.Validated += TxtSSN_Validated;
            txtMobilePhone.Validated += TxtMobilePhone_Validated;
            txtEmail.Validated += TxtEmail_Validated;
            txtPhotoIdNumber.Validated += TxtPhotoIdNumber_Validated;
            comboPhotoIdState.Validated += ComboPhotoIdState_Validated;
            txtPhotoIdExpDate.Validated += TxtPhotoIdExpDate_Validated;
            txtVehicleYear.Validated += TxtVehicleYear_Validated;
            comboVehicleMake.Validated += ComboVehicleMake_Validated;
            comboVehicleModel.Validated += ComboVehicleModel_Validated;
            txtOdometer.Validated += TxtOdometer_Validated;
            txtVIN.Validated += TxtVIN_Validated;
            txtVerificationPin.Validated += TxtVerificationPin_Validated;
            // Submit becomes enabled only while the terms box is checked.
            chkConfirmed.CheckedChanged += ChkConfirmed_CheckedChanged;

            // Marks the label only; whether an ID is actually demanded is checked again in
            // btnNext1_Click with the same parameter.
            if (QuataTra.Parameters.CreditAppAssociateIdRequired)
            {
                lblAssociateId.Text += "*";
            }

            // Initialize the Card Reader
            _cardReaderMgr = new CardReaderMgr();
            _cardReaderMgr.Init(QuataTra.Parameters.CardReader);

            // Tag the sensitive data fields.
            txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            // The descriptor assigned as AccessibleName is the same string that keys the income
            // conversion action below, which links the text box to its prompt.
            txtIncome.AccessibleName = PinPadPrompts.AnnualIncome.UniqueDescriptor;

            // The two arrays are paired by position: txtSSN with the SSN prompt and txtIncome with
            // the AnnualIncome prompt.
            _sensitiveDataHandler = new SensitiveDataFieldHandler(
                this,
                _cardReaderMgr,
                new TextBoxBase[] { txtSSN, txtIncome },
                new PinPadPrompts[]
                {
                    PinPadPrompts.SSN,
                    PinPadPrompts.AnnualIncome
                });
            // After the annual income prompt, the value placed in txtIncome is converted to a
            // monthly figure by ConvertAnnualToMonthly.
            var incomeConversionAction = new KeyValuePair<string, Action>(PinPadPrompts.AnnualIncome.UniqueDescriptor, () => ConvertAnnualToMonthly(txtIncome.Text));
            _sensitiveDataHandler.ConfigureForSensitiveDataPrompts(new[] { incomeConversionAction });
        }

        public string AuthCode
        {
            // Null until a processing attempt has produced a result.
            get { return _result != null ? _result.AuthCode : null; }
        }

        public SecurePostResult Result
        {
            get { return _result; }
        }

        /// <summary>
        /// Set only when the first application is accepted; btnNext2_Click, btnResendPin_Click and
        /// btnAccept_Click all send these two values.
        /// </summary>
        public string OrderId { get; private set; }
        public string TransactionId { get; private set; }

        public string Amount
        {
            // After btnNext1_Click this is the text of txtAmount, which ValidateAmountField may
            // already have reformatted with thousands separators, for example "1,234".
            get { return _creditApp != null ? _creditApp.Amount : null; }
        }

        public bool Processed
        {
            get { return _result != null; }
        }

        /// <summary>
        /// Builds KEY=VALUE lines. With no result it writes only RESULT=NONE and an empty DETAIL.
        /// Otherwise the order and transaction IDs come from the properties set on acceptance when
        /// present, falling back to the result's own values, and CREDITLIMIT is written only when
        /// the result holds one.
        /// </summary>
        public string GetResultString()
        {
            var _return = new System.Text.StringBuilder();

            if (_result == null)
            {
                _return.AppendLine("RESULT=NONE");
                _return.AppendLine("DETAIL=");
            }
            else
            {
                _return.Append("RESULT=").AppendLine(_result.Accepted ? "ACCEPTED" : "DECLINED");
                _return.Append("DETAIL=").AppendLine(_result.AuthCode);
                _return.Append("TRANSACTIONID=").AppendLine(!string.IsNullOrEmpty(TransactionId) ? TransactionId : _result.TransactionID);
                _return.Append("ORDERID=").AppendLine(!string.IsNullOrEmpty(OrderId) ? OrderId : _result.OrderID);
                if (!string.IsNullOrEmpty(_result["CREDITLIMIT"]))
                    _return.Append("CREDITLIMIT=").AppendLine(_result["CREDITLIMIT"]);

                _return.Append("FIRSTNAME=").AppendLine(_creditApp.FirstName);
                _return.Append("LASTNAME=").AppendLine(_creditApp.LastName);
                _return.Append("ADDRESS1=").AppendLine(_creditApp.Address1);
                _return.Append("ADDRESS2=").AppendLine(_creditApp.Address2);
                _return.Append("CITY=").AppendLine(_creditApp.City);
                _return.Append("STATE=").AppendLine(_creditApp.State);
                _return.Append("ZIPCODE=").AppendLine(_creditApp.Zip);
                _return.Append("EMAIL=").AppendLine(_creditApp.Email);
            }
            return _return.ToString();
        }

        /// <summary>
        /// Any fields in the string overwrite those already parsed from the constructor argument.
        /// Because Load copies _creditApp into the controls, values applied after Load do not
        /// appear on screen.
        /// </summary>
        public void ApplyPrimaryCreditAppFields(string fields)
        {
            _creditApp.Parse(fields);

            // Secondary credit app so we want an instantaneous response
            _creditApp.LookOrder = "2";
        }

        /// <summary>
        /// Appends an asterisk to a label's or group box's caption. For Address1 and Amount the
        /// marker goes on the group box title rather than a label.
        /// </summary>
        private void IndicateFieldRequired(Fields field, Control control)
        {
            if (_required[(int)field]) control.Text += "*";
        }

        /// <summary>
        /// Applies placement parameters and then fills every control from _creditApp; vehicle make
        /// and model are filled later, once their lists have loaded.
        /// </summary>
        private void CreditApplication_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            IndicateFieldRequired(Fields.FirstName, lblFirstName);
            IndicateFieldRequired(Fields.LastName, lblLastName);
            IndicateFieldRequired(Fields.Address1, grpAddress);
            IndicateFieldRequired(Fields.City, lblCity);
            IndicateFieldRequired(Fields.State, lblState);
            IndicateFieldRequired(Fields.Zip, lblZip);
            IndicateFieldRequired(Fields.EmployerName, lblEmployer);
            IndicateFieldRequired(Fields.CompanyPhone, lblCompanyPhone);
            IndicateFieldRequired(Fields.Income, lblIncome);
            IndicateFieldRequired(Fields.Amount, grpAmount);
            IndicateFieldRequired(Fields.DOB, lblDOB);
            IndicateFieldRequired(Fields.SSN, lblSSN);
            IndicateFieldRequired(Fields.Mobile, lblMobilePhone);
            IndicateFieldRequired(Fields.Email, lblEmail);
            IndicateFieldRequired(Fields.VehicleYear, lblVehicleYear);
            IndicateFieldRequired(Fields.VehicleMake, lblVehicleMake);
            IndicateFieldRequired(Fields.VehicleModel, lblVehicleModel);

            IndicateFieldRequired(Fields.Odometer, lblOdometer);

            // Initialize the controls
            txtFirstName.Text = _creditApp.FirstName;
            txtLastName.Text = _creditApp.LastName;
            txtAddress1.Text = _creditApp.Address1;
            txtAddress2.Text = _creditApp.Address2;
            txtCity.Text = _creditApp.City;
            SelectState(comboState, _creditApp.State);
            txtZip.Text = _creditApp.Zip ?? string.Empty;
            txtEmployerName.Text = _creditApp.EmployerName;
            txtCompanyPhone.Text = _creditApp.CompanyPhone ?? string.Empty;
            txtIncome.Text = _creditApp.MonthlyIncome;
            txtAmount.Text = _creditApp.Amount;
            // DateTime.MinValue is treated as no date, so the masked box stays empty instead of
            // showing 01/01/0001.
            txtDOB.Text = (_creditApp.DOB == DateTime.MinValue) ? string.Empty : _creditApp.DOB.ToString("MM/dd/yyyy");
            txtSSN.Text = _creditApp.SSNum ?? string.Empty;
            txtMobilePhone.Text = _creditApp.Mobile ?? string.Empty;
            txtEmail.Text = _creditApp.Email;
            txtAssociateId.Text = _creditApp.AssociateId;

            txtPhotoIdNumber.Text = _creditApp.PhotoIDNumber;
            SelectState(comboPhotoIdState, _creditApp.PhotoIDState);
            // An empty expiry string is written as an empty mask rather than left unset.
            if (!string.IsNullOrEmpty(_creditApp.PhotoIDExpDate))
            {
                txtPhotoIdExpDate.Text = _creditApp.PhotoIDExpDate ?? string.Empty;
            }
            else
            {
                txtPhotoIdExpDate.Text = "";
            }

            txtVehicleYear.Text = _creditApp.VehicleYear ?? string.Empty;
            txtOdometer.Text = _creditApp.OdometerReading;
            txtVIN.Text = _creditApp.VehicleIdNumber;
            lblVersion.Text = DalvoNo.Version.ToString();
        }

        /// <summary>
        /// Runs after Load. Validation happens here while _formShown is still false, so each field
        /// handler runs with required off: prefilled values are checked and reformatted, but empty
        /// required fields get no error icon yet.
        /// </summary>
        private void CreditApplication_Shown(object sender, EventArgs e)
        {
            // Ensure we own the foreground window
            PInvoke.SetForegroundWindow(this.Handle);

            // Trigger initial validation on required fields to ensure proper provide indicators.
            this.ValidateChildren(ValidationConstraints.Selectable);

            // Required checks start from here on, for later Validated events and for
            // btnNext1_Click.
            _formShown = true;

            // Trigger any populate or complex validation that is conditional on form validation and prefill.
            this.BeginInvoke(new EventHandler(LoadVehicleMakes));
        }

        /// <summary>
        /// Example: before the form is shown, IsFieldRequired(Fields.City) returns false;
        /// afterwards it returns _required[4], which is true.
        /// </summary>
        private bool IsFieldRequired(Fields field)
        {
            return _formShown && _required[(int)field];
        }

        private void TxtFirstName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtFirstName, lblFirstName, IsFieldRequired(Fields.FirstName));
        }

        private void TxtLastName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtLastName, lblLastName, IsFieldRequired(Fields.LastName));
        }

        private void TxtAddress1_Validated(object sender, EventArgs e)
        {
            ValidateAddressField(txtAddress1, IsFieldRequired(Fields.Address1));
        }

        private void TxtCity_Validated(object sender, EventArgs e)
        {
            ValidateCityField(txtCity, lblCity, IsFieldRequired(Fields.City));
        }

        /// <summary>
        /// The two-argument ValidateReqField always demands a value, so the check is skipped
        /// entirely until the field counts as required.
        /// </summary>
        private void ComboState_Validated(object sender, EventArgs e)
        {
            if (IsFieldRequired(Fields.State))
            {
                ValidateReqField(comboState, lblState);
            }
        }

        private void TxtZip_Validated(object sender, EventArgs e)
        {
            ValidateZipField(txtZip, lblZip, IsFieldRequired(Fields.Zip));
        }

        private void TxtEmployerName_Validated(object sender, EventArgs e)
        {
            ValidateReqField(txtEmployerName, txtEmployerName, IsFieldRequired(Fields.EmployerName));
        }

        private void TxtCompanyPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtCompanyPhone, IsFieldRequired(Fields.CompanyPhone));
        }

        private void TxtIncome_Validated(object sender, EventArgs e)
        {
            ValidateIncomeField(txtIncome, panelIncome, IsFieldRequired(Fields.Income));
        }

        private void TxtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtAmount, panelAmount, IsFieldRequired(Fields.Amount));
        }

        private void TxtDOB_Validated(object sender, EventArgs e)
        {
            ValidateDOBField(txtDOB, IsFieldRequired(Fields.DOB));
        }

        private void TxtSSN_Validated(object sender, EventArgs e)
        {
            ValidateSSNField(txtSSN, IsFieldRequired(Fields.SSN));
        }

        private void TxtMobilePhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtMobilePhone, IsFieldRequired(Fields.Mobile));
        }

        private void TxtEmail_Validated(object sender, EventArgs e)
        {
            ValidateEmailField(txtEmail, IsFieldRequired(Fields.Email));
        }

        private void TxtPhotoIdNumber_Validated(object sender, EventArgs e)
        {
            ValidatePhotoIdNumberField(txtPhotoIdNumber, txtPhotoIdNumber, IsFieldRequired(Fields.PhotoIdNumber));
        }

        private void ComboPhotoIdState_Validated(object sender, EventArgs e)
        {
            if (IsFieldRequired(Fields.PhotoIdState))
            {
                ValidateReqField(comboPhotoIdState, lblPhotoIdState);
            }
        }

        private void TxtPhotoIdExpDate_Validated(object sender, EventArgs e)
        {
            ValidatePhotoIdExpDateField(txtPhotoIdExpDate, txtPhotoIdExpDate, IsFieldRequired(Fields.PhotoIdExpDate));
        }

        private void TxtVehicleYear_Validated(object sender, EventArgs e)
        {
            ValidateYearField(txtVehicleYear, txtVehicleYear, IsFieldRequired(Fields.VehicleYear));
        }

        private void ComboVehicleMake_Validated(object sender, EventArgs e)
        {
            ValidateReqField(comboVehicleMake, comboVehicleMake, IsFieldRequired(Fields.VehicleMake));
        }

        private void ComboVehicleModel_Validated(object sender, EventArgs e)
        {
            ValidateReqField(comboVehicleModel, comboVehicleModel, IsFieldRequired(Fields.VehicleModel));
        }

        private void TxtOdometer_Validated(object sender, EventArgs e)
        {
            ValidateNumericField(txtOdometer, txtOdometer, IsFieldRequired(Fields.Odometer));
        }

        private void TxtVIN_Validated(object sender, EventArgs e)
        {
            ValidateReqField(txtVIN, txtVIN, IsFieldRequired(Fields.VIN));
        }

        /// <summary>
        /// The PIN becomes required once the form has been shown.
        /// </summary>
        private void TxtVerificationPin_Validated(object sender, EventArgs e)
        {
            //These are currently required fields;
            ValidateNumericField(txtVerificationPin, txtVerificationPin, _formShown);
        }

        /// <summary>
        /// Validates the trimmed text but never writes it back to the control.
        /// </summary>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            string err;
            bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out err);
            errors.SetError(errorControl, err);
            return valid;
        }

        /// <summary>
        /// When the field is required, the trimmed text is only checked. When it is optional,
        /// surrounding spaces are stripped from the control itself and any earlier error is cleared
        /// by passing a null message.
        /// </summary>
        private bool ValidateReqField(Control control, Control errorControl, bool required)
        {
            var text = control.Text.Trim();
            string err = null;
            bool valid = true;
            if (required)
            {
                valid = FieldValidation.ValidateRequired(control.Text.Trim(), out err);
            }
            else if (text != control.Text)
            {
                control.Text = text;
            }
            errors.SetError(errorControl, err);
            return valid;
        }

        private bool ValidateNameField(Control control, Control errorControl, bool required)
        {
            string err = null;
            bool valid = FieldValidation.ValidateApplicantName(control.Text, required, out err);
            errors.SetError(errorControl, err);
            return valid;
        }

        /// <summary>
        /// An empty "00/00/0000" mask trims to "/  /", because unfilled positions become spaces
        /// while the slashes remain, so that text is turned into null and treated as no entry. On
        /// success the control shows the value returned by ValidateDOB.
        /// </summary>
        private bool ValidateDOBField(Control control, bool required)
        {
            string err, val;
            var text = control.Text.Trim();
            if (text == "/  /") { text = null; }
            bool valid = FieldValidation.ValidateDOB(text, required, out err, out val);
            if (valid) { control.Text = val; }
            errors.SetError(control, err);
            return valid;
        }

        private bool ValidateSSNField(Control control, bool required)
        {
            string err, val;
            var text = control.Text.Trim();
            // The empty "000-00-0000" mask trims to "-  -"; unlike the date and phone checks, the
            // validated value is not written back.
            if (text == "-  -") { text = null; }
            bool valid = FieldValidation.ValidateSSN(text, required, out err, out val);
            errors.SetError(control, err);
            return valid;
        }

        /// <summary>
        /// The phone masks use ExcludePromptAndLiterals, so Text holds only the digits and there is
        /// no empty-literal pattern to strip.
        /// </summary>
        private bool ValidatePhoneField(Control control, bool required)
        {
            string err, val;
            bool valid = FieldValidation.ValidatePhone(control.Text, required, out err, out val);
            if (valid) { control.Text = val; }
            errors.SetError(control, err);
            return valid;
        }

        private bool ValidateEmailField(Control control, bool required)
        {
            string err, val;
            bool valid = FieldValidation.ValidateEmail(control.Text, required, out err, out val);
            if (valid) { control.Text = val; }
            errors.SetError(control, err);
            return valid;
        }

        /// <summary>
        /// When not required, the method returns true without touching the error icon. When
        /// required, the untrimmed text is checked.
        /// </summary>
        private bool ValidateAssociateId(Control ctrl, bool required)
        {
            var valid = true;

            if (required)
            {
                var err = string.Empty;
                valid = FieldValidation.ValidateRequired(ctrl.Text, out err);
                errors.SetError(ctrl, err);
            }

            return valid;
        }

        /// <summary>
        /// Behaves the same as the three-argument ValidateReqField: required means checked only,
        /// optional means trimmed in place.
        /// </summary>
        private bool ValidatePhotoIdNumberField(Control control, Control errorControl, bool required)
        {
            var text = control.Text.Trim();
            string err = null;
            bool valid = true;
            if (required)
            {
                valid = FieldValidation.ValidateRequired(control.Text.Trim(), out err);
            }
            else if (text != control.Text)
            {
                control.Text = text;
            }
            errors.SetError(errorControl, err);
            return valid;
        }

        /// <summary>
        /// Empty input is valid only when the field is optional. Non-empty input must parse with
        /// DateTime.TryParse. An unparseable date gets the same message as a missing one.
        /// </summary>
        private bool ValidatePhotoIdExpDateField(Control control, Control errorControl, bool required)
        {
            string err;
            var text = control.Text.Trim();
            if (text == "/  /") { text = null; }
            bool valid = false;
            if (string.IsNullOrEmpty(text))
            {
                valid = !required;
                err = required ? "This field is required." : null;
            }
            else
            {
                DateTime dt;
                valid = DateTime.TryParse(text, out dt);
                if (valid)
                {
                    err = null;
                }
                else
                {
                    err = "This field is required.";
                }
            }

            errors.SetError(errorControl, err);
            return valid;
        }

        private bool ValidateIncomeField(Control control, Control errorControl, bool required)
        {
            string err;
            decimal val;

            // val is compared only after the base check succeeds. Example: 4500 passes and is
            // shown as "4,500"; 12,000,000 is over 9,999,999 and fails; 0 fails only when
            // required. The largest accepted text, "9,999,999", is exactly the nine characters
            // txtIncome allows.
            bool valid = FieldValidation.ValidateAmount(control.Text, required, out err, out val);
            if (valid)
            {
                if (val > 9999999)
                {
                    valid = false;
                    err = "Maximum Value exceeds the maximum $9,999,999.";
                }
                else if (val > 0)
                {
                    control.Text = val.ToString("#,##0");
                }
                else if (required)
                {
                    valid = false;
                    err = "Invalid value.";
                }
            }

            errors.SetError(errorControl, err);
            return valid;
        }

        private bool ValidateAmountField(Control control, Control errorControl, bool required)
        {
            string err;
            decimal val;
            // Rules are checked in order: required and below 350 fails first, then anything above
            // 99,999. Otherwise a positive value is reformatted, so 1234 becomes "1,234". A zero
            // on an optional field passes unchanged. The ".00" beside the box is a fixed label.
            bool valid = FieldValidation.ValidateAmount(control.Text, required, out err, out val);
            if (valid)
            {
                if (required && val < 350)
                {
                    valid = false;
                    err = "Minimum value: $350";
                }
                else if (val > 99999)
                {
                    valid = false;
                    err = "Maximum value: $99,999";
                }
                else if (val > 0)
                {
                    control.Text = val.ToString("#,##0");
                }
            }
            errors.SetError(errorControl, err);
            return valid;
        }

        private bool ValidateAddressField(Control control, bool required)
        {
            string err;
            bool valid = FieldValidation.ValidateApplicantPrimaryAddress(control.Text.Trim(), required, out err);
            errors.SetError(control, err);
            return valid;
        }

        private bool ValidateCityField(Control control, Control errorControl, bool required)
        {
            string err;
            bool valid = FieldValidation.ValidateCity(control.Text.Trim(), required, out err);
            errors.SetError(errorControl, err);
            return valid;
        }

        private bool ValidateZipField(Control control, Control errorControl, bool required)
        {
            string err, val;
            bool valid = FieldValidation.ValidateZip(control.Text.Trim(), required, out err, out val);
            if (valid) { control.Text = val; }
            errors.SetError(errorControl, err);
            return valid;
        }

        /// <summary>
        /// The year range is checked only for positive values; an empty optional field passes.
        /// Example: with the "0000" mask, "0199" parses to 199, which is below 1900 and fails.
        /// </summary>
        private bool ValidateYearField(Control control, Control errorControl, bool required)
        {
            string err = null;
            int val = 0;
            bool valid = FieldValidation.ValidateInt(control.Text, required, out err, out val);
            if ((valid) && (val > 0))
            {
                if ((val < 1900) || (val > 9999))
                {
                    valid = false;
                    err = "Year must be four digits.";
                }
            }
            errors.SetError(errorControl, err);
            return valid;
        }

        /// <summary>
        /// Only confirms that the text parses as an integer; no range is enforced, and the parsed
        /// value is discarded.
        /// </summary>
        private bool ValidateNumericField(Control control, Control errorControl, bool required)
        {
            string err = null;
            int val = 0;
            bool valid = FieldValidation.ValidateInt(control.Text, required, out err, out val);
            errors.SetError(errorControl, err);
            return valid;
        }

        private void ChkConfirmed_CheckedChanged(object sender, EventArgs e)
        {
            btnSubmit.Enabled = chkConfirmed.Checked;
        }

        /// <summary>
        /// Sets the combo by display name, so a stored abbreviation selects the matching entry. An
        /// empty or null state leaves the combo unchanged.
        /// </summary>
        private void SelectState(ComboBox combobox, string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                combobox.Text = USStates.StateName(state);
            }
        }

        /// <summary>
        /// Queued by BeginInvoke in the Shown handler, so it runs on the UI thread after the form
        /// is visible. The make combo stays disabled unless at least one make arrives, and the
        /// prefilled make is selected by matching its text.
        /// </summary>
        private async void LoadVehicleMakes(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            var count = await _quasadexApi.LoadVehicleMakes();
            if (count > 0)
            {
                foreach (VehicleMake m in _quasadexApi.VehicleMakes)
                {
                    comboVehicleMake.Items.Add(m);
                }
                comboVehicleMake.Enabled = comboVehicleMake.Items.Count > 0;
                if (!string.IsNullOrEmpty(_creditApp.VehicleMake))
                {
                    comboVehicleMake.Text = _creditApp.VehicleMake;
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clearing and disabling the models first keeps a model from an earlier make from staying
        /// selectable. Entries with Id 0 or less load nothing.
        /// </summary>
        private void comboVehicleMake_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboVehicleModel.Enabled = false;
            comboVehicleModel.Items.Clear();
            var make = comboVehicleMake.SelectedItem as VehicleMake;
            if ((make != null) && (make.Id > 0))
            {
                LoadVehicleModels(make.Id);
            }
        }

        /// <summary>
        /// Example: the user picks make A (request 1) and then make B (request 2). When A's reply
        /// arrives, 1 != 2, so it is dropped and only B's models are shown. The selection is
        /// checked too, in case it changed during the await. The cursor is reset on both paths.
        /// </summary>
        private async void LoadVehicleModels(int vehicleMakeId)
        {
            Cursor = Cursors.AppStarting;
            var request = ++_vehicleModelsRequest;
            var count = await _quasadexApi.LoadVehicleModels(vehicleMakeId);
            var make = comboVehicleMake.SelectedItem as VehicleMake;
            if (request != _vehicleModelsRequest || make == null || make.Id != vehicleMakeId)
            {
                Cursor = Cursors.Default;
                return;
            }
            if (count > 0)
            {
                foreach (VehicleModel m in _quasadexApi.VehicleModels)
                {
                    comboVehicleModel.Items.Add(m);
                }
                comboVehicleModel.Enabled = comboVehicleModel.Items.Count > 0;
                if (!string.IsNullOrEmpty(_creditApp.VehicleModel))
                {
                    comboVehicleModel.Text = _creditApp.VehicleModel;
                }
            }
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Each validator is combined with &amp;= rather than &amp;&amp;, so all of them run and
        /// every invalid field gets its error icon in a single click.
        /// </summary>
        private void btnNext1_Click(object sender, EventArgs e)
        {
            bool valid = true;

            valid &= ValidateNameField(txtFirstName, lblFirstName, IsFieldRequired(Fields.FirstName));
            valid &= ValidateNameField(txtLastName, lblLastName, IsFieldRequired(Fields.LastName));
            valid &= ValidateAddressField(txtAddress1, IsFieldRequired(Fields.Address1));
            valid &= ValidateCityField(txtCity, lblCity, IsFieldRequired(Fields.City));
            valid &= ValidateReqField(comboState, lblState, IsFieldRequired(Fields.State));
            valid &= ValidateZipField(txtZip, lblZip, IsFieldRequired(Fields.Zip));
            valid &= ValidateReqField(txtEmployerName, txtEmployerName, IsFieldRequired(Fields.EmployerName));
            valid &= ValidatePhoneField(txtCompanyPhone, IsFieldRequired(Fields.CompanyPhone));
            valid &= ValidateIncomeField(txtIncome, panelIncome, IsFieldRequired(Fields.Income));
            valid &= ValidateAmountField(txtAmount, panelAmount, IsFieldRequired(Fields.Amount));
            valid &= ValidateDOBField(txtDOB, IsFieldRequired(Fields.DOB));
            valid &= ValidateSSNField(txtSSN, IsFieldRequired(Fields.SSN));
            valid &= ValidatePhoneField(txtMobilePhone, IsFieldRequired(Fields.Mobile));
            valid &= ValidateEmailField(txtEmail, IsFieldRequired(Fields.Email));

            valid &= ValidateAssociateId(txtAssociateId, QuataTra.Parameters.CreditAppAssociateIdRequired);

            string eText = null;
            // The photo ID box is checked on every submit, regardless of _required.
            if (!chkPhotoId.Checked)
            {
                valid = false;
                eText = "Driver License is required";
            }
            errors.SetError(chkPhotoId, eText);

            // The photo ID fields are validated even though their table stays disabled until
            // chkPhotoId is ticked.
            valid &= ValidatePhotoIdNumberField(txtPhotoIdNumber, txtPhotoIdNumber, IsFieldRequired(Fields.PhotoIdNumber));
            valid &= ValidateReqField(comboPhotoIdState, lblPhotoIdState, IsFieldRequired(Fields.PhotoIdState));
            valid &= ValidatePhotoIdExpDateField(txtPhotoIdExpDate, txtPhotoIdExpDate, IsFieldRequired(Fields.PhotoIdExpDate));

            valid &= ValidateYearField(txtVehicleYear, txtVehicleYear, IsFieldRequired(Fields.VehicleYear));
            valid &= ValidateReqField(comboVehicleMake, comboVehicleMake, IsFieldRequired(Fields.VehicleMake));
            valid &= ValidateReqField(comboVehicleModel, comboVehicleModel, IsFieldRequired(Fields.VehicleModel));
            valid &= ValidateNumericField(txtOdometer, txtOdometer, IsFieldRequired(Fields.Odometer));
            valid &= ValidateReqField(txtVIN, txtVIN, IsFieldRequired(Fields.VIN));

            if (!valid)
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Assemble the credit application data into the request.
            _creditApp.FirstName = txtFirstName.Text;
            _creditApp.LastName = txtLastName.Text;
            _creditApp.Address1 = txtAddress1.Text;
            _creditApp.Address2 = txtAddress2.Text;
            _creditApp.City = txtCity.Text;
            // Controls show full state names, but abbreviations are what _creditApp stores.
            _creditApp.State = USStates.StateAbbr(comboState.Text);
            _creditApp.Zip = txtZip.Text;
            _creditApp.EmployerName = txtEmployerName.Text;
            _creditApp.CompanyPhone = Validation.DigitsOnly(txtCompanyPhone.Text);
            _creditApp.MonthlyIncome = txtIncome.Text;
            _creditApp.Amount = txtAmount.Text;
            // The date is parsed only when the masked text holds more than spaces and slashes.
            // This runs after ValidateDOBField has passed and written its value back.
            if (!string.IsNullOrEmpty(txtDOB.Text.Trim(' ', '/')))
            {
                _creditApp.DOB = DateTime.Parse(txtDOB.Text);
            }
            if (!string.IsNullOrEmpty(txtSSN.Text.Trim(' ', '-')))
            {
                _creditApp.SSNum = txtSSN.Text;
            }
            // Photo ID state and expiry are copied only when a license number is present;
            // otherwise the values from the init string remain.
            if (!string.IsNullOrEmpty(txtPhotoIdNumber.Text))
            {
                _creditApp.PhotoIDNumber = txtPhotoIdNumber.Text;
                _creditApp.PhotoIDState = USStates.StateAbbr(comboPhotoIdState.Text);
                if (!string.IsNullOrEmpty(txtPhotoIdExpDate.Text.Trim(' ', '/')))
                {
                    _creditApp.PhotoIDExpDate = DateTime.Parse(txtPhotoIdExpDate.Text).ToShortDateString();
                }
            }
            _creditApp.Mobile = Validation.DigitsOnly(txtMobilePhone.Text);
            _creditApp.Email = txtEmail.Text;
            _creditApp.AssociateId = txtAssociateId.Text;

            _creditApp.VehicleYear = txtVehicleYear.Text;
            _creditApp.OdometerReading = txtOdometer.Text;
            _creditApp.VehicleIdNumber = txtVIN.Text;
            // The request receives the numeric Id of the selected make and model, not the
            // displayed text used for prefill. With no selection, the earlier value is kept.
            var vehicleMake = comboVehicleMake.SelectedItem as VehicleMake;
            if (vehicleMake != null)
            {
                _creditApp.VehicleMake = vehicleMake.Id.ToString();
            }
            var vehicleModel = comboVehicleModel.SelectedItem as VehicleModel;
            if (vehicleModel != null)
            {
                _creditApp.VehicleModel = vehicleModel.Id.ToString();
            }

            // Start processing the application.
            Cursor = Cursors.AppStarting;
            // This call is synchronous and runs on the UI thread, so only the cursor change
            // signals that work is in progress.
            bool processed = _creditApp.ProcessCreditApplication();
            Cursor = Cursors.Default;

            // Stored before the outcome is checked, so Processed reports true even for a declined
            // application.
            _result = _creditApp.Result;

            if (processed)
            {
                if (_result.Accepted)
                {
                    OrderId = _result.OrderID;
                    TransactionId = _result.TransactionID;

                    this.SuspendLayout();

                    // Moving AcceptButton makes Enter trigger the PIN step. The hidden applicant
                    // page keeps its values, since it is only made invisible.
                    this.AcceptButton = btnNext2;

                    btnNext1.Visible = false;
                    btnNext2.Visible = true;

                    tableApplication.Visible = false;
                    tableMobilePinVerification.Visible = true;
                    this.ResumeLayout();
                }
                else
                {
                    // On a decline the form stays on the applicant page, so the user can edit
                    // fields and submit again.
                    var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, _result.AuthCode, _result.CustomerMessage);
                    msgDlg.ShowDialog(this);
                }
            }
            else
            {
                EventLogger.Error("ShowCreditApplication:QUASADEX:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + _creditApp.LastError);
                var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, null, _creditApp.LastError);
                msgDlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Requires a numeric PIN and sends it with the order and transaction IDs from the accepted
        /// application. On acceptance the terms page replaces the PIN page.
        /// </summary>
        private async void btnNext2_Click(object sender, EventArgs e)
        {
            bool valid = true;

            valid &= ValidateNumericField(txtVerificationPin, txtVerificationPin, true);

            if (!valid)
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var request = new SecurePostVerifyMobilePhone();
            request.OrderId = this.OrderId;
            request.TransactionId = this.TransactionId;
            request.Pin = txtVerificationPin.Text;

            Cursor = Cursors.AppStarting;
            var processed = request.VerifyPin();
            Cursor = Cursors.Default;

            if (processed)
            {
                if (request.Result.Accepted)
                {
                    SuspendLayout();

                    AcceptButton = btnSubmit;

                    btnNext2.Visible = false;
                    btnSubmit.Visible = true;

                    tableMobilePinVerification.Visible = false;
                    tableTerms.Visible = true;
                    ResumeLayout(true);

                    Cursor = Cursors.AppStarting;
                    // The buttons stay disabled while the disclosure loads. Print and the
                    // confirmation box, disabled in the designer, become usable only after the
                    // content has arrived.
                    panelButtons.Enabled = false;
                    // Disclosure content is requested for the applicant's state abbreviation, as
                    // stored by btnNext1_Click.
                    browserDisclosure.DocumentText = await QuasadexApi.GetDisclosureContent(_creditApp.State, true);
                    panelButtons.Enabled = true;
                    btnPrint.Enabled = true;
                    chkConfirmed.Enabled = true;
                    Cursor = Cursors.Default;
                }
                else
                {
                    var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, request.Result.AuthCode, request.Result.CustomerMessage);
                    msgDlg.ShowDialog(this);
                }
            }
            else
            {
                EventLogger.Error("ShowCreditApplication:QUASADEX:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + request.LastError);
                var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, null, request.LastError);
                msgDlg.ShowDialog(this);
            }
        }

        /// <summary>
        /// Disabling the PIN table during the synchronous resend call blocks further input. On
        /// success the old PIN is cleared and focus returns to the PIN box.
        /// </summary>
        private void btnResendPin_Click(object sender, EventArgs e)
        {
            var request = new SecurePostVerifyMobilePhone();
            request.OrderId = this.OrderId;
            request.TransactionId = this.TransactionId;

            tableMobilePinVerification.Enabled = false;
            Cursor = Cursors.AppStarting;
            var processed = request.ResendPin();
            Cursor = Cursors.Default;
            tableMobilePinVerification.Enabled = true;

            if (processed)
            {
                if (request.Result.Accepted)
                {
                    txtVerificationPin.Clear();
                    txtVerificationPin.Focus();
                    MessageBox.Show(this, "The PIN has been resent.", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, request.Result.AuthCode, request.Result.CustomerMessage);
                    msgDlg.ShowDialog(this);
                }
            }
            else
            {
                EventLogger.Error("ShowCreditApplication:QUASADEX:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + request.LastError);
                var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, null, request.LastError);
                msgDlg.ShowDialog(this);
            }

        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            browserDisclosure.ShowPrintDialog();
        }

        /// <summary>
        /// Does nothing unless both IDs were captured when the first application was accepted. Only
        /// those two values are sent; the applicant fields are not resent.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.OrderId) && !string.IsNullOrEmpty(this.TransactionId))
            {
                var request = new SecurePostQuasadexCreditApp(
                    QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);
                request.OrderId = this.OrderId;
                request.TransactionId = this.TransactionId;

                Cursor = Cursors.AppStarting;
                bool processed = request.ProcessSubmitApplication();
                Cursor = Cursors.Default;

                if (processed)
                {
                    // Either result key set to "1" counts as pending. Any other outcome shows the
                    // declined dialog and keeps the form open.
                    if ((request.Result["PENDINGAPPFLAG"] == "1") || (request.Result["PENDINGAPP"] == "1"))
                    {
                        var dlg = new CreditAppPendingDlg(this.OrderId, this.TransactionId);
                        var dialogResult = dlg.ShowDialog(this);
                        // Only an OK or Yes answer updates the credit limit on the stored first
                        // result. The form then closes with the pending dialog's own result,
                        // whatever it was.
                        if ((dialogResult == DialogResult.OK) || (dialogResult == DialogResult.Yes))
                        {
                            _result.UpdateCreditLimit(dlg.CreditLimit);
                        }
                        this.DialogResult = dialogResult;
                        Close();
                    }
                    else
                    {
                        var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, request.Result.AuthCode, request.Result.CustomerMessage);
                        msgDlg.ShowDialog(this);
                    }
                }
                else
                {
                    EventLogger.Error("ShowCreditApplication:QUASADEX:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + request.LastError);
                    var msgDlg = new CreditAppDeclinedDlg(CreditAppDeclinedDlg.MessageStates.Error, null, request.LastError);
                    msgDlg.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The license fields become editable only while the verification box is ticked. Ticking it
        /// clears the error that btnNext1_Click sets; unticking leaves the icon as it was.
        /// </summary>
        private void chkPhotoId_CheckedChanged(object sender, EventArgs e)
        {
            tablePhotoId.Enabled = chkPhotoId.Checked;
            if (chkPhotoId.Checked)
            {
                errors.SetError(chkPhotoId, null);
            }
        }

        /// <summary>
        /// This method is called from the sensitive data handler after the customer submits their annual income.  Populate monthly income based on this.
        /// </summary>
        /// <param name="annualIncome"></param>
        private void ConvertAnnualToMonthly(string annualIncome)
        {
            // int.TryParse without number styles rejects separators, so input like "50,000" leaves
            // txtIncome unchanged.
            string monthlyIncome = string.Empty;

            int annualValue = -1;
            if (int.TryParse(annualIncome, out annualValue))
            {
                // Integer division truncates: 50000 / 12 gives 4166, not 4166.67.
                monthlyIncome = (annualValue / 12).ToString();

                txtIncome.Text = monthlyIncome;
            }
        }
    }
}
