/*
 * A Windows Forms user control for entering the residential and mailing address of an applicant or
 * co-applicant, plus a married yes/no choice that only one application type uses. The constructor
 * builds the controls and then loads stored values from the CreditApplicationController. Any field
 * whose label text from the controller is empty is hidden. Each control is registered with a
 * ControlValidationHandler, and the required fields are recorded for focusing. ValidatePanelGroups
 * first runs the handler checks, then the married and terms checks, and only on a fully valid pass
 * that asks for it does it write control text back into controller fields. The copy checkbox and
 * the resident-state handler keep the mailing fields, the terms and the married choice in step
 * with what the user enters.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ValviVel.CreditFacility;

#endregion

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    #region Using Directives

    #endregion

    /// <summary>
    ///     The panel that provides controls for inputting housing information.
    /// </summary>
    internal class HousingPanel : UserControl, ICreditApplicationPanel
    {
        #region Fields

        /// <summary>
        /// Resident state text captured when the combo is entered or clicked, and at the end of
        /// every selection change. It is null until the first of those events, and while it is null
        /// the married re-setup in the selection handler is skipped.
        /// </summary>
        private string _previousState;

        /// <summary>
        ///     Flag whether any groups were shown/not hidden.
        /// </summary>
        private bool _hasVisibleGroups;

        /// <summary>
        ///     Controller for the credit application.
        /// </summary>
        private readonly CreditApplicationController _creditAppController;

        /// <summary>
        ///     The panel name.
        /// </summary>
        private string panelName = "Housing";

        /// <summary>
        ///     The co-applicant.
        /// </summary>
        private readonly bool _coApplicant;

        /// <summary>
        ///     The control validation handler.
        /// </summary>
        private ControlValidationHandler _controlValidationHandler;

        /// <summary>
        /// Set after the first SetPanelShown(true). Before that, FocusNextRequiredControl does not
        /// treat empty required fields marked Promptable as missing.
        /// </summary>
        private bool _focusInitialized;

        /// <summary>
        /// Resident state text last seen by the terms reset. It is seeded with the loaded state in
        /// InitializeResidentAddress, so terms panels are reset only when the selection really
        /// moves to another state.
        /// </summary>
        private string _lastState = string.Empty;

        /// <summary>
        ///     The card reader manager.
        /// </summary>
        private CardReaderMgr _cardReaderMgr;

        /// <summary>
        ///     The other Credit App panels
        /// </summary>
        private readonly List<UserControl> _creditAppPanels;

        /// <summary>
        /// Maps each credit app field the controller marks required to the control that edits it.
        /// FocusNextRequiredControl walks this map to find the first visible empty control.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Gate read by SetError and passed to ValidateItems. ValidatePanel sets it from its
        /// argument, and ApplyCreditAppValues forces it true for one pass and then puts the
        /// caller's value back.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Designer container that owns the ErrorProvider; Dispose releases it.
        /// </summary>
        private IContainer components;
        internal MaskedTextBox txtResidentZip;
        private Label lblResidentZip;
        internal TextBox txtResidentAddr1;
        private Label lblResidentState;
        internal TextBox txtResidentCity;
        private Label lblResidentCity;
        internal ComboBox cmbResidentState;
        private TextBox txtResidentAddr2;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblResidentAddress2;
        private Label lblResidentAddress1;
        private GroupBox grpResident;
        private GroupBox grpMailing;
        private TableLayoutPanel tableLayoutPanel2;
        private MaskedTextBox txtMailingZip;
        private Label lblMailingAddr1;
        private Label lblMailingZip;
        private TextBox txtMailingAddr1;
        private ComboBox cmbMailingState;
        private Label lblMailingState;
        private TextBox txtMailingCity;
        private Label lblMailingCity;
        private Label lblMailingAddr2;
        private TextBox txtMailingAddr2;
        private CheckBox chckbxCopyAddress;
        private TableLayoutPanel tableLayoutPanel4;
        private ErrorProvider errors;
        private FlowLayoutPanel panelResidentAddress1;
        private FlowLayoutPanel panelResidentAddress2;
        private FlowLayoutPanel panelResidentCity;
        private FlowLayoutPanel panelResidentAddressLines;
        private FlowLayoutPanel panelResidentState;
        private FlowLayoutPanel panelResidentZip;
        private FlowLayoutPanel panelResidentAddressDetails;
        private FlowLayoutPanel panelMailingAddress1;
        private FlowLayoutPanel panelMailingAddressLines;
        private FlowLayoutPanel panelMailingAddress2;
        private FlowLayoutPanel panelMailingCity;
        private FlowLayoutPanel panelMailingAddressDetails;
        private FlowLayoutPanel panelMailingState;
        private FlowLayoutPanel panelMailingZip;
        private FlowLayoutPanel panelMarried;
        private Label lblMarried;
        private FlowLayoutPanel panelMarriedOptions;
        private RadioButton radioButtonYes;
        private RadioButton radioButtonNo;

        /// <summary>
        /// True only when the resident combo's displayed text equals the full name USStates gives
        /// for "WI". The married validation and the state-change handler both read it.
        /// </summary>
        public bool StateIsWisconsin
        {
            get
            {
                return cmbResidentState.Text == USStates.StateName("WI");
            }
        }
        #endregion Properties

        #region Constructors

        /// <summary>
        ///     Constructor where the credit app controller is passed in.
        /// </summary>
        /// <param name="creditAppController">The credit app controller.</param>
        /// <param name="cardReaderMgr">The card reader manager.</param>
        /// <param name="coApplicant">Whether this is for the co-applicant.</param>
        /// <param name="creditAppPanels">The other Credit App panels.</param>
        public HousingPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr,
            bool coApplicant, List<UserControl> creditAppPanels)
        {
            // Dependencies are stored first because InitializePanel reads _coApplicant, the
            // controller and _requiredFields.
            _creditAppController = creditAppController;
            _coApplicant = coApplicant;
            _creditAppPanels = creditAppPanels;
            _cardReaderMgr = cardReaderMgr;
            _requiredFields = new Dictionary<CreditAppField, Control>();
            // InitializeComponent has to run before InitializePanel, which writes into the labels,
            // combos and panels that it creates.
            InitializeComponent();
            InitializePanel();
        }

        #endregion

        #region Private methods

        /// <summary>
        ///     Setup stuff for this panel.
        /// </summary>
        private void InitializePanel()
        {
            // The handler wraps the ErrorProvider made by InitializeComponent. It must exist
            // before the two address initializers register their controls with it.
            _controlValidationHandler = new ControlValidationHandler(errors);

            // The order matters: mailing setup reads grpResident.Visible to decide whether the
            // copy checkbox shows, so the resident group must be set up first.
            InitializeResidentAddress();
            InitializeMailingAddress();
            // The married choice is configured after both address groups. Its body acts only for
            // the application type accepted by CreditAppUtil.IsFenveto.
            SetupMarried();

            // set the panel name
            if (_coApplicant)
            {
                // For example, a co-applicant panel reports "Co-Applicant Housing" from ToString.
                panelName = "Co-Applicant " + panelName;
            }

            // check if any elements are shown
            _hasVisibleGroups = grpMailing.Visible || grpResident.Visible;

            // Runs last and builds the map that FocusNextRequiredControl consults when the panel
            // is first shown.
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        ///     Initializes all fields and controls for the residential address group.
        /// </summary>
        private void InitializeResidentAddress()
        {
            // With no controller, nothing is loaded, labelled or registered, and the designer
            // defaults stay as they are.
            if (_creditAppController != null)
            {
                // Each field id is chosen by the co-applicant flag, so a co-applicant panel reads
                // and writes only the CO_ fields.
                CreditAppFieldId app1Param = _coApplicant
                    ? CreditAppFieldId.CO_RESIDENT_ADDRESS_1
                    : CreditAppFieldId.RESIDENT_ADDRESS_1;
                CreditAppFieldId app2Param = _coApplicant
                    ? CreditAppFieldId.CO_RESIDENT_ADDRESS_2
                    : CreditAppFieldId.RESIDENT_ADDRESS_2;
                CreditAppFieldId cityParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_CITY : CreditAppFieldId.RESIDENT_CITY;
                var stateParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATE : CreditAppFieldId.RESIDENT_STATE;
                var zipParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_ZIP : CreditAppFieldId.RESIDENT_ZIP;

                // Stored values come back as objects. Only string values are copied into the
                // controls below; any other type leaves the designer's empty text.
                object resident1Value = _creditAppController.GetField(app1Param).GetValue();
                object resident2Value = _creditAppController.GetField(app2Param).GetValue();
                object residentCityValue = _creditAppController.GetField(cityParam).GetValue();
                object residentStateValue = _creditAppController.GetField(stateParam).GetValue();
                object residentZipValue = _creditAppController.GetField(zipParam).GetValue();

                // set labels
                lblResidentAddress1.Text = _creditAppController.GetLabelText(app1Param);
                // The label text fetched here also decides visibility further down: an empty
                // string from GetLabelText hides that field's sub-panel.
                lblResidentAddress2.Text = _creditAppController.GetLabelText(app2Param);
                lblResidentCity.Text = _creditAppController.GetLabelText(cityParam);
                lblResidentState.Text = _creditAppController.GetLabelText(stateParam);
                lblResidentZip.Text = _creditAppController.GetLabelText(zipParam);

                // The state list is filled before SelectState runs. The combo is a DropDownList,
                // so assigning Text only selects a name that is already in Items.
                cmbResidentState.Items.AddRange(USStates.StateNames);

                if (resident1Value != null && resident1Value is string)
                {
                    txtResidentAddr1.Text = (string)resident1Value;
                }

                if (resident2Value != null && resident2Value is string)
                {
                    txtResidentAddr2.Text = (string)resident2Value;
                }

                if (residentCityValue != null && residentCityValue is string)
                {
                    txtResidentCity.Text = (string)residentCityValue;
                }

                if (residentStateValue != null && residentStateValue is string)
                {
                    // Selecting a stored state fires cmbResidentState_SelectedIndexChanged during
                    // construction. That regenerates terms and sets _previousState; the married
                    // re-setup is skipped because _previousState is still null at that moment.
                    SelectState(cmbResidentState, (string) residentStateValue);
                }

                if (residentZipValue != null && residentZipValue is string)
                {
                    txtResidentZip.Text = (string)residentZipValue;
                }

                // Seeds the terms reset with the loaded state, so that reselecting the same state
                // later does not count as a change.
                _lastState = cmbResidentState.Text;

                // Visibility follows label text. For example, if the controller returns an empty
                // label for the zip id, panelResidentZip is hidden while city and state stay
                // visible.
                panelResidentAddress1.Visible = !string.IsNullOrEmpty(lblResidentAddress1.Text);
                panelResidentAddress2.Visible = !string.IsNullOrEmpty(lblResidentAddress2.Text);
                panelResidentCity.Visible = !string.IsNullOrEmpty(lblResidentCity.Text);
                panelResidentState.Visible = !string.IsNullOrEmpty(lblResidentState.Text);
                panelResidentZip.Visible = !string.IsNullOrEmpty(lblResidentZip.Text);

                // A row panel shows if any of its children shows, and the group shows if either
                // row does. For example, if only city is labelled, the lines row is hidden, the
                // details row shows and grpResident stays visible.
                panelResidentAddressLines.Visible = panelResidentAddress1.Visible || panelResidentAddress2.Visible;
                panelResidentAddressDetails.Visible = panelResidentCity.Visible || panelResidentState.Visible ||
                                                      panelResidentZip.Visible;

                grpResident.Visible = (panelResidentAddressLines.Visible || panelResidentAddressDetails.Visible);

                // init validation handler items
                _controlValidationHandler.AddValidationItem(txtResidentAddr1, txtResidentAddr1,
                    _creditAppController.GetField(app1Param),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtResidentAddr2, txtResidentAddr2,
                    _creditAppController.GetField(app2Param),
                    ControlValidationHandler.ValidateOption.STRING);

                _controlValidationHandler.AddValidationItem(txtResidentCity, txtResidentCity,
                    _creditAppController.GetField(cityParam), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbResidentState, cmbResidentState,
                    _creditAppController.GetField(stateParam), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtResidentZip, txtResidentZip,
                    _creditAppController.GetField(zipParam), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        ///     Initializes all fields and controls for the mailing address group.
        /// </summary>
        private void InitializeMailingAddress()
        {
            // Mirrors the resident setup for the mailing fields, except that it does not seed
            // _lastState and it decides whether the copy checkbox shows.
            if (_creditAppController != null)
            {
                CreditAppFieldId app1Param = _coApplicant
                    ? CreditAppFieldId.CO_MAILING_ADDRESS_1
                    : CreditAppFieldId.MAILING_ADDRESS_1;
                CreditAppFieldId app2Param = _coApplicant
                    ? CreditAppFieldId.CO_MAILING_ADDRESS_2
                    : CreditAppFieldId.MAILING_ADDRESS_2;
                CreditAppFieldId cityParam = _coApplicant ? CreditAppFieldId.CO_MAILING_CITY : CreditAppFieldId.MAILING_CITY;
                var stateParam = _coApplicant ? CreditAppFieldId.CO_MAILING_STATE : CreditAppFieldId.MAILING_STATE;
                var zipParam = _coApplicant ? CreditAppFieldId.CO_MAILING_ZIP : CreditAppFieldId.MAILING_ZIP;

                object mailing1Value = _creditAppController.GetField(app1Param).GetValue();
                object mailing2Value = _creditAppController.GetField(app2Param).GetValue();
                object mailingCityValue = _creditAppController.GetField(cityParam).GetValue();
                object mailingStateValue = _creditAppController.GetField(stateParam).GetValue();
                object mailingZipValue = _creditAppController.GetField(zipParam).GetValue();

                // set labels
                lblMailingAddr1.Text = _creditAppController.GetLabelText(app1Param);
                lblMailingAddr2.Text = _creditAppController.GetLabelText(app2Param);
                lblMailingCity.Text = _creditAppController.GetLabelText(cityParam);
                lblMailingState.Text = _creditAppController.GetLabelText(stateParam);
                lblMailingZip.Text = _creditAppController.GetLabelText(zipParam);

                cmbMailingState.Items.AddRange(USStates.StateNames);

                if (mailing1Value != null && mailing1Value is string)
                {
                    txtMailingAddr1.Text = (string)mailing1Value;
                }

                if (mailing2Value != null && mailing2Value is string)
                {
                    txtMailingAddr2.Text = (string)mailing2Value;
                }

                if (mailingCityValue != null && mailingCityValue is string)
                {
                    txtMailingCity.Text = (string)mailingCityValue;
                }

                if (mailingStateValue != null && mailingStateValue is string)
                {
                    SelectState(cmbMailingState, (string) mailingStateValue);
                }

                if (mailingZipValue != null && mailingZipValue is string)
                {
                    txtMailingZip.Text = (string)mailingZipValue;
                }

                panelMailingAddress1.Visible = !string.IsNullOrEmpty(lblMailingAddr1.Text);
                panelMailingAddress2.Visible = !string.IsNullOrEmpty(lblMailingAddr2.Text);
                panelMailingCity.Visible = !string.IsNullOrEmpty(lblMailingCity.Text);
                panelMailingState.Visible = !string.IsNullOrEmpty(lblMailingState.Text);
                panelMailingZip.Visible = !string.IsNullOrEmpty(lblMailingZip.Text);

                panelMailingAddressLines.Visible = panelMailingAddress1.Visible || panelMailingAddress2.Visible;
                panelMailingAddressDetails.Visible = panelMailingCity.Visible || panelMailingState.Visible ||
                                                     panelMailingZip.Visible;

                // The copy checkbox shows only when there is a visible residential group to copy
                // from and at least one mailing row to copy into.
                chckbxCopyAddress.Visible = grpResident.Visible
                                            && (panelMailingAddressLines.Visible || panelMailingAddressDetails.Visible);

                // If every mailing label is empty, the whole mailing group is hidden, and so is
                // the copy checkbox above.
                grpMailing.Visible = panelMailingAddressLines.Visible || panelMailingAddressDetails.Visible;

                // init validation handler items
                _controlValidationHandler.AddValidationItem(txtMailingAddr1, txtMailingAddr1,
                    _creditAppController.GetField(app1Param), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMailingAddr2, txtMailingAddr2,
                    _creditAppController.GetField(app2Param), ControlValidationHandler.ValidateOption.STRING);

                _controlValidationHandler.AddValidationItem(txtMailingCity, txtMailingCity,
                    _creditAppController.GetField(cityParam), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbMailingState, cmbMailingState,
                    _creditAppController.GetField(stateParam), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMailingZip, txtMailingZip,
                    _creditAppController.GetField(zipParam), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        ///     Setup the married part of the housing panel.
        /// </summary>
        private void SetupMarried()
        {
            // This method can run twice: during construction and again from the state-change
            // handler when the state moves to or from the one matched by StateIsWisconsin.
            if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
            {
                // Layout is held while the label and radio states change, and resumed at the end
                // of the block.
                SuspendLayout();

                var value = _creditAppController.GetFieldValue(CreditAppFieldId.MARRIED);
                lblMarried.Text = _creditAppController.GetLabelText(CreditAppFieldId.MARRIED);

                // Setting the radio buttons fires radioButtonMarriedStatus_CheckedChanged, which
                // writes MARRIED back to the controller. A stored true checks Yes; a stored false
                // checks No, which clears Yes.
                if (value != null && value is bool)
                {
                    radioButtonYes.Checked = (bool) value;
                    radioButtonNo.Checked = !(bool) value;
                }
                else
                {
                    // With neither button checked, ValidateResidentGroup fails until the user
                    // picks one, but only when the married panel shows or the Wisconsin check is
                    // true.
                    radioButtonYes.Checked = radioButtonNo.Checked = false;
                }

                // The designer starts panelMarried hidden, so it stays hidden for non-FENVETO
                // applications.
                panelMarried.Visible = !string.IsNullOrEmpty(lblMarried.Text);

                ResumeLayout();
            }
        }

        /// <summary>
        ///     Sets any error messages/borders if there are issues.
        /// </summary>
        /// <param name="setErrorFlags"> Whether to show error flags.</param>
        /// <returns>True if all values valid, false otherwise.</returns>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Earlier error icons are cleared so that only the marks from this call remain.
            _setErrors = setErrorFlags;
            errors.Clear();
            // The first pass only checks values, and its result is what this method returns.
            var values = ValidatePanelGroups(false);

            if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
            {
                // For the application type matched by IsSynchrony, the card reader manager's
                // paperless check runs between the two passes.
                _cardReaderMgr.IsSynchronyPaperless();
            }
            
            // calling again to display any success icons (if desired)
            ValidatePanelGroups(true);

            // Because the second pass writes to the controller only when everything is valid, a
            // successful ValidatePanel both validates and commits the panel's values.
            return values;
        }

        /// <summary>
        ///     Validates the values in the panel groups.
        /// </summary>
        /// <param name="setValue"> Whether to validate the values in the panel in groups.</param>
        /// <returns>True if all values valid, false otherwise.</returns>
        private bool ValidatePanelGroups(bool setValue)
        {
            // Starts true and is combined with &=, so once any check fails the result stays false.
            bool panelsValid = true;

            SuspendLayout();

            // The registered control checks run first. The married and terms checks are reached
            // only if every registered control passes.
            panelsValid &= _controlValidationHandler.ValidateItems(_setErrors);

            if (panelsValid)
            {
                // Both group checks run even when the first one fails, because &= always evaluates
                // its right side. Both error marks can therefore appear together.
                panelsValid &= ValidateResidentGroup();
                panelsValid &= ValidateTerms();
            }

            // Values are written only on a fully valid pass that asks for writing, so a failed
            // pass leaves the controller fields untouched.
            if (panelsValid && setValue)
            {
                SetValuesInResidentGroup();
                SetValuesInMailingGroup();
            }

            ResumeLayout();

            return panelsValid;
        }

        /// <summary>
        ///     Validates the fields in residential address group.
        /// </summary>
        /// <returns>True if all values valid in group, false otherwise.</returns>
        private bool ValidateResidentGroup()
        {
            // Stays true for every other application type, and also when neither the married panel
            // nor the Wisconsin check applies.
            bool groupValid = true;

            // For example, if the Wisconsin name is selected and no radio button is checked, the
            // group fails and the married label gets the error mark, provided _setErrors is on.
            if (_creditAppController != null && CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
            {
                if (panelMarried.Visible || StateIsWisconsin)
                {
                    groupValid = radioButtonYes.Checked || radioButtonNo.Checked;
                    
                    if (!groupValid)
                    {
                        SetError(lblMarried, "Please choose an option.");
                    }
                }
            }

            return groupValid;
        }

        /// <summary>
        ///     Sets the values in the residential address group to the credit app values.
        /// </summary>
        private void SetValuesInResidentGroup()
        {
            // The same co-applicant choice of field ids as in InitializeResidentAddress, so values
            // go back to the fields they were loaded from.
            CreditAppFieldId app1Param = _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_1 : CreditAppFieldId.RESIDENT_ADDRESS_1;
            CreditAppFieldId app2Param = _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_2 : CreditAppFieldId.RESIDENT_ADDRESS_2;
            CreditAppFieldId cityParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_CITY : CreditAppFieldId.RESIDENT_CITY;
            var stateParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATE : CreditAppFieldId.RESIDENT_STATE;
            var zipParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_ZIP : CreditAppFieldId.RESIDENT_ZIP;

            string addr1 = txtResidentAddr1.Text;
            string addr2 = txtResidentAddr2.Text;
            string city = txtResidentCity.Text;
            // The state is taken as the combo's displayed text, which is a name from
            // USStates.StateNames and not an abbreviation.
            string state = cmbResidentState.Text;
            string zip = txtResidentZip.Text;
            // Reads as false when neither button is checked; that case is caught earlier by
            // ValidateResidentGroup when the married panel is visible.
            bool married = radioButtonYes.Checked;

            if (_creditAppController != null)
            {
                // QUASADEX terms are regenerated from the entered state before the address is stored,
                // so ValidateTerms on a later pass sees terms that match this state.
                _creditAppController.GenerateQuasadexTerms(state);

                // Each address part is written with SetField under its own field id.
                _creditAppController.SetField(app1Param, addr1, true);
                _creditAppController.SetField(app2Param, addr2, true);
                _creditAppController.SetField(cityParam, city, true);
                _creditAppController.SetField(stateParam, state, true);
                _creditAppController.SetField(zipParam, zip, true);

                // don't bother changing the married value if the married panel not showing
                if (panelMarried.Visible)
                {
                    _creditAppController.SetField(CreditAppFieldId.MARRIED, married, true);
                }
            }
        }

        /// <summary>
        ///     Sets the values in the mailing address group to the credit app values.
        ///     Assumes that the control and credit app fields valued are validated.
        /// </summary>
        private void SetValuesInMailingGroup()
        {
            // When the copy checkbox is on, these mailing controls already hold the mirrored
            // residential text, so the same values are stored under the mailing ids.
            CreditAppFieldId app1Param = _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_1 : CreditAppFieldId.MAILING_ADDRESS_1;
            CreditAppFieldId app2Param = _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_2 : CreditAppFieldId.MAILING_ADDRESS_2;
            CreditAppFieldId cityParam = _coApplicant ? CreditAppFieldId.CO_MAILING_CITY : CreditAppFieldId.MAILING_CITY;
            var stateParam = _coApplicant ? CreditAppFieldId.CO_MAILING_STATE : CreditAppFieldId.MAILING_STATE;
            var zipParam = _coApplicant ? CreditAppFieldId.CO_MAILING_ZIP : CreditAppFieldId.MAILING_ZIP;

            string addr1 = txtMailingAddr1.Text;
            string addr2 = txtMailingAddr2.Text;
            string city = txtMailingCity.Text;
            string state = cmbMailingState.Text;
            string zip = txtMailingZip.Text;

            // Without a controller, the values read above are simply dropped.
            if (_creditAppController != null)
            {
                _creditAppController.SetField(app1Param, addr1, true);
                _creditAppController.SetField(app2Param, addr2, true);
                _creditAppController.SetField(cityParam, city, true);
                _creditAppController.SetField(stateParam, state, true);
                _creditAppController.SetField(zipParam, zip, true);
            }
        }

        /// <summary>
        ///     Validates the fields within the credit terms group.
        /// </summary>
        /// <returns>True if all values valid in group, false otherwise.</returns>
        private bool ValidateTerms()
        {
            // assumes it is used for just DigniFi and treated a little specially
            bool groupValid = true;

            // Fails when GetQuasadexTerms(true) returns null or empty. The error then goes on the
            // resident state combo, with an application name taken from GetAppName("CFSS").
            if (_creditAppController != null && CreditAppUtil.IsQuasadex(_creditAppController.NextApplication))
            {
                // there should only be terms if the state is supported, so check the generated terms field
                groupValid = !string.IsNullOrEmpty(_creditAppController.GetQuasadexTerms(true));

                if (!groupValid)
                {
                    SetError(cmbResidentState, CreditAppUtil.GetAppName("CFSS") + " is not licensed for this state");
                }
            }

            return groupValid;
        }

        /// <summary>
        ///     Gives a string rep.
        /// </summary>
        /// <returns>The string that represents this panel.</returns>
        public override string ToString()
        {
            return panelName;
        }

        /// <summary>
        ///     Checks if the panel has any visible fields.
        /// </summary>
        /// <returns>True if contains visible fields, false otherwise.</returns>
        public bool HasVisibleFields()
        {
            // Fixed at construction from the two group flags. Later visibility changes, such as
            // the married panel appearing, do not update it.
            return _hasVisibleGroups;
        }

        /// <summary>
        ///     Event handler for changes to the mailing address copy support checkbox.
        /// </summary>
        /// <param name="sender"> The sender of the event.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void chckbxCopyAddress_CheckedChanged(object sender, EventArgs e)
        {
            // When checked, every residential value is copied over and the mailing controls are
            // disabled, so they change only through the mirror handlers below. Each mailing
            // control is then revalidated so its error mark matches the copied value. When
            // unchecked, the controls are re-enabled and keep the copied text.
            if (chckbxCopyAddress.Checked)
            {
                txtMailingAddr1.Text = txtResidentAddr1.Text;
                txtMailingAddr2.Text = txtResidentAddr2.Text;
                txtMailingCity.Text = txtResidentCity.Text;
                // The state is copied by index rather than by text. Both combos are filled from
                // the same USStates.StateNames list, so the indexes line up.
                cmbMailingState.SelectedIndex = cmbResidentState.SelectedIndex;
                txtMailingZip.Text = txtResidentZip.Text;

                txtMailingAddr1.Enabled = false;
                txtMailingAddr2.Enabled = false;
                txtMailingCity.Enabled = false;
                cmbMailingState.Enabled = false;
                txtMailingZip.Enabled = false;

                _controlValidationHandler.ValidateItem(txtMailingAddr1, true);
                _controlValidationHandler.ValidateItem(txtMailingAddr2, true);
                _controlValidationHandler.ValidateItem(txtMailingCity, true);
                _controlValidationHandler.ValidateItem(cmbMailingState, true);
                _controlValidationHandler.ValidateItem(txtMailingZip, true);
            }
            else
            {
                txtMailingAddr1.Enabled = true;
                txtMailingAddr2.Enabled = true;
                txtMailingCity.Enabled = true;
                cmbMailingState.Enabled = true;
                txtMailingZip.Enabled = true;
            }
        }

        /// <summary>
        ///     Event handler for changes in the residential address line 1.
        /// </summary>
        /// <param name="sender"> The objet sender.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtResidentAddr1_TextChanged(object sender, EventArgs e)
        {
            // Mirrors only while the copy checkbox is checked. The mailing field is revalidated on
            // every change so its error mark tracks the typed text.
            if (chckbxCopyAddress.Checked)
            {
                txtMailingAddr1.Text = txtResidentAddr1.Text;
                _controlValidationHandler.ValidateItem(txtMailingAddr1, true);
            }
        }

        /// <summary>
        ///     Event handler for changes in the residential address line 2.
        /// </summary>
        /// <param name="sender"> The objet sender.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtResidentAddr2_TextChanged(object sender, EventArgs e)
        {
            // Same mirroring for the second address line.
            if (chckbxCopyAddress.Checked)
            {
                txtMailingAddr2.Text = txtResidentAddr2.Text;
                _controlValidationHandler.ValidateItem(txtMailingAddr2, true);
            }
        }

        /// <summary>
        ///     Event handler for changes in the residential address city.
        /// </summary>
        /// <param name="sender"> The objet sender.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtResidentCity_TextChanged(object sender, EventArgs e)
        {
            // Same mirroring for the city.
            if (chckbxCopyAddress.Checked)
            {
                txtMailingCity.Text = txtResidentCity.Text;
                _controlValidationHandler.ValidateItem(txtMailingCity, true);
            }
        }

        /// <summary>
        ///     Event handler for index changes of residential address state.
        /// </summary>
        /// <param name="sender"> The objet sender.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void cmbResidentState_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Mirroring happens only while copy is checked. The terms work and the married
            // handling below run on every selection change.
            if (chckbxCopyAddress.Checked)
            {
                cmbMailingState.SelectedIndex = cmbResidentState.SelectedIndex;
                _controlValidationHandler.ValidateItem(cmbMailingState, true);
            }

            // Terms are regenerated for every application type, and then the terms panels are
            // reset if the state really changed. ValidateTerms later reads the terms produced
            // here.
            _creditAppController.GenerateQuasadexTerms(cmbResidentState.Text);
            SetDigniFiTermsShown();

            // For example, a move from the Wisconsin name to any other state, or from any state to
            // it, triggers the re-setup. A move between two other states does nothing here.
            if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication)
                && _previousState != null
                && _previousState != cmbResidentState.Text)
            {
                if (_previousState == USStates.StateName("WI") || StateIsWisconsin)
                {
                    // The new state is stored first, then SetupMarried rereads the MARRIED label
                    // and value from the controller.
                    _creditAppController.SetField(
                        _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATE : CreditAppFieldId.RESIDENT_STATE,
                        cmbResidentState.Text, true);

                    SetupMarried();
                }
            }
            
            // Updated last so that the comparison above still sees the previous selection.
            _previousState = cmbResidentState.Text;
        }

        /// <summary>
        /// Event handler when the control is entered.
        /// </summary>
        /// <param name="sender"> The sender of this event. </param>
        /// <param name="e"> Arguments for this event. </param>
        private void cmbResidentState_Enter(object sender, EventArgs e)
        {
            // Captures the state before the user picks a new one, giving the change handler a
            // baseline.
            _previousState = cmbResidentState.Text;
        }

        /// <summary>
        /// Event handler when the control is clicked.
        /// </summary>
        /// <param name="sender"> The sender of this event. </param>
        /// <param name="e"> Arguments for this event. </param>
        private void cmbResidentState_Click(object sender, EventArgs e)
        {
            // Captured on click as well, for selections made with the mouse.
            _previousState = cmbResidentState.Text;
        }

        /// <summary>
        ///     Used to determine whether the Dignifi terms panel should be shown. If state
        ///     is changed, the terms
        ///     panel will be shown again
        /// </summary>
        private void SetDigniFiTermsShown()
        {
            // Only for QUASADEX applications, and only when the state really differs from the last one
            // seen. Every QUASADEXTermsPanel is then marked as not shown, so its terms are presented
            // again.
            if (_creditAppPanels != null
                && CreditAppUtil.IsQuasadex(_creditAppController.NextApplication)
                && _lastState != cmbResidentState.Text)
            {
                foreach (UserControl panel in _creditAppPanels)
                {
                    if (panel is QUASADEXTermsPanel)
                    {
                        (panel as QUASADEXTermsPanel).SetPanelShown(false);
                    }
                }
            }

            // Recorded even when no reset happened, so the next comparison is made against the
            // latest selection.
            _lastState = cmbResidentState.Text;
        }

        /// <summary>
        ///     Event handler for changes in the residential address zip.
        /// </summary>
        /// <param name="sender"> The objet sender.</param>
        /// <param name="e"> The <see cref="EventArgs" /> instance containing the event data.</param>
        private void txtZip_Changed(object sender, EventArgs e)
        {
            // Mirrors the resident zip into the mailing zip while copy is checked, then
            // revalidates it.
            if (chckbxCopyAddress.Checked)
            {
                txtMailingZip.Text = txtResidentZip.Text;
                _controlValidationHandler.ValidateItem(txtMailingZip, true);
            }
        }

        /// <summary>
        /// Event handler for married radio button of this panel.
        /// </summary>
        /// <param name="sender"> The sender of this event. </param>
        /// <param name="e"> Arguments for this event. </param>
        private void radioButtonMarriedStatus_CheckedChanged(object sender, EventArgs e)
        {
            // Wired only to the Yes button. Because both radios share a container, checking No
            // clears Yes and fires this handler too, so MARRIED always receives Yes's current
            // state. This also runs when SetupMarried loads a stored value.
            _creditAppController.SetField(CreditAppFieldId.MARRIED, radioButtonYes.Checked, true);
        }

        /// <summary>
        /// Set an error on the given control with a message.
        /// </summary>
        /// <param name="control"> The control to set an error on. </param>
        /// <param name="errorMsg"> The error message to display. </param>
        private void SetError(Control control, string errorMsg)
        {
            // With _setErrors off, the checks still compute their results but no icon is shown.
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        ///     Selects the state in the combo box.
        /// </summary>
        /// <param name="cmb"> The combo box to set.</param>
        /// <param name="state"> The state to set in the combo box.</param>
        private void SelectState(ComboBox cmb, string state)
        {
            // A null or empty state leaves the combo unchanged. Any other value is passed through
            // USStates.StateName and assigned as the combo text.
            if (!string.IsNullOrEmpty(state))
            {
                if (state.Length == 2)
                {
                    // set index by state abbrev (probably just in testing)
                    cmb.Text = USStates.StateName(state);
                }
                else
                {
                    // presumably index set by state name
                    cmb.Text = USStates.StateName(state);
                }
            }
        }

        #endregion

        #region ICreditApplicationPanel

        /// <summary>
        ///     Sets the values in the controls to the credit app controller.
        /// </summary>
        /// <returns>True if all values valid, false otherwise.</returns>
        public bool ApplyCreditAppValues()
        {
            // Forces error marks on for a single validate-and-write pass, then restores the
            // caller's flag. The return value is that pass's result.
            bool setErrors = _setErrors;
            _setErrors = true;
            var values = ValidatePanelGroups(true);
            _setErrors = setErrors;
            return values;
        }

        /// <summary>
        ///     Sets whether the panel is shown. Used to init focus of controls when panel is shown.
        /// </summary>
        /// <param name="shown"> Whether the panel is shown.</param>
        public void SetPanelShown(bool shown)
        {
            // Focus is placed only on the first time the panel is shown. _focusInitialized is set
            // after the call, so that first call still skips Promptable fields.
            if (shown && !_focusInitialized)
            {
                FocusNextRequiredControl();
                _focusInitialized = true;
            }
        }

        /// <summary>
        ///     Gets all the values on the panel.
        /// </summary>
        /// <returns>Dictionary of values in the panel</returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            // A snapshot of the ten address values read straight from the controls, keyed by field
            // id. The married choice is not included, and the controller is not touched.
            Dictionary<CreditAppFieldId, object> fields = new Dictionary<CreditAppFieldId, object>();

            CreditAppFieldId residentAppParam1 =
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_1 : CreditAppFieldId.RESIDENT_ADDRESS_1;
            CreditAppFieldId residentAppParam2 =
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_2 : CreditAppFieldId.RESIDENT_ADDRESS_2;
            CreditAppFieldId residentCityParam = _coApplicant
                ? CreditAppFieldId.CO_RESIDENT_CITY
                : CreditAppFieldId.RESIDENT_CITY;
            var residentStateParam = _coApplicant
                ? CreditAppFieldId.CO_RESIDENT_STATE
                : CreditAppFieldId.RESIDENT_STATE;
            var residentZipParam = _coApplicant ? CreditAppFieldId.CO_RESIDENT_ZIP : CreditAppFieldId.RESIDENT_ZIP;

            CreditAppFieldId mailingAppParam1 =
                _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_1 : CreditAppFieldId.MAILING_ADDRESS_1;
            CreditAppFieldId mailingAppParam2 =
                _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_2 : CreditAppFieldId.MAILING_ADDRESS_2;
            CreditAppFieldId mailingCityParam = _coApplicant ? CreditAppFieldId.CO_MAILING_CITY : CreditAppFieldId.MAILING_CITY;
            var mailingStateParam = _coApplicant ? CreditAppFieldId.CO_MAILING_STATE : CreditAppFieldId.MAILING_STATE;
            var mailingZipParam = _coApplicant ? CreditAppFieldId.CO_MAILING_ZIP : CreditAppFieldId.MAILING_ZIP;

            // residential address fields
            string residentialAddress1 = txtResidentAddr1.Text;
            string residentialAddress2 = txtResidentAddr2.Text;
            string residentialCity = txtResidentCity.Text;
            string residentialState = cmbResidentState.Text;
            string residentialZip = txtResidentZip.Text;

            // mailing address fields
            string mailingAddress1 = txtMailingAddr1.Text;
            string mailingAddress2 = txtMailingAddr2.Text;
            string mailingCity = txtMailingCity.Text;
            string mailingState = cmbMailingState.Text;
            string mailingZip = txtMailingZip.Text;

            fields.Add(residentAppParam1, residentialAddress1);
            fields.Add(residentAppParam2, residentialAddress2);
            fields.Add(residentCityParam, residentialCity);
            fields.Add(residentStateParam, residentialState);
            fields.Add(residentZipParam, residentialZip);
            fields.Add(mailingAppParam1, mailingAddress1);
            fields.Add(mailingAppParam2, mailingAddress2);
            fields.Add(mailingCityParam, mailingCity);
            fields.Add(mailingStateParam, mailingState);
            fields.Add(mailingZipParam, mailingZip);

            return fields;
        }

        /// <summary>
        ///     Checks whether the panel is for the co-applicant.
        /// </summary>
        /// <returns>True if panel for co-app, false otherwise.</returns>
        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        #endregion

        /// <summary>
        /// Offers all ten address controls; AddRequiredFieldForFocus keeps only those whose
        /// controller field is required.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_1 : CreditAppFieldId.RESIDENT_ADDRESS_1, txtResidentAddr1);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_ADDRESS_2 : CreditAppFieldId.RESIDENT_ADDRESS_2, txtResidentAddr2);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_CITY : CreditAppFieldId.RESIDENT_CITY, txtResidentCity);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_STATE : CreditAppFieldId.RESIDENT_STATE, cmbResidentState);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_RESIDENT_ZIP : CreditAppFieldId.RESIDENT_ZIP, txtResidentZip);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_1 : CreditAppFieldId.MAILING_ADDRESS_1, txtMailingAddr1);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_MAILING_ADDRESS_2 : CreditAppFieldId.MAILING_ADDRESS_2, txtMailingAddr2);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_MAILING_CITY : CreditAppFieldId.MAILING_CITY, txtMailingCity);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_MAILING_STATE : CreditAppFieldId.MAILING_STATE, cmbMailingState);
            AddRequiredFieldForFocus(
                _coApplicant ? CreditAppFieldId.CO_MAILING_ZIP : CreditAppFieldId.MAILING_ZIP, txtMailingZip);
        }

        /// <summary>
        /// The key is the CreditAppField object returned by GetField, not the id.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if (_creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        ///     Focuses the next missing required field control.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            // Control.Visible reads false when any parent panel is hidden, so fields inside hidden
            // rows or groups are never focused.
            foreach (KeyValuePair<CreditAppField, Control> pair in _requiredFields)
            {
                if (pair.Value.Visible)
                {
                    bool emptyRequired = false;

                    // The mask is temporarily switched to ExcludePromptAndLiterals, so an unfilled
                    // "00000" mask reads as empty text. The original format is put back
                    // afterwards.
                    var maskedMaskFormat = pair.Value as MaskedTextBox;
                    if (maskedMaskFormat != null)
                    {
                        MaskFormat format = maskedMaskFormat.TextMaskFormat;
                        maskedMaskFormat.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

                        emptyRequired = string.IsNullOrEmpty(maskedMaskFormat.Text.Trim());

                        maskedMaskFormat.TextMaskFormat = format;
                    }
                    else
                    {
                        emptyRequired = string.IsNullOrEmpty(pair.Value.Text);
                    }

                    // On the first show, an empty field marked Promptable is not counted as
                    // missing. For example, an empty required zip with Promptable set is skipped
                    // then, but focused on later calls.
                    if (!(_focusInitialized))
                    {
                        emptyRequired = emptyRequired && !pair.Key.Promptable;
                    }

                    // The first empty visible required control gets focus and the walk stops. If
                    // none is empty, focus is left where it was.
                    if (emptyRequired)
                    {
                        pair.Value.Focus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, which holds the ErrorProvider, before the base class
        /// cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The zip boxes use a five-digit mask with an int validating type, and
        /// both state combos are drop-down lists, so only listed names can be chosen. panelMarried
        /// starts hidden. Text and selection handlers are wired only to the residential controls,
        /// the copy checkbox and the Yes radio button, so edits to mailing controls trigger nothing
        /// in this class.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtResidentZip = new System.Windows.Forms.MaskedTextBox();
            this.lblResidentZip = new System.Windows.Forms.Label();
            this.txtResidentAddr1 = new System.Windows.Forms.TextBox();
            this.lblResidentState = new System.Windows.Forms.Label();
            this.txtResidentCity = new System.Windows.Forms.TextBox();
            this.lblResidentCity = new System.Windows.Forms.Label();
            this.cmbResidentState = new System.Windows.Forms.ComboBox();
            this.txtResidentAddr2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelResidentAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResidentCity = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResidentState = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResidentZip = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMarried = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMarried = new System.Windows.Forms.Label();
            this.panelMarriedOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.panelResidentAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResidentAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResidentAddress1 = new System.Windows.Forms.Label();
            this.panelResidentAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResidentAddress2 = new System.Windows.Forms.Label();
            this.grpResident = new System.Windows.Forms.GroupBox();
            this.grpMailing = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelMailingAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMailingCity = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMailingCity = new System.Windows.Forms.Label();
            this.txtMailingCity = new System.Windows.Forms.TextBox();
            this.panelMailingState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMailingState = new System.Windows.Forms.Label();
            this.cmbMailingState = new System.Windows.Forms.ComboBox();
            this.panelMailingZip = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMailingZip = new System.Windows.Forms.Label();
            this.txtMailingZip = new System.Windows.Forms.MaskedTextBox();
            this.chckbxCopyAddress = new System.Windows.Forms.CheckBox();
            this.panelMailingAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelMailingAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMailingAddr1 = new System.Windows.Forms.Label();
            this.txtMailingAddr1 = new System.Windows.Forms.TextBox();
            this.panelMailingAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMailingAddr2 = new System.Windows.Forms.Label();
            this.txtMailingAddr2 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.panelResidentAddressDetails.SuspendLayout();
            this.panelResidentCity.SuspendLayout();
            this.panelResidentState.SuspendLayout();
            this.panelResidentZip.SuspendLayout();
            this.panelMarried.SuspendLayout();
            this.panelMarriedOptions.SuspendLayout();
            this.panelResidentAddressLines.SuspendLayout();
            this.panelResidentAddress1.SuspendLayout();
            this.panelResidentAddress2.SuspendLayout();
            this.grpResident.SuspendLayout();
            this.grpMailing.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelMailingAddressDetails.SuspendLayout();
            this.panelMailingCity.SuspendLayout();
            this.panelMailingState.SuspendLayout();
            this.panelMailingZip.SuspendLayout();
            this.panelMailingAddressLines.SuspendLayout();
            this.panelMailingAddress1.SuspendLayout();
            this.panelMailingAddress2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // txtResidentZip
            // 
            this.txtResidentZip.Location = new System.Drawing.Point(3, 22);
            this.txtResidentZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtResidentZip.Mask = "00000";
            this.txtResidentZip.Name = "txtResidentZip";
            this.txtResidentZip.Size = new System.Drawing.Size(44, 20);
            this.txtResidentZip.TabIndex = 0;
            this.txtResidentZip.ValidatingType = typeof(int); // whole numbers only
            this.txtResidentZip.TextChanged += new System.EventHandler(this.txtZip_Changed);
            // 
            // lblResidentZip
            // 
            this.lblResidentZip.AutoSize = true;
            this.lblResidentZip.Location = new System.Drawing.Point(3, 3);
            this.lblResidentZip.Margin = new System.Windows.Forms.Padding(3);
            this.lblResidentZip.Name = "lblResidentZip";
            this.lblResidentZip.Size = new System.Drawing.Size(22, 13);
            this.lblResidentZip.TabIndex = 6;
            this.lblResidentZip.Text = "Zip";
            // 
            // txtResidentAddr1
            // 
            this.txtResidentAddr1.Location = new System.Drawing.Point(3, 22);
            this.txtResidentAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtResidentAddr1.MaxLength = 64;
            this.txtResidentAddr1.Name = "txtResidentAddr1";
            this.txtResidentAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtResidentAddr1.TabIndex = 0;
            this.txtResidentAddr1.TextChanged += new System.EventHandler(this.txtResidentAddr1_TextChanged);
            // 
            // lblResidentState
            // 
            this.lblResidentState.AutoSize = true;
            this.lblResidentState.Location = new System.Drawing.Point(3, 3);
            this.lblResidentState.Margin = new System.Windows.Forms.Padding(3);
            this.lblResidentState.Name = "lblResidentState";
            this.lblResidentState.Size = new System.Drawing.Size(32, 13);
            this.lblResidentState.TabIndex = 4;
            this.lblResidentState.Text = "State";
            // 
            // txtResidentCity
            // 
            this.txtResidentCity.Location = new System.Drawing.Point(3, 22);
            this.txtResidentCity.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtResidentCity.MaxLength = 32;
            this.txtResidentCity.Name = "txtResidentCity";
            this.txtResidentCity.Size = new System.Drawing.Size(142, 20);
            this.txtResidentCity.TabIndex = 0;
            this.txtResidentCity.TextChanged += new System.EventHandler(this.txtResidentCity_TextChanged);
            // 
            // lblResidentCity
            // 
            this.lblResidentCity.AutoSize = true;
            this.lblResidentCity.Location = new System.Drawing.Point(3, 3);
            this.lblResidentCity.Margin = new System.Windows.Forms.Padding(3);
            this.lblResidentCity.Name = "lblResidentCity";
            this.lblResidentCity.Size = new System.Drawing.Size(24, 13);
            this.lblResidentCity.TabIndex = 2;
            this.lblResidentCity.Text = "City";
            // 
            // cmbResidentState
            // 
            this.cmbResidentState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbResidentState.FormattingEnabled = true;
            this.cmbResidentState.Location = new System.Drawing.Point(3, 22);
            this.cmbResidentState.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbResidentState.Name = "cmbResidentState";
            this.cmbResidentState.Size = new System.Drawing.Size(108, 21);
            this.cmbResidentState.TabIndex = 0;
            this.cmbResidentState.SelectedIndexChanged += new System.EventHandler(this.cmbResidentState_SelectedIndexChanged);
            this.cmbResidentState.Click += new System.EventHandler(this.cmbResidentState_Click);
            this.cmbResidentState.Enter += new System.EventHandler(this.cmbResidentState_Enter);
            // 
            // txtResidentAddr2
            // 
            this.txtResidentAddr2.Location = new System.Drawing.Point(3, 22);
            this.txtResidentAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtResidentAddr2.MaxLength = 64;
            this.txtResidentAddr2.Name = "txtResidentAddr2";
            this.txtResidentAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtResidentAddr2.TabIndex = 0;
            this.txtResidentAddr2.TextChanged += new System.EventHandler(this.txtResidentAddr2_TextChanged);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelResidentAddressDetails, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelResidentAddressLines, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 103);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panelResidentAddressDetails
            // 
            this.panelResidentAddressDetails.AutoSize = true;
            this.panelResidentAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentAddressDetails.Controls.Add(this.panelResidentCity);
            this.panelResidentAddressDetails.Controls.Add(this.panelResidentState);
            this.panelResidentAddressDetails.Controls.Add(this.panelResidentZip);
            this.panelResidentAddressDetails.Controls.Add(this.panelMarried);
            this.panelResidentAddressDetails.Location = new System.Drawing.Point(3, 54);
            this.panelResidentAddressDetails.Name = "panelResidentAddressDetails";
            this.panelResidentAddressDetails.Size = new System.Drawing.Size(452, 46);
            this.panelResidentAddressDetails.TabIndex = 16;
            // 
            // panelResidentCity
            // 
            this.panelResidentCity.AutoSize = true;
            this.panelResidentCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentCity.Controls.Add(this.lblResidentCity);
            this.panelResidentCity.Controls.Add(this.txtResidentCity);
            this.panelResidentCity.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentCity.Location = new System.Drawing.Point(0, 0);
            this.panelResidentCity.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentCity.Name = "panelResidentCity";
            this.panelResidentCity.Size = new System.Drawing.Size(160, 45);
            this.panelResidentCity.TabIndex = 0;
            // 
            // panelResidentState
            // 
            this.panelResidentState.AutoSize = true;
            this.panelResidentState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentState.Controls.Add(this.lblResidentState);
            this.panelResidentState.Controls.Add(this.cmbResidentState);
            this.panelResidentState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentState.Location = new System.Drawing.Point(160, 0);
            this.panelResidentState.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentState.Name = "panelResidentState";
            this.panelResidentState.Size = new System.Drawing.Size(126, 46);
            this.panelResidentState.TabIndex = 1;
            // 
            // panelResidentZip
            // 
            this.panelResidentZip.AutoSize = true;
            this.panelResidentZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentZip.Controls.Add(this.lblResidentZip);
            this.panelResidentZip.Controls.Add(this.txtResidentZip);
            this.panelResidentZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentZip.Location = new System.Drawing.Point(286, 0);
            this.panelResidentZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentZip.Name = "panelResidentZip";
            this.panelResidentZip.Size = new System.Drawing.Size(62, 45);
            this.panelResidentZip.TabIndex = 2;
            // 
            // panelMarried
            // 
            this.panelMarried.AutoSize = true;
            this.panelMarried.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMarried.Controls.Add(this.lblMarried);
            this.panelMarried.Controls.Add(this.panelMarriedOptions);
            this.panelMarried.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMarried.Location = new System.Drawing.Point(348, 0);
            this.panelMarried.Margin = new System.Windows.Forms.Padding(0);
            this.panelMarried.Name = "panelMarried";
            this.panelMarried.Size = new System.Drawing.Size(104, 42);
            this.panelMarried.TabIndex = 3;
            this.panelMarried.Visible = false;
            // 
            // lblMarried
            // 
            this.lblMarried.AutoSize = true;
            this.lblMarried.Location = new System.Drawing.Point(3, 3);
            this.lblMarried.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.lblMarried.Name = "lblMarried";
            this.lblMarried.Size = new System.Drawing.Size(86, 13);
            this.lblMarried.TabIndex = 0;
            this.lblMarried.Text = "Are you married?";
            // 
            // panelMarriedOptions
            // 
            this.panelMarriedOptions.AutoSize = true;
            this.panelMarriedOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMarriedOptions.Controls.Add(this.radioButtonYes);
            this.panelMarriedOptions.Controls.Add(this.radioButtonNo);
            this.panelMarriedOptions.Location = new System.Drawing.Point(0, 19);
            this.panelMarriedOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelMarriedOptions.Name = "panelMarriedOptions";
            this.panelMarriedOptions.Size = new System.Drawing.Size(94, 23);
            this.panelMarriedOptions.TabIndex = 1;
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
            this.radioButtonYes.CheckedChanged += new System.EventHandler(this.radioButtonMarriedStatus_CheckedChanged);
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
            // panelResidentAddressLines
            // 
            this.panelResidentAddressLines.AutoSize = true;
            this.panelResidentAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentAddressLines.Controls.Add(this.panelResidentAddress1);
            this.panelResidentAddressLines.Controls.Add(this.panelResidentAddress2);
            this.panelResidentAddressLines.Location = new System.Drawing.Point(3, 3);
            this.panelResidentAddressLines.Name = "panelResidentAddressLines";
            this.panelResidentAddressLines.Size = new System.Drawing.Size(542, 45);
            this.panelResidentAddressLines.TabIndex = 13;
            // 
            // panelResidentAddress1
            // 
            this.panelResidentAddress1.AutoSize = true;
            this.panelResidentAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentAddress1.Controls.Add(this.lblResidentAddress1);
            this.panelResidentAddress1.Controls.Add(this.txtResidentAddr1);
            this.panelResidentAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelResidentAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentAddress1.Name = "panelResidentAddress1";
            this.panelResidentAddress1.Size = new System.Drawing.Size(310, 45);
            this.panelResidentAddress1.TabIndex = 10;
            // 
            // lblResidentAddress1
            // 
            this.lblResidentAddress1.AutoSize = true;
            this.lblResidentAddress1.Location = new System.Drawing.Point(3, 3);
            this.lblResidentAddress1.Margin = new System.Windows.Forms.Padding(3);
            this.lblResidentAddress1.Name = "lblResidentAddress1";
            this.lblResidentAddress1.Size = new System.Drawing.Size(45, 13);
            this.lblResidentAddress1.TabIndex = 0;
            this.lblResidentAddress1.Text = "Address";
            // 
            // panelResidentAddress2
            // 
            this.panelResidentAddress2.AutoSize = true;
            this.panelResidentAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentAddress2.Controls.Add(this.lblResidentAddress2);
            this.panelResidentAddress2.Controls.Add(this.txtResidentAddr2);
            this.panelResidentAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentAddress2.Location = new System.Drawing.Point(310, 0);
            this.panelResidentAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentAddress2.Name = "panelResidentAddress2";
            this.panelResidentAddress2.Size = new System.Drawing.Size(232, 45);
            this.panelResidentAddress2.TabIndex = 11;
            // 
            // lblResidentAddress2
            // 
            this.lblResidentAddress2.AutoSize = true;
            this.lblResidentAddress2.Location = new System.Drawing.Point(3, 3);
            this.lblResidentAddress2.Margin = new System.Windows.Forms.Padding(3);
            this.lblResidentAddress2.Name = "lblResidentAddress2";
            this.lblResidentAddress2.Size = new System.Drawing.Size(68, 13);
            this.lblResidentAddress2.TabIndex = 5;
            this.lblResidentAddress2.Text = "Apt / Suite #";
            // 
            // grpResident
            // 
            this.grpResident.AutoSize = true;
            this.grpResident.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpResident.Controls.Add(this.tableLayoutPanel1);
            this.grpResident.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpResident.Location = new System.Drawing.Point(3, 3);
            this.grpResident.Name = "grpResident";
            this.grpResident.Size = new System.Drawing.Size(557, 122);
            this.grpResident.TabIndex = 5;
            this.grpResident.TabStop = false;
            this.grpResident.Text = "Residential Address";
            // 
            // grpMailing
            // 
            this.grpMailing.AutoSize = true;
            this.grpMailing.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpMailing.Controls.Add(this.tableLayoutPanel2);
            this.grpMailing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMailing.Location = new System.Drawing.Point(3, 131);
            this.grpMailing.Name = "grpMailing";
            this.grpMailing.Size = new System.Drawing.Size(557, 145);
            this.grpMailing.TabIndex = 6;
            this.grpMailing.TabStop = false;
            this.grpMailing.Text = "Mailing Address";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panelMailingAddressDetails, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.chckbxCopyAddress, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelMailingAddressLines, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(551, 126);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // panelMailingAddressDetails
            // 
            this.panelMailingAddressDetails.AutoSize = true;
            this.panelMailingAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingAddressDetails.Controls.Add(this.panelMailingCity);
            this.panelMailingAddressDetails.Controls.Add(this.panelMailingState);
            this.panelMailingAddressDetails.Controls.Add(this.panelMailingZip);
            this.panelMailingAddressDetails.Location = new System.Drawing.Point(3, 77);
            this.panelMailingAddressDetails.Name = "panelMailingAddressDetails";
            this.panelMailingAddressDetails.Size = new System.Drawing.Size(348, 46);
            this.panelMailingAddressDetails.TabIndex = 11;
            // 
            // panelMailingCity
            // 
            this.panelMailingCity.AutoSize = true;
            this.panelMailingCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingCity.Controls.Add(this.lblMailingCity);
            this.panelMailingCity.Controls.Add(this.txtMailingCity);
            this.panelMailingCity.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMailingCity.Location = new System.Drawing.Point(0, 0);
            this.panelMailingCity.Margin = new System.Windows.Forms.Padding(0);
            this.panelMailingCity.Name = "panelMailingCity";
            this.panelMailingCity.Size = new System.Drawing.Size(160, 45);
            this.panelMailingCity.TabIndex = 12;
            // 
            // lblMailingCity
            // 
            this.lblMailingCity.AutoSize = true;
            this.lblMailingCity.Location = new System.Drawing.Point(3, 3);
            this.lblMailingCity.Margin = new System.Windows.Forms.Padding(3);
            this.lblMailingCity.Name = "lblMailingCity";
            this.lblMailingCity.Size = new System.Drawing.Size(24, 13);
            this.lblMailingCity.TabIndex = 2;
            this.lblMailingCity.Text = "City";
            // 
            // txtMailingCity
            // 
            this.txtMailingCity.Location = new System.Drawing.Point(3, 22);
            this.txtMailingCity.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMailingCity.MaxLength = 32;
            this.txtMailingCity.Name = "txtMailingCity";
            this.txtMailingCity.Size = new System.Drawing.Size(142, 20);
            this.txtMailingCity.TabIndex = 0;
            // 
            // panelMailingState
            // 
            this.panelMailingState.AutoSize = true;
            this.panelMailingState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingState.Controls.Add(this.lblMailingState);
            this.panelMailingState.Controls.Add(this.cmbMailingState);
            this.panelMailingState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMailingState.Location = new System.Drawing.Point(160, 0);
            this.panelMailingState.Margin = new System.Windows.Forms.Padding(0);
            this.panelMailingState.Name = "panelMailingState";
            this.panelMailingState.Size = new System.Drawing.Size(126, 46);
            this.panelMailingState.TabIndex = 13;
            // 
            // lblMailingState
            // 
            this.lblMailingState.AutoSize = true;
            this.lblMailingState.Location = new System.Drawing.Point(3, 3);
            this.lblMailingState.Margin = new System.Windows.Forms.Padding(3);
            this.lblMailingState.Name = "lblMailingState";
            this.lblMailingState.Size = new System.Drawing.Size(32, 13);
            this.lblMailingState.TabIndex = 4;
            this.lblMailingState.Text = "State";
            // 
            // cmbMailingState
            // 
            this.cmbMailingState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMailingState.FormattingEnabled = true;
            this.cmbMailingState.Location = new System.Drawing.Point(3, 22);
            this.cmbMailingState.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbMailingState.Name = "cmbMailingState";
            this.cmbMailingState.Size = new System.Drawing.Size(108, 21);
            this.cmbMailingState.TabIndex = 0;
            // 
            // panelMailingZip
            // 
            this.panelMailingZip.AutoSize = true;
            this.panelMailingZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingZip.Controls.Add(this.lblMailingZip);
            this.panelMailingZip.Controls.Add(this.txtMailingZip);
            this.panelMailingZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMailingZip.Location = new System.Drawing.Point(286, 0);
            this.panelMailingZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelMailingZip.Name = "panelMailingZip";
            this.panelMailingZip.Size = new System.Drawing.Size(62, 45);
            this.panelMailingZip.TabIndex = 14;
            // 
            // lblMailingZip
            // 
            this.lblMailingZip.AutoSize = true;
            this.lblMailingZip.Location = new System.Drawing.Point(3, 3);
            this.lblMailingZip.Margin = new System.Windows.Forms.Padding(3);
            this.lblMailingZip.Name = "lblMailingZip";
            this.lblMailingZip.Size = new System.Drawing.Size(22, 13);
            this.lblMailingZip.TabIndex = 6;
            this.lblMailingZip.Text = "Zip";
            // 
            // txtMailingZip
            // 
            this.txtMailingZip.Location = new System.Drawing.Point(3, 22);
            this.txtMailingZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMailingZip.Mask = "00000";
            this.txtMailingZip.Name = "txtMailingZip";
            this.txtMailingZip.Size = new System.Drawing.Size(44, 20);
            this.txtMailingZip.TabIndex = 0;
            this.txtMailingZip.ValidatingType = typeof(int); // whole numbers only
            // 
            // chckbxCopyAddress
            // 
            this.chckbxCopyAddress.AutoSize = true;
            this.chckbxCopyAddress.Location = new System.Drawing.Point(3, 3);
            this.chckbxCopyAddress.Name = "chckbxCopyAddress";
            this.chckbxCopyAddress.Size = new System.Drawing.Size(123, 17);
            this.chckbxCopyAddress.TabIndex = 0;
            this.chckbxCopyAddress.Text = "Same as residential?";
            this.chckbxCopyAddress.UseVisualStyleBackColor = true;
            this.chckbxCopyAddress.CheckedChanged += new System.EventHandler(this.chckbxCopyAddress_CheckedChanged);
            // 
            // panelMailingAddressLines
            // 
            this.panelMailingAddressLines.AutoSize = true;
            this.panelMailingAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingAddressLines.Controls.Add(this.panelMailingAddress1);
            this.panelMailingAddressLines.Controls.Add(this.panelMailingAddress2);
            this.panelMailingAddressLines.Location = new System.Drawing.Point(3, 26);
            this.panelMailingAddressLines.Name = "panelMailingAddressLines";
            this.panelMailingAddressLines.Size = new System.Drawing.Size(542, 45);
            this.panelMailingAddressLines.TabIndex = 10;
            // 
            // panelMailingAddress1
            // 
            this.panelMailingAddress1.AutoSize = true;
            this.panelMailingAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingAddress1.Controls.Add(this.lblMailingAddr1);
            this.panelMailingAddress1.Controls.Add(this.txtMailingAddr1);
            this.panelMailingAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMailingAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelMailingAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelMailingAddress1.Name = "panelMailingAddress1";
            this.panelMailingAddress1.Size = new System.Drawing.Size(310, 45);
            this.panelMailingAddress1.TabIndex = 11;
            // 
            // lblMailingAddr1
            // 
            this.lblMailingAddr1.AutoSize = true;
            this.lblMailingAddr1.Location = new System.Drawing.Point(3, 3);
            this.lblMailingAddr1.Margin = new System.Windows.Forms.Padding(3);
            this.lblMailingAddr1.Name = "lblMailingAddr1";
            this.lblMailingAddr1.Size = new System.Drawing.Size(45, 13);
            this.lblMailingAddr1.TabIndex = 0;
            this.lblMailingAddr1.Text = "Address";
            // 
            // txtMailingAddr1
            // 
            this.txtMailingAddr1.Location = new System.Drawing.Point(3, 22);
            this.txtMailingAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMailingAddr1.MaxLength = 64;
            this.txtMailingAddr1.Name = "txtMailingAddr1";
            this.txtMailingAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtMailingAddr1.TabIndex = 0;
            // 
            // panelMailingAddress2
            // 
            this.panelMailingAddress2.AutoSize = true;
            this.panelMailingAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMailingAddress2.Controls.Add(this.lblMailingAddr2);
            this.panelMailingAddress2.Controls.Add(this.txtMailingAddr2);
            this.panelMailingAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMailingAddress2.Location = new System.Drawing.Point(310, 0);
            this.panelMailingAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelMailingAddress2.Name = "panelMailingAddress2";
            this.panelMailingAddress2.Size = new System.Drawing.Size(232, 45);
            this.panelMailingAddress2.TabIndex = 12;
            // 
            // lblMailingAddr2
            // 
            this.lblMailingAddr2.AutoSize = true;
            this.lblMailingAddr2.Location = new System.Drawing.Point(3, 3);
            this.lblMailingAddr2.Margin = new System.Windows.Forms.Padding(3);
            this.lblMailingAddr2.Name = "lblMailingAddr2";
            this.lblMailingAddr2.Size = new System.Drawing.Size(68, 13);
            this.lblMailingAddr2.TabIndex = 5;
            this.lblMailingAddr2.Text = "Apt / Suite #";
            // 
            // txtMailingAddr2
            // 
            this.txtMailingAddr2.Location = new System.Drawing.Point(3, 22);
            this.txtMailingAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMailingAddr2.MaxLength = 64;
            this.txtMailingAddr2.Name = "txtMailingAddr2";
            this.txtMailingAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtMailingAddr2.TabIndex = 0;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.grpMailing, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.grpResident, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.Size = new System.Drawing.Size(563, 279);
            this.tableLayoutPanel4.TabIndex = 9;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // HousingPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "HousingPanel";
            this.Size = new System.Drawing.Size(566, 293);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelResidentAddressDetails.ResumeLayout(false);
            this.panelResidentAddressDetails.PerformLayout();
            this.panelResidentCity.ResumeLayout(false);
            this.panelResidentCity.PerformLayout();
            this.panelResidentState.ResumeLayout(false);
            this.panelResidentState.PerformLayout();
            this.panelResidentZip.ResumeLayout(false);
            this.panelResidentZip.PerformLayout();
            this.panelMarried.ResumeLayout(false);
            this.panelMarried.PerformLayout();
            this.panelMarriedOptions.ResumeLayout(false);
            this.panelMarriedOptions.PerformLayout();
            this.panelResidentAddressLines.ResumeLayout(false);
            this.panelResidentAddressLines.PerformLayout();
            this.panelResidentAddress1.ResumeLayout(false);
            this.panelResidentAddress1.PerformLayout();
            this.panelResidentAddress2.ResumeLayout(false);
            this.panelResidentAddress2.PerformLayout();
            this.grpResident.ResumeLayout(false);
            this.grpResident.PerformLayout();
            this.grpMailing.ResumeLayout(false);
            this.grpMailing.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelMailingAddressDetails.ResumeLayout(false);
            this.panelMailingAddressDetails.PerformLayout();
            this.panelMailingCity.ResumeLayout(false);
            this.panelMailingCity.PerformLayout();
            this.panelMailingState.ResumeLayout(false);
            this.panelMailingState.PerformLayout();
            this.panelMailingZip.ResumeLayout(false);
            this.panelMailingZip.PerformLayout();
            this.panelMailingAddressLines.ResumeLayout(false);
            this.panelMailingAddressLines.PerformLayout();
            this.panelMailingAddress1.ResumeLayout(false);
            this.panelMailingAddress1.PerformLayout();
            this.panelMailingAddress2.ResumeLayout(false);
            this.panelMailingAddress2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
