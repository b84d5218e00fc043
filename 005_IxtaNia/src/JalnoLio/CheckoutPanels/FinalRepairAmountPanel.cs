/*
 * Runs the final checkout step, where the repair amount, amount to finance, tax and repair order
 * number are checked against the credit approval, sent to the server, and the returned loan terms
 * are put to the customer for acceptance. Init prefills the fields from the parent form's
 * application status and from QuataTra.Parameters. Shown then sets _shown, which makes the
 * Validated handlers treat fields as required. Submit runs ValidateForm, sends a
 * SecurePostUpdateRepairOrder, keeps the accepted result in Result and asks for confirmation
 * through the card reader or a message box. The SSN last four digits are either typed in or, where
 * the terminal allows it, taken from a card reader prompt when that field gets focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;


namespace IxtaNia.JalnoLio.CheckoutPanels
{
    /// <summary> 
    /// This control is displayed at the end of the checkout process when
    /// either the down payment has been fulfilled, or when there is not
    /// a down payment that needs to be upfitted
    /// </summary>
    internal class FinalRepairAmountPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Set false by Init and true by Shown. While false, the Validated handlers do not flag
        /// empty repair, finance, repair order or last-four fields as errors.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// The line-item string Submit builds and passes to the repair order update; it is rebuilt
        /// on every Submit call.
        /// </summary>
        private string _lineItems;
        /// <summary>
        /// Starts as the parent's TerminalPromptable in Init. PromptForSSNLast4 switches it off
        /// after an invalid-prompt error, so later focus on the last-four box skips the card reader
        /// until the next Init.
        /// </summary>
        private bool _supportsSensitiveDataPrompts;
        /// <summary>
        /// Set once the card reader has returned a last-four value; after that, entering the field
        /// asks before prompting again.
        /// </summary>
        private bool _last4Gathered;

        /// <summary>
        /// The as-cast gives null when the hosting form does not implement
        /// ICheckoutPanelParentForm, and most members here then throw, so the panel must be placed
        /// on such a form.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm => ParentForm as ICheckoutPanelParentForm;

        /// <summary>SP Result Object</summary>
        public SecurePostResult Result { get; private set; }

        /// <summary>Price of the item.</summary>
        public decimal OrderAmount { get; set; }

        /// <summary>
        /// Minimum is 300 plus any positive down payment. For example, a down payment of 50 gives
        /// 350, while a zero or negative down payment leaves it at 300.
        /// </summary>
        public decimal MinAmountToFinance => 300 + (ParentCheckoutForm.ApplicationStatus.DownPaymentValue > 0 ? ParentCheckoutForm.ApplicationStatus.DownPaymentValue : 0);

        #region Designer

        public FinalRepairAmountPanel()
        {
            InitializeComponent();
        }

        #endregion

        #region ICheckoutPanel Members

        /// <summary>
        /// Initializes the panel when it is first made current
        /// </summary>
        public void Init()
        {
            // Resets per-visit state so that a re-used panel starts unsubmitted and not yet shown.
            Result = null;
            _shown = false;
            _supportsSensitiveDataPrompts = ParentCheckoutForm.TerminalPromptable;

            // First check for LoanAmount (Approval Amount) returned in FenvetoRetrieveAppStatus.
            decimal approvalAmt;

            // TryParse also leaves 0 on failure, so without a usable credit limit the approval
            // amount used for capping below is 0 and the prefilled finance amount becomes 0.00.
            approvalAmt = 0M;
            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.CreditLimit) && decimal.TryParse(ParentCheckoutForm.ApplicationStatus.CreditLimit, out approvalAmt))
            {
                txtApprovalAmount.Text = approvalAmt.ToString("#,##0.00");
            }

            // Check if FinalLoanAmount is returned in FenvetoRetrieveAppStatus.
            decimal finalLoanAmt;

            finalLoanAmt = 0M;
            // A final loan amount from the application status wins over the token parameters and
            // fills both the repair and finance boxes. The checks that follow only fill boxes that
            // are still empty, including boxes left with text from an earlier Init.
            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount) && decimal.TryParse(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount, out finalLoanAmt))
            {
                txtAmount.Text = finalLoanAmt.ToString("#,##0.00");
                txtFinanceAmount.Text = finalLoanAmt.ToString("#,##0.00");
            }

            // Next check Amount TokenParam for repair amount.
            if (string.IsNullOrEmpty(txtAmount.Text))
            {
                InitField(txtAmount, QuataTra.Parameters.Amount.ToString("#,##0.00"));
            }

            // Now check the AmountToFinance TokenParam.
            if (string.IsNullOrEmpty(txtFinanceAmount.Text))
            {
                if (QuataTra.Parameters.AmountToFinance != 0M)
                {
                    // The prefilled finance amount is capped at the approval amount. For example,
                    // AmountToFinance 5000 with approval 3000 gives 3,000.00. When AmountToFinance
                    // is 0, the repair Amount is capped in the same way.
                    InitField(txtFinanceAmount, Math.Min(QuataTra.Parameters.AmountToFinance, approvalAmt).ToString("#,##0.00"));
                }
                else
                {
                    InitField(txtFinanceAmount, Math.Min(QuataTra.Parameters.Amount, approvalAmt).ToString("#,##0.00"));
                }
            }

            if (string.IsNullOrEmpty(txtTaxAmount.Text))
            {
                InitField(txtTaxAmount, QuataTra.Parameters.TaxAmount.ToString("#,##0.00"));
            }

            InitField(txtRONumber, QuataTra.Parameters.RepairOrderNumber);
            // The "###.##" format drops trailing zeros, so 300 shows as "($300 min)" and 350.5
            // shows as "($350.5 min)".
            lblMinAmount.Text = "($" + MinAmountToFinance.ToString("###.##") + " min)";
        }

        /// <summary>
        /// Indicates the panel has been displayed for the user.
        /// </summary>
        public void Shown()
        {
            // From here on, the Validated handlers check the repair, finance, repair order and
            // last-four fields as required.
            _shown = true;

            decimal approvalAmt;

            // The approval box is filled in Init only from a parseable credit limit. An empty box
            // here means there is no approval to compare against, so the whole dialog is aborted
            // with a contact message.
            if (!decimal.TryParse(txtApprovalAmount.Text, out approvalAmt))
            {
                ParentCheckoutForm.AbortDialog(GetFenvetoDataErrorMessage("Missing Approval Amount"));
            }
        }

        /// <summary>
        /// Indicates the panel is no longer current.
        /// </summary>
        public void Close()
        {
        }

        #endregion

        /// <summary>
        /// Sets TextBox value from Token Parameter or INI setting.
        /// </summary>
        /// <param name="control">TextBox</param>
        /// <param name="value">Value to initialize TextBox</param>
        private void InitField(Control control, string value)
        {
            // An empty value leaves both the text and the Enabled state of the control untouched.
            // A prefilled value is locked against editing when LockParams is set.
            if (!string.IsNullOrEmpty(value))
            {
                control.Text = value;
                control.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        #region Control Events

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtAmount, txtAmount, _shown);
        }

        private void txtFinanceAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtFinanceAmount, txtFinanceAmount, _shown);
        }

        private void txtTaxAmount_Validated(object sender, EventArgs e)
        {
            // Tax is always optional. If the validator clears a zero or empty entry, it is put
            // back as "0.00", so "0" ends up shown as 0.00.
            ValidateAmountField(txtTaxAmount, txtTaxAmount, false);

            if (string.IsNullOrEmpty(txtTaxAmount.Text))
            {
                txtTaxAmount.Text = "0.00";
            }
        }

        private void txtRONumber_Validated(object sender, EventArgs e)
        {
            if (_shown)
            {
                ValidateReqField(txtRONumber, txtRONumber);
            }
        }

        private void txtLast4_Validated(object sender, EventArgs e)
        {
            if (_shown)
            {
                ValidateReqField(txtLast4, txtLast4);
            }
        }

        #endregion

        #region Validation

        /// <summary>
        /// Validates required fields
        /// </summary>
        /// <param name="control">Control with text value</param>
        /// <param name="errorControl">Control to use to display errors</param>
        /// <returns>True when content is valid, false otherwise.</returns>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            string msg;
            // Text is trimmed before the check, so input made only of spaces is handled as empty
            // by ValidateRequired.
            bool valid = FieldValidation.ValidateRequired(control.Text.Trim(), out msg);

            // SetError is also called when the field is valid, with the message the validator
            // returns, so a valid result replaces any earlier error shown on the control.
            ParentCheckoutForm.FormErrors.SetError(errorControl, msg);
            return valid;
        }

        private bool ValidateAmountField(Control control, Control errorControl, bool required)
        {
            string msg;
            decimal value;
            // When the text parses, it is rewritten in "#,##0.00" form; for example, 1200.5
            // becomes 1,200.50. A zero fails only when the field is required. Any other value that
            // is not above zero clears the text.
            bool valid = FieldValidation.ValidateAmount(control.Text, required, out msg, out value);

            if (valid)
            {
                if (value > 0M)
                {
                    control.Text = Math.Abs(value).ToString("#,##0.00");
                }
                else
                {
                    if (required && value == 0)
                    {
                        valid = false;
                        msg = "Value must be greater than zero.";
                    }
                    else
                    {
                        control.Text = null;
                    }
                }

                // Refresh repaints the control at once so the reformatted or cleared text is
                // visible before the error icon is updated.
                control.Refresh();
            }

            ParentCheckoutForm.FormErrors.SetError(errorControl, msg);
            return valid;
        }

        /// <summary>
        /// Examines all fields on the form to ensure potentially valid data has been entered.  The server
        /// may still reject the entered data but all required and format checks should pass.
        /// </summary>
        /// <returns>True when all fields are valid, false otherwise;</returns>
        public bool ValidateForm()
        {
            bool valid = true;

            // The &= operator still runs every check after the first failure, so every field gets
            // its own error icon in a single pass.
            valid &= ValidateAmountField(txtAmount, txtAmount, true);
            valid &= ValidateAmountField(txtFinanceAmount, txtFinanceAmount, true);
            valid &= ValidateAmountField(txtTaxAmount, txtTaxAmount, false);

            if (string.IsNullOrEmpty(txtTaxAmount.Text))
            {
                txtTaxAmount.Text = "0.00";
            }

            valid &= ValidateReqField(txtRONumber, txtRONumber);
            valid &= ValidateReqField(txtLast4, txtLast4);

            // The cross-field checks run only when every single field passed. Each failing check
            // overwrites the finance field's error, so the last failing one is the message shown.
            // For example, with approval 1000, repair 800 and finance 900, the message is "cannot
            // exceed Repair Amount".
            if (valid)
            {
                decimal approvalAmount;
                decimal repairAmount;
                decimal financeAmount;
                decimal taxAmount;

                approvalAmount = 0M;
                // decimal.TryParse uses NumberStyles.Number, which accepts the thousands
                // separators that the reformatting above inserts, such as 1,200.00.
                decimal.TryParse(txtApprovalAmount.Text, out approvalAmount);

                repairAmount = 0M;
                decimal.TryParse(txtAmount.Text, out repairAmount);

                financeAmount = 0M;
                decimal.TryParse(txtFinanceAmount.Text, out financeAmount);

                taxAmount = 0M;
                decimal.TryParse(txtTaxAmount.Text, out taxAmount);

                if (financeAmount < MinAmountToFinance)
                {
                    valid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, $"Amount to Finance must be greater than {MinAmountToFinance.ToString("c")}.");
                }

                if (financeAmount > approvalAmount)
                {
                    valid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot exceed Approval Amount.");
                }

                if (financeAmount > repairAmount)
                {
                    valid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot exceed Repair Amount.");
                }

                // Tax equal to the repair amount also fails, so the non-tax part Submit derives
                // stays above zero.
                if (taxAmount >= repairAmount)
                {
                    valid = false;
                    ParentCheckoutForm.FormErrors.SetError(txtTaxAmount, "Tax Amount must be less than Repair Amount.");
                }
            }

            if (!valid)
            {
                MessageBox.Show(ParentForm, "Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            return valid;
        }

        #endregion

        #region Submission

        /// <summary>
        /// Invoked from the parent form when the user selects the submit action, an
        /// attempt should be made by the panel to perform the specific processing.
        /// </summary>
        /// <returns>True when processing can be deemed successful, false if leaving the form is NOT permissible.</returns>
        public bool Submit()
        {
            bool fSubmitted = false;

            // Construct LineItems string.
            decimal amount;
            // The amounts are parsed before ValidateForm runs, so a blank or invalid box counts as
            // 0 in the line items. In practice those line items are only sent once validation has
            // passed.
            decimal.TryParse(txtAmount.Text, out amount);
            decimal taxAmount;
            decimal.TryParse(txtTaxAmount.Text, out taxAmount);
            // Example: a repair amount of 1,200.00 with tax of 100.00 gives 1100, written as
            // 1100.0000 and 1100.00 in the line items.
            decimal nonTaxAmount = amount - taxAmount;

            _lineItems = ("512:133;513:1.0000;" +
                              $"518:{nonTaxAmount:0.0000};" +
                              $"510:{nonTaxAmount:0.00};" +
                              "508:Repairs");

            if (ValidateForm())
            {
                var updateRo = new SecurePostUpdateRepairOrder
                {
                    OrderId = ParentCheckoutForm.OrderId,
                    TransactionId = ParentCheckoutForm.TransactionId,
                    Amount = txtAmount.Text,
                    FinanceAmount = txtFinanceAmount.Text,
                    TaxAmount = txtTaxAmount.Text,
                    RONumber = txtRONumber.Text,
                    LineItems = _lineItems,
                    SSNLast4 = !string.IsNullOrEmpty(txtLast4.Text) ? txtLast4.Text : "" // Pass SSN last 4 if available.
                };

                // The wait cursor covers the server call, which blocks; it is reset before any
                // message box is shown.
                ParentForm.Cursor = Cursors.WaitCursor;
                bool success = updateRo.ProcessUpdateRepairOrder();
                ParentForm.Cursor = Cursors.Default;

                if (!success)
                {
                    // A transport or processing failure is logged and shown, and the panel stays
                    // current because fSubmitted remains false.
                    EventLogger.Error("FENVETOCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + updateRo.LastError);
                    MessageBox.Show(ParentForm, updateRo.LastError, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (!updateRo.Result.Accepted)
                    {
                        var message = $"{updateRo.Result.MessageOrReason ?? "Unable to update repair order at this time."}";

                        // A rejection whose reason starts with "The last four" aborts the whole
                        // dialog. Any other rejection only shows a message and lets the user edit
                        // and submit again.
                        if (message.StartsWith("The last four"))
                        {
                            ParentCheckoutForm.AbortDialog("The last 4 digits of the customer's social security number do not match the application on file. Please try again.");
                        }
                        else
                        {
                            MessageBox.Show(ParentForm, message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                    else
                    {
                        Result = updateRo.Result;
                        // Result is kept even if the customer later declines the terms. Submit
                        // then returns false, so leaving the panel is blocked.
                        fSubmitted = ConfirmLoanDetails();
                    }
                }
            }

            return fSubmitted;
        }

        /// <summary>
        /// Builds three lines of loan terms from Result and asks for acceptance, either on the card
        /// reader or in a Yes/No message box. It returns true only when the terms are accepted
        /// without any error.
        /// </summary>
        private bool ConfirmLoanDetails()
        {
            bool result = false;
            string errorMsg = null;
            var downPayment = Result.DownPaymentValue;
            var originationFee = Result.OriginatorFeeValue;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                // line 1
                string line1 = Result["TOTALNBRRECURRINGPAYMENTS"] + " " + Result.PaymentFrequency + " Payments";
                string line2 = "First payment: " + Result.PaymentAmountValue.ToString("c");
                // line 2 suffix
                string line1suffix = Result.Apr + "% APR";
                string line2suffix = "Last payment: " + Result.LastPaymentAmountValue.ToString("c");
                int width = 43;
                line1 = line1.PadRight(width - line1suffix.Length);
                line2 = line2.PadRight(width - line2suffix.Length);
                line1 += line1suffix;
                line2 += line2suffix;

                // line 3
                string line3 = "";

                if (originationFee != 0)
                {
                    line3 = originationFee.ToString("c") + " Origination Fee";
                    if (downPayment != 0)
                    {
                        var line3suffix = downPayment.ToString("c") + " Down Payment";

                        line3 = line3.PadRight(width - line3suffix.Length);
                        line3 += line3suffix;
                    }
                }
                else if (downPayment != 0)
                {
                    line3 = downPayment.ToString("c") + " Down Payment";
                }

                // Only this branch can set errorMsg; the message-box branch leaves it null.
                result = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(ParentCheckoutForm.Win32Window,
                                                                             "Confirming Loan Terms",
                                                                             Result.Lender == FenvetoApi.RISA ? "Select Contract Terms" : "Select Loan Terms",
                                                                             out errorMsg,
                                                                             line1, line2, line3);
            }
            else
            {
                string line1 = Result["TOTALNBRRECURRINGPAYMENTS"] + " " + Result.PaymentFrequency + " Payments";
                string line2 = "First payment: " + Result.PaymentAmountValue.ToString("c");
                // line 2 suffix
                string line1suffix = Result.Apr + "% APR";
                string line2suffix = "Last payment: " + Result.LastPaymentAmountValue.ToString("c");

                // The message box cannot align columns by padding, so a tab separates each suffix
                // instead.
                line1 = line1 + "\t" + line1suffix;
                line2 = line2 + "\t" + line2suffix;

                // line 3
                string line3 = "";

                if (originationFee != 0)
                {
                    line3 = originationFee.ToString("c") + " Origination Fee";
                    if (downPayment != 0)
                    {
                        var line3suffix = downPayment.ToString("c") + " Down Payment";

                        line3 = line3 + "\t" + line3suffix;
                    }
                }
                else if (downPayment != 0)
                {
                    line3 = downPayment.ToString("c") + " Down Payment";
                }

                string message = line1 + "\n" + line2 + "\n" + line3 + "\n\nDoes the customer accept these loan terms?";

                result = MessageBox.Show(ParentCheckoutForm.Win32Window, message, Result.Lender == FenvetoApi.RISA ? "Select Contract Terms" : "Select Loan Terms",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }

            // A card reader error comes first and is reported instead of being treated as a
            // refusal.
            if (!string.IsNullOrEmpty(errorMsg))
            {
                MessageBox.Show(ParentCheckoutForm.Win32Window, $"There was an error confirming loan terms:\n{errorMsg}", "Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            else if (!result)
            {
                // The refusal notice is shown only for the card reader path; in the message-box
                // path the user has just answered No in this same application.
                if (ParentCheckoutForm.TerminalPromptable)
                {
                    MessageBox.Show(ParentCheckoutForm.Win32Window,
                        $"The customer chose not to confirm the loan terms.",
                        "Loan Terms", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return false;
            }

            return true;
        }

        #endregion

        #region Sensitive Data Prompts

        private void txtLast4_Enter(object sender, EventArgs e)
        {
            PromptForSSNLast4();
        }

        private void PromptForSSNLast4()
        {
            // The prompt runs only when a card reader exists and prompting has not been turned
            // off. Otherwise the field is simply typed into.
            if (ParentCheckoutForm.CardReaderMgr != null && _supportsSensitiveDataPrompts)
            {
                var processPrompts = true;

                // The field's error is cleared before prompting, so an old "required" icon does
                // not stay while a new value is gathered.
                ParentCheckoutForm.FormErrors.SetError(txtLast4, null);

                // Allow the user to cancel an additional prompt if data has previously been gathered.
                if (_last4Gathered)
                {
                    processPrompts = MessageBox.Show("Sensitive data has already been gathered. Do you wish to prompt again?",
                                                     "Gather Sensitive Data",
                                                     MessageBoxButtons.YesNo,
                                                     MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (processPrompts)
                {
                    string sSSNLast4 = string.Empty;
                    string errMsg = string.Empty;

                    // Success needs an OK result, no error text and a non-empty value. A cancel
                    // without error text leaves the field and _last4Gathered as they were.
                    if (ParentCheckoutForm.CardReaderMgr.PromptNumInput(ParentCheckoutForm.Win32Window,
                                                                          "203",
                                                                          4,
                                                                          4,
                                                                          false,
                                                                          out sSSNLast4,
                                                                          out errMsg) == DialogResult.OK
                        && string.IsNullOrEmpty(errMsg) && !string.IsNullOrEmpty(sSSNLast4))
                    {
                        txtLast4.Text = sSSNLast4;
                        _last4Gathered = true;
                    }
                    else if (!string.IsNullOrEmpty(errMsg))
                    {
                        // Some error message feedback.
                        HardwareMessaging.ShowPromptErrorMessage(this, errMsg);

                        // Only the invalid-prompt error switches off card reader prompting for
                        // this panel; any other error keeps it on for the next time the field is
                        // entered.
                        if (errMsg == HardwareMessaging.ERR_INVALID_PROMPT)
                        {
                            _supportsSensitiveDataPrompts = false;
                        }
                        else
                        {
                            _supportsSensitiveDataPrompts = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Builds a multi-line abort message: a contact line, then the given error, then a
        /// reference line holding the application id when one exists.
        /// </summary>
        private string GetFenvetoDataErrorMessage(string errorMessage)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("Please contact Northwind Lending at 555-010-0199 for assistance.");
            sb.AppendLine(errorMessage);
            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.ApplicationId))
            {
                sb.AppendLine("Reference: " + ParentCheckoutForm.ApplicationStatus.ApplicationId);
            }

            return sb.ToString();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, if any, before the base control releases its child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a two-column table with six rows: approval (read-only and skipped by Tab),
        /// repair amount, finance amount with the minimum label beside it, tax, repair order number
        /// and last four. It also wires the Validated handlers and the Enter handler of the
        /// last-four box, which starts the card reader prompt.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpRepairAmount = new System.Windows.Forms.GroupBox();
            this.tableRepairOrder = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtFinanceAmount = new System.Windows.Forms.TextBox();
            this.lblMinAmount = new System.Windows.Forms.Label();
            this.lblLast4 = new System.Windows.Forms.Label();
            this.lblApprovalAmount = new System.Windows.Forms.Label();
            this.txtApprovalAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblFinanceAmount = new System.Windows.Forms.Label();
            this.lblTaxAmount = new System.Windows.Forms.Label();
            this.txtTaxAmount = new System.Windows.Forms.TextBox();
            this.lblRONumber = new System.Windows.Forms.Label();
            this.txtRONumber = new System.Windows.Forms.TextBox();
            this.txtLast4 = new System.Windows.Forms.TextBox();
            this.grpRepairAmount.SuspendLayout();
            this.tableRepairOrder.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRepairAmount
            // 
            this.grpRepairAmount.AutoSize = true;
            this.grpRepairAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpRepairAmount.Controls.Add(this.tableRepairOrder);
            this.grpRepairAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRepairAmount.Location = new System.Drawing.Point(0, 0);
            this.grpRepairAmount.Name = "grpRepairAmount";
            this.grpRepairAmount.Size = new System.Drawing.Size(286, 175);
            this.grpRepairAmount.TabIndex = 0;
            this.grpRepairAmount.TabStop = false;
            this.grpRepairAmount.Text = "Final Repair Amount";
            // 
            // tableRepairOrder
            // 
            this.tableRepairOrder.AutoSize = true;
            this.tableRepairOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableRepairOrder.ColumnCount = 2;
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRepairOrder.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableRepairOrder.Controls.Add(this.lblLast4, 0, 5);
            this.tableRepairOrder.Controls.Add(this.lblApprovalAmount, 0, 0);
            this.tableRepairOrder.Controls.Add(this.txtApprovalAmount, 1, 0);
            this.tableRepairOrder.Controls.Add(this.lblAmount, 0, 1);
            this.tableRepairOrder.Controls.Add(this.txtAmount, 1, 1);
            this.tableRepairOrder.Controls.Add(this.lblFinanceAmount, 0, 2);
            this.tableRepairOrder.Controls.Add(this.lblTaxAmount, 0, 3);
            this.tableRepairOrder.Controls.Add(this.txtTaxAmount, 1, 3);
            this.tableRepairOrder.Controls.Add(this.lblRONumber, 0, 4);
            this.tableRepairOrder.Controls.Add(this.txtRONumber, 1, 4);
            this.tableRepairOrder.Controls.Add(this.txtLast4, 1, 5);
            this.tableRepairOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableRepairOrder.Location = new System.Drawing.Point(3, 16);
            this.tableRepairOrder.Name = "tableRepairOrder";
            this.tableRepairOrder.RowCount = 6;
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableRepairOrder.Size = new System.Drawing.Size(280, 156);
            this.tableRepairOrder.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.txtFinanceAmount);
            this.flowLayoutPanel1.Controls.Add(this.lblMinAmount);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(110, 52);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(155, 26);
            this.flowLayoutPanel1.TabIndex = 1;
            // 
            // txtFinanceAmount
            // 
            this.txtFinanceAmount.Location = new System.Drawing.Point(3, 3);
            this.txtFinanceAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtFinanceAmount.MaxLength = 32;
            this.txtFinanceAmount.Name = "txtFinanceAmount";
            this.txtFinanceAmount.Size = new System.Drawing.Size(75, 20);
            this.txtFinanceAmount.TabIndex = 1;
            this.txtFinanceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinanceAmount.Validated += new System.EventHandler(this.txtFinanceAmount_Validated);
            // 
            // lblMinAmount
            // 
            this.lblMinAmount.AutoSize = true;
            this.lblMinAmount.Location = new System.Drawing.Point(96, 6);
            this.lblMinAmount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblMinAmount.Name = "lblMinAmount";
            this.lblMinAmount.Size = new System.Drawing.Size(56, 13);
            this.lblMinAmount.TabIndex = 1;
            this.lblMinAmount.Text = "($300 min)";
            // 
            // lblLast4
            // 
            this.lblLast4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLast4.AutoSize = true;
            this.lblLast4.Location = new System.Drawing.Point(3, 136);
            this.lblLast4.Name = "lblLast4";
            this.lblLast4.Size = new System.Drawing.Size(76, 13);
            this.lblLast4.TabIndex = 9;
            this.lblLast4.Text = "&Last 4 of SSN:";
            // 
            // lblApprovalAmount
            // 
            this.lblApprovalAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApprovalAmount.AutoSize = true;
            this.lblApprovalAmount.Location = new System.Drawing.Point(3, 6);
            this.lblApprovalAmount.Name = "lblApprovalAmount";
            this.lblApprovalAmount.Size = new System.Drawing.Size(91, 13);
            this.lblApprovalAmount.TabIndex = 0;
            this.lblApprovalAmount.Text = "Approval Amount:";
            // 
            // txtApprovalAmount
            // 
            this.txtApprovalAmount.Location = new System.Drawing.Point(113, 3);
            this.txtApprovalAmount.MaxLength = 9;
            this.txtApprovalAmount.Name = "txtApprovalAmount";
            this.txtApprovalAmount.ReadOnly = true;
            this.txtApprovalAmount.Size = new System.Drawing.Size(75, 20);
            this.txtApprovalAmount.TabIndex = 0;
            this.txtApprovalAmount.TabStop = false;
            this.txtApprovalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 32);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 13);
            this.lblAmount.TabIndex = 2;
            this.lblAmount.Text = "Repair A&mount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(113, 29);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(75, 20);
            this.txtAmount.TabIndex = 0;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // lblFinanceAmount
            // 
            this.lblFinanceAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFinanceAmount.AutoSize = true;
            this.lblFinanceAmount.Location = new System.Drawing.Point(3, 58);
            this.lblFinanceAmount.Name = "lblFinanceAmount";
            this.lblFinanceAmount.Size = new System.Drawing.Size(99, 13);
            this.lblFinanceAmount.TabIndex = 4;
            this.lblFinanceAmount.Text = "&Amount to Finance:";
            // 
            // lblTaxAmount
            // 
            this.lblTaxAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTaxAmount.AutoSize = true;
            this.lblTaxAmount.Location = new System.Drawing.Point(3, 84);
            this.lblTaxAmount.Name = "lblTaxAmount";
            this.lblTaxAmount.Size = new System.Drawing.Size(67, 13);
            this.lblTaxAmount.TabIndex = 6;
            this.lblTaxAmount.Text = "&Tax Amount:";
            // 
            // txtTaxAmount
            // 
            this.txtTaxAmount.Location = new System.Drawing.Point(113, 81);
            this.txtTaxAmount.MaxLength = 32;
            this.txtTaxAmount.Name = "txtTaxAmount";
            this.txtTaxAmount.Size = new System.Drawing.Size(75, 20);
            this.txtTaxAmount.TabIndex = 2;
            this.txtTaxAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTaxAmount.Validated += new System.EventHandler(this.txtTaxAmount_Validated);
            // 
            // lblRONumber
            // 
            this.lblRONumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRONumber.AutoSize = true;
            this.lblRONumber.Location = new System.Drawing.Point(3, 110);
            this.lblRONumber.Name = "lblRONumber";
            this.lblRONumber.Size = new System.Drawing.Size(80, 13);
            this.lblRONumber.TabIndex = 8;
            this.lblRONumber.Text = "&Repair Order #:";
            // 
            // txtRONumber
            // 
            this.txtRONumber.Location = new System.Drawing.Point(113, 107);
            this.txtRONumber.MaxLength = 64;
            this.txtRONumber.Name = "txtRONumber";
            this.txtRONumber.Size = new System.Drawing.Size(100, 20);
            this.txtRONumber.TabIndex = 3;
            this.txtRONumber.Validated += new System.EventHandler(this.txtRONumber_Validated);
            // 
            // txtLast4
            // 
            this.txtLast4.Location = new System.Drawing.Point(113, 133);
            this.txtLast4.MaxLength = 4;
            this.txtLast4.Name = "txtLast4";
            this.txtLast4.Size = new System.Drawing.Size(40, 20);
            this.txtLast4.TabIndex = 10;
            this.txtLast4.Enter += new System.EventHandler(this.txtLast4_Enter);
            this.txtLast4.Validated += new System.EventHandler(this.txtLast4_Validated);
            // 
            // FinalRepairAmountPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRepairAmount);
            this.Name = "FinalRepairAmountPanel";
            this.Size = new System.Drawing.Size(286, 212);
            this.grpRepairAmount.ResumeLayout(false);
            this.grpRepairAmount.PerformLayout();
            this.tableRepairOrder.ResumeLayout(false);
            this.tableRepairOrder.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Designer container released in Dispose; it stays null unless components that need
        /// disposal are added to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox grpRepairAmount;
        private System.Windows.Forms.TableLayoutPanel tableRepairOrder;
        private System.Windows.Forms.TextBox txtRONumber;
        private System.Windows.Forms.Label lblRONumber;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.TextBox txtTaxAmount;
        private System.Windows.Forms.Label lblApprovalAmount;
        private System.Windows.Forms.TextBox txtApprovalAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblFinanceAmount;
        private System.Windows.Forms.TextBox txtFinanceAmount;
        private System.Windows.Forms.Label lblLast4;
        private System.Windows.Forms.TextBox txtLast4;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label lblMinAmount;
    }
}
