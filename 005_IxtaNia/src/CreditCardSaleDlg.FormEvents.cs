/*
 * Runs the card sale dialog's setup, its startup steps and its field validation. Load reads
 * QuataTra.Parameters and DalvoNo.Settings to decide which groups show, swaps in the signature pad
 * panel, picks surcharge or cash-discount handling and shifts the window down if it got shorter.
 * Shown then runs a fixed chain: the preset amount, swiped or preset card data, credit-application
 * lookups by order and transaction ID, token retrieval, loyalty, quick screen or credit-app popup,
 * and finally focus and async pay-link loading. Fields such as m_strCCType,
 * m_CardTypeLookupResult, m_bShown and IsSurchargeToken carry state between these steps and the
 * validation handlers. Closing stops signature capture and any EMV read in progress.
 */
using IxtaNia.NorleTra;
using IxtaNia.CreditFacility;
using IxtaNia.Mobile.Loyalty;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Application = System.Windows.Forms.Application;

namespace IxtaNia
{
    internal partial class CreditCardSaleDlg : Form
    {
        
        #region Event Handlers

        /// <summary>
        /// Load runs before the form is first displayed. Every visibility change made here happens
        /// before Shown runs its lookups and focus logic.
        /// </summary>
        protected virtual void CreditCardSaleDlg_Load(object sender, EventArgs e)
        {
            // If the window handle does not exist yet, none of the setup below runs.
            if (!IsHandleCreated)
            {
                return;
            }

            // The size is taken before any group is hidden. The shrink caused by the toggles below
            // can then be measured when the window is moved near the end.
            var formSize = Size;

            //Setup optional params
            if (QuataTra.Parameters.TopMost)
            {
                // AdviseTopMost is only called with true. When TopMost is false, the reader
                // manager is not advised at all.
                m_CardReaderMgr.AdviseTopMost(QuataTra.Parameters.TopMost);
            }

            chkCardPresent.Checked = QuataTra.Parameters.CardPresentDefault;

            ToggleTaxFields(!QuataTra.Parameters.HideTax);

            // The fleet prompt and fleet reference-code tables start hidden. HandleKeyedEntry
            // shows the reference-code table when a keyed number turns out to be a fleet card.
            tableFCPrompts.Hide();
            tableFCRC.Hide();

            if (PinlessDebit)
            {
                this.Text = "Bill Payment";
            }

            // If AllowAccountLookup true and FromAccountLookup false don't apply
            // Check if FromAccountLookup to apply CCType, it is set from the caller
            if (QuataTra.Parameters.AllowAccountLookup && QuataTra.Parameters.FromAccountLookup) {
                // A CCType passed in by the caller is applied only when it is non-empty.
                // CCTypeChanged then runs so that controls tied to the pay type follow it.
                if (!String.IsNullOrEmpty(QuataTra.Parameters.CCType)) {
                    m_strCCType = QuataTra.Parameters.CCType;
                    CCTypeChanged();
                }

                SetFormForAccountLookupSale();
            }

            if ( QuataTra.Parameters.EnableGiftCardManager )
            {
                grpGiftCard.Show();
            }

            // When a pad is available, its panel takes the attributes of panelSigImg and replaces
            // it in cell 0,0 of tableSig. Layout is suspended so the remove and add settle in a
            // single pass.
            if (IsSigPadAvailable())
            {
                SuspendLayout();

                //when grid table is displayed or hidden a windows IO exception can occur
                //to mitigate this issue the signature pad image control and signature panel
                //are appended here to avoid conflict between events that update the display
                //of both
                m_SignaturePadMgr.CopyPanelAttributes(panelSigImg);
                tableSig.Controls.Remove(panelSigImg);
                tableSig.Controls.Add(m_SignaturePadMgr.SignaturePadPanel, 0, 0);
                // The phone authorization button appears only when the pad panel is a
                // SignatureControl and the manager allows phone signatures.
                if (m_SignaturePadMgr.SignaturePadPanel is SignatureControl && m_SignaturePadMgr.PhoneSigAllowed)
                {
                    btnPhoneAuth.Visible = true;
                }

                ResumeLayout();
            }
            else
            {
                // With no pad, the whole signature table is hidden instead of an empty panel being
                // shown.
                tableSig.Visible = false;
            }

            //Hide orderamount if needed
            if (!GrpTrans.Visible)
            {
                lblOrderAmount.Hide();
                txtOrderAmount.Hide();
            }

            //Balance inqury setup
            if (QuataTra.Parameters.TransactionSubType == "EBT_BALANCEINQUIRY" ||
                QuataTra.Parameters.TransactionSubType == "EBT_FOODSTAMPBALANCEINQUIRY" ||
                QuataTra.Parameters.TransactionSubType == "EBT_CASHBENEFITBALANCEINQUIRY") {
                // All three balance-inquiry subtypes select the same fixed entry of the EBT type
                // list.
                cmbEBTType.SelectedIndex = 4;
            }

            // direct receives the parsed order amount. It is used only in the lock check below.
            decimal direct;
            
            //Store dictionary of cardtypelookup result

            if (IsSurchargeFeeApplicable(IsSurchargeTokenIssue))
            {
                // The stored profile's entries are copied into a new m_CardTypeLookupResult before
                // the fee is computed. This is the same dictionary that HandleKeyedEntry and
                // TokenInit fill. The surcharge path and the cash-discount path are exclusive
                // here.
                if (m_SecurePostStoredProfile != null)
                {
                    m_CardTypeLookupResult = new Dictionary<string, string>();
                    foreach (var item in m_SecurePostStoredProfile?.Result)
                    {
                        m_CardTypeLookupResult[item.Key] = item.Value;
                    }
                }
                CalcVantivServiceFee(IsSurchargeTokenIssue);
                ToggleVantivServiceFeeRate(0, IsSurchargeTokenIssue);
            }
            else
            {
                // When no surcharge fee applies, the optional cash discount is set up instead.
                ToggleOptCashDiscount();
            }

            //If locked the display order amount
            if (QuataTra.Parameters.LockParams && txtOrderAmount.Visible && ParseTextFieldAmount(txtOrderAmount.Text, out direct) && direct > 0)
            {
                // The order amount is locked only when params are locked, the field is visible and
                // it parses to more than zero. An empty, unparsable or zero amount stays editable.
                InitLockableField(direct, txtOrderAmount);
            }

            var newFormSize = Size;
            if (newFormSize.Height < formSize.Height)
            {
                // The window moves down by a quarter of the height it lost. For example, a form
                // that shrank by 200 pixels at Y = 100 moves to Y = 150. A negative result is
                // replaced with 10.
                var newY = Location.Y + ((formSize.Height - newFormSize.Height) / 4);
                if (newY < 0)
                {
                    newY = 10;
                }

                Location = new Point(Location.X, newY);
            }

            // The fleet prompt location is recorded only after all the layout changes above, so
            // m_ptOrigFCLoc holds its settled position.
            m_ptOrigFCLoc = tableFCPrompts.Location;

            lblVersion.Text = DalvoNo.Version.ToString();

            // The starting selections of the terms and promo combos are stored in m_curTermsIndex
            // and m_curPromoIndex.
            m_curTermsIndex = cmbTicketTerms.SelectedIndex;
            m_curPromoIndex = comboPromoCodes.SelectedIndex;

            SetupSenstiveDataPrompts();

            // The handler is attached after SetupSenstiveDataPrompts. Visibility changes made
            // during that setup therefore do not reach TxtSSN_VisibleChanged.
            txtSSN.VisibleChanged += TxtSSN_VisibleChanged;
            
            // This line can only turn ProcessOnSwipe off. It is forced to false whenever the
            // settings support a surcharge fee, and it is never turned on here.
            QuataTra.Parameters.ProcessOnSwipe = QuataTra.Parameters.ProcessOnSwipe && !DalvoNo.Settings.SupportsSurchargeFee;
        }

