/*
 * Shows a single whole-dollar amount field for a credit application, taking its label and starting
 * value from the controller and writing the parsed integer back to it. The constructor builds the
 * controls, registers the amount box with a validation handler and records which fields are
 * required for focusing. ValidatePanel only checks the entered values. ApplyCreditAppValues checks
 * them and, if they pass, stores the amount. The shared _setErrors flag decides whether failed
 * checks put error icons on the controls, and FocusNextRequiredControl moves focus to the first
 * visible, empty required field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class VehiclePanel : UserControl, ICreditApplicationPanel
    {
        public static readonly string PANEL_NAME = "Vehicle and Repairs";
        /// <summary>
        /// Cached once in InitializePanel after SetupRepairGroup may have hidden the group; later
        /// visibility changes do not update it.
        /// </summary>
        private bool _hasVisibleFields;
        // stops the focus from being set to every blank field
        private bool _focusInitialized = false;
        private readonly CreditApplicationController _creditAppController;
        private ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Holds only the fields whose IsRequired returned true, each mapped to its control; read
        /// by FocusNextRequiredControl.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;
        private IContainer components;
        private GroupBox grpRepair;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblRepairAmount;
        private FlowLayoutPanel panelAmount;
        private Label lblAmountDollarSign;
        private TextBox txtAmount;
        private Label lblAmountCents;
        private TableLayoutPanel tableLayoutPanel2;
        private ErrorProvider errors;
        /// <summary>
        /// used to determine if we should set the errors collection or not.
        /// </summary>
        private bool _setErrors = true;

        public VehiclePanel(CreditApplicationController creditAppController)
        {
            _creditAppController = creditAppController;

            _requiredFields = new Dictionary<CreditAppField, Control>();

            // InitializeComponent must run first, because InitializePanel reads errors, txtAmount
            // and the layout controls, which are null until the designer code creates them.
            InitializeComponent();
            InitializePanel();
        }

        private void InitializePanel()
        {
            // Needs the ErrorProvider created by InitializeComponent so the handler can show its
            // errors on the same provider this panel uses.
            _controlValidationHandler = new ControlValidationHandler(errors);
            SetupRepairGroup();

            // Read after SetupRepairGroup because that method may set grpRepair.Visible to false.
            _hasVisibleFields = grpRepair.Visible;

            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// set visibility and availability of controls.
        /// </summary>
        private void SetupRepairGroup()
        {
            if (_creditAppController != null)
            {
                object initialValue = _creditAppController.GetField(CreditAppFieldId.ESTIMATED_PURCHASE).GetValue();
                lblRepairAmount.Text = _creditAppController.GetLabelText(CreditAppFieldId.ESTIMATED_PURCHASE);
                // An empty label from the controller hides the amount row, and the check below
                // then hides the whole group.
                if (lblRepairAmount.Text == string.Empty)
                {
                    panelAmount.Visible = false;
                    lblRepairAmount.Visible = false;
                }
                else if (initialValue != null && initialValue is int && ((int)initialValue) > 0)
                {
                    string initialString = initialValue.ToString();
                    // MaxLength is 6 here, so a stored value of 1234567 becomes "1234567" and is
                    // cut to "123456".
                    if (initialString.Length > txtAmount.MaxLength)
                    {
                        initialString = initialString.Substring(0, txtAmount.MaxLength);
                    }
                    txtAmount.Text = initialString;
                }

                if (!panelAmount.Visible)
                {
                    grpRepair.Visible = false;
                }

                // Registered even when the row is hidden, so the handler still validates this
                // field.
                _controlValidationHandler.AddValidationItem(txtAmount, panelAmount, _creditAppController.GetField(CreditAppFieldId.ESTIMATED_PURCHASE), ControlValidationHandler.ValidateOption.INT);
            }
        }

        /// <summary>
        /// validate the panel but don't act on the current applicant -- views only.
        /// </summary>
        /// <returns>true if currently entered values are error free.</returns>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // The flag is kept after this call and governs later ValidateAmount and ValidateItems
            // runs until changed again.
            _setErrors = setErrorFlags;
            errors.Clear();
            // The && short-circuits, so a bad amount skips the handler's checks. Passing false
            // means nothing is saved.
            return ValidateAmount() && ValidatePanelGroups(false);
        }

        /// <summary>
        /// validate the amount field. manually calculated.
        /// </summary>
        /// <returns>true if the entered amount is valid.</returns>
        private bool ValidateAmount() 
        {
            // Empty text counts as valid here; whether the field may be blank is left to the
            // validation handler.
            if(string.IsNullOrEmpty(txtAmount.Text))
            {
                return true;
            }

            int val;
            // "250" passes; "-5" parses but fails the sign check; "12a" fails to parse.
            bool success = int.TryParse(txtAmount.Text, out val) && val >= 0;

            if (!success && _setErrors)
            {
                errors.SetError(panelAmount, "Invalid amount.");
            }

            return success;
        }

        private bool ValidatePanelGroups(bool setValue)
        {
            // Starts true and is ANDed with the handler result, so the method returns true only
            // when ValidateItems does.
            bool hasErrors = true;
            // Layout is suspended while error icons and values change, then resumed once at the
            // end.
            SuspendLayout();
            hasErrors &= _controlValidationHandler.ValidateItems(_setErrors);
            if (hasErrors && setValue)
            {
                SetValuesInRepairGroup();
            }
            ResumeLayout();
            return hasErrors;
        }

        /// <summary>
        /// save the values on the panel to the valid credit app object.
        /// </summary>
        private void SetValuesInRepairGroup()
        {
            if (_creditAppController != null)
            {
                int intVal;
                // A failed parse leaves intVal at 0, so empty or unparsable text is saved as 0.
                int.TryParse(txtAmount.Text, out intVal);
                _creditAppController.SetField(CreditAppFieldId.ESTIMATED_PURCHASE, intVal, true);
            }
        }

        public override string ToString()
        {
            return PANEL_NAME;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// save the values on the panel to the valid credit app object.
        /// </summary>
        /// <returns></returns>
        public bool ApplyCreditAppValues()
        {
            // Forces error flags on for this save and then puts the caller's setting back.
            // ValidateAmount is not run on this path, only the handler's items.
            bool curSetErrors = _setErrors;
            _setErrors = true;
            bool saveResult = ValidatePanelGroups(true);
            _setErrors = curSetErrors; //restore original condition as this method might be called from NextButton click.
            return saveResult;
        }

        public void SetPanelShown(bool shown)
        {
            // focus on the next required control only if this is the first time the panel was shown.
            if (shown && !_focusInitialized)
            {
                // Runs before the flag is set, so FocusNextRequiredControl applies its
                // first-showing rule that skips promptable fields.
                FocusNextRequiredControl();
                _focusInitialized = true;
            }
        }

        /// <summary>
        /// used to get all field/value pairings for this panel.
        /// </summary>
        /// <returns></returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> panelValues = new Dictionary<CreditAppFieldId, object>();

            int intVal;
            // As when saving, text that does not parse yields 0 in the returned map.
            int.TryParse(txtAmount.Text, out intVal);
            panelValues.Add(CreditAppFieldId.ESTIMATED_PURCHASE, intVal);

            return panelValues;
        }

        /// <summary>
        /// used to determine if this panel is for a co-app or application.
        /// </summary>
        /// <returns></returns>
        public bool IsCoAppPanel()
        {
            return false;
        }

        /// <summary>
        /// add the controls that need to be checked if they should have focus in order to fill in the missing data correctly.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(CreditAppFieldId.ESTIMATED_PURCHASE, txtAmount);
        }

        /// <summary>
        /// adds a CreditAppField and the control associated with it if it is required. usually in 
        /// instances where the focus should be set to the control so the user can fix any validation
        /// issues.
        /// </summary>
        /// <param name="field">The CreditAppField.</param>
        /// <param name="control">The Control associated with the field.</param>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            // The key is the field object returned by the controller, not the id passed in.
            if (_creditAppController.GetField(field).IsRequired())
                _requiredFields.Add(_creditAppController.GetField(field), control);
        }
        /// <summary>
        /// Sets focus on the next required control. Loops through controls and sets focus on the first 
        /// one that is visible and empty.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var pair in _requiredFields)
            {
                if (pair.Value.Visible)
                {
                    bool isEmpty = false;
                    // Prompt characters and literals would make an unfilled masked box look
                    // non-empty, so they are excluded while testing and the old format is restored
                    // afterwards.
                    if (pair.Value is MaskedTextBox)
                    {
                        MaskedTextBox control = (MaskedTextBox)pair.Value;
                        var oldMaskFormat = control.TextMaskFormat;
                        control.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        isEmpty = string.IsNullOrEmpty(control.Text.Trim());
                        control.TextMaskFormat = oldMaskFormat;
                    }
                    else
                    {
                        isEmpty = string.IsNullOrEmpty(pair.Value.Text);
                    }

                    // Before the first showing completes, required fields marked Promptable are
                    // not chosen. Later calls treat them like any other empty field.
                    if (!_focusInitialized)
                    {
                        isEmpty = isEmpty && !pair.Key.Promptable;
                    }

                    if (isEmpty)
                    {
                        pair.Value.Focus();
                        break;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider, so disposing it also releases the error icons.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the amount box sits between "$" and ".00" labels, so it holds whole
        /// dollars, and its MaxLength of 6 is the limit SetupRepairGroup truncates to.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            grpRepair = new GroupBox();
            tableLayoutPanel1 = new TableLayoutPanel();
            panelAmount = new FlowLayoutPanel();
            lblAmountDollarSign = new Label();
            txtAmount = new TextBox();
            lblAmountCents = new Label();
            lblRepairAmount = new Label();
            tableLayoutPanel2 = new TableLayoutPanel();
            errors = new ErrorProvider(components);
            grpRepair.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            panelAmount.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((ISupportInitialize)errors).BeginInit();
            SuspendLayout();
            // 
            // grpRepair
            // 
            grpRepair.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            grpRepair.AutoSize = true;
            grpRepair.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            grpRepair.Controls.Add(tableLayoutPanel1);
            grpRepair.Location = new Point(3, 3);
            grpRepair.Name = "grpRepair";
            grpRepair.Size = new Size(554, 64);
            grpRepair.TabIndex = 4;
            grpRepair.TabStop = false;
            grpRepair.Text = "Repair";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.AutoSize = true;
            tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel1.Controls.Add(panelAmount, 0, 1);
            tableLayoutPanel1.Controls.Add(lblRepairAmount, 0, 0);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(3, 16);
            tableLayoutPanel1.Margin = new Padding(0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.Size = new Size(548, 45);
            tableLayoutPanel1.TabIndex = 5;
            // 
            // panelAmount
            // 
            panelAmount.Controls.Add(lblAmountDollarSign);
            panelAmount.Controls.Add(txtAmount);
            panelAmount.Controls.Add(lblAmountCents);
            panelAmount.Location = new Point(3, 16);
            panelAmount.Margin = new Padding(3, 3, 25, 3);
            panelAmount.Name = "panelAmount";
            panelAmount.Size = new Size(142, 26);
            panelAmount.TabIndex = 6;
            // 
            // lblAmountDollarSign
            // 
            lblAmountDollarSign.Anchor = AnchorStyles.Left;
            lblAmountDollarSign.AutoSize = true;
            lblAmountDollarSign.Location = new Point(0, 6);
            lblAmountDollarSign.Margin = new Padding(0);
            lblAmountDollarSign.Name = "lblAmountDollarSign";
            lblAmountDollarSign.Size = new Size(13, 13);
            lblAmountDollarSign.TabIndex = 0;
            lblAmountDollarSign.Text = "$";
            // 
            // txtAmount
            // 
            txtAmount.Location = new Point(13, 3);
            txtAmount.Margin = new Padding(0, 3, 0, 3);
            txtAmount.MaxLength = 6;
            txtAmount.Name = "txtAmount";
            txtAmount.Size = new Size(100, 20);
            txtAmount.TabIndex = 1;
            txtAmount.TextAlign = HorizontalAlignment.Right;
            // 
            // lblAmountCents
            // 
            lblAmountCents.Anchor = AnchorStyles.Left;
            lblAmountCents.AutoSize = true;
            lblAmountCents.Location = new Point(113, 6);
            lblAmountCents.Margin = new Padding(0);
            lblAmountCents.Name = "lblAmountCents";
            lblAmountCents.Size = new Size(22, 13);
            lblAmountCents.TabIndex = 1;
            lblAmountCents.Text = ".00";
            // 
            // lblRepairAmount
            // 
            lblRepairAmount.AutoSize = true;
            lblRepairAmount.Location = new Point(3, 0);
            lblRepairAmount.Name = "lblRepairAmount";
            lblRepairAmount.Size = new Size(126, 13);
            lblRepairAmount.TabIndex = 0;
            lblRepairAmount.Text = "Estimated Repair Amount";
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel2.ColumnCount = 1;
            tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel2.Controls.Add(grpRepair, 0, 1);
            tableLayoutPanel2.Location = new Point(3, 3);
            tableLayoutPanel2.Margin = new Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 2;
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.RowStyles.Add(new RowStyle());
            tableLayoutPanel2.Size = new Size(560, 71);
            tableLayoutPanel2.TabIndex = 5;
            // 
            // errors
            // 
            errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            errors.ContainerControl = this;
            // 
            // VehiclePanel
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tableLayoutPanel2);
            Name = "VehiclePanel";
            Size = new Size(566, 78);
            grpRepair.ResumeLayout(false);
            grpRepair.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            panelAmount.ResumeLayout(false);
            panelAmount.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((ISupportInitialize)errors).EndInit();
            ResumeLayout(false);
        }
    }
}
