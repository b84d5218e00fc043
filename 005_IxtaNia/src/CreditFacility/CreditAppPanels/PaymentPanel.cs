/*
 * Builds the payment step of a credit application: it collects the card number, expiry and CVV
 * (keyed or swiped), a billing address and a repayment method, and writes them back to the
 * CreditApplicationController. The Init*Group methods read stored field values and label texts
 * from the controller. They show or hide each group depending on whether its label text is empty,
 * and they register controls with a ControlValidationHandler. A swipe goes btnSwipe_Click →
 * ClearSwipe → CardReaderMgr.Swipe → HandleSwipeResult → HandleSwipeData, which fills the card
 * fields and sets the shared card-type state (_cardTypeLookupResult, _strCCTypeError). Keyed
 * numbers go through txtCCNumber_Validated → HandleKeyedEntry, which sets the same state.
 * ValidatePanelGroups reads that state, and ApplyCreditAppValues commits values only when it
 * passes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValviVel.CreditFacility;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal partial class PaymentPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Card-type rejection message from a declined lookup or a refused card type; while
        /// non-empty, ValidatePanelGroups fails on the card number even if every other field is
        /// fine.
        /// </summary>
        private string _strCCTypeError;
        /// <summary>
        /// Digits of the last keyed number whose card-type lookup succeeded, so re-validating the
        /// same number does not repeat the lookup; reset whenever the swipe state is cleared or the
        /// number goes empty.
        /// </summary>
        private string _lastValidatedCCNum = null;
        /// <summary>
        /// Month and year captured once in InitCreditCardGroup; ValidateCCExp compares against
        /// these, not the live clock, so a panel kept open across a month boundary still uses the
        /// month it was built in.
        /// </summary>
        private int m_nCurMonth;
        private int m_nCurYear;

        private readonly string panelName = "Payment";
        /// <summary>
        /// Computed once in InitializePanel from the three group visibilities and returned
        /// unchanged by HasVisibleFields.
        /// </summary>
        private bool _hasVisibleFields = false;
        /// <summary>
        /// Set when SetPanelShown starts an automatic swipe, so the panel prompts for a swipe only
        /// on its first qualifying showing.
        /// </summary>
        private bool _dataPrompted = false;
        /// <summary>
        /// Set when the card number is swapped for its masked copy; txtCCMask_GotFocus only swaps
        /// back while this is true.
        /// </summary>
        private bool _focusCCNumber = false;
        /// <summary>
        /// False until the first SetPanelShown(true); while false, FocusNextRequiredControl skips
        /// empty fields that are promptable.
        /// </summary>
        private bool _focusInitialized = false;

        private readonly CreditApplicationController _creditAppController;
        private CardReaderMgr _cardReaderMgr;
        private readonly List<UserControl> _creditAppPanels;
        private ControlValidationHandler _controlValidationHandler;
        private Dictionary<string, string> _cardTypeLookupResult = null;
        private MultiSelectFieldControl _methodOfPaymentField;
        private SwipeResult _swipeResult;
        private SwipeInfo _swipeInfo;
        /// <summary>
        /// Required fields mapped to the controls that edit them, filled by
        /// AddRequiredFieldForFocus and walked by FocusNextRequiredControl to find the first empty
        /// visible one.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;
        /// <summary>
        /// Gates SetError; ValidatePanel stores its argument here, and ApplyCreditAppValues forces
        /// it on for one pass and then restores it.
        /// </summary>
        private bool _setErrors = true;

        public PaymentPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr,
             List<UserControl> creditAppPanels)
        {
            _creditAppController    = creditAppController;
            _cardReaderMgr          = cardReaderMgr;
            _creditAppPanels        = creditAppPanels;
            _requiredFields         = new Dictionary<CreditAppField, Control>();

            // The designer controls must exist before InitializePanel reads and fills them.
            InitializeComponent();
            InitializePanel();

            // These two handlers are wired here rather than in the designer; together they swap
            // the number box and its masked copy when focus moves.
            txtCCNumber.LostFocus   += txtCCNumber_LostFocus;
            txtCCMask.GotFocus      += txtCCMask_GotFocus;

			// With either flag set, both number boxes become read-only and the expiry combos are
			// disabled, so the card data can come only from a swipe through btnSwipe_Click.
			if (_cardReaderMgr.SupportsKeyed || QuataTra.Parameters.DisableKeyedEntry)
			{
                // Swiped CC# field always ReadOnly
                txtCCMask.ReadOnly = true;
                txtCCNumber.ReadOnly = true; 

				// If using swipe only, need to also disable hardware keyed entry.
				// Otherwise, it may be possible for the user to enter CC# using the hardware keyboard
				// and then be able to tab to the Submit button, even though the CC# is invalid!
				//
				// A swipe entered by the user at this point first stops/disables the hardware keyboard,
				// so disable it outright.
				cmbExpMo.Enabled = false;
				cmbExpYr.Enabled = false;
			}

            // Hardware keyed entry is turned off only by the DisableKeyedEntry parameter, not by
            // SupportsKeyed alone.
            if (QuataTra.Parameters.DisableKeyedEntry)
			    _cardReaderMgr.DisableHardwareKeyedEntry();
         }

        private void InitializePanel()
        {
            // The handler reports through the same ErrorProvider that SetError and the card-number
            // helpers use, so errors.Clear in ValidatePanel resets all of them.
            _controlValidationHandler = new ControlValidationHandler(errors);

            InitCreditCardGroup();
            InitBillingGroup();
            InitPaymentGroup();

            // Each Init*Group call sets its group's visibility, so this must run after all three.
            _hasVisibleFields = grpCC.Visible || grpBilling.Visible || grpPayment.Visible;
            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// Stored controller values are copied into the controls only when they are strings; any
        /// other type leaves the control at its default. Only the CVV is registered with the
        /// validation handler, because number and expiry are checked by ValidatePanelGroups itself.
        /// </summary>
        private void InitCreditCardGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId fieldIdCCNum   = CreditAppFieldId.CREDIT_CARD_NUMBER;
                CreditAppFieldId fieldIdCCMonth = CreditAppFieldId.CREDIT_CARD_EXP_MONTH;
                CreditAppFieldId fieldIdCCYear  = CreditAppFieldId.CREDIT_CARD_EXP_YEAR;
                CreditAppFieldId fieldIdCVV     = CreditAppFieldId.CREDIT_CARD_CVV;
                
                object ccNum    = _creditAppController.GetField(fieldIdCCNum).GetValue();
                object ccMonth  = _creditAppController.GetField(fieldIdCCMonth).GetValue();
                object ccYear   = _creditAppController.GetField(fieldIdCCYear).GetValue();
                object cvv      = _creditAppController.GetField(fieldIdCVV).GetValue();

                lblCCNumber.Text = _creditAppController.GetLabelText(fieldIdCCNum);
                lblCCExp.Text    = _creditAppController.GetLabelText(fieldIdCCMonth);
                lblCVV2.Text     = _creditAppController.GetLabelText(fieldIdCVV);

                // The whole card group hides when the controller returns an empty label for the
                // card number field.
                grpCC.Visible = !string.IsNullOrEmpty(lblCCNumber.Text);
                lblFENVETOCardTypes.Visible = CreditAppUtil.IsFenveto(_creditAppController.NextApplication);

                // Populate 15 years of expiration years
                m_nCurMonth = DateTime.Now.Month;
                m_nCurYear = DateTime.Now.Year;
                // Adds 15 integer items, the current year through the current year plus 14; a
                // stored year outside that range matches no item, so SelectedIndex stays -1 and
                // ValidateCCExp reports a missing part.
                for (int year = m_nCurYear, end = m_nCurYear + 15; year < end; year++)
                {
                    cmbExpYr.Items.Add(year);
                }

                if (ccMonth != null && ccMonth is string)
                {
                    // Setting Text on a DropDownList combo selects the item with matching text, or
                    // leaves the selection empty if none matches; ValidateCCExp relies on
                    // SelectedIndex, not Text.
                    cmbExpMo.Text = (string)ccMonth;
                }

                if (ccYear != null && ccYear is string)
                {
                    cmbExpYr.Text = (string)ccYear;
                }

                if (ccNum != null && ccNum is string)
				{
                    txtCCNumber.Text = (string)ccNum;
				}

                if (cvv != null && cvv is string)
				{
                    txtCVV2.Text = (string)cvv;
				}

                _controlValidationHandler.AddValidationItem(txtCVV2, txtCVV2, _creditAppController.GetField(fieldIdCVV), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Each of the five address sub-panels shows only when its label text is non-empty. The row
        /// panels, the copy checkbox and the group show when any child is shown, and stored values
        /// are loaded only into a visible group.
        /// </summary>
        private void InitBillingGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId fieldIdBillAddr1   = CreditAppFieldId.BILLING_ADDRESS_1;
                CreditAppFieldId fieldIdBillAddr2   = CreditAppFieldId.BILLING_ADDRESS_2;
                CreditAppFieldId fieldIdBillCity    = CreditAppFieldId.BILLING_CITY;
                CreditAppFieldId fieldIdBillState   = CreditAppFieldId.BILLING_STATE;
                CreditAppFieldId fieldIdBillZip     = CreditAppFieldId.BILLING_ZIP;

                object billAddr1    = _creditAppController.GetField(fieldIdBillAddr1).GetValue();
                object billAddr2    = _creditAppController.GetField(fieldIdBillAddr2).GetValue();
                object billCity     = _creditAppController.GetField(fieldIdBillCity).GetValue();
                object billState    = _creditAppController.GetField(fieldIdBillState).GetValue();
                object billZip      = _creditAppController.GetField(fieldIdBillZip).GetValue();

                lblBillingAddr1.Text = _creditAppController.GetLabelText(fieldIdBillAddr1);
                lblBillingAddr2.Text = _creditAppController.GetLabelText(fieldIdBillAddr2);
                lblBillingCity.Text  = _creditAppController.GetLabelText(fieldIdBillCity);
                lblBillingState.Text = _creditAppController.GetLabelText(fieldIdBillState);
                lblBillingZip.Text   = _creditAppController.GetLabelText(fieldIdBillZip);

				cmbBillingState.Items.AddRange(USStates.StateNames);

                panelBillingAddress1.Visible = !string.IsNullOrEmpty(lblBillingAddr1.Text);
                panelBillingAddress2.Visible = !string.IsNullOrEmpty(lblBillingAddr2.Text);
                
                panelBillingCity.Visible = !string.IsNullOrEmpty(lblBillingCity.Text);
                panelBillingState.Visible = !string.IsNullOrEmpty(lblBillingState.Text);
                panelBillingZip.Visible = !string.IsNullOrEmpty(lblBillingZip.Text);

                panelBillingAddressLines.Visible    = panelBillingAddress1.Visible || panelBillingAddress2.Visible;
                panelBillingAddressDetails.Visible  = panelBillingCity.Visible || panelBillingState.Visible || panelBillingZip.Visible;

                chckbxCopyAddress.Visible = panelBillingAddressLines.Visible || panelBillingAddressDetails.Visible;
                grpBilling.Visible        = panelBillingAddressLines.Visible || panelBillingAddressDetails.Visible;

				if (grpBilling.Visible)
				{
                    if (billAddr1 != null && billAddr1 is string)
                    {
                        txtBillingAddr1.Text = (string)billAddr1;
                    }

                    if (billAddr2 != null && billAddr2 is string)
                    {
                        txtBillingAddr2.Text = (string)billAddr2;
                    }

                    if (billCity != null && billCity is string)
                    {
                        txtBillingCity.Text = (string)billCity;
                    }

                    if (billState != null && billState is string)
                    {
                        // State values go through SelectState, while copying from the residential
                        // address elsewhere assigns Text directly.
                        SelectState(cmbBillingState, (string)billState);
                    }

                    if (billZip != null && billZip is string)
                    {
                        txtBillingZip.Text = (string)billZip;
                    }
				}

                // All five billing controls are registered even when the group is hidden.
                _controlValidationHandler.AddValidationItem(txtBillingAddr1, txtBillingAddr1, _creditAppController.GetField(fieldIdBillAddr1), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtBillingAddr2, txtBillingAddr2, _creditAppController.GetField(fieldIdBillAddr2), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtBillingCity, txtBillingCity, _creditAppController.GetField(fieldIdBillCity), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(cmbBillingState, cmbBillingState, _creditAppController.GetField(fieldIdBillState), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtBillingZip, txtBillingZip, _creditAppController.GetField(fieldIdBillZip), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Reads the stored method of payment and its label, fills the method list for GardaTro
        /// applications, and shows the group only when the label is non-empty.
        /// </summary>
        private void InitPaymentGroup()
        {
            CreditAppFieldId fieldIdMethodPmt   = CreditAppFieldId.METHOD_OF_PAYMENT;
            object methodPmt = _creditAppController.GetField(fieldIdMethodPmt).GetValue();
            lblMethod.Text   = _creditAppController.GetLabelText(fieldIdMethodPmt);

            if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication) ||
                CreditAppUtil.IsGardaTroQuickscreen(_creditAppController.NextApplication))
            {
                // The method list is filled only for GardaTro applications. For any other
                // application the combo has no items, so a stored method cannot be selected.
                _methodOfPaymentField = new MultiSelectFieldControl(IxtaNia.GardaTro.SecurePostGardaTroCreditApp.MethodsOfPayment);
                // The combo items are the keys of the MethodsOfPayment map, copied out in the
                // order its Keys collection yields them.
                string[] methodsPmt = new string[_methodOfPaymentField.Keys.Count];
                _methodOfPaymentField.Keys.CopyTo(methodsPmt, 0);
                cmbMethod.Items.AddRange(methodsPmt);
            }

            grpPayment.Visible = !string.IsNullOrEmpty(lblMethod.Text);
            if (grpPayment.Visible)
            {
                if (methodPmt != null && methodPmt is string)
                {
                    cmbMethod.Text = methodPmt.ToString();
                }
                else
                {
                    // Clears any selection so an absent or non-string stored value shows as blank
                    // rather than a leftover item.
                    cmbMethod.SelectedIndex = -1;
                }
            }

            _controlValidationHandler.AddValidationItem(cmbMethod, cmbMethod, _creditAppController.GetField(fieldIdMethodPmt), ControlValidationHandler.ValidateOption.STRING);
        }

        /// <summary>
        /// Does nothing for null or empty input; otherwise sets the combo Text to whatever
        /// USStates.StateName returns for the input, so the selection succeeds only if that text
        /// matches an item added from USStates.StateNames.
        /// </summary>
        private void SelectState(ComboBox cmb, string state)
		{
			if (!string.IsNullOrEmpty(state))
			{
                if (state.Length == 2)
				{
					cmb.Text = USStates.StateName(state);
				}
				else
				{
					// Try selecting state by name for ease of use
					cmb.Text = USStates.StateName(state);
				}
			}
		}

        /// <summary>
        /// Validates without writing anything to the controller; setErrorFlags decides whether
        /// messages are shown, and that choice persists in _setErrors for later SetError calls from
        /// event handlers.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            errors.Clear();
            return ValidatePanelGroups(false);
        }

        /// <summary>
        /// Card number checks come first, and expiry plus registered items are checked only if they
        /// pass. Values are written to the controller only when setValue is true and everything
        /// passed.
        /// </summary>
        private bool ValidatePanelGroups(bool setValue)
        {
            bool isValid = true;

            SuspendLayout();
            if (string.IsNullOrEmpty(txtCCNumber.Text))
            {
                // Goes through SetError, so it is suppressed when _setErrors is false, whereas
                // SetCardNumberError below always shows its message.
                SetError(txtCCNumber, "Credit card number is required. Field cannot be empty");
                isValid = false;
            }
            else if (!string.IsNullOrEmpty(_strCCTypeError))
            {
                SetCardNumberError();
                isValid = false;
            }

            if (isValid)
            {
                // The non-short-circuit &= runs both checks even after the first fails, so both
                // can set their error marks in one pass.
                isValid &= ValidateCCExp();
                isValid &= _controlValidationHandler.ValidateItems(_setErrors);
            }

            if (isValid && setValue)
            {
                SetValuesInCreditCardGroup();
                SetValuesInBillingGroup();
                SetValuesInPaymentGroup();
            }
            ResumeLayout();

            return isValid;
        }

        /// <summary>
        /// The CVV is always stored. If the current swipe produced data, the raw swipe data (and a
        /// positive reader type) is stored instead of the number and expiry text; otherwise the
        /// keyed number, month and year are stored.
        /// </summary>
        private void SetValuesInCreditCardGroup()
        {
            CreditAppFieldId fieldIdCCNum = CreditAppFieldId.CREDIT_CARD_NUMBER;
            CreditAppFieldId fieldIdCCMonth = CreditAppFieldId.CREDIT_CARD_EXP_MONTH;
            CreditAppFieldId fieldIdCCYear = CreditAppFieldId.CREDIT_CARD_EXP_YEAR;
            CreditAppFieldId fieldIdCVV = CreditAppFieldId.CREDIT_CARD_CVV;

            string ccNum = txtCCNumber.Text;
            string ccExpMo = cmbExpMo.Text;
            string ccExpYr = cmbExpYr.Text;
            string ccCVV = txtCVV2.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(fieldIdCVV, ccCVV, true);

                // A keyed number entered after a swipe replaces _swipeResult with an empty one in
                // txtCCNumber_Validated, which sends this down the keyed branch.
                if (!string.IsNullOrEmpty(_swipeResult.SwipeData))
				{
					_creditAppController.SetField(CreditAppFieldId.CREDIT_CARD_SWIPE_DATA,
					_swipeResult.SwipeData, true);

                    if (_cardReaderMgr.EncryptedReaderType > 0)
                    {
						_creditAppController.SetField(CreditAppFieldId.CREDIT_CARD_READER_TYPE,
						(short)_cardReaderMgr.EncryptedReaderType, true);
                    }
				}
				else
				{
					_creditAppController.SetField(fieldIdCCNum, ccNum, true);
					_creditAppController.SetField(fieldIdCCMonth, ccExpMo, true);
					_creditAppController.SetField(fieldIdCCYear, ccExpYr, true);
				}
            }
        }

        /// <summary>
        /// Copies the five billing texts as displayed, including empty ones and including text from
        /// disabled controls when the copy checkbox is on.
        /// </summary>
        private void SetValuesInBillingGroup()
        {
            CreditAppFieldId fieldIdBillAddr1 = CreditAppFieldId.BILLING_ADDRESS_1;
            CreditAppFieldId fieldIdBillAddr2 = CreditAppFieldId.BILLING_ADDRESS_2;
            CreditAppFieldId fieldIdBillCity = CreditAppFieldId.BILLING_CITY;
            CreditAppFieldId fieldIdBillState = CreditAppFieldId.BILLING_STATE;
            CreditAppFieldId fieldIdBillZip = CreditAppFieldId.BILLING_ZIP;

            string billAddr1 = txtBillingAddr1.Text;
            string billAddr2 = txtBillingAddr2.Text;
            string billCity = txtBillingCity.Text;
            string billState = cmbBillingState.Text;
            string billZip = txtBillingZip.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(fieldIdBillAddr1, billAddr1, true);
                _creditAppController.SetField(fieldIdBillAddr2, billAddr2, true);
                _creditAppController.SetField(fieldIdBillCity, billCity, true);
                _creditAppController.SetField(fieldIdBillState, billState, true);
                _creditAppController.SetField(fieldIdBillZip, billZip, true);
            }
        }

        private void SetValuesInPaymentGroup()
        {
            CreditAppFieldId fieldIdMethodPmt = CreditAppFieldId.METHOD_OF_PAYMENT;
            string methodPmt = cmbMethod.Text;
            if (_creditAppController != null)
            {
                _creditAppController.SetField(fieldIdMethodPmt, methodPmt, true);
            }
        }
        
        public override string ToString()
        {
            return panelName;
        }

        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Forces error display on for this pass so a failed apply always marks the bad fields,
        /// then restores the caller's earlier ValidatePanel choice.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            bool oldSetErrorValue = _setErrors;
            _setErrors = true;
            bool applyValues = ValidatePanelGroups(true);
            _setErrors = oldSetErrorValue;
            return applyValues;
        }

        /// <summary>
        /// On the first qualifying showing it starts a swipe automatically when the next
        /// application is paperless, the reader is not a keyboard emulator, and the number, month
        /// or year is still empty. Initial focus is placed once, on the first showing.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            if (shown && _dataPrompted == false)
            {
                if (_creditAppController.IsNextAppPaperless() && !_cardReaderMgr.IsKeyboardEmulator)
                {
                    if (string.IsNullOrEmpty(txtCCNumber.Text) ||
                        string.IsNullOrEmpty(cmbExpMo.Text) ||
                        string.IsNullOrEmpty(cmbExpYr.Text))
                    {
                        _dataPrompted = true;
                        // PerformClick runs btnSwipe_Click synchronously, so the swipe finishes
                        // before initial focus is chosen below.
                        btnSwipe.PerformClick();
                    }
                }

                if (!_focusInitialized)
                {
                    FocusNextRequiredControl();
                    _focusInitialized = true;
                }
            }
        }
        /// <summary>
        /// Returns the raw control texts for all ten fields without validating them; a swiped
        /// number comes back in its masked form, and hidden groups still contribute their (possibly
        /// empty) text.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> panelValues = new Dictionary<CreditAppFieldId, object>();
            CreditAppFieldId fieldIdCCNum = CreditAppFieldId.CREDIT_CARD_NUMBER;
            CreditAppFieldId fieldIdCCMo = CreditAppFieldId.CREDIT_CARD_EXP_MONTH;
            CreditAppFieldId fieldIdCCYr = CreditAppFieldId.CREDIT_CARD_EXP_YEAR;
            CreditAppFieldId fieldIdCVV = CreditAppFieldId.CREDIT_CARD_CVV;
            CreditAppFieldId fieldIdBillAddr1 = CreditAppFieldId.BILLING_ADDRESS_1;
            CreditAppFieldId fieldIdBillAddr2 = CreditAppFieldId.BILLING_ADDRESS_2;
            CreditAppFieldId fieldIdBillCity = CreditAppFieldId.BILLING_CITY;
            CreditAppFieldId fieldIdBillState = CreditAppFieldId.BILLING_STATE;
            CreditAppFieldId fieldIdBillZip = CreditAppFieldId.BILLING_ZIP;
            CreditAppFieldId fieldIdMethodPmt = CreditAppFieldId.METHOD_OF_PAYMENT;

            string ccNum = txtCCNumber.Text;
            string ccMonth = cmbExpMo.Text;
            string ccYear = cmbExpYr.Text;
            string cvv = txtCVV2.Text;
            string billAddr1 = txtBillingAddr1.Text;
            string billAddr2 = txtBillingAddr2.Text;
            string billCity = txtBillingCity.Text;
            string billState = cmbBillingState.Text;
            string billZip = txtBillingZip.Text;
            string methodPmt = cmbMethod.Text;

            panelValues.Add(fieldIdCCNum, ccNum);
            panelValues.Add(fieldIdCCMo, ccMonth);
            panelValues.Add(fieldIdCCYr, ccYear);
            panelValues.Add(fieldIdCVV, cvv);
            panelValues.Add(fieldIdBillAddr1, billAddr1);
            panelValues.Add(fieldIdBillAddr2, billAddr2);
            panelValues.Add(fieldIdBillCity, billCity);
            panelValues.Add(fieldIdBillState, billState);
            panelValues.Add(fieldIdBillZip, billZip);
            panelValues.Add(fieldIdMethodPmt, methodPmt);

            return panelValues;
        }
        public bool IsCoAppPanel()
        {
            return false;
        }

        private void grpCC_DoubleClick(object sender, EventArgs e)
        {
        }

        private void txtCCNumber_Click(object sender, EventArgs e)
		{
            // Start Swipe only if CC# is empty.
            // In particular, this prevents:
            //
            // 1. Invoking Swipe when user manually selects CC TextBox to enter # manually (even if allowed).
            //    This is important because it is very easy for the keyboard entry to be treated as a swipe,
            //    which would be passed to downstream PayPoint scanning code.
            //    SecurePost UI, then takes over the scanning Task and never receives key stream from PayPoint.
            // 2. Invoking Swipe when user clicks Validate button after swiping.  Without this check,
            //    Swipe would be invoked when Validate button receives focus.

			if (String.IsNullOrEmpty(txtCCNumber.Text) && _cardReaderMgr.SupportsKeyed)
			{
                // Do not invoke Windows Forms Button.PerformClick, because it raises the Click event
                // synchronously on the UI thread, deadlocking the UI thread.  So instead
                // use Control.BeginInvoke, which raises the event asynchronously.
                // NOTE: BeginInvoke begins opening the form before this CC# TextBox receives focus.  This is OK.
                btnSwipe.BeginInvoke(new EventHandler(this.btnSwipe_Click));
            }
		}

        /// <summary>
        /// The reader manager is created on demand if none was passed in. ClearSwipe wipes all card
        /// fields before the swipe, so a cancelled or failed swipe leaves them empty.
        /// </summary>
        private void btnSwipe_Click(object sender, EventArgs e)
        {
			if (_cardReaderMgr == null) 
			{
				_cardReaderMgr = new CardReaderMgr();
				_cardReaderMgr.Init(QuataTra.Parameters.CardReader);
			}

			ClearSwipe();
			_swipeResult = _cardReaderMgr.Swipe(this);
            HandleSwipeResult();
        }

        /// <summary>
        /// A reader-supplied card-type result is copied into a new dictionary before
        /// HandleSwipeData, so HandleSwipeData skips its own network lookup; later clearing of the
        /// panel's copy does not touch the reader's own result.
        /// </summary>
        private void HandleSwipeResult() 
        {
            // Initialize Card Type look-up result at this point (only when a Card Reader is available).
            // This ensures that the validation succeeds in case the card gets SWIPED.
            if (_swipeResult.Succeeded)
            {
                if (_cardReaderMgr.CardTypeLookupResult != null)
                    _cardTypeLookupResult = new Dictionary<string, string>(_cardReaderMgr.CardTypeLookupResult);

                HandleSwipeData();
                FocusNextRequiredControl();
            } 
            else if (!_swipeResult.IsCancelledSwipe && !_swipeResult.IsCancelledSwipe)
            {
                // Only non-cancelled failures are reported; a cancelled swipe returns silently
                // with the fields already cleared.
                MessageBox.Show(this, "Swipe Failed! Please try again." +
                        "\n\n" + _swipeResult.LastError, Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
            }
		}

        /// <summary>
        /// Parses the tracks, records the parsed info, and masks numbers longer than 12 characters.
        /// It looks up the card type if none is cached, then fills number and expiry and checks
        /// them. If the lookup reports an error it returns before filling any field, so the swipe
        /// counts as incomplete.
        /// </summary>
        private void HandleSwipeData()
        {
            if (_swipeResult.Succeeded)
            {
                TrackParser trackParser = new TrackParser(_cardReaderMgr.EncryptedReaderType);
                if (trackParser.Parse(_swipeResult.SwipeData, _swipeResult.Track3))
                {
                    _swipeInfo = new SwipeInfo(trackParser);
                    // Normalizing may rewrite _swipeResult in place, which is the data later
                    // stored by SetValuesInCreditCardGroup.
                    trackParser.NormalizeSwipeResult(ref _swipeResult, _cardReaderMgr.EncryptedReaderType);

                    String ccNum = trackParser.CCNumber;

                    if (ccNum.Length > 12) // Add mask for card# 
                    {
                        ccNum = SwipeInfo.MaskCCNumber(ccNum);
                    }

                    if (_cardTypeLookupResult == null) // Perform lookup
                    {
                        SecurePostCardTypeLookup lu = new SecurePostCardTypeLookup();

                        // Encrypted swipes pass the reader type with the data; unencrypted ones
                        // send the swipe data alone.
                        if (trackParser.IsEncrypted)
                        {
                            lu.EncryptedSwipeData = _swipeResult.SwipeData;
                            lu.EncryptedReaderType = _cardReaderMgr.EncryptedReaderType;
                        }
                        else
                        {
                            lu.SwipeData = _swipeResult.SwipeData;
                        }

                        Cursor = Cursors.WaitCursor;

                        if (lu.CardTypeLookup())
                            _cardTypeLookupResult = new Dictionary<string, string>(lu.CardTypeLookupResult);

                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(lu.LastError))
                        {
                            MessageBox.Show("Unable to verify card type! Please try again." +
                            "\n\n" + lu.LastError, Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                            return;
                        }
                    }

                    if (_cardTypeLookupResult != null)
                    {
                        // A "Declined" status overrides the card-type rule check; any other status
                        // goes through ValidateCardTypes, which clears an earlier error first.
                        if (_cardTypeLookupResult["STATUS"] == "Declined")
                        {
                            _strCCTypeError = "Invalid card.";
                        }
                        else
                        {
                            ValidateCardTypes();
                        }
                    }

                    txtCCNumber.Text = ccNum;
                    cmbExpMo.Text = trackParser.CCExpMo;
                    cmbExpYr.Text = trackParser.CCExpYr;
                    // The expiry is checked right away so an expired swiped card is flagged
                    // without waiting for panel validation.
                    ValidateCCExp();

                    if (!string.IsNullOrEmpty(_strCCTypeError))
                    {
                        SetCardNumberError();
                        // Focus goes to the swipe button so the user can swipe a different card
                        // straight away.
                        btnSwipe.Focus();
                        return;
                    }
                }
                else
                {
                    MessageBox.Show("Swipe Failed! Please try again." +
                        "\n\n" + trackParser.LastError, Text, MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
                }
            }
        }

        /// <summary>
        /// Clears any earlier type error first. Only Fenveto applications exclude American
        /// Express, under either spelling. The lblFENVETOCardTypes note is shown for the same
        /// applications.
        /// </summary>
        private void ValidateCardTypes()
        {
            // Clearing first means a card that passes the rule removes an error left by an earlier
            // card.
            _strCCTypeError = null;

            if (_cardTypeLookupResult != null) {
                if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication)) 
			    {    
				    switch (_cardTypeLookupResult["PAYTYPE"]) 
				    {
				    case "American Express":
				    case "AMEX":
					    _strCCTypeError = "American Express not accepted.";
					    break;
				    }
			    }
            }
		}

        /// <summary>
        /// Resets every piece of card state: the swipe result, the visible and masked number boxes,
        /// expiry selections, CVV, the type error, the cached lookup and the last looked-up number.
        /// Any later card then starts from nothing.
        /// </summary>
        private void ClearSwipe()
		{
			_focusCCNumber = false;

            _swipeResult = new SwipeResult();
			SuspendLayout();
			txtCCMask.Hide();
			txtCCNumber.Clear();
			txtCCNumber.Show();
			cmbExpMo.SelectedIndex = -1;
			cmbExpYr.SelectedIndex = -1;
			txtCVV2.Clear();
			ResumeLayout();

			_strCCTypeError = null;
			_cardTypeLookupResult = null;
			_lastValidatedCCNum = null;
            ClearCardNumberError();
		}

        private void txtCCNumber_LostFocus(object sender, EventArgs e)
		{
			// The empty check here writes to the ErrorProvider directly, so it shows even when
			// _setErrors is false.
			string ccNum = txtCCNumber.Text.Trim();

			if (string.IsNullOrEmpty(ccNum))
			{
				errors.SetError(txtCCNumber, "Credit card number is required. Field cannot be empty");
				return;
			}

			// Numbers already containing "X" are treated as already masked, and numbers of four
			// characters or fewer are left visible. For a 12-character entry ending in 9012, the
			// mask box shows eight ● followed by 9012.
			if (!QuataTra.Parameters.DisableKeyedMasking && !string.IsNullOrEmpty(ccNum) && 
                ccNum.Length > 4 && !ccNum.Contains("X"))
			{
				// Marks that the mask is standing in, so the next focus on the mask box swaps the
				// real box back for editing.
				_focusCCNumber = true;
				// Lets pending messages finish, such as the focus change that triggered this
				// handler, before the two boxes are swapped.
				Application.DoEvents();

				SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
				txtCCNumber.SuspendLayout();

				txtCCMask.Text = ccNum.Substring(ccNum.Length - 4, 4).PadLeft(ccNum.Length, '●');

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
			// Reveals the real number box again and puts the caret at the end of its text, so the
			// user edits the full number rather than the masked copy.
			if (_focusCCNumber)
			{
				_focusCCNumber = false;
				Application.DoEvents();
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

        /// <summary>
        /// Returns true only when both month and year are selected and the card has not expired. A
        /// card expiring in the current month still passes: in month 6, 06 of this year is valid
        /// and 05 of this year is "Card expired." Every message is attached to the year combo.
        /// </summary>
        private bool ValidateCCExp()
        {
            bool isValid = false;

            if ((cmbExpMo.SelectedIndex == -1) && (cmbExpYr.SelectedIndex == -1))
            {
                SetError(cmbExpYr, "Expiration date is required.");
            }
            else if ((cmbExpMo.SelectedIndex == -1 && cmbExpYr.SelectedIndex != -1) || (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex == -1))
            {
                SetError(cmbExpYr, "Both expiration month and year must be specified.");
            }
            else if (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex != -1)
            {
                // Parsing is safe here because both combos are drop-down lists whose items are
                // digit strings or integers.
                int month = int.Parse(cmbExpMo.Text);
                int year = int.Parse(cmbExpYr.Text);
                
                if ((year < m_nCurYear) ||
                    (year == m_nCurYear && month < m_nCurMonth))
                {
                    SetError(cmbExpYr, "Card expired.");
                }
                else
                {
                    isValid = true;
                    // A null message clears the earlier expiry error from the year combo.
                    SetError(cmbExpYr, null);
                }
            }

            return isValid;
        }

        /// <summary>
        /// Trims the number, then decides whether it is still the swiped card or a new keyed one.
        /// Swiped numbers are checked against their masked form, and any other non-masked text goes
        /// to HandleKeyedEntry for a card-type lookup.
        /// </summary>
        private void txtCCNumber_Validated(object sender, EventArgs e)
        {
            string ccNum = txtCCNumber.Text.Trim();
            if (ccNum.Length > 0 && txtCCNumber.Text != ccNum)
            {
                txtCCNumber.Text = ccNum;
            }

            // The text counts as the swiped card if it equals either the raw swiped number or its
            // masked form; anything else discards the swipe so keyed values are stored instead.
            if (!string.IsNullOrEmpty(_swipeInfo.CCNumber) &&
                _swipeInfo.CCNumber != txtCCNumber.Text &&
                SwipeInfo.MaskCCNumber(_swipeInfo.CCNumber) != txtCCNumber.Text)
            {
                // Change from swipe data to manual data, so clear card type and swipe data.
                _lastValidatedCCNum = null;
                _swipeInfo.Clear();
                _swipeResult = new SwipeResult();
            }

            // A masked number is only valid if it still matches the current swipe; after the swipe
            // data is cleared above, this branch is skipped and the text is handled as keyed
            // entry.
            if (txtCCNumber.Text.Contains("X") && !string.IsNullOrEmpty(_swipeInfo.CCNumber))
            {
                _lastValidatedCCNum = null;
                
                if (SwipeInfo.MaskCCNumber(_swipeInfo.CCNumber) != txtCCNumber.Text)
                {
                    SetError(txtCCNumber, "Credit card number is required.");
                }
                else
                {
                    SetError(txtCCNumber, null);
                }
            }
            else 
            {
                HandleKeyedEntry(txtCCNumber.Text);
            }
        }

        /// <summary>
        /// Works on digits only, so spaces and dashes are ignored. Under 12 digits is an error; 12
        /// or more triggers one card-type lookup per distinct number, and an empty number resets
        /// the cached one.
        /// </summary>
        private void HandleKeyedEntry(string ccNum) 
        {
            string plainNum = Validation.DigitsOnly(ccNum);

            if (plainNum.Length > 0)
            {
                if (plainNum.Length < 12)
                {
                    SetError(txtCCNumber, "Credit card number is required.");
                }
                else
                {
                    ClearCardNumberError();

                    // Skips the lookup when these digits were already looked up successfully, so
                    // leaving and re-entering the box does not repeat it.
                    if (_lastValidatedCCNum != plainNum && plainNum.Length >= 12)
                    {
                        SecurePostCardTypeLookup lu = new SecurePostCardTypeLookup();

                        lu.CCNum = plainNum;
                        Cursor = Cursors.WaitCursor;

                        if (lu.CardTypeLookup())
                        {
                            // The cache is updated only on a successful lookup, so a failed one is
                            // retried on the next validation.
                            _lastValidatedCCNum = plainNum;
                            _cardTypeLookupResult = new Dictionary<string, string>(lu.CardTypeLookupResult);
                        }

                        Cursor = Cursors.Default;

                        if (!string.IsNullOrEmpty(lu.LastError))
                        {
                            MessageBox.Show("Unable to verify card type! Please try again." +
                            "\n\n" + lu.LastError, Text, MessageBoxButtons.OK,
                            MessageBoxIcon.Warning);
                            return;
                        }
                    
                        if (_cardTypeLookupResult != null)
                        {
                            if (_cardTypeLookupResult["STATUS"] == "Declined")
                            {
                                _strCCTypeError = "Invalid card.";
                            }
                            else
                            {
                                ValidateCardTypes();
                            }
                        }

                        if (!string.IsNullOrEmpty(_strCCTypeError))
                        {
                            SetCardNumberError();
                            btnSwipe.Focus();
                            return;
                        }
                    }
                }
            }
            else 
            {
                _lastValidatedCCNum = null;
            }
        }

        /// <summary>
        /// Honors _setErrors; the card-number helpers below and several direct errors.SetError
        /// calls bypass this flag.
        /// </summary>
        private void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }
        /// <summary>
        /// The message is set on both the real and the masked box, so it shows whichever of the two
        /// is visible.
        /// </summary>
        private void SetCardNumberError()
        {
            errors.SetError(txtCCNumber, _strCCTypeError);
            errors.SetError(txtCCMask, _strCCTypeError);
        }
        private void ClearCardNumberError()
        {
            errors.SetError(txtCCNumber, null);
            errors.SetError(txtCCMask, null);
        }

        /// <summary>
        /// Checking copies the residential address into the billing fields, locks them, and
        /// revalidates each one. Unchecking only unlocks them and leaves the copied text in place.
        /// </summary>
        private void chckbxCopyAddress_CheckedChanged(object sender, EventArgs e)
        {
            if (chckbxCopyAddress.Checked)
            {
                // Uses the live Housing panel values when no earlier application was applied or
                // its data was cleared; otherwise uses the residential values already stored in
                // the controller.
                if (string.IsNullOrEmpty(_creditAppController.LastApplicationApplied) || 
                    (!string.IsNullOrEmpty(_creditAppController.LastApplicationApplied) && _creditAppController.PreviousDataCleared))
                {
                    SetBillingAddressFromOtherPanels();
                }
                else
                {
                    SetBillingAddressFromCreditAppFields();
                }
                
                txtBillingAddr1.Enabled = false;
                txtBillingAddr2.Enabled = false;
                txtBillingCity.Enabled = false;
                cmbBillingState.Enabled = false;
                txtBillingZip.Enabled = false;

                _controlValidationHandler.ValidateItem(txtBillingAddr1, true);
                _controlValidationHandler.ValidateItem(txtBillingAddr2, true);
                _controlValidationHandler.ValidateItem(txtBillingCity, true);
                _controlValidationHandler.ValidateItem(cmbBillingState, true);
                _controlValidationHandler.ValidateItem(txtBillingZip, true);
            }
            else 
            {
                txtBillingAddr1.Enabled = true;
                txtBillingAddr2.Enabled = true;
                txtBillingCity.Enabled = true;
                cmbBillingState.Enabled = true;
                txtBillingZip.Enabled = true;
            }
        }

        /// <summary>
        /// Each residential value is copied only when it is a string; other values leave the
        /// billing control unchanged. The state is set by text, not through SelectState.
        /// </summary>
        private void SetBillingAddressFromCreditAppFields()
        {
            object inputvalue = null;

            inputvalue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            if (inputvalue != null && inputvalue is string)
            {
                txtBillingAddr1.Text = (string)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_1);
            }

            inputvalue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            if (inputvalue != null && inputvalue is string)
            {
                txtBillingAddr2.Text = (string)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ADDRESS_2);
            }

            inputvalue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            if (inputvalue != null && inputvalue is string)
            {
                txtBillingCity.Text = (string)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_CITY);
            }

            inputvalue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            if (inputvalue != null && inputvalue is string)
            {
                cmbBillingState.Text = (string)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_STATE);
            }

            inputvalue = _creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            if (inputvalue != null && inputvalue is string)
            {
                txtBillingZip.Text = (string)_creditAppController.GetFieldValue(CreditAppFieldId.RESIDENT_ZIP);
            }
        }

        /// <summary>
        /// Copies from the first HousingPanel in the list only, then stops; keys that are missing
        /// or hold non-string values leave the matching billing control untouched.
        /// </summary>
        private void SetBillingAddressFromOtherPanels()
        {
            object inputvalue = null;
            if (_creditAppPanels != null && _creditAppPanels.Count > 0)
            {
                foreach (UserControl userControl in _creditAppPanels)
                {
                    HousingPanel housingPanel = userControl as HousingPanel;
                    if (housingPanel != null)
                    {
                        Dictionary<CreditAppFieldId, object> panelValues = housingPanel.GetPanelValues();
                        if (panelValues.ContainsKey(CreditAppFieldId.RESIDENT_ADDRESS_1))
                        {
                            inputvalue = panelValues[CreditAppFieldId.RESIDENT_ADDRESS_1];
                            if (inputvalue != null && inputvalue is string)
                            {
                                txtBillingAddr1.Text = (string)inputvalue;
                            }
                        }

                        if (panelValues.ContainsKey(CreditAppFieldId.RESIDENT_ADDRESS_2))
                        {
                            inputvalue = panelValues[CreditAppFieldId.RESIDENT_ADDRESS_2];
                            if (inputvalue != null && inputvalue is string)
                            {
                                txtBillingAddr2.Text = (string)inputvalue;
                            }
                        }

                        if (panelValues.ContainsKey(CreditAppFieldId.RESIDENT_CITY))
                        {
                            inputvalue = panelValues[CreditAppFieldId.RESIDENT_CITY];
                            if (inputvalue != null && inputvalue is string)
                            {
                                txtBillingCity.Text = (string)inputvalue;
                            }
                        }

                        if (panelValues.ContainsKey(CreditAppFieldId.RESIDENT_STATE))
                        {
                            inputvalue = panelValues[CreditAppFieldId.RESIDENT_STATE];
                            if (inputvalue != null && inputvalue is string)
                            {
                                cmbBillingState.Text = (string)inputvalue;
                            }
                        }

                        if (panelValues.ContainsKey(CreditAppFieldId.RESIDENT_ZIP))
                        {
                            inputvalue = panelValues[CreditAppFieldId.RESIDENT_ZIP];
                            if (inputvalue != null && inputvalue is string)
                            {
                                txtBillingZip.Text = (string)inputvalue;
                            }
                        }

                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Non-digits are stripped only when exactly 3 or 4 digits remain; any other input is left
        /// as typed for the registered STRING check to judge. When the box is hidden, any error on
        /// it is cleared instead.
        /// </summary>
        private void txtCVV2_Validated(object sender, EventArgs e)
        {
            if (txtCVV2.Visible)
            {
                string cvv = Validation.DigitsOnly(txtCVV2.Text);
                if (cvv.Length == 3 || cvv.Length == 4)
                {
                    txtCVV2.Text = cvv;
                }
            }
            else
            {
                errors.SetError(txtCVV2, null);
            }
        }

        /// <summary>
        /// The order of these calls is the order in which fields are added to _requiredFields,
        /// which FocusNextRequiredControl walks when choosing a field.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing() 
        {
            AddRequiredFieldForFocus(CreditAppFieldId.CREDIT_CARD_NUMBER, txtCCNumber);
            AddRequiredFieldForFocus(CreditAppFieldId.CREDIT_CARD_EXP_MONTH, cmbExpMo);
            AddRequiredFieldForFocus(CreditAppFieldId.CREDIT_CARD_EXP_YEAR, cmbExpYr);
            AddRequiredFieldForFocus(CreditAppFieldId.CREDIT_CARD_CVV, txtCVV2);

            AddRequiredFieldForFocus(CreditAppFieldId.BILLING_ADDRESS_1, txtBillingAddr1);
            AddRequiredFieldForFocus(CreditAppFieldId.BILLING_ADDRESS_2, txtBillingAddr2);
            AddRequiredFieldForFocus(CreditAppFieldId.BILLING_CITY, txtBillingCity);
            AddRequiredFieldForFocus(CreditAppFieldId.BILLING_STATE, cmbBillingState);
            AddRequiredFieldForFocus(CreditAppFieldId.BILLING_ZIP, txtBillingZip);

            AddRequiredFieldForFocus(CreditAppFieldId.METHOD_OF_PAYMENT, cmbMethod);
        }

        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            // Only required fields are tracked; Dictionary.Add throws if the same field object is
            // added twice.
            if (_creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }
        
        /// <summary>
        /// Focuses the first visible required control that is empty, walking _requiredFields in its
        /// enumeration order. Before initial focus is set, promptable fields never count as empty,
        /// so the first focus lands on a field that cannot be prompted for.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (KeyValuePair<CreditAppField, Control> entry in _requiredFields)
            {
                if (entry.Value.Visible == true)
                {
                    bool emptyField = false;
                    if (entry.Value is MaskedTextBox)
                    {
                        MaskedTextBox requiredField = entry.Value as MaskedTextBox;
                        MaskFormat oldMask = requiredField.TextMaskFormat;
                        // With prompts and literals excluded, an untouched zip mask reads as empty
                        // text instead of its prompt characters; the original format is restored
                        // right after.
                        requiredField.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        emptyField = string.IsNullOrEmpty(requiredField.Text.Trim());
                        requiredField.TextMaskFormat = oldMask;
                    }
                    else
                    {
                        emptyField = string.IsNullOrEmpty(entry.Value.Text);
                    }
                    
                    if (!_focusInitialized)
                    {
                        emptyField = emptyField && !entry.Key.Promptable;
                    }

                    if (emptyField)
                    {
                        entry.Value.Focus();
                        break;
                    }
                }
            }
        }
    }
}
