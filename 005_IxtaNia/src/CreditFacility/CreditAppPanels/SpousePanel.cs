/*
 * Shows and edits the spouse section of a credit application in a WinForms panel: the spouse's
 * name, whether the spouse lives with the applicant, a residence status, and an address. At
 * construction the panel takes label texts and stored values from the CreditApplicationController,
 * hides each row whose label text is empty, registers the text fields with a
 * ControlValidationHandler, and collects required fields for focus handling. ValidatePanel only
 * checks the inputs, while ApplyCreditAppValues checks them and, on success, writes them back
 * through SetField. Choosing Yes or No on the live-in question stores that answer at once, reruns
 * the address setup, and moves focus to the next empty required field.
 */
namespace IxtaNia.CreditFacility.CreditAppPanels
{
    using IxtaNia.CreditFacility.CreditApplicationFields;
    using ValviVel.CreditFacility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    /// <summary>
    /// A user control behind ICreditApplicationPanel; the owner calls ValidatePanel,
    /// ApplyCreditAppValues, GetPanelValues and SetPanelShown, and HasVisibleFields reports whether
    /// the spouse group has any visible row.
    /// </summary>
    class SpousePanel : UserControl, ICreditApplicationPanel
    {
        // Instance Variables
        private readonly string panelName = "Spouse";
        /// <summary>
        /// Controls whether SetError marks the ErrorProvider; ValidatePanel sets it from its
        /// argument and ApplyCreditAppValues forces it true for one run.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Captured once in InitializePanel and returned by HasVisibleFields; later live-in changes
        /// do not update it.
        /// </summary>
        private bool _hasVisibleGroups;
        /// <summary>
        /// Stays false until the first SetPanelShown(true); while false, FocusNextRequiredControl
        /// passes over promptable fields.
        /// </summary>
        private bool _focusInitialized;

        private readonly CreditApplicationController _creditAppController = null;
        private ControlValidationHandler _controlValidationHandler = null;
        /// <summary>
        /// Keyed by the field object, so a second registration for the same field is ignored;
        /// FocusNextRequiredControl walks this map to pick a control.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;
        private IContainer components = null;
        private System.Windows.Forms.GroupBox grpSpouse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.MaskedTextBox txtSpouseZip;
        private System.Windows.Forms.Label lblSpouseAddr1;
        private System.Windows.Forms.Label lblSpouseZip;
        private System.Windows.Forms.TextBox txtSpouseAddr1;
        private System.Windows.Forms.ComboBox cmbSpouseState;
        private System.Windows.Forms.Label lblSpouseState;
        private System.Windows.Forms.TextBox txtSpouseCity;
        private System.Windows.Forms.Label lblSpouseCity;
        private System.Windows.Forms.Label lblSpouseAddr2;
        private System.Windows.Forms.TextBox txtSpouseAddr2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseAddress1;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseAddressLines;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseAddress2;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseCity;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseAddressDetails;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseState;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseZip;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseDetails;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseName;
        private System.Windows.Forms.Label lblSpouseName;
        private System.Windows.Forms.TextBox txtSpouseName;
        private System.Windows.Forms.RadioButton radioButtonYes;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseLiveInOptions;
        private System.Windows.Forms.RadioButton radioButtonNo;
        private System.Windows.Forms.FlowLayoutPanel panelSpouseLiveInStatus;
        private System.Windows.Forms.Label lblSpouseLiveInStatus;
        private System.Windows.Forms.FlowLayoutPanel panelResidentStatus;
        private System.Windows.Forms.Label lblResidentStatus;
        private System.Windows.Forms.FlowLayoutPanel panelStatusOptions;
        private System.Windows.Forms.RadioButton radioButtonOwn;
        private System.Windows.Forms.RadioButton radioButtonRent;
        private System.Windows.Forms.RadioButton radioButtonOther;

        // Constructors
        public SpousePanel(CreditApplicationController creditAppController)
        {
            // Must be set before InitializePanel, whose helpers read labels and values from it.
            _creditAppController = creditAppController;
            _requiredFields = new Dictionary<CreditAppField, Control>();

            // Runs first because InitializePanel reads and changes the controls and the
            // ErrorProvider built here.
            this.InitializeComponent();
            InitializePanel();
        }

        // Initializers
        private void InitializePanel()
        {
            // Uses the same ErrorProvider as SetError, so errors.Clear in ValidatePanel removes
            // the marks from both.
            _controlValidationHandler = new ControlValidationHandler(this.errors);

            // The details group runs first: checking the No button there raises the live-in
            // handler, which already runs the address setup once.
            InitializeSpouseDetailsGroup();
            SetupSpouseAddress();

            // grpSpouse visibility depends only on the name and live-in rows, so the address rows
            // do not change this flag.
            _hasVisibleGroups = grpSpouse.Visible;

            // Adds the name field, plus the address fields whether or not their rows are visible;
            // fields that SetupSpouseAddressPanels already added are skipped.
            InitializeRequiredFieldsForFocusing();
        }

        private void InitializeSpouseDetailsGroup()
        {
            if (_creditAppController != null)
            {
                // Values come back as object and are type-checked below; a value of another type
                // leaves the control at its designer default.
                object name = _creditAppController.GetFieldValue(CreditAppFieldId.SPOUSE_NAME);
                object liveIn = _creditAppController.GetFieldValue(CreditAppFieldId.SPOUSE_LIVE_IN);

                lblSpouseName.Text = _creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_NAME);
                lblSpouseLiveInStatus.Text = _creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_LIVE_IN);