        /// <summary>
        /// Shown runs once the form is first visible. Its order matters: the amount is validated,
        /// card data is applied, then credit-application lookups, token, loyalty and popups run,
        /// and finally signature capture and focus.
        /// </summary>
        protected void CreditCardSaleDlg_Shown(object sender, EventArgs e)
        {
            Activate();
            // Activate and SetForegroundWindow bring the dialog to the front before the TopMost
            // setting is applied.
            PInvoke.SetForegroundWindow(Handle);
            TopMost = QuataTra.Parameters.TopMost;

            if (!String.IsNullOrEmpty(txtAmount.Text)) {
                // The preset amount is validated here while m_bShown is still false. This call
                // therefore cannot open the credit-app popup through txtAmount_Validated.
                txtAmount_Validated(txtAmount, null);
            }

            // Swipe data captured earlier takes precedence over a preset CCNumber. The preset
            // number is only used when no swipe data exists and it holds digits only.
            if (!String.IsNullOrEmpty(m_SwipeResult.SwipeData))
            {
                HandleSwipeData();
            }
            else if (!String.IsNullOrEmpty(QuataTra.Parameters.CCNumber) && TrackParser.IsDigitsOnly(QuataTra.Parameters.CCNumber))
            {
                // The parser uses the reader's encrypted type. On success the field shows the
                // masked number, while HandleKeyedEntry receives the full preset number for the
                // type lookup.
                TrackParser parser = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
                if (parser.Parse(QuataTra.Parameters.CCNumber))
                {
                    m_SwipeInfo = new SwipeInfo(parser);
                    txtCCNumber.Text = SwipeInfo.MaskCCNumber(parser.CCNumber);
                    HandleKeyedEntry(QuataTra.Parameters.CCNumber);
                }
            }

            // From here on, txtAmount_Validated may trigger the credit-app popup when the amount
            // changes.
            m_bShown = true;

            // flag for trigger and post return from credit app popup
            bool appProcessed = this.ApplicationSearchResultRecord != null;

            // Must look up by orderID and transactionID
            if (!appProcessed && LookupQuasadex && !String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !String.IsNullOrEmpty(QuataTra.Parameters.TransID)) {
                // The four application lookups run in a fixed order, and each runs only while no
                // earlier step has processed an application. All four need both OrderID and
                // TransID.
                appProcessed = LoadQuasadexApplication(QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);
            }

            // Must look up by orderID and transactionID
            if (!appProcessed && LookupRalnetra && !String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !String.IsNullOrEmpty(QuataTra.Parameters.TransID)) {
                appProcessed = LoadRalnetraApplication(QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);
            }

            // Must look up by orderID and transactionID
            if (!appProcessed && LookupFenveto && !String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !String.IsNullOrEmpty(QuataTra.Parameters.TransID)) {
                appProcessed = LoadFenvetoApplication(QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);
            }

            // Must look up by orderID and transactionID
            if (!appProcessed && LookupGardaTro && !String.IsNullOrEmpty(QuataTra.Parameters.OrderID) && !String.IsNullOrEmpty(QuataTra.Parameters.TransID)) {
                appProcessed = LoadGardaTroApplication(QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);
            }

            // Whenever ApplicationSearchResultRecord is non-null at this point,
            // HandleApplicationRecord's return value replaces appProcessed, even if a lookup above
            // returned true.
            if (this.ApplicationSearchResultRecord != null) {
                appProcessed = HandleApplicationRecord();
            }

            // If using WP Gift Card Token Tile don't do anything else on triggers
            bool wpToken = false;

            // Trigger Token Lookup
            if (!appProcessed) {
                // Token retrieval is attempted only when no credit application was handled. A
                // successful retrieval (wpToken true) skips loyalty and the popups.
                wpToken = TokenInit();
            }

            // This flag becomes true only when QueryLoyalty reports a redemption. It then skips
            // signature capture, focus, open loans, pay links and auto lookup.
            bool bTransactionCompleted = false;

            if (!appProcessed && !wpToken)
                    {
                // Loyalty is queried first. A redemption closes the form, so nothing after it
                // should prompt the user.
                if (TriggerLoyalty())
                {
                    QueryLoyalty(out bTransactionCompleted);
                    }

                if (!bTransactionCompleted)
                    {
                    //Trigger Popup
                    if (!AutoQuickScreenInit() && TriggerCreditAppPopup(TransactionAmount))
                        {
                        // AutoQuickScreenInit always runs first because of the short-circuit. The
                        // credit-app popup is queried only when that returned false and the amount
                        // reaches the popup threshold.
                        QueryCreditAppPopup(sender, e);
                        }

                    QueryAxiom();
                    // The immediate swipe is skipped while the token table is visible. DoEvents
                    // lets pending messages run before the swipe is queued.
                    if (QuataTra.Parameters.SwipeImmediate && !tableToken.Visible)
                    {
                        Application.DoEvents();
                        // BeginInvoke queues the click, so it runs after Shown returns rather than
                        // inside it.
                        btnSwipe.BeginInvoke(new EventHandler(btnSwipe_Click));
                    }
                }
            }
            else {

                //Trigger Axiom
                QueryAxiom();

                }

            if (!bTransactionCompleted)
                {
                if (m_SignaturePadMgr.SignaturePadPanel != null)
                {
                    // An on-demand pad only shows the request button. Otherwise capture starts at
                    // once, after DoEvents gives the pad a chance to finish connecting.
                    if (m_SignaturePadMgr.OnDemand)
                    {
                        btnRequestSig.Show();
                    } else {
                        // Make sure pad is connected
                        Application.DoEvents();
                        m_SignaturePadMgr.SignaturePadPanel.BeginCapture();
                    }
                }

                // Focus goes to the first field still needing input. The amount comes first if it
                // is editable and empty, then the order number if it is editable and empty, and
                // otherwise the swipe button.
                if (txtAmount.ReadOnly || !String.IsNullOrEmpty(txtAmount.Text))
                {
                    if (txtMerchantOrderNumber.ReadOnly || !String.IsNullOrEmpty(txtMerchantOrderNumber.Text))
                    {
                        btnSwipe.Focus();
                    }
                    else
                    {
                        txtMerchantOrderNumber.Focus();
                    }
                }
                else
                {
                    txtAmount.Focus();
                }

                if (Text != "Credit Card Authorization")
                {
                    // Open loans are loaded unless the title is exactly "Credit Card
                    // Authorization".
                    InitOpenLoans();
                }

                //Request open pay links async
                InitPayLinksAsync(new Progress<Tuple<string, bool>>(t =>
                {
                    // Progress<T> is created here on the UI thread, so each report is posted back
                    // to it and the button can be updated safely from this callback.
                    btnPaidPayments.Text = t.Item1;
                    btnPaidPayments.Enabled = t.Item2;
                })).ConfigureAwait(false);

                // Auto-Lookup
                if (QuataTra.Parameters.CCType == "Ralnetra" || QuataTra.Parameters.CCType == "QUASADEX" || QuataTra.Parameters.CCType == "JalnoLio Finance" || QuataTra.Parameters.CCType == "GardaTro")
                {
                    // For the four listed pay types, the lookup button's click is queued so the
                    // lookup starts right after Shown finishes.
                    this.BeginInvoke(new EventHandler(btnLookup_Click));
                }
            }

            // The fee is recalculated with IsSurchargeToken, which TokenInit may have set above.
            // The rate is toggled only for a surcharge-enabled token sale.
            CalcVantivServiceFee(IsSurchargeToken);
            if (DalvoNo.Settings.SupportsSurchargeFee)
            {
                if (IsSurchargeToken)
                {
                    ToggleVantivServiceFeeRate(0, IsSurchargeToken);
                }
            }

        }

