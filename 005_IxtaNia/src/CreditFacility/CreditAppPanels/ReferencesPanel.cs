/*
 * Shows and edits a credit application's four reference fields (type, first name, last name and
 * phone), which a controller holds. The constructor reads each field's label and value from the
 * controller. A field's sub-panel is shown only when its label text is non-empty, and the group is
 * shown when any sub-panel is. Every control is registered with a validation handler tied to the
 * error provider. ValidatePanel only checks the controls; ApplyCreditAppValues checks them with
 * error marks forced on and, if every check passes, writes the control text back to the
 * controller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class ReferencesPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Captured once at the end of construction; later changes to the group's visibility are
        /// not reflected in HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields = false;
        private readonly string panelName = "Personal References";

        private readonly CreditApplicationController _creditAppController;
        /// <summary>
        /// Created before InitReferencesGroup runs, because that method registers controls with it.
        /// </summary>
        private ControlValidationHandler _controlValidationHandler;
        private MultiSelectFieldControl _referenceTypeField;
        /// <summary>
        /// Holds the flag from the last ValidatePanel call; ApplyCreditAppValues sets it to true
        /// only for the length of its own validation.
        /// </summary>
        private bool _setErrors = true;

        public ReferencesPanel(CreditApplicationController creditAppController)
        {
            _creditAppController = creditAppController;
            // Must run before InitializePanel, because the error provider and every control used
            // there are created here.
            InitializeComponent();
            InitializePanel();
        }

        private void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(errors);
            InitReferencesGroup();

            _hasVisibleFields = grpReferences.Visible;
        }

        private void InitReferencesGroup()
        {
            if (_creditAppController != null)
            {

                CreditAppFieldId referenceTypeFieldId = CreditAppFieldId.REFERENCE_TYPE;
                CreditAppFieldId referenceFirstFieldId = CreditAppFieldId.REFERENCE_FIRST_NAME;
                CreditAppFieldId referenceLastFieldId = CreditAppFieldId.REFERENCE_LAST_NAME;
                CreditAppFieldId referencePhoneFieldId = CreditAppFieldId.REFERENCE_PHONE;

                // Values are read up front but copied into the controls only when the group ends
                // up visible.
                object referenceType = _creditAppController.GetField(referenceTypeFieldId).GetValue();
                object referenceFirst = _creditAppController.GetField(referenceFirstFieldId).GetValue();
                object referenceLast = _creditAppController.GetField(referenceLastFieldId).GetValue();
                object referencePhone = _creditAppController.GetField(referencePhoneFieldId).GetValue();

                lblReferenceId.Text = _creditAppController.GetLabelText(referenceTypeFieldId);
                lblReferenceFirst.Text = _creditAppController.GetLabelText(referenceFirstFieldId);
                lblReferenceLast.Text = _creditAppController.GetLabelText(referenceLastFieldId);
                lblReferencePhone.Text = _creditAppController.GetLabelText(referencePhoneFieldId);

                // A null or empty label from the controller hides that field; for example, an
                // empty phone label hides only the phone sub-panel.
                panelReferenceId.Visible = !string.IsNullOrEmpty(lblReferenceId.Text);
                panelReferenceFirstName.Visible = !string.IsNullOrEmpty(lblReferenceFirst.Text);
                panelReferenceLastName.Visible = !string.IsNullOrEmpty(lblReferenceLast.Text);
                panelReferencePhone.Visible = !string.IsNullOrEmpty(lblReferencePhone.Text);

                // The group stays visible if at least one of the four sub-panels is visible.
                grpReferences.Visible = panelReferenceId.Visible || panelReferenceFirstName.Visible || panelReferenceLastName.Visible || panelReferencePhone.Visible;

                // Runs even when the group is hidden. Items are added only for GardaTro
                // applications.
                PopulateReferenceIdTypes();

                if (grpReferences.Visible)
                {
                    // Null and non-string values are skipped. With the drop-down list style,
                    // setting Text selects the item whose text matches.
                    if (referenceType != null && referenceType is string)
                    {
                        cmbReferenceIdType.Text = referenceType.ToString();
                    }
                    else if (cmbReferenceIdType.Items.Count > 0)
                    {
                        // Used when no stored string exists. For applications that get no items,
                        // the list is empty and nothing is selected.
                        cmbReferenceIdType.SelectedIndex = 0;
                    }

                    if (referenceFirst != null && referenceFirst is string)
                    {
                        txtReferenceFirst.Text = (string)referenceFirst;
                    }

                    if (referenceLast != null && referenceLast is string)
                    {
                        txtReferenceLast.Text = (string)referenceLast;
                    }

                    if (referencePhone != null && referencePhone is string)
                    {
                        txtReferencePhone.Text = (string)referencePhone;
                    }
                }

                // Registration happens whether or not the group is visible, so ValidateItems later
                // covers all four controls.
                _controlValidationHandler.AddValidationItem(cmbReferenceIdType, cmbReferenceIdType, _creditAppController.GetField(referenceTypeFieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtReferenceFirst, txtReferenceFirst, _creditAppController.GetField(referenceFirstFieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtReferenceLast, txtReferenceLast, _creditAppController.GetField(referenceLastFieldId), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtReferencePhone, txtReferencePhone, _creditAppController.GetField(referencePhoneFieldId), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Items come from the keys of a MultiSelectFieldControl built from ReferenceIds, in the
        /// order its Keys enumerates them. The keys are copied to an array because AddRange takes
        /// an array. The method is called once, during construction, so items are not added twice.
        /// </summary>
        private void PopulateReferenceIdTypes()
        {
            if (_creditAppController != null)
            {
                if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
                {
                    _referenceTypeField = new MultiSelectFieldControl(IxtaNia.GardaTro.SecurePostGardaTroCreditApp.ReferenceIds);
                    string[] referenceTypeKeys = new string[_referenceTypeField.Keys.Count];
                    _referenceTypeField.Keys.CopyTo(referenceTypeKeys, 0);
                    cmbReferenceIdType.Items.AddRange(referenceTypeKeys);
                }
            }
        }

        /// <summary>
        /// Clears all existing error marks first, then validates without writing values back to the
        /// controller.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            errors.Clear();
            return ValidatePanelGroups(false);
        }

        /// <summary>
        /// SuspendLayout and ResumeLayout wrap the work so that error-mark changes are laid out in
        /// one pass. Because result starts true, it equals the handler's outcome.
        /// </summary>
        private bool ValidatePanelGroups(bool setValue)
        {
            bool result = true;
            this.SuspendLayout();
            result &= _controlValidationHandler.ValidateItems(_setErrors);

            // Values are written only when every registered control passes; one failure means none
            // of the four fields is updated.
            if (result && setValue)
            {
                SetValuesInReferencesGroup();
            }

            this.ResumeLayout();
            return result;
        }

        private void SetValuesInReferencesGroup()
        {
            CreditAppFieldId referenceTypeFieldId = CreditAppFieldId.REFERENCE_TYPE;
            CreditAppFieldId referenceFirstFieldId = CreditAppFieldId.REFERENCE_FIRST_NAME;
            CreditAppFieldId referenceLastFieldId = CreditAppFieldId.REFERENCE_LAST_NAME;
            CreditAppFieldId referencePhoneFieldId = CreditAppFieldId.REFERENCE_PHONE;
            // The phone box excludes prompts and literals, so a masked entry of 555-123-4567 gives
            // the digits 5551234567.
            string referenceType = cmbReferenceIdType.Text;
            string referenceFirst = txtReferenceFirst.Text;
            string referenceLast = txtReferenceLast.Text;
            string referencePhone = txtReferencePhone.Text;
            
            if (_creditAppController != null)
            {
                _creditAppController.SetField(referenceTypeFieldId, referenceType, true);
                _creditAppController.SetField(referenceFirstFieldId, referenceFirst, true);
                _creditAppController.SetField(referenceLastFieldId, referenceLast, true);
                _creditAppController.SetField(referencePhoneFieldId, referencePhone, true);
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

        /// <summary>
        /// Unlike ValidatePanel, this does not clear earlier error marks before validating. It
        /// restores the caller's flag afterwards, so a later ValidatePanel call keeps its own
        /// setting.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            var oldSetErrors = _setErrors;
            _setErrors = true;
            var valid = ValidatePanelGroups(true);
            _setErrors = oldSetErrors;

            return valid;
        }

        /// <summary>
        /// Does nothing for this panel.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
        }

        /// <summary>
        /// Returns the current control text without validating it. A new dictionary with exactly
        /// four entries is built on each call, and its values may be empty strings.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> result = new Dictionary<CreditAppFieldId, object>();

            CreditAppFieldId referenceTypeFieldId = CreditAppFieldId.REFERENCE_TYPE;
            CreditAppFieldId referenceFirstFieldId = CreditAppFieldId.REFERENCE_FIRST_NAME;
            CreditAppFieldId referenceLastFieldId = CreditAppFieldId.REFERENCE_LAST_NAME;
            CreditAppFieldId referencePhoneFieldId = CreditAppFieldId.REFERENCE_PHONE;
            string referenceType = cmbReferenceIdType.Text;
            string referenceFirst = txtReferenceFirst.Text;
            string referenceLast = txtReferenceLast.Text;
            string referencePhone = txtReferencePhone.Text;

            result.Add(referenceTypeFieldId, referenceType);
            result.Add(referenceFirstFieldId, referenceFirst);
            result.Add(referenceLastFieldId, referenceLast);
            result.Add(referencePhoneFieldId, referencePhone);

            return result;
        }

        public bool IsCoAppPanel()
        {
            return false;
        }

        /// <summary>
        /// Does nothing for this panel.
        /// </summary>
        public void FocusNextRequiredControl()
        {
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components owns the error provider, so disposing it releases the error marks.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpReferences = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelName = new System.Windows.Forms.FlowLayoutPanel();
            this.panelReferenceId = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReferenceId = new System.Windows.Forms.Label();
            this.cmbReferenceIdType = new System.Windows.Forms.ComboBox();
            this.panelReferenceFirstName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReferenceFirst = new System.Windows.Forms.Label();
            this.txtReferenceFirst = new System.Windows.Forms.TextBox();
            this.panelReferenceLastName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReferenceLast = new System.Windows.Forms.Label();
            this.txtReferenceLast = new System.Windows.Forms.TextBox();
            this.panelReferencePhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblReferencePhone = new System.Windows.Forms.Label();
            this.txtReferencePhone = new System.Windows.Forms.MaskedTextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpReferences.SuspendLayout();
            this.flowLayoutPanelName.SuspendLayout();
            this.panelReferenceId.SuspendLayout();
            this.panelReferenceFirstName.SuspendLayout();
            this.panelReferenceLastName.SuspendLayout();
            this.panelReferencePhone.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpReferences
            // 
            this.grpReferences.AutoSize = true;
            this.grpReferences.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpReferences.Controls.Add(this.flowLayoutPanelName);
            this.grpReferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpReferences.Location = new System.Drawing.Point(3, 3);
            this.grpReferences.Name = "grpReferences";
            this.grpReferences.Size = new System.Drawing.Size(557, 68);
            this.grpReferences.TabIndex = 0;
            this.grpReferences.TabStop = false;
            this.grpReferences.Text = "References";
            // 
            // flowLayoutPanelName
            // 
            this.flowLayoutPanelName.AutoSize = true;
            this.flowLayoutPanelName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelName.Controls.Add(this.panelReferenceId);
            this.flowLayoutPanelName.Controls.Add(this.panelReferenceFirstName);
            this.flowLayoutPanelName.Controls.Add(this.panelReferenceLastName);
            this.flowLayoutPanelName.Controls.Add(this.panelReferencePhone);
            this.flowLayoutPanelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelName.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanelName.Name = "flowLayoutPanelName";
            this.flowLayoutPanelName.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanelName.Size = new System.Drawing.Size(551, 49);
            this.flowLayoutPanelName.TabIndex = 0;
            // 
            // panelReferenceId
            // 
            this.panelReferenceId.AutoSize = true;
            this.panelReferenceId.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelReferenceId.Controls.Add(this.lblReferenceId);
            this.panelReferenceId.Controls.Add(this.cmbReferenceIdType);
            this.panelReferenceId.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelReferenceId.Location = new System.Drawing.Point(3, 3);
            this.panelReferenceId.Margin = new System.Windows.Forms.Padding(0);
            this.panelReferenceId.Name = "panelReferenceId";
            this.panelReferenceId.Size = new System.Drawing.Size(151, 43);
            this.panelReferenceId.TabIndex = 0;
            // 
            // lblReferenceId
            // 
            this.lblReferenceId.AutoSize = true;
            this.lblReferenceId.Location = new System.Drawing.Point(3, 3);
            this.lblReferenceId.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblReferenceId.Name = "lblReferenceId";
            this.lblReferenceId.Size = new System.Drawing.Size(84, 13);
            this.lblReferenceId.TabIndex = 0;
            this.lblReferenceId.Text = "Reference Type";
            // 
            // cmbReferenceIdType
            // 
            this.cmbReferenceIdType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbReferenceIdType.FormattingEnabled = true;
            this.cmbReferenceIdType.Location = new System.Drawing.Point(3, 19);
            this.cmbReferenceIdType.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.cmbReferenceIdType.Name = "cmbReferenceIdType";
            this.cmbReferenceIdType.Size = new System.Drawing.Size(123, 21);
            this.cmbReferenceIdType.TabIndex = 1;
            // 
            // panelReferenceFirstName
            // 
            this.panelReferenceFirstName.AutoSize = true;
            this.panelReferenceFirstName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelReferenceFirstName.Controls.Add(this.lblReferenceFirst);
            this.panelReferenceFirstName.Controls.Add(this.txtReferenceFirst);
            this.panelReferenceFirstName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelReferenceFirstName.Location = new System.Drawing.Point(154, 3);
            this.panelReferenceFirstName.Margin = new System.Windows.Forms.Padding(0);
            this.panelReferenceFirstName.Name = "panelReferenceFirstName";
            this.panelReferenceFirstName.Size = new System.Drawing.Size(134, 42);
            this.panelReferenceFirstName.TabIndex = 1;
            // 
            // lblReferenceFirst
            // 
            this.lblReferenceFirst.AutoSize = true;
            this.lblReferenceFirst.Location = new System.Drawing.Point(3, 3);
            this.lblReferenceFirst.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblReferenceFirst.Name = "lblReferenceFirst";
            this.lblReferenceFirst.Size = new System.Drawing.Size(26, 13);
            this.lblReferenceFirst.TabIndex = 0;
            this.lblReferenceFirst.Text = "First";
            // 
            // txtReferenceFirst
            // 
            this.txtReferenceFirst.Location = new System.Drawing.Point(3, 19);
            this.txtReferenceFirst.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtReferenceFirst.MaxLength = 64;
            this.txtReferenceFirst.Name = "txtReferenceFirst";
            this.txtReferenceFirst.Size = new System.Drawing.Size(116, 20);
            this.txtReferenceFirst.TabIndex = 1;
            // 
            // panelReferenceLastName
            // 
            this.panelReferenceLastName.AutoSize = true;
            this.panelReferenceLastName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelReferenceLastName.Controls.Add(this.lblReferenceLast);
            this.panelReferenceLastName.Controls.Add(this.txtReferenceLast);
            this.panelReferenceLastName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelReferenceLastName.Location = new System.Drawing.Point(288, 3);
            this.panelReferenceLastName.Margin = new System.Windows.Forms.Padding(0);
            this.panelReferenceLastName.Name = "panelReferenceLastName";
            this.panelReferenceLastName.Size = new System.Drawing.Size(134, 42);
            this.panelReferenceLastName.TabIndex = 2;
            // 
            // lblReferenceLast
            // 
            this.lblReferenceLast.AutoSize = true;
            this.lblReferenceLast.Location = new System.Drawing.Point(3, 3);
            this.lblReferenceLast.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblReferenceLast.Name = "lblReferenceLast";
            this.lblReferenceLast.Size = new System.Drawing.Size(27, 13);
            this.lblReferenceLast.TabIndex = 0;
            this.lblReferenceLast.Text = "Last";
            // 
            // txtReferenceLast
            // 
            this.txtReferenceLast.Location = new System.Drawing.Point(3, 19);
            this.txtReferenceLast.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtReferenceLast.MaxLength = 64;
            this.txtReferenceLast.Name = "txtReferenceLast";
            this.txtReferenceLast.Size = new System.Drawing.Size(116, 20);
            this.txtReferenceLast.TabIndex = 1;
            // 
            // panelReferencePhone
            // 
            this.panelReferencePhone.AutoSize = true;
            this.panelReferencePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelReferencePhone.Controls.Add(this.lblReferencePhone);
            this.panelReferencePhone.Controls.Add(this.txtReferencePhone);
            this.panelReferencePhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelReferencePhone.Location = new System.Drawing.Point(422, 3);
            this.panelReferencePhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelReferencePhone.Name = "panelReferencePhone";
            this.panelReferencePhone.Size = new System.Drawing.Size(94, 42);
            this.panelReferencePhone.TabIndex = 3;
            // 
            // lblReferencePhone
            // 
            this.lblReferencePhone.AutoSize = true;
            this.lblReferencePhone.Location = new System.Drawing.Point(3, 3);
            this.lblReferencePhone.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblReferencePhone.Name = "lblReferencePhone";
            this.lblReferencePhone.Size = new System.Drawing.Size(38, 13);
            this.lblReferencePhone.TabIndex = 0;
            this.lblReferencePhone.Text = "Phone";
            // 
            // txtReferencePhone
            // 
            this.txtReferencePhone.Location = new System.Drawing.Point(3, 19);
            this.txtReferencePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtReferencePhone.Mask = "000-000-0000";
            this.txtReferencePhone.Name = "txtReferencePhone";
            this.txtReferencePhone.Size = new System.Drawing.Size(76, 20);
            this.txtReferencePhone.TabIndex = 1;
            this.txtReferencePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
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
            this.tableLayoutPanel2.Controls.Add(this.grpReferences, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(563, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 74F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(563, 74);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // ReferencesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "ReferencesPanel";
            this.Size = new System.Drawing.Size(566, 84);
            this.grpReferences.ResumeLayout(false);
            this.grpReferences.PerformLayout();
            this.flowLayoutPanelName.ResumeLayout(false);
            this.flowLayoutPanelName.PerformLayout();
            this.panelReferenceId.ResumeLayout(false);
            this.panelReferenceId.PerformLayout();
            this.panelReferenceFirstName.ResumeLayout(false);
            this.panelReferenceFirstName.PerformLayout();
            this.panelReferenceLastName.ResumeLayout(false);
            this.panelReferenceLastName.PerformLayout();
            this.panelReferencePhone.ResumeLayout(false);
            this.panelReferencePhone.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpReferences;
        private System.Windows.Forms.Label lblReferenceFirst;
        private System.Windows.Forms.Label lblReferenceLast;
        /// <summary>
        /// Passed to ControlValidationHandler in InitializePanel, which shows validation errors
        /// through it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TextBox txtReferenceFirst;
        private System.Windows.Forms.TextBox txtReferenceLast;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblReferencePhone;
        /// <summary>
        /// Uses the mask 000-000-0000, which allows ten digits; its Text gives those digits without
        /// the dashes.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtReferencePhone;
        private System.Windows.Forms.FlowLayoutPanel panelReferenceFirstName;
        private System.Windows.Forms.FlowLayoutPanel panelReferenceLastName;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelName;
        private System.Windows.Forms.FlowLayoutPanel panelReferencePhone;
        private System.Windows.Forms.FlowLayoutPanel panelReferenceId;
        private System.Windows.Forms.Label lblReferenceId;
        private System.Windows.Forms.ComboBox cmbReferenceIdType;
    }
}
