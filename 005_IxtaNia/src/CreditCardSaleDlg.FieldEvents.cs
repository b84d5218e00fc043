/*
 * Event handlers and helpers for the credit card sale dialog's fields, reacting to edits by
 * validating input, setting or clearing field errors and showing or hiding the groups of controls
 * each card type needs. Card-number edits are checked against the swipe state held in m_SwipeInfo
 * and m_SwipeResult, and a mismatch discards that state and cancels any EMV session on
 * m_CardReaderMgr. CCTypeChanged is the central switch: it reads m_strCCType, rebuilds the field
 * layout, ticket-term options and promo-code prompts, then re-evaluates surcharge or cash-discount
 * pricing. Ticket-term and promo selections are tracked in m_curTermsIndex and m_curPromoIndex, so
 * a declined confirmation can roll the combo back to the last accepted entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;
using System.Linq;
using System.Web.Script.Serialization;
using IxtaNia.NorleTra;
using IxtaNia.CreditFacility;
using IxtaNia.CardIdInfo;

namespace IxtaNia
{
	internal partial class CreditCardSaleDlg : Form
	{
		/// <summary>
		/// Clicking into an empty card-number box starts a swipe, but only when the reader supports
		/// keyed entry and the ttVAC option is unchecked.
		/// </summary>
		void txtCCNumber_Click(object sender, EventArgs e)
		{
			// BeginInvoke posts the swipe handler to the message queue, so it runs after this
			// click has finished instead of inside it.
			if (String.IsNullOrEmpty(txtCCNumber.Text) &&  m_CardReaderMgr.SupportsKeyed && !ttVAC.Checked)
				btnSwipe.BeginInvoke(new EventHandler(btnSwipe_Click));
		}

		void txtCCNumber_Validated(object sender, EventArgs e)
		{
			
			// The trimmed text is written back only if trimming changed it and something is left,
			// which avoids raising a needless TextChanged.
			string strCC = txtCCNumber.Text.Trim();

			if (strCC.Length > 0 && txtCCNumber.Text != strCC)
				txtCCNumber.Text = strCC;

			// If user re-keys the CCnumber manually, wipe out any swipe-derived
			// info we might have in m_SwipeInfo, because we don't know the track data
			// that equates to the card number the user typed in.
			if (!String.IsNullOrEmpty(m_SwipeInfo.CCNumber) && m_SwipeInfo.CCNumber != txtCCNumber.Text && SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) != txtCCNumber.Text)
			{
				// Clearing the last validated number, the swipe data, the card-type lookup and the
				// EMV state together keeps any of them from describing a card other than the one
				// now typed.
				m_strLastValidatedCCNum = null;
				m_SwipeInfo.Clear();
				m_SwipeResult = new SwipeResult();
				m_CardTypeLookupResult = null;

				m_bProcessingEmv = false;
				m_strEmvFallback = null;
				m_CardReaderMgr.CancelEmv();

				// With on-demand signature capture, the signature button is enabled again once the
				// swiped card is discarded.
				if (m_SignaturePadMgr.OnDemand)
					btnRequestSig.Enabled = true;
			}

			// Check if swipe-derived card number is still correct
			// (editing either CC# field, swiped or manual, if their contents are the same, will trigger invalidation of the swiped data)
			if (txtCCNumber.Text.Contains("X") && !String.IsNullOrEmpty(m_SwipeInfo.CCNumber))
			{
				// A masked number (one containing "X") can only come from a swipe, so it is never
				// sent through keyed-entry handling; the cached validated number is still reset.
				m_strLastValidatedCCNum = null;

				// When the masked text no longer matches the masked swiped number, the card is no
				// longer treated as present and the field is flagged as empty.
				if (SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) != txtCCNumber.Text)
				{
					chkCardPresent.Checked = false;
					SetError(flowCCNumber, "Credit card number is required.");
				}
				else
				{
					ClearError(flowCCNumber);
				}

				
				return;
			}

			string strDigitsOnly = Validation.DigitsOnly(txtCCNumber.Text);
			// Plain digits typed by the user go on to keyed-entry handling with the full field
			// text.
			HandleKeyedEntry(txtCCNumber.Text);
		}

        /// <summary>
        /// Hides the expiration label and the expiration/CVV table; with showCVV the table is shown
        /// again with only the month and year combos hidden, so the CVV box alone remains visible.
        /// </summary>
        private void HideCCExpFields(bool showCVV = false)
        {
            lblCCExp.Hide();
            tableExpCVV.Hide();
            if (showCVV)
            {
                tableExpCVV.Show();
                cmbExpMo.Hide();
                cmbExpYr.Hide();
            }
        }

        /// <summary>
        /// Undoes both forms of HideCCExpFields by showing the label, table, CVV controls and both
        /// expiration combos.
        /// </summary>
        private void ShowCCExpFields()
        {
            lblCCExp.Show();
            tableExpCVV.Show();
            txtCVV2.Show();
            lblCVV2.Show();
            cmbExpMo.Show();
            cmbExpYr.Show();
        }

        private void HideTicketTermsFields()
        {
            lblTicketTerms.Hide();
            cmbTicketTerms.Hide();
            // The ticket-terms error is cleared as well, so a hidden combo cannot keep the form
            // from validating.
            ClearError(cmbTicketTerms);
        }

		private void HideFCFields()
		{
			tableFCPrompts.Hide();
			tableFCRC.Hide();
		}

        private void HidePromoCodeFields()
        {
            lblPromoCode.Hide();
            panelPromoCode.Hide();
            // Index -1 leaves the promo combo with no selection, so no earlier promo code stays
            // attached once the field is hidden.
            comboPromoCodes.SelectedIndex = -1;
        }

        private void CCTypeChanged()
		{
			// Layout is suspended across the many Show/Hide calls and resumed before the pricing
			// update below.
			SuspendLayout();

			if (m_strCCType == "Drive") m_strCCType = "Drive Card"; // We pass both "Drive" and "Drive Card" for TypeID

			// These card types show only the CVV box plus a ticket-terms combo whose 9- and
			// 12-month entries are rebuilt for the specific type.
			if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
			{
				HideCCExpFields(true);
				HideFCFields();
                HidePromoCodeFields();

                lblTicketTerms.Show();
				cmbTicketTerms.Show();

				// Entries 0 and 1 are the prompt and the separator, so a count above 2 means term
				// entries are present and need rebuilding.
				if (cmbTicketTerms.Items.Count > 2)
				{
					// The key of the current selection is saved so it can be reselected once the
					// entries have been removed and added again.
					string oldTerm = null;
					if (cmbTicketTerms.SelectedItem != null)
						oldTerm = ((ComboBoxKeyValuePair<string, string>)cmbTicketTerms.SelectedItem).Key;

					// Removal matches by equality against freshly built pairs from SecurePost, so
					// both removals are harmless when those entries are absent.
					Remove9MonthTermsOption();
					Remove12MonthTermsOption();

					// "Service Central" can get only the 12-month entry; every other type in this
					// branch can get the 9- and 12-month entries, each subject to its disable
					// setting.
					if (m_strCCType == "Service Central")
					{
						if (!DalvoNo.Settings.DisableTwelveMonths)
							cmbTicketTerms.Items.Add(SecurePost.GetServiceCentral12TicketTerms());
					}
					else
					{
						if (!DalvoNo.Settings.DisableNineMonths)
							cmbTicketTerms.Items.Add(SecurePost.GetBrimera9TicketTerms());
						if (!DalvoNo.Settings.DisableTwelveMonths)
							cmbTicketTerms.Items.Add(SecurePost.GetBrimera12TicketTerms());
					}

					if (oldTerm != null)
						SelectTicketTerms(oldTerm);
				}

				// When no term is selected after the rebuild, the user is asked for one in a modal
				// dialog.
				if (cmbTicketTerms.SelectedIndex < 0)
					PromptForTicketTerms();
			}
			else if (m_strCCType == "LORVALIN" || m_strCCType == "Cydetec Retail Credit" || m_strCCType == "Genesis Credit" || m_strCCType == "QUASADEX" || m_strCCType == "JalnoLio Finance" || m_strCCType == "GardaTro" || m_strCCType == "Ralnetra" || CCPaymentTypes.IsGiftCard(m_strCCType))
			{
                // These card types need neither expiration, CVV, terms, fleet prompts nor promo
                // codes, so every optional group is hidden.
                ClearError(txtCCName);
                HideCCExpFields();
                HideTicketTermsFields();
                HideFCFields();
                HidePromoCodeFields();
			}
			else if (m_strCCType == "Fleet Card")
			{
				HideTicketTermsFields();
                HidePromoCodeFields();
                ShowCCExpFields();

				// FuelMan fleet cards do not show the restriction-code table; all other fleet
				// cards, or no detected fleet card, do.
				if (m_FleetCard != null && m_FleetCard.CardType == "FuelMan") 
				{
					tableFCRC.Hide();
				}
				else 
				{
					tableFCRC.Show();
				}
			}
			else if (m_strCCType == "NorleTra")
			{
				// The year 2049 is offered in the expiration list before the fields are shown for
				// this card type.
				AddExpYr("2049", cmbExpYr);
				ShowCCExpFields();
				HideTicketTermsFields();
				HideFCFields();

				// Card ID info must be loaded before its PromoCodes list is read just below.
				LoadCardIdInfo();

				// With no predefined promo codes, a free-text promo box is shown and prefilled
				// from the launch parameters, but only when the box is still empty.
				if (m_CardIdInfo.PromoCodes.Count == 0)
				{
					lblPromoCode.Show();
					panelPromoCode.Show();
					txtPromoCode.Show();

					if (string.IsNullOrEmpty(txtPromoCode.Text) && !string.IsNullOrEmpty(QuataTra.Parameters.PromoCode))
					{
						txtPromoCode.Text = QuataTra.Parameters.PromoCode;
					}
				}
				else
				{
					lblPromoCode.Show();
					panelPromoCode.Show();
                    	
					// With predefined codes present, selecting a promo becomes mandatory for this
					// card type.
					RequireNorleTraPromo();
				}
			}
			else if (m_strCCType == "ComenityCapital")
			{
				// This type keeps only the CVV box visible and limits the photo ID choices via
				// SetPhotoIDTypes.
				HideCCExpFields(true);
				HideTicketTermsFields();
				HideFCFields();
				SetPhotoIDTypes();

				LoadCardIdInfo();

                // The promo combo and its requirement appear only when card ID info lists at least
                // one promo code.
                if (m_CardIdInfo.PromoCodes.Count > 0)
                {
                	lblPromoCode.Show();
                	panelPromoCode.Show();
                	comboPromoCodes.Show();
					RequireComenityCapitalPromo();
				}
			}
			else
			{
				// Any other card type gets the standard layout: expiration and CVV shown, special
				// groups hidden, the full photo ID list, and no photo ID state.
				HideTicketTermsFields();
				HideFCFields();
                HidePromoCodeFields();
                ShowCCExpFields();
				SetPhotoIDTypes();
				lblPhotoIDState.Hide();
				cmbPhotoIDState.Hide();
			}
			
			ResumeLayout();

			// The cash discount is toggled only when no surcharge applies for the current keyed
			// state; otherwise, if a surcharge applies regardless of keying, the service fee rate
			// is reset to zero.
			if (!IsSurchargeFeeApplicable(_surchargeFeeKeyed) && IsOptCashDiscountApplicable())
			{
				ToggleOptCashDiscount();
			}
			else if (IsSurchargeFeeApplicable(false))
			{
				ToggleVantivServiceFeeRate(decimal.Zero, false);
			}
		}

		/// <summary>
		/// Rebuilds the photo ID type list for the current card type and then selects the type from
		/// the launch parameters by its text.
		/// </summary>
		private void SetPhotoIDTypes()
		{
			cmbPhotoIDType.Items.Clear();
			if (m_strCCType == "ComenityCapital")
			{
				cmbPhotoIDType.Items.AddRange(new object[] { "Driver License", "State ID Card" });
			}
			else
			{
				cmbPhotoIDType.Items.AddRange(new object[] { "Driver License", "Green Card", "Military ID", "Passport", "State ID Card" });
			}
			cmbPhotoIDType.Text = QuataTra.Parameters.PhotoIDTypeFull;
		}

		#region Expiration + CVV2 LOGIC

		private void cmbExpYr_Validated(object sender, EventArgs e)
		{
			IsExpirationDateExpired();
		}

		/// <summary>
		/// Changing the expiration of swiped data asks for confirmation; No and Cancel both restore
		/// the swiped month and year.
		/// </summary>
		private void cmbExpYr_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// If card data was swiped, invalidate it!
			if (!String.IsNullOrEmpty(m_SwipeResult.SwipeData) && m_SwipeInfo.ExpChanged((string)cmbExpMo.SelectedValue, (string)cmbExpYr.SelectedValue))
			{
				if (MessageBox.Show(this, "Are you sure you want to change the card expiration?\n\nChanging the card expiration of a swiped card invalidates the swipe.",
						Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) ==
					DialogResult.Yes)
				{
					// When the swipe data contains a "|", confirming the change also clears the
					// card number field.
					if (m_SwipeResult.SwipeData.Contains("|"))
						txtCCNumber.Clear();
				}
				else  // cancelled... revert
				{
					cmbExpMo.Text = m_SwipeInfo.ExpMo;
					cmbExpYr.Text = m_SwipeInfo.ExpYr;
				}
			}
		}

		/// <summary>
		/// A 3- or 4-digit CVV is accepted after stripping non-digits, so "12 3" becomes "123". Any
		/// other non-empty text is an error. Empty text is an error only when CVV is required, and
		/// with EMV exemption only for a keyed number or an Ingenico keyed masked number.
		/// </summary>
		private void txtCVV2_Validated(object sender, EventArgs e)
		{
			if (txtCVV2.Visible)
			{
				string strCVV = Validation.DigitsOnly(txtCVV2.Text);
				if ((strCVV.Length == 3 || strCVV.Length == 4))
				{
					txtCVV2.Text = strCVV;
					ClearError(txtCVV2);
				}
				else if (txtCVV2.Text.Length > 0)
					SetError(txtCVV2, "CVV must be 3 or 4 digits.");
				else if (String.IsNullOrEmpty(txtCVV2.Text) && DalvoNo.Settings.Cvv2Required && DalvoNo.Settings.EmvCvv2Required)
					SetError(txtCVV2, "CVV is required.");
				else if (String.IsNullOrEmpty(txtCVV2.Text) && DalvoNo.Settings.Cvv2Required && !DalvoNo.Settings.EmvCvv2Required)
				{
					if (!txtCCNumber.Text.Contains("X") && String.IsNullOrEmpty(m_SwipeInfo.CCNumber))
						SetError(txtCVV2, "CVV is required.");
					else if (txtCCNumber.Text.Contains("X") && m_ingenicoKeyed)
						SetError(txtCVV2, "CVV is required.");
					else
						ClearError(txtCVV2);
				}
			}
			else
			{
				ClearError(txtCVV2);
			}
		}

		/// <summary>
		/// Hiding the table wipes the CVV and clears its errors so hidden fields cannot block
		/// validation; showing it re-runs the expiration check.
		/// </summary>
		private void tableExpCVV_VisibleChanged(object sender, EventArgs e)
		{
			if (!txtCVV2.Visible)
			{
				txtCVV2.Text = null;
				ClearError(txtCVV2);
				ClearError(cmbExpYr);
			}
			else
			{
				cmbExpYr_Validated(cmbExpYr, null);
			}
		}
		#endregion

		#region Fleet Card Methods

		// These next two methods are a workaround to get around the fact that, if the user has swiped, the additional prompts can't be displayed until 
		// the expiration date is entered.  We want the prompts displayed when the (swiped) fleet card is detected, not when the expiration is validated, 
		// which will be *after* processing the transaction.  However, txtFCRC_Validated() is also run on a manual entry of the fleet card, and we don't
		// want the prompts displayed twice.
		private void txtFCRC_TextChanged(object sender, EventArgs e)
		{
			// Fires on every keystroke and acts once the restriction code is exactly two digits,
			// so the fleet prompts appear without waiting for the field to be validated.
			if (txtFCRC.Visible && !String.IsNullOrEmpty(txtFCRC.Text))
			{
				if (Regex.IsMatch(txtFCRC.Text, @"^\d\d$"))
				{
					String strCardNum = CCNumber;

					// The number must both map to a known fleet card type and pass the fleet card
					// check before a FleetCard is built from it and the code.
					if (!String.IsNullOrEmpty(FleetCard.IdentifyCardType(strCardNum)) && FleetCard.IsFleetCard(strCardNum))
					{
						m_FleetCard = new FleetCard(strCardNum, txtFCRC.Text);
						DisplayFleetServicePrompts(m_FleetCard);
					}
				}
			}
		}

		/// <summary>
		/// Trims the code, then either builds the fleet card and shows its prompts for a two-digit
		/// code, or flags anything else; an empty field is not an error.
		/// </summary>
		private void txtFCRC_Validated(object sender, EventArgs e)
		{
			ClearError(txtFCRC);
			txtFCRC.Text = txtFCRC.Text.Trim();

			if (!String.IsNullOrEmpty(txtFCRC.Text))
			{
				if (Regex.IsMatch(txtFCRC.Text, @"^\d\d$"))
				{
					string cardNum = CCNumber;
					if (FleetCard.IsFleetCard(cardNum))
					{
						// Do validation on swiped (and pre-validated) card 
						m_FleetCard = new FleetCard(cardNum, txtFCRC.Text);
						DisplayFleetServicePrompts(m_FleetCard);                            
					}
				}
				else
				{
					SetError(txtFCRC, "Fleet Card Restriction Code must contain digits only.");
				}
			}
		}
		#endregion

        #region Promo Codes + Ticket Terms

	    /// <summary>
	    /// Asks for confirmation on a promo key containing "0112" only when that index was not the
	    /// one accepted before, so reselecting the same entry does not prompt again.
	    /// </summary>
	    private void ComboPromoCodes_SelectedIndexChanged(object sender, EventArgs e)
	    {
	        DialogResult result = DialogResult.Yes;
	        if (DalvoNo.Settings.Confirm12NoInterest && comboPromoCodes.SelectedItem != null)
	        {
	            if (((ComboBoxKeyValuePair<string, string>)comboPromoCodes.SelectedItem).Key.Contains("0112") && m_curPromoIndex != comboPromoCodes.SelectedIndex)
	            {
	                // The confirmation is skipped when the looked-up pay type is "NorleTra".
	                if (m_CardTypeLookupResult["PAYTYPE"] != "NorleTra")
	                {
						result = MessageBox.Show(this, "You have chosen 12 months no interest. Are you sure?", "12 Months No Interest",
	                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
	                }
	            }
	        }

	        if (result == DialogResult.Yes)
	        {
				// An accepted choice is checked against the sale amount; a declined one returns
				// the combo to the previous index.
				ValidateFormPromoCodeAmount();
			}
	        else
	        {
	            comboPromoCodes.SelectedIndex = m_curPromoIndex;
	        }
		
           // The index saved here becomes the rollback target and the "already confirmed" marker
           // for the next change.
           m_curPromoIndex = comboPromoCodes.SelectedIndex;
        }

	    /// <summary>
	    /// Selects the first entry whose key or display value equals the given text; with no match
	    /// the selection is left unchanged.
	    /// </summary>
	    private void SelectTicketTerms(string strTerms)
	    {
	        foreach (ComboBoxKeyValuePair<string, string> item in cmbTicketTerms.Items)
	        {
	            if (item.Key == strTerms || item.Value == strTerms)
	            {
	                cmbTicketTerms.SelectedItem = item;
	                break;
                }
	        }
	    }

        #region GMAC 9 Month Terms

        private void Remove12MonthTermsOption()
        {
            cmbTicketTerms.Items.Remove(SecurePost.GetServiceCentral12TicketTerms());
            cmbTicketTerms.Items.Remove(SecurePost.GetBrimera12TicketTerms());

        }

        private void Remove9MonthTermsOption()
        {
            cmbTicketTerms.Items.Remove(SecurePost.GetBrimera9TicketTerms());
        }

        #endregion

        private void cmbTicketTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            DialogResult result = DialogResult.Yes;
            // Keys containing "0090" or "0012" trigger the 9- or 12-month confirmation, each under
            // its own setting, and only when the index differs from the last accepted one.
            if (DalvoNo.Settings.Confirm9NoInterest && cmbTicketTerms.SelectedItem != null
                && ((ComboBoxKeyValuePair<string, string>) cmbTicketTerms.SelectedItem).Key.Contains("0090") && m_curTermsIndex != cmbTicketTerms.SelectedIndex)
            {
                result = MessageBox.Show(this, "You have chosen 9 months no interest. Are you sure?", "9 Months No Interest",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            }
            else if (DalvoNo.Settings.Confirm12NoInterest && cmbTicketTerms.SelectedItem != null)
            {
                if (((ComboBoxKeyValuePair<string, string>)cmbTicketTerms.SelectedItem).Key.Contains("0012") && m_curTermsIndex != cmbTicketTerms.SelectedIndex)
                {
					result = MessageBox.Show(this, "You have chosen 12 months no interest. Are you sure?", "12 Months No Interest",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                }
            }

            if (result == DialogResult.Yes)
            {
                // An accepted term is validated against the rules of the card type, "Service
                // Central" or otherwise.
                if (m_strCCType == "Service Central")
                {
                    ValidateFormServiceCentralCard();
                }
                else
                {
                    ValidateFormGoodyearCard();
                }
            }
            else
            {
                cmbTicketTerms.SelectedIndex = m_curTermsIndex;
            }
		
           // Recording the index after a revert also makes the event raised by that revert see an
           // unchanged index and skip the confirmation.
           m_curTermsIndex = cmbTicketTerms.SelectedIndex;
        }

        #endregion

        #region Misc Field Events

        private void cmbTicketTerms_Validated(object sender, EventArgs e)
        {
            cmbTicketTerms_SelectedIndexChanged(sender, e);
        }

        private void cmbTicketTerms_VisibleChanged(object sender, EventArgs e)
        {
            // When the combo becomes visible with a real term already chosen, that term is
            // validated again.
            if (cmbTicketTerms.Visible && cmbTicketTerms.SelectedIndex > 1) // 0: Select a term, 1: Separator
                cmbTicketTerms_Validated(sender, e);
        }

		#endregion

		#region Validation
		/// <summary>
		/// An empty address is an error when AVS accept levels are configured; with keyed-only AVS
		/// it is required only for a manually keyed number or an Ingenico keyed masked number.
		/// </summary>
		private void txtBillAddr1_Validated(object sender, EventArgs e)
		{
			string error = null;
			string addr = txtBillAddr1.Text.Trim();
			if (String.IsNullOrEmpty(addr) && !String.IsNullOrEmpty(DalvoNo.Settings.AvsAccept) && !DalvoNo.Settings.KeyedAvs) SetError(txtBillAddr1, "This field is required.");
			else if (String.IsNullOrEmpty(addr) && !String.IsNullOrEmpty(DalvoNo.Settings.AvsAccept) && DalvoNo.Settings.KeyedAvs)
			{
				if (!txtCCNumber.Text.Contains("X") && String.IsNullOrEmpty(m_SwipeInfo.CCNumber)) SetError(txtBillAddr1, "This field is required.");
				else if (txtCCNumber.Text.Contains("X") && m_ingenicoKeyed) SetError(txtBillAddr1, "This field is required.");
				else ClearError(txtBillAddr1);
			}
			else if (!String.IsNullOrEmpty(addr) && !Validation.ValidateAddress(addr, out error)) SetError(txtBillAddr1, "Invalid address.");
			else
			{
				// On success the value returned through the out parameter replaces the field text,
				// then AVSLevelValidated is called for each outcome.
				txtBillAddr1.Text = error;
				ClearError(txtBillAddr1);
			}
			AVSLevelValidated();
		}

		private void txtBillCity_Validated(object sender, EventArgs e)
		{
			string error = null;
			string city = txtBillCity.Text.Trim();
			// An empty city passes; otherwise the value from the out parameter replaces the text
			// when validation succeeds.
			if (!String.IsNullOrEmpty(city) && !Validation.ValidateCity(city, out error)) SetError(txtBillCity, "Invalid city.");
			else
			{
				txtBillCity.Text = error;
				ClearError(txtBillCity);
			}
		}

		private void cmbBillState_Validated(object sender, EventArgs e)
		{
			if (cmbBillState.SelectedIndex >= 0)
				ClearError(cmbBillState);
		}

		/// <summary>
		/// Follows the same AVS requirement rules as the first address line, including the
		/// keyed-only AVS case.
		/// </summary>
		private void txtBillZip_Validated(object sender, EventArgs e)
		{
			string error = null;
			string zip = txtBillZip.Text.Trim();
			if (String.IsNullOrEmpty(zip) && !String.IsNullOrEmpty(DalvoNo.Settings.AvsAccept) && !DalvoNo.Settings.KeyedAvs) SetError(txtBillZip, "This field is required.");
			else if (String.IsNullOrEmpty(zip) && !String.IsNullOrEmpty(DalvoNo.Settings.AvsAccept) && DalvoNo.Settings.KeyedAvs)
			{
				if (!txtCCNumber.Text.Contains("X") && String.IsNullOrEmpty(m_SwipeInfo.CCNumber)) SetError(txtBillZip, "This field is required.");
				else if (txtCCNumber.Text.Contains("X") && m_ingenicoKeyed) SetError(txtBillZip, "This field is required.");
				else ClearError(txtBillZip);
			}
			else if (!String.IsNullOrEmpty(zip) && !Validation.ValidateZip(zip, out error)) SetError(txtBillZip, "Invalid zip code.");
			else
			{
				ClearError(txtBillZip);
				txtBillZip.Text = error;
			}
			AVSLevelValidated();
		}

		private void txtPhone_Validated(object sender, EventArgs e)
		{
			string error = null;
			string phone = txtPhone.Text;
			if (!String.IsNullOrEmpty(phone) && !Validation.ValidatePhone(phone, out error))
				SetError(txtPhone, "Invalid phone number.");
			else
			{
				ClearError(txtPhone);
				txtPhone.Text = error;
			}
		}

		private void txtEmail_Validated(object sender, EventArgs e)
		{
			string error = null;
			string addr = txtEmail.Text.Trim();
			if (!String.IsNullOrEmpty(addr) && !Validation.ValidateEmail(addr, out error))
				SetError(txtEmail, "Invalid email address.");
			else
			{
				ClearError(txtEmail);
				txtEmail.Text = error;
			}
		}

		private void txtSSN_Validated(object sender, EventArgs e)
		{
			string error = null;
			var regex = new Regex(@"[- ]");
			// Dashes and spaces are removed before checking, so "123-45 6789" is checked as
			// "123456789".
			string ssn = regex.Replace(txtSSN.Text, string.Empty);
			if (!String.IsNullOrEmpty(ssn) && !Validation.ValidateSSN(ssn, out error))
				SetError(txtSSN, "Invalid SSN.");
			else
			{
				// 598: A parsed photo ID expiration replaces the typed text; text that cannot be
				// parsed is left as typed.
				txtSSN.Text = error ?? string.Empty; // Mono's MaskedTextBox does not take null
				ClearError(txtSSN);
			}
		}

		private void txtPhotoIDExpDate_Validated(object sender, EventArgs e)
		{
			string photoIdExp = SecurePostAcctLookup.ParseExpiration(txtPhotoIDExpDate.Text.Trim());
			if (!String.IsNullOrEmpty(photoIdExp))
				txtPhotoIDExpDate.Text = photoIdExp;
        }

        private void txtPromoCode_Validated(object sender, EventArgs e)
        {
            string error = null;
            // The error text states three digits, but only the digit check decides whether the
            // error is set.
            if (Validation.ValidateDigitsOnly(txtPromoCode.Text.Trim(), out error))
                ClearError(txtPromoCode);
            else
                SetError(txtPromoCode, "Promo Code must be 3 digits");
        }

		#region Recurring Fields Validation
		private void cmbRecurBillCycle_Validated(object sender, EventArgs e)
		{
			if (cmbRecurBillCycle.SelectedIndex >= 0)
			{
				ClearError(cmbRecurBillCycle);
			}
			else
			{
				SetError(cmbRecurBillCycle, "Billing cycle type is required");
			}
		}

		private void txtRecurCycleNum_Validated(object sender, EventArgs e)
		{
			// Checking "no limit" disables and empties the cycle count; the count's errors are
			// shown on the checkbox control, not on the text box.
			if (chkRecurNoLimit.Checked)
			{
				txtRecurCycleNum.Enabled = false;
				txtRecurCycleNum.Text = "";
				ClearError(chkRecurNoLimit);
			}
			else
			{
				if (!String.IsNullOrEmpty(txtRecurCycleNum.Text))
				{
					if (Validation.IsDigitsOnly(txtRecurCycleNum.Text))
					{
						ClearError(chkRecurNoLimit);
					}
					else
					{
						SetError(chkRecurNoLimit, "Invalid value for the number of recurring cycles");
					}
				}
				else
				{
					SetError(chkRecurNoLimit, "Number of recurring cycles is required");
				}
			}
		}

		private void dateStartRecur_Validated(object sender, EventArgs e)
		{
			// The start date is marked invalid when the picker text is empty or when reading and
			// subtracting its date throws.
			if (!String.IsNullOrEmpty(dateStartRecur.Text))
			{
				try
				{
					TimeSpan span = dateStartRecur.Value.Date - DateTime.Today;
				}
				catch
				{
					SetError(dateStartRecur, "Invalid start date");
				}
			}
			else
			{
				SetError(dateStartRecur, "Invalid start date");
			}
		}

		private void txtRecurAmount_Validated(object sender, EventArgs e)
		{
			// ValidateAmount is called with false, and any failure shows the "required" message.
			if (ValidateAmount(txtRecurAmount, false))
			{
				ClearError(txtRecurAmount);
			}
			else
			{
				SetError(txtRecurAmount, "Recur Amount is required.");
			}
		}
		
		#endregion
		
		#endregion

		#region Misc

		/// <summary>
		/// Unchecking account lookup restores the normal card-entry layout and visibility from the
		/// launch parameters, and drops any application search result.
		/// </summary>
		private void chkAccountLookup_CheckedChanged(object sender, EventArgs e)
		{
			if (chkAccountLookup.Checked == false)
			{
				tableCC.SuspendLayout();
				if (panelRalnetra.Visible)
				{
					// This removes the first child that was added to the Ralnetra panel before hiding
					// it.
					panelRalnetra.Controls.RemoveAt(0);
					panelRalnetra.Hide();
					// The amount stays read-only only when parameters are locked and an amount is
					// already filled in.
					txtAmount.ReadOnly = QuataTra.Parameters.LockParams && !String.IsNullOrEmpty(txtAmount.Text);
				}
				lblCCName.Show();
				txtCCName.Show();
				lblCCNumber.Show();
				flowCCNumber.Show();
				panelSwipeBtn.Show();
				chkCardPresent.Show();
				chkAccountLookup.Hide();
				ToggleVAC(QuataTra.Parameters.HideVacGroup);
				grpAddress.Enabled = true;
				grpID.Enabled = true;
				if (ApplicationSearchResultRecord != null) ApplicationSearchResultRecord = null;
				if (QuataTra.Parameters.HideAddressGroup) grpAddress.Hide();
				if (QuataTra.Parameters.HideIdGroup) grpID.Hide();
				if (QuataTra.Parameters.AllowTokenization) grpTokenization.Show();
				if (QuataTra.Parameters.EnableRecur) tbRecurring.Show();
				tableCC.ResumeLayout();
			}
		}

		private void chkP3_CheckedChanged(object sender, EventArgs e)
		{
			SuspendLayout();
			lblP3LineItems.Visible = btnP3LineItems.Visible = QuataTra.Parameters.EnableP3;
			ResumeLayout();
			
		}

		/// <summary>
		/// The button caption includes the amount plus any valid visible cashback, e.g. 1234.5 with
		/// 20 cashback gives "Process $1,254.50"; zero or less gives "Process".
		/// </summary>
		internal void SetProcessButtonAmount(decimal dAmount)
		{
			string sText = @"Process";

			if (dAmount > 0)
			{
				if (txtCashback.Visible && !String.IsNullOrEmpty(txtCashback.Text))
				{
					string amt = null;
					decimal dCashback_ = 0;
					if (FieldValidation.ValidateAmount(txtCashback.Text, true, out amt, out dCashback_))
						dAmount += dCashback_;
				}

				sText += " $" + dAmount.ToString("#,#0.00");
			}

			btnProcess.Text = sText;
		}

		private void SelectState(ComboBox cmb, string strState)
		{
			if (!String.IsNullOrEmpty(strState))
			{
				// A two-letter code is converted to the state name through USStates.StateName;
				// longer text is used as typed, and an empty value leaves the combo unchanged.
				if (strState.Length == 2)
					cmb.Text = USStates.StateName(strState);
				else
					cmb.Text = strState;
			}
		}

		/// <summary>
		/// Runs the credit application dialog modally; on acceptance the new account replaces any
		/// swipe data, its number is shown masked, and CCTypeChanged reconfigures the form for the
		/// NorleTra type.
		/// </summary>
		private void LaunchNorleTraCreditApp(string initParams)
		{
			MultiCreditAppDlg credit = new MultiCreditAppDlg(new string[] { CreditAppTypes.CreditAppDescriptions["GEMY"] }, initParams);

			credit.ShowDialog(this);

            if (credit.Result != null)
            {
                if (credit.Result.Accepted)
                {
                    m_CreditAppResult = credit.Result;
                    m_CreditAppResult.PopulateDetails(credit.LastCreditApplication);
                    m_SwipeInfo.Clear();
                    m_SwipeResult = new SwipeResult();
                    // Immediate swipe is turned off because the card number now comes from the
                    // approved application.
                    QuataTra.Parameters.SwipeImmediate = false;
                    m_strCCType = "NorleTra";
                    m_SwipeInfo.CCNumber = credit.Result["CARDNUMBER"];
                    txtCCNumber.Text = SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber);
                    CCTypeChanged();
                }
                else if (QuataTra.Parameters.IncludeCreditAppResult)
                {
                    m_CreditAppResult = credit.Result;
                    m_CreditAppResult.PopulateDetails(credit.LastCreditApplication);
                }
            }
		}

		#endregion

		#region Link Form Actions
		/// <summary>
		/// Runs only while no term is selected; confirmation follows the same 9- and 12-month rules
		/// as the combo handler.
		/// </summary>
		private void PromptForTicketTerms()
		{
			if (cmbTicketTerms.SelectedIndex == -1)
			{
				Callaria.TicketTermsDlg dlg = new Callaria.TicketTermsDlg(m_strCCType);
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					DialogResult result = DialogResult.Yes;
                    if (dlg.TicketTerms.Contains("0090") && DalvoNo.Settings.Confirm9NoInterest)
                    {
                        result = MessageBox.Show(this, "You have chosen 9 months no interest. Are you sure?", "9 Months No Interest",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // Setting the tracked index to the 9-month entry beforehand makes the
                        // SelectedIndexChanged raised by SelectTicketTerms see an unchanged index
                        // and skip a second prompt.
                        m_curTermsIndex = cmbTicketTerms.Items.IndexOf(SecurePost.GetBrimera9TicketTerms());
                    }
                    else if (dlg.TicketTerms.Contains("0012") && DalvoNo.Settings.Confirm12NoInterest)
                    {
                        result = MessageBox.Show(this, "You have chosen 12 months no interest. Are you sure?", "12 Months No Interest",
                                MessageBoxButtons.YesNo, MessageBoxIcon.Question);

                        // For the 12-month term the tracked index is the last combo entry, on the
                        // basis that the 12-month entry is added last.
                        m_curTermsIndex = cmbTicketTerms.Items.Count - 1;
                    }

                    if (result == DialogResult.Yes)
                    {
                        SelectTicketTerms(dlg.TicketTerms);
                    }
                    else
                    {
						// On "No" the tracked index is reset and the dialog is shown again,
						// repeating until a term is accepted or the dialog is closed without OK.
						m_curTermsIndex = -1;
                        PromptForTicketTerms();
                    }
				}
			}
		}

		#endregion

	}
}
