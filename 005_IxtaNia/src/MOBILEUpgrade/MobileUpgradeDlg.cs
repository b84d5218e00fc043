/*
 * Shows a pricing table and terms text from the caller. Upgrade is enabled only while no request
 * is running, the accept box is ticked and an approver name is entered. Clicking it builds a
 * MobileUpgradeInfo from the account, the PIN properties and the trimmed fields, and sends it
 * through a new UIDLLService. _client acts as the busy flag: it is set when the request goes out
 * and cleared by the completion handler, which then closes with Yes or shows the error. The caller
 * sets the public properties before showing the form, because Load and Upgrade read them.
 */
using IxtaNia.com.talmetro.trans;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.MOBILEUpgrade
{
    /// <summary>
    /// The MOBILE upgrade offer: its pricing and terms, which the merchant accepts by ticking the
    /// box and giving the name of whoever approves it. Upgrade sends upgradeToMobile for the
    /// account in QuataTra.Parameters with the Field Sales PIN the offer was fetched with; the
    /// dialog returns Yes once the gateway accepted the upgrade, Cancel otherwise.
    /// </summary>
    internal class MobileUpgradeDlg : Form
    {
        private readonly string _pricingTable;
        /// <summary>
        /// Non-null only while an upgradeToMobile call is running.
        /// </summary>
        private UIDLLService _client;

        private System.ComponentModel.IContainer components = null;
        private Label lblIntro;
        private Label lblPricing;
        private TextBox txtPricing;
        private Label lblTerms;
        private TextBox txtTerms;
        private LinkLabel linkTerms;
        private CheckBox chkAccept;
        private Label lblApprovedBy;
        private TextBox txtApprovedBy;
        private Label lblNotes;
        private TextBox txtNotes;
        private Button btnUpgrade;
        private Button btnCancel;

        public MobileUpgradeDlg(string pricingTable)
        {
            InitializeComponent();
            Icon = Properties.Resources.DraviLio;
            // A null table just shows an empty pricing box.
            _pricingTable = pricingTable ?? string.Empty;

            if (QuataTra.Parameters.TopMost)
            {
                TopMost = true;
            }
        }

        /// <summary>
        /// Sent unchanged as fieldsalespin; nothing here checks it.
        /// </summary>
        public string FieldSalesPIN { get; set; }
        public string TermsAndConditionsText { get; set; }
        public string TermsAndConditionsURL { get; set; }

        private void MobileUpgradeDlg_Load(object sender, EventArgs e)
        {
            // The offer's lines may come with either line ending; the boxes want CR LF.
            txtPricing.Text = ToWindowsLines(_pricingTable);
            txtTerms.Text = ToWindowsLines(TermsAndConditionsText);
            // The link stays hidden when no URL is given, so the click handler only runs with a
            // non-empty URL.
            linkTerms.Text = TermsAndConditionsURL ?? string.Empty;
            linkTerms.Visible = !string.IsNullOrEmpty(TermsAndConditionsURL);
            UpdateUpgradeButton();
        }

        private static string ToWindowsLines(string text)
        {
            // Normalizing to LF first avoids doubling CRs. Example: "a\r\nb\nc" becomes "a\nb\nc"
            // and then "a\r\nb\r\nc".
            return (text ?? string.Empty).Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void UpdateUpgradeButton()
        {
            // Because of the trim, a name made only of spaces does not count. This also limits the
            // Enter key, since Upgrade is the AcceptButton.
            btnUpgrade.Enabled = _client == null && chkAccept.Checked && txtApprovedBy.Text.Trim().Length > 0;
        }

        private void Acceptance_Changed(object sender, EventArgs e)
        {
            UpdateUpgradeButton();
        }

        private void linkTerms_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // A failure to open the URL is only logged, and the dialog stays as it was.
                Process.Start(TermsAndConditionsURL);
            }
            catch (Exception ex)
            {
                Logger.Error("Terms link: " + ex.Message);
            }
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            var info = new MobileUpgradeInfo
            {
                acctid = QuataTra.Parameters.ATSID,
                merchantpin = QuataTra.Parameters.MerchantPIN,
                fieldsalespin = FieldSalesPIN,
                approvedby = txtApprovedBy.Text.Trim(),
                notes = txtNotes.Text.Trim()
            };

            Logger.Trace(string.Format("upgradeToMobile: {0}", info.acctid));

            UseWaitCursor = true;
            _client = new UIDLLService();
            DalvoNo.Settings.CheckFailover(_client);
            _client.upgradeToMobileCompleted += UpgradeToMobileCompleted;
            _client.upgradeToMobileAsync(info);
            // Called after _client is set, so the button turns off and cannot send a second
            // request.
            UpdateUpgradeButton();
        }

        private void UpgradeToMobileCompleted(object sender, upgradeToMobileCompletedEventArgs e)
        {
            // The client is cleared before the error check, so that UpdateUpgradeButton below can
            // re-enable the button for another try.
            _client.Dispose();
            _client = null;
            UseWaitCursor = false;

            string error = null;
            if (e.Error != null)
            {
                Logger.Error(e.Error.Message);
                error = "Unable to reach the MOBILE upgrade service: " + e.Error.Message;
            }
            else if (e.Result == null)
            {
                Logger.Warning("NULL Response");
                error = "The MOBILE upgrade service did not answer.";
            }
            else if (e.Result.status != "Accepted:")
            {
                Logger.Warning("Status: " + e.Result.status);
                // A status other than "Accepted:" is shown to the user as it came back.
                error = e.Result.status;
            }

            if (error == null)
            {
                // Success returns Yes; the Cancel button returns Cancel.
                DialogResult = DialogResult.Yes;
                Close();
            }
            else
            {
                MessageBox.Show(this, error, "MOBILE Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The ticked box and the approver name are kept, so a retry needs only another
                // click.
                UpdateUpgradeButton();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Covers a form disposed while a request is still running.
            if (disposing && _client != null)
            {
                _client.Dispose();
                _client = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The checkbox and the approver box both raise Acceptance_Changed, so the Upgrade button
        /// follows each change to either one.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIntro = new Label();
            this.lblPricing = new Label();
            this.txtPricing = new TextBox();
            this.lblTerms = new Label();
            this.txtTerms = new TextBox();
            this.linkTerms = new LinkLabel();
            this.chkAccept = new CheckBox();
            this.lblApprovedBy = new Label();
            this.txtApprovedBy = new TextBox();
            this.lblNotes = new Label();
            this.txtNotes = new TextBox();
            this.btnUpgrade = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lblIntro
            // 
            this.lblIntro.Location = new Point(12, 9);
            this.lblIntro.Name = "lblIntro";
            this.lblIntro.Size = new Size(456, 30);
            this.lblIntro.TabIndex = 0;
            this.lblIntro.Text = "Upgrading adds MOBILE (text to pay, text to apply and loyalty) to this account. Please review the pricing and the terms below.";
            // 
            // lblPricing
            // 
            this.lblPricing.AutoSize = true;
            this.lblPricing.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblPricing.Location = new Point(12, 44);
            this.lblPricing.Name = "lblPricing";
            this.lblPricing.TabIndex = 1;
            this.lblPricing.Text = "Pricing";
            // 
            // txtPricing
            // 
            this.txtPricing.Location = new Point(12, 62);
            this.txtPricing.Multiline = true;
            this.txtPricing.Name = "txtPricing";
            this.txtPricing.ReadOnly = true;
            this.txtPricing.ScrollBars = ScrollBars.Vertical;
            this.txtPricing.Size = new Size(456, 80);
            this.txtPricing.TabIndex = 2;
            // 
            // lblTerms
            // 
            this.lblTerms.AutoSize = true;
            this.lblTerms.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
            this.lblTerms.Location = new Point(12, 150);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.TabIndex = 3;
            this.lblTerms.Text = "Terms and Conditions";
            // 
            // txtTerms
            // 
            this.txtTerms.Location = new Point(12, 168);
            this.txtTerms.Multiline = true;
            this.txtTerms.Name = "txtTerms";
            this.txtTerms.ReadOnly = true;
            this.txtTerms.ScrollBars = ScrollBars.Vertical;
            this.txtTerms.Size = new Size(456, 120);
            this.txtTerms.TabIndex = 4;
            // 
            // linkTerms
            // 
            this.linkTerms.AutoSize = true;
            this.linkTerms.Location = new Point(12, 294);
            this.linkTerms.Name = "linkTerms";
            this.linkTerms.TabIndex = 5;
            this.linkTerms.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkTerms_LinkClicked);
            // 
            // chkAccept
            // 
            this.chkAccept.AutoSize = true;
            this.chkAccept.Location = new Point(12, 316);
            this.chkAccept.Name = "chkAccept";
            this.chkAccept.TabIndex = 6;
            this.chkAccept.Text = "I accept the pricing and the terms and conditions";
            this.chkAccept.UseVisualStyleBackColor = true;
            this.chkAccept.CheckedChanged += new EventHandler(this.Acceptance_Changed);
            // 
            // lblApprovedBy
            // 
            this.lblApprovedBy.AutoSize = true;
            this.lblApprovedBy.Location = new Point(12, 345);
            this.lblApprovedBy.Name = "lblApprovedBy";
            this.lblApprovedBy.TabIndex = 7;
            this.lblApprovedBy.Text = "Approved by:";
            // 
            // txtApprovedBy
            // 
            this.txtApprovedBy.Location = new Point(90, 342);
            this.txtApprovedBy.MaxLength = 64;
            this.txtApprovedBy.Name = "txtApprovedBy";
            this.txtApprovedBy.Size = new Size(200, 20);
            this.txtApprovedBy.TabIndex = 8;
            this.txtApprovedBy.TextChanged += new EventHandler(this.Acceptance_Changed);
            // 
            // lblNotes
            // 
            this.lblNotes.AutoSize = true;
            this.lblNotes.Location = new Point(12, 371);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.TabIndex = 9;
            this.lblNotes.Text = "Notes:";
            // 
            // txtNotes
            // 
            this.txtNotes.Location = new Point(90, 368);
            this.txtNotes.MaxLength = 255;
            this.txtNotes.Name = "txtNotes";
            this.txtNotes.Size = new Size(378, 20);
            this.txtNotes.TabIndex = 10;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new Point(312, 400);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new Size(75, 23);
            this.btnUpgrade.TabIndex = 11;
            this.btnUpgrade.Text = "Upgrade";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new EventHandler(this.btnUpgrade_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(393, 400);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // MobileUpgradeDlg
            // 
            this.AcceptButton = this.btnUpgrade;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(480, 435);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnUpgrade);
            this.Controls.Add(this.txtNotes);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.txtApprovedBy);
            this.Controls.Add(this.lblApprovedBy);
            this.Controls.Add(this.chkAccept);
            this.Controls.Add(this.linkTerms);
            this.Controls.Add(this.txtTerms);
            this.Controls.Add(this.lblTerms);
            this.Controls.Add(this.txtPricing);
            this.Controls.Add(this.lblPricing);
            this.Controls.Add(this.lblIntro);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MobileUpgradeDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "MOBILE Upgrade";
            this.Load += new EventHandler(this.MobileUpgradeDlg_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
