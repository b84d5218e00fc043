/*
 * A fixed-size dialog, centred on its parent, tells the operator that the customer declined the
 * promotional disclosure terms and asks whether to present them again or void. It has no logic of
 * its own. The caller reads the DialogResult: Retry comes from "Present Terms Again" or the Enter
 * key, and Abort comes from "Void" or the Escape key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.NorleTra
{
    class DisclosureDisagreementDlg : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPartial;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnVoid;
        private PictureBox picWarning;
        private Panel panelQuestion;
        private FlowLayoutPanel panelButtons;
        private Label lblQuestion;

        public DisclosureDisagreementDlg()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ( disposing )
            {
                // Nothing in InitializeComponent assigns components, so it stays null and this
                // branch is skipped.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPartial = new System.Windows.Forms.Label();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnVoid = new System.Windows.Forms.Button();
            this.picWarning = new System.Windows.Forms.PictureBox();
            this.panelQuestion = new System.Windows.Forms.Panel();
            this.lblQuestion = new System.Windows.Forms.Label();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
            this.panelQuestion.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPartial
            // 
            this.lblPartial.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lblPartial.Location = new System.Drawing.Point(58, 14);
            this.lblPartial.Margin = new System.Windows.Forms.Padding(3);
            this.lblPartial.Name = "lblPartial";
            this.lblPartial.Size = new System.Drawing.Size(213, 30);
            this.lblPartial.TabIndex = 0;
            this.lblPartial.Text = "The customer did NOT agree to the promotional disclosure terms.";
            // 
            // btnAccept
            // 
            this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.Retry;
            this.btnAccept.Location = new System.Drawing.Point(6, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(122, 23);
            this.btnAccept.TabIndex = 2;
            this.btnAccept.Text = "Present Terms Again";
            this.btnAccept.UseVisualStyleBackColor = true;
            // 
            // btnVoid
            // 
            this.btnVoid.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.btnVoid.Location = new System.Drawing.Point(134, 3);
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(75, 23);
            this.btnVoid.TabIndex = 3;
            this.btnVoid.Text = "Void";
            this.btnVoid.UseVisualStyleBackColor = true;
            // 
            // picWarning
            // 
            this.picWarning.Image = global::IxtaNia.Properties.Resources.cross;
            this.picWarning.Location = new System.Drawing.Point(12, 12);
            this.picWarning.Name = "picWarning";
            this.picWarning.Size = new System.Drawing.Size(32, 32);
            this.picWarning.TabIndex = 6;
            this.picWarning.TabStop = false;
            // 
            // panelQuestion
            // 
            this.panelQuestion.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.panelQuestion.BackColor = System.Drawing.SystemColors.Window;
            this.panelQuestion.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelQuestion.Controls.Add(this.lblQuestion);
            this.panelQuestion.Controls.Add(this.panelButtons);
            this.panelQuestion.Location = new System.Drawing.Point(-4, 56);
            this.panelQuestion.Name = "panelQuestion";
            this.panelQuestion.Size = new System.Drawing.Size(302, 88);
            this.panelQuestion.TabIndex = 2;
            // 
            // lblQuestion
            // 
            this.lblQuestion.AutoSize = true;
            this.lblQuestion.Location = new System.Drawing.Point(61, 9);
            this.lblQuestion.Margin = new System.Windows.Forms.Padding(3);
            this.lblQuestion.Name = "lblQuestion";
            this.lblQuestion.Size = new System.Drawing.Size(205, 26);
            this.lblQuestion.TabIndex = 0;
            this.lblQuestion.Text = "Would you like to present the terms again,\r\nor void the transaction?";
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnVoid);
            this.panelButtons.Controls.Add(this.btnAccept);
            this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.panelButtons.Location = new System.Drawing.Point(73, 43);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(212, 29);
            this.panelButtons.TabIndex = 1;
            // 
            // DisclosureDisagreementDlg
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnVoid;
            this.ClientSize = new System.Drawing.Size(294, 141);
            this.Controls.Add(this.panelQuestion);
            this.Controls.Add(this.picWarning);
            this.Controls.Add(this.lblPartial);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DisclosureDisagreedDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Disclosure Disagreement";
            ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
            this.panelQuestion.ResumeLayout(false);
            this.panelQuestion.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
