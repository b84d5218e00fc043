/*
 * Runs a check payment from entry to result on a modal form. The constructor fills the combo boxes
 * before LoadParameters copies the QuataTra.Parameters values into the fields. Each field is
 * checked as focus leaves it, and the whole form is checked again on Process. A successful check
 * leads through CreateSession, ExecuteTransaction and NormalizeResult in that order, so every
 * outcome lands in m_Result. The error or result dialogs then read m_Result, and the DialogResult
 * they return decides whether this form closes or stays open.
 */
using System;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia
{
    /// <summary>
    /// The check (ACH) payment form: amount, the bank account (routing and account number, type,
    /// owner, name on the account), the check number and, for personal checks at or above
    /// ACHDLNumReqThreshold, the driver's license. A configured check scanner fills the MICR
    /// fields (Scan, or at once with ScanImmediate). Process validates the fields, posts the
    /// payment through SecurePostACH by ACHMethod (ExecuteTransaction, which ACHCreditDlg
    /// replaces with a disbursement) and shows the result the same way as ACHReturnDlg.
    /// </summary>
    internal partial class ACHSaleDlg : Form
    {
        // result of this processing event
        protected SecurePostUIResult m_Result;

        private CheckScannerMgr m_CheckScannerMgr;

        public ACHSaleDlg(ref SecurePostUIResult result)
        {
            // Every outcome of Process is written into this object by NormalizeResult, and the
            // result dialogs read it from there.
            m_Result = result;

            InitializeComponent();

            Icon = Resources.DraviLio;

            Load += new EventHandler(ACHSaleDlg_Load);
            Shown += new EventHandler(ACHSaleDlg_Shown);

            // Each handler checks one field when focus leaves it. The amount handler also
            // reformats the text and refreshes the driver's license marks.
            txtAmount.Validated += (sender, e) => ValidateAmount(txtAmount, true);
            txtRoutingNumber.Validated += (sender, e) => ValidateField(txtRoutingNumber, ValidateRoutingNumber(txtRoutingNumber.Text, out string error), error);
            txtAccountNumber.Validated += (sender, e) => ValidateField(txtAccountNumber, ValidateAccountNumber(txtAccountNumber.Text, out string error), error);
            txtCheckNumber.Validated += (sender, e) => ValidateField(txtCheckNumber, ValidateCheckNumber(txtCheckNumber.Text, out string error), error);

            // The titles here must match the cases in ExecuteTransaction, so the caption names the
            // route the payment actually takes.
            switch (QuataTra.Parameters.ACHMethod)
            {
                // "ACH" and unknown methods fall to "Check Sale", like the refund dialog.
                case "ExtACH": Text = "Extended ACH Sale"; break;
                case "Check21": Text = "Check21 Sale"; break;
                case "CheckGuarantee": Text = "Check Guarantee Sale"; break;
                case "PaperGuarantee": Text = "Paper Guarantee Sale"; break;
                default: Text = "Check Sale"; break;
            }

            // Item order is relied on by index: 0 is Checking or Personal and 1 is Savings or
            // Business. AccountTypeCode, AccountOwnerType and LoadParameters all map by that
            // position, so reordering these items changes what is sent.
            cmbAccountType.Items.AddRange(new object[] { ACHAccountTypes.CheckingDesc, ACHAccountTypes.SavingsDesc });
            cmbAccountOwner.Items.AddRange(new object[] { ACHAccountOwnerTypes.PersonalDesc, ACHAccountOwnerTypes.BusinessDesc });
            cmbDLState.Items.AddRange(USStates.StateNames);

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // Runs after the combo boxes are filled, because LoadParameters sets SelectedIndex and
            // an index with no items behind it throws.
            LoadParameters();

            // The scan button shows only with a check scanner configured.
            m_CheckScannerMgr = new CheckScannerMgr();
            m_CheckScannerMgr.Init(QuataTra.Parameters.CheckScanner);
            // Init must run before SelectedHardware is read. Scanning is hidden while the default
            // hardware is selected.
            btnScan.Visible = m_CheckScannerMgr.SelectedHardware != CheckScannerMgr.DEFAULT_HARDWARE;
        }

        /// <summary>
        /// Fills the fields from the parameters (a MICR parameter has already set the routing,
        /// account and check numbers). With LockParams a prefilled field cannot be changed.
        /// </summary>
        private void LoadParameters()
        {
            QuataTra p = QuataTra.Parameters;
            if (p.Amount > 0)
            {
                // Only a positive amount is prefilled. For example, 12.5 shows as "12.50"; zero or
                // less leaves the field empty and editable.
                SetPrefilled(txtAmount, p.Amount.ToString("0.00"));
            }
            SetPrefilled(txtMerchantOrderNumber, p.MerchantOrderNumber);
            // The card-holder name is used as a fallback when no account name is given.
            SetPrefilled(txtAccountName, !string.IsNullOrEmpty(p.AccountName) ? p.AccountName : p.CCName);
            SetPrefilled(txtRoutingNumber, p.RoutingNumber);
            SetPrefilled(txtAccountNumber, p.AccountNumber);
            SetPrefilled(txtCheckNumber, p.CheckNumber);
            SetPrefilled(txtDLNumber, p.DLNumber);

            // Only the exact text "Saving" selects Savings; null or any other value selects
            // Checking.
            cmbAccountType.SelectedIndex = p.AccountType == "Saving" ? 1 : 0;
            cmbAccountOwner.SelectedIndex = p.CheckingAccountType == ACHAccountOwnerTypes.Business ? 1 : 0;
            if (!string.IsNullOrEmpty(p.DLState))
            {
                // A two-letter value is taken as an abbreviation and turned into the full state
                // name. Any other length is shown as given.
                cmbDLState.Text = p.DLState.Length == 2 ? USStates.StateName(p.DLState) : p.DLState;
            }
        }

        /// <summary>
        /// A null or empty value leaves the control untouched and editable, so LockParams only
        /// locks fields that actually received a value.
        /// </summary>
        private static void SetPrefilled(Control control, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                control.Text = value;
                if (QuataTra.Parameters.LockParams)
                {
                    control.Enabled = false;
                }
            }
        }

        private void ACHSaleDlg_Load(object sender, EventArgs e)
        {
            // second-level call (first-level is in constructor) to properly bring dialog to foreground
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            lblVersion.Text = DalvoNo.Version;
            // Runs after LoadParameters, so a prefilled amount at or above the threshold shows the
            // required marks as soon as the form appears.
            UpdateDLRequired();
        }

        private void ACHSaleDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);
            if (QuataTra.Parameters.ScanImmediate && btnScan.Visible)
            {
                // Queued rather than called directly, so the scan starts after the form has
                // finished showing. The visibility check keeps ScanImmediate from doing anything
                // without a configured scanner.
                BeginInvoke(new EventHandler(btnScan_Click));
            }
        }

        #region Validation

        /// <summary>
        /// Nine digits once separators are taken out, the same rule the parameters and the
        /// account-on-file dialog apply.
        /// </summary>
        internal static bool ValidateRoutingNumber(string value, out string error)
        {
            error = null;
            // Null and whitespace-only input both count as empty and give the required-field
            // error, not the length error.
            string text = (value ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                error = "This field is required.";
            }
            else if (Validation.DigitsOnly(text).Length != 9)
            {
                error = "Routing Number must be 9 digits.";
            }
            return error == null;
        }

        /// <summary>
        /// Required; digits, optionally with separators.
        /// </summary>
        internal static bool ValidateAccountNumber(string value, out string error)
        {
            error = null;
            string text = (value ?? string.Empty).Trim();
            if (text.Length == 0)
            {
                error = "This field is required.";
            }
            else if (Validation.DigitsOnly(text).Length == 0 || !Validation.ValidateDigitsOnly(text.Replace("-", string.Empty).Replace(" ", string.Empty), out string unused))
            {
                error = "This value may only consist of numeric digits.";
            }
            return error == null;
        }

        /// <summary>
        /// Optional; digits only when given.
        /// </summary>
        internal static bool ValidateCheckNumber(string value, out string error)
        {
            error = null;
            string text = (value ?? string.Empty).Trim();
            // An empty value passes. Unlike the account number, no separators are removed here, so
            // "12-34" goes to ValidateDigitsOnly with its hyphen.
            if (text.Length > 0 && !Validation.ValidateDigitsOnly(text, out string unused))
            {
                error = "This value may only consist of numeric digits.";
            }
            return error == null;
        }

        /// <summary>
        /// The gateway wants the driver's license on a personal check of at least the threshold
        /// amount; a negative threshold (none set) never asks for it.
        /// </summary>
        internal static bool IsDLNumberRequired(decimal amount, string accountOwnerType, decimal threshold)
        {
            // With threshold 500, a personal check of 500.00 needs the license and one of 499.99
            // does not. A business check never needs it. A threshold of 0 asks for it on every
            // personal check, even an amount of 0.
            return threshold >= 0 && accountOwnerType == ACHAccountOwnerTypes.Personal && amount >= threshold;
        }

        private bool ValidateField(Control control, bool valid, string error)
        {
            // A null error clears the provider's icon, so a field that was fixed loses its old
            // mark.
            errors.SetError(control, valid ? null : error);
            return valid;
        }

        private bool ValidateAmount(Control control, bool bRequired)
        {
            decimal amount;
            string error;
            // "$" and thousands separators are accepted; the field shows the parsed value, e.g.
            // "$1234.5" becomes "1,234.50".
            bool valid = FieldValidation.ValidateAmount(control.Text.Replace("$", string.Empty).Trim(), bRequired, out error, out amount);
            // The amount parser can accept zero or a negative value. A required amount must still
            // be above zero.
            if (valid && amount <= 0 && bRequired)
            {
                valid = false;
                error = "Invalid amount.";
            }
            if (valid && amount > 0)
            {
                control.Text = amount.ToString("#,#0.00");
            }
            errors.SetError(control, valid ? null : error);
            // A changed amount can cross the threshold, so the license marks are recomputed each
            // time the amount is checked.
            UpdateDLRequired();
            return valid;
        }

        private decimal EnteredAmount
        {
            get
            {
                decimal amount;
                // Culture-aware parsing reads back the "#,#0.00" text that ValidateAmount writes.
                // Empty or unparsable text gives 0.
                decimal.TryParse(txtAmount.Text.Replace("$", string.Empty), out amount);
                return amount;
            }
        }

        private string AccountOwnerType
        {
            get { return cmbAccountOwner.SelectedIndex == 1 ? ACHAccountOwnerTypes.Business : ACHAccountOwnerTypes.Personal; }
        }

        private string AccountTypeCode
        {
            get { return cmbAccountType.SelectedIndex == 1 ? ACHAccountTypes.Savings : ACHAccountTypes.Checking; }
        }

        private bool DLRequired
        {
            get { return IsDLNumberRequired(EnteredAmount, AccountOwnerType, QuataTra.Parameters.ACHDLNumReqThreshold); }
        }

        private void UpdateDLRequired()
        {
            // The asterisk marks both license labels as required. Their text is rebuilt whenever
            // the amount or owner type changes.
            string mark = DLRequired ? "*" : string.Empty;
            lblDLNumber.Text = "&Driver's License:" + mark;
            lblDLState.Text = "License State:" + mark;
        }

        private void cmbAccountOwner_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateDLRequired();
        }

        private bool ValidateForm()
        {
            bool valid = true;
            string error;
            // Every field is checked so that all errors are shown at once.
            valid &= ValidateAmount(txtAmount, true);
            valid &= ValidateField(txtAccountName, FieldValidation.ValidateRequired(txtAccountName.Text.Trim(), out error), error);
            valid &= ValidateField(txtRoutingNumber, ValidateRoutingNumber(txtRoutingNumber.Text, out error), error);
            valid &= ValidateField(txtAccountNumber, ValidateAccountNumber(txtAccountNumber.Text, out error), error);
            valid &= ValidateField(txtCheckNumber, ValidateCheckNumber(txtCheckNumber.Text, out error), error);
            // The license fields are only checked when the current amount and owner require them.
            if (DLRequired)
            {
                valid &= ValidateField(txtDLNumber, FieldValidation.ValidateRequired(txtDLNumber.Text.Trim(), out error), error);
                valid &= ValidateField(cmbDLState, FieldValidation.ValidateRequired(cmbDLState.Text, out error), error);
            }
            else
            {
                // Clears marks left from an earlier check, for example after the amount was
                // lowered below the threshold.
                errors.SetError(txtDLNumber, null);
                errors.SetError(cmbDLState, null);
            }
            return valid;
        }

        #endregion

        #region Check scanner

        private void btnScan_Click(object sender, EventArgs e)
        {
            // On success, the MICR line is parsed. A parse error or a scanner error is shown in a
            // message box; a failed scan with no error text shows nothing.
            MicrScanResult scan = m_CheckScannerMgr.Scan();
            if (scan.Succeeded)
            {
                MicrParser parser = new MicrParser(scan.MicrData);
                if (string.IsNullOrEmpty(parser.LastError))
                {
                    // These three fields are replaced even when they were prefilled and locked,
                    // and they are not checked again until focus leaves them or Process runs.
                    txtRoutingNumber.Text = parser.RoutingNumber;
                    txtAccountNumber.Text = parser.AccountNumber;
                    txtCheckNumber.Text = parser.CheckNumber;
                    // An amount encoded on the check (rare) replaces an empty amount only.
                    if (string.IsNullOrEmpty(txtAmount.Text) && !string.IsNullOrEmpty(parser.Amount))
                    {
                        txtAmount.Text = parser.Amount;
                        // Reformats the scanned amount and refreshes the license marks, just as
                        // typing it would.
                        ValidateAmount(txtAmount, true);
                    }
                }
                else
                {
                    MessageBox.Show(this, parser.LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (!string.IsNullOrEmpty(scan.LastError))
            {
                MessageBox.Show(this, scan.LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Processing

        /// <summary>
        /// Posts the payment by ACHMethod: extended ACH, the Check21 family (Check21, check and
        /// paper guarantee), or plain ACH. Returns whether the gateway answered.
        /// </summary>
        protected virtual bool ExecuteTransaction(ref SecurePostACH sp)
        {
            bool success;
            // Check21, CheckGuarantee and PaperGuarantee share one call, and any value not listed
            // falls to the plain ACH sale.
            switch (QuataTra.Parameters.ACHMethod)
            {
                case "ExtACH":
                    success = sp.ProcessExtACHSale();
                    break;
                case "Check21":
                case "CheckGuarantee":
                case "PaperGuarantee":
                    success = sp.ProcessCheck21Sale();
                    break;
                default:
                    success = sp.ProcessACHSale();
                    break;
            }
            return success;
        }

        /// <summary>
        /// A session holding the form's account and payment fields plus the customer's address
        /// from the parameters.
        /// </summary>
        private SecurePostACH CreateSession()
        {
            QuataTra p = QuataTra.Parameters;
            SecurePostACH sp = new SecurePostACH(p.ATSID, p.GALVEFENSubID, p.MerchantPIN, p.URL);
            // The amount is sent without separators: "1,234.50" on screen is sent as "1234.50".
            sp.Amount = EnteredAmount.ToString("0.00");
            sp.MerchantOrderNumber = txtMerchantOrderNumber.Text.Trim();
            sp.AccountName = txtAccountName.Text.Trim();
            // Only the digits of the three bank numbers are sent, which is why separators are
            // allowed in the text boxes.
            sp.RoutingNumber = Validation.DigitsOnly(txtRoutingNumber.Text);
            sp.AccountNumber = Validation.DigitsOnly(txtAccountNumber.Text);
            sp.AccountType = AccountTypeCode;
            sp.AccountOwnerType = AccountOwnerType;
            sp.CheckNumber = Validation.DigitsOnly(txtCheckNumber.Text);
            sp.SECCode = p.SECCode;

            string firstName, lastName;
            // If the name cannot be split, FirstName and LastName stay unset and only AccountName
            // carries the name.
            if (Validation.SplitName(sp.AccountName, out firstName, out lastName))
            {
                sp.FirstName = firstName;
                sp.LastName = lastName;
            }
            sp.CompanyName = p.CompanyName;
            sp.BillAddr1 = p.BillAddr1;
            sp.BillAddr2 = p.BillAddr2;
            sp.BillCity = p.BillCity;
            sp.BillState = p.BillState;
            sp.BillZip = p.BillZip;
            sp.Phone = p.Phone;
            sp.Email = p.Email;
            sp.Memo = p.Memo;
            // A license that was entered is sent even when not required. Its state goes as an
            // abbreviation, the reverse of the conversion in LoadParameters.
            if (!string.IsNullOrEmpty(txtDLNumber.Text.Trim()))
            {
                sp.DLNum = txtDLNumber.Text.Trim();
                sp.DLNumState = USStates.StateAbbr(cmbDLState.Text);
            }
            return sp;
        }

        /// <summary>
        /// Normalize result storage to uniform structure: the gateway's answer first, then what
        /// was entered for fields the answer left empty.
        /// </summary>
        private void NormalizeResult(ref SecurePostACH sp, bool bSucceeded)
        {
            // The transaction type the caller set is saved before Init or SetError and written
            // back afterwards, so it survives whatever those calls store.
            TransactionTypes transactionType = m_Result.TransactionType;
            if (bSucceeded)
            {
                m_Result.Init(sp.Result);
            }
            else
            {
                m_Result.SetError(sp.LastError);
            }
            m_Result.TransactionType = transactionType;
            m_Result.PaymentType = PaymentTypes.ACH;

            // Each field below is filled from the entry only when the gateway's answer left it
            // empty, so the gateway's values take precedence.
            if (string.IsNullOrEmpty(m_Result.Amount))
            {
                m_Result.Amount = sp.Amount;
            }
            if (string.IsNullOrEmpty(m_Result.AccountHolder))
            {
                m_Result.AccountHolder = sp.AccountName;
            }
            if (string.IsNullOrEmpty(m_Result.RoutingNumber))
            {
                m_Result.RoutingNumber = sp.RoutingNumber;
            }
            if (string.IsNullOrEmpty(m_Result.AccountNumber))
            {
                // An account number taken from the entry goes through Masked before it is stored
                // in the result.
                m_Result.AccountNumber = SecurePostUIResult.Masked(sp.AccountNumber);
            }
            if (string.IsNullOrEmpty(m_Result.CheckNumber))
            {
                m_Result.CheckNumber = sp.CheckNumber;
            }
            if (string.IsNullOrEmpty(m_Result.MerchantOrderNumber))
            {
                m_Result.MerchantOrderNumber = sp.MerchantOrderNumber;
            }
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // On a failed check the method returns without posting, and the form stays open with
            // the error marks showing.
            if (!ValidateForm())
            {
                MessageBox.Show(this, "Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            SecurePostACH spSession = CreateSession();
            Cursor = Cursors.WaitCursor;
            bool bSucceeded = ExecuteTransaction(ref spSession);
            Cursor = Cursors.Default;
            // Runs on failure as well, so even an error result has the payment type and the
            // entered values filled in.
            NormalizeResult(ref spSession, bSucceeded);

            if (m_Result.Error)
            {
                TransErrorDlg dlgError = new TransErrorDlg(Text + " Error", m_Result.Detail);
                // Retry becomes None, which keeps this form open for another attempt; any other
                // answer closes it as Cancel.
                DialogResult = dlgError.ShowDialog(this) == DialogResult.Retry ? DialogResult.None : DialogResult.Cancel;
                return;
            }

            // second dialog for spreading the word
            SimpleResultDlg rdDialog = new SimpleResultDlg(m_Result);
            DialogResult result = rdDialog.ShowDialog(this);
            // Yes opens the detailed view, where Retry is turned into None so this form stays
            // open. Any other answer from either dialog becomes this form's DialogResult as it is.
            if (result == DialogResult.Yes)
            {
                DetailedResultDlg drDialog = new DetailedResultDlg(m_Result);
                result = drDialog.ShowDialog(this);
                if (result == DialogResult.Retry)
                {
                    // keep the dialog open
                    result = DialogResult.None;
                }
            }
            else if (rdDialog.Refocus == "MerchantOrderNumber")
            {
                // Focus only moves here; the result of the simple dialog is still assigned below.
                txtMerchantOrderNumber.Focus();
            }
            DialogResult = result;
        }

        #endregion
    }
}
