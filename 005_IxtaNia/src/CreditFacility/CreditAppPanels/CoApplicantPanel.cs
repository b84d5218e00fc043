/*
 * A WinForms user control asks whether a credit application has a co-applicant and writes the
 * Yes/No answer into the shared CreditApplicationController field APPLY_WITH_CO_APPLICANT. On
 * construction it reads the label text, the stored answer and the quick-screen result to fill the
 * controls and decide visibility. When shown for a Synchrony next application not yet prompted, it
 * can ask the question on the card reader device and copy the answer into the radio buttons. The
 * controller's _synchronyCoAppPrompted flag is shared state: user clicks and successful device
 * answers set it, and ValidatePanel treats it as an answer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class CoApplicantPanel : System.Windows.Forms.UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Dependencies are stored before InitializePanel runs, because it reads
        /// _creditAppController and needs the designer controls to exist.
        /// </summary>
        public CoApplicantPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            _cardReaderMgr = cardReaderMgr;
            _creditAppController = creditAppController;
            InitializeComponent();
            InitializePanel();
        }

        #region Event Handlers

        /// <summary>
        /// Wired to the Yes button alone; Yes and No share a container, so picking No unchecks Yes
        /// and still raises this. Programmatic Checked changes also land here and mark the question
        /// prompted.
        /// </summary>
        private void radioButtonCoApp_CheckedChanged(object sender, EventArgs e)
        {
            if (_creditAppController != null)
            {
                _creditAppController.SetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, radioButtonCoAppYes.Checked, true);
                _creditAppController._synchronyCoAppPrompted = true;
            }
        }
        #endregion

        #region Private Methods

        private void InitializePanel()
        {
            if (_creditAppController != null)
            {
                var labelText = _creditAppController.GetLabelText(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);
                var quickscreen = _creditAppController.GetField(CreditAppFieldId.QUICK_SCREEN_APPROVED).GetValue();
                var coApplicant = _creditAppController.GetFieldValue(CreditAppFieldId.APPLY_WITH_CO_APPLICANT);
                lblCoApplicant.Text = labelText;
                // A null stored value leaves Yes unchecked; a stored true checks it and fires the
                // handler above.
                radioButtonCoAppYes.Checked = (coApplicant != null) ? (bool)coApplicant : false;

                // An empty label hides the group; otherwise a bool quick-screen result of true
                // hides it and false shows it, while a non-bool result keeps the designer default
                // (visible).
                if (labelText == String.Empty)
                {
                    grpCoApplicant.Visible = false;
                }
                else if (quickscreen is bool)
                {
                    grpCoApplicant.Visible = !(bool)quickscreen;
                }

                _hasVisibleFields = grpCoApplicant.Visible;
            }
        }

        private void SetError(Control control, string errorMsg)
        {
            // Errors are only displayed when the latest ValidatePanel call asked for them.
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }
        #endregion

        #region ICreditApplicationPanel Members

        public override string ToString()
        {
            return panelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            // Starting from the prompted flag lets an already-answered question pass even when
            // neither button is checked.
            bool valid = _creditAppController._synchronyCoAppPrompted;

            this.SuspendLayout();

            _setErrors = setErrorFlags;
            errors.Clear();

            if (radioButtonCoAppYes.Checked)
            {
                // A checked button pushes the choice to MultiCreditAppDlg, the controller and
                // coApplicant, then counts as valid.
                MultiCreditAppDlg.SetSynchronyPaperlessCoApp(true);
                _creditAppController.SetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, true, true);
                coApplicant = true;

                valid = true;
            }
            else if (radioButtonCoAppNo.Checked)
            {
                MultiCreditAppDlg.SetSynchronyPaperlessCoApp(false);
                _creditAppController.SetField(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, false, true);
                coApplicant = false;

                valid = true;
            }

            if (!valid)
            {
                SetError(flowLayoutPanel1, "Please choose an option.");
            }
            else
            {
                // Setting an empty message clears the error icon on the button row.
                SetError(flowLayoutPanel1, "");
            }

            this.ResumeLayout();

            return valid;
        }

        public bool ApplyCreditAppValues()
        {
            // Applying values is validation with error display enabled.
            return ValidatePanel(true);
        }

        public void SetPanelShown(bool shown)
        {
            // The flag is set only after a successful device answer, so a failed prompt is retried
            // the next time the panel is shown.
            if (shown && CreditAppUtil.IsSynchrony(_creditAppController.NextApplication) &&
                !_creditAppController._synchronyCoAppPrompted)
            {
                PromptSynchronyPaperlessCoAppDecision();
            }
        }

        private void PromptSynchronyPaperlessCoAppDecision()
        {
            try
            {
                if (_cardReaderMgr.SupportsMultiOptionPrompt)
                {
                    int selectedOptionIndex;
                    string errorMsg;
                    // Option index 0 is "No" and 1 is "Yes"; any other index changes no button but
                    // still marks the question prompted.
                    selectedOptionIndex = _cardReaderMgr.PromptForOptionSelection(this, "Co-Applicant", "Is There a CoApplicant", new string[] { "No", "Yes" }, out errorMsg, true);
                    {
                        if (string.IsNullOrEmpty(errorMsg))
                        {
                            if (selectedOptionIndex == 1)
                            {
                                radioButtonCoAppYes.Checked = true;
                                coApplicant = true;
                            }
                            else if (selectedOptionIndex == 0)
                            {
                                radioButtonCoAppNo.Checked = true;
                            }
                            _creditAppController._synchronyCoAppPrompted = true;
                        }
                        else
                        {
                            // The device error is logged and shown as a warning; the prompted flag
                            // stays unset.
                            string infoMsg = "There was an error obtaining Co-Applicant status selection (" + errorMsg + ").";

                            Logger.Log(errorMsg);
                            MessageBox.Show(this, infoMsg, "Co-Applicant", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Exceptions are logged only, with no message box.
                Logger.Error("There was an error obtaining Co-Applicant status selection" + " " + err.Message);
            }
        }

        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> values = new Dictionary<CreditAppFieldId, object>();

            // Yes unchecked, including when neither button is checked, yields false.
            values.Add(CreditAppFieldId.APPLY_WITH_CO_APPLICANT, radioButtonCoAppYes.Checked);

            return values;
        }

        public bool IsCoAppPanel()
        {
            // True after Yes was validated or chosen on the device.
            return coApplicant;
        }

        /// <summary>
        /// Empty body: the panel moves no focus.
        /// </summary>
        public void FocusNextRequiredControl()
        {
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the group holds a top-down flow panel with the label above an inner flow panel
        /// of Yes and No; error icons never blink.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpCoApplicant = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.lblCoApplicant = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonCoAppYes = new System.Windows.Forms.RadioButton();
            this.radioButtonCoAppNo = new System.Windows.Forms.RadioButton();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpCoApplicant.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCoApplicant
            // 
            this.grpCoApplicant.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpCoApplicant.AutoSize = true;
            this.grpCoApplicant.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
            this.flowLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblCoApplicant);
            this.flowLayoutPanel2.Controls.Add(this.flowLayoutPanel1);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanel2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(3, 16);
            this.flowLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(554, 48);
            this.flowLayoutPanel2.TabIndex = 3;
            // 
            // lblCoApplicant
            // 
            this.lblCoApplicant.AutoSize = true;
            this.lblCoApplicant.Location = new System.Drawing.Point(3, 3);
            this.lblCoApplicant.Margin = new System.Windows.Forms.Padding(3);
            this.lblCoApplicant.Name = "lblCoApplicant";
            this.lblCoApplicant.Size = new System.Drawing.Size(121, 13);
            this.lblCoApplicant.TabIndex = 0;
            this.lblCoApplicant.Text = "Apply With Co-Applicant";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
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
            this.radioButtonCoAppYes.CheckedChanged += new System.EventHandler(this.radioButtonCoApp_CheckedChanged);
            // 
            // radioButtonCoAppNo
            // 
            this.radioButtonCoAppNo.AutoSize = true;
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
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // CoApplicantPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpCoApplicant);
            this.Name = "CoApplicantPanel";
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

        #endregion

        /// <summary>
        /// Returned by ToString as the panel's display name.
        /// </summary>
        private readonly string panelName = "Co-Applicant";

        #region Fields
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Copied from the group's visibility at construction and returned by HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields;
        /// <summary>
        /// Set by each ValidatePanel call and read by SetError.
        /// </summary>
        private bool _setErrors;
        private CardReaderMgr _cardReaderMgr;
        #endregion
        internal bool coApplicant;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grpCoApplicant;
        private System.Windows.Forms.Label lblCoApplicant;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.RadioButton radioButtonCoAppYes;
        private System.Windows.Forms.RadioButton radioButtonCoAppNo;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
    }
}
