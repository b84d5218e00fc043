/*
 * Builds an identification-entry panel for a credit application, for either the primary applicant
 * or a co-applicant, covering date of birth, SSN, a primary photo ID (type, number, state,
 * expiration) and a secondary ID (type, issuer, expiration). At construction it reads stored
 * values and label texts from the CreditApplicationController, hides each field whose label text
 * comes back empty, and registers the input controls with a ControlValidationHandler. When the
 * panel is shown, it can ask the card reader's pin pad for a missing DOB and SSN, and then it
 * moves focus to the first empty required control. ValidatePanel only checks input.
 * ApplyCreditAppValues validates with error marks on and writes the values back through SetField,
 * while GetPanelValues returns the same data as typed values without storing them. The
 * _coApplicant flag chooses between the CO_ and plain field ids in every method that maps fields.
 */
using ValviVel.CreditFacility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels {
    /// <summary>
    /// Panel that contains id information. This includes Driver License, Expiration and SSN.
    /// </summary>
    internal class SynchronyPaperlessIdPanel : UserControl, ICreditApplicationPanel {
        /// <summary>
        /// Pin-pad helpers for the SSN and DOB boxes, built in InitializePrimaryId. SetPanelShown
        /// configures them on each show and may turn off their sensitive-data support after a
        /// failed prompt.
        /// </summary>
        private SensitiveDataFieldHandler _ssnSensitiveDataHandler;
        private SensitiveDataFieldHandler _dobSensitiveDataHandler;
        private CardReaderMgr _cardReaderMgr;
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Set in InitializePanel from the visibility of the two group boxes and reported by
        /// HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields;
        private bool _coApplicant;
        /// <summary>
        /// Set to true by a passing ValidatePanel or after a pin-pad prompt round in SetPanelShown.
        /// Once true, SetPanelShown does not prompt for DOB and SSN again.
        /// </summary>
        private bool _allDataPrompted = false;
        /// <summary>
        /// False until SetPanelShown first calls FocusNextRequiredControl. While false, that method
        /// skips promptable fields.
        /// </summary>
        private bool _focusInitialized = false;
        private ControlValidationHandler _controlValidationHandler;

        /// <summary>
        /// Returned by ToString. InitializePanel prefixes "Co-Applicant " for a co-applicant panel.
        /// </summary>
        private string panelName = "Identification";

        /// <summary>
        /// Controls whether validation and SetError mark controls on the ErrorProvider.
        /// ValidatePanel overwrites it with its argument, and ApplyCreditAppValues forces it to
        /// true only for the length of its own call.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Maps each required field object to its input control. FocusNextRequiredControl walks
        /// these entries and focuses the first visible one that is empty.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblDlNumber;
        private System.Windows.Forms.Label lblDlState;
        private IxtaNia.SensitiveMaskedTextBox txtDLNum;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.Label lblDlExp;
        private System.Windows.Forms.GroupBox grpPrimary;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.GroupBox grpSecondary;
        private System.Windows.Forms.Label lblSecondaryId;
        private System.Windows.Forms.ComboBox cmbSecondaryIdType;
        private System.Windows.Forms.TextBox txtSecondaryIdIssuer;
        private System.Windows.Forms.Label lblSecondaryExp;
        private System.Windows.Forms.Label lblSecondaryIdIssuer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private IxtaNia.SensitiveMaskedTextBox txtDLExp;
        private System.Windows.Forms.Label lblPrimaryId;
        private System.Windows.Forms.ComboBox cmbIdType;
        private System.Windows.Forms.MaskedTextBox txtDOB;
        private System.Windows.Forms.Label lblDob;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private IxtaNia.SensitiveMaskedTextBox txtSecondaryExp;
        private System.Windows.Forms.FlowLayoutPanel panelDOB;
        private System.Windows.Forms.FlowLayoutPanel panelSSN;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdInfo;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdType;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdNumber;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdTypes;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdState;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdExp;
        private System.Windows.Forms.FlowLayoutPanel panelPrimaryIdDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdType;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdIssuer;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdTypes;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryExp;
        private System.Windows.Forms.FlowLayoutPanel panelSecondaryIdDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

        /// <summary>
        /// Stores the collaborators before building controls, because InitializePanel and
        /// everything it calls read _creditAppController, _cardReaderMgr and _coApplicant.
        /// </summary>
        public SynchronyPaperlessIdPanel(CreditApplicationController creditApplicationController, CardReaderMgr cardReaderMgr, bool coApplicant) {
            this._creditAppController = creditApplicationController;
            this._cardReaderMgr = cardReaderMgr;
            _coApplicant = coApplicant;
            // Must exist before InitializePanel, whose last step adds the required fields to it.
            _requiredFields = new Dictionary<CreditAppField, Control>();

            // The designer controls have to exist before InitializePanel sets their labels, list
            // items, values and visibility.
            InitializeComponent();
            InitializePanel();

            _cardReaderMgr.IsSynchronyPaperless();
        }

        /// <summary>
        /// When the card reader supports IActionPerformer, it asks the reader for numeric input
        /// through PromptNumInput and copies the result into txtDOB, replacing any text already
        /// there.
        /// </summary>
        private void Shown() {
            if (_cardReaderMgr.SupportsIActionPerformer) {
                _cardReaderMgr.PromptNumInput(this, "213", 8, 8, true, out var result, out var _);
                txtDOB.Text = result;
            }
        }

        /// <summary>
        /// The order matters here. The validation handler has to exist before the two Initialize*Id
        /// methods register controls with it, and _hasVisibleFields is read only after those
        /// methods set the group visibility.
        /// </summary>
        private void InitializePanel() {
            _controlValidationHandler = new ControlValidationHandler(errors);

            InitializePrimaryId();
            InitializeSecondaryId();

            if (_coApplicant) {
                panelName = "Co-Applicant " + panelName;
            }

            _hasVisibleFields = grpPrimary.Visible || grpSecondary.Visible;

            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Works in fixed steps: it maps the applicant's field ids, reads the stored values, sets
        /// labels from the controller, fills the state and ID-type lists, restores values that have
        /// the expected type, builds the pin-pad handlers, derives visibility from the label texts,
        /// and registers validation for the six controls.
        /// </summary>
        private void InitializePrimaryId() {
            if (_creditAppController != null) {
                CreditAppFieldId dobId = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
                CreditAppFieldId ssnId = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
                CreditAppFieldId idTypeId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
                CreditAppFieldId idNumberId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
                CreditAppFieldId idStateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
                CreditAppFieldId idDateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;

                //get previous values
                object dobPrevValue = _creditAppController.GetField(dobId).GetValue();
                object ssnPrevValue = _creditAppController.GetField(ssnId).GetValue();
                // cmbIdType is not restored from the stored type; PopulatePhotoIdTypes selects its
                // first item instead.
                _ = _creditAppController.GetField(idTypeId).GetValue();
                object idNumberPrevValue = _creditAppController.GetField(idNumberId).GetValue();
                object idStatePrevValue = _creditAppController.GetField(idStateId).GetValue();
                object idDatePrevValue = _creditAppController.GetField(idDateId).GetValue();

                // The controller supplies each label. An empty label text hides that field's panel
                // further down, so the controller decides which primary fields appear.
                lblDob.Text = _creditAppController.GetLabelText(dobId);
                lblSSN.Text = _creditAppController.GetLabelText(ssnId);
                lblPrimaryId.Text = _creditAppController.GetLabelText(idTypeId);
                lblDlNumber.Text = _creditAppController.GetLabelText(idNumberId);
                lblDlState.Text = _creditAppController.GetLabelText(idStateId);
                lblDlExp.Text = _creditAppController.GetLabelText(idDateId);

                // The lists are filled before SelectState runs, because on a DropDownList combo,
                // setting Text can only select an item that is already in the list.
                cmbDLState.Items.AddRange(USStates.StateNames);

                PopulatePhotoIdTypes();

                // When the reader supports sensitive-data prompts, the DOB is shown masked with a
                // bullet; '\0' shows it in plain text.
                txtDOB.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? (char)'•' : (char)'\0';

                // A stored DOB is restored only when it is a DateTime, and it is formatted to fit
                // the "00/00/0000" mask. For example, 7 March 1985 becomes "03/07/1985". A null or
                // string value leaves the box empty.
                if (dobPrevValue != null && dobPrevValue is DateTime) {
                    txtDOB.Text = ((DateTime)dobPrevValue).ToString("MM/dd/yyyy");
                }
                if (ssnPrevValue != null && ssnPrevValue is string) {
                    txtSSN.Text = (string)ssnPrevValue;
                }

                if (idNumberPrevValue != null && idNumberPrevValue is string) {
                    txtDLNum.Text = (string)idNumberPrevValue;
                }
                if (idStatePrevValue != null && idStatePrevValue is string) {
                    SelectState(cmbDLState, (string)idStatePrevValue);
                }
                // The primary ID expiration is restored only from a string, which is copied
                // unchanged into the "00/00/0000" mask.
                if (idDatePrevValue != null && idDatePrevValue is string) {
                    txtDLExp.Text = (string)idDatePrevValue;
                }

                // Each handler wraps one text box and its pin-pad prompt. Its UserVariables carry
                // a form title of "CO APPLICANT" or "PRIMARY APPLICANT" to match this panel.
                _ssnSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtSSN }, new PinPadPrompts[] { PinPadPrompts.SSN }) { UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT") };
                _dobSensitiveDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtDOB }, new PinPadPrompts[] { PinPadPrompts.DOB }) { UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT") };

                // Visibility rolls up in three levels. A field panel shows when its label text is
                // non-empty, a row panel shows when any of its fields shows, and the group shows
                // when any row shows. For example, empty DOB and SSN labels hide
                // panelPrimaryIdInfo, but the group stays visible if the ID type label has text.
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

                // All six controls are registered whether or not their panels are visible, each
                // checked with the STRING option against its controller field.
                _controlValidationHandler.AddValidationItem(txtDOB, txtDOB, _creditAppController.GetField(dobId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSSN, txtSSN, _creditAppController.GetField(ssnId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbIdType, cmbIdType, _creditAppController.GetField(idTypeId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtDLNum, txtDLNum, _creditAppController.GetField(idNumberId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbDLState, cmbDLState, _creditAppController.GetField(idStateId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtDLExp, txtDLExp, _creditAppController.GetField(idDateId), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Follows the same steps as InitializePrimaryId for the secondary ID type, issuer and
        /// expiration.
        /// </summary>
        private void InitializeSecondaryId() {
            if (_creditAppController != null) {
                CreditAppFieldId issuerId = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
                CreditAppFieldId idAltTypeId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
                CreditAppFieldId idAltExpId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

                //get previous values
                object issuerPrevValue = _creditAppController.GetField(issuerId).GetValue();
                object idAltTypePrevValue = _creditAppController.GetField(idAltTypeId).GetValue();
                object idAltExpPrevValue = _creditAppController.GetField(idAltExpId).GetValue();

                lblSecondaryIdIssuer.Text = _creditAppController.GetLabelText(issuerId);
                lblSecondaryId.Text = _creditAppController.GetLabelText(idAltTypeId);
                lblSecondaryExp.Text = _creditAppController.GetLabelText(idAltExpId);

                // The items must be added before SelectSecondaryIdType sets Text on this
                // DropDownList combo.
                cmbSecondaryIdType.Items.AddRange(CreditAppUtil.SecondaryIdTypes);

                if (idAltTypePrevValue != null && idAltTypePrevValue is string) {
                    SelectSecondaryIdType((string)idAltTypePrevValue);
                }
                if (issuerPrevValue != null && issuerPrevValue is string) {
                    txtSecondaryIdIssuer.Text = (string)issuerPrevValue;
                }
                // The stored secondary expiration has to be a string that parses as a date in the
                // current culture. It is shown as "MMyy" so that the four digits fill the "00/00"
                // mask. For example, "2027-11-30" becomes "1127", which displays as 11/27.
                if (idAltExpPrevValue != null && idAltExpPrevValue is string && DateTime.TryParse((string)idAltExpPrevValue, out var altExp)) {
                    txtSecondaryExp.Text = altExp.ToString("MMyy");
                }

                panelSecondaryIdType.Visible = !string.IsNullOrEmpty(lblSecondaryId.Text);
                panelSecondaryIdIssuer.Visible = !string.IsNullOrEmpty(lblSecondaryIdIssuer.Text);
                panelSecondaryExp.Visible = !string.IsNullOrEmpty(lblSecondaryExp.Text);

                // panelSecondaryIdDetails holds only the expiration field, so its visibility
                // follows that field alone.
                panelSecondaryIdTypes.Visible = panelSecondaryIdType.Visible || panelSecondaryIdIssuer.Visible;
                panelSecondaryIdDetails.Visible = panelSecondaryExp.Visible;
                grpSecondary.Visible = panelSecondaryIdTypes.Visible || panelSecondaryIdDetails.Visible;

                _controlValidationHandler.AddValidationItem(cmbSecondaryIdType, cmbSecondaryIdType, _creditAppController.GetField(idAltTypeId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryIdIssuer, txtSecondaryIdIssuer, _creditAppController.GetField(issuerId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryExp, txtSecondaryExp, _creditAppController.GetField(idAltExpId), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Fills the same controls with fixed CO_ field ids. When a label's text is empty, it hides
        /// that label and its input directly instead of toggling their flow panels. The three lists
        /// are filled before the controller null check, so they get items even without a
        /// controller.
        /// </summary>
        void InitializeCoApplicantPanel() {
            cmbSecondaryIdType.Items.AddRange(CreditAppUtil.SecondaryIdTypes);
            cmbDLState.Items.AddRange(USStates.StateNames);

            PopulatePhotoIdTypes();

            if (_creditAppController != null) {
                //get previous values
                object dobPrevValue = _creditAppController.GetField(CreditAppFieldId.CO_DOB).GetValue();
                object ssnPrevValue = _creditAppController.GetField(CreditAppFieldId.CO_SSN).GetValue();
                _ = _creditAppController.GetField(CreditAppFieldId.CO_PRIMARY_ID_TYPE).GetValue();
                object idNumberPrevValue = _creditAppController.GetField(CreditAppFieldId.CO_PRIMARY_ID_NUMBER).GetValue();
                object idStatePrevValue = _creditAppController.GetField(CreditAppFieldId.CO_PRIMARY_ID_STATE).GetValue();
                object idDatePrevValue = _creditAppController.GetField(CreditAppFieldId.CO_PRIMARY_ID_EXP).GetValue();
                object issuerPrevValue = _creditAppController.GetField(CreditAppFieldId.CO_ISSUER).GetValue();
                object idAltTypePrevValue = _creditAppController.GetField(CreditAppFieldId.CO_SECONDARY_ID).GetValue();
                object idAltExpPrevValue = _creditAppController.GetField(CreditAppFieldId.CO_SECONDARY_EXP).GetValue();

                lblDob.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_DOB);
                lblSSN.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_SSN);
                lblPrimaryId.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_PRIMARY_ID_TYPE);
                lblDlNumber.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_PRIMARY_ID_NUMBER);
                lblDlState.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_PRIMARY_ID_STATE);
                lblDlExp.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_PRIMARY_ID_EXP);
                lblSecondaryIdIssuer.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_ISSUER);
                lblSecondaryId.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_SECONDARY_ID);
                lblSecondaryExp.Text = _creditAppController.GetLabelText(CreditAppFieldId.CO_SECONDARY_EXP);

                // A non-empty label keeps the field visible and restores the stored DOB in the
                // same "MM/dd/yyyy" form used by InitializePrimaryId.
                if (lblDob.Text == string.Empty) {
                    lblDob.Visible = false;
                    txtDOB.Visible = false;
                } else {
                    if (dobPrevValue != null && dobPrevValue is DateTime) {
                        txtDOB.Text = ((DateTime)dobPrevValue).ToString("MM/dd/yyyy");
                    }
                }

                if (lblSSN.Text == string.Empty) {
                    lblSSN.Visible = false;
                    txtSSN.Visible = false;
                } else {
                    if (ssnPrevValue != null && ssnPrevValue is string) {
                        txtSSN.Text = (string)ssnPrevValue;
                    }
                }

                // The ID type combo is shown or hidden with its label, but no stored type is
                // restored into it here.
                if (lblPrimaryId.Text == string.Empty) {
                    cmbIdType.Visible = false;
                    lblPrimaryId.Visible = false;
                } else {
                    cmbIdType.Visible = true;
                    lblPrimaryId.Visible = true;
                }

                if (lblDlNumber.Text == string.Empty) {
                    lblDlNumber.Visible = false;
                    txtDLNum.Visible = false;
                } else {
                    if (idNumberPrevValue != null && idNumberPrevValue is string) {
                        txtDLNum.Text = (string)idNumberPrevValue;
                    }
                }
                if (lblDlState.Text == string.Empty) {
                    lblDlState.Visible = false;
                    cmbDLState.Visible = false;
                } else {
                    if (idStatePrevValue != null && idStatePrevValue is string) {
                        SelectState(cmbDLState, (string)idStatePrevValue);
                    }
                }
                if (lblDlExp.Text == string.Empty) {
                    lblDlExp.Visible = false;
                    txtDLExp.Visible = false;
                } else {
                    if (idDatePrevValue != null && idDatePrevValue is string) {
                        txtDLExp.Text = (string)idDatePrevValue;
                    }
                }

                if (lblSecondaryId.Text == string.Empty) {
                    lblSecondaryId.Visible = false;
                    cmbSecondaryIdType.Visible = false;
                } else {
                    if (idAltTypePrevValue != null && idAltTypePrevValue is string) {
                        SelectSecondaryIdType((string)idAltTypePrevValue);
                    }
                }
                if (lblSecondaryIdIssuer.Text == string.Empty) {
                    lblSecondaryIdIssuer.Visible = false;
                    txtSecondaryIdIssuer.Visible = false;
                } else {
                    if (issuerPrevValue != null && issuerPrevValue is string) {
                        txtSecondaryIdIssuer.Text = (string)issuerPrevValue;
                    }
                }
                if (lblSecondaryExp.Text == string.Empty) {
                    lblSecondaryExp.Visible = false;
                    txtSecondaryExp.Visible = false;
                } else {
                    // Unlike InitializeSecondaryId, this copies the stored expiration string into
                    // the "00/00" mask without parsing it.
                    if (idAltExpPrevValue != null && idAltExpPrevValue is string) {
                        txtSecondaryExp.Text = (string)idAltExpPrevValue;
                    }
                }


                // A group is hidden only when every label in its list is hidden.
                if (!lblDob.Visible && !lblSSN.Visible && !lblDlNumber.Visible && !lblDlState.Visible && !lblDlExp.Visible) {
                    grpPrimary.Visible = false;
                }
                if (!lblSecondaryId.Visible && !lblSecondaryIdIssuer.Visible && !lblSecondaryExp.Visible) {
                    grpSecondary.Visible = false;
                }

                // Recomputes the visible-fields flag and the panel name, the same way
                // InitializePanel does for the general path.
                _hasVisibleFields = grpPrimary.Visible || grpSecondary.Visible;
                panelName = "Co-Applicant " + panelName;
            }
        }

        #region ICreditApplicationPanel implementation

        public bool HasVisibleFields() {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Saves the error-mark flag for later calls and clears the existing error icons. It then
        /// validates without writing any values, because setValue is false. A pass sets
        /// _allDataPrompted, so a later SetPanelShown does not prompt the pin pad.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags) {
            _setErrors = setErrorFlags;
            errors.Clear();

            var validationResult = ValidatePanelPanelGroups(false);

            if (validationResult) {
                _allDataPrompted = true;
            }

            return validationResult;
        }

        /// <summary>
        /// Validates every registered control through the handler, using the current _setErrors.
        /// Only when validation passes and setValue is true are the values written, primary group
        /// first and then secondary. Layout is suspended for the length of the work.
        /// </summary>
        public bool ValidatePanelPanelGroups(bool setValue) {
            var isValid = true;
            this.SuspendLayout();

            isValid = isValid & _controlValidationHandler.ValidateItems(_setErrors);

            if (isValid && setValue) {
                SetValuesInPrimaryGroup();
                SetValuesInSecondaryGroup();
            }

            this.ResumeLayout();

            return isValid;
        }

        /// <summary>
        /// Writes the primary fields as text. DOB and SSN are trimmed; under the default mask
        /// format, txtDOB's text includes its slashes, for example "03/07/1985". The state is
        /// written as the combo's displayed name.
        /// </summary>
        void SetValuesInPrimaryGroup() {
            CreditAppFieldId dobId = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
            CreditAppFieldId ssnId = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
            CreditAppFieldId idTypeId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
            CreditAppFieldId idNumberId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
            CreditAppFieldId idStateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
            CreditAppFieldId idDateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;

            string dob = txtDOB.Text.Trim();
            string ssn = txtSSN.Text.Trim();
            string id = cmbIdType.Text;
            string nr = txtDLNum.Text;
            string state = cmbDLState.Text;
            string date = txtDLExp.Text;

            // The ID type is reduced to a one-letter code: "Driver License" becomes "D", and any
            // other text, including an empty one, becomes "O".
            if (id == "Driver License") {
                id = "D";
            }
            else {
                id = "O";
            }

            if (_creditAppController != null) {
                _creditAppController.SetField(dobId, dob, true);
                _creditAppController.SetField(ssnId, ssn, true);
                _creditAppController.SetField(idTypeId, id, true);
                _creditAppController.SetField(idNumberId, nr, true);
                _creditAppController.SetField(idStateId, state, true);
                _creditAppController.SetField(idDateId, date, true);
            }
        }

        /// <summary>
        /// Writes the secondary fields. The type comes from SelectedItem and is null when nothing
        /// is selected. The expiration is the masked text, for example "11/27".
        /// </summary>
        void SetValuesInSecondaryGroup() {
            CreditAppFieldId issuerId = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
            CreditAppFieldId idAltTypeId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
            CreditAppFieldId idAltExpId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

            string idAltType = (string)cmbSecondaryIdType.SelectedItem;
            string issuer = txtSecondaryIdIssuer.Text;
            string idAltExp = txtSecondaryExp.Text;

            if (_creditAppController != null) {
                _creditAppController.SetField(idAltTypeId, idAltType, true);
                _creditAppController.SetField(issuerId, issuer, true);
                _creditAppController.SetField(idAltExpId, idAltExp, true);
            }
        }

        /// <summary>
        /// Gives "Identification" for the primary applicant and "Co-Applicant Identification" for a
        /// co-applicant.
        /// </summary>
        public override string ToString() {
            return panelName;
        }

        #endregion

        /// <summary>
        /// Marks the control only while _setErrors is true, so a silent validation leaves no icons.
        /// </summary>
        private void SetError(Control control, string errorMsg) {
            if (_setErrors) {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// A null or empty state leaves the combo unchanged. Otherwise the combo's text is set from
        /// USStates.StateName(state), whether the input has two letters or more, and it has to
        /// match an entry of USStates.StateNames to be selected.
        /// </summary>
        void SelectState(ComboBox cmb, string state) {
            if (!string.IsNullOrEmpty(state)) {
                if (state.Length is 2) {
                    cmb.Text = USStates.StateName(state);
                }
                else {
                    cmb.Text = USStates.StateName(state);
                }
            }
        }

        /// <summary>
        /// Only a value found in CreditAppUtil.SecondaryIdTypes is selected. Any other value leaves
        /// the current selection as it is.
        /// </summary>
        void SelectSecondaryIdType(string idType) {
            if (CreditAppUtil.SecondaryIdTypes.Contains(idType)) {
                cmbSecondaryIdType.Text = idType;
            }
        }

        /// <summary>
        /// Chooses the ID-type list from the controller's NextApplication. The first CreditAppUtil
        /// check that matches adds its array; when neither matches, the list is the single item
        /// "Driver License".
        /// </summary>
        void PopulatePhotoIdTypes() {
            if (_creditAppController != null) {
                if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication)) {
                    cmbIdType.Items.AddRange(CreditAppUtil.PhotoIdTypes);
                }
                else if (CreditAppUtil.IsCallaria(_creditAppController.NextApplication)) {
                    cmbIdType.Items.AddRange(CreditAppUtil.CallariaPhotoIdTypes);
                }
                else {
                    cmbIdType.Items.Add("Driver License");
                }

                // Preselects the first item so the combo starts with a value. The guard covers
                // either CreditAppUtil array being empty.
                if (cmbIdType.Items.Count > 0) {
                    cmbIdType.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Forces error marks on, validates, and on success writes the values into the controller.
        /// Afterwards it restores the caller's _setErrors flag.
        /// </summary>
        public bool ApplyCreditAppValues() {
            var tmpShowErrors = _setErrors;
            _setErrors = true;

            var result = ValidatePanelPanelGroups(true);

            _setErrors = tmpShowErrors;

            return result;
        }

        /// <summary>
        /// Passing false does nothing. On showing, the pin-pad round runs only when the next
        /// application is paperless, the reader supports sensitive data, and no round or successful
        /// validation has happened yet.
        /// </summary>
        public void SetPanelShown(bool shown) {
            if (shown) {
                var supportsSensitiveData = _cardReaderMgr.SupportsSensitiveDataPrompts;
                if (_creditAppController.IsNextAppPaperless() & supportsSensitiveData && !_allDataPrompted) {
                    List<PinPadPrompts> missingPrompts = new List<PinPadPrompts>();


                    // A field counts as missing when its label is visible and
                    // Validation.DigitsOnly returns an empty string for its text.
                    if (lblDob.Visible && string.IsNullOrEmpty(Validation.DigitsOnly(txtDOB.Text))) {
                        missingPrompts.Add(PinPadPrompts.DOB);
                    }

                    if (lblSSN.Visible && string.IsNullOrEmpty(Validation.DigitsOnly(txtSSN.Text))) {
                        missingPrompts.Add(PinPadPrompts.SSN);
                    }

                    if (missingPrompts.Count > 0) {
                        var prompts = missingPrompts.ToArray();
                        string promptMessage = null;

                        // On success, each prompt's result is copied into the box whose PromptId
                        // it matches. On failure with a message, the message is shown, and each
                        // handler keeps its sensitive-data support unless its prompt reported
                        // ERR_INVALID_PROMPT. A failure without a message changes nothing here.
                        if (_cardReaderMgr.PromptForSensitiveData(this, ref prompts, out promptMessage, CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"))) {
                            foreach (var p in prompts) {
                                if (p.PromptId == PinPadPrompts.DOB.PromptId) {
                                    txtDOB.Text = p.Result;
                                }
                                else if (p.PromptId == PinPadPrompts.SSN.PromptId) {
                                    txtSSN.Text = p.Result;
                                }
                            }
                        }
                        else if (!string.IsNullOrEmpty(promptMessage)) {
                            HardwareMessaging.ShowPromptErrorMessage(this, promptMessage);

                            foreach (var p in prompts) {
                                if (p.PromptId == PinPadPrompts.DOB.PromptId) {
                                    _dobSensitiveDataHandler.SetSupportsSensitiveData(p.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                }
                                else if (p.PromptId == PinPadPrompts.SSN.PromptId) {
                                    _ssnSensitiveDataHandler.SetSupportsSensitiveData(p.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                }
                            }
                        }

                        // Set after any outcome of the round, so the pin pad is asked at most once
                        // per panel until the flag is reset.
                        _allDataPrompted = true;
                    }
                }

                // Runs on every show, wiring each handler's "SSN" or "DOB" action to
                // FocusNextRequiredControl.
                _ssnSensitiveDataHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("SSN", FocusNextRequiredControl));
                _dobSensitiveDataHandler.ConfigureForSensitiveDataPrompts(new KeyValuePair<string, Action>("DOB", FocusNextRequiredControl));

                // Initial focus happens only on the first show. The flag is set after the call, so
                // that first call still skips promptable fields.
                if (!_focusInitialized) {
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }

        /// <summary>
        /// Returns typed values for all nine fields without touching the controller. A DOB or
        /// primary expiration that fails TryParse comes back as default(DateTime), 1 January 0001.
        /// The ID type becomes "D" or "O" as in SetValuesInPrimaryGroup, and the state name is
        /// turned into USStates.StateAbbr(state).
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues() {
            var fieldsToValues = new Dictionary<CreditAppFieldId, object>();

            CreditAppFieldId dobId = _coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB;
            CreditAppFieldId ssnId = _coApplicant ? CreditAppFieldId.CO_SSN : CreditAppFieldId.SSN;
            CreditAppFieldId idTypeId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_TYPE : CreditAppFieldId.PRIMARY_ID_TYPE;
            CreditAppFieldId idNumberId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_NUMBER : CreditAppFieldId.PRIMARY_ID_NUMBER;
            CreditAppFieldId idStateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_STATE : CreditAppFieldId.PRIMARY_ID_STATE;
            CreditAppFieldId idDateId = _coApplicant ? CreditAppFieldId.CO_PRIMARY_ID_EXP : CreditAppFieldId.PRIMARY_ID_EXP;
            CreditAppFieldId issuerId = _coApplicant ? CreditAppFieldId.CO_ISSUER : CreditAppFieldId.ISSUER;
            CreditAppFieldId idAltTypeId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_ID : CreditAppFieldId.SECONDARY_ID;
            CreditAppFieldId idAltExpId = _coApplicant ? CreditAppFieldId.CO_SECONDARY_EXP : CreditAppFieldId.SECONDARY_EXP;

            string dob = txtDOB.Text.Trim();
            string ssn = txtSSN.Text.Trim();
            string idType = cmbIdType.Text;
            string nr = txtDLNum.Text;
            string state = cmbDLState.Text;
            string date = txtDLExp.Text;
            string idAltType = (string)cmbSecondaryIdType.SelectedItem;
            string issuer = txtSecondaryIdIssuer.Text;
            string idAltExp = txtSecondaryExp.Text;
            DateTime dateOfBirth = new DateTime();
            DateTime dateOfDl = new DateTime();
            DateTime dateOfIdAlt = new DateTime();

            DateTime.TryParse(dob, out dateOfBirth);
            DateTime.TryParse(date, out dateOfDl);
            // The secondary expiration must match "MM/yy" exactly in the current culture. For
            // example, "11/27" gives 1 November 2027 where the culture's date separator is '/'. An
            // unfilled mask such as "  /" gives default(DateTime).
            DateTime.TryParseExact(idAltExp, "MM/yy", CultureInfo.CurrentCulture, DateTimeStyles.None, out dateOfIdAlt);

            var idTypeForValue = idType == "Driver License";

            // Each of the nine ids is distinct, so none of these Add calls meets a duplicate key.
            fieldsToValues.Add(dobId, dateOfBirth);
            fieldsToValues.Add(ssnId, ssn);
            fieldsToValues.Add(idTypeId, idTypeForValue ? "D" : "O");
            fieldsToValues.Add(idNumberId, nr);
            fieldsToValues.Add(idStateId, USStates.StateAbbr(state));
            fieldsToValues.Add(idDateId, dateOfDl);
            fieldsToValues.Add(idAltTypeId, idAltType);
            fieldsToValues.Add(issuerId, issuer);
            fieldsToValues.Add(idAltExpId, dateOfIdAlt);

            return fieldsToValues;
        }

        public bool IsCoAppPanel() {
            return _coApplicant;
        }

        /// <summary>
        /// Keeps only the fields the controller marks as required. They are listed in screen order:
        /// DOB, SSN, primary type, number, state and expiration, then secondary type, issuer and
        /// expiration.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing() {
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
        /// The key is the field object from GetField. Dictionary.Add throws if the same key is
        /// added twice, and each id is passed only once above.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control) {
            if (_creditAppController.GetField(field).IsRequired()) {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Walks the required controls and focuses the first visible one that is empty, then stops.
        /// If none is empty, focus is left where it was.
        /// </summary>
        public void FocusNextRequiredControl() {
            foreach (var requiredField in _requiredFields) {
                if (requiredField.Value.Visible) {
                    bool shouldFocus = false;

                    // A masked box is tested with prompts and literals excluded, so an untouched
                    // DOB showing "  /  /" counts as empty. The caller's TextMaskFormat is put
                    // back right after the test.
                    if (requiredField.Value is MaskedTextBox maskTextBox) {
                        var tmpMaskFormat = maskTextBox.TextMaskFormat;
                        maskTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;

                        shouldFocus = string.IsNullOrEmpty(maskTextBox.Text.Trim());

                        maskTextBox.TextMaskFormat = tmpMaskFormat;
                    }
                    else {
                        shouldFocus = string.IsNullOrEmpty(requiredField.Value.Text);
                    }

                    // Before the first focus, fields whose Promptable flag is set are passed over,
                    // so the first focus lands on the first empty field that is not promptable.
                    if (!_focusInitialized) {
                        shouldFocus = shouldFocus && !requiredField.Key.Promptable;
                    }

                    if (shouldFocus) {
                        requiredField.Value.Focus();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer's component container, which owns the ErrorProvider, before the
        /// base control cleans up.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout. An outer one-column table holds the Primary and Secondary
        /// groups. Each group holds a table of flow rows, and each field is a top-down flow of a
        /// label over its input. The masks are "00/00/0000" for DOB and primary expiration,
        /// "000-00-0000" for SSN and "00/00" for the secondary expiration, and the SSN box shows a
        /// bullet password character.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txtDLExp = new IxtaNia.SensitiveMaskedTextBox();
            this.lblDlState = new System.Windows.Forms.Label();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.lblDlExp = new System.Windows.Forms.Label();
            this.cmbIdType = new System.Windows.Forms.ComboBox();
            this.lblDlNumber = new System.Windows.Forms.Label();
            this.txtDLNum = new IxtaNia.SensitiveMaskedTextBox();
            this.lblPrimaryId = new System.Windows.Forms.Label();
            this.txtDOB = new System.Windows.Forms.MaskedTextBox();
            this.lblDob = new System.Windows.Forms.Label();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.grpPrimary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelPrimaryIdInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.panelDOB = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSSN = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdState = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdExp = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdType = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryIdNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpSecondary = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panelSecondaryIdTypes = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryIdType = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryId = new System.Windows.Forms.Label();
            this.cmbSecondaryIdType = new System.Windows.Forms.ComboBox();
            this.panelSecondaryIdIssuer = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryIdIssuer = new System.Windows.Forms.Label();
            this.txtSecondaryIdIssuer = new System.Windows.Forms.TextBox();
            this.panelSecondaryIdDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryExp = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryExp = new System.Windows.Forms.Label();
            this.txtSecondaryExp = new IxtaNia.SensitiveMaskedTextBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.grpPrimary.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelPrimaryIdInfo.SuspendLayout();
            this.panelDOB.SuspendLayout();
            this.panelSSN.SuspendLayout();
            this.panelPrimaryIdDetails.SuspendLayout();
            this.panelPrimaryIdState.SuspendLayout();
            this.panelPrimaryIdExp.SuspendLayout();
            this.panelPrimaryIdTypes.SuspendLayout();
            this.panelPrimaryIdType.SuspendLayout();
            this.panelPrimaryIdNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.grpSecondary.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.panelSecondaryIdTypes.SuspendLayout();
            this.panelSecondaryIdType.SuspendLayout();
            this.panelSecondaryIdIssuer.SuspendLayout();
            this.panelSecondaryIdDetails.SuspendLayout();
            this.panelSecondaryExp.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtDLExp
            // 
            this.txtDLExp.Location = new System.Drawing.Point(3, 22);
            this.txtDLExp.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDLExp.Mask = "00/00/0000";
            this.txtDLExp.Name = "txtDLExp";
            this.txtDLExp.Size = new System.Drawing.Size(72, 20);
            this.txtDLExp.TabIndex = 1;
            this.txtDLExp.ValidatingType = typeof(System.DateTime);
            // 
            // lblDlState
            // 
            this.lblDlState.AutoSize = true;
            this.lblDlState.Location = new System.Drawing.Point(3, 3);
            this.lblDlState.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlState.Name = "lblDlState";
            this.lblDlState.Size = new System.Drawing.Size(32, 13);
            this.lblDlState.TabIndex = 1;
            this.lblDlState.Text = "State";
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.FormattingEnabled = true;
            this.cmbDLState.Location = new System.Drawing.Point(3, 22);
            this.cmbDLState.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(108, 21);
            this.cmbDLState.TabIndex = 0;
            // 
            // lblDlExp
            // 
            this.lblDlExp.AutoSize = true;
            this.lblDlExp.Location = new System.Drawing.Point(3, 3);
            this.lblDlExp.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlExp.Name = "lblDlExp";
            this.lblDlExp.Size = new System.Drawing.Size(25, 13);
            this.lblDlExp.TabIndex = 1;
            this.lblDlExp.Text = "Exp";
            // 
            // cmbIdType
            // 
            this.cmbIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbIdType.FormattingEnabled = true;
            this.cmbIdType.Location = new System.Drawing.Point(3, 22);
            this.cmbIdType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbIdType.Name = "cmbIdType";
            this.cmbIdType.Size = new System.Drawing.Size(154, 21);
            this.cmbIdType.TabIndex = 0;
            // 
            // lblDlNumber
            // 
            this.lblDlNumber.AutoSize = true;
            this.lblDlNumber.Location = new System.Drawing.Point(3, 3);
            this.lblDlNumber.Margin = new System.Windows.Forms.Padding(3);
            this.lblDlNumber.Name = "lblDlNumber";
            this.lblDlNumber.Size = new System.Drawing.Size(61, 13);
            this.lblDlNumber.TabIndex = 1;
            this.lblDlNumber.Text = "DL Number";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(3, 22);
            this.txtDLNum.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDLNum.MaxLength = 32;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtDLNum.TabIndex = 1;
            // 
            // lblPrimaryId
            // 
            this.lblPrimaryId.AutoSize = true;
            this.lblPrimaryId.Location = new System.Drawing.Point(3, 3);
            this.lblPrimaryId.Margin = new System.Windows.Forms.Padding(3);
            this.lblPrimaryId.Name = "lblPrimaryId";
            this.lblPrimaryId.Size = new System.Drawing.Size(55, 13);
            this.lblPrimaryId.TabIndex = 7;
            this.lblPrimaryId.Text = "Primary ID";
            // 
            // txtDOB
            // 
            this.txtDOB.AccessibleName = "DOB";
            this.txtDOB.Location = new System.Drawing.Point(3, 22);
            this.txtDOB.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtDOB.Mask = "00/00/0000";
            this.txtDOB.Name = "txtDOB";
            this.txtDOB.Size = new System.Drawing.Size(72, 20);
            this.txtDOB.TabIndex = 0;
            this.txtDOB.ValidatingType = typeof(System.DateTime);
            // 
            // lblDob
            // 
            this.lblDob.AutoSize = true;
            this.lblDob.Location = new System.Drawing.Point(3, 3);
            this.lblDob.Margin = new System.Windows.Forms.Padding(3);
            this.lblDob.Name = "lblDob";
            this.lblDob.Size = new System.Drawing.Size(30, 13);
            this.lblDob.TabIndex = 0;
            this.lblDob.Text = "DOB";
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(3, 3);
            this.lblSSN.Margin = new System.Windows.Forms.Padding(3);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(29, 13);
            this.lblSSN.TabIndex = 1;
            this.lblSSN.Text = "SSN";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "SSN";
            this.txtSSN.Location = new System.Drawing.Point(3, 22);
            this.txtSSN.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 1;
            this.txtSSN.UseSystemPasswordChar = false;
            this.txtSSN.PasswordChar = '•';
            this.txtSSN.Tag = "S";
            // 
            // grpPrimary
            // 
            this.grpPrimary.AutoSize = true;
            this.grpPrimary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpPrimary.Controls.Add(this.tableLayoutPanel1);
            this.grpPrimary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpPrimary.Location = new System.Drawing.Point(3, 3);
            this.grpPrimary.Name = "grpPrimary";
            this.grpPrimary.Size = new System.Drawing.Size(557, 174);
            this.grpPrimary.TabIndex = 1;
            this.grpPrimary.TabStop = false;
            this.grpPrimary.Text = "Primary";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdInfo, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdDetails, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelPrimaryIdTypes, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(551, 155);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // panelPrimaryIdInfo
            // 
            this.panelPrimaryIdInfo.AutoSize = true;
            this.panelPrimaryIdInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdInfo.Controls.Add(this.panelDOB);
            this.panelPrimaryIdInfo.Controls.Add(this.panelSSN);
            this.panelPrimaryIdInfo.Location = new System.Drawing.Point(3, 3);
            this.panelPrimaryIdInfo.Name = "panelPrimaryIdInfo";
            this.panelPrimaryIdInfo.Size = new System.Drawing.Size(200, 45);
            this.panelPrimaryIdInfo.TabIndex = 6;
            // 
            // panelDOB
            // 
            this.panelDOB.AutoSize = true;
            this.panelDOB.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelDOB.Controls.Add(this.lblDob);
            this.panelDOB.Controls.Add(this.txtDOB);
            this.panelDOB.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDOB.Location = new System.Drawing.Point(0, 0);
            this.panelDOB.Margin = new System.Windows.Forms.Padding(0);
            this.panelDOB.Name = "panelDOB";
            this.panelDOB.Size = new System.Drawing.Size(100, 45);
            this.panelDOB.TabIndex = 4;
            // 
            // panelSSN
            // 
            this.panelSSN.AutoSize = true;
            this.panelSSN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSSN.Controls.Add(this.lblSSN);
            this.panelSSN.Controls.Add(this.txtSSN);
            this.panelSSN.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSSN.Location = new System.Drawing.Point(100, 0);
            this.panelSSN.Margin = new System.Windows.Forms.Padding(0);
            this.panelSSN.Name = "panelSSN";
            this.panelSSN.Size = new System.Drawing.Size(100, 45);
            this.panelSSN.TabIndex = 5;
            // 
            // panelPrimaryIdDetails
            // 
            this.panelPrimaryIdDetails.AutoSize = true;
            this.panelPrimaryIdDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdDetails.Controls.Add(this.panelPrimaryIdState);
            this.panelPrimaryIdDetails.Controls.Add(this.panelPrimaryIdExp);
            this.panelPrimaryIdDetails.Location = new System.Drawing.Point(3, 106);
            this.panelPrimaryIdDetails.Name = "panelPrimaryIdDetails";
            this.panelPrimaryIdDetails.Size = new System.Drawing.Size(236, 46);
            this.panelPrimaryIdDetails.TabIndex = 12;
            // 
            // panelPrimaryIdState
            // 
            this.panelPrimaryIdState.AutoSize = true;
            this.panelPrimaryIdState.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdState.Controls.Add(this.lblDlState);
            this.panelPrimaryIdState.Controls.Add(this.cmbDLState);
            this.panelPrimaryIdState.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdState.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryIdState.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdState.Name = "panelPrimaryIdState";
            this.panelPrimaryIdState.Size = new System.Drawing.Size(136, 46);
            this.panelPrimaryIdState.TabIndex = 10;
            // 
            // panelPrimaryIdExp
            // 
            this.panelPrimaryIdExp.AutoSize = true;
            this.panelPrimaryIdExp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdExp.Controls.Add(this.lblDlExp);
            this.panelPrimaryIdExp.Controls.Add(this.txtDLExp);
            this.panelPrimaryIdExp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdExp.Location = new System.Drawing.Point(136, 0);
            this.panelPrimaryIdExp.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdExp.Name = "panelPrimaryIdExp";
            this.panelPrimaryIdExp.Size = new System.Drawing.Size(100, 45);
            this.panelPrimaryIdExp.TabIndex = 11;
            // 
            // panelPrimaryIdTypes
            // 
            this.panelPrimaryIdTypes.AutoSize = true;
            this.panelPrimaryIdTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdTypes.Controls.Add(this.panelPrimaryIdType);
            this.panelPrimaryIdTypes.Controls.Add(this.panelPrimaryIdNumber);
            this.panelPrimaryIdTypes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPrimaryIdTypes.Location = new System.Drawing.Point(3, 54);
            this.panelPrimaryIdTypes.Name = "panelPrimaryIdTypes";
            this.panelPrimaryIdTypes.Size = new System.Drawing.Size(545, 46);
            this.panelPrimaryIdTypes.TabIndex = 9;
            // 
            // panelPrimaryIdType
            // 
            this.panelPrimaryIdType.AutoSize = true;
            this.panelPrimaryIdType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdType.Controls.Add(this.lblPrimaryId);
            this.panelPrimaryIdType.Controls.Add(this.cmbIdType);
            this.panelPrimaryIdType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdType.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryIdType.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdType.Name = "panelPrimaryIdType";
            this.panelPrimaryIdType.Size = new System.Drawing.Size(182, 46);
            this.panelPrimaryIdType.TabIndex = 7;
            // 
            // panelPrimaryIdNumber
            // 
            this.panelPrimaryIdNumber.AutoSize = true;
            this.panelPrimaryIdNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryIdNumber.Controls.Add(this.lblDlNumber);
            this.panelPrimaryIdNumber.Controls.Add(this.txtDLNum);
            this.panelPrimaryIdNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryIdNumber.Location = new System.Drawing.Point(182, 0);
            this.panelPrimaryIdNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryIdNumber.Name = "panelPrimaryIdNumber";
            this.panelPrimaryIdNumber.Size = new System.Drawing.Size(128, 45);
            this.panelPrimaryIdNumber.TabIndex = 8;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // grpSecondary
            // 
            this.grpSecondary.AutoSize = true;
            this.grpSecondary.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSecondary.Controls.Add(this.tableLayoutPanel2);
            this.grpSecondary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSecondary.Location = new System.Drawing.Point(3, 183);
            this.grpSecondary.Name = "grpSecondary";
            this.grpSecondary.Size = new System.Drawing.Size(557, 122);
            this.grpSecondary.TabIndex = 2;
            this.grpSecondary.TabStop = false;
            this.grpSecondary.Text = "Secondary";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.panelSecondaryIdTypes, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.panelSecondaryIdDetails, 0, 1);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(551, 103);
            this.tableLayoutPanel2.TabIndex = 9;
            // 
            // panelSecondaryIdTypes
            // 
            this.panelSecondaryIdTypes.AutoSize = true;
            this.panelSecondaryIdTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdTypes.Controls.Add(this.panelSecondaryIdType);
            this.panelSecondaryIdTypes.Controls.Add(this.panelSecondaryIdIssuer);
            this.panelSecondaryIdTypes.Location = new System.Drawing.Point(3, 3);
            this.panelSecondaryIdTypes.Name = "panelSecondaryIdTypes";
            this.panelSecondaryIdTypes.Size = new System.Drawing.Size(423, 46);
            this.panelSecondaryIdTypes.TabIndex = 6;
            // 
            // panelSecondaryIdType
            // 
            this.panelSecondaryIdType.AutoSize = true;
            this.panelSecondaryIdType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdType.Controls.Add(this.lblSecondaryId);
            this.panelSecondaryIdType.Controls.Add(this.cmbSecondaryIdType);
            this.panelSecondaryIdType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryIdType.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryIdType.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryIdType.Name = "panelSecondaryIdType";
            this.panelSecondaryIdType.Size = new System.Drawing.Size(182, 46);
            this.panelSecondaryIdType.TabIndex = 4;
            // 
            // lblSecondaryId
            // 
            this.lblSecondaryId.AutoSize = true;
            this.lblSecondaryId.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryId.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryId.Name = "lblSecondaryId";
            this.lblSecondaryId.Size = new System.Drawing.Size(72, 13);
            this.lblSecondaryId.TabIndex = 0;
            this.lblSecondaryId.Text = "Secondary ID";
            // 
            // cmbSecondaryIdType
            // 
            this.cmbSecondaryIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSecondaryIdType.FormattingEnabled = true;
            this.cmbSecondaryIdType.Location = new System.Drawing.Point(3, 22);
            this.cmbSecondaryIdType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbSecondaryIdType.Name = "cmbSecondaryIdType";
            this.cmbSecondaryIdType.Size = new System.Drawing.Size(154, 21);
            this.cmbSecondaryIdType.TabIndex = 0;
            // 
            // panelSecondaryIdIssuer
            // 
            this.panelSecondaryIdIssuer.AutoSize = true;
            this.panelSecondaryIdIssuer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdIssuer.Controls.Add(this.lblSecondaryIdIssuer);
            this.panelSecondaryIdIssuer.Controls.Add(this.txtSecondaryIdIssuer);
            this.panelSecondaryIdIssuer.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryIdIssuer.Location = new System.Drawing.Point(182, 0);
            this.panelSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryIdIssuer.Name = "panelSecondaryIdIssuer";
            this.panelSecondaryIdIssuer.Size = new System.Drawing.Size(241, 45);
            this.panelSecondaryIdIssuer.TabIndex = 5;
            // 
            // lblSecondaryIdIssuer
            // 
            this.lblSecondaryIdIssuer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSecondaryIdIssuer.AutoSize = true;
            this.lblSecondaryIdIssuer.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryIdIssuer.Name = "lblSecondaryIdIssuer";
            this.lblSecondaryIdIssuer.Size = new System.Drawing.Size(38, 13);
            this.lblSecondaryIdIssuer.TabIndex = 12;
            this.lblSecondaryIdIssuer.Text = "Issuer:";
            // 
            // txtSecondaryIdIssuer
            // 
            this.txtSecondaryIdIssuer.Location = new System.Drawing.Point(3, 22);
            this.txtSecondaryIdIssuer.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSecondaryIdIssuer.MaxLength = 32;
            this.txtSecondaryIdIssuer.Name = "txtSecondaryIdIssuer";
            this.txtSecondaryIdIssuer.Size = new System.Drawing.Size(213, 20);
            this.txtSecondaryIdIssuer.TabIndex = 1;
            // 
            // panelSecondaryIdDetails
            // 
            this.panelSecondaryIdDetails.AutoSize = true;
            this.panelSecondaryIdDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryIdDetails.Controls.Add(this.panelSecondaryExp);
            this.panelSecondaryIdDetails.Location = new System.Drawing.Point(3, 55);
            this.panelSecondaryIdDetails.Name = "panelSecondaryIdDetails";
            this.panelSecondaryIdDetails.Size = new System.Drawing.Size(68, 45);
            this.panelSecondaryIdDetails.TabIndex = 8;
            // 
            // panelSecondaryExp
            // 
            this.panelSecondaryExp.AutoSize = true;
            this.panelSecondaryExp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryExp.Controls.Add(this.lblSecondaryExp);
            this.panelSecondaryExp.Controls.Add(this.txtSecondaryExp);
            this.panelSecondaryExp.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryExp.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryExp.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryExp.Name = "panelSecondaryExp";
            this.panelSecondaryExp.Size = new System.Drawing.Size(68, 45);
            this.panelSecondaryExp.TabIndex = 7;
            // 
            // lblSecondaryExp
            // 
            this.lblSecondaryExp.AutoSize = true;
            this.lblSecondaryExp.Location = new System.Drawing.Point(3, 3);
            this.lblSecondaryExp.Margin = new System.Windows.Forms.Padding(3);
            this.lblSecondaryExp.Name = "lblSecondaryExp";
            this.lblSecondaryExp.Size = new System.Drawing.Size(25, 13);
            this.lblSecondaryExp.TabIndex = 3;
            this.lblSecondaryExp.Text = "Exp";
            // 
            // txtSecondaryExp
            // 
            this.txtSecondaryExp.Location = new System.Drawing.Point(3, 22);
            this.txtSecondaryExp.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.txtSecondaryExp.Mask = "00/00";
            this.txtSecondaryExp.Name = "txtSecondaryExp";
            this.txtSecondaryExp.Size = new System.Drawing.Size(40, 20);
            this.txtSecondaryExp.TabIndex = 2;
            this.txtSecondaryExp.ValidatingType = typeof(System.DateTime);
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize = true;
            this.tableLayoutPanel3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.grpPrimary, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.grpSecondary, 0, 1);
            this.tableLayoutPanel3.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel3.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel3.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel3.Size = new System.Drawing.Size(563, 308);
            this.tableLayoutPanel3.TabIndex = 3;
            // 
            // IdPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Name = "IdPanel";
            this.Size = new System.Drawing.Size(566, 330);
            this.grpPrimary.ResumeLayout(false);
            this.grpPrimary.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelPrimaryIdInfo.ResumeLayout(false);
            this.panelPrimaryIdInfo.PerformLayout();
            this.panelDOB.ResumeLayout(false);
            this.panelDOB.PerformLayout();
            this.panelSSN.ResumeLayout(false);
            this.panelSSN.PerformLayout();
            this.panelPrimaryIdDetails.ResumeLayout(false);
            this.panelPrimaryIdDetails.PerformLayout();
            this.panelPrimaryIdState.ResumeLayout(false);
            this.panelPrimaryIdState.PerformLayout();
            this.panelPrimaryIdExp.ResumeLayout(false);
            this.panelPrimaryIdExp.PerformLayout();
            this.panelPrimaryIdTypes.ResumeLayout(false);
            this.panelPrimaryIdTypes.PerformLayout();
            this.panelPrimaryIdType.ResumeLayout(false);
            this.panelPrimaryIdType.PerformLayout();
            this.panelPrimaryIdNumber.ResumeLayout(false);
            this.panelPrimaryIdNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.grpSecondary.ResumeLayout(false);
            this.grpSecondary.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panelSecondaryIdTypes.ResumeLayout(false);
            this.panelSecondaryIdTypes.PerformLayout();
            this.panelSecondaryIdType.ResumeLayout(false);
            this.panelSecondaryIdType.PerformLayout();
            this.panelSecondaryIdIssuer.ResumeLayout(false);
            this.panelSecondaryIdIssuer.PerformLayout();
            this.panelSecondaryIdDetails.ResumeLayout(false);
            this.panelSecondaryIdDetails.PerformLayout();
            this.panelSecondaryExp.ResumeLayout(false);
            this.panelSecondaryExp.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
