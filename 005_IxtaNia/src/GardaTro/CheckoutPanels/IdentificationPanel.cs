/*
 * Lets the operator pick which type of customer ID was checked, from a list fetched from GardaTro
 * when the panel is built. The constructor first gets a location token through loadLocation, which
 * returns XML. It then requests the identification types, which come back as JSON, adds a
 * placeholder entry at the top and binds the list to the combo box. Submit requires a real entry,
 * sends its identification_id through SecurePostGardaTro.AddIdentification with the parent form's
 * OrderId and TransactionId, and keeps the accepted result in Result. GardaTroToken is fetched
 * only while it is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.GardaTro.CheckoutPanels
{
	/// <summary>
	/// Checkout page that allows the type of customer ID checked to be selected.
	/// </summary>
	class IdentificationPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Holds the locationid text read from the loadLocation XML and is passed as the token when
        /// the identification list is requested.
        /// </summary>
        private string GardaTroToken;
        private UIDLLService Client;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpId;
        private System.Windows.Forms.TableLayoutPanel tableIdentification;
        private System.Windows.Forms.Label lblIDType;
        private System.Windows.Forms.ComboBox listIDType;

        /// <summary>
        /// References the parent form as an ICheckoutPanelParentForm.  If the parent form is not
        /// an ICheckoutPanelParentForm, null is returned.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm
        {
            get { return this.ParentForm as ICheckoutPanelParentForm; }
        }

        public  SecurePostResult Result
        {
            get;
            private set;
        }

        /// <summary>Create new identification panel</summary>
        public IdentificationPanel()
        {
            InitializeComponent();

            // Client has to be set before GetIdentifications, which uses it for both service
            // calls.
            Client = GardaTroApi.GetService();

            List<GardaTroApi.GardaTroIdentification> idTypes;
            string error;
            // Both service calls run synchronously inside the constructor, so creating the panel
            // blocks until they return.
            idTypes = GetIdentifications(out error);

            // The list is bound only on a clean fetch; otherwise the combo box stays empty,
            // SelectedIndex stays -1, and ValidateForm rejects every Submit.
            if (idTypes != null && string.IsNullOrEmpty(error) && idTypes != null)
            {
                // Index 0 holds the placeholder with id "0", which ValidateForm treats as no
                // selection.
                idTypes.Insert(0, new GardaTroApi.GardaTroIdentification()
                {
                    identification_id = "0",
                    identification_name = "Please Choose An ID Type..."
                });

                listIDType.DataSource = idTypes;
                listIDType.DisplayMember = "identification_name";

                // Set after binding, because DropDownWidth measures the items that are bound at
                // that moment.
                listIDType.DropDownWidth = DropDownWidth(listIDType);
            }
        }

        /// <summary>
        /// Sets each item's ToString text, not its DisplayMember value, on a temporary Label and
        /// returns the largest PreferredWidth in pixels, or 0 when there are no items.
        /// </summary>
        private int DropDownWidth(ComboBox myCombo)
        {
            int maxWidth = 0, temp = 0;

            Label label1 = new Label();

            foreach (var obj in myCombo.Items)
            {
                label1.Text = obj.ToString();
                temp = label1.PreferredWidth;

                if (temp > maxWidth)
                {
                    maxWidth = temp;
                }
            }

            label1.Dispose();

            return maxWidth;
        }

        private List<GardaTroApi.GardaTroIdentification> GetIdentifications(out string error)
        {
            List<GardaTroApi.GardaTroIdentification> idTypes = null;
            try
            {
                // The identification request is made only when a location token is available;
                // otherwise RetrieveLocationId's error is passed out and null is returned.
                if (RetrieveLocationId(out error))
                {
                    ApiInfo apiRequest = GardaTroApi.GetGetIdentificationsRequest(GardaTroToken);

                    this.Cursor = Cursors.WaitCursor;

                    Logger.Trace("processGardaTro: " + apiRequest.path);

                    responseDetails result = Client.processGardaTro(apiRequest);

                    Logger.Trace("Status: " + result?.status
                                + "\nAdditionalDetails: " + result?.additionaldetails);

                    // The status rule matches AddressVerificationPanel: a null status passes, and
                    // any other status must start with "200"; an empty body is also treated as a
                    // failure.
                    if (result == null)
                    {
                        error = "Failed to retrieve identifications: Empty response!";
                    }
                    else if (result.status != null && !result.status.StartsWith("200"))
                    {
                        error = "Failed to retrieve identifications: " + result.status;
                    }
                    else if (string.IsNullOrEmpty(result.additionaldetails))
                    {
                        error = "Failed to retrieve identifications: Empty response details!";
                    }
                    else
                    {
                        try
                        {
                            System.Web.Script.Serialization.JavaScriptSerializer JavaSerializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                            // Expects a JSON array of objects whose keys match the
                            // GardaTroIdentification property names. A JSON null yields null.
                            idTypes = JavaSerializer.Deserialize<List<GardaTroApi.GardaTroIdentification>>(result.additionaldetails);
                            // A JSON null makes Deserialize return null, which is reported as a
                            // parse failure.
                            if (idTypes == null)
                            {
                                error = "Failed to parse GardaTro response";
                            }
                        }
                        catch (Exception ex)
                        {
                            // A parse exception is only logged, so error stays null and null is
                            // returned; the constructor's null check then leaves the list unbound.
                            Logger.Error(ex);
                        }
                    }

                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception ex)
            {
                // Any exception from the location or identification calls becomes the error;
                // idTypes is returned as it stands, which is null unless deserialization had
                // already finished.
                error = ex.Message;
                Logger.Error(ex);
            }

            return idTypes;
        }

        private bool RetrieveLocationId(out string error)
        {
            bool success = true;
            error = null;

            // A token kept from an earlier call skips loadLocation and returns true with no error.
            if (string.IsNullOrEmpty(GardaTroToken))
            {
                MerchantInfo merchant = new MerchantInfo();
                merchant.acctid = QuataTra.Parameters.ATSID;
                merchant.subid = QuataTra.Parameters.GALVEFENSubID;
                merchant.merchantpin = QuataTra.Parameters.MerchantPIN;
                merchant.authnet = "EZPY";

                responseDetails result = Client.loadLocation(merchant);
                if (result == null)
                {
                    error = "Failed to retrieve LocationId: Empty response!";
                    success = false;
                }
                else if (result.status != null && !result.status.StartsWith("Accepted:"))
                {
                    error = "Failed to retrieve LocationId: " + result.status;
                    success = false;
                }
                else if (string.IsNullOrEmpty(result.additionaldetails))
                {
                    error = "Failed to retrieve LocationId: Empty response details!";
                    success = false;
                }
                else
                {
                    // Read GardaTro location id from the XML response
                    System.Xml.XmlDocument R = new System.Xml.XmlDocument();
                    R.LoadXml(result.additionaldetails);
                    // The token is read from the path Results/Record/locationid; if that node is
                    // absent, reading InnerText throws, and GetIdentifications' catch turns that
                    // into its error.
                    System.Xml.XmlNode n = R.SelectSingleNode("/Results/Record/locationid");
                    GardaTroToken = n.InnerText;
                }
            }

            return success;
        }

        /// <summary>
        /// Initializes the form by clearing any previous result.
        /// </summary>
        public void Init()
        {
            // Clearing Result means an acceptance from an earlier pass cannot carry over into this
            // one.
            Result = null;
        }

        public void Shown()
        {

        }

        public void Close()
        {

        }

        /// <summary>
        /// Performs validation on the data supplied on this form.  If validation fails, this.Submit is
        /// aborted.
        /// </summary>
        /// <returns>
        /// True if all validation passes.  False otherwise.
        /// </returns>
        public bool ValidateForm()
        {
            // Both -1 (nothing bound or selected) and 0 (the placeholder) are rejected.
            if (listIDType.SelectedIndex <= 0)
            {
                MessageBox.Show(this.ParentForm, "An ID check is required in order to proceed.", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Performs submission operations for this form.
        /// 
        /// First, the associated ValidateForm function for this form will be executed to ensure
        /// no required information was omitted.
        /// 
        /// If validation passes, we will attempt to update the SecurePost gateway with the data supplied.  If
        /// this action is successful, we will return success.
        /// </summary>
        /// <returns>Success if submission is considered successful.  False if not.</returns>
        public bool Submit()
        {
            bool success = false;
            if (ValidateForm())
            {
                SecurePostGardaTro securePost = new SecurePostGardaTro();
                securePost.OrderId = ParentCheckoutForm.OrderId;
                securePost.TransactionId = ParentCheckoutForm.TransactionId;

                string idType;
                GardaTroApi.GardaTroIdentification item = listIDType.SelectedItem as GardaTroApi.GardaTroIdentification;
                // An empty id is sent when the selected item is not an GardaTroIdentification.
                idType = item != null? item.identification_id : string.Empty;

                // The wait cursor covers the AddIdentification gateway call.
                this.ParentForm.Cursor = Cursors.WaitCursor;
                bool addSuccess = securePost.AddIdentification(idType);
                this.ParentForm.Cursor = Cursors.Default;

                // If the call fails, it is logged and LastError is shown; a rejected result shows
                // its reason or a default text and moves focus back to the list; only an accepted
                // result is stored.
                if (!addSuccess)
                {
                    EventLogger.Error("GardaTroCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + securePost.LastError);
                    MessageBox.Show(this.ParentForm, securePost.LastError, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!securePost.Result.Accepted)
                {
                    string message = securePost.Result.MessageOrReason ?? "Unable to add identification at this time.";

                    MessageBox.Show(this.ParentForm, message, this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);

                    listIDType.Focus();
                }
                else
                {
                    // Result is set only on acceptance, so it stays null otherwise, as Init leaves
                    // it.
                    Result = securePost.Result;

                    success = true;
                }
            }

            return success;
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a label above the combo box in a one-column table; the DropDownList style
        /// limits input to the bound entries.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpId = new System.Windows.Forms.GroupBox();
            this.tableIdentification = new System.Windows.Forms.TableLayoutPanel();
            this.lblIDType = new System.Windows.Forms.Label();
            this.listIDType = new System.Windows.Forms.ComboBox();
            this.grpId.SuspendLayout();
            this.tableIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpId
            // 
            this.grpId.Controls.Add(this.tableIdentification);
            this.grpId.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpId.Location = new System.Drawing.Point(0, 0);
            this.grpId.Name = "grpId";
            this.grpId.Size = new System.Drawing.Size(280, 195);
            this.grpId.TabIndex = 0;
            this.grpId.TabStop = false;
            this.grpId.Text = "Identification";
            // 
            // tableIdentification
            // 
            this.tableIdentification.ColumnCount = 1;
            this.tableIdentification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 274F));
            this.tableIdentification.Controls.Add(this.lblIDType, 0, 0);
            this.tableIdentification.Controls.Add(this.listIDType, 0, 1);
            this.tableIdentification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableIdentification.Location = new System.Drawing.Point(3, 16);
            this.tableIdentification.Name = "tableIdentification";
            this.tableIdentification.RowCount = 2;
            this.tableIdentification.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableIdentification.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableIdentification.Size = new System.Drawing.Size(274, 176);
            this.tableIdentification.TabIndex = 0;
            // 
            // lblIDType
            // 
            this.lblIDType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblIDType.AutoSize = true;
            this.lblIDType.Location = new System.Drawing.Point(3, 3);
            this.lblIDType.Margin = new System.Windows.Forms.Padding(3);
            this.lblIDType.Name = "lblIDType";
            this.lblIDType.Size = new System.Drawing.Size(256, 26);
            this.lblIDType.TabIndex = 2;
            this.lblIDType.Text = "An identification check is required. Please select the type of ID checked from the list below.";
            // 
            // listIDType
            // 
            this.listIDType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listIDType.FormattingEnabled = true;
            this.listIDType.Location = new System.Drawing.Point(3, 35);
            this.listIDType.Name = "listIDType";
            this.listIDType.Size = new System.Drawing.Size(165, 21);
            this.listIDType.TabIndex = 1;
            // 
            // IdentificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpId);
            this.Name = "IdentificationPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.grpId.ResumeLayout(false);
            this.tableIdentification.ResumeLayout(false);
            this.tableIdentification.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
