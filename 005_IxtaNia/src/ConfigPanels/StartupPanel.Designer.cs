namespace IxtaNia.ConfigPanels
{
    partial class StartupPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chckWarnOnPreAuth = new System.Windows.Forms.CheckBox();
            this.chkPromptForPaymentMethod = new System.Windows.Forms.CheckBox();
            this.grpboxShowHide = new System.Windows.Forms.GroupBox();
            this.chkHideVacGroup = new System.Windows.Forms.CheckBox();
            this.chkHideIdGroup = new System.Windows.Forms.CheckBox();
            this.chkHideAddressGroup = new System.Windows.Forms.CheckBox();
            this.grpBoxKeyed = new System.Windows.Forms.GroupBox();
            this.chckbxDisableKeyedEntry = new System.Windows.Forms.CheckBox();
            this.chkDisableKeyedMasking = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.grpboxShowHide.SuspendLayout();
            this.grpBoxKeyed.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chckWarnOnPreAuth);
            this.groupBox1.Controls.Add(this.chkPromptForPaymentMethod);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 66);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Startup";
            // 
            // chckWarnOnPreAuth
            // 
            this.chckWarnOnPreAuth.AutoSize = true;
            this.chckWarnOnPreAuth.Location = new System.Drawing.Point(6, 43);
            this.chckWarnOnPreAuth.Name = "chckWarnOnPreAuth";
            this.chckWarnOnPreAuth.Size = new System.Drawing.Size(111, 17);
            this.chckWarnOnPreAuth.TabIndex = 1;
            this.chckWarnOnPreAuth.Text = "Warn on Pre-Auth";
            this.chckWarnOnPreAuth.UseVisualStyleBackColor = true;
            // 
            // chkPromptForPaymentMethod
            // 
            this.chkPromptForPaymentMethod.AutoSize = true;
            this.chkPromptForPaymentMethod.Location = new System.Drawing.Point(7, 20);
            this.chkPromptForPaymentMethod.Name = "chkPromptForPaymentMethod";
            this.chkPromptForPaymentMethod.Size = new System.Drawing.Size(218, 17);
            this.chkPromptForPaymentMethod.TabIndex = 0;
            this.chkPromptForPaymentMethod.Text = "Prompt for Credit card or Check on Sales";
            this.chkPromptForPaymentMethod.UseVisualStyleBackColor = true;
            // 
            // grpboxShowHide
            // 
            this.grpboxShowHide.Controls.Add(this.chkHideVacGroup);
            this.grpboxShowHide.Controls.Add(this.chkHideIdGroup);
            this.grpboxShowHide.Controls.Add(this.chkHideAddressGroup);
            this.grpboxShowHide.Location = new System.Drawing.Point(3, 75);
            this.grpboxShowHide.Name = "grpboxShowHide";
            this.grpboxShowHide.Size = new System.Drawing.Size(416, 90);
            this.grpboxShowHide.TabIndex = 1;
            this.grpboxShowHide.TabStop = false;
            this.grpboxShowHide.Text = "Hide";
            // 
            // chkHideVacGroup
            // 
            this.chkHideVacGroup.AutoSize = true;
            this.chkHideVacGroup.Location = new System.Drawing.Point(7, 68);
            this.chkHideVacGroup.Name = "chkHideVacGroup";
            this.chkHideVacGroup.Size = new System.Drawing.Size(142, 17);
            this.chkHideVacGroup.TabIndex = 2;
            this.chkHideVacGroup.Text = "Hide Voice Authorization";
            this.chkHideVacGroup.UseVisualStyleBackColor = true;
            // 
            // chkHideIdGroup
            // 
            this.chkHideIdGroup.AutoSize = true;
            this.chkHideIdGroup.Location = new System.Drawing.Point(7, 44);
            this.chkHideIdGroup.Name = "chkHideIdGroup";
            this.chkHideIdGroup.Size = new System.Drawing.Size(111, 17);
            this.chkHideIdGroup.TabIndex = 1;
            this.chkHideIdGroup.Text = "Hide Identification";
            this.chkHideIdGroup.UseVisualStyleBackColor = true;
            // 
            // chkHideAddressGroup
            // 
            this.chkHideAddressGroup.AutoSize = true;
            this.chkHideAddressGroup.Location = new System.Drawing.Point(7, 20);
            this.chkHideAddressGroup.Name = "chkHideAddressGroup";
            this.chkHideAddressGroup.Size = new System.Drawing.Size(89, 17);
            this.chkHideAddressGroup.TabIndex = 0;
            this.chkHideAddressGroup.Text = "Hide Address";
            this.chkHideAddressGroup.UseVisualStyleBackColor = true;
            // 
            // grpBoxKeyed
            // 
            this.grpBoxKeyed.Controls.Add(this.chckbxDisableKeyedEntry);
            this.grpBoxKeyed.Controls.Add(this.chkDisableKeyedMasking);
            this.grpBoxKeyed.Location = new System.Drawing.Point(3, 166);
            this.grpBoxKeyed.Name = "grpBoxKeyed";
            this.grpBoxKeyed.Size = new System.Drawing.Size(416, 65);
            this.grpBoxKeyed.TabIndex = 2;
            this.grpBoxKeyed.TabStop = false;
            this.grpBoxKeyed.Text = "Keyed";
            // 
            // chckbxDisableKeyedEntry
            // 
            this.chckbxDisableKeyedEntry.AutoSize = true;
            this.chckbxDisableKeyedEntry.Location = new System.Drawing.Point(6, 19);
            this.chckbxDisableKeyedEntry.Name = "chckbxDisableKeyedEntry";
            this.chckbxDisableKeyedEntry.Size = new System.Drawing.Size(121, 17);
            this.chckbxDisableKeyedEntry.TabIndex = 1;
            this.chckbxDisableKeyedEntry.Text = "Disable Keyed Entry";
            this.chckbxDisableKeyedEntry.UseVisualStyleBackColor = true;
            // 
            // chkDisableKeyedMasking
            // 
            this.chkDisableKeyedMasking.AutoSize = true;
            this.chkDisableKeyedMasking.Location = new System.Drawing.Point(6, 42);
            this.chkDisableKeyedMasking.Name = "chkDisableKeyedMasking";
            this.chkDisableKeyedMasking.Size = new System.Drawing.Size(202, 17);
            this.chkDisableKeyedMasking.TabIndex = 0;
            this.chkDisableKeyedMasking.Text = "Disable Keyed Card Number Masking";
            this.chkDisableKeyedMasking.UseVisualStyleBackColor = true;
            // 
            // StartupPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpBoxKeyed);
            this.Controls.Add(this.grpboxShowHide);
            this.Controls.Add(this.groupBox1);
            this.Name = "StartupPanel";
            this.Size = new System.Drawing.Size(422, 239);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.grpboxShowHide.ResumeLayout(false);
            this.grpboxShowHide.PerformLayout();
            this.grpBoxKeyed.ResumeLayout(false);
            this.grpBoxKeyed.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkPromptForPaymentMethod;
        private System.Windows.Forms.CheckBox chckWarnOnPreAuth;
        private System.Windows.Forms.GroupBox grpboxShowHide;
        private System.Windows.Forms.CheckBox chkHideVacGroup;
        private System.Windows.Forms.CheckBox chkHideIdGroup;
        private System.Windows.Forms.CheckBox chkHideAddressGroup;
        private System.Windows.Forms.GroupBox grpBoxKeyed;
        private System.Windows.Forms.CheckBox chkDisableKeyedMasking;
        private System.Windows.Forms.CheckBox chckbxDisableKeyedEntry;
    }
}
