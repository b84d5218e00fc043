/*
 * Fills a checkout step with the approval, repair and finance amounts, checks them, and posts the
 * repair order update. Init must run each time the panel is reused: it clears Result and _shown
 * and prefills the fields from the parent form's ApplicationStatus and QuataTra.Parameters. Shown
 * sets _shown, and from then on the leave-time checks also treat the amounts and the repair order
 * number as required. Submit runs ValidateForm, sends a SecurePostUpdateRepairOrder, stores the
 * accepted Result and then asks the customer to confirm the loan terms, either on the card
 * terminal or in a Yes/No dialog.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.GardaTro.CheckoutPanels
{
    internal partial class FinalRepairAmountPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// ValidateForm rejects any finance amount at or below this value, so exactly 350.00 fails.
        /// </summary>
        public const decimal MinAmountToFinance = 350m;

        private ICheckoutPanelParentForm ParentCheckoutForm { get => ParentForm as ICheckoutPanelParentForm; }

        /// <summary>
        /// False until Shown runs, so Validated events fired while Init fills the fields do not
        /// flag empty values as errors.
        /// </summary>
        private bool _shown = false;
        private bool _supportsSensitiveDataPrompts;

        public SecurePostResult Result { get; private set; }

        public FinalRepairAmountPanel()
        {
            InitializeComponent();
        }

        public void Init()
        {
            Result = null;
            _shown = false;

            // Captured here, but ConfirmLoanDetails reads TerminalPromptable from the parent again
            // rather than using this copy.
            _supportsSensitiveDataPrompts = ParentCheckoutForm.TerminalPromptable;

            // Stays 0 when CreditLimit is missing or does not parse. The finance defaults below
            // and the stamp tax rate both depend on it.
            decimal approvedAmount = 0;
            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.CreditLimit) &&
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.CreditLimit, out approvedAmount)
                )
            {
                txtApprovalAmount.Text = approvedAmount.ToString("0.00");
            }

            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount) &&
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount, out decimal amount)
                )
            {
                txtAmount.Text = amount.ToString("0.00");
                txtFinanceAmount.Text = amount.ToString("0.00");
            }

            // Parameter defaults only fill fields that the application status left empty.
            if (string.IsNullOrEmpty(txtAmount.Text))
            {
                InitField(txtAmount, QuataTra.Parameters.Amount.ToString("#,##0.00"));
            }
            if (string.IsNullOrEmpty(txtFinanceAmount.Text))
            {
                if (QuataTra.Parameters.AmountToFinance != 00m)
                {
                    // The default is capped at the approval amount; with CreditLimit 1000 and
                    // AmountToFinance 1200 the field shows 1,000.00. If approvedAmount stayed 0,
                    // the field shows 0.00.
                    InitField(txtFinanceAmount, Math.Min(QuataTra.Parameters.AmountToFinance, approvedAmount).ToString("#,##0.00"));
                }
                else
                {
                    InitField(txtFinanceAmount, Math.Min(QuataTra.Parameters.Amount, approvedAmount).ToString("#,##0.00"));
                }
            }
            // Any positive AmountToFinance is written again here, unformatted and without the cap,
            // and replaces the value set above.
            if (QuataTra.Parameters.AmountToFinance > 00m)
                InitField(txtFinanceAmount, QuataTra.Parameters.AmountToFinance.ToString());

            if (!ParentCheckoutForm.ApplicationStatus.FloridaStampTaxRequired)
            {
                lblStampTax.Hide();
                txtStampTax.Hide();
            }
            else
            {
                lblStampTax.Show();
                txtStampTax.Show();
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.EstimatedFloridaStampTax, out decimal totalStampTax);
                // Scales the estimated tax for the full credit limit down to the amount financed.
                // With limit 1000 and tax 3.50 the rate is 0.0035, so financing 500 shows $1.75. A
                // zero limit gives a rate of 0 and a tax of $0.00.
                decimal stampTaxRate = approvedAmount != 0m ? totalStampTax / approvedAmount : 0m;
                decimal.TryParse(txtFinanceAmount.Text, out decimal amountFinanced);
                txtStampTax.Text = FormatCurrency(stampTaxRate * amountFinanced, false);
            }

            InitField(txtRONumber, QuataTra.Parameters.RepairOrderNumber);
            InitField(txtDescription, QuataTra.Parameters.Description);
        }

        public void Shown()
        {
            _shown = true;
        }

        public void Close()
        {
        }

        /// <summary>
        /// Empty values leave the control untouched, including its Enabled state. Non-empty values
        /// are locked when LockParams is set.
        /// </summary>
        private void InitField(Control control, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                control.Text = value;
                control.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtAmount, txtAmount, _shown);
        }

        private void txtFinanceAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtFinanceAmount, txtFinanceAmount, _shown);
        }

        private void txtRONumber_Validated(object sender, EventArgs e)
        {
            if (_shown)
                ValidateReqField(txtRONumber, txtRONumber);
        }

        /// <summary>
        /// Passes the error text straight to the parent's error provider, so a passing check clears
        /// any earlier mark on the control.
        /// </summary>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out string error);
            ParentCheckoutForm.FormErrors.SetError(errorControl, error);
            return valid;
        }

        /// <summary>
        /// On success a positive amount is rewritten in #,##0.00 form. A required zero fails with
        /// its own message. Any other valid result blanks the field.
        /// </summary>
        private bool ValidateAmountField(Control control, Control errorControl, bool required)
        {
            bool valid = FieldValidation.ValidateAmount(control.Text, required, out string error, out decimal amount);

            if (valid)
            {
                if (amount > 00m)
                {
                    control.Text = Math.Abs(amount).ToString("#,##0.00");
                }
                else if (required && amount == 00m)
                {
                    valid = false;
                    error = "Value must be greater than zero.";
                }
                else
                {
                    control.Text = null;
                }
                control.Refresh();
            }

            ParentCheckoutForm.FormErrors.SetError(errorControl, error);
            return valid;
        }

        public bool ValidateForm()
        {
            bool formValid = true;

            // The &= form keeps evaluating every field after a failure, so all invalid fields get
            // marked in one pass.
            formValid &= ValidateAmountField(txtAmount, txtAmount, true);
            formValid &= ValidateAmountField(txtFinanceAmount, txtFinanceAmount, true);
            formValid &= ValidateReqField(txtRONumber, txtRONumber);
            formValid &= ValidateReqField(txtDescription, txtDescription);

            if (formValid)
            {
                decimal.TryParse(txtApprovalAmount.Text, out decimal approvedAmount);
                // Reached only when both amount checks passed, so both texts hold positive values
                // in #,##0.00 form, which decimal.Parse accepts with its thousands separator.
                decimal repairAmount = decimal.Parse(txtAmount.Text);
                decimal financeAmount = decimal.Parse(txtFinanceAmount.Text);

                // All three limit checks set their error on the same control, so when several fail
                // only the last message stays visible. An empty approval field parses as 0 and
                // fails the approval-limit check.
                if (financeAmount <= MinAmountToFinance)
                {
                    formValid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, $"Amount to Finance must be greater than {MinAmountToFinance.ToString("c")}.");
                }

                if (financeAmount > approvedAmount)
                {
                    formValid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot exceed Approval Amount.");
                }

                if (financeAmount > repairAmount)
                {
                    formValid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot exceed Repair Amount.");
                }
            }

            if (!formValid)
                MessageBox.Show(ParentForm, "Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);

            return formValid;
        }

        public bool Submit()
        {
            bool success = false;
            if (ValidateForm())
            {
                // The amounts are sent as the formatted text from the fields, not as parsed
                // decimals.
                SecurePostUpdateRepairOrder request = new SecurePostUpdateRepairOrder
                {
                    OrderId = ParentCheckoutForm.OrderId,
                    TransactionId = ParentCheckoutForm.TransactionId,
                    RONumber = txtRONumber.Text,
                    Amount = txtAmount.Text,
                    FinanceAmount = txtFinanceAmount.Text,
                    Description = txtDescription.Text
                };

                this.Cursor = Cursors.WaitCursor;
                // Blocks the UI thread while the request runs. The wait cursor is reset on the
                // next line.
                bool successProcess = request.ProcessUpdateRepairOrder();
                this.Cursor = Cursors.Default;

                if (!successProcess)
                {
                    EventLogger.Error("GardaTroCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + request.LastError);
                    MessageBox.Show(ParentForm, request.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!request.Result.Accepted)
                {
                    string denieReason = request.Result.MessageOrReason ?? "Unable to update repair order at this time.";
                    MessageBox.Show(ParentForm, denieReason, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // Result is kept once the server accepts, even if the customer then declines
                    // the terms and Submit returns false.
                    Result = request.Result;
                    success = ConfirmLoanDetails();
                }
            }
            return success;
        }

        /// <summary>
        /// Returns a bare "$" when the text is not a number.
        /// </summary>
        private string FormatCurrency(string text, bool asterisk = false) => decimal.TryParse(text, out decimal amount) ? FormatCurrency(amount, asterisk) : "$";
        private string FormatCurrency(decimal amount, bool asterisk = false) => "$" + amount.ToString("#,##0.00") + (asterisk ? "*" : "");

        /// <summary>
        /// Repeats the stamp tax calculation from Init, using CreditLimit as the base, so the
        /// estimate follows edits to the finance amount.
        /// </summary>
        private void txtFinanceAmount_Leave(object sender, EventArgs e)
        {
            if (txtStampTax.Visible)
            {
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.CreditLimit, out decimal totalAmount);
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.EstimatedFloridaStampTax, out decimal totalStampTax);
                decimal stampTaxRate = totalAmount != 0m ? totalStampTax / totalAmount : 0m;
                decimal.TryParse(txtFinanceAmount.Text, out decimal amountFinanced);
                txtStampTax.Text = FormatCurrency(stampTaxRate * amountFinanced, false);
            }
        }

        private bool ConfirmLoanDetails()
        {
            bool confirmed = false;
            string error = null;

            // The payment count comes from the raw result key, while frequency, amount and APR
            // come from typed properties.
            string termTotalString = Result["TOTALNBRRECURRINGPAYMENTS"] + " " + Result.PaymentFrequency + " Payments";
            string paymentString = "Payment Amount: " + Result.PaymentAmountValue.ToString("c");
            string aprString = Result.Apr + "% APR";

            if (ParentCheckoutForm.TerminalPromptable)
            {
                int aprPaddingSize = 43; // must be an odd number due to middle-spacing division, but is agnostic to verbiage length changes (hopefully)
                // Pads the term text so that the APR ends at column 43. For "9.99% APR" (9
                // characters) the term part is padded to 34. A term text that is already longer is
                // left as it is.
                termTotalString = termTotalString.PadRight(aprPaddingSize - aprString.Length);
                termTotalString += aprString;
                confirmed = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(ParentCheckoutForm.Win32Window, "Confirming Loan Terms", "Confirm Loan Terms", out error
                    , termTotalString
                    , paymentString
                    );
            }
            else
            {
                string message =
                    (termTotalString + "\t" + aprString) + "\n" +
                    paymentString + "\n" +
                    "\n" +
                    "Does the customer accept these loan terms?";
                confirmed = MessageBox.Show(ParentCheckoutForm.Win32Window, message, "Confirm Loan Terms", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }

            // A terminal error is checked before the answer and fails the confirmation whatever
            // was chosen.
            if (!string.IsNullOrEmpty(error))
            {
                MessageBox.Show(ParentCheckoutForm.Win32Window, "There was an error confirming loan terms:\n" + error, "Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else if (!confirmed)
            {
                // Only the terminal path reports the decline; in the dialog path the operator has
                // just clicked No.
                if (ParentCheckoutForm.TerminalPromptable)
                    MessageBox.Show(ParentCheckoutForm.Win32Window, "The customer chose not to confirm the loan terms.", "Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                return false;
            }
            return true;
        }
    }
}
