/*
 * Loads six on/off transaction-type settings from QuataTra.Parameters into checkboxes when the
 * panel is built, and shows or hides the EBT and FSA boxes from two further settings. The
 * activation-swipe box is enabled only while the gift card box is checked; the Init path and the
 * gift card box's CheckedChanged event both enforce this. UpdateParameters writes all six boxes
 * back to QuataTra.Parameters and returns a string of "/Name:1" switches. PerformValidation
 * accepts every combination.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// Transaction Types page: which optional kinds of transaction the dialogs offer (gift cards,
    /// recurring billing, purchase card level 2 fields, EBT and FSA). EBT and FSA are listed only
    /// when ShowEBTConfig / ShowFSAConfig are set; hidden boxes keep their values.
    /// </summary>
    internal class TransactionTypesPanel : UserControl, IConfigPanel
    {
        private string _name;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grpboxGiftCard;
        private CheckBox chkEnableGiftCardManager;
        private CheckBox chkRequireGiftCardActivationSwipe;
        private GroupBox grpboxCardTypes;
        private CheckBox chkEnableRecur;
        private CheckBox chkP2Fields;
        private CheckBox chkEnableEBT;
        private CheckBox chkEnableFSA;

        public TransactionTypesPanel(string Name)
        {
            // InitializeComponent must run before Init, because Init reads and sets the checkboxes
            // that InitializeComponent creates; reversing the order would hit null fields.
            InitializeComponent();

            // Kept apart from Control.Name; GetName returns this value.
            _name = Name;
            Init();
        }

        private void Init()
        {
            // Changing Checked here can raise CheckedChanged, which already updates the swipe box;
            // the explicit call at the end of Init covers the case where the gift card box stays
            // unchecked and no event fires.
            chkEnableGiftCardManager.Checked = QuataTra.Parameters.EnableGiftCardManager;
            chkRequireGiftCardActivationSwipe.Checked = QuataTra.Parameters.RequireGiftCardActivationSwipe;
            chkEnableRecur.Checked = QuataTra.Parameters.EnableRecur;
            chkP2Fields.Checked = QuataTra.Parameters.P2Fields;
            chkEnableEBT.Checked = QuataTra.Parameters.EnableEBT;
            chkEnableFSA.Checked = QuataTra.Parameters.EnableFSA;

            chkEnableEBT.Visible = QuataTra.Parameters.ShowEBTConfig;
            chkEnableFSA.Visible = QuataTra.Parameters.ShowFSAConfig;

            UpdateGiftCardOptions();
        }

        private void chkEnableGiftCardManager_CheckedChanged(object sender, EventArgs e)
        {
            UpdateGiftCardOptions();
        }

        private void UpdateGiftCardOptions()
        {
            // The activation swipe only applies when gift cards are offered.
            chkRequireGiftCardActivationSwipe.Enabled = chkEnableGiftCardManager.Checked;
        }

        #region IConfigPanel Members

        /// <summary>
        /// Hidden EBT and FSA boxes are written back too, so a setting that is not shown is saved
        /// with the value Init loaded.
        /// </summary>
        public string UpdateParameters()
        {
            QuataTra.Parameters.EnableGiftCardManager = chkEnableGiftCardManager.Checked;
            // The swipe box is saved even while it is disabled, so its setting is kept when the
            // gift card manager is switched off.
            QuataTra.Parameters.RequireGiftCardActivationSwipe = chkRequireGiftCardActivationSwipe.Checked;
            QuataTra.Parameters.EnableRecur = chkEnableRecur.Checked;
            QuataTra.Parameters.P2Fields = chkP2Fields.Checked;
            QuataTra.Parameters.EnableEBT = chkEnableEBT.Checked;
            QuataTra.Parameters.EnableFSA = chkEnableFSA.Checked;

            return GenerateResultsParams();
        }

        private string GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();

            // Only checked boxes add a switch, as on the other pages.
            if (chkEnableGiftCardManager.Checked) { sb.Append("/EnableGiftCardManager:1"); }
            // The swipe switch is added whenever its box is checked, even if the box is disabled.
            // Example: gift cards and recurring billing checked, the rest unchecked, gives
            // "/EnableGiftCardManager:1/EnableRecur:1". With no box checked the result is an empty
            // string.
            if (chkRequireGiftCardActivationSwipe.Checked) { sb.Append("/RequireGiftCardActivationSwipe:1"); }
            if (chkEnableRecur.Checked) { sb.Append("/EnableRecur:1"); }
            if (chkP2Fields.Checked) { sb.Append("/P2Fields:1"); }
            if (chkEnableEBT.Checked) { sb.Append("/EnableEBT:1"); }
            if (chkEnableFSA.Checked) { sb.Append("/EnableFSA:1"); }

            return sb.ToString();
        }

        public string PerformValidation()
        {
            // This page rejects no combination of boxes and returns an empty string every time.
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
            this.grpboxGiftCard = new System.Windows.Forms.GroupBox();
            this.chkEnableGiftCardManager = new System.Windows.Forms.CheckBox();
            this.chkRequireGiftCardActivationSwipe = new System.Windows.Forms.CheckBox();
            this.grpboxCardTypes = new System.Windows.Forms.GroupBox();
            this.chkEnableRecur = new System.Windows.Forms.CheckBox();
            this.chkP2Fields = new System.Windows.Forms.CheckBox();
            this.chkEnableEBT = new System.Windows.Forms.CheckBox();
            this.chkEnableFSA = new System.Windows.Forms.CheckBox();
            this.grpboxGiftCard.SuspendLayout();
            this.grpboxCardTypes.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpboxGiftCard
            // 
            this.grpboxGiftCard.Controls.Add(this.chkEnableGiftCardManager);
            this.grpboxGiftCard.Controls.Add(this.chkRequireGiftCardActivationSwipe);
            this.grpboxGiftCard.Location = new System.Drawing.Point(3, 3);
            this.grpboxGiftCard.Name = "grpboxGiftCard";
            this.grpboxGiftCard.Size = new System.Drawing.Size(416, 66);
            this.grpboxGiftCard.TabIndex = 0;
            this.grpboxGiftCard.TabStop = false;
            this.grpboxGiftCard.Text = "Gift Card";
            // 
            // chkEnableGiftCardManager
            // 
            this.chkEnableGiftCardManager.AutoSize = true;
            this.chkEnableGiftCardManager.Location = new System.Drawing.Point(6, 19);
            this.chkEnableGiftCardManager.Name = "chkEnableGiftCardManager";
            this.chkEnableGiftCardManager.Size = new System.Drawing.Size(148, 17);
            this.chkEnableGiftCardManager.TabIndex = 0;
            this.chkEnableGiftCardManager.Text = "Enable Gift Card Manager";
            this.chkEnableGiftCardManager.UseVisualStyleBackColor = true;
            this.chkEnableGiftCardManager.CheckedChanged += new System.EventHandler(this.chkEnableGiftCardManager_CheckedChanged);
            // 
            // chkRequireGiftCardActivationSwipe
            // 
            this.chkRequireGiftCardActivationSwipe.AutoSize = true;
            this.chkRequireGiftCardActivationSwipe.Location = new System.Drawing.Point(24, 42);
            this.chkRequireGiftCardActivationSwipe.Name = "chkRequireGiftCardActivationSwipe";
            this.chkRequireGiftCardActivationSwipe.Size = new System.Drawing.Size(182, 17);
            this.chkRequireGiftCardActivationSwipe.TabIndex = 1;
            this.chkRequireGiftCardActivationSwipe.Text = "Require Swipe to Activate a Card";
            this.chkRequireGiftCardActivationSwipe.UseVisualStyleBackColor = true;
            // 
            // grpboxCardTypes
            // 
            this.grpboxCardTypes.Controls.Add(this.chkEnableRecur);
            this.grpboxCardTypes.Controls.Add(this.chkP2Fields);
            this.grpboxCardTypes.Controls.Add(this.chkEnableEBT);
            this.grpboxCardTypes.Controls.Add(this.chkEnableFSA);
            this.grpboxCardTypes.Location = new System.Drawing.Point(3, 75);
            this.grpboxCardTypes.Name = "grpboxCardTypes";
            this.grpboxCardTypes.Size = new System.Drawing.Size(416, 112);
            this.grpboxCardTypes.TabIndex = 1;
            this.grpboxCardTypes.TabStop = false;
            this.grpboxCardTypes.Text = "Transaction Types";
            // 
            // chkEnableRecur
            // 
            this.chkEnableRecur.AutoSize = true;
            this.chkEnableRecur.Location = new System.Drawing.Point(6, 19);
            this.chkEnableRecur.Name = "chkEnableRecur";
            this.chkEnableRecur.Size = new System.Drawing.Size(148, 17);
            this.chkEnableRecur.TabIndex = 0;
            this.chkEnableRecur.Text = "Enable Recurring Billing";
            this.chkEnableRecur.UseVisualStyleBackColor = true;
            // 
            // chkP2Fields
            // 
            this.chkP2Fields.AutoSize = true;
            this.chkP2Fields.Location = new System.Drawing.Point(6, 42);
            this.chkP2Fields.Name = "chkP2Fields";
            this.chkP2Fields.Size = new System.Drawing.Size(220, 17);
            this.chkP2Fields.TabIndex = 1;
            this.chkP2Fields.Text = "Enable Purchase Card (Level 2) Fields";
            this.chkP2Fields.UseVisualStyleBackColor = true;
            // 
            // chkEnableEBT
            // 
            this.chkEnableEBT.AutoSize = true;
            this.chkEnableEBT.Location = new System.Drawing.Point(6, 65);
            this.chkEnableEBT.Name = "chkEnableEBT";
            this.chkEnableEBT.Size = new System.Drawing.Size(82, 17);
            this.chkEnableEBT.TabIndex = 2;
            this.chkEnableEBT.Text = "Enable EBT";
            this.chkEnableEBT.UseVisualStyleBackColor = true;
            // 
            // chkEnableFSA
            // 
            this.chkEnableFSA.AutoSize = true;
            this.chkEnableFSA.Location = new System.Drawing.Point(6, 88);
            this.chkEnableFSA.Name = "chkEnableFSA";
            this.chkEnableFSA.Size = new System.Drawing.Size(126, 17);
            this.chkEnableFSA.TabIndex = 3;
            this.chkEnableFSA.Text = "Enable FSA / HSA";
            this.chkEnableFSA.UseVisualStyleBackColor = true;
            // 
            // TransactionTypesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxCardTypes);
            this.Controls.Add(this.grpboxGiftCard);
            this.Name = "TransactionTypesPanel";
            this.Size = new System.Drawing.Size(422, 192);
            this.grpboxGiftCard.ResumeLayout(false);
            this.grpboxGiftCard.PerformLayout();
            this.grpboxCardTypes.ResumeLayout(false);
            this.grpboxCardTypes.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
