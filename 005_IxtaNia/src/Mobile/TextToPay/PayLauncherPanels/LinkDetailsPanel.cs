/*
 * Shows the details of the pay link held in the controller's DetailsPayLink: a title with the
 * formatted phone and name, the work order, the date it was sent, an invoice preview image, and
 * action buttons chosen by invoice status. SetPanelShown is the entry point. It always refreshes
 * the title, and when the panel is shown it clears the cached PDF path, refills the receipt
 * details and rebuilds which buttons are visible. Button clicks confirm with the user where needed
 * and then raise PerformAction with an InvoiceActions value, leaving the action itself to the
 * subscriber. Clicking the preview writes the base64 invoice to a temp PDF once per showing and
 * starts a process on that file.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    internal partial class LinkDetailsPanel : UserControl, IPayLauncherPanel
    {
        /// <summary>
        /// Payload for PerformAction. Only the close action sets the identification fields; resend
        /// and delete leave them null.
        /// </summary>
        public class TextToPayPerformActionEventArgs
        {
            public InvoiceActions InvoiceAction { get; set; }
            public string IdentificationType { get; set; }
            public string Identification { get; set; }
        }

        /// <summary>
        /// A public delegate field rather than an event, so it may have no subscriber; every raise
        /// uses ?.Invoke.
        /// </summary>
        public EventHandler<TextToPayPerformActionEventArgs> PerformAction;

        private readonly PayLauncherController _controller;
        private bool _setErrors;
        /// <summary>
        /// Path of the PDF written for the current showing. Null means nothing has been written
        /// yet; SetPanelShown resets it.
        /// </summary>
        private string _pdfFilename;

        public LinkDetailsPanel(PayLauncherController controller)
        {
            this._controller = controller;
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns the DETAILS controller state name instead of the control's default text.
        /// </summary>
        public override string ToString()
        {
            return PayLauncherController.ControllerState.DETAILS.ToString();
        }

        /// <summary>
        /// Forces error flags on for a single validation with setValue true, then restores the
        /// previous flag so a setting made through ValidatePanel survives. ValidatePanelData
        /// returns true unconditionally, so this always succeeds.
        /// </summary>
        public bool ApplyPanelValues()
        {
            bool temp = this._setErrors;
            this._setErrors = true;
            bool valid = this.ValidatePanelData(true);
            this._setErrors = temp;
            return valid;
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            // Unlike ApplyPanelValues, this keeps the flag after the call.
            this._setErrors = setErrorFlags;
            return this.ValidatePanelData(false);
        }

        public bool ValidatePanelData(bool setValue)
        {
            return true;
        }

        /// <summary>
        /// In this panel, we should:
        /// 1. tweak the button display and availability based on the current status
        /// 2. fill in the details of the receipt preview image
        /// </summary>
        /// <param name="shown"></param>
        /// <param name="error"></param>
        public void SetPanelShown(bool shown, out string error)
        {
            // This panel never reports an error.
            error = null;
            // The title is refreshed even when the panel is being hidden.
            this.SetTitle();
            if (shown)
            {
                this._pdfFilename = null;
                this.PopulateReceiptDetails();
                this.ConfigurePanelBasedOnStatus();
            }
        }

        private void ConfigurePanelBasedOnStatus()
        {
            // Hiding every button first keeps buttons from a previous status from staying visible.
            // Change Contact Info is never shown again here.
            this.HideAllButtons(); // and then enable based upon the given status

            // A null DetailsPayLink, a null status, or a status not listed below fails to match,
            // so every button stays hidden.
            if (this._controller.DetailsPayLink?.InvoiceStatusEnum is InvoiceStatus status)
            {
                switch (status)
                {
                    case InvoiceStatus.UNPAID:
                    case InvoiceStatus.VIEWED:
                        // unpaid() -> (re-send, delete/void)
                        // view() -> (re-send, delete/void)
                        this.EnableButton(btnReSend);
                        this.EnableButton(btnDelete);
                        break;
                    case InvoiceStatus.PAID:
                        // paid() -> (re-send, close out with POS)
                        if (this._controller.DetailsPayLink.IsWebsitePayment() == false)
                        {
                            this.EnableButton(btnReSend);
                        }
                        this.EnableButton(btnCloseWithPOS);
                        break;
                    case InvoiceStatus.CLOSED:
                        // close() -> (re-send, close out with POS)
                        if (this._controller.DetailsPayLink.IsWebsitePayment() == false)
                        {
                            this.EnableButton(btnReSend);
                        }
                        this.EnableButton(this.btnCloseWithPOS, "Re-Close Out With POS");
                        break;
                }
            }
        }

        /// <summary>
        /// Makes the button usable and visible. A null or empty text keeps the current caption.
        /// </summary>
        private void EnableButton(Control button, string text = null)
        {
            button.Enabled = true;
            button.Visible = true;
            if (string.IsNullOrEmpty(text) == false)
            {
                button.Text = text;
            }
        }

        private void HideAllButtons()
        {
            btnReSend.Hide();
            btnChangeContactInfo.Hide();
            btnDelete.Hide();
            btnCloseWithPOS.Hide();
        }

        private void PopulateReceiptDetails()
        {
            // Resetting the label before appending stops dates from piling up across showings.
            this.lblInvoiceDate.Text = "Date Sent to Customer:";
            // If the link is null or the date doesn't parse, the label keeps only its prefix. The
            // "g" format gives a short date and short time in the current culture.
            if (DateTime.TryParse(this._controller.DetailsPayLink?.invoiceDate, out DateTime dateTime))
            {
                this.lblInvoiceDate.Text += " " + string.Format("{0:g}", dateTime);
            }

            // The lookup key is the entry count, so three images are looked up under key 3. If no
            // entry has that key, the picture box keeps whatever image it already had.
            Dictionary<int, Image> listOfImages = this._controller.DetailsPayLink?.GetInvoiceImages();
            if (listOfImages != null && listOfImages.TryGetValue(listOfImages.Count, out Image image))
            {
                this.pbInvoiceImage.Image = image;
            }
        }

        private void SetTitle()
        {
            // The result of ValidatePhone is ignored; only the formatted output is used. A null
            // phone is passed as an empty string.
            Validation.ValidatePhone(this._controller.DetailsPayLink?.phone ?? string.Empty, out string formattedPhone);
            // With no formatted phone, the title shows just "Payment For: " and the name.
            if (string.IsNullOrEmpty(formattedPhone) == false)
            {
                this.lblTitle.Text = "Payment For: " + formattedPhone + ", " + this._controller.DetailsPayLink?.name;
            } 
            else
            {
                this.lblTitle.Text = "Payment For: " + this._controller.DetailsPayLink?.name;
            }
            // A null link leaves nothing after the "Work Order: " prefix.
            this.lblSubHeader.Text = "Work Order: " + this._controller.DetailsPayLink?.merchantOrderNumber;
        }

        private void SetError(Control control, string errMsg)
        {
            if (this._setErrors)
            {
            }
        }

        private void BtnReSend_Click(object sender, EventArgs e)
        {
            // Re-send is raised at once, without a confirmation prompt.
            this.PerformAction?.Invoke(this, new TextToPayPerformActionEventArgs() 
            { 
                InvoiceAction = InvoiceActions.RESEND
            });
        }

        private void BtnDelete_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show(
                "Are you sure you want to delete this pay link?",
                "Delete Pay Link Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
            // Only a Yes answer raises DELETE; No does nothing.
            if (result == DialogResult.Yes)
            {
                this.PerformAction?.Invoke(this, new TextToPayPerformActionEventArgs()
                {
                    InvoiceAction = InvoiceActions.DELETE
                });
            }
        }

        private void BtnCloseWithPOS_Click(object sender, EventArgs e)
        {
            // The prompt warns about a repeat close when the invoice is already CLOSED.
            string message = this._controller.DetailsPayLink?.InvoiceStatusEnum == InvoiceStatus.CLOSED
                ? "This Pay Link is already closed. Are you sure you want to close again?"
                : "Are you sure you want to mark this Pay Link as closed?";
            var result = MessageBox.Show(
                message,
                "Close Pay Link Confirmation",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning);
            if (result == DialogResult.Yes)
            {
                LORVALINIdentificationDlg idDialog = null;
                // Only the "LORVALIN" card description needs ID. Cancelling the dialog aborts the
                // close without raising PerformAction.
                if (this._controller.DetailsPayLink?.cardDescription == "LORVALIN")
                {
                    idDialog = new LORVALINIdentificationDlg();
                    if (idDialog.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // IdentificationType is "Driver's License" only when the ID dialog was shown and
                // confirmed with OK. Otherwise both fields are empty strings, and a null
                // Identification also becomes empty.
                this.PerformAction?.Invoke(this, new TextToPayPerformActionEventArgs()
                {
                    InvoiceAction = InvoiceActions.CLOSE,
                    IdentificationType = (idDialog != null) ? "Driver's License" : string.Empty,
                    Identification = idDialog?.Identification ?? string.Empty
                });
            }
        }

        private void pbInvoiceImage_Click(object sender, EventArgs e)
        {
            // The decoded PDF is written only on the first click and the same temp path is reused
            // until the panel is shown again.
            if (string.IsNullOrEmpty(this._pdfFilename))
            {
                // With no invoiceFile, nothing is written and the warning below is logged.
                if (string.IsNullOrEmpty(this._controller.DetailsPayLink?.invoiceFile) == false)
                {
                    // GetTempFileName creates an empty file at the path it returns. Adding the
                    // suffix gives a separate path ending in .pdf, and the bytes are written
                    // there.
                    string tempFile = System.IO.Path.GetTempFileName() + "-payInvoice.pdf";
                    // Invalid base64 throws before _pdfFilename is set, so the next click tries
                    // again.
                    System.IO.File.WriteAllBytes(
                        tempFile,
                        Convert.FromBase64String(this._controller.DetailsPayLink?.invoiceFile));
                    this._pdfFilename = tempFile;
                }
            }

            if (string.IsNullOrEmpty(this._pdfFilename) == false)
            {
                // Disposing the Process object releases its handle but does not close the program
                // that was started.
                using (System.Diagnostics.Process process = new System.Diagnostics.Process())
                {
                    process.StartInfo.FileName = this._pdfFilename;
                    process.Start();
                }
            }
            else
            {
                Logger.Warning("LinkDetailsPanel (TextToPay)::Unable to locate a PDF file to launch!");
            }
        }
    }
}
