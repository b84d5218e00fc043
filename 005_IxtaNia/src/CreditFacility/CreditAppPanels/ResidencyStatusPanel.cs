/*
 * Presents and checks a credit application's residency section for either the primary or the
 * co-applicant: residence status, monthly housing cost and years at the address, plus a previous
 * address. On construction it reads stored values and label texts from
 * CreditApplicationController, hides any input whose label text comes back empty, and registers
 * the inputs with a ControlValidationHandler. Changing the status radios or the years box writes
 * that value to the controller and rebuilds the affected group, so labels and visibility follow
 * the stored data. When first shown it can ask the card reader for the status and the numbers. On
 * apply, if the first checks pass, it pushes the inputs into the controller through each field's
 * SetValue check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValviVel.CreditFacility;
using IxtaNia.CreditFacility.CreditApplicationFields;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal partial class ResidencyStatusPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Returned by ToString; InitializePanel prefixes "Co-Applicant " when the panel serves the
        /// co-applicant.
        /// </summary>
        private string panelName = "Residency Status";
        /// <summary>
        /// Computed once at the end of InitializePanel from the two group boxes' Visible state;
        /// later rebuilds do not update it.
        /// </summary>
        private bool _hasVisibleGroups;
        /// <summary>
        /// Chooses the CO_ field ids over the primary ones in the read, write and validate paths.
        /// </summary>
        private readonly bool _coApplicant;
        /// <summary>
        /// False while InitializePanel runs. That makes the setup methods apply defaults, create
        /// the device handlers and skip removing validation items. Once true,
        /// HandleRentStatusChange stores the status unconditionally.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set the first time SetPanelShown runs with shown true, so device prompting happens at
        /// most once per panel.
        /// </summary>
        private bool _dataPrompted;
        /// <summary>
        /// ValidatePanelGroups refuses to pass until this is true, unless _missingDataPrompted is
        /// set.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// When false, SetError records nothing on the ErrorProvider, though the SetValue checks
        /// still run and still affect the result.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Passed in by the caller. It lets ValidatePanelGroups pass before the panel is shown, and
        /// it stops SetPanelShown from prompting the device.
        /// </summary>
        private readonly bool _missingDataPrompted;
        /// <summary>
        /// Before this turns true, FocusNextRequiredControl treats promptable fields as filled.
        /// </summary>
        private bool _focusInitialized;
        /// <summary>
        /// Source of field definitions, stored values and label texts for both applicant sides.
        /// </summary>
        private readonly CreditApplicationController _creditAppController;
        private readonly CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Holds validation entries per control; after initialization, the setup methods remove and
        /// re-add their entries on each rebuild.
        /// </summary>
        private ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Created during the first setup only when the field is promptable and stays null
        /// otherwise, which is why SetPanelShown calls these handlers through ?.
        /// </summary>
        private SensitiveDataFieldHandler _housingCostHandler;
        private SensitiveDataFieldHandler _yearsAtAddressHandler;
        /// <summary>
        /// Maps each required field object to the control that should receive focus;
        /// FocusNextRequiredControl walks it.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Stores its arguments before InitializeComponent builds the controls. InitializePanel
        /// runs last because it reads and fills those controls and raises radio events that use the
        /// controller and the other stored fields.
        /// </summary>
        public ResidencyStatusPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr,
            bool coApplicant, bool missingDataPrompted)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;

            _coApplicant = coApplicant;
            _missingDataPrompted = missingDataPrompted;
            _requiredFields = new Dictionary<CreditAppField, Control>();

            InitializeComponent();

            InitializePanel();
        }

        // Public functions that ICreditApplicationPanel requires
        public bool HasVisibleFields()
        {
            return _hasVisibleGroups;
        }

        /// <summary>
        /// Clears earlier error marks, then runs the checks without writing to the controller.
        /// setErrorFlags stays in _setErrors afterwards and governs later SetError calls too.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            errors.Clear();
            return ValidatePanelGroups(false);
        }

        /// <summary>
        /// The result combines the shown gate with the validation handler's item checks. With
        /// setValue true and both passing, the inputs are also written into the controller, and any
        /// SetValue errors found there are marked through SetError.
        /// </summary>
        public bool ValidatePanelGroups(bool setValue)
        {
            bool isValid = true;
            SuspendLayout();

            isValid &= _shown; // Do not run this validation hook before the user has seen the panel
            if (!isValid && _missingDataPrompted)   // We will allow a missing data prompted panel to bypass this check and
            {             // Run after the panel is shown
                isValid = true;
            }

            // The & operator does not short-circuit, so the handler still runs when the gate
            // failed; with _setErrors true its field marks appear anyway.
            isValid &= _controlValidationHandler.ValidateItems(_setErrors);

            if (isValid && setValue)  // NOTE: only continue with validation if the initial validation passes.
            {
                ValidateResidentInfo(setValue);
                ValidatePrevGroup(setValue);
            }

            ResumeLayout();

            return isValid;
        }

        /// <summary>
        /// Reads the radios and parses the two number boxes, then runs each value through its
        /// field's SetValue, which returns an error message or an empty one. A message marks the
        /// matching control; otherwise, with setValue true, the value is stored through SetField.
        /// </summary>
        private bool ValidateResidentInfo(bool setValue)
        {
            bool isValid = true;
            CreditAppFieldId residenceStatusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
            CreditAppFieldId housingCostFieldId = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT;
            CreditAppFieldId yearsAtAddressFieldId = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;

            // With no radio checked the status stays OTHER.
            ResidenceStatus residenceStatus = ResidenceStatus.OTHER;
            if (radioButtonOther.Checked)
            {
                residenceStatus = ResidenceStatus.OTHER;
            }
            else if (radioButtonRent.Checked)
            {
                residenceStatus = ResidenceStatus.RENT;
            }
            else if (radioButtonOwn.Checked)
            {
                residenceStatus = ResidenceStatus.OWN;
            }

            // An empty or non-numeric entry becomes -1 and is left for the field's SetValue to
            // judge. MaxLength 9 keeps a typed amount within int: 999999999 parses, while 12.50
            // fails and becomes -1.
            if (!int.TryParse(txtMonthlyHousingCost.Text, out int monthlyPayment))
            {
                monthlyPayment = -1;
            }

            // The mask "00" allows at most 99, well within short; an empty box gives -1.
            if (!short.TryParse(txtYearsAtAddress.Text, out short yearsAtAddress))
            {
                yearsAtAddress = -1;
            }

            if (_creditAppController != null)
            {
                string errorMessage;

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(residenceStatusFieldId).SetValue(residenceStatus));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(lblResidentStatus, errorMessage);
                else if (setValue) _creditAppController.SetField(residenceStatusFieldId, residenceStatus, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(housingCostFieldId).SetValue(monthlyPayment));
                // The error goes on the flow panel that holds the $ sign, the box and the .00
                // label, so the icon sits beside the whole amount.
                if (!string.IsNullOrEmpty(errorMessage)) SetError(flowLayoutMonthlyPayment, errorMessage);
                else if (setValue) _creditAppController.SetField(housingCostFieldId, monthlyPayment, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(yearsAtAddressFieldId).SetValue(yearsAtAddress));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(txtYearsAtAddress, errorMessage);
                else if (setValue) _creditAppController.SetField(yearsAtAddressFieldId, yearsAtAddress, true);
            }
            return isValid;
        }

        /// <summary>
        /// Works like ValidateResidentInfo for the five previous-address inputs. Their text is
        /// passed as is, including the state name the combo box displays.
        /// </summary>
        private bool ValidatePrevGroup(bool setValue)
        {
            bool isValid = true;
            CreditAppFieldId addr1FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
            CreditAppFieldId addr2FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
            CreditAppFieldId cityFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
            CreditAppFieldId stateFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
            CreditAppFieldId zipFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

            string address1 = txtPrevAddr1.Text;
            string address2 = txtPrevAddr2.Text;
            string city = txtPrevCity.Text;
            string state = cmbPrevState.Text;
            string zip = txtPrevZip.Text;

            if (_creditAppController != null)
            {
                string errorMessage;

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(addr1FieldId).SetValue(address1));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(txtPrevAddr1, errorMessage);
                else if (setValue) _creditAppController.SetField(addr1FieldId, address1, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(addr2FieldId).SetValue(address2));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(txtPrevAddr2, errorMessage);
                else if (setValue) _creditAppController.SetField(addr2FieldId, address2, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(cityFieldId).SetValue(city));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(txtPrevCity, errorMessage);
                else if (setValue) _creditAppController.SetField(cityFieldId, city, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(stateFieldId).SetValue(state));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(cmbPrevState, errorMessage);
                else if (setValue) _creditAppController.SetField(stateFieldId, state, true);

                isValid &= string.IsNullOrEmpty(errorMessage = _creditAppController.GetField(zipFieldId).SetValue(zip));
                if (!string.IsNullOrEmpty(errorMessage)) SetError(txtPrevZip, errorMessage);
                else if (setValue) _creditAppController.SetField(zipFieldId, zip, true);
            }
            return isValid;
        }

        /// <summary>
        /// Order matters here. The validation handler must exist before the setup methods register
        /// items, and the state list must be filled before SelectState sets a name on the drop-down
        /// list.
        /// </summary>
        private void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(errors);

            cmbPrevState.Items.AddRange(USStates.StateNames);

            // Restoring a stored status checks a radio, which raises CheckedChanged and may
            // already run HandleRentStatusChange. The explicit call that follows covers the case
            // where nothing was stored or the stored status matched the designer default.
            SetupInitResidentStatus();
            HandleRentStatusChange();

            SetupPrevAddressGroup();

            _initialized = true;
            // A status the first setup took from the defaults is stored now, and the group is
            // rebuilt for it.
            HandleRentStatusChange();

            if (_coApplicant)
                panelName = "Co-Applicant " + panelName;

            // Taken after both groups are built; a group stays hidden when all of its labels came
            // back empty.
            _hasVisibleGroups = grpPrev.Visible || grpResidencyInfo.Visible;

            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Checks the radio that matches a stored ResidenceStatus. A missing or non-enum value
        /// leaves the designer default, Own, checked.
        /// </summary>
        private void SetupInitResidentStatus()
        {
            if (_creditAppController != null)
            {
                // Set the applicant's info
                CreditAppFieldId residenceStatusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
                object residenceStatus = _creditAppController.GetFieldValue(residenceStatusFieldId);
                if (residenceStatus != null && residenceStatus is ResidenceStatus)
                {
                    switch ((ResidenceStatus)residenceStatus)
                    {
                        case ResidenceStatus.OWN:
                            radioButtonOwn.Checked = true;
                            break;
                        case ResidenceStatus.RENT:
                            radioButtonRent.Checked = true;
                            break;
                        case ResidenceStatus.OTHER:
                            radioButtonOther.Checked = true;
                            break;
                    }
                }
            }
        }

        // Selects the state by its full name, looked up from the stored state value
        private void SelectState(ComboBox cmb, string state)
        {
            if (!string.IsNullOrEmpty(state))
            {
                if (state.Length == 2)  // value name
                {
                    cmb.Text = USStates.StateName(state);  // full name
                }
                else
                {
                    cmb.Text = USStates.StateName(state);  // Get the state name first, to ensure it's valid
                }
            }
        }

        /// <summary>
        /// Marks raised by this class's SetValue checks go through here, so _setErrors can suppress
        /// them.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors) errors.SetError(control, errorMsg);
        }

        public override string ToString()
        {
            return panelName;
        }

        /// <summary>
        /// Fires on every edit of the years box. A parsable value is stored immediately, the
        /// previous-address group is rebuilt with label texts read after that store, and the focus
        /// list is refreshed. A cleared box leaves the stored value untouched. With prompts
        /// excluded from Text, typing 3 gives the text "3", which is stored as 3.
        /// </summary>
        private void txtYearsAtAddress_Changed(object sender, EventArgs e)
        {
            string text = txtYearsAtAddress.Text;
            SuspendLayout();
            if (short.TryParse(text, out short years))
            {
                _creditAppController.SetField(_coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS, years, true);
                SetupPrevAddressGroup();
                InitializeRequiredFieldsForFocusing();
            }
            ResumeLayout();
        }

        /// <summary>
        /// Wraps the rebuild in SuspendLayout and ResumeLayout, so the many text and visibility
        /// changes are laid out once.
        /// </summary>
        private void SetupResidentInfoGroup()
        {
            SuspendLayout();
            SetupPrimaryResidenceInfoGroup();
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the current-residence group from the controller: label texts, the radio, the
        /// two number boxes and visibility, and then the validation entries. Checking a radio here
        /// raises CheckedChanged, which re-enters this method through HandleRentStatusChange. The
        /// nested pass finds the same radio already checked and does not raise the event again.
        /// </summary>
        private void SetupPrimaryResidenceInfoGroup()
        {
            if (_creditAppController != null)
            {
                // Get all of the possible values
                CreditAppFieldId statusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
                CreditAppFieldId costFieldId = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT;
                CreditAppFieldId yearsFieldId = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;

                object residenceStatus = _creditAppController.GetField(statusFieldId).GetValue();
                object monthlyHousingCost = _creditAppController.GetField(costFieldId).GetValue();
                object yearsAtAddress = _creditAppController.GetField(yearsFieldId).GetValue();

                // An empty label text from the controller hides that input's panel in the
                // visibility step below.
                lblMonthlyPayment.Text = _creditAppController.GetLabelText(costFieldId);
                lblYearsAtResidence.Text = _creditAppController.GetLabelText(yearsFieldId);
                lblResidentStatus.Text = _creditAppController.GetLabelText(statusFieldId);
                if (residenceStatus != null && residenceStatus is ResidenceStatus)
                {
                    switch ((ResidenceStatus)residenceStatus)
                    {
                        case ResidenceStatus.OWN:
                            radioButtonOwn.Checked = true;
                            break;
                        case ResidenceStatus.RENT:
                            radioButtonRent.Checked = true;
                            break;
                        case ResidenceStatus.OTHER:
                            radioButtonOther.Checked = true;
                            break;
                    }
                }
                else if (!_initialized)
                {
                    if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                    {
                        radioButtonRent.Checked = true;
                    }
                    else
                    {
                        radioButtonOwn.Checked = true; // The most common choice
                        if (CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication))
                        {
                            // For IsLORVALIN applications the payment panel is hidden by clearing
                            // its label, which the visibility step below turns into Visible false.
                            panelMonthlyPayment.Visible = false;
                            lblMonthlyPayment.Text = string.Empty; // Hack for now, there exists no configuration option for this
                        }
                    }
                }

                // Only a stored int fills the cost box, and only a stored short fills the years
                // box; other types leave the text as it was.
                if (monthlyHousingCost != null && monthlyHousingCost is int)
                {
                    txtMonthlyHousingCost.Text = monthlyHousingCost.ToString();
                }

                if (yearsAtAddress != null && yearsAtAddress is short)
                {
                    txtYearsAtAddress.Text = yearsAtAddress.ToString();
                }

                // A panel shows when its label text is non-empty, and the group shows when any of
                // its three panels does.
                panelResidentStatus.Visible = !string.IsNullOrEmpty(lblResidentStatus.Text);
                panelMonthlyPayment.Visible = !string.IsNullOrEmpty(lblMonthlyPayment.Text);
                panelYearsAtResidence.Visible = !string.IsNullOrEmpty(lblYearsAtResidence.Text);

                grpResidencyInfo.Visible = panelResidentStatus.Visible || panelMonthlyPayment.Visible
                    || panelYearsAtResidence.Visible;

                // After the first setup, the old entries are removed so the add below replaces
                // them instead of stacking them. The device handlers are created only once, in the
                // else branch.
                if (_initialized)
                {
                    _controlValidationHandler.RemoveValidationItem(txtMonthlyHousingCost);
                    _controlValidationHandler.RemoveValidationItem(txtYearsAtAddress);
                }
                else
                {
                    // The pin pad prompt uses the mortgage wording by default and the payment
                    // wording for IsLORVALIN applications; either way its UniqueDescriptor becomes
                    // the box's AccessibleName.
                    PinPadPrompts prompt = PinPadPrompts.MonthlyMortgage;
                    if (CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication))
                    {
                        prompt = PinPadPrompts.MonthlyPayment;
                    }

                    txtMonthlyHousingCost.AccessibleName = prompt.UniqueDescriptor;
                    // Device handlers exist only for fields the controller marks promptable;
                    // otherwise the handler field stays null.
                    if (_creditAppController.GetField(costFieldId).Promptable)
                    {
                        _housingCostHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtMonthlyHousingCost }, new PinPadPrompts[] { prompt });
                        _housingCostHandler.UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT");
                        _housingCostHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("Monthly Mortgage", FocusNextRequiredControl));
                    }

                    if (_creditAppController.GetField(yearsFieldId).Promptable)
                    {
                        txtYearsAtAddress.AccessibleName = PinPadPrompts.YearsAtAddress.UniqueDescriptor;
                        _yearsAtAddressHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtYearsAtAddress }, new PinPadPrompts[] { PinPadPrompts.YearsAtAddress });
                        _yearsAtAddressHandler.UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT");
                        _yearsAtAddressHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("Years at Address", FocusNextRequiredControl));
                    }
                }

                // The monthly cost is checked as INT against its field, with errors shown on the
                // flow panel. The years value is checked as SHORT, with errors on the box itself.
                _controlValidationHandler.AddValidationItem(txtMonthlyHousingCost, flowLayoutMonthlyPayment, _creditAppController.GetField(costFieldId), ControlValidationHandler.ValidateOption.INT);
                _controlValidationHandler.AddValidationItem(txtYearsAtAddress, txtYearsAtAddress, _creditAppController.GetField(yearsFieldId), ControlValidationHandler.ValidateOption.SHORT);
            }
        }

        // Set up the previous residence info group
        private void SetupPrevAddressGroup()
        {
            SuspendLayout();
            SetupPrimaryApplicantPrevAddressGroup();
            ResumeLayout();
        }

        /// <summary>
        /// Rebuilds the previous-address group: stored strings fill the inputs, label texts come
        /// from the controller, empty labels hide their inputs, and the validation entries are
        /// registered again.
        /// </summary>
        private void SetupPrimaryApplicantPrevAddressGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId addr1FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
                CreditAppFieldId addr2FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
                CreditAppFieldId cityFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
                CreditAppFieldId stateFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
                CreditAppFieldId zipFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

                object address1 = _creditAppController.GetField(addr1FieldId).GetValue();
                object address2 = _creditAppController.GetField(addr2FieldId).GetValue();
                object city = _creditAppController.GetField(cityFieldId).GetValue();
                object state = _creditAppController.GetField(stateFieldId).GetValue();
                object zip = _creditAppController.GetField(zipFieldId).GetValue();

                lblPrevAddress1.Text = _creditAppController.GetLabelText(addr1FieldId);
                lblPrevAddress2.Text = _creditAppController.GetLabelText(addr2FieldId);
                lblPrevCity.Text = _creditAppController.GetLabelText(cityFieldId);
                lblPrevState.Text = _creditAppController.GetLabelText(stateFieldId);
                lblPrevZip.Text = _creditAppController.GetLabelText(zipFieldId);

                if (address1 != null && address1 is string)
                {
                    txtPrevAddr1.Text = (string)address1;
                }

                if (address2 != null && address2 is string)
                {
                    txtPrevAddr2.Text = (string)address2;
                }

                if (city != null && city is string)
                {
                    txtPrevCity.Text = (string)city;
                }

                // The stored state goes through SelectState rather than being assigned directly,
                // because the combo is a drop-down list of full state names.
                if (state != null && state is string)
                {
                    SelectState(cmbPrevState, (string)state);
                }

                if (zip != null && zip is string)
                {
                    txtPrevZip.Text = (string)zip;
                }

                // Visible reads false while any parent is hidden, so the containers are shown
                // first. The reads below then reflect the flags set on the inner panels, and the
                // outer flags are recomputed from them.
                grpPrev.Visible = true;
                panelAddressLines.Visible = true;
                panelAddressDetails.Visible = true;

                // The four text inputs are cleared when their label is empty, so a hidden field
                // carries no text into validation or GetPanelValues. For example, an empty city
                // label wipes any stored city from the box.
                txtPrevAddr1.Text = string.IsNullOrEmpty(lblPrevAddress1.Text) ? string.Empty : txtPrevAddr1.Text;
                txtPrevAddr2.Text = string.IsNullOrEmpty(lblPrevAddress2.Text) ? string.Empty : txtPrevAddr2.Text;
                txtPrevCity.Text = string.IsNullOrEmpty(lblPrevCity.Text) ? string.Empty : txtPrevCity.Text;
                txtPrevZip.Text = string.IsNullOrEmpty(lblPrevZip.Text) ? string.Empty : txtPrevZip.Text;

                panelAddress1.Visible = !string.IsNullOrEmpty(lblPrevAddress1.Text);
                panelAddress2.Visible = !string.IsNullOrEmpty(lblPrevAddress2.Text);
                panelCity.Visible = !string.IsNullOrEmpty(lblPrevCity.Text);
                panelState.Visible = !string.IsNullOrEmpty(lblPrevState.Text);
                panelZip.Visible = !string.IsNullOrEmpty(lblPrevZip.Text);

                panelAddressLines.Visible = panelAddress1.Visible || panelAddress2.Visible;
                panelAddressDetails.Visible = panelCity.Visible || panelState.Visible || panelZip.Visible;

                grpPrev.Visible = panelAddressLines.Visible || panelAddressDetails.Visible;

                // Uses the same replace-on-rebuild rule as the residence group.
                if (_initialized)
                {
                    _controlValidationHandler.RemoveValidationItem(txtPrevAddr1);
                    _controlValidationHandler.RemoveValidationItem(txtPrevAddr2);
                    _controlValidationHandler.RemoveValidationItem(txtPrevCity);
                    _controlValidationHandler.RemoveValidationItem(cmbPrevState);
                    _controlValidationHandler.RemoveValidationItem(txtPrevZip);
                }

                _controlValidationHandler.AddValidationItem(txtPrevAddr1, txtPrevAddr1, _creditAppController.GetField(addr1FieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevAddr2, txtPrevAddr2, _creditAppController.GetField(addr2FieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevCity, txtPrevCity, _creditAppController.GetField(cityFieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbPrevState, cmbPrevState, _creditAppController.GetField(stateFieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPrevZip, txtPrevZip, _creditAppController.GetField(zipFieldId), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Wired to all three radios. Switching from one button to another raises CheckedChanged on
        /// both, so this runs twice per switch; the second pass finds the same checked button and
        /// stores the same status.
        /// </summary>
        private void radioButtonRentStatus_CheckedChanged(object sender, EventArgs e)
        {
            HandleRentStatusChange();
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Maps the radios to a status, using Own when neither Rent nor Other is checked, then
        /// rebuilds the residence group.
        /// </summary>
        private void HandleRentStatusChange()
        {
            ResidenceStatus residenceStatus;
            CreditAppFieldId residenceStatusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
            if (radioButtonRent.Checked)
            {
                residenceStatus = ResidenceStatus.RENT;
            }
            else if (radioButtonOther.Checked)
            {
                residenceStatus = ResidenceStatus.OTHER;
            }
            else
            {
                residenceStatus = ResidenceStatus.OWN;
            }

            // Once set up, or when a status is already stored, the status is stored before the
            // group is rebuilt, so the labels read there reflect the new status.
            if (_initialized || _creditAppController.GetFieldValue(residenceStatusFieldId) != null)
                _creditAppController.SetField(residenceStatusFieldId, residenceStatus, true);

            SetupResidentInfoGroup();
        }

        /// <summary>
        /// Validates with error marks forced on and values written through, then restores the
        /// caller's _setErrors. For example, if ValidatePanel(false) turned marks off, this call
        /// still marks failures and leaves marks off again afterwards.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool tmpSetErrors = _setErrors;
            _setErrors = true;
            bool isValid = ValidatePanelGroups(true);
            _setErrors = tmpSetErrors;

            return isValid;
        }

        /// <summary>
        /// Records whether the panel is on screen. The first time it is shown, it may prompt the
        /// card reader for the status and for any empty, visible number fields, then moves focus
        /// once. Hiding the panel only updates _shown.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            _shown = shown;
            bool supportsDataPrompt = _cardReaderMgr.SupportsCreditAppPrompts;

            // Prompt for the missing data
            if (shown && !_dataPrompted)
            {
                // Device prompting needs a paperless next application, a reader that supports
                // credit app prompts, and a panel not already covered by missing-data prompting.
                // The status field must also be required or optional.
                if ((_creditAppController.IsNextAppPaperless() && supportsDataPrompt)
                    && !_missingDataPrompted)
                {
                    CreditAppFieldId residenceStatusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
                    if (_creditAppController.GetField(residenceStatusFieldId).IsRequired() || _creditAppController.GetField(residenceStatusFieldId).IsOptional())
                    {
                        List<PinPadPrompts> prompts = new List<PinPadPrompts>();

                        string errorMessage;
                        string instruction = "Residency Status";

                        if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                        {
                            instruction = _coApplicant ? "Co Applicant \nHousing Status" : "Primary Applicant \nHousing Status";
                        }

                        string[] options = { "Own", "Rent", "Other" };

                        // Index 0, 1 or 2 maps to Own, Rent or Other in the order of the options
                        // array; any other index leaves the radios as they are.
                        int index = _cardReaderMgr.PromptForOptionSelection(this, "Prompting for Residency Status", instruction, options, out errorMessage, false);
                        if (string.IsNullOrEmpty(errorMessage))
                        {
                            switch (index)
                            {
                                case 0:
                                    radioButtonOwn.Checked = true;
                                    break;
                                case 1:
                                    radioButtonRent.Checked = true;
                                    break;
                                case 2:
                                    radioButtonOther.Checked = true;
                                    break;
                            }
                        }
                        else
                        {
                            // A failed option prompt is only logged, and the numbers are still
                            // prompted for with whatever status the radios show.
                            Logger.Error("Error occurred prompting for residency status options: " + errorMessage);
                            // Continue with sensitive data prompts
                        }

                        // Pending window messages are handled first. The group is then rebuilt
                        // explicitly, so label visibility matches the chosen status before the
                        // method decides which numbers to ask for.
                        Application.DoEvents();
                        HandleRentStatusChange();
                        // Only fields whose label is visible and whose box is still empty are
                        // prompted. The label's Visible reads false when its panel is hidden.
                        if (lblMonthlyPayment.Visible && string.IsNullOrEmpty(txtMonthlyHousingCost.Text))
                        {
                            if (CreditAppUtil.IsLORVALIN(_creditAppController.NextApplication))
                            {
                                prompts.Add(PinPadPrompts.MonthlyPayment);
                            }
                            else
                            {
                                prompts.Add(PinPadPrompts.MonthlyMortgage);
                            }
                        }

                        if (lblYearsAtResidence.Visible && string.IsNullOrEmpty(txtYearsAtAddress.Text))
                        {
                            prompts.Add(PinPadPrompts.YearsAtAddress);
                        }

                        if (prompts.Count > 0)
                        {
                            PinPadPrompts[] residenceInfo = prompts.ToArray();
                            errorMessage = null;
                            // The reader fills Result on the same array entries, which are matched
                            // back by PromptId. A false return with a message shows it and sets
                            // each handler's device support off when its prompt's Error equals
                            // ERR_INVALID_PROMPT, on otherwise. A false return without a message
                            // does nothing more.
                            if (_cardReaderMgr.PromptForSensitiveData(this, ref residenceInfo, out errorMessage, CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT")))
                            {
                                // Gather for all personal info prompts
                                foreach (PinPadPrompts prompt in residenceInfo)
                                {
                                    if (prompt.PromptId == PinPadPrompts.MonthlyMortgage.PromptId || prompt.PromptId == PinPadPrompts.MonthlyPayment.PromptId)
                                    {
                                        txtMonthlyHousingCost.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.YearsAtAddress.PromptId)
                                    {
                                        txtYearsAtAddress.Text = prompt.Result;
                                    }
                                }

                                // A handler is marked gathered only when its box now has text.
                                _housingCostHandler?.SetSensitiveDataGathered(!string.IsNullOrEmpty(txtMonthlyHousingCost.Text));
                                _yearsAtAddressHandler?.SetSensitiveDataGathered(!string.IsNullOrEmpty(txtYearsAtAddress.Text));
                            }
                            else if (!string.IsNullOrEmpty(errorMessage))
                            {
                                HardwareMessaging.ShowPromptErrorMessage(this, errorMessage);

                                foreach (PinPadPrompts prompt in residenceInfo)
                                {
                                    if (prompt.PromptId == PinPadPrompts.MonthlyMortgage.PromptId || prompt.PromptId == PinPadPrompts.MonthlyPayment.PromptId)
                                    {
                                        _housingCostHandler?.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.YearsAtAddress.PromptId)
                                    {
                                        _yearsAtAddressHandler?.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                    }
                                }
                            }
                        }
                    }
                }

                // Set even when no prompt ran, so later shows skip this whole block.
                _dataPrompted = true;
                if (!_focusInitialized)
                {
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Returns eight entries keyed by the applicant or co-applicant ids, read straight from the
        /// controls without validation. The monthly cost is parsed as decimal here, so 12.50 stays
        /// 12.50, while ValidateResidentInfo parses it as int. Unparsable or empty numbers become
        /// -1, and when no radio is checked the status is OTHER.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> panelValues = new Dictionary<CreditAppFieldId, object>();

            // Ensure that the residency values are set
            CreditAppFieldId residenceStatusFieldId = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATUS : CreditAppFieldId.RESIDENT_STATUS;
            CreditAppFieldId monthlyPaymentFieldId = _coApplicant ? CreditAppFieldId.CO_MONTHLY_PAYMENT : CreditAppFieldId.MONTHLY_PAYMENT;
            CreditAppFieldId yearsAtAddressFieldId = _coApplicant ? CreditAppFieldId.CO_YEARS_AT_ADDRESS : CreditAppFieldId.YEARS_AT_ADDRESS;
            CreditAppFieldId prevAddr1FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_1 : CreditAppFieldId.PREVIOUS_ADDRESS_1;
            CreditAppFieldId prevAddr2FieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ADDRESS_2 : CreditAppFieldId.PREVIOUS_ADDRESS_2;
            CreditAppFieldId prevCityFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_CITY : CreditAppFieldId.PREVIOUS_CITY;
            CreditAppFieldId prevStateFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_STATE : CreditAppFieldId.PREVIOUS_STATE;
            CreditAppFieldId prevZipFieldId = _coApplicant ? CreditAppFieldId.CO_PREVIOUS_ZIP : CreditAppFieldId.PREVIOUS_ZIP;

            ResidenceStatus residenceStatus = ResidenceStatus.OTHER;
            string prevAddress1 = txtPrevAddr1.Text;
            string prevAddress2 = txtPrevAddr2.Text;
            string prevCity = txtPrevCity.Text;
            string prevState = cmbPrevState.Text;
            string prevZip = txtPrevZip.Text;
            if (radioButtonOther.Checked)
            {
                residenceStatus = ResidenceStatus.OTHER;
            }
            else if (radioButtonRent.Checked)
            {
                residenceStatus = ResidenceStatus.RENT;
            }
            else if (radioButtonOwn.Checked)
            {
                residenceStatus = ResidenceStatus.OWN;
            }

            if (!decimal.TryParse(txtMonthlyHousingCost.Text, out decimal monthlyPayment))
            {
                monthlyPayment = -1;
            }

            if (!short.TryParse(txtYearsAtAddress.Text, out short yearsAtAddress))
            {
                yearsAtAddress = -1;
            }

            panelValues.Add(residenceStatusFieldId, residenceStatus);
            panelValues.Add(monthlyPaymentFieldId, monthlyPayment);
            panelValues.Add(yearsAtAddressFieldId, yearsAtAddress);
            panelValues.Add(prevAddr1FieldId, prevAddress1);
            panelValues.Add(prevAddr2FieldId, prevAddress2);
            panelValues.Add(prevCityFieldId, prevCity);
            panelValues.Add(prevStateFieldId, prevState);
            panelValues.Add(prevZipFieldId, prevZip);

            return panelValues;
        }

        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        /// <summary>
        /// Registers the listed fields that the controller marks required, in this order; the
        /// resident status radios are not included. It is called after each rebuild so the map
        /// follows the current state.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.MONTHLY_PAYMENT, txtMonthlyHousingCost);
            AddRequiredFieldForFocus(CreditAppFieldId.YEARS_AT_ADDRESS, txtYearsAtAddress);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ADDRESS_1, txtPrevAddr1);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ADDRESS_2, txtPrevAddr2);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_CITY, txtPrevCity);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_STATE, cmbPrevState);
            AddRequiredFieldForFocus(CreditAppFieldId.PREVIOUS_ZIP, txtPrevZip);
        }

        /// <summary>
        /// Removes any existing entry for the field first, so a repeated call keeps one entry
        /// pointing at the given control. A field that is not required is not added, and an entry
        /// added earlier stays even if the field later stops being required.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId fieldId, Control control)
        {
            CreditAppField creditAppField = _creditAppController.GetField(fieldId);
            if (creditAppField.IsRequired())
            {
                if (_requiredFields.ContainsKey(creditAppField))
                {
                    _requiredFields.Remove(creditAppField);
                }
                _requiredFields.Add(creditAppField, control);
            }
        }

        /*
         * This method provides an agnostic interface to a panel controller that can set focus to the first
         * control that contains "required" data that the user must enter.
         */
        public void FocusNextRequiredControl()
        {
            // Focuses the first visible entry whose control is empty and stops; if none qualify,
            // focus does not move. Visible also depends on the parent panels, so inputs in hidden
            // panels are skipped.
            foreach (KeyValuePair<CreditAppField, Control> reqField in _requiredFields)
            {
                if (reqField.Value.Visible)
                {
                    bool empty = false;
                    // Masked boxes are read with prompts and literals excluded, and the previous
                    // format is restored afterwards. A mask with nothing typed therefore reads as
                    // empty; the zip box with no digits gives an empty string.
                    if (reqField.Value is MaskedTextBox maskedBox)
                    {
                        MaskFormat tempFormat = maskedBox.TextMaskFormat;
                        maskedBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        empty = string.IsNullOrEmpty(maskedBox.Text.Trim());
                        maskedBox.TextMaskFormat = tempFormat;
                    }
                    else
                    {
                        empty = string.IsNullOrEmpty(reqField.Value.Text);
                    }

                    // Until the first focus has run, a promptable field counts as filled, so the
                    // first focus skips fields the card reader can fill.
                    if (!_focusInitialized)
                    {
                        empty = empty && !reqField.Key.Promptable;
                    }

                    if (empty)
                    {
                        reqField.Value.Focus();
                        break;
                    }
                }
            }
        }
    }
}
