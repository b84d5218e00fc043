/*
 * Drives the card-entry side of the credit card sale dialog: account lookup, a card swipe or EMV
 * read through m_CardReaderMgr, the reader's mid-transaction callbacks, and turning the returned
 * track data into form fields and a card type. A swipe runs btnSwipe_Click, then
 * m_CardReaderMgr.Swipe, then HandleSwipeResult, then HandleSwipeData. HandleSwipeData sets
 * m_strCCType and may branch into gift card PIN, fleet card or NorleTra handling. The methods
 * share per-swipe state in m_SwipeResult, m_SwipeInfo, m_strCCType, m_CardTypeLookupResult and
 * m_strEmvFallback, and ClearSwipe and the btnSwipe_Click resets separate one swipe from the next.
 * The NorleTra EMV steps are chained through BeginInvoke: consent, pre-process sale, promo
 * disclosure, then end or void.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia
{
	internal partial class CreditCardSaleDlg : System.Windows.Forms.Form
	{
		private void btnLookup_Click(object sender, System.EventArgs e)
		{
			QuataTra.Parameters.SSN = txtSSN.Text;
			QuataTra.Parameters.BillZip = txtBillZip.Text;
			// A number already captured by a swipe takes priority over the typed text, so the
			// lookup searches the card that was read rather than whatever the field shows.
			QuataTra.Parameters.CCNumber = string.IsNullOrEmpty(m_SwipeInfo.CCNumber) ? txtCCNumber.Text : m_SwipeInfo.CCNumber;
			// The card type is passed only for Callaria types and NorleTra; for any other type,
			// Parameters.CCType keeps whatever value it already held.
			if (CCPaymentTypes.IsCallariaCardType(m_strCCType) || m_strCCType == "NorleTra")
			{
				QuataTra.Parameters.CCType = m_strCCType;
			}
			QuataTra.Parameters.PhotoIDType = cmbPhotoIDType.Text;
			QuataTra.Parameters.PhotoIDNumber = txtPhotoIDNumber.Text;
			QuataTra.Parameters.PhotoIDExpDate = txtPhotoIDExpDate.Text;
			QuataTra.Parameters.PhotoIDState = USStates.StateAbbr(cmbPhotoIDState.Text);
			AccountLookupDlg dlg = new AccountLookupDlg(false);
			// Only a Yes result from the lookup dialog changes the form; any other result leaves
			// it as it was.
			if (dlg.ShowDialog(this) == DialogResult.Yes)
			{
				if (dlg.Result.TransactionType == TransactionTypes.AccountLookup)
				{
					// Earlier swipe data is discarded first, so the account found by the lookup is
					// not mixed with a card read before it.
					ClearSwipe();
					if (dlg.ApplicationSearchResultRecord != null)
					{
						this.ApplicationSearchResultRecord = dlg.ApplicationSearchResultRecord;
						HandleApplicationRecord();
					}
					else
					{
						// Old validation errors are cleared before the fields are refilled from
						// the values now held in QuataTra.Parameters.
						ClearError(txtSSN);
						ClearError(txtBillAddr1);
						ClearError(txtBillCity);
						ClearError(txtBillZip);
						ClearError(txtPhone);
						ClearError(txtPhotoIDExpDate);
						ClearError(txtCCName);
						txtSSN.Text = QuataTra.Parameters.SSN;
						txtCCName.Text = QuataTra.Parameters.CCName;
						txtBillAddr1.Text = QuataTra.Parameters.BillAddr1;
						txtBillAddr2.Text = QuataTra.Parameters.BillAddr2;
						txtBillCity.Text = QuataTra.Parameters.BillCity;
						SelectState(cmbBillState, QuataTra.Parameters.BillState);
						txtBillZip.Text = QuataTra.Parameters.BillZip;
						txtPhone.Text = QuataTra.Parameters.Phone;

						cmbPhotoIDType.Text = QuataTra.Parameters.PhotoIDTypeFull;
						txtPhotoIDNumber.Text = QuataTra.Parameters.PhotoIDNumber;
						txtPhotoIDExpDate.Text = QuataTra.Parameters.PhotoIDExpDate;
						// The card type is replaced only when the lookup supplied one, and
						// CCTypeChanged refreshes the form for the new type.
						if (!string.IsNullOrEmpty(QuataTra.Parameters.CCType))
						{
							m_strCCType = QuataTra.Parameters.CCType;
							CCTypeChanged();
						}
						SetFormForAccountLookupSale();

						if (!string.IsNullOrEmpty(m_strCCType) && m_strCCType == "LORVALIN" && !string.IsNullOrEmpty(dlg.Result.PromoCode))
						{
							// CAPITALONE ==> AUTO-APPLY PROMO CODE PROMPT FOR SWIPED SALES
							LorvalinPromoPrompt(dlg.Result);
						}
					}
				}
				else if (dlg.Result.TransactionType == TransactionTypes.BalanceInquiry)
				{
					// A card swiped inside the balance inquiry is handled like a normal swipe,
					// using the zero-amount overload of HandleSwipeData.
					if (!string.IsNullOrEmpty(dlg.BalanceInquirySwipeResult.SwipeData))
					{
						// process swipe data
						m_SwipeResult = dlg.BalanceInquirySwipeResult;
						HandleSwipeData();
					}
					else if (!string.IsNullOrEmpty(QuataTra.Parameters.CCNumber) && TrackParser.IsDigitsOnly(QuataTra.Parameters.CCNumber))
					{
						// continue attempt to manual entry

						TrackParser tp = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
						// A digits-only number typed in the inquiry is parsed as a keyed card, so
						// it builds SwipeInfo the same way a swipe would while the field shows
						// only the masked number.
						if (tp.Parse(QuataTra.Parameters.CCNumber))
						{
							ClearSwipe();
							m_SwipeInfo = new SwipeInfo(tp);
							txtCCNumber.Text = SwipeInfo.MaskCCNumber(tp.CCNumber);
							HandleKeyedEntry(m_SwipeInfo.CCNumber);
						}
					}
				}

				// Focus moves to the amount if it is still empty, otherwise straight to
				// processing.
				if (string.IsNullOrEmpty(txtAmount.Text))
				{
					txtAmount.Focus();
				}
				else
				{
					btnProcess.Focus();
				}
			}
		}
		/// <summary>
		/// Switches the form to a lookup-based sale: card number entry and card-present are hidden,
		/// and the address and ID groups are shown but disabled because their values came from the
		/// lookup. For ComenityCapital, the photo ID state is also shown, converted from its stored
		/// abbreviation back to a full state name.
		/// </summary>
		private void SetFormForAccountLookupSale()
		{
			chkAccountLookup.Checked = true;
			chkCardPresent.Checked = false;

			chkCardPresent.Hide();
			lblCCNumber.Hide();
			flowCCNumber.Hide();
			chkAccountLookup.Show();
			grpAddress.Show(); grpID.Show();
			grpAddress.Enabled = false; grpID.Enabled = false;
			if (m_strCCType == "ComenityCapital")
			{
				cmbPhotoIDState.Text = USStates.StateName(QuataTra.Parameters.PhotoIDState);
				lblPhotoIDState.Show(); cmbPhotoIDState.Show();
			}
		}
		protected virtual void btnSwipe_Click(object sender, System.EventArgs e)
		{
			// A typed cardholder name is kept in Parameters before the per-swipe state is reset
			// below.
			if (!String.IsNullOrEmpty(txtCCName.Text))
				QuataTra.Parameters.CCName = txtCCName.Text;

			ClearAddressErrors();
			ClearSwipe();
			m_Result.AccountType = null;
			m_bFormErrors = false;
			m_bSwipeEntered = true;
			_lorvalinPromoConfirmed = false;
			m_giftCardPINPrompted = false;
			if (DalvoNo.Settings.SupportsSurchargeFee)
			{
				// need to reset for the following calculation after key entry with surcharge
				_overrideOptCashDiscount = false;
			}
			// DialogResult None keeps the dialog open so the user can fix the highlighted fields.
			if (!ValidateSum())
			{
				DialogResult = DialogResult.None;
				MessageBox.Show("Please correct the highlighted fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// ReadyToSwipe returns an object; a string is a reason to refuse the swipe and is
			// shown, and any other value lets the swipe go ahead.
			var readyToSwipe = ReadyToSwipe();
			if (readyToSwipe is string)
			{
				MessageBox.Show((string)readyToSwipe, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			decimal amount = TransactionAmount;
			decimal cashback = CashbackAmount;
			m_CardTypeLookupResult = null;

			// Each reader event handler is stored in a field and subscribed only once, so pressing
			// Swipe repeatedly does not attach the same handler several times.
			if (m_EMVAuthorizationRequestHandler == null)
			{
				m_EMVAuthorizationRequestHandler = new EventHandler(HandleEMVAuthorizationRequest);
				m_CardReaderMgr.EMVAuthorizationRequest += m_EMVAuthorizationRequestHandler;
			}

			if (m_BinLookupRequest == null)
			{
				m_BinLookupRequest = new EventHandler<BinLookupEventArgs>(BinLookupRequestHandler);
				m_CardReaderMgr.BinLookupRequest += m_BinLookupRequest;
			}

			if (m_OnlineAuthRequest == null)
			{
				m_OnlineAuthRequest = new EventHandler<OnlineAuthorizationEventArgs>(OnlineAuthRequestHandler);
				m_CardReaderMgr.OnlineAuthRequest += m_OnlineAuthRequest;
			}

			string cardIdType = CardIdTypes.GetDebitCardIdType();
			m_CardReaderMgr.SetDebitCardIdType(cardIdType, false);

			// Cash discount preparation on the device runs only for the EPXL debit card ID type
			// and only on the two Telium device kinds.
			if (cardIdType == "EPXL")
			{
				// Performs initial setup on EMV devices so they may potentially
				// scan the customer's card for a cash discount eligibility
				if (m_CardReaderMgr.IsIngenicoTeliumUSB || m_CardReaderMgr.IsIngenicoTeliumTetra)
				{
					// reset this prior calling IsOptCashDiscountApplicable since it might reset based on user's decision
					if (_clickedOptCashDiscOverride == false && _overrideOptCashDiscount == true)
					{
						_overrideOptCashDiscount = false;
					}
					if (IsOptCashDiscountApplicable())
					{
						// Holds the full amount and the discounted amount; for example, 100.00
						// with a 3.00 discount gives 100.00 and 97.00.
						m_CashDiscountSwipe = new CashDiscountSwipeInfo(TransactionAmount, TransactionAmount - OptCashDiscount);
						m_CardReaderMgr.PrepCashDiscountSwipe(m_CashDiscountSwipe);
					}
				}
			}
			// The amount sent to the reader is replaced by the fee calculation result, which is
			// asked to include the surcharge if any of the three surcharge flags is set.
			amount = CalcVantivServiceFee(IsSurchargeToken || _surchargeFeeKeyed || IsSurchargeTokenIssue);
			if (DalvoNo.Settings.SupportsSurchargeFee)
			{
				ToggleVantivServiceFeeRate(0, false);
			}
			// A surcharge applies only when the settings support it and the cash discount has not
			// been overridden.
			bool surcharge = DalvoNo.Settings.SupportsSurchargeFee ? _overrideOptCashDiscount == false : false;
			if (surcharge)
			{
				// The reader gets the base amount and the possible fee, and in the else branch it
				// gets zeros, so a previous surcharge setup is cleared.
				m_CardReaderMgr.SetSurchargeTransaction(surcharge, this.TransactionAmount, this.SurchargeFeePotential);
			}
			else
			{
				m_CardReaderMgr.SetSurchargeTransaction(surcharge, 0, 0);
			}
			// Perform the swipe
			m_SwipeResult = m_CardReaderMgr.Swipe(this, amount, cashback);

			if (!string.IsNullOrEmpty(m_SwipeResult.SwipeData))
			{
				// A keyed entry on the device is detected by the literal text MANUAL ENTRY inside
				// the returned swipe data.
				m_ingenicoKeyed = m_SwipeResult.SwipeData.Contains(@"MANUAL ENTRY");
			}
			HandleSwipeResult(amount, cashback);
		}
		private void ClearAddressErrors()
		{
			ClearError(txtBillAddr1);
			ClearError(txtBillCity);
			ClearError(txtBillZip);
			ClearError(cmbBillState);
		}
		/// <summary>
		/// Routes the reader result. A successful pre-processed sale goes straight to signature
		/// capture and the result dialog. Any other success is parsed by HandleSwipeData. On
		/// failure, the dialog closes if the swipe was cancelled and ExitOnCancelledSwipe is set,
		/// an EMV error offers a fallback swipe, and any other error is shown to the user.
		/// </summary>
		private void HandleSwipeResult(decimal amount, decimal cashback)
		{
			if (m_SwipeResult.Succeeded && m_bPreProcessedSale)
			{
				// For pre-processed sales, should not normally be prompted for a signature but...
				CheckForRequiredSig();
				this.CaptureSignature();
				this.PopulateSigIfAvail();
				this.UploadSignature();
				ShowSimpleResultDlg();
			}
			else
			{
				// Process the data returned from the card
				if (m_SwipeResult.Succeeded)
				{
					if (m_CardReaderMgr.CardTypeLookupResult != null)
					{
						// The reader's lookup result is copied into a new dictionary, so
						// HandleSwipeData skips its own server lookup and later changes in the
						// reader manager do not alter it.
						m_CardTypeLookupResult = new Dictionary<string, string>(m_CardReaderMgr.CardTypeLookupResult);
						m_emptyCCnum = false; 
					}

					HandleSwipeData(amount, cashback);
					// A LORVALIN swipe returns here so the promo prompt runs before anything else;
					// _runningLorvalinPromoPrompt stops the prompt from starting again inside itself.
					if (m_strCCType == "LORVALIN" && !_lorvalinPromoConfirmed && !_runningLorvalinPromoPrompt)
					{
						SwipedLorvalinPromoPrompt();
						return;
					}
				}
				else
				{
					if (m_SwipeResult.IsCancelledSwipe && QuataTra.Parameters.ExitOnCancelledSwipe)
					{
						DialogResult = DialogResult.Cancel;
						Close();
						return;
					}
					else if (!m_SwipeResult.IsCancelledSwipe)
					{
						if (m_SwipeResult.IsEmvError)
						{
							// LastError is expected to carry the EMV tag ID from character index 4
							// onward, so it must be at least four characters long.
							string tagId = m_SwipeResult.LastError.Substring(4);
							string errMessage = EmvTagId.GetErrorResponseMessage(tagId);
							EmvAuthConfErrDlg dlg = new EmvAuthConfErrDlg(new SecurePostUIResult(m_Result.TransactionType, amount, errMessage), tagId);
							dlg.ErrorMsg = errMessage;
							if (dlg.ShowDialog(this) == DialogResult.Yes)
							{
								// The fallback is started through BeginInvoke, so it runs after
								// this handler returns and the error dialog is gone.
								m_strEmvFallback = tagId;
								BeginInvoke(new EventHandler(BeginEmvFallbackSwipe));
							}
						}
						else
						{
							MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + m_SwipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
						}
					}
				}
			} 
		}

		/// <summary>
		/// Runs a fallback swipe after an EMV error. The fallback tag is saved across ClearSwipe
		/// and then written back, so HandleSwipeData can still hand it to the card type lookup on
		/// the encrypted-reader path.
		/// </summary>
		private void BeginEmvFallbackSwipe(object sender, EventArgs e)
		{
			decimal amount = TransactionAmount;
			string emvFallback = m_strEmvFallback;
			ClearSwipe();

			m_strEmvFallback = emvFallback;
			m_CardTypeLookupResult = null;
			// Perform the swipe
			m_SwipeResult = m_CardReaderMgr.EmvFallbackSwipe(amount, CashbackAmount);

			if (m_SwipeResult.Succeeded)
			{
				if (m_CardReaderMgr.CardTypeLookupResult != null)
				{
					m_CardTypeLookupResult = new Dictionary<string, string>(m_CardReaderMgr.CardTypeLookupResult);
				}

				HandleSwipeData(amount, CashbackAmount);
			}
			else
			{
				// Only the exact text "Cancelled" counts as a cancel; any other error text is
				// shown to the user.
				if (m_SwipeResult.LastError == "Cancelled")
				{
					// User cancelled so clear out variable allowing normal swipe
					m_strEmvFallback = null;
					// check for ExitOnSwipeCancel
					if (QuataTra.Parameters.ExitOnCancelledSwipe)
					{
						DialogResult = DialogResult.Cancel;
						Close();
						return;
					}
				}
				else if (m_SwipeResult.LastError != "Cancelled")
				{
					MessageBox.Show(this, "Swipe Failed! Please try again.\n\n" + m_SwipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}
		/// <summary>
		/// Marshals the EMV authorization request onto the form's UI thread with BeginInvoke.
		/// </summary>
		private void EMVAuthorizationRequestEventHandler(object sender, System.EventArgs e)
		{
			BeginInvoke(new EventHandler(HandleEMVAuthorizationRequest));
		}
		/// <summary>
		/// Sets m_bProcessingEmv, which HandleSwipeData later reads to decide how cashback is shown
		/// and whether the NorleTra EMV consent runs. An on-demand signature request is disabled
		/// while the EMV transaction is in progress.
		/// </summary>
		private void HandleEMVAuthorizationRequest(object sender, System.EventArgs e)
		{
			Logger.Log("EMV Authorization Request");
			m_bProcessingEmv = true;
			if (m_SignaturePadMgr.OnDemand)
			{
				btnRequestSig.Enabled = false;
			}
		}
		/// <summary>
		/// Answers the reader's mid-transaction card type request. Encrypted data is preferred over
		/// clear swipe data when the reader sends it. If the lookup fails, whatever
		/// m_CardTypeLookupResult already holds is sent back; btnSwipe_Click sets it to null before
		/// each swipe.
		/// </summary>
		private void BinLookupRequestHandler(object sender, BinLookupEventArgs e)
		{
			SecurePostCardTypeLookup ct = new SecurePostCardTypeLookup();

			if (!string.IsNullOrEmpty(e.EncryptedSwipeData))
			{
				ct.EncryptedSwipeData = e.EncryptedSwipeData;
				ct.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType;
			}
			else
			{
				ct.SwipeData = e.SwipeData;
			}
			if (ct.CardTypeLookup())
			{
				m_CardTypeLookupResult = new Dictionary<string, string>(ct.CardTypeLookupResult);
				// The lookup result must contain PAYTYPE and PINCAPABLE keys, because they are
				// read here by direct indexing.
				Logger.Debug("BinLookupRequestHandler: " + m_CardTypeLookupResult["PAYTYPE"] + " (PINCAPABLE: " + m_CardTypeLookupResult["PINCAPABLE"] + ")");

				decimal decAmount;
				if (DalvoNo.Settings.SupportsOptCashDiscount && _overrideOptCashDiscount == false &&
					!string.IsNullOrEmpty(txtOptCashDisc.Text) && ParseTextFieldAmount(txtOptCashDisc.Text, out decAmount))
				{
					// For a non-bank card the device gets the reduced amount; for example, 50.00
					// minus a 2.00 discount sends 48.00.
					decimal newAmount = TransactionAmount - decAmount;
					// For bankcards, we intentionally don't update the transaction amount since we haven't 
					// yet made a determination on the customer's eligibility of an OptCashDiscount. We will
					// be prompting the customer if the OptCashDiscount amounts don't check out before sending 
					// to device.
					if (!CCPaymentTypes.IsBankCard(m_CardTypeLookupResult["PAYTYPE"]))
					{
						Logger.Debug(string.Format("BinLookupRequestHandler: Original Amount({0}) - OptCashDiscount({1}) = newAmount({2})",
							TransactionAmount, decAmount, newAmount));
						m_CardReaderMgr.UpdateAmount(newAmount);
					}
				}
			}
			// Continues the current transaction and sends the result of the card lookup back to the reader.
			m_CardReaderMgr.SendBinLookupResult(m_CardTypeLookupResult);
		}

		/// <summary>
		/// Zero-amount overload used after a balance inquiry swipe, so the process button is given
		/// an amount of 0.
		/// </summary>
		private void HandleSwipeData()
		{
			HandleSwipeData(0, 0, false);
		}

		/// <summary>
		/// Turns a successful reader result into form state: card fields, card type, fleet and gift
		/// card handling, expiry, signature, PIN debit amounts and the next focus or auto-process.
		/// The card type is saved first, so CCTypeChanged fires at the end only if the type
		/// actually changed. A failed result sets the card type to null.
		/// </summary>
		private void HandleSwipeData(decimal dAmount, decimal dCashback, bool processingOnlineAuth = false)
		{
			string origCCType = m_strCCType;
			_surchargeFeeKeyed = false;

			if (m_SwipeResult.Succeeded)
			{
				TrackParser tp = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
				// When parsing fails, the parser's error is shown and the form fields are left
				// unchanged.
				if (tp.Parse(m_SwipeResult.SwipeData, m_SwipeResult.Track3))
				{
					m_SwipeInfo = new SwipeInfo(tp);
					// The swipe result is passed by ref, so the parser can rewrite it to match the
					// reader type before its fields are read below.
					tp.NormalizeSwipeResult(ref m_SwipeResult, m_CardReaderMgr.EncryptedReaderType);
					string strCCnum = tp.CCNumber;
					// Only numbers longer than ten characters are masked; shorter values are shown
					// as they came.
					if (strCCnum.Length > 10)
						strCCnum = SwipeInfo.MaskCCNumber(strCCnum);
					string strCCName = tp.CCName;
					// If CCName came back empty, try searching for it in the SigData (for TDynamo and SCRA)
					if (string.IsNullOrEmpty(strCCName))
					{
						strCCName = m_CardReaderMgr.GetCCName(m_SwipeResult.SigData);
					}
					txtCCNumber.Text = strCCnum;
					txtCCName.Text = strCCName;
					// A flag to check if the card type is a Voyager or WExpress and
					// if so then set some flags and take some actions
					// to show we have a Fleet Type card we'll set the cardtype to "Fleet Card"
					// and add a couple variables to inspect below
					string FCInitCardType = null;
					// These locals are filled only from the lookup result and are used only by the
					// fleet card block further down.
					string FCInitPrompts = null;
					string FCInitRestrictions = null;
					string FCInitDevSeqNumber = null;

					// Card type could have been already been looked up, don't repeat.
					if (m_CardTypeLookupResult == null)
					{
						// A server lookup runs only when neither the reader's BIN request nor
						// HandleSwipeResult has already supplied a result.
						SecurePostCardTypeLookup ct = new SecurePostCardTypeLookup();

						if (tp.IsEncrypted)
						{
							ct.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType;
							int len;
							// Even on an encrypted parse, the data goes to EncryptedSwipeData only
							// when it is actually in encrypted form; otherwise it is sent as plain
							// swipe data.
							if (TrackParser.IsEncryptedSwipeData(m_SwipeResult.SwipeData, out len))
							{
								ct.EncryptedSwipeData = m_SwipeResult.SwipeData;
							}
							else
							{
								ct.SwipeData = m_SwipeResult.SwipeData;
							}
							if (m_CardReaderMgr.IsMagTekeDynamo)
							{
								// Set IsEmv flag if the swipe result has EMV in the signature data
								// (changed to this method of determination to account for both 
								// tDynamo and iDynamo returning different values on an EMV chip read)
								if (m_SwipeResult.HasEmvInSigData)
								{
									// An EMV chip read is recognised by EMV content in the
									// signature data; only a non-chip read can carry the fallback
									// tag.
									m_bProcessingEmv = true;
									ct.EmvFlag = true;
								}
								else if (!string.IsNullOrEmpty(m_strEmvFallback))
								{
									// Set EmvFallback flag only if this is an EMV Fallback swipe
									ct.EmvFallback = m_strEmvFallback;
								}
							}
						}
						else
						{
							ct.SwipeData = m_SwipeResult.SwipeData;
						}
						// The wait cursor covers the lookup call, which may contact the server.
						this.Cursor = Cursors.WaitCursor;
						if (ct.CardTypeLookup())
						{
							m_CardTypeLookupResult = new Dictionary<string, string>(ct.CardTypeLookupResult);
						}
						this.Cursor = Cursors.Default;
					}

					if (m_CardTypeLookupResult != null)
					{
						// Card type could be from the device or from the cache\server

						// (Only set OptCashDiscount to the card's new tender amount IF the swipe was a debit/card AND
						// we're not NOT overriding an OptCashDiscount.)
						if (m_CashDiscountSwipe.IsCashDiscountSwipe)
						{
							// The device's final amount decides debit status; for a debit card,
							// dAmount becomes that amount and the cash discount is toggled on.
							m_CashDiscountSwipe.UpdateDebit(m_SwipeResult.Amount);
							if (m_CashDiscountSwipe.IsDebit && CardTypeLooksLikeDebit())
							{
								dAmount = m_SwipeResult.Amount;
								ToggleOptCashDiscount();
							}
						}
						// PAYTYPE becomes the working card type; the branches below may later
						// narrow it to Fleet Card or Credit/Debit.
						m_strCCType = m_CardTypeLookupResult["PAYTYPE"]; 
						if (IsSurchargeFeeApplicable(false) && CCPaymentTypes.IsVantivServiceFee(m_strPayType))
						{
							// For a service-fee surcharge, the device amount becomes the base
							// amount and the fee is recalculated without the keyed flag.
							dAmount = m_SwipeResult.Amount;
							CalcVantivServiceFee(false);
							// we set the TransactionAmount from the GW, this should show Sale w/Surcharge!
							ToggleVantivServiceFeeRate(0, false);
						}

						// Any valid fleet PAYTYPE is normalised to "Fleet Card", but its original
						// type, prompts, restriction code and sequence number are kept; these keys
						// must be present in the result.
						if (m_strCCType == "Fleet Card" || FleetCardTypes.IsValidType(m_CardTypeLookupResult["PAYTYPE"]))
						{
							m_strCCType = "Fleet Card";
							FCInitCardType = m_CardTypeLookupResult["PAYTYPE"];
							FCInitPrompts = m_CardTypeLookupResult["PROMPTS"];
							FCInitRestrictions = m_CardTypeLookupResult["RESTRICTIONCODE"];
							FCInitDevSeqNumber = m_CardTypeLookupResult["PURCHASEDEVSEQUENCENUMBER"];
						}

						int pinLength;
						// The PIN is asked for at most once per Swipe click, because
						// btnSwipe_Click resets m_giftCardPINPrompted. Without a PIN the swipe is
						// cleared and the method returns early, which skips the process button
						// update and CCTypeChanged.
						if (string.IsNullOrEmpty(_giftCardPIN) && !m_giftCardPINPrompted && GiftCardPINRequired(out pinLength))
						{
							PromptForGiftCardPIN(pinLength);
							if (string.IsNullOrEmpty(_giftCardPIN))
							{
								ClearSwipe();
								return;
							}
						}
					}
					if (m_strCCType == "Fleet Card" || FleetCardTypes.IsValidType(m_strCCType))
					{
						// The fleet card is built from the raw swipe data and seeded with lookup
						// details only when the lookup returned a fleet type.
						m_FleetCard = new FleetCard(m_SwipeResult.SwipeData);
						m_strCCType = "Fleet Card";
						if (!String.IsNullOrEmpty(FCInitCardType))
						{
							m_FleetCard.RcInit(FCInitCardType, FCInitRestrictions, FCInitPrompts);
							if (!String.IsNullOrEmpty(FCInitDevSeqNumber))
							{
								m_FleetCard.PurchaseDevSequenceNumber = FCInitDevSeqNumber;
							}
						}

						tableFCRC.Hide();
						DisplayFleetServicePrompts(m_FleetCard);
						if (!string.IsNullOrEmpty(m_FleetCard.RC))
						{
							txtFCRC.Text = m_FleetCard.RC;
						}
						// The service prompt and line item dialogs are skipped when
						// processingOnlineAuth is set.
						if (!processingOnlineAuth)
						{
							FleetCardServicePromptsDlg fcpDlg = new FleetCardServicePromptsDlg(m_FleetCard);
							DialogResult result = fcpDlg.ShowDialog(this);

							// OK and Yes both copy the prompt answers, but only into prompts
							// already present in m_FleetCardServicePrompts; Yes also opens the
							// line item editor.
							if (result == DialogResult.OK || result == DialogResult.Yes)
							{
								foreach (KeyValuePair<string, string> fcp in fcpDlg.ServicePrompts)
								{
									if (m_FleetCardServicePrompts.ContainsKey(fcp.Key))
									{
										m_FleetCardServicePrompts[fcp.Key].Text = fcp.Value;
									}
								}
							}
							if (result == DialogResult.Yes)
							{
								// Default line items are dropped, so the editor starts from no
								// items instead of the defaults.
								if (m_bUsingDefFCLineItems)
								{
									m_bUsingDefFCLineItems = false;
									m_strFCLineItems = null;
								}
								FleetCardLineItemsDlg dlg = new FleetCardLineItemsDlg(m_FleetCard.ServiceRestrictions, m_strFCLineItems, QuataTra.Parameters.EnableP3);
								dlg.SetDefaultProduct(QuataTra.Parameters.DefaultFCProductCode, txtAmount.Text, txtTaxAmount.Text);
								// Show the Fleet Card Line Items dialog
								if (dlg.ShowDialog(this) == DialogResult.OK)
								{
									// Copy newly entered line items
									m_strFCLineItems = dlg.LineItems;
									// Items are pipe-separated, so "A|B|C" shows "3 Line Items"
									// and an empty string shows "0 Line Items".
									int count = (string.IsNullOrEmpty(m_strFCLineItems)) ? 0 : m_strFCLineItems.Split('|').Length;
									lblFCLineItems.Text = count.ToString() + ((count == 1) ? " Line Item" : " Line Items");

									// Totals from the line items fill the form only when both the
									// amount and tax fields are empty and the dialog supplied both
									// values.
									if (string.IsNullOrEmpty(txtAmount.Text) && string.IsNullOrEmpty(txtTaxAmount.Text) && !string.IsNullOrEmpty(dlg.Total) && !string.IsNullOrEmpty(dlg.Tax))
									{
										txtTaxAmount.Text = dlg.Tax;
										SetTransactionAmount(dlg.Total);
									}
								}
							}
						}
					} // Fleet Card Check
					// card types that keep their own type
					else if (m_strCCType == "Drive Card" || m_strCCType == "Goodyear" ||
						m_strCCType == "Service Central" || m_strCCType == "LORVALIN" ||
						m_strCCType == "Gift Card" || m_strCCType == "WP Gift Card" ||
						m_strCCType == "NorleTra" || m_strCCType == "ComenityCapital")
					{
					}
					else // Card is not Fleet or other type of card like NorleTra
					{
						// Any other card type is treated generically as Credit/Debit.
						m_strCCType = "Credit/Debit";
					}
					// Set the card expiration for the current swipe
					// but first check if the current item already exists in the list
					AddExpYr(tp.CCExpYr, cmbExpYr);
					cmbExpMo.Text = tp.CCExpMo;
					cmbExpYr.Text = tp.CCExpYr;
					IsExpirationDateExpired();

					chkCardPresent.Checked = true;

					// Display signature captured if able
					if (!string.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
					{
						// Layout is suspended while the signature image loads, and DoEvents lets
						// the form repaint it before any following prompts.
						this.SuspendLayout();
						pictSig.ImageLocation = m_SwipeResult.SigBmpFile;
						pictSig.Load();
						pictSig.Show();
						this.ResumeLayout();
						Application.DoEvents();
					}

					// PIN debit: an encrypted PIN block and key serial number came back from the device
					if (!string.IsNullOrEmpty(m_SwipeResult.EPB) && !string.IsNullOrEmpty(m_SwipeResult.KSN) &&
						(!m_CashDiscountSwipe.IsCashDiscountSwipe || (m_CashDiscountSwipe.IsCashDiscountSwipe && m_CashDiscountSwipe.IsDebit)))
					{
						// This branch handles PIN debit, and in a cash discount swipe it applies
						// only when the card was judged debit.
						ToggleTaxFields(!QuataTra.Parameters.HideTax);
						ToggleVAC(false);
						if (m_SwipeResult.Amount > 0)
						{
							// Cashback is the device amount minus the sale amount; for example,
							// 60.00 on the device for a 50.00 sale gives 10.00.
							dCashback = m_SwipeResult.Amount - dAmount;
							SetTransactionAmount(dAmount);
							if (!QuataTra.Parameters.DisableCashback && dCashback > 0)
							{
								txtCashback.Text = dCashback.ToString("0.00");
							}
							else if ((m_bProcessingEmv || m_SwipeResult.HasEmvInSigData) && m_SwipeResult.Cashback > 0)
							{
								txtCashback.Text = m_SwipeResult.Cashback.ToString("0.00");
							}
							else
							{
								txtCashback.Clear();
							}
						}
						if (string.IsNullOrEmpty(txtCCName.Text))
						{
							txtCCName.Focus();
						}
						else if (!processingOnlineAuth && QuataTra.Parameters.ProcessOnSwipe && m_strCCType != @"LORVALIN")
						{
							// Processing is queued with BeginInvoke so it starts after this method
							// finishes; LORVALIN is excluded so its promo prompt runs first.
							btnProcess.BeginInvoke(new EventHandler(btnProcess_Click));
						}
						else
						{
							btnProcess.Focus();
						}
					}
					else
					{
						if (m_CashDiscountSwipe.IsCashDiscountSwipe)
						{
							// A cash discount swipe that did not end as PIN debit clears the
							// reader's EMV debit flag.
							m_CardReaderMgr.ClearEmvDebitFlag();
						}
						ToggleTaxFields(!QuataTra.Parameters.HideTax);
						ToggleVAC(true);
						if ((m_bProcessingEmv || m_SwipeResult.HasEmvInSigData) && m_SwipeResult.Cashback > 0)
						{
							txtCashback.Text = m_SwipeResult.Cashback.ToString("0.00");
							lblCashback.Visible = true;
							txtCashback.Visible = true;
						}

						if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
						{
							PromptForTicketTerms();
						}
						else if (m_strCCType == "NorleTra")
						{
							CCTypeChanged();
							if (m_bProcessingEmv || m_SwipeResult.HasEmvInSigData || m_CardReaderMgr.IsIngenicoTeliumTetra)
							{
								// The consent chain starts only when the swiped amount covers a
								// positive promo amount and the device can show prompts. For
								// example, a 500 promo with a 650 swipe qualifies. Setting
								// processingOnlineAuth stops the automatic process click below.
								IxtaNia.CardIdInfo.PromoCode promo = m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string, string>)comboPromoCodes.SelectedItem);
								if (promo != null && promo.Amount > 0 && m_SwipeResult.Amount >= promo.Amount && m_CardReaderMgr.SupportsPinPadPrompts)
								{
									BeginInvoke(new EventHandler(PromptNorleTraConsentEmv));
									processingOnlineAuth = true;
								}
							}
						}
						else if (m_strCCType == "ComenityCapital")
						{
							CCTypeChanged();
						}

						if (!processingOnlineAuth && QuataTra.Parameters.ProcessOnSwipe && !string.IsNullOrEmpty(m_strCCType) && m_strCCType != @"LORVALIN")
						{
							btnProcess.BeginInvoke(new EventHandler(btnProcess_Click));
						}
						else if (txtCCName.Visible && string.IsNullOrEmpty(txtCCName.Text))
						{
							txtCCName.Focus();
						}
						else if (txtCVV2.Visible && string.IsNullOrEmpty(txtCVV2.Text))
						{
							txtCVV2.Focus();
						}
						else
						{
							btnProcess.Focus();
						}
					}
				}   // End if
				else
				{
					MessageBox.Show("Swipe Failed! Please try again.\n\n" + tp.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
			else
			{
				// A failed result leaves no card type, so CCTypeChanged fires if one was set
				// before.
				m_strCCType = null;
			}
			// dAmount may have been replaced above by the device amount for a cash discount or
			// surcharge.
			SetProcessButtonAmount(dAmount);
			if (m_strCCType != origCCType)
			{
				CCTypeChanged();
			}
		}
		/// <summary>
		/// Returns true only when PINREQUIREDLENGTH is present, parses as an integer and is
		/// positive; "4" gives true with length 4, while "0" or a non-number gives false.
		/// </summary>
		private bool GiftCardPINRequired(out int pinLength)
		{
			pinLength = 0;
			if (m_CardTypeLookupResult != null && m_CardTypeLookupResult.ContainsKey("PINREQUIREDLENGTH"))
			{
				if (int.TryParse(m_CardTypeLookupResult["PINREQUIREDLENGTH"], out pinLength))
				{
					if (pinLength > 0)
					{
						return true;
					}
				}
			}
			return false;
		}
		/// <summary>
		/// The PIN is cleared first, so cancelling leaves it null. The prompted flag is set
		/// whatever the outcome, which stops HandleSwipeData from asking again for the same swipe.
		/// </summary>
		private void PromptForGiftCardPIN(int pinLength)
		{
			_giftCardPIN = null;
			using (GiftCardPINPrompt gcp = new GiftCardPINPrompt(pinLength))
			{
				if (gcp.ShowDialog(this) == DialogResult.OK && !string.IsNullOrEmpty(gcp.GiftCardPIN))
				{
					_giftCardPIN = gcp.GiftCardPIN;
				}
			}
			m_giftCardPINPrompted = true;
		}
		/// <summary>
		/// First step of the NorleTra EMV chain: agreement queues the pre-process sale, and a
		/// refusal cancels the EMV transaction on the device and clears the swipe.
		/// </summary>
		protected void PromptNorleTraConsentEmv(object sender, System.EventArgs e)
		{
			if (PromptNorleTraConsent())
			{
				BeginInvoke(new EventHandler(PreProcessEmvNorleTra));
			}
			else
			{
				m_CardReaderMgr.CancelEmv();
				ClearSwipe();
				MessageBox.Show("Customer declined eConsent Terms", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}
		private bool PromptNorleTraConsent()
		{
			bool result;
			string customerSelection;
			// Only the agree result is used; the customer's selection text is discarded.
			m_CardReaderMgr.PromptTermsAgreement(this, NorleTraeConsent, out result, out customerSelection);
			return result;
		}
		/// <summary>
		/// Runs the sale before the promo disclosure, using the merchant credentials from
		/// Parameters and any EMV data from the reader. The process button stays disabled while it
		/// runs. An accepted result is stored in m_preProcessedEmvNorleTra for the disclosure step;
		/// any other result cancels the EMV transaction and shows the result dialog.
		/// </summary>
		protected void PreProcessEmvNorleTra(object sender, System.EventArgs e)
		{
			string errorMessage;
			SecurePostCC pp = new SecurePostCC(QuataTra.Parameters.ATSID,
				QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
			btnProcess.Enabled = false;
			if (!PrepareTransaction(ref pp, out errorMessage))
			{
				m_CardReaderMgr.CancelEmv();
				MessageBox.Show(errorMessage, this.Text, MessageBoxButtons.OK,
					MessageBoxIcon.Stop);
			}
			else
			{
				bool succeeded = false;
				Dictionary<string, string> transInfo = m_CardReaderMgr.GetEmvTransactionData();
				if (transInfo != null)
					pp.SetEmvTransactionData(transInfo);

				Logger.Log("Pre-process EMV NorleTra");
				this.Cursor = Cursors.WaitCursor;
				succeeded = pp.ProcessSale();
				this.Cursor = Cursors.Default;

				// NormalizeResult fills m_Result, which the checks below and the disclosure step
				// read.
				NormalizeResult(ref pp, succeeded);
				if (m_Result.Accepted)
				{
					m_preProcessedEmvNorleTra = pp;
					BeginInvoke(new EventHandler(PromptEmvNorleTraPromoDisclosure));
				}
				else
				{
					m_CardReaderMgr.CancelEmv();
					if (m_Result.Duplicate)
					{
						errorMessage = "Duplicate transaction";
					}
					else if (m_Result.Error)
					{
						errorMessage = m_Result.Detail;
					}
					else
					{
						errorMessage = m_Result.DeclineMessage;
					}
					ClearSwipe();
					ShowSimpleResultDlg();
				}
			}
			btnProcess.Enabled = true;
		}
		/// <summary>
		/// Shows the disclosure terms returned by the pre-process sale. Agreement completes the
		/// stored transaction. Retry queues this method again, so it can repeat until the customer
		/// agrees or chooses another option; any other choice cancels the EMV transaction and
		/// queues the void.
		/// </summary>
		private void PromptEmvNorleTraPromoDisclosure(object sender, System.EventArgs e)
		{
			if (PromptNorleTraPromoDisclosure(m_Result.Terms))
			{
				m_bProcessingEmv = true;
				EndTransaction(ref m_preProcessedEmvNorleTra, true);
			}
			else
			{
				IxtaNia.NorleTra.DisclosureDisagreementDlg dlg =
					new IxtaNia.NorleTra.DisclosureDisagreementDlg();
				DialogResult dlgResult = dlg.ShowDialog(this);
				if (dlgResult == DialogResult.Retry)
				{
					BeginInvoke(new EventHandler(PromptEmvNorleTraPromoDisclosure));
				}
				else
				{
					m_CardReaderMgr.CancelEmv();
					BeginInvoke(new EventHandler(VoidNorleTraPreProcess));
				}
			}
		}
		private bool PromptNorleTraPromoDisclosure(string terms)
		{
			// The terms are passed through the cleanup step before the device shows them.
			terms = CleanupNorleTraPromoDisclosure(terms);
			bool result;
			string customerSelection;
			m_CardReaderMgr.PromptTermsAgreement(this, terms, out result, out customerSelection);
			return result;
		}

		private void ttVAC_CheckedChanged(object sender, EventArgs e)
		{
			// The VAC panel is enabled only while the checkbox is checked, and the card fields are
			// then updated to match.
			vacPanel.Enabled = ttVAC.Checked;
			UpdateCCFields();
		}
	}
}
