namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// Panel for one option only, AllowMousePhoneSig in DalvoNo.Settings.
    /// </summary>
    internal class MouseSigPadCfgPanel : DeviceConfigurationPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chckbxPhoneSig;

        public MouseSigPadCfgPanel()
		{
			this.InitializeComponent();
        }

        private void MouseSigPadCfgPanel_Load(object sender, System.EventArgs e)
        {
            // If the stored value differs from the unchecked default, this assignment raises
            // CheckedChanged, which writes the same value back.
            this.chckbxPhoneSig.Checked = DalvoNo.Settings.AllowMousePhoneSig;
        }

        private void chckbxPhoneSig_CheckedChanged(object sender, System.EventArgs e)
        {
            // The setting changes on every toggle; this panel never calls Save itself.
            DalvoNo.Settings.AllowMousePhoneSig = this.chckbxPhoneSig.Checked;
        }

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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.chckbxPhoneSig = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // chckbxPhoneSig
            // 
            this.chckbxPhoneSig.AutoSize = true;
            this.chckbxPhoneSig.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chckbxPhoneSig.Location = new System.Drawing.Point(3, 3);
            this.chckbxPhoneSig.Name = "chckbxPhoneSig";
            this.chckbxPhoneSig.Size = new System.Drawing.Size(181, 17);
            this.chckbxPhoneSig.TabIndex = 9;
            this.chckbxPhoneSig.Text = "Provide Phone Signature Option:";
            this.chckbxPhoneSig.UseVisualStyleBackColor = true;
            this.chckbxPhoneSig.CheckedChanged += new System.EventHandler(this.chckbxPhoneSig_CheckedChanged);
            // 
            // MouseSigPadCfgPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.chckbxPhoneSig);
            this.Name = "MouseSigPadCfgPanel";
            this.Size = new System.Drawing.Size(350, 128);
            this.Load += new System.EventHandler(this.MouseSigPadCfgPanel_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
		#endregion
    }
}
