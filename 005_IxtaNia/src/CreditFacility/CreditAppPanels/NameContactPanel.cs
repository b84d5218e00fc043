/*
 * Shows and collects an applicant's or co-applicant's name, phone numbers and email for a credit
 * application. Each box is loaded from the CreditApplicationController at construction, and values
 * are written back only after validation passes. A box appears only when the controller supplies a
 * label for its field, and the co-applicant flag picks which field ids are read and written. When
 * the card reader can prompt for sensitive data, phone numbers, the mobile verification code and
 * email confirmation are gathered on the device; otherwise the operator types them. A six-digit
 * code is generated locally, sent by SMS through a web service and compared with what is entered,
 * with flags such as _codeSent, _mobileVerified and _emailConfirmed carrying that state between
 * event handlers, prompts and validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// One instance serves either the primary applicant or the co-applicant, fixed at construction
    /// by _coApplicant; nearly every field id used below is chosen from that flag.
    /// </summary>
    internal class NameContactPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Returned by ToString as the panel's display name; InitializePanel prefixes it for the
        /// co-applicant, giving "Co-Applicant Name and Contact".
        /// </summary>
        private string panelName = "Name and Contact";

        /// <summary>
        /// Holds the box-to-field pairs registered by InitNameGroup and InitContactGroup and
        /// reports problems through the errors provider it is built with.
        /// </summary>
        private ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Last mobile number a code was sent to, or that the operator left the box with;
        /// txtMobilePhone_Leave compares the box against it to detect a changed number.
        /// </summary>
        private string _previousMobilePhone;
        /// <summary>
        /// Trimmed email the consumer last confirmed, so leaving the email box with the same text
        /// does not ask the consumer again.
        /// </summary>
        private string _previousEmail;
        /// <summary>
        /// The code most recently generated for SMS; it is reset to INVALID_CODE_ENTRY whenever no
        /// code is current, and VerifyCode compares the entered code with it.
        /// </summary>
        private string _generatedCode;
        /// <summary>
        /// Whether validation shows messages on the errors provider; ValidatePanel sets it from its
        /// argument and ApplyCreditAppValues forces it on for one call.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Computed once in InitializePanel from the three group boxes and returned by
        /// HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields;
        private readonly bool _coApplicant;
        /// <summary>
        /// Set once the device prompts in SetPanelShown have run, or once a non-writing validation
        /// pass succeeds, so showing the panel again does not prompt again.
        /// </summary>
        private bool _dataPrompted;
        /// <summary>
        /// True after a code was read from the device; focusing the code box again then asks the
        /// operator before prompting anew.
        /// </summary>
        private bool _mobileCodeGathered;
        /// <summary>
        /// True when the mobile number was loaded from the controller or read from the device;
        /// txtMobilePhone_Enter then asks before replacing it.
        /// </summary>
        private bool _mobilePhoneGathered;
        /// <summary>
        /// True only after the consumer confirms the email on the device; SetEmailConfirmationText
        /// keeps it in step with the confirmation label and the email box's Enabled state.
        /// </summary>
        private bool _emailConfirmed;
        /// <summary>
        /// Set by VerifyCode when the entered code equals _generatedCode; ValidateVerification
        /// fails without it for application types that require verification.
        /// </summary>
        private bool _mobileVerified;
        /// <summary>
        /// True only after the SMS service accepted a message; VerifyCode refuses to compare codes
        /// until then.
        /// </summary>
        private bool _codeSent;
        /// <summary>
        /// Verification is demanded for Quasadex, Fenveto and GardaTro applications; it is
        /// recomputed on each read from the controller's NextApplication.
        /// </summary>
        private bool RequireMobileVerification => CreditAppUtil.IsQuasadex(_creditAppController.NextApplication) || CreditAppUtil.IsFenveto(_creditAppController.NextApplication) || CreditAppUtil.IsGardaTro(_creditAppController.NextApplication);
        /// <summary>
        /// Email confirmation covers the same three application types plus Cydetec and Genesis; the
        /// confirmation label under the email box is shown only when this is true.
        /// </summary>
        private bool RequireEmailConfirmation => CreditAppUtil.IsQuasadex(_creditAppController.NextApplication) || CreditAppUtil.IsFenveto(_creditAppController.NextApplication) || CreditAppUtil.IsGardaTro(_creditAppController.NextApplication) || CreditAppUtil.IsCydetec(_creditAppController.NextApplication) || CreditAppUtil.IsGenesis(_creditAppController.NextApplication);
        /// <summary>
        /// Sentinel held in _generatedCode while no code is current; a six-digit entry cannot equal
        /// this one-character value, and VerifyCode also requires _codeSent before comparing.
        /// </summary>
        private readonly string INVALID_CODE_ENTRY = "\0";
        /// <summary>
        /// Digits per generated code; the device prompt's minimum and maximum input length follow
        /// the generated code's length, so both become 6.
        /// </summary>
        private readonly int MOBILE_CODE_LENGTH = 6;
        /// <summary>
        /// Whether the mobile number and code are gathered on the device; it starts from the
        /// reader's capability and is turned off when the device reports an invalid-prompt error.
        /// </summary>
        private bool _mobileSupportsUserPrompt;
        /// <summary>
        /// Makes SetPanelShown set focus only on the first showing, and makes
        /// FocusNextRequiredControl pass over promptable fields until it is set.
        /// </summary>
        private bool _focusInitialized;
        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Drives the device prompt for the primary and home phone boxes; created in
        /// InitContactGroup and reconfigured on each showing.
        /// </summary>
        private SensitiveDataFieldHandler _homePhoneSensitiveDataFieldHandler;

        /// <summary>
        /// Required fields mapped to their boxes, filled by InitializeRequiredFieldsForFocusing;
        /// FocusNextRequiredControl walks it to find the first empty visible box.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;
        private IContainer components;
        private GroupBox grpName;
        private Label lblFirstName;
        private Label lblMiddleInitial;
        private Label lblLastName;
        private Label lblSuffix;
        private GroupBox grpContact;
        private Label lblEmail;
        private TextBox txtEmail;
        /// <summary>
        /// Shows per-control error icons; the designer code creates it inside components, and
        /// _controlValidationHandler wraps it.
        /// </summary>
        private ErrorProvider errors;
        private Label lblPrimaryPhone;
        private MaskedTextBox txtPrimaryPhone;
        private Label lblSecondaryPhone;
        private MaskedTextBox txtSecondaryPhone;
        private TextBox txtFirstName;
        private TextBox txtSuffix;
        private TextBox txtLastName;
        private TextBox txtMiddleInitial;
        private TableLayoutPanel panelContactTable;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblSecondaryPhoneOwner;
        /// <summary>
        /// Designer items are Applicant and Other, in that order; InitContactGroup selects index 0
        /// when nothing was loaded.
        /// </summary>
        private ComboBox listAltPhoneOwner;
        private Label lblHomePhone;
        private MaskedTextBox txtHomePhone;
        private Label lblBusinessPhone;
        private Label lblMobilePhone;
        private MaskedTextBox txtBusinessPhone;
        private MaskedTextBox txtMobilePhone;
        private FlowLayoutPanel panelFirst;
        private FlowLayoutPanel panelMiddle;
        private FlowLayoutPanel panelLast;
        private FlowLayoutPanel flowLayoutPanelName;
        private FlowLayoutPanel panelSuffix;
        private FlowLayoutPanel panelPhoneContact;
        private FlowLayoutPanel panelPrimaryPhone;
        private FlowLayoutPanel panelSecondaryPhone;
        private FlowLayoutPanel panelHomePhone;
        private FlowLayoutPanel panelCellPhone;
        private FlowLayoutPanel panelBusinessPhone;
        private FlowLayoutPanel panelSecondaryOwner;
        private FlowLayoutPanel panelMiscContact;
        private FlowLayoutPanel panelEmail;
        private FlowLayoutPanel panelMobileCode;
        private Label lblVerificationCode;
        /// <summary>
        /// Disabled by the designer and enabled only by EnableCodeEntry after a successful send.
        /// </summary>
        private TextBox txtMobileCode;
        private Button btnVerify;
        private Label lblVerify;
        private Button btnSendPin;
        private Button btnClear;
        private Label lblEmailConfirmation;
        private FlowLayoutPanel flowMobileVerification;
        private GroupBox grpMobileVerification;
        private TableLayoutPanel tableMobileVerification;
        private FlowLayoutPanel flowVerification;
        private FlowLayoutPanel panelEmailForComms;
        private Label lblEmailForComms;
        private FlowLayoutPanel panelEmailForCommsOptions;
        private RadioButton radioButtonYes;
        private RadioButton radioButtonNo;

        /// <summary>
        /// InitializeRequiredFieldsForFocusing calls the controller without a null check, so
        /// construction needs a non-null controller even though the group initializers test for
        /// null.
        /// </summary>
        public NameContactPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, bool coApplicant)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _coApplicant = coApplicant;
            _requiredFields = new Dictionary<CreditAppField, Control>();
            // The designer controls must exist before InitializePanel sets their text, visibility
            // and validation items.
            InitializeComponent();
            InitializePanel();
        }

        private void InitializePanel()
        {
            // The validation handler must exist before the group initializers register their boxes
            // with it.
            _controlValidationHandler = new ControlValidationHandler(errors);
            // No code is current until SendMobileCode generates one.
            _generatedCode = INVALID_CODE_ENTRY;
            InitNameGroup();
            InitContactGroup();
            InitMobileVerification();
            if (_coApplicant)
            {
                panelName = "Co-Applicant " + panelName;
            }
            // Read after the three initializers because they are what set the group boxes'
            // visibility.
            _hasVisibleFields = grpName.Visible || grpContact.Visible || grpMobileVerification.Visible;
            // Runs last; it only registers required boxes, and visibility is checked later when
            // FocusNextRequiredControl runs.
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Picks the primary or co-applicant field ids, loads stored values and controller labels
        /// into the name boxes, and registers each box for validation; with a null controller
        /// nothing changes and the designer labels remain.
        /// </summary>
        private void InitNameGroup()
        {
            if (_creditAppController != null)
            {
                var firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
                var lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
                var midddleInitField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
                var suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;

                // Only string values are copied into the boxes below; null or any other type
                // leaves the box empty.
                object firstName = _creditAppController.GetField(firstNameField).GetValue();
                object middleInit = _creditAppController.GetField(midddleInitField).GetValue();
                object lastName = _creditAppController.GetField(lastNameField).GetValue();
                object suffix = _creditAppController.GetField(suffixField).GetValue();

                lblFirstName.Text = _creditAppController.GetLabelText(firstNameField);
                lblLastName.Text = _creditAppController.GetLabelText(lastNameField);
                lblMiddleInitial.Text = _creditAppController.GetLabelText(midddleInitField);
                lblSuffix.Text = _creditAppController.GetLabelText(suffixField);

                if (firstName != null && firstName is string)
                {
                    txtFirstName.Text = (string)firstName;
                }

                if (lastName != null && lastName is string)
                {
                    txtLastName.Text = (string)lastName;
                }

                if (middleInit != null && middleInit is string)
                {
                    txtMiddleInitial.Text = middleInit.ToString();
                }

                if (suffix != null && suffix is string)
                {
                    txtSuffix.Text = (string)suffix;
                }

                // An empty label from the controller hides that name part, so the controller
                // decides which parts appear.
                panelFirst.Visible = !string.IsNullOrEmpty(lblFirstName.Text);
                panelLast.Visible = !string.IsNullOrEmpty(lblLastName.Text);
                panelMiddle.Visible = !string.IsNullOrEmpty(lblMiddleInitial.Text);

                panelSuffix.Visible = !string.IsNullOrEmpty(lblSuffix.Text);

                if (panelMiddle.Visible)
                {
                    // The designer limits the middle initial to one character; for Callaria and
                    // Ralnetra applications it accepts up to 11 and is widened to 70 pixels.
                    if (CreditAppUtil.IsCallaria(_creditAppController.NextApplication) || CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                    {
                        this.txtMiddleInitial.MaxLength = 11;
                        this.txtMiddleInitial.Size = new Size(70, this.txtMiddleInitial.Size.Height);
                    }
                }




                // The middle-and-last term adds nothing beyond panelLast.Visible, so a visible
                // middle-initial box alone, with first, last and suffix hidden, leaves the whole
                // name group hidden.
                flowLayoutPanelName.Visible = panelFirst.Visible || panelLast.Visible || (panelMiddle.Visible && panelLast.Visible) || panelSuffix.Visible;
                grpName.Visible = (flowLayoutPanelName.Visible);

                // Each name box is paired with its field for string validation, which
                // ValidatePanelGroups runs through ValidateItems.
                _controlValidationHandler.AddValidationItem(txtFirstName, txtFirstName, _creditAppController.GetField(firstNameField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtLastName, txtLastName, _creditAppController.GetField(lastNameField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMiddleInitial, txtMiddleInitial, _creditAppController.GetField(midddleInitField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSuffix, txtSuffix, _creditAppController.GetField(suffixField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Same pattern as the name group for seven contact fields: choose field ids, load stored
        /// strings and controller labels, show each box only when labelled, then build the
        /// home-phone prompt handler and register validation items.
        /// </summary>
        private void InitContactGroup()
        {
            if (_creditAppController != null)
            {
                // init field ids
                CreditAppFieldId homePhoneField = _coApplicant ?
                                                  CreditAppFieldId.CO_HOME_PHONE :
                                                  CreditAppFieldId.HOME_PHONE;
                CreditAppFieldId mobilePhoneField = _coApplicant ?
                                                    CreditAppFieldId.CO_MOBILE_PHONE :
                                                    CreditAppFieldId.MOBILE_PHONE;
                CreditAppFieldId businessPhoneField = _coApplicant ?
                                                      CreditAppFieldId.CO_BUSINESS_PHONE :
                                                      CreditAppFieldId.BUSINESS_PHONE;
                CreditAppFieldId primaryPhoneField = _coApplicant ?
                                                     CreditAppFieldId.CO_PRIMARY_PHONE :
                                                     CreditAppFieldId.PRIMARY_PHONE;
                CreditAppFieldId secondaryPhoneField = _coApplicant ?
                                                       CreditAppFieldId.CO_SECONDARY_PHONE :
                                                       CreditAppFieldId.SECONDARY_PHONE;
                CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ?
                                                            CreditAppFieldId.CO_SECONDARY_PHONE_OWNER :
                                                            CreditAppFieldId.SECONDARY_PHONE_OWNER;
                CreditAppFieldId emailField = _coApplicant ?
                                              CreditAppFieldId.CO_EMAIL :
                                              CreditAppFieldId.EMAIL;

                // get state from credit app controller
                object home_phone = _creditAppController.GetField(homePhoneField).GetValue();
                object mobile_phone = _creditAppController.GetField(mobilePhoneField).GetValue();
                object business_phone = _creditAppController.GetField(businessPhoneField).GetValue();
                object primary_phone = _creditAppController.GetField(primaryPhoneField).GetValue();
                object secondary_phone = _creditAppController.GetField(secondaryPhoneField).GetValue();
                object secondary_phone_owner = _creditAppController.GetField(secondaryPhoneOwnerField).GetValue();
                object emailAddress = _creditAppController.GetField(emailField).GetValue();

                // get labels via the field id
                lblHomePhone.Text = _creditAppController.GetLabelText(homePhoneField);
                lblMobilePhone.Text = _creditAppController.GetLabelText(mobilePhoneField);
                lblBusinessPhone.Text = _creditAppController.GetLabelText(businessPhoneField);
                lblPrimaryPhone.Text = _creditAppController.GetLabelText(primaryPhoneField);
                lblSecondaryPhone.Text = _creditAppController.GetLabelText(secondaryPhoneField);
                lblSecondaryPhoneOwner.Text = _creditAppController.GetLabelText(secondaryPhoneOwnerField);
                lblEmail.Text = _creditAppController.GetLabelText(emailField);

                // The reader's capability decides both whether the mobile number is prompted on
                // the device and whether phone boxes show bullets; '\0' turns the bullets off.
                this._mobileSupportsUserPrompt = _cardReaderMgr.SupportsSensitiveDataPrompts;
                this.txtPrimaryPhone.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtHomePhone.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.SetMobilePhoneSensitivity();
                // Must run before panelMiscContact's visibility is computed below, since that
                // expression reads panelEmailForComms.Visible.
                this.InitEmailForAllCommsFlag();

                // can set values directly since input is masked
                if (home_phone != null && home_phone is string)
                {
                    txtHomePhone.Text = (string)home_phone;
                }

                if (mobile_phone != null && mobile_phone is string)
                {
                    txtMobilePhone.Text = (string)mobile_phone;
                }

                if (business_phone != null && business_phone is string)
                {
                    txtBusinessPhone.Text = (string)business_phone;
                }
                if (secondary_phone != null && secondary_phone is string)
                {
                    txtSecondaryPhone.Text = (string)secondary_phone;
                }
                if (secondary_phone_owner != null && secondary_phone_owner is string)
                {
                    listAltPhoneOwner.Text = (string)secondary_phone_owner;
                }
                if (primary_phone != null && primary_phone is string)
                {
                    txtPrimaryPhone.Text = (string)primary_phone;
                }
                if (emailAddress != null && emailAddress is string)
                {
                    txtEmail.Text = (string)emailAddress;
                }

                // show fields if there's a label to go along with it
                panelHomePhone.Visible = !string.IsNullOrEmpty(lblHomePhone.Text);
                panelCellPhone.Visible = !string.IsNullOrEmpty(lblMobilePhone.Text);
                panelBusinessPhone.Visible = !string.IsNullOrEmpty(lblBusinessPhone.Text);
                panelSecondaryPhone.Visible = !string.IsNullOrEmpty(lblSecondaryPhone.Text);
                panelPrimaryPhone.Visible = !string.IsNullOrEmpty(lblPrimaryPhone.Text);
                panelEmail.Visible = !string.IsNullOrEmpty(lblEmail.Text);
                panelSecondaryOwner.Visible = !string.IsNullOrEmpty(lblSecondaryPhoneOwner.Text);
                lblEmailConfirmation.Visible = RequireEmailConfirmation;

                // set the default value for secondary phone owner to applicant
                if (panelSecondaryOwner.Visible && listAltPhoneOwner.Items.Count > 0 && listAltPhoneOwner.SelectedIndex < 0)
                {
                    listAltPhoneOwner.SelectedIndex = 0;
                }

                // A stored mobile number counts as already gathered, so focusing the box on a
                // prompting device first asks before replacing it.
                if (!string.IsNullOrEmpty(txtMobilePhone.Text))
                {
                    this._mobilePhoneGathered = true;
                }

                // only show "Contact" group if the fields are available
                panelPhoneContact.Visible = panelPrimaryPhone.Visible || panelSecondaryPhone.Visible || panelHomePhone.Visible || panelCellPhone.Visible || panelBusinessPhone.Visible;
                panelMiscContact.Visible = panelSecondaryOwner.Visible || panelEmail.Visible || panelEmailForComms.Visible;
                grpContact.Visible = panelPhoneContact.Visible || panelMiscContact.Visible;

                // One HomePhone device prompt fills both the primary and home phone boxes; the
                // title pairs name which applicant is being asked.
                this._homePhoneSensitiveDataFieldHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new TextBoxBase[] { txtPrimaryPhone, txtHomePhone }, new PinPadPrompts[] { PinPadPrompts.HomePhone });
                this._homePhoneSensitiveDataFieldHandler.UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT");


                // add validation items
                _controlValidationHandler.AddValidationItem(txtPrimaryPhone, txtPrimaryPhone, _creditAppController.GetField(primaryPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryPhone, txtSecondaryPhone, _creditAppController.GetField(secondaryPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtHomePhone, txtHomePhone, _creditAppController.GetField(homePhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMobilePhone, txtMobilePhone, _creditAppController.GetField(mobilePhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtBusinessPhone, txtBusinessPhone, _creditAppController.GetField(businessPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(listAltPhoneOwner, listAltPhoneOwner, _creditAppController.GetField(secondaryPhoneOwnerField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtEmail, txtEmail, _creditAppController.GetField(emailField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Only the primary applicant gets this question; a stored bool checks the matching radio
        /// button, and null or any other type leaves both unchecked so the operator must choose.
        /// </summary>
        private void InitEmailForAllCommsFlag()
        {
            if (!this._coApplicant)
            {
                CreditAppFieldId field = CreditAppFieldId.EMAIL_FOR_ALL_COMMS;
                object emailAllComms = this._creditAppController.GetField(field).GetValue();
                this.lblEmailForComms.Text = this._creditAppController.GetLabelText(field);
                if (emailAllComms != null && emailAllComms is bool)
                {
                    this.radioButtonYes.Checked = (bool)emailAllComms;
                    this.radioButtonNo.Checked = !(bool)emailAllComms;
                }
                else
                {
                    this.radioButtonYes.Checked =
                        this.radioButtonNo.Checked = false;
                }

                // The controller's label decides visibility, as with the other fields.
                this.panelEmailForComms.Visible = !string.IsNullOrEmpty(this.lblEmailForComms.Text);
            }
            else
            {
                this.panelEmailForComms.Visible = false;
            }
        }

        /// <summary>
        /// Uses the single MOBILE_VERIFIED field for either applicant, but the group is always
        /// hidden on the co-applicant panel.
        /// </summary>
        private void InitMobileVerification()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId mobileVerificationField = CreditAppFieldId.MOBILE_VERIFIED;

                object mobileVerified = _creditAppController.GetFieldValue(mobileVerificationField);

                lblVerificationCode.Text = _creditAppController.GetLabelText(mobileVerificationField);

                if (mobileVerified != null && mobileVerified is bool)
                {
                    // A number already verified disables the code label and box so no new code is
                    // entered; a null or non-bool value leaves them enabled.
                    panelMobileCode.Enabled = !(bool)mobileVerified;
                }

                btnClear.Visible = this._cardReaderMgr.SupportsSensitiveDataPrompts; //Must be able to prompt the customer for phone number, so spare ourselves from Clear button.

                // show fields if there's a label to go along with it
                flowMobileVerification.Visible = !string.IsNullOrEmpty(lblVerificationCode.Text);
                flowVerification.Visible = !string.IsNullOrEmpty(lblVerificationCode.Text);
                grpMobileVerification.Visible = !_coApplicant && (flowMobileVerification.Visible || flowVerification.Visible);
            }
        }

        /// <summary>
        /// Masks the mobile box with bullets when the reader reports sensitive-data prompt support;
        /// called again after a prompt failure changes _mobileSupportsUserPrompt.
        /// </summary>
        private void SetMobilePhoneSensitivity()
        {
            this.txtMobilePhone.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
        }

        /// <summary>
        /// Runs the checks twice: first without writing, to mark the data as complete so
        /// SetPanelShown will not prompt again, then again to write values into the controller when
        /// valid. With setErrorFlags false, failures return false without new messages, though old
        /// icons are cleared either way.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            this._setErrors = setErrorFlags;
            // Old icons go first so only this round's failures remain shown.
            errors.Clear();

            if (this.ValidatePanelGroups(false))
            {
                this._dataPrompted = true;
            }

            return this.ValidatePanelGroups(true);
        }

        /// <summary>
        /// Checks the boxes, then verification, then the GardaTro email question, each only if the
        /// earlier stage passed, so only the first failing stage shows errors. Example: valid boxes
        /// with an unverified Quasadex mobile return false and write nothing.
        /// </summary>
        private bool ValidatePanelGroups(bool setValue)
        {
            bool valid = true;

            // Layout is suspended so error icons and written fields do not relayout the panel step
            // by step.
            SuspendLayout();
            {
                // check boxes
                valid &= _controlValidationHandler.ValidateItems(this._setErrors);

                if (valid)
                {
                    valid &= ValidateVerification();
                }

                if (valid && CreditAppUtil.IsGardaTro(this._creditAppController.NextApplication))
                {
                    valid &= this.ValidateEmailForComms();
                }

                if (valid && setValue)
                {
                    this.SetValuesInNameGroup();
                    this.SetValuesInContactGroup();
                }
            }
            ResumeLayout();

            return valid;
        }

        /// <summary>
        /// The mobile and email checks run independently, so a missing verification and an
        /// unconfirmed email can both be flagged in one pass.
        /// </summary>
        private bool ValidateVerification()
        {
            bool valid = true;

            if (this.RequireMobileVerification)
            {
                if (!this._mobileVerified)
                {
                    if (this._setErrors)
                    {
                        errors.SetError(txtMobileCode, "Mobile phone number must be verified");
                    }
                    valid = false;
                }
                else
                {
                    // Clearing happens even when _setErrors is false, removing any icon left from
                    // an earlier failure.
                    errors.SetError(txtMobileCode, null);
                }
            }

            if (this.RequireEmailConfirmation)
            {
                // Confirmation is demanded only when the reader can ask the consumer and the EMAIL
                // field is required; otherwise the check passes and any icon is cleared.
                if (_cardReaderMgr.SupportsSensitiveDataPrompts && !this._emailConfirmed && _creditAppController.GetField(CreditAppFieldId.EMAIL).IsRequired())
                {
                    if (this._setErrors)
                    {
                        errors.SetError(txtEmail, "Consumer must confirm the email address");
                    }
                    valid = false;
                }
                else
                {
                    errors.SetError(txtEmail, null);
                }
            }

            return valid;
        }

        /// <summary>
        /// Called only for GardaTro. A visible question with neither button checked fails.
        /// </summary>
        private bool ValidateEmailForComms()
        {
            bool valid = true;
            // A hidden question, as on the co-applicant panel, passes without a choice.
            if (_creditAppController != null && this.panelEmailForComms.Visible)
            {
                valid = this.radioButtonYes.Checked || this.radioButtonNo.Checked;
                if (!valid)
                {
                    this.SetError(this.lblEmailForComms, "Please choose an option.");
                }
            }
            return valid;
        }

        /// <summary>
        /// Writes the four name boxes to the controller as shown, empty strings included; only
        /// ValidatePanelGroups calls it, after all checks pass.
        /// </summary>
        private void SetValuesInNameGroup()
        {
            var firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
            var lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
            var middleInitField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
            var suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;
            var firstName = txtFirstName.Text;
            var lastName = txtLastName.Text;
            var suffix = txtSuffix.Text;
            var middleInit = txtMiddleInitial.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(firstNameField, firstName, true);
                _creditAppController.SetField(lastNameField, lastName, true);
                _creditAppController.SetField(middleInitField, middleInit, true);
                _creditAppController.SetField(suffixField, suffix, true);
            }
        }

        /// <summary>
        /// MOBILE_VERIFIED is written only for Quasadex applications and EMAIL_FOR_ALL_COMMS only for
        /// GardaTro. Masked phone boxes give digits only, so a number shown as 312-555-0100 is
        /// stored as "3125550100".
        /// </summary>
        private void SetValuesInContactGroup()
        {
            CreditAppFieldId homePhoneField = _coApplicant ?
                                              CreditAppFieldId.CO_HOME_PHONE :
                                              CreditAppFieldId.HOME_PHONE;
            CreditAppFieldId mobilePhoneField = _coApplicant ?
                                                CreditAppFieldId.CO_MOBILE_PHONE :
                                                CreditAppFieldId.MOBILE_PHONE;
            CreditAppFieldId businessPhoneField = _coApplicant ?
                                                  CreditAppFieldId.CO_BUSINESS_PHONE :
                                                  CreditAppFieldId.BUSINESS_PHONE;
            CreditAppFieldId primaryPhoneField = _coApplicant ?
                                                 CreditAppFieldId.CO_PRIMARY_PHONE :
                                                 CreditAppFieldId.PRIMARY_PHONE;
            CreditAppFieldId secondaryPhoneField = _coApplicant ?
                                                   CreditAppFieldId.CO_SECONDARY_PHONE :
                                                   CreditAppFieldId.SECONDARY_PHONE;
            CreditAppFieldId emailField = _coApplicant ?
                                          CreditAppFieldId.CO_EMAIL :
                                          CreditAppFieldId.EMAIL;
            CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ?
                                                        CreditAppFieldId.CO_SECONDARY_PHONE_OWNER :
                                                        CreditAppFieldId.SECONDARY_PHONE_OWNER;
            CreditAppFieldId mobileVerifiedField = CreditAppFieldId.MOBILE_VERIFIED;
            var homePhone = txtHomePhone.Text;
            var mobilePhone = txtMobilePhone.Text;
            var businessPhone = txtBusinessPhone.Text;
            var primaryPhone = txtPrimaryPhone.Text;
            var secondaryPhone = txtSecondaryPhone.Text;
            var email = txtEmail.Text;
            var secondaryPhoneOwner = listAltPhoneOwner.Text;
            // An unanswered question is stored as false, the same as No; ValidateEmailForComms
            // blocks that case for GardaTro when the question is visible.
            var emailForAllComms = this.radioButtonYes.Checked;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(homePhoneField, homePhone, true);
                _creditAppController.SetField(mobilePhoneField, mobilePhone, true);
                _creditAppController.SetField(businessPhoneField, businessPhone, true);
                _creditAppController.SetField(primaryPhoneField, primaryPhone, true);
                _creditAppController.SetField(secondaryPhoneField, secondaryPhone, true);
                _creditAppController.SetField(emailField, email, true);
                _creditAppController.SetField(secondaryPhoneOwnerField, secondaryPhoneOwner, true);
                if (CreditAppUtil.IsQuasadex(this._creditAppController.NextApplication))
                {
                    _creditAppController.SetField(mobileVerifiedField, this._mobileVerified, true);
                }
                if (CreditAppUtil.IsGardaTro(this._creditAppController.NextApplication))
                {
                    _creditAppController.SetField(CreditAppFieldId.EMAIL_FOR_ALL_COMMS, emailForAllComms, true);
                }
            }
        }

        public override string ToString()
        {
            return panelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        private void SetError(Control control, string errorMsg)
        {
            if (this._setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// Validates and writes with error display forced on, then restores the earlier setting;
        /// unlike ValidatePanel it does not clear old icons first.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool enableErrors = this._setErrors;
            this._setErrors = true;
            bool valid = this.ValidatePanelGroups(true);
            this._setErrors = enableErrors;
            return valid;
        }

        /// <summary>
        /// On showing: runs the one-time device prompts for paperless applications, fills an empty
        /// email box from the controller, rearms the home-phone prompt handler and sets the first
        /// focus; hiding the panel does nothing.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            if (shown)
            {
                bool isPaperless = this._creditAppController.IsNextAppPaperless();
                bool hasUserPrompts = this._cardReaderMgr.SupportsSensitiveDataPrompts;
                // Prompts happen once per panel; _dataPrompted is set at the end of this block, or
                // earlier by a passing ValidatePanel.
                if (isPaperless && hasUserPrompts && !this._dataPrompted)
                {
                    this.PromptForInitialData();
                    // A number just obtained, or already stored, gets a code sent at once without
                    // operator alerts.
                    if (this.RequireMobileVerification && !string.IsNullOrEmpty(this.txtMobilePhone.Text))
                    {
                        this.SendMobileCode(false);
                    }

                    // A confirmation already recorded on the controller is shown and locks the
                    // email box, and with _emailConfirmed set PromptForEmail below does not ask
                    // again.
                    if (this._creditAppController.EmailConfirmed && this.RequireEmailConfirmation)
                    {
                        this.SetEmailConfirmationText(Tristate.True);
                    }

                    this.PromptForEmail();

                    this._dataPrompted = true;
                }

                // Reads the primary EMAIL field and copies it only into an empty box, so typed
                // text is never replaced.
                object transferedEmailValue = _creditAppController.GetField(CreditAppFieldId.EMAIL).GetValue();
                if (transferedEmailValue is string transferedEmail && !string.IsNullOrEmpty(transferedEmail) && string.IsNullOrEmpty(txtEmail.Text))
                {
                    this.txtEmail.Text = transferedEmail;
                }

                // Reconfigured on every showing, pairing the "Home Phone" entry with
                // FocusNextRequiredControl.
                this._homePhoneSensitiveDataFieldHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>[] { new KeyValuePair<string, Action>("Home Phone", FocusNextRequiredControl) });

                if (!this._focusInitialized)
                {
                    this.FocusNextRequiredControl();
                    this._focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Asks the consumer to confirm a non-empty, valid, not yet confirmed email; a decline
        /// shows it in red and leaves the box editable, while a confirmation locks the box and
        /// records the confirmation on the controller.
        /// </summary>
        private void PromptForEmail()
        {
            string validationMsg;

            // Only prompt if the email address is valid and we have not obtained confirmation already
            if (!string.IsNullOrEmpty(this.txtEmail.Text) && !this._emailConfirmed && Validation.ValidateEmail(this.txtEmail.Text, out validationMsg))
            {
                // prompt if has good email
                this._emailConfirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email", "Is This Email Correct?", new[] { this.txtEmail.Text });

                this.SetEmailConfirmationText(_emailConfirmed ? Tristate.True : Tristate.False);

                if (this._emailConfirmed)
                {
                    // Stored trimmed because txtEmail_Leave compares trimmed text, so the same
                    // address is not asked about again.
                    this._previousEmail = this.txtEmail.Text.Trim();
                    this._creditAppController.EmailConfirmed = this._emailConfirmed;
                }
            }
        }

        /// <summary>
        /// Collects the missing phone numbers in one device session, then copies the results into
        /// the boxes, or on failure turns off device prompting for fields the device rejects.
        /// </summary>
        private void PromptForInitialData()
        {
            List<PinPadPrompts> promptsBeingDone = new List<PinPadPrompts>();

            // Home phone is asked for when its labelled box is empty and HOME_PHONE is required,
            // or when the labelled primary box is empty whether required or not; either way a
            // single HomePhone prompt serves both boxes.
            if ((!string.IsNullOrEmpty(this.lblHomePhone.Text) && string.IsNullOrEmpty(this.txtHomePhone.Text) && _creditAppController.GetField(CreditAppFieldId.HOME_PHONE).IsRequired()) ||
                (!string.IsNullOrEmpty(this.lblPrimaryPhone.Text) && string.IsNullOrEmpty(this.txtPrimaryPhone.Text)))
            {
                promptsBeingDone.Add(PinPadPrompts.HomePhone);
            }
            // Mobile is asked for whenever it has a label and its box is empty, required or not.
            if (!string.IsNullOrEmpty(this.lblMobilePhone.Text) && string.IsNullOrEmpty(this.txtMobilePhone.Text))
            {
                promptsBeingDone.Add(PinPadPrompts.MobilePhone);
            }

            if (promptsBeingDone.Count > 0)
            {
                string errMessage;
                var promptsState = promptsBeingDone.ToArray();
                // promptsState is passed by ref, so results and per-prompt errors come back in the
                // same array.
                if (this._cardReaderMgr.PromptForSensitiveData(this, ref promptsState, out errMessage, CreditAppUtil.CreateFormTitlePairingList(this._coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT")))
                {
                    foreach (var prompt in promptsState)
                    {
                        if (prompt.PromptId == PinPadPrompts.HomePhone.PromptId)
                        {
                            // Results are copied by label visibility; a box whose label is hidden
                            // is left untouched.
                            if (this.lblHomePhone.Visible)
                            {
                                this.txtHomePhone.Text = prompt.Result;
                            }
                            if (this.lblPrimaryPhone.Visible)
                            {
                                this.txtPrimaryPhone.Text = prompt.Result;
                            }
                        }
                        else if (prompt.PromptId == PinPadPrompts.MobilePhone.PromptId)
                        {
                            this.txtMobilePhone.Text = prompt.Result;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        foreach (var prompt in promptsState)
                        {
                            if (prompt.PromptId == PinPadPrompts.HomePhone.PromptId)
                            {
                                // Only an invalid-prompt error turns off device prompting for that
                                // field; other errors leave it on for later attempts.
                                this._homePhoneSensitiveDataFieldHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                            }
                            else if (prompt.PromptId == PinPadPrompts.MobilePhone.PromptId)
                            {
                                this._mobileSupportsUserPrompt = prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT;
                                // Refreshes the mobile box's masking after the prompting flag
                                // changes.
                                this.SetMobilePhoneSensitivity();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns a snapshot of the boxes keyed by this applicant's field ids without validating
        /// or writing; the verification flag and the email-for-comms answer are not included. All
        /// eleven keys are distinct, so the Add calls cannot collide.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            var ret = new Dictionary<CreditAppFieldId, object>();
            var firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
            var lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
            var middleInitField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
            var suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;
            CreditAppFieldId homePhoneField = _coApplicant ?
                                              CreditAppFieldId.CO_HOME_PHONE :
                                              CreditAppFieldId.HOME_PHONE;
            CreditAppFieldId mobilePhoneField = _coApplicant ?
                                                CreditAppFieldId.CO_MOBILE_PHONE :
                                                CreditAppFieldId.MOBILE_PHONE;
            CreditAppFieldId businessPhoneField = _coApplicant ?
                                                  CreditAppFieldId.CO_BUSINESS_PHONE :
                                                  CreditAppFieldId.BUSINESS_PHONE;
            CreditAppFieldId primaryPhoneField = _coApplicant ?
                                                 CreditAppFieldId.CO_PRIMARY_PHONE :
                                                 CreditAppFieldId.PRIMARY_PHONE;
            CreditAppFieldId secondaryPhoneField = _coApplicant ?
                                                   CreditAppFieldId.CO_SECONDARY_PHONE :
                                                   CreditAppFieldId.SECONDARY_PHONE;
            CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ?
                                                        CreditAppFieldId.CO_SECONDARY_PHONE_OWNER :
                                                        CreditAppFieldId.SECONDARY_PHONE_OWNER;
            CreditAppFieldId emailField = _coApplicant ?
                                          CreditAppFieldId.CO_EMAIL :
                                          CreditAppFieldId.EMAIL;
            var firstName = txtFirstName.Text;
            var lastName = txtLastName.Text;
            var suffix = txtSuffix.Text;
            var middleInit = txtMiddleInitial.Text;
            var homePhone = txtHomePhone.Text;
            var mobilePhone = txtMobilePhone.Text;
            var businessPhone = txtBusinessPhone.Text;
            var primaryPhone = txtPrimaryPhone.Text;
            var secondaryPhone = txtSecondaryPhone.Text;
            var email = txtEmail.Text;
            var secondaryPhoneOwner = listAltPhoneOwner.Text;
            ret.Add(firstNameField, firstName);
            ret.Add(lastNameField, lastName);
            ret.Add(middleInitField, middleInit);
            ret.Add(suffixField, suffix);
            ret.Add(homePhoneField, homePhone);
            ret.Add(mobilePhoneField, mobilePhone);
            ret.Add(businessPhoneField, businessPhone);
            ret.Add(primaryPhoneField, primaryPhone);
            ret.Add(secondaryPhoneField, secondaryPhone);
            ret.Add(emailField, email);
            ret.Add(secondaryPhoneOwnerField, secondaryPhoneOwner);
            return ret;
        }

        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        /// <summary>
        /// When the device gathers the mobile number, focusing the box triggers the prompt instead
        /// of typing; a number already gathered is replaced only after the operator agrees.
        /// </summary>
        private void txtMobilePhone_Enter(object sender, EventArgs e)
        {
            if (this._mobileSupportsUserPrompt)
            {
                bool needToPrompt;
                if (this._mobilePhoneGathered)
                {
                    needToPrompt = MessageBox.Show(
                        "Mobile phone has already been gathered? Entering a new phone will invalidate the mobile verification code." + Environment.NewLine +
                        "Do you wish to prompt again?",
                        "Mobile Phone Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                else
                {
                    needToPrompt = true;
                }

                if (needToPrompt)
                {
                    // Clearing first drops the old code and sent state, so a new number always
                    // needs a new code.
                    this.ClearMobileData();
                    this.PromptForMobilePhone(false);
                }
                else
                {
                    // Declining moves focus to the Send Code button and keeps the existing number.
                    this.btnSendPin.Focus();
                }
            }
        }

        /// <summary>
        /// Handles a typed mobile number when the device does not prompt and verification is
        /// required. A change from the last recorded number resets the code and verification, after
        /// a confirmation when a code was sent or the number verified. Example: a code was sent to
        /// 3125550100, the operator types 3125550199 and declines, and the box returns to
        /// 3125550100.
        /// </summary>
        private void txtMobilePhone_Leave(object sender, EventArgs e)
        {
            if (!this._mobileSupportsUserPrompt)
            {
                if (this.RequireMobileVerification) //Require MV. Don't hide the label, so the user can still see and use Send Code if needed.
                {
                    var phoneNumber = txtMobilePhone.Text.Trim();
                    // With no earlier number, or the same one, only the record is updated and no
                    // state is reset.
                    if (!string.IsNullOrEmpty(_previousMobilePhone) && phoneNumber != _previousMobilePhone)
                    {
                        bool validate;
                        if (this._mobileVerified || this._codeSent)
                        {
                            validate = MessageBox.Show(
                            "Changing the phone number will invalidate the mobile verification code." + Environment.NewLine +
                            "Are you sure you wish to use this new number?",
                            "Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                        }
                        else
                        {
                            validate = true;
                        }

                        if (validate)
                        {
                        this._codeSent = false;
                        this._mobileVerified = false;
                        this._previousMobilePhone = phoneNumber;
                        this._generatedCode = INVALID_CODE_ENTRY;
                        this.txtMobileCode.Clear();
                        this.SetLabelValidityState(Tristate.Null);
                        this.EnableCodeEntry(false);
                     }
                        else
                        {
                            // Declining restores the earlier number, so the sent code or
                            // verification stays valid.
                            this.txtMobilePhone.Text = this._previousMobilePhone;
                        }
                    }
                    else
                    {
                        this._previousMobilePhone = phoneNumber;
                    }
                }
            }
        }

        /// <summary>
        /// With device prompting, focusing the code box reads the code from the device rather than
        /// the keyboard, then verifies it.
        /// </summary>
        private void txtMobileCode_Enter(object sender, EventArgs e)
        {
            if (this._mobileSupportsUserPrompt)
            {
                var is_ok = true;

                //If we already have a pin, ask if they wish to enter a new one.
                if (this._mobileCodeGathered)
                {
                    is_ok = MessageBox.Show(
                        "Mobile verificaiton code has already been gathered from the consumer." + Environment.NewLine +
                        "Do you wish to ask the consumer again?",
                        "Mobile Phone Verification", MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (is_ok)
                {
                    this.txtMobileCode.Clear();
                    this._mobileCodeGathered = false;
                    this.PromptForMobileCode();
                }
            }
        }

        /// <summary>
        /// Operator alerts are shown only when the device cannot prompt; with prompting the send is
        /// quiet and the device then asks for the code.
        /// </summary>
        private void btnSendPin_Click(object sender, EventArgs e)
        {
            this.SendMobileCode(!this._cardReaderMgr.SupportsSensitiveDataPrompts);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Stays false when the mobile box is empty, so the click then does nothing and asks
            // nothing.
            var clear = false;

            //Clear clears the Mobile Phone & Code. Is that OK? If they clear MV, they must re-enter the number. Clear confirm.
            if (!string.IsNullOrEmpty(this.txtMobilePhone.Text))
            {
                clear = MessageBox.Show(
                    "Clearing the mobile number will also clear the mobile verification code." + Environment.NewLine +
                    "Are you sure you wish to clear the mobile number?",
                    "Clear Mobile Information", MessageBoxButtons.YesNo,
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
        /// Checks in order that a mobile number exists, that a code was sent, then compares the
        /// trimmed entry with _generatedCode. Example: with 482913 sent, an entry of " 482913"
        /// matches after trimming, while 482910 shows Invalid Code and leaves entry enabled for
        /// another try.
        /// </summary>
        private void VerifyCode()
        {
            if (string.IsNullOrEmpty(this.txtMobilePhone.Text.Trim()))
            {
                MessageBox.Show("A mobile phone is required to verify a mobile code", "Mobile Phone Verification",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else if (!this._codeSent)
            {
                MessageBox.Show(
                    "A mobile verification code has not been sent to the mobile phone. Please send the mobile verification code first",
                    "Mobile Phone Verification",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
            else
            {
                string enteredCode = txtMobileCode.Text.Trim();
                _mobileVerified = enteredCode == _generatedCode;

                SetLabelValidityState(_mobileVerified ? Tristate.True : Tristate.False);

                // A match locks the phone, code box and buttons so the verified number cannot
                // change, and tells the controller along with the time of verification.
                if (this._mobileVerified)
                {
                    this.txtMobileCode.Enabled = false;
                    this.txtMobilePhone.Enabled = false;
                    this.btnSendPin.Enabled = false;
                    this.btnVerify.Enabled = false;
                    this.btnClear.Enabled = false;
                    errors.SetError(txtMobileCode, null);
                    this._creditAppController.PhoneVerified = true;
                    this._creditAppController.SetField(CreditAppFieldId.MOBILE_VERIFIED_TIMESTAMP, DateTime.Now, true);
                }
            }
        }

        /// <summary>
        /// Tristate.Null, or any value other than True and False, shows the neutral Not Verified
        /// text.
        /// </summary>
        private void SetLabelValidityState(Tristate state)
        {
            if (state == Tristate.True)
            {
                lblVerify.Text = "Verified!";
                lblVerify.ForeColor = Color.Green;
                // Only the True case clears the icon on lblVerify, since an empty message removes
                // it.
                errors.SetError(lblVerify, String.Empty);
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
        /// Resets the number and the gathered and sent flags, disables code entry and returns the
        /// label to Not Verified.
        /// </summary>
        private void ClearMobileData()
        {
            this.txtMobilePhone.Clear();
            this._mobilePhoneGathered = false;
            this._codeSent = false;
            this.EnableCodeEntry(false);
            this.ClearMobileCodeEntry();
        }

        private void ClearMobileCodeEntry()
        {
            this.txtMobileCode.Clear();
            this._mobileCodeGathered = false;
            this.SetLabelValidityState(Tristate.Null);
        }

        /// <summary>
        /// Code entry and Verify are enabled only between a successful send and the next send or
        /// clear.
        /// </summary>
        private void EnableCodeEntry(bool enable)
        {
            this.txtMobileCode.Enabled = enable;
            this.btnVerify.Enabled = enable;
        }

        /// <summary>
        /// Generates and sends a fresh code for the current mobile number; each attempt replaces
        /// the previous code, so an older code no longer verifies. On success code entry opens, and
        /// with device prompts the device asks for the code straight away.
        /// </summary>
        private void SendMobileCode(bool showAlerts)
        {
            var is_ok = true;
            var prompt_for_mobile_code = false;
            var phoneNumber = this.txtMobilePhone.Text.Trim();

            if (!string.IsNullOrEmpty(phoneNumber))
            {
                //If a verification code had already been sent, still want to send another code?
                if (this._codeSent & showAlerts)
                {
                    is_ok = MessageBox.Show("A mobile verification code has already been sent." + Environment.NewLine +
                                            "Do you wish to send another verification code?",
                        "Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (is_ok)
                {
                    // Cleared before sending so a failed send leaves no code marked as sent, and
                    // VerifyCode refuses to compare.
                    this._codeSent = false;
                    this.GenerateCode(MOBILE_CODE_LENGTH);
                    this.EnableCodeEntry(false);
                    this.ClearMobileCodeEntry();
                    var smsSuccess = this.SendSmsMessage(phoneNumber, this._generatedCode);
                    if (smsSuccess)
                    {
                        this._codeSent = true;
                        this._previousMobilePhone = phoneNumber;
                        prompt_for_mobile_code = true;
                        if (showAlerts)
                        {
                            string validationMsg;
                            // Called only for the number text it returns through validationMsg,
                            // shown in the alert; its result is ignored.
                            Validation.ValidatePhone(phoneNumber, out validationMsg);
                            MessageBox.Show("Mobile verification code sent to " + validationMsg + "!",
                                "Mobile Phone Verification",
                                MessageBoxButtons.OK, MessageBoxIcon.None);
                        }
                        this.EnableCodeEntry(true);
                    }
                    else
                    {
                        MessageBox.Show("Error occurred sending mobile verification code",
                            "Mobile Phone Verification",
                            MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    }
                }
            }
            else
            {
                MessageBox.Show("A mobile phone is required to send a mobile verification code",
                    "Mobile Phone Verification",
                    MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }

            //Fire Prompt Here if Prompt for Code
            if (prompt_for_mobile_code && _cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                // Reached only after a successful send; the device requests the code without
                // asking the operator.
                this.PromptForMobileCode();
            }
        }

        /// <summary>
        /// Reads the code from the device with the input length fixed to the generated code's
        /// length, 6 digits, and verifies it at once; nothing happens without device prompting or a
        /// mobile number.
        /// </summary>
        private void PromptForMobileCode()
        {
            if (this._mobileSupportsUserPrompt && !string.IsNullOrEmpty(this.txtMobilePhone.Text))
            {
                string resultJson, errMessage;
                var promptMobileCode = PinPadPrompts.MobilePin;
                promptMobileCode.MinInputLength = this._generatedCode.Length;
                promptMobileCode.MaxInputLength = this._generatedCode.Length;

                string strMobileNum;
                // Instruction lines are set only on readers that support credit-app prompts and
                // for a number that passes ValidatePhone; the Tetra branch uses its own three-line
                // wording.
                if (this._cardReaderMgr.SupportsCreditAppPrompts && Validation.ValidatePhone(txtMobilePhone.Text, out strMobileNum))
                    this._cardReaderMgr.SetLineDisplays(this._cardReaderMgr.IsIngenicoTeliumTetra ?
                        new[] {"Enter the 6-digit verification", "code that was delivered via text", "to: " + strMobileNum} :
                        new[] {"Please enter the 6-digit verification code", "that was delivered via text to:", strMobileNum});

                // Success needs an OK result, no error text and a non-empty result; any other
                // outcome leaves _mobileCodeGathered false.
                if (this._cardReaderMgr.PromptNumInput(this, promptMobileCode.PromptId, promptMobileCode.MinInputLength, promptMobileCode.MaxInputLength,
                        promptMobileCode.MaskInput, out resultJson, out errMessage) == DialogResult.OK &&
                    string.IsNullOrEmpty(errMessage) && !string.IsNullOrEmpty(resultJson))
                {
                    this.txtMobileCode.Text = resultJson;
                    this._mobileCodeGathered = true;
                    this.VerifyCode();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        // Only the invalid-prompt error stops later device prompting; the mobile
                        // box's masking is refreshed afterwards.
                        this._mobileSupportsUserPrompt = errMessage != HardwareMessaging.ERR_INVALID_PROMPT;
                        this.SetMobilePhoneSensitivity();
                    }
                    this._mobileCodeGathered = false;
                }
            }
        }

        /// <summary>
        /// Draws each digit from a cryptographic generator by rejection sampling: bytes 250 to 255
        /// are redrawn, leaving 250 values that fall on each digit exactly 25 times, so every digit
        /// is equally likely. Example: byte 137 gives '7', while byte 253 is discarded and drawn
        /// again.
        /// </summary>
        private void GenerateCode(int codeLength)
        {
            char[] chars = new char[codeLength];

            using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
            {
                byte[] buffer = new byte[1];
                for (int i = 0; i < chars.Length; i++)
                {
                    do
                    {
                        rng.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    chars[i] = (char)('0' + buffer[0] % 10);
                }
            }

            _generatedCode = new string(chars, 0, chars.Length);

            // With a positive length the string is never empty; a length of 0 would leave the
            // sentinel instead.
            if (string.IsNullOrEmpty(this._generatedCode))
            {
                this._generatedCode = INVALID_CODE_ENTRY;
            }
        }

        /// <summary>
        /// Sends the number, message text and code as separate fields through the web service and
        /// reports success only when the returned status contains "Accepted". An exception is
        /// logged and treated as failure, and an empty number sends nothing.
        /// </summary>
        private bool SendSmsMessage(string phoneNumber, string code)
        {
            var smsSent = false;

            if (!string.IsNullOrEmpty(phoneNumber))
            {
                responseDetails smsDetails = null;
                this.Cursor = Cursors.WaitCursor;

                UIDLLService service = new UIDLLService();

                PhoneMessageInfo smsInfo = new PhoneMessageInfo {
                    phonenumber = phoneNumber,
                    pin = this._generatedCode,
                    message = "This is your mobile verification code: "
                };

                try
                {
                    smsDetails = service.sendSmsMessage(smsInfo);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error sending mobile verification code: " + ex.Message);
                }

                // Reached after success or a caught exception, so the wait cursor is restored in
                // both cases.
                this.Cursor = Cursors.Default;

                if (smsDetails != null && !string.IsNullOrEmpty(smsDetails.status))
                {
                    smsSent = smsDetails.status.Contains("Accepted");
                }
            }

            return smsSent;
        }

        /// <summary>
        /// Reads the mobile number from the device; on success it marks the number gathered, sends
        /// a code with showAlerts passed through, and moves focus to the next empty required box.
        /// </summary>
        private void PromptForMobilePhone(bool showAlerts)
        {
            if (this._mobileSupportsUserPrompt)
            {
                string errorText= null;
                string resultJson = string.Empty;
                var promptsBeingDone = new[] { PinPadPrompts.MobilePhone };
                var isOk = this._cardReaderMgr.PromptForSensitiveData(this, ref promptsBeingDone, out errorText,
                    CreditAppUtil.CreateFormTitlePairingList(this._coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));
                // The result comes back in the array passed by ref and is read even when the
                // prompt failed; the checks below decide whether it is used.
                resultJson = promptsBeingDone[0].Result;

                if (isOk && string.IsNullOrEmpty(errorText)
                    && !string.IsNullOrEmpty(resultJson))
                {
                    this.txtMobilePhone.Text = resultJson;
                    this._mobilePhoneGathered = true;
                    this.SendMobileCode(showAlerts);
                    this.FocusNextRequiredControl();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errorText);
                        // As with the code prompt, only the invalid-prompt error stops later
                        // device prompting for the mobile number.
                        this._mobileSupportsUserPrompt = errorText != HardwareMessaging.ERR_INVALID_PROMPT;
                        this.SetMobilePhoneSensitivity();
                    }
                }
            }
        }

        /// <summary>
        /// Moves focus forward from the control within its parent, following tab stops, entering
        /// nested containers and wrapping at the end; a null control does nothing.
        /// </summary>
        private void TabToNextControl(Control control)
        {
            if (control != null)
            {
                control.Parent.SelectNextControl(control, true, false, true, true);
            }
        }

        private void txtEmail_Leave(object sender, EventArgs e)
        {
            var emailText = this.txtEmail.Text.Trim();
            // An invalid address sets the error and returns before any confirmation prompt.
            if (!Validation.ValidateEmail(emailText, out string validationMsg))
            {
                errors.SetError(txtEmail, "Invalid email");
                return;
            }

            // If needed, and not yet confirmed, prompt to confirm email after tab out
            //    making sure that the email is different from previously entered email
            if (this._cardReaderMgr.SupportsIActionPerformer && this.RequireEmailConfirmation && emailText != this._previousEmail && !this._emailConfirmed && !string.IsNullOrEmpty(emailText))
            {
                // A decline shows the address in red and leaves it editable, while a confirmation
                // locks the box through SetEmailConfirmationText.
                this._emailConfirmed = _cardReaderMgr.PromptForConfirmationWithDetails(this, "Confirming Email", "Is This Email Correct?", new[] { emailText });

                this.SetEmailConfirmationText(this._emailConfirmed ? Tristate.True : Tristate.False);

                if (this._emailConfirmed)
                {
                    this._previousEmail = emailText;
                    this._creditAppController.EmailConfirmed = this._emailConfirmed;
                }

                // Focus moves on whether the consumer confirmed or declined.
                this.FocusNextRequiredControl();
            }
        }

        /// <summary>
        /// Keeps the label, _emailConfirmed and the email box in step: True locks the box and
        /// clears the label's icon, while False and Null unlock it.
        /// </summary>
        private void SetEmailConfirmationText(Tristate state)
        {
            switch (state)
            {
                case Tristate.Null:
                    this.lblEmailConfirmation.Text = "Please ask consumer for their email address";
                    this.lblEmailConfirmation.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
                    this._emailConfirmed = false;
                    break;

                case Tristate.False:
                    this.lblEmailConfirmation.Text = "Email invalid according to consumer";
                    this.lblEmailConfirmation.ForeColor = Color.Red;
                    this._emailConfirmed = false;
                    break;

                case Tristate.True:
                    this.lblEmailConfirmation.Text = "Consumer confirmed the email address!";
                    this.lblEmailConfirmation.ForeColor = Color.Green;
                    this.errors.SetError(this.lblEmailConfirmation, null);
                    this._emailConfirmed = true;
                    break;
            }

            // Locking the box once confirmed keeps the address equal to what the consumer
            // approved.
            this.txtEmail.Enabled = !this._emailConfirmed;
        }

        /// <summary>
        /// Registers required fields in on-screen order: name parts, then home, mobile, business,
        /// primary and secondary phones, the phone owner, and email.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            var firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
            var lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
            var middleInitField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
            var suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;
            var homePhoneField = _coApplicant ?
                                              CreditAppFieldId.CO_HOME_PHONE :
                                              CreditAppFieldId.HOME_PHONE;
            var mobilePhoneField = _coApplicant ?
                                                CreditAppFieldId.CO_MOBILE_PHONE :
                                                CreditAppFieldId.MOBILE_PHONE;
            var businessPhoneField = _coApplicant ?
                                                  CreditAppFieldId.CO_BUSINESS_PHONE :
                                                  CreditAppFieldId.BUSINESS_PHONE;
            var primaryPhoneField = _coApplicant ?
                                                 CreditAppFieldId.CO_PRIMARY_PHONE :
                                                 CreditAppFieldId.PRIMARY_PHONE;
            var secondaryPhoneField = _coApplicant ?
                                                   CreditAppFieldId.CO_SECONDARY_PHONE :
                                                   CreditAppFieldId.SECONDARY_PHONE;
            var secondaryPhoneOwnerField = _coApplicant ?
                                                   CreditAppFieldId.CO_SECONDARY_PHONE_OWNER :
                                                   CreditAppFieldId.SECONDARY_PHONE_OWNER;
            var emailField = _coApplicant ?
                                          CreditAppFieldId.CO_EMAIL :
                                          CreditAppFieldId.EMAIL;

            this.AddRequiredFieldForFocus(firstNameField, txtFirstName);
            this.AddRequiredFieldForFocus(middleInitField, txtMiddleInitial);
            this.AddRequiredFieldForFocus(lastNameField, txtLastName);
            this.AddRequiredFieldForFocus(suffixField, txtSuffix);
            this.AddRequiredFieldForFocus(homePhoneField, txtHomePhone);
            this.AddRequiredFieldForFocus(mobilePhoneField, txtMobilePhone);
            this.AddRequiredFieldForFocus(businessPhoneField, txtBusinessPhone);
            this.AddRequiredFieldForFocus(primaryPhoneField, txtPrimaryPhone);
            this.AddRequiredFieldForFocus(secondaryPhoneField, txtSecondaryPhone);
            this.AddRequiredFieldForFocus(secondaryPhoneOwnerField, listAltPhoneOwner);
            this.AddRequiredFieldForFocus(emailField, txtEmail);
        }

        /// <summary>
        /// Keys are the field objects returned by the controller; Dictionary.Add throws if the same
        /// field were registered twice.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if (_creditAppController.GetField(field).IsRequired())
            {
                this._requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Focuses the first visible, empty required box, or does nothing when all of them are
        /// filled.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var fieldControl in _requiredFields)
            {
                if (fieldControl.Value.Visible)
                {
                    bool isEmpty = false;
                    if (fieldControl.Value is MaskedTextBox maskedText)
                    {
                        // The format is switched so an unfilled mask such as ___-___-____ reads as
                        // empty, then restored so other readers see the text as before.
                        MaskFormat origMask = maskedText.TextMaskFormat;
                        maskedText.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

                        isEmpty = string.IsNullOrEmpty(maskedText.Text.Trim());

                        maskedText.TextMaskFormat = origMask;
                    }
                    else
                    {
                        isEmpty = string.IsNullOrEmpty(fieldControl.Value.Text);
                    }
                    if (!this._focusInitialized) //Only skip field if it's the first time setting focus and could be promptable (mobile phone)
                    {
                        // Example: on the first showing an empty promptable mobile box is passed
                        // over for the next empty required box; once _focusInitialized is set, it
                        // can take focus.
                        isEmpty = isEmpty && !fieldControl.Key.Promptable;
                    }
                    if (isEmpty)
                    {
                        fieldControl.Value.Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container, which owns the errors provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelName = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFirst = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.panelMiddle = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMiddleInitial = new System.Windows.Forms.Label();
            this.txtMiddleInitial = new System.Windows.Forms.TextBox();
            this.panelLast = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.panelSuffix = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.grpContact = new System.Windows.Forms.GroupBox();
            this.panelContactTable = new System.Windows.Forms.TableLayoutPanel();
            this.panelMiscContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryOwner = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhoneOwner = new System.Windows.Forms.Label();
            this.listAltPhoneOwner = new System.Windows.Forms.ComboBox();
            this.panelEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmailConfirmation = new System.Windows.Forms.Label();
            this.panelEmailForComms = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmailForComms = new System.Windows.Forms.Label();
            this.panelEmailForCommsOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.panelPhoneContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrimaryPhone = new System.Windows.Forms.Label();
            this.txtPrimaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelSecondaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhone = new System.Windows.Forms.Label();
            this.txtSecondaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelHomePhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.txtHomePhone = new System.Windows.Forms.MaskedTextBox();
            this.panelCellPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.panelBusinessPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBusinessPhone = new System.Windows.Forms.Label();
            this.txtBusinessPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelMobileCode = new System.Windows.Forms.FlowLayoutPanel();
            this.lblVerificationCode = new System.Windows.Forms.Label();
            this.txtMobileCode = new System.Windows.Forms.TextBox();
            this.btnVerify = new System.Windows.Forms.Button();
            this.lblVerify = new System.Windows.Forms.Label();
            this.btnSendPin = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpMobileVerification = new System.Windows.Forms.GroupBox();
            this.tableMobileVerification = new System.Windows.Forms.TableLayoutPanel();
            this.flowVerification = new System.Windows.Forms.FlowLayoutPanel();
            this.flowMobileVerification = new System.Windows.Forms.FlowLayoutPanel();
            this.grpName.SuspendLayout();
            this.flowLayoutPanelName.SuspendLayout();
            this.panelFirst.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.panelLast.SuspendLayout();
            this.panelSuffix.SuspendLayout();
            this.grpContact.SuspendLayout();
            this.panelContactTable.SuspendLayout();
            this.panelMiscContact.SuspendLayout();
            this.panelSecondaryOwner.SuspendLayout();
            this.panelEmail.SuspendLayout();
            this.panelEmailForComms.SuspendLayout();
            this.panelEmailForCommsOptions.SuspendLayout();
            this.panelPhoneContact.SuspendLayout();
            this.panelPrimaryPhone.SuspendLayout();
            this.panelSecondaryPhone.SuspendLayout();
            this.panelHomePhone.SuspendLayout();
            this.panelCellPhone.SuspendLayout();
            this.panelBusinessPhone.SuspendLayout();
            this.panelMobileCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpMobileVerification.SuspendLayout();
            this.tableMobileVerification.SuspendLayout();
            this.flowVerification.SuspendLayout();
            this.flowMobileVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpName
            // 
            this.grpName.AutoSize = true;
            this.grpName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpName.BackColor = System.Drawing.Color.Transparent;
            this.grpName.Controls.Add(this.flowLayoutPanelName);
            this.grpName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpName.Location = new System.Drawing.Point(3, 3);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(672, 64);
            this.grpName.TabIndex = 1;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // flowLayoutPanelName
            // 
            this.flowLayoutPanelName.AutoSize = true;
            this.flowLayoutPanelName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelName.Controls.Add(this.panelFirst);
            this.flowLayoutPanelName.Controls.Add(this.panelMiddle);
            this.flowLayoutPanelName.Controls.Add(this.panelLast);
            this.flowLayoutPanelName.Controls.Add(this.panelSuffix);
            this.flowLayoutPanelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelName.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelName.Name = "flowLayoutPanelName";
            this.flowLayoutPanelName.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanelName.Size = new System.Drawing.Size(666, 45);
            this.flowLayoutPanelName.TabIndex = 8;
            // 
            // panelFirst
            // 
            this.panelFirst.AutoSize = true;
            this.panelFirst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFirst.Controls.Add(this.lblFirstName);
            this.panelFirst.Controls.Add(this.txtFirstName);
            this.panelFirst.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFirst.Location = new System.Drawing.Point(3, 3);
            this.panelFirst.Margin = new System.Windows.Forms.Padding(0);
            this.panelFirst.Name = "panelFirst";
            this.panelFirst.Size = new System.Drawing.Size(134, 39);
            this.panelFirst.TabIndex = 5;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(3, 0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(26, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(3, 16);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtFirstName.MaxLength = 64;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(116, 20);
            this.txtFirstName.TabIndex = 0;
            // 
            // panelMiddle
            // 
            this.panelMiddle.AutoSize = true;
            this.panelMiddle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiddle.Controls.Add(this.lblMiddleInitial);
            this.panelMiddle.Controls.Add(this.txtMiddleInitial);
            this.panelMiddle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMiddle.Location = new System.Drawing.Point(137, 3);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(43, 39);
            this.panelMiddle.TabIndex = 6;
            // 
            // lblMiddleInitial
            // 
            this.lblMiddleInitial.AutoSize = true;
            this.lblMiddleInitial.Location = new System.Drawing.Point(3, 0);
            this.lblMiddleInitial.Name = "lblMiddleInitial";
            this.lblMiddleInitial.Size = new System.Drawing.Size(25, 13);
            this.lblMiddleInitial.TabIndex = 2;
            this.lblMiddleInitial.Text = "M.I.";
            // 
            // txtMiddleInitial
            // 
            this.txtMiddleInitial.Location = new System.Drawing.Point(3, 16);
            this.txtMiddleInitial.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMiddleInitial.MaxLength = 1;
            this.txtMiddleInitial.Name = "txtMiddleInitial";
            this.txtMiddleInitial.Size = new System.Drawing.Size(25, 20);
            this.txtMiddleInitial.TabIndex = 0;
            // 
            // panelLast
            // 
            this.panelLast.AutoSize = true;
            this.panelLast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLast.Controls.Add(this.lblLastName);
            this.panelLast.Controls.Add(this.txtLastName);
            this.panelLast.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLast.Location = new System.Drawing.Point(180, 3);
            this.panelLast.Margin = new System.Windows.Forms.Padding(0);
            this.panelLast.Name = "panelLast";
            this.panelLast.Size = new System.Drawing.Size(134, 39);
            this.panelLast.TabIndex = 7;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(3, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(27, 13);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(3, 16);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtLastName.MaxLength = 64;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(116, 20);
            this.txtLastName.TabIndex = 0;
            // 
            // panelSuffix
            // 
            this.panelSuffix.AutoSize = true;
            this.panelSuffix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSuffix.Controls.Add(this.lblSuffix);
            this.panelSuffix.Controls.Add(this.txtSuffix);
            this.panelSuffix.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSuffix.Location = new System.Drawing.Point(314, 3);
            this.panelSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.panelSuffix.Name = "panelSuffix";
            this.panelSuffix.Size = new System.Drawing.Size(102, 39);
            this.panelSuffix.TabIndex = 9;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(3, 0);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(33, 13);
            this.lblSuffix.TabIndex = 6;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(3, 16);
            this.txtSuffix.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(84, 20);
            this.txtSuffix.TabIndex = 0;
            // 
            // grpContact
            // 
            this.grpContact.AutoSize = true;
            this.grpContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpContact.Controls.Add(this.panelContactTable);
            this.grpContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpContact.Location = new System.Drawing.Point(3, 73);
            this.grpContact.Name = "grpContact";
            this.grpContact.Size = new System.Drawing.Size(672, 110);
            this.grpContact.TabIndex = 2;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // panelContactTable
            // 
            this.panelContactTable.AutoSize = true;
            this.panelContactTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContactTable.ColumnCount = 1;
            this.panelContactTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelContactTable.Controls.Add(this.panelPhoneContact, 0, 0);
            this.panelContactTable.Controls.Add(this.panelMiscContact, 0, 1);
            this.panelContactTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactTable.Location = new System.Drawing.Point(3, 16);
            this.panelContactTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactTable.Name = "panelContactTable";
            this.panelContactTable.RowCount = 3;
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelContactTable.Size = new System.Drawing.Size(666, 91);
            this.panelContactTable.TabIndex = 0;
            // 
            // panelMiscContact
            // 
            this.panelMiscContact.AutoSize = true;
            this.panelMiscContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiscContact.Controls.Add(this.panelSecondaryOwner);
            this.panelMiscContact.Controls.Add(this.panelEmail);
            this.panelMiscContact.Controls.Add(this.lblEmailConfirmation);
            this.panelMiscContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiscContact.Location = new System.Drawing.Point(3, 48);
            this.panelMiscContact.Name = "panelMiscContact";
            this.panelMiscContact.Size = new System.Drawing.Size(660, 40);
            this.panelMiscContact.TabIndex = 6;
            // 
            // panelSecondaryOwner
            // 
            this.panelSecondaryOwner.AutoSize = true;
            this.panelSecondaryOwner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryOwner.Controls.Add(this.lblSecondaryPhoneOwner);
            this.panelSecondaryOwner.Controls.Add(this.listAltPhoneOwner);
            this.panelSecondaryOwner.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryOwner.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryOwner.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryOwner.Name = "panelSecondaryOwner";
            this.panelSecondaryOwner.Size = new System.Drawing.Size(139, 40);
            this.panelSecondaryOwner.TabIndex = 7;
            // 
            // lblSecondaryPhoneOwner
            // 
            this.lblSecondaryPhoneOwner.AutoSize = true;
            this.lblSecondaryPhoneOwner.Location = new System.Drawing.Point(3, 0);
            this.lblSecondaryPhoneOwner.Name = "lblSecondaryPhoneOwner";
            this.lblSecondaryPhoneOwner.Size = new System.Drawing.Size(126, 13);
            this.lblSecondaryPhoneOwner.TabIndex = 7;
            this.lblSecondaryPhoneOwner.Text = "Secondary Phone Owner";
            // 
            // listAltPhoneOwner
            // 
            this.listAltPhoneOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listAltPhoneOwner.FormattingEnabled = true;
            this.listAltPhoneOwner.Items.AddRange(new object[] {
            "Applicant",
            "Other"});
            this.listAltPhoneOwner.Location = new System.Drawing.Point(3, 16);
            this.listAltPhoneOwner.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.listAltPhoneOwner.Name = "listAltPhoneOwner";
            this.listAltPhoneOwner.Size = new System.Drawing.Size(121, 21);
            this.listAltPhoneOwner.TabIndex = 0;
            // 
            // panelEmail
            // 
            this.panelEmail.AutoSize = true;
            this.panelEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmail.Location = new System.Drawing.Point(139, 0);
            this.panelEmail.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(287, 39);
            this.panelEmail.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(3, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(32, 13);
            this.lblEmail.TabIndex = 7;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(3, 16);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(269, 20);
            this.txtEmail.TabIndex = 0;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblEmailConfirmation
            // 
            this.lblEmailConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblEmailConfirmation.AutoSize = true;
            this.lblEmailConfirmation.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblEmailConfirmation.Location = new System.Drawing.Point(426, 24);
            this.lblEmailConfirmation.Margin = new System.Windows.Forms.Padding(0, 5, 3, 3);
            this.lblEmailConfirmation.Name = "lblEmailConfirmation";
            this.lblEmailConfirmation.Size = new System.Drawing.Size(231, 13);
            this.lblEmailConfirmation.TabIndex = 16;
            this.lblEmailConfirmation.Text = "Please ask the consumer for their email address";
            // 
            // panelEmailForComms
            // 
            this.panelEmailForComms.AutoSize = true;
            this.panelEmailForComms.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmailForComms.Controls.Add(this.lblEmailForComms);
            this.panelEmailForComms.Controls.Add(this.panelEmailForCommsOptions);
            this.panelEmailForComms.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmailForComms.Location = new System.Drawing.Point(474, 0);
            this.panelEmailForComms.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmailForComms.Name = "panelEmailForComms";
            this.panelEmailForComms.Size = new System.Drawing.Size(147, 39);
            this.panelEmailForComms.TabIndex = 23;
            this.panelEmailForComms.Visible = false;
            // 
            // lblEmailForComms
            // 
            this.lblEmailForComms.AutoSize = true;
            this.lblEmailForComms.Location = new System.Drawing.Point(3, 0);
            this.lblEmailForComms.Margin = new System.Windows.Forms.Padding(3, 0, 15, 3);
            this.lblEmailForComms.Name = "lblEmailForComms";
            this.lblEmailForComms.Size = new System.Drawing.Size(129, 13);
            this.lblEmailForComms.TabIndex = 0;
            this.lblEmailForComms.Text = "Use Email For All Comms?";
            // 
            // panelEmailForCommsOptions
            // 
            this.panelEmailForCommsOptions.AutoSize = true;
            this.panelEmailForCommsOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmailForCommsOptions.Controls.Add(this.radioButtonYes);
            this.panelEmailForCommsOptions.Controls.Add(this.radioButtonNo);
            this.panelEmailForCommsOptions.Location = new System.Drawing.Point(0, 16);
            this.panelEmailForCommsOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmailForCommsOptions.Name = "panelEmailForCommsOptions";
            this.panelEmailForCommsOptions.Size = new System.Drawing.Size(94, 23);
            this.panelEmailForCommsOptions.TabIndex = 1;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Location = new System.Drawing.Point(3, 3);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(52, 3);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // panelPhoneContact
            // 
            this.panelPhoneContact.AutoSize = true;
            this.panelPhoneContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPhoneContact.Controls.Add(this.panelPrimaryPhone);
            this.panelPhoneContact.Controls.Add(this.panelSecondaryPhone);
            this.panelPhoneContact.Controls.Add(this.panelHomePhone);
            this.panelPhoneContact.Controls.Add(this.panelCellPhone);
            this.panelPhoneContact.Controls.Add(this.panelBusinessPhone);
            this.panelPhoneContact.Controls.Add(this.panelEmailForComms);
            this.panelPhoneContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPhoneContact.Location = new System.Drawing.Point(3, 3);
            this.panelPhoneContact.Name = "panelPhoneContact";
            this.panelPhoneContact.Size = new System.Drawing.Size(660, 39);
            this.panelPhoneContact.TabIndex = 5;
            // 
            // panelPrimaryPhone
            // 
            this.panelPrimaryPhone.AutoSize = true;
            this.panelPrimaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryPhone.Controls.Add(this.lblPrimaryPhone);
            this.panelPrimaryPhone.Controls.Add(this.txtPrimaryPhone);
            this.panelPrimaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryPhone.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryPhone.Name = "panelPrimaryPhone";
            this.panelPrimaryPhone.Size = new System.Drawing.Size(94, 39);
            this.panelPrimaryPhone.TabIndex = 6;
            // 
            // lblPrimaryPhone
            // 
            this.lblPrimaryPhone.AutoSize = true;
            this.lblPrimaryPhone.Location = new System.Drawing.Point(3, 0);
            this.lblPrimaryPhone.Name = "lblPrimaryPhone";
            this.lblPrimaryPhone.Size = new System.Drawing.Size(75, 13);
            this.lblPrimaryPhone.TabIndex = 3;
            this.lblPrimaryPhone.Text = "Primary Phone";
            // 
            // txtPrimaryPhone
            // 
            this.txtPrimaryPhone.AccessibleName = "Home Phone";
            this.txtPrimaryPhone.Location = new System.Drawing.Point(3, 16);
            this.txtPrimaryPhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtPrimaryPhone.Mask = "000-000-0000";
            this.txtPrimaryPhone.Name = "txtPrimaryPhone";
            this.txtPrimaryPhone.Size = new System.Drawing.Size(76, 20);
            this.txtPrimaryPhone.TabIndex = 0;
            this.txtPrimaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelSecondaryPhone
            // 
            this.panelSecondaryPhone.AutoSize = true;
            this.panelSecondaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryPhone.Controls.Add(this.lblSecondaryPhone);
            this.panelSecondaryPhone.Controls.Add(this.txtSecondaryPhone);
            this.panelSecondaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryPhone.Location = new System.Drawing.Point(94, 0);
            this.panelSecondaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryPhone.Name = "panelSecondaryPhone";
            this.panelSecondaryPhone.Size = new System.Drawing.Size(98, 39);
            this.panelSecondaryPhone.TabIndex = 6;
            // 
            // lblSecondaryPhone
            // 
            this.lblSecondaryPhone.AutoSize = true;
            this.lblSecondaryPhone.Location = new System.Drawing.Point(3, 0);
            this.lblSecondaryPhone.Name = "lblSecondaryPhone";
            this.lblSecondaryPhone.Size = new System.Drawing.Size(92, 13);
            this.lblSecondaryPhone.TabIndex = 3;
            this.lblSecondaryPhone.Text = "Secondary Phone";
            // 
            // txtSecondaryPhone
            // 
            this.txtSecondaryPhone.Location = new System.Drawing.Point(3, 16);
            this.txtSecondaryPhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSecondaryPhone.Mask = "000-000-0000";
            this.txtSecondaryPhone.Name = "txtSecondaryPhone";
            this.txtSecondaryPhone.Size = new System.Drawing.Size(76, 20);
            this.txtSecondaryPhone.TabIndex = 0;
            this.txtSecondaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelHomePhone
            // 
            this.panelHomePhone.AutoSize = true;
            this.panelHomePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHomePhone.Controls.Add(this.lblHomePhone);
            this.panelHomePhone.Controls.Add(this.txtHomePhone);
            this.panelHomePhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelHomePhone.Location = new System.Drawing.Point(192, 0);
            this.panelHomePhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelHomePhone.Name = "panelHomePhone";
            this.panelHomePhone.Size = new System.Drawing.Size(94, 39);
            this.panelHomePhone.TabIndex = 6;
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = true;
            this.lblHomePhone.Location = new System.Drawing.Point(3, 0);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(69, 13);
            this.lblHomePhone.TabIndex = 1;
            this.lblHomePhone.Text = "Home Phone";
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.AccessibleName = "Home Phone";
            this.txtHomePhone.Location = new System.Drawing.Point(3, 16);
            this.txtHomePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtHomePhone.Mask = "000-000-0000";
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(76, 20);
            this.txtHomePhone.TabIndex = 0;
            this.txtHomePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelCellPhone
            // 
            this.panelCellPhone.AutoSize = true;
            this.panelCellPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCellPhone.Controls.Add(this.lblMobilePhone);
            this.panelCellPhone.Controls.Add(this.txtMobilePhone);
            this.panelCellPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCellPhone.Location = new System.Drawing.Point(286, 0);
            this.panelCellPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelCellPhone.Name = "panelCellPhone";
            this.panelCellPhone.Size = new System.Drawing.Size(94, 39);
            this.panelCellPhone.TabIndex = 6;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(3, 0);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(72, 13);
            this.lblMobilePhone.TabIndex = 5;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(3, 16);
            this.txtMobilePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(76, 20);
            this.txtMobilePhone.TabIndex = 0;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMobilePhone.Enter += new System.EventHandler(this.txtMobilePhone_Enter);
            this.txtMobilePhone.Leave += new System.EventHandler(this.txtMobilePhone_Leave);
            // 
            // panelBusinessPhone
            // 
            this.panelBusinessPhone.AutoSize = true;
            this.panelBusinessPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBusinessPhone.Controls.Add(this.lblBusinessPhone);
            this.panelBusinessPhone.Controls.Add(this.txtBusinessPhone);
            this.panelBusinessPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBusinessPhone.Location = new System.Drawing.Point(380, 0);
            this.panelBusinessPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelBusinessPhone.Name = "panelBusinessPhone";
            this.panelBusinessPhone.Size = new System.Drawing.Size(94, 39);
            this.panelBusinessPhone.TabIndex = 6;
            // 
            // lblBusinessPhone
            // 
            this.lblBusinessPhone.AutoSize = true;
            this.lblBusinessPhone.Location = new System.Drawing.Point(3, 0);
            this.lblBusinessPhone.Name = "lblBusinessPhone";
            this.lblBusinessPhone.Size = new System.Drawing.Size(83, 13);
            this.lblBusinessPhone.TabIndex = 6;
            this.lblBusinessPhone.Text = "Business Phone";
            // 
            // txtBusinessPhone
            // 
            this.txtBusinessPhone.Location = new System.Drawing.Point(3, 16);
            this.txtBusinessPhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtBusinessPhone.Mask = "000-000-0000";
            this.txtBusinessPhone.Name = "txtBusinessPhone";
            this.txtBusinessPhone.Size = new System.Drawing.Size(76, 20);
            this.txtBusinessPhone.TabIndex = 0;
            this.txtBusinessPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelMobileCode
            // 
            this.panelMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelMobileCode.AutoSize = true;
            this.panelMobileCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMobileCode.Controls.Add(this.lblVerificationCode);
            this.panelMobileCode.Controls.Add(this.txtMobileCode);
            this.panelMobileCode.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMobileCode.Location = new System.Drawing.Point(0, 0);
            this.panelMobileCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelMobileCode.Name = "panelMobileCode";
            this.panelMobileCode.Size = new System.Drawing.Size(130, 39);
            this.panelMobileCode.TabIndex = 1;
            // 
            // lblVerificationCode
            // 
            this.lblVerificationCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerificationCode.AutoSize = true;
            this.lblVerificationCode.Location = new System.Drawing.Point(3, 0);
            this.lblVerificationCode.Name = "lblVerificationCode";
            this.lblVerificationCode.Size = new System.Drawing.Size(124, 13);
            this.lblVerificationCode.TabIndex = 10;
            this.lblVerificationCode.Text = "Mobile Verification Code:";
            // 
            // txtMobileCode
            // 
            this.txtMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMobileCode.Enabled = false;
            this.txtMobileCode.Location = new System.Drawing.Point(3, 16);
            this.txtMobileCode.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMobileCode.Name = "txtMobileCode";
            this.txtMobileCode.Size = new System.Drawing.Size(76, 20);
            this.txtMobileCode.TabIndex = 11;
            this.txtMobileCode.Enter += new System.EventHandler(this.txtMobileCode_Enter);
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnVerify.Enabled = false;
            this.btnVerify.Location = new System.Drawing.Point(3, 3);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(71, 23);
            this.btnVerify.TabIndex = 12;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // lblVerify
            // 
            this.lblVerify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerify.AutoSize = true;
            this.lblVerify.Location = new System.Drawing.Point(80, 13);
            this.lblVerify.Margin = new System.Windows.Forms.Padding(3, 10, 25, 0);
            this.lblVerify.Name = "lblVerify";
            this.lblVerify.Size = new System.Drawing.Size(62, 13);
            this.lblVerify.TabIndex = 10;
            this.lblVerify.Text = "Not Verified";
            // 
            // btnSendPin
            // 
            this.btnSendPin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSendPin.Location = new System.Drawing.Point(133, 13);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new System.Drawing.Size(75, 23);
            this.btnSendPin.TabIndex = 12;
            this.btnSendPin.Text = "Send Code";
            this.btnSendPin.UseVisualStyleBackColor = true;
            this.btnSendPin.Click += new System.EventHandler(this.btnSendPin_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClear.Location = new System.Drawing.Point(214, 13);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpMobileVerification, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpContact, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpName, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(678, 291);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // grpMobileVerification
            // 
            this.grpMobileVerification.AutoSize = true;
            this.grpMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpMobileVerification.Controls.Add(this.tableMobileVerification);
            this.grpMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMobileVerification.Location = new System.Drawing.Point(3, 189);
            this.grpMobileVerification.Name = "grpMobileVerification";
            this.grpMobileVerification.Size = new System.Drawing.Size(672, 99);
            this.grpMobileVerification.TabIndex = 5;
            this.grpMobileVerification.TabStop = false;
            this.grpMobileVerification.Text = "Mobile Verification";
            // 
            // tableMobileVerification
            // 
            this.tableMobileVerification.AutoSize = true;
            this.tableMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMobileVerification.ColumnCount = 1;
            this.tableMobileVerification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMobileVerification.Controls.Add(this.flowVerification, 0, 1);
            this.tableMobileVerification.Controls.Add(this.flowMobileVerification, 0, 0);
            this.tableMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMobileVerification.Location = new System.Drawing.Point(3, 16);
            this.tableMobileVerification.Name = "tableMobileVerification";
            this.tableMobileVerification.RowCount = 2;
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMobileVerification.Size = new System.Drawing.Size(666, 80);
            this.tableMobileVerification.TabIndex = 0;
            // 
            // flowVerification
            // 
            this.flowVerification.AutoSize = true;
            this.flowVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowVerification.Controls.Add(this.btnVerify);
            this.flowVerification.Controls.Add(this.lblVerify);
            this.flowVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowVerification.Location = new System.Drawing.Point(3, 48);
            this.flowVerification.Name = "flowVerification";
            this.flowVerification.Size = new System.Drawing.Size(660, 29);
            this.flowVerification.TabIndex = 7;
            // 
            // flowMobileVerification
            // 
            this.flowMobileVerification.AutoSize = true;
            this.flowMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowMobileVerification.Controls.Add(this.panelMobileCode);
            this.flowMobileVerification.Controls.Add(this.btnSendPin);
            this.flowMobileVerification.Controls.Add(this.btnClear);
            this.flowMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMobileVerification.Location = new System.Drawing.Point(3, 3);
            this.flowMobileVerification.Name = "flowMobileVerification";
            this.flowMobileVerification.Size = new System.Drawing.Size(660, 39);
            this.flowMobileVerification.TabIndex = 6;
            // 
            // NameContactPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "NameContactPanel";
            this.Size = new System.Drawing.Size(678, 291);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.flowLayoutPanelName.ResumeLayout(false);
            this.flowLayoutPanelName.PerformLayout();
            this.panelFirst.ResumeLayout(false);
            this.panelFirst.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.panelLast.ResumeLayout(false);
            this.panelLast.PerformLayout();
            this.panelSuffix.ResumeLayout(false);
            this.panelSuffix.PerformLayout();
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.panelContactTable.ResumeLayout(false);
            this.panelContactTable.PerformLayout();
            this.panelMiscContact.ResumeLayout(false);
            this.panelMiscContact.PerformLayout();
            this.panelSecondaryOwner.ResumeLayout(false);
            this.panelSecondaryOwner.PerformLayout();
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            this.panelEmailForComms.ResumeLayout(false);
            this.panelEmailForComms.PerformLayout();
            this.panelEmailForCommsOptions.ResumeLayout(false);
            this.panelEmailForCommsOptions.PerformLayout();
            this.panelPhoneContact.ResumeLayout(false);
            this.panelPhoneContact.PerformLayout();
            this.panelPrimaryPhone.ResumeLayout(false);
            this.panelPrimaryPhone.PerformLayout();
            this.panelSecondaryPhone.ResumeLayout(false);
            this.panelSecondaryPhone.PerformLayout();
            this.panelHomePhone.ResumeLayout(false);
            this.panelHomePhone.PerformLayout();
            this.panelCellPhone.ResumeLayout(false);
            this.panelCellPhone.PerformLayout();
            this.panelBusinessPhone.ResumeLayout(false);
            this.panelBusinessPhone.PerformLayout();
            this.panelMobileCode.ResumeLayout(false);
            this.panelMobileCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpMobileVerification.ResumeLayout(false);
            this.grpMobileVerification.PerformLayout();
            this.tableMobileVerification.ResumeLayout(false);
            this.tableMobileVerification.PerformLayout();
            this.flowVerification.ResumeLayout(false);
            this.flowVerification.PerformLayout();
            this.flowMobileVerification.ResumeLayout(false);
            this.flowMobileVerification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }
}
