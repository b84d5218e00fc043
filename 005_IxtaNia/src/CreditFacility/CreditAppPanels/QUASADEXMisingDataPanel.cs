using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using IxtaNia.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Creates a user control to display and gather information on contact information that consumers might be reluctant
    /// or might not want to supply.  The information may also be verified.
    /// </summary>
    internal class QUASADEXMisingDataPanel : UserControl, ICreditApplicationPanel
    {
        private readonly string panelName = "Additional Data";
        /// <summary>
        /// Held in _generatedCode while no code is live. It is a single non-digit character, so no
        /// digit code typed or entered on the pin pad matches it in VerifyCode.
        /// </summary>
        private readonly string INVALID_CODE_ENTRY = "\0";
        private string _previousMobilePhone;
        private string _previousEmail;
        /// <summary>
        /// Length of the texted code. PromptForMobileCode sizes the pin pad entry from the
        /// generated code, but its line display text names a 6-digit code, so that text has to
        /// change with this value.
        /// </summary>
        private readonly int MOBILE_CODE_LENGTH = 6;
        private string _generatedCode;
        private bool _setErrors = true;
        private bool _dataPrompted;
        private bool _hasVisibleFields;
        private bool _mobileCodeGathered;
        private bool _mobilePhoneGathered;
        private bool _emailConfirmed;
        private bool _mobileVerified;
        private bool _codeSent;
        private bool _supportsSensitiveData;
        private readonly bool _consumerMissingData;

        private bool _focusInitialized;

        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        private ControlValidationHandler _controlValidationHandler;
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        private System.ComponentModel.IContainer components;
        private GroupBox grpContact;
        private FlowLayoutPanel panelCellPhone;
        private Label lblMobilePhone;
        private MaskedTextBox txtMobilePhone;
        private FlowLayoutPanel panelEmail;
        private Label lblEmail;
        private TextBox txtEmail;
        private CheckBox chckbxMissingData;
        private ErrorProvider errors;
        private FlowLayoutPanel panelMobileCode;
        private Label label5;
        private TextBox txtMobileCode;
        private Label lblVerify;
        private Label lblEmailConfirmation;
        private Button btnSendPin;
        private Button btnVerify;
        private Button btnClear;
        private TableLayoutPanel tableContent;
        private FlowLayoutPanel flowMobilePhone;
        private FlowLayoutPanel flowMobileCode;

        public event EventHandler<bool> ConsumerMissingData;

        /// <summary>
        /// Creates a contact information panel that displays and/or gathers the phone numbers and email of a consumer.
        /// </summary>
        /// <param name="creditAppController">Controller of the credit application whose contact information is shown and set.</param>
        /// <param name="cardReaderMgr">Card reader manager used to prompt the consumer.</param>
        /// <param name="consumerMissingData">True if the consumer is initially marked as missing the mobile phone or email.</param>
        public QUASADEXMisingDataPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, bool consumerMissingData)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _consumerMissingData = consumerMissingData;
            _requiredFields = new Dictionary<CreditAppField, Control>();

            InitializeComponent();
            InitializePanel();
        }

        /// <summary>
        /// Initializes the panel and contact information.
        /// </summary>
        private void InitializePanel()
        {
            // Without a controller, the panel keeps its designer defaults, and nothing is loaded
            // or registered for validation or focus.
            if (_creditAppController != null)
            {
                _controlValidationHandler = new ControlValidationHandler(errors);

                _generatedCode = INVALID_CODE_ENTRY;

                CreditAppFieldId mobilePhoneId = CreditAppFieldId.MOBILE_PHONE;
                CreditAppFieldId primaryPhoneId = CreditAppFieldId.PRIMARY_PHONE;
                CreditAppFieldId homePhoneId = CreditAppFieldId.HOME_PHONE;
                CreditAppFieldId emailId = CreditAppFieldId.EMAIL;

                object mobilePhone = _creditAppController.GetFieldValue(mobilePhoneId);
                object primaryPhone = _creditAppController.GetFieldValue(primaryPhoneId);
                object homePhone = _creditAppController.GetFieldValue(homePhoneId);
                object email = _creditAppController.GetFieldValue(emailId);

                lblMobilePhone.Text = _creditAppController.GetLabelText(mobilePhoneId);
                lblEmail.Text = _creditAppController.GetLabelText(emailId);

                if (email != null && email is string)
                {
                    txtEmail.Text = email.ToString();
                }

                // From highest precedence to lowest
                if (mobilePhone != null && mobilePhone is string && !string.IsNullOrEmpty(mobilePhone.ToString()))
                {
                    txtMobilePhone.Text = mobilePhone.ToString();
                }
                else if (primaryPhone != null && primaryPhone is string && !string.IsNullOrEmpty(primaryPhone.ToString()))
                {
                    txtMobilePhone.Text = primaryPhone.ToString();
                }
                else if (homePhone != null && homePhone is string && !string.IsNullOrEmpty(homePhone.ToString()))
                {
                    txtMobilePhone.Text = homePhone.ToString();
                }

                // An empty label from the controller is taken to mean the field is not used. The
                // group is hidden only when both labels are empty, and HasVisibleFields reports
                // that.
                if (lblMobilePhone.Text == string.Empty && lblEmail.Text == string.Empty)
                {
                    grpContact.Visible = false;
                }

                _hasVisibleFields = grpContact.Visible;

                // When true, this raises CheckedChanged, which disables the inputs.
                // ConsumerMissingData reaches no subscriber here, since none can attach before the
                // constructor returns.
                chckbxMissingData.Checked = _consumerMissingData;

                _controlValidationHandler.AddValidationItem(txtMobilePhone, txtMobilePhone, _creditAppController.GetField(mobilePhoneId),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtEmail, txtEmail, _creditAppController.GetField(emailId),
                    ControlValidationHandler.ValidateOption.STRING);

                // _cardReaderMgr must be non-null whenever a controller is supplied.
                SetSensitiveDataProperties(_cardReaderMgr.SupportsSensitiveDataPrompts);

                InitializeRequiredFieldsForFocusing();
            }
        }

        /// <summary>
        /// Sets the text boxes to an editable state depending upon the sensitive data authorization flag.  If sensitive data can be
        /// entered, the buttons to gather the information via the keyboard are hidden, otherwise they are visible.
        /// </summary>
        /// <param name="supportsSensitiveData">True if sensitive data information will be/can be gathered.  This should apply to reader
        /// pin pad prompts.  False for gathering the information through the keyboard.</param>
        private void SetSensitiveDataProperties(bool supportsSensitiveData)
        {
            // Pin pad mode shows Clear and hides Verify, because the code is checked as soon as
            // the pin pad returns it. Keyboard mode does the reverse.
            btnClear.Visible = supportsSensitiveData;
            btnVerify.Visible = !supportsSensitiveData;

            if (supportsSensitiveData)
            {
                txtMobilePhone.ReadOnly = true;
                txtMobileCode.ReadOnly = true;

                // Read-only boxes would otherwise be drawn grey. The window colour keeps pin pad
                // values looking like normal entries.
                txtMobilePhone.BackColor = Color.FromKnownColor(KnownColor.Window);
                txtMobileCode.BackColor = Color.FromKnownColor(KnownColor.Window);
            }
            else
            {
                txtMobilePhone.ReadOnly = false;
                txtMobileCode.ReadOnly = false;
            }

            // Read by every Enter handler and prompt method to choose between pin pad and keyboard
            // entry.
            _supportsSensitiveData = supportsSensitiveData;
        }

        /// <summary>
        /// Applies contact information to the credit application when changes need to be exchanged.
        /// </summary>
        /// <returns>True if no errors and application field values changed should something else need to happen e.g. clear contact
        /// information that was previously saved on the application should the panel show.</returns>
        public bool ApplyCreditAppValues()
        {
            // Errors are always shown for this check. Afterwards _setErrors is restored to the
            // value ValidatePanel last set.
            bool currentValue = _setErrors;
            _setErrors = true;

            bool panelValid = ValidatePanelGroups(true);

            _setErrors = currentValue;

            return panelValid;
        }

        /// <summary>
        /// Gets a dictionary of panel values.
        /// </summary>
        /// <returns>Dictionary of values and their respective credit application fields.</returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> dict = new Dictionary<CreditAppFieldId, object>();

            // Raw box values, unvalidated and returned regardless of the missing-data box.
            string mobilePhone = txtMobilePhone.Text;
            string email = txtEmail.Text;

            dict.Add(CreditAppFieldId.MOBILE_PHONE, mobilePhone);
            dict.Add(CreditAppFieldId.EMAIL, email);

            return dict;
        }

        /// <summary>
        /// Checks the panel if any fields are visible.
        /// </summary>
        /// <returns>True if any field is visible.  False if all fields are collectively not visible.</returns>
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Determines whether this is a co-app panel or not.  It is not.
        /// </summary>
        /// <returns>False</returns>
        public bool IsCoAppPanel()
        {
            return false;
        }

        /// <summary>
        /// Shows the panel contents when that occurs.
        /// </summary>
        /// <param name="shown">True if the panel contents are being shown.</param>
        public void SetPanelShown(bool shown)
        {
            // Runs the pin pad sequence on the first show, and only in pin pad mode. It confirms
            // or captures the phone, texts the code (which then prompts for it), and then confirms
            // the email. _dataPrompted stops it from running on later shows, and a successful
            // ValidatePanel also sets it.
            if (shown && !_dataPrompted && _cardReaderMgr != null && _supportsSensitiveData)
            {
                lblMobilePhone.Focus();
                PromptForMobileConfirmation();

                if (!string.IsNullOrEmpty(txtMobilePhone.Text))
                {
                    // showAlerts is false, so no message boxes appear. A successful send is still
                    // followed by the pin pad code prompt.
                    SendMobileCode(false);
                }

                // A confirmation already recorded on the controller is applied before
                // PromptForEmail. That method skips its prompt when _emailConfirmed is set, so the
                // consumer is not asked twice.
                if (_creditAppController.EmailConfirmed)
                {                    
                    SetEmailConfirmationText(Tristate.True);
                }

                PromptForEmail();

                _dataPrompted = true;

                if (!_focusInitialized)
                {
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        private void PromptForMobileConfirmation()
        {
            string mobilePhone = txtMobilePhone.Text;
            // ValidatePhone's out value replaces the box value, so the formatted number is what
            // the consumer sees. Declining the confirmation empties it, and the number is then
            // asked for instead.
            if (Validation.ValidatePhone(mobilePhone, out mobilePhone)
                && !string.IsNullOrEmpty(mobilePhone))
            {
                bool confirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Mobile Phone Number",
                                    "Is This Your Mobile Phone?",
                                    new[] { mobilePhone });
                if(!confirmed)
                {
                    mobilePhone = string.Empty;
                }
            }

            if(string.IsNullOrEmpty(mobilePhone))
            {
                string error;
                // Asks for exactly 10 digits, unmasked.
                _cardReaderMgr.PromptNumInput(this, PinPadPromptsConstants.MOBILE_PHONE_ID, 10, 10, false, out mobilePhone, out error);
                if(!string.IsNullOrEmpty(error))
                {
                    // ERR_INVALID_PROMPT drops the panel to keyboard entry, with editable boxes
                    // and Verify shown. Any other error keeps pin pad mode so the prompt can be
                    // retried.
                    SetSensitiveDataProperties((error != HardwareMessaging.ERR_INVALID_PROMPT));
                    Logger.Error($"Error prompting for mobile phone number: {error}");
                }
            }

            // Written back whatever the outcome, replacing the number loaded from the application.
            txtMobilePhone.Text = mobilePhone;
        }

        /// <summary>
        /// Validates the information on the panel per panel-prescribed logic.
        /// </summary>
        /// <param name="setErrorFlags">True if errors should be set on the form exepcting a result for validation.  False if errors should be
        /// ignored or suppressed.</param>
        /// <returns>True if the panel passes validation, false if not.</returns>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Kept in the field so later checks, such as ApplyCreditAppValues, restore this
            // setting.
            _setErrors = setErrorFlags;
            errors.Clear();
            bool valid = ValidatePanelGroups(false);
            if (valid)
            {
                // A valid panel counts as prompted, so SetPanelShown no longer starts the pin pad
                // sequence.
                _dataPrompted = true;
            }

            return valid;
        }

        /// <summary>
        /// Validates the panel groupings and sets values should the logic require.
        /// </summary>
        /// <param name="setValue">Sets the values on the credit application.</param>
        /// <returns>True if the information is valid.  False if some fields are invalid.</returns>
        private bool ValidatePanelGroups(bool setValue)
        {
            bool valid = true;

            // Layout is suspended while error icons change. It is resumed before returning on
            // every path.
            this.SuspendLayout();

            // With missing data checked, nothing is validated and the panel is valid. SetValues
            // still writes whatever text the boxes hold.
            if (!chckbxMissingData.Checked)
            {
                valid &= _controlValidationHandler.ValidateItems(_setErrors);
                valid &= ValidateVerification();
            }

            if (valid && setValue)
            {
                SetValues();
            }

            this.ResumeLayout();

            return valid;
        }

        /// <summary>
        /// Validates the verification of phone or email for the consumer.  Uses the Card Reader's state to determine whether an email must be
        /// explictly verified by the consumer via clicking on the email (SCCO) or if an email can generally be entered (CSC).
        /// <para>NOTE: There is no email verification for CSC.</para>
        /// </summary>
        /// <returns>True if mobile phone has been verified &amp;&amp; ((Supports IActionPerformer &amp;&amp; email has been confirmed by consumer) ||
        /// (Does not support IActionPerformer &amp;&amp; email has a value).</returns>
        private bool ValidateVerification()
        {
            bool valid;

            if(!chckbxMissingData.Checked)
            {
                bool actionPerformer = _cardReaderMgr.SupportsIActionPerformer;
                // With IActionPerformer, the consumer must have confirmed the email on the device.
                // Without it, any non-empty text passes and no confirmation is needed.
                bool emailConfirmed = (actionPerformer && _emailConfirmed) || (!actionPerformer && !string.IsNullOrEmpty(txtEmail.Text));

                // The mobile error icon is removed whenever the phone is verified or errors are
                // suppressed.
                if (!_mobileVerified && _setErrors)
                {
                    errors.SetError(txtMobileCode, "Mobile phone number must be verified");
                }
                else
                {
                    errors.SetError(txtMobileCode, null);
                }

                // The email error is only set here, never removed; ValidatePanel clears all errors
                // before validating.
                if (!emailConfirmed && _setErrors)
                {
                    errors.SetError(txtEmail, actionPerformer ? "Email must be verified by the consumer" : "Email required");
                }

                valid = _mobileVerified && emailConfirmed;
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// Sets the values of options selected on the panel to the credit application controller.
        /// </summary>
        private void SetValues()
        {
            CreditAppFieldId mobilePhoneId = CreditAppFieldId.MOBILE_PHONE;
            CreditAppFieldId emailId = CreditAppFieldId.EMAIL;
            CreditAppFieldId mobileVerifiedId = CreditAppFieldId.MOBILE_VERIFIED;

            // The phone box mask excludes prompt and literals, so the stored number is digits
            // only, without dashes. MOBILE_VERIFIED is stored as a bool.
            string mobilePhone = txtMobilePhone.Text;
            string email = txtEmail.Text;
            _creditAppController.SetField(mobilePhoneId, mobilePhone, true);
            _creditAppController.SetField(emailId, email, true);
            _creditAppController.SetField(mobileVerifiedId, _mobileVerified, true);
        }

        /// <summary>
        /// Generates a new code that can be sent to the mobile phone number for verification.
        /// </summary>
        /// <param name="codeLength">The length of the code to send.</param>
        private void GenerateCode(int codeLength)
        {
            // Fills _generatedCode with codeLength decimal digits from a cryptographic generator.
            // A new RandomNumberGenerator is created and disposed on each call.
            char[] chars = new char[codeLength];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                for (var i = 0; i < chars.Length; i++)
                {
                    // Each digit comes from one random byte. Bytes 250 to 255 are drawn again, so
                    // the 250 accepted values split evenly at 25 per digit; without the redraw,
                    // digits 0 to 5 would each get one extra byte value. Example: byte 137 gives
                    // 137 % 10 = 7, so the digit is '7'.
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 250);

                    chars[i] = (char)('0' + buffer[0] % 10);
                }
            }

            _generatedCode = new string(chars, 0, chars.Length);

            // A codeLength of zero would give an empty string, which a blank entry would match in
            // VerifyCode, so the sentinel is stored instead.
            if (string.IsNullOrEmpty(_generatedCode))
            {
                _generatedCode = INVALID_CODE_ENTRY;
            }
        }

        /// <summary>
        /// Sends the mobile code to the phone number provided.
        /// </summary>
        /// <param name="showAlerts">True if alerts cycles should be shown to the consumer.  False to suppress them and simply  send the code.
        /// <para>NOTE: THEY MIGHT NOT SEE THE MOBILE CODE - used for phone numbers gathered via sensitive data entry.</para>
        /// </param>
        private void SendMobileCode(bool showAlerts)
        {
            bool okayToSend = true;
            bool messageSent = false;
            string phoneNumber = txtMobilePhone.Text.Trim();
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                if (_codeSent && showAlerts)
                {
                    // Asks before resending only when alerts are shown; otherwise a new code
                    // replaces the old one without asking.
                    okayToSend = MessageBox.Show("A mobile verification code has already been sent." + Environment.NewLine +
                         "Do you wish to send another verification code?", "Mobile Phone Verification",
                         MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (okayToSend)
                {
                    // _codeSent is cleared and a new code generated before sending. The earlier
                    // code stops matching at once, and if the send fails, VerifyCode refuses any
                    // entry until a later send succeeds. Code entry stays disabled until then.
                    _codeSent = false;
                    GenerateCode(MOBILE_CODE_LENGTH);
                    EnableCodeEntry(false);
                    ClearMobileCodeEntry();

                    if (SendSmsMessage(phoneNumber, _generatedCode))
                    {
                        _codeSent = true;
                        messageSent = true;
                        _previousMobilePhone = phoneNumber;
                        if (showAlerts)
                        {
                            // get formatted phone number
                            string formattedPhoneNumber;
                            Validation.ValidatePhone(phoneNumber, out formattedPhoneNumber);

                            MessageBox.Show("Mobile verification code sent to " + formattedPhoneNumber + "!",
                                "Mobile Phone Verification", MessageBoxButtons.OK,
                                MessageBoxIcon.None);
                        }

                        EnableCodeEntry(true);
                    }
                    else
                    {
                        MessageBox.Show("Error occurred sending mobile verification code", "Mobile Phone Verification", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // With no phone nothing is sent, and the pin pad code prompt below does not run.
                MessageBox.Show("A mobile phone is required to send a mobile verification code", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            if(messageSent && _supportsSensitiveData)
            {
                // If the mobile phone was gathered via PP and PP supports it, we need the consumer input for the mobile code
                // that we've sent to their phone via SMS.
                PromptForMobileCode();
            }
        }

        /// <summary>
        /// Prompts for mobile code when that will be the case i.e. the PP device supports the mobile code prompt.
        /// </summary>
        private void PromptForMobileCode()
        {
            if (_supportsSensitiveData)
            {
                PinPadPrompts prompts = PinPadPrompts.MobilePin;
                
                // must be the same as the mobile code size
                prompts.MinInputLength = _generatedCode.Length;
                prompts.MaxInputLength = _generatedCode.Length;

                // Shown only when the device supports credit app prompts and the phone validates;
                // the consumer sees the formatted number.
                if(_cardReaderMgr.SupportsCreditAppPrompts && Validation.ValidatePhone(txtMobilePhone.Text, out var messageValidatd))
                {                    
                    _cardReaderMgr.SetLineDisplays(new[] { "Please enter the 6-digit verification code", "that was delivered via text to:", messageValidatd });
                }

                var dialogResult = _cardReaderMgr.PromptNumInput(this, prompts.PromptId, prompts.MinInputLength, prompts.MaxInputLength, prompts.MaskInput, out var mobileCode, out var errorPrompting);

                FocusNextRequiredControl();

                // Success needs OK, no error and a non-empty code. Otherwise the code is marked
                // not gathered, so the next entry into the box prompts without asking staff first.
                if (dialogResult == DialogResult.OK && string.IsNullOrEmpty(errorPrompting) && !string.IsNullOrEmpty(mobileCode))
                {
                    txtMobileCode.Text = mobileCode;

                    _mobileCodeGathered = true;

                    VerifyCode();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errorPrompting))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errorPrompting);
                        // Same rule as for the phone prompt: only ERR_INVALID_PROMPT switches to
                        // keyboard entry.
                        SetSensitiveDataProperties((errorPrompting != HardwareMessaging.ERR_INVALID_PROMPT));
                    }

                    _mobileCodeGathered = false;
                }
            }
        }

        /// <summary>
        /// Verifies the code entered with the code sent via SMS message.
        /// </summary>
        private void VerifyCode()
        {
            if (string.IsNullOrEmpty(txtMobilePhone.Text.Trim()))
            {
                MessageBox.Show("A mobile phone is required to verify a mobile code", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!_codeSent)
            {
                MessageBox.Show("A mobile verification code has not been sent to the mobile phone. Please send the mobile verification code first", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                string mobileCode = txtMobileCode.Text.Trim();

                // Exact string match after trimming the entry. A mismatch shows Invalid Code and
                // leaves entry enabled for another try.
                _mobileVerified = mobileCode == _generatedCode;

                SetLabelValidityState(_mobileVerified ? Tristate.True : Tristate.False);

                // After a match, the phone, code and their buttons are locked so the verified
                // number cannot change. The controller records the verification with a local-time
                // timestamp.
                if (_mobileVerified)
                {
                    txtMobileCode.Enabled = false;
                    txtMobilePhone.Enabled = false;
                    btnSendPin.Enabled = false;
                    btnVerify.Enabled = false;
                    btnClear.Enabled = false;

                    _creditAppController.PhoneVerified = true;
                    _creditAppController.SetField(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP, DateTime.Now, true);
                }
            }
        }

        /// <summary>
        /// Sends an SMS message to the supplied phone number.
        /// </summary>
        /// <param name="phoneNumber">The number to deliver a message to.</param>
        /// <param name="code">The code to include in the message.</param>
        /// <returns>True if the message was sent.</returns>
        private bool SendSmsMessage(string phoneNumber, string code)
        {
            bool sent = false;

            if (!string.IsNullOrEmpty(phoneNumber))
            {
                IxtaNia.com.talmetro.trans.responseDetails response = null;
                // The wait cursor covers the blocking service call and is restored once it
                // returns or fails.
                Cursor = Cursors.WaitCursor;
                IxtaNia.com.talmetro.trans.UIDLLService service = new IxtaNia.com.talmetro.trans.UIDLLService();

                IxtaNia.com.talmetro.trans.PhoneMessageInfo phoneMessageInfo = new com.talmetro.trans.PhoneMessageInfo
                {
                    phonenumber = phoneNumber,
                    pin = _generatedCode,
                    message = "This is your mobile verification code: "
                };
                
                try
                {
                    response = service.sendSmsMessage(phoneMessageInfo);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error sending mobile verification code: " + ex.Message);
                }

                Cursor = Cursors.Default;

                if (response != null && !string.IsNullOrEmpty(response.status))
                {
                    // Only a status containing "Accepted" counts as sent; a null or empty status
                    // counts as not sent.
                    sent = response.status.Contains("Accepted");
                }
            }

            return sent;
        }

        /// <summary>
        /// Sets the state of the label used to indicate whether the email or mobile phone has been verified.
        /// 
        /// </summary>
        /// <param name="state">The display state of the text indicating whether the mobile phone number 
        /// has been verified or if the email has been verified by the consumer.
        /// Tristate.True  - the consumer has responded that the information is valid.
        /// Tristate.False - the consumer has responded stating that the information is invalid.
        /// Tristate.Null  - no response from consumer yet.
        /// </param>
        private void SetLabelValidityState(Tristate state)
        {
            if (state == Tristate.True)
            {
                lblVerify.Text = "Verified!";
                lblVerify.ForeColor = Color.Green;
                // The error icon on lblVerify is cleared only when the code is verified.
                errors.SetError(lblVerify, string.Empty);
            }
            else if (state == Tristate.False)
            {
                lblVerify.Text = "Invalid Code";
                lblVerify.ForeColor = Color.Red;
            }
            else
            {
                lblVerify.Text = "Not Verified";
                lblVerify.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Clears the mobile data for the consumer (mobile phone, mobile code).  This will also reset verification
        /// setting state for which code has been sent or entered.
        /// </summary>
        private void ClearMobileData()
        {
            // Clears the phone, marks it not gathered, drops the sent code and disables code
            // entry.
            txtMobilePhone.Clear();

            _mobilePhoneGathered = false;

            _codeSent = false;
            EnableCodeEntry(false);

            ClearMobileCodeEntry();
        }

        /// <summary>
        /// Resets the mobile code (e.g. to generate another mobile code for the mobile phone).
        /// </summary>
        private void ClearMobileCodeEntry()
        {
            // Also resets the verify label to Not Verified.
            txtMobileCode.Clear();
            _mobileCodeGathered = false;
            SetLabelValidityState(Tristate.Null);
        }

        /// <summary>
        /// Enables the mobile code entry if enable = true.  Disables it if not.
        /// </summary>
        /// <param name="enable">True if the entry fields should be enabled.</param>
        private void EnableCodeEntry(bool enable)
        {
            txtMobileCode.Enabled = enable;
            btnVerify.Enabled = enable;
        }

        public override string ToString()
        {
            return panelName;
        }

        #region Control event handlers
        /// <summary>
        /// validate email address on leave, and confirm email address with consumer, if CSC
        /// </summary>
        private void txtEmail_Leave(object sender, EventArgs e)
        {
            string email = txtEmail.Text.Trim();
            string validateEmail;
            if (!Validation.ValidateEmail(email, out validateEmail))
            {
                errors.SetError(txtEmail, "Invalid email");
            }
            // don't bother the consumer if we don't support prompts and the email hasn't changed
            else if(_cardReaderMgr.SupportsIActionPerformer && email != _previousEmail && !_emailConfirmed && !string.IsNullOrEmpty(email))
            {
                bool choice = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email",
                    "Is This Email Correct?", new[] { email });

                SetEmailConfirmationText(choice ? Tristate.True : Tristate.False);

                // only try if it hasn't been used before
                if (choice)
                {
                    // Only a confirmed email is remembered. A declined one is not, so leaving the
                    // box again asks again.
                    _previousEmail = email;
                    _creditAppController.EmailConfirmed = choice;
                }
            }
        }

        /// <summary>
        /// Sets the text for the email confirmation (confirmed or not) and the state of email confirmation.
        /// </summary>
        /// <param name="state">Tristate state to determine email states</param>
        private void SetEmailConfirmationText(Tristate state)
        {
            if (state == Tristate.Null)
            {
                // no response from consumer
                lblEmailConfirmation.Text = "Please ask consumer for their email address";
               lblEmailConfirmation.ForeColor = Color.FromKnownColor(KnownColor.GrayText);

                _emailConfirmed = false;
            }
            else if (state == Tristate.False)
            {
                // consumer says the email is wrong
                lblEmailConfirmation.Text = "Email invalid according to consumer";
                lblEmailConfirmation.ForeColor = Color.Red;

                _emailConfirmed = false;
            }
            else // true
            {
                // consumer says the email is correct
                lblEmailConfirmation.Text = "Consumer confirmed the email address!";
                lblEmailConfirmation.ForeColor = Color.Green;
                errors.SetError(lblEmailConfirmation, string.Empty);

                _emailConfirmed = true;
            }

            // lock the email so they can't change it
            txtEmail.Enabled = !_emailConfirmed;
        }

        /// <summary>
        /// When the cell phone number is changed, invalidate any sent codes.  Different scenarios
        /// will allow or disallow codes to be sent again.
        /// </summary>
        private void txtMobilePhone_Leave(object sender, EventArgs e)
        {
            // Only applies to keyboard entry; with credit app prompts the number comes from the
            // pin pad.
            if(!_cardReaderMgr.SupportsCreditAppPrompts)
            {
                string mobilePhone = txtMobilePhone.Text.Trim();

                // The first leave only records a baseline, because _previousMobilePhone starts
                // empty. A later change asks for confirmation only if a code was sent or the phone
                // was verified. Declining restores the previous number.
                if(!string.IsNullOrEmpty(_previousMobilePhone) && mobilePhone != _previousMobilePhone)
                {
                    bool changeToNewNumber;
                    if (_mobileVerified || _codeSent)
                    {
                        changeToNewNumber = MessageBox.Show("Changing the phone number will invalidate the mobile verification code." 
                            + Environment.NewLine
                            + "Are you sure you wish to use this new number?",
                            "Mobile Phone Verification", MessageBoxButtons.YesNo,
                            MessageBoxIcon.Question) == DialogResult.Yes;
                    }
                    else // not verified and no code has been sent
                    {
                        changeToNewNumber = true;
                    }

                    if (changeToNewNumber)
                    {
                        // Accepting a new number drops the sent code and the verification.
                        // _generatedCode goes back to the sentinel so the old code can no longer
                        // match.
                        _codeSent = false;
                        _mobileVerified = false;
                        _previousMobilePhone = mobilePhone;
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
        /// When entering the mobile phone field, prompt the consumer for a new mobile number.
        /// </summary>
        private void txtMobilePhone_Enter(object sender, EventArgs e)
        {
            // In pin pad mode the box is read-only; entering it starts a pin pad prompt instead.
            if(_supportsSensitiveData)
            {
                bool prompt;
                if (_mobilePhoneGathered)
                {
                    // if the code was sent and the mobilephone was gathered, then we won't let them change it
                    prompt = MessageBox.Show("Mobile phone has already been gathered? Entering a new phone will invalidate the mobile verification code." 
                        + Environment.NewLine +
                        "Do you wish to prompt again?",
                        "Mobile Phone Information", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes;
                }
                else
                {
                    prompt = true;
                }

                if(prompt)
                {
                    // Clearing first drops any sent code, so a newly gathered number always needs
                    // a new code.
                    ClearMobileData();
                    PromptForMobilePhone(false);
                }
                else
                {
                    // Focus moves to Send Code and leaves the box without prompting.
                    btnSendPin.Focus();
                }
            }
        }

        private void PromptForMobilePhone(bool showAlerts)
        {
            if (_supportsSensitiveData)
            {                
                var dialogResult = _cardReaderMgr.PromptNumInput(this, PinPadPrompts.MobilePhone.PromptId, PinPadPrompts.MobilePhone.MinInputLength,
                    PinPadPrompts.MobilePhone.MaxInputLength, PinPadPrompts.MobilePhone.MaskInput, out var mobilePhone, out var errorPrompting);

                if (dialogResult == DialogResult.OK && string.IsNullOrEmpty(errorPrompting) && !string.IsNullOrEmpty(mobilePhone))
                {
                    txtMobilePhone.Text = mobilePhone;

                    _mobilePhoneGathered = true;

                    SendMobileCode(showAlerts);
                }
                else
                {
                    HardwareMessaging.ShowPromptErrorMessage(this, errorPrompting);
                    // Same rule: only ERR_INVALID_PROMPT switches to keyboard entry, and any other
                    // error keeps pin pad mode.
                    SetSensitiveDataProperties((errorPrompting != HardwareMessaging.ERR_INVALID_PROMPT));
                    // After a failed prompt, focus leaves the phone box, moving forward into
                    // nested controls and wrapping at the end.
                    TabToNextControl(txtMobilePhone);
                }

                if (_mobilePhoneGathered)
                {
                    FocusNextRequiredControl();
                }
            }
        }

        /// <summary>
        /// Gives focus to the next control after prompting the consumer to select the 'Send Code' button
        /// which would prompt for additional information.
        /// </summary>
        /// <param name="control">The control to change focus from.  Parent must be supplied.</param>
        private void TabToNextControl(Control control)
        {
            if (control != null)
            {
                // Parent must be non-null; only the control itself is checked.
                control.Parent.SelectNextControl(control, true, false, true, true);
            }
        }

        /// <summary>
        /// When entering the mobile code field, prompt the consumer for the code sent to their phone.
        /// </summary>
        private void txtMobileCode_Enter(object sender, EventArgs e)
        {
            if(_supportsSensitiveData)
            {
                bool prompt = true;
                // If a code was already taken, staff are asked before the consumer is prompted
                // again. The phone and the sent code are kept.
                if (_mobileCodeGathered)
                {
                    prompt = MessageBox.Show("Mobile verificaiton code has already been gathered from the consumer." + Environment.NewLine +
                        "Do you wish to ask the consumer again?",
                        "Mobile Phone Verification", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (prompt)
                {
                    // we don't clear the mobile phone or mobile code entered
                    txtMobileCode.Clear();
                    _mobileCodeGathered = false;

                    PromptForMobileCode();
                }
            }
        }

        /// <summary>
        /// For each of the emails the consumer has provided, use Card Reader Manager to confirm the consumer information that they
        /// have entered.
        /// </summary>
        private void PromptForEmail()
        {
            // Asks only for a non-empty, unconfirmed email that passes ValidateEmail.
            if (!string.IsNullOrEmpty(txtEmail.Text) && !_emailConfirmed && Validation.ValidateEmail(txtEmail.Text, out var message))
            {
                _emailConfirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email",
                    "Is This Email Correct?", new[] { txtEmail.Text });

                SetEmailConfirmationText(_emailConfirmed ? Tristate.True : Tristate.False);

                if(_emailConfirmed)
                {
                    _previousEmail = txtEmail.Text.Trim();
                    _creditAppController.EmailConfirmed = _emailConfirmed;                    
                }   
            }
        }

        /// <summary>
        /// Sends the code to the mobile phone for verification displaying a message.
        /// </summary>
        private void btnSendPin_Click(object sender, EventArgs e)
        {
            // Message boxes appear only in keyboard mode. In pin pad mode, a successful send goes
            // straight to the pin pad code prompt.
            SendMobileCode(!_supportsSensitiveData);
        }

        /// <summary>
        /// Clears the mobile data provided clearing mobile phone and resetting codes along with prompting to make
        /// sure that they want to clear out all mobile data.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            bool clear = false;
            // A blank phone means there is nothing to clear, and no question is asked.
            if (!string.IsNullOrEmpty(txtMobilePhone.Text))
            {
                clear = MessageBox.Show("Clearing the mobile number will also clear the mobile verification code." +
                    Environment.NewLine +
                    "Are you sure you wish to clear the mobile number?",
                    "Clear Mobile Information", MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes;
            }

            if (clear)
            {
                ClearMobileData();
            }
        }

        /// <summary>
        /// Verifies the code that the consumer has supplied via ENTER key or DONE key on PP based on the SMS code that was sent.
        /// </summary>
        private void btnVerify_Click(object sender, EventArgs e)
        {
            VerifyCode();
        }
        #endregion

        /// <summary>
        /// Disables or enables controls based upon the check change
        /// </summary>
        private void chckbxMissingData_CheckedChanged(object sender, EventArgs e)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a null reference.
            EventHandler<bool> evt = ConsumerMissingData;
            
            // Checking disables every input, and unchecking re-enables them all, including Verify.
            panelCellPhone.Enabled = !chckbxMissingData.Checked;
            btnSendPin.Enabled = !chckbxMissingData.Checked;
            btnClear.Enabled = !chckbxMissingData.Checked;
            panelMobileCode.Enabled = !chckbxMissingData.Checked;
            btnVerify.Enabled = !chckbxMissingData.Checked;
            panelEmail.Enabled = !chckbxMissingData.Checked;

            if (evt != null)
            {
                evt(this, chckbxMissingData.Checked);
            }
        }




        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.MOBILE_PHONE, this.txtMobilePhone);
            AddRequiredFieldForFocus(CreditAppFieldId.EMAIL, this.txtEmail);
        }

        /// <summary>
        /// Adds a required field to the list of fields to place focus on.
        /// </summary>
        /// <param name="field">Id of the credit application field.</param>
        /// <param name="control">Control linked to the credit application field.</param>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            // Only required fields are added, so focus never jumps to an optional field. Each id
            // can be added once, since a duplicate key makes Dictionary.Add throw.
            if (_creditAppController.GetField(field).IsRequired())
            {
                this._requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Checks the visible and required field controls to see if any are visible and require entry.  Place focus on the first control found.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var required in _requiredFields)
            {
                // An untouched phone box reads as empty because its mask excludes prompt and
                // literals. The first visible, empty required control gets focus.
                if (required.Value.Visible && string.IsNullOrEmpty(required.Value.Text))
                {
                    required.Value.Focus();
                    break;
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// txtMobileCode and btnVerify start disabled. EnableCodeEntry turns them on after a
        /// successful send. The email box accepts at most 64 characters.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpContact = new GroupBox();
            this.tableContent = new TableLayoutPanel();
            this.chckbxMissingData = new CheckBox();
            this.flowMobilePhone = new FlowLayoutPanel();
            this.panelCellPhone = new FlowLayoutPanel();
            this.lblMobilePhone = new Label();
            this.txtMobilePhone = new MaskedTextBox();
            this.btnSendPin = new Button();
            this.btnClear = new Button();
            this.lblEmailConfirmation = new Label();
            this.flowMobileCode = new FlowLayoutPanel();
            this.panelMobileCode = new FlowLayoutPanel();
            this.label5 = new Label();
            this.txtMobileCode = new TextBox();
            this.btnVerify = new Button();
            this.lblVerify = new Label();
            this.panelEmail = new FlowLayoutPanel();
            this.lblEmail = new Label();
            this.txtEmail = new TextBox();
            this.errors = new ErrorProvider(this.components);
            this.grpContact.SuspendLayout();
            this.tableContent.SuspendLayout();
            this.flowMobilePhone.SuspendLayout();
            this.panelCellPhone.SuspendLayout();
            this.flowMobileCode.SuspendLayout();
            this.panelMobileCode.SuspendLayout();
            this.panelEmail.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContact
            // 
            this.grpContact.Controls.Add(this.tableContent);
            this.grpContact.Location = new Point(3, 3);
            this.grpContact.MinimumSize = new Size(563, 0);
            this.grpContact.Name = "grpContact";
            this.grpContact.Size = new Size(563, 206);
            this.grpContact.TabIndex = 0;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // tableContent
            // 
            this.tableContent.AutoSize = true;
            this.tableContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableContent.ColumnCount = 1;
            this.tableContent.ColumnStyles.Add(new ColumnStyle());
            this.tableContent.Controls.Add(this.chckbxMissingData, 0, 4);
            this.tableContent.Controls.Add(this.lblEmailConfirmation, 0, 3);
            this.tableContent.Controls.Add(this.flowMobileCode, 0, 1);
            this.tableContent.Controls.Add(this.panelEmail, 0, 2);
            this.tableContent.Controls.Add(this.flowMobilePhone, 0, 0);
            this.tableContent.Dock = DockStyle.Fill;
            this.tableContent.Location = new Point(3, 16);
            this.tableContent.Name = "tableContent";
            this.tableContent.RowCount = 5;
            this.tableContent.RowStyles.Add(new RowStyle());
            this.tableContent.RowStyles.Add(new RowStyle());
            this.tableContent.RowStyles.Add(new RowStyle());
            this.tableContent.RowStyles.Add(new RowStyle());
            this.tableContent.RowStyles.Add(new RowStyle());
            this.tableContent.Size = new Size(557, 187);
            this.tableContent.TabIndex = 16;
            // 
            // chckbxMissingData
            // 
            this.chckbxMissingData.Anchor = AnchorStyles.Left;
            this.chckbxMissingData.AutoSize = true;
            this.chckbxMissingData.Location = new Point(5, 158);
            this.chckbxMissingData.Margin = new Padding(5, 3, 3, 3);
            this.chckbxMissingData.Name = "chckbxMissingData";
            this.chckbxMissingData.Size = new Size(219, 17);
            this.chckbxMissingData.TabIndex = 9;
            this.chckbxMissingData.Text = "Consumer Missing Mobile Phone or Email";
            this.chckbxMissingData.UseVisualStyleBackColor = true;
            this.chckbxMissingData.CheckedChanged += new EventHandler(this.chckbxMissingData_CheckedChanged);
            // 
            // flowMobilePhone
            // 
            this.flowMobilePhone.AutoSize = true;
            this.flowMobilePhone.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowMobilePhone.Controls.Add(this.panelCellPhone);
            this.flowMobilePhone.Controls.Add(this.btnSendPin);
            this.flowMobilePhone.Controls.Add(this.btnClear);
            this.flowMobilePhone.Location = new Point(3, 3);
            this.flowMobilePhone.Name = "flowMobilePhone";
            this.flowMobilePhone.Size = new Size(256, 39);
            this.flowMobilePhone.TabIndex = 2;
            // 
            // panelCellPhone
            // 
            this.panelCellPhone.Anchor = AnchorStyles.Left;
            this.panelCellPhone.AutoSize = true;
            this.panelCellPhone.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelCellPhone.Controls.Add(this.lblMobilePhone);
            this.panelCellPhone.Controls.Add(this.txtMobilePhone);
            this.panelCellPhone.FlowDirection = FlowDirection.TopDown;
            this.panelCellPhone.Location = new Point(0, 0);
            this.panelCellPhone.Margin = new Padding(0);
            this.panelCellPhone.Name = "panelCellPhone";
            this.panelCellPhone.Size = new Size(94, 39);
            this.panelCellPhone.TabIndex = 7;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new Point(3, 0);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new Size(72, 13);
            this.lblMobilePhone.TabIndex = 5;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new Point(3, 16);
            this.txtMobilePhone.Margin = new Padding(3, 3, 15, 3);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new Size(76, 20);
            this.txtMobilePhone.TabIndex = 0;
            this.txtMobilePhone.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
            this.txtMobilePhone.Enter += new EventHandler(this.txtMobilePhone_Enter);
            this.txtMobilePhone.Leave += new EventHandler(this.txtMobilePhone_Leave);
            // 
            // btnSendPin
            // 
            this.btnSendPin.Anchor = AnchorStyles.Bottom;
            this.btnSendPin.Location = new Point(97, 13);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new Size(75, 23);
            this.btnSendPin.TabIndex = 11;
            this.btnSendPin.Text = "Send Code";
            this.btnSendPin.UseVisualStyleBackColor = true;
            this.btnSendPin.Click += new EventHandler(this.btnSendPin_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = AnchorStyles.Bottom;
            this.btnClear.Location = new Point(178, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(75, 23);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // lblEmailConfirmation
            // 
            this.lblEmailConfirmation.AutoSize = true;
            this.lblEmailConfirmation.ForeColor = SystemColors.GrayText;
            this.lblEmailConfirmation.Location = new Point(16, 134);
            this.lblEmailConfirmation.Margin = new Padding(16, 5, 3, 0);
            this.lblEmailConfirmation.Name = "lblEmailConfirmation";
            this.lblEmailConfirmation.Size = new Size(231, 13);
            this.lblEmailConfirmation.TabIndex = 15;
            this.lblEmailConfirmation.Text = "Please ask the consumer for their email address";
            // 
            // flowMobileCode
            // 
            this.flowMobileCode.AutoSize = true;
            this.flowMobileCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowMobileCode.Controls.Add(this.panelMobileCode);
            this.flowMobileCode.Controls.Add(this.btnVerify);
            this.flowMobileCode.Controls.Add(this.lblVerify);
            this.flowMobileCode.Location = new Point(3, 48);
            this.flowMobileCode.Name = "flowMobileCode";
            this.flowMobileCode.Size = new Size(297, 39);
            this.flowMobileCode.TabIndex = 1;
            // 
            // panelMobileCode
            // 
            this.panelMobileCode.Anchor = AnchorStyles.Left;
            this.panelMobileCode.AutoSize = true;
            this.panelMobileCode.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelMobileCode.Controls.Add(this.label5);
            this.panelMobileCode.Controls.Add(this.txtMobileCode);
            this.panelMobileCode.FlowDirection = FlowDirection.TopDown;
            this.panelMobileCode.Location = new Point(0, 0);
            this.panelMobileCode.Margin = new Padding(0);
            this.panelMobileCode.Name = "panelMobileCode";
            this.panelMobileCode.Size = new Size(130, 39);
            this.panelMobileCode.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.Anchor = AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new Size(124, 13);
            this.label5.TabIndex = 10;
            this.label5.Text = "Mobile Verification Code:";
            // 
            // txtMobileCode
            // 
            this.txtMobileCode.Anchor = AnchorStyles.Left;
            this.txtMobileCode.Enabled = false;
            this.txtMobileCode.Location = new Point(3, 16);
            this.txtMobileCode.Margin = new Padding(3, 3, 15, 3);
            this.txtMobileCode.Name = "txtMobileCode";
            this.txtMobileCode.Size = new Size(76, 20);
            this.txtMobileCode.TabIndex = 11;
            this.txtMobileCode.Enter += new EventHandler(this.txtMobileCode_Enter);
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = AnchorStyles.Bottom;
            this.btnVerify.Enabled = false;
            this.btnVerify.Location = new Point(133, 13);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new Size(71, 23);
            this.btnVerify.TabIndex = 12;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new EventHandler(this.btnVerify_Click);
            // 
            // lblVerify
            // 
            this.lblVerify.Anchor = AnchorStyles.Left;
            this.lblVerify.AutoSize = true;
            this.lblVerify.Location = new Point(210, 18);
            this.lblVerify.Margin = new Padding(3, 10, 25, 0);
            this.lblVerify.Name = "lblVerify";
            this.lblVerify.Size = new Size(62, 13);
            this.lblVerify.TabIndex = 10;
            this.lblVerify.Text = "Not Verified";
            // 
            // panelEmail
            // 
            this.panelEmail.Anchor = AnchorStyles.Left;
            this.panelEmail.AutoSize = true;
            this.panelEmail.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.FlowDirection = FlowDirection.TopDown;
            this.panelEmail.Location = new Point(0, 90);
            this.panelEmail.Margin = new Padding(0);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new Size(287, 39);
            this.panelEmail.TabIndex = 8;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new Point(3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new Size(32, 13);
            this.lblEmail.TabIndex = 7;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new Point(3, 16);
            this.txtEmail.Margin = new Padding(3, 3, 15, 3);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new Size(269, 20);
            this.txtEmail.TabIndex = 0;
            this.txtEmail.Leave += new EventHandler(this.txtEmail_Leave);
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // QUASADEXMisingDataPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpContact);
            this.Name = "QUASADEXMisingDataPanel";
            this.Size = new Size(575, 215);
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.tableContent.ResumeLayout(false);
            this.tableContent.PerformLayout();
            this.flowMobilePhone.ResumeLayout(false);
            this.flowMobilePhone.PerformLayout();
            this.panelCellPhone.ResumeLayout(false);
            this.panelCellPhone.PerformLayout();
            this.flowMobileCode.ResumeLayout(false);
            this.flowMobileCode.PerformLayout();
            this.panelMobileCode.ResumeLayout(false);
            this.panelMobileCode.PerformLayout();
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
