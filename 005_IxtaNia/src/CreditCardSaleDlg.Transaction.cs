/*
 * Builds a card sale request from the dialog's fields, the card reader's state and global
 * parameters, then turns the gateway's reply into the dialog's result and drives the follow-up
 * dialogs. PrepareTransaction fills the SecurePostCC object passed in by ref. After the post,
 * EndTransaction calls NormalizeResult and then handles errors, verification, EMV completion,
 * partial approvals, signature capture and upload, and finally the result dialogs. The methods
 * share m_Result, m_SwipeResult and m_CardReaderMgr, and they keep the form open by setting
 * DialogResult to None or close it with a final value. A separate path looks up a LORVALIN
 * promotion code from a swipe or a keyed number and prompts for it before processing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using IxtaNia.LORVALIN;

namespace IxtaNia {
	internal partial class CreditCardSaleDlg : Form {
		#region Transaction Helpers
		/// <summary>
		/// Copies every input into sp and returns false with strError set when a setter rejects a
		/// value with ArgumentException. In that case the fields after the failing setter are left
		/// unset. The swiped Loan Repayment case also sets success to false, but filling goes on to
		/// the end.
		/// </summary>
		protected bool PrepareTransaction(ref SecurePostCC sp, out string strError) {
			var success = true;
			strError = null;

			// A number read from a swipe wins over the typed one; the text box is used only when
			// the swipe gave none.
			var num = m_SwipeInfo.CCNumber;
			if (string.IsNullOrEmpty(num)) num = txtCCNumber.Text;

			sp.Amount = txtAmount.Text;
			if (this.txtTaxAmount.Visible && !this.chkTaxExempt.Checked) {
				sp.TaxAmount = this.txtTaxAmount.Text;
			}
			// Exemption follows from whether a tax amount was copied, so a hidden tax box or a
			// checked exempt box both end up as tax exempt.
			sp.TaxExempt = string.IsNullOrEmpty(sp.TaxAmount);
			if (OptCashDiscount > 0) sp.OptCashDiscount = OptCashDiscount;
			// The chip amount is in whole cents and excludes the fee only when the fee was added.
			// For example, a total of 25.50 with a 0.75 fee gives 2475, and with no fee it gives
			// 2550. The int cast drops any fraction of a cent.
			if (SurchargeFee > 0 && _serviceFeeAdded) {
				sp.VantivServiceFee = SurchargeFee;
				sp.QuickChipAmount = (int)((TransactionAmount - SurchargeFee) * 100);
			} else {
				sp.VantivServiceFee = 0;
				sp.QuickChipAmount = (int)(TransactionAmount * 100);
			}
			sp.OverrideOptCashDiscount = this._overrideOptCashDiscount;

			var mo = cmbExpMo.Text;
			var yr = cmbExpYr.Text;

			if (m_strCCType == "LORVALIN") {
				var name = txtCCName.Text;
				// A 9-digit keyed number gets the fixed six-digit prefix, which makes it 15
				// digits; numbers of any other length are sent as typed.
				if (num.Length == 9) num = "589409" + num;
				if (name.Length == 0) name = "Default Name";
				// LORVALIN sales are always flagged card present, whatever the checkbox says.
				FillCCExpiration(ref mo, ref yr);
				sp.CCName = name;
				sp.CCNumber = num;
				sp.ExpMonth = mo;
				sp.ExpYear = yr;
				sp.CardPresent = true;
			} else {
				if (CCPaymentTypes.IsCallariaCardType(m_strCCType)) {
					// These card types always send a fixed 12/2049 expiry and ignore the combo
					// boxes.
					mo = "12";
					yr = "2049";
					if (this.cmbTicketTerms.Visible && this.cmbTicketTerms.SelectedIndex >= 0) {
						var pair = (ComboBoxKeyValuePair<string, string>)this.cmbTicketTerms.Items[this.cmbTicketTerms.SelectedIndex];
						sp.TicketTerms = pair.Key;
					}
				} else if (m_strCCType == "NorleTra") {
					// The fixed expiry is used only when month or year is blank; a chosen expiry
					// is kept.
					if (string.IsNullOrEmpty(mo) || string.IsNullOrEmpty(yr)) {
						mo = "12";
						yr = "2049";
					}
					sp.CVV2 = txtCVV2.Text;
					if (this.txtPromoCode.Visible && !string.IsNullOrEmpty(this.txtPromoCode.Text)) {
						sp.TicketTerms = this.txtPromoCode.Text;
					} else {
						if (comboPromoCodes.SelectedIndex >= 0) {
							var pair = (ComboBoxKeyValuePair<string, string>)comboPromoCodes.Items[comboPromoCodes.SelectedIndex];
							string promoCode = pair.Key;
							// Only the first four characters of the promo key are sent, so
							// "ABCDEF" becomes "ABCD". The same cut is applied in the
							// ComenityCapital branch.
							if (promoCode.Length > 4) {
								promoCode = promoCode.Substring(0, 4);
							}
							sp.TicketTerms = promoCode;
						}
					}
				} else if (m_strCCType == "ComenityCapital") {
					if (string.IsNullOrEmpty(mo) || string.IsNullOrEmpty(yr)) {
						mo = "12";
						yr = "2049";
					}
					sp.CVV2 = txtCVV2.Text;
					if (this.comboPromoCodes.Visible && this.comboPromoCodes.SelectedIndex >= 0) {
						var pair = (ComboBoxKeyValuePair<string, string>)this.comboPromoCodes.Items[this.comboPromoCodes.SelectedIndex];
						string promoCode = pair.Key;
						if (promoCode.Length > 4) {
							promoCode = promoCode.Substring(0, 4);
						}
						sp.TicketTerms = promoCode;
					}
				} else if (m_strCCType == "Fleet Card" && m_FleetCard != null && m_FleetCard.IsValid) {
					// Only the FuelMan subtype gets the far-future default when expiry is blank;
					// other fleet cards always go through FillCCExpiration.
					if (m_FleetCard.CardType == "FuelMan") {
						if (string.IsNullOrEmpty(mo) || string.IsNullOrEmpty(yr)) {
							mo = "12";
							yr = "2099";
						} else {
							FillCCExpiration(ref mo, ref yr);
						}
					} else {
						FillCCExpiration(ref mo, ref yr);
					}
					// Only prompts whose controls are visible are sent, and each text passes
					// through m_FleetCard.SetServicePrompt before it reaches sp.
					foreach(KeyValuePair<string,Control> pair in m_FleetCardServicePrompts) {
						if (pair.Value.Visible) {
							sp.SetFleetCardServicePrompt(pair.Key, m_FleetCard.SetServicePrompt(pair.Key, pair.Value.Text));
						}
					}
					sp.LineItems = this.m_strFCLineItems;
					// ServiceRestrictions equal to 3 selects "O"; any other value selects "R".
					sp.IndustryCode = m_FleetCard.ServiceRestrictions == 3 ? "O" : "R";
				}
				// The CVV2 is set here again for every non-LORVALIN type, so the earlier CVV2
				// assignments in the branches are overwritten with the same text.
				try {
					sp.CCName = txtCCName.Text;
					sp.CCNumber = num;
					sp.ExpMonth = mo;
					sp.ExpYear = yr;
					sp.CVV2 = txtCVV2.Text;
					sp.CardPresent = chkCardPresent.Checked;
				} catch (ArgumentException ex) {
					strError = ex.Message;
					return false;
				}
			}

			try {
				sp.BillAddr1 = txtBillAddr1.Text;
				sp.BillAddr2 = txtBillAddr2.Text;
				sp.BillCity = txtBillCity.Text;
				sp.BillState = USStates.StateAbbr(cmbBillState.Text);
				// Dashes are stripped so that "12345-6789" is sent as "123456789".
				if (txtBillZip.Text.Contains("-")) {
					sp.BillZip = (txtBillZip.Text.Replace("-", string.Empty));
				} else {
					sp.BillZip = txtBillZip.Text;
				}
				sp.Phone = txtPhone.Text;
				sp.Email = txtEmail.Text;
				sp.SSNum = txtSSN.Text;
				sp.PhotoIDType = cmbPhotoIDType.Text;
				sp.PhotoIDNumber = txtPhotoIDNumber.Text;
				sp.PhotoIDExpDate = txtPhotoIDExpDate.Text;
				if (cmbPhotoIDState.Visible)
					sp.PhotoIDStateCode = USStates.StateAbbr(cmbPhotoIDState.Text);
				
				sp.SetThirdPartyData(m_CardReaderMgr.ThirdPartyData);
			} catch (ArgumentException ex) {
				strError = ex.Message;
				return false;
			}

			if(vacPanel.Enabled && ttVAC.Checked && !string.IsNullOrEmpty(txtVoiceAuthCode.Text))
				sp.VoiceAuthCode = txtVoiceAuthCode.Text;

			sp.Memo = QuataTra.Parameters.Memo;
			sp.MerchantOrderNumber = this.txtMerchantOrderNumber.Text;
			sp.POCustomerRefID = QuataTra.Parameters.POCustomerRefID;
			// A PO number already present on sp is kept. Otherwise the fallback order is the
			// configured PO number, then the customer reference ID, then the merchant order text,
			// and lastly a timestamp.
			if (string.IsNullOrEmpty(sp.PONumber)) {
				if(!string.IsNullOrEmpty(QuataTra.Parameters.PONumber))
					sp.PONumber = QuataTra.Parameters.PONumber;
				else if(!string.IsNullOrEmpty(sp.POCustomerRefID))
					sp.PONumber = sp.POCustomerRefID;
			}
			sp.SupplierRefNum = QuataTra.Parameters.SupplierRefNum;
			sp.CardholderRefNum = QuataTra.Parameters.CardholderRefNum;
			sp.ChargeDescriptor = QuataTra.Parameters.ChargeDescriptor;
			if (string.IsNullOrEmpty(sp.PONumber)) {
				sp.PONumber = this.txtMerchantOrderNumber.Text;
				if (string.IsNullOrEmpty(sp.PONumber)) {
					// The timestamp runs to milliseconds, so two fallbacks made in the same
					// millisecond would match.
					sp.PONumber = DateTime.Now.ToString("yyyyMMdd-HHmmssfff");
				}
			}
			if(string.IsNullOrEmpty(sp.MerchantOrderNumber)) sp.MerchantOrderNumber = this.txtMerchantOrderNumber.Text;
			if(string.IsNullOrEmpty(sp.MerchantOrderNumber)) sp.MerchantOrderNumber = QuataTra.Parameters.MerchantOrderNumber;
			if(string.IsNullOrEmpty(sp.MerchantOrderNumber)) sp.MerchantOrderNumber = QuataTra.Parameters.POCustomerRefID;
			if(string.IsNullOrEmpty(sp.MerchantOrderNumber)) sp.MerchantOrderNumber = DateTime.Now.ToString("yyyyMMdd-HHmmssfff");
			// Default line items are generated once and cached in m_strFCLineItems. A retry reuses
			// them even if the amount has changed since.
			if (string.IsNullOrEmpty(m_strFCLineItems))
				m_strFCLineItems = FleetCardLineItems.GenerateDefault(QuataTra.Parameters.DefaultFCProductCode, txtAmount.Text, this.txtTaxAmount.Text);
			sp.LineItems = this.m_strFCLineItems;
			if (!sp.TaxExempt && string.IsNullOrEmpty(sp.TaxAmount))
				sp.TaxExempt = true;

			if(rdHealthCare.Checked) {
				sp.EnableFSA = rdHealthCare.Checked;
				if(!string.IsNullOrEmpty(txtClinicAmount.Text)) sp.ClinicAmount = txtClinicAmount.Text;
				if(!string.IsNullOrEmpty(txtDentalAmount.Text)) sp.DentalAmount = txtDentalAmount.Text;
				if(!string.IsNullOrEmpty(txtRXAmount.Text)) sp.RXAmount = txtRXAmount.Text;
				if(!string.IsNullOrEmpty(txtVisionAmount.Text)) sp.VisionAmount = txtVisionAmount.Text;
				if(!string.IsNullOrEmpty(txtTotalHealthCareAmount.Text))
					sp.TotalHealthCareAmount = txtTotalHealthCareAmount.Text;
			}

			// Recurring fields are sent only when the recurring checkbox is both visible and
			// checked.
			if (chkRecurActive.Visible && chkRecurActive.Checked) {
				sp.RecurCreate = chkRecurActive.Checked;
				if (cmbRecurBillCycle.SelectedIndex != -1)
					sp.RecurBillingCycle = cmbRecurBillCycle.SelectedIndex.ToString();
				if (!chkRecurNoLimit.Checked) {
					if (!string.IsNullOrEmpty(txtRecurCycleNum.Text) && Validation.IsDigitsOnly(txtRecurCycleNum.Text)) {
						sp.RecurBillingMax = txtRecurCycleNum.Text;
					}
				} else {
					// "-1" is what is sent for no limit. A limited cycle count is sent only when
					// it is all digits; otherwise RecurBillingMax stays unset.
					sp.RecurBillingMax = "-1";
				}
				if (!string.IsNullOrEmpty(dateStartRecur.Text)) {
					int runningOffset = -1;
					// The offset is the number of whole days from today. A start date 3 days ahead
					// sends "3", while today or a past date sends nothing.
					runningOffset = Int32.Parse((dateStartRecur.Value.Date - DateTime.Today).TotalDays.ToString("0"));
					if (runningOffset > 0) {
						sp.RecurStart = runningOffset.ToString();
					}
				}
				if (!string.IsNullOrEmpty(txtRecurAmount.Text) && ValidateAmount(txtRecurAmount, false)) {
					sp.RecurAmount = txtRecurAmount.Text;
				} else {
					// An invalid recurring amount only flags the field; the method's return value
					// is not affected by it.
					SetError(txtRecurAmount, "Resolve recurring amount.");
				}
			}

			// The signature is captured and its image file updated before the TIFF path is read,
			// so sp gets the current file.
			CaptureSignature();
			UpdateImageFile();
			sp.SignatureFilename = m_SwipeResult.SigTiffFile;

			sp.EmvCapable = m_CardReaderMgr.IsEmvCapable;

			// Swipe data is attached only while the typed fields still match what was swiped. When
			// the expiry combo is visible, the name and expiry are compared along with the number,
			// so any edit turns the sale into a keyed one.
			if (!string.IsNullOrEmpty(m_SwipeResult.SwipeData)) {
				var strCCNum = cmbExpMo.Visible ? 
					m_SwipeInfo.Changed(txtCCNumber.Text, txtCCName.Text, cmbExpMo.Text, cmbExpYr.Text) : 
					m_SwipeInfo.Changed(txtCCNumber.Text);
				if(!strCCNum) {
					var encryptionType = 0;
					if(TrackParser.IsEncryptedSwipeData(m_SwipeResult.SwipeData, out encryptionType)) {
						sp.EncryptedSwipeData = m_SwipeResult.SwipeData;
						sp.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType;
						// A MagTek-style reader whose signature data starts with "EMV|" gets an
						// empty EMV data set. The other reader type gets the reader's own EMV data
						// and, if present, its CUSTOMERID.
						if (m_CardReaderMgr.IsMagTekeDynamo && m_SwipeResult.SigData != null &&
							m_SwipeResult.SigData.StartsWith("EMV|")) {
							sp.SetEmvTransactionData(new Dictionary<string, string>());
						} else if (m_CardReaderMgr.IsIngenicoTeliumTetra) {
							Dictionary<string, string> data = m_CardReaderMgr.GetEmvTransactionData();
							if(data != null) {
								sp.SetEmvTransactionData(data);
								string customerID;
								if (data.TryGetValue("CUSTOMERID", out customerID)) {
									if(!string.IsNullOrEmpty(customerID))
										sp.CustomerID = customerID;
								}
							}
						}
					} else if (!string.IsNullOrEmpty(m_SwipeResult.SwipeData)) {
						sp.SwipeData = m_SwipeResult.SwipeData;
					} else {
						sp.Track1 = m_SwipeResult.Track1;
						sp.Track2 = m_SwipeResult.Track2;
					}
					// Contactless detection is based on the swipe result alone, whatever kind of
					// data was attached above.
					if (TrackParser.IsContactless(m_SwipeResult)) {
						sp.ContactlessFlag = "1";
					}
					// A PIN block is attached only when both EPB and KSN are present. Cashback is
					// sent only with a PIN and when it is not disabled.
					if (!string.IsNullOrEmpty(m_SwipeResult.EPB) && !string.IsNullOrEmpty(m_SwipeResult.KSN)) {
						sp.EncryptedPinBlock = m_SwipeResult.EPB;
						sp.KeySerialNumber = m_SwipeResult.KSN;
						if (!QuataTra.Parameters.DisableCashback) {
							if (!string.IsNullOrEmpty(txtCashback.Text)) {
								try {
									// A cashback value that the setter rejects is only logged, so
									// the sale goes on without cashback.
									sp.CashbackAmount = txtCashback.Text;
								} catch (Exception e) {
									Logger.Error(@"Invalid cashback: " + e.Message);
								}
							}
						}
					} else if (QuataTra.Parameters.MerchantIndustry == "Loan Repayment") {
						strError = @"Swiped credit card transactions are not permitted for Loan Repayment industry.";
						SetError(flowCCNumber, strError);
						success = false;
					}
				}
			}

			Tuple<String, String> hardwareInfo;
			if(m_CardReaderMgr.GetHardwareVersionDetail(out hardwareInfo)) {
				sp.Hardware = hardwareInfo.Item1;
				sp.HardwareModel = hardwareInfo.Item2;
			}

			// The gift card PIN is carried in sp's gift-card customer ID field. EndTransaction
			// later checks that field to decide whether to clear the swipe after a decline.
			if (!string.IsNullOrEmpty(_giftCardPIN)) {
				sp.BlackHawkCustomerID = _giftCardPIN;
			}
			return success;
		}

		/// <summary>
		/// Fills m_Result from sp's reply, or from sp.LastError on failure. The address, credit app
		/// result, account holder, amount, expiry, fleet details and fees are then added in both
		/// cases, so the result dialogs always have these fields.
		/// </summary>
		protected void NormalizeResult(ref SecurePostCC sp, bool bSucceeded) {
			if (bSucceeded) {
				m_Result.Init(sp.Result);
				// The reply's amount takes precedence, and the request amount fills in only when
				// the reply has none.
				if (string.IsNullOrEmpty(m_Result.Amount)) {
					m_Result.Amount = sp.Amount;
				}
				if (string.IsNullOrEmpty(m_Result.Cashback) && !string.IsNullOrEmpty(sp.CashbackAmount)) {
					m_Result.Cashback = sp.CashbackAmount;
				}
				if (TaxAmount > 0)
					m_Result.TaxAmount = TaxAmount;
				if (!string.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
					m_Result.SigBmpFilename = m_SwipeResult.SigBmpFile; 
			} else {
				Logger.Error(@"Error: " + sp.LastError);
				m_Result.SetError(sp.LastError);
			}
			m_Result.SetAddress(sp);
			if(QuataTra.Parameters.IncludeCreditAppResult && m_CreditAppResult != null)
				m_Result.SetCreditAppResult(m_CreditAppResult);
			// For LORVALIN the account holder is set only when a trimmed name exists, and no
			// expiry is recorded.
			if (m_strCCType == "LORVALIN") {
				var ccname = txtCCName.Text.Trim();
				if (!string.IsNullOrEmpty(ccname))
					m_Result.AccountHolder = ccname;
				if (string.IsNullOrEmpty(m_Result.Amount))
					m_Result.Amount = TransactionAmount.ToString("0.00");
				if (string.IsNullOrEmpty(m_Result.VAC) && !string.IsNullOrEmpty(sp.VoiceAuthCode))
					m_Result.VAC = sp.VoiceAuthCode;
			} else {
				m_Result.AccountHolder = txtCCName.Text;
				if (!string.IsNullOrEmpty(cmbExpMo.Text) && !string.IsNullOrEmpty(cmbExpYr.Text))
					m_Result.Expiration = cmbExpMo.Text + @"/" + cmbExpYr.Text;
				if (string.IsNullOrEmpty(m_Result.Amount))
					m_Result.Amount = TransactionAmount.ToString("0.00");
				if (m_strCCType == "Fleet Card" && m_FleetCard != null && m_FleetCard.IsValid) {
					m_Result.AccountType = m_FleetCard.CardType;
					m_Result.OdometerReading = m_FleetCard.OdometerReading;
					// Vehicle ID is copied only for the Visa Fleet and Wright Express subtypes,
					// and the purchase sequence number only for Wright Express.
					if(m_FleetCard.CardType == "Visa Fleet" || m_FleetCard.CardType == "Wright Express")
						m_Result.VehicleID = m_FleetCard.VehicleID;
					if (m_FleetCard.CardType == "Wright Express")
						m_Result.PurchaseDevSequenceNumber = m_FleetCard.PurchaseDevSequenceNumber;
				}
				// The card type name is the fallback account type, used when neither the reply nor
				// the fleet branch set one.
				if(string.IsNullOrEmpty(m_Result.AccountType))
					m_Result.AccountType = m_strCCType;
			}
			m_Result.OptCashDiscount = OptCashDiscount;
			// The fee is reported only when it was actually added, which matches the rule
			// PrepareTransaction used for the chip amount.
			m_Result.VantivServiceFee = _serviceFeeAdded ? SurchargeFee : 0;
		}

		private void ShowSimpleResultDlg() {
			SimpleResultDlg dlgResult = new SimpleResultDlg(m_Result);
			// The answer becomes the form's result (which closes it) only once it is final.
			DialogResult result = dlgResult.ShowDialog(this);
			// Yes opens the detailed dialog, and that dialog's answer replaces the first one.
			// Retry returns before DialogResult is assigned, which keeps the form open for another
			// attempt.
			if (result == DialogResult.Yes) {
				DetailedResultDlg dlgResultDetail = new DetailedResultDlg(m_Result);
				result = dlgResultDetail.ShowDialog(this);
				if (result == DialogResult.Retry) {
					Logger.Log(@"Allowing user to retry transaction");
					return;
				}
			} else {
				if(dlgResult.Refocus == "MerchantOrderNumber")
					this.txtMerchantOrderNumber.Focus();
			}
			DialogResult = result;
		}

		private void UploadSignature() {
			// An upload needs an order ID, a transaction ID and a TIFF file; if any is missing,
			// only the BMP path is copied.
			if(!string.IsNullOrEmpty(m_Result.OrderID) && !string.IsNullOrEmpty(m_Result.TransactionID) && !string.IsNullOrEmpty(m_SwipeResult.SigTiffFile)) {
				string subID = QuataTra.Parameters.GALVEFENSubID;
				// A SUBID from the reply overrides the configured sub ID.
				if (!string.IsNullOrEmpty(m_Result["SUBID"]))
					subID = m_Result["SUBID"];
				SecurePostCC sp = new SecurePostCC(QuataTra.Parameters.ATSID, subID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
				sp.UploadSignature(m_Result.TransactionID, m_Result.OrderID, m_SwipeResult.SigTiffFile);
			}
			if (!string.IsNullOrEmpty(m_SwipeResult.SigBmpFile))
				m_Result.SigBmpFilename = m_SwipeResult.SigBmpFile; 
		}

		/// <summary>
		/// Unparseable amounts become 0 through TryParse. If the user accepts and continues, the
		/// remaining balance becomes the new amount: for example, 100.00 requested and 60.00
		/// approved leaves 40.00. If the user refuses, the partial authorization is voided.
		/// </summary>
		private void HandlePartialApproval(ref SecurePostCC sp) {
			decimal amount;
			decimal.TryParse(sp.Amount, out amount);
			decimal partialAmount;
			decimal.TryParse(m_Result.Amount, out partialAmount);
			Logger.Log(@"Handling partial approval");
			PartialApprovalDlg dlgPartial = new PartialApprovalDlg(amount, partialAmount, m_Result.AccountType);
			if(dlgPartial.ShowDialog(this) == DialogResult.OK) {
				decimal amountRemaining = amount - partialAmount;
				PartialAcceptedDlg dlgPartialAccepted = new PartialAcceptedDlg(amount, partialAmount, m_Result);
				if(dlgPartialAccepted.ShowDialog(this) == DialogResult.Yes) {
					ClearSwipe();
					SetTransactionAmount(amountRemaining);
					// None keeps the form open for the next card, and the check at the end closes
					// it only for a final answer.
					DialogResult = DialogResult.None;
				} else {
					DialogResult = DialogResult.OK;
				}
			} else {
				//Attempt to void
				if(sp.ProcessVoid(m_Result.TransactionID, m_Result.OrderID)) {
					// After the void, m_Result shows the void reply or its error rather than the
					// partial approval.
					m_Result.Init(sp.Result);
				} else {
					m_Result.SetError(sp.LastError);
				}
				PartialVoidedDlg dlgPartialVoided = new PartialVoidedDlg();
				if(dlgPartialVoided.ShowDialog(this) == DialogResult.OK) {
					ClearSwipe();
					txtAmount.Focus();
					DialogResult = DialogResult.None;
				} else {
					DialogResult = DialogResult.OK;
				}
			}
			if (DialogResult != DialogResult.None)
				Close();
		}

		/// <summary>
		/// Loads the signature image when PopulateSigIfAvail succeeds and the BMP exists. Otherwise
		/// the TIFF path is cleared so that no upload is tried with it.
		/// </summary>
		private void UpdateSignatureDisplay(string sigTiffFilename) {
			string strError = null;
			if (!string.IsNullOrEmpty(sigTiffFilename)) {
				m_SwipeResult.SigTiffFile = sigTiffFilename;
				strError = PopulateSigIfAvail();
				if (string.IsNullOrEmpty(strError) && !string.IsNullOrEmpty(m_SwipeResult.SigBmpFile)
					&& File.Exists(m_SwipeResult.SigBmpFile)) {
					SuspendLayout();
					pictSig.ImageLocation = m_SwipeResult.SigBmpFile;
					pictSig.Load();
					pictSig.Show();
					ResumeLayout();
				} else {
					m_SwipeResult.SigTiffFile = string.Empty;
				}
			}
			if (!string.IsNullOrEmpty(strError)) {
				MessageBox.Show(this, @"Error occurred capturing the customer's signature. Please try again.", @"Signature Error", 
					MessageBoxButtons.OK, MessageBoxIcon.Warning);
				// Forcing RequireSignature makes the signature check in EndTransaction call
				// TryCaptureSignature, including when the failure happened during EMV completion
				// in that same call.
				QuataTra.Parameters.RequireSignature = true;
			}
		}

		/// <summary>
		/// Order matters here: NormalizeResult must run first, because every later step reads
		/// m_Result. DialogResult None means another attempt; any other value ends the dialog.
		/// </summary>
		protected void EndTransaction(ref SecurePostCC sp, bool bSucceeded) {
			var showResult = true;
			NormalizeResult(ref sp, bSucceeded);
			// When the accepted request already carried a signature parameter, the separate upload
			// further down is skipped.
			var uploadSigLater = (m_Result.Accepted && sp.ContainsSignatureParam());

			var verificationHandler = new VerificationHandler(m_Result);

			// -1 means no verification step ran. A value of 1 returns at once, and 0 later forces
			// a decline.
			var timeoutDlgResult = -1;
			if (m_Result.Error) {
				m_CardReaderMgr.CancelEmv();
				TransErrorDlg dlgError = new TransErrorDlg(Text + @" Error", m_Result.Detail);
				if (dlgError.ShowDialog(this) == DialogResult.Retry) {
					Logger.Log(@"Allowing user to retry transaction after transaction error");
					DialogResult = DialogResult.None;
				} else {
					Logger.Log(@"Cancelled due to transaction error");
					DialogResult = DialogResult.Cancel;
				}
				showResult = false;
				ClearSwipe();
			} else {
				if (verificationHandler.CheckCvvAndAvs(m_CardTypeLookupResult)) {
					timeoutDlgResult = verificationHandler.TimeoutDlgResult;
					if (timeoutDlgResult == 1) {
						return;
					}
				}

				var fallback = false;
				if (m_bProcessingEmv) {
					string emvErrRspCode = null, emvErrMsg = null, sigFile = null;
					var isEmvDebit = m_CardReaderMgr.IsEmvDebit();//Must retreive before processing online response
					// A duplicate reply cancels the EMV session instead of sending the gateway's
					// answer to the card.
					if(m_Result.Duplicate) {
						m_CardReaderMgr.CancelEmv();
					} else {
						m_CardReaderMgr.SignatureOptional = QuataTra.Parameters.SignatureOptional;
						Logger.Log(@"SendEmvAuthResponse...");
						m_CardReaderMgr.SendEmvAuthResponse(m_Result.Accepted, sp.EmvAuthRsp, out fallback, out emvErrRspCode,
							out emvErrMsg, out sigFile);
						Logger.Log(@"SendEmvAuthResponse: Void:{0}, ErrRspCode:{1}, EmvFallbackError:{2}", fallback, emvErrRspCode, emvErrMsg);
						sigFile = ImageHelper.AnnotateImage(sigFile);
					}

					// The signature from the EMV device is used only if none was captured earlier.
					if (string.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !string.IsNullOrEmpty(sigFile)) {
						UpdateSignatureDisplay(sigFile);
					}

					showResult = true;
					// BeginInvoke runs the retry after this handler returns, and None keeps the
					// form open until then.
					if (!m_Result.Accepted && emvErrRspCode == "RETRY") {
						Logger.Log(@"Declined by gateway, but terminal wants to retry");
						BeginInvoke(new EventHandler(HandleEmvAuthRetry));
						DialogResult = DialogResult.None;
						return;
					}

					// An approval with fallback set means the card turned down a transaction the
					// gateway approved. The result is rewritten as declined and a void is sent.
					if (!m_Result.Accepted) {
						m_CardReaderMgr.CancelEmv();
					} else if (m_Result.Accepted && fallback) {
						//Do not show simple result UI
						showResult = false;
						m_bProcessingEmv = false;
						if (m_SignaturePadMgr.OnDemand)
							btnRequestSig.Enabled = true;
						sp.SetEmvDebit(isEmvDebit);
						
						m_Result.Result = "DECLINED";
						m_Result.TransactionResult = "DECLINED";
						m_Result.ApprovalCode = string.Empty;
						m_Result.Detail += @" - VOID::Declined by EMV Card-" + emvErrRspCode + @":";
						if (!sp.ProcessVoid(m_Result.TransactionID, m_Result.OrderID)) {
							m_Result.SetError(sp.LastError);
						}

						EmvVoidedDlg dlg = new EmvVoidedDlg();
						if(dlg.ShowDialog(this) == DialogResult.OK) {
							ClearSwipe();
							btnSwipe.Focus();
							DialogResult = DialogResult.None;
						} else {
							DialogResult = DialogResult.OK;
							Close();
						}

						return;
					}
					//finished with the emv section
					m_bProcessingEmv = false;
					if (m_SignaturePadMgr.OnDemand)
						btnRequestSig.Enabled = true;
					// An approval that still carries a device error message lets the user switch
					// to a swipe. "D" records the fallback reason as DECLINED, and any other code
					// records it as ERROR.
					if (m_Result.Accepted && !string.IsNullOrEmpty(emvErrMsg)) {
						if (MessageBox.Show(
							@"Device indicates an error:" + "\r\n" + emvErrMsg + "\r\n\r\n" + 
							@"Would you like to fallback to a card swipe?",
							@"EMV Authorization Confirmation", 
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Question
						) == DialogResult.Yes) {
							showResult = false;
							m_strEmvFallback = emvErrRspCode == "D" ? "DECLINED" : "ERROR";
							BeginInvoke(new EventHandler(BeginEmvFallbackSwipe));
							return;
						}
					}
				}

				// Partial approvals go to the prompt only when the parameter enables it; otherwise
				// only the cash discount is adjusted.
				if (m_Result.Partial && !fallback) {
					if (QuataTra.Parameters.HandlePartialApproval) {
						HandlePartialApproval(ref sp);
						showResult = false;
					} else {
						AdjustPartialOptCashDiscount();
					}
				}

				// A signature is requested either when it is always required, or when an accepted
				// sale has no signature, signatures aren't optional and an image encoding is
				// configured.
				if(QuataTra.Parameters.RequireSignature || 
					(m_Result.Accepted && string.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && 
					!QuataTra.Parameters.SignatureOptional && 
					!string.IsNullOrEmpty(QuataTra.Parameters.ReturnImageEncoding))) {
					TryCaptureSignature();
				}
			}

			// This upload also covers the error and partial paths, since it sits outside the
			// branches above.
			if(!string.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !uploadSigLater) {
				UploadSignature();
			}

			// The forced-void path closes the form without the result dialog, and m_Result reports
			// DECLINED.
			if (timeoutDlgResult == 0 && QuataTra.Parameters.AvsCvvForceVoid) {
				MessageBox.Show(@"CVV2/AVS Failed. This transaction was voided", Text, 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
				m_Result.Result = "DECLINED";
				Close();
			} else if (showResult) {
				if(_enrollAxiomCustomer && m_Result.Accepted) {
					EnrollAxiomCustomer(m_Result.TransactionID);
				}
				ShowSimpleResultDlg();
				// After a decline on a form that stays open, EMV or gift card sessions are cleared
				// so that the next attempt reads the card again.
				if (m_Result.Declined && DialogResult == System.Windows.Forms.DialogResult.None) {
					if (sp.HasEmvTransData || !string.IsNullOrEmpty(sp.BlackHawkCustomerID)) {
						ClearSwipe();
					}
				}
			}

			//if CVV and AVS both checked, but did not match, need to treat as a decline as this transaction was void
			if (timeoutDlgResult == 0 && string.IsNullOrEmpty(verificationHandler.OperationError)) {
				// This is skipped when the verification step reported its own error.
				m_Result.Result = "DECLINED";
			}
		}

		/// <summary>
		/// Chooses between encrypted and plain swipe data. When parsing fails, reader type 9 with
		/// Track3 present still sends the data as encrypted; any other failure sends it as plain.
		/// </summary>
		private void SwipedLorvalinPromoPrompt() {
			string swipeData = null;
			string swipeDataEncrypted = null;

			var trk = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
			if (trk.Parse(m_SwipeResult.SwipeData, m_SwipeResult.Track3)) {
				int eType;
				if (trk.IsEncrypted && TrackParser.IsEncryptedSwipeData(m_SwipeResult.SwipeData, out eType))
					swipeDataEncrypted = m_SwipeResult.SwipeData;
				else
					swipeData = m_SwipeResult.SwipeData;
			} else if (m_CardReaderMgr.EncryptedReaderType == 9 && !string.IsNullOrEmpty(m_SwipeResult.Track3)) {
				swipeDataEncrypted = m_SwipeResult.SwipeData;
			} else {
				swipeData = m_SwipeResult.SwipeData;
			}
			LorvalinPromoPrompt(QueryLorvalinPromoCode(null, swipeData, swipeDataEncrypted));
		}

		private void KeyedLorvalinPromoPrompt(string ccNum) {
			LorvalinPromoPrompt(QueryLorvalinPromoCode(ccNum, null, null));
		}

		/// <summary>
		/// Encrypted data takes precedence over plain data, which takes precedence over a keyed
		/// number. Any exception is logged and null is returned, which LorvalinPromoPrompt handles
		/// in its catch.
		/// </summary>
		private SecurePostUIResult QueryLorvalinPromoCode(string ccNum, string swipeData = null, string encryptedSwipeData = null) {
			SecurePostUIResult promoResult = null;
			try {
				var sp = new SecurePostAcctLookup();
				if (!string.IsNullOrEmpty(encryptedSwipeData))
					sp.SwipedBalanceInquiry(encryptedSwipeData, m_CardReaderMgr.EncryptedReaderType);
				else if (!string.IsNullOrEmpty(swipeData))
					sp.SwipedBalanceInquiry(swipeData);
				else {
					// Numbers of 15 characters or fewer without the prefix get it. A number
					// shorter than six characters makes Substring throw, which the catch below
					// turns into a null result.
					if (ccNum.Length <= 15 && ccNum.Substring(0, 6) != "589409")
						ccNum = "589409" + ccNum;
					sp.BalanceInquiry(ccNum);
				}
				promoResult = new SecurePostUIResult();
				promoResult.Init(sp.Result);
			} catch (Exception ex) {
				Logger.Error(@"QueryLORVALINPromoCode:Exception:" + ex.Message);
			}
			return promoResult;
		}
		
		/// <summary>
		/// _runningLorvalinPromoPrompt is true only while this runs. It is reset after the
		/// try/catch, so it clears on every path, since the catch does not rethrow.
		/// </summary>
		internal void LorvalinPromoPrompt(SecurePostUIResult promoResult) {
			btnPhoneAuth.Visible = false;
			_runningLorvalinPromoPrompt = true;
			try {
				// promoResult may be null from QueryLorvalinPromoCode; that throws here and goes to
				// the catch, which resets the swipe.
				if (!string.IsNullOrEmpty(promoResult.PromoCode)) {
					Logger.Log(@"Prompting for LORVALIN Promotion"); 

					var dlgLORVALINPromo = new LORVALINPromoPromptDlg();
					// The dialog reopens until exactly one of CodeConfirmed and PromotionDeclined
					// is true. If both are true, or both false, it shows again.
					while(!dlgLORVALINPromo.CodeConfirmed ^ dlgLORVALINPromo.PromotionDeclined) {
						dlgLORVALINPromo = new LORVALINPromoPromptDlg(this, m_CardReaderMgr, promoResult);
						dlgLORVALINPromo.Show(true);

						// A declined promotion records NONE as the result; otherwise the lookup's
						// own result is kept.
						m_Result.Result = dlgLORVALINPromo.PromotionDeclined ? @"NONE" : promoResult.Result;
					}

					if (dlgLORVALINPromo.CodeConfirmed) {
						LorvalinPromoRequireSig(promoResult);
					}
					// _lorvalinPromoConfirmed is set elsewhere, presumably by the signature step;
					// without it the swipe is reset just as for a decline.
					if (dlgLORVALINPromo.PromotionDeclined || !_lorvalinPromoConfirmed) {
						ClearSwipe();
						m_SignaturePadMgr.ClearSig();
						btnSwipe.Focus();
						m_SwipeResult = new SwipeResult();
					} else if (QuataTra.Parameters.ProcessOnSwipe) {
						// BeginInvoke queues processing to run after this method finishes, so the
						// flag is already cleared when processing starts.
						btnProcess.BeginInvoke(new EventHandler(btnProcess_Click));
					}
				} else {
					var strMessage = @"LORVALIN Promotion code was not obtained.";
					// This branch also runs when the lookup returned a result with no promo code,
					// and it shows the decline message only in the log.
					Logger.Log(@"LORVALIN Promotion :: " + strMessage + " " + promoResult.DeclineMessage);
					MessageBox.Show(this, strMessage);
					ClearSwipe();
					m_SignaturePadMgr.ClearSig();
					btnSwipe.Focus();
				}
			} catch (Exception ex) {
				Logger.Error(@"LORVALIN Promotion :: " + ex.Message);
				ClearSwipe();
				m_SignaturePadMgr.ClearSig();
				btnSwipe.Focus();
			}
			_runningLorvalinPromoPrompt = false;
		}
		#endregion
	}
}
