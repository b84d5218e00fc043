/*
 * Collects a driver's license number, the issuing state and a photo-ID confirmation, validates
 * them, and sends them to the checkout service. Selecting a state triggers an asynchronous check
 * that disclosure content exists for that state. Errors from every check go to the parent form's
 * shared FormErrors provider. ValidateForm re-checks only that each field is filled and the box is
 * ticked. Submit runs ValidateForm, then calls AddIdentification and stores an accepted result in
 * Result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    internal class IdentificationPanel : UserControl, ICheckoutPanel
    {
        private System.ComponentModel.IContainer components = null;
        private GroupBox grpId;
        private TableLayoutPanel tableIdentification;
        private SensitiveMaskedTextBox txtDLNum;
        private CheckBox chkPhotoId;
        private Label lblDLNum;
        private Label lblDLState;
        private ComboBox listDLState;

        private ICheckoutPanelParentForm ParentCheckoutForm { get { return ParentForm as ICheckoutPanelParentForm; } }
        public SecurePostResult Result { get; private set; }

        public IdentificationPanel()
        {
            InitializeComponent();
            // Items are full state names. Names are converted to or from codes through USStates
            // when the merchant default is set and when submitting.
            listDLState.Items.AddRange(USStates.StateNames);
        }

        public void Init()
        {
            this.Result = null;

            // Setting Text on the drop-down list selects the matching name. That raises
            // SelectedIndexChanged, so the licensing check runs for the merchant's state.
            if (!string.IsNullOrEmpty(DalvoNo.Settings.MerchantInfo.State))
            {
                this.listDLState.Text = USStates.StateName(DalvoNo.Settings.MerchantInfo.State);
            }
        }

        public void Shown()
        {
        }

        public void Close()
        {
        }

        private void txtPhotoIdNumber_Validated(object sender, EventArgs e)
        {
            ValidateDLNumberField(txtDLNum, true);
        }

        /// <summary>
        /// Event handler only: the returned validity is discarded, and only the error shown on the
        /// control matters.
        /// </summary>
        private async void listPhotoIdState_SelectedIndexChangedAsync(object sender, EventArgs e)
        {
            await ValidateDLStateFieldAsync(listDLState, true);
        }

        /// <summary>
        /// Trims before checking, so whitespace alone fails a required field. The trimmed text is
        /// written back only on the optional path, so Submit sends the number as typed.
        /// </summary>
        private bool ValidateDLNumberField(Control control, bool required)
        {
            bool valid = true;
            string value = control.Text.Trim();
            string error = null;
            if (required)
            {
                valid = FieldValidation.ValidateRequired(value, out error);
            }
            else
            {
                if (value != control.Text)
                {
                    control.Text = value;
                }
            }
            // A null error clears any indicator on the control.
            this.ParentCheckoutForm.FormErrors.SetError(control, error);
            return valid;
        }

        private async System.Threading.Tasks.Task<bool> ValidateDLStateFieldAsync(Control control, bool required)
        {
            string value = control.Text;
            string error = null;
            bool valid = true;
            if (required)
            {
                valid = FieldValidation.ValidateRequired(value, out error);
                // An empty selection with no error already shown returns quietly, leaving the
                // control unmarked. Once an error is displayed, the required message replaces it.
                if (!valid && string.IsNullOrEmpty(this.ParentCheckoutForm.FormErrors.GetError(control)))
                {
                    return valid;
                }
            }
            if (valid && !string.IsNullOrEmpty(value))
            {
                string stateCode = USStates.StateAbbr(value);
                try
                {
                    // Null or empty content is treated as not licensed. For example, a state whose
                    // lookup returns "" gets the not-licensed error and valid false.
                    string content = await QuasadexApi.GetDisclosureContent(stateCode, false);
                    valid = !string.IsNullOrEmpty(content);
                    if (!valid)
                    {
                        error = CreditAppTypes.CreditAppDescriptions["CFSS"] + " is not licensed for this state.";
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("Error occurred obtaining DigniFi terms for '" + stateCode + "': " + ex.Message);
                    error = "There was a problem determining if " + CreditAppTypes.CreditAppDescriptions["CFSS"] + " is licensed in " + stateCode + ".";
                    // Clears the selection after a failed lookup, so ValidateForm's required check
                    // fails until a state is chosen again.
                    control.Text = null;
                }
            }
            this.ParentCheckoutForm.FormErrors.SetError(control, error);
            return valid;
        }

        /// <summary>
        /// Synchronous, required-only check used by ValidateForm; it does not repeat the licensing
        /// lookup.
        /// </summary>
        private bool ValidateDLStateField(Control control)
        {
            string value = control.Text;
            string error = null;
            bool valid = FieldValidation.ValidateRequired(value, out error);
            this.ParentCheckoutForm.FormErrors.SetError(control, error);
            return valid;
        }

        /// <summary>
        /// Checks the number, then the state, then the photo-ID box, stopping at the first failure
        /// to focus that control and show one message.
        /// </summary>
        public bool ValidateForm()
        {
            bool valid = false;
            if (!ValidateDLNumberField(this.txtDLNum, true))
            {
                this.txtDLNum.Focus();
                MessageBox.Show(ParentForm,
                    "Please correct the indicated fields to continue.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!ValidateDLStateField(listDLState))
            {
                this.listDLState.Focus();
                MessageBox.Show(ParentForm,
                    "Please correct the indicated fields to continue.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else if (!this.chkPhotoId.Checked)
            {
                this.chkPhotoId.Focus();
                MessageBox.Show(ParentForm,
                    "Please verify the customer's ID and check the checkbox.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                valid = true;
            }
            return valid;
        }

        public bool Submit()
        {
            bool successful = false;
            if (ValidateForm())
            {
                // The parent's order and transaction ids tie this identification to the current
                // checkout.
                SecurePostQuasadex service = new SecurePostQuasadex();
                service.OrderId = ParentCheckoutForm.OrderId;
                service.TransactionId = ParentCheckoutForm.TransactionId;
                string stateCode = USStates.StateAbbr(listDLState.Text);

                ParentForm.Cursor = Cursors.WaitCursor;
                bool result = service.AddIdentification(txtDLNum.Text, stateCode);
                ParentForm.Cursor = Cursors.Default;

                // false means the call itself failed and LastError explains why. A completed call
                // can still be declined through Result.Accepted.
                if (!result)
                {
                    EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + service.LastError);
                    MessageBox.Show(ParentForm,
                        service.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
                else if (!service.Result.Accepted)
                {
                    string msg = service.Result.MessageOrReason ?? "Unable to add identification at this time.";
                    MessageBox.Show(ParentForm,
                        msg, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtDLNum.Focus();
                }
                else
                {
                    // Result is set only on acceptance; Init clears it for the next use.
                    this.Result = service.Result;
                    successful = true;
                }
            }
            return successful;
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
        /// Table rows in order: number label, number box, state label, state list, then the
        /// confirmation box filling the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpId = new GroupBox();
            this.tableIdentification = new TableLayoutPanel();
            this.chkPhotoId = new CheckBox();
            this.lblDLNum = new Label();
            this.txtDLNum = new SensitiveMaskedTextBox();
            this.lblDLState = new Label();
            this.listDLState = new ComboBox();
            this.grpId.SuspendLayout();
            this.tableIdentification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpId
            // 
            this.grpId.Controls.Add(this.tableIdentification);
            this.grpId.Dock = DockStyle.Top;
            this.grpId.Location = new Point(0, 0);
            this.grpId.Name = "grpId";
            this.grpId.Size = new Size(280, 195);
            this.grpId.TabIndex = 0;
            this.grpId.TabStop = false;
            this.grpId.Text = "Identification";
            // 
            // tableIdentification
            // 
            this.tableIdentification.ColumnCount = 1;
            this.tableIdentification.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableIdentification.Controls.Add(this.chkPhotoId, 0, 4);
            this.tableIdentification.Controls.Add(this.lblDLState, 0, 2);
            this.tableIdentification.Controls.Add(this.lblDLNum, 0, 0);
            this.tableIdentification.Controls.Add(this.txtDLNum, 0, 1);
            this.tableIdentification.Controls.Add(this.listDLState, 0, 3);
            this.tableIdentification.Dock = DockStyle.Fill;
            this.tableIdentification.Location = new Point(3, 16);
            this.tableIdentification.Name = "tableIdentification";
            this.tableIdentification.RowCount = 5;
            this.tableIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableIdentification.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
            this.tableIdentification.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableIdentification.Size = new Size(274, 176);
            this.tableIdentification.TabIndex = 0;
            // 
            // chkPhotoId
            // 
            this.chkPhotoId.Anchor = AnchorStyles.Top;
            this.chkPhotoId.CheckAlign = ContentAlignment.TopLeft;
            this.chkPhotoId.Location = new Point(34, 99);
            this.chkPhotoId.Name = "chkPhotoId";
            this.chkPhotoId.Size = new Size(206, 45);
            this.chkPhotoId.TabIndex = 4;
            this.chkPhotoId.Text = "I &verify that the person who presented the identification is the same person pictured and applying for the loan.";
            this.chkPhotoId.UseVisualStyleBackColor = true;
            // 
            // lblDLNum
            // 
            this.lblDLNum.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new Point(3, 7);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new Size(118, 13);
            this.lblDLNum.TabIndex = 2;
            this.lblDLNum.Text = "Driver License &Number:";
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new Point(3, 23);
            this.txtDLNum.MaxLength = 64;
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new Size(132, 20);
            this.txtDLNum.TabIndex = 3;
            this.txtDLNum.Validated += new EventHandler(this.txtPhotoIdNumber_Validated);
            // 
            // lblDLState
            // 
            this.lblDLState.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblDLState.AutoSize = true;
            this.lblDLState.Location = new Point(3, 53);
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.Size = new Size(106, 13);
            this.lblDLState.TabIndex = 2;
            this.lblDLState.Text = "Driver License &State:";
            // 
            // listDLState
            // 
            this.listDLState.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listDLState.FormattingEnabled = true;
            this.listDLState.Location = new Point(3, 69);
            this.listDLState.Name = "listDLState";
            this.listDLState.Size = new Size(132, 21);
            this.listDLState.TabIndex = 1;
            this.listDLState.SelectedIndexChanged += new EventHandler(this.listPhotoIdState_SelectedIndexChangedAsync);
            // 
            // IdentificationPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.grpId);
            this.Name = "IdentificationPanel";
            this.Size = new Size(280, 212);
            this.grpId.ResumeLayout(false);
            this.tableIdentification.ResumeLayout(false);
            this.tableIdentification.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