                if (name != null && name is String)
                {
                    txtSpouseName.Text = (string)name;
                }

                if (liveIn != null && liveIn is Boolean)
                {
                    // When the stored value is false, checking No raises its CheckedChanged
                    // handler, so the live-in value is written and the address setup runs during
                    // construction.
                    radioButtonYes.Checked = (bool)liveIn;
                    radioButtonNo.Checked = !((bool)liveIn);
                }
                else
                {
                    // With no stored Boolean, neither option is checked and ValidateSpouseLiveIn
                    // fails until the user picks one, unless the live-in row is hidden.
                    radioButtonYes.Checked = radioButtonNo.Checked = false;
                }

                // An empty label text from the controller hides the row. For example, an empty
                // SPOUSE_LIVE_IN label hides the Yes/No row, and ValidateSpouseLiveIn then passes
                // with neither option chosen.
                this.panelSpouseName.Visible = !String.IsNullOrEmpty(lblSpouseName.Text);
                this.panelSpouseLiveInStatus.Visible = !String.IsNullOrEmpty(lblSpouseLiveInStatus.Text);
                panelSpouseDetails.Visible = this.panelSpouseName.Visible || this.panelSpouseLiveInStatus.Visible;

                grpSpouse.Visible = this.panelSpouseDetails.Visible;

