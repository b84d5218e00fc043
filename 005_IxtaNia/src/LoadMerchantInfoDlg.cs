using IxtaNia.com.talmetro.trans;
using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Loads the merchant info of an account from the gateway (loadMerchantInfo3) while showing a
    /// small progress window, caches it and makes it the settings' merchant data
    /// (DalvoNo.Settings.MerchantInfo and the card ID, credit application and customer types).
    /// OK when the account was accepted; otherwise Abort, with DalvoNo.Settings.ValidMerchant
    /// false when the gateway turned the account down.
    /// </summary>
    internal class LoadMerchantInfoDlg : Form
    {
        public string AccountID { get; set; }
        public string SubID { get; set; }
        public string MerchantPIN { get; set; }

        private UIDLLService _client;

        private System.ComponentModel.IContainer components = null;
        private Label lblStatus;
        private ProgressBar progressBar;

        /// <summary>
        /// The defaults come from QuataTra; the callers set the account they want checked.
        /// </summary>
        public LoadMerchantInfoDlg()
            : base()
        {
            InitializeComponent();
            AccountID = QuataTra.Parameters.ATSID;
            SubID = QuataTra.Parameters.GALVEFENSubID;
            MerchantPIN = QuataTra.Parameters.MerchantPIN;
        }

        private void CloseDialog(DialogResult r)
        {
            DialogResult = r;
            Close();
        }

        private void AbortDialog(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.Abort);
        }

        private void DialogOK(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.OK);
        }

        private void LoadMerchantInfoDlg_Shown(object sender, EventArgs e)
        {
            // Without an account or PIN, no request is made. The close is posted so it runs after
            // the Shown handler returns.
            if (String.IsNullOrEmpty(AccountID) || String.IsNullOrEmpty(MerchantPIN))
            {
                BeginInvoke(new EventHandler(AbortDialog));
                return;
            }

            var info = new MerchantInfo();
            info.acctid = AccountID;
            info.subid = SubID;
            info.merchantpin = MerchantPIN;

            Logger.Trace(String.Format("loadMerchantInfo3: {0}/{1}", info.acctid, info.subid));

            _client = new UIDLLService();
            DalvoNo.Settings.CheckFailover(_client);
            _client.loadMerchantInfo3Completed += LoadMerchantInfo3Completed;
            _client.loadMerchantInfo3Async(info, info);
        }

        /// <summary>
        /// The reply's additional details are the merchant info XML (see LoadMerchantInfo). It is
        /// cached for the account and then read into the settings from the cache, as at start-up.
        /// A failure to reach the service leaves ValidMerchant as it was; a refused account or
        /// unreadable info clears it.
        /// </summary>
        private void LoadMerchantInfo3Completed(object sender, loadMerchantInfo3CompletedEventArgs e)
        {
            EventHandler next = new EventHandler(AbortDialog);
            MerchantInfo info = (MerchantInfo)e.UserState;
            if (e.Error != null)
            {
                Logger.Error(e.Error.Message);
            }
            else if (e.Result == null)
            {
                Logger.Warning("NULL Response");
            }
            else if (e.Result.status != "Accepted:")
            {
                Logger.Warning("Status: " + e.Result.status);
                DalvoNo.Settings.ValidMerchant = false;
            }
            else if (LoadMerchantInfo.CacheMerchantInfo(e.Result.additionaldetails, info.acctid, info.subid) &&
                     DalvoNo.Settings.LoadCachedMerchantInfoSettings(info.acctid, info.subid))
            {
                next = new EventHandler(DialogOK);
            }
            else
            {
                Logger.Warning("Merchant info not usable for " + info.acctid);
                DalvoNo.Settings.ValidMerchant = false;
            }
            // This is deferred, so the close runs after this handler has returned.
            BeginInvoke(next);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && _client != null)
            {
                _client.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblStatus = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(12, 9);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(142, 13);
            this.lblStatus.TabIndex = 0;
            this.lblStatus.Text = "Loading merchant info...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 28);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(142, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // LoadMerchantInfoDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(166, 60);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadMerchantInfoDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loading...";
            this.Shown += new System.EventHandler(this.LoadMerchantInfoDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
