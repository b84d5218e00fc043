/*
 * Collects a down payment for a checkout hosted by a parent form implementing
 * ICheckoutPanelParentForm, which supplies the card reader manager, the shared error provider, the
 * order and transaction IDs and the submit and cancel actions. Init fills the expiration years and
 * collapses the panel to card-on-file mode, and Shown submits at once with _chargeCardOnFile set,
 * so the first charge carries no card data. Submit validates and posts through
 * SecurePostProcessDownPayment; on a decline the customer is asked for another card, the keyed
 * controls expand and a swipe starts automatically. Swipe and keyed entry both store a card-type
 * lookup in shared fields that ValidateForm reads before a keyed charge is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using IxtaNia.JalnoLio;

namespace IxtaNia.JalnoLio.CheckoutPanels
{
    internal partial class DownPaymentPanel : UserControl, ICheckoutPanel
    {
        /// <summary>
        /// Height of grpKeyed when only the card-on-file label is visible, set by
        /// ConfigureForCardOnFile.
        /// </summary>
        private const Int32 KeyedGroupHeightCollapsed = 85;
        /// <summary>
        /// Height of grpKeyed with the keyed-entry table showing; equals the height the group is
        /// given at design time.
        /// </summary>
        private const Int32 KeyedGroupHeightExpanded = 127;

        /// <summary>
        /// Shown before CancelDialog whenever the customer declines to give another card, from
        /// either prompt path or after a declined charge.
        /// </summary>
        private const String NONEWCARD_CANCELCHECKOUT = "The customer chose not to provide a card for down payment. Cancelling checkout.\n\nUse the \"Open Loans\" button to restart checkout for this loan.";

        /// <summary>
        /// Set when txtCc_LostFocus has swapped in the masked box; txtCcMasked_GotFocus swaps back
        /// only while it is set, so focus reaching the masked box any other way does nothing.
        /// </summary>
        private Boolean _focusCc;
        /// <summary>
        /// Last swipe from the reader; when its SwipeData is non-null ProcessDownPayment posts it
        /// instead of the keyed number and expiration. Reset by ClearSwipe and by
        /// txtCCNumber_Validated when the typed number no longer matches the swipe.
        /// </summary>
        private SwipeResult _swipeResult;
        /// <summary>
        /// Card parsed from the last successful swipe; txtCCNumber_Validated compares the number
        /// box against it and its masked form.
        /// </summary>
        private SwipeInfo _swipeInfo;
        /// <summary>
        /// Digits of the last keyed number whose type lookup succeeded, so re-validating the same
        /// number does not query the server again.
        /// </summary>
        private String _lastValidatedCCNum;
        /// <summary>
        /// When true, ValidateForm checks nothing and ProcessDownPayment posts only the order and
        /// transaction IDs; cleared whenever the flow switches to a new card.
        /// </summary>
        private Boolean _chargeCardOnFile;
        /// <summary>
        /// Card-type error from the last lookup ("Invalid card." or a rejected pay type); while
        /// non-empty ValidateForm refuses a keyed charge.
        /// </summary>
        private String _strCCTypeError;
        /// <summary>
        /// Lookup result read by its "STATUS" and "PAYTYPE" keys. ClearSwipe sets it to null, which
        /// is how HandleSwipeData knows the reader supplied no lookup and it must run one itself.
        /// </summary>
        private Dictionary<string, string> _cardTypeLookupResult = new Dictionary<string, string>();

        private int m_nCurMonth = 0;
        private int m_nCurYear = 0;

        /// <summary>
        /// Created in Init; not used elsewhere in this class.
        /// </summary>
        private ProgressDlg _progressDlg;

        /// <summary>
        /// Null when the hosting form does not implement the interface or the panel has no parent
        /// form yet; nearly every method dereferences it directly, so the panel must be placed on
        /// such a form before Init.
        /// </summary>
        private ICheckoutPanelParentForm ParentCheckoutForm
        {
            get { return (ParentForm as ICheckoutPanelParentForm); }
        }

        /// <summary>
        /// Set only when the server accepts the charge; Init resets it to null so a stale result
        /// never survives a new checkout.
        /// </summary>
        public SecurePostResult Result { get; private set; }

        public DownPaymentPanel()
        {
            this.InitializeComponent();
        }

        public void Init()
        {
            this.Result = null;
            // Captured once per Init; the year becomes the first entry of the expiration year
            // list.
            this.m_nCurMonth = System.DateTime.Now.Month;
            this.m_nCurYear = System.DateTime.Now.Year;

            // Adds fifteen integer entries, the current year through fourteen years later;
            // ValidateCcExp parses their text back to numbers.
            for (int i = this.m_nCurYear, j = this.m_nCurYear + 15; i < j; i++)
            {
                this.listExpYear.Items.Add(i);
            }

            // When the card device handles keyed entry itself, or keyed entry is turned off by
            // parameter, the on-screen number and expiration become read-only or disabled so they
            // are filled only from a swipe; CVV and billing zip stay editable.
            if (ParentCheckoutForm.CardReaderMgr.SupportsKeyed || QuataTra.Parameters.DisableKeyedEntry)
            {
                this.txtCcMasked.ReadOnly = true;
                this.txtCcNumber.ReadOnly = true;
                this.listExpMon.Enabled = false;
                this.listExpYear.Enabled = false;
            }
            // Turning keyed entry off also has to reach the device, otherwise a card number could
            // still be typed on the reader.
            if (QuataTra.Parameters.DisableKeyedEntry)
            {
                ParentCheckoutForm.CardReaderMgr.DisableHardwareKeyedEntry();
            }

            // Needs ParentCheckoutForm, since it reads the down payment amount from the
            // application status.
            this.InitFields();
            _progressDlg = new ProgressDlg();
        }

        public void Close()
        {
            return;
        }

        /// <summary>
        /// Skips any question to the customer: the card on file is charged first, and the parent
        /// form's submit path decides what happens next.
        /// </summary>
        public void Shown()
        {
            _chargeCardOnFile = true;
            ParentCheckoutForm.PerformSubmit();
        }

        #region Event Handlers

        #region Credit card expiration validation
        /// <summary>
        /// Each of the four expiration handlers validates only when both month and year are chosen,
        /// so picking the month first does not flag an error before a year exists. None sets
        /// e.Cancel, so focus may leave an invalid date; the error icon is the only feedback.
        /// </summary>
        private void listExpMon_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listExpMon.SelectedIndex != -1 && this.listExpYear.SelectedIndex != -1)
            {
                this.ValidateCcExp(this.listExpMon, this.listExpYear);
            }
        }

        private void listExpMon_Validating(object sender, CancelEventArgs e)
        {
            if (this.listExpMon.SelectedIndex != -1 && this.listExpYear.SelectedIndex != -1)
            {
                this.ValidateCcExp(this.listExpMon, this.listExpYear);
            }
        }

        private void listExpYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.listExpMon.SelectedIndex != -1 && this.listExpYear.SelectedIndex != -1)
            {
                this.ValidateCcExp(this.listExpMon, this.listExpYear);
            }
        }

        private void listExpYear_Validating(object sender, CancelEventArgs e)
        {
            if (this.listExpMon.SelectedIndex != -1 && this.listExpYear.SelectedIndex != -1)
            {
                this.ValidateCcExp(this.listExpMon, this.listExpYear);
            }
        }
        #endregion Credit card expiration validation

        /// <summary>
        /// Does not cancel the event, so focus moves on even when the CVV is rejected.
        /// </summary>
        private void txtCvv_Validating(object sender, CancelEventArgs e)
        {
            this.ValidateCvvField(txtCvv);
        }

        private void txtBillingZip_Validating(object sender, CancelEventArgs e)
        {
            this.ValidateBillingZip(txtBillingZip);
        }

        #endregion Event Handlers

        #region Field Validation

        /// <summary>
        /// Performs validation against the selected month and year controls as an expiration date.
        /// </summary>
        /// <param name="listMonth">A <see cref="ComboBox"/> control holding the month of year. Setting <see cref="ComboBox.Text"/> or <see cref="ComboBox.SelectedItem"/> to null will display an "Invalid expiration date" error.</param>
        /// <param name="listYear">A <see cref="ComboBox"/> control holding the year. Setting <see cref="ComboBox.Text"/> or <see cref="ComboBox.SelectedItem"/> to null will display an "Invalid expiration date" error.</param>
        /// <returns><i>true</i> if expiration date is valid and in the future. <i>false</i> otherwise.</returns>
        private Boolean ValidateCcExp(ListControl listMonth, ListControl listYear)
        {
            // The card is valid through its expiry month: with the current year selected, the
            // current month passes and the month before it fails; any earlier year fails outright.
            // An empty selection gives the same message.
            String strError = null;
            if (listMonth.SelectedIndex < 0 || listYear.SelectedIndex < 0)
            {
                strError = "Invalid expiration.";
            }
            else
            {
                // Month items are the strings "01" to "12" and year items are integers, so both
                // texts parse; after a swipe the text comes from the track data.
                int month = Int32.Parse(listMonth.Text);
                int year = Int32.Parse(listYear.Text);
                if (year < DateTime.Today.Year || (year == DateTime.Today.Year && month < DateTime.Today.Month))
                {
                    strError = "Invalid expiration.";
                }
            }
            // The message goes on the year box only and on the parent form's error provider, not
            // the panel's own one; a null message removes an earlier error.
            ParentCheckoutForm.FormErrors.SetError(listYear, strError);

            return String.IsNullOrEmpty(strError);
        }

        /// <summary>
        /// Validates a control as CVV. Cvv is valid if a TextBox value is digits with lenth of 3 or 4
        /// </summary>
        /// <param name="field">TextBox with Cvv value</param>
        /// <returns><i>true</i> if valid. <i>false</i> otherwise</returns>
        private Boolean ValidateCvvField(TextBox field)
        {
            // Blank or whitespace input is "required". Otherwise the non-digits are stripped and
            // the result must have 3 or 4 digits: " 12 3" trims to "12 3", yields "123" and the
            // box is rewritten to "123"; "12a" yields "12" and is rejected.
            String strError = null;
            String strValue = field.Text.Trim();
            String strDigits = Validation.DigitsOnly(strValue);

            if (String.IsNullOrEmpty(strValue))
            {
                strError = "CVV is required.";
            }
            else if (!String.IsNullOrEmpty(strValue) && (strDigits.Length == 3 || strDigits.Length == 4))
            {
                field.Text = strDigits;
            }
            else
            {
                if (!String.IsNullOrEmpty(strValue))
                {
                    strError = "CVV must be 3 or 4 digits.";
                }
            }
            ParentCheckoutForm.FormErrors.SetError(field, strError);

            return String.IsNullOrEmpty(strError);
        }

        /// <summary>
        /// Validates a control as a US billing zip.
        /// </summary>
        /// <param name="field">A MaskedTextBox with zip code with 00000 mask.</param>
        /// <returns><i>true</i> if field valid. <i>false</i> otherwise</returns>
        private Boolean ValidateBillingZip(MaskedTextBox field)
        {
            // Text of the 00000 mask, which reads as empty when nothing was typed.
            String strError = null;
            String strValue = field.Text;

            if (String.IsNullOrEmpty(strValue))
            {
                strError = "Billing Zip required.";
            }
            else if (!String.IsNullOrEmpty(strValue))
            {
                String strZip;

                // Validation.ValidateZip decides validity and hands back the normalized zip, which
                // replaces the box text only on success.
                if (!Validation.ValidateZip(strValue, out strZip))
                {
                    strError = "Invalid zip code.";
                }
                else
                {
                    field.Text = strZip;
                }
            }
            // A null error here also clears any earlier zip error from a previous check.
            ParentCheckoutForm.FormErrors.SetError(field, strError);

            return String.IsNullOrEmpty(strError);
        }

        #endregion Field Validation

        #region Checkout charge logic

        /// <summary>
        /// Initializes controls with data.
        /// </summary>
        private void InitFields()
        {
            // Layout is suspended so the amount text and the collapse to card-on-file mode take a
            // single layout pass.
            this.SuspendLayout();
            this.grpKeyed.SuspendLayout();

            // Currency format of the current culture, shown in the design-time amount label.
            this.txtAmount.Text = ParentCheckoutForm.ApplicationStatus.DownPaymentValue.ToString("c");

            this.ConfigureForCardOnFile();

            this.grpKeyed.ResumeLayout();
            this.ResumeLayout();
        }

        #endregion Checkout charge panel logic

        #region Keyed entry methods

        private void txtCcNumber_LostFocus(object sender, EventArgs e)
        {
            // Both boxes sit at the same spot in panelCcNumber, so hiding the number box and
            // showing the read-only masked box replaces the digits on screen. The real number
            // stays in txtCcNumber, which is what validation and posting read. Skipped when
            // masking is turned off or the box is empty.
            String ccNum = this.txtCcNumber.Text.Trim();
            if (!QuataTra.Parameters.DisableKeyedMasking && !String.IsNullOrEmpty(ccNum))
            {
                this._focusCc = true;
                this.SuspendLayout();
                this.txtCcMasked.SuspendLayout();
                this.txtCcNumber.SuspendLayout();
                this.txtCcMasked.Text = SwipeInfo.MaskCCNumber(ccNum);
                this.txtCcMasked.Visible = true;
                this.txtCcNumber.Visible = false;
                this.txtCcNumber.ResumeLayout();
                this.txtCcMasked.ResumeLayout();
                this.ResumeLayout();
            }
        }

        private void txtCcMasked_GotFocus(object sender, EventArgs e)
        {
            // Focus on the masked box means the user came back to edit: the real box is shown
            // again and focused, and the selection is removed so the next keystroke does not
            // replace the whole number.
            if (_focusCc)
            {
                this._focusCc = false;
                this.SuspendLayout();
                this.txtCcMasked.SuspendLayout();
                this.txtCcNumber.SuspendLayout();
                this.txtCcMasked.Visible = false;
                this.txtCcNumber.Visible = true;
                this.txtCcNumber.Focus();
                this.txtCcNumber.DeselectAll();
                this.txtCcNumber.ResumeLayout();
                this.txtCcMasked.ResumeLayout();
                this.ResumeLayout();
            }
        }

        private void txtCCNumber_Click(object sender, EventArgs e)
        {
            String strCcNum = this.txtCcNumber.Text;

            // An empty number box on a device that supports keyed entry starts the swipe flow;
            // BeginInvoke posts it to run after the click has finished processing.
            if (String.IsNullOrEmpty(strCcNum) && ParentCheckoutForm.CardReaderMgr.SupportsKeyed)
            {
                this.btnSwipe.BeginInvoke(new EventHandler(this.btnSwipe_Click));
            }
        }

        #endregion

        #region Private methods

        private void PromptForChargeCardOnFile()
        {
            // Set to false whenever the terminal answered or failed, so the desktop Yes/No dialog
            // below runs only when the terminal cannot prompt.
            bool continueFlow = true;
            string outAmount = "Amount: " + ParentCheckoutForm.ApplicationStatus.DownPaymentValue.ToString("c");
            // Last four digits come from the application status under "LAST4".
            string outLast4 = "Card ending in " + ParentCheckoutForm.ApplicationStatus["LAST4"];

            if (ParentCheckoutForm.TerminalPromptable)
            {
                bool confirmed;
                string szError;
                confirmed = ParentCheckoutForm.CardReaderMgr.PromptForConfirmationWithDetails(ParentCheckoutForm.Win32Window, "Confirming Down Payment", "Charge down payment to this card?", out szError, new String[] { outAmount, outLast4 });

                // A terminal error cancels the checkout instead of falling back to the desktop
                // dialog.
                if (!String.IsNullOrEmpty(szError))
                {
                    continueFlow = false;
                    MessageBox.Show(this.ParentCheckoutForm.Win32Window, "There was an error asking the customer to charge their card on file:\n" + szError, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    ParentCheckoutForm.CancelDialog();
                }
                else
                {
                    continueFlow = false;
                    if (confirmed)
                    {
                        this._chargeCardOnFile = true;
                        ParentCheckoutForm.PerformSubmit();
                    }
                    else if (PromptForNewCard())
                    {
                        this.ConfigureForNewCard();
                        // Cleared before the swipe so that ValidateForm and ProcessDownPayment
                        // take the keyed path on the next submit.
                        this._chargeCardOnFile = false;   // auto-prompt
                        this.btnSwipe.PerformClick();     // auto-prompt
                    }
                    else
                    {
                        MessageBox.Show(this.ParentCheckoutForm.Win32Window, NONEWCARD_CANCELCHECKOUT, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ParentCheckoutForm.CancelDialog();
                    }
                }
            }

            if (continueFlow)
            {
                String szTerminalMessage = "A down payment is required to continue. Would the customer like to charge the card on file with their application?";
                szTerminalMessage += "\n\n" + outAmount + "\n" + outLast4;
                // Shown only when the terminal was not promptable; Yes charges the card on file,
                // No moves to asking for a different card.
                DialogResult dlgResult = MessageBox.Show(this.ParentCheckoutForm.Win32Window, szTerminalMessage, "Down Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                if (dlgResult == DialogResult.Yes)
                {
                    this._chargeCardOnFile = true;
                    ParentCheckoutForm.PerformSubmit();
                }
                else if (dlgResult == DialogResult.No)
                {
                    if (PromptForNewCard())
                    {
                        this.ConfigureForNewCard();
                        this._chargeCardOnFile = false;   
                        this.btnSwipe.PerformClick();     
                    }
                    else
                    {
                        MessageBox.Show(this.ParentCheckoutForm.Win32Window, NONEWCARD_CANCELCHECKOUT, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        ParentCheckoutForm.CancelDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Asks on the terminal first and takes its answer when no error comes back. Unlike
        /// PromptForChargeCardOnFile, a terminal error shows a message and falls back to the
        /// desktop dialog, where Yes returns true.
        /// </summary>
        private Boolean PromptForNewCard()
        {
            Boolean result = false;
            Boolean continueFlow = true;

            if (ParentCheckoutForm.TerminalPromptable)
            {
                string szError;

                ParentCheckoutForm.CardReaderMgr.PromptConfirmation(ParentCheckoutForm.Win32Window, "Would you like to use a different card?", "Prompting For New Card", out result, out szError);
                if (!String.IsNullOrEmpty(szError))
                {
                    MessageBox.Show(this.ParentCheckoutForm.Win32Window, "There was an error prompting for a new card:\n" + szError, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    continueFlow = false;
                }
            }
            if (continueFlow && MessageBox.Show(this.ParentCheckoutForm.Win32Window, "Would the customer like to provide a different card?", "Down Payment", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Validates the down payment fee form.
        /// </summary>
        /// <returns><c>true</c> if successful; otherwise <c>false</c></returns>
        public Boolean ValidateForm()
        {
            Boolean result = true;

            // Clearing the shared provider first removes stale marks from earlier attempts; in
            // card-on-file mode the method then returns true without checking anything.
            this.ParentCheckoutForm.FormErrors.Clear();

            if (!this._chargeCardOnFile)
            {
                // Required fields
                if (String.IsNullOrEmpty(this.txtCcNumber.Text))
                {
                    this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, "Credit card number is required. Field cannot be empty");
                    result = false;
                }
                else if (! String.IsNullOrEmpty(this._strCCTypeError))
                {
                    // A card-type error found during swipe or keyed lookup blocks the charge even
                    // when a number is present, and is shown again because Clear removed it.
                    this.SetCardNumberError();
                    result = false;
                }
                if (result)
                {
                    // Uses &= rather than && so all three validators run and every bad field gets
                    // its own mark; an expired date and a two-digit CVV are both flagged at once.
                    result &= this.ValidateCcExp(this.listExpMon, this.listExpYear);
                    result &= this.ValidateCvvField(this.txtCvv);
                    result &= this.ValidateBillingZip(this.txtBillingZip);
                }
            }
            return result;
        }
        /// <summary>
        /// Process down payment submit
        /// </summary>
        /// <returns><c>True</c> If successful; otherwise <c>False</c></returns>
        public Boolean Submit()
        {
            // The only public way to charge; callers read Result afterwards when it returns true.
            return this.ProcessDownPayment();
        }

        private Boolean ProcessDownPayment()
        {
            Boolean result = false;

            if (this.ValidateForm())
            {
                // Sent to the card device only when it supports status messages; EndShowStatus
                // below removes it.
                this.SetStatus(new String[] { "Processing down payment" });

                SecurePostProcessDownPayment securePost = new SecurePostProcessDownPayment();
                securePost.OrderId = this.ParentCheckoutForm.OrderId;
                securePost.TransactionId = this.ParentCheckoutForm.TransactionId;

                // In keyed mode a swiped card is posted as its encrypted swipe data plus reader
                // type, and only a typed card as number and expiration; CVV and billing zip go in
                // either case.
                if (!this._chargeCardOnFile)
                {
                    securePost.BillingZip = this.txtBillingZip.Text;
                    securePost.Cvv2 = this.txtCvv.Text;

                    if (this._swipeResult.SwipeData != null)
                    {
                        securePost.EncryptedSwipeData = this._swipeResult.SwipeData;
                        securePost.EncryptedReaderType = ParentCheckoutForm.CardReaderMgr.EncryptedReaderType.ToString();
                    }
                    else
                    {
                        securePost.CCNum = this.txtCcNumber.Text;
                        securePost.ExpMon = this.listExpMon.Text;
                        securePost.ExpYear = this.listExpYear.Text;
                    }
                }

                // The post runs on the UI thread, so the wait cursor is the only progress
                // feedback; DoEvents lets the form repaint before any message box.
                this.ParentForm.Cursor = Cursors.WaitCursor;
                Boolean success = securePost.ProcessDownPayment();
                this.ParentForm.Cursor = Cursors.Default;
                Application.DoEvents();

                ParentCheckoutForm.CardReaderMgr.EndShowStatus();

                // A failed post is logged and shown but leaves _chargeCardOnFile as it was, so the
                // next submit repeats the same mode.
                if (!success)
                {
                    EventLogger.Error("FENVETOCheckout:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + securePost.LastError);
                    MessageBox.Show(this.ParentForm, securePost.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    // A decline switches to keyed mode for the next attempt, asks for a different
                    // card and, when accepted, expands the panel and starts a swipe; otherwise the
                    // checkout is cancelled. The method still returns false either way.
                    if (!securePost.Result.Accepted)
                    {
                        this._chargeCardOnFile = false;   // clear flag: next attempt should be with keyed
                        String strMessage = "Unable to process down payment at this time.";

                        strMessage += "\n    Message: " + (securePost.Result.MessageOrReason ?? "Reason unknown.");
                        strMessage += "\n\nWe will ask the customer to provide a different card.";
                        MessageBox.Show(ParentCheckoutForm.Win32Window, strMessage, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                        if (this.PromptForNewCard())
                        {
                            this.ConfigureForNewCard();
                            this.btnSwipe.PerformClick();     // auto-prompt
                        }
                        else
                        {
                            MessageBox.Show(ParentCheckoutForm.Win32Window, NONEWCARD_CANCELCHECKOUT, "Down Payment", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            ParentCheckoutForm.CancelDialog();
                        }
                    }
                    else
                    {
                        // Only an accepted result is kept in Result and reported as success.
                        result = true;
                        this.Result = securePost.Result;
                    }
                }
            }
            return result;
        }
        #endregion Process down payment methods

        #region Swipe methods

        /// <summary>
        /// Handles the button swipe click.
        /// </summary>
        private void btnSwipe_Click(object sender, EventArgs e)
        {
            // ClearSwipe runs first so fields and lookup state from an earlier card do not mix
            // with the new swipe.
            ClearSwipe();
            _swipeResult = ParentCheckoutForm.CardReaderMgr.Swipe(this);
            HandleSwipeResult();
        }

        private void HandleSwipeResult()
        {
            if (_swipeResult.Succeeded)
            {
                // The reader's lookup is copied into a new dictionary so later changes in the
                // reader manager do not alter the panel's copy; when it has none, the field stays
                // null from ClearSwipe.
                if (ParentCheckoutForm.CardReaderMgr.CardTypeLookupResult != null)
                {
                    _cardTypeLookupResult = new Dictionary<string, string>(ParentCheckoutForm.CardReaderMgr.CardTypeLookupResult);
                }
                HandleSwipeData();
            }
            else if (!_swipeResult.IsCancelledSwipe && ! _swipeResult.IsCancelledSwipe)
            {
                // A cancelled swipe closes silently; any other failure shows the reader's error.
                MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + _swipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void HandleSwipeData()
        {
            if (_swipeResult.Succeeded)
            {
                // Parsing depends on the reader type, and NormalizeSwipeResult may rewrite
                // _swipeResult by reference before its SwipeData is posted.
                TrackParser trackParser = new TrackParser(ParentCheckoutForm.CardReaderMgr.EncryptedReaderType);
                
                if (trackParser.Parse(_swipeResult.SwipeData, _swipeResult.Track3))
                {
                    _swipeInfo = new SwipeInfo(trackParser);
                    trackParser.NormalizeSwipeResult(ref _swipeResult, ParentCheckoutForm.CardReaderMgr.EncryptedReaderType);

                    String masked = trackParser.CCNumber;
                    // Numbers longer than 12 characters are masked for display; shorter values are
                    // shown as parsed.
                    if (masked.Length > 12)
                    {
                        masked = SwipeInfo.MaskCCNumber(masked);
                    }
                    // Only when the reader supplied no lookup is the server asked, with encrypted
                    // or plain swipe data depending on the parse.
                    if (_cardTypeLookupResult == null)
                    {
                        SecurePostCardTypeLookup cardTypeLookup = new SecurePostCardTypeLookup();
                        if (trackParser.IsEncrypted)
                        {
                            cardTypeLookup.EncryptedSwipeData = this._swipeResult.SwipeData;
                            cardTypeLookup.EncryptedReaderType = ParentCheckoutForm.CardReaderMgr.EncryptedReaderType;
                        }
                        else
                        {
                            cardTypeLookup.SwipeData = this._swipeResult.SwipeData;
                        }

                        this.Cursor = Cursors.WaitCursor;
                        if (cardTypeLookup.CardTypeLookup())
                        {
                            _cardTypeLookupResult = new Dictionary<string, string>(cardTypeLookup.CardTypeLookupResult);
                        }
                        this.Cursor = Cursors.Default;

                        if (!String.IsNullOrEmpty(cardTypeLookup.LastError))
                        {
                            MessageBox.Show("Unable to verify card type! Please try again.\n\n" + cardTypeLookup.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            // On a lookup error the method stops before filling the number and
                            // expiration fields.
                            return;
                        }
                    }

                    if (_cardTypeLookupResult != null)
                    {
                        // Expects both "STATUS" and "PAYTYPE" keys; the Dictionary indexer throws
                        // when either is missing.
                        if (_cardTypeLookupResult["STATUS"] == "Declined")
                        {
                            this._strCCTypeError = "Invalid card.";
                        }
                        else
                        {
                            this.ValidateCardTypes();
                        }
                    }
                    // The box gets the masked text, never the full number; ProcessDownPayment
                    // posts the swipe data instead, and txtCCNumber_Validated accepts masked text
                    // that matches the swipe.
                    this.txtCcNumber.Text = masked;
                    // On a drop-down list, setting Text selects the matching item, so the parsed
                    // month must read "01" to "12" and the year must match one of the listed full
                    // years.
                    this.listExpMon.Text = trackParser.CCExpMo;
                    this.listExpYear.Text = trackParser.CCExpYr;
                    this.ValidateCcExp(this.listExpMon, this.listExpYear);

                    // Focus goes to the first thing needing action: the swipe button after a
                    // card-type error, the CVV when visible and empty, otherwise the billing zip.
                    if (!String.IsNullOrEmpty(_strCCTypeError))
                    {
                        // Do not clear out the existing card number error!
                        this.SetCardNumberError();
                        this.btnSwipe.Focus();
                    }
                    else if (this.txtCvv.Visible && String.IsNullOrEmpty(this.txtCvv.Text))
                    {
                        this.txtCvv.Focus();
                    }
                    else
                    {
                        this.txtBillingZip.Focus();
                    }
                }
                else
                {
                    MessageBox.Show("Swipe Failed! Please try again.\n\n" + trackParser.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }

        #endregion Swipe methods

        #region UI updates

        /// <summary>
        /// Clears the last card swipe data.
        /// </summary>
        private void ClearSwipe()
        {
            // Resets everything tied to the previous card: the real number box is shown empty, the
            // masked box hidden, CVV and zip cleared, and the lookup cache, last validated number
            // and card-type error dropped, with their error marks removed.
            this._focusCc = false;
            this._swipeResult = new SwipeResult();
            this.SuspendLayout();
            this.txtCcMasked.SuspendLayout();
            this.txtCcNumber.SuspendLayout();
            this.txtCcMasked.Hide();
            this.txtCcNumber.Clear();
            this.txtCcNumber.Show();
            this.txtCvv.Clear();
            this.txtBillingZip.Clear();
            this.txtCcNumber.ResumeLayout();
            this.txtCcMasked.ResumeLayout();
            this.ResumeLayout();

            // clear any previous validation results/errors
            this._strCCTypeError = null;
            this._cardTypeLookupResult = null;
            this._lastValidatedCCNum = null;
            ClearCardNumberError();
        }

        /// <summary>
        /// Will configure this form panel for the "charge the card on file" mode.
        /// </summary>
        /// <remarks>
        /// Will show a text label stating that the down payment will be upon the card on file, and collapses the other keyed entry controls on the panel.
        /// </remarks>
        private void ConfigureForCardOnFile()
        {
            // Collapsing the group to its small height hides the keyed table, leaving only the
            // card-on-file label.
            this.lblChargeCard.Visible = true;

            this.tableKeyed.Visible = false;
            // disabling the tableKeyed controls will keep them from being included in form control validation
            this.tableKeyed.Enabled = false;
            this.grpKeyed.Height = KeyedGroupHeightCollapsed;
        }

        /// <summary>
        /// Will configure this form panel for the "enter a new card" mode, expanding the panel as necessary and making the other controls visible.
        /// </summary>
        /// <remarks>
        /// Typically needed when their card on file is declined during downpayment charge. We need to re-prompt for new card entry.
        /// </remarks>
        private void ConfigureForNewCard()
        {
            // Reverses ConfigureForCardOnFile; can be called repeatedly since it only sets
            // visibility, enabled state and height.
            this.SuspendLayout();
            this.grpKeyed.SuspendLayout();
            this.lblChargeCard.Visible = false;

            this.tableKeyed.Visible = true;
            // enabling so the tableKeyed controls will be included in form control validation: they may be disabled from another ConfigureForCardOnFile() call
            this.tableKeyed.Enabled = true;
            this.grpKeyed.Height = KeyedGroupHeightExpanded;

            this.grpKeyed.ResumeLayout();
            this.ResumeLayout();
        }

        private void SetStatus(String[] statusMessages)
        {
            // Null or empty input is a no-op, as are devices that cannot show status; a device
            // error is only logged so the charge still proceeds.
            if (statusMessages != null && statusMessages.Length > 0)
            {
                if (ParentCheckoutForm.CardReaderMgr.SupportsIActionPerformer)
                {
                    string szError;
                    szError = this.ParentCheckoutForm.CardReaderMgr.ShowStatus(statusMessages);

                    if (!String.IsNullOrEmpty(szError))
                    {
                        Logger.Error("Error occurred setting status message: " + szError);
                    }
                }
            }
        }

        /// <summary>
        /// Validates that the card types allowed
        /// </summary>
        private void ValidateCardTypes()
        {
            // Clears any earlier type error, then rejects only American Express under either name;
            // "AMEX" sets an error, any other pay type leaves it null.
            this._strCCTypeError = null;
            if (this._cardTypeLookupResult != null)
            {
                switch (this._cardTypeLookupResult["PAYTYPE"])
                {
                    case "American Express":
                    case "AMEX":
                        this._strCCTypeError = "American Express not accepted.";
                        break;
                }
            }
        }

        /// <summary>
        /// Will set a card character error message
        /// </summary>
        private void SetCardNumberError()
        {
            // Set on both boxes because either the real or the masked one may be visible; a null
            // error clears both.
            this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, this._strCCTypeError);
            this.ParentCheckoutForm.FormErrors.SetError(this.txtCcMasked, this._strCCTypeError);
        }

        /// <summary>
        /// Clears the card number error message.
        /// </summary>
        private void ClearCardNumberError()
        {
            // The String cast picks the string overload of SetError for the null argument.
            this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, (String)null);
            this.ParentCheckoutForm.FormErrors.SetError(this.txtCcMasked, (String)null);
        }

        #endregion UI updates

        #region keyed card methods

        private void txtCCNumber_Validated(object sender, EventArgs e)
        {
            // Leading and trailing spaces are removed from the box so later comparisons with the
            // swiped number match.
            String strCcNum = this.txtCcNumber.Text.Trim();

            if (strCcNum.Length > 0 && this.txtCcNumber.Text != strCcNum)
            {
                this.txtCcNumber.Text = strCcNum;
            }

            // one time use swipe
            if (!String.IsNullOrEmpty(this._swipeInfo.CCNumber) &&
                this._swipeInfo.CCNumber != txtCcNumber.Text && SwipeInfo.MaskCCNumber(this._swipeInfo.CCNumber) != this.txtCcNumber.Text)
            {
                // Reached when the box holds neither the swiped number nor its masked form,
                // meaning the user typed over a swiped card: the swipe is discarded so
                // ProcessDownPayment posts the keyed number, not the old swipe data.
                this._lastValidatedCCNum = null;
                this._swipeInfo.Clear();
                this._swipeResult = new SwipeResult();
            }

            // verified - user entered swiped card
            if (this.txtCcNumber.Text.Contains("X") && !String.IsNullOrEmpty(this._swipeInfo.CCNumber))
            {
                // Masked text with an X is accepted only when it equals the mask of the swiped
                // number. The last validated number is dropped so a later typed number is looked
                // up again.
                this._lastValidatedCCNum = null;

                if (SwipeInfo.MaskCCNumber(this._swipeInfo.CCNumber) != this.txtCcNumber.Text)
                {
                    this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, "Credit card number is required.");
                }
                else
                {
                    this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, (String)null);
                }
            }
            else
            {
                Validation.DigitsOnly(this.txtCcNumber.Text);
                // Any other text is treated as a typed number and checked by HandleKeyedEntry.
                this.HandleKeyedEntry(this.txtCcNumber.Text);
            }
        }

        private void HandleKeyedEntry(String ccNum)
        {
            // Works on digits only: "1234 5678" gives eight digits and is marked as missing, since
            // fewer than 12 fail. With 12 or more the error is cleared and the type lookup runs
            // once per distinct digit string.
            String strCcDigits = Validation.DigitsOnly(ccNum);

            if (strCcDigits.Length > 0)
            {
                if (strCcDigits.Length < 12)
                {
                    this.ParentCheckoutForm.FormErrors.SetError(this.txtCcNumber, "Credit card number is required.");
                }
                else
                {
                    this.ClearCardNumberError();

                    if (this._lastValidatedCCNum != strCcDigits && strCcDigits.Length >= 12)
                    {
                        SecurePostCardTypeLookup cardTypeLookup = new SecurePostCardTypeLookup();
                        cardTypeLookup.CCNum = strCcDigits;

                        this.Cursor = Cursors.WaitCursor;
                        if (cardTypeLookup.CardTypeLookup())
                        {
                            // Cached only on success, so a failed lookup is retried on the next
                            // validation of the same number.
                            this._lastValidatedCCNum = strCcDigits;
                            this._cardTypeLookupResult = new Dictionary<string, string>(cardTypeLookup.CardTypeLookupResult);
                        }
                        this.Cursor = Cursors.Default;

                        // On a lookup error no type check runs, so _strCCTypeError keeps whatever
                        // value it had before.
                        if (!String.IsNullOrEmpty(cardTypeLookup.LastError))
                        {
                            MessageBox.Show("Unable to verify card type! Please try again.\n\n" + cardTypeLookup.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }
                        else
                        {
                            if (this._cardTypeLookupResult != null)
                            {
                                if (this._cardTypeLookupResult["STATUS"] == "Declined")
                                {
                                    this._strCCTypeError = "Invalid card.";
                                }
                                else
                                {
                                    this.ValidateCardTypes();
                                }
                            }
                            if (!String.IsNullOrEmpty(this._strCCTypeError))
                            {
                                // the card type typed by the user is error, give feedback to tell the user the type
                                this.SetCardNumberError();
                                // Moving focus to the swipe button steers the user to present the
                                // card on the reader instead.
                                this.btnSwipe.Focus();
                            }
                        }
                    }
                }
            }
            else
            {
                // An emptied box forgets the last validated number, so typing the same number
                // again triggers a new lookup.
                this._lastValidatedCCNum = null;
            }
        }

        #endregion keyed card methods

    }
}
