namespace IxtaNia
{
    partial class AvailableHardwarePanel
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
            this.lblSize = new System.Windows.Forms.Label();
            this.btnDownload = new System.Windows.Forms.Button();
            this.lblDlSize = new System.Windows.Forms.Label();
            this.lblNewDeviceName = new System.Windows.Forms.Label();
            this.lblSupportAvail = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Location = new System.Drawing.Point(18, 68);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(30, 13);
            this.lblSize.TabIndex = 9;
            this.lblSize.Text = "Size:";
            // 
            // btnDownload
            // 
            this.btnDownload.Location = new System.Drawing.Point(122, 91);
            this.btnDownload.Name = "btnDownload";
            this.btnDownload.Size = new System.Drawing.Size(104, 23);
            this.btnDownload.TabIndex = 8;
            this.btnDownload.Text = "Download && Install";
            this.btnDownload.UseVisualStyleBackColor = true;
            this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
            // 
            // lblDlSize
            // 
            this.lblDlSize.AutoSize = true;
            this.lblDlSize.Location = new System.Drawing.Point(54, 68);
            this.lblDlSize.Name = "lblDlSize";
            this.lblDlSize.Size = new System.Drawing.Size(42, 13);
            this.lblDlSize.TabIndex = 7;
            this.lblDlSize.Text = "[dl-size]";
            // 
            // lblNewDeviceName
            // 
            this.lblNewDeviceName.AutoSize = true;
            this.lblNewDeviceName.Location = new System.Drawing.Point(18, 44);
            this.lblNewDeviceName.Name = "lblNewDeviceName";
            this.lblNewDeviceName.Size = new System.Drawing.Size(74, 13);
            this.lblNewDeviceName.TabIndex = 6;
            this.lblNewDeviceName.Text = "[device-name]";
            // 
            // lblSupportAvail
            // 
            this.lblSupportAvail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSupportAvail.AutoSize = true;
            this.lblSupportAvail.Location = new System.Drawing.Point(8, 18);
            this.lblSupportAvail.Name = "lblSupportAvail";
            this.lblSupportAvail.Size = new System.Drawing.Size(313, 13);
            this.lblSupportAvail.TabIndex = 5;
            this.lblSupportAvail.Text = "To use the listed device, please download and install the add-on.";
            // 
            // AvailableHardwarePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.btnDownload);
            this.Controls.Add(this.lblDlSize);
            this.Controls.Add(this.lblNewDeviceName);
            this.Controls.Add(this.lblSupportAvail);
            this.Name = "AvailableHardwarePanel";
            this.Size = new System.Drawing.Size(339, 128);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        internal System.Windows.Forms.Label lblDlSize;
        internal System.Windows.Forms.Label lblNewDeviceName;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.Button btnDownload;
        private System.Windows.Forms.Label lblSupportAvail;
    }
}
