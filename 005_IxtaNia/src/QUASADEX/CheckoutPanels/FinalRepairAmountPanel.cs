/*
 * Collects a repair order number, optional repair start and end dates, repair and finance amounts
 * and line items, checks them, and posts them through SecurePostUpdateRepairOrder. Init fills the
 * fields from the parent form's application status and then from QuataTra.Parameters. Shown
 * switches the per-field Validated handlers from lenient to strict. ValidateForm runs every field
 * check plus the cross-amount limits, and Submit calls it before posting, storing Result only when
 * the post is accepted. All error marks go to the parent form's FormErrors, so the panel must be
 * hosted in a form implementing ICheckoutPanelParentForm.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels
{
    internal partial class FinalRepairAmountPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// False from Init until Shown is called; while false, the RO number is not checked on
        /// focus loss, amounts are validated as optional, and ticking a date box neither validates
        /// nor opens the calendar.
        /// </summary>
        private bool _shown;
        /// <summary>
        /// Pipe-separated line item string, set only when the line items dialog returns OK; Init
        /// does not reset it, and Submit sends it as is, possibly null.
        /// </summary>
        private string _lineItems;

        // Final form validation
        public static readonly decimal MinAmountToFinance = 350.00M;

        /// <summary>
        /// Resolved with "as", so it is null when the hosting form does not implement the
        /// interface, and every member that uses it would then fail.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm
        {
            get { return this.ParentForm as ICheckoutPanelParentForm; }
        }

        /// <summary>
        /// Null after Init; set only by an accepted post in Submit.
        /// </summary>
        public SecurePostResult Result { get; private set; }

        public FinalRepairAmountPanel()
        {
            InitializeComponent();
        }

        public void Init()
        {
            Result = null;

            _shown = false;
            decimal value;

            // Application status takes priority: an unparseable or empty value leaves the box
            // untouched. For example, FinalLoanAmount "1234.5" shows as "1,234.50" in both amount
            // boxes, so the later Parameters.Amount fallback is skipped.
            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.CreditLimit) &&
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.CreditLimit, out value))
            {
                txtApprovalAmount.Text = value.ToString("#,##0.00");
            }

            if (!string.IsNullOrEmpty(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount) &&
                decimal.TryParse(ParentCheckoutForm.ApplicationStatus.FinalLoanAmount, out value))
            {
                txtAmount.Text = value.ToString("#,##0.00");
                txtFinanceAmount.Text = value.ToString("#,##0.00");
            }

            InitField(txtRONumber, QuataTra.Parameters.RepairOrderNumber);
            // Today is the default; a non-empty date parameter ticks the box (enabling the picker
            // through its CheckedChanged handler, with no validation yet because _shown is false)
            // and then overrides the value.
            dtRepairStartDate.Value = DateTime.Today;
            dtRepairEndDate.Value = DateTime.Today;
            if (!string.IsNullOrEmpty(QuataTra.Parameters.RepairStartDate))
            {
                chkRepairStartDate.Checked = true;
                InitField(dtRepairStartDate, QuataTra.Parameters.RepairStartDate);
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.RepairEndDate))
            {
                chkRepairEndDate.Checked = true;
                InitField(dtRepairEndDate, QuataTra.Parameters.RepairEndDate);
            }
            if (string.IsNullOrEmpty(txtAmount.Text))
            {
                InitField(txtAmount, QuataTra.Parameters.Amount.ToString("#,##0.00"));
            }
            if (string.IsNullOrEmpty(txtFinanceAmount.Text))
            {
                InitField(txtFinanceAmount, QuataTra.Parameters.Amount.ToString("#,##0.00"));
            }
        }

        /// <summary>
        /// Call after Init; until then the Validated handlers stay lenient.
        /// </summary>
        public void Shown()
        {
            _shown = true;
        }

        public void Close()
        {

        }

        /// <summary>
        /// An empty value changes neither Text nor Enabled; a supplied value is locked against
        /// editing when LockParams is set.
        /// </summary>
        private void InitField(Control control, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                control.Text = value;
                control.Enabled = !QuataTra.Parameters.LockParams;
            }
        }

        private void txtRONumber_Validated(object sender, EventArgs e)
        {
            if (_shown)
            {
                ValidateReqField(txtRONumber, txtRONumber);
            }
        }

        /// <summary>
        /// Wired in the designer to txtAmount (Repair Amount), while txtAmount_Validated below
        /// handles txtFinanceAmount; before Shown, an empty box is accepted.
        /// </summary>
        private void txtRepairAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtAmount, txtAmount, _shown);
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(txtFinanceAmount, txtFinanceAmount, _shown);
        }

        private void dtRepairStartDate_Validated(object sender, EventArgs e)
        {
            ValidateDateFields();
        }

        private void dtRepairEndDate_Validated(object sender, EventArgs e)
        {
            ValidateDateFields();
        }

        /// <summary>
        /// Enables the picker to match the box; after Shown it rechecks the date order and, when
        /// enabling, sends Alt+Down to the picker so its calendar drops down at once.
        /// </summary>
        private void chkRepairStartDate_CheckedChanged(object sender, EventArgs e)
        {
            dtRepairStartDate.Enabled = chkRepairStartDate.Checked;
            if (_shown)
            {
                ValidateDateFields();

                if (dtRepairStartDate.Enabled)
                {
                    const uint WM_SYSKEYDOWN = 0x0104;
                    const int VK_DOWN = 0x28;
                    PInvoke.SendMessage(dtRepairStartDate.Handle, WM_SYSKEYDOWN, VK_DOWN, 0);
                }
            }
        }

        private void chkRepairEndDate_CheckedChanged(object sender, EventArgs e)
        {
            dtRepairEndDate.Enabled = chkRepairEndDate.Checked;
            if (_shown)
            {
                ValidateDateFields();

                if (dtRepairEndDate.Enabled)
                {
                    const uint WM_SYSKEYDOWN = 0x0104;
                    const int VK_DOWN = 0x28;
                    PInvoke.SendMessage(dtRepairEndDate.Handle, WM_SYSKEYDOWN, VK_DOWN, 0);
                }
            }
        }

        /// <summary>
        /// Checks the trimmed text and passes the returned error, possibly null, to FormErrors so
        /// an earlier mark is replaced or cleared.
        /// </summary>
        private bool ValidateReqField(Control control, Control errorControl)
        {
            string error;
            bool ok = FieldValidation.ValidateRequired(control.Text.Trim(), out error);

            ParentCheckoutForm.FormErrors.SetError(errorControl, error);
            return ok;
        }

        /// <summary>
        /// On a successful parse a positive value is rewritten in display form ("1234.5" becomes
        /// "1,234.50"); zero fails only when required; any other value clears the box and still
        /// returns true. The box is refreshed so the rewritten text shows before the error is set.
        /// </summary>
        private bool ValidateAmountField(Control control, Control errorControl, bool required)
        {
            string error;
            decimal value;
            bool ok = FieldValidation.ValidateAmount(control.Text, required, out error, out value);
            if (ok)
            {
                if (value > 0.0M)
                {
                    control.Text = Math.Abs(value).ToString("#,##0.00");
                }
                else if (required && value == 0.0M)
                {
                    ok = false;
                    error = "Value must be greater than zero.";
                }
                else
                {
                    control.Text = null;
                }

                control.Refresh();
            }
            ParentCheckoutForm.FormErrors.SetError(errorControl, error);
            return ok;
        }

        /// <summary>
        /// Only an ordering conflict between two ticked dates fails, and equal dates pass; e.g.
        /// start on the 5th and end on the 4th marks both pickers, while unticking either box
        /// clears both marks.
        /// </summary>
        private bool ValidateDateFields()
        {
            if (chkRepairStartDate.Checked && chkRepairEndDate.Checked &&
                dtRepairStartDate.Value > dtRepairEndDate.Value)
            {
                ParentCheckoutForm.FormErrors.SetError(dtRepairStartDate, "Start date must be earlier than end date.");
                ParentCheckoutForm.FormErrors.SetError(dtRepairEndDate, "End date must be later than start date.");
                return false;
            }

            ParentCheckoutForm.FormErrors.SetError(dtRepairStartDate, null);
            ParentCheckoutForm.FormErrors.SetError(dtRepairEndDate, null);
            return true;
        }

        private void SetLineItemsLabel(string lineItems)
        {
            // The count is the number of '|' segments, e.g. "A|B|512:950" gives 3 and then 2
            // below; a lone segment is never reduced, and the marker may match anywhere in the
            // string.
            int count = string.IsNullOrEmpty(lineItems) ? 0 : lineItems.Split('|').Length;

            // Ignore the hidden priority flat fee line item.
            if (count > 1 && lineItems.Contains("512:950"))
                count--;

            lblLineItemCount.Text = count.ToString() + (count == 1 ? " Line Item" : " Line Items");
        }

        private void btnLineItems_Click(object sender, EventArgs e)
        {
            // The dialog starts from the current line items with the finance amount as the
            // default; Cancel keeps the previous list and label.
            FleetCardLineItemsDlg dlg = new FleetCardLineItemsDlg(1, _lineItems, true);
            dlg.SetDefaultProduct(QuataTra.Parameters.DefaultFCProductCode, txtFinanceAmount.Text, null);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                _lineItems = dlg.LineItems;
                SetLineItemsLabel(_lineItems);
            }
        }

        public bool ValidateForm()
        {
            // Uses &= rather than && so every check runs and each bad field gets its own mark even
            // after an earlier failure.
            bool ok = true;

            ok &= ValidateReqField(txtRONumber, txtRONumber);
            ok &= ValidateAmountField(txtAmount, txtAmount, true);
            ok &= ValidateAmountField(txtFinanceAmount, txtFinanceAmount, true);
            ok &= ValidateDateFields();

            if (ok)
            {
                // Parse failures yield 0; the formatted "1,234.50" text parses because the default
                // number style allows thousands separators. An empty approval amount is 0, so any
                // finance amount above zero fails that limit.
                decimal approvalAmt;
                decimal.TryParse(txtApprovalAmount.Text, out approvalAmt);

                decimal repairAmount;
                decimal.TryParse(txtAmount.Text, out repairAmount);

                decimal financeAmt;
                decimal.TryParse(txtFinanceAmount.Text, out financeAmt);

                // These checks write to the same error mark, so the last failing one wins: finance
                // 300, approval 1000, repair 200 shows only the repair amount message.
                if (financeAmt < MinAmountToFinance)
                {
                    ok = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount,
                        string.Format("Amount to Finance cannot be less than {0}.", MinAmountToFinance.ToString("c")));
                }

                if (financeAmt > approvalAmt)
                {
                    ok = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot be greater than the Approval Amount.");
                }

                if (financeAmt > repairAmount)
                {
                    ok = false;
                    ParentCheckoutForm.FormErrors.SetError(txtFinanceAmount, "Amount to Finance cannot be greater than the Repair Amount.");
                }
            }

            if (!ok)
            {
                MessageBox.Show(this.ParentForm, "Please correct the indicated fields to continue.", this.Text,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return ok;
        }

        public bool Submit()
        {
            // Returns true only when validation passes, the call succeeds and the result is
            // accepted; transport failures are logged with the order's sub ID and shown, and
            // rejections show the server's reason or a default text.
            bool posted = false;

            if (ValidateForm())
            {
                var lib = new SecurePostUpdateRepairOrder();

                lib.OrderId = ParentCheckoutForm.OrderId;
                lib.TransactionId = ParentCheckoutForm.TransactionId;
                lib.RONumber = txtRONumber.Text;
                // Dates are sent only when ticked, as yyyy-MM-dd; an unticked date leaves the
                // property unset.
                if (chkRepairStartDate.Checked)
                {
                    lib.RepairStartDate = dtRepairStartDate.Value.ToString("yyyy-MM-dd");
                }
                if (chkRepairEndDate.Checked)
                {
                    lib.RepairEndDate = dtRepairEndDate.Value.ToString("yyyy-MM-dd");
                }
                lib.Amount = txtAmount.Text;
                lib.FinanceAmount = txtFinanceAmount.Text;
                lib.LineItems = _lineItems;

                this.ParentForm.Cursor = Cursors.WaitCursor;

                bool ok = lib.ProcessUpdateRepairOrder();

                this.ParentForm.Cursor = Cursors.Default;

                if (!ok)
                {
                    EventLogger.Error("QUASADEXCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + lib.LastError);

                    MessageBox.Show(this.ParentForm, lib.LastError, this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (!lib.Result.Accepted)
                {
                    string reason = lib.Result.MessageOrReason ?? "Unable to update repair order at this time.";
                    MessageBox.Show(this.ParentForm, reason, this.Text,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Result = lib.Result;
                    posted = true;
                }
            }

            return posted;
        }
    }
}
