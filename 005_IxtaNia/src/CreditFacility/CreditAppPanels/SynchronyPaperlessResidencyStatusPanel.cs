/*
 * Collects residence status, monthly housing payment, years at residence and a previous address
 * for either the primary applicant or a co-applicant, picking the CO_ or plain field IDs from
 * _coApplicant in every method. The constructor builds the controls and then InitializePanel loads
 * stored values from the CreditApplicationController, takes label text from it to decide which
 * sub-panels are visible, and registers the input controls with a ControlValidationHandler.
 * SetPanelShown can ask for the housing status on the card reader and moves focus to the first
 * empty required control. Radio button changes and edits to years at address write back to the
 * controller at once. Validation checks the registered controls and, when asked, pushes each
 * control's value through its field's SetValue check and then SetField.
 */
using ValviVel.CreditFacility;
using IxtaNia.CreditFacility.CreditApplicationFields;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// This panel is for both Residency Status and Previous Address.  This panel is also used for co-applicant,
    /// however the only different is the co_applicant extension on all Credit App field ID's.
    /// </summary>
    internal partial class SynchronyPaperlessResidencyStatusPanel : UserControl, ICreditApplicationPanel
    {

        /// <summary>
        /// Computed once at the end of InitializePanel from the two group boxes; later visibility
        /// changes do not update it.
        /// </summary>
        private bool _hasVisibleGroups;
        private bool _coApplicant;
        private bool _initialized = false;
        /// <summary>
        /// Becomes true only when HandleRentStatusChange finds a checked radio button; until then
        /// ValidatePanel reports invalid and SetPanelShown may still run the card reader prompt.
        /// </summary>
        private bool _dataPrompted = false;
        /// <summary>
        /// Set by SetPanelShown; ValidatePanelGroups treats an unshown panel as invalid unless
        /// _missingDataPrompted is set.
        /// </summary>
        private bool _shown = false;
        /// <summary>
        /// When true, validation no longer needs the panel to have been shown.
        /// </summary>
        private bool _missingDataPrompted;
        /// <summary>
        /// Guards the one-time focus move in SetPanelShown, and while false
        /// FocusNextRequiredControl skips fields that can be entered on the card reader.
        /// </summary>
        private bool _focusInitialized = false;

        private CreditApplicationController _creditAppController;
        private ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Created only when the monthly payment field is promptable, so it stays null otherwise.
        /// </summary>
        private SensitiveDataFieldHandler _housingCostHandler;
        /// <summary>
        /// Created only when the years-at-address field is promptable, so it stays null otherwise.
        /// </summary>
        private SensitiveDataFieldHandler _yearsAtAddressHandler;
        private CardReaderMgr _cardReaderMgr;
        
        /// <summary>
        /// Becomes "Co-Applicant Residency Status" for a co-applicant panel; ToString returns it.
        /// </summary>
        private string panelName = "Residency Status";
        
        /// <summary>
        /// Gates SetError, so validation can run without marking controls; ApplyCreditAppValues
        /// forces it on for its own run.
        /// </summary>
        private bool _setErrors = true;

        /// <summary>
        /// Maps each required field to the control that edits it; FocusNextRequiredControl walks it
        /// to find the first empty visible control.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        public SynchronyPaperlessResidencyStatusPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, bool coApplicant, bool missingDataPrompted)
        {
            // All fields are assigned before InitializeComponent and InitializePanel because
            // InitializePanel and the event handlers it triggers read the controller, the card
            // reader and the co-applicant flag.
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _coApplicant = coApplicant;
            _missingDataPrompted = missingDataPrompted;

            // Must exist before InitializePanel, which fills it through
            // InitializeRequiredFieldsForFocusing.
            _requiredFields = new Dictionary<CreditAppField, Control>();

            InitializeComponent();
            // Runs after InitializeComponent because it fills and configures the designer-created
            // controls.
            InitializePanel();
        }

        /// <summary>
        /// Prompts the applicant for the housing status on the card reader.
        /// </summary>
        private void Shown()
        {
            // Any exception from the card reader prompt is logged and swallowed, so showing the
            // panel never fails on it.
            try
            {
                // Without multi-option support nothing is prompted and the radio buttons are left
                // for manual selection.
                if (_cardReaderMgr.SupportsMultiOptionPrompt)
                {
                    string message = _coApplicant ? "Co Applicant \nHousing Status" : "Primary Applicant \nHousing Status";
                    string respMsg;
                    // The returned index follows the options array order, so 0 is Own, 1 is Rent
                    // and 2 is Other; the last argument is passed as true.
                    int button = _cardReaderMgr.PromptForOptionSelection(
                        this,
                        "Housing Status",
                        message,
                        new[] { "Own", "Rent", "Other" },
                        out respMsg,
                        true);

                    // An empty response message means a valid selection; a non-empty one carries
                    // the error text. Checking a radio button raises CheckedChanged, which writes
                    // the status to the controller and sets _dataPrompted. An index outside 0 to 2
                    // checks nothing.
                    if (string.IsNullOrEmpty(respMsg))
                    {
                        if (button == 0)
                        {
                            this.radioButtonOwn.Checked = true;
                        }
                        else if (button == 1)
                        {
                            this.radioButtonRent.Checked = true;
                        }
                        else if (button == 2)
                        {
                            this.radioButtonOther.Checked = true;
                        }
                    }
                    else
                    {
                        // The message is logged and shown to the operator as a warning; the panel
                        // stays unanswered, so ValidatePanel keeps failing until a button is
                        // picked.
                        string errorMsg = "There was an error obtaining housing status selection (" + respMsg + ").";
                        Logger.Log(respMsg);
                        MessageBox.Show(this, errorMsg, "Residency Status", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("There was an error obtaining housing status selection." + " " + e.Message);
            }
        }

        /// <summary>
        /// Has the current flow created multiple groups to display.
        /// </summary>
        public bool HasVisibleFields()
        {
            // Reports the value fixed at construction: true when either the previous address group
            // or the residency group was visible then.
            return _hasVisibleGroups;
        }

        /// <summary>
        /// Validate the panel and depending on the setFlag the method will decide if the objects
        /// in the panel should be set with errors.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Stored so that SetError, called deep inside the group checks, knows whether to mark
            // controls.
            _setErrors = setErrorFlags;
            // Clears every marker from an earlier run so only problems found now remain.
            errors.Clear();

            // The error flag doubles as the setValue argument, so a run that marks errors also
            // writes accepted values to the controller.
            bool valid = ValidatePanelGroups(_setErrors);

            // Even when every field passes, the panel stays invalid until a residence status has
            // been chosen.
            if (!_dataPrompted)
            {
                valid = false;
            }

            return valid;
        }

        /// <summary>
        /// Validates each group inside this panel.
        /// </summary>
        public bool ValidatePanelGroups(bool setValue)
        {
            // The result depends on whether the panel was shown and on the validation handler;
            // ValidateResidentInfo and ValidatePrevGroup run for their error markers and
            // controller writes, and their return values are not folded in.
            bool valid = true;
            this.SuspendLayout();

            valid &= _shown;
            // For example, an unshown panel with _missingDataPrompted true starts from true here,
            // so only the handler check below can fail it.
            if (!valid && _missingDataPrompted)
            {
                valid = true;
            }

            valid &= _controlValidationHandler.ValidateItems(_setErrors);

            // Field values are written to the controller only when the handler checks pass and the
            // caller asked for values to be set.
            if (valid && setValue)
            {
                ValidateResidentInfo(setValue);
                ValidatePrevGroup(setValue);
            }

            this.ResumeLayout();
            return valid;
        }

        /// <summary>
        /// Tests each residency value with the field's SetValue, which returns an error message or
        /// null/empty when accepted, marks the matching control on failure, and otherwise stores it
        /// with SetField when setValue is true.
        /// </summary>
        private bool ValidateResidentInfo(bool setValue)
        {
            bool valid = true;
            CreditAppFieldId residentStatusID = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
            CreditAppFieldId monthlyPaymentID = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT; 
            CreditAppFieldId yearsAtResidenceID = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;
            
            // A null status means no radio button is checked, and -1 means a number could not be
            // parsed; both are passed to SetValue for the field to accept or reject.
            ResidenceStatus? resStatus = null;
            int monthlyPayment = -1;
            short yearsAtResidence = -1;

            if (this.radioButtonOther.Checked)
            {
                resStatus = ResidenceStatus.OTHER;
            }
            else if (this.radioButtonRent.Checked)
            {
                resStatus = ResidenceStatus.RENT;
            }
            else if (this.radioButtonOwn.Checked)
            {
                resStatus = ResidenceStatus.OWN;
            }

            // The box holds at most 9 characters, so any parseable value fits in an int. Text such
            // as "1,200" or "12.50" does not parse with the default integer style and becomes -1.
            if (!int.TryParse(txtMonthlyHousingCost.Text, out monthlyPayment))
            {
                monthlyPayment = -1;
            }

            // The "00" mask and ExcludePromptAndLiterals format leave at most two digits, so an
            // empty box becomes -1 and "07" becomes 7.
            if (!short.TryParse(txtYearsAtAddress.Text, out yearsAtResidence))
            {
                yearsAtResidence = -1;
            }

            if (_creditAppController != null)
            {
                string errorMsg = null;

                // errorMsg is assigned inside the expression so the same message decides both the
                // valid flag and the error marker below.
                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(residentStatusID).SetValue(resStatus));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(lblResidentStatus, errorMsg);
                }
                else if (setValue)
                {
                    // The controller keeps a field's value only when it passes and writing was
                    // requested; a rejected value leaves the stored value unchanged.
                    _creditAppController.SetField(residentStatusID, resStatus, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(monthlyPaymentID).SetValue(monthlyPayment));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    // The marker goes on the flow panel that holds the "$", the text box and
                    // ".00", matching the control registered with the validation handler for this
                    // field.
                    SetError(flowLayoutMonthlyPayment, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(monthlyPaymentID, monthlyPayment, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(yearsAtResidenceID).SetValue(yearsAtResidence));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(txtYearsAtAddress, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(yearsAtResidenceID, yearsAtResidence, true);
                }
            }

            return valid;
        }

        /// <summary>
        /// Applies the same check, mark and store sequence as ValidateResidentInfo to the five
        /// previous address values, passing the raw control text without trimming.
        /// </summary>
        private bool ValidatePrevGroup(bool setValue)
        {
            bool valid = true;

            CreditAppFieldId prevAdd1ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
            CreditAppFieldId prevAdd2ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
            CreditAppFieldId prevCityID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
            CreditAppFieldId prevStateID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
            CreditAppFieldId prevZipID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

            String prevAdd1 = txtPrevAddr1.Text;
            String prevAdd2 = txtPrevAddr2.Text;
            String prevCity = txtPrevCity.Text;
            // The state value is the display text of the combo box, the full state name that
            // SelectState put there, not an abbreviation.
            String prevState = cmbPrevState.Text;
            String prevZip = txtPrevZip.Text;

            if (_creditAppController != null)
            {
                string errorMsg = null;

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(prevAdd1ID).SetValue(prevAdd1));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(txtPrevAddr1, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(prevAdd1ID, prevAdd1, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(prevAdd2ID).SetValue(prevAdd2));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(txtPrevAddr2, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(prevAdd2ID, prevAdd2, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(prevCityID).SetValue(prevCity));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(txtPrevCity, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(prevCityID, prevCity, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(prevStateID).SetValue(prevState));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(cmbPrevState, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(prevStateID, prevState, true);
                }

                valid &= string.IsNullOrEmpty(errorMsg = _creditAppController.GetField(prevZipID).SetValue(prevZip));
                if (!string.IsNullOrEmpty(errorMsg))
                {
                    SetError(txtPrevZip, errorMsg);
                }
                else if (setValue)
                {
                    _creditAppController.SetField(prevZipID, prevZip, true);
                }
            }

            return valid;
        }

        /// <summary>
        /// Order matters: the validation handler must exist before SetupInitResidentStatus, because
        /// checking a radio button there raises CheckedChanged, which runs HandleRentStatusChange
        /// and registers validation items.
        /// </summary>
        private void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(errors);

            // Populate the states
            this.cmbPrevState.Items.AddRange(USStates.StateNames);

            // Restores a stored status onto the radio buttons before HandleRentStatusChange reads
            // them.
            SetupInitResidentStatus();

            // Called directly so the residency group is set up even when no stored status checked
            // a button and no CheckedChanged event fired.
            HandleRentStatusChange();

            SetupPrevAddressGroup();

            // Every setup call before this point takes the first-run branch that creates the
            // sensitive data handlers; later calls only re-register validation items.
            _initialized = true;

            if (_coApplicant)
            {
                panelName = "Co-Applicant " + panelName;
            }

            // Group visibility was decided by the setup methods from the controller's label text.
            _hasVisibleGroups = grpPrev.Visible || grpResidencyInfo.Visible;

            // Runs last so the required-field map is filled once the controls exist.
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Checks the radio button matching a ResidenceStatus stored on the controller; anything
        /// else, including null, leaves all buttons unchecked.
        /// </summary>
        private void SetupInitResidentStatus()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId residentStatusID = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;

                object residentStatus = _creditAppController.GetFieldValue(residentStatusID);
                if (residentStatus != null && residentStatus is ResidenceStatus)
                {
                    switch ((ResidenceStatus)residentStatus)
                    {
                        case ResidenceStatus.OWN:
                            this.radioButtonOwn.Checked = true;
                            break;

                        case ResidenceStatus.RENT:
                            this.radioButtonRent.Checked = true;
                            break;

                        case ResidenceStatus.OTHER:
                            this.radioButtonOther.Checked = true;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Both branches pass the stored value to USStates.StateName and put the result in the
        /// combo box text; a null or empty value leaves the selection as it was.
        /// </summary>
        private void SelectState(ComboBox cmb, String state)
        {
            if (!string.IsNullOrEmpty(state))
            {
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
        /// Only marks the control while _setErrors is true; otherwise the message is dropped.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        public override string ToString()
        {
            return panelName;
        }

        /// <summary>
        /// Runs on every text change, including text set by SetupPrimaryResidenceInfoGroup. A
        /// parseable value is stored at once and the previous address group is rebuilt, since its
        /// labels, and so its visibility, come from the controller.
        /// </summary>
        private void txtYearsAtAddress_Changed(object sender, EventArgs e)
        {
            string text = txtYearsAtAddress.Text;

            this.SuspendLayout();

            short years;

            // An empty box fails to parse, so clearing the field writes nothing and does not
            // rebuild the previous address group.
            if (Int16.TryParse(text, out years))
            {
                _creditAppController.SetField(CreditAppFieldId.YEARS_AT_ADDRESS, years, true);

                SetupPrevAddressGroup();
            }

            this.ResumeLayout();
        }

        /// <summary>
        /// Wraps the rebuild in SuspendLayout and ResumeLayout so the visibility changes are laid
        /// out once.
        /// </summary>
        private void SetupResidentInfoGroup()
        {
            this.SuspendLayout();
            SetupPrimaryResidenceInfoGroup();
            this.ResumeLayout();
        }

        /// <summary>
        /// Reloads the residency controls from the controller: label text, stored values, sub-panel
        /// visibility, and the validation registration for the payment and years boxes.
        /// </summary>
        private void SetupPrimaryResidenceInfoGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId residentStatusID = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
                CreditAppFieldId monthlyPaymentID = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT;
                CreditAppFieldId yearsAtResidenceID = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;

                object residentStatus = _creditAppController.GetField(residentStatusID).GetValue();
                object monthlyPayment = _creditAppController.GetField(monthlyPaymentID).GetValue();
                object yearsAtResidence = _creditAppController.GetField(yearsAtResidenceID).GetValue();

                // An empty label text from the controller hides the matching sub-panel below.
                lblMonthlyPayment.Text = _creditAppController.GetLabelText(monthlyPaymentID);
                lblYearsAtResidence.Text = _creditAppController.GetLabelText(yearsAtResidenceID);
                lblResidentStatus.Text = _creditAppController.GetLabelText(residentStatusID);

                if (residentStatus != null && residentStatus is ResidenceStatus)
                {
                    switch ((ResidenceStatus)residentStatus)
                    {
                        case ResidenceStatus.OWN:
                            this.radioButtonOwn.Checked = true;
                            break;

                        case ResidenceStatus.RENT:
                            this.radioButtonRent.Checked = true;
                            break;

                        case ResidenceStatus.OTHER:
                            this.radioButtonOther.Checked = true;
                            break;
                    }
                }

                // Only Int32 payments and Int16 years are shown; a value stored as any other type
                // leaves the box as it is.
                if (monthlyPayment != null && monthlyPayment is Int32)
                {
                    txtMonthlyHousingCost.Text = monthlyPayment.ToString();
                }

                if (yearsAtResidence != null && yearsAtResidence is Int16)
                {
                    txtYearsAtAddress.Text = yearsAtResidence.ToString();
                }

                // For example, if the controller returns empty label text for monthly payment,
                // only that column hides, and the group hides only when all three labels are
                // empty.
                panelResidentStatus.Visible = !string.IsNullOrEmpty(lblResidentStatus.Text);
                panelMonthlyPayment.Visible = !string.IsNullOrEmpty(lblMonthlyPayment.Text);
                panelYearsAtResidence.Visible = !string.IsNullOrEmpty(lblYearsAtResidence.Text);

                grpResidencyInfo.Visible = panelResidentStatus.Visible || panelMonthlyPayment.Visible || panelYearsAtResidence.Visible;

                // On later runs the two boxes are unregistered before the registration below adds
                // them again with the field just fetched.
                if (_initialized)
                {
                    _controlValidationHandler.RemoveValidationItem(txtMonthlyHousingCost);
                    _controlValidationHandler.RemoveValidationItem(txtYearsAtAddress);
                }
                else
                {
                    // Monthly payment is prompted as MonthlyMortgage unless the next application
                    // is LORVALIN, in which case it is prompted as MonthlyPayment.
                    PinPadPrompts type = PinPadPrompts.MonthlyMortgage;
                    // The prompt type chosen here also sets the accessible name of the payment
                    // box.
                    if (CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication))
                    {
                        type = PinPadPrompts.MonthlyPayment;
                    }

                    txtMonthlyHousingCost.AccessibleName = type.UniqueDescriptor;

                    // The card reader handlers are created only for fields the controller marks as
                    // promptable, and only on the first run.
                    var monthlyPaymentField = _creditAppController.GetField(monthlyPaymentID);
                    if (monthlyPaymentField.Promptable)
                    {
                        _housingCostHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                            new TextBoxBase[] { txtMonthlyHousingCost },
                            new PinPadPrompts[] { type });

                        // After the "Monthly Mortgage" prompt the handler can call
                        // FocusNextRequiredControl to move focus onward.
                        _housingCostHandler.ConfigureForSensitiveDataPrompts(
                            new KeyValuePair<string, Action>[] { new KeyValuePair<string, Action>("Monthly Mortgage", FocusNextRequiredControl) });
                    }

                    // Years at address gets its own handler, configured with no follow-up action.
                    var yearsAtResidenceField = _creditAppController.GetField(yearsAtResidenceID);
                    if (yearsAtResidenceField.Promptable)
                    {
                        txtYearsAtAddress.AccessibleName = PinPadPrompts.YearsAtAddress.UniqueDescriptor;

                        _yearsAtAddressHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                            new TextBoxBase[] { this.txtYearsAtAddress },
                            new PinPadPrompts[] { PinPadPrompts.YearsAtAddress });
 
                        _yearsAtAddressHandler.ConfigureForSensitiveDataPrompts(null);
                    }
                }

                // The payment is checked as an int but marked on its flow panel, while years is
                // checked as a short and marked on its own box.
                _controlValidationHandler.AddValidationItem(txtMonthlyHousingCost, flowLayoutMonthlyPayment, _creditAppController.GetField(monthlyPaymentID), ControlValidationHandler.ValidateOption.INT);
                _controlValidationHandler.AddValidationItem(txtYearsAtAddress, txtYearsAtAddress, _creditAppController.GetField(yearsAtResidenceID), ControlValidationHandler.ValidateOption.SHORT);
            }
        }

        /// <summary>
        /// Wraps the rebuild in SuspendLayout and ResumeLayout so the visibility changes are laid
        /// out once.
        /// </summary>
        private void SetupPrevAddressGroup()
        {
            this.SuspendLayout();

            SetupPrimaryApplicantPrevAddressGroup();

            this.ResumeLayout();
        }

        /// <summary>
        /// Reloads the previous address controls from the controller: label text, stored string
        /// values, visibility of each field, and validation registration.
        /// </summary>
        private void SetupPrimaryApplicantPrevAddressGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId prevAdd1ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
                CreditAppFieldId prevAdd2ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
                CreditAppFieldId prevCityID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
                CreditAppFieldId prevStateID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
                CreditAppFieldId prevZipID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

                // Only string values are copied into the controls; null or other types leave the
                // current text.
                object previousAdd1 = _creditAppController.GetField(prevAdd1ID).GetValue();
                object previousAdd2 = _creditAppController.GetField(prevAdd2ID).GetValue();
                object previousCity = _creditAppController.GetField(prevCityID).GetValue();
                object previousState = _creditAppController.GetField(prevStateID).GetValue();
                object previousZip = _creditAppController.GetField(prevZipID).GetValue();

                lblPrevAddress1.Text = _creditAppController.GetLabelText(prevAdd1ID);
                lblPrevAddress2.Text = _creditAppController.GetLabelText(prevAdd2ID);
                lblPrevCity.Text = _creditAppController.GetLabelText(prevCityID);
                lblPrevState.Text = _creditAppController.GetLabelText(prevStateID);
                lblPrevZip.Text = _creditAppController.GetLabelText(prevZipID);

                if (previousAdd1 != null && previousAdd1 is String)
                {
                    txtPrevAddr1.Text = (String)previousAdd1;
                }

                if (previousAdd2 != null && previousAdd2 is String)
                {
                    txtPrevAddr2.Text = (String)previousAdd2;
                }

                if (previousCity != null && previousCity is String)
                {
                    txtPrevCity.Text = (String)previousCity;
                }

                // The state goes through SelectState, which converts the stored value to a state
                // name for the drop-down list.
                if (previousState != null && previousState is String)
                {
                    SelectState(this.cmbPrevState, (String)previousState);
                }

                if (previousZip != null && previousZip is String)
                {
                    txtPrevZip.Text = (String)previousZip;
                }

                // Control.Visible reads false while a parent is hidden, so the containers are made
                // visible first and the child flags read below reflect their own settings.
                grpPrev.Visible = true;

                panelAddressLines.Visible = true;
                panelAddressDetails.Visible = true;

                // Reset text values to defaults if not visible.
                txtPrevAddr1.Text = String.IsNullOrEmpty(lblPrevAddress1.Text) ? String.Empty : txtPrevAddr1.Text;
                txtPrevAddr2.Text = String.IsNullOrEmpty(lblPrevAddress2.Text) ? String.Empty : txtPrevAddr2.Text;
                txtPrevCity.Text = String.IsNullOrEmpty(lblPrevCity.Text) ? String.Empty : txtPrevCity.Text;
                txtPrevZip.Text = String.IsNullOrEmpty(lblPrevZip.Text) ? String.Empty : txtPrevZip.Text;

                // A field whose controller label is empty is hidden, and its text was cleared just
                // above so no stale value gets validated or stored.
                panelAddress1.Visible = !String.IsNullOrEmpty(lblPrevAddress1.Text);
                panelAddress2.Visible = !String.IsNullOrEmpty(lblPrevAddress2.Text);
                panelCity.Visible = !String.IsNullOrEmpty(lblPrevCity.Text);
                panelState.Visible = !String.IsNullOrEmpty(lblPrevState.Text);
                panelZip.Visible = !String.IsNullOrEmpty(lblPrevZip.Text);

                // Each row shows if any of its fields shows; for example, with only City labelled
                // the details row shows and the address lines row hides.
                panelAddressLines.Visible = panelAddress1.Visible || panelAddress2.Visible;
                panelAddressDetails.Visible = panelCity.Visible || panelState.Visible || panelZip.Visible;

                grpPrev.Visible = panelAddressLines.Visible || panelAddressDetails.Visible;

                // Rebuilds run on every parsed years-at-address change, so the five controls are
                // unregistered first and then added back.
                if (_initialized)
                {
                    _controlValidationHandler.RemoveValidationItem(txtPrevAddr1);
                    _controlValidationHandler.RemoveValidationItem(txtPrevAddr2);
                    _controlValidationHandler.RemoveValidationItem(txtPrevCity);
                    _controlValidationHandler.RemoveValidationItem(cmbPrevState);
                    _controlValidationHandler.RemoveValidationItem(txtPrevZip);
                }

                // All five previous address values are registered as strings, including the zip.
                _controlValidationHandler.AddValidationItem(txtPrevAddr1, txtPrevAddr1, _creditAppController.GetField(prevAdd1ID), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevAddr2, txtPrevAddr2, _creditAppController.GetField(prevAdd2ID), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevCity, txtPrevCity, _creditAppController.GetField(prevCityID), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbPrevState, cmbPrevState, _creditAppController.GetField(prevStateID), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevZip, txtPrevZip, _creditAppController.GetField(prevZipID), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// The three radio buttons share this handler, so a change of selection can raise it for
        /// both the button being cleared and the one being set.
        /// </summary>
        private void radioButtonRentStatus_CheckedChanged(object sender, EventArgs e)
        {
            HandleRentStatusChange();
        }

        /// <summary>
        /// Writes the checked status to the controller as soon as it changes and then rebuilds the
        /// residency group; it reads whichever button is checked at the time, so the last call
        /// reflects the final selection.
        /// </summary>
        private void HandleRentStatusChange()
        {
            ResidenceStatus resStatus;
            CreditAppFieldId residentStatusID = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;

            // With no button checked nothing is written and _dataPrompted stays as it was.
            if (this.radioButtonRent.Checked)
            {
                resStatus = ResidenceStatus.RENT;
                _creditAppController.SetField(residentStatusID, resStatus, true);

                _dataPrompted = true;
            }
            else if (this.radioButtonOther.Checked)
            {
                resStatus = ResidenceStatus.OTHER;
                _creditAppController.SetField(residentStatusID, resStatus, true);

                _dataPrompted = true;
            }
            else if (this.radioButtonOwn.Checked)
            {
                resStatus = ResidenceStatus.OWN;
                _creditAppController.SetField(residentStatusID, resStatus, true);

                _dataPrompted = true;
            }

            // Runs even when nothing is checked, which is how InitializePanel sets up the
            // residency group on its first pass.
            SetupResidentInfoGroup();
        }

        /// <summary>
        /// Forces error marking on for one validation run that also stores the values, then
        /// restores the earlier flag so later ValidatePanel calls behave as before.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool oldSetErrors = _setErrors;
            _setErrors = (true);

            bool valid = ValidatePanelGroups(true);

            _setErrors = oldSetErrors;

            return valid;
        }

        /// <summary>
        /// Records whether the panel is on screen; hiding it only clears the flag, while showing it
        /// may prompt and moves focus once.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            _shown = shown;

            if (shown)
            {
                // The card reader prompt is used only for a paperless next application, on a
                // reader that supports both credit app and sensitive data prompts, and only until
                // a status has been chosen.
                if (_creditAppController.IsNextAppPaperless() && _cardReaderMgr.SupportsCreditAppPrompts && _cardReaderMgr.SupportsSensitiveDataPrompts &&
                    !_dataPrompted)
                {
                    Shown();
                }

                // Focus is set only on the first show, so returning to the panel keeps the user's
                // own focus.
                if (!_focusInitialized)
                {
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Builds a snapshot of all eight panel values keyed by field ID without validating them or
        /// writing to the controller.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> dict = new Dictionary<CreditAppFieldId, object>();

            CreditAppFieldId residentStatusID = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
            CreditAppFieldId monthlyPaymentID = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT;
            CreditAppFieldId yearsResidenceID = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;
            CreditAppFieldId prevAdd1ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
            CreditAppFieldId prevAdd2ID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
            CreditAppFieldId prevCityID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
            CreditAppFieldId prevStateID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
            CreditAppFieldId prevZipID = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

            // Unlike ValidateResidentInfo, an unchecked panel reports OTHER here rather than null.
            ResidenceStatus resStatus = ResidenceStatus.OTHER;
            decimal monthlyPayment = -1;
            short yearsAtResidence = -1;
            string prevAdd1 = this.txtPrevAddr1.Text;
            string prevAdd2 = this.txtPrevAddr2.Text;
            string prevCity = this.txtPrevCity.Text;
            string prevState = this.cmbPrevState.Text;
            string prevZip = this.txtPrevZip.Text;

            if (this.radioButtonOther.Checked)
            {
                resStatus = ResidenceStatus.OTHER;
            }
            else if (this.radioButtonRent.Checked)
            {
                resStatus = ResidenceStatus.RENT;
            }
            else if (this.radioButtonOwn.Checked)
            {
                resStatus = ResidenceStatus.OWN;
            }

            // The payment is parsed as a decimal here, so "12.50" gives 12.50 where
            // ValidateResidentInfo gives -1; unparseable text still becomes -1.
            if (!decimal.TryParse(txtMonthlyHousingCost.Text, out monthlyPayment))
            {
                monthlyPayment = -1;
            }

            if (!short.TryParse(txtYearsAtAddress.Text, out yearsAtResidence))
            {
                yearsAtResidence = -1;
            }

            // Each ID is distinct for a given _coApplicant value, so these Add calls never hit a
            // duplicate key.
            dict.Add(residentStatusID, resStatus);
            dict.Add(monthlyPaymentID, monthlyPayment);
            dict.Add(yearsResidenceID, yearsAtResidence);
            dict.Add(prevAdd1ID, prevAdd1);
            dict.Add(prevAdd2ID, prevAdd2);
            dict.Add(prevCityID, prevCity);
            dict.Add(prevStateID, prevState);
            dict.Add(prevZipID, prevZip);

            return dict;
        }

        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        /// <summary>
        /// Registers the primary-applicant field IDs; the residence status radio buttons are not
        /// part of the focus list.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.MONTHLY_PAYMENT, this.txtMonthlyHousingCost);
            AddRequiredFieldForFocus(CreditAppFieldId.YEARS_AT_ADDRESS, this.txtYearsAtAddress);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ADDRESS_1, this.txtPrevAddr1);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ADDRESS_2, this.txtPrevAddr2);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_CITY, this.txtPrevCity);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_STATE, this.cmbPrevState);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ZIP, this.txtPrevZip);
        }

        /// <summary>
        /// Only fields the controller reports as required are added; a repeated field has its old
        /// control replaced.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId fieldId, Control control)
        {
            CreditAppField field = _creditAppController.GetField(fieldId);
            if (field.IsRequired())
            {
                if (_requiredFields.ContainsKey(field))
                {
                    _requiredFields.Remove(field);
                }

                _requiredFields.Add(field, control);
            }
        }

        /// <summary>
        /// Focuses the first visible, empty control the map yields and stops; if every required
        /// control is filled or hidden, focus is left alone.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (KeyValuePair<CreditAppField, Control> entry in _requiredFields)
            {
                // Visible is also false when a parent group is hidden, so fields in hidden groups
                // are skipped.
                if (entry.Value.Visible)
                {
                    bool focus = false;

                    MaskedTextBox maskedTextBox = entry.Value as MaskedTextBox;
                    if (maskedTextBox != null)
                    {
                        // The format is switched so Text excludes prompt and literal characters,
                        // then restored. For example, an empty zip box with the "00000" mask would
                        // otherwise read as prompt characters and not count as empty.
                        MaskFormat currentFormat = maskedTextBox.TextMaskFormat;
                        maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        focus = string.IsNullOrEmpty(maskedTextBox.Text.Trim());
                        maskedTextBox.TextMaskFormat = currentFormat;
                    }
                    else
                    {
                        focus = string.IsNullOrEmpty(entry.Value.Text);
                    }

                    // On the first focus pass, fields that can be entered on the card reader are
                    // skipped so focus does not land on one about to be prompted; later calls may
                    // focus them.
                    if (!_focusInitialized)
                    {
                        focus = focus && !entry.Key.Promptable; // do not focus field if prompting
                    }

                    if (focus)
                    {
                        entry.Value.Focus();
                        break;
                    }
                }
            }
        }
    }

}
