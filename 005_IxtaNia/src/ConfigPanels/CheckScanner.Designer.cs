namespace IxtaNia.ConfigPanels
{
    partial class CheckScanner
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
            this.grpCheckScannerSettings = new System.Windows.Forms.GroupBox();
            this.lblCheckScannerChoose = new System.Windows.Forms.Label();
            this.cmbCheckScanner = new System.Windows.Forms.ComboBox();
            this.groupBoxCheckScanner = new System.Windows.Forms.GroupBox();
            this.grpCheckScannerSettings.SuspendLayout();
            this.groupBoxCheckScanner.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCheckScannerSettings
            // 
            this.grpCheckScannerSettings.Controls.Add(this.lblCheckScannerChoose);
            this.grpCheckScannerSettings.Location = new System.Drawing.Point(16, 46);
            this.grpCheckScannerSettings.Name = "grpCheckScannerSettings";
            this.grpCheckScannerSettings.Size = new System.Drawing.Size(377, 200);
            this.grpCheckScannerSettings.TabIndex = 1;
            this.grpCheckScannerSettings.TabStop = false;
            this.grpCheckScannerSettings.Text = "Settings";
            // 
            // lblCheckScannerChoose
            // 
            this.lblCheckScannerChoose.Location = new System.Drawing.Point(19, 27);
            this.lblCheckScannerChoose.Name = "lblCheckScannerChoose";
            this.lblCheckScannerChoose.Size = new System.Drawing.Size(339, 13);
            this.lblCheckScannerChoose.TabIndex = 2;
            this.lblCheckScannerChoose.Text = "Please choose a device from the list above.";
            this.lblCheckScannerChoose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCheckScanner
            // 
            this.cmbCheckScanner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCheckScanner.FormattingEnabled = true;
            this.cmbCheckScanner.Location = new System.Drawing.Point(16, 19);
            this.cmbCheckScanner.Name = "cmbCheckScanner";
            this.cmbCheckScanner.Size = new System.Drawing.Size(377, 21);
            this.cmbCheckScanner.TabIndex = 0;
            this.cmbCheckScanner.SelectedIndexChanged += new System.EventHandler(this.cmbCheckScanner_SelectedIndexChanged);
            // 
            // groupBoxCheckScanner
            // 
            this.groupBoxCheckScanner.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxCheckScanner.Controls.Add(this.cmbCheckScanner);
            this.groupBoxCheckScanner.Controls.Add(this.grpCheckScannerSettings);
            this.groupBoxCheckScanner.Location = new System.Drawing.Point(3, 3);
            this.groupBoxCheckScanner.Name = "groupBoxCheckScanner";
            this.groupBoxCheckScanner.Size = new System.Drawing.Size(416, 259);
            this.groupBoxCheckScanner.TabIndex = 4;
            this.groupBoxCheckScanner.TabStop = false;
            this.groupBoxCheckScanner.Text = "Check Scanner";
            // 
            // CheckScanner
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxCheckScanner);
            this.Name = "CheckScanner";
            this.Size = new System.Drawing.Size(422, 262);
            this.grpCheckScannerSettings.ResumeLayout(false);
            this.groupBoxCheckScanner.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCheckScannerSettings;
        private System.Windows.Forms.Label lblCheckScannerChoose;
        private System.Windows.Forms.ComboBox cmbCheckScanner;
        private System.Windows.Forms.GroupBox groupBoxCheckScanner;
    }
}
