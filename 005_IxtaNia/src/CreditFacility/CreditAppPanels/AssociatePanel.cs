/*
 * Shows one associate ID text box for a credit application, takes its label and starting value
 * from the controller, and checks it through a ControlValidationHandler tied to the ErrorProvider.
 * The text is written back to the controller only when validation passes. The constructor builds
 * the controls before wiring them to the controller, so the handler and the required-field map
 * exist only after InitializeComponent. Visibility chosen at setup drives HasVisibleFields, and
 * the required-field map drives focus the first time the panel is shown.
 */
using ValviVel.CreditFacility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class AssociatePanel : UserControl, ICreditApplicationPanel
    {
        public static readonly string PANEL_NAME = "Associate";

        /// <summary>
        /// Set once in InitializePanel from the group box visibility; stays false when the
        /// controller is null.
        /// </summary>
        private bool _hasVisibleFields = false;
        /// <summary>
        /// Passed to ValidateItems; ValidatePanel stores the caller's choice here, and
        /// ApplyCreditAppValues forces it true only for its own pass.
        /// </summary>
        private bool _setErrors = true;
        /// <summary>
        /// Lets SetPanelShown move focus only on the first call with shown true.
        /// </summary>
        private bool _focusInitialized = false;

        private readonly CreditApplicationController _creditAppController;
        private ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Holds only fields the controller marks required; Add throws if the same field is added
        /// twice.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        private IContainer components;
        private GroupBox grpAssociate;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblAssociateId;
        private TextBox txtAssociateId;
        private ErrorProvider errors;
        private FlowLayoutPanel flowLayoutPanel1;

        public AssociatePanel(CreditApplicationController creditAppController)
        {
            _creditAppController = creditAppController;
            _requiredFields = new Dictionary<CreditAppField, Control>();

            // Must run before InitializePanel, which reads errors, lblAssociateId and
            // txtAssociateId.
            InitializeComponent();

            InitializePanel();
        }

        private void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(errors);

            if (_creditAppController != null)
            {
                Object value = _creditAppController.GetField(CreditAppFieldId.ASSOCIATE_ID).GetValue();
                lblAssociateId.Text = _creditAppController.GetLabelText(CreditAppFieldId.ASSOCIATE_ID);
                // An empty label from the controller hides both the label and the box, which then
                // hides the group box below. A value that is not a string leaves the box empty.
                if (lblAssociateId.Text == string.Empty)
                {
                    lblAssociateId.Visible = false;
                    txtAssociateId.Visible = false;
                }
                else if (value is String)
                {
                    txtAssociateId.Text = (String)value;
                }

                if (!txtAssociateId.Visible)
                {
                    grpAssociate.Visible = false;
                }
                _hasVisibleFields = grpAssociate.Visible;

                // Registered even when the box is hidden.
                _controlValidationHandler.AddValidationItem(txtAssociateId, txtAssociateId,
                    _creditAppController.GetField(CreditAppFieldId.ASSOCIATE_ID), ControlValidationHandler.ValidateOption.STRING);

                InitializeRequiredFieldsForFocusing();
            }
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;

            errors.Clear();
            // Clearing first removes error marks left by an earlier pass.
            return ValidatePanelGroups(true);
        }

        private bool ValidatePanelGroups(bool setValue)
        {
            bool isValid = true;

            this.SuspendLayout();
            // With isValid starting true, the result is just the handler's result.
            isValid = isValid & _controlValidationHandler.ValidateItems(_setErrors);
            if (isValid && setValue)
            {
                SetValuesInAssociateGroup();
            }
            this.ResumeLayout();

            return isValid;
        }

        private void SetValuesInAssociateGroup()
        {
            string associateId = txtAssociateId.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(CreditAppFieldId.ASSOCIATE_ID, associateId, true);
            }
        }

        public bool ApplyCreditAppValues()
        {
            // Restored afterward, so a forced pass with error marks leaves the caller's
            // ValidatePanel choice in place.
            bool origValue = _setErrors;

            _setErrors = true;
            bool value = ValidatePanelGroups(true);
            _setErrors = origValue;
            return value;
        }

        public override String ToString()
        {
            return PANEL_NAME;
        }
        
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        public void SetPanelShown(bool shown)
        {
            if (shown && !_focusInitialized)
            {
                FocusNextRequiredControl();
                _focusInitialized = true;
            }
        }
        
        /// <summary>
        /// Returns the raw text without validating it.
        /// </summary>
        public Dictionary<CreditAppFieldId, Object> GetPanelValues()
        {
            return new Dictionary<CreditAppFieldId, Object>()
            {
                {CreditAppFieldId.ASSOCIATE_ID, this.txtAssociateId.Text }
            };
        }

        public bool IsCoAppPanel()
        {
            return false;
        }

        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.ASSOCIATE_ID, this.txtAssociateId);
        }

        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if (_creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        public void FocusNextRequiredControl()
        {
            // Focuses the first visible required control that has empty text, then stops; if every
            // one has text, focus stays where it is.
            foreach (KeyValuePair<CreditAppField, Control> fieldControlPair in _requiredFields)
            {
                if (fieldControlPair.Value.Visible && string.IsNullOrEmpty(fieldControlPair.Value.Text))
                {
                    fieldControlPair.Value.Focus();

                    return;
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it also releases the error marks.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the label above the text box in a top-down flow inside an auto-sized group box
        /// that is at least 563 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.grpAssociate = new GroupBox();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.lblAssociateId = new Label();
            this.txtAssociateId = new TextBox();
            this.errors = new ErrorProvider(this.components);
            this.grpAssociate.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAssociate
            // 
            this.grpAssociate.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpAssociate.AutoSize = true;
            this.grpAssociate.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpAssociate.Controls.Add(this.tableLayoutPanel1);
            this.grpAssociate.Location = new Point(3, 3);
            this.grpAssociate.MinimumSize = new Size(563, 0);
            this.grpAssociate.Name = "grpAssociate";
            this.grpAssociate.Size = new Size(563, 64);
            this.grpAssociate.TabIndex = 0;
            this.grpAssociate.TabStop = false;
            this.grpAssociate.Text = "Associate";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 1);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 16);
            this.tableLayoutPanel1.Margin = new Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(557, 45);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.lblAssociateId);
            this.flowLayoutPanel1.Controls.Add(this.txtAssociateId);
            this.flowLayoutPanel1.Dock = DockStyle.Fill;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new Point(3, 3);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(551, 39);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // lblAssociateId
            // 
            this.lblAssociateId.AutoSize = true;
            this.lblAssociateId.Location = new Point(3, 0);
            this.lblAssociateId.Name = "lblAssociateId";
            this.lblAssociateId.Size = new Size(107, 13);
            this.lblAssociateId.TabIndex = 0;
            this.lblAssociateId.Text = "Associate ID Number";
            // 
            // txtAssociateId
            // 
            this.txtAssociateId.Location = new Point(3, 16);
            this.txtAssociateId.Margin = new Padding(3, 3, 25, 3);
            this.txtAssociateId.Name = "txtAssociateId";
            this.txtAssociateId.Size = new Size(142, 20);
            this.txtAssociateId.TabIndex = 1;
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // AssociatePanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpAssociate);
            this.Name = "AssociatePanel";
            this.Size = new Size(566, 71);
            this.grpAssociate.ResumeLayout(false);
            this.grpAssociate.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
