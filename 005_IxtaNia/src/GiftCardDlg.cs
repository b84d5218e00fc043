/*
 * A modal Windows Forms dialog that runs one gift-card operation (add value, balance inquiry,
 * issue or deactivate) through SecurePostGiftCard. The card number comes from a reader swipe, a
 * preset parameter or typed input. ValidateCCNumber and ValidateAmount gate each request.
 * PrepareTransaction decides what card data to send, and EndTransaction copies the outcome into
 * m_Result, which the result dialogs and receipt printing then read. The swipe fields
 * (m_SwipeInfo, m_SwipeResult) are shared state: btnSwipe_Click fills them, ValidateCCNumber
 * discards them once the text box no longer matches the swipe, and PrepareTransaction only uses
 * them while the box still shows the masked swiped number.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia {
    internal partial class GiftCardDlg : Form {

        /// <summary>
        /// The single operation this dialog performs. It is fixed in the constructor and selects
        /// the visible action button, the title and which fields are sent.
        /// </summary>
        private GiftCardAction m_Action;
        /// <summary>
        /// Parsed data of the last accepted swipe or preset track string. Its CCNumber is compared
        /// against the text box to tell whether the number shown is still the swiped one.
        /// </summary>
        private SwipeInfo m_SwipeInfo;
        /// <summary>
        /// Raw reader output of the last swipe, with SwipeData and tracks adjusted by
        /// btnSwipe_Click. PrepareTransaction sends it, and UpdateImageFile rewrites its signature
        /// image paths.
        /// </summary>
        private SwipeResult m_SwipeResult;
        private CardReaderMgr m_CardReaderMgr;
        /// <summary>
        /// Result object filled by EndTransaction and read by ShowResultDialog, the balance display
        /// and pd_PrintPage.
        /// </summary>
        private SecurePostUIResult m_Result;
        private bool m_bSwipeImmediate;
        private bool m_bProcessOnSwipe;
        private bool m_bSuppressAcceptedDialog;
        /// <summary>
        /// Set while the masked copy in txtCCMask is shown in place of the typed number, so that
        /// focusing the mask swaps the real box back in.
        /// </summary>
        private bool m_bFocusCCNumber;

        /// <summary>
        /// Convenience overload that treats the dialog as standalone, so the preset-parameter
        /// handling in the main constructor runs.
        /// </summary>
        public GiftCardDlg(ref SecurePostUIResult result, GiftCardAction action) : this(ref result, action, true) {
        }

        /// <summary>
        /// Copies reader and behaviour settings from QuataTra.Parameters, builds the controls, then
        /// shows only the button for the chosen action. Standalone use additionally pre-fills the
        /// card number and amount from the parameters. The flags read here can still be overridden
        /// through the setter properties before the dialog is shown.
        /// </summary>
        public GiftCardDlg(ref SecurePostUIResult result, GiftCardAction action, bool bStandalone) {
            m_CardReaderMgr = new CardReaderMgr();
            // The reader manager must be initialised before Shown and btnSwipe_Click read its
            // EncryptedReaderType and call Swipe.
            m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);
            m_Result = result;
            m_bSwipeImmediate = QuataTra.Parameters.SwipeImmediate;
            m_bProcessOnSwipe = QuataTra.Parameters.ProcessOnSwipe;
            m_bSuppressAcceptedDialog = QuataTra.Parameters.SuppressAcceptedDialog;

            InitializeComponent();
            // Runs after InitializeComponent so the layout pass sees every control. The size
            // matches the designer's AutoScaleDimensions.
            MonoLayout.Apply(this, new System.Drawing.SizeF(6F, 13F));

            Load += new EventHandler(GiftCardDlg_Load);
            Shown += new EventHandler(GiftCardDlg_Shown);
            // LostFocus and GotFocus drive the masking swap between txtCCNumber and txtCCMask. The
            // Validated handlers mark errors without demanding a value.
            txtCCNumber.LostFocus += new EventHandler(txtCCNumber_LostFocus);
            txtCCMask.GotFocus += new EventHandler(txtCCMask_GotFocus);
            txtCCNumber.Validated += new EventHandler(txtCCNum_Validated);
            txtCCNumber.Click += new EventHandler(txtCCNumber_Click);
            txtAmount.Validated += new EventHandler(txtAmount_Validated);

            m_Action = action;
            switch(m_Action) {
                case GiftCardAction.AddValue:
                    this.Text = "Load Gift Card";
                    btnAddValue.Show();
                    break;
                case GiftCardAction.BalanceInquiry:
                    this.Text = "Gift Card Balance Inquiry";
                    lblAmount.Text = "Balance:";
                    txtAmount.ReadOnly = true;
                    // The read-only balance box is excluded from validation, so leaving it never
                    // triggers ValidateAmount.
                    txtAmount.CausesValidation = false;
                    btnBalanceInquiry.Show();
                    btnPrint.Show();
                    // Balance inquiry shows its result inline, so the suppression flag starts off.
                    // btnBalanceInquiry_Click still honours it if the SuppressAcceptedDialog
                    // setter turns it back on.
                    m_bSuppressAcceptedDialog = false;
                    break;
                case GiftCardAction.Issue:
                    this.Text = "Issue New Gift Card";
                    btnIssue.Show();
                    break;
                case GiftCardAction.Deactivate:
                    this.Text = "Deactivate Gift Card";
                    lblAmount.Hide();
                    txtAmount.Hide();
                    btnDeactivate.Show();
                    break;
                default:
                    break;
            }

            if(QuataTra.Parameters.TopMost) {
                TopLevel = true;
                TopMost = true;
            }

            if(bStandalone) {
                Icon = IxtaNia.Properties.Resources.DraviLio;
                if(QuataTra.Parameters.CenterScreen)
                    StartPosition = FormStartPosition.CenterScreen;

                // A preset number is only placed in the box when an activation swipe is not
                // demanded. GiftCardDlg_Shown clears it later for add value and issue in that
                // case.
                if(!QuataTra.Parameters.RequireGiftCardActivationSwipe && !string.IsNullOrEmpty(QuataTra.Parameters.CCNumber))
                    txtCCNumber.Text = QuataTra.Parameters.CCNumber;

                // The preset amount is used only for operations that send an amount, formatted to
                // two decimals, for example 25 becomes "25.00". LockParams then stops the user
                // from changing it.
                if(QuataTra.Parameters.Amount > 0) {
                    if(m_Action == GiftCardAction.AddValue || m_Action == GiftCardAction.Issue) {
                        txtAmount.Text = QuataTra.Parameters.Amount.ToString("0.00");
                        if(QuataTra.Parameters.LockParams)
                            txtAmount.Enabled = false;
                    }
                }

            }
        }

        /// <summary>
        /// Clicking an empty number box on a reader that supports keyed entry starts the swipe
        /// flow. BeginInvoke posts it, so it runs after the click handling returns.
        /// </summary>
        private void txtCCNumber_Click(object sender, EventArgs e) {
            if(string.IsNullOrEmpty(txtCCNumber.Text) && m_CardReaderMgr.SupportsKeyed)
                btnSwipe.BeginInvoke(new EventHandler(btnSwipe_Click));

        }

        #region Properties

        internal bool SwipeImmediate {
            set { m_bSwipeImmediate = value; }
        }

        internal bool ProcessOnSwipe {
            set { m_bProcessOnSwipe = value; }
        }

        internal bool SuppressAcceptedDialog {
            set { m_bSuppressAcceptedDialog = value; }
        }

        /// <summary>
        /// Parses the amount box, yielding 0 when it is empty or unparsable. Text formatted by
        /// ValidateAmount, such as "1,234.50", parses back because decimal.TryParse accepts group
        /// separators by default.
        /// </summary>
        internal decimal Amount {
            get {
                decimal amount = new decimal();
                decimal.TryParse(txtAmount.Text, out amount);
                return amount;
            }
        }
        /// <summary>
        /// Prefers the swiped number, because after a swipe the box holds only the masked form. It
        /// falls back to the typed text when there is no swipe.
        /// </summary>
        internal string CCNumber {
            get {
                string cc = m_SwipeInfo.CCNumber;
                if(string.IsNullOrEmpty(cc))
                    cc = txtCCNumber.Text;

                return cc;
            }
        }

        internal GiftCardAction GiftCardAction => m_Action;

        internal SwipeResult SwipeResult => m_SwipeResult;

        /// <summary>
        /// Maps the action to its button so a swipe can trigger or focus the right operation. It
        /// yields null for any action outside the four handled.
        /// </summary>
        internal Button ProcessButton {
            get {
                switch(m_Action) {
                    case GiftCardAction.AddValue: return btnAddValue;
                    case GiftCardAction.BalanceInquiry: return btnBalanceInquiry;
                    case GiftCardAction.Issue: return btnIssue;
                    case GiftCardAction.Deactivate: return btnDeactivate;
                    default: return null;
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the operation without user interaction and without a result dialog, returning
        /// whether the request succeeded. The card number is required here. Add value and issue are
        /// skipped, and return false, when an activation swipe is required or the amount fails
        /// validation. Every path that sends a request still goes through PrepareTransaction and
        /// EndTransaction, so m_Result is filled for the caller.
        /// </summary>
        public bool ProcessImmediate() {
			bool result = false;

            if(ValidateCCNumber(txtCCNumber, flowCCNumber, true)) {
				SecurePostGiftCard sp;
				switch (m_Action) {
					case GiftCardAction.AddValue:
					case GiftCardAction.Issue:
						if (!QuataTra.Parameters.RequireGiftCardActivationSwipe && ValidateAmount(txtAmount, true)) {
							sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
							PrepareTransaction(ref sp);
							if (m_Action == GiftCardAction.AddValue) {
								result = sp.ProcessAddValue();
							} else if (m_Action == GiftCardAction.Issue) {
								result = sp.ProcessIssue();
							}
							EndTransaction(ref sp, result);
						}
						break;
					case GiftCardAction.Deactivate:
						sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
						PrepareTransaction(ref sp);
						result = sp.ProcessDeactivate();
						EndTransaction(ref sp, result);
						break;
					case GiftCardAction.BalanceInquiry:
						sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
						PrepareTransaction(ref sp);
						result = sp.ProcessBalanceInquiry();
						EndTransaction(ref sp, result);
						break;
					default:
						break;
				}
            }
			return result;
        }

        #endregion

        #region Form Events

        /// <summary>
        /// ValidateChildren fires the Validated handlers once, so preset values are normalised and
        /// marked before the user edits anything. Both validators run with bRequired false, so
        /// empty fields are not flagged yet.
        /// </summary>
        private void GiftCardDlg_Load(object sender, EventArgs e) {
          if(QuataTra.Parameters.CenterScreen)
            StartPosition = FormStartPosition.CenterScreen;

          if(QuataTra.Parameters.TopMost) {
              TopLevel = true;
              TopMost = true;
          }

          this.ValidateChildren();
          lblVersion.Text = DalvoNo.Version.ToString();
        }

        /// <summary>
        /// Once the window is visible it is brought to the foreground, the card-number source is
        /// chosen, and the swipe may be started automatically.
        /// </summary>
        private void GiftCardDlg_Shown(object sender, EventArgs e) {
            if(QuataTra.Parameters.TopMost) {
                TopLevel = true;
                TopMost = true;
            }

            PInvoke.SetForegroundWindow(Handle);

            // For add value and issue with an activation swipe required, the preset number is
            // discarded and typing is disabled, leaving a swipe as the only way to supply the
            // card.
            if(QuataTra.Parameters.RequireGiftCardActivationSwipe && (m_Action == GiftCardAction.AddValue || m_Action == GiftCardAction.Issue)) {
                QuataTra.Parameters.CCNumber = null;
                txtCCNumber.Enabled = false;
            }
            else if(!string.IsNullOrEmpty(QuataTra.Parameters.CCNumber) && TrackParser.IsDigitsOnly(QuataTra.Parameters.CCNumber)) {
                TrackParser tp = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
                if(tp.Parse(QuataTra.Parameters.CCNumber)) {
                    m_SwipeInfo = new SwipeInfo(tp);
                    txtCCNumber.Text = SwipeInfo.MaskCCNumber(tp.CCNumber);
                }
            }

            // Posted rather than called directly so the swipe starts after Shown returns and the
            // form has finished appearing.
            if(m_bSwipeImmediate)
                btnSwipe.BeginInvoke(new EventHandler(btnSwipe_Click));
        }
        #endregion

        #region Control events

        /// <summary>
        /// Brings the field back to its unmasked, empty state before a new swipe. Layout is
        /// suspended on every affected level so the hide, clear and show steps cause a single
        /// relayout. The error mark on the number row is cleared as well.
        /// </summary>
        private void ResetCCNumberField() {
            m_bFocusCCNumber = false;

            SuspendLayout();
            flowCCNumber.SuspendLayout();
            txtCCMask.SuspendLayout();
            txtCCNumber.SuspendLayout();

            txtCCMask.Hide();
            txtCCNumber.Clear();
            txtCCNumber.Show();

            txtCCNumber.ResumeLayout();
            txtCCMask.ResumeLayout();
            flowCCNumber.ResumeLayout();
            errors.SetError(flowCCNumber, null);
            ResumeLayout();
        }

        /// <summary>
        /// When a typed number loses focus, it is hidden behind a masked copy showing only its last
        /// four characters. For example, "123456789012" becomes eight '●' followed by "9012". Text
        /// of four characters or fewer, or text containing "X" (the swiped masked form), is left as
        /// is, as is everything when DisableKeyedMasking is set.
        /// </summary>
        private void txtCCNumber_LostFocus(object sender, EventArgs e) {
            string s = txtCCNumber.Text.Trim();
            if(!QuataTra.Parameters.DisableKeyedMasking && !string.IsNullOrEmpty(s) && s.Length > 4 && !s.Contains("X")) {
                m_bFocusCCNumber = true;

                SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();

                txtCCMask.Text = s.Substring(s.Length - 4, 4).PadLeft(s.Length, '●');
                txtCCMask.Show();
                txtCCNumber.Hide();

                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                ResumeLayout();
            }
        }

        /// <summary>
        /// Only acts if the mask was put up by txtCCNumber_LostFocus. Clearing the flag first stops
        /// the swap from repeating, and the caret is placed at the end of the restored number.
        /// </summary>
        private void txtCCMask_GotFocus(object sender, EventArgs e) {
            if(m_bFocusCCNumber) {
                m_bFocusCCNumber = false;

                SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();

                txtCCMask.Hide();
                txtCCNumber.Show();
                txtCCNumber.Focus();
                txtCCNumber.Select(txtCCNumber.Text.Length, 0);

                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                ResumeLayout();
            }
        }


        private void txtCCNum_Validated(object sender, EventArgs e) {
            ValidateCCNumber(txtCCNumber, flowCCNumber, false);
        }

        private void txtAmount_Validated(object sender, EventArgs e) {
            ValidateAmount(txtAmount, false);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Checks the card field and sets or clears the error mark on controlErr. It returns true
        /// when the swiped masked number still matches, or when the keyed value is acceptable. It
        /// first discards the swipe data if the text no longer equals the swiped number, either
        /// masked or in full, so an edited field is always treated as keyed.
        /// </summary>
        private bool ValidateCCNumber(Control control, Control controlErr, bool bRequired) {
            bool bValid = false;

            string s = control.Text.Trim();
            if(s.Length > 0 && control.Text != s)
                control.Text = s;

            if(!string.IsNullOrEmpty(m_SwipeInfo.CCNumber)) {
                if((s.Contains("X") && SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) != s) ||
                    (!s.Contains("X") && m_SwipeInfo.CCNumber != s)) {
                    m_SwipeInfo.Clear();
                    m_SwipeResult = new SwipeResult();
                }
            }

            // A masked value counts as swiped only while swipe info exists. Masked text without
            // swipe info goes through the keyed checks below.
            if(s.Contains("X") && !string.IsNullOrEmpty(m_SwipeInfo.CCNumber)) { // Card Number was swiped
                if(SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) != s)
                    errors.SetError(controlErr, "Credit card number is required.");
                else {
                    bValid = true;
                    errors.SetError(controlErr, null);
                }
            }
            else { // Card Number was keyed or entered manually
                // DigitsOnly results of 1 to 8 characters are rejected, for example 8 is rejected
                // and 9 accepted. An empty result fails only when bRequired. Accepted text is
                // replaced by the digits-only form.
                string digits = Validation.DigitsOnly(control.Text);
                if((digits.Length > 0 && digits.Length < 9) || (bRequired && digits.Length == 0))
                    errors.SetError(controlErr, "Card number is required.");
                else {
                    bValid = true;
                    control.Text = digits;
                    errors.SetError(controlErr, null);
                }
            }

            return bValid;
        }

        /// <summary>
        /// Required and empty gives an error. Optional and empty is valid and clears the mark.
        /// Otherwise one "$" sign is stripped and the rest parsed. A positive value is reformatted,
        /// for example "$1234.5" becomes "1,234.50". Zero or a negative value fails only when
        /// required, and unparsable text always fails with "Invalid value.".
        /// </summary>
        private bool ValidateAmount(Control control, bool bRequired) {
            bool bValid = false;

            string s = control.Text.Trim();
            if(string.IsNullOrEmpty(s)) {
                bValid = !bRequired;
                errors.SetError(control, bRequired ? "This field is required." : null);
            }
            else {
                decimal dec = new decimal();
                if(s.Contains("$")) {
                    s = s.Replace("$", string.Empty);
                }
                bValid = decimal.TryParse(s, out dec);

                if(bValid) {
                    if(dec > 0) {
                        control.Text = dec.ToString("#,#0.00");
                        errors.SetError(control, null);
                    }
                    else if(bRequired) {
                        bValid = false;
                        errors.SetError(control, "Value must be greater than zero.");
                    }
                }
                else {
                    errors.SetError(control, "Invalid value.");
                }
            }
            return bValid;
        }
        #endregion

        #region Button Events

        /// <summary>
        /// Clears the previous swipe state and field, then asks the reader for a swipe. On a
        /// successful read and parse it records the card and normalises the swipe data. It then
        /// shows the number and either starts the operation or moves focus to the next input.
        /// </summary>
        private void btnSwipe_Click(object sender, EventArgs e) {
            m_SwipeResult = new SwipeResult();
            m_SwipeInfo = new SwipeInfo();

            ResetCCNumberField();

            decimal amount = new decimal();
            decimal.TryParse(txtAmount.Text, out amount);
            if(amount <= 0) amount = 1;

            m_SwipeResult = m_CardReaderMgr.Swipe(this, 0);

            if(m_SwipeResult.Succeeded) {
                TrackParser tp = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
                if(tp.Parse(m_SwipeResult.SwipeData, m_SwipeResult.Track3)) {
                    m_SwipeInfo = new SwipeInfo(tp);

                    // Tracks the reader did not return are taken from the parser, so
                    // PrepareTransaction and the joining below have both tracks when available.
                    if(string.IsNullOrEmpty(m_SwipeResult.Track1) && !string.IsNullOrEmpty(tp.Track1))
                        m_SwipeResult.Track1 = tp.Track1;

                    if(string.IsNullOrEmpty(m_SwipeResult.Track2) && !string.IsNullOrEmpty(tp.Track2))
                        m_SwipeResult.Track2 = tp.Track2;

                    // For encrypted readers the parser's swipe data is used, and for MagTek eDynamo
                    // readers its Track3. Otherwise the two raw tracks are joined.
                    if(tp.IsEncrypted) {
                        m_SwipeResult.SwipeData = tp.SwipeData;
                        if(m_CardReaderMgr.EncryptedReaderType == (int)TrackParser.EncryptedReaderTypes.MagTekeDynamo) {
                            m_SwipeResult.SwipeData = tp.Track3;
                        }
                    }
                    else
                        m_SwipeResult.SwipeData = m_SwipeResult.Track1 + m_SwipeResult.Track2;

                    // If the chosen swipe data turned out to be just the card number, the joined
                    // raw tracks are sent instead.
                    if(m_SwipeResult.SwipeData == tp.CCNumber)
                        m_SwipeResult.SwipeData = m_SwipeResult.Track1 + m_SwipeResult.Track2;

                    string s = tp.CCNumber;
                    // Numbers longer than 10 characters are shown masked, for example a 16-digit
                    // number. Shorter values are shown unchanged.
                    if(s.Length > 10)
                        s = SwipeInfo.MaskCCNumber(s);

                    txtCCNumber.Text = s;
                    // Posted so the automatic processing runs after this handler finishes.
                    // Otherwise focus goes to an empty or "0.00" editable amount, or else to the
                    // action button.
                    if(m_bProcessOnSwipe)
                        this.BeginInvoke(new MethodInvoker(() => ProcessButton.PerformClick()));
                    else {
                        if(txtAmount.Visible && !txtAmount.ReadOnly && (string.IsNullOrEmpty(txtAmount.Text) || txtAmount.Text == "0.00"))
                            txtAmount.Focus();
                        else
                            ProcessButton.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Setting DialogResult to None keeps the form open after a button press that would
        /// otherwise close it.
        /// </summary>
        private void DisplayErrorMessage() {
            DialogResult = DialogResult.None;
            MessageBox.Show("Please correct the highlighted fields to continue.", this.Text,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Loads the request with card data and amount. While the box shows the masked swiped
        /// number, the first available of these is sent: encrypted swipe data with the reader type,
        /// plain swipe data, the raw tracks, or the swiped number. Otherwise the CCNumber property
        /// is sent. An amount is added only when the amount box is visible and editable, so balance
        /// inquiry and deactivate send none here.
        /// </summary>
        private void PrepareTransaction(ref SecurePostGiftCard sp) {
            if(m_SwipeInfo.CCNumber != null && txtCCNumber.Text == SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber)) {
                int encryptedType = 0;
                if(!string.IsNullOrEmpty(m_SwipeResult.SwipeData) && TrackParser.IsEncryptedSwipeData(m_SwipeResult.SwipeData, out encryptedType)) {
                    sp.EncryptedSwipeData = m_SwipeResult.SwipeData;
                    sp.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType.ToString();
                }
                else if(!string.IsNullOrEmpty(m_SwipeResult.SwipeData)) {
                    sp.SwipeData = m_SwipeResult.SwipeData;
                }
                else if(!string.IsNullOrEmpty(m_SwipeResult.Track1) || !string.IsNullOrEmpty(m_SwipeResult.Track2)) {
                    sp.Track1 = m_SwipeResult.Track1;
                    sp.Track2 = m_SwipeResult.Track2;
                }
                else {
                    sp.CCNumber = m_SwipeInfo.CCNumber;
                }

            }
            else {
                sp.CCNumber = CCNumber;
            }

            if(txtAmount.Visible && !txtAmount.ReadOnly) {
                sp.Amount = Amount.ToString();
            }
        }

        /// <summary>
        /// On success it copies the response into m_Result and normalises the balance to two
        /// decimals, for example "25.5" becomes "25.50". It then annotates signature images. On
        /// failure it records the request's last error. In both cases a missing amount is filled
        /// from a positive entered amount.
        /// </summary>
        private void EndTransaction(ref SecurePostGiftCard sp, bool bSucceeded) {
            if(bSucceeded) {
                m_Result.Init(sp.Result);
                if(!string.IsNullOrEmpty(sp.Result.Balance)) {
                    decimal bal = new decimal();
                    if(decimal.TryParse(sp.Result.Balance, out bal)) {
                        m_Result.Balance = bal.ToString("0.00");
                    }
                }
                UpdateImageFile();
            }
            else {
                m_Result.SetError(sp.LastError);
            }

            if(string.IsNullOrEmpty(m_Result.Amount) && Amount > 0)
                m_Result.Amount = Amount.ToString("0.00");
        }

        /// <summary>
        /// Shows the error or success dialogs and sets DialogResult from the user's choice. Retry
        /// maps to None, which keeps this dialog open for another attempt. The form closes only for
        /// other results, and suppression skips the success dialog with OK.
        /// </summary>
        private void ShowResultDialog() {
            if(m_Result.Error) { // FAILURE
                TransErrorDlg dlg = new TransErrorDlg(Text + " Error", m_Result.Detail);
                if(dlg.ShowDialog(this) == DialogResult.Retry)
                    DialogResult = DialogResult.None;
                else
                    DialogResult = DialogResult.Cancel;
            }
            else if(m_bSuppressAcceptedDialog) {
                DialogResult = DialogResult.OK;
            }
            else { // SUCCESS
                SimpleResultDlg dlg = new SimpleResultDlg(m_Result);
                DialogResult result = dlg.ShowDialog(this);
                if(result == DialogResult.Yes) {
                    DetailedResultDlg d = new DetailedResultDlg(m_Result);
                    result = d.ShowDialog(this);
                    if(result == DialogResult.Retry)
                        result = DialogResult.None;
                }
                DialogResult = result;
            }

            if(DialogResult != DialogResult.None)
                Close();
        }

        private void btnAddValue_Click(object sender, EventArgs e) {
            // The non-short-circuit & runs both validators, so both fields get error marks in one
            // pass. The card error mark goes on the swipe button here.
            if(ValidateCCNumber(txtCCNumber, btnSwipe, true) & ValidateAmount(txtAmount, true)) {
                SecurePostGiftCard sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                PrepareTransaction(ref sp);
                bool bSucceeded = sp.ProcessAddValue();
                EndTransaction(ref sp, bSucceeded);
                ShowResultDialog();
            }
            else {
                DisplayErrorMessage();
            }
        }

        private void btnIssue_Click(object sender, EventArgs e) {
            if(ValidateCCNumber(txtCCNumber, btnSwipe, true) & ValidateAmount(txtAmount, true)) {
                SecurePostGiftCard sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                PrepareTransaction(ref sp);
                bool bSucceeded = sp.ProcessIssue();
                EndTransaction(ref sp, bSucceeded);
                ShowResultDialog();
            }
            else {
                DisplayErrorMessage();
            }
        }

        /// <summary>
        /// Deactivation first runs a balance inquiry and sends the returned balance as the amount.
        /// If the inquiry fails or returns no balance, deactivation is not attempted and the
        /// inquiry's outcome is reported.
        /// </summary>
        private void btnDeactivate_Click(object sender, EventArgs e) {
            if(ValidateCCNumber(txtCCNumber, flowCCNumber, true)) {
                SecurePostGiftCard sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                PrepareTransaction(ref sp);
                bool bSucceeded = sp.ProcessBalanceInquiry();
                if(bSucceeded && !string.IsNullOrEmpty(sp.Result.Balance)) {
                    sp.Amount = sp.Result.Balance;
                    bSucceeded = sp.ProcessDeactivate();
                }
                EndTransaction(ref sp, bSucceeded);
                ShowResultDialog();
            }
            else {
                DisplayErrorMessage();
            }
        }

        /// <summary>
        /// A successful balance is shown in the dialog instead of a result dialog, for example
        /// 1234.5 shows as "1,234.50". Printing is enabled, and Cancel becomes an OK button that
        /// returns OK. Errors or an empty balance fall back to ShowResultDialog.
        /// </summary>
        private void btnBalanceInquiry_Click(object sender, EventArgs e) {
            if(ValidateCCNumber(txtCCNumber, flowCCNumber, true)) {
                SecurePostGiftCard sp = new SecurePostGiftCard(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                PrepareTransaction(ref sp);
                bool bSucceeded = sp.ProcessBalanceInquiry();
                EndTransaction(ref sp, bSucceeded);

                if(m_Result.Error || string.IsNullOrEmpty(m_Result.Balance))
                    ShowResultDialog();
                else {
                    btnPrint.Enabled = true;
                    decimal bal = new decimal();
                    if(decimal.TryParse(m_Result.Balance, out bal)) {
                        txtAmount.Text = bal.ToString("#,##0.00");
                        txtAmount.BackColor = System.Drawing.Color.LemonChiffon;
                        btnCancel.DialogResult = DialogResult.OK;
                        btnCancel.Text = "OK";
                        btnCancel.Focus();
                        if (m_bSuppressAcceptedDialog) {
                            DialogResult = DialogResult.OK;
                            Close();
                        }
                    }
                }
            }
            else {
                DisplayErrorMessage();
            }
        }

        /// <summary>
        /// Annotates the signature bitmap and TIFF from the last swipe. Paths already containing
        /// "_anno" are skipped, so repeated calls leave them unchanged.
        /// </summary>
        internal void UpdateImageFile() {
            if(!string.IsNullOrEmpty(m_SwipeResult.SigBmpFile) && !m_SwipeResult.SigBmpFile.Contains("_anno"))
                m_SwipeResult.SigBmpFile = ImageHelper.AnnotateImage(m_SwipeResult.SigBmpFile);
            if(!string.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !m_SwipeResult.SigTiffFile.Contains("_anno"))
                m_SwipeResult.SigTiffFile = ImageHelper.AnnotateImage(m_SwipeResult.SigTiffFile);
        }

        #endregion

        #region Print Events
        /// <summary>
        /// Builds a receipt document, applies margins in hundredths of an inch and the configured
        /// copy count, and preselects the default receipt printer when one is set. It prints only
        /// if the user confirms the print dialog.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e) {
            System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
            CCReceiptPrinter.SetUpPage(pd);
            pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.pd_PrintPage);

            printDlg.Document = pd;
            printDlg.PrinterSettings.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(10, 10, 25, 50);
            printDlg.PrinterSettings.Copies = (short)QuataTra.Parameters.ReceiptCopies;
            if(!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
                printDlg.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;
            if(printDlg.ShowDialog(this) == DialogResult.OK) {
                pd.Print();
            }
        }

        /// <summary>
        /// Each page is drawn from m_Result, which holds the latest transaction outcome, such as
        /// the balance shown after an inquiry.
        /// </summary>
        private void pd_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
            CCReceiptPrinter.PrintReceipt(sender, e, m_Result);
        }
        #endregion
    }
}
