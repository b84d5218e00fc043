/*
 * Collects a payer's name, work-order number, subtotal, tax, optional cash discount or surcharge,
 * total, a description picked from customer messages and an optional invoice PDF, and turns them
 * into the Invoice the controller submits. SetPanelShown copies the stored properties into the
 * text boxes and applies lock and visibility settings. As the user edits, the Validated handlers
 * reformat amounts and recompute the discount or fee and the total. ValidatePanelDataAsync checks
 * the fields, has the controller convert any attached PDF, and on success writes the values back
 * to the properties and to _controller.SubmitPayLink. The _setErrors flag decides whether SetError
 * shows anything, and several methods raise it for a moment and then restore it.
 */
using IxtaNia.Mobile.TextToPay;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    internal partial class PayReceiptPanel : UserControl, IPayLauncherPanel, IPayLauncherPanelAsync, IPanelErrorControl
    {
        #region Constants

        /// <summary>
        /// Appended to QuataTra.Parameters.CCName to build a fallback description when the
        /// description is empty and the controller still allows a default.
        /// </summary>
        public const string DefaultDescription = ", Thank you for your business.";

        #endregion Constants

        #region Fields

        /// <summary>
        /// Set while GetMessageText runs, so a SelectionChangeCommitted raised during that time
        /// cannot start GetMessageText a second time.
        /// </summary>
        private bool _bypassGetMessageTextMethod;
        /// <summary>
        /// False until the first shown call to SetPanelShown completes. It decides how a zero tax
        /// is displayed and whether the invoice is loaded from parameters.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// When false, SetError does nothing. Validators turn it on and afterwards restore the
        /// caller's value.
        /// </summary>
        private bool _setErrors;

        /// <summary>
        /// Index into _customerMessages of the message whose completed text is in the description.
        /// 0 is the placeholder entry, meaning no message has been applied.
        /// </summary>
        private int _currentMessageIndex;

        /// <summary>
        /// Base64 PDF content taken from parameters or from the file dialog. When it is null or
        /// empty there is no invoice. When set, validation converts it and it is sent as
        /// Invoice.invoiceFile.
        /// </summary>
        private string _invoiceFileData;

        /// <summary>
        /// Entry 0 is the "Please Select Message..." placeholder, so entry i lines up with combobox
        /// item i.
        /// </summary>
        private CustomerMessage[] _customerMessages;

        private readonly PayLauncherController _controller;
        /// <summary>
        /// Kept after lblUpload_Click returns so an invalid-PDF log entry can name the file the
        /// user picked.
        /// </summary>
        private OpenFileDialog _openFileDialog;

        #endregion Fields

        #region Properties

        public bool CanOverrideOptCashDiscount { get; set; }

        public bool CustomerNameLocked { get; set; }

        public bool OrderAmountLocked { get; set; }

        public bool OrderNumberLocked { get; set; }

        /// <summary>
        /// When true, IsOptCashDiscountApplicable and IsSurchargeFeeApplicable both return false
        /// and SetTransactionAmount skips recalculation. linkOcdOverride_LinkClicked toggles it.
        /// </summary>
        public bool OverrideOptCashDiscount { get; set; }

        public bool TaxAmountLocked { get; set; }

        /// <summary>
        /// Makes tax optional during validation, and lets a zero tax show as 0.00 even on first
        /// display.
        /// </summary>
        public bool TaxExempt { get; set; }

        /// <summary>
        /// Applied as txtTotalAmount.ReadOnly, but the total is also read-only whenever
        /// SupportsOptCashDiscount is on, because it is then computed.
        /// </summary>
        public bool TotalAmountLocked { get; set; }

        /// <summary>
        /// Shown in the subtotal box on display. It is replaced only by a positive parsed value
        /// after a successful validation with setValue.
        /// </summary>
        public decimal OrderAmount { get; set; }

        public decimal TaxAmount { get; set; }

        public decimal TotalAmount { get; set; }

        public string CustomerName { get; set; }

        public string OrderNumber { get; set; }

        /// <summary>
        /// Reads the total box through ParseTextFieldAmount, so "$12.50" gives 12.50, while blank,
        /// unparsable, zero or negative text gives 0.
        /// </summary>
        private decimal TransactionAmount
        {
            get
            {
                decimal amount;
                if (ParseTextFieldAmount(txtTotalAmount.Text, out amount))
                {
                    return amount;
                }
                return decimal.Zero;
            }
        }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// InitializeComponent has to run before GatherCustomerMessageInformation, which fills
        /// cmbCustomerMessage and reads its Font.
        /// </summary>
        public PayReceiptPanel(PayLauncherController controller)
        {
            _controller = controller;

            InitializeComponent();

            // Starts at 0.00 so ClearOptCashDiscount finds no discount to subtract from the total.
            txtOptCashDiscount.Text = "0.00";
            // Waits synchronously for the controller's message request, so construction blocks
            // until it finishes.
            GatherCustomerMessageInformation();
        }

        #endregion Constructors

        #region IPayLauncherPanelAsync Methods

        /// <summary>
        /// Performs the full check with errors shown and values applied. Existing error icons are
        /// cleared first so only this pass's messages remain, and the caller's _setErrors is
        /// restored afterwards.
        /// </summary>
        public async Task<bool> ApplyPanelValuesAsync()
        {
            bool originalSetError = _setErrors;

            // Don't show the error until we're validated
            errors.Clear();
            _setErrors = true;

            bool result = await ValidatePanelDataAsync(true);

            _setErrors = originalSetError;

            return result;
        }

        /// <summary>
        /// Returns false when any field fails. With setValue false it only checks and does not
        /// touch the properties or SubmitPayLink.
        /// </summary>
        public async Task<bool> ValidatePanelDataAsync(bool setValue)
        {
            bool valid = true;

            // Name and order number are required only while their rows are visible.
            // ValidateTextField sets its own error message.
            if (flowName.Visible && !ValidateTextField(txtName, true))
            {
                valid = false;
            }
            if (flowOrderNumber.Visible && !ValidateTextField(txtOrderNumber, true))
            {
                valid = false;
            }
            // The subtotal row is visible only when SupportsOptCashDiscount is on. A failure here
            // replaces whatever message ValidateAmount set, for example "Invalid value.", with the
            // required message.
            if (flowSubtotal.Visible && !ValidateAmount(txtOrderAmount, true))
            {
                SetError(txtOrderAmount, "This field is required.");
                valid = false;
            }
            // Tax is checked even when its row is hidden. It is required only when the parameters
            // demand tax and the order is not exempt, and zero is accepted.
            if (!ValidateTaxAmount(txtTaxAmount, QuataTra.Parameters.TaxRequired && !TaxExempt))
            {
                SetError(txtTaxAmount, "This field is required.");
                valid = false;
            }
            // A read-only total is computed from subtotal and tax, so only an editable total gets
            // checked here.
            if (!txtTotalAmount.ReadOnly && !ValidateAmount(txtTotalAmount, true))
            {
                SetError(txtTotalAmount, "This field is required.");
                valid = false;
            }

            // The PDF is converted only after every other field has passed, so a form that already
            // failed triggers no conversion.
            if (valid && !string.IsNullOrEmpty(_invoiceFileData))
            {
                // NOTE: We're temporarily disabling controls to prevent changes
                //       while the invoice file is being parsed. Any change could change the total of the order.
                #region Freeze interactions while validating invoice

                bool prevNameEnabled = txtName.Enabled;
                // Each control's prior Enabled state is saved so it can be restored exactly. Some
                // controls may already be disabled, for example the upload label for a
                // parameter-supplied invoice.
                bool prevCustomerMessageEnabled = cmbCustomerMessage.Enabled;
                bool prevOrderNumberEnabled = txtOrderNumber.Enabled;
                bool prevOrderAmountEnabled = txtOrderAmount.Enabled;
                bool prevTaxAmountEnabled = txtTaxAmount.Enabled;
                bool prevOptCashDiscountEnabled = txtOptCashDiscount.Enabled;
                bool prevTotalAmountEnabled = txtTotalAmount.Enabled;
                bool previousUploadLabelEnabled = lblUpload.Enabled; // Might be prefilled, but can still choose a file

                lblValidatingPDF.Show();
                linkClearWorkOrderFile.Hide();

                // Every input is disabled during the await. UI events keep running during the
                // await, so the user could otherwise change amounts while the file is converted.
                txtName.Enabled = cmbCustomerMessage.Enabled = txtOrderNumber.Enabled = txtOrderAmount.Enabled = txtTaxAmount.Enabled = txtOptCashDiscount.Enabled = txtTotalAmount.Enabled = txtWorkOrderFile.Enabled = lblUpload.Enabled = false;

                // Success is not returned. It is read afterwards from
                // _controller.InvoiceImageData.
                await _controller.ConvertPdfToPngAsync(_invoiceFileData);

                lblValidatingPDF.Hide();
                linkClearWorkOrderFile.Show();

                // Reenable
                txtName.Enabled = prevNameEnabled;
                cmbCustomerMessage.Enabled = prevCustomerMessageEnabled;
                txtOrderNumber.Enabled = prevOrderNumberEnabled;
                txtOrderAmount.Enabled = prevOrderAmountEnabled;
                txtTaxAmount.Enabled = prevTaxAmountEnabled;
                txtOptCashDiscount.Enabled = prevOptCashDiscountEnabled;
                txtTotalAmount.Enabled = prevTotalAmountEnabled;
                // The file box is re-enabled regardless of its earlier state, unlike the other
                // controls.
                txtWorkOrderFile.Enabled = true;
                lblUpload.Enabled = previousUploadLabelEnabled;

                #endregion

                // A null image means the PDF could not be converted. The invoice is dropped,
                // upload is re-enabled even if it had been disabled for a parameter-supplied file,
                // and validation fails.
                if (_controller.InvoiceImageData == null)
                {
                    // Names the file the user picked when the dialog was used, and otherwise the
                    // filename from the parameters.
                    Logger.Log("An invalid PDF was supplied:: " + (_openFileDialog?.FileName ?? QuataTra.Parameters.InvoiceFilename));

                    ClearInvoiceFile();
                    SetError(txtWorkOrderFile, "An invalid PDF was supplied.");
                    lblUpload.Enabled = true;
                    valid = false;
                }
            }

            // Toggle UseDefaultDescription depending on the state of the invalid flag (for now)
            if (!valid)
            {
                // This flag lives on the controller, so after one failed pass the default
                // description is no longer used, on later passes as well.
                _controller.UseDefaultDescription = false;
            }

            if (flowDescription.Visible)
            {
                // The description is required when no work-order file is shown, or when the
                // parameters supplied neither InvoiceData nor InvoiceFilename. So only a
                // parameter-supplied invoice allows an empty description.
                if (!ValidateTextField(txtDescription, string.IsNullOrEmpty(txtWorkOrderFile.Text) || (string.IsNullOrEmpty(QuataTra.Parameters.InvoiceData) && string.IsNullOrEmpty(QuataTra.Parameters.InvoiceFilename))))
                {
                    // Reaching the default branch means valid was still true, because any earlier
                    // failure had already cleared UseDefaultDescription.
                    if (_controller.UseDefaultDescription)
                    {
                        txtDescription.Text = QuataTra.Parameters.CCName + DefaultDescription;
                        valid = true;
                    }
                    else
                    {
                        valid = false;
                    }
                }
            }

            if (valid && setValue)
            {
                decimal cashDiscount;
                // If the discount text is blank or zero, cashDiscount stays 0, and that keeps the
                // optional-discount and service-fee values from being used.
                ParseTextFieldAmount(txtOptCashDiscount.Text, out cashDiscount);

                // Assign Values to Controller
                CustomerName = txtName.Text;
                OrderNumber = txtOrderNumber.Text;

                decimal orderAmount;
                // A blank subtotal leaves OrderAmount at its previous value. Tax, by contrast, is
                // assigned unconditionally and becomes 0 when the box is blank.
                if (ParseTextFieldAmount(txtOrderAmount.Text, out orderAmount))
                {
                    OrderAmount = orderAmount;
                }

                decimal taxAmount;
                ParseTextFieldAmount(txtTaxAmount.Text, out taxAmount);
                TaxAmount = taxAmount;

                decimal totalAmount;
                if (ParseTextFieldAmount(txtTotalAmount.Text, out totalAmount))
                {
                    TotalAmount = totalAmount;
                }

                // PayLink to Submit
                string serviceFee = string.Empty;
                // When a surcharge applies, the fee text is taken from the discount box, which
                // CalcSurchargeFee fills. If that box is zero, the fee is total times rate, not
                // rounded: a total of 100.00 at a rate of 0.035 gives "3.50000" under the current
                // culture.
                if (IsSurchargeFeeApplicable())
                {
                    if (cashDiscount > decimal.Zero)
                    {
                        serviceFee = cashDiscount.ToString();
                    }
                    else
                    {
                        serviceFee = (TransactionAmount * DalvoNo.Settings.ServiceFeeRate).ToString();
                    }
                }

                // The amount sent is the total box. optCashDiscount is filled only when its row is
                // visible and the discount applies. Contact and address fields come from the
                // controller.
                _controller.SubmitPayLink = new Invoice
                {
                    amount = TransactionAmount.ToString(),
                    description = txtDescription.Text,
                    email = _controller.Email,
                    merchantOrderNumber = txtOrderNumber.Text,
                    name = txtName.Text,
                    phone = _controller.MobilePhone,
                    taxAmount = taxAmount.ToString(),
                    optCashDiscount = (flowOptCashDiscount.Visible && IsOptCashDiscountApplicable()) ? cashDiscount.ToString() : string.Empty,
                    surchargeFee = serviceFee,
                    address1 = _controller.Address1,
                    address2 = _controller.Address2,
                    city = _controller.City,
                    state = _controller.State,
                    zip = _controller.Zip,
                    invoiceFile = _invoiceFileData,
                    lineItems = _controller.LineItems
                };
            }

            return valid;
        }

        #endregion IPayLauncherPanelAsync Methods

        #region IPayLauncherPanel Methods

        /// <summary>
        /// Returns true without checking anything. Validation and applying values go through the
        /// async pair instead.
        /// </summary>
        public bool ApplyPanelValues()
        {
            #region Is Being Deprecated

            return true;
            #endregion Is Being Deprecated
        }

        /// <summary>
        /// Returns true regardless of setErrorFlags, for the same reason as ApplyPanelValues.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            #region Is Being Deprecated

            return true;

            #endregion Is Being Deprecated
        }

        #endregion IPayLauncherPanel Methods

        #region ToString

        /// <summary>
        /// The panel names itself by the INFORMATION controller state.
        /// </summary>
        public override string ToString()
        {
            return PayLauncherController.ControllerState.INFORMATION.ToString();
        }

        #endregion ToString

        #region Internal Methods

        /// <summary>
        /// error is always null. The title is refreshed on every call, but fields, locks and
        /// visibility are set only when shown is true.
        /// </summary>
        public void SetPanelShown(bool shown, out string error)
        {
            error = null;

            // new title format
            SetTitle();

            // When visible, update textboxes...
            if (shown)
            {
                if (!string.IsNullOrEmpty(CustomerName))
                {
                    txtName.Text = CustomerName;
                }
                else
                {
                    // Falls back to the first filtered pay link's name. A null list yields null,
                    // which leaves the box empty.
                    txtName.Text = _controller.CustomerFilteredPayLinks?[0].name;
                }

                txtOrderNumber.Text = OrderNumber;

                // A zero subtotal is shown blank rather than as 0.00.
                txtOrderAmount.Text = OrderAmount > decimal.Zero ? OrderAmount.ToString("0.00") : string.Empty;

                // NOTE: Logic placement that is quite sensitive to code changes.
                // On first display of a taxable order, a zero tax amount is shown as blank
                // so that validation can throw an error, give blank, or populate 0.00.
                if (!_initialized && !TaxExempt)
                {
                    // A zero tax stays blank here so that validation can ask for a value. On later
                    // displays, or when exempt, a zero shows as 0.00, and a negative tax is blank
                    // in both branches.
                    txtTaxAmount.Text = (TaxAmount > decimal.Zero ? TaxAmount.ToString("0.00") : string.Empty);
                }
                else
                {
                    txtTaxAmount.Text = (TaxAmount >= decimal.Zero ? TaxAmount.ToString("0.00") : string.Empty);
                }

                txtTotalAmount.Text = (TotalAmount > decimal.Zero ? TotalAmount.ToString("0.00") : string.Empty);

                // F/E Locked Fields
                txtName.ReadOnly = CustomerNameLocked;
                txtOrderNumber.ReadOnly = OrderNumberLocked;
                txtOrderAmount.ReadOnly = OrderAmountLocked;
                txtTaxAmount.ReadOnly = TaxAmountLocked;
                // When the cash discount is supported, the total is derived from subtotal, tax and
                // discount, so it cannot be typed.
                txtTotalAmount.ReadOnly = DalvoNo.Settings.SupportsOptCashDiscount || TotalAmountLocked;

                // Opt Cash Discount Sections
                flowSubtotal.Visible = flowOptCashDiscount.Visible = DalvoNo.Settings.SupportsOptCashDiscount;

                // Toggle tax amount row visibility
                flowTaxAmount.Visible = !QuataTra.Parameters.HideTax;

                // Init
                ToggleOptCashDiscount();

                // Fill Invoice Filename
                if (!_initialized)
                {
                    // Runs only on the first display, so a file the user later picks or clears is
                    // not overwritten. A parameter-supplied invoice disables the upload label.
                    _invoiceFileData = InvoiceHandler.GetBase64InvoiceFileFromParameters();
                    if (!string.IsNullOrEmpty(_invoiceFileData))
                    {
                        lblUpload.Enabled = false;

                        string filename = System.IO.Path.GetFileName(QuataTra.Parameters.InvoiceFilename);
                        // A placeholder name is used when the parameters carry data but no
                        // filename. It is also passed to the controller as the safe file name.
                        txtWorkOrderFile.Text = (!string.IsNullOrEmpty(filename)) ? filename : "File Supplied Via Parameter";
                        _controller.InvoiceFileNameSafe = txtWorkOrderFile.Text;
                    }
                }

                // Set only when shown is true, so calls with shown false do not consume the
                // first-display behavior.
                _initialized = true;
            }
        }

        #endregion Internal Methods

        #region Protected Methods

        /// <summary>
        /// Removes every character except digits and dots, so "$1,234.5" becomes "1234.5" and is
        /// rewritten as "1,234.50". A minus sign is removed too, so "-5" is read as 5. It fails on
        /// a required blank, on text like "1.2.3", or on zero, and a null control returns false.
        /// </summary>
        protected bool ValidateAmount(Control control, bool bRequired)
        {
            bool result = false;

            if (control != null)
            {
                string cleanString = Regex.Replace(control.Text, "[^0-9.]", "");

                if (string.IsNullOrEmpty(cleanString))
                {
                    result = !bRequired;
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
                    decimal value;
                    result = decimal.TryParse(cleanString, out value);
                    if (!result)
                    {
                        SetError(control, "Invalid value.");
                    }
                    else if (value > decimal.Zero)
                    {
                        // decimal.TryParse accepts grouping separators, so the reformatted text
                        // can still be read later by ParseTextFieldAmount.
                        control.Text = value.ToString("#,#0.00");

                        SetError(control, null);
                    }
                    else
                    {
                        SetError(control, "Value must be greater than zero.");
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Same cleaning and formatting as ValidateAmount, except that zero is accepted.
        /// </summary>
        protected bool ValidateTaxAmount(Control control, bool bRequired)
        {
            bool result = false;

            if (control != null)
            {
                string cleanString = Regex.Replace(control.Text, "[^0-9.]", "");

                if (string.IsNullOrEmpty(cleanString))
                {
                    result = !bRequired;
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
                    decimal value;
                    result = decimal.TryParse(cleanString, out value);
                    if (!result)
                    {
                        SetError(control, "Invalid value.");
                    }
                    else if (value >= decimal.Zero)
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

            return result;
        }

        /// <summary>
        /// Forces _setErrors on, so text-field errors are shown even outside a full validation, and
        /// then restores it. Text made only of spaces counts as filled.
        /// </summary>
        protected bool ValidateTextField(Control control, bool bRequired)
        {
            bool result = false;

            bool bOriginalSetErrors = _setErrors;
            _setErrors = true;

            if (control != null)
            {
                if (string.IsNullOrEmpty(control.Text))
                {
                    result = !bRequired;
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
                    SetError(control, null);
                    result = true;
                }
            }

            _setErrors = bOriginalSetErrors;

            return result;
        }

        #endregion Protected Methods

        #region Private Methods

        /// <summary>
        /// The discount applies only when the settings support it and the user has not overridden
        /// it.
        /// </summary>
        private bool IsOptCashDiscountApplicable()
        {
            return DalvoNo.Settings.SupportsOptCashDiscount && !OverrideOptCashDiscount;
        }

        /// <summary>
        /// The surcharge needs a positive ServiceFeeRate and ZeroInterchange, with no override. It
        /// can hold at the same time as the cash discount, and callers run CalcSurchargeFee after
        /// CalcOptCashDiscount, so its values are the ones left in the boxes.
        /// </summary>
        private bool IsSurchargeFeeApplicable()
        {
            return DalvoNo.Settings.ServiceFeeRate > decimal.Zero && DalvoNo.Settings.ZeroInterchange && !OverrideOptCashDiscount;
        }

        /// <summary>
        /// Removes spaces and dollar signs from both ends only. It returns true only for a positive
        /// number, but amount keeps the parsed value even when zero or negative, and callers that
        /// ignore the result receive it.
        /// </summary>
        private bool ParseTextFieldAmount(string input, out decimal amount)
        {
            bool result = false;

            amount = default(decimal);

            input = input.Trim(' ', '$');

            if (!string.IsNullOrEmpty(input))
            {
                result = decimal.TryParse(input, out amount);
                result = result && amount > decimal.Zero;
            }

            return result;
        }

        /// <summary>
        /// Does nothing while the subtotal is blank or zero, and a blank tax counts as 0. Example
        /// at a rate of 0.04: subtotal 100.00 plus tax 8.25 gives a base of 108.25, the discount is
        /// 4.33 and the total 112.58. Without the discount the total is 108.25. decimal.Round uses
        /// banker's rounding at a midpoint.
        /// </summary>
        private void CalcOptCashDiscount()
        {
            decimal subtotal;
            decimal taxAmount;

            if (ParseTextFieldAmount(txtOrderAmount.Text, out subtotal))
            {
                decimal totalAmount;

                ParseTextFieldAmount(txtTaxAmount.Text, out taxAmount);
                if (IsOptCashDiscountApplicable())
                {
                    string logPrefix = txtTotalAmount.Text;

                    // Add tax amount to subtotal for OCD calc
                    subtotal += taxAmount;

                    decimal optCashDiscount = decimal.Round(subtotal * DalvoNo.Settings.OptCashDiscount, 2);
                    totalAmount = subtotal + optCashDiscount;

                    txtOptCashDiscount.Text = optCashDiscount.ToString("0.00");
                    txtTotalAmount.Text = totalAmount.ToString("0.00");

                    // Logs only when the recomputed total text differs from what was shown before.
                    if (txtTotalAmount.Text != logPrefix)
                    {
                        Logger.Log("Order(" + txtOrderAmount.Text + "), Tax(" + txtTaxAmount.Text + "), OptCashDiscount(" + txtOptCashDiscount.Text + "), Total(" + txtTotalAmount.Text + ")");
                    }
                }
                else
                {
                    totalAmount = subtotal + taxAmount;
                    txtTotalAmount.Text = totalAmount.ToString("0.00");
                }
            }
        }

        /// <summary>
        /// The fee is computed on subtotal plus tax and written to the discount box, but it is not
        /// added to the total. Example at a rate of 0.03: subtotal 100.00 and tax 0 show 3.00 in
        /// the box and 100.00 as the total. ValidatePanelDataAsync then sends that box value as
        /// surchargeFee.
        /// </summary>
        private void CalcSurchargeFee()
        {
            decimal subtotal;
            decimal taxAmount;

            if (ParseTextFieldAmount(txtOrderAmount.Text, out subtotal))
            {
                decimal totalAmount;

                ParseTextFieldAmount(txtTaxAmount.Text, out taxAmount);
                if (IsSurchargeFeeApplicable())
                {
                    string logPrefix = txtTotalAmount.Text;

                    // Add tax amount to subtotal for Fee calc
                    subtotal += taxAmount;

                    decimal optCashDiscount = decimal.Round(subtotal * DalvoNo.Settings.ServiceFeeRate, 2);
                    totalAmount = subtotal;

                    txtOptCashDiscount.Text = optCashDiscount.ToString("0.00");
                    txtTotalAmount.Text = totalAmount.ToString("0.00");

                    if (txtTotalAmount.Text != logPrefix)
                    {
                        Logger.Log("Order(" + txtOrderAmount.Text + "), Tax(" + txtTaxAmount.Text + "), OptCashDiscount(" + txtOptCashDiscount.Text + "), Total(" + txtTotalAmount.Text + ")");
                    }
                }
                else
                {
                    totalAmount = subtotal + taxAmount;
                    txtTotalAmount.Text = totalAmount.ToString("0.00");
                }
            }
        }

        /// <summary>
        /// Clears the invoice in all three places at once: the visible name, the controller's file
        /// name and the Base64 data.
        /// </summary>
        private void ClearInvoiceFile()
        {
            txtWorkOrderFile.Clear();
            _controller.InvoiceFileNameSafe = null;
            _invoiceFileData = null;
        }

        /// <summary>
        /// Takes the discount box amount back off the total and zeroes the box. With a total of
        /// 112.58 and a box of 4.33, the total becomes 108.25. A blank or zero box leaves
        /// everything unchanged.
        /// </summary>
        private void ClearOptCashDiscount()
        {
            decimal optCashDiscount;
            if (ParseTextFieldAmount(txtOptCashDiscount.Text, out optCashDiscount))
            {
                if (optCashDiscount > decimal.Zero)
                {
                    // Toggle Off: Remove Percentage
                    decimal totalAmount = TransactionAmount - optCashDiscount;

                    // Using suspend prevents unnecessary UI recalcs and flickering
                    SuspendLayout();
                    tableMain.SuspendLayout();

                    txtTotalAmount.Text = totalAmount.ToString("0.00");
                    txtOptCashDiscount.Text = "0.00";

                    tableMain.ResumeLayout();
                    ResumeLayout();
                }
            }
        }

        /// <summary>
        /// Opens the list only when focus arrives without a mouse button held, such as by Tab, so a
        /// click is not toggled back by the combobox's own handling.
        /// </summary>
        private void cmbCustomerMessage_Enter(object sender, EventArgs e)
        {
            ComboBox comboBox = sender as ComboBox;
            if (comboBox != null)
            {
                if (!comboBox.DroppedDown && MouseButtons == MouseButtons.None)
                {
                    comboBox.DroppedDown = true;
                }
            }
        }

        /// <summary>
        /// If focus leaves while a real message is still selected, for example one chosen with
        /// arrow keys and not committed, a new choice is applied. Re-selecting the current message
        /// just resets to the placeholder.
        /// </summary>
        private void cmbCustomerMessage_Leave(object sender, EventArgs e)
        {
            if (cmbCustomerMessage.SelectedIndex != 0)
            {
                if (cmbCustomerMessage.SelectedIndex != _currentMessageIndex)
                {
                    cmbCustomerMessage_SelectionChangeCommitted(null, null);
                }
                else
                {
                    cmbCustomerMessage.SelectedIndex = 0;
                    tableMain.SelectNextControl(cmbCustomerMessage, forward: true, nested: true, wrap: true, tabStopOnly: false);
                }
            }
        }

        /// <summary>
        /// Works as a picker: it applies the chosen message, moves the selection back to the
        /// placeholder and moves focus on. Choosing the message already applied does not reopen its
        /// dialog.
        /// </summary>
        private void cmbCustomerMessage_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cmbCustomerMessage.SelectedIndex != 0 && !_bypassGetMessageTextMethod)
            {
                if (cmbCustomerMessage.SelectedIndex != _currentMessageIndex)
                {
                    GetMessageText(cmbCustomerMessage.SelectedIndex);
                }

                // Reset the combobox to 0 index
                cmbCustomerMessage.SelectedIndex = 0;
                // and move on...
                tableMain.SelectNextControl(cmbCustomerMessage, forward: true, nested: true, wrap: true, tabStopOnly: false);
            }
        }

        /// <summary>
        /// A null result from the controller leaves only the placeholder. The dropdown width is at
        /// least 24 and grows to the widest message text, capped at the space from the control's
        /// right edge back to tableMain's left.
        /// </summary>
        private void GatherCustomerMessageInformation()
        {
            string[] customerMessages = new string[0];
            Task<Invoice> request = _controller.LoadCustomerMessagesAsync();

            request.Wait();

            if (request.Result != null)
            {
                customerMessages = request.Result.customerMessages;
            }

            int totalWidthAvailable = Bounds.Right - tableMain.Bounds.X;
            int maxWidth = 24;

            // One extra slot, for the placeholder at index 0.
            _customerMessages = new CustomerMessage[customerMessages.Length + 1];
            _customerMessages[0] = new CustomerMessage("Please Select Message...", "");
            for (int i = 0; i < customerMessages.Length; ++i)
            {
                _customerMessages[i + 1] = new CustomerMessage(customerMessages[i]);

                int itemWidth = TextRenderer.MeasureText(_customerMessages[i + 1].DisplayMessage, cmbCustomerMessage.Font).Width;
                if (itemWidth > maxWidth)
                {
                    if (itemWidth > totalWidthAvailable)
                    {
                        itemWidth = totalWidthAvailable;
                    }
                    maxWidth = itemWidth;
                }
            }

            ComboBox.ObjectCollection combine = cmbCustomerMessage.Items;
            { // Temp Array
                object[] cms = _customerMessages.Select(m => m.DisplayMessage).ToArray();

                combine.AddRange(cms);

                cmbCustomerMessage.SelectedIndex = 0;

                cmbCustomerMessage.DropDownWidth = maxWidth;
            }
        }

        private void GetMessageText(int messageIndex)
        {
            // ElementAtOrDefault returns null for an index outside the array, and then nothing
            // changes.
            CustomerMessage customerMessage = _customerMessages.ElementAtOrDefault(messageIndex);

            if (customerMessage != null)
            {
                bool result = true;

                bool requiresVariableInput = false;
                // The raw display text is shown first. It is replaced by the completed or the
                // previous text once the dialog result is known.
                txtDescription.Text = customerMessage.DisplayMessage;

                _bypassGetMessageTextMethod = true;

                if (customerMessage.Variables.Count > 0)
                {
                    requiresVariableInput = true;

                    // Display under description, with a little more than standard margin for aesthetics
                    Point pt = txtDescription.Parent.PointToScreen(txtDescription.Location);
                    pt.X = (pt.X - txtDescription.Margin.Left) - tableMain.Margin.Left - 1; // In line with messages
                    pt.Y += txtDescription.Height + txtDescription.Margin.Top; // Offset Below

                    MessageVariablesDlg messageVariablesDlg = new MessageVariablesDlg(customerMessage)
                    {
                        StartPosition = FormStartPosition.Manual,
                        Location = pt
                    };

                    // Any result other than OK counts as cancel and reverts to the previously
                    // applied message.
                    result = (messageVariablesDlg.ShowDialog(this) == DialogResult.OK);
                }

                if (result)
                {
                    txtDescription.Text = customerMessage.CompletedMessage;

                    _currentMessageIndex = messageIndex;

                    lblEditVariables.Enabled = requiresVariableInput;

                    // Clear errors, if any
                    errors.SetError(txtDescription, null);
                }
                else
                {
                    // On cancel, the previous message's completed text and edit-link state return,
                    // so the description never keeps a half-filled template.
                    CustomerMessage currentMessage = _customerMessages.ElementAtOrDefault(_currentMessageIndex);
                    if (currentMessage != null)
                    {
                        txtDescription.Text = currentMessage.CompletedMessage;

                        // Setup Edit Links
                        lblEditVariables.Enabled = currentMessage.Variables.Count > 0;

                        // Clear errors, if any
                        errors.SetError(txtDescription, null);
                    }
                }

                _bypassGetMessageTextMethod = false;
            }
        }

        /// <summary>
        /// Reopens the variables dialog for the current message through the same path as clicking
        /// the description.
        /// </summary>
        private void lblEditVariables_Click(object sender, EventArgs e)
        {
            Label label = sender as Label;
            if (label != null && label.Enabled)
            {
                txtDescription_Click(sender, null);
            }
        }

        /// <summary>
        /// A new dialog is made on each click. Because the filter also allows all files, the
        /// extension is checked case-insensitively. The limit is 5,242,880 bytes. A rejected choice
        /// also discards any invoice picked before. These errors go straight to the ErrorProvider,
        /// so _setErrors does not hide them.
        /// </summary>
        private void lblUpload_Click(object sender, EventArgs e)
        {
            _openFileDialog = new OpenFileDialog
            {
                Title = "Choose Invoice PDF",
                Filter = "PDF files (*.pdf)|*.pdf|All files (*.*)|*.*",
                ShowHelp = true
            };
            _openFileDialog.HelpRequest += new EventHandler(_openFileDialog_HelpRequest);
            if (_openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                System.IO.FileInfo fi = new System.IO.FileInfo(_openFileDialog.FileName);
                if (fi.Extension.ToLower() != ".pdf")
                {
                    ClearInvoiceFile();
                    errors.SetError(txtWorkOrderFile, "A PDF file is required.");
                }
                else if (fi.Length > (1024L * 1024L * 5L))
                {
                    ClearInvoiceFile();
                    errors.SetError(txtWorkOrderFile, "File cannot exceed 5MB.");
                }
                else
                {
                    txtWorkOrderFile.Text = _controller.InvoiceFileNameSafe = _openFileDialog.SafeFileName;
                    // The file is only encoded here. Conversion and the check for a valid PDF
                    // happen later, in ValidatePanelDataAsync.
                    _invoiceFileData = InvoiceHandler.GetBase64InvoiceFileFromFilename(_openFileDialog.FileName);

                    errors.SetError(txtWorkOrderFile, null);

                    // Trigger before parsing takes place
                    InvoiceFileSelected?.Invoke(this, null);
                }
            }
        }

        private void _openFileDialog_HelpRequest(object sender, EventArgs e)
        {
            // Answers the dialog's Help button with a fixed error box.
            MessageBox.Show(this, "Please contact support.", "misaRo", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// lblUpload is disabled while a PDF is converting and when the invoice came from
        /// parameters, so clearing is refused in those states.
        /// </summary>
        private void linkClearWorkOrderFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // NOTE: Disabled once a user has already submitted set amounts
            if (!string.IsNullOrEmpty(txtWorkOrderFile.Text) && lblUpload.Enabled)
            {
                ClearInvoiceFile();
                errors.SetError(txtWorkOrderFile, null);
            }
        }

        private void linkClearWorkOrderFile_MouseEnter(object sender, EventArgs e)
        {
            // Darkens the link on hover. The matching MouseLeave handler restores gray.
            linkClearWorkOrderFile.LinkColor = SystemColors.ControlText;
        }

        private void linkClearWorkOrderFile_MouseLeave(object sender, EventArgs e)
        {
            linkClearWorkOrderFile.LinkColor = SystemColors.GrayText;
        }

        /// <summary>
        /// Turning the override off needs no confirmation. Turning it on needs Yes, and No or
        /// Cancel leave it unchanged. Either way the totals are rebuilt through
        /// ToggleOptCashDiscount.
        /// </summary>
        private void linkOcdOverride_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (OverrideOptCashDiscount)
            {
                OverrideOptCashDiscount = false;
                ToggleOptCashDiscount();
            }
            else
            {
                // With OptCashDiscount 0.04, the prompt shows "4.00".
                string ocdPercent = decimal.Round(DalvoNo.Settings.OptCashDiscount * 100m, 2).ToString();
                string prompt = "This overrides the " + ocdPercent + "% cash discount to your customer.\r\n\r\nBy continuing, you agree that you will incur the " + ocdPercent + "% charge."
                    + "\r\n\r\nAre you sure you want to proceed?", caption = "Cash Discount Override";
                if (IsSurchargeFeeApplicable())
                {
                    // When the surcharge applies, the wording and the percentage are swapped to
                    // the service-fee rate, and the caption changes to match.
                    prompt = prompt.Replace("cash discount", "surcharge fee").Replace(ocdPercent, decimal.Round(DalvoNo.Settings.ServiceFeeRate * 100m, 2).ToString());
                    caption = "Surcharge Fee Override";
                }
                if (MessageBox.Show(this, prompt, caption, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning) == DialogResult.Yes)
                {
                    OverrideOptCashDiscount = true;
                    ToggleOptCashDiscount();
                }
            }
        }

        private void linkOcdOverride_MouseEnter(object sender, EventArgs e)
        {
            linkOcdOverride.LinkColor = SystemColors.ControlText;
        }

        private void linkOcdOverride_MouseLeave(object sender, EventArgs e)
        {
            linkOcdOverride.LinkColor = SystemColors.GrayText;
        }

        /// <summary>
        /// All validation messages go through here, so they are shown only while _setErrors is on.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// A null phone is passed as empty. The result of ValidatePhone is ignored and the
        /// formatted output is used in every case.
        /// </summary>
        private void SetTitle()
        {
            string displayPhone;
            Validation.ValidatePhone(_controller.MobilePhone ?? string.Empty, out displayPhone);
            lblTitle.Text = "Pay Form: " + displayPhone;
        }

        /// <summary>
        /// Text that decimal.TryParse rejects leaves every field unchanged.
        /// </summary>
        private void SetTransactionAmount(string text)
        {
            decimal amount;
            if (decimal.TryParse(text, out amount))
            {
                SetTransactionAmount(amount);
            }
        }

        /// <summary>
        /// Treats amount as a total that includes tax and derives the subtotal back from it.
        /// Example: 108.25 with tax 8.25 gives a subtotal of 100.00, and the discount and total are
        /// then recomputed. When neither feature is supported, only the total box is set.
        /// </summary>
        private void SetTransactionAmount(decimal amount)
        {
            if (DalvoNo.Settings.SupportsOptCashDiscount || DalvoNo.Settings.SupportsSurchargeFee)
            {
                // Get Subtotal from amount minus tax
                decimal subtotal = amount;
                {
                    decimal taxAmount;
                    if (ParseTextFieldAmount(txtTaxAmount.Text, out taxAmount) && taxAmount > decimal.Zero)
                    {
                        subtotal -= taxAmount;
                    }
                }

                txtOrderAmount.Text = (subtotal > decimal.Zero ? subtotal.ToString("0.00") : string.Empty);

                // Update Cash Discount and Total fields
                if (!OverrideOptCashDiscount)
                {
                    // Both calculations run. When both apply, CalcSurchargeFee runs last and its
                    // values remain.
                    CalcOptCashDiscount();
                    CalcSurchargeFee();
                }
            }
            else
            {
                txtTotalAmount.Text = (amount > decimal.Zero ? amount.ToString("0.00") : string.Empty);
            }
        }

        /// <summary>
        /// Removes the current discount from the total, then rebuilds it. Example: a total of
        /// 112.58 with a discount of 4.33 and tax of 8.25 becomes 108.25, and with the override on
        /// no new discount is added. Turning the override off again recomputes 112.58.
        /// bUseOptCashDiscount is only logged.
        /// </summary>
        private void ToggleOptCashDiscount()
        {
            bool bUseOptCashDiscount = IsOptCashDiscountApplicable();

            Logger.Trace(string.Format("ToggleOptCashDiscount:{0}", bUseOptCashDiscount));

            if (TransactionAmount > decimal.Zero)
            {
                ClearOptCashDiscount();
                SetTransactionAmount(TransactionAmount);
            }
        }

        /// <summary>
        /// Reopens the dialog for the applied message, if one has been applied. Then the caret is
        /// placed after the last character.
        /// </summary>
        private void txtDescription_Click(object sender, EventArgs e)
        {
            if (_currentMessageIndex != 0)
            {
                GetMessageText(_currentMessageIndex);
            }

            txtDescription_Enter(sender, null);
        }

        private void txtDescription_Enter(object sender, EventArgs e)
        {
            txtDescription.Select(txtDescription.Text.Length, 0); // Cursor to end...
        }

        /// <summary>
        /// Skips the check while the name row is hidden, which matches ValidatePanelDataAsync.
        /// </summary>
        private void txtName_Validated(object sender, EventArgs e)
        {
            if (flowName.Visible)
            {
                ValidateTextField(txtName, true);
            }
        }

        /// <summary>
        /// The subtotal is optional at this point. The totals are recomputed, and the total is then
        /// re-checked whenever the subtotal box is not blank.
        /// </summary>
        private void txtOrderAmount_Validated(object sender, EventArgs e)
        {
            bool bOrigSetErrors = _setErrors;
            _setErrors = true;

            // Nothing to validate currently, since tax amount is done/used separately
            ValidateAmount(txtOrderAmount, false);

            _setErrors = bOrigSetErrors;

            // Update Cash Discount and Total fields
            CalcOptCashDiscount();
            CalcSurchargeFee();

            if (!string.IsNullOrEmpty(txtOrderAmount.Text))
            {
                txtTotalAmount_Validated(sender, e);
            }
        }

        private void txtOrderNumber_Validated(object sender, EventArgs e)
        {
            if (flowOrderNumber.Visible)
            {
                ValidateTextField(txtOrderNumber, true);
            }
        }

        /// <summary>
        /// A blank tax passes, because it is not required here. Totals are refreshed only when the
        /// tax is valid.
        /// </summary>
        private void txtTaxAmount_Validated(object sender, EventArgs e)
        {
            bool setErrors = _setErrors;
            _setErrors = true;

            bool validated = ValidateTaxAmount(txtTaxAmount, false);

            // Refresh Total
            if (validated)
            {
                CalcOptCashDiscount();
                CalcSurchargeFee();
            }

            _setErrors = setErrors;
        }

        /// <summary>
        /// The total is required. Errors are forced on for this check and then restored.
        /// </summary>
        private void txtTotalAmount_Validated(object sender, EventArgs e)
        {
            bool setErrors = _setErrors;
            _setErrors = true;

            ValidateAmount(txtTotalAmount, true);

            _setErrors = setErrors;
        }

        /// <summary>
        /// Removes every error message this panel's ErrorProvider holds.
        /// </summary>
        public void ClearErrors()
        {
            errors.Clear();
        }

        /// <summary>
        /// Raised with null arguments after a valid PDF is chosen, before it is converted.
        /// </summary>
        public System.EventHandler InvoiceFileSelected;

        #endregion Private Methods
    }
}
