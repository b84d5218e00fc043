/*
 * Edits the AVS level, two override flags, the force-void flag and the override-prompt minutes
 * held in QuataTra.Parameters. Init fills the dropdown from the AvsLevels table, selects the
 * stored level, loads the checkboxes and sets the minutes value after clamping it.
 * UpdateParameters saves the same values and returns a switch string. The dropdown items and the
 * AvsLevels table share one order, so a dropdown index is also a table index; SelectedAvsLevel
 * relies on this in both methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// Fraud/Risk page (license-fee merchants only): the AVS level a card sale must meet, whether
    /// failed AVS or CVV results may be overridden with an override PIN, whether a failed result
    /// voids the sale, and how many minutes the override prompt waits (VerificationHandler,
    /// TimeoutOverridePinDialog).
    /// </summary>
    internal class VerificationPanel : UserControl, IConfigPanel
    {
        /// <summary>
        /// The AVS levels in the order listed, with their descriptions.
        /// </summary>
        private static readonly KeyValuePair<short, string>[] AvsLevels =
        {
            new KeyValuePair<short, string>(AvsLevel.ADDRESS_ONLY, "Street address only"),
            new KeyValuePair<short, string>(AvsLevel.POSTAL_ONLY, "ZIP code only"),
            new KeyValuePair<short, string>(AvsLevel.NINE_DIGIT_POSTAL_ONLY, "9-digit ZIP code only"),
            new KeyValuePair<short, string>(AvsLevel.ADDRESS_OR_POSTAL, "Street address or ZIP code"),
            new KeyValuePair<short, string>(AvsLevel.ADDRESS_OR_NINE_DIGIT_POSTAL, "Street address or 9-digit ZIP code"),
            new KeyValuePair<short, string>(AvsLevel.ADDRESS_AND_POSTAL, "Street address and ZIP code"),
            new KeyValuePair<short, string>(AvsLevel.ADDRESS_AND_NINE_DIGIT_POSTAL, "Street address and 9-digit ZIP code")
        };

        /// <summary>
        /// Limits of the minutes box. Init clamps the stored value into this range because
        /// assigning NumericUpDown.Value outside Minimum..Maximum throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private const int MinOverrideMinutes = 1;
        private const int MaxOverrideMinutes = 5;

        private string _name;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpboxAvs;
        private Label lblAvsLevel;
        private ComboBox cmbAvsLevel;
        private GroupBox grpboxOverrides;
        private CheckBox chkEnableAvsOverride;
        private CheckBox chkEnableCvvOverride;
        private CheckBox chkAvsCvvForceVoid;
        private Label lblOverrideMinutes;
        private NumericUpDown numOverrideMinutes;

        public VerificationPanel(string Name)
        {
            InitializeComponent();

            _name = Name;
            Init();
        }

        private void Init()
        {
            // The descriptions are added in array order, which keeps combo position i matched to
            // AvsLevels[i].
            foreach (KeyValuePair<short, string> level in AvsLevels)
            {
                cmbAvsLevel.Items.Add(level.Value);
            }
            // FindIndex returns -1 for a stored level that is not in the table. The first entry is
            // then selected, and UpdateParameters will save that entry's key in place of the
            // unknown value.
            int index = Array.FindIndex(AvsLevels, l => l.Key == QuataTra.Parameters.AvsLevel);
            cmbAvsLevel.SelectedIndex = index >= 0 ? index : 0;

            chkEnableAvsOverride.Checked = QuataTra.Parameters.EnableAvsOverride;
            chkEnableCvvOverride.Checked = QuataTra.Parameters.EnableCvvOverride;
            chkAvsCvvForceVoid.Checked = QuataTra.Parameters.AvsCvvForceVoid;

            // Minimum and Maximum are set before Value, so the check uses 1..5 and not the
            // control's 0..100 defaults. Example: a stored 0 becomes Max(1, 0) = 1, and a stored 9
            // becomes Min(5, 9) = 5.
            numOverrideMinutes.Minimum = MinOverrideMinutes;
            numOverrideMinutes.Maximum = MaxOverrideMinutes;
            numOverrideMinutes.Value = Math.Min(MaxOverrideMinutes, Math.Max(MinOverrideMinutes, (int)QuataTra.Parameters.AvsCvvOverrideMinutes));
        }

        /// <summary>
        /// Math.Max maps SelectedIndex -1 (no selection) to the first level, so the array index is
        /// never negative.
        /// </summary>
        private short SelectedAvsLevel => AvsLevels[Math.Max(0, cmbAvsLevel.SelectedIndex)].Key;

        #region IConfigPanel Members

        public string UpdateParameters()
        {
            QuataTra.Parameters.AvsLevel = SelectedAvsLevel;
            QuataTra.Parameters.EnableAvsOverride = chkEnableAvsOverride.Checked;
            QuataTra.Parameters.EnableCvvOverride = chkEnableCvvOverride.Checked;
            QuataTra.Parameters.AvsCvvForceVoid = chkAvsCvvForceVoid.Checked;
            // The box only holds values from 1 to 5, so the cast to short cannot overflow.
            QuataTra.Parameters.AvsCvvOverrideMinutes = (short)numOverrideMinutes.Value;

            return GenerateResultsParams();
        }

        private string GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();

            // The AVS level and the minutes are always written, while the three checkbox switches
            // appear only when their box is checked. Example: the second level selected, only CVV
            // override checked and 3 minutes gives "/AvsLevel:" followed by the POSTAL_ONLY key,
            // then "/EnableCvvOverride:1/AvsCvvOverrideMinutes:3".
            sb.Append("/AvsLevel:").Append(SelectedAvsLevel);
            if (chkEnableAvsOverride.Checked) { sb.Append("/EnableAvsOverride:1"); }
            if (chkEnableCvvOverride.Checked) { sb.Append("/EnableCvvOverride:1"); }
            if (chkAvsCvvForceVoid.Checked) { sb.Append("/AvsCvvForceVoid:1"); }
            sb.Append("/AvsCvvOverrideMinutes:").Append((int)numOverrideMinutes.Value);

            return sb.ToString();
        }

        public string PerformValidation()
        {
            // Nothing is checked here; the dropdown and the clamped minutes box cannot hold a
            // value outside their lists or range.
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

        private void InitializeComponent()
        {
            this.grpboxAvs = new System.Windows.Forms.GroupBox();
            this.lblAvsLevel = new System.Windows.Forms.Label();
            this.cmbAvsLevel = new System.Windows.Forms.ComboBox();
            this.grpboxOverrides = new System.Windows.Forms.GroupBox();
            this.chkEnableAvsOverride = new System.Windows.Forms.CheckBox();
            this.chkEnableCvvOverride = new System.Windows.Forms.CheckBox();
            this.chkAvsCvvForceVoid = new System.Windows.Forms.CheckBox();
            this.lblOverrideMinutes = new System.Windows.Forms.Label();
            this.numOverrideMinutes = new System.Windows.Forms.NumericUpDown();
            this.grpboxAvs.SuspendLayout();
            this.grpboxOverrides.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverrideMinutes)).BeginInit();
            this.SuspendLayout();
            // 
            // grpboxAvs
            // 
            this.grpboxAvs.Controls.Add(this.lblAvsLevel);
            this.grpboxAvs.Controls.Add(this.cmbAvsLevel);
            this.grpboxAvs.Location = new System.Drawing.Point(3, 3);
            this.grpboxAvs.Name = "grpboxAvs";
            this.grpboxAvs.Size = new System.Drawing.Size(416, 52);
            this.grpboxAvs.TabIndex = 0;
            this.grpboxAvs.TabStop = false;
            this.grpboxAvs.Text = "Address Verification (AVS)";
            // 
            // lblAvsLevel
            // 
            this.lblAvsLevel.AutoSize = true;
            this.lblAvsLevel.Location = new System.Drawing.Point(6, 23);
            this.lblAvsLevel.Name = "lblAvsLevel";
            this.lblAvsLevel.Size = new System.Drawing.Size(50, 13);
            this.lblAvsLevel.TabIndex = 0;
            this.lblAvsLevel.Text = "Require:";
            // 
            // cmbAvsLevel
            // 
            this.cmbAvsLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAvsLevel.FormattingEnabled = true;
            this.cmbAvsLevel.Location = new System.Drawing.Point(88, 19);
            this.cmbAvsLevel.Name = "cmbAvsLevel";
            this.cmbAvsLevel.Size = new System.Drawing.Size(240, 21);
            this.cmbAvsLevel.TabIndex = 1;
            // 
            // grpboxOverrides
            // 
            this.grpboxOverrides.Controls.Add(this.chkEnableAvsOverride);
            this.grpboxOverrides.Controls.Add(this.chkEnableCvvOverride);
            this.grpboxOverrides.Controls.Add(this.chkAvsCvvForceVoid);
            this.grpboxOverrides.Controls.Add(this.lblOverrideMinutes);
            this.grpboxOverrides.Controls.Add(this.numOverrideMinutes);
            this.grpboxOverrides.Location = new System.Drawing.Point(3, 61);
            this.grpboxOverrides.Name = "grpboxOverrides";
            this.grpboxOverrides.Size = new System.Drawing.Size(416, 118);
            this.grpboxOverrides.TabIndex = 1;
            this.grpboxOverrides.TabStop = false;
            this.grpboxOverrides.Text = "Key Factor Overrides";
            // 
            // chkEnableAvsOverride
            // 
            this.chkEnableAvsOverride.AutoSize = true;
            this.chkEnableAvsOverride.Location = new System.Drawing.Point(6, 19);
            this.chkEnableAvsOverride.Name = "chkEnableAvsOverride";
            this.chkEnableAvsOverride.Size = new System.Drawing.Size(180, 17);
            this.chkEnableAvsOverride.TabIndex = 0;
            this.chkEnableAvsOverride.Text = "Allow override of a failed AVS result";
            this.chkEnableAvsOverride.UseVisualStyleBackColor = true;
            // 
            // chkEnableCvvOverride
            // 
            this.chkEnableCvvOverride.AutoSize = true;
            this.chkEnableCvvOverride.Location = new System.Drawing.Point(6, 42);
            this.chkEnableCvvOverride.Name = "chkEnableCvvOverride";
            this.chkEnableCvvOverride.Size = new System.Drawing.Size(180, 17);
            this.chkEnableCvvOverride.TabIndex = 1;
            this.chkEnableCvvOverride.Text = "Allow override of a failed CVV result";
            this.chkEnableCvvOverride.UseVisualStyleBackColor = true;
            // 
            // chkAvsCvvForceVoid
            // 
            this.chkAvsCvvForceVoid.AutoSize = true;
            this.chkAvsCvvForceVoid.Location = new System.Drawing.Point(6, 65);
            this.chkAvsCvvForceVoid.Name = "chkAvsCvvForceVoid";
            this.chkAvsCvvForceVoid.Size = new System.Drawing.Size(230, 17);
            this.chkAvsCvvForceVoid.TabIndex = 2;
            this.chkAvsCvvForceVoid.Text = "Void sales that fail AVS or CVV and are not overridden";
            this.chkAvsCvvForceVoid.UseVisualStyleBackColor = true;
            // 
            // lblOverrideMinutes
            // 
            this.lblOverrideMinutes.AutoSize = true;
            this.lblOverrideMinutes.Location = new System.Drawing.Point(6, 92);
            this.lblOverrideMinutes.Name = "lblOverrideMinutes";
            this.lblOverrideMinutes.Size = new System.Drawing.Size(170, 13);
            this.lblOverrideMinutes.TabIndex = 3;
            this.lblOverrideMinutes.Text = "Override PIN prompt times out after (minutes):";
            // 
            // numOverrideMinutes
            // 
            this.numOverrideMinutes.Location = new System.Drawing.Point(250, 89);
            this.numOverrideMinutes.Name = "numOverrideMinutes";
            this.numOverrideMinutes.Size = new System.Drawing.Size(45, 20);
            this.numOverrideMinutes.TabIndex = 4;
            // 
            // VerificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxOverrides);
            this.Controls.Add(this.grpboxAvs);
            this.Name = "VerificationPanel";
            this.Size = new System.Drawing.Size(422, 184);
            this.grpboxAvs.ResumeLayout(false);
            this.grpboxAvs.PerformLayout();
            this.grpboxOverrides.ResumeLayout(false);
            this.grpboxOverrides.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numOverrideMinutes)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
