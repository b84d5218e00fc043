/*
 * A Windows Forms panel that asks whether a credit application has a co-applicant and keeps the
 * answer in a CreditApplicationController. The constructor builds the controls, then
 * InitializePanel loads the label, the stored answer and the quick-screen flag to decide
 * visibility. Shown can ask the card reader for a Yes/No choice and sets the radio buttons from
 * it. Checking the buttons fires CheckedChanged, which writes the answer back to the controller.
 * The static flags are shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class SynchronyPaperlessCoApplicantPanel : UserControl, ICreditApplicationPanel
    {
        private string panelName = "Co-Applicant";
        private CardReaderMgr _cardReaderMgr = null;

        protected CreditApplicationController _creditAppController = null;
        private bool _hasVisibleFields = false;
        private bool _setErrors = false;

        /// <summary>
        /// Static, so every panel instance shares them; IsCoAppPanel returns coApplicant, which
        /// Shown and the CheckedChanged handler set to true.
        /// </summary>
        internal static bool     coApplicant = false;
        internal static bool _dataPrompted = false;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpCoApplicant;
        private Label lblCoApplicant;
        private FlowLayoutPanel flowLayoutPanel1;
        private RadioButton radioButtonCoAppYes;
        private RadioButton radioButtonCoAppNo;
        private ErrorProvider errors;
        private FlowLayoutPanel flowLayoutPanel2;

        public SynchronyPaperlessCoApplicantPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            this._cardReaderMgr = cardReaderMgr;
            this._creditAppController = creditAppController;
            // InitializePanel reads and sets the controls, so it must run after
            // InitializeComponent has created them.
            InitializeComponent();
            InitializePanel();
        }

        public void Shown()
        {
            try
            {
                // If the reader has no multi-option prompt, nothing changes and the designer
                // default of No stays checked.
                if (this._cardReaderMgr.SupportsMultiOptionPrompt)
                {
                    int buttonNum;
                    string message;

                    // The returned index follows the options array, so 0 is Yes and 1 is No; an
                    // empty or null message means the prompt succeeded.
                    buttonNum = this._cardReaderMgr.PromptForOptionSelection(this, "Co-Applicant", "Is There a CoApplicant", new string[] { "Yes", "No" }, out message, true);
                    if (string.IsNullOrEmpty(message))
                    {
                        // _dataPrompted is true only while the device answer is copied into the
                        // radio buttons; any index other than 0 or 1 leaves them unchanged.
                        _dataPrompted = true;
                        if (buttonNum == 0)
                        {
                            radioButtonCoAppYes.Checked = true;
                            coApplicant = true;

                        }
                        else if (buttonNum == 1)
                        {
                            radioButtonCoAppNo.Checked = true;
                            coApplicant = true;
                        }
                        _dataPrompted = false;

                    }
                    else
                    {
                        string errMsg = "There was an error obtaining Co-Applicant status selection (" + message + ").";
                        Logger.Log(message);
                        MessageBox.Show(this, errMsg, "Co-Applicant", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            catch (Exception ex)
            {
                // Prompt failures are only logged, and the panel stays usable with its current
                // selection.
                Logger.Error("There was an error obtaining Co-Applicant status selection" + " " + ex.Message);
            }
        }

        /// <summary>
        /// Only the Yes button is wired to this handler, but checking No unchecks Yes, so either
        /// change arrives here.
        /// </summary>
        private void radioButtonCoApp_CheckedChanged(object sender, EventArgs e)
        {
            if (_creditAppController != null)
            {
                // Stores the Yes state, so selecting No saves false.
                _creditAppController.SetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, radioButtonCoAppYes.Checked, true);
                coApplicant = true;
            }
        }

        protected void InitializePanel()
        {
            if (_creditAppController != null)
            {
                string labelText = _creditAppController.GetLabelText(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);
                
                object quickScreen = _creditAppController.GetField(CreditAppFieldId.QUICK_SCREEN_APPROVED).GetValue();
                object coAppFieldValue = _creditAppController.GetFieldValue(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);

                lblCoApplicant.Text = labelText;
                // A null stored value leaves Yes unchecked. A stored true checks Yes, which raises
                // CheckedChanged and writes the value back to the controller.
                radioButtonCoAppYes.Checked = (coAppFieldValue != null ? (bool)coAppFieldValue : false);

                // An empty label hides the group. Otherwise a boolean quick-screen value of true
                // hides it, and a non-boolean value leaves it visible. For example, a label of
                // "Apply With Co-Applicant" with quickScreen true makes HasVisibleFields return
                // false.
                if (labelText == string.Empty)
                {
                    grpCoApplicant.Visible = false;
                }
                else if ((quickScreen is bool))
                {
                    grpCoApplicant.Visible = !(bool)quickScreen;
                }
                
                _hasVisibleFields = grpCoApplicant.Visible;
            }
        }

        private void SetError(Control control, string errorMsg)
        {
            // Error marks appear only after ValidatePanel was called with setErrorFlags true.
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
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
        /// Clears earlier error marks and records whether later SetError calls should show; no
        /// check in this panel sets valid to false.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            bool valid = true;

            this.SuspendLayout();

            _setErrors = setErrorFlags;
            errors.Clear();

            this.ResumeLayout();
            return valid;
        }

        public bool ApplyCreditAppValues()
        {
            return ValidatePanel(true);
        }

        public void SetPanelShown(bool shown)
        {
        }

        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            // Only the Yes state is reported, so an answer of No is sent as false.
            return new Dictionary<CreditAppFieldId, object>
            {
                {CreditAppFieldId.APPLY_WITH_CO_APPLICANT, radioButtonCoAppYes.Checked},              
            };
        }

        public bool IsCoAppPanel()
        {
            return coApplicant;
        }

        public void FocusNextRequiredControl()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // components owns the ErrorProvider, so disposing it releases that provider too.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpCoApplicant = new GroupBox();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblCoApplicant = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.radioButtonCoAppYes = new RadioButton();
            this.radioButtonCoAppNo = new RadioButton();
            this.errors = new ErrorProvider(this.components);
            this.grpCoApplicant.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCoApplicant
            // 
            this.grpCoApplicant.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.grpCoApplicant.AutoSize = true;
            this.grpCoApplicant.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.grpCoApplicant.Controls.Add(this.flowLayoutPanel2);
            this.grpCoApplicant.Location = new System.Drawing.Point(3, 3);
            this.grpCoApplicant.MinimumSize = new System.Drawing.Size(560, 0);
            this.grpCoApplicant.Name = "grpCoApplicant";
            this.grpCoApplicant.Size = new System.Drawing.Size(560, 67);
            this.grpCoApplicant.TabIndex = 2;
            this.grpCoApplicant.TabStop = false;
            this.grpCoApplicant.Text = "Co-Applicant";
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblCoApplicant);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Dock = DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel2.Margin = new Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(554, 48);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // lblCoApplicant
            // 
            this.lblCoApplicant.AutoSize = true;
            this.lblCoApplicant.Location = new System.Drawing.Point(3, 3);
            this.lblCoApplicant.Margin = new Padding(3);
            this.lblCoApplicant.Name = "lblCoApplicant";
            this.lblCoApplicant.Size = new System.Drawing.Size(121, 13);
            this.lblCoApplicant.TabIndex = 0;
            this.lblCoApplicant.Text = "Apply With Co-Applicant";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.radioButtonCoAppYes);
            this.flowLayoutPanel1.Controls.Add(this.radioButtonCoAppNo);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(3, 22);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(94, 23);
            this.flowLayoutPanel1.TabIndex = 23;
            // 
            // radioButtonCoAppYes
            // 
            this.radioButtonCoAppYes.AutoSize = true;
            this.radioButtonCoAppYes.Location = new System.Drawing.Point(3, 3);
            this.radioButtonCoAppYes.Name = "radioButtonCoAppYes";
            this.radioButtonCoAppYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonCoAppYes.TabIndex = 0;
            this.radioButtonCoAppYes.Text = "Yes";
            this.radioButtonCoAppYes.UseVisualStyleBackColor = true;
            this.radioButtonCoAppYes.CheckedChanged += new EventHandler(this.radioButtonCoApp_CheckedChanged);
            // 
            // radioButtonCoAppNo
            // 
            this.radioButtonCoAppNo.AutoSize = true;
            this.radioButtonCoAppNo.Checked = true;
            this.radioButtonCoAppNo.Location = new System.Drawing.Point(52, 3);
            this.radioButtonCoAppNo.Name = "radioButtonCoAppNo";
            this.radioButtonCoAppNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonCoAppNo.TabIndex = 1;
            this.radioButtonCoAppNo.TabStop = true;
            this.radioButtonCoAppNo.Text = "No";
            this.radioButtonCoAppNo.UseVisualStyleBackColor = true;
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SynchronyPaperlessCoApplicantPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpCoApplicant);
            this.Name = "SynchronyPaperlessCoApplicantPanel";
            this.Size = new System.Drawing.Size(566, 74);
            this.grpCoApplicant.ResumeLayout(false);
            this.grpCoApplicant.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
