/*
 * Runs the e-sign consent step of a GardaTro checkout inside a parent form that implements
 * ICheckoutPanelParentForm. Init picks the view from the parent's TerminalPromptable flag, and
 * Shown queues LoadEsignAgreement, which fetches the agreement text once through the GardaTro
 * service and caches it. In terminal mode the customer's answer is read through the parent's card
 * reader manager; in screen mode the cashier's Yes radio sends the acknowledgement. A successful
 * acknowledgement stores the parent's application status in Result, which Submit checks. Refusals
 * and failures lead to a retry prompt, a cancel or an abort of the parent dialog.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Extensions;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia.GardaTro.CheckoutPanels
{
    /// <summary>
    /// Checkout step of a GardaTro loan waiting for the customer's e-sign consent (EZP100): the
    /// lender's e-sign agreement is fetched and shown, on the terminal when it can prompt (the
    /// customer accepts there) or on screen (the cashier records the customer's Yes/No). A Yes is
    /// acknowledged to the lender and the loan status is loaded again.
    /// </summary>
    internal class EsignPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// One service instance is used for both the agreement fetch and the acknowledgement.
        /// </summary>
        private readonly UIDLLService _client;
        /// <summary>
        /// The cached agreement text; while it is null or empty the next load calls the service
        /// again, so a terminal retry after a refusal reuses the fetched text.
        /// </summary>
        private string _esignAgreement;

        private readonly TableLayoutPanel tableLayoutPanel1;
        private readonly RichTextBox txtEsign;
        private readonly RadioButton radioButtonYes;
        private readonly RadioButton radioButtonNo;
        private readonly Label lblWaiting;

        /// <summary>
        /// Null unless the hosting form implements the interface, so the members below that use it
        /// need the panel hosted first.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;
        /// <summary>
        /// Both IDs are read from the parent's current ApplicationStatus on each use, so they
        /// follow any reload of the status.
        /// </summary>
        private string ApplicationId => ParentCheckoutForm.ApplicationStatus.ApplicationId;
        private string LocationId => ParentCheckoutForm.ApplicationStatus.LocationId;

        /// <summary>
        /// Null until AcknowledgeEsign succeeds; it then holds the parent's application status from
        /// that moment.
        /// </summary>
        public SecurePostResult Result { get; private set; }

        public EsignPanel()
        {
            Result = null;
            _client = GardaTroApi.GetService();

            SuspendLayout();
            txtEsign = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window };
            radioButtonYes = new RadioButton { Text = "Yes", AutoSize = true };
            radioButtonNo = new RadioButton { Text = "No", AutoSize = true };
            radioButtonYes.CheckedChanged += RadioButtonYes_CheckedChanged;
            radioButtonNo.CheckedChanged += RadioButtonNo_CheckedChanged;
            FlowLayoutPanel answers = new FlowLayoutPanel { AutoSize = true, Dock = DockStyle.Fill };
            answers.Controls.Add(radioButtonYes);
            answers.Controls.Add(radioButtonNo);
            // Row 0 (the agreement text) takes all remaining height; the question and the Yes/No
            // row size to their content.
            tableLayoutPanel1 = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 1, RowCount = 3 };
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            tableLayoutPanel1.Controls.Add(txtEsign, 0, 0);
            tableLayoutPanel1.Controls.Add(new Label { Text = "Does the customer consent to the E-Sign Agreement?", AutoSize = true }, 0, 1);
            tableLayoutPanel1.Controls.Add(answers, 0, 2);
            lblWaiting = new Label
            {
                Dock = DockStyle.Fill,
                TextAlign = ContentAlignment.MiddleCenter,
                Text = "The E-Sign Agreement has been presented\r\non the terminal.\r\n\r\nWaiting for customer input..."
            };
            // Both the table and the waiting label fill the panel; Init makes exactly one of them
            // visible.
            Controls.Add(tableLayoutPanel1);
            Controls.Add(lblWaiting);
            Size = new Size(280, 212);
            ResumeLayout(false);
        }

        public void Init()
        {
            lblWaiting.Visible = ParentCheckoutForm.TerminalPromptable;
            tableLayoutPanel1.Visible = !ParentCheckoutForm.TerminalPromptable;
        }

        public void Shown()
        {
            // Posted with BeginInvoke so the fetch and the terminal prompt run after the Shown
            // handling has returned and the panel is on screen.
            BeginInvoke(new EventHandler(LoadEsignAgreement));
        }

        public void Close()
        {
        }

        public bool ValidateForm()
        {
            // The error is attached to the No radio whenever neither option is chosen.
            if (!radioButtonYes.Checked && !radioButtonNo.Checked)
            {
                ParentCheckoutForm.FormErrors.SetError(radioButtonNo, "Please choose an option.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// On the terminal a successful acknowledgement already reloaded the status; on screen the
        /// Yes radio acknowledged it, and No asks to retry or ends the checkout.
        /// </summary>
        public bool Submit()
        {
            // In terminal mode this returns true without checking Result.
            if (ParentCheckoutForm.TerminalPromptable)
                return true;
            if (!ValidateForm())
                return false;
            // A No never lets the step pass: Cancel in the retry prompt cancels the dialog, and
            // Retry leaves the panel open.
            if (radioButtonNo.Checked)
            {
                ParentCheckoutForm.FormErrors.Clear();
                if (!PromptForRetry())
                    ParentCheckoutForm.CancelDialog();
                return false;
            }
            // A Yes passes only if the acknowledgement stored a Result; a failed acknowledgement
            // has already aborted the dialog.
            return Result != null;
        }

        /// <summary>The agreement text; null with error set when it could not be had.</summary>
        private string GenerateEsignAgreement(out string error)
        {
            error = null;
            try
            {
                ApiInfo request = GardaTroApi.GetGenerateEsignRequest(LocationId);
                Logger.Trace("processGardaTro: " + request.path);
                responseDetails response = _client.processGardaTro(request);
                Logger.Trace($"Status: {response?.status}\nAdditionalDetails: {response?.additionaldetails}");
                // Checks run in order: no response, a status not starting with "200" (a null
                // status passes this check), empty details, then the JSON body; for example,
                // status "404 Not Found" gives "Failed to retrieve document: 404 Not Found".
                if (response == null)
                    error = "Failed to retrieve document: Empty response!";
                else if (response.status != null && !response.status.StartsWith("200"))
                    error = "Failed to retrieve document: " + response.status;
                else if (string.IsNullOrEmpty(response.additionaldetails))
                    error = "Failed to retrieve document: Empty response details!";
                else
                {
                    GardaTroApi.GenerateEsignResponse esign = new GardaTroApi.GenerateEsignResponse().FromJSON<GardaTroApi.GenerateEsignResponse>(response.additionaldetails);
                    if (esign == null || string.IsNullOrEmpty(esign.esign_text))
                        error = "No document received";
                    else
                        return esign.esign_text;
                }
            }
            catch (Exception ex)
            {
                // Exceptions become the error text and are logged, so the caller sees a null
                // result with error set instead of an exception.
                error = ex.Message;
                Logger.Error(ex);
            }
            return null;
        }

        private void LoadEsignAgreement(object sender, EventArgs e)
        {
            string error = null;
            // The service is called only when nothing is cached; on the cached path error stays
            // null and the failure branch is skipped.
            if (string.IsNullOrEmpty(_esignAgreement))
            {
                ParentForm.Cursor = Cursors.WaitCursor;
                _esignAgreement = GenerateEsignAgreement(out error);
                ParentForm.Cursor = Cursors.Default;
            }
            if (!string.IsNullOrEmpty(error))
            {
                string message = "There was a problem generating the E-Sign agreement (" + error + ").\n" + CreditFacility.CreditAppUtil.SUPPORT_CONTACT_ERROR;
                Logger.Error(error);
                // Retry queues another load attempt; Cancel or closing the box cancels the parent
                // dialog.
                if (MessageBox.Show(ParentForm, message, ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry)
                    BeginInvoke(new EventHandler(LoadEsignAgreement));
                else
                    ParentCheckoutForm.CancelDialog();
                return;
            }

            // In screen mode the text is shown and the radio handlers take over from here.
            if (!ParentCheckoutForm.TerminalPromptable)
            {
                txtEsign.Text = _esignAgreement;
                return;
            }

            bool accepted;
            // Only accepted is examined afterwards; the error text from the prompt is not used.
            ParentCheckoutForm.CardReaderMgr.PromptTermsAgreement(this, _esignAgreement, out accepted, out error);
            if (accepted)
            {
                // The status is reloaded only after a successful acknowledgement; on failure
                // AcknowledgeEsign has already aborted the dialog.
                if (AcknowledgeEsign())
                    ParentCheckoutForm.ReloadApplicationStatus();
            }
            else if (PromptForRetry())
                BeginInvoke(new EventHandler(LoadEsignAgreement));
            else
                ParentCheckoutForm.CancelDialog();
        }

        /// <summary>Tells the lender the customer consented; a failure aborts the checkout.</summary>
        private bool AcknowledgeEsign()
        {
            string error = null;
            try
            {
                ApiInfo request = GardaTroApi.GetAcknowledgeEsignRequest(LocationId, ApplicationId);
                Logger.Trace("processGardaTro: " + request.path + "\n\tData: " + request.data);
                ParentForm.Cursor = Cursors.WaitCursor;
                responseDetails response = _client.processGardaTro(request);
                ParentForm.Cursor = Cursors.Default;
                // Unlike the fetch, a null status counts as an error here and is reported as
                // "Empty status".
                if (response == null)
                    error = "Empty response";
                else if (response.status == null || !response.status.StartsWith("200"))
                    error = response.status ?? "Empty status";
            }
            catch (Exception ex)
            {
                error = ex.Message;
                Logger.Error(ex);
            }
            if (!string.IsNullOrEmpty(error))
            {
                ParentCheckoutForm.AbortDialog("There was a problem confirming the E-Sign agreement (" + error + ").\n" + CreditFacility.CreditAppUtil.SUPPORT_CONTACT_ERROR);
                return false;
            }
            // Result is set only on this path, which is what lets Submit accept a Yes.
            Result = ParentCheckoutForm.ApplicationStatus;
            return true;
        }

        private bool PromptForRetry()
        {
            // True only for Retry; Cancel or closing the box gives false.
            return MessageBox.Show(ParentForm, "The customer must agree to the E-Sign agreement.", ParentForm.Text, MessageBoxButtons.RetryCancel, MessageBoxIcon.Warning) == DialogResult.Retry;
        }

        private void RadioButtonYes_CheckedChanged(object sender, EventArgs e)
        {
            ParentCheckoutForm.FormErrors.Clear();
            // CheckedChanged fires on both radios when the choice flips, so the Checked test
            // limits the action to the newly selected one; picking Yes sends the acknowledgement
            // at once, before Submit.
            if (radioButtonYes.Checked)
                AcknowledgeEsign();
        }

        private void RadioButtonNo_CheckedChanged(object sender, EventArgs e)
        {
            ParentCheckoutForm.FormErrors.Clear();
            // When the No is cancelled the dialog ends; on Retry No stays selected until the
            // cashier picks Yes.
            if (radioButtonNo.Checked && !PromptForRetry())
                ParentCheckoutForm.CancelDialog();
        }
    }
}