        /// <summary>
        /// QueryLoyalty shows LoyaltyDlg modally. On OK it copies phone, loyalty number, email and
        /// account name into the parameters, and puts email and account name into the text boxes.
        /// redemptionOccurred stays false for any other result or action.
        /// </summary>
        private void QueryLoyalty(out bool redemptionOccurred)
        {
            redemptionOccurred = false;
            // Milestone 2 additional parameter
            using (LoyaltyDlg loyaltyDlg = new LoyaltyDlg(m_CardReaderMgr, true, true))
            {
                if (loyaltyDlg.ShowDialog(this) == DialogResult.OK)
                {
                    QuataTra.Parameters.MobilePhone = loyaltyDlg.MobilePhone;
                    QuataTra.Parameters.LoyaltyNumber = loyaltyDlg.LoyaltyNumber;
                    QuataTra.Parameters.Email = txtEmail.Text = loyaltyDlg.Email;
                    QuataTra.Parameters.AccountName = txtCCName.Text = loyaltyDlg.AccountName;

                    if (loyaltyDlg.ActionPerformed == LoyaltyAction.Redeem)
                    {
                        redemptionOccurred = true;
                        // After a redemption, the summary process is started without awaiting it
                        // and the sale dialog is closed.
                        LoyaltyUtil.LaunchLoyaltySummaryProcessAsync(
                            loyaltyDlg.AccountName,
                            loyaltyDlg.MerchantOrderNumber,
                            loyaltyDlg.Subtotal,
                            loyaltyDlg.TotalRedemptionValue,
                            loyaltyDlg.LoyaltyBalanceResult,
                            loyaltyDlg.LoyaltyRedeemResult
                        ).ConfigureAwait(false);

                        this.Close();
                    }
                }
            }
        }

