/*
 * A dialog with no click handlers: each button carries a DialogResult, so pressing it closes a
 * modal dialog with OK or Cancel. Enter and Esc pick the same two buttons through AcceptButton and
 * CancelButton.
 */
using System;
using System.Windows.Forms;

namespace Updater
{
    //--------------------------------------------------------------------------------
    // Warning shown before files that are in use get replaced: OK goes on with the update, Cancel stops it
    class CloseAppsWarningDlg : Form
    {
        //--------------------------------------------------------------------------------
        private PictureBox picWarning;
        private Label lblWarning;
        private Button btnOK;
        private Button btnCancel;

        //--------------------------------------------------------------------------------
        public CloseAppsWarningDlg()
        {
            // The designer code sets no window icon, so it is taken from the resources here.
            InitializeComponent();

            // Icon
            this.Icon = Properties.Resources.DraviLio_Updater;
        }

        //--------------------------------------------------------------------------------
        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.lblWarning = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.SuspendLayout();
            // 
            // picWarning
            // 
            this.picWarning.Image = global::Updater.Properties.Resources.alert;
            this.picWarning.Location = new System.Drawing.Point(16, 18);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(21, 20);
            this.picWarning.TabIndex = 0;
            this.picWarning.TabStop = false;
            // 
            // lblWarning
            // 
            this.lblWarning.Location = new System.Drawing.Point(45, 18);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(411, 52);
            this.lblWarning.TabIndex = 1;
            this.lblWarning.Text = "Files to be updated are in use.\r\nPlease close all applications that use them, then click OK to continue.";
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(248, 83);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 28);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(356, 83);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 28);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // CloseAppsWarningDlg
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 125);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblWarning);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CloseAppsWarningDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Close Applications";
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
