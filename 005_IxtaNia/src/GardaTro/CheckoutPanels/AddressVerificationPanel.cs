/*
 * Shows the customer's stored address, has it confirmed on a card-reader terminal or in an
 * on-screen Yes/No box, and then sends a verify-address request through the GardaTro service. Init
 * copies Address1, Address2 and Zip from the parent form's ApplicationStatus into the text boxes.
 * Shown calls the parent form's PerformSubmit as soon as the panel appears. Submit checks the
 * required fields, asks for confirmation, and only when it is given makes a blocking
 * processGardaTro call; failures go to the parent form's AbortDialog. The NewAddressSupplied flag
 * decides whether the edited fields or nulls are sent with the request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.GardaTro.CheckoutPanels
{
	/// <summary>
	/// Checkout page that allows the customer's address to be verified and edited.
	/// </summary>
	class AddressVerificationPanel : UserControl, ICheckoutPanel
    {
        #region Private Variables
        /// <summary>
        /// Set to true when the customer rejects the shown address and never reset in this class,
        /// so every later Submit on this instance sends the text box contents instead of nulls.
        /// </summary>
        private bool NewAddressSupplied;

        private ProgressDlg _progressDlg = null;
        /// <summary>
        /// Service created in the constructor; Submit calls it synchronously, and its
        /// processGardaTroCompleted event is wired to ProcessGardaTroCompleted.
        /// </summary>
        private UIDLLService _client = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupAddressVerification;
        private System.Windows.Forms.FlowLayoutPanel panelAddressLines;
        private System.Windows.Forms.FlowLayoutPanel panelAddress1;
        private System.Windows.Forms.Label labelAddress1;
        internal System.Windows.Forms.TextBox textAddr1;
        private System.Windows.Forms.FlowLayoutPanel panelAddress2;
        private System.Windows.Forms.Label labelAddress2;
        private System.Windows.Forms.TextBox textAddr2;
        private System.Windows.Forms.FlowLayoutPanel flowAddress;
        private System.Windows.Forms.FlowLayoutPanel panelAddressDetails;
        private System.Windows.Forms.FlowLayoutPanel panelZip;
        private System.Windows.Forms.Label labelZip;
        internal System.Windows.Forms.MaskedTextBox textZip;
        #endregion Private Variables

        #region Private Properties
        /// <summary>Returns the current application ID</summary>
        private string ApplicationId { get { return ParentCheckoutForm.ApplicationStatus.ApplicationId; } }

        /// <summary>Returns the current GardaTro Location ID</summary>
        private string LocationId { get { return ParentCheckoutForm.ApplicationStatus.LocationId; } }
        #endregion Private Properties
        
        #region Private Methods
        /// <summary>
        /// References the parent form as an ICheckoutPanelParentForm.  If the parent form is not
        /// an ICheckoutPanelParentForm, null is returned.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm
        {
            // The as-cast yields null when the panel is not hosted on an ICheckoutPanelParentForm;
            // ApplicationId, LocationId, Init, Shown and Submit dereference it without a check, so
            // the panel must be on such a form before they run.
            get { return this.ParentForm as ICheckoutPanelParentForm; }
        }
        #endregion Private Methods

        #region Public Methods

        public SecurePostResult Result
        {
            // This step produces no SecurePostResult, so the property always returns null.
            get { return null; }
        }

        /// <summary>Create new address verification panel</summary>
        public AddressVerificationPanel()
        {
            _client = GardaTroApi.GetService();
            // The completion handler is attached once, when the panel is constructed.
            _client.processGardaTroCompleted += new processGardaTroCompletedEventHandler(ProcessGardaTroCompleted);

            InitializeComponent();
        }

        public void Close()
        {

        }
        
        /// <summary>
        /// Initializes the form with the address held in the application status.
        /// </summary>
        public void Init()
        {
            // Init overwrites any edits in the boxes with the values held in ApplicationStatus.
            textAddr1.Text = ParentCheckoutForm.ApplicationStatus.Address1;
            textAddr2.Text = ParentCheckoutForm.ApplicationStatus.Address2;
            textZip.Text = ParentCheckoutForm.ApplicationStatus.Zip;
        }

        public void Shown()
        {
            // Submission starts without any operator action, so the confirmation prompt appears as
            // soon as the panel is displayed.
            ParentCheckoutForm.PerformSubmit();
        }

        /// <summary>
        /// If a verification terminal is active, prompt for confirmation from the customer;
        /// otherwise ask on screen.
        /// </summary>
        /// <returns>True if the customer confirmed the address.</returns>
        private bool VerifyInformation()
        {
            // Stays false when the customer asks for a change, so the edited form is submitted again.
            bool confirmed = false;

            // Only non-empty fields are listed; for example "1 Main St", "" and "12345" give two
            // lines, Address and Zip, with no Address2 line.
            List<string> details = new List<string>();
            if (!string.IsNullOrEmpty(textAddr1.Text))
                details.Add("Address: " + textAddr1.Text);
            if (!string.IsNullOrEmpty(textAddr2.Text))
                details.Add("Address2: " + textAddr2.Text);
            if (!string.IsNullOrEmpty(textZip.Text))
                details.Add("Zip: " + textZip.Text);

            // TerminalPromptable picks between the card-reader prompt and a local message box.
            if (ParentCheckoutForm.TerminalPromptable)
            {
                if (ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(this, "Prompting for address verification", "Is this address information correct?",
                    details.ToArray()))
                {
                    return true;
                }
                else
                {
                    // Returning false after this notice means Submit sends nothing, and the
                    // operator can edit the fields and submit again.
                    MessageBox.Show(this, "The customer has requested a change to their address information. Please make the appropriate edits.", "Address Change Requested", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    NewAddressSupplied = true;
                }
            }
            else if (MessageBox.Show(this, string.Join(Environment.NewLine, details) + Environment.NewLine + Environment.NewLine + "Is this address information correct?",
                "Address Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }
            else
            {
                // The operator answered No, so the fields are edited and submitted again.
                NewAddressSupplied = true;
            }
            
            // Reached only after a "No" answer; confirmed is never set to true, so this always
            // returns false.
            return confirmed;
        }

        /// <summary>
        /// Performs validation on the form and sends the address verification
        /// to GardaTro.
        /// </summary>
        /// <returns>
        /// True if the address verification was accepted.  False otherwise.
        /// </returns>
        public bool Submit()
        {            
            bool success = false;
                        
            // The && short-circuits, so no confirmation prompt appears while Address1 or Zip fails
            // validation.
            if (ValidateForm() && VerifyInformation())
            {
                // On Success from the verification form, send verification to GardaTro
                ApiInfo apiRequest;

                if (!NewAddressSupplied)
                {
                    // The customer confirmed the address unchanged, so only the location and
                    // application IDs are sent, with null address fields.
                    apiRequest = GardaTroApi.GetVerifyAddressRequest(LocationId, ApplicationId, null, null, null);
                }
                else
                {
                    // After a requested change, the current text box values are sent as the new
                    // address.
                    apiRequest = GardaTroApi.GetVerifyAddressRequest(LocationId, ApplicationId, textAddr1.Text, textAddr2.Text, textZip.Text);
                }
                

                // The call below blocks the UI thread; the cursor is reset afterwards on both the
                // success and the exception path, because the catch does not rethrow.
                this.ParentForm.Cursor = Cursors.WaitCursor;

                string error = null;
                try
                {
                    Logger.Trace("processGardaTro: " + apiRequest.path
                                    + "\n\tData: " + apiRequest.data);

                    responseDetails result = _client.processGardaTro(apiRequest);

                    Logger.Trace("Status: " + result?.status
                            + "\nAdditionalDetails: " + result?.additionaldetails);

                    // A null result fails, and a non-null status must start with "200"; a null
                    // status counts as success. For example, "200 OK" passes and "500 Error"
                    // fails.
                    if (result == null)
                    {
                        error = "Failed to verify address: Empty response!";
                    }
                    else if (result.status != null && !result.status.StartsWith("200"))
                    {
                        error = "Failed to verify address: " + result.status;                        
                    }
                    else
                    {
                        success = true;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("AddressVerificationPanel::Submit: Exception - " + ex.Message);
                    // The exception message becomes the error, so it reaches AbortDialog like an
                    // API failure; success stays false.
                    error = ex.Message;
                }

                this.ParentForm.Cursor = Cursors.Default;

                if (!string.IsNullOrEmpty(error))
                {
                    Logger.Error(error);
                    // On any failure the error text goes to the parent's AbortDialog, and Submit
                    // still returns false.
                    ParentCheckoutForm.AbortDialog(error);
                }
            }

            return success;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Applies the same result checks as Submit for the event-based completion, and also checks
        /// e.Error; the cursor and progress dialog are cleared first, and a successful result needs
        /// no further action.
        /// </summary>
        private void ProcessGardaTroCompleted(object sender, processGardaTroCompletedEventArgs e)
        {
            this.ParentForm.Cursor = Cursors.Default;
            CloseProgressDialog();
            Logger.Trace("Status: " + e.Result?.status
                        + "\nAdditionalDetails: " + e.Result?.additionaldetails);

            string error = null;
            if (e.Error != null)
            {
                error = e.Error.Message;
            }
            else if (e.Result == null)
            {
                error = "Failed to verify address: Empty response!";
            }
            else if (e.Result.status != null && !e.Result.status.StartsWith("200"))
            {
                error = "Failed to verify address: " + e.Result.status;
            }

            if (!string.IsNullOrEmpty(error))
            {
                Logger.Error(error);
                ParentCheckoutForm.AbortDialog(error);
            }
        }

        private void CloseProgressDialog()
        {
            // Nulling the field after Close means a second call does nothing.
            if (_progressDlg != null && !_progressDlg.IsDisposed)
            {
                _progressDlg.Close();
                _progressDlg = null;
            }
        }

        /// <summary>
        /// Validates the data on the form.
        /// </summary>
        /// <returns>
        /// True if all validation passes.  False if the validation fails.
        /// </returns>
        public bool ValidateForm()
        {
            bool success = true;

            // &= rather than && makes both fields get checked, so each gets its own error marker
            // even when the first one fails.
            success &= ValidateReqField(textAddr1, textAddr1);
            success &= ValidateReqField(textZip, textZip);

            return success;
        }

        /// <summary>
        /// Performs validation on the value in the control provided as required and non-empty.
        /// </summary>
        /// <param name="control">The control whose value is being verified.</param>
        /// <param name="errorControl">The control to use for setting the error tooltip.</param>
        /// <returns>
        /// True if the supplied field validates successfully.  False otherwise.
        /// </returns>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            string validationError;

            // The value is trimmed before the required check, so a field holding only spaces is
            // checked as an empty string.
            bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out validationError);
            // Called on every check with this check's message, so each check replaces the
            // control's previous error marker.
            ParentCheckoutForm.FormErrors.SetError(errorControl, validationError);

            return valid;
        }

        #endregion Private Methods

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
        /// Builds a group box that fills the panel and holds flow panels for the two address lines
        /// and the zip; each address box accepts at most 64 characters, and the zip box uses a
        /// five-digit mask with int as its validating type.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupAddressVerification = new System.Windows.Forms.GroupBox();
            this.flowAddress = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddressLines = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAddress1 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAddress1 = new System.Windows.Forms.Label();
            this.textAddr1 = new System.Windows.Forms.TextBox();
            this.panelAddress2 = new System.Windows.Forms.FlowLayoutPanel();
            this.labelAddress2 = new System.Windows.Forms.Label();
            this.textAddr2 = new System.Windows.Forms.TextBox();
            this.panelAddressDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelZip = new System.Windows.Forms.FlowLayoutPanel();
            this.labelZip = new System.Windows.Forms.Label();
            this.textZip = new System.Windows.Forms.MaskedTextBox();
            this.groupAddressVerification.SuspendLayout();
            this.flowAddress.SuspendLayout();
            this.panelAddressLines.SuspendLayout();
            this.panelAddress1.SuspendLayout();
            this.panelAddress2.SuspendLayout();
            this.panelAddressDetails.SuspendLayout();
            this.panelZip.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupAddressVerification
            // 
            this.groupAddressVerification.Controls.Add(this.flowAddress);
            this.groupAddressVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupAddressVerification.Location = new System.Drawing.Point(0, 0);
            this.groupAddressVerification.Name = "groupAddressVerification";
            this.groupAddressVerification.Size = new System.Drawing.Size(280, 160);
            this.groupAddressVerification.TabIndex = 0;
            this.groupAddressVerification.TabStop = false;
            this.groupAddressVerification.Text = "Please verify the address is correct";
            // 
            // flowAddress
            // 
            this.flowAddress.Controls.Add(this.panelAddressLines);
            this.flowAddress.Controls.Add(this.panelAddressDetails);
            this.flowAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowAddress.Location = new System.Drawing.Point(3, 16);
            this.flowAddress.Name = "flowAddress";
            this.flowAddress.Size = new System.Drawing.Size(274, 141);
            this.flowAddress.TabIndex = 18;
            // 
            // panelAddressLines
            // 
            this.panelAddressLines.AutoSize = true;
            this.panelAddressLines.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddressLines.Controls.Add(this.panelAddress1);
            this.panelAddressLines.Controls.Add(this.panelAddress2);
            this.panelAddressLines.Location = new System.Drawing.Point(3, 3);
            this.panelAddressLines.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelAddressLines.Name = "panelAddressLines";
            this.panelAddressLines.Size = new System.Drawing.Size(271, 90);
            this.panelAddressLines.TabIndex = 14;
            // 
            // panelAddress1
            // 
            this.panelAddress1.AutoSize = true;
            this.panelAddress1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddress1.Controls.Add(this.labelAddress1);
            this.panelAddress1.Controls.Add(this.textAddr1);
            this.panelAddress1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAddress1.Location = new System.Drawing.Point(0, 0);
            this.panelAddress1.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddress1.Name = "panelAddress1";
            this.panelAddress1.Size = new System.Drawing.Size(271, 45);
            this.panelAddress1.TabIndex = 10;
            // 
            // labelAddress1
            // 
            this.labelAddress1.AutoSize = true;
            this.labelAddress1.Location = new System.Drawing.Point(3, 3);
            this.labelAddress1.Margin = new System.Windows.Forms.Padding(3);
            this.labelAddress1.Name = "labelAddress1";
            this.labelAddress1.Size = new System.Drawing.Size(45, 13);
            this.labelAddress1.TabIndex = 0;
            this.labelAddress1.Text = "Address";
            // 
            // textAddr1
            // 
            this.textAddr1.Location = new System.Drawing.Point(3, 22);
            this.textAddr1.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textAddr1.MaxLength = 64;
            this.textAddr1.Name = "textAddr1";
            this.textAddr1.Size = new System.Drawing.Size(253, 20);
            this.textAddr1.TabIndex = 0;
            // 
            // panelAddress2
            // 
            this.panelAddress2.AutoSize = true;
            this.panelAddress2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddress2.Controls.Add(this.labelAddress2);
            this.panelAddress2.Controls.Add(this.textAddr2);
            this.panelAddress2.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAddress2.Location = new System.Drawing.Point(0, 45);
            this.panelAddress2.Margin = new System.Windows.Forms.Padding(0);
            this.panelAddress2.Name = "panelAddress2";
            this.panelAddress2.Size = new System.Drawing.Size(193, 45);
            this.panelAddress2.TabIndex = 11;
            // 
            // labelAddress2
            // 
            this.labelAddress2.AutoSize = true;
            this.labelAddress2.Location = new System.Drawing.Point(3, 3);
            this.labelAddress2.Margin = new System.Windows.Forms.Padding(3);
            this.labelAddress2.Name = "labelAddress2";
            this.labelAddress2.Size = new System.Drawing.Size(68, 13);
            this.labelAddress2.TabIndex = 5;
            this.labelAddress2.Text = "Apt / Suite #";
            // 
            // textAddr2
            // 
            this.textAddr2.Location = new System.Drawing.Point(3, 22);
            this.textAddr2.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textAddr2.MaxLength = 64;
            this.textAddr2.Name = "textAddr2";
            this.textAddr2.Size = new System.Drawing.Size(175, 20);
            this.textAddr2.TabIndex = 0;
            // 
            // panelAddressDetails
            // 
            this.panelAddressDetails.AutoSize = true;
            this.panelAddressDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAddressDetails.Controls.Add(this.panelZip);
            this.panelAddressDetails.Location = new System.Drawing.Point(3, 93);
            this.panelAddressDetails.Margin = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.panelAddressDetails.Name = "panelAddressDetails";
            this.panelAddressDetails.Size = new System.Drawing.Size(62, 45);
            this.panelAddressDetails.TabIndex = 17;
            // 
            // panelZip
            // 
            this.panelZip.AutoSize = true;
            this.panelZip.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelZip.Controls.Add(this.labelZip);
            this.panelZip.Controls.Add(this.textZip);
            this.panelZip.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelZip.Location = new System.Drawing.Point(0, 0);
            this.panelZip.Margin = new System.Windows.Forms.Padding(0);
            this.panelZip.Name = "panelZip";
            this.panelZip.Size = new System.Drawing.Size(62, 45);
            this.panelZip.TabIndex = 2;
            // 
            // labelZip
            // 
            this.labelZip.AutoSize = true;
            this.labelZip.Location = new System.Drawing.Point(3, 3);
            this.labelZip.Margin = new System.Windows.Forms.Padding(3);
            this.labelZip.Name = "labelZip";
            this.labelZip.Size = new System.Drawing.Size(22, 13);
            this.labelZip.TabIndex = 6;
            this.labelZip.Text = "Zip";
            // 
            // textZip
            // 
            this.textZip.Location = new System.Drawing.Point(3, 22);
            this.textZip.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.textZip.Mask = "00000";
            this.textZip.Name = "textZip";
            this.textZip.Size = new System.Drawing.Size(44, 20);
            this.textZip.TabIndex = 0;
            this.textZip.ValidatingType = typeof(int);
            // 
            // AddressVerificationPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupAddressVerification);
            this.Name = "AddressVerificationPanel";
            this.Size = new System.Drawing.Size(280, 160);
            this.groupAddressVerification.ResumeLayout(false);
            this.flowAddress.ResumeLayout(false);
            this.flowAddress.PerformLayout();
            this.panelAddressLines.ResumeLayout(false);
            this.panelAddressLines.PerformLayout();
            this.panelAddress1.ResumeLayout(false);
            this.panelAddress1.PerformLayout();
            this.panelAddress2.ResumeLayout(false);
            this.panelAddress2.PerformLayout();
            this.panelAddressDetails.ResumeLayout(false);
            this.panelAddressDetails.PerformLayout();
            this.panelZip.ResumeLayout(false);
            this.panelZip.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