                // Only the name goes to the handler; ValidateSpouseLiveIn checks the live-in
                // choice separately.
                _controlValidationHandler.AddValidationItem(txtSpouseName, txtSpouseName, _creditAppController.GetField(CreditAppFieldId.SPOUSE_NAME),
                    ControlValidationHandler.ValidateOption.STRING);
            }
        }

        private void SetupSpouseAddress()
        {
            // Layout is suspended so the many visibility changes below trigger one layout pass at
            // ResumeLayout instead of one pass each.
            this.SuspendLayout();
            SetupSpouseAddressPanels();
            this.ResumeLayout();
        }

        private void SetupSpouseAddressPanels()
        {
            if (this._creditAppController != null)
            {
                object resStat = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_RESIDENT_STATUS).GetValue();
                object address1 = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_ADDRESS_1).GetValue();
                object address2 = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_ADDRESS_2).GetValue();
                object city = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_CITY).GetValue();
                object state = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_STATE).GetValue();
                object zip = this._creditAppController.GetField(CreditAppFieldId.SPOUSE_ZIP).GetValue();

                // Set Address labels
                this.lblResidentStatus.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_RESIDENT_STATUS);
                lblSpouseAddr1.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_ADDRESS_1);
                lblSpouseAddr2.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_ADDRESS_2);
                lblSpouseCity.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_CITY);
                lblSpouseState.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_STATE);
                lblSpouseZip.Text = this._creditAppController.GetLabelText(CreditAppFieldId.SPOUSE_ZIP);

                // SetupSpouseAddress runs again on every live-in change, so the state list is
                // filled only while the combo is empty.
                if (cmbSpouseState.Items.Count == 0) { cmbSpouseState.Items.AddRange(USStates.StateNames); }

                // A stored status other than the three listed cases leaves all three residence
                // buttons unchecked.
                if (resStat != null && resStat is ResidenceStatus)
                {
                    switch ((ResidenceStatus)resStat)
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
                        default:
                            break;
                    }
                }

                if (address1 != null && address1 is String) { txtSpouseAddr1.Text = (string)address1; }
                if (address2 != null && address2 is String) { txtSpouseAddr2.Text = (string)address2; }
                if (city != null && city is String) { txtSpouseCity.Text = (string)city; }
                // A null or empty state leaves the combo unchanged; otherwise it shows the name
                // that USStates.StateName returns.
                if (state != null && state is String) { SelectState(this.cmbSpouseState, (string)state); }
                if (zip != null && zip is String) { txtSpouseZip.Text = (string)zip; }

                // The containers are made visible first because a child's Visible reads false
                // while its parent is hidden. Without this, a rerun after a container had been
                // hidden would read every child as hidden and keep the container hidden.
                panelSpouseAddressLines.Visible = true;
                panelSpouseAddressDetails.Visible = true;

                // The rows follow the label texts that the controller returns at this moment.
                // Because the handler stores the live-in answer before calling this method, the
                // labels, and so these rows, can change with that answer.
                this.panelResidentStatus.Visible = !String.IsNullOrEmpty(lblResidentStatus.Text);
                this.panelSpouseAddress1.Visible = !String.IsNullOrEmpty(lblSpouseAddr1.Text);
                this.panelSpouseAddress2.Visible = !String.IsNullOrEmpty(lblSpouseAddr2.Text);
                this.panelSpouseCity.Visible = !String.IsNullOrEmpty(lblSpouseCity.Text);
                this.panelSpouseState.Visible = !String.IsNullOrEmpty(lblSpouseState.Text);
                this.panelSpouseZip.Visible = !String.IsNullOrEmpty(lblSpouseZip.Text);

                // A container stays visible only if at least one of its rows is visible.
                panelSpouseAddressLines.Visible = panelSpouseAddress1.Visible || panelSpouseAddress2.Visible;
                panelSpouseAddressDetails.Visible = panelSpouseCity.Visible || panelSpouseState.Visible || panelSpouseZip.Visible;

                _controlValidationHandler.AddValidationItem(txtSpouseAddr1, txtSpouseAddr1, _creditAppController.GetField(CreditAppFieldId.SPOUSE_ADDRESS_1),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSpouseAddr2, txtSpouseAddr2, _creditAppController.GetField(CreditAppFieldId.SPOUSE_ADDRESS_2),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSpouseCity, txtSpouseCity, _creditAppController.GetField(CreditAppFieldId.SPOUSE_CITY),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbSpouseState, cmbSpouseState, _creditAppController.GetField(CreditAppFieldId.SPOUSE_STATE),
                    ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSpouseZip, txtSpouseZip, _creditAppController.GetField(CreditAppFieldId.SPOUSE_ZIP),
                    ControlValidationHandler.ValidateOption.STRING);

                // Address fields are added to the focus map here only when their container is
                // shown; the ContainsKey check in AddRequiredFieldForFocus drops repeats on
                // reruns.
                if (panelSpouseAddressLines.Visible)
                {
                    AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ADDRESS_1, txtSpouseAddr1);
                    AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ADDRESS_2, txtSpouseAddr2);
                }

                if (panelSpouseAddressDetails.Visible)
                {
                    AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_CITY, txtSpouseCity);
                    AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_STATE, cmbSpouseState);
                    AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ZIP, txtSpouseZip);
                }
            }
        }

        // Validators
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Stores the error-display flag for SetError and the validation handler, then clears
            // old marks. Passing false means no SetField calls are made, though
            // ValidateSpouseResidentStatus still passes the chosen status to the field's SetValue.
            _setErrors = setErrorFlags;
            this.errors.Clear();
            return ValidatePanelGroups(false);
        }

        private bool ValidatePanelGroups(bool setValue)
        {
            bool retVal = true;

            this.SuspendLayout();
            // The non-short-circuit & runs all three checks, so every failing input gets its own
            // error mark; with && the checks after the first failure would be skipped.
            retVal = retVal & _controlValidationHandler.ValidateItems(_setErrors) &
                    ValidateSpouseLiveIn() & ValidateSpouseResidentStatus();

            // Values are written only when every check passed and the caller asked for it
            // (ApplyCreditAppValues).
            if (retVal && setValue)
            {
                SetValuesInSpouseGroup();
            }
            this.ResumeLayout();

            return retVal;
        }

        private bool ValidateSpouseLiveIn()
        {
            int retVal = 1;

            // Yields 1 when the live-in label is empty or either button is checked, and 0
            // otherwise. For example, with the default label and neither Yes nor No chosen, the
            // result is 0 and the label gets the error.
            retVal = (retVal & ((String.IsNullOrEmpty(this.lblSpouseLiveInStatus.Text) || this.radioButtonYes.Checked || this.radioButtonNo.Checked) ? 1 : 0));

            if (retVal == 0)
            {
                SetError(this.lblSpouseLiveInStatus, "Please choose an option.");
            }

            return (retVal == 1);
        }

        private bool ValidateSpouseResidentStatus()
        {
            bool retVal = true;

            // A residence status is required only when the live-in row is visible and No is
            // chosen; with Yes chosen, or the row hidden, this check passes.
            if (this.panelSpouseLiveInStatus.Visible && this.radioButtonNo.Checked)
            {
                CreditAppFieldId field = CreditAppFieldId.SPOUSE_RESIDENT_STATUS;
                retVal &= this.radioButtonOwn.Checked || this.radioButtonRent.Checked || this.radioButtonOther.Checked;

                if (!retVal)
                {
                    SetError(this.lblResidentStatus, "Please choose an option.");
                }
                else
                {
                    // Only one of the three buttons can be checked because they share a container,
                    // so the order of the checks below decides nothing; the OTHER default is
                    // replaced by whichever button is checked.
                    ResidenceStatus status = ResidenceStatus.OTHER;

                    if (this.radioButtonOther.Checked) { status = ResidenceStatus.OTHER; }
                    else if (this.radioButtonRent.Checked) { status = ResidenceStatus.RENT; }
                    else if (this.radioButtonOwn.Checked) { status = ResidenceStatus.OWN; }

                    if (this._creditAppController != null)
                    {
                        string error = null;
                        // SetValue returns an error message, and a null or empty message means the
                        // value was accepted; a message fails the check and is shown on the
                        // residence label.
                        retVal &= String.IsNullOrEmpty(error = this._creditAppController.GetField(field).SetValue(status));

                        if (!String.IsNullOrEmpty(error))
                        {
                            SetError(this.lblResidentStatus, error);
                        }
                    }
                }
            }

            return retVal;
        }

        private void SetValuesInSpouseGroup()
        {
            // Values are read straight from the controls; the state is the combo's display text
            // and not a code.
            string name = this.txtSpouseName.Text;
            bool liveIn = radioButtonYes.Checked;
            string address1 = this.txtSpouseAddr1.Text;
            string address2 = this.txtSpouseAddr2.Text;
            string city = this.txtSpouseCity.Text;
            string state = this.cmbSpouseState.Text;
            string zip = this.txtSpouseZip.Text;
            // If no residence button is checked, OTHER is written. For example, with Yes chosen
            // and the status row visible, validation passes and SPOUSE_RESIDENT_STATUS is set to
            // OTHER.
            ResidenceStatus status = ResidenceStatus.OTHER;

            if (this.radioButtonOther.Checked) { status = ResidenceStatus.OTHER; }
            else if (this.radioButtonRent.Checked) { status = ResidenceStatus.RENT; }
            else if (this.radioButtonOwn.Checked) { status = ResidenceStatus.OWN; }

            if (this._creditAppController != null)
            {
                // Name and live-in are always written. liveIn is the Yes button's state, so No
                // gives false.
                this._creditAppController.SetField(CreditAppFieldId.SPOUSE_NAME, name, true);
                this._creditAppController.SetField(CreditAppFieldId.SPOUSE_LIVE_IN, liveIn, true);

                // The address fields are written only when the residence-status row is visible (a
                // nonempty label and shown ancestors), whatever the address rows' own visibility.
                if (this.panelResidentStatus.Visible)
                {
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_RESIDENT_STATUS, status, true);
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_1, address1, true);
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ADDRESS_2, address2, true);
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_CITY, city, true);
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_STATE, state, true);
                    this._creditAppController.SetField(CreditAppFieldId.SPOUSE_ZIP, zip, true);
                }
            }
        }

        /// <summary>
        /// Returns the fixed panel name "Spouse".
        /// </summary>
        public override string ToString()
        {
            return this.panelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleGroups;
        }

        /// <summary>
        /// When _setErrors is false, failures are found but not marked, so ValidatePanel(false)
        /// checks without showing anything.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (this._setErrors)
            {
                this.errors.SetError(control, errorMsg);
            }
        }

        private void SelectState(ComboBox cmb, string state)
        {
            if (!String.IsNullOrEmpty(state))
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
        /// Attached only to the No button, but Yes and No share a container, so choosing either one
        /// changes No and raises this handler; setting Checked in code raises it too.
        /// </summary>
        private void radioButtonLiveWithStatus_CheckedChanged(object sender, EventArgs e)
        {
            HandleLiveWithStatusChange();
            FocusNextRequiredControl();
        }

        private void HandleLiveWithStatusChange()
        {
            // The answer is stored before SetupSpouseAddress so that the label lookups there see
            // the new value.
            this._creditAppController.SetField(
                CreditAppFieldId.SPOUSE_LIVE_IN, this.radioButtonYes.Checked, true);
            this.SetupSpouseAddress();
        }

        // ICreditAppPanel Interface
        public bool ApplyCreditAppValues()
        {
            bool retVal = false;
            // The caller's error-display flag is saved and restored, so marks are forced on for
            // this apply only and a later ValidatePanel keeps the caller's setting.
            bool setErrors = this._setErrors;

            this._setErrors = true;
            retVal = ValidatePanelGroups(true);
            this._setErrors = setErrors;

            return retVal;
        }

        public void SetPanelShown(bool shown)
        {
            // Focus moves only on the first show; marking the panel as initialized afterwards
            // means later shows leave focus alone and later searches include promptable fields.
            if (shown && !_focusInitialized)
            {
                FocusNextRequiredControl();
                _focusInitialized = true;
            }
        }

        /// <summary>
        /// A snapshot of the controls made without any validation or visibility check; liveIn is
        /// false when neither button is checked, and the status defaults to OTHER as in
        /// SetValuesInSpouseGroup.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> values = new Dictionary<CreditAppFieldId, object>();

            string name = this.txtSpouseName.Text;
            bool liveIn = radioButtonYes.Checked;
            ResidenceStatus status = ResidenceStatus.OTHER;
            string address1 = this.txtSpouseAddr1.Text;
            string address2 = this.txtSpouseAddr2.Text;
            string city = this.txtSpouseCity.Text;
            string state = this.cmbSpouseState.Text;
            string zip = this.txtSpouseZip.Text;

            if (this.radioButtonOther.Checked) { status = ResidenceStatus.OTHER; }
            else if (this.radioButtonRent.Checked) { status = ResidenceStatus.RENT; }
            else if (this.radioButtonOwn.Checked) { status = ResidenceStatus.OWN; }

            values.Add(CreditAppFieldId.SPOUSE_NAME, name);
            values.Add(CreditAppFieldId.SPOUSE_LIVE_IN, liveIn);
            values.Add(CreditAppFieldId.SPOUSE_RESIDENT_STATUS, status);
            values.Add(CreditAppFieldId.SPOUSE_ADDRESS_1, address1);
            values.Add(CreditAppFieldId.SPOUSE_ADDRESS_2, address2);
            values.Add(CreditAppFieldId.SPOUSE_CITY, city);
            values.Add(CreditAppFieldId.SPOUSE_STATE, state);
            values.Add(CreditAppFieldId.SPOUSE_ZIP, zip);

            return values;
        }

        /// <summary>
        /// Always false for this panel.
        /// </summary>
        public bool IsCoAppPanel()
        {
            return false;
        }

        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_NAME, txtSpouseName);

            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ADDRESS_1, txtSpouseAddr1);
            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ADDRESS_2, txtSpouseAddr2);
            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_CITY, txtSpouseCity);
            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_STATE, cmbSpouseState);
            AddRequiredFieldForFocus(CreditAppFieldId.SPOUSE_ZIP, txtSpouseZip);
        }

        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            // Fields that the controller does not mark as required never enter the map.
            if (_creditAppController.GetField(field).IsRequired() &&
                !_requiredFields.ContainsKey(_creditAppController.GetField(field)))
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Picks the first visible, empty required control found in _requiredFields and focuses it.
        /// Controls in a hidden row or under a hidden ancestor read Visible as false and are
        /// skipped.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (KeyValuePair<CreditAppField, Control> kvPair in _requiredFields)
            {
                if (kvPair.Value.Visible)
                {
                    bool mustFocus = false;

                    MaskedTextBox box = kvPair.Value as MaskedTextBox;

                    if (box != null)
                    {
                        // The mask format is switched so that only typed characters count, then
                        // restored so that later readers of Text, such as SetValuesInSpouseGroup,
                        // get the usual format. For example, a zip box with nothing typed gives ""
                        // and is focused, while one holding "123" is not.
                        MaskFormat tempFormat = box.TextMaskFormat;
                        box.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        mustFocus = String.IsNullOrEmpty(box.Text.Trim());
                        box.TextMaskFormat = tempFormat;
                    }
                    else
                    {
                        mustFocus = String.IsNullOrEmpty(kvPair.Value.Text);
                    }

                    if (!_focusInitialized)
                    {
                        // Before the first show, fields whose key is Promptable are never focused,
                        // even when empty.
                        mustFocus = mustFocus && !kvPair.Key.Promptable;
                    }

                    if (mustFocus)
                    {
                        // Only the first match gets focus; the break stops the search there.
                        kvPair.Value.Focus();
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The ErrorProvider was created with the components container, so disposing the
            // container also disposes it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: four rows (details, residence status, address lines,
        /// city/state/zip) inside the group box. Only the No button's CheckedChanged is wired up,
        /// the zip box takes exactly five digits through the mask "00000", the state combo allows
        /// only list entries, and the ErrorProvider never blinks.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpSpouse = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSpouseDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSpouseName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseName = new System.Windows.Forms.Label();
            this.txtSpouseName = new System.Windows.Forms.TextBox();
            this.panelSpouseLiveInStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseLiveInStatus = new System.Windows.Forms.Label();
            this.panelSpouseLiveInOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.panelResidentStatus = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResidentStatus = new System.Windows.Forms.Label();
            this.panelStatusOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonOwn = new System.Windows.Forms.RadioButton();
            this.radioButtonRent = new System.Windows.Forms.RadioButton();
            this.radioButtonOther = new System.Windows.Forms.RadioButton();
            this.panelSpouseAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSpouseAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseAddr1 = new System.Windows.Forms.Label();
            this.txtSpouseAddr1 = new System.Windows.Forms.TextBox();
            this.panelSpouseAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseAddr2 = new System.Windows.Forms.Label();
            this.txtSpouseAddr2 = new System.Windows.Forms.TextBox();
            this.panelSpouseAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSpouseCity = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseCity = new System.Windows.Forms.Label();
            this.txtSpouseCity = new System.Windows.Forms.TextBox();
            this.panelSpouseState = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseState = new System.Windows.Forms.Label();
            this.cmbSpouseState = new System.Windows.Forms.ComboBox();
            this.panelSpouseZip = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSpouseZip = new System.Windows.Forms.Label();
            this.txtSpouseZip = new System.Windows.Forms.MaskedTextBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpSpouse.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelSpouseDetails.SuspendLayout();
            this.panelSpouseName.SuspendLayout();
            this.panelSpouseLiveInStatus.SuspendLayout();
            this.panelSpouseLiveInOptions.SuspendLayout();
            this.panelResidentStatus.SuspendLayout();
            this.panelStatusOptions.SuspendLayout();
            this.panelSpouseAddressLines.SuspendLayout();
            this.panelSpouseAddress1.SuspendLayout();
            this.panelSpouseAddress2.SuspendLayout();
            this.panelSpouseAddressDetails.SuspendLayout();
            this.panelSpouseCity.SuspendLayout();
            this.panelSpouseState.SuspendLayout();
            this.panelSpouseZip.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpSpouse
            // 
            this.grpSpouse.AutoSize = true;
            this.grpSpouse.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSpouse.Controls.Add(this.tableLayoutPanel2);
            this.grpSpouse.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSpouse.Location = new System.Drawing.Point(3, 3);
            this.grpSpouse.Name = "grpSpouse";
            this.grpSpouse.Size = new System.Drawing.Size(554, 212);
            this.grpSpouse.TabIndex = 0;
            this.grpSpouse.TabStop = false;
            this.grpSpouse.Text = "Spouse";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panelSpouseDetails, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelResidentStatus, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.panelSpouseAddressLines, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.panelSpouseAddressDetails, 0, 3);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 4;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(548, 193);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // panelSpouseDetails
            // 
            this.panelSpouseDetails.AutoSize = true;
            this.panelSpouseDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseDetails.Controls.Add(this.panelSpouseName);
            this.panelSpouseDetails.Controls.Add(this.panelSpouseLiveInStatus);
            this.panelSpouseDetails.Location = new System.Drawing.Point(3, 3);
            this.panelSpouseDetails.Name = "panelSpouseDetails";
            this.panelSpouseDetails.Size = new System.Drawing.Size(311, 42);
            this.panelSpouseDetails.TabIndex = 0;
            // 
            // panelSpouseName
            // 
            this.panelSpouseName.AutoSize = true;
            this.panelSpouseName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseName.Controls.Add(this.lblSpouseName);
            this.panelSpouseName.Controls.Add(this.txtSpouseName);
            this.panelSpouseName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseName.Location = new System.Drawing.Point(0, 0);
            this.panelSpouseName.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseName.Name = "panelSpouseName";
            this.panelSpouseName.Size = new System.Drawing.Size(134, 42);
            this.panelSpouseName.TabIndex = 0;
            // 
            // lblSpouseName
            // 
            this.lblSpouseName.AutoSize = true;
            this.lblSpouseName.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSpouseName.Name = "lblSpouseName";
            this.lblSpouseName.Size = new System.Drawing.Size(35, 13);
            this.lblSpouseName.TabIndex = 0;
            this.lblSpouseName.Text = "Name";
            // 
            // txtSpouseName
            // 
            this.txtSpouseName.Location = new System.Drawing.Point(3, 19);
            this.txtSpouseName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSpouseName.MaxLength = 64;
            this.txtSpouseName.Name = "txtSpouseName";
            this.txtSpouseName.Size = new System.Drawing.Size(116, 20);
            this.txtSpouseName.TabIndex = 1;
            // 
            // panelSpouseLiveInStatus
            // 
            this.panelSpouseLiveInStatus.AutoSize = true;
            this.panelSpouseLiveInStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseLiveInStatus.Controls.Add(this.lblSpouseLiveInStatus);
            this.panelSpouseLiveInStatus.Controls.Add(this.panelSpouseLiveInOptions);
            this.panelSpouseLiveInStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseLiveInStatus.Location = new System.Drawing.Point(134, 0);
            this.panelSpouseLiveInStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseLiveInStatus.Name = "panelSpouseLiveInStatus";
            this.panelSpouseLiveInStatus.Size = new System.Drawing.Size(177, 42);
            this.panelSpouseLiveInStatus.TabIndex = 1;
            // 
            // lblSpouseLiveInStatus
            // 
            this.lblSpouseLiveInStatus.AutoSize = true;
            this.lblSpouseLiveInStatus.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseLiveInStatus.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.lblSpouseLiveInStatus.Name = "lblSpouseLiveInStatus";
            this.lblSpouseLiveInStatus.Size = new System.Drawing.Size(159, 13);
            this.lblSpouseLiveInStatus.TabIndex = 0;
            this.lblSpouseLiveInStatus.Text = "Does your spouse live with you?";
            // 
            // panelSpouseLiveInOptions
            // 
            this.panelSpouseLiveInOptions.AutoSize = true;
            this.panelSpouseLiveInOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseLiveInOptions.Controls.Add(this.radioButtonYes);
            this.panelSpouseLiveInOptions.Controls.Add(this.radioButtonNo);
            this.panelSpouseLiveInOptions.Location = new System.Drawing.Point(0, 19);
            this.panelSpouseLiveInOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseLiveInOptions.Name = "panelSpouseLiveInOptions";
            this.panelSpouseLiveInOptions.Size = new System.Drawing.Size(94, 23);
            this.panelSpouseLiveInOptions.TabIndex = 1;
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
            this.radioButtonNo.CheckedChanged += new System.EventHandler(this.radioButtonLiveWithStatus_CheckedChanged);
            // 
            // panelResidentStatus
            // 
            this.panelResidentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelResidentStatus.AutoSize = true;
            this.panelResidentStatus.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResidentStatus.Controls.Add(this.lblResidentStatus);
            this.panelResidentStatus.Controls.Add(this.panelStatusOptions);
            this.panelResidentStatus.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResidentStatus.Location = new System.Drawing.Point(0, 48);
            this.panelResidentStatus.Margin = new System.Windows.Forms.Padding(0);
            this.panelResidentStatus.Name = "panelResidentStatus";
            this.panelResidentStatus.Size = new System.Drawing.Size(164, 42);
            this.panelResidentStatus.TabIndex = 1;
            // 
            // lblResidentStatus
            // 
            this.lblResidentStatus.AutoSize = true;
            this.lblResidentStatus.Location = new System.Drawing.Point(3, 3);
            this.lblResidentStatus.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.lblResidentStatus.Name = "lblResidentStatus";
            this.lblResidentStatus.Size = new System.Drawing.Size(91, 13);
            this.lblResidentStatus.TabIndex = 0;
            this.lblResidentStatus.Text = "Residence Status";
            // 
            // panelStatusOptions
            // 
            this.panelStatusOptions.AutoSize = true;
            this.panelStatusOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelStatusOptions.Controls.Add(this.radioButtonOwn);
            this.panelStatusOptions.Controls.Add(this.radioButtonRent);
            this.panelStatusOptions.Controls.Add(this.radioButtonOther);
            this.panelStatusOptions.Location = new System.Drawing.Point(0, 19);
            this.panelStatusOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelStatusOptions.Name = "panelStatusOptions";
            this.panelStatusOptions.Size = new System.Drawing.Size(164, 23);
            this.panelStatusOptions.TabIndex = 1;
            // 
            // radioButtonOwn
            // 
            this.radioButtonOwn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOwn.AutoSize = true;
            this.radioButtonOwn.Location = new System.Drawing.Point(3, 3);
            this.radioButtonOwn.Name = "radioButtonOwn";
            this.radioButtonOwn.Size = new System.Drawing.Size(47, 17);
            this.radioButtonOwn.TabIndex = 0;
            this.radioButtonOwn.Text = "Own";
            this.radioButtonOwn.UseVisualStyleBackColor = true;
            // 
            // radioButtonRent
            // 
            this.radioButtonRent.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonRent.AutoSize = true;
            this.radioButtonRent.Location = new System.Drawing.Point(56, 3);
            this.radioButtonRent.Name = "radioButtonRent";
            this.radioButtonRent.Size = new System.Drawing.Size(48, 17);
            this.radioButtonRent.TabIndex = 1;
            this.radioButtonRent.Text = "Rent";
            this.radioButtonRent.UseVisualStyleBackColor = true;
            // 
            // radioButtonOther
            // 
            this.radioButtonOther.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonOther.AutoSize = true;
            this.radioButtonOther.Location = new System.Drawing.Point(110, 3);
            this.radioButtonOther.Name = "radioButtonOther";
            this.radioButtonOther.Size = new System.Drawing.Size(51, 17);
            this.radioButtonOther.TabIndex = 2;
            this.radioButtonOther.Text = "Other";
            this.radioButtonOther.UseVisualStyleBackColor = true;
            // 
            // panelSpouseAddressLines
            // 
            this.panelSpouseAddressLines.AutoSize = true;
            this.panelSpouseAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseAddressLines.Controls.Add(this.panelSpouseAddress1);
            this.panelSpouseAddressLines.Controls.Add(this.panelSpouseAddress2);
            this.panelSpouseAddressLines.Location = new System.Drawing.Point(3, 93);
            this.panelSpouseAddressLines.Name = "panelSpouseAddressLines";
            this.panelSpouseAddressLines.Size = new System.Drawing.Size(542, 45);
            this.panelSpouseAddressLines.TabIndex = 2;
            // 
            // panelSpouseAddress1
            // 
            this.panelSpouseAddress1.AutoSize = true;
            this.panelSpouseAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseAddress1.Controls.Add(this.lblSpouseAddr1);
            this.panelSpouseAddress1.Controls.Add(this.txtSpouseAddr1);
            this.panelSpouseAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelSpouseAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseAddress1.Name = "panelSpouseAddress1";
            this.panelSpouseAddress1.Size = new System.Drawing.Size(310, 45);
            this.panelSpouseAddress1.TabIndex = 0;
            // 
            // lblSpouseAddr1
            // 
            this.lblSpouseAddr1.AutoSize = true;
            this.lblSpouseAddr1.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseAddr1.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpouseAddr1.Name = "lblSpouseAddr1";
            this.lblSpouseAddr1.Size = new System.Drawing.Size(45, 13);
            this.lblSpouseAddr1.TabIndex = 0;
            this.lblSpouseAddr1.Text = "Address";
            // 
            // txtSpouseAddr1
            // 
            this.txtSpouseAddr1.Location = new System.Drawing.Point(3, 22);
            this.txtSpouseAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSpouseAddr1.MaxLength = 64;
            this.txtSpouseAddr1.Name = "txtSpouseAddr1";
            this.txtSpouseAddr1.Size = new System.Drawing.Size(292, 20);
            this.txtSpouseAddr1.TabIndex = 1;
            // 
            // panelSpouseAddress2
            // 
            this.panelSpouseAddress2.AutoSize = true;
            this.panelSpouseAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseAddress2.Controls.Add(this.lblSpouseAddr2);
            this.panelSpouseAddress2.Controls.Add(this.txtSpouseAddr2);
            this.panelSpouseAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseAddress2.Location = new System.Drawing.Point(310, 0);
            this.panelSpouseAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseAddress2.Name = "panelSpouseAddress2";
            this.panelSpouseAddress2.Size = new System.Drawing.Size(232, 45);
            this.panelSpouseAddress2.TabIndex = 1;
            // 
            // lblSpouseAddr2
            // 
            this.lblSpouseAddr2.AutoSize = true;
            this.lblSpouseAddr2.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseAddr2.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpouseAddr2.Name = "lblSpouseAddr2";
            this.lblSpouseAddr2.Size = new System.Drawing.Size(68, 13);
            this.lblSpouseAddr2.TabIndex = 0;
            this.lblSpouseAddr2.Text = "Apt / Suite #";
            // 
            // txtSpouseAddr2
            // 
            this.txtSpouseAddr2.Location = new System.Drawing.Point(3, 22);
            this.txtSpouseAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSpouseAddr2.MaxLength = 64;
            this.txtSpouseAddr2.Name = "txtSpouseAddr2";
            this.txtSpouseAddr2.Size = new System.Drawing.Size(214, 20);
            this.txtSpouseAddr2.TabIndex = 1;
            // 
            // panelSpouseAddressDetails
            // 
            this.panelSpouseAddressDetails.AutoSize = true;
            this.panelSpouseAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseAddressDetails.Controls.Add(this.panelSpouseCity);
            this.panelSpouseAddressDetails.Controls.Add(this.panelSpouseState);
            this.panelSpouseAddressDetails.Controls.Add(this.panelSpouseZip);
            this.panelSpouseAddressDetails.Location = new System.Drawing.Point(3, 144);
            this.panelSpouseAddressDetails.Name = "panelSpouseAddressDetails";
            this.panelSpouseAddressDetails.Size = new System.Drawing.Size(348, 46);
            this.panelSpouseAddressDetails.TabIndex = 3;
            // 
            // panelSpouseCity
            // 
            this.panelSpouseCity.AutoSize = true;
            this.panelSpouseCity.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseCity.Controls.Add(this.lblSpouseCity);
            this.panelSpouseCity.Controls.Add(this.txtSpouseCity);
            this.panelSpouseCity.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseCity.Location = new System.Drawing.Point(0, 0);
            this.panelSpouseCity.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseCity.Name = "panelSpouseCity";
            this.panelSpouseCity.Size = new System.Drawing.Size(160, 45);
            this.panelSpouseCity.TabIndex = 0;
            // 
            // lblSpouseCity
            // 
            this.lblSpouseCity.AutoSize = true;
            this.lblSpouseCity.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseCity.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpouseCity.Name = "lblSpouseCity";
            this.lblSpouseCity.Size = new System.Drawing.Size(24, 13);
            this.lblSpouseCity.TabIndex = 0;
            this.lblSpouseCity.Text = "City";
            // 
            // txtSpouseCity
            // 
            this.txtSpouseCity.Location = new System.Drawing.Point(3, 22);
            this.txtSpouseCity.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSpouseCity.MaxLength = 32;
            this.txtSpouseCity.Name = "txtSpouseCity";
            this.txtSpouseCity.Size = new System.Drawing.Size(142, 20);
            this.txtSpouseCity.TabIndex = 1;
            // 
            // panelSpouseState
            // 
            this.panelSpouseState.AutoSize = true;
            this.panelSpouseState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseState.Controls.Add(this.lblSpouseState);
            this.panelSpouseState.Controls.Add(this.cmbSpouseState);
            this.panelSpouseState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseState.Location = new System.Drawing.Point(160, 0);
            this.panelSpouseState.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseState.Name = "panelSpouseState";
            this.panelSpouseState.Size = new System.Drawing.Size(126, 46);
            this.panelSpouseState.TabIndex = 1;
            // 
            // lblSpouseState
            // 
            this.lblSpouseState.AutoSize = true;
            this.lblSpouseState.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseState.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpouseState.Name = "lblSpouseState";
            this.lblSpouseState.Size = new System.Drawing.Size(32, 13);
            this.lblSpouseState.TabIndex = 0;
            this.lblSpouseState.Text = "State";
            // 
            // cmbSpouseState
            // 
            this.cmbSpouseState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSpouseState.FormattingEnabled = true;
            this.cmbSpouseState.Location = new System.Drawing.Point(3, 22);
            this.cmbSpouseState.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.cmbSpouseState.Name = "cmbSpouseState";
            this.cmbSpouseState.Size = new System.Drawing.Size(108, 21);
            this.cmbSpouseState.TabIndex = 1;
            // 
            // panelSpouseZip
            // 
            this.panelSpouseZip.AutoSize = true;
            this.panelSpouseZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSpouseZip.Controls.Add(this.lblSpouseZip);
            this.panelSpouseZip.Controls.Add(this.txtSpouseZip);
            this.panelSpouseZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSpouseZip.Location = new System.Drawing.Point(286, 0);
            this.panelSpouseZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelSpouseZip.Name = "panelSpouseZip";
            this.panelSpouseZip.Size = new System.Drawing.Size(62, 45);
            this.panelSpouseZip.TabIndex = 2;
            // 
            // lblSpouseZip
            // 
            this.lblSpouseZip.AutoSize = true;
            this.lblSpouseZip.Location = new System.Drawing.Point(3, 3);
            this.lblSpouseZip.Margin = new System.Windows.Forms.Padding(3);
            this.lblSpouseZip.Name = "lblSpouseZip";
            this.lblSpouseZip.Size = new System.Drawing.Size(22, 13);
            this.lblSpouseZip.TabIndex = 0;
            this.lblSpouseZip.Text = "Zip";
            // 
            // txtSpouseZip
            // 
            this.txtSpouseZip.Location = new System.Drawing.Point(3, 22);
            this.txtSpouseZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtSpouseZip.Mask = "00000";
            this.txtSpouseZip.Name = "txtSpouseZip";
            this.txtSpouseZip.Size = new System.Drawing.Size(44, 20);
            this.txtSpouseZip.TabIndex = 1;
            this.txtSpouseZip.ValidatingType = typeof(int);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel4.Controls.Add(this.grpSpouse, 0, 0);
            this.tableLayoutPanel4.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel4.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 218F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(560, 218);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SpousePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel4);
            this.Name = "SpousePanel";
            this.Size = new System.Drawing.Size(566, 224);
            this.grpSpouse.ResumeLayout(false);
            this.grpSpouse.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelSpouseDetails.ResumeLayout(false);
            this.panelSpouseDetails.PerformLayout();
            this.panelSpouseName.ResumeLayout(false);
            this.panelSpouseName.PerformLayout();
            this.panelSpouseLiveInStatus.ResumeLayout(false);
            this.panelSpouseLiveInStatus.PerformLayout();
            this.panelSpouseLiveInOptions.ResumeLayout(false);
            this.panelSpouseLiveInOptions.PerformLayout();
            this.panelResidentStatus.ResumeLayout(false);
            this.panelResidentStatus.PerformLayout();
            this.panelStatusOptions.ResumeLayout(false);
            this.panelStatusOptions.PerformLayout();
            this.panelSpouseAddressLines.ResumeLayout(false);
            this.panelSpouseAddressLines.PerformLayout();
            this.panelSpouseAddress1.ResumeLayout(false);
            this.panelSpouseAddress1.PerformLayout();
            this.panelSpouseAddress2.ResumeLayout(false);
            this.panelSpouseAddress2.PerformLayout();
            this.panelSpouseAddressDetails.ResumeLayout(false);
            this.panelSpouseAddressDetails.PerformLayout();
            this.panelSpouseCity.ResumeLayout(false);
            this.panelSpouseCity.PerformLayout();
            this.panelSpouseState.ResumeLayout(false);
            this.panelSpouseState.PerformLayout();
            this.panelSpouseZip.ResumeLayout(false);
            this.panelSpouseZip.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
