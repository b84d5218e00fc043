/*
 * Collects a customer name, work order number, tax, total and a PDF work order, then checks them
 * and builds an Invoice on the controller. SetPanelShown fills the text boxes from the public
 * properties each time the panel is shown, and on first show loads any invoice file supplied
 * through parameters. ApplyPanelValuesAsync turns on error display, runs ValidatePanelDataAsync
 * with storing enabled, and then puts the earlier display flag back. When file data exists,
 * validation awaits the controller's PDF-to-PNG conversion and treats a null InvoiceImageData as
 * an invalid file. The _setErrors flag gates every message sent through SetError, but the
 * file-picker paths call the ErrorProvider directly.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels
{
    internal partial class AuthorizeFormPanel : UserControl, IAuthorizeLauncherPanel, IAuthorizeLauncherPanelAsync
    {
        /// <summary>
        /// Each lock flag is copied to the matching text box's ReadOnly on every show; when the
        /// total is locked, ValidatePanelDataAsync skips the total check because it tests
        /// txtTotalAmount.ReadOnly.
        /// </summary>
        public bool CustomerNameLocked { get; set; }
        public bool OrderNumberLocked { get; set; }
        public bool TaxAmountLocked { get; set; }
        /// <summary>
        /// Makes tax optional during validation, and on first show lets a zero tax appear as 0.00
        /// instead of a blank box.
        /// </summary>
        public bool TaxExempt { get; set; }
        public bool TotalAmountLocked { get; set; }
        /// <summary>
        /// Written only when validation passes with setValue; it receives the parsed tax text, or 0
        /// when the text is empty or not a number.
        /// </summary>
        public decimal TaxAmount { get; set; }
        /// <summary>
        /// Overwritten only when the total text parses to a value above zero; otherwise the
        /// previous value stays.
        /// </summary>
        public decimal TotalAmount { get; set; }
        public string CustomerName { get; set; }
        public string OrderNumber { get; set; }
        /// <summary>
        /// Raised with null event args after the picker accepts a PDF within the size limit.
        /// </summary>
        public EventHandler InvoiceFileSelected;

        /// <summary>
        /// False until the first SetPanelShown(true); it guards the one-time load of a
        /// parameter-supplied file and the first-show tax display rule.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// Set once a file is picked or supplied by parameter; validation requires it whenever the
        /// file row is visible.
        /// </summary>
        private bool _invoiceFileSet;
        /// <summary>
        /// While false, SetError does nothing, so validation can run silently; callers that want
        /// messages set it true for the call and then restore it.
        /// </summary>
        private bool _setErrors;
        /// <summary>
        /// File content returned by InvoiceHandler. When not empty, it triggers PDF conversion
        /// during validation and is copied into Invoice.invoiceFile.
        /// </summary>
        private string _invoiceFileData;
        private AuthorizeLauncherController _controller;
        private OpenFileDialog _openFileDialog;

        /// <summary>
        /// Re-parses the total text box on every read, giving 0 when it is empty, not a number or
        /// not above zero; for example "$12.50" gives 12.50 and "0.00" gives 0.
        /// </summary>
        private decimal TransactionAmount
        {
            get
            {
                return ParseTextFieldAmount(txtTotalAmount.Text, out decimal amount) ? amount : decimal.Zero;
            }
        }

        /// <summary>
        /// The controller supplies contact details and PDF conversion, and it receives the finished
        /// Invoice, so it must exist before the panel is used.
        /// </summary>
        public AuthorizeFormPanel(AuthorizeLauncherController controller)
        {
            _controller = controller;
            InitializeComponent();
        }

        /// <summary>
        /// Clears old messages and forces message display so a submit attempt shows every failing
        /// field, whatever the flag held before.
        /// </summary>
        public async Task<bool> ApplyPanelValuesAsync()
        {
            // Save original display error value
            bool originalSetError = _setErrors;

            // Clear errors and set display
            errors.Clear();
            _setErrors = true;

            // store value
            bool rtnVal = await ValidatePanelDataAsync(true);

            // Reset previous error flag status
            _setErrors = originalSetError;
            return rtnVal;
        }

        /// <summary>
        /// Each field check runs even after an earlier one fails, so every bad field gets its own
        /// message. Rows that are hidden skip their required check, and setValue decides whether
        /// passing values are stored.
        /// </summary>
        public async Task<bool> ValidatePanelDataAsync(bool setValue)
        {
            // valid check
            bool bValid = true;

            // check fields
            if (flowName.Visible && string.IsNullOrEmpty(txtName.Text))
            {
                SetError(txtName, "This field is required.");
                bValid = false;
            }

            if (flowOrderNumber.Visible && string.IsNullOrEmpty(txtOrderNumber.Text))
            {
                SetError(txtOrderNumber, "This field is required.");
                bValid = false;
            }

            // Tax is required only when the TaxRequired parameter is on and the customer is not
            // exempt; any failure here ends with the generic required message on the tax box.
            if (!ValidateTaxAmount(txtTaxAmount, QuataTra.Parameters.TaxRequired && !TaxExempt))
            {
                SetError(txtTaxAmount, "This field is required.");
                bValid = false;
            }

            // The total is always required unless its box is read-only; the check also rewrites
            // valid text, for example "1234.5" becomes "1,234.50".
            if (!txtTotalAmount.ReadOnly && !ValidateAmount(txtTotalAmount, true))
            {
                SetError(txtTotalAmount, "This field is required.");
                bValid = false;
            }

            // Validate invoice PDF file
            if (flowAuthorizationFile.Visible && !_invoiceFileSet)
            {
                SetError(txtAuthorizationFile, "This field is required.");
                bValid = false;
            }

            // Conversion runs only after every field check has passed and file data exists, so no
            // PDF work is done for a form that already has errors.
            if (bValid)
            {
                if(!string.IsNullOrEmpty(_invoiceFileData))
                {
                    // Store previous values to reset after async call
                    bool previousNameStatus = txtName.Enabled;
                    // These enabled states are saved so that the restore step does not enable a
                    // box that was disabled before the conversion.
                    bool previousOrderNumberStatus = txtOrderNumber.Enabled;
                    bool previousTaxAmountStatus = txtTaxAmount.Enabled;
                    bool previousTotalAmountStatus = txtTotalAmount.Enabled;
                    bool previousUploadLabelStatus = lblUpload.Enabled;

                    // Temporarily disable controls and show load
                    lblValidatingPDF.Show();
                    // Disables all inputs and the upload link during the await, so values cannot
                    // be edited and no other file can be picked mid-conversion.
                    txtAuthorizationFile.Enabled = txtName.Enabled = txtOrderNumber.Enabled = txtTaxAmount.Enabled = txtTotalAmount.Enabled = lblUpload.Enabled = false;

                    // Run async
                    await _controller.ConvertPdfToPngAsync(_invoiceFileData);

                    // Hide validation PDF msg
                    lblValidatingPDF.Hide();

                    // Set previous control status
                    txtAuthorizationFile.Enabled = true;
                    // The file box is always re-enabled, while the other controls get back their
                    // saved state.
                    txtName.Enabled = previousNameStatus;
                    txtOrderNumber.Enabled = previousOrderNumberStatus;
                    txtTaxAmount.Enabled = previousTaxAmountStatus;
                    txtTotalAmount.Enabled = previousTotalAmountStatus;
                    lblUpload.Enabled = previousUploadLabelStatus;

                    // A null image after conversion counts as a PDF that could not be converted:
                    // the file is cleared and the upload link re-enabled, even when it was
                    // disabled because the file came from parameters.
                    if (_controller.InvoiceImageData == null)
                    {
                        ClearInvoiceFile();
                        SetError(txtAuthorizationFile, "A valid PDF file is requried.");
                        lblUpload.Enabled = true;
                        bValid = false;
                    }
                }
            }
            
            // store values
            if (bValid && setValue)
            {
                // Values are stored only when everything passed and the caller asked for storing;
                // a silent check with setValue false leaves the properties untouched.
                CustomerName = txtName.Text;
                OrderNumber = txtOrderNumber.Text;
                ParseTextFieldAmount(txtTaxAmount.Text, out decimal taxAmount);
                TaxAmount = taxAmount;
                if (ParseTextFieldAmount(txtTotalAmount.Text, out decimal totalAmount))
                {
                    TotalAmount = totalAmount;
                }

                // The amount comes from TransactionAmount, so a total that does not parse above
                // zero is sent as "0". Both amounts are turned to text with the current culture's
                // decimal format.
                _controller.SubmitInvoice = new Invoice
                {
                    amount = TransactionAmount.ToString(),
                    email = _controller.Email,
                    merchantOrderNumber = txtOrderNumber.Text,
                    name = txtName.Text,
                    phone = _controller.MobilePhone,
                    taxAmount = taxAmount.ToString(),
                    address1 = _controller.Address1,
                    address2 = _controller.Address2,
                    city = _controller.City,
                    state = _controller.State,
                    zip = _controller.Zip, 
                    invoiceFile = _invoiceFileData,
                    lineItems = _controller.LineItems
                };
                
            }

            // return valid flag
            return bValid;
        }

        /// <summary>
        /// The synchronous interface methods always report success; the real checks live in the
        /// async path.
        /// </summary>
        public bool ApplyPanelValues()
        {
            return true;
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            return true;
        }

        /// <summary>
        /// Returns the name of the INFORMATION controller state as this panel's string form.
        /// </summary>
        public override string ToString()
        {
            return AuthorizeLauncherController.ControllerState.INFORMATION.ToString();
        }

        /// <summary>
        /// The title is refreshed whether the panel is shown or hidden, and error is always null.
        /// On each show the boxes are refilled from the properties, so unsaved edits are replaced.
        /// </summary>
        public void SetPanelShown(bool shown, out string error)
        {
            error = null;

            SetTitle();

            if (shown)
            {
                // Edit/View Customer Information
                if (!string.IsNullOrEmpty(CustomerName))
                {
                    txtName.Text = CustomerName;
                }
                else
                {
                    // With no name supplied, the first filtered invoice's name is used; a
                    // customer without links starts with an empty name.
                    txtName.Text = _controller.CustomerFilteredInvoices?[0].name;
                }
                // Edit/View Customer Information
                txtOrderNumber.Text = OrderNumber;

                // Tax Amount
                if (!_initialized && !TaxExempt)
                {
                    // On first show with a tax of 0 and no exemption, the box is left blank so the
                    // user must enter a value; on later shows or when exempt, 0 appears as "0.00".
                    txtTaxAmount.Text = TaxAmount > decimal.Zero ? TaxAmount.ToString("0.00") : string.Empty;
                }
                else
                {
                    txtTaxAmount.Text = TaxAmount >= decimal.Zero ? TaxAmount.ToString("0.00") : string.Empty;
                }

                // Total
                txtTotalAmount.Text = TotalAmount >= decimal.Zero ? TotalAmount.ToString("0.00") : string.Empty;

                // configure readonly settings
                txtName.ReadOnly = CustomerNameLocked;
                txtOrderNumber.ReadOnly = OrderNumberLocked;
                txtTaxAmount.ReadOnly = TaxAmountLocked;
                txtTotalAmount.ReadOnly = TotalAmountLocked;

                // configure visibility
                flowTaxAmount.Visible = !QuataTra.Parameters.HideTax;

                // Runs once. A parameter-supplied file marks the file as set and disables the
                // upload link, so the user cannot replace it.
                if (!_initialized)
                {
                    // Check parameters for invoice file data
                    _invoiceFileData = InvoiceHandler.GetBase64InvoiceFileFromParameters();

                    if (!string.IsNullOrEmpty(_invoiceFileData))
                    {
                        // Set invoice file data status and disable file browse
                        _invoiceFileSet = true;
                        lblUpload.Enabled = false;

                        // Set display TextBox value
                        string tmpInvoiceFilename = Path.GetFileName(QuataTra.Parameters.InvoiceFilename);
                        // Shows the file name from the parameter path, or the literal fallback
                        // text when that name is empty; the same text then becomes the
                        // controller's InvoiceFileNameSafe.
                        txtAuthorizationFile.Text = !string.IsNullOrEmpty(tmpInvoiceFilename) ? tmpInvoiceFilename : "File Supplied Via Parameter";

                        // Set Value in Controler for barcode reference filename
                        _controller.InvoiceFileNameSafe = txtAuthorizationFile.Text;
                    }                 
                }
                
                // set flag
                _initialized = true;
            }
        }

        /// <summary>
        /// Strips every character except digits and '.', so "$1,234.5" becomes "1234.5" and "-3"
        /// becomes "3". Empty input is valid only when not required, and a null control returns
        /// false. Valid input is written back as "#,#0.00".
        /// </summary>
        protected bool ValidateAmount(Control control, bool bRequired)
        {
            // valid
            bool b = false;

            // check 
            if (control != null)
            {
                // cleanse
                string valueText = Regex.Replace(control.Text, "[^0-9.]", "");

                // check value
                if (string.IsNullOrEmpty(valueText))
                {
                    b = !bRequired;
                    if (bRequired)
                    {
                        SetError(control, "This field is required.");
                    }
                    else
                    {
                        SetError(control, null);
                    }
                }
                else
                {
                    // check value
                    decimal value;
                    // Text with more than one dot, such as "1.2.3", fails to parse and gets
                    // "Invalid value.".
                    b = decimal.TryParse(valueText, out value);
                    if (!b)
                    {
                        SetError(control, "Invalid value.");
                    }
                    else
                    {
                        if (value >= decimal.Zero)
                        {
                            control.Text = value.ToString("#,#0.00");
                            SetError(control, null);
                        }
                        else
                        {
                            SetError(control, "Value must not be negative.");
                        }
                    }
                }
            }

            // return valid
            return b;
        }

        /// <summary>
        /// Uses the same steps as ValidateAmount; only the wording of the negative-value message
        /// differs.
        /// </summary>
        protected bool ValidateTaxAmount(Control control, bool bRequired)
        {
            // valid
            bool b = false;

            // check 
            if (control != null)
            {
                // cleanse
                string valueText = Regex.Replace(control.Text, "[^0-9.]", "");

                // check value
                if (string.IsNullOrEmpty(valueText))
                {
                    b = !bRequired;
                    if (bRequired)
                    {
                        SetError(control, "This field is required.");
                    }
                    else
                    {
                        SetError(control, null);
                    }
                }
                else
                {
                    // check value
                    decimal value;
                    b = decimal.TryParse(valueText, out value);
                    if (!b)
                    {
                        SetError(control, "Invalid value.");
                    }
                    else
                    {
                        if (value >= decimal.Zero)
                        {
                            control.Text = value.ToString("#,#0.00");
                            SetError(control, null);
                        }
                        else
                        {
                            SetError(control, "Value must be greater than zero.");
                        }
                    }
                }
            }

            // return valid
            return b;
        }

        /// <summary>
        /// Trims spaces and '$' from the ends only, and returns true only for values above zero.
        /// Amount still holds the parsed number when the result is false, so "0" returns false with
        /// amount 0.
        /// </summary>
        private bool ParseTextFieldAmount(string input, out decimal amount)
        {
            // Clean up transaction amount
            amount = default;           

            string trimmedInput = input.Trim(new char[] { ' ', '$' });

            // Validate that the amount is a number and more than zero before adding it to the totals
            return !string.IsNullOrEmpty(trimmedInput) && decimal.TryParse(trimmedInput, out amount) && amount > 0;
        }

        /// <summary>
        /// Creates a new dialog on each click, and a cancelled dialog changes nothing. A non-PDF
        /// extension (in any case) or a size over MobileUtil.MaxFileSize clears any earlier file
        /// and shows the error whatever _setErrors holds.
        /// </summary>
        private void lblUpload_Click(object sender, EventArgs e)
        {
            // Local variable
            _openFileDialog = new OpenFileDialog() { Title = "Choose Invoice PDF", Filter = "PDF files (*.pdf)|*.pdf|All files (*.*)|*.*" };

            // Launch File picker
            if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                // File Information
                FileInfo fileInfo = new FileInfo(_openFileDialog.FileName);

                // Validate PDF
                if (fileInfo.Extension.ToLower() != ".pdf")
                {
                    ClearInvoiceFile();
                    errors.SetError(txtAuthorizationFile, "A PDF file is required.");
                    return;
                }

                if (fileInfo.Length > MobileUtil.MaxFileSize)
                {
                    ClearInvoiceFile();
                    errors.SetError(txtAuthorizationFile, "File cannot exceed 5MB.");
                    return;
                }

                // Set local bool value to true
                _invoiceFileSet = true;

                // Set textbox string value
                txtAuthorizationFile.Text = _controller.InvoiceFileNameSafe = _openFileDialog.SafeFileName;
                // SafeFileName is the name without its folder; the full path is read here so the
                // content can be sent with the invoice.
                _invoiceFileData = InvoiceHandler.GetBase64InvoiceFileFromFilename(_openFileDialog.FileName);
                
                // Clear any errors
                errors.SetError(txtAuthorizationFile, null);

                // Invoke event handler
                InvoiceFileSelected?.Invoke(this, null);
            }
        }

        /// <summary>
        /// Resets the flag, display text, controller file name and data together, so validation
        /// sees no file; the upload link's enabled state is left as it is.
        /// </summary>
        private void ClearInvoiceFile()
        {
            // Reset invoice file status and clear input
            _invoiceFileSet = false;
            txtAuthorizationFile.Clear();
            _controller.InvoiceFileNameSafe = null;
            _invoiceFileData = null;
        }

        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                // Sets the error on the control
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// ValidatePhone's out value is appended to the title, and a missing phone is passed to it
        /// as an empty string.
        /// </summary>
        private void SetTitle()
        {
            Validation.ValidatePhone(_controller.MobilePhone ?? string.Empty, out string phone);
            lblTitle.Text = "Authorize Form: " + phone;
        }

        /// <summary>
        /// Runs when focus leaves the tax box, with messages forced on and the field treated as
        /// optional, so a blank box shows no error but bad text does; valid text is reformatted.
        /// </summary>
        private void txtTaxAmount_Validated(object sender, EventArgs e)
        {
            bool setOriginalValue = _setErrors;

            _setErrors = true;
            ValidateTaxAmount(txtTaxAmount, false);
            _setErrors = setOriginalValue;
        }

        /// <summary>
        /// Does the same for the total box: a blank total shows no message here, while invalid text
        /// gets one and valid text is reformatted.
        /// </summary>
        private void txtTotalAmount_Validated(object sender, EventArgs e)
        {
            bool setOriginalValue = _setErrors;

            _setErrors = true;
            ValidateAmount(txtTotalAmount, false);
            _setErrors = setOriginalValue;
        }
    }
}
