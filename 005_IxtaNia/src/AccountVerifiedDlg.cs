/*
 * Shows the merchant details from DalvoNo.Settings.MerchantInfo as one trimmed line per non-blank
 * field, with city, state and ZIP joined on one line. The caller shows the dialog, then reads
 * UpdateReceiptInfo, which combines the check box's enabled and checked states.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Confirms a verified merchant account (ConfigDlg's Verify) and shows the merchant details the
    /// gateway returned. UpdateReceiptInfo tells whether the user wants those details on the
    /// receipt, replacing what the Receipt panel holds.
    /// </summary>
    internal class AccountVerifiedDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private PictureBox picIcon;
        private Label lblVerified;
        private Label lblMerchant;
        private CheckBox chkUpdateReceiptInfo;
        private Button btnOK;

        public AccountVerifiedDlg()
        {
            InitializeComponent();
            Icon = Properties.Resources.DraviLio;
            picIcon.Image = Properties.Resources.accept;

            GwMerchantInfo info = DalvoNo.Settings.MerchantInfo;
            lblMerchant.Text = MerchantText(info);
            // With nothing to put on the receipt there is nothing to offer.
            chkUpdateReceiptInfo.Enabled = !string.IsNullOrEmpty(info.Name);
            // The box starts checked whenever it is enabled, so pressing OK without touching it
            // accepts the details.
            chkUpdateReceiptInfo.Checked = chkUpdateReceiptInfo.Enabled;

            if (QuataTra.Parameters.TopMost)
            {
                TopMost = true;
            }
        }

        /// <summary>
        /// True when the receipt's merchant name, address and phone are to be replaced with the
        /// verified account's.
        /// </summary>
        public bool UpdateReceiptInfo => chkUpdateReceiptInfo.Enabled && chkUpdateReceiptInfo.Checked;

        private static string MerchantText(GwMerchantInfo info)
        {
            var sb = new StringBuilder();
            AppendLine(sb, info.Name);
            AppendLine(sb, info.Address1);
            AppendLine(sb, info.Address2);
            // For example, City " Akron ", State "OH" and Zip "44301" give "Akron, OH 44301". With
            // no city this gives "OH 44301".
            string cityStateZip = (info.City ?? string.Empty).Trim();
            if (!string.IsNullOrEmpty(info.State))
            {
                cityStateZip += (cityStateZip.Length > 0 ? ", " : string.Empty) + info.State.Trim();
            }
            if (!string.IsNullOrEmpty(info.Zip))
            {
                // With no city or state, this leaves a leading space, as in " 44301"; AppendLine
                // trims it off.
                cityStateZip += " " + info.Zip.Trim();
            }
            AppendLine(sb, cityStateZip);
            AppendLine(sb, info.Phone);
            return sb.ToString();
        }

        private static void AppendLine(StringBuilder sb, string text)
        {
            // Whitespace-only fields are skipped, so missing parts leave no blank lines in the
            // label.
            if (!string.IsNullOrEmpty(text) && text.Trim().Length > 0)
            {
                sb.AppendLine(text.Trim());
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// btnOK is both AcceptButton and CancelButton, so Enter and Esc each close the dialog with
        /// OK.
        /// </summary>
        private void InitializeComponent()
        {
            this.picIcon = new PictureBox();
            this.lblVerified = new Label();
            this.lblMerchant = new Label();
            this.chkUpdateReceiptInfo = new CheckBox();
            this.btnOK = new Button();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.Location = new Point(12, 12);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new Size(32, 32);
            this.picIcon.SizeMode = PictureBoxSizeMode.CenterImage;
            this.picIcon.TabStop = false;
            // 
            // lblVerified
            // 
            this.lblVerified.AutoSize = true;
            this.lblVerified.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            this.lblVerified.Location = new Point(52, 12);
            this.lblVerified.Name = "lblVerified";
            this.lblVerified.TabIndex = 0;
            this.lblVerified.Text = "Your account has been verified.";
            // 
            // lblMerchant
            // 
            this.lblMerchant.Location = new Point(52, 36);
            this.lblMerchant.Name = "lblMerchant";
            this.lblMerchant.Size = new Size(260, 80);
            this.lblMerchant.TabIndex = 1;
            // 
            // chkUpdateReceiptInfo
            // 
            this.chkUpdateReceiptInfo.AutoSize = true;
            this.chkUpdateReceiptInfo.Location = new Point(52, 122);
            this.chkUpdateReceiptInfo.Name = "chkUpdateReceiptInfo";
            this.chkUpdateReceiptInfo.TabIndex = 2;
            this.chkUpdateReceiptInfo.Text = "Use these details on the receipt";
            this.chkUpdateReceiptInfo.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(237, 150);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // AccountVerifiedDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnOK;
            this.ClientSize = new Size(324, 185);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.chkUpdateReceiptInfo);
            this.Controls.Add(this.lblMerchant);
            this.Controls.Add(this.lblVerified);
            this.Controls.Add(this.picIcon);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountVerifiedDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Account Verification";
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
