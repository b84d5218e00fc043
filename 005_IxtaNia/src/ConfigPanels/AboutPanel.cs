using IxtaNia.com.talmetro.trans;
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia.ConfigPanels
{
    /// <summary>
    /// About page: the library's name, version and copyright, and the account's MOBILE status.
    /// An account that may be upgraded gets a Field Sales PIN box and an Upgrade button, which
    /// fetches the upgrade's pricing and terms (loadMobileUpgradeInfo) and hands them to
    /// ConfigDlg through UpgradeToMobile. The account used is the one typed on the Account page,
    /// followed through its ATSIDUpdate and MerchantPINUpdate events.
    /// </summary>
    internal class AboutPanel : UserControl, IConfigPanel
    {
        /// <summary>
        /// What the gateway offers for a MOBILE upgrade, as loadMobileUpgradeInfo returned it,
        /// with the Field Sales PIN it was asked with.
        /// </summary>
        public class UpgradeToMobileEventArgs : EventArgs
        {
            /// <summary>
            /// Taken from the request's user state, so it is the PIN that was sent, not whatever
            /// the box holds when the reply arrives.
            /// </summary>
            public string FieldSalesPIN { get; set; }
            /// <summary>
            /// Each of the three text values is empty when its element is missing from the record.
            /// </summary>
            public string PricingTable { get; set; }
            public string TermsText { get; set; }
            public string TermsURL { get; set; }
        }

        private string _name;
        /// <summary>
        /// Starts as the saved ATSID, then is replaced with the trimmed, upper-cased value each
        /// time the Account page raises ATSIDUpdate.
        /// </summary>
        private string _accountId;
        /// <summary>
        /// Starts as the saved Merchant PIN and is replaced with the trimmed value on each
        /// MerchantPINUpdate.
        /// </summary>
        private string _merchantPin;
        /// <summary>
        /// Set only while an upgrade request is outstanding.
        /// </summary>
        private UIDLLService _client;

        private System.ComponentModel.IContainer components = null;
        private PictureBox picLogo;
        private Label lblProduct;
        private Label lblVersion;
        private Label lblCopyright;
        private GroupBox grpboxMobile;
        private Label lblMobileStatus;
        private Label lblFieldSalesPIN;
        private TextBox txtFieldSalesPIN;
        private Button btnUpgrade;

        public event EventHandler<UpgradeToMobileEventArgs> UpgradeToMobile;

        public AboutPanel(string Name)
        {
            InitializeComponent();

            _name = Name;
            Init();
        }

        private void Init()
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string title = assembly.GetName().Name;
            AssemblyProductAttribute productAttribute = (AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute));
            AssemblyCopyrightAttribute copyrightAttribute = (AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyCopyrightAttribute));

            picLogo.Image = Properties.Resources.DraviLio_32;
            // The product attribute wins when present and non-empty. Otherwise the assembly's
            // simple name is shown.
            lblProduct.Text = productAttribute != null && !string.IsNullOrEmpty(productAttribute.Product) ? productAttribute.Product : title;
            lblVersion.Text = "Version " + DalvoNo.VersionNumber.ToString();
            lblCopyright.Text = copyrightAttribute != null ? copyrightAttribute.Copyright : string.Empty;

            // Saved values are used, so Upgrade works before anything on the Account page is
            // edited.
            _accountId = QuataTra.Parameters.ATSID;
            _merchantPin = QuataTra.Parameters.MerchantPIN;

            UpdateMobileUpgradeDisplay();
        }

        /// <summary>
        /// Shows the MOBILE status of the merchant info now in the settings; called again after
        /// the account was verified or upgraded.
        /// </summary>
        public void UpdateMobileUpgradeDisplay()
        {
            GwMerchantInfo info = DalvoNo.Settings.MerchantInfo;
            // MobileFlag false with MobileUpgradeAllowed true gives true. MobileFlag true gives
            // false whatever the other flag is, so an enabled account never shows the PIN box.
            bool canUpgrade = !info.MobileFlag && info.MobileUpgradeAllowed;

            if (info.MobileFlag)
            {
                lblMobileStatus.Text = "MOBILE is enabled for this account.";
            }
            else if (canUpgrade)
            {
                lblMobileStatus.Text = "This account can be upgraded to MOBILE.";
            }
            else
            {
                lblMobileStatus.Text = "MOBILE is not enabled for this account.";
            }

            lblFieldSalesPIN.Visible = canUpgrade;
            txtFieldSalesPIN.Visible = canUpgrade;
            btnUpgrade.Visible = canUpgrade;
            // Keeps the button disabled while a request is out, even if this is called again
            // mid-request.
            btnUpgrade.Enabled = canUpgrade && _client == null;
        }

        public void AccountPanel_ATSIDUpdate(object sender, string e)
        {
            // Null becomes empty, then trim and upper-case: " ab12 " becomes "AB12".
            _accountId = (e ?? string.Empty).Trim().ToUpper();
        }

        public void AccountPanel_MerchantPINUpdate(object sender, string e)
        {
            _merchantPin = (e ?? string.Empty).Trim();
        }

        private void btnUpgrade_Click(object sender, EventArgs e)
        {
            string fieldSalesPin = txtFieldSalesPIN.Text.Trim();

            // The account is checked before the PIN, so a missing account is reported first.
            if (string.IsNullOrEmpty(_accountId) || string.IsNullOrEmpty(_merchantPin))
            {
                MessageBox.Show(this, "Enter the Account ID and Merchant PIN on the Account page first.",
                    "MOBILE Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (string.IsNullOrEmpty(fieldSalesPin))
            {
                // Focus is set before the modal box, so input is back in the PIN field once it
                // closes.
                txtFieldSalesPIN.Focus();
                MessageBox.Show(this, "Field Sales PIN required.", "MOBILE Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            var info = new MobileUpgradeInfo
            {
                acctid = _accountId,
                merchantpin = _merchantPin,
                fieldsalespin = fieldSalesPin
            };

            Logger.Trace(string.Format("loadMobileUpgradeInfo: {0}", info.acctid));

            // One request at a time; the button comes back when the answer is in.
            btnUpgrade.Enabled = false;
            UseWaitCursor = true;
            _client = new UIDLLService();
            DalvoNo.Settings.CheckFailover(_client);
            // The handler is attached before the call starts, so the completion is not missed.
            _client.loadMobileUpgradeInfoCompleted += LoadMobileUpgradeInfoCompleted;
            // The request object is also passed as the user state, so the completed handler gets
            // back the exact values sent.
            _client.loadMobileUpgradeInfoAsync(info, info);
        }

        /// <summary>
        /// The reply's details hold one Results/Record with pricingtable, termstext and termsurl.
        /// </summary>
        private void LoadMobileUpgradeInfoCompleted(object sender, loadMobileUpgradeInfoCompletedEventArgs e)
        {
            // The client is released and the busy state cleared first, on every outcome, so the
            // button works again after a failure too.
            _client.Dispose();
            _client = null;
            UseWaitCursor = false;
            btnUpgrade.Enabled = true;

            MobileUpgradeInfo info = (MobileUpgradeInfo)e.UserState;
            string error = null;
            UpgradeToMobileEventArgs args = null;

            // The first failing check sets the error text. args stays null in every failing
            // branch.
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
                error = e.Result.status;
            }
            else
            {
                try
                {
                    var xmlDoc = new XmlDocument();
                    // With no resolver, the load does not fetch external DTDs or entities.
                    xmlDoc.XmlResolver = null;
                    xmlDoc.LoadXml(e.Result.additionaldetails);
                    // The path is taken from the document node, so the root element must be named
                    // Results.
                    XmlNode record = xmlDoc.SelectSingleNode("Results/Record");
                    if (record != null)
                    {
                        args = new UpgradeToMobileEventArgs
                        {
                            FieldSalesPIN = info.fieldsalespin,
                            PricingTable = record.SelectSingleNode("pricingtable")?.InnerText ?? string.Empty,
                            TermsText = record.SelectSingleNode("termstext")?.InnerText ?? string.Empty,
                            TermsURL = record.SelectSingleNode("termsurl")?.InnerText ?? string.Empty
                        };
                    }
                    else
                    {
                        error = "The MOBILE upgrade details are missing.";
                    }
                }
                catch (Exception ex)
                {
                    // Covers malformed XML in additionaldetails as well as any other failure while
                    // reading the record.
                    Logger.Error("Exception: " + ex.Message);
                    error = "The MOBILE upgrade details could not be read.";
                }
            }

            if (args != null)
            {
                UpgradeToMobile?.Invoke(this, args);
            }
            else
            {
                // error is non-null here, because every branch that leaves args null also sets it.
                MessageBox.Show(this, error, "MOBILE Upgrade", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region IConfigPanel Members

        public string UpdateParameters()
        {
            // Nothing on this page is a setting.
            return string.Empty;
        }

        public string PerformValidation()
        {
            return string.Empty;
        }

        public string GetName()
        {
            return _name;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // A request still outstanding when the page is disposed has its client disposed here.
            if (disposing && _client != null)
            {
                _client.Dispose();
                _client = null;
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The Field Sales PIN box masks its input with the system password character.
        /// </summary>
        private void InitializeComponent()
        {
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblVersion = new System.Windows.Forms.Label();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.grpboxMobile = new System.Windows.Forms.GroupBox();
            this.lblMobileStatus = new System.Windows.Forms.Label();
            this.lblFieldSalesPIN = new System.Windows.Forms.Label();
            this.txtFieldSalesPIN = new System.Windows.Forms.TextBox();
            this.btnUpgrade = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            this.grpboxMobile.SuspendLayout();
            this.SuspendLayout();
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(9, 9);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(32, 32);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picLogo.TabStop = false;
            // 
            // lblProduct
            // 
            this.lblProduct.AutoSize = true;
            this.lblProduct.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lblProduct.Location = new System.Drawing.Point(50, 9);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.TabIndex = 0;
            this.lblProduct.Text = "Product";
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.lblVersion.Location = new System.Drawing.Point(50, 30);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 1;
            this.lblVersion.Text = "Version";
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblCopyright.Location = new System.Drawing.Point(50, 48);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.TabIndex = 2;
            // 
            // grpboxMobile
            // 
            this.grpboxMobile.Controls.Add(this.lblMobileStatus);
            this.grpboxMobile.Controls.Add(this.lblFieldSalesPIN);
            this.grpboxMobile.Controls.Add(this.txtFieldSalesPIN);
            this.grpboxMobile.Controls.Add(this.btnUpgrade);
            this.grpboxMobile.Location = new System.Drawing.Point(3, 75);
            this.grpboxMobile.Name = "grpboxMobile";
            this.grpboxMobile.Size = new System.Drawing.Size(416, 76);
            this.grpboxMobile.TabIndex = 3;
            this.grpboxMobile.TabStop = false;
            this.grpboxMobile.Text = "MOBILE";
            // 
            // lblMobileStatus
            // 
            this.lblMobileStatus.AutoSize = true;
            this.lblMobileStatus.Location = new System.Drawing.Point(6, 19);
            this.lblMobileStatus.Name = "lblMobileStatus";
            this.lblMobileStatus.TabIndex = 0;
            // 
            // lblFieldSalesPIN
            // 
            this.lblFieldSalesPIN.AutoSize = true;
            this.lblFieldSalesPIN.Location = new System.Drawing.Point(6, 47);
            this.lblFieldSalesPIN.Name = "lblFieldSalesPIN";
            this.lblFieldSalesPIN.TabIndex = 1;
            this.lblFieldSalesPIN.Text = "Field Sales PIN:";
            // 
            // txtFieldSalesPIN
            // 
            this.txtFieldSalesPIN.Location = new System.Drawing.Point(94, 44);
            this.txtFieldSalesPIN.Name = "txtFieldSalesPIN";
            this.txtFieldSalesPIN.Size = new System.Drawing.Size(100, 20);
            this.txtFieldSalesPIN.TabIndex = 2;
            this.txtFieldSalesPIN.UseSystemPasswordChar = true;
            // 
            // btnUpgrade
            // 
            this.btnUpgrade.Location = new System.Drawing.Point(210, 42);
            this.btnUpgrade.Name = "btnUpgrade";
            this.btnUpgrade.Size = new System.Drawing.Size(120, 23);
            this.btnUpgrade.TabIndex = 3;
            this.btnUpgrade.Text = "Upgrade to MOBILE";
            this.btnUpgrade.UseVisualStyleBackColor = true;
            this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
            // 
            // AboutPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxMobile);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.picLogo);
            this.Name = "AboutPanel";
            this.Size = new System.Drawing.Size(422, 156);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            this.grpboxMobile.ResumeLayout(false);
            this.grpboxMobile.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
