/*
 * Validation and signature support for the card sale dialog: it switches card fields between swipe
 * and keyed entry, checks amounts and card-type-specific fields, and saves a captured signature to
 * image files. ValidateForm is the main entry point. It resets m_bFormErrors, runs the field
 * Validated handlers and the helpers here, which mark or unmark each control through SetError and
 * ClearError, and returns a result based on that shared flag. m_strCCType decides which
 * card-specific checks run, and ValidateForm can rewrite it. ReactivateSigPanel places the pad
 * panel and starts capture; CaptureSignature later ends capture and stores the image paths in
 * m_SwipeResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using IxtaNia.CardIdInfo;

namespace IxtaNia
{
    partial class CreditCardSaleDlg : Form
    {
        private void UpdateCCFields()
        {
            // Once swipe data is held, the keyed card fields stay read-only even in keyed mode, so
            // typed input cannot replace the swiped card.
            bool isSwipeReadOnly = !string.IsNullOrEmpty(m_SwipeResult.SwipeData);
            // Private-label cards keep their swipe data when the mode changes; every other card
            // type has its swipe cleared.
            bool bStrTrace = CCPaymentTypes.IsPrivateLabelCard(m_strCCType);
            btnSwipe.Enabled = !ttVAC.Checked;

            if (ttVAC.Checked)
            {
                if (!bStrTrace)
                {
                    ClearSwipe();
                }

                // With keyed entry disabled by parameter, the fields keep whatever state they had,
                // even while the keyed toggle is checked.
                if (!QuataTra.Parameters.DisableKeyedEntry)
                {
                    txtCCMask.ReadOnly = isSwipeReadOnly;
                    txtCCNumber.ReadOnly = isSwipeReadOnly;
                    cmbExpMo.Enabled = true;
                    cmbExpYr.Enabled = true;
                }
            }
            // Keyed entry unchecked, make keyed entry fields read only
            else if (m_CardReaderMgr.SupportsKeyed || QuataTra.Parameters.DisableKeyedEntry)
            {
                // This branch runs only when the reader supports keyed entry or keyed entry is
                // disabled; otherwise the fields are left as they are.
                txtCCMask.ReadOnly = true;
                txtCCNumber.ReadOnly = true;
                cmbExpMo.Enabled = false;
                cmbExpYr.Enabled = false;
                if (!bStrTrace)
                {
                    ClearSwipe();
                }
            }

        }

        private void btnClearSig_Click(object sender, EventArgs e)
        {
            // Only the pad's signature is cleared; a signature file already saved in m_SwipeResult
            // is not touched here.
            m_SignaturePadMgr.ClearSig();
        }

        protected bool ValidateAmount(Control control, bool bRequired)
        {
            bool bValid = false;

            // Every character except digits and dots is removed, so "$1,234.5" becomes "1234.5"
            // and a minus sign is dropped, which means a negative entry is read as positive.
            string strValidate = Regex.Replace(control.Text, "[^0-9.]", "");

            if (string.IsNullOrEmpty(strValidate))
            {
                bValid = !bRequired;
                if (bRequired)
                {
                    SetError(control, "This field is required.");
                }
                else
                {
                    ClearError(control);
                }
            }
            else
            {
                decimal dec;

                // Text with more than one dot, such as "1.2.3", fails to parse and is reported as
                // an invalid value.
                bValid = decimal.TryParse(strValidate, out dec);

                if (!bValid)
                {
                    SetError(control, "Invalid value.");
                }
                else if (dec > 0)
                {
                    // Valid amounts are written back to the control in grouped form, so 1234.5
                    // shows as "1,234.50". Callers that parse the text afterwards depend on this
                    // rewrite.
                    control.Text = dec.ToString("#,#0.00");
                    errors.SetError(control, null);
                }
                else
                {
                    // A zero amount gets an error, but bValid stays true because it reflects only
                    // whether the text parsed.
                    SetError(control, "Value must be greater than zero.");
                }
            }
            return bValid;
        }
        /// <summary>
        /// Works like ValidateAmount, except that zero is accepted and formatted, which allows a
        /// tax of "0.00".
        /// </summary>
        protected bool ValidateTaxAmount(Control control, bool bRequired)
        {
            bool bValid = false;

            string strValidate = Regex.Replace(control.Text, "[^0-9.]", "");

            if (string.IsNullOrEmpty(strValidate))
            {
                bValid = !bRequired;
                if (bRequired)
                {
                    SetError(control, "This field is required.");
                }
                else
                {
                    ClearError(control);
                }
            }
            else
            {
                decimal dec;

                bValid = decimal.TryParse(strValidate, out dec);

                if (!bValid)
                {
                    SetError(control, "Invalid value.");
                }
                else if (dec >= 0)
                {
                    control.Text = dec.ToString("#,#0.00");
                    ClearError(control);
                }
                else
                {
                    SetError(control, "Value must be greater than zero.");
                }
            }
            return bValid;
        }
        protected bool ValidateAmounts()
        {
            // When the order amount is shown and the total is read-only, the order amount is the
            // required entry; otherwise the total goes through its own Validated handler.
            if (txtOrderAmount.Visible && txtAmount.ReadOnly)
            {
                ValidateAmount(txtOrderAmount, true);
            }
            else
            {
                txtAmount_Validated(txtAmount, null);
            }
            ClearError(txtTaxAmount);
            // Tax is checked only when the exempt box is shown and unchecked; its error is cleared
            // first so a hidden or exempt state leaves no stale mark.
            if (chkTaxExempt.Visible && !chkTaxExempt.Checked)
            {
                txtTaxAmount_Validated(txtTaxAmount, null);
            }
            ClearError(txtCashback);
            if (txtCashback.Visible)
            {
                txtCashback_Validated(txtCashback, null);
            }
            if (rdHealthCare.Checked)
            {
                txtClinicAmount_Validated(txtClinicAmount, null);
                txtRXAmount_Validated(txtRXAmount, null);
                txtDentalAmount_Validated(txtDentalAmount, null);
                txtVisionAmount_Validated(txtVisionAmount, null);
                // Each health care part is validated before the total health care amount; how they
                // relate to each other is checked separately in ValidateSum.
                txtTotalHealthCareAmount_Validated(txtTotalHealthCareAmount, null);
            }

            decimal dec = 0;
            // The default TryParse accepts group separators, so "1,234.50" from ValidateAmount is
            // rewritten here as "1234.50", without grouping.
            if (decimal.TryParse(txtAmount.Text, out dec) && dec > 0)
            {
                txtAmount.Text = dec.ToString("0.00");
                ClearError(txtAmount);
            }
            else if (txtAmount.Text.Length > 0)
            {
                SetError(txtAmount, "Amount must be greater than zero.");
            }
            else if (!txtAmount.ReadOnly)
            {
                SetError(txtAmount, "Amount is required.");
            }

            // Returns the shared m_bFormErrors flag as it stands after these checks, not a result
            // of its own.
            return m_bFormErrors;
        }
        protected bool ValidateReqField(Control ctrl, string msg)
        {
            bool bValid = true;

            // The old error is cleared first, so a control that now has text ends with no mark.
            ClearError(ctrl);

            if (string.IsNullOrEmpty(ctrl.Text))
            {
                bValid = false;
                SetError(ctrl, msg);
            }

            return bValid;
        }
        private bool ValidateLorvalinMerchantOrderNumber()
        {
            var isOk = true;
            // For any other card type this check passes and leaves the field untouched.
            if (m_strCCType == "LORVALIN")
            {
                if (string.IsNullOrEmpty(txtMerchantOrderNumber.Text))
                {
                    SetError(txtMerchantOrderNumber, "Order Number is required for LORVALIN transactions.");
                    isOk = false;
                }
                else
                {
                    ClearError(txtMerchantOrderNumber);
                }
            }
            return isOk;
        }

        protected bool ValidateAcctLookupFields()
        {
            // Once an application search record exists, only the lease panel is checked, and only
            // for the ACMA network; other networks pass.
            if (ApplicationSearchResultRecord != null)
            {
                if (ApplicationSearchResultRecord.AuthNet == "ACMA")
                {
                    // Passes when the panel is hidden or its first control is not a
                    // LeaseDetailsPanel; otherwise the lease details form decides.
                    return !panelRalnetra.Visible || (!(panelRalnetra.Controls[0] is Ralnetra.LeaseDetailsPanel) || ((Ralnetra.LeaseDetailsPanel)panelRalnetra.Controls[0]).ValidateForm());
                }
                return true;
            }
            // Without a search record, the cardholder name runs through its handler and is then
            // required.
            txtCCName_Validated(txtCCName, null);
            if (string.IsNullOrEmpty(txtCCName.Text))
            {
                SetError(txtCCName, "Cardholder Name is required.");
            }
            // Terms are required only when the card type is one of CCPaymentTypes' Callaria types
            // and the terms combo is visible; in every other case any old terms error is cleared.
            if ((CCPaymentTypes.IsCallariaCardType(m_strCCType)) && (cmbTicketTerms.Visible))
            {
                if (cmbTicketTerms.SelectedIndex == -1)
                {
                    SetError(cmbTicketTerms, "Terms are required for " + m_strCCType + " transactions.");
                }
                else
                {
                    cmbTicketTerms_Validated(null, null);
                }
            }
            else
            {
                ClearError(cmbTicketTerms);
            }

            if (m_strCCType == "LORVALIN") { ValidateLorvalinMerchantOrderNumber(); }

            if (m_strCCType == "NorleTra" || m_strCCType == "ComenityCapital")
            {
                if (comboPromoCodes.Visible) { ValidateFormPromoCodeAmount(); }
            }
            // The result comes from the shared flag, so errors set earlier in the same
            // ValidateForm pass also count here.
            return !m_bFormErrors;
        }

        /// <summary>
        /// Unlike ValidateForm, this builds its result from its own checks with bValid, and each
        /// check still runs when an earlier one fails, so every error is shown at once.
        /// </summary>
        protected bool ValidateTokenizationFields()
        {
            // The token passes if it has at least one digit after Validation.DigitsOnly; "ab12"
            // passes, "abc" does not.
            string strMask = Validation.DigitsOnly(txtToken.Text);
            bool bValid = strMask.Length > 0;
            if (strMask.Length > 0)
            {
                ClearError(txtToken);
            }
            else
            {
                SetError(txtToken, "Token must be a numeric value.");
            }

            strMask = Validation.DigitsOnly(txtCCNumber.Text);
            // At least four digits are needed, so a masked entry such as "****1234" passes.
            bValid &= strMask.Length >= 4;
            if (strMask.Length >= 4)
            {
                // The error goes on the flowCCNumber container rather than on the text box itself.
                ClearError(flowCCNumber);
            }
            else
            {
                SetError(flowCCNumber, "Last 4 Digits required.");
            }

            if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
            {
                bValid &= ValidateFormCallariaCard();
            }
            else if (m_strCCType == "NorleTra" || m_strCCType == "ComenityCapital")
            {
                bValid &= ValidateFormPromoCard();
            }

            return bValid;
        }
        /// <summary>
        /// When no term is selected, the user is prompted once and the selection is checked again,
        /// so a term picked in the prompt counts.
        /// </summary>
        protected bool ValidateFormCallariaCard()
        {
            bool ok = cmbTicketTerms.SelectedIndex >= 0;
            if (ok)
            {
                cmbTicketTerms_Validated(null, null);
            }
            else
            {
                PromptForTicketTerms();
                ok = cmbTicketTerms.SelectedIndex >= 0;
                if (!ok) { SetError(cmbTicketTerms, "Terms are required for " + m_strCCType + " transactions."); }
            }

            return ok;
        }

        protected bool ValidateFormPromoCodeAmount()
        {
            bool ok = true;
            // Passes when the combo is hidden or nothing is selected; a missing selection is
            // handled by ValidateFormPromoCard.
            if (comboPromoCodes.Visible && comboPromoCodes.SelectedIndex >= 0)
            {
                ClearError(comboPromoCodes);
                CardIdInfo.PromoCode promo = m_CardIdInfo.GetPromoCode((ComboBoxKeyValuePair<string, string>)comboPromoCodes.SelectedItem);
                // The promo's Amount is a minimum order. With a minimum of 49.5 and
                // TransactionAmount 40 the check fails, and the message shows "$50" because format
                // "0" rounds.
                if (promo != null && promo.Amount > TransactionAmount)
                {
                    SetError(comboPromoCodes, "Minimum Order Amount: $" + promo.Amount.ToString("0"));
                    ok = false;
                }
            }
            return ok;
        }

        protected bool ValidateFormPromoCard()
        {
            bool ok = true;
            if (comboPromoCodes.Visible)
            {
                // The Require*Promo calls run before the selection check, so anything they select
                // is seen by it.
                if (m_strCCType == "NorleTra")
                {
                    RequireNorleTraPromo();
                }
                else if (m_strCCType == "ComenityCapital")
                {
                    RequireComenityCapitalPromo();
                }

                if (comboPromoCodes.SelectedIndex >= 0)
                {
                    ok = ValidateFormPromoCodeAmount();
                }
                else
                {
                    ok = false;
                    SetError(comboPromoCodes, "Promo code required");
                }
            }
            return ok;
        }

        protected bool ValidateForm()
        {
            // The flag is reset at the start of every pass, so errors from an earlier validation
            // do not carry over.
            m_bFormErrors = false;

            // Billing address, state, zip, city and SSN are skipped in account lookup mode.
            if (!IsAccountLookup)
            {
                txtBillAddr1_Validated(null, null);
                cmbBillState_Validated(null, null);
                txtBillZip_Validated(null, null);
                txtBillCity_Validated(null, null);
                txtSSN_Validated(null, null);
            }
            ClearError(txtPhotoIDNumber);

            ValidateAmounts();

            if (IsAccountLookup)
            {
                // Ignore errors from above. Their visibility is controlled by main code
                return ValidateAcctLookupFields();
            }

            if (m_bUseToken)
            {
                // With a token present, only the tokenization checks decide the result, and the
                // card-specific checks below are skipped.
                if (txtToken.Text.Length > 0)
                {
                    return ValidateTokenizationFields();
                }
                // An empty token turns token mode off for the dialog, not just for this pass, so
                // later passes run the full card checks.
                m_bUseToken = false;
            }

            // Tax is demanded only when the parameter requires it, the tax label is visible, the
            // sale is not exempt and the field is empty.
            if ((QuataTra.Parameters.TaxRequired) && (lblTaxAmount.Visible == true) && (!chkTaxExempt.Checked) && (String.IsNullOrEmpty(txtTaxAmount.Text)))
            {
                SetError(txtTaxAmount, "Tax Amount or Exempt status required.");
            }
            txtCCNumber_Validated(null, null);
            txtCCName_Validated(null, null);
            txtCVV2_Validated(null, null);
            ClearError(cmbExpYr);
            ClearError(txtMerchantOrderNumber);
            if (m_strCCType=="LORVALIN")
            {
                ValidateLorvalinMerchantOrderNumber();
            }
            else if (CCPaymentTypes.IsCallariaCardType(m_strCCType))
            {
                ValidateFormCallariaCard();
            }
            else if ((m_strCCType == "Fleet Card") &&  (m_FleetCard != null) && (m_FleetCard.IsValid))
            {
                // The FCRC field may be left empty for Visa Fleet and MasterCard Fleet cards;
                // other fleet card types require it whenever the field is shown.
                if (tableFCRC.Visible && string.IsNullOrEmpty(txtFCRC.Text))
                {
                    if (m_FleetCard.CardType == "Visa Fleet" || m_FleetCard.CardType == "MasterCard Fleet")
                    {
                        ClearError(txtFCRC);
                    }
                    else
                    {
                        SetError(txtFCRC, "This field is required.");
                    }
                }
                else
                {
                    ClearError(txtFCRC);
                }

                // Only visible service prompts are required; text made only of spaces counts as
                // empty.
                foreach (KeyValuePair<string, Control> pair in m_FleetCardServicePrompts)
                {
                    ClearError(pair.Value);
                    if (pair.Value.Visible && string.IsNullOrEmpty(pair.Value.Text.Trim()))
                    {
                        SetError(pair.Value, "This field is required.");
                    }
                }

                // If we don't have line items, use default based on product code
                if (m_bUsingDefFCLineItems || (string.IsNullOrEmpty(m_strFCLineItems) && !string.IsNullOrEmpty(QuataTra.Parameters.DefaultFCProductCode)))
                {
                    m_bUsingDefFCLineItems = true;
                    m_strFCLineItems = FleetCardLineItems.GenerateDefault(QuataTra.Parameters.DefaultFCProductCode, txtAmount.Text, txtTaxAmount.Text);
                }

                if (String.IsNullOrEmpty(m_strFCLineItems))
                {
                    SetError(btnFCLineItems, "Line item detail is required.");
                }
                else
                {
                    ClearError(btnFCLineItems);
                }
            }
            else if ((m_strCCType == "Gift Card") || (m_strCCType == "WP Gift Card"))
            {
                // Gift cards need no cardholder name, so any name error is cleared.
                ClearError(txtCCName);
            }
            else if (m_strCCType == "NorleTra")
            {
                if (txtCCName.Text.Length == 0)
                {
                    SetError(txtCCName, "Card Holder Name is required.");
                }
                ValidateFormPromoCard();
            }
            else if (m_strCCType == "ComenityCapital")
            {
                ValidateFormPromoCard();
            }
            else
            {
                // Any card type not matched above is rewritten to "Credit/Debit", and that change
                // stays in m_strCCType after this call.
                m_strCCType = "Credit/Debit";
                if (txtCCName.Text.Length == 0)
                {
                    // A name is required only for keyed cards; when swipe data exists the name may
                    // be empty.
                    if (String.IsNullOrEmpty(m_SwipeResult.SwipeData))
                    {
                        SetError(txtCCName, "Card Holder Name is required.");
                    }
                    else
                    {
                        ClearError(txtCCName);
                    }
                }
                if ((cmbExpMo.SelectedIndex == -1) ||
                    (cmbExpYr.SelectedIndex == -1))
                {
                    SetError(cmbExpYr, "Expiration Date is required.");
                }
                else
                {
                    // Runs only when both month and year are selected, so a missing part is
                    // reported as a required date instead.
                    IsExpirationDateExpired(); // Sets error if expired
                }
            }

            txtCCNumber_Validated(null, null);

            // Applies to every card type that reaches this point, including gift and fleet cards.
            if (Validation.DigitsOnly(txtCCNumber.Text).Length == 0)
                SetError(flowCCNumber , "Credit card number is required.");

            if (rdEBT.Checked)
            {
                if (cmbEBTType.SelectedIndex == -1)
                {
                    SetError(cmbEBTType, "Select an EBT transaction type.");
                }
                else
                {
                    ClearError(cmbEBTType);
                }

                // The voucher serial number and approval code are required only at EBT type index
                // 2; otherwise their errors are cleared.
                if (cmbEBTType.SelectedIndex == 2 && (string.IsNullOrEmpty(txtVoucherSerialNumber.Text)))
                {
                    SetError(txtVoucherSerialNumber, "Voucher serial number is required");
                }
                else
                {
                    ClearError(txtVoucherSerialNumber);
                }
                if (cmbEBTType.SelectedIndex == 2 && (string.IsNullOrEmpty(txtEBTApprovalCode.Text)))
                {
                    SetError(txtEBTApprovalCode, "Approval Code is required");
                }
                else
                {
                    ClearError(txtEBTApprovalCode);
                }
            }

            return !m_bFormErrors;
        }

        protected bool ValidateSum()
        {
            // Compare the sum of the other amounts to the total
            if (rdHealthCare.Checked && rdHealthCare.Visible)
            {
                bool orderValid = false;
                bool clinicValid = false;
                bool dentalValid = false;
                bool RXValid = false; ;
                bool visionValid = false;
                bool taxValid = false;
                // A zero decimal with scale 2, so the sum keeps two decimal places.
                decimal sum = new decimal(0, 0, 0, false, 2);

                // ValidateAmount reformats the text before it is parsed, and empty optional fields
                // are left out of the sum. Because zero still returns true, "0.00" is added and
                // changes nothing.
                if (ValidateAmount(txtOrderAmount, false) && !String.IsNullOrEmpty(txtOrderAmount.Text))
                {
                    sum += decimal.Parse(txtOrderAmount.Text);
                    orderValid = true;
                }
                if (ValidateAmount(txtClinicAmount, false) && !String.IsNullOrEmpty(txtClinicAmount.Text))
                {
                    sum += decimal.Parse(txtClinicAmount.Text);
                    clinicValid = true;
                }
                if (ValidateAmount(txtDentalAmount, false) && !String.IsNullOrEmpty(txtDentalAmount.Text))
                {
                    sum += decimal.Parse(txtDentalAmount.Text);
                    dentalValid = true;
                }
                if (ValidateAmount(txtRXAmount, false) && !String.IsNullOrEmpty(txtRXAmount.Text))
                {
                    sum += decimal.Parse(txtRXAmount.Text);
                    RXValid = true;
                }
                if (ValidateAmount(txtVisionAmount, false) && !String.IsNullOrEmpty(txtVisionAmount.Text))
                {
                    sum += decimal.Parse(txtVisionAmount.Text);
                    visionValid = true;
                }
                // Tax joins the sum only when the sale is not tax exempt.
                if (ValidateTaxAmount(txtTaxAmount, false) && !String.IsNullOrEmpty(txtTaxAmount.Text) && !chkTaxExempt.Checked)
                {
                    sum += decimal.Parse(txtTaxAmount.Text);
                    taxValid = true;
                }

                if (ValidateAmount(txtAmount, false) && !String.IsNullOrEmpty(txtAmount.Text))
                {
                    decimal total = decimal.Parse(txtAmount.Text);
                    if (ValidateAmount(txtTotalHealthCareAmount, false) && !String.IsNullOrEmpty(txtTotalHealthCareAmount.Text))
                    {
                        decimal healthAmount = decimal.Parse(txtTotalHealthCareAmount.Text);
                        // Example: order 10, clinic 5 and tax 1 give a sum of 16. A health care
                        // total of 12 fails this check, and in that case the total-amount
                        // comparison for the health care total is not made.
                        if (sum > healthAmount)
                        {
                            SetError(txtTotalHealthCareAmount, "Total health care amount must be greater than or equal to the sum of other health care amounts.");
                        }
                        else if (healthAmount > total)
                        {
                            SetError(txtTotalHealthCareAmount, "Total health care amount must be less than or equal to the total amount.");
                        }
                     }
                    // With a total amount of 15 and a sum of 16, every part that added to the sum
                    // is marked, along with the total.
                    if (sum > total)
                    {
                        SetError(txtAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (orderValid) SetError(txtOrderAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (clinicValid) SetError(txtClinicAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (dentalValid) SetError(txtDentalAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (RXValid) SetError(txtRXAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (visionValid) SetError(txtVisionAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (taxValid) SetError(txtTaxAmount, "Total amount must be greater than or equal to the sum of the order amounts.");

                    }
                }
            }
            else
            {
                decimal sum = new decimal(0, 0, 0, false, 2);
                bool orderValid = false;
                bool taxValid = false;

                // An order amount counts only while its field is visible.
                if (txtOrderAmount.Visible && ValidateAmount(txtOrderAmount, false) && !String.IsNullOrEmpty(txtOrderAmount.Text))
                {
                    sum += decimal.Parse(txtOrderAmount.Text);
                    orderValid = true;
                }

                if (ValidateAmount(txtAmount, false) && !String.IsNullOrEmpty(txtAmount.Text))
                {
                    decimal total = decimal.Parse(txtAmount.Text);
                    if (sum > total)
                    {
                        SetError(txtAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (orderValid) SetError(txtOrderAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                        if (taxValid) SetError(txtTaxAmount, "Total amount must be greater than or equal to the sum of the order amounts.");
                    }
                }
            }
            return !m_bFormErrors;
        }

        private string FormatDate(string sDate)
        {
            // Reads the first eight characters as two month digits, two day digits and four year
            // digits and joins them with slashes; any extra characters are ignored.
            try
            {
                string mm = sDate.Substring(0, 2);
                string dd = sDate.Substring(2, 2);
                string yyyy = sDate.Substring(4, 4);
                return mm.ToString() + "/" + dd.ToString() + "/" + yyyy.ToString();
            }
            catch
            {
                // Null or shorter input makes Substring throw, and that case returns null.
                return null;
            }
        }

        /// <summary>
        /// This will force the expiration date to not come before m_nCurMonth and m_nCurYear
        /// </summary>
        protected void FillCCExpiration(ref string strExpMo, ref string strExpYr)
        {
            // An empty month or year is first filled with the current month (two digits) or the
            // current year.
            if (String.IsNullOrEmpty(strExpMo))
            {
                strExpMo = m_nCurMonth.ToString("00");
            }

            if (String.IsNullOrEmpty(strExpYr))
            {
                strExpYr = m_nCurYear.ToString();
            }

            // Both values must be numeric, since int.Parse throws on other text.
            int nYr = int.Parse(strExpYr);
            int nMo = int.Parse(strExpMo);

            if (nYr < m_nCurYear)
            {
                // Only the year is raised in this case; the month is not compared here.
                strExpYr = m_nCurYear.ToString();
            }
            else if (nYr == m_nCurYear)
            {
                if (nMo < m_nCurMonth)
                {
                    // Within the current year an earlier month is raised, so month "03" with
                    // current month 6 becomes "06".
                    strExpMo = m_nCurMonth.ToString("00");
                }
            }
        }

        protected bool IsSigPadAvailable()
        {
            // The pad counts as usable when it is on demand or available, and its panel is also
            // available.
            return (((m_SignaturePadMgr.OnDemand) || (m_SignaturePadMgr.Available))
                    && (m_SignaturePadMgr.SignaturePadPanelAvailable));
        }
        protected bool IsSigPadAvailable(SignaturePadMgr mgr)
        {
            return (((mgr.OnDemand) || (mgr.Available))
                    && (mgr.SignaturePadPanelAvailable));
        }
        protected void CaptureSignature()
        {
            // Runs only while no signature file is recorded, so a second call keeps the first
            // saved signature.
            if (String.IsNullOrEmpty(m_SwipeResult.SigTiffFile) && (IsSigPadAvailable()))
            {
                // Capture is ended before the image is read, so the image holds the finished
                // signature.
                m_SignaturePadMgr.SignaturePadPanel.EndCapture();
                if (m_SignaturePadMgr.SignaturePadPanel.SignatureImage != null)
                {
                    // The temp file name plus TempFiles.TempIdentifier is the base name for the
                    // .tif and .bmp files below.
                    string tempFile = Path.GetTempFileName() + TempFiles.TempIdentifier;

                    // The image is copied into a Bitmap that the using block disposes, and both
                    // formats are written from that copy.
                    using (Bitmap bmp = new Bitmap(m_SignaturePadMgr.SignaturePadPanel.SignatureImage))
                    {
                        // Save the tiff
                        m_SwipeResult.SigTiffFile = tempFile + ".tif";
                        bmp.Save(m_SwipeResult.SigTiffFile, ImageFormat.Tiff);
                        // Each saved path is added to TempFiles.Files as soon as its file is
                        // written.
                        TempFiles.Files.Add(m_SwipeResult.SigTiffFile);

                        // Save the bmp
                        m_SwipeResult.SigBmpFile = tempFile + ".bmp";
                        bmp.Save(m_SwipeResult.SigBmpFile, ImageFormat.Bmp);
                        TempFiles.Files.Add(m_SwipeResult.SigBmpFile);
                    }

                    try
                    {
                        // A failed delete is ignored, so it does not undo the saved signature
                        // files.
                        File.Delete(tempFile); // Delete Temporary 0 byte file
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
        }

        protected void ReactivateSigPanel(bool beginCapture = true)
        {
            if (m_SignaturePadMgr.SignaturePadPanel != null)
            {
                // Layout is suspended while the panel moves, so the position, tab order and parent
                // change are applied together.
                SuspendLayout();
                
                // The pad panel takes the place and tab order of panelSigImg.
                m_SignaturePadMgr.SignaturePadPanel.Location = panelSigImg.Location;
                m_SignaturePadMgr.SignaturePadPanel.TabIndex = panelSigImg.TabIndex;

                // The panel is added to cell 0,0 of tableSig only when it has another parent, so
                // repeated calls do not add it again.
                if (m_SignaturePadMgr.SignaturePadPanel.Parent != tableSig) { tableSig.Controls.Add(m_SignaturePadMgr.SignaturePadPanel, 0, 0); }
                ResumeLayout();
                // Passing false places the panel without starting capture.
                if (beginCapture) { m_SignaturePadMgr.SignaturePadPanel.BeginCapture(); }
            }
        }
    }
}
