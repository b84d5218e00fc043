/*
 * Backs the card sale dialog's menu actions and its pricing rules: gift-card and account-lookup
 * menu handlers, a terms prompt on the card reader, the EBT, health-care and recurring controls,
 * ticket-term minimum checks, and the dual-pricing and surcharge arithmetic. The pricing members
 * share txtOrderAmount, txtOptCashDisc and txtAmount: the order amount plus tax is the base, the
 * discount or fee goes into txtOptCashDisc, and their sum becomes the total in txtAmount. The
 * applicability checks also refresh m_strPayType as a side effect, so every fee property read
 * updates it before it is used. _serviceFeeAdded records whether the surcharge already sits in the
 * total, so it is added or removed only once, and _overrideOptCashDiscount switches off both
 * pricing modes.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia
{
    internal partial class CreditCardSaleDlg : Form
    {
        /// <summary>
        /// Each of the four gift-card handlers follows one pattern: build a fresh result, open the
        /// dialog for one action, and on OK either hand an accepted result on or offer Retry. Retry
        /// is queued with BeginInvoke, so the handler reruns with a new result and dialog after the
        /// current call returns rather than nesting. WinForms invokes an EventHandler queued this
        /// way with the form as sender and EventArgs.Empty. Closing the dialog without OK does
        /// nothing.
        /// </summary>
        private void mnuGiftCardActivate_Click(object sender, EventArgs e)
        {
            SecurePostUIResult giftResult = new SecurePostUIResult(TransactionTypes.GiftCard);
            // The result is passed by ref, so the dialog fills the same object that is checked
            // below.
            GiftCardDlg giftDlg = new GiftCardDlg(ref giftResult, GiftCardAction.Issue, false);
            if (giftDlg.ShowDialog(this) == DialogResult.OK)
            {
                if (giftResult.Accepted)
                {
                    HandleGiftCardResult(giftDlg);
                    return;
                }

                if (MessageBox.Show("Gift card activation failed!\r\n" + giftResult.AuthCode, "Gift Card Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    this.BeginInvoke(new System.EventHandler(this.mnuGiftCardActivate_Click));
                }
            }
        }

        private void mnuGiftCardBalance_Click(object sender, EventArgs e)
        {
            SecurePostUIResult giftResult = new SecurePostUIResult(TransactionTypes.GiftCard);
            GiftCardDlg giftDlg = new GiftCardDlg(ref giftResult, GiftCardAction.BalanceInquiry, false);
            // Unlike activation and add-value, balance inquiry sets SwipeImmediate and
            // ProcessOnSwipe on the dialog.
            giftDlg.SwipeImmediate = true;
            giftDlg.ProcessOnSwipe = true;
            if (giftDlg.ShowDialog(this) == DialogResult.OK)
            {
                if (giftResult.Accepted)
                {
                    HandleGiftCardResult(giftDlg);
                    return;
                }

                if (MessageBox.Show("Gift card balance inquiry failed!\r\n" + giftResult.AuthCode, "Gift Card Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    this.BeginInvoke(new System.EventHandler(this.mnuGiftCardBalance_Click));
                }
            }
        }

        private void mnuGiftCardAddValue_Click(object sender, EventArgs e)
        {
            SecurePostUIResult giftResult = new SecurePostUIResult(TransactionTypes.GiftCard);
            GiftCardDlg giftDlg = new GiftCardDlg(ref giftResult, GiftCardAction.AddValue, false);
            if (giftDlg.ShowDialog(this) == DialogResult.OK)
            {
                if (giftResult.Accepted)
                {
                    HandleGiftCardResult(giftDlg);
                    return;
                }

                if (MessageBox.Show("Load gift card failed!\r\n" + giftResult.AuthCode, "Gift Card Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    this.BeginInvoke(new System.EventHandler(this.mnuGiftCardAddValue_Click));
                }
            }
        }

        private void mnuGiftCardDeactivate_Click(object sender, EventArgs e)
        {
            SecurePostUIResult giftResult = new SecurePostUIResult(TransactionTypes.GiftCard);
            GiftCardDlg giftDlg = new GiftCardDlg(ref giftResult, GiftCardAction.Deactivate, false);
            // Deactivation suppresses the dialog's own accepted message and shows its own instead.
            // It then clears the swipe rather than calling HandleGiftCardResult.
            giftDlg.SuppressAcceptedDialog = true;
            giftDlg.ProcessOnSwipe = true;
            if (giftDlg.ShowDialog(this) == DialogResult.OK)
            {
                if (giftResult.Accepted)
                {
                    MessageBox.Show("Gift Card Deactivated", "Gift Card Manager", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    ClearSwipe();
                    return;
                }

                if (MessageBox.Show("Failed to deactivate gift card!\r\n" + giftResult.AuthCode, "Gift Card Manager", MessageBoxButtons.RetryCancel, MessageBoxIcon.Exclamation) == DialogResult.Retry)
                {
                    this.BeginInvoke(new System.EventHandler(this.mnuGiftCardDeactivate_Click));
                }
            }
        }

        private void mnuAccountLookup_Click(object sender, EventArgs e)
        {
            // The menu item's Tag supplies the card type. A sender that isn't a ToolStripMenuItem
            // is ignored.
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item != null)
            {
                AccountLookupTargetProvider(item.Tag.ToString());
            }
        }
        /// <summary>
        /// A null card type keeps the current QuataTra.Parameters.CCType. The lookup button handler
        /// is queued with BeginInvoke, so it runs after the menu click has finished.
        /// </summary>
        private void AccountLookupTargetProvider(string ccType)
        {
            if (ccType != null)
            {
                QuataTra.Parameters.CCType = ccType;
            }
            
            this.BeginInvoke(new System.EventHandler(this.btnLookup_Click));
        }

        private void btnPhoneAuth_Click(object sender, EventArgs e)
        {
            // Only a SignatureControl panel takes the phone signature image; any other pad panel
            // is left alone.
            if (m_SignaturePadMgr.SignaturePadPanel is SignatureControl)
            {
                (m_SignaturePadMgr.SignaturePadPanel as SignatureControl).SetPhoneSignatureImage();
            }
        }

        /// <summary>
        /// Annotates the BMP and TIFF signature files independently of each other. A path that
        /// already contains "_anno" is skipped, so calling this twice doesn't annotate an annotated
        /// file again.
        /// </summary>
        internal void UpdateImageFile()
        {
            if (!string.IsNullOrEmpty(m_SwipeResult.SigBmpFile) && !m_SwipeResult.SigBmpFile.Contains("_anno"))
            {
                m_SwipeResult.SigBmpFile = ImageHelper.AnnotateImage(m_SwipeResult.SigBmpFile);
            }

            if (!string.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && !m_SwipeResult.SigTiffFile.Contains("_anno"))
            {
                m_SwipeResult.SigTiffFile = ImageHelper.AnnotateImage(m_SwipeResult.SigTiffFile);
            }
        }

        /// <summary>
        /// Shows the terms prompt on the card reader and turns the outcome into key=value response
        /// text, which m_Result is initialised from. Any non-empty reason yields a DECLINED block;
        /// otherwise an ACCEPTED block carries 1 or 0 as AUTHCODE and REASON. The return value is
        /// the button pressed, and stays Cancel unless the reader prompt returns something else.
        /// </summary>
        internal DialogResult PropmtTerminal()
        {
            DialogResult pressed = DialogResult.Cancel;
            bool bApproved = false;
            string strReason = null;
            // Example: empty PromptText gives the reason "No prompt text provided". The response
            // is DECLINED and Cancel is returned without touching the reader.
            if (string.IsNullOrEmpty(QuataTra.Parameters.PromptText))
            {
                bApproved = false;
                strReason = "No prompt text provided";
            }
            else if (m_CardReaderMgr != null)
            {
                // The title toggle is called in a pair around the prompt, so the reader's terms
                // title is switched back afterwards.
                m_CardReaderMgr.ToggleCustomTermsTitle();
                pressed = m_CardReaderMgr.PromptTermsAgreement(this, QuataTra.Parameters.PromptText, out bApproved, out strReason);
                m_CardReaderMgr.ToggleCustomTermsTitle();
                // Cancel overrides whatever approval and reason the reader reported.
                if (pressed == DialogResult.Cancel)
                {
                    bApproved = false;
                    strReason = "Cancelled";
                }
            }

            StringBuilder sbResponse = new StringBuilder();
            // Example: the reader returns OK with approval true and an empty reason, giving
            // ACCEPTED=, AUTHCODE=1 and REASON=1.
            if (!String.IsNullOrEmpty(strReason))
            {
                sbResponse.AppendLine("DECLINED=");
                sbResponse.AppendLine("AUTHCODE=0");
                sbResponse.AppendLine("REASON=" + strReason);
                sbResponse.AppendLine("APPROVALCODE=0");
            }
            else
            {
                string strApproved = (bApproved ? "1" : "0");
                sbResponse.AppendLine("ACCEPTED=");
                sbResponse.AppendLine("AUTHCODE=" + strApproved);
                sbResponse.AppendLine("REASON=" + strApproved);
            }

            SecurePostResult ssPayResult = new SecurePostResult(sbResponse.ToString());
            m_Result.Init(ssPayResult);
            return pressed;
        }

        /// <summary>
        /// Checks run only when the recurring tab is visible and its active box is checked;
        /// recurring is refused for EBT and health-care sales. The four Validated handlers are
        /// called directly with null event args to rerun each field check. The result is the
        /// inverse of m_bFormErrors after these calls, so when no check runs the flag's existing
        /// value decides.
        /// </summary>
        private bool ValidateRecurSettings()
        {
            if (tbRecurring.Visible && chkRecurActive.Checked)
            {
                if (rdEBT.Checked || rdHealthCare.Checked)
                {
                    if (rdEBT.Checked)
                        SetError(rdEBT, "Recurring EBT Transactions are not allowed");
                    else
                        SetError(rdHealthCare, "Recurring FSA Transactions are not allowed");
                }
                else
                {
                    ClearError(cmbEBTType);
                }

                cmbRecurBillCycle_Validated(cmbRecurBillCycle, null);
                txtRecurCycleNum_Validated(txtRecurCycleNum, null);
                dateStartRecur_Validated(dateStartRecur, null);
                txtRecurAmount_Validated(txtRecurAmount, null);
            }
            return !m_bFormErrors;
        }

        private void cmbEBTType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (rdEBT.Checked)
            {
                ClearError(cmbEBTType);
                // Index 2 is the only selection that shows the VAC group.
                if (cmbEBTType.SelectedIndex == 2)
                {
                    grpEbtVAC.Visible = true;
                }
                else
                {
                    grpEbtVAC.Visible = false;
                }

                // Index 4 triggers an action rather than setting a type: it opens the balance
                // inquiry modally, then resets the selection to -1. The reset raises this handler
                // again, which hides the VAC group. With LockParams set, the whole form closes
                // after the inquiry.
                if (cmbEBTType.SelectedIndex == 4)
                {
                    EbtBalanceInquiryDlg ebtbal = new EbtBalanceInquiryDlg(m_SwipeInfo, m_SwipeResult);
                    ebtbal.ShowDialog();

                    cmbEBTType.SelectedIndex = -1;

                    if (QuataTra.Parameters.LockParams)
                        Close();
                }
            }
            else //this is super important since it clears EBT type from previous selected card type
            {
                grpEbtVAC.Visible = false;
                ClearError(cmbEBTType);
            }
        }

        /// <summary>
        /// Health-care sales show the ten clinic, RX, dental, vision and total labels and fields,
        /// and hide the recurring tab. Layout on both containers is suspended, so the visibility
        /// changes cause a single relayout; resuming grpOrder with true forces it to run
        /// immediately.
        /// </summary>
        private void rdHealthCare_CheckedChanged(object sender, EventArgs e)
        {
            this.grpOrder.SuspendLayout();
            this.tableOrder.SuspendLayout();

            if (rdHealthCare.Checked)
            {
                lblClinicAmount.Visible = true;
                lblRXAmount.Visible = true;
                lblDentalAmount.Visible = true;
                lblVisionAmount.Visible = true;
                lblTotalHealthCareAmount.Visible = true;

                txtClinicAmount.Visible = true;
                txtRXAmount.Visible = true;
                txtDentalAmount.Visible = true;
                txtVisionAmount.Visible = true;
                txtTotalHealthCareAmount.Visible = true;
            }
            else
            {
                lblClinicAmount.Visible = false;
                lblRXAmount.Visible = false;
                lblDentalAmount.Visible = false;
                lblVisionAmount.Visible = false;
                lblTotalHealthCareAmount.Visible = false;

                txtClinicAmount.Visible = false;
                txtRXAmount.Visible = false;
                txtDentalAmount.Visible = false;
                txtVisionAmount.Visible = false;
                txtTotalHealthCareAmount.Visible = false;
            }

            // The tab is only hidden here; rdRetail_CheckedChanged is what shows it again.
            if (tbRecurring.Visible && rdHealthCare.Checked)
                tbRecurring.Visible = false;

            this.tableOrder.ResumeLayout();
            this.grpOrder.ResumeLayout(true);
        }

        /// <summary>
        /// Both branches reset the type selection to -1, which raises
        /// cmbEBTType_SelectedIndexChanged. Leaving EBT also disables the list, hides the VAC group
        /// and clears its error, and choosing EBT hides the recurring tab.
        /// </summary>
        private void rdEBT_CheckedChanged(object sender, EventArgs e)
        {

            if (rdEBT.Checked)
            {
                cmbEBTType.Enabled = true;
                cmbEBTType.SelectedIndex = -1;
            }
            else
            {
                cmbEBTType.Enabled = false;
                cmbEBTType.SelectedIndex = -1;
                grpEbtVAC.Visible = false;
                ClearError(cmbEBTType);
            }

            if (tbRecurring.Visible && rdEBT.Checked)
                tbRecurring.Visible = false;
        }

        private void rdRetail_CheckedChanged(object sender, EventArgs e)
        {
            // Shows the recurring tab only when recurring is enabled in QuataTra.Parameters and
            // retail is chosen. Unchecking retail doesn't hide it.
            if (QuataTra.Parameters.EnableRecur && rdRetail.Checked)
                tbRecurring.Visible = true;
        }

        private void txtAmount_Leave(object sender, EventArgs e)
        {
            // The amount is copied into the recurring amount only when it is valid, recurring is
            // active and the recurring amount is still empty, so a value the user typed is never
            // overwritten. Example: amount 25.00 with an empty recurring amount gives a recurring
            // amount of 25.00.
            if (!string.IsNullOrEmpty(txtAmount.Text) && ValidateAmount(txtAmount, false) && string.IsNullOrEmpty(txtRecurAmount.Text) && chkRecurActive.Checked)
            {
                txtRecurAmount.Text = txtAmount.Text;
            }
        }

        private void txtOrderAmount_TextChanged(object sender, EventArgs e)
        {
            // In dual pricing the total is derived from the order amount, so editing the order
            // clears the errors on both fields.
            ClearError(txtOrderAmount);
            ClearError(txtAmount);
        }

        private void chkRecurActive_CheckedChanged(object sender, EventArgs e)
        {
            // The same prefill rule as txtAmount_Leave applies, so checking the box after an
            // amount is entered fills the recurring amount.
            tbRecurParameters.Enabled = chkRecurActive.Checked;
            tbRecurParameters.Visible = chkRecurActive.Checked;

            if (!string.IsNullOrEmpty(txtAmount.Text) && ValidateAmount(txtAmount, false) && string.IsNullOrEmpty(txtRecurAmount.Text) && chkRecurActive.Checked)
            {
                txtRecurAmount.Text = txtAmount.Text;
            }
        }

        private void chkRecurNoLimit_CheckedChanged(object sender, EventArgs e)
        {
            // With no limit, the cycle count is disabled and its error dropped. Turning the limit
            // back on revalidates the count straight away.
            txtRecurCycleNum.Enabled = !chkRecurNoLimit.Checked;
            if (!chkRecurNoLimit.Checked)
            {
                txtRecurCycleNum_Validated(txtRecurCycleNum, null);
            }
            else
            {
                ClearError(txtRecurCycleNum);
            }

            ClearError(chkRecurNoLimit);
        }

        private void dateStartRecur_ValueChanged(object sender, EventArgs e)
        {
            // These change handlers only clear stale errors while the user edits; the field checks
            // themselves run in the Validated handlers.
            ClearError(dateStartRecur);
        }

        private void txtRecurCycleNum_TextChanged(object sender, EventArgs e)
        {
            ClearError(txtRecurCycleNum);
        }

        private void txtRecurAmount_TextChanged(object sender, EventArgs e)
        {
            ClearError(txtRecurAmount);
        }

        private void cmbRecurBillCycle_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClearError(cmbRecurBillCycle);
            // Index 0 disables the start date, no-limit box, cycle count and recurring amount; any
            // other index enables them. Existing errors on those controls are left as they are.
            if (cmbRecurBillCycle.SelectedIndex == 0)
            {
                dateStartRecur.Enabled = false;
                chkRecurNoLimit.Enabled = false;
                txtRecurCycleNum.Enabled = false;
                txtRecurAmount.Enabled = false;
            }
            else
            {
                dateStartRecur.Enabled = true;
                chkRecurNoLimit.Enabled = true;
                txtRecurCycleNum.Enabled = true;
                txtRecurAmount.Enabled = true;
            }
        }

		#region bodyshop - validations
		/// <summary>
		/// Checks the entered amount against the minimum for the selected ticket terms.
		/// decimal.TryParse sets amount to 0 when txtAmount doesn't parse, replacing the -1 start
		/// value, so any positive minimum then fails. Two keys take their minimums from
		/// DalvoNo.Settings and "0060" uses a fixed 250; other keys and empty keys pass. Example: a
		/// setting of 500 and an amount of 499.99 give "$500 minimum amount required."
		/// </summary>
		protected void ValidateFormGoodyearCard()
        {
            if (cmbTicketTerms.SelectedItem != null)
            {
                decimal amount = decimal.MinusOne;
                decimal.TryParse(txtAmount.Text, out amount);
                string key = ((ComboBoxKeyValuePair<string, string>)cmbTicketTerms.SelectedItem).Key;
                // The previous error is cleared first, so an amount that now passes removes an
                // earlier message.
                ClearError(cmbTicketTerms);
                if (!string.IsNullOrEmpty(key))
                {
                    if (key == "0012")
                    {
                        decimal MinAmountGoodYear = DalvoNo.Settings.GoodyearMinAmount12;
                        if (MinAmountGoodYear > amount)
                            SetError(cmbTicketTerms, "$" + MinAmountGoodYear.ToString() + " minimum amount required.");
                    }
                    else if (key == "0090")
                    {
                        decimal MinAmountGoodYear = DalvoNo.Settings.GoodyearMinAmount9;
                        if (MinAmountGoodYear > amount)
                            SetError(cmbTicketTerms, "$" + MinAmountGoodYear.ToString() + " minimum amount required.");
                    }
                    else if (key == "0060")
                    {
                        if (amount < 250)
                            SetError(cmbTicketTerms, "$250 minimum amount required.");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same pattern as the validator above, with only two keys. "0060" keeps the
        /// fixed 250 minimum, while "0012" reads a different setting. Example: the amount text
        /// "abc" parses to 0, so "0060" fails with "$250 minimum amount required."
        /// </summary>
        protected void ValidateFormServiceCentralCard()
        {
            if (cmbTicketTerms.SelectedItem != null)
            {
                decimal amount = decimal.MinusOne;
                decimal.TryParse(txtAmount.Text, out amount);
                string key = ((ComboBoxKeyValuePair<string, string>)cmbTicketTerms.SelectedItem).Key;
                ClearError(cmbTicketTerms);
                if (!string.IsNullOrEmpty(key))
                {
                    if (key == "0012")
                    {
                        decimal MinAmountBigO = DalvoNo.Settings.BigOTiresMinAmount12;
                        if (MinAmountBigO > amount)
                            SetError(cmbTicketTerms, "$" + MinAmountBigO.ToString() + " minimum amount required.");
                    }
                    else if (key == "0060")
                    {
                        if (amount < 250)
                            SetError(cmbTicketTerms, "$250 minimum amount required.");
                    }
                }
            }
        }
        #endregion

        /// <summary>
        ///     Determines if card read is a debit type card, only applicable when Ingenico devices are used
        /// </summary>
        private bool CardTypeLooksLikeDebit()
        {
            // Two sources decide, and the EMV one wins: when EMV processing is active or the
            // reader holds EMV data, the lookup's PINCAPABLE answer is discarded. Either way, the
            // card counts as debit only if EPB and KSN on the swipe result are both non-empty.
            bool bIsDebit = false;

            if (m_CardTypeLookupResult != null && m_CardTypeLookupResult.ContainsKey("PINCAPABLE") && !string.IsNullOrEmpty(m_CardTypeLookupResult["PINCAPABLE"]))
            {
                bIsDebit = (m_CardTypeLookupResult["PINCAPABLE"] == "Y") && !string.IsNullOrEmpty(m_SwipeResult.EPB) && !string.IsNullOrEmpty(m_SwipeResult.KSN);
            }
            if (m_bProcessingEmv || m_CardReaderMgr.HasEmvTransData)
            {
                bIsDebit = m_CardReaderMgr.IsEmvDebit() && !string.IsNullOrEmpty(m_SwipeResult.EPB) && !string.IsNullOrEmpty(m_SwipeResult.KSN);
            }

            return bIsDebit;
        }

        /// <summary>
        ///     Returns true when card type masks as prepaid
        /// </summary>
        private bool CardTypeIsPrepaid()
        {
            // The flag must be exactly "Y", compared case-sensitively. A missing lookup, a missing
            // key or any other value gives false; CardTypeIsDebit below applies the same rule to
            // DEBITCARDFLAG.
            return (m_CardTypeLookupResult != null && m_CardTypeLookupResult.ContainsKey("PREPAIDFLAG") && !string.IsNullOrEmpty(m_CardTypeLookupResult["PREPAIDFLAG"]) && m_CardTypeLookupResult["PREPAIDFLAG"] == "Y");
        }

        /// <summary>
        ///     Helper function that determines if the card type is debit
        /// </summary>
        /// <returns></returns>
        private bool CardTypeIsDebit()
        {
            return (m_CardTypeLookupResult != null && m_CardTypeLookupResult.ContainsKey("DEBITCARDFLAG") && !string.IsNullOrEmpty(m_CardTypeLookupResult["DEBITCARDFLAG"]) && m_CardTypeLookupResult["DEBITCARDFLAG"] == "Y");
        }

        /// <summary>
        ///     Checks the state of the CCW to determine if the inquiry could be for Optional Cash Discount 
        ///     and that a debit card was not used - also checks that the override is not set (allow CC disc)
        /// </summary>
        /// <returns>true if dual pricing is applicable for transaction - false otherwise</returns>
        private bool IsOptCashDiscountApplicable()
        {
            // Returns false when the discount setting is off or _overrideOptCashDiscount is set.
            // It also sets m_strPayType: from m_strCCType when there is no lookup result, from a
            // non-empty PAYTYPE in the lookup, and otherwise it leaves the value unchanged.
            if (!DalvoNo.Settings.SupportsOptCashDiscount || (DalvoNo.Settings.SupportsOptCashDiscount && _overrideOptCashDiscount))
            {
                return false;
            }
            if (m_CardTypeLookupResult == null) // check for global var set on lookup if card passed the PAN regexp
            {
                m_strPayType = m_strCCType;
            }
            else if (m_CardTypeLookupResult.ContainsKey("PAYTYPE") && // else check if payType available in headers - QA test card
                !string.IsNullOrEmpty(m_CardTypeLookupResult["PAYTYPE"]))
            {
                m_strPayType = m_CardTypeLookupResult["PAYTYPE"];
            }

            bool bCardTypeLooksLikeDebit = CardIdTypes.HasEPXDebitPaymentType() && CardTypeLooksLikeDebit();

            if (DalvoNo.Settings.SupportsOptCashDiscount && !_overrideOptCashDiscount)
            {
                // An empty pay type or a bank-card pay type qualifies, unless the card looks like
                // debit while the debit payment type is enabled. Any other pay type gets no
                // discount.
                if (string.IsNullOrEmpty(m_strPayType) || (!string.IsNullOrEmpty(m_strPayType) && CCPaymentTypes.IsBankCard(m_strPayType)))
                {
                    return !bCardTypeLooksLikeDebit;
                }
            }
            return false;
        }

        /// <summary>
        ///     Checks the state of the CCW to determine if the inquiry could be for Surcharge Fee 
        /// </summary>
        /// <returns>true if surcharge fee is applicable for transaction - false otherwise</returns>
        private bool IsSurchargeFeeApplicable(bool keyed = false)
        {
            // Refreshes m_strPayType the same way as IsOptCashDiscountApplicable. ZeroInterchange
            // must be set, and the reader must be one of the two recognised kinds or the card must
            // be keyed. The card must not be prepaid, flagged debit or look like debit; then
            // CardIdTypes has the final say.
            if (!DalvoNo.Settings.SupportsSurchargeFee || _overrideOptCashDiscount)
            {
                return false;
            }
            if (m_CardTypeLookupResult == null) // check for global var set on lookup if card passed the PAN regexp
            {
                m_strPayType = m_strCCType;
            }
            else if (m_CardTypeLookupResult.ContainsKey("PAYTYPE") && // else check if payType available in headers - QA test card
                !string.IsNullOrEmpty(m_CardTypeLookupResult["PAYTYPE"]))
            {
                m_strPayType = m_CardTypeLookupResult["PAYTYPE"];
            }
            if (DalvoNo.Settings.ZeroInterchange && DalvoNo.Settings.SupportsSurchargeFee)
            {
                bool recognized_reader = m_CardReaderMgr.IsIngenicoTeliumUSB ||
                                        m_CardReaderMgr.IsIngenicoTeliumTetra;
                if ((recognized_reader || keyed) && !CardTypeIsPrepaid() && !CardTypeIsDebit() && !CardTypeLooksLikeDebit())
                {
                    return CardIdTypes.UsesSurchargeCardIdType();
                }
            }
            return false;
        }

        /// <summary>
        /// The discount is taken on order plus tax, rounded to cents with decimal.Round's default
        /// banker's rounding. Example: order 100.00, tax 8.00 and rate 0.04 give round(108.00 ×
        /// 0.04) = 4.32. It is zero when dual pricing doesn't apply or the order text doesn't
        /// parse.
        /// </summary>
        private decimal OptCashDiscount
        {
            get
            {
                decimal OrderAmt;
                if (IsOptCashDiscountApplicable())
                {
                    if(ParseTextFieldAmount(txtOrderAmount.Text, out OrderAmt))
                    {
                        OrderAmt += TaxAmount;
                        return decimal.Round(OrderAmt * DalvoNo.Settings.OptCashDiscount, 2);
                    }
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// Keyed entry, or an existing service-fee pay type, counts as keyed in the applicability
        /// check, which waives the reader-kind requirement.
        /// </summary>
        private decimal SurchargeFee
        {
            get
            {
                if (IsSurchargeFeeApplicable(_surchargeFeeKeyed || IsSurchargeTokenIssue))
                {
                    return SurchargeFeePotential;
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// The fee base is order plus tax whenever either is positive, otherwise the transaction
        /// amount. Example: with rate 0.03, order 100.00 plus tax 8.00 gives 3.24, while order and
        /// tax of 0 with a transaction of 50.00 gives 1.50. Banker's rounding turns 0.125 into
        /// 0.12.
        /// </summary>
        private decimal SurchargeFeePotential
        {
            get
            {
                if (OrderAmount > decimal.Zero || TaxAmount > decimal.Zero)
                {
                    return decimal.Round((OrderAmount + TaxAmount) * DalvoNo.Settings.ServiceFeeRate, 2);
                }
                else if (TransactionAmount > decimal.Zero)
                {
                    return decimal.Round(TransactionAmount * DalvoNo.Settings.ServiceFeeRate, 2);
                }
                return decimal.Zero;
            }
        }

        /// <summary>
        /// True when either the current result's account type or m_strPayType is a service-fee pay
        /// type; a null m_Result passes null to the check.
        /// </summary>
        private bool IsSurchargeTokenIssue
        {
            get
            {
                // Check for if it is already a Surcharge token being looked up.
                return CCPaymentTypes.IsVantivServiceFee(m_Result?.AccountType) || CCPaymentTypes.IsVantivServiceFee(m_strPayType);
            }
        }

        /// <summary>
        /// Settable only inside this class. Here it widens the keyed flag that SetTransactionAmount
        /// passes to the surcharge check.
        /// </summary>
        public bool IsSurchargeToken { get; private set; } = false;

        /// <summary>
        /// This property is get-only, so it can be assigned only in a constructor or initializer.
        /// </summary>
        public SecurePostStoredProfile m_SecurePostStoredProfile { get; }

        /// <summary>
        ///     Updates the look and feel based on whether a transaction can make use of dual pricing or not
        /// </summary>
        private void ToggleOptCashDiscount()
        {
            // The order and discount rows follow the applicability check, and the override link
            // stays visible while the override is on. txtAmount is read-only when the total is
            // derived, or when locked parameters preset a positive amount, and its Control back
            // colour mirrors that state.
            bool isCCApplicable = IsOptCashDiscountApplicable();
            Logger.Trace(string.Format("ToggleOptCashDiscount:{0}", isCCApplicable));

            SuspendLayout();
            tableOrder.SuspendLayout();
            
            lblOrderAmount.Visible = txtOrderAmount.Visible = isCCApplicable;
            lblOptCashDisc.Visible = txtOptCashDisc.Visible = isCCApplicable;
            linkOcdOverride.Visible = isCCApplicable || _overrideOptCashDiscount;
            txtAmount.ReadOnly = isCCApplicable || (QuataTra.Parameters.LockParams && QuataTra.Parameters.Amount > decimal.Zero);
            txtAmount.BackColor = txtAmount.ReadOnly ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;
            // With an amount present, the old discount is removed first and SetTransactionAmount
            // then splits the total again under the new state.
            if (TransactionAmount > decimal.Zero)
            {
                ClearOptCashDiscount();
                SetTransactionAmount(TransactionAmount);
            }

            tableOrder.ResumeLayout();
            ResumeLayout();
        }

		/// <summary>
		///     Updates the look and feel based on the CardIdType
		/// </summary>
		private void ToggleVantivServiceFeeRate(decimal surcharge = decimal.Zero, bool keyed = false)
        {
            // The PAYTYPE indexer is reached only when the lookup result holds that key; otherwise
            // no pay type is passed.
            bool isServiceFeeCardId = !m_emptyCCnum && CCPaymentTypes.IsVantivServiceFee(m_CardTypeLookupResult != null && m_CardTypeLookupResult.ContainsKey("PAYTYPE") ? m_CardTypeLookupResult["PAYTYPE"] : null);
            bool cardTypeIsDebit = CardIdTypes.HasEPXDebitPaymentType() ? CardTypeLooksLikeDebit() : false;
            // Surcharge rows show only when the surcharge applies, the card's PAYTYPE or the
            // result's account type is a service-fee type, and no override is set. The label is
            // renamed to Surcharge Fee in every case.
            bool isSurchargeCardId = ((IsSurchargeFeeApplicable(keyed) && (isServiceFeeCardId || CCPaymentTypes.IsVantivServiceFee(m_Result?.AccountType))) && !_overrideOptCashDiscount);
            Logger.Trace(string.Format("ToggleVantivServiceFeeRate:{0}", isSurchargeCardId));

            SuspendLayout();
            tableOrder.SuspendLayout();

            lblOrderAmount.Visible = txtOrderAmount.Visible = isSurchargeCardId;
            lblOptCashDisc.Visible = txtOptCashDisc.Visible = isSurchargeCardId;
            lblOptCashDisc.Text = "Surcharge Fee";
            linkOcdOverride.Visible = isSurchargeCardId || _overrideOptCashDiscount;
            txtAmount.ReadOnly = isSurchargeCardId || (QuataTra.Parameters.LockParams && QuataTra.Parameters.Amount > decimal.Zero);
            txtAmount.BackColor = txtAmount.ReadOnly ? System.Drawing.SystemColors.Control : System.Drawing.SystemColors.Window;

            // On override, the given surcharge is taken back out of the entered total and the fee
            // flag is reset. "#.##" drops trailing zeros, so 103.50 − 3.00 becomes "100.5".
            if (_overrideOptCashDiscount && ParseTextFieldAmount(txtAmount.Text, out decimal ccInput))
            {
                txtAmount.Text = (ccInput - surcharge).ToString("#.##");
                ClearServiceFee();
                _serviceFeeAdded = false;
            }
            if (TransactionAmount > decimal.Zero)
            {
                SetTransactionAmount(TransactionAmount);
            }

            tableOrder.ResumeLayout();
            ResumeLayout();
        }

        /// <summary>
        ///     Updates the txtAmount control when some factor changes that needs it adjusted (e.g. card lookup, dual/surcharge pricing)
        /// </summary>
        private void SetTransactionAmount(string text)
        {
            decimal amount;
            // Text that doesn't parse leaves every field unchanged.
            if (decimal.TryParse(text, out amount))
            {
                SetTransactionAmount(amount);
            }
        }

        /// <summary>
        ///     Updates the txtAmount control when some factor changes that needs it adjusted (e.g. card lookup, dual/surcharge pricing)
        /// </summary>
        private void SetTransactionAmount(decimal amount)
        {
            // When either pricing mode applies, the amount is treated as a total and split back
            // into an order amount, and both calculators then rebuild the fee field and the total.
            // The fees subtracted are computed from the order field's current value, before it is
            // replaced. Example: order 100.00, tax 8.00 and discount rate 0.04 give a discount of
            // 4.32, so an amount of 112.32 yields an order of 100.00.
            if (IsOptCashDiscountApplicable() ||
                IsSurchargeFeeApplicable(_surchargeFeeKeyed || IsSurchargeTokenIssue || IsSurchargeToken)) //detect if we are going to use dual pricing
            {
                decimal ccInput = amount;

                // The surcharge is subtracted only when _serviceFeeAdded shows it was put into the
                // total.
                if (SurchargeFee > decimal.Zero && _serviceFeeAdded)
                {
                    ccInput -= SurchargeFee;
                }
                if (OptCashDiscount > decimal.Zero)
                {
                    ccInput -= OptCashDiscount;
                }
                if (TaxAmount > decimal.Zero)
                {
                    ccInput -= TaxAmount;
                }
                txtOrderAmount.Text = ccInput.ToString("0.00");
                CalcOptCashDiscount(); //calculate dual pricing and place it in OCD
                CalcVantivServiceFee(); //calculate service fee
            }
            else
            {
                // Outside both pricing modes, the amount goes straight into txtAmount.
                txtAmount.Text = amount.ToString("0.00");
            }
			txtAmount.Refresh();
		}

		/// <summary>
		///     Clears the txtOptCashDisc, txtOrderAmount, and resets the txtAmount control
		/// </summary>
		private void ClearOptCashDiscount()
        {
            // Runs only when the discount field holds a parseable amount. That discount is removed
            // from the total and both derived fields are emptied; for example, 112.32 − 4.32 =
            // 108.00. The button is then updated from TransactionAmount, read after the text
            // change.
            decimal ocdInput;
            if (!string.IsNullOrEmpty(txtOptCashDisc.Text) && ParseTextFieldAmount(txtOptCashDisc.Text, out ocdInput))
            {
                decimal cashAmount = TransactionAmount - ocdInput;
                Logger.Trace(string.Format("Clearing OptCashDiscount: Original Amount({0}), OptCashDiscount({1}), New Amount({2})", TransactionAmount, ocdInput, cashAmount));

                this.SuspendLayout();
                tableOrder.SuspendLayout();
                txtAmount.Text = cashAmount.ToString("0.00");
                txtOptCashDisc.Clear();
                txtOrderAmount.Clear();
                tableOrder.ResumeLayout();
                this.ResumeLayout();
                SetProcessButtonAmount(TransactionAmount);
            }
        }

        /// <summary>
        ///     Clears the txtOptCashDisc, txtOrderAmount, and resets the txtAmount control
        /// </summary>
        private void ClearServiceFee()
        {
            // The guard is the same discount-field check as ClearOptCashDiscount, but the amount
            // subtracted is the recomputed SurchargeFee, not the field's value.
            decimal ocdInput;
            if (!string.IsNullOrEmpty(txtOptCashDisc.Text) && ParseTextFieldAmount(txtOptCashDisc.Text, out ocdInput))
            {
                decimal cashAmount = TransactionAmount - SurchargeFee;
                Logger.Trace(string.Format("Clearing ServiceFee: Original Amount({0}), Service Fee({1}), New Amount({2})", TransactionAmount, SurchargeFee, cashAmount));

                this.SuspendLayout();
                tableOrder.SuspendLayout();
                txtAmount.Text = cashAmount.ToString("0.00");
                txtOptCashDisc.Clear();
                txtOrderAmount.Clear();
                tableOrder.ResumeLayout();
                this.ResumeLayout();
                SetProcessButtonAmount(TransactionAmount);
            }
        }

        /// <summary>
        ///     Calculates the Dual Pricing portion of the total amount and updates the txtAmount and txtOptCashDisc fields
        /// </summary>
        private void CalcOptCashDiscount()
        {
            // Adds tax to the order, computes the discount with banker's rounding and writes both
            // the discount and the total. Example: order 100.00 and tax 8.00 give a discount of
            // 4.32 and a total of 112.32. Logging and the button update happen only when the total
            // text actually changes.
            decimal ocdInput;
            if (IsOptCashDiscountApplicable() && ParseTextFieldAmount(txtOrderAmount.Text, out ocdInput))
            {
                string oldText = txtAmount.Text;
                ocdInput = ocdInput + TaxAmount;

                decimal cashDiscount = decimal.Round(ocdInput * DalvoNo.Settings.OptCashDiscount, 2);
                decimal ccAmount = ocdInput + cashDiscount;

                txtOptCashDisc.Text = cashDiscount.ToString("0.00");
                txtAmount.Text = ccAmount.ToString("0.00");
                if (txtAmount.Text != oldText) // don't update is nothing changed
                {
                    Logger.Log(string.Format("Order({0}), Tax({1}), OptCashDiscount({2}), Total({3})",
                        txtOrderAmount.Text, TaxAmount, txtOptCashDisc.Text, txtAmount.Text));
                    SetProcessButtonAmount(TransactionAmount);
                }
            }
        }

        /// <summary>
        ///     Calculates the Vantiv Service Fee Rate portion of the total amount and updates the txtAmount and txtOptCashDisc fields
        ///     Note: This method is used to update Surcharge Rate Fee amount appropriately throughout the
        ///     CreditCardSaleDlg execution cycle. It is called at specific stages, including:
        ///         1. When a user bypasses OCD 
        ///         2. Once a card type look up has been conducted      
        ///         3. After a card has been swiped and the surcharge is not zero 
        ///     This method depends on the _serviceFeeAdded bool variable to determine
        ///     whether or not the SFR has already been added to the order amount.
        /// </summary>
        private decimal CalcVantivServiceFee(bool keyed = false)
        {
            // When the surcharge applies, writes and returns the new total; otherwise it returns
            // TransactionAmount and changes nothing. Each SurchargeFee read recomputes the fee and
            // refreshes m_strPayType.
            decimal ccAmount = TransactionAmount;
            
            if (IsSurchargeFeeApplicable(keyed))
            {
                if (m_CardTypeLookupResult == null || m_emptyCCnum)
                {
                    m_strPayType = m_strCCType;
                }
                else if (m_CardTypeLookupResult.ContainsKey("PAYTYPE") && // else check if payType available in headers - QA test card
                    !string.IsNullOrEmpty(m_CardTypeLookupResult["PAYTYPE"]))
                {
                    m_strPayType = m_CardTypeLookupResult["PAYTYPE"];
                }
                // Branches in order: add the fee when the pay type or account type is service-fee,
                // it isn't added yet and there is no override. Remove it when the pay type is no
                // longer service-fee, or on override; rebuild order + tax + fee when the total has
                // drifted; otherwise keep the total. Example: TransactionAmount 100.00, order
                // 100.00, tax 0 and rate 0.03 give a fee of 3.00, a total of 103.00 and the flag
                // set.
                if ((CCPaymentTypes.IsVantivServiceFee(m_strPayType) || CCPaymentTypes.IsVantivServiceFee(m_Result?.AccountType)) && !_serviceFeeAdded && !_overrideOptCashDiscount)
                {
                    ccAmount = TransactionAmount + SurchargeFee;
                    _serviceFeeAdded = true;
                }
                else if (!CCPaymentTypes.IsVantivServiceFee(m_strPayType) && _serviceFeeAdded)
                {
                    ccAmount = TransactionAmount - SurchargeFee;
                    _serviceFeeAdded = false; 
                }
                else if (_overrideOptCashDiscount && _serviceFeeAdded)
                {
                    ccAmount = TransactionAmount - SurchargeFee;
                    _serviceFeeAdded = false;
                }
                else if (_serviceFeeAdded && TransactionAmount != OrderAmount + TaxAmount + SurchargeFee)
                {
                    ccAmount = OrderAmount + TaxAmount + SurchargeFee;
                }
                else
                {
                    ccAmount = TransactionAmount;
                }

                txtOptCashDisc.Text = SurchargeFee.ToString("0.00");
                // ReadOnly is saved and restored around the write, so the field keeps its editable
                // state.
                bool isReadOnly = txtAmount.ReadOnly;
                txtAmount.ReadOnly = false;
                txtAmount.Text = ccAmount.ToString("0.00");
                txtAmount.ReadOnly = isReadOnly;
                // With a positive fee, the button is updated and the reader is sent zero when the
                // fee is already in the total or overridden, and the rate from DalvoNo.Settings
                // otherwise. The add branch above sets the flag, so that path sends zero.
                if (SurchargeFee > decimal.Zero)
                {
                    Logger.Log(string.Format("Order({0}), ", TransactionAmount - TaxAmount - SurchargeFee) +
                        string.Format("Tax({0}), Service Fee Amount({1}), Total({2})", TaxAmount, SurchargeFee, TransactionAmount));
                    SetProcessButtonAmount(TransactionAmount);
                    SendServiceFeeAmount(_overrideOptCashDiscount || _serviceFeeAdded ? decimal.Zero : DalvoNo.Settings.ServiceFeeRate);
                }                
            }
            return ccAmount;
        }

        private void SendServiceFeeAmount(decimal fee)
        {
            // The fee reaches the reader as text from decimal.ToString in the current culture.
            m_CardReaderMgr.PrepServiceFeeSwipe(fee.ToString());
        }

        /// <summary>
        ///     Sets the optional cash discount of an accepted partial amount when dual pricing is applicable
        /// </summary>
        private void AdjustPartialOptCashDiscount()
        {
            decimal partial_Amount;
            // A discount is stored only for an accepted partial result with a parseable amount,
            // computed on the partial amount with banker's rounding; for example, 50.00 at 0.04
            // gives 2.00. The adjusted partial amount goes only to the log, and m_Result.Amount
            // keeps the partial value.
            if (IsOptCashDiscountApplicable() && m_Result.Accepted && m_Result.Partial && decimal.TryParse(m_Result.Amount, out partial_Amount))
            {
                m_Result.OptCashDiscount = decimal.Round(partial_Amount * DalvoNo.Settings.OptCashDiscount, 2);
                partial_Amount -= m_Result.OptCashDiscount;
                Logger.Log(string.Format("Partial({0}), OptCashDiscount({1}), Adjusted Partial({2})", m_Result.Amount, m_Result.OptCashDiscount, partial_Amount));
            }
        }

        /// <summary>
        ///     Calculates the total of Dual Pricing
        /// </summary>
        /// <returns> OrderAmt -> The input amount </returns>
        private decimal AdjustedOptCashDiscountTotal()
        {
            decimal OrderAmt;
            // Returns the order amount, without tax or discount, when dual pricing applies and the
            // field parses; otherwise it returns TransactionAmount.
            if (IsOptCashDiscountApplicable() && ParseTextFieldAmount(txtOrderAmount.Text, out OrderAmt))
            {
                return OrderAmt;
            }
            return TransactionAmount;
        }
    }
}
