/*
 * Shows the review step of the pay-link flow, either as a receipt summary built from the
 * controller's pay-link data or, when invoice image data exists, as an invoice image that opens
 * the embedded PDF when clicked. SetPanelShown fills whichever view applies and sets up the opt-in
 * checkbox. ValidatePanel and ApplyPanelValues both funnel into ValidatePanelData, which fails
 * only when the checkbox is enabled, visible and unchecked. The _setErrors flag decides whether
 * that failure is shown through the ErrorProvider. The decoded PDF path is cached in _pdfFilename
 * until InvoiceFileChanged clears it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;

namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels {
    partial class ReviewReceiptPanel : UserControl, IPayLauncherPanel {

        /// <summary>
        /// The controller must be non-null, because SetTitle and both populate methods dereference
        /// it without a check.
        /// </summary>
        public ReviewReceiptPanel(PayLauncherController controller) {
            _controller = controller;
            InitializeComponent();
        }

        public override string ToString() {
            return PayLauncherController.ControllerState.REVIEW.ToString();
        }

        /// <summary>
        /// Forces _setErrors on for this one validation so a failure always shows its error icon,
        /// then restores the caller's earlier setting.
        /// </summary>
        public bool ApplyPanelValues() {
            var hasError = _setErrors;
            _setErrors = true;
            var success = ValidatePanelData(true);
            _setErrors = hasError;

            return success;
        }

        /// <summary>
        /// Unlike ApplyPanelValues, this keeps the flag for later SetError calls and clears old
        /// icons first, so a passing check leaves nothing stale on screen.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags) {
            _setErrors = setErrorFlags;
            errors.Clear();
            return ValidatePanelData(false);
        }

        public bool ValidatePanelData(bool setValue) {
            var result = true;
            //Don't allow the user to continue until they have validated the text opt-in checkbox
            if (chkTxtOpt.Enabled && chkTxtOpt.Visible && !chkTxtOpt.Checked) {
                result = false;
                // When _setErrors is false, SetError does nothing, so the method can return false
                // with no visible error.
                SetError(chkTxtOpt, "Verbal authorization must be obtained before sending text.");
            }

            return result;
        }

        /// <summary>
        /// Drops the cached temp PDF path, so the next image click decodes invoiceFile again.
        /// </summary>
        public void InvoiceFileChanged() {
            _pdfFilename = null;
        }

        /// <summary>
        /// Errors are cleared and the title refreshed even when the panel is being hidden; the
        /// fields are filled only when it is shown.
        /// </summary>
        public void SetPanelShown(bool shown, out string error) {
            error = null;
            errors.Clear();
            SetTitle();

            if (shown) {
                // If the TextOptIn setting is on, the checkbox is hidden and disabled, so
                // validation always passes.
                chkTxtOpt.Enabled = chkTxtOpt.Visible = !DalvoNo.Settings.TextOptIn;
                if (chkTxtOpt.Visible) {
                    chkTxtOpt.Checked = QuataTra.Parameters.AcknowledgeVerbalAuth;
                }

                if (_controller.InvoiceImageData != null) {
                    PopulateReceiptImageDetails();
                } else {
                    PopulateReceiptDetails();
                }
            }
        }

        /// <summary>
        /// A value that fails to parse becomes 0. Subtotal is derived as total minus tax minus
        /// discount; for example, amount 880.00, tax 80.00 and discount 4.00 give 796.00.
        /// MerchantAddress must hold at least three entries.
        /// </summary>
        private void PopulateReceiptDetails() {
            tableInvoiceDetails.Hide();
            lblMerchantName.Text = _controller.MerchantName;
            lblMerchantAddress1.Text = _controller.MerchantAddress[0];
            lblMerchantCityStateZip.Text = _controller.MerchantAddress[1];
            lblMerchantPhone.Text = _controller.MerchantAddress[2];

            lblMessageContent.Text = _controller.SubmitPayLink?.description;
            lblWorkOrderNumber.Text = $"Work Order: {_controller.SubmitPayLink?.merchantOrderNumber}";
            decimal.TryParse(_controller.SubmitPayLink?.taxAmount, out decimal tax);
            lblTaxValue.Text = string.Format("{0:c}", tax);

            decimal ocd = 0;
            // When the setting is off, ocd stays 0, so the discount row is hidden and nothing is
            // subtracted for it.
            if (DalvoNo.Settings.SupportsOptCashDiscount) {
                decimal.TryParse(_controller.SubmitPayLink?.optCashDiscount, out ocd);
            }

            if (ocd > 0) {
                lblOptCashDiscountValue.Text = string.Format("{0:c}", ocd);
                lblOptCashDiscount.Show();
                lblOptCashDiscountValue.Show();
            }
            else {
                lblOptCashDiscount.Hide();
                lblOptCashDiscountValue.Hide();
            }

            decimal.TryParse(_controller.SubmitPayLink?.amount, out decimal total);
            lblTotalAmountValue.Text = string.Format("{0:c}", total);
            lblSubTotalValue.Text = string.Format("{0:c}", total - tax - ocd);
            panelReceiptDetails.Show();
        }

        private void PopulateReceiptImageDetails() {
            panelReceiptDetails.Hide();
            var sb = new System.Text.StringBuilder();
            sb.AppendLine($"Work Order: {_controller.SubmitPayLink?.merchantOrderNumber}");
            sb.AppendLine(_controller.InvoiceFileNameSafe);
            lblInvoiceDate.Text = sb.ToString();

            if (_controller.InvoiceImageData != null) {
                var invoiceImages = _controller.InvoiceImageData.GetInvoiceImages();
                // Looks up the entry whose key equals the image count, for example key 3 when
                // there are three images; if no such key exists, the picture box keeps whatever
                // image it already had.
                if (invoiceImages?.TryGetValue(invoiceImages.Count, out Image img) == true) {
                    pbInvoiceImage.Image = img;
                }
            }

            tableInvoiceDetails.Show();
        }

        private void SetTitle() {
            // A null phone is passed as an empty string, and the bool result is ignored, so
            // formattedPhone is shown either way.
            Validation.ValidatePhone(_controller.MobilePhone ?? string.Empty, out string formattedPhone);
            lblTitle.Text = $"Review: {formattedPhone}";
        }

        private void SetError(Control control, string errorMsg) {
            if (_setErrors) {
                errors.SetError(control, errorMsg);
            }
        }

        private void LblEditReceipt_Click(object sender, EventArgs e) {
            // BeginInvoke posts EditReceipt to the UI message queue, so it runs after this click
            // handler has returned.
            BeginInvoke(EditReceipt);
        }

        private void ReceiptDetails_CellPaint(object sender, TableLayoutCellPaintEventArgs e) {
            // The row is looked up on each paint, so the line above the total follows
            // lblTotalAmount if it moves to another row.
            int totalAmountRow = ((TableLayoutPanel)sender).GetRow(lblTotalAmount);
            if (e.Row == totalAmountRow) {
                e.Graphics.DrawLine(Pens.Black, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Right, e.CellBounds.Top);
            }
        }

        private void pbInvoiceImage_Click(object sender, EventArgs e) {
            // The first click decodes the base64 invoiceFile into a temp file and caches its path,
            // and later clicks reuse that file. If decoding or writing fails, the error is logged,
            // nothing is cached, and the warning branch runs.
            if (string.IsNullOrEmpty(_pdfFilename)) {
                if (!string.IsNullOrEmpty(_controller.SubmitPayLink?.invoiceFile)) {
                    try {
                        var fileName = Path.GetTempFileName() + "-payInvoice.pdf";
                        File.WriteAllBytes(fileName, Convert.FromBase64String(_controller.SubmitPayLink?.invoiceFile));
                        _pdfFilename = fileName;
                    }
                    catch (Exception ex) {
                        Logger.Error($"Unable to create Pay invoice document! {ex.Message}");
                    }
                }
            }

            if (!string.IsNullOrEmpty(_pdfFilename)) {
                using (var pdfLauncher = new Process()) {
                    pdfLauncher.StartInfo.FileName = _pdfFilename;
                    pdfLauncher.Start();
                }
            }
            else {
                Logger.Warning("ReviewReceiptPanel::Unable to locate a PDF file to launch!");
            }
        }
    }
}
