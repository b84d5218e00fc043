/*
 * Fills a WinForms panel with an applicant's or co-applicant's identity data (birth date, SSN,
 * primary photo ID and secondary ID) read from a CreditApplicationController, and writes edits
 * back to it. The constructor builds the designer controls. InitializePanel then loads values and
 * labels, hides every control whose label text comes back empty, registers each input with one
 * ControlValidationHandler and collects the required fields used for focus. The first time the
 * panel is shown, SetPanelShown may ask the card reader's PIN pad for a missing DOB or SSN, then
 * wires the sensitive-data handlers and focuses the first empty required control. ValidatePanel
 * only checks values; ApplyCreditAppValues checks them and, if all pass, writes them into the
 * controller; GetPanelValues returns them converted to dates, one-letter codes and state
 * abbreviations.
 */
using IxtaNia.GardaTro;
using ValviVel.CreditFacility;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Credit Application Panel for the Identification information.
    /// </summary>
    internal partial class IdPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Set once at the end of InitializePanel from the visibility of the two group boxes, and
        /// not recomputed afterwards.
        /// </summary>
        private bool _hasVisibleFields;

        /// <summary>
        /// Returned by ToString; InitializePanel adds a prefix for a co-applicant, giving
        /// "Co-Applicant Identification".
        /// </summary>
        private string panelName = "Identification";
        /// <summary>
        /// Selects the CO_ field ids instead of the primary applicant's ids throughout this class,
        /// and the "CO APPLICANT" title sent with PIN pad prompts.
        /// </summary>
        private readonly bool _coApplicant;
        /// <summary>
        /// Becomes true after a passing ValidatePanel, or once SetPanelShown has run a PIN pad
        /// prompt; after that SetPanelShown does not prompt again.
        /// </summary>
        private bool _allDataPrompted;
        /// <summary>
        /// Passed to ValidateItems to decide whether error icons are set. ValidatePanel overwrites
        /// it, and ApplyCreditAppValues forces it to true only for the length of its own call.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// False until the first SetPanelShown(true) has moved focus; while it is false,
        /// FocusNextRequiredControl passes over empty promptable fields.
        /// </summary>
        private bool _focusInitialized;

        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// Both handlers are created in InitializePrimaryId but are configured for PIN pad entry
        /// only in SetPanelShown, after any initial prompt.
        /// </summary>
        private SensitiveDataFieldHandler _ssnSensitiveDataHandler;
        private SensitiveDataFieldHandler _dobSensitiveDataHandler;
        /// <summary>
        /// Every input control of both groups is registered here, so ValidatePanelPanelGroups can
        /// validate the whole panel in one call.
        /// </summary>
        private ControlValidationHandler _controlValidationHandler;

        private MultiSelectFieldControl _photoIdField;
        /// <summary>
        /// Maps each required field object to its input control; filled once at construction and
        /// walked by FocusNextRequiredControl.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Construct a new IdPanel.
        /// </summary>
        /// <param name="creditApplicationController">The credit app controller from which to populate
        /// the controls.</param>
        /// <param name="cardReaderMgr">The card reader manager to use.</param>
        /// <param name="coApplicant">If this is for a co-applicant or not.</param>
        public IdPanel(CreditApplicationController creditApplicationController, CardReaderMgr cardReaderMgr,
            bool coApplicant)
        {
            _creditAppController = creditApplicationController;
            _cardReaderMgr = cardReaderMgr;
            _coApplicant = coApplicant;
            _requiredFields = new Dictionary<CreditAppField, Control>();

            // The designer controls must exist before InitializePanel sets their text, items and
            // visibility.
            InitializeComponent();

            InitializePanel();
        }

        private void InitializePanel()
        {
            // Must be built before InitializePrimaryId and InitializeSecondaryId, because both add
            // validation items to it.
            _controlValidationHandler = new ControlValidationHandler(errors);

            InitializePrimaryId();
            InitializeSecondaryId();

            if (_coApplicant)
            {
                panelName = "Co-Applicant " + panelName;
            }

            // Read after both initializers have set group visibility, so a group whose labels all
            // came back empty does not count.
            _hasVisibleFields = grpPrimary.Visible || grpSecondary.Visible;

            // Runs last, after visibility is settled; whether a control is visible is checked
            // again later, at focus time.
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Initializes all the controls for the Primary Id group box.
        /// </summary>
        private void InitializePrimaryId()
        {
            // With no controller, the designer defaults stay in place and no validation items are
            // added for the primary group.
            if (_creditAppController != null)
            {
                // Each id takes its co-applicant variant when _coApplicant is set; the same six
                // choices are repeated in SetValuesInPrimaryGroup and GetPanelValues and must stay
                // in step with these.
                var dobField = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
                var ssnField = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
                var idTypeField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
                var idNumberField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
                var stateField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
                var idExpField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;

                var dob = _creditAppController.GetField(dobField).GetValue();
                var ssn = _creditAppController.GetField(ssnField).GetValue();
                var idType = _creditAppController.GetField(idTypeField).GetValue();
                var idNumber = _creditAppController.GetField(idNumberField).GetValue();
                var state = _creditAppController.GetField(stateField).GetValue();
                var idExp = _creditAppController.GetField(idExpField).GetValue();

                // Label text comes from the controller; an empty string here later hides the
                // matching panel.
                lblDob.Text = _creditAppController.GetLabelText(dobField);
                lblSSN.Text = _creditAppController.GetLabelText(ssnField);
                lblPrimaryId.Text = _creditAppController.GetLabelText(idTypeField);
                lblDlNumber.Text = _creditAppController.GetLabelText(idNumberField);
                lblDlState.Text = _creditAppController.GetLabelText(stateField);
                lblDlExp.Text = _creditAppController.GetLabelText(idExpField);

                cmbDLState.Items.AddRange(USStates.StateNames);
                // Must run before the stored id type is applied below, since it fills the list and
                // selects the first item.
                PopulatePhotoIdTypes();

                // '\0' turns the password character off, so the DOB digits are hidden only when
                // the card reader supports sensitive-data prompts.
                txtDOB.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';

                // A value that is null or of another type leaves its control at the designer
                // default; every field below follows the same pattern.
                if (dob != null && dob is DateTime)
                {
                    // Two-digit month, two-digit day and four-digit year fill the 00/00/0000 mask
                    // exactly.
                    txtDOB.Text = ((DateTime)dob).ToString("MM/dd/yyyy");
                }

                if (ssn != null && ssn is string)
                {
                    txtSSN.Text = (string)ssn;
                }

                if (idNumber != null && idNumber is string)
                {
                    txtDLNum.Text = (string)idNumber;
                }

                if (state != null && state is string)
                {
                    // SelectState takes either a full name or a two-letter code and resolves both
                    // through USStates.StateName.
                    SelectState(cmbDLState, (string)state);
                }

                if (idExp != null && idExp is string)
                {
                    txtDLExp.Text = (string)idExp;
                }

                if (idType != null && idType is string)
                {
                    // Applied after PopulatePhotoIdTypes has selected the first item, so a stored
                    // type replaces that default when it matches an item.
                    cmbIdType.Text = (string)idType;
                }

                // Each handler ties one text box to one PIN pad prompt and tags that prompt with
                // the applicant title.
                _ssnSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[]
                {
                    txtSSN,
                }, new PinPadPrompts[] { PinPadPrompts.SSN })
                {
                    UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ?
                        "CO APPLICANT" : "PRIMARY APPLICANT")
                };

                _dobSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[]
                {
                    txtDOB,
                }, new PinPadPrompts[] { PinPadPrompts.DOB })
                {
                    UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ?
                        "CO APPLICANT" : "PRIMARY APPLICANT")
                };

                // A panel is shown only when its label text is non-empty, and each enclosing panel
                // and the group box are shown if any of their children are.
                panelDOB.Visible = !string.IsNullOrEmpty(lblDob.Text);
                panelSSN.Visible = !string.IsNullOrEmpty(lblSSN.Text);
                panelPrimaryIdType.Visible = !string.IsNullOrEmpty(lblPrimaryId.Text);
                panelPrimaryIdNumber.Visible = !string.IsNullOrEmpty(lblDlNumber.Text);
                panelPrimaryIdState.Visible = !string.IsNullOrEmpty(lblDlState.Text);
                panelPrimaryIdExp.Visible = !string.IsNullOrEmpty(lblDlExp.Text);

                panelPrimaryIdInfo.Visible = panelDOB.Visible || panelSSN.Visible;
                panelPrimaryIdTypes.Visible = panelPrimaryIdType.Visible || panelPrimaryIdNumber.Visible;
                panelPrimaryIdDetails.Visible = panelPrimaryIdState.Visible || panelPrimaryIdExp.Visible;
                grpPrimary.Visible = panelPrimaryIdInfo.Visible || panelPrimaryIdTypes.Visible || panelPrimaryIdDetails.Visible;

                // Each input serves as both the validated control and the error target, is bound
                // to its field, and uses string validation.
                _controlValidationHandler.AddValidationItem(txtDOB, txtDOB, _creditAppController.GetField(dobField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSSN, txtSSN, _creditAppController.GetField(ssnField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbIdType, cmbIdType, _creditAppController.GetField(idTypeField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtDLNum, txtDLNum, _creditAppController.GetField(idNumberField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbDLState, cmbDLState, _creditAppController.GetField(stateField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtDLExp, txtDLExp, _creditAppController.GetField(idExpField),
                    ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Initializes all the controls for the Secondary Id group box.
        /// </summary>
        private void InitializeSecondaryId()
        {
            // Same null guard as in the primary group.
            if (_creditAppController != null)
            {
                var secondaryIdField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
                var secondaryIdIssuer = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
                var secondaryExpField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

                var secondaryId = _creditAppController.GetField(secondaryIdField).GetValue();
                var issuer = _creditAppController.GetField(secondaryIdIssuer).GetValue();
                var secondaryIdExp = _creditAppController.GetField(secondaryExpField).GetValue();

                lblSecondaryId.Text = _creditAppController.GetLabelText(secondaryIdField);
                lblSecondaryIdIssuer.Text = _creditAppController.GetLabelText(secondaryIdIssuer);
                lblSecondaryExp.Text = _creditAppController.GetLabelText(secondaryExpField);

                cmbSecondaryIdType.Items.AddRange(CreditAppUtil.SecondaryIdTypes);

                if (secondaryId != null && secondaryId is string)
                {
                    // A stored value is selected only if it appears in SecondaryIdTypes.
                    SelectSecondaryIdType((string)secondaryId);
                }

                if (issuer != null && issuer is string)
                {
                    txtSecondaryIdIssuer.Text = (string)issuer;
                }

                // The stored expiry must parse as a date. It is shown as a two-digit month
                // followed by a two-digit year, and those four digits fill the 00/00 mask around
                // its slash.
                if (secondaryIdExp != null && secondaryIdExp is string &&
                    DateTime.TryParse((string)secondaryIdExp, out var iExp))
                {
                    txtSecondaryExp.Text = iExp.ToString("MMyy");
                }

                // Same visibility rule as the primary group: an empty label hides its panel, and
                // the containers follow their children.
                panelSecondaryIdType.Visible = !string.IsNullOrEmpty(lblSecondaryId.Text);
                panelSecondaryIdIssuer.Visible = !string.IsNullOrEmpty(lblSecondaryIdIssuer.Text);
                panelSecondaryExp.Visible = !string.IsNullOrEmpty(lblSecondaryExp.Text);

                panelSecondaryIdTypes.Visible = panelSecondaryIdType.Visible || panelSecondaryIdIssuer.Visible;
                panelSecondaryIdDetails.Visible = panelSecondaryExp.Visible;
                grpSecondary.Visible = panelSecondaryIdTypes.Visible || panelSecondaryIdDetails.Visible;

                _controlValidationHandler.AddValidationItem(cmbSecondaryIdType, cmbSecondaryIdType, _creditAppController.GetField(secondaryIdField),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryIdIssuer, txtSecondaryIdIssuer, _creditAppController.GetField(secondaryIdIssuer),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryExp, txtSecondaryExp, _creditAppController.GetField(secondaryExpField),
                    ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Returns true if the panel has visible fields else false.
        /// </summary>
        /// <returns>True if the panel has visible fields, else false.</returns>
        public bool HasVisibleFields()
        {
            // Fixed at construction; see InitializePanel.
            return _hasVisibleFields;
        }

        /// <summary>
        /// Validates the panel to see if the controls have acceptable values.
        /// Sets the error flags if "setErrorFlags" is set.
        /// </summary>
        /// <param name="setErrorFlags">Determines if the error flags are set.</param>
        /// <returns>true if panel validation is acceptable, otherwise false.</returns>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Kept in a field rather than only passed along, so ApplyCreditAppValues can restore
            // this choice after its own call.
            _setErrors = setErrorFlags;
            // Clears any icons left from an earlier pass before the handler sets new ones.
            errors.Clear();

            // Passing false only checks the values and writes nothing to the controller.
            var noError = ValidatePanelPanelGroups(false);

            if (noError)
            {
                // A panel that already validates needs no PIN pad prompt the next time
                // SetPanelShown runs.
                _allDataPrompted = true;
            }

            return noError;
        }

        /// <summary>
        /// Validates the panel to see if the controls have acceptable values.
        /// </summary>
        /// <returns>true if panel validation is acceptable, otherwise false.</returns>
        public bool ValidatePanelPanelGroups(bool setValue)
        {
            bool noError = true;
            // Layout is suspended so that any error icons set during validation are laid out once,
            // at ResumeLayout.
            SuspendLayout();

            // The result comes from the handler's check of every registered item, which sets icons
            // only when _setErrors is true.
            noError &= _controlValidationHandler.ValidateItems(_setErrors);

            //Set CreditAppController values if no Error present
            if (noError && setValue)
            {
                // Values are written only when every item passed and the caller asked for it; a
                // failure leaves the controller untouched.
                SetValuesInPrimaryGroup();
                SetValuesInSecondaryGroup();
            }

            ResumeLayout();

            return noError;
        }

        /// <summary>
        /// Sets the values of the Primary Id as necessary in the CreditAppController.
        /// </summary>
        private void SetValuesInPrimaryGroup()
        {
            var dobField = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
            var ssnField = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
            var idTypeField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
            var idNumberField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
            var stateField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
            var idExpField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;

            // Trim removes the spaces that unfilled mask positions leave in the text of the DOB
            // and SSN boxes.
            String dob = txtDOB.Text.Trim();
            String ssn = txtSSN.Text.Trim();
            String idType = cmbIdType.Text;
            String idNumber = txtDLNum.Text;
            String state = cmbDLState.Text;
            String idExp = txtDLExp.Text;

            // Non-GardaTro applications store a one-letter code: "Driver License" becomes "D", and
            // any other text, including empty, becomes "O". GardaTro keeps the selected text.
            // GetPanelValues applies the same mapping.
            if (!CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
            {
                if (idType == "Driver License")
                {
                    idType = "D";
                }
                else
                {
                    idType = "O";
                }
            }

            if (_creditAppController != null)
            {
                // All six values are written as strings, including the DOB, which GetPanelValues
                // returns as a DateTime instead.
                _creditAppController.SetField(dobField, dob, true);
                _creditAppController.SetField(ssnField, ssn, true);
                _creditAppController.SetField(idTypeField, idType, true);
                _creditAppController.SetField(idNumberField, idNumber, true);
                _creditAppController.SetField(stateField, state, true);
                _creditAppController.SetField(idExpField, idExp, true);
            }
        }

        /// <summary>
        /// Sets the values of the Secondary Id as necessary in the CreditAppController.
        /// </summary>
        private void SetValuesInSecondaryGroup()
        {
            var secondaryIdField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
            var secondaryIdIssuer = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
            var secondaryExpField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

            // SelectedItem is null when nothing is selected, so a null is then stored for the
            // secondary id type.
            String secondaryId = (string)cmbSecondaryIdType.SelectedItem;
            String issuer = txtSecondaryIdIssuer.Text;
            String idExp = txtSecondaryExp.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(secondaryIdField, secondaryId, true);
                _creditAppController.SetField(secondaryIdIssuer, issuer, true);
                // Stored as the mask text, with its slash, rather than as a date.
                _creditAppController.SetField(secondaryExpField, idExp, true);
            }
        }

        /// <summary>
        /// Get the name of the panel.
        /// </summary>
        /// <returns>The panel's name.</returns>
        public override String ToString()
        {
            return panelName;
        }

        /// <summary>
        /// Selects the case insensitive state value in the combo box.
        /// If the state isn't in the list, don't select anything.
        /// </summary>
        /// <param name="cmb">The combo box to select for.</param>
        /// <param name="state">Can be state name or abbreviation.</param>
        private void SelectState(ComboBox cmb, String state)
        {
            // Null or empty input leaves the combo box as it is.
            if (!String.IsNullOrEmpty(state))
            {
                // The combo box holds full names taken from USStates.StateNames, so codes and
                // names alike are converted to a name through USStates.StateName.
                if (state.Length == 2)
                {
                    cmb.Text = USStates.StateName(state);
                }
                else
                {
                    cmb.Text = USStates.StateName(state);
                }
            }
        }

        /// <summary>
        /// Selects the case insentive secondark id type in the combo box.
        /// If the idType doesn't match anything, don't select.
        /// </summary>
        /// <param name="idType">The passed id type value to select.</param>
        private void SelectSecondaryIdType(String idType)
        {
            // Contains uses the default string equality, so the stored value must match a list
            // entry exactly.
            if (CreditAppUtil.SecondaryIdTypes.Contains(idType))
            {
                cmbSecondaryIdType.Text = idType;
            }
        }

        /// <summary>
        /// Adds the list of Photo ID types to the Id combobox if
        /// synchrony, callaria or gardatro.
        /// Defaults to driver's license.
        /// </summary>
        private void PopulatePhotoIdTypes()
        {
            if (_creditAppController != null)
            {
                // The checks run in order and the first matching application type decides the
                // list; any other type gets only "Driver License".
                if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                {
                    cmbIdType.Items.AddRange(CreditAppUtil.PhotoIdTypes);
                }
                else if (CreditAppUtil.IsCallaria(_creditAppController.NextApplication))
                {
                    cmbIdType.Items.AddRange(CreditAppUtil.CallariaPhotoIdTypes);
                }
                else if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
                {
                    // The field is kept only for GardaTro, and its keys become the combo items.
                    _photoIdField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PhotoIds);

                    // The keys are copied into an array so they can be added with a single
                    // AddRange call.
                    var photoIdValues = new String[_photoIdField.Keys.Count];
                    _photoIdField.Keys.CopyTo(photoIdValues, 0);

                    cmbIdType.Items.AddRange(photoIdValues);
                }
                else
                {
                    // Defaults to Driver's license regardless of application type
                    cmbIdType.Items.Add("Driver License");
                }

                if (cmbIdType.Items.Count > 0)
                {
                    // Selecting the first item gives a default; InitializePrimaryId may then
                    // replace it with a stored value.
                    cmbIdType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Applies the credit app values.
        /// </summary>
        /// <returns>true if panel validates.</returns>
        public bool ApplyCreditAppValues()
        {
            // Errors are always shown here, and the flag set by an earlier ValidatePanel call is
            // restored afterwards.
            var tempSetError = _setErrors;
            _setErrors = true;
            // Passing true makes a passing validation write both groups into the controller.
            var noError = ValidatePanelPanelGroups(true);
            _setErrors = tempSetError;

            return noError;
        }

        /// <summary>
        /// Only a call with true does anything. The first showing may prompt on the PIN pad, and
        /// every showing reconfigures the two sensitive-data handlers.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            if (shown)
            {
                var supportsSensitiveDataPrompts = _cardReaderMgr.SupportsSensitiveDataPrompts;

                //Prompt for SSN and DOB if not already filled in.
                if (_creditAppController.IsNextAppPaperless() && supportsSensitiveDataPrompts &&
                    !_allDataPrompted)
                {
                    // A prompt is queued only for a field whose label is visible and whose box
                    // holds no digits; for example, an unfilled SSN mask reduces to an empty digit
                    // string and is queued.
                    var prompts = new List<PinPadPrompts>();
                    if (lblDob.Visible && string.IsNullOrEmpty(Validation.DigitsOnly(txtDOB.Text)))
                    {
                        prompts.Add(PinPadPrompts.DOB);
                    }
                    if (lblSSN.Visible && string.IsNullOrEmpty(Validation.DigitsOnly(txtSSN.Text)))
                    {
                        prompts.Add(PinPadPrompts.SSN);
                    }

                    if (prompts.Count > 0)
                    {
                        var promptsArray = prompts.ToArray();
                        string message;
                        var titlePairs = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ?
                            "CO APPLICANT" : "PRIMARY APPLICANT");

                        // promptsArray is passed by ref and read back afterwards, so the results
                        // come from the array the card reader returns.
                        if (_cardReaderMgr.PromptForSensitiveData(this, ref promptsArray, out message, titlePairs))
                        {
                            //Set values based on whatever was promted.
                            foreach (var prompt in promptsArray)
                            {
                                // Results are matched by PromptId, and an SSN_ITIN result also
                                // fills the SSN box.
                                if (prompt.PromptId == PinPadPrompts.DOB.PromptId)
                                {
                                    txtDOB.Text = prompt.Result;
                                }
                                else if (prompt.PromptId == PinPadPrompts.SSN.PromptId ||
                                    prompt.PromptId == PinPadPrompts.SSN_ITIN.PromptId)
                                {
                                    txtSSN.Text = prompt.Result;
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(message))
                        {
                            // After the message is shown, each prompt's Error decides whether its
                            // handler keeps PIN pad entry: ERR_INVALID_PROMPT turns it off, and
                            // any other value keeps it on.
                            HardwareMessaging.ShowPromptErrorMessage(this, message);
                            // Do our best to figure out which prompt caused it.
                            foreach (var prompt in promptsArray)
                            {
                                if (prompt.PromptId == PinPadPrompts.DOB.PromptId)
                                {
                                    _dobSensitiveDataHandler.SetSupportsSensitiveData(
                                        prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                }
                                else if (prompt.PromptId == PinPadPrompts.SSN.PromptId)
                                {
                                    _ssnSensitiveDataHandler.SetSupportsSensitiveData(
                                        prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                }
                            }
                        }

                        // Set whether the prompt succeeded or failed, so the PIN pad is asked at
                        // most once for this panel.
                        _allDataPrompted = true;
                    }
                }

                //Set SSN/DOB handlers up once we are done prompting values, to ensure that it doesn't refocus the screen and cause more prompting
                //Focus the SSN control when PIN pad is pressed
                _ssnSensitiveDataHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("SSN",
                    FocusNextRequiredControl));
                _dobSensitiveDataHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("DOB",
                    FocusNextRequiredControl));

                if (!_focusInitialized)
                {
                    // Only the first showing moves focus, and at that point empty promptable
                    // fields are still passed over.
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Gets all the values from the panel for adding to the Credit App.
        /// </summary>
        /// <returns>A dictionary of CreditAppFieldId to COmponent of 
        /// the panel.</returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            // Unlike SetValuesInPrimaryGroup, this returns the dates as DateTime and the state as
            // an abbreviation.
            var panelValues = new Dictionary<CreditAppFieldId, object>();
            var dobField = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
            var ssnField = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
            var idTypeField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
            var idNumberField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
            var stateField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
            var idExpField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;
            var secondaryIdField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
            var secondaryIdIssuer = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
            var secondaryExpField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

            String dob = txtDOB.Text.Trim();
            String ssn = txtSSN.Text.Trim();
            String idType = cmbIdType.Text;
            String idNumber = txtDLNum.Text;
            String state = cmbDLState.Text;
            String idExp = txtDLExp.Text;

            String secondaryIdType = (string)cmbSecondaryIdType.SelectedItem;
            String issuer = txtSecondaryIdIssuer.Text;
            String secondaryIdExp = txtSecondaryExp.Text;

            DateTime dobDate;
            // On a failed parse TryParse sets DateTime.MinValue, and that value is what gets added
            // to the dictionary.
            DateTime.TryParse(dob, out dobDate);

            DateTime idExpDate;
            DateTime.TryParse(idExp, out idExpDate);

            DateTime secondaryIdExpDate;
            // Parsed as MM/yy to match the text of the 00/00 mask on the secondary expiry box.
            DateTime.TryParseExact(secondaryIdExp, "MM/yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out secondaryIdExpDate);

            if (!CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
            {
                if (idType == "Driver License")
                {
                    idType = "D";
                }
                else
                {
                    idType = "O";
                }
            }

            // Add throws on a duplicate key; the nine ids differ for either kind of applicant, so
            // each is added once.
            panelValues.Add(dobField, dobDate);
            panelValues.Add(ssnField, ssn);
            panelValues.Add(idTypeField, idType);
            panelValues.Add(idNumberField, idNumber);
            // The combo box shows full names, and StateAbbr converts the name back to its code.
            panelValues.Add(stateField, USStates.StateAbbr(state));
            panelValues.Add(idExpField, idExpDate);
            panelValues.Add(secondaryIdField, secondaryIdType);
            panelValues.Add(secondaryIdIssuer, issuer);
            panelValues.Add(secondaryExpField, secondaryIdExpDate);

            return panelValues;
        }

        /// <summary>
        /// Determines if the panel is for a co-applicant or not.
        /// </summary>
        /// <returns>True if for a co-applicant else false.</returns>
        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        /// <summary>
        /// Adds the applicable fields from the list to be visited
        /// when focusing.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            // All nine inputs are offered, but only the ones the controller marks as required are
            // kept.
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB, txtDOB);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN, txtSSN);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE, cmbIdType);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER, txtDLNum);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE, cmbDLState);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP, txtDLExp);

            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID, cmbSecondaryIdType);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER, txtSecondaryIdIssuer);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP, txtSecondaryExp);
        }

        /// <summary>
        /// Add the given field and control to the list of required fields
        /// if it is required.
        /// </summary>
        /// <param name="field">The field to check for required.</param>
        /// <param name="control">The control to check for an empty value.</param>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            // The field object returned by GetField, not the id, is the dictionary key, so Add
            // would throw if two ids returned the same object.
            if (_creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Focuses on the next required control in the list that isn't filled in.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var control in _requiredFields)
            {
                // Hidden controls are skipped, so fields removed because of an empty label never
                // take focus.
                if (control.Value.Visible)
                {
                    var inputEmpty = false;
                    MaskedTextBox maskedTextBox;
                    if ((maskedTextBox = control.Value as MaskedTextBox) != null)
                    {
                        // The format is switched to drop prompts and literals so that a mask
                        // showing only its slashes or dashes counts as empty, then restored so
                        // that Text reads as before.
                        var prevMaskFormat = maskedTextBox.TextMaskFormat;

                        maskedTextBox.TextMaskFormat =
                            MaskFormat.ExcludePromptAndLiterals;
                        inputEmpty = string.IsNullOrEmpty(maskedTextBox.Text.Trim());
                        maskedTextBox.TextMaskFormat = prevMaskFormat;
                    }
                    else
                    {
                        // Combo boxes and plain text boxes count as empty when their Text is
                        // empty.
                        inputEmpty = string.IsNullOrEmpty(control.Value.Text);
                    }

                    if (!_focusInitialized)
                    {
                        // Before the first focus, an empty field whose Promptable flag is true is
                        // treated as filled and passed over.
                        inputEmpty = inputEmpty && !control.Key.Promptable;
                    }

                    if (inputEmpty)
                    {
                        // Only the first empty visible control gets focus; break ends the walk
                        // there.
                        control.Value.Focus();
                        break;
                    }
                }
            }
        }
    }
}
