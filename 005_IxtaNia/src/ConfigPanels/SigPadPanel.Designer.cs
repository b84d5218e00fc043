namespace IxtaNia.ConfigPanels
{
    partial class SigPadPanel
    {
        private System.ComponentModel.IContainer components = null;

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
            this.grpBoxGlobal = new System.Windows.Forms.GroupBox();
            this.checkBoxSigRequired = new System.Windows.Forms.CheckBox();
            this.grpSignaturePadSettings = new System.Windows.Forms.GroupBox();
            this.lblSignaturePadChoose = new System.Windows.Forms.Label();
            this.cmbSignaturePad = new System.Windows.Forms.ComboBox();
            this.groupBoxSigPad = new System.Windows.Forms.GroupBox();
            this.grpBoxGlobal.SuspendLayout();
            this.grpSignaturePadSettings.SuspendLayout();
            this.groupBoxSigPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpBoxGlobal
            // 
            this.grpBoxGlobal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grpBoxGlobal.Controls.Add(this.checkBoxSigRequired);
            this.grpBoxGlobal.Location = new System.Drawing.Point(3, 268);
            this.grpBoxGlobal.Name = "grpBoxGlobal";
            this.grpBoxGlobal.Size = new System.Drawing.Size(416, 42);
            this.grpBoxGlobal.TabIndex = 6;
            this.grpBoxGlobal.TabStop = false;
            this.grpBoxGlobal.Text = "Global Settings";
            // 
            // checkBoxSigRequired
            // 
            this.checkBoxSigRequired.AutoSize = true;
            this.checkBoxSigRequired.Location = new System.Drawing.Point(6, 19);
            this.checkBoxSigRequired.Name = "checkBoxSigRequired";
            this.checkBoxSigRequired.Size = new System.Drawing.Size(147, 17);
            this.checkBoxSigRequired.TabIndex = 0;
            this.checkBoxSigRequired.Text = "Always Require Signature";
            this.checkBoxSigRequired.UseVisualStyleBackColor = true;
            // 
            // grpSignaturePadSettings
            // 
            this.grpSignaturePadSettings.Controls.Add(this.lblSignaturePadChoose);
            this.grpSignaturePadSettings.Location = new System.Drawing.Point(20, 45);
            this.grpSignaturePadSettings.Name = "grpSignaturePadSettings";
            this.grpSignaturePadSettings.Size = new System.Drawing.Size(377, 200);
            this.grpSignaturePadSettings.TabIndex = 1;
            this.grpSignaturePadSettings.TabStop = false;
            this.grpSignaturePadSettings.Text = "Settings";
            // 
            // lblSignaturePadChoose
            // 
            this.lblSignaturePadChoose.Location = new System.Drawing.Point(19, 27);
            this.lblSignaturePadChoose.Name = "lblSignaturePadChoose";
            this.lblSignaturePadChoose.Size = new System.Drawing.Size(339, 13);
            this.lblSignaturePadChoose.TabIndex = 2;
            this.lblSignaturePadChoose.Text = _msgChooseDevice;
            this.lblSignaturePadChoose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbSignaturePad
            // 
            this.cmbSignaturePad.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSignaturePad.FormattingEnabled = true;
            this.cmbSignaturePad.Location = new System.Drawing.Point(20, 18);
            this.cmbSignaturePad.Name = "cmbSignaturePad";
            this.cmbSignaturePad.Size = new System.Drawing.Size(377, 21);
            this.cmbSignaturePad.TabIndex = 0;
            this.cmbSignaturePad.SelectedIndexChanged += new System.EventHandler(this.cmbSignaturePad_SelectedIndexChanged);
            // 
            // groupBoxSigPad
            // 
            this.groupBoxSigPad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxSigPad.Controls.Add(this.grpSignaturePadSettings);
            this.groupBoxSigPad.Controls.Add(this.cmbSignaturePad);
            this.groupBoxSigPad.Location = new System.Drawing.Point(3, 3);
            this.groupBoxSigPad.Name = "groupBoxSigPad";
            this.groupBoxSigPad.Size = new System.Drawing.Size(416, 259);
            this.groupBoxSigPad.TabIndex = 5;
            this.groupBoxSigPad.TabStop = false;
            this.groupBoxSigPad.Text = "Signature Pad";
            // 
            // SigPadPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxSigPad);
            this.Controls.Add(this.grpBoxGlobal);
            this.Name = "SigPadPanel";
            this.Size = new System.Drawing.Size(422, 314);
            this.grpBoxGlobal.ResumeLayout(false);
            this.grpBoxGlobal.PerformLayout();
            this.grpSignaturePadSettings.ResumeLayout(false);
            this.groupBoxSigPad.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpBoxGlobal;
        private System.Windows.Forms.CheckBox checkBoxSigRequired;
        private System.Windows.Forms.GroupBox grpSignaturePadSettings;
        private System.Windows.Forms.Label lblSignaturePadChoose;
        private System.Windows.Forms.ComboBox cmbSignaturePad;
        private System.Windows.Forms.GroupBox groupBoxSigPad;
    }
}
