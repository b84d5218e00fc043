namespace IxtaNia.ConfigPanels
{
    partial class HardwarePanel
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
            this.grpCardReaderSettings = new System.Windows.Forms.GroupBox();
            this.lblCardReaderChoose = new System.Windows.Forms.Label();
            this.cmbCardReader = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.grpCardReaderSettings.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpCardReaderSettings
            // 
            this.grpCardReaderSettings.Controls.Add(this.lblCardReaderChoose);
            this.grpCardReaderSettings.Location = new System.Drawing.Point(20, 46);
            this.grpCardReaderSettings.Name = "grpCardReaderSettings";
            this.grpCardReaderSettings.Size = new System.Drawing.Size(377, 200);
            this.grpCardReaderSettings.TabIndex = 1;
            this.grpCardReaderSettings.TabStop = false;
            this.grpCardReaderSettings.Text = "Settings";
            // 
            // lblCardReaderChoose
            // 
            this.lblCardReaderChoose.Location = new System.Drawing.Point(19, 27);
            this.lblCardReaderChoose.Name = "lblCardReaderChoose";
            this.lblCardReaderChoose.Size = new System.Drawing.Size(339, 13);
            this.lblCardReaderChoose.TabIndex = 3;
            this.lblCardReaderChoose.Text = "Please choose a device from the list above.";
            this.lblCardReaderChoose.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbCardReader
            // 
            this.cmbCardReader.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardReader.FormattingEnabled = true;
            this.cmbCardReader.Location = new System.Drawing.Point(20, 19);
            this.cmbCardReader.Name = "cmbCardReader";
            this.cmbCardReader.Size = new System.Drawing.Size(377, 21);
            this.cmbCardReader.TabIndex = 0;
            this.cmbCardReader.SelectedIndexChanged += new System.EventHandler(this.cmbCardReader_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.grpCardReaderSettings);
            this.groupBox1.Controls.Add(this.cmbCardReader);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(416, 259);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Hardware";
            // 
            // HardwarePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "HardwarePanel";
            this.Size = new System.Drawing.Size(422, 275);
            this.grpCardReaderSettings.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpCardReaderSettings;
        private System.Windows.Forms.Label lblCardReaderChoose;
        private System.Windows.Forms.ComboBox cmbCardReader;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
