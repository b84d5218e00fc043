/*
 * Runs a two-step web service lookup for a merchant's add-on product behind a small minimized
 * progress window with no control box, so only code closes it. On Shown it asks UIDLLService for
 * the available product. If the reply is accepted and its first product has plan id 2110,
 * LoadProduct requests that plan's details. The second reply becomes Product, is written to the
 * cache through MerchantAddOnProduct, and the dialog closes with OK; every other outcome is logged
 * and closes it with Abort. Each completion handler picks its next step and posts it with
 * BeginInvoke.
 */
using IxtaNia.com.talmetro.trans;
using IxtaNia.Axiom.Data;
using System;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia.Axiom
{
    // Load the merchant's Add-on Product.
    internal class LoadMerchantAddOnProductDlg : Form
    {
        public string AccountID { get; set; }
        public string SubID { get; set; }
        public string MerchantPIN { get; set; }
        /// <summary>
        /// Stays null unless the dialog closes with OK.
        /// </summary>
        public AddOnProduct Product { get; private set; }

        /// <summary>
        /// One client instance serves both requests; LoadProduct reuses the one created in the
        /// Shown handler.
        /// </summary>
        private UIDLLService _client;

        private System.ComponentModel.IContainer components = null;
        private Label lblStatus;
        private ProgressBar progressBar;

        /// <summary>
        /// The defaults come from QuataTra. The three-argument constructor overwrites them
        /// after this constructor runs.
        /// </summary>
        public LoadMerchantAddOnProductDlg()
            : base()
        {
            Product = null;
            InitializeComponent();
            AccountID = QuataTra.Parameters.ATSID;
            SubID = QuataTra.Parameters.GALVEFENSubID;
            MerchantPIN = QuataTra.Parameters.MerchantPIN;
        }

        /// <summary>
        /// this() runs first and fills the QuataTra defaults, which these assignments then replace.
        /// </summary>
        public LoadMerchantAddOnProductDlg(string acctId, string subId, string merchantPin)
            : this()
        {
            AccountID = acctId;
            SubID = subId;
            MerchantPIN = merchantPin;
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

        private void LoadMerchantProductDlg_Shown(object sender, EventArgs e)
        {
            // SubID may be empty; it is not required here and only changes the cache file name.
            if (String.IsNullOrEmpty(AccountID) || String.IsNullOrEmpty(MerchantPIN))
            {
                // Queued with BeginInvoke so the dialog closes after the Shown handler has
                // returned.
                BeginInvoke(new EventHandler(AbortDialog));
                return;
            }

            var info = new ProductServicesInfo();
            info.acctid = AccountID;
            info.subid = SubID;
            info.merchantpin = MerchantPIN;

            Logger.Trace(String.Format("loadAvailableProduct: {0}/{1}", info.acctid, info.subid));
            
            _client = new UIDLLService();
            _client.loadAvailableProductCompleted += LoadAvailableProductCompleted;
            _client.loadAvailableProductAsync(info);
        }

        private void LoadAvailableProductCompleted(object sender, loadAvailableProductCompletedEventArgs e)
        {
            // Abort is the default; only a fully successful parse replaces it.
            EventHandler next = new EventHandler(AbortDialog);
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
            }
            else
            {
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(e.Result.additionaldetails);
                    // Only the first product node under a Results root is read.
                    var load = xmlDoc.SelectSingleNode("Results/Record/products/product");
                    if (load != null)
                    {
                        var prod = new AddOnProductSummary(load);
                        // Plans other than 2110 are logged and end the dialog with Abort.
                        if (prod.PlanId == "2110")
                        {
                            next = new EventHandler(LoadProduct);
                        }
                        else
                        {
                            Logger.Log("Merchant add-on product not supported.");
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception: " + ex.Message);
                }
            }
            BeginInvoke(next);
        }

        private void LoadProduct(object sender, EventArgs e)
        {
            var info = new ProductServicesInfo();
            info.acctid = AccountID;
            info.subid = SubID;
            info.merchantpin = MerchantPIN;
            // Requests the same plan 2110 that was matched in LoadAvailableProductCompleted.
            info.planid = int.Parse("2110");

            Logger.Trace(String.Format("loadProductFm: {0}/{1}", info.acctid, info.subid));

            _client.loadProductFmCompleted += LoadProductFmCompleted;
            _client.loadProductFmAsync(info);
        }

        private void LoadProductFmCompleted(object sender, loadProductFmCompletedEventArgs e)
        {
            EventHandler next = new EventHandler(AbortDialog);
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
            }
            else
            {
                try
                {
                    var xmlDoc = new XmlDocument();
                    xmlDoc.LoadXml(e.Result.additionaldetails);
                    // This reply nests product directly under Record, without the products wrapper
                    // used by the first call.
                    var load = xmlDoc.SelectSingleNode("Results/Record/product");
                    if (load != null)
                    {
                        // If the AddOnProduct constructor throws, the catch leaves next as Abort.
                        Product = new AddOnProduct(load);
                        // The boolean result is ignored, so a failed cache write still ends with
                        // OK.
                        MerchantAddOnProduct.CacheMerchantAddOnProductXml(load.OuterXml, AccountID, SubID);
                        next = new EventHandler(DialogOK);
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Exception: " + ex.Message);
                }
            }
            BeginInvoke(next);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.lblStatus.Text = "Loading merchant add-ons...";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 28);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(142, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 1;
            // 
            // LoadMerchantAddOnProductDlg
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
            this.Name = "LoadMerchantAddOnProductDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Loading...";
            this.WindowState = System.Windows.Forms.FormWindowState.Minimized;
            this.Shown += new System.EventHandler(this.LoadMerchantProductDlg_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
