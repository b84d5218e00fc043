/*
 * Runs a step-by-step enrollment wizard whose last step collects a fee by keyed entry or card
 * reader, then registers the product purchase and offers a receipt. Load builds the step panels
 * for CardLayout and the step list, and Shown reads the fee from settings and prepares the reader.
 * Submit starts a chain of handlers, each queued with BeginInvoke: swipe, optional EMV fallback,
 * card-type lookup, sale, EMV or swipe post-processing, purchase, receipt and close. Retryable
 * failures go back to the fee step through ShowMessage, and the rest close the form. The steps
 * hand data to each other through the private fields.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxtaNia.Axiom.Enrollment
{
    using IxtaNia.Axiom.Enrollment.Panels;
    using IxtaNia.Receipt;
    using System.Linq;

    class EnrollmentForm : Form
    {
        /// <summary>
        /// Receipt data for the sale, filled from the accepted payment result and used for the
        /// email and printed receipt.
        /// </summary>
        private SecurePostUIResult _result = new SecurePostUIResult(TransactionTypes.Sale);

        /// <summary>
        /// Wizard steps in display order; the fee panel must stay last because the
        /// EnrollmentFeePanel property reads the final entry.
        /// </summary>
        private List<IEnrollmentPanel> _panels;

        private CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// Keyed card fields from the fee panel; null means the payment goes through the card
        /// reader instead.
        /// </summary>
        private Dictionary<string, string> _keyedPayment;

        /// <summary>
        /// Latest reader result, replaced by each swipe or fallback swipe; it later supplies the
        /// signature files.
        /// </summary>
        private SwipeResult _swipeResult;

        /// <summary>
        /// Sale id passed in by the caller and sent as REFERENCEHISTORYID when the product is
        /// purchased; may be null.
        /// </summary>
        private string _merchantSaleTransId;

        /// <summary>
        /// Transaction id of the approved fee payment, used as PURCHASEHISTORYID and to void that
        /// payment if the purchase fails.
        /// </summary>
        private string _addonSaleTransId;

        /// <summary>
        /// EMV error code the cashier agreed to fall back on; it is not cleared, so later lookups
        /// and sales in this form also carry it.
        /// </summary>
        private string _emvFallback;

        /// <summary>
        /// Order number generated for the payment and reused for the product purchase, so both
        /// carry the same value.
        /// </summary>
        private string _merchantOrderNumber;

        /// <summary>
        /// Balance still to collect; starts at Amount and drops by each partial approval.
        /// </summary>
        private decimal _amountDue;

        /// <summary>
        /// When true, the receipt prompts must end with email or print chosen.
        /// </summary>
        private bool _receiptRequired;

        private EnrollmentFeePanel EnrollmentFeePanel
        {
            // Returns null when the list is empty or its last entry is not an EnrollmentFeePanel;
            // callers dereference it directly, so Load must have run first.
            get
            {
                if (_panels.Count > 0)
                    return _panels[_panels.Count - 1] as EnrollmentFeePanel;
                return null;
            }
        }

        /// <summary>
        /// Full enrollment fee from settings; unlike _amountDue it is never reduced by partial
        /// payments, and it is the amount sent with the purchase and any void.
        /// </summary>
        public decimal Amount
        {
            get;
            set;
        }


        /// <summary>
        /// merchantSaleTransId links the enrollment to the sale the caller already made; null is
        /// allowed.
        /// </summary>
        public EnrollmentForm(string merchantSaleTransId = null)
        {
            _merchantSaleTransId = merchantSaleTransId;
            _addonSaleTransId = null;
            _emvFallback = null;

            InitializeComponent();

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        #region Events

        private void EnrollmentForm_Load(object sender, EventArgs e)
        {
            // The order here is the step order, and EnrollmentFeePanel must remain last.
            _panels = new List<IEnrollmentPanel>
            {
                new ContactNamePanel(),
                new ContactAddressPanel(),
                new ContactInfoPanel(),
                new VehiclePanel(),
                new SalespersonPanel(),
                new EnrollmentFeePanel()
            };

            var fee = EnrollmentFeePanel;
            // These events only relabel the submit button; the real payment choice is read from
            // the panel's Fields at submit time.
            fee.CardPaymentSelected += EnrollmentFeePanel_CardPaymentSelected;
            fee.KeyedPaymentSelected += EnrollmentFeePanel_KeyedPaymentSelected;

            // Each panel's ToString() is its key, so CardLayout.Show can find it later by the same
            // string.
            for (int i = 0; i < _panels.Count; ++i)
                cardLayout.Add(_panels[i].ToString(), (UserControl)_panels[i]);

            // The step list is given NewPanelSelected as its callback for a newly selected step.
            listSteps.Init(_panels, NewPanelSelected);
        }

        private void EnrollmentFeePanel_CardPaymentSelected(object sender, EventArgs e)
        {
            // A doubled ampersand shows as one literal & instead of marking a keyboard mnemonic.
            btnSubmit.Text = "Insert && Process";
        }

        private void EnrollmentFeePanel_KeyedPaymentSelected(object sender, EventArgs e)
        {
            btnSubmit.Text = "Process";
        }

        private bool IsMissingAddOnProduct()
        {
            // Shown and PurchaseProduct both read TermRates[0] and parse its RetailRate, so an
            // empty list or blank rate must be caught here first.
            return DalvoNo.Settings.AddOnProduct == null ||
                DalvoNo.Settings.AddOnProduct.TermRates == null ||
                DalvoNo.Settings.AddOnProduct.TermRates.Count < 1 ||
                DalvoNo.Settings.AddOnProduct.ClassGuides == null ||
                DalvoNo.Settings.AddOnProduct.ClassGuides.Count < 1 ||
                string.IsNullOrEmpty(DalvoNo.Settings.AddOnProduct.TermRates[0].RetailRate);
        }

        private void EnrollmentForm_Shown(object sender, EventArgs e)
        {
            // Enrollment fee is taken from termRates.retailRate
            if (IsMissingAddOnProduct())
            {
                // Deferred so the Shown handler returns before the message box appears and the
                // form closes with Abort.
                this.BeginInvoke(new MessageEventHandler(AbortDialog), this, new MessageEventArgs("There is a problem with Roadcrest Tread Loyalty product information.\r\nPlease contact support."));
                return;
            }

            // The fee comes from the first term rate's RetailRate string, parsed with the current
            // culture.
            Amount = Decimal.Parse(DalvoNo.Settings.AddOnProduct.TermRates[0].RetailRate);
            _amountDue = Amount;

            EnrollmentFeePanel.EnrollmentFee = Amount;

            // The first step is activated here; later steps are activated by NewPanelSelected.
            _panels[0].Activated();

            _cardReaderMgr = new CardReaderMgr();
            _cardReaderMgr.Init(QuataTra.Parameters.CardReader);
            // Deferred so the reader status request runs after Shown has finished.
            this.BeginInvoke(new EventHandler(ShowEnrollingStatus));

            // Manual entry on the fee panel is enabled only when the reader itself does not
            // support keyed entry.
            EnrollmentFeePanel.KeyedEnabled = !_cardReaderMgr.SupportsKeyed;
        }

        private void EnrollmentForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A Cancel result comes from CancelDialog or from closing the window; answering No
            // keeps the form open.
            if (DialogResult == DialogResult.Cancel)
                e.Cancel = MessageBox.Show(
                    this, "Are you sure you want to cancel Tread Loyalty enrollment?", Text,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No;
            // The reader status display is ended only when the close really goes ahead.
            if (!e.Cancel && _cardReaderMgr != null)
                _cardReaderMgr.EndShowStatus();
        }

        private void CloseDialog(DialogResult r)
        {
            // DialogResult is set before Close so FormClosing can tell a cancel, which needs
            // confirmation, from OK and Abort, which close at once.
            DialogResult = r;
            Close();
        }

        private void AbortDialog(object sender, MessageEventArgs e)
        {
            MessageBox.Show(this, e.Message, Text,
                MessageBoxButtons.OK, MessageBoxIcon.Stop);

            Logger.Log("Enrollment Aborted: {0}", e.Message);

            CloseDialog(DialogResult.Abort);
        }

        private void CancelDialog(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.Cancel);
        }

        private void DialogOK(object sender, EventArgs e)
        {
            CloseDialog(DialogResult.OK);
        }

        #endregion


        #region Card Reader Status

        private void ShowEnrollingStatus(object sender, EventArgs e)
        {
            if (_cardReaderMgr != null)
                _cardReaderMgr.ShowStatus("Enrolling in Roadcrest Tread Loyalty");
        }

        private void EndEnrollingStatus()
        {
            if (_cardReaderMgr != null)
                _cardReaderMgr.EndShowStatus();
        }

        #endregion


        #region Enrollment Panels

        private void NewPanelSelected(IEnrollmentPanel panel, bool showErrors)
        {
            // Layout is suspended so hiding the old card, showing the new one and changing buttons
            // are laid out once.
            this.SuspendLayout();
            cardLayout.Show(panel.ToString());
            ToggleFormButtons();
            this.ResumeLayout();
            // DoEvents handles pending window messages, so the new card paints before the panel's
            // Activated runs.
            Application.DoEvents();

            panel.Activated();
        }

        /// <summary>
        /// First step: Back disabled, Next shown. Last step: Submit replaces Next and becomes the
        /// Enter key target. Any other step: Back and Next both active.
        /// </summary>
        private void ToggleFormButtons()
        {
            if (listSteps.SelectedIndex == 0)
            {
                btnBack.Enabled = false;
                btnNext.Show();
                btnSubmit.Hide();
                this.AcceptButton = btnNext;
            }
            else if (listSteps.SelectedIndex == (listSteps.Items.Count - 1))
            {
                btnBack.Enabled = true;
                btnNext.Hide();
                btnSubmit.Show();
                this.AcceptButton = btnSubmit;
            }
            else
            {
                btnBack.Enabled = true;
                btnNext.Show();
                btnSubmit.Hide();
                this.AcceptButton = btnNext;
            }
        }

        #endregion


        #region Button Handlers

        /// <summary>
        /// Bounds come from ToggleFormButtons: Back is disabled on step 0 and Next is hidden on the
        /// last step.
        /// </summary>
        private void btnBack_Click(object sender, EventArgs e)
        {
            listSteps.SelectedIndex--;
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            listSteps.SelectedIndex++;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Disabled to block a second submit while a payment runs; ReturnToEnrollmentFeePanel
            // enables it again on every path back to this step.
            btnSubmit.Enabled = false;

            // A non-null Fields dictionary means keyed entry; null sends the payment through the
            // card reader.
            _keyedPayment = EnrollmentFeePanel.Fields;

            if (_keyedPayment != null)
            {
                if (EnrollmentFeePanel.ValidateFields() == false)
                {
                    // ShowMessage also queues ReturnToEnrollmentFeePanel, which re-enables the
                    // submit button.
                    ShowMessage("Please correct the indicated fields to continue.");
                    EnrollmentFeePanel.Focus();
                    return;
                }

                // Queued so the click handler returns and the UI repaints before the blocking
                // gateway call.
                this.BeginInvoke(new EventHandler(ProcessPayment));
                Logger.Trace("Enrollment - Keyed Payment");
            }
            else
            {
                this.BeginInvoke(new EventHandler(BeginSwipe));
            }
        }

        #endregion


        #region Keyed and Swipe Payment Handling

        /// <summary>
        /// Common end of each retryable failure: enables submit again, resets DialogResult to None
        /// so the modal form stays open, and reactivates the fee step.
        /// </summary>
        private void ReturnToEnrollmentFeePanel(object sender, EventArgs e)
        {
            btnSubmit.Enabled = true;

            DialogResult = DialogResult.None;
            EnrollmentFeePanel.Activated();
        }

        private void ShowMessage(string message)
        {
            MessageBox.Show(this, message, Text,
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            // Queued to run after the current handler returns, once the warning has been
            // dismissed.
            this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
        }

        private void SwipeFailed(object sender, MessageEventArgs e)
        {
            // Cancels any EMV transaction still open on the reader before a retry;
            // ProcessingFailed does not do this.
            _cardReaderMgr.CancelEmv();
            ShowMessage("Swipe Failed! Please try again.\n\n" + e.Message);
        }

        private void ProcessingFailed(object sender, MessageEventArgs e)
        {
            ShowMessage("Processing Failed! Please try again.\n\n" + e.Message);
        }

        private void ProcessingDeclined(object sender, MessageEventArgs e)
        {
            _cardReaderMgr.CancelEmv();
            ShowMessage("Transaction Declined! Please try again.\n\n" + e.Message);
        }

        private void BeginSwipe(object sender, EventArgs e)
        {
            // Blocks until the reader reports a result for the remaining amount due, not the full
            // fee.
            _swipeResult = _cardReaderMgr.Swipe(this, _amountDue, -1);

            // Four outcomes: success goes to the card-type lookup, an EMV error offers a fallback
            // swipe, other errors show a message, and a cancelled swipe returns to the fee step
            // without a message.
            if (_swipeResult.Succeeded)
                this.BeginInvoke(new EventHandler(SwipeComplete));
            else if (_swipeResult.IsEmvError)
                this.BeginInvoke(new EventHandler(PromptEmvFallback));
            else if (!_swipeResult.IsCancelledSwipe)
                this.BeginInvoke(new MessageEventHandler(SwipeFailed), this, new MessageEventArgs(_swipeResult.LastError));
            else
                this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
        }

        private void PromptEmvFallback(object sender, EventArgs e)
        {
            // The error code is everything after the first four characters of LastError; the same
            // string becomes _emvFallback.
            string errorCodeString = _swipeResult.LastError.Substring(4);
            string errorDescription = EmvTagId.GetErrorResponseMessage(errorCodeString);
            var emvAuthConfErrDlg = new EmvAuthConfErrDlg(new SecurePostUIResult(TransactionTypes.Sale, Amount, errorDescription), errorCodeString);
            emvAuthConfErrDlg.ErrorMsg = errorDescription;
            Logger.Trace("EmvFallback:{0}-{1}", errorCodeString, errorDescription);

            // Yes records the code and runs the fallback swipe; any other answer returns to the
            // fee step.
            if (emvAuthConfErrDlg.ShowDialog(this) == DialogResult.Yes)
            {
                _emvFallback = errorCodeString;
                this.BeginInvoke(new EventHandler(TryEmvFallbackSwipe));
            }
            else
                this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
        }

        private void TryEmvFallbackSwipe(object sender, EventArgs e)
        {
            // A fallback read has no EMV-error branch: any failure that is not a cancel is
            // reported as a failed swipe.
            _swipeResult = _cardReaderMgr.EmvFallbackSwipe(0, 0);
            if (_swipeResult.Succeeded)
                this.BeginInvoke(new EventHandler(SwipeComplete));
            else if (!_swipeResult.IsCancelledSwipe)
                this.BeginInvoke(new MessageEventHandler(SwipeFailed), this, new MessageEventArgs(_swipeResult.LastError));
            else
                this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
        }

        private void SwipeComplete(object sender, EventArgs e)
        {
            // Track data is parsed by rules for the configured encrypted reader type; a parse
            // failure ends in SwipeFailed with the parser's error.
            var t = new TrackParser(_cardReaderMgr.EncryptedReaderType);
            if (t.Parse(_swipeResult.SwipeData, _swipeResult.Track3))
            {
                // Normalize track data if needed before sending to SecurePost
                t.NormalizeSwipeResult(ref _swipeResult, _cardReaderMgr.EncryptedReaderType);

                // The card type is looked up before charging so that only bank cards go on to the
                // sale.
                var l = new SecurePostCardTypeLookup();
                if (t.IsEncrypted)
                {
                    l.EncryptedSwipeData = _swipeResult.SwipeData;
                    l.EncryptedReaderType = _cardReaderMgr.EncryptedReaderType;

                    // For this reader type the lookup also says whether EMV data was captured or,
                    // if not, which fallback code applies.
                    if (_cardReaderMgr.IsMagTekeDynamo)
                    {
                        if (_swipeResult.HasEmvInSigData)
                            l.EmvFlag = true;
                        else if (!string.IsNullOrEmpty(_emvFallback))
                            l.EmvFallback = _emvFallback;
                    }
                }
                else
                {
                    l.SwipeData = _swipeResult.SwipeData;
                }

                // The lookup blocks the UI thread, so the wait cursor is set around it.
                Cursor = Cursors.WaitCursor;
                bool s = l.CardTypeLookup();
                Cursor = Cursors.Default;

                // The call and the gateway's acceptance must both succeed; the PAYTYPE value then
                // decides whether the card may pay the fee.
                if (s && l.Result.Accepted)
                {
                    string p = l.CardTypeLookupResult["PAYTYPE"];
                    if (CCPaymentTypes.IsBankCard(p))
                        this.BeginInvoke(new EventHandler(ProcessPayment));
                    else
                        this.BeginInvoke(new MessageEventHandler(SwipeFailed), this, new MessageEventArgs("Payment type not permitted: " + p));
                }
                else
                    this.BeginInvoke(new MessageEventHandler(SwipeFailed), this, new MessageEventArgs(l.Result.DeclineReason));
            }
            else
                this.BeginInvoke(new MessageEventHandler(SwipeFailed), this, new MessageEventArgs(t.LastError));
        }

        private void InitPayment(SecurePostCC sp)
        {
            // Local time as 15 digits: two each for year, month, day, hour, minute and second,
            // then three for milliseconds.
            _merchantOrderNumber = DateTime.Now.ToString("yyMMddHHmmssfff");
            sp.MerchantOrderNumber = _merchantOrderNumber;
            // Charges the remaining balance with two decimals; with a dot separator, 29.5m becomes
            // "29.50".
            sp.Amount = _amountDue.ToString("0.00");

            if (_keyedPayment != null)
            {
                // The panel's Fields must hold these five keys; a missing one throws
                // KeyNotFoundException.
                sp.CCName = _keyedPayment["ccname"];
                sp.CCNumber = _keyedPayment["ccnum"];
                sp.ExpMonth = _keyedPayment["expmon"];
                sp.ExpYear = _keyedPayment["expyear"];
                sp.CVV2 = _keyedPayment["cvv2"];
            }
            else
            {
                sp.CardPresent = true;
                sp.EmvCapable = _cardReaderMgr.IsEmvCapable;

                int track3length;
                // Encrypted data is sent with the reader type; otherwise the raw swipe and the
                // first two tracks are sent.
                if (TrackParser.IsEncryptedSwipeData(_swipeResult.SwipeData, out track3length))
                {
                    sp.EncryptedSwipeData = _swipeResult.SwipeData;
                    sp.EncryptedReaderType = _cardReaderMgr.EncryptedReaderType;

                    // An empty EMV data set marks the sale as EMV for this reader; the reader's
                    // own EMV data, read below, is set after it when present.
                    if (_cardReaderMgr.IsMagTekeDynamo && _swipeResult.HasEmvInSigData)
                        sp.SetEmvTransactionData(new Dictionary<string, string>());
                }
                else
                {
                    sp.SwipeData = _swipeResult.SwipeData;
                    sp.Track1 = _swipeResult.Track1;
                    sp.Track2 = _swipeResult.Track2;
                }

                if (TrackParser.IsContactless(_swipeResult))
                    sp.ContactlessFlag = "1";   // Contactless

                // The PIN block is sent only when both the encrypted block and its key serial
                // number are present.
                if (!string.IsNullOrEmpty(_swipeResult.EPB) && !string.IsNullOrEmpty(_swipeResult.KSN))
                {
                    sp.EncryptedPinBlock = _swipeResult.EPB;
                    sp.KeySerialNumber = _swipeResult.KSN;
                }

                var emvTransactionData = _cardReaderMgr.GetEmvTransactionData();
                if (emvTransactionData != null)
                {
                    sp.SetEmvTransactionData(emvTransactionData);

                    // A non-empty CUSTOMERID in the EMV data is also copied to the sale.
                    if (emvTransactionData.TryGetValue("CUSTOMERID", out var customerID) && !string.IsNullOrEmpty(customerID))
                        sp.CustomerID = customerID;
                }

                // A fallback sale is always marked EMV capable, whatever the reader reported.
                if (!string.IsNullOrEmpty(_emvFallback))
                {
                    sp.EmvCapable = true;
                    sp.SetEmvFallback(_emvFallback);
                }
            }
        }

        private void PostProcessEmv(SecurePostCC sp)
        {
            string emvErrRspCode = null;
            string emvFallbackError = null;
            bool isVoid = false;
            // Read before the reader receives the authorization response, for use in a possible
            // void.
            bool emvDebit = _cardReaderMgr.IsEmvDebit();

            // A duplicate ends the attempt without sending the host response to the reader; the
            // open EMV session is cancelled instead.
            if (sp.Result.Duplicate)
            {
                _cardReaderMgr.CancelEmv();
                this.BeginInvoke(new MessageEventHandler(ProcessingFailed), this, new MessageEventArgs("Duplicate transaction: " + sp.Result.TransactionID));
            }
            else
            {
                string certFilePath = null;
                _cardReaderMgr.SignatureOptional = QuataTra.Parameters.SignatureOptional;
                // The reader can reject a host approval by reporting isVoid, and can return a
                // certificate file path.
                _cardReaderMgr.SendEmvAuthResponse(sp.Result.Accepted, sp.EmvAuthRsp,
                    out isVoid, out emvErrRspCode, out emvFallbackError, out certFilePath);
                Logger.Log("SendEmvAuthResponse: Void:{0}, ErrRspCode:{1}, EmvFallbackError:{2}",
                        isVoid, emvErrRspCode, emvFallbackError);

                // use emvCertFilePath if sig file not available
                if (string.IsNullOrEmpty(_swipeResult.SigTiffFile) && !string.IsNullOrEmpty(certFilePath))
                    _swipeResult.SigTiffFile = certFilePath;

                // Branch order matters: a host approval the reader voids is reversed first, then
                // declines, partial approvals and full approvals are handled.
                if (sp.Result.Accepted && isVoid)
                {
                    sp.SetEmvDebit(emvDebit);
                    // Voids the approved sale by its transaction and order ids, with the debit
                    // flag set just above.
                    if (sp.ProcessVoid(sp.Result.TransactionID, sp.Result.OrderID) == false)
                    {
                        this.BeginInvoke(new MessageEventHandler(ProcessingFailed), this, new MessageEventArgs(sp.LastError));
                    }
                    else
                    {
                        var emvVoidedDlg = new EmvVoidedDlg();
                        // OK on the voided notice returns to the fee step for another card;
                        // anything else cancels the enrollment, which still asks for confirmation.
                        if (emvVoidedDlg.ShowDialog(this) == DialogResult.OK)
                            this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
                        else
                            this.BeginInvoke(new EventHandler(CancelDialog));
                    }
                }
                else if (!sp.Result.Accepted)
                {
                    this.BeginInvoke(new MessageEventHandler(ProcessingFailed), this, new MessageEventArgs(sp.Result.DeclineReason));
                }
                else if (sp.Result.Partial)
                {
                    decimal amount;
                    // If the approved amount does not parse, TryParse leaves 0 and the balance
                    // stays the same. Example: due 49.99, approved 20.00, due becomes 29.99.
                    Decimal.TryParse(sp.Result.Amount, out amount);
                    _amountDue -= amount;
                    this.BeginInvoke(new EventHandler(PartialPayment));
                }
                else
                {
                    // Full approval: the receipt data and transaction id are kept for the
                    // purchase, which runs next.
                    _result.Init(sp.Result);
                    _result.Amount = sp.Amount;
                    _addonSaleTransId = sp.Result.TransactionID;

                    this.BeginInvoke(new EventHandler(PurchaseProduct));
                }
            }
        }

        private void PostProcessSwipe(SecurePostCC sp)
        {
            // Unlike the EMV path, a decline is checked before a duplicate and goes through
            // ProcessingDeclined, which cancels EMV on the reader.
            if (!sp.Result.Accepted)
            {
                this.BeginInvoke(new MessageEventHandler(ProcessingDeclined), this, new MessageEventArgs(sp.Result.DeclineReason));
            }
            else if (sp.Result.Duplicate)
            {
                this.BeginInvoke(new MessageEventHandler(ProcessingFailed), this, new MessageEventArgs("Duplicate transaction: " + sp.Result.TransactionID));
            }
            else if (sp.Result.Partial)
            {
                decimal amount;
                Decimal.TryParse(sp.Result.Amount, out amount);
                _amountDue -= amount;
                this.BeginInvoke(new EventHandler(PartialPayment));
            }
            else
            {
                _result.Init(sp.Result);
                _result.Amount = sp.Amount;
                _addonSaleTransId = sp.Result.TransactionID;

                this.BeginInvoke(new EventHandler(PurchaseProduct));
            }
        }

        private void PartialPayment(object sender, EventArgs e)
        {
            // The fee step shows the new balance, and ShowMessage returns there, so the next card
            // is charged only that balance; "c" uses the current culture's currency format.
            EnrollmentFeePanel.SetBalanceDue(_amountDue);
            ShowMessage($"Partial Payment! Please collect amount due.\n\nAMOUNT DUE:{_amountDue.ToString("c")}");
        }

        private void ProcessPayment(object sender, EventArgs e)
        {
            var sp = EnrollmentAcct.CreateSecurePostCC();
            InitPayment(sp);

            // The gateway URL in the shared parameters is switched for this sale only and set back
            // to the configured URL right after ProcessSale.
            QuataTra.Parameters.URL = @"https://trans.gateway.example/cgi-bin/process.cgi";

            Cursor = Cursors.WaitCursor;
            // Blocking call on the UI thread, under a wait cursor.
            bool processed = sp.ProcessSale();
            Cursor = Cursors.Default;

            QuataTra.Parameters.URL = DalvoNo.Settings.URL;

            // False means the request itself failed, not a decline; Retry returns to the fee step
            // and any other choice cancels the form.
            if (!processed)
            {
                var errorDlg = new TransErrorDlg(Text + " Error", sp.LastError);
                if (errorDlg.ShowDialog(this) == DialogResult.Retry)
                    this.BeginInvoke(new EventHandler(ReturnToEnrollmentFeePanel));
                else
                    this.BeginInvoke(new EventHandler(CancelDialog));
            }
            else
            {
                // EMV results need a reply sent to the reader, so they take their own path.
                if (sp.Result.IsEmv)
                    PostProcessEmv(sp);
                else
                    PostProcessSwipe(sp);
            }
        }

        #endregion


        #region Purchase Product

        private bool HasSignature()
        {
            // The signature file paths are filled by ref when available; both the TIFF and the
            // bitmap must be present to count.
            SignaturePadMgr.PopulateSigIfAvail(ref _swipeResult.SigTiffFile, ref _swipeResult.SigBmpFile);
            return !string.IsNullOrEmpty(_swipeResult.SigTiffFile) &&
                   !string.IsNullOrEmpty(_swipeResult.SigBmpFile);
        }

        private bool CheckForSignature(bool useMouse = false)
        {
            bool hasSignature = HasSignature();
            if (!hasSignature)
            {
                // Ends the reader's status display before a signature dialog opens.
                EndEnrollingStatus();
                var sigPadMgr = new SignaturePadMgr();
                sigPadMgr.Init();
                // Writes "Mouse" into the shared parameters, so the choice also holds beyond this
                // form.
                if (useMouse || !sigPadMgr.Available)
                    QuataTra.Parameters.SignaturePad = "Mouse";

                var sigRequiredDlg = new SigRequiredDlg(sigPadMgr, false);
                if (sigRequiredDlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Only the bitmap path comes from the dialog; HasSignature runs again so both
                    // paths are checked.
                    _swipeResult.SigBmpFile = sigRequiredDlg.SigBmpFilename;
                    hasSignature = HasSignature();
                }
            }
            return hasSignature;
        }

        private void VoidAddOnSale(decimal amount, string transactionId)
        {
            var sp = EnrollmentAcct.CreateSecurePostCC();
            sp.Amount = amount.ToString("0.00");
            // Voids by transaction id only; on failure it logs the error and returns, with no
            // retry.
            if (sp.ProcessVoid(transactionId))
                return;

            Logger.Error("Void Failed: {0} - {1}", transactionId, amount.ToString("c"));
        }

        private void PurchaseProduct(object sender, EventArgs e)
        {
            // Up to three attempts: two with the pad, then a warning and a forced mouse capture
            // whose result is not checked before the purchase is built.
            if (!CheckForSignature(false))
            {
                if (!CheckForSignature(false))
                {
                    MessageBox.Show(this, "Signature is required.\r\nPlease use the mouse to sign.",
                        Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    CheckForSignature(true);
                }
            }

            var sa = new SecurePostAxiom();

            // UTC in sortable format, with milliseconds fixed at zero and a Z suffix.
            sa["SALEDATETIME"] = DateTime.UtcNow.ToString("s") + ".000Z";
            sa["MERCHANTORDERNUMBER"] = _merchantOrderNumber;
            sa["PURCHASEHISTORYID"] = _addonSaleTransId;
            sa["REFERENCEHISTORYID"] = _merchantSaleTransId;
            // Sends the full fee, not the remaining balance.
            sa["AMOUNT"] = Amount.ToString("0.00");

            sa["PLANID"] = DalvoNo.Settings.AddOnProduct.PlanId;
            sa["CLASSGUIDEID"] = DalvoNo.Settings.AddOnProduct.ClassGuideId;
            sa["TERMID"] = DalvoNo.Settings.AddOnProduct.TermRates[0].TermsKeyId;

            // Each panel except the fee panel adds its fields, so the keyed card fields are left
            // out of the purchase request.
            foreach (var panel in _panels)
            {
                if (panel is EnrollmentFeePanel)
                    continue;
                sa.Add(panel.Fields);
            }

            // The email from the contact panels becomes the default receipt address.
            _result.Email = sa["CI_EMAIL"];
            sa.SetSignature(_swipeResult.SigTiffFile);

            Cursor = Cursors.WaitCursor;
            bool processed = sa.PurchaseProduct();
            Cursor = Cursors.Default;

            // A failed call and a decline both void the fee payment and abort the form, so the
            // card is not left charged without a product.
            if (!processed)
            {
                Logger.Error("PurchaseProduct Failed: {0} {1} - {2}", _addonSaleTransId, Amount.ToString("c"), sa.LastError);
                VoidAddOnSale(Amount, _addonSaleTransId);
                this.BeginInvoke(new MessageEventHandler(AbortDialog), this, new MessageEventArgs("Purchase product failed: " + sa.LastError));
            }
            else if (!sa.Result.Accepted)
            {
                Logger.Log("PurchaseProduct Declined: {0} {1} - {2}", _addonSaleTransId, Amount.ToString("c"), sa.Result.DeclineReason);
                VoidAddOnSale(Amount, _addonSaleTransId);
                this.BeginInvoke(new MessageEventHandler(AbortDialog), this, new MessageEventArgs("Purchase product declined: " + sa.Result.DeclineReason));
            }
            else
            {
                // The contract number and URL are shown before the receipt step.
                var acceptedDlg = new EnrollmentAcceptedDlg(sa.Result.ContractNumber, sa.Result.ContractUrl);
                acceptedDlg.ShowDialog(this);

                this.BeginInvoke(new EventHandler(PrintAxiomReceipt));
            }
        }

        /// <summary>
        /// Receipts are offered only when PromptCustomerReceipt is set; on every path the form then
        /// closes with OK.
        /// </summary>
        private void PrintAxiomReceipt(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.PromptCustomerReceipt)
            {
                bool receiptEmail = false;
                bool receiptPrint = false;

                // The customer is asked on the terminal first; the cashier prompt is the fallback
                // and starts from whatever the terminal left in the flags.
                if (!PromptTerminalForCustomerReceipt(ref receiptEmail, ref receiptPrint))
                    PromptCashierForCustomerReceipt(ref receiptEmail, ref receiptPrint);

                if (receiptEmail)
                {
                    // Without a contact email the cashier is asked for one, prefilled from the
                    // Email parameter.
                    if (string.IsNullOrEmpty(_result.Email))
                    {
                        var emailPrompt = new EmailPrompt()
                        {
                            EmailAddress = QuataTra.Parameters.Email
                        };
                        if (emailPrompt.ShowDialog(this) == DialogResult.OK)
                            _result.Email = emailPrompt.EmailAddress;
                    }

                    // With an address the receipt is emailed; without one, a required receipt is
                    // printed instead.
                    if (!string.IsNullOrEmpty(_result.Email))
                    {
                        try
                        {
                            var sendingEmailDlg = new SendingEmailDlg(_result);
                            sendingEmailDlg.ShowDialog(this);
                        }
                        catch (Exception ex)
                        {
                            // A failed email send falls back to a printed receipt.
                            Logger.Error("Failed to send email receipt: " + ex.Message);
                            receiptPrint = true;
                        }
                    }
                    else if (_receiptRequired && !receiptPrint)
                            receiptPrint = true;
                }

                if (receiptPrint)
                {
                    var printDialog = new PrintDialog();
                    var printDocument = new PrintDocument();
                    CCReceiptPrinter.SetUpPage(printDocument);
                    printDocument.PrintPage += new PrintPageEventHandler(pd_PrintPage);

                    printDialog.Document = printDocument;
                    // Copies come from the parameters, narrowed to short because
                    // PrinterSettings.Copies is a short.
                    printDialog.PrinterSettings.Copies = (short)QuataTra.Parameters.ReceiptCopies;

                    // The configured default receipt printer, if set, is preselected in the
                    // dialog.
                    if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
                        printDialog.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;

                    if (printDialog.ShowDialog(this) == DialogResult.OK)
                        printDocument.Print();
                }
            }

            // Reached on every path, including when receipts are not offered or printing is
            // cancelled.
            this.BeginInvoke(new EventHandler(DialogOK));
        }

        private void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Each page is drawn from the receipt data in _result.
            CCReceiptPrinter.PrintReceipt(sender, e, _result);
        }

        private bool PromptTerminalForCustomerReceipt(ref bool emailReceipt, ref bool printReceipt)
        {
            bool success = false;

            // A separate reader manager is created here, not the one from Shown.
            var cardReaderMgr = new CardReaderMgr();
            cardReaderMgr.Init(QuataTra.Parameters.CardReader);

            if (cardReaderMgr.SupportsMultiOptionPrompt)
            {
                string caption = "Prompting Customer for Receipt Options";
                var results = cardReaderMgr.PromptForMultipleOptions(
                    this,
                    caption,
                    "Receipt options",
                    new[] { "Email  Receipt", "Print  Receipt" },
                    out string errorMessage);

                // A reader error is shown and the method returns false, so the cashier decides
                // instead.
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    MessageBox.Show(
                        this,
                        $"Error: {errorMessage}",
                        $"Error {caption}",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
                else if (results != null && results.Length >= 2)
                {
                    // Result order matches the option labels: index 0 is email, index 1 is print.
                    emailReceipt = results[0];
                    printReceipt = results[1];
                    success = true;

                    // When a receipt is required but the customer picked neither, false hands the
                    // choice to the cashier.
                    if (_receiptRequired && !emailReceipt && !printReceipt)
                        success = false;
                }
            }

            return success;
        }

        private void PromptCashierForCustomerReceipt(ref bool emailReceipt, ref bool printReceipt)
        {
            var receiptOptionsPrompt = new CustomerReceiptOptionsPrompt()
            {
                EmailReceipt = emailReceipt,
                PrintReceipt = printReceipt,
                ReceiptRequired = _receiptRequired
            };

            // OK takes the cashier's choices; cancelling when a receipt is required keeps the
            // choices but forces print if none is set; cancelling otherwise means no receipt.
            if (receiptOptionsPrompt.ShowDialog(this) == DialogResult.OK)
            {
                emailReceipt = receiptOptionsPrompt.EmailReceipt;
                printReceipt = receiptOptionsPrompt.PrintReceipt;
            }
            else if (_receiptRequired)
            {
                emailReceipt = receiptOptionsPrompt.EmailReceipt;
                printReceipt = receiptOptionsPrompt.PrintReceipt;

                if (!emailReceipt && !printReceipt)
                    printReceipt = true;
            }
            else
            {
                emailReceipt = printReceipt = false;
            }
        }

        #endregion

        private void btnViewBrochure_Click(object sender, EventArgs e)
        {
            // Opens the brochure page with the system's default handler for the address.
            Process.Start("https://roadcrest.example/tread-loyalty/");
        }


        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the step list on the left, the CardLayout on the right, and a footer with the
        /// version label and buttons; Submit starts hidden until ToggleFormButtons reaches the last
        /// step.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableForm = new TableLayoutPanel();
            this.tableFooter = new TableLayoutPanel();
            this.panelButtons = new FlowLayoutPanel();
            this.btnViewBrochure = new Button();
            this.btnBack = new Button();
            this.btnNext = new Button();
            this.btnSubmit = new Button();
            this.lblVersion = new Label();
            this.cardLayout = new CardLayout();
            this.listSteps = new EnrollmentListBox();
            this.tableForm.SuspendLayout();
            this.tableFooter.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            //
            // tableForm
            //
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 190F));
            this.tableForm.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.tableFooter, 0, 1);
            this.tableForm.Controls.Add(this.cardLayout, 1, 0);
            this.tableForm.Controls.Add(this.listSteps, 0, 0);
            this.tableForm.Location = new Point(0, 0);
            this.tableForm.Margin = new Padding(0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new Padding(6);
            this.tableForm.RowCount = 2;
            this.tableForm.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableForm.Size = new Size(516, 262);
            this.tableForm.TabIndex = 0;
            //
            // tableFooter
            //
            this.tableFooter.ColumnCount = 2;
            this.tableForm.SetColumnSpan(this.tableFooter, 2);
            this.tableFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableFooter.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 400F));
            this.tableFooter.Controls.Add(this.panelButtons, 1, 0);
            this.tableFooter.Controls.Add(this.lblVersion, 0, 0);
            this.tableFooter.Dock = DockStyle.Fill;
            this.tableFooter.Location = new Point(6, 222);
            this.tableFooter.Margin = new Padding(0);
            this.tableFooter.Name = "tableFooter";
            this.tableFooter.RowCount = 1;
            this.tableFooter.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableFooter.Size = new Size(504, 34);
            this.tableFooter.TabIndex = 1;
            //
            // panelButtons
            //
            this.panelButtons.Anchor = AnchorStyles.Right;
            this.panelButtons.AutoSize = true;
            this.panelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelButtons.Controls.Add(this.btnViewBrochure);
            this.panelButtons.Controls.Add(this.btnBack);
            this.panelButtons.Controls.Add(this.btnNext);
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.Location = new Point(123, 3);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new Size(378, 28);
            this.panelButtons.TabIndex = 2;
            //
            // btnViewBrochure
            //
            this.btnViewBrochure.Location = new Point(3, 3);
            this.btnViewBrochure.Margin = new Padding(3, 3, 25, 3);
            this.btnViewBrochure.Name = "btnViewBrochure";
            this.btnViewBrochure.Size = new Size(88, 23);
            this.btnViewBrochure.TabIndex = 3;
            this.btnViewBrochure.Text = "View Brochure";
            this.btnViewBrochure.UseVisualStyleBackColor = true;
            this.btnViewBrochure.Click += new EventHandler(this.btnViewBrochure_Click);
            //
            // btnBack
            //
            this.btnBack.Location = new Point(119, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new Size(75, 23);
            this.btnBack.TabIndex = 0;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new EventHandler(this.btnBack_Click);
            //
            // btnNext
            //
            this.btnNext.Location = new Point(200, 3);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new Size(75, 23);
            this.btnNext.TabIndex = 1;
            this.btnNext.Text = "Next >";
            this.btnNext.UseVisualStyleBackColor = true;
            this.btnNext.Click += new EventHandler(this.btnNext_Click);
            //
            // btnSubmit
            //
            this.btnSubmit.Location = new Point(281, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new Size(94, 23);
            this.btnSubmit.TabIndex = 2;
            this.btnSubmit.Text = "Insert && Process";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Visible = false;
            this.btnSubmit.Click += new EventHandler(this.btnSubmit_Click);
            //
            // lblVersion
            //
            this.lblVersion.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = SystemColors.GrayText;
            this.lblVersion.Location = new Point(0, 21);
            this.lblVersion.Margin = new Padding(0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(51, 13);
            this.lblVersion.TabIndex = 3;
            this.lblVersion.Text = "#.#.##.#";
            //
            // cardLayout
            //
            this.cardLayout.AutoScroll = true;
            this.cardLayout.BorderStyle = BorderStyle.FixedSingle;
            this.cardLayout.Location = new Point(199, 9);
            this.cardLayout.Name = "cardLayout";
            this.cardLayout.Size = new Size(308, 210);
            this.cardLayout.TabIndex = 1;
            //
            // listSteps
            //
            this.listSteps.DrawMode = DrawMode.OwnerDrawVariable;
            this.listSteps.FormattingEnabled = true;
            this.listSteps.IntegralHeight = false;
            this.listSteps.ItemHeight = 30;
            this.listSteps.Location = new Point(9, 9);
            this.listSteps.Name = "listSteps";
            this.listSteps.Size = new Size(184, 210);
            this.listSteps.TabIndex = 0;
            //
            // EnrollmentForm
            //
            this.AcceptButton = this.btnNext;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(516, 262);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnrollmentForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Tread Loyalty Enrollment";
            this.FormClosing += new FormClosingEventHandler(this.EnrollmentForm_FormClosing);
            this.Load += new EventHandler(this.EnrollmentForm_Load);
            this.Shown += new EventHandler(this.EnrollmentForm_Shown);
            this.tableForm.ResumeLayout(false);
            this.tableFooter.ResumeLayout(false);
            this.tableFooter.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private TableLayoutPanel tableForm;
        private EnrollmentListBox listSteps;
        private FlowLayoutPanel panelButtons;
        private Button btnBack;
        private Button btnNext;
        private Button btnSubmit;
        private Label lblVersion;
        private CardLayout cardLayout;
        private TableLayoutPanel tableFooter;
        private Button btnViewBrochure;
    }
}
