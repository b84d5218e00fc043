/*
 * Shows a yes/no question on whether the consumer accepts the credit terms, plus a checkbox
 * confirming the signed application is kept for 25 months, and validates that answer and records
 * it in the credit application controller. For a paperless application on a card reader that
 * supports sensitive-data prompts, SetPanelShown(true) reads a disclosures text file and sends it
 * to the reader once. The reader's answer then sets the radio buttons. Validation fails until
 * SetPanelShown(true) has been called. ValidateTermGroup writes the accepted field and a static
 * flag on MultiCreditAppDlg whenever it runs, and ApplyCreditAppValues writes the Yes state again
 * with errors forced on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class SynchronyTermsAcceptedPanel : UserControl, ICreditApplicationPanel
    {
        #region Public Member Definitions/Constructors
        private string panelName = "Term Acceptance";

        /// <summary>
        /// Set only when the signature checkbox is enabled: true for Yes with the box ticked, false
        /// for No.
        /// </summary>
        internal bool termsAccepted;

        public SynchronyTermsAcceptedPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr)
        {
            _cardReaderMgr = cardReaderMgr;
            _creditAppController = creditAppController;
            InitializeComponent();
            InitializePanel();
            // With the checkbox disabled, ValidateTermGroup only requires one of the radio buttons
            // to be chosen.
            if (_cardReaderMgr.SupportsSensitiveDataPrompts)
                chkSig.Enabled = false;
        }

        #endregion

        /// <summary>
        /// Sets _dataPrompted only when the reader returns no error. After a missing file or a
        /// reader error, the next SetPanelShown(true) prompts again.
        /// </summary>
        private void Shown()
        {
            string appPath = System.AppDomain.CurrentDomain.BaseDirectory;
            // Keeps the text before the first "bin". For example, "C:\App\bin\Debug\" becomes
            // "C:\App\". A path with no "bin" is kept whole.
            appPath = appPath.Split(new string[] { "bin" }, StringSplitOptions.None)[0];
            string filename = string.Format("{0}Resources\\SynchronyDisclosures.txt", appPath);
            if (File.Exists(filename))
            {
                string termsText = File.ReadAllText(filename);

                bool accepted;
                string error;
                _cardReaderMgr.PromptTermsAgreement(this, termsText, out accepted, out error);

                if (string.IsNullOrEmpty(error))
                {
                    if (accepted)
                        radioButtonYes.Checked = true;
                    else
                        radioButtonNo.Checked = true;
                    _dataPrompted = true;
                }
                else
                {
                    string errorMsg = "There was an error obtaining Terms Agreement selection (" + error + ").";
                    Logger.Log(error);
                    MessageBox.Show(this, errorMsg, "Terms Agreement", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #region Public Functions

        public override string ToString()
        {
            return panelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        #endregion

        #region Private member definitions/Properties/Constructors/Destructors

        private CreditApplicationController _creditAppController;
        private bool _hasVisibleFields;
        private bool _setErrors;
        private bool _shown;
        private CardReaderMgr _cardReaderMgr;
        private bool _dataPrompted;

        #endregion

        #region UI Initialization

        /// <summary>
        /// With a null controller, _hasVisibleFields stays false.
        /// </summary>
        private void InitializePanel()
        {
            if (null != _creditAppController)
            {
                // Hide unused fields
                if (_creditAppController.GetLabelText(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED) == string.Empty)
                {
                    grpTermsAccepted.Visible = false;
                }

                // Validates with errors shown whenever the checkbox loses focus, so a stale
                // message on the agreement panel clears as soon as the answer is valid.
                chkSig.LostFocus += chkSig_LostFocus;

                _hasVisibleFields = grpTermsAccepted.Visible;
            }
        }
        #endregion
        private void chkSig_LostFocus(object sender, EventArgs e)
        {
            if (ValidatePanel(true))
            {
                SetError(panelTermsAgreement, null);
            }
        }
        #region ICreditApplicationPanel Members

        /// <summary>
        /// Stores the flag that SetError reads, then clears all earlier errors. Passing false means
        /// the Yes state is not written in the setValue step, but ValidateTermGroup may still write
        /// the field.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;

            errors.Clear();

            return ValidatePanelGroups(false);
        }

        /// <summary>
        /// Validate and/or apply values to underlying member variables
        /// </summary>
        /// <param name="setValue">True to apply member variables, false to simply validate</param>
        /// <returns>True if valid, otherwise false</returns>
        private bool ValidatePanelGroups(bool setValue)
        {
            bool isValid = true;

            // Paired with ResumeLayout below so that several error icons change without repeated
            // relayouts.
            SuspendLayout();

            #region Validate Terms and Conditions
            if (_shown)
            {
                isValid &= ValidateTermGroup();
            }
            else
            {
                SetError(panelTermsAgreement, "Customer must view Credit Terms & Conditions");
                isValid = false;
            }
            
            #endregion

            if (setValue)
            {

                 // Only the Yes state is stored, so No and no selection both record false.
                 _creditAppController.SetField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, radioButtonYes.Checked,
                    true);

            }

            ResumeLayout();

            return isValid;
        }
        /// <summary>
        /// Cases when the checkbox is enabled: Yes with the box ticked records true; Yes without
        /// the box fails on chkSig; No records false; no selection fails on the No button. When the
        /// checkbox is disabled, either radio button passes without writing anything, and no
        /// selection fails without an error message. A null controller passes.
        /// </summary>
        private bool ValidateTermGroup()
        {
            bool isValid = true;

            // Also removes the "must view" error that a previous failed run may have left.
            errors.Clear();

            if (null != _creditAppController)
            {
                bool agreed = chkSig.Checked;

                if (chkSig.Enabled)
                {
                    if (radioButtonYes.Checked)
                    {
                        if (agreed)
                        {
                            termsAccepted = true;
                            // The static flag lets the dialog read the answer without a reference
                            // to this panel.
                            MultiCreditAppDlg._synchronyPaperlessTermsAccepted = true;
                            _creditAppController.SetField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, true, true);
                            isValid = true;
                            }
                        else
                        {
                            isValid = false;
                            SetError(chkSig, "You must agree to keep the signed application for 25 months");
                        }
                    }
                    else if (radioButtonNo.Checked)
                    {
                        termsAccepted = false;
                        MultiCreditAppDlg._synchronyPaperlessTermsAccepted = false;
                        _creditAppController.SetField(CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED, false, true);
                        isValid = true;
                    }
                    else
                    {
                        isValid = false;
                        SetError(radioButtonNo, "Please choose an option.");
                    }
                }
                else if (radioButtonYes.Checked || radioButtonNo.Checked)
                {
                    isValid = true;
                }
                else
                {
                    isValid = false;
                }
            }

            return isValid;
        }

        #region UI Validation

        /// <summary>
        /// Passing null clears the control's error. While _setErrors is false, calls do nothing.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        #endregion

        #endregion

        #region ICreditApplicationPanel Members

        /// <summary>
        /// Forces error icons on for this pass only, then restores the caller's setting so later
        /// focus-loss checks behave as before.
        /// </summary>
        public bool ApplyCreditAppValues()
        {   
            bool oldSetErrors = _setErrors;
            _setErrors = true;
            bool valid = ValidatePanelGroups(true);
            _setErrors = oldSetErrors;

            return valid;
        }

        public void SetPanelShown(bool shown)
        {
            _shown = shown;
            // Prompts only when all four conditions hold: the panel is shown, the next application
            // is paperless, no answer has been taken yet, and the reader supports sensitive
            // prompts.
            if (shown && _creditAppController.IsNextAppPaperless() && !_dataPrompted)
            {
                if (_cardReaderMgr.SupportsSensitiveDataPrompts)
                    Shown();
            }
        }

        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> values =
                new Dictionary<CreditAppFieldId, object>();
            values[CreditAppFieldId.SYNCHRONY_TERMS_ACCEPTED] = radioButtonYes.Checked;
            return values;
        }

        public bool IsCoAppPanel()
        {
            return false;
        }

        public void FocusNextRequiredControl()
        {
          
        }

        #endregion

        #region Component Designer generated code

        private IContainer components;
        private GroupBox grpTermsAccepted;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblDeclineService;
        private FlowLayoutPanel panelTermsAgreement;
        internal RadioButton radioButtonYes;
        internal RadioButton radioButtonNo;
        private CheckBox chkSig;
        private ErrorProvider errors;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpTermsAccepted = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelTermsAgreement = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.lblDeclineService = new System.Windows.Forms.Label();
            this.chkSig = new System.Windows.Forms.CheckBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpTermsAccepted.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTermsAgreement.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTermsAccepted
            // 
            this.grpTermsAccepted.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpTermsAccepted.Controls.Add(this.tableLayoutPanel1);
            this.grpTermsAccepted.Location = new System.Drawing.Point(4, 4);
            this.grpTermsAccepted.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpTermsAccepted.Name = "grpTermsAccepted";
            this.grpTermsAccepted.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpTermsAccepted.Size = new System.Drawing.Size(747, 112);
            this.grpTermsAccepted.TabIndex = 0;
            this.grpTermsAccepted.TabStop = false;
            this.grpTermsAccepted.Text = "Term Acceptance";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panelTermsAgreement, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblDeclineService, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.chkSig, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(4, 19);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(739, 89);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // panelTermsAgreement
            // 
            this.panelTermsAgreement.AutoSize = true;
            this.panelTermsAgreement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTermsAgreement.Controls.Add(this.radioButtonYes);
            this.panelTermsAgreement.Controls.Add(this.radioButtonNo);
            this.panelTermsAgreement.Location = new System.Drawing.Point(4, 29);
            this.panelTermsAgreement.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.panelTermsAgreement.Name = "panelTermsAgreement";
            this.panelTermsAgreement.Padding = new System.Windows.Forms.Padding(0, 0, 25, 0);
            this.panelTermsAgreement.Size = new System.Drawing.Size(141, 29);
            this.panelTermsAgreement.TabIndex = 22;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Location = new System.Drawing.Point(4, 4);
            this.radioButtonYes.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(53, 21);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.TabStop = true;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(65, 4);
            this.radioButtonNo.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(47, 21);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            // 
            // lblDeclineService
            // 
            this.lblDeclineService.AutoSize = true;
            this.lblDeclineService.Location = new System.Drawing.Point(4, 4);
            this.lblDeclineService.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.lblDeclineService.Name = "lblDeclineService";
            this.lblDeclineService.Size = new System.Drawing.Size(377, 17);
            this.lblDeclineService.TabIndex = 19;
            this.lblDeclineService.Text = "Does the consumer accept the Credit Terms && Conditions?";
            // 
            // chkSig
            // 
            this.chkSig.AutoSize = true;
            this.chkSig.Location = new System.Drawing.Point(4, 66);
            this.chkSig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.chkSig.Name = "chkSig";
            this.chkSig.Size = new System.Drawing.Size(361, 21);
            this.chkSig.TabIndex = 0;
            this.chkSig.Text = "You must keep the signed application for 25 months.";
            this.chkSig.UseVisualStyleBackColor = true;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SynchronyTermsAcceptedPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTermsAccepted);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "SynchronyTermsAcceptedPanel";
            this.Size = new System.Drawing.Size(755, 121);
            this.grpTermsAccepted.ResumeLayout(false);
            this.grpTermsAccepted.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelTermsAgreement.ResumeLayout(false);
            this.panelTermsAgreement.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
