/*
 * Builds the panel that gathers an applicant's contact, housing, banking, income and employer
 * details, and writes them back to the credit application. The panel reads each field's label and
 * current value from the CreditApplicationController. An empty label hides that field, and a group
 * is hidden when none of its fields show. A ControlValidationHandler checks the fields, then
 * validatePanelGroups adds its own checks and copies the values back to the controller. When the
 * card reader supports sensitive-data prompts, the phone, the SMS verification code, the email
 * confirmation and the money and bank fields are entered on the PIN pad instead of typed.
 * FocusNextRequiredControl moves the cursor through the empty required fields as each step
 * finishes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using IxtaNia.com.talmetro.trans;
using IxtaNia.GardaTro;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class GardaTroMissingDataPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Error shown beside the next-payday picker when validatePayDates finds a date that is
        /// today or earlier.
        /// </summary>
        public const String Err_NextPayDate = "Next Payday must be in the future.";
        public const String Err_Unique = "{0} and {1} should not match each other.";

        /// <summary>
        /// Returned by ToString as the panel's display name.
        /// </summary>
        private readonly string panelName = "Additional Data";
        /// <summary>
        /// Last mobile number that was accepted, either by a successful send in SendMobileCode or
        /// in txtMobilePhone_Leave. txtMobilePhone_Leave compares against it to detect an edited
        /// number.
        /// </summary>
        private String _previousMobilePhone;
        /// <summary>
        /// Last email the consumer confirmed. txtEmail_Leave skips a second confirmation prompt
        /// when the text still equals it.
        /// </summary>
        private String _previousEmail;
        /// <summary>
        /// Digits most recently produced by GenerateCode and sent by SMS. VerifyCode compares the
        /// typed code against this string.
        /// </summary>
        private string _generatedCode;
        /// <summary>
        /// Number of digits GenerateCode produces. PromptForMobileCode reads the length back from
        /// the generated code, so the PIN pad accepts exactly this many digits.
        /// </summary>
        private readonly int MOBILE_CODE_LENGTH = 6;
        /// <summary>
        /// Placeholder assigned to _generatedCode when the current code is invalidated, or when
        /// GenerateCode would otherwise produce an empty string.
        /// </summary>
        private readonly string INVALID_CODE_ENTRY = "\0";

        /// <summary>
        /// Controls whether SetError and the validation handler mark controls with errors.
        /// ValidatePanel sets it from its argument, and ApplyCreditAppValues forces it to true only
        /// for the duration of its own call.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Computed once in InitializePanels as the OR of the five group boxes' visibility and
        /// returned by HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields;
        private bool _emailConfirmed;
        private bool _mobileVerified;
        /// <summary>
        /// Starts from the card reader's capability but can be switched off later by
        /// SetSensitiveDataProperties. After that, the Enter handlers stop prompting on the PIN pad
        /// and the boxes become editable.
        /// </summary>
        private bool _supportsSensitiveDataPrompt;
        /// <summary>
        /// Set once the PIN-pad prompting in SetPanelShown has run, or once ValidatePanel passes,
        /// so showing the panel again does not repeat those prompts.
        /// </summary>
        private bool _dataPrompted;
        /// <summary>
        /// True once a mobile number has come from the controller or from the PIN pad.
        /// txtMobilePhone_Enter uses it to ask before prompting again.
        /// </summary>
        private bool _mobilePhoneGathered;
        private bool _mobileCodeGathered;
        /// <summary>
        /// True only after an SMS was accepted for the current number. VerifyCode refuses to check
        /// a code while it is false.
        /// </summary>
        private bool _codeSent;
        /// <summary>
        /// Set after the first call to FocusNextRequiredControl from SetPanelShown. Until then,
        /// FocusNextRequiredControl skips empty fields that can be prompted for.
        /// </summary>
        private bool _focusInitialized;

        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private ControlValidationHandler _controlValidationHandler;
        private SensitiveDataFieldHandler _monthlyPaymentSensitiveDataHandler;
        private SensitiveDataFieldHandler _accountNumberSensitiveDataHandler;
        private SensitiveDataFieldHandler _routingNumberSensitiveDataHandler;
        private SensitiveDataFieldHandler _incomeSensitiveDataHandler;
        private MultiSelectFieldControl _payFrequencyField;
        /// <summary>
        /// Maps each required credit-app field to the control that edits it. Filled by
        /// InitializeRequiredFieldsForFocusing and walked by FocusNextRequiredControl.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Takes the application controller and the card reader manager. The reader's
        /// sensitive-prompt support is read here, before any group is built, because the banking
        /// and income initializers rely on it.
        /// </summary>
        public GardaTroMissingDataPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _supportsSensitiveDataPrompt = _cardReaderMgr.SupportsSensitiveDataPrompts;
            // Created before InitializePanels runs, because InitializeRequiredFieldsForFocusing
            // adds entries to it.
            _requiredFields = new Dictionary<CreditAppField, Control>();
            
            // The designer controls must exist before InitializePanels sets their labels, values
            // and visibility.
            this.InitializeComponent();
            this.InitializePanels();
        }

        #region Initialize Panels

        /// <summary>
        /// Runs the setup in order. The validation handler is created first because every group
        /// initializer registers items with it. Visibility is summarised only after all five groups
        /// have set it. Focus targets are registered last.
        /// </summary>
        private void InitializePanels()
        {
            this._controlValidationHandler = new ControlValidationHandler(this.errors);
            this.InitializeContactGroup();
            this.InitializeResidencyGroup();
            this.InitializeBankingGroup();
            this.InitializeIncomeGroup();
            this.InitializeEmployerGroup();
            this.InitializeSensitiveFields();
            _hasVisibleFields = this.grpContact.Visible || this.grpResidencyInfo.Visible ||
                                this.grpBanking.Visible || this.grpIncome.Visible || this.grpEmployer.Visible;

            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Loads the mobile phone and email from the controller, shows each one only if the
        /// controller supplies a label, and registers both for string validation. If the controller
        /// already records the phone as verified or the email as confirmed, the matching controls
        /// are locked and the status labels show the confirmed state.
        /// </summary>
        private void InitializeContactGroup()
        {
            if (_creditAppController != null)
            {
                var mobileId = CreditAppFieldId.MOBILE_PHONE;
                var emailId = CreditAppFieldId.EMAIL;

                var mobileVal = _creditAppController.GetField(mobileId).GetValue();
                var emailVal = _creditAppController.GetField(emailId).GetValue();

                lblMobilePhone.Text = _creditAppController.GetLabelText(mobileId);
                lblEmail.Text = _creditAppController.GetLabelText(emailId);

                // Runs before grpContact's visibility is decided, because that decision reads
                // panelEmailForComms.Visible, which this call sets.
                this.InitEmailForAllCommsFlag();

                this.panelCellPhone.Visible = !String.IsNullOrEmpty(lblMobilePhone.Text);
                this.panelEmail.Visible = !String.IsNullOrEmpty(lblEmail.Text);
                this.grpContact.Visible = this.panelCellPhone.Visible || this.panelEmail.Visible ||
                                          this.panelEmailForComms.Visible;


                // Stored values are copied into the boxes only when the contact group is shown.
                // The validation items below are registered either way.
                if (this.grpContact.Visible)
                {
                    if (mobileVal != null && mobileVal is String)
                    {
                        txtMobilePhone.Text = (String)mobileVal;
                    }
                    // A non-empty number here, for example one loaded from the controller, counts
                    // as already gathered. txtMobilePhone_Enter will then ask before prompting
                    // again.
                    if (!String.IsNullOrEmpty(txtMobilePhone.Text))
                    {
                        this._mobilePhoneGathered = true;
                    }

                    if (emailVal != null && emailVal is String)
                    {
                        txtEmail.Text = (String)emailVal;
                    }
                }

                _controlValidationHandler.AddValidationItem(txtMobilePhone, txtMobilePhone,
                    _creditAppController.GetField(mobileId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtEmail, txtEmail,
                    _creditAppController.GetField(emailId), ControlValidationHandler.ValidateOption.STRING);

                // A phone verified in an earlier pass keeps all mobile controls disabled, so the
                // number cannot change without a new verification.
                this._mobileVerified = _creditAppController.PhoneVerified;
                if (this._mobileVerified)
                {
                    this.SetLabelValidityState(
                        _creditAppController.PhoneVerified ? Tristate.True : Tristate.False);
                    this.ConfigureForVerifiedMobile();
                }

                // An email confirmed earlier is shown as confirmed, which also disables txtEmail
                // through SetEmailConfirmationText.
                this._emailConfirmed = _creditAppController.EmailConfirmed;
                if (this._emailConfirmed)
                {
                    SetEmailConfirmationText(
                        _creditAppController.EmailConfirmed ? Tristate.True : Tristate.False);
                }
            }
        }

        /// <summary>
        /// Sets the Yes/No radio buttons from the stored Boolean. If no Boolean is stored, neither
        /// button is checked, so validateEmailForComms will demand a choice. The panel is hidden
        /// when the controller gives no label for the field.
        /// </summary>
        private void InitEmailForAllCommsFlag()
        {
            var emailForCommsId = CreditAppFieldId.EMAIL_FOR_ALL_COMMS;

            var emailForCommsVal = _creditAppController.GetField(emailForCommsId).GetValue();

            lblEmailForComms.Text = _creditAppController.GetLabelText(emailForCommsId);

            if (emailForCommsVal != null && emailForCommsVal is Boolean)
            {
                radioButtonYes.Checked = (Boolean)emailForCommsVal;
                radioButtonNo.Checked = !(Boolean)emailForCommsVal;
            }
            else
            {
                radioButtonYes.Checked = radioButtonNo.Checked = false;
            }
            this.panelEmailForComms.Visible = !String.IsNullOrEmpty(lblEmailForComms.Text);

        }

        /// <summary>
        /// Shows the monthly housing payment only when the controller labels it. The stored value
        /// is loaded only if it is an Int32, so any other type leaves the box empty.
        /// </summary>
        private void InitializeResidencyGroup()
        {
            if (_creditAppController != null)
            {
                var monHousingCostId = CreditAppFieldId.MONTHLY_PAYMENT;

                var monHousingCostVal = _creditAppController.GetField(monHousingCostId).GetValue();

                lblMonthlyPayment.Text = _creditAppController.GetLabelText(monHousingCostId);

                this.panelMonthlyPayment.Visible = !String.IsNullOrEmpty(lblMonthlyPayment.Text);

                this.grpResidencyInfo.Visible = this.panelMonthlyPayment.Visible;

                if (this.grpResidencyInfo.Visible)
                {
                    if (monHousingCostVal != null && monHousingCostVal is Int32)
                    {
                        txtMonthlyHousingCost.Text = monHousingCostVal.ToString();
                    }
                }

                // The error target is the flow panel holding the "$", the box and ".00", not the
                // box itself.
                _controlValidationHandler.AddValidationItem(txtMonthlyHousingCost,
                    flowLayoutMonthlyPayment,
                    _creditAppController.GetField(monHousingCostId), ControlValidationHandler.ValidateOption.INT);
            }
        }

        /// <summary>
        /// Loads the routing and account numbers, masks both with bullets when the reader supports
        /// sensitive prompts, and attaches a PIN-pad handler to each. Setting PasswordChar to '\0'
        /// shows the text unmasked.
        /// </summary>
        private void InitializeBankingGroup()
        {
            if (_creditAppController != null)
            {
                var routingNumberId = CreditAppFieldId.ROUTING_NUMBER;
                var accountNumberId = CreditAppFieldId.ACCOUNT_NUMBER;

                var routingNumberVal = _creditAppController.GetField(routingNumberId).GetValue();
                var accountNumberVal = _creditAppController.GetField(accountNumberId).GetValue();

                lblRoutingNumber.Text = _creditAppController.GetLabelText(routingNumberId);
                lblAccountNumber.Text = _creditAppController.GetLabelText(accountNumberId);
                this.txtRoutingNumber.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtAccountNumber.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';

                if (routingNumberVal != null && routingNumberVal is String)
                {
                    txtRoutingNumber.Text = routingNumberVal.ToString();
                }

                if (accountNumberVal != null && accountNumberVal is String)
                {
                    txtAccountNumber.Text = accountNumberVal.ToString();
                }

                // Each handler ties one text box to one PIN-pad prompt. InitializeSensitiveFields
                // later assigns new handlers for these same two boxes to the same fields.
                this._routingNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                    new TextBoxBase[] {txtRoutingNumber}, new[] {PinPadPrompts.RoutingNumber});

                this._accountNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                    new TextBoxBase[] {txtAccountNumber}, new[] {PinPadPrompts.BankingNumber});

                this.panelRoutingNumber.Visible = !String.IsNullOrEmpty(lblRoutingNumber.Text);
                this.panelAccountNumber.Visible = !String.IsNullOrEmpty(lblAccountNumber.Text);
                this.panelBankingItems.Visible = this.panelRoutingNumber.Visible || this.panelAccountNumber.Visible;
                this.grpBanking.Visible = this.panelBankingItems.Visible;

                _controlValidationHandler.AddValidationItem(txtRoutingNumber, txtRoutingNumber,
                    _creditAppController.GetField(routingNumberId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtAccountNumber, txtAccountNumber,
                    _creditAppController.GetField(accountNumberId), ControlValidationHandler.ValidateOption.STRING);
            }
        }


        /// <summary>
        /// Fills the pay-frequency list from SecurePostGardaTroCreditApp.PayFrequencies, loads the
        /// stored frequency, income and payday, builds the income description, and registers income
        /// and frequency for validation.
        /// </summary>
        private void InitializeIncomeGroup()
        {
            if (_creditAppController != null)
            {
                var freqId = CreditAppFieldId.PAY_FREQUENCY;
                var nextPaydateId = CreditAppFieldId.NEXT_PAYDAY;
                var monIncomeId = CreditAppFieldId.MONTHLY_NET_INCOME;

                var freqVal = _creditAppController.GetField(freqId).GetValue();
                var paydateVal = _creditAppController.GetField(nextPaydateId).GetValue();
                var monIncomeVal = _creditAppController.GetField(monIncomeId).GetValue();

                lblPayFrequency.Text = _creditAppController.GetLabelText(freqId);
                lblNextPaydate.Text = _creditAppController.GetLabelText(nextPaydateId);
                lblMonthlyIncome.Text = _creditAppController.GetLabelText(monIncomeId);

                this._payFrequencyField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PayFrequencies);
                // The dictionary keys are copied into an array so AddRange can load the combo box
                // in one call.
                var keys = new string[this._payFrequencyField.Keys.Count];
                this._payFrequencyField.Keys.CopyTo(keys, 0);
                this.listPayFrequency.Items.AddRange(keys);

                this.txtMonthlyIncome.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts
                    ? '•'
                    : '\0';

                // A stored frequency string is applied through Text, which selects the matching
                // list entry. With no stored value, the first entry is preselected.
                if (freqVal != null && freqVal is String)
                {
                    listPayFrequency.Text = freqVal.ToString();
                }
                else
                {
                    listPayFrequency.SelectedIndex = 0;
                }

                if (monIncomeVal != null && monIncomeVal is Int32)
                {
                    // Format "0" writes the whole number with no separators, for example 2500
                    // becomes "2500". This matches the integer parsing in SetValuesInIncomeGroup.
                    txtMonthlyIncome.Text = ((Int32)monIncomeVal).ToString("0");
                }

                if (paydateVal != null && paydateVal is DateTime)
                {
                    var paydate = (DateTime)paydateVal;
                    // The picker text is built from the abbreviated weekday name followed directly
                    // by the MM/dd/yyyy date.
                    dateTimeNextPaydate.Text = paydate.ToString("ddd") + paydate.ToString("MM/dd/yyyy");
                }

                this.SetIncomeDescription();
                this.panelPayFrequency.Visible = !String.IsNullOrEmpty(lblPayFrequency.Text);
                this.panelNextPayday.Visible = !String.IsNullOrEmpty(lblNextPaydate.Text);
                this.panelMonthlyIncomeGroup.Visible = !String.IsNullOrEmpty(lblMonthlyIncome.Text);
                this.grpIncome.Visible = this.panelPayFrequency.Visible || this.panelNextPayday.Visible ||
                                         this.panelMonthlyIncomeGroup.Visible;

                // As with housing cost, the error is attached to the panel holding the "$" and
                // ".00" labels around the income box.
                _controlValidationHandler.AddValidationItem(txtMonthlyIncome, panelMonthlyIncome,
                    _creditAppController.GetField(monIncomeId), ControlValidationHandler.ValidateOption.INT);

                _controlValidationHandler.AddValidationItem(listPayFrequency, listPayFrequency,
                    _creditAppController.GetField(freqId), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Loads the employer name, phone and extension as strings, shows each only when labelled,
        /// and registers all three for string validation. Length limits on the name are checked
        /// separately in validateEmployerGroup.
        /// </summary>
        private void InitializeEmployerGroup()
        {
            if (_creditAppController != null)
            {
                var nameId = CreditAppFieldId.EMPLOYER_NAME;
                var phoneId = CreditAppFieldId.EMPLOYER_PHONE;
                var phoneExtId = CreditAppFieldId.EMPLOYER_PHONE_EXT;

                var nameVal = _creditAppController.GetField(nameId).GetValue();
                var phoneVal = _creditAppController.GetField(phoneId).GetValue();
                var phoneExtVal = _creditAppController.GetField(phoneExtId).GetValue();

                lblEmployerName.Text = _creditAppController.GetLabelText(nameId);
                lblEmployerPhone.Text = _creditAppController.GetLabelText(phoneId);
                lblEmployerPhoneExt.Text = _creditAppController.GetLabelText(phoneExtId);

                if (nameVal != null && nameVal is String) txtEmployerName.Text = (String)nameVal;
                if (phoneVal != null && phoneVal is String) txtCompanyPhone.Text = (String)phoneVal;
                if (phoneExtVal != null && phoneExtVal is String) txtCompanyPhoneExt.Text = (String)phoneExtVal;

                this.panelEmployerName.Visible = !String.IsNullOrEmpty(lblEmployerName.Text);
                this.panelEmployerPhone.Visible = !String.IsNullOrEmpty(lblEmployerPhone.Text);
                this.panelEmployerPhoneExt.Visible = !String.IsNullOrEmpty(lblEmployerPhoneExt.Text);
                this.panelEmployerInfo.Visible = this.panelEmployerName.Visible || this.panelEmployerPhone.Visible ||
                                                 this.panelEmployerPhoneExt.Visible;
                this.grpEmployer.Visible = this.panelEmployerInfo.Visible;

                _controlValidationHandler.AddValidationItem(txtEmployerName, txtEmployerName,
                    _creditAppController.GetField(nameId),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtCompanyPhone, txtCompanyPhone,
                    _creditAppController.GetField(phoneId),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtCompanyPhoneExt, txtCompanyPhoneExt,
                    _creditAppController.GetField(phoneExtId),
                    ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Attaches PIN-pad handlers to the housing cost, routing number, account number and income
        /// boxes. Each handler is given FocusNextRequiredControl to call, so a finished prompt
        /// moves the cursor on to the next empty required field.
        /// </summary>
        private void InitializeSensitiveFields()
        {
            _monthlyPaymentSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] {txtMonthlyHousingCost}, new[] {PinPadPrompts.MonthlyMortgage});

            _routingNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] {txtRoutingNumber}, new[] {PinPadPrompts.RoutingNumber});

            _accountNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] {txtAccountNumber}, new[] {PinPadPrompts.BankingNumber});

            _incomeSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] {txtMonthlyIncome}, new[] {PinPadPrompts.MonthlyNetIncome});

            _monthlyPaymentSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Monthly Mortgage", FocusNextRequiredControl));

            _routingNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Routing Number", FocusNextRequiredControl));

            _accountNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Banking Number", FocusNextRequiredControl));

            _incomeSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Monthly Income", FocusNextRequiredControl));
        }

        #endregion

        #region Helper Methods

        /// <summary>
        /// Joins the lines returned by CreditAppUtil.GetIncomeDescription with CRLF and no trailing
        /// break. For example, {"A","B"} becomes "A\r\nB". A null result leaves the label empty.
        /// </summary>
        private void SetIncomeDescription()
        {
            var desc = CreditAppUtil.GetIncomeDescription(_creditAppController.NextApplication, true);
            var output = string.Empty;
            if (desc != null)
            {
                for (int i = 0; i < desc.Length; i++)
                {
                    output += desc[i];
                    if (i != (desc.Length - 1))
                    {
                        output += "\r\n";
                    }
                }
            }
            this.lblIncomeDescription.Text = output;
        }

        /// <summary>
        /// Generates a fresh code and texts it to the number in txtMobilePhone. If a code was
        /// already sent and alerts are on, the user is asked first. Code entry is disabled and
        /// cleared before sending and re-enabled only when the send is accepted, so a failed send
        /// leaves no usable code. With PIN-pad support, a successful send goes straight on to
        /// prompting the consumer for the code.
        /// </summary>
        private void SendMobileCode(bool showAlerts)
        {
            var shouldSendCode = true;
            var codeSent = false;

            var mobileNumber = txtMobilePhone.Text.Trim();

            if (!String.IsNullOrEmpty(mobileNumber))
            {
                // The resend question only appears when alerts are requested. The silent path used
                // by SetPanelShown and the PIN-pad flow always resends.
                if (_codeSent & showAlerts)
                {
                    shouldSendCode =
                        MessageBox.Show(
                            @"A mobile verification code has already been sent." + Environment.NewLine +
                            @"Do you wish to send another verification code?", @"Mobile Phone Verification",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (shouldSendCode)
                {
                    // Cleared before the new code is generated, so a failed send leaves VerifyCode
                    // refusing any code.
                    _codeSent = false;
                    this.GenerateCode(MOBILE_CODE_LENGTH);
                    this.EnableCodeEntry(false);
                    this.ClearMobileCodeEntry();

                    if (SendSmsMessage(txtMobilePhone.Text.Trim(), _generatedCode))
                    {
                        _codeSent = true;
                        _previousMobilePhone = mobileNumber;
                        codeSent = true;
                        if (showAlerts)
                        {
                            string phoneNumberOut;
                            // ValidatePhone supplies the formatted number shown in the
                            // confirmation message. Its return value is not checked here.
                            Validation.ValidatePhone(mobileNumber, out phoneNumberOut);
                            MessageBox.Show(@"Mobile verification code sent to " + phoneNumberOut + @"!", @"Mobile Phone Verification",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                        }

                        this.EnableCodeEntry(true);
                    }
                    else
                    {
                        // A failed send is reported even when showAlerts is false.
                        MessageBox.Show(@"Error occurred sending mobile verification code", @"Mobile Phone Verification",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show(@"A mobile phone is required to send a mobile verification code", @"Mobile Phone Verification", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }

            if (codeSent && this._supportsSensitiveDataPrompt)
            {
                this.PromptForMobileCode();
            }
        }

        /// <summary>
        /// Fills each position with a digit by drawing single random bytes from
        /// RNGCryptoServiceProvider. Bytes of 250 or more are discarded and redrawn, so the 250
        /// accepted values map onto the ten digits 25 times each. For example, 137 gives '7', 249
        /// gives '9', and 252 is redrawn. A zero length would yield an empty string, which is
        /// replaced by INVALID_CODE_ENTRY.
        /// </summary>
        private void GenerateCode(int codeLength)
        {
            var charList = new char[codeLength];
            using (var rng = new RNGCryptoServiceProvider())
            {
                var buffer = new byte[1];
                for (int i = 0; i < charList.Length; i++)
                {
                    do
                    {
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    charList[i] = (char)('0' + buffer[0] % 10);
                }
            }
            _generatedCode = new string(charList, 0, charList.Length);
            if (String.IsNullOrEmpty(_generatedCode))
            {
                _generatedCode = INVALID_CODE_ENTRY;
            }
        }

        /// <summary>
        /// Sends the code through UIDLLService.sendSmsMessage while showing the wait cursor. An
        /// exception is logged and treated like a missing response. The send counts as successful
        /// only when the returned status contains "Accepted". An empty phone number returns false
        /// without calling the service.
        /// </summary>
        private bool SendSmsMessage(string phoneNumber, string code)
        {
            var returnValue = false;
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                responseDetails details = null;
                this.Cursor = Cursors.WaitCursor;
                var dllService = new UIDLLService();
                var messageInfo = new PhoneMessageInfo()
                {
                    phonenumber = phoneNumber,
                    pin = _generatedCode,
                    message = "This is your mobile verification code: "
                };
                try
                {
                    details = dllService.sendSmsMessage(messageInfo);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error sending mobile verification code: " + ex.Message);
                }
                // Restored after the try/catch, so the wait cursor is cleared whether or not the
                // call threw.
                this.Cursor = Cursors.Default;

                if (details != null && !String.IsNullOrEmpty(details.status))
                {
                    returnValue = details.status.Contains("Accepted");
                }
            }
            
            return returnValue;
        }

        /// <summary>
        /// Asks the consumer to key the code on the PIN pad, requiring exactly as many digits as
        /// the generated code (six). When the reader supports credit-app prompts and the number
        /// validates, the line display first shows the formatted number the code went to. Focus
        /// moves on whatever the outcome. Valid input is written to txtMobileCode and verified at
        /// once.
        /// </summary>
        private void PromptForMobileCode()
        {
            if (this._supportsSensitiveDataPrompt)
            {
                var mobileCode = PinPadPrompts.MobilePin;
                mobileCode.MinInputLength = this._generatedCode.Length;
                mobileCode.MaxInputLength = this._generatedCode.Length;
                String userInput, errorMsg, num;

                if (_cardReaderMgr.SupportsCreditAppPrompts && Validation.ValidatePhone(txtMobilePhone.Text, out num))
                {
                    _cardReaderMgr.SetLineDisplays(new[]
                    {
                        "Please enter the 6-digit verification code",
                        "that was delivered via text to:",
                        num
                    });
                }

                var result = _cardReaderMgr.PromptNumInput(this, mobileCode.PromptId, mobileCode.MinInputLength,
                    mobileCode.MaxInputLength,
                    mobileCode.MaskInput, out userInput, out errorMsg);

                this.FocusNextRequiredControl();
                if (result == DialogResult.OK && string.IsNullOrEmpty(errorMsg) && !String.IsNullOrEmpty(userInput))
                {
                    txtMobileCode.Text = userInput;
                    _mobileCodeGathered = true;
                    this.VerifyCode();
                }
                else if (!String.IsNullOrEmpty(errorMsg))
                {
                    HardwareMessaging.ShowPromptErrorMessage(this, errorMsg);
                    // If the reader reports an invalid prompt, PIN-pad mode is switched off so the
                    // operator can type the code instead. Any other error keeps PIN-pad mode.
                    this.SetSensitiveDataProperties(errorMsg != HardwareMessaging.ERR_INVALID_PROMPT);
                    _mobileCodeGathered = false;
                }
                else
                {
                    _mobileCodeGathered = false;
                }
            }
        }

        /// <summary>
        /// Requires a number and a sent code, showing an error box otherwise. It then compares the
        /// trimmed typed code with _generatedCode as an exact string match, so " 042917 " matches
        /// "042917". On a match the mobile controls are locked, and the controller records
        /// PhoneVerified with the current local time.
        /// </summary>
        private void VerifyCode()
        {
            if (string.IsNullOrEmpty(txtMobilePhone.Text.Trim()))
            {
                MessageBox.Show(@"A mobile phone is required to verify a mobile code", @"Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!_codeSent)
            {
                MessageBox.Show(@"A mobile verification code has not been sent to the mobile phone. Please send the mobile verification code first",
                    @"Mobile Phone Verification",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var userEnteredCode = txtMobileCode.Text.Trim();
            _mobileVerified = userEnteredCode == _generatedCode;
            this.SetLabelValidityState(this._mobileVerified ? Tristate.True : Tristate.False);

            if (_mobileVerified)
            {
                this.ConfigureForVerifiedMobile();

                _creditAppController.PhoneVerified = true;
                _creditAppController.SetField(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP, DateTime.Now);
            }
        }

        /// <summary>
        /// Disables every mobile control, including Clear, so a verified number cannot be edited or
        /// re-sent from this panel.
        /// </summary>
        private void ConfigureForVerifiedMobile()
        {
            txtMobileCode.Enabled = false;
            txtMobilePhone.Enabled = false;
            btnSendPin.Enabled = false;
            btnVerify.Enabled = false;
            btnClear.Enabled = false;
        }

        private void EnableCodeEntry(bool enable)
        {
            txtMobileCode.Enabled = enable;
            btnVerify.Enabled = enable;
        }

        /// <summary>
        /// Empties the code box and resets the status label to "Not Verified". Any code gathered
        /// from the PIN pad is forgotten.
        /// </summary>
        private void ClearMobileCodeEntry()
        {
            this.txtMobileCode.Clear();
            this._mobileCodeGathered = false;
            this.SetLabelValidityState(Tristate.Null);
        }

        /// <summary>
        /// Updates the verification label: green "Verified!" for True, red "Invalid Code" for
        /// False, and black "Not Verified" for Null. Only the True case clears an error icon on the
        /// label.
        /// </summary>
        private void SetLabelValidityState(Tristate state)
        {
            if (state == Tristate.True)
            {
                lblVerify.Text = @"Verified!";
                lblVerify.ForeColor = Color.Green;
                errors.SetError(lblVerify, string.Empty);
            }
            else if (state == Tristate.False)
            {
                lblVerify.Text = @"Invalid Code";
                lblVerify.ForeColor = Color.Red;
            }
            else
            {
                lblVerify.Text = @"Not Verified";
                lblVerify.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Asks the consumer on the device to confirm a well-formed, not yet confirmed email. A
        /// confirmed email is remembered in _previousEmail, so txtEmail_Leave does not ask again
        /// for the same text.
        /// </summary>
        private void PromptForEmail()
        {
            string email;
            if (!String.IsNullOrEmpty(this.txtEmail.Text) && !this._emailConfirmed &&
                Validation.ValidateEmail(this.txtEmail.Text, out email))
            {
                this._emailConfirmed = this._cardReaderMgr.PromptForConfirmationWithDetails(this,
                    "Confirming Email", "Is This Email Correct?",
                    new[] {this.txtEmail.Text});

                this.SetEmailConfirmationText(this._emailConfirmed ? Tristate.True : Tristate.False);
                if (this._emailConfirmed)
                {
                    this._previousEmail = this.txtEmail.Text.Trim();
                }
            }
        }

        /// <summary>
        /// Updates the email status label and keeps _emailConfirmed in step with it. Because
        /// txtEmail is disabled whenever the email is confirmed, a confirmed address cannot be
        /// edited until the state goes back to Null or False.
        /// </summary>
        private void SetEmailConfirmationText(Tristate state)
        {
            switch (state)
            {
                case Tristate.Null:
                    this.lblEmailConfirmation.Text = @"Ask consumer for email";
                    this.lblEmailConfirmation.ForeColor = SystemColors.GrayText;
                    this._emailConfirmed = false;
                    break;
                case Tristate.False:
                    this.lblEmailConfirmation.Text = @"Email Invalid!";
                    this.lblEmailConfirmation.ForeColor = Color.Red;
                    this._emailConfirmed = false;
                    break;
                case Tristate.True:
                    this.lblEmailConfirmation.Text = @"Email Confirmed!";
                    this.lblEmailConfirmation.ForeColor = Color.Green;
                    this.errors.SetError(this.lblEmailConfirmation, string.Empty);
                    this._emailConfirmed = true;
                    break;
            }

            this.txtEmail.Enabled = !this._emailConfirmed;
        }
        #endregion

        #region Events

        /// <summary>
        /// Alerts are shown only without PIN-pad support. With support, SendMobileCode goes on to
        /// prompt on the PIN pad instead.
        /// </summary>
        private void btnSendPin_Click(object sender, EventArgs e)
        {
            this.SendMobileCode(!this._supportsSensitiveDataPrompt);
        }

        /// <summary>
        /// Asks before clearing, and only when a number is present. With an empty box, the click
        /// does nothing.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            var clear = false;

            if (!String.IsNullOrEmpty(txtMobilePhone.Text))
            {
                clear = MessageBox.Show(
                    @"Clearing the mobile number will also clear the mobile verification code." + Environment.NewLine +
                    @"Are you sure you wish to clear the mobile number?",
                    @"Clear Mobile Information", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
            }

            if (clear)
            {
                this.ClearMobileData();
            }
        }

        private void btnVerify_Click(object sender, EventArgs e)
        {
            this.VerifyCode();
        }

        /// <summary>
        /// Flags a badly formed email. A well-formed, non-empty email that differs from the last
        /// confirmed one is sent to the device for confirmation, but only when the reader supports
        /// IActionPerformer. After that prompt, focus moves to the next empty required field.
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            var email = txtEmail.Text.Trim();
            string emailOut;

            if (!Validation.ValidateEmail(email, out emailOut))
            {
                errors.SetError(txtEmail, @"Invalid email");
            }
            else
            {
                if (_cardReaderMgr.SupportsIActionPerformer && email != _previousEmail && !_emailConfirmed && !string.IsNullOrEmpty(email))
                {
                    var confirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, @"Confirming Email", @"Is This Email Correct?",
                        new[] {email});
                    SetEmailConfirmationText(confirmed ? Tristate.True : Tristate.False);
                    if (confirmed)
                    {
                        _previousEmail = email;
                    }

                    this.FocusNextRequiredControl();
                }
            }
        }

        /// <summary>
        /// With PIN-pad support, entering the phone box starts a PIN-pad prompt rather than
        /// allowing typing. If a number was already gathered, the user decides whether to discard
        /// it and its code. Declining moves focus to Send Code, so the focus does not stay in the
        /// read-only box.
        /// </summary>
        private void txtMobilePhone_Enter(object sender, EventArgs e)
        {
            if (this._supportsSensitiveDataPrompt)
            {
                bool promptForPhone;
                if (this._mobilePhoneGathered)
                {
                    promptForPhone = MessageBox.Show(
                                         @"Mobile phone has already been gathered? Entering a new phone will invalidate the mobile verification code." + 
                                         Environment.NewLine + @"Do you wish to prompt again?",
                                         @"Mobile Phone Information", MessageBoxButtons.YesNo,
                                         MessageBoxIcon.Question) == DialogResult.Yes;
                }
                else
                {
                    promptForPhone = true;
                }

                if (promptForPhone)
                {
                    ClearMobileData();
                    PromptForMobilePhone(false);
                }
                else
                {
                    btnSendPin.Focus();
                }
            }
        }

        /// <summary>
        /// Runs only when the reader lacks credit-app prompts, meaning the number is typed. The
        /// first number typed is simply recorded. A later change to a number that already has a
        /// sent or verified code needs confirmation. Accepting invalidates the code and disables
        /// code entry; declining puts the previous number back.
        /// </summary>
        private void txtMobilePhone_Leave(object sender, EventArgs e)
        {
            if (!this._cardReaderMgr.SupportsCreditAppPrompts)
            {
                var mobilePhone = txtMobilePhone.Text.Trim();
                if (!String.IsNullOrEmpty(_previousMobilePhone) && mobilePhone != _previousMobilePhone)
                {
                    bool userResponse;
                    if (_mobileVerified || _codeSent)
                    {
                        userResponse =
                            MessageBox.Show(
                                @"Changing the phone number will invalidate the mobile verification code." + 
                                Environment.NewLine + @"Are you sure you wish to use this new number?",
                                @"Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                            DialogResult.Yes;
                    }
                    else
                    {
                        userResponse = true;
                    }

                    if (userResponse)
                    {
                        _codeSent = false;
                        _mobileVerified = false;
                        _previousMobilePhone = mobilePhone;
                        // Replaces the old code, so no code sent to the old number can verify the
                        // new one.
                        _generatedCode = INVALID_CODE_ENTRY;
                        txtMobileCode.Clear();
                        SetLabelValidityState(Tristate.Null);
                        EnableCodeEntry(false);
                    }
                    else
                    {
                        txtMobilePhone.Text = _previousMobilePhone;
                    }
                }
                else
                {
                    _previousMobilePhone = mobilePhone;
                }
            }
        }

        /// <summary>
        /// With PIN-pad support, entering the code box starts a fresh PIN-pad prompt. The user is
        /// asked first if a code was already gathered, and declining leaves the existing code in
        /// place.
        /// </summary>
        private void txtMobileCode_Enter(object sender, EventArgs e)
        {
            if (this._supportsSensitiveDataPrompt)
            {
                var promptForCode = true;

                if (_mobileCodeGathered)
                {
                    promptForCode =
                        MessageBox.Show(@"Mobile verificaiton code has already been gathered from the consumer." +
                                        Environment.NewLine + @"Do you wish to ask the consumer again?",
                            @"Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                        DialogResult.Yes;
                }

                if (promptForCode)
                {
                    txtMobileCode.Clear();
                    this._mobileCodeGathered = false;
                    this.PromptForMobileCode();
                }
            }
    
        }

        /// <summary>
        /// Reads a number from the PIN pad using the MobilePhone prompt's id, lengths and masking.
        /// On success it stores the number, marks it gathered and sends a code, which may chain
        /// into the code prompt. On failure it shows the error, possibly turns PIN-pad mode off,
        /// and tabs away from the phone box.
        /// </summary>
        private void PromptForMobilePhone(bool showAlerts)
        {
            if (this._supportsSensitiveDataPrompt)
            {
                var promptId = PinPadPrompts.MobilePhone.PromptId;
                var minLength = PinPadPrompts.MobilePhone.MinInputLength; 
                var maxLength = PinPadPrompts.MobilePhone.MaxInputLength;
                var maskInput = PinPadPrompts.MobilePhone.MaskInput;

                String userInput, errorMsg;

                var result = _cardReaderMgr.PromptNumInput(this, promptId, minLength, maxLength,
                    maskInput, out userInput, out errorMsg);

                if (result == DialogResult.OK && string.IsNullOrEmpty(errorMsg) && !String.IsNullOrEmpty(userInput))
                {

                    txtMobilePhone.Text = userInput;
                    _mobilePhoneGathered = true;
                    this.SendMobileCode(showAlerts);
                }
                else
                {
                    HardwareMessaging.ShowPromptErrorMessage(this, errorMsg);
                    this.SetSensitiveDataProperties(errorMsg != HardwareMessaging.ERR_INVALID_PROMPT);
                    // Moving off the box keeps focus from resting in the read-only phone field
                    // after a failed prompt.
                    this.TabToNextControl(txtMobilePhone);
                }

                if (_mobilePhoneGathered)
                {
                    this.FocusNextRequiredControl();
                }
            }
        }

        /// <summary>
        /// Selects the control after the given one within its parent, ignoring tab stops, searching
        /// nested children and wrapping at the end.
        /// </summary>
        private void TabToNextControl(Control control)
        {
            if (control != null)
            {
                control.Parent.SelectNextControl(control, true, false, true, true);
            }
        }

        /// <summary>
        /// Resets the whole mobile state: number, gathered flag, sent flag, code entry and status
        /// label. The next verification has to start from a new send.
        /// </summary>
        private void ClearMobileData()
        {
            txtMobilePhone.Clear();
            this._mobilePhoneGathered = false;
            this._codeSent = false;
            this.EnableCodeEntry(false);
            this.ClearMobileCodeEntry();
        }
        #endregion

        #region ICreditApplicationPanel

        /// <summary>
        /// Validates with errors forced on and, if everything passes, writes all values to the
        /// controller. The caller's _setErrors setting is restored afterwards.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            var setErrors = this._setErrors;
            this._setErrors = true;
            var success = validatePanelGroups(true);
            this._setErrors = setErrors;
            return success;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Validates without writing values. The error-flag choice is kept for later SetError
        /// calls. A pass marks the panel as already prompted, so SetPanelShown will not re-run the
        /// PIN-pad prompts.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            errors.Clear();
            var success = true;
            success = this.validatePanelGroups(false);
            if (success)
            {
                this._dataPrompted = true;
            }

            return success;
        }

        /// <summary>
        /// Runs the registered field validations first. The email-for-comms, payday and employer
        /// checks run only if those pass. Each check uses &amp;=, so all three run and each can
        /// flag its own control. Values go to the controller only when everything passes and
        /// setValue is true. Layout is suspended so error icons appear in a single layout pass.
        /// </summary>
        private bool validatePanelGroups(bool setValue)
        {
            bool success = true;
            this.SuspendLayout();

            success &= this._controlValidationHandler.ValidateItems(_setErrors);

            if (success)
            {
                success &= this.validateEmailForComms();
                success &= this.validatePayDates();
                success &= this.validateEmployerGroup();
            }

            if (success && setValue)
            {
                SetValuesInContactGroup();
                SetValuesInResidencyGroup();
                SetValuesInBankingGroup();
                SetValuesInIncomeGroup();
                SetValuesInEmployerGroup();
            }

            this.ResumeLayout();

            return success;
        }

        /// <summary>
        /// When the email-for-comms question is shown, one of Yes or No must be checked. A stored
        /// value loaded in InitEmailForAllCommsFlag satisfies this.
        /// </summary>
        private bool validateEmailForComms(){
        
            var success = true;
            if (_creditAppController != null && this.panelEmailForComms.Visible)
            {
                success = this.radioButtonYes.Checked || this.radioButtonNo.Checked;

                if (!success)
                    this.SetError(lblEmailForComms, @"Please choose an option.");
                
            }

            return success;
        }

        /// <summary>
        /// Compares dates only, ignoring time of day. A picker showing today's date fails and
        /// tomorrow's passes.
        /// </summary>
        private bool validatePayDates()
        {
            var success = true;
            if (_creditAppController != null)
            {
                var paydate = this.dateTimeNextPaydate.Value.Date;
                var today = DateTime.Today.Date;

                if (paydate <= today)
                {
                    this.SetError(dateTimeNextPaydate, Err_NextPayDate);
                    success = false;
                }
            }

            return success;
        }

        /// <summary>
        /// Applies only when the employer name is shown. The bounds are inclusive, so a 4-character
        /// name fails while 5 and 30 pass. The designer's MaxLength of 30 already blocks longer
        /// typing.
        /// </summary>
        private bool validateEmployerGroup()
        {
            var success = true;
            if (this.panelEmployerName.Visible)
            {
                var name = this.txtEmployerName.Text;
                if (name.Length < 5 || name.Length > 30)
                {
                    success = false;
                    this.SetError(this.txtEmployerName, @"Employer name must be between 5 and 30 characters.");
                }
            }

            return success;
        }

        public override string ToString()
        {
            return panelName;
        }

        #region Set Credit App Values

        /// <summary>
        /// Writes the raw mobile text, the email and the Yes button state. With neither radio
        /// button checked the stored flag would be false, but validateEmailForComms blocks that
        /// case while the question is shown.
        /// </summary>
        private void SetValuesInContactGroup()
        {
            var mobileId = CreditAppFieldId.MOBILE_PHONE;
            var emailId = CreditAppFieldId.EMAIL;
            var emailForCommsId = CreditAppFieldId.EMAIL_FOR_ALL_COMMS;

            String mobile = this.txtMobilePhone.Text;
            String email = this.txtEmail.Text;
            Boolean emailForComms = this.radioButtonYes.Checked;

            if (_creditAppController != null)
            {
                this._creditAppController.SetField(mobileId, mobile);
                this._creditAppController.SetField(emailId, email);
                this._creditAppController.SetField(emailForCommsId, emailForComms);
            }
        }

        /// <summary>
        /// Text that does not parse leaves the out value at 0, so an empty box stores 0. The value
        /// is stored as a decimal, for example "1200" becomes 1200m.
        /// </summary>
        private void SetValuesInResidencyGroup()
        {
            var monHousingCostId = CreditAppFieldId.MONTHLY_PAYMENT;

            decimal monHousingCost;
            decimal.TryParse(this.txtMonthlyHousingCost.Text, out monHousingCost);

            if (_creditAppController != null)
            {
                this._creditAppController.SetField(monHousingCostId, monHousingCost);
            }
        }

        /// <summary>
        /// Writes both banking strings exactly as they appear in the boxes.
        /// </summary>
        private void SetValuesInBankingGroup()
        {
            var routingNumberId = CreditAppFieldId.ROUTING_NUMBER;
            var accountNumberId = CreditAppFieldId.ACCOUNT_NUMBER;

            String routingNumber = this.txtRoutingNumber.Text;
            String accountNumber = this.txtAccountNumber.Text;

            this._creditAppController.SetField(routingNumberId, routingNumber);
            this._creditAppController.SetField(accountNumberId, accountNumber);
        }

        /// <summary>
        /// Writes the selected frequency text, the full picker value including time of day, and the
        /// parsed income. Unparseable income stores 0, so "12.50" becomes 0.
        /// </summary>
        private void SetValuesInIncomeGroup()
        {
            var freqId = CreditAppFieldId.PAY_FREQUENCY;
            var nextPaydateId = CreditAppFieldId.NEXT_PAYDAY;
            var monIncomeId = CreditAppFieldId.MONTHLY_NET_INCOME;

            String freq = this.listPayFrequency.Text;
            DateTime nextPaydate = this.dateTimeNextPaydate.Value;
            Int32 monIncome;

            Int32.TryParse(this.txtMonthlyIncome.Text, out monIncome);

            if (_creditAppController != null)
            {
                this._creditAppController.SetField(freqId, freq);
                this._creditAppController.SetField(nextPaydateId, nextPaydate);
                this._creditAppController.SetField(monIncomeId, monIncome);
            }
        }

        /// <summary>
        /// Writes the three employer strings. The phone is the masked box's text in its
        /// ExcludePromptAndLiterals format, which gives digits only.
        /// </summary>
        private void SetValuesInEmployerGroup()
        {
            var nameId = CreditAppFieldId.EMPLOYER_NAME;
            var phoneId = CreditAppFieldId.EMPLOYER_PHONE;
            var phoneExtId = CreditAppFieldId.EMPLOYER_PHONE_EXT;

            String name = this.txtEmployerName.Text;
            String phone = this.txtCompanyPhone.Text;
            String phoneExt = this.txtCompanyPhoneExt.Text;

            if (_creditAppController != null)
            {
                this._creditAppController.SetField(nameId, name);
                this._creditAppController.SetField(phoneId, phone);
                this._creditAppController.SetField(phoneExtId, phoneExt);
            }
        }

        #endregion
        /// <summary>
        /// Routes every panel-level error through the _setErrors switch, so a silent validation
        /// leaves no icons behind.
        /// </summary>
        private void SetError(Control control, String errorMsg)
        {
            if (this._setErrors )
                this.errors.SetError(control, errorMsg);
        }

        #endregion
        #region ICreditApplicationPanel Members
        /// <summary>
        /// Runs the PIN-pad steps the first time the panel is shown, provided a reader is present
        /// and sensitive prompts are supported. An unverified phone is confirmed or re-entered and
        /// a code is sent silently. An unconfirmed email is sent for confirmation. The first focus
        /// pass then runs exactly once.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            if (shown && !this._dataPrompted && this._cardReaderMgr != null && this._supportsSensitiveDataPrompt)
            {
                if (!this._creditAppController.PhoneVerified)
                {
                    // Moves focus onto the label rather than a text box, so the phone box's Enter
                    // handler does not start a second PIN-pad prompt.
                    this.lblMobilePhone.Focus();
                    this.PromptForMobileConfirmation();

                    if (!string.IsNullOrEmpty(txtMobilePhone.Text))
                    {
                        this.SendMobileCode(false);
                    }
                }
                if (!this._creditAppController.EmailConfirmed)
                {
                    this.PromptForEmail();
                }
                else
                {
                    this.SetEmailConfirmationText(Tristate.True);
                }

                this._dataPrompted = true;
                if (!_focusInitialized)
                {
                    this.FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Shows a well-formed number on the device for the consumer to confirm. If they decline,
        /// or the box is empty, a 10-digit number is read from the PIN pad instead. Whatever comes
        /// out, including an empty string, replaces txtMobilePhone's text.
        /// </summary>
        private void PromptForMobileConfirmation()
        {
            var mobilePhone = txtMobilePhone.Text;
            // The out argument overwrites mobilePhone with the formatted number, and that
            // formatted value is what the consumer sees.
            if (Validation.ValidatePhone(mobilePhone, out mobilePhone) && !String.IsNullOrEmpty(mobilePhone) &&
                !this._cardReaderMgr.PromptForConfirmationWithDetails(this,
                    "Confirming Mobile Phone Number", "Is This Your Mobile Phone?", new string[] {mobilePhone}))
            {
                mobilePhone = string.Empty;
            }
            if (String.IsNullOrEmpty(mobilePhone))
            {
                String error;

                this._cardReaderMgr.PromptNumInput(this, PinPadPromptsConstants.MOBILE_PHONE_ID, 10, 10, false,
                    out mobilePhone, out error);
                if (!string.IsNullOrEmpty(error))
                {
                    this.SetSensitiveDataProperties(error != HardwareMessaging.ERR_INVALID_PROMPT);
                    Logger.Error(@"Error prompting for mobile phone number: " + error);
                }
            }

            this.txtMobilePhone.Text = mobilePhone;
        }

        #region Sensitive Data Prompts

        /// <summary>
        /// Switches between PIN-pad mode and typed mode. In PIN-pad mode the mobile boxes are
        /// read-only with a normal window background and Clear is shown. In typed mode the boxes
        /// are editable and Verify is shown. The field update stops later Enter events from
        /// prompting once the mode is off.
        /// </summary>
        private void SetSensitiveDataProperties(bool supportsSensitiveData)
        {
            this.btnClear.Visible = supportsSensitiveData;
            this.btnVerify.Visible = !supportsSensitiveData;

            if (supportsSensitiveData)
            {
                this.txtMobilePhone.ReadOnly = true;
                this.txtMobileCode.ReadOnly = true;

                this.txtMobilePhone.BackColor = SystemColors.Window;
                this.txtMobileCode.BackColor = SystemColors.Window;
            }
            else
            {
                this.txtMobilePhone.ReadOnly = false;
                this.txtMobileCode.ReadOnly = false;
            }

            this._supportsSensitiveDataPrompt = supportsSensitiveData;
        }

        #endregion
        #endregion

        /// <summary>
        /// Snapshots the twelve panel values without validating them or touching the controller. It
        /// uses the same parsing as the SetValues methods, so unparseable amounts appear as 0.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            var panelValues = new Dictionary<CreditAppFieldId, object>();

            var mobileId = CreditAppFieldId.MOBILE_PHONE;
            var emailId = CreditAppFieldId.EMAIL;
            var emailForCommsId = CreditAppFieldId.EMAIL_FOR_ALL_COMMS;
            var monHousingCostId = CreditAppFieldId.MONTHLY_PAYMENT;
            var routingNumberId = CreditAppFieldId.ROUTING_NUMBER;
            var accountNumberId = CreditAppFieldId.ACCOUNT_NUMBER;
            var payFreqId = CreditAppFieldId.PAY_FREQUENCY;
            var nextPaydateId = CreditAppFieldId.NEXT_PAYDAY;
            var monIncomeId = CreditAppFieldId.MONTHLY_NET_INCOME;
            var employerNameId = CreditAppFieldId.EMPLOYER_NAME;
            var employerPhoneId = CreditAppFieldId.EMPLOYER_PHONE;
            var employerPhoneExtId = CreditAppFieldId.EMPLOYER_PHONE_EXT;

            var mobile = this.txtMobilePhone.Text;
            var email = this.txtEmail.Text;
            var emailForComms = radioButtonYes.Checked;

            decimal monHousingCost;
            decimal.TryParse(this.txtMonthlyHousingCost.Text, out monHousingCost);

            var routingNumber = this.txtRoutingNumber.Text;
            var accountNumber = this.txtAccountNumber.Text;
            var freq = this.listPayFrequency.Text;
            var nextPaydate = this.dateTimeNextPaydate.Value;
            Int32 monIncome;
            Int32.TryParse(this.txtMonthlyIncome.Text, out monIncome);

            var employerName = this.txtEmployerName.Text;
            var employerPhone = this.txtCompanyPhone.Text;
            var employerPhoneExt = this.txtCompanyPhoneExt.Text;

            panelValues.Add(mobileId, mobile);
            panelValues.Add(emailId, email);
            panelValues.Add(emailForCommsId, emailForComms);
            panelValues.Add(monHousingCostId, monHousingCost);

            panelValues.Add(routingNumberId, routingNumber);
            panelValues.Add(accountNumberId, accountNumber);

            panelValues.Add(payFreqId, freq);
            panelValues.Add(nextPaydateId, nextPaydate);
            panelValues.Add(monIncomeId, monIncome);

            panelValues.Add(employerNameId, employerName);
            panelValues.Add(employerPhoneId, employerPhone);
            panelValues.Add(employerPhoneExtId, employerPhoneExt);

            return panelValues;
        }
        public bool IsCoAppPanel()
        {
            return false;
        }

        #region IFocusable
        /// <summary>
        /// Registers the eleven editable controls. Only the fields the controller marks as required
        /// are kept. Runs after the group initializers, so the controls already have their values
        /// and visibility.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.MOBILE_PHONE, this.txtMobilePhone);
            AddRequiredFieldForFocus(CreditAppFieldId.EMAIL, this.txtEmail);
            AddRequiredFieldForFocus(CreditAppFieldId.MONTHLY_PAYMENT, this.txtMonthlyHousingCost);
            AddRequiredFieldForFocus(CreditAppFieldId.ROUTING_NUMBER, this.txtRoutingNumber);
            AddRequiredFieldForFocus(CreditAppFieldId.ACCOUNT_NUMBER, this.txtAccountNumber);
            AddRequiredFieldForFocus(CreditAppFieldId.MONTHLY_NET_INCOME, this.txtMonthlyIncome);
            AddRequiredFieldForFocus(CreditAppFieldId.PAY_FREQUENCY, this.listPayFrequency);
            AddRequiredFieldForFocus(CreditAppFieldId.NEXT_PAYDAY, this.dateTimeNextPaydate);
            AddRequiredFieldForFocus(CreditAppFieldId.EMPLOYER_NAME, this.txtEmployerName);
            AddRequiredFieldForFocus(CreditAppFieldId.EMPLOYER_PHONE, this.txtCompanyPhone);
            AddRequiredFieldForFocus(CreditAppFieldId.EMPLOYER_PHONE_EXT, this.txtCompanyPhoneExt);
        }

        /// <summary>
        /// Keys on the field object returned by GetField. Dictionary.Add would throw if the same
        /// field were registered twice, and each id is listed once above.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if (this._creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(this._creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Focuses the first visible required control that is still empty, then stops. A masked box
        /// is briefly switched to ExcludePromptAndLiterals so an untouched "000-000-0000" mask
        /// reads as empty, and its own format is then restored. Giving focus can fire that
        /// control's Enter handler, for example starting a PIN-pad prompt.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var keyValuePair in _requiredFields)
            {
                if (keyValuePair.Value.Visible)
                {
                    var empty = false;
                    var maskedTextBox = keyValuePair.Value as MaskedTextBox;
                    if (maskedTextBox != null)
                    {
                        var mask = maskedTextBox.TextMaskFormat;
                        maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        empty = string.IsNullOrEmpty(maskedTextBox.Text.Trim());
                        maskedTextBox.TextMaskFormat = mask;
                    }
                    else
                    {
                        empty = string.IsNullOrEmpty(keyValuePair.Value.Text);
                    }

                    // on the first pass promptable fields are skipped
                    if (!_focusInitialized)
                    {
                        empty = empty && !keyValuePair.Key.Promptable;
                    }

                    // If nothing is empty, focus stays where it was.
                    if (empty)
                    {
                        keyValuePair.Value.Focus();
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