        private bool TriggerCreditAppPopup(decimal amount)
        {
            // The popup triggers only when the flag is set and the amount reaches the configured
            // threshold. For example, with a threshold of 500, an amount of 499.99 gives false and
            // 500 gives true.
            return  m_bTriggerCreditAppPopup &&
                    amount >= DalvoNo.Settings.CreditFacilityPopupAmount;
        }

        private bool TriggerLoyalty()
        {
            // Loyalty needs the mobile flag and loyalty enabled, and is excluded when loyalty is
            // integrated.
            var hasLoyalty = DalvoNo.Settings.MerchantInfo.MobileFlag && DalvoNo.Settings.HasLoyalty && !DalvoNo.Settings.IntegratedLoyalty;
            var hasPartial = PartialRedeemFile.CheckForPartialMatch();

            // A partial-redeem match stores its number and sets LoyaltyPartial in the parameters.
            // It then makes the method return false, so Shown does not open the loyalty dialog.
            var showDialog = !String.IsNullOrEmpty(hasPartial);
            if (showDialog)
            {

                QuataTra.Parameters.LoyaltyNumber = hasPartial;
                QuataTra.Parameters.LoyaltyPartial = true;
            }

            return hasLoyalty && !(showDialog);
        }

        private void HandleKeyedEntry(string ccNum)
        {
            string digitsOnly = Validation.DigitsOnly(ccNum);
            // This flag is set on every keyed entry, even an empty one. Later tax and order
            // validation then include the surcharge in the fee calculation.
            _surchargeFeeKeyed = true;

            //Either cc num or token should be entered
            if (digitsOnly.Length > 0)
            {
                m_emptyCCnum = false;
                // Eight or fewer digits is treated as no usable number: the error is set and the
                // pay type cleared. Exactly nine digits skips the card type lookup and is taken as
                // LORVALIN further down; ten or more goes to the lookup.
                if (digitsOnly.Length < 9)
                {
                    SetError(flowCCNumber, "Credit card number is required.");
                    m_strCCType = null;
                }
                else
                {
                    ClearError(flowCCNumber);

                    //Call CardTypeLookup to see what pay type this is
                    if (m_strLastValidatedCCNum != digitsOnly)
                    {
                        // The previous pay type is kept so the check further down can tell whether
                        // CCTypeChanged must run.
                        string strOCCType = m_strCCType;
                        if (digitsOnly.Length > 9)
                        {
                            SecurePostCardTypeLookup cardTypeLookup = new SecurePostCardTypeLookup();
                            cardTypeLookup.CCNum = digitsOnly;

                            // The lookup is synchronous, so the wait cursor covers the blocking
                            // call. Only a successful lookup records m_strLastValidatedCCNum, so a
                            // failed number is looked up again the next time it is entered.
                            Cursor = Cursors.WaitCursor;
                            var bCardTypeLookupSuccess = cardTypeLookup.CardTypeLookup();
                            Cursor = Cursors.Default;
                            if (bCardTypeLookupSuccess)
                            {
                                // don't repeat for this card number
                                m_strLastValidatedCCNum = digitsOnly;

                                // save dictionary for future use
                                m_CardTypeLookupResult = new Dictionary<string, string>(cardTypeLookup.CardTypeLookupResult);
                            }
                            else
                            {
                                m_CardTypeLookupResult = null;
                            }

                            // A number keyed in by hand always clears the card-present box.
                            if (chkCardPresent.Checked) chkCardPresent.Checked = false;

                            // The fleet response flag wins over any PAYTYPE value in the lookup
                            // result.
                            if (cardTypeLookup.ResponseFlag("FLEETFLAG"))
                            {
                                m_strCCType = "Fleet Card";
                            }
                            else if (m_CardTypeLookupResult != null)
                            {
                                // The listed pay types are kept as the lookup returned them. Any
                                // other value becomes "Credit/Debit".
                                switch (m_CardTypeLookupResult["PAYTYPE"])
                                {
                                    case "NorleTra":
                                    case "LORVALIN":
                                    case "Drive Card":
                                    case "Goodyear":
                                    case "Service Central":
                                    case "Gift Card":
                                    case "WP Gift Card":
                                    case "ComenityCapital":
                                        m_strCCType = m_CardTypeLookupResult["PAYTYPE"];
                                        break;
                                    default:
                                        m_strCCType = "Credit/Debit";
                                        break;
                                }

                                int giftCardPinLength;
                                // The PIN is asked for only when none is stored and the result
                                // requires one. If it is still empty afterwards, the swipe is
                                // cleared and the method returns before the fleet, type-change and
                                // surcharge steps.
                                if (string.IsNullOrEmpty(_giftCardPIN) && GiftCardPINRequired(out giftCardPinLength))
                                {
                                    PromptForGiftCardPIN(giftCardPinLength);
                                    if (string.IsNullOrEmpty(_giftCardPIN))
                                    {
                                        ClearSwipe();
                                        return;
                                    }
                                }
                            }
                        }
                        else if (digitsOnly.Length == 9)
                        {
                            // A nine-digit number is taken as LORVALIN without a lookup.
                            // m_strLastValidatedCCNum is not set for it.
                            m_strCCType = "LORVALIN";
                        }

                        if (m_strCCType == "Fleet Card")
                        {
                            m_FleetCard = new FleetCard(digitsOnly, txtFCRC.Text);
                            // FuelMan cards hide the reference-code table. Every other fleet type
                            // shows it and focuses it, and for keyed entry with an empty code, a
                            // default code is filled in for the listed types.
                            if (m_FleetCard.CardType == "FuelMan")
                            {
                                tableFCRC.Hide();
                            }
                            else
                            {
                                if (String.IsNullOrEmpty(m_SwipeResult.SwipeData) && String.IsNullOrEmpty(txtFCRC.Text))
                                {
                                    if (m_FleetCard.CardType == "MasterCard Fleet" || m_FleetCard.CardType == "Wright Express")
                                    {
                                        txtFCRC.Text = "01";
                                        m_FleetCard.RC = txtFCRC.Text;
                                    }
                                    else if (m_FleetCard.CardType == "Fleet One")
                                    {
                                        txtFCRC.Text = "15";
                                        m_FleetCard.RC = txtFCRC.Text;
                                    }
                                }

                                tableFCRC.Show();
                                txtFCRC.Focus();
                            }

                            // The service prompts are built from m_FleetCard whichever fleet
                            // branch ran.
                            DisplayFleetServicePrompts(m_FleetCard);
                        }

                        //New pay type?
                        if (m_strCCType != strOCCType)
                        {
                            // CCTypeChanged runs only when the pay type actually changed. The
                            // NorleTra consent prompt is queued only when promo consent is
                            // supported, ReturnImageEncoding is set and the selected promo amount
                            // is above zero.
                            CCTypeChanged();
                            if (SupportsNorleTraPromoConsent(false) && 
                                !string.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding) &&
                                m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string,string>)comboPromoCodes.SelectedItem).Amount > 0)
                            {
                                this.BeginInvoke(new EventHandler(PromptNorleTraConsent));
                            }
                        }
                    }
                }
            }
            //No CCNum or token, so clear the CCType filed
            else
            {
                // Clearing the number also resets m_strLastValidatedCCNum, so entering the same
                // number again repeats the lookup. CCTypeChanged runs only if a pay type was set
                // before.
                m_emptyCCnum = true;
                // just cleared the pan
                string strCCType = m_strCCType;

                m_strCCType = null;    
                m_strLastValidatedCCNum = null;
                if (!string.IsNullOrEmpty(strCCType))
                {
                    CCTypeChanged();
                }
            }

            // The guards keep the LORVALIN promo prompt from showing twice, either after it was
            // confirmed or while one is already open.
            if (m_strCCType == "LORVALIN" && !string.IsNullOrEmpty(CCNumber) && !_lorvalinPromoConfirmed && !_runningLorvalinPromoPrompt)
            {
                // The prompt receives CCNumber, not the digitsOnly string built above.
                KeyedLorvalinPromoPrompt(CCNumber);
            }

            if (DalvoNo.Settings.SupportsSurchargeFee)
            {
                // When surcharges are supported, the rate and fee are refreshed after every keyed
                // entry, including the error branch.
                ToggleVantivServiceFeeRate(0, true);
                CalcVantivServiceFee(true);
            }
        }

        /// <summary>
        /// TokenInit needs tokenization allowed and both a token and last four digits. After
        /// stripping non-digits, the token must be non-empty and exactly four last digits must
        /// remain. It returns true only when the retrieval dialog returns OK and the result is
        /// accepted.
        /// </summary>
        private bool TokenInit()
        {
            bool success = false;

            //Is token present?
            if (QuataTra.Parameters.AllowTokenization && !string.IsNullOrEmpty(QuataTra.Parameters.Token) && !string.IsNullOrEmpty(QuataTra.Parameters.Last4Digits))
            {
                string digitsOnly = Validation.DigitsOnly(QuataTra.Parameters.Token);
                string strLast4Digits = Validation.DigitsOnly(QuataTra.Parameters.Last4Digits);
                if (digitsOnly.Length > 0 && strLast4Digits.Length == 4)
                {
                    //Retrieve Token
                    SecurePostStoredProfile securePostStoredProfile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                    securePostStoredProfile.UserProfileID = digitsOnly;
                    securePostStoredProfile.Last4Digits = strLast4Digits;

                    // The profile is passed by ref, and the dialog's retrieval fills its Result.
                    // Cancelling the dialog leaves the token parameters as they were.
                    TokenRetrieveDlg tokenRetrieve = new TokenRetrieveDlg(ref securePostStoredProfile);
                    if (tokenRetrieve.ShowDialog(this) == DialogResult.OK)
                    {
                        if (securePostStoredProfile.Result.Accepted)
                        {
                            // save dictionary for future use
                            m_CardTypeLookupResult = new Dictionary<string, string>();
                            foreach (var item in securePostStoredProfile.Result)
                            {
                                m_CardTypeLookupResult[item.Key] = item.Value;
                            }

                            // we now return true as we require that we have a token to use this piece of code
                            success = true;

                            //Setup form elements
                            txtCCName.Text = securePostStoredProfile.Result["ACCTNAME"];
                            txtBillAddr1.Text = securePostStoredProfile.Result["CI_BILLADDR1"];
                            txtBillAddr2.Text = securePostStoredProfile.Result["CI_BILLADDR2"];
                            txtBillCity.Text = securePostStoredProfile.Result["CI_BILLCITY"];
                            SelectState(cmbBillState, securePostStoredProfile.Result["CI_BILLSTATE"]);
                            txtBillZip.Text = securePostStoredProfile.Result["CI_BILLZIP"];
                            txtPhone.Text = securePostStoredProfile.Result["CI_PHONE"];
                            txtEmail.Text = securePostStoredProfile.Result["CI_EMAIL"];

                            //Pay type?
                            if (!string.IsNullOrEmpty(securePostStoredProfile.Result["PAYTYPE"]))
                            {
                                // Every valid fleet card type maps to the single "Fleet Card" pay
                                // type. Other PAYTYPE values are used as they stand.
                                if (FleetCardTypes.IsValidType(securePostStoredProfile.Result["PAYTYPE"]))
                                {
                                    m_strCCType = "Fleet Card";
                                }
                                else
                                {
                                    m_strCCType = securePostStoredProfile.Result["PAYTYPE"];
                                }
                                CCTypeChanged();
                            }

                            //Set token
                            SetToken(digitsOnly, strLast4Digits, securePostStoredProfile.Result["ACCTNAME"], false);

                            if (securePostStoredProfile.Result.PayType == "LORVALIN")
                            {
                                // For LORVALIN, the promo prompt is built from the profile's
                                // balance inquiry result.
                                LorvalinPromoPrompt(securePostStoredProfile.BalanceInquiryResult);
                            }
                            if (DalvoNo.Settings.SupportsSurchargeFee)
                            {
                                m_Result.AccountType = securePostStoredProfile.Result.PayType;
                                // IsSurchargeToken set here is what Shown reads in its final fee
                                // calculation.
                                IsSurchargeToken = true;
                                CalcVantivServiceFee(false);
                            }
                        }
                        else
                        {
                            // A rejected token clears both parameters, so later checks that
                            // require a token and last four digits no longer pass.
                            QuataTra.Parameters.Token = null;
                            QuataTra.Parameters.Last4Digits = null;
                        }
                    }
                }
            }

            return success;
        }

        private void LorvalinPromoPrompt(SecurePostResult result)
        {
            // The raw result is wrapped in a SecurePostUIResult so that the overload taking that
            // type shows the prompt.
            SecurePostUIResult pinlessCreditResult = new SecurePostUIResult();
            pinlessCreditResult.Init(result);

            LorvalinPromoPrompt(pinlessCreditResult);
        }

        /// <summary>
        /// AutoQuickScreenInit returns false without showing anything when the setting is off, the
        /// name is empty, the sale came from account lookup, or the first accepted facility is not
        /// Synchrony. It returns true only for a pre-approval, whether or not the offer is then
        /// accepted.
        /// </summary>
        private bool AutoQuickScreenInit()
        {
            var success = false;
            if (!DalvoNo.Settings.AutoQuickScreen ||
                string.IsNullOrEmpty(txtCCName.Text) || QuataTra.Parameters.FromAccountLookup)
            {
                return success;
            }

            var acceptedFacilities = CreditAppUtil.ConfigureCreditApps(false);
            if (acceptedFacilities == null ||
                acceptedFacilities.Length == 0 ||
                !CreditAppUtil.IsSynchrony(acceptedFacilities[0]))
            {
                return success;
            }

            string fn;
            string ln;
            // The cardholder name is split into first and last names for the quick screen form.
            Validation.SplitName(txtCCName.Text, out fn, out ln);
            var action = QuataTra.Parameters.Action;

            var qsForm = new CreditFacility.AutoQuickScreenDlg(fn, 
                                                    ln,
                                                    txtBillAddr1.Text,
                                                    txtBillAddr2.Text,
                                                    txtBillCity.Text,
                                                    cmbBillState.Text,
                                                    txtBillZip.Text);
            qsForm.ShowDialog(this);
            if (!string.IsNullOrEmpty(qsForm.Error))
            {
                // A quick screen error is logged, but the result below is still checked.
                Logger.Error(qsForm.Error);
            }

            if (qsForm.ApplicationProcessed && qsForm.LastApplicationResult != null)
            {
                var result = qsForm.LastApplicationResult;
                if (result.Accepted)
                {
                    var bAccepted = false;
                    string err = null;
                    var creditLimit = result.CreditLimit;
                    // expDate starts at DateTime.MinValue, which the checks below treat as no
                    // expiration date to show.
                    var expDate = DateTime.MinValue;
                    CreditAppUtil.ParseExactDate(ref expDate, "yyyyMMdd", result["PREAPPROVALEXPDATE"]);

                    if (m_CardReaderMgr.SupportsPinPadPrompts2)
                    {
                        var prompt = new StringBuilder();
                        // As a verbatim string, this holds a backslash followed by n, and that is
                        // what PromptTermsAgreement receives between the offer lines.
                        var newline = @"\n";

                        prompt.Append("You've been pre-approved for a\n" + 
                                        $"{CreditAppTypes.CreditAppDescriptions["GEMY"]} card!{newline}");

                        if (!string.IsNullOrEmpty(creditLimit))
                        {
                            prompt.Append($"Credit Limit: ${creditLimit}.{newline}");
                        }

                        if (!expDate.Equals(DateTime.MinValue))
                        {
                            prompt.Append(
                                $"Offer Expiration: {expDate.ToString("MM/dd/yyyy")}.{newline}{newline}");
                        }
                        prompt.Append(
                            $"Press accept to continue to the full application. Press decline to decline the offer.{newline}");

                        // The consumer accepts or declines on the pin pad. A prompt error is
                        // logged, and bAccepted then keeps whatever value the call returned.
                        m_CardReaderMgr.PromptTermsAgreement(this, prompt.ToString(), out bAccepted, out err);
                        if (!string.IsNullOrEmpty(err))
                        {
                            Logger.Error($"Error prompting consumer for full application: {err}");
                        }
                    }
                    else
                    {
                        var prompt = new StringBuilder();
                        prompt.AppendLine($"Congratulations! Your customer has been pre-approved for a " +
                                            $"{CreditAppTypes.CreditAppDescriptions["GEMY"]} card!" +
                                            $"{Environment.NewLine}");
                        if (!string.IsNullOrEmpty(creditLimit))
                        {
                            prompt.AppendLine($"Credit Limit: ${creditLimit}.{Environment.NewLine}");
                        }
                        if (!expDate.Equals(DateTime.MinValue))
                        {
                            prompt.AppendLine($"Offer Expiration: {expDate.ToString("MM/dd/yyyy")}.{Environment.NewLine}");
                        }
                        prompt.AppendLine("Would you like to complete the offer?");

                        // Without pin pad prompts, the cashier answers a Yes/No box, and only Yes
                        // counts as acceptance.
                        bAccepted = (MessageBox.Show(
                                        prompt.ToString(), 
                                        "QuickScreen", 
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Question) == DialogResult.Yes);
                    }

                    if (bAccepted)
                    {
                        // The IDs from m_Result are copied into the parameters before the full
                        // application is launched.
                        QuataTra.Parameters.OrderID = m_Result.OrderID;
                        QuataTra.Parameters.TransID = m_Result.TransactionID;
                        LaunchNorleTraCreditApp(qsForm.InitParams);
                    }
                    else
                    {
                        var norleTra = new SecurePostNorleTraCreditApp(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                        // A declined offer is reported using the quick screen result's own order
                        // and transaction IDs.
                        norleTra.ProcessQuickScreenDecline(result.OrderID, result.TransactionID);
                    }

                    success = true;
                }
                else
                {
                    if (DalvoNo.Settings.ShowQuickScreenDecline)
                    {
                        MessageBox.Show(this, "Consumer was not pre-approved.", "Quick Screen Application", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    success = false;
                    // When the consumer is not pre-approved, Action is cleared and false is
                    // returned, so Shown may still query the credit-app popup.
                    QuataTra.Parameters.Action = string.Empty;
                }
            }
            return success;
        }

        private void CreditCardSaleDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Close signature panel
            if (m_SignaturePadMgr.SignaturePadPanel != null)
            {
                try
                {
                    // Errors from ending capture or unloading the pad are ignored, so closing
                    // always proceeds.
                    m_SignaturePadMgr.SignaturePadPanel.EndCapture();
                    m_SignaturePadMgr.Unload();
                }
                catch (Exception) { }
            }

            if (m_bProcessingEmv)
            {
                m_bProcessingEmv = false;
                // An EMV read in progress is cancelled and its flag cleared, and an on-demand
                // signature button is re-enabled.
                m_CardReaderMgr.CancelEmv();

                if (m_SignaturePadMgr.OnDemand)
                {
                    btnRequestSig.Enabled = true;
                }
            }

            if (DialogResult == DialogResult.Cancel && QuataTra.Parameters.IncludeCreditAppResult && m_CreditAppResult != null) {
                // The credit-app result is attached to m_Result only when the dialog was
                // cancelled, the caller asked for it and a result exists.
                m_Result.SetCreditAppResult(m_CreditAppResult);
            }

            if (m_bSwipeEntered)
            {
                // The device configuration update is attempted only if a swipe was entered during
                // this dialog.
                TryDeviceConfigUpdate();
            }
        }

        #endregion

        #region Validation part

        protected bool Tokenize
        {
            get
            {
                // Tokenize is true only when tokenization is allowed, the tokenize table is
                // visible and Yes is chosen.
                return (QuataTra.Parameters.AllowTokenization && tableTokenize.Visible && radioTokenizeYes.Checked);
            }
        }

        private void SetError(Control control, string value)
        {
            // Any SetError marks the form as having errors. ClearError does not reset
            // m_bFormErrors.
            m_bFormErrors = true;
            this.errors.SetError(control, value);
        }

        private void ClearError(Control control)
        {
            // Passing null removes the provider's message for that control.
            this.errors.SetError(control, null);
        }

        #endregion

        /// <summary>
        /// Process the sale immediately for Wingpass card tile swipe.
        /// 
        /// Only used by external applications
        /// </summary>
        public bool ProcessImmediate()
        {
            // ProcessImmediate runs a stored-profile sale with no user interaction. It needs
            // tokenization allowed, a token, last four digits, an amount above zero and no
            // ReturnImageEncoding. It returns false whenever any guard fails or the sale fails.
            bool success = false;

            //Means a wingpass card was just swiped
            if (QuataTra.Parameters.AllowTokenization && !string.IsNullOrEmpty(QuataTra.Parameters.Token) && !string.IsNullOrEmpty(QuataTra.Parameters.Last4Digits) && QuataTra.Parameters.Amount > 0 && string.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding))
            {
                string digitsOnly = Validation.DigitsOnly(QuataTra.Parameters.Token);
                string strLast4Digits = Validation.DigitsOnly(QuataTra.Parameters.Last4Digits);
                if (digitsOnly.Length > 0 && strLast4Digits.Length == 4)
                {
                    //Process sale
                    SecurePostCC securePostCC = new SecurePostCC(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                    SecurePostStoredProfile securePostStoredProfile = new SecurePostStoredProfile(securePostCC);
                    securePostStoredProfile.Last4Digits = strLast4Digits;
                    securePostStoredProfile.UserProfileID = digitsOnly;
                    // The amount is sent with two decimals. For example, 12.5 is sent as "12.50".
                    securePostStoredProfile.Amount = QuataTra.Parameters.Amount.ToString("0.00");

                    success = securePostStoredProfile.ProcessSale();

                    if (success)
                    {
                        // m_Result is filled only on success. If the result carries no amount, the
                        // requested amount is used in the same two-decimal form.
                        m_Result.Init(securePostStoredProfile.Result);

                        securePostCC.FromStoredProfile(securePostStoredProfile);

                        if (string.IsNullOrEmpty(m_Result.Amount))
                        {
                            m_Result.Amount = QuataTra.Parameters.Amount.ToString("0.00");
                        }
                    }
                }

                return success;
            }

            return success;
        }

        #region Event Handlers

        private void LblMerchantOrderNumber_DoubleClick(object sender, EventArgs e)
        {
        }

        private void grpOrder_DoubleClick(object sender, EventArgs e)
        {
        }

        private void grpCC_DoubleClick(object sender, EventArgs e)
        {
        }

        private void grpAddress_DoubleClick(object sender, EventArgs e)
        {
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            // amount stays 0 when validation fails, so the process button is then set to zero.
            decimal amount = 0;
            if (ValidateAmount(txtAmount, true))
            {
                amount = decimal.Parse(txtAmount.Text);
                if (amount > 0)
                {
                    //Trigger Popup (non token and not shown in Load event)
                    if (m_bShown && TriggerCreditAppPopup(amount) && this.ApplicationSearchResultRecord == null)
                    {
                        QueryCreditAppPopup(sender, e);
                        QueryAxiom();
                    }

                    if (cmbTicketTerms.Visible)
                    {
                        // The terms handler is called directly with null arguments to recompute
                        // terms for the new amount.
                        cmbTicketTerms_SelectedIndexChanged(null, null);
                    }
                }
                else
                {
                    SetError(txtAmount, "Amount must be greater than zero.");
                }
            }

            //Update pin pad
            SetProcessButtonAmount(amount);
        }

        private void txtTaxAmount_Validated(object sender, EventArgs e)
        {
            if (ValidateTaxAmount(txtTaxAmount, false))
            {
                // Entering a tax amount clears the tax-exempt box. Both the discount and the fee
                // are then recalculated.
                if (!string.IsNullOrEmpty(txtTaxAmount.Text))
                {
                    chkTaxExempt.Checked = false;
                }

                CalcOptCashDiscount();
                // The surcharge is included when a token sale, a keyed entry or a token issue
                // applies.
                CalcVantivServiceFee(IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);
            }
        }

        private void txtCashback_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtCashback, false);
        }

        private void txtClinicAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtClinicAmount, false);
        }

        private void txtRXAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtRXAmount, false);
        }

        private void txtDentalAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtDentalAmount, false);
        }

        private void txtVisionAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtVisionAmount, false);
        }

        private void txtTotalHealthCareAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtTotalHealthCareAmount, false);
        }

        private void txtOrderAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtOrderAmount, false);
            CalcOptCashDiscount();
            CalcVantivServiceFee(IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);

            // Once the order amount is filled in, the sale amount is validated again. This may
            // open the credit-app popup.
            if (!string.IsNullOrEmpty(txtOrderAmount.Text))
            {
                txtAmount_Validated(sender, e);
            }
        }

        private void txtVoucherSerialNumber_Validated(object sender, EventArgs e)
        {
            // The voucher error is cleared only for an EBT sale with the third EBT type chosen and
            // a non-empty serial number. No error is set here.
            if (rdEBT.Checked && cmbEBTType.SelectedIndex == 2 && !string.IsNullOrEmpty(txtVoucherSerialNumber.Text))
            {
                ClearError(txtVoucherSerialNumber);
            }
        }

        private void chkTaxExempt_CheckedChanged(object sender, EventArgs e)
        {
            //Enable/disable txtTaxAmount
            txtTaxAmount.Enabled = !chkTaxExempt.Checked;
            // Tax-exempt disables the tax field and drops its error, and the fee is recalculated
            // without surcharge.
            if (chkTaxExempt.Checked)
            {
                ClearError(txtTaxAmount);
            }

            CalcOptCashDiscount();
            CalcVantivServiceFee(false);
        }

        private void txtCCName_Validated(object sender, EventArgs e)
        {
            // The name is trimmed. An empty name is not flagged here; only a non-empty one clears
            // the error.
            txtCCName.Text = txtCCName.Text.Trim();
            if (txtCCName.Text.Length > 0)
            {
                ClearError(txtCCName);
            }
        }

        private void txtCCNumber_LostFocus(object sender, EventArgs e)
        {
            string text = txtCCNumber.Text.Trim();

            // Masking is skipped when disabled, for four characters or fewer, and for text
            // containing an uppercase X. For example, "123456789012" shows as eight mask dots
            // followed by 9012.
            if (!QuataTra.Parameters.DisableKeyedMasking && !String.IsNullOrEmpty(text) && text.Length > 4 && !text.Contains("X"))
            {
                // m_bFocusCCNumber records that the mask is showing. The mask's GotFocus handler
                // only swaps back while this flag is set.
                m_bFocusCCNumber = true;
                SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();

                txtCCMask.Text = text.Substring(text.Length - 4, 4).PadLeft(text.Length, '●');
                txtCCMask.Show();
                txtCCNumber.Hide();

                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                ResumeLayout();
            }
        }

        private void txtCCMask_GotFocus(object sender, EventArgs e)
        {
            // Focusing the mask swaps the real number back in, with all of its text selected so it
            // can be retyped. The flag is cleared so this runs once per masking.
            if (m_bFocusCCNumber)
            {
                m_bFocusCCNumber = false;
                SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();

                txtCCMask.Hide();
                txtCCNumber.Show();
                txtCCNumber.Focus();
                txtCCNumber.Select(0, txtCCNumber.Text.Length);

                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                ResumeLayout();
            }
        }

        #endregion
    }
}
