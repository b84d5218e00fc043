/*
 * Loads the ACH settings from QuataTra.Parameters into the page's controls when the page is built,
 * and writes them back when UpdateParameters is called. The Methods and SecCodes arrays drive both
 * directions. Each combo box item's index is its position in the array, so the display text and
 * the stored key stay paired. UpdateParameters also returns the same values as a run of
 * /Name:value pairs, leaving out an empty SEC code, city or state. PerformValidation has no rules
 * and always returns an empty string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// ACH page: how checks are processed (ACH method and SEC code), the terminal's city and
    /// state sent with them, and whether checks are verified before they are processed.
    /// </summary>
    internal class ACHPanel : UserControl, IConfigPanel
    {
        /// <summary>
        /// The ACH methods in the order listed: stored value and display text.
        /// </summary>
        private static readonly KeyValuePair<string, string>[] Methods =
        {
            new KeyValuePair<string, string>(ACHMethods.ACH, ACHMethods.ACHDesc),
            new KeyValuePair<string, string>(ACHMethods.ExtACH, ACHMethods.ExtACHDesc),
            new KeyValuePair<string, string>(ACHMethods.Check21, ACHMethods.Check21Desc),
            new KeyValuePair<string, string>(ACHMethods.CheckGuarantee, ACHMethods.CheckGuaranteeDesc),
            new KeyValuePair<string, string>(ACHMethods.PaperGuarantee, ACHMethods.PaperGuaranteeDesc)
        };

        /// <summary>
        /// The SEC codes QuataTra accepts; the empty entry leaves the choice to the gateway.
        /// </summary>
        private static readonly string[] SecCodes = { "", "ARC", "BOC", "ICL", "POP", "PPD", "RCK", "TEL", "WEB" };

        /// <summary>
        /// Page name given by the caller and returned by GetName.
        /// </summary>
        private string _name;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpboxProcessing;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblMethod;
        private ComboBox cmbMethod;
        private Label lblSECCode;
        private ComboBox cmbSECCode;
        private GroupBox grpboxTerminal;
        private TableLayoutPanel tableLayoutPanel2;
        private Label lblTerminalCity;
        private TextBox txtTerminalCity;
        private Label lblTerminalState;
        private ComboBox cmbTerminalState;
        private GroupBox grpboxVerification;
        private CheckBox chkVerification;

        public ACHPanel(string Name)
        {
            InitializeComponent();

            _name = Name;
            Init();
        }

        private void Init()
        {
            // Items are added in Methods order, so item i maps back to Methods[i].Key in
            // SelectedMethod. Reordering only one side would store the wrong method.
            foreach (KeyValuePair<string, string> method in Methods)
            {
                cmbMethod.Items.Add(method.Value);
            }
            // QuataTra stores a known method name, or ACH.
            int methodIndex = Array.FindIndex(Methods, m => m.Key == QuataTra.Parameters.ACHMethod);
            // FindIndex returns -1 when the stored value matches no key, and the page then shows
            // the first entry.
            cmbMethod.SelectedIndex = methodIndex >= 0 ? methodIndex : 0;

            cmbSECCode.Items.AddRange(SecCodes);
            // A null SEC code is looked up as the empty entry. An unlisted code also falls back to
            // index 0, the empty entry.
            int secIndex = Array.IndexOf(SecCodes, QuataTra.Parameters.SECCode ?? string.Empty);
            cmbSECCode.SelectedIndex = secIndex >= 0 ? secIndex : 0;

            txtTerminalCity.Text = QuataTra.Parameters.ACHTerminalCity;

            // The leading empty item lets the state be left unset.
            cmbTerminalState.Items.Add(string.Empty);
            cmbTerminalState.Items.AddRange(USStates.StateNames);
            USStates.SelectState(cmbTerminalState, QuataTra.Parameters.ACHTerminalState);

            chkVerification.Checked = QuataTra.Parameters.ACHVerificationEnabled;
        }

        /// <summary>
        /// Math.Max maps SelectedIndex -1 (nothing selected) to Methods[0] instead of indexing out
        /// of range. For example, index 2 gives Methods[2].Key, the Check21 method.
        /// </summary>
        private string SelectedMethod => Methods[Math.Max(0, cmbMethod.SelectedIndex)].Key;

        /// <summary>
        /// Reads the shown name rather than the index, so the leading empty item needs no offset.
        /// </summary>
        private string SelectedState => USStates.StateAbbr(cmbTerminalState.Text);

        #region IConfigPanel Members

        /// <summary>
        /// Writes the page into the shared settings first, then returns the summary built from the
        /// same controls.
        /// </summary>
        public string UpdateParameters()
        {
            QuataTra.Parameters.ACHMethod = SelectedMethod;
            // Stored as shown, so the empty entry stores an empty string.
            QuataTra.Parameters.SECCode = cmbSECCode.Text;
            QuataTra.Parameters.ACHTerminalCity = txtTerminalCity.Text.Trim();
            QuataTra.Parameters.ACHTerminalState = SelectedState;
            QuataTra.Parameters.ACHVerificationEnabled = chkVerification.Checked;

            return GenerateResultsParams();
        }

        /// <summary>
        /// For example, SEC code POP, city TAMP, no state and verification off give /ACHMethod: and
        /// the method key, then /SECCode:POP/TerminalCity:TAMP/VerificationEnabled:0.
        /// </summary>
        private string GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("/ACHMethod:").Append(SelectedMethod);
            if (!string.IsNullOrEmpty(cmbSECCode.Text))
            {
                sb.Append("/SECCode:").Append(cmbSECCode.Text);
            }
            if (!string.IsNullOrEmpty(txtTerminalCity.Text.Trim()))
            {
                // Upper-cased here only. The stored setting keeps the trimmed text as it is in the
                // box.
                sb.Append("/TerminalCity:").Append(txtTerminalCity.Text.Trim().ToUpper());
            }
            if (!string.IsNullOrEmpty(SelectedState))
            {
                sb.Append("/TerminalState:").Append(SelectedState);
            }
            // Verification is on unless turned off, so both states are written.
            sb.Append("/VerificationEnabled:").Append(chkVerification.Checked ? "1" : "0");

            return sb.ToString();
        }

        /// <summary>
        /// This page has nothing to check.
        /// </summary>
        public string PerformValidation()
        {
            return string.Empty;
        }

        public string GetName()
        {
            return _name;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Three group boxes stacked at y 3, 89 and 175. The city box takes at most 4 characters
        /// and upper-cases what is typed.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpboxProcessing = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblMethod = new System.Windows.Forms.Label();
            this.cmbMethod = new System.Windows.Forms.ComboBox();
            this.lblSECCode = new System.Windows.Forms.Label();
            this.cmbSECCode = new System.Windows.Forms.ComboBox();
            this.grpboxTerminal = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTerminalCity = new System.Windows.Forms.Label();
            this.txtTerminalCity = new System.Windows.Forms.TextBox();
            this.lblTerminalState = new System.Windows.Forms.Label();
            this.cmbTerminalState = new System.Windows.Forms.ComboBox();
            this.grpboxVerification = new System.Windows.Forms.GroupBox();
            this.chkVerification = new System.Windows.Forms.CheckBox();
            this.grpboxProcessing.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.grpboxTerminal.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpboxVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpboxProcessing
            // 
            this.grpboxProcessing.Controls.Add(this.tableLayoutPanel1);
            this.grpboxProcessing.Location = new System.Drawing.Point(3, 3);
            this.grpboxProcessing.Name = "grpboxProcessing";
            this.grpboxProcessing.Size = new System.Drawing.Size(416, 80);
            this.grpboxProcessing.TabIndex = 0;
            this.grpboxProcessing.TabStop = false;
            this.grpboxProcessing.Text = "Processing";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblMethod, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmbMethod, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSECCode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cmbSECCode, 1, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(353, 54);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblMethod
            // 
            this.lblMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMethod.AutoSize = true;
            this.lblMethod.Name = "lblMethod";
            this.lblMethod.TabIndex = 0;
            this.lblMethod.Text = "Method:";
            // 
            // cmbMethod
            // 
            this.cmbMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMethod.FormattingEnabled = true;
            this.cmbMethod.Name = "cmbMethod";
            this.cmbMethod.Size = new System.Drawing.Size(150, 21);
            this.cmbMethod.TabIndex = 1;
            // 
            // lblSECCode
            // 
            this.lblSECCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSECCode.AutoSize = true;
            this.lblSECCode.Name = "lblSECCode";
            this.lblSECCode.TabIndex = 2;
            this.lblSECCode.Text = "SEC Code:";
            // 
            // cmbSECCode
            // 
            this.cmbSECCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSECCode.FormattingEnabled = true;
            this.cmbSECCode.Name = "cmbSECCode";
            this.cmbSECCode.Size = new System.Drawing.Size(80, 21);
            this.cmbSECCode.TabIndex = 3;
            // 
            // grpboxTerminal
            // 
            this.grpboxTerminal.Controls.Add(this.tableLayoutPanel2);
            this.grpboxTerminal.Location = new System.Drawing.Point(3, 89);
            this.grpboxTerminal.Name = "grpboxTerminal";
            this.grpboxTerminal.Size = new System.Drawing.Size(416, 80);
            this.grpboxTerminal.TabIndex = 1;
            this.grpboxTerminal.TabStop = false;
            this.grpboxTerminal.Text = "Terminal Location";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 85F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.lblTerminalCity, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.txtTerminalCity, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.lblTerminalState, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cmbTerminalState, 1, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(353, 54);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // lblTerminalCity
            // 
            this.lblTerminalCity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTerminalCity.AutoSize = true;
            this.lblTerminalCity.Name = "lblTerminalCity";
            this.lblTerminalCity.TabIndex = 0;
            this.lblTerminalCity.Text = "City (4 letters):";
            // 
            // txtTerminalCity
            // 
            this.txtTerminalCity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtTerminalCity.MaxLength = 4;
            this.txtTerminalCity.Name = "txtTerminalCity";
            this.txtTerminalCity.Size = new System.Drawing.Size(50, 20);
            this.txtTerminalCity.TabIndex = 1;
            // 
            // lblTerminalState
            // 
            this.lblTerminalState.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTerminalState.AutoSize = true;
            this.lblTerminalState.Name = "lblTerminalState";
            this.lblTerminalState.TabIndex = 2;
            this.lblTerminalState.Text = "State:";
            // 
            // cmbTerminalState
            // 
            this.cmbTerminalState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTerminalState.FormattingEnabled = true;
            this.cmbTerminalState.Name = "cmbTerminalState";
            this.cmbTerminalState.Size = new System.Drawing.Size(150, 21);
            this.cmbTerminalState.TabIndex = 3;
            // 
            // grpboxVerification
            // 
            this.grpboxVerification.Controls.Add(this.chkVerification);
            this.grpboxVerification.Location = new System.Drawing.Point(3, 175);
            this.grpboxVerification.Name = "grpboxVerification";
            this.grpboxVerification.Size = new System.Drawing.Size(416, 42);
            this.grpboxVerification.TabIndex = 2;
            this.grpboxVerification.TabStop = false;
            this.grpboxVerification.Text = "Verification";
            // 
            // chkVerification
            // 
            this.chkVerification.AutoSize = true;
            this.chkVerification.Location = new System.Drawing.Point(6, 19);
            this.chkVerification.Name = "chkVerification";
            this.chkVerification.Size = new System.Drawing.Size(160, 17);
            this.chkVerification.TabIndex = 0;
            this.chkVerification.Text = "Verify checks before processing";
            this.chkVerification.UseVisualStyleBackColor = true;
            // 
            // ACHPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxVerification);
            this.Controls.Add(this.grpboxTerminal);
            this.Controls.Add(this.grpboxProcessing);
            this.Name = "ACHPanel";
            this.Size = new System.Drawing.Size(422, 222);
            this.grpboxProcessing.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.grpboxTerminal.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpboxVerification.ResumeLayout(false);
            this.grpboxVerification.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
