using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Finds a customer's store-card account, either by account lookup (card program, SSN and
    /// billing ZIP) or by a balance inquiry on the card (keyed or swiped). Financing programs are
    /// found through their application search instead. The account found is shown in
    /// AccountLookupResultDlg or BalanceInquiryResultDlg; when that returns Yes this dialog closes
    /// with DialogResult.Yes, Result holding the answer (TransactionType AccountLookup or
    /// BalanceInquiry) and the account's name and address copied into the parameters. Standalone
    /// (no sale dialog behind it) lets the result dialogs offer Sale, Authorization and Account
    /// Payment; which one was chosen is in IssueSale, IssueAuth and AccountPayment.
    /// </summary>
    internal partial class AccountLookupDlg : Form
    {
        /// <summary>
        /// Store-card programs the gateway looks up by SSN and ZIP.
        /// </summary>
        internal static readonly string[] LookupCardTypes =
        {
            CCPaymentTypes.Goodyear, CCPaymentTypes.ServiceCentral, CCPaymentTypes.DriveCard, CCPaymentTypes.NorleTra,
            CCPaymentTypes.ComenityCapital, CCPaymentTypes.Cydetec, CCPaymentTypes.Genesis
        };

        /// <summary>
        /// Financing programs whose accounts are found by application search.
        /// </summary>
        internal static readonly string[] ApplicationCardTypes =
        {
            CCPaymentTypes.QUASADEX, CCPaymentTypes.Ralnetra, CCPaymentTypes.FENVETO, CCPaymentTypes.GardaTro
        };

        private readonly bool m_bStandalone;
        private CardReaderMgr m_CardReaderMgr;

        public SecurePostUIResult Result { get; private set; }

        /// <summary>
        /// The financing application picked in the application search, or null.
        /// </summary>
        public ApplicationSearchResultRecord ApplicationSearchResultRecord { get; private set; }

        /// <summary>
        /// The card swiped for the balance inquiry; empty when the number was keyed.
        /// </summary>
        public SwipeResult BalanceInquirySwipeResult { get; private set; }

        public bool IssueSale { get; private set; }
        public bool IssueAuth { get; private set; }
        public bool AccountPayment { get; private set; }

        public AccountLookupDlg(bool bStandalone)
        {
            m_bStandalone = bStandalone;
            Result = new SecurePostUIResult(TransactionTypes.AccountLookup);
            BalanceInquirySwipeResult = new SwipeResult();

            InitializeComponent();
            MonoLayout.Apply(this, new System.Drawing.SizeF(6F, 13F));
            Load += AccountLookupDlg_Load;
            Shown += AccountLookupDlg_Shown;

            cmbCardType.Items.AddRange(LookupCardTypes);
            cmbCardType.Items.AddRange(ApplicationCardTypes);

            // Values the host (or the sale dialog) already has are filled in.
            int index = cmbCardType.Items.IndexOf(QuataTra.Parameters.CCType ?? string.Empty);
            cmbCardType.SelectedIndex = index >= 0 ? index : 0;
            txtSSN.Text = QuataTra.Parameters.SSN;
            txtBillZip.Text = QuataTra.Parameters.BillZip;
            if (TrackParser.IsDigitsOnly(QuataTra.Parameters.CCNumber))
            {
                txtCardNumber.Text = QuataTra.Parameters.CCNumber;
            }
            UpdateLookupFields();

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        private void AccountLookupDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            lblVersion.Text = DalvoNo.Version;
        }

        private void AccountLookupDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);
        }

        private bool IsApplicationCardType
        {
            get { return Array.IndexOf(ApplicationCardTypes, cmbCardType.Text) >= 0; }
        }

        private void cmbCardType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateLookupFields();
        }

        /// <summary>
        /// Financing programs need no SSN or ZIP: their search dialog finds the application.
        /// </summary>
        private void UpdateLookupFields()
        {
            bool byApplication = IsApplicationCardType;
            txtSSN.Enabled = !byApplication;
            txtBillZip.Enabled = !byApplication;
            btnLookup.Text = byApplication ? "Search..." : "Lookup";
            errors.SetError(txtSSN, null);
            errors.SetError(txtBillZip, null);
        }

        #region Validation

        /// <summary>
        /// Nine digits once the separators are taken out.
        /// </summary>
        internal static bool ValidateSSN(string ssn, out string error)
        {
            error = null;
            string digits = Validation.DigitsOnly(ssn ?? string.Empty);
            if (digits.Length == 0)
            {
                error = "This field is required.";
            }
            else if (digits.Length != 9)
            {
                error = "The SSN must have 9 digits.";
            }
            return error == null;
        }

        /// <summary>
        /// Digits only, 12 to 19 of them, after spaces and dashes are taken out.
        /// </summary>
        internal static bool ValidateCardNumber(string number, out string error)
        {
            error = null;
            string text = (number ?? string.Empty).Replace(" ", string.Empty).Replace("-", string.Empty);
            if (text.Length == 0)
            {
                error = "This field is required.";
            }
            else if (!TrackParser.IsDigitsOnly(text))
            {
                error = "This value may only consist of numeric digits.";
            }
            else if (text.Length < 12 || text.Length > 19)
            {
                error = "Invalid card number.";
            }
            return error == null;
        }

        #endregion

        #region Account lookup

        private void btnLookup_Click(object sender, EventArgs e)
        {
            if (IsApplicationCardType)
            {
                SearchApplications();
                return;
            }

            string ssnError, zipError;
            bool valid = ValidateSSN(txtSSN.Text, out ssnError);
            valid &= FieldValidation.ValidateZip(txtBillZip.Text.Trim(), true, out zipError);
            errors.SetError(txtSSN, ssnError);
            errors.SetError(txtBillZip, zipError);
            if (!valid)
            {
                MessageBox.Show(this, "Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }

            string ccType = cmbCardType.Text;
            string ssn = Validation.DigitsOnly(txtSSN.Text);
            string zip = txtBillZip.Text.Trim();

            SecurePostAcctLookup sp = new SecurePostAcctLookup();
            Cursor = Cursors.WaitCursor;
            bool succeeded = sp.AccountLookup(ccType, ssn, zip);
            Cursor = Cursors.Default;

            Result = new SecurePostUIResult(TransactionTypes.AccountLookup);
            if (succeeded)
            {
                Result.Init(sp.Result);
            }
            else
            {
                Result.SetError(sp.LastError);
            }
            Result.TransactionType = TransactionTypes.AccountLookup;

            if (!Result.Accepted)
            {
                ShowFailure();
                return;
            }

            // The account found goes into the parameters the sale dialog reads.
            if (string.IsNullOrEmpty(Result.AccountType))
            {
                Result.AccountType = ccType;
            }
            CopyAccountToParameters(Result, ccType, ssn, zip);

            AccountLookupResultDlg dlg = new AccountLookupResultDlg(Result, m_bStandalone);
            if (dlg.ShowDialog(this) == DialogResult.Yes)
            {
                IssueSale = dlg.IssueSale;
                AccountPayment = dlg.AccountPayment;
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// The account holder's name and address from a lookup answer, with the program, SSN and
        /// ZIP the lookup was made with.
        /// </summary>
        internal static void CopyAccountToParameters(SecurePostUIResult r, string ccType, string ssn, string zip)
        {
            string name = r["ACCTNAME"];
            if (string.IsNullOrEmpty(name))
            {
                name = (r["FIRSTNAME"] + " " + r["LASTNAME"]).Trim();
            }
            QuataTra.Parameters.CCType = ccType;
            QuataTra.Parameters.SSN = ssn;
            QuataTra.Parameters.CCName = name;
            QuataTra.Parameters.BillAddr1 = r["ADDRESS1"];
            QuataTra.Parameters.BillAddr2 = r["ADDRESS2"];
            QuataTra.Parameters.BillCity = r["CITY"];
            QuataTra.Parameters.BillState = r["STATE"];
            QuataTra.Parameters.BillZip = !string.IsNullOrEmpty(r["ZIPCODE"]) ? r["ZIPCODE"] : zip;
            if (!string.IsNullOrEmpty(r["PHONE"]))
            {
                QuataTra.Parameters.Phone = r["PHONE"];
            }
        }

        /// <summary>
        /// The financing program's own application search; the application picked becomes the
        /// account for the sale.
        /// </summary>
        private void SearchApplications()
        {
            using (ApplicationSearchDlg dlg = new ApplicationSearchDlg())
            {
                dlg.Filter = cmbCardType.Text;
                if (dlg.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(dlg.TransactionID))
                {
                    ApplicationSearchResultRecord = dlg.GetRecord(dlg.TransactionID);
                    if (ApplicationSearchResultRecord != null)
                    {
                        Result = new SecurePostUIResult(TransactionTypes.AccountLookup);
                        Result.AccountType = cmbCardType.Text;
                        QuataTra.Parameters.CCType = cmbCardType.Text;
                        DialogResult = DialogResult.Yes;
                    }
                }
            }
        }

        #endregion

        #region Balance inquiry

        private void btnSwipe_Click(object sender, EventArgs e)
        {
            if (m_CardReaderMgr == null)
            {
                m_CardReaderMgr = new CardReaderMgr();
                m_CardReaderMgr.Init();
            }

            SwipeResult swipe = m_CardReaderMgr.Swipe(this);
            if (!swipe.Succeeded)
            {
                if (!swipe.IsCancelledSwipe)
                {
                    MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + swipe.LastError, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
                return;
            }

            SecurePostAcctLookup sp = new SecurePostAcctLookup();
            sp.ContactlessFlag = TrackParser.IsContactless(swipe) ? "1" : "0";
            int readerType;
            Cursor = Cursors.WaitCursor;
            bool succeeded = TrackParser.IsEncryptedSwipeData(swipe.SwipeData, out readerType)
                ? sp.SwipedBalanceInquiry(swipe.SwipeData, m_CardReaderMgr.EncryptedReaderType)
                : sp.SwipedBalanceInquiry(swipe.SwipeData);
            Cursor = Cursors.Default;

            BalanceInquiry(sp, succeeded, swipe, null);
        }

        private void btnInquire_Click(object sender, EventArgs e)
        {
            string error;
            if (!ValidateCardNumber(txtCardNumber.Text, out error))
            {
                errors.SetError(txtCardNumber, error);
                return;
            }
            errors.SetError(txtCardNumber, null);

            string number = txtCardNumber.Text.Replace(" ", string.Empty).Replace("-", string.Empty);
            SecurePostAcctLookup sp = new SecurePostAcctLookup();
            Cursor = Cursors.WaitCursor;
            bool succeeded = sp.BalanceInquiry(number);
            Cursor = Cursors.Default;

            BalanceInquiry(sp, succeeded, new SwipeResult(), number);
        }

        private void BalanceInquiry(SecurePostAcctLookup sp, bool succeeded, SwipeResult swipe, string keyedNumber)
        {
            Result = new SecurePostUIResult(TransactionTypes.BalanceInquiry);
            if (succeeded)
            {
                Result.Init(sp.Result);
            }
            else
            {
                Result.SetError(sp.LastError);
            }
            Result.TransactionType = TransactionTypes.BalanceInquiry;

            if (!Result.Accepted)
            {
                ShowFailure();
                return;
            }

            BalanceInquiryResultDlg dlg = new BalanceInquiryResultDlg(Result, m_bStandalone);
            if (dlg.ShowDialog(this) == DialogResult.Yes)
            {
                IssueSale = dlg.IssueSale;
                IssueAuth = dlg.IssueAuth;
                BalanceInquirySwipeResult = swipe;
                if (keyedNumber != null)
                {
                    QuataTra.Parameters.CCNumber = keyedNumber;
                }
                if (!string.IsNullOrEmpty(Result.AccountType))
                {
                    QuataTra.Parameters.CCType = Result.AccountType;
                }
                DialogResult = DialogResult.Yes;
            }
        }

        #endregion

        /// <summary>
        /// An error answer offers a retry; a decline shows the reason. Both leave this dialog open
        /// unless the user aborts.
        /// </summary>
        private void ShowFailure()
        {
            if (Result.Error)
            {
                TransErrorDlg dlg = new TransErrorDlg(Text + " Error", Result.Detail);
                if (dlg.ShowDialog(this) != DialogResult.Retry)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                DeclinedDlg dlg = new DeclinedDlg(Result);
                if (dlg.ShowDialog(this) == DialogResult.Cancel)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
        }
    }
}
