/*
 * Computes a card-sale surcharge on top of an order amount and tax, keeps the resulting
 * transaction total, and mirrors those amounts into a CreditCardSaleDlg. A BIN lookup result
 * passed to HandleBinLookup can switch the fee on at the rate it carries and ask the cardholder to
 * accept it, either on the card reader through CardReaderMgr or in a SurchargeAuthorizeDlg. A
 * refusal clears the fee and marks it declined. RefreshAmounts reads the dialog's order, tax and
 * total boxes back into the fields, decides whether to prompt again, recalculates with
 * CalcTotalAmount and redraws with DisplaySurcharge. The methods share mutable amounts and prompt
 * flags, so the order in which they run changes the totals.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia
{
    internal class Surchage
    {
        /// <summary>
        /// Controls whether the dialog's surcharge override link is shown; set true when a BIN
        /// lookup enables the fee and false on decline.
        /// </summary>
        private bool _lnkOverrideVisible;
        /// <summary>
        /// Tax amount seen on the previous RefreshAmounts; when the tax box changes, the order
        /// amount is re-derived from the total.
        /// </summary>
        private decimal _oldTaxValue;
        private decimal _orderAmt;
        private bool _isIngenico;
        private decimal _taxAmt;
        private CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Copied from the dialog's tax-exempt checkbox in RefreshAmounts; when true, tax is left
        /// out of the prompt amounts and out of the total that ClearSurcharge restores.
        /// </summary>
        private bool _taxExempt;
        private decimal _surchargeFee;
        private bool _tokenAccount;
        /// <summary>
        /// Records that tax has already been subtracted from TransactionAmount, so repeated
        /// refreshes while exempt subtract it only once.
        /// </summary>
        private bool _taxExemptRemoved;
        /// <summary>
        /// Decides whether the order, tax and cashback boxes are read-only and the tax-exempt box
        /// disabled; set again whenever a fee is accepted and reset by ClearSurcharge.
        /// </summary>
        private bool _lockFields = QuataTra.Parameters.LockParams;

        public decimal TransactionAmount;
        /// <summary>
        /// The constructor overwrites this initial value with its rate argument, and a BIN lookup
        /// can replace it again.
        /// </summary>
        public decimal SurchargeFeeRate { get; private set; } = DalvoNo.Settings.ServiceFeeRate;
        public bool SurchargeFeeEnabled { get; private set; }
        public bool SurchargeFeeAdded { get; private set; }
        public bool SurchargeNeedsToPrompt { get; set; }
        public bool HardwareAvailable;
        public bool NeedsToPrompt;
        public bool prevTaxExempt;
        public decimal SurchargeFeeAmount
        {
            // Decimal.Round with two places uses banker's rounding, so a fee of 0.125 reads as
            // 0.12.
            get { return Decimal.Round(_surchargeFee, 2); }

        }

        public string OrderAmount
        {
            get { return _orderAmt.ToString("0.00"); }
        }

        public string TaxAmount
        {
            get { return _taxAmt.ToString("0.00"); }
        }

         public bool HasSurchargeBeenDeclined { get; private set; }

        public bool IsSwipeEntry { get; internal set; }
        public bool PromptOnKeyedEntry;
        public Dictionary<string, string> CardTypeLookup;
        internal bool SurchargeOverriden;
        internal bool _SurchargeDlgEnabled = true;

        /// <summary>
        /// The order amount is the total less tax, floored at zero: total 10 with tax 12 gives 0.
        /// CalcTotalAmount runs before the rate is set, but the fee is still disabled then, so it
        /// subtracts a zero fee and leaves the total as given.
        /// </summary>
        public Surchage(decimal rate, bool isIngenico, decimal transactionAmt, CardReaderMgr cardReaderMgr, decimal taxAmt = 0)
        {
            _cardReaderMgr = cardReaderMgr;
            TransactionAmount = transactionAmt;
            _isIngenico = isIngenico;
            _taxAmt = taxAmt;
            _orderAmt = transactionAmt - _taxAmt > 0 ? transactionAmt - _taxAmt : 0;
            CalcTotalAmount();
            SurchargeFeeRate = rate;
            HardwareAvailable = false;
        }

        /// <summary>
        /// Rebuilds TransactionAmount from the stored parts and returns it as a two-decimal string.
        /// With taxable tax, the fee applies to order plus tax and stays unrounded; only the total
        /// is rounded. For example, order 100, tax 8 and rate 0.03 give a fee of 3.24 and a total
        /// of 111.24. Otherwise the fee applies to the order alone and is rounded half away from
        /// zero: order 10.05 at 0.03 gives 0.3015, so the fee is 0.30 and the total 10.35.
        /// </summary>
        public string CalcTotalAmount()
        {
            if (SurchargeFeeEnabled)
            {
                if (_taxAmt != 0 && !_taxExempt)
                {
                    _surchargeFee = (_orderAmt + _taxAmt) * SurchargeFeeRate;
                    TransactionAmount = Decimal.Round(_surchargeFee + (_orderAmt + _taxAmt), 2);
                    SurchargeFeeAdded = true;
                }
                else
                {
                    _surchargeFee = (Decimal.Round(_orderAmt * SurchargeFeeRate, 2, MidpointRounding.AwayFromZero));
                    TransactionAmount = _surchargeFee + _orderAmt;
                    SurchargeFeeAdded = true;
                }

            }
            else
            {
                // Subtracts the stored fee from the total. Once ClearSurcharge has zeroed
                // _surchargeFee, this leaves the total unchanged.
                TransactionAmount = TransactionAmount - _surchargeFee;
                SurchargeFeeAdded = false;
            }

            return TransactionAmount.ToString("0.00");
        }

        /// <summary>
        /// Enabling recomputes the total and, if an override is flagged, locks the amount fields.
        /// Disabling goes through ClearSurcharge, which resets the totals and prompt state. In
        /// either case SurchargeFeeAdded ends up equal to status.
        /// </summary>
        public void ActivateSurchargeFee(bool status)
        {
            SurchargeFeeEnabled = status;
            if (status)
            {
                CalcTotalAmount();

                if (SurchargeOverriden)
                {
                    _lockFields = true;
                }
            }
            else
            {
                ClearSurcharge();
            }

            SurchargeFeeAdded = status;

        }

        /// <summary>
        /// Stores the lookup so RefreshAmounts can reuse it. Returns false when a fee was already
        /// declined, the lookup is null, a token account (USERPROFILEID present) has no SURCHARGE
        /// key, or the cardholder refuses the prompt. A zero total only sets SurchargeNeedsToPrompt
        /// so the prompt happens on a later refresh.
        /// </summary>
        public bool HandleBinLookup(Dictionary<string, string> CardTypeLookUpResult)
        {
            CardTypeLookup = CardTypeLookUpResult;

            if (HasSurchargeBeenDeclined || CardTypeLookUpResult == null)
            {
                return false;
            }

            _tokenAccount = CardTypeLookUpResult.TryGetValue("USERPROFILEID", out string profileId);

            if (_tokenAccount && !CardTypeLookUpResult.ContainsKey("SURCHARGE"))
            {
                return false;
            }
            if (CardTypeLookUpResult.ContainsKey("SURCHARGE") && TransactionAmount != 0 && !SurchargeOverriden)
            {
                if (CardTypeLookUpResult?["SURCHARGE"] == "Y")
                {
                    // An unparsable SURCHARGERATE value leaves rate at 0, which enables the fee at
                    // zero.
                    Decimal.TryParse(CardTypeLookUpResult["SURCHARGERATE"], out decimal rate);
                    SurchargeFeeRate = rate;
                    SurchargeFeeEnabled = true;
                    _lnkOverrideVisible = true;
                    QuataTra.Parameters.PromptCustomerReceipt = true;
                    _lockFields = true;
                    CalcTotalAmount();

                    if (!PromptSurchargeDlg())
                    {
                        HasSurchargeBeenDeclined = true;
                        HandleSurchargeDecline();
                        return false;
                    }
                    else
                    {
                        // The compound &= only ever clears ProcessOnSwipe, and it does so whenever
                        // a fee is active; nothing here sets it back to true.
                        QuataTra.Parameters.ProcessOnSwipe &= !SurchargeFeeEnabled;
                        return true;
                    }
                }
            }
            else if (TransactionAmount == 0)
            {
                SurchargeNeedsToPrompt = true;
                return true;
            }

            QuataTra.Parameters.ProcessOnSwipe &= !SurchargeFeeEnabled;
            return true;
        }

        /// <summary>
        /// Returns true when no prompt is due or the cardholder accepts, and false after
        /// HandleSurchargeDecline on refusal. A prompt is due for an enabled, non-overridden fee on
        /// a nonzero order that has not been declined, while _SurchargeDlgEnabled is on and the
        /// entry is keyed or a re-prompt was requested. forcePrompt bypasses all of these
        /// conditions. Both prompt paths show order plus non-exempt tax and that sum times the
        /// rate, unrounded.
        /// </summary>
        private bool PromptSurchargeDlg(bool forcePrompt = false)
        {
            var taxTobeAdded = (_taxExempt ? 0 : 1) * _taxAmt;
            if (((SurchargeFeeEnabled &&
                  !SurchargeOverriden &&
                  _orderAmt != 0 &&
                  _SurchargeDlgEnabled &&
                  !HasSurchargeBeenDeclined &&
                 (!IsSwipeEntry || NeedsToPrompt)) | forcePrompt))
            {
                // Ingenico with hardware prompts on the reader. The window dialog is used only for
                // non-Ingenico, token accounts or PromptOnKeyedEntry, so an Ingenico without
                // hardware and with neither flag shows nothing and returns true.
                if (_isIngenico && HardwareAvailable)
                {
                    if (_cardReaderMgr.PromptForSurcharge(_orderAmt + taxTobeAdded, ((_orderAmt + taxTobeAdded) * SurchargeFeeRate)))
                    {
                        // Acceptance turns prompting off until ClearSurcharge or NeedToReprompt
                        // turns _SurchargeDlgEnabled back on.
                        _SurchargeDlgEnabled = false;
                        PromptOnKeyedEntry = false;
                        _lockFields = true;
                    }
                    else return HandleSurchargeDecline();
                }
                else if (!_isIngenico || _tokenAccount || PromptOnKeyedEntry)
                {
                    var dlg = new SurchargeAuthorizeDlg()
                    {
                        OrderAmount = _orderAmt + taxTobeAdded,
                        SurchargeAmount = ((_orderAmt + taxTobeAdded) * SurchargeFeeRate)
                    };

                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        _SurchargeDlgEnabled = false;
                        PromptOnKeyedEntry = false;
                        _lockFields = true;
                    }
                    else return HandleSurchargeDecline();
                }
            }

            return true;
        }

        /// <summary>
        /// ClearSurcharge sets HasSurchargeBeenDeclined to false and _SurchargeDlgEnabled to true,
        /// so both are overwritten again afterwards. It always returns false so prompt code can
        /// return it directly.
        /// </summary>
        private bool HandleSurchargeDecline()
        {
            ClearSurcharge();
            _lnkOverrideVisible = false;
            _SurchargeDlgEnabled = false;
            SurchargeNeedsToPrompt = false;

            HasSurchargeBeenDeclined = true;
            return false;
        }

        /// <summary>
        /// Restores the total to order plus tax, or to the order alone when exempt, and resets fee,
        /// decline, token, override, prompt, lock and swipe state. _lnkOverrideVisible and
        /// _taxExemptRemoved are not touched.
        /// </summary>
        internal void ClearSurcharge()
        {
            _SurchargeDlgEnabled = true;
            SurchargeFeeEnabled = false;
            TransactionAmount = _taxExempt ? _orderAmt : _orderAmt + _taxAmt;
            SurchargeFeeAdded = false;
            _surchargeFee = 0;
            HasSurchargeBeenDeclined = false;
            _tokenAccount = false;
            SurchargeOverriden = false;
            NeedsToPrompt = false;
            _lockFields = false;
            IsSwipeEntry = false;
        }

        /// <summary>
        /// Both branches write the same values to the same controls and differ only in their log
        /// text. The order and surcharge boxes are visible only while the fee is enabled.
        /// </summary>
        internal void DisplaySurcharge(CreditCardSaleDlg creditCardSaleDlg)
        {
            if (QuataTra.Parameters.LockParams)
            {
                _lockFields = true;
            }

            if (SurchargeFeeAdded && SurchargeFeeEnabled && !SurchargeOverriden)
            {

                Logger.Log("Displaying Surcharge in 1stMile");
                Logger.Log($" Order Amount: {OrderAmount}, Tax Amount: {TaxAmount} Surcharge Fee: {_surchargeFee}, Transaction Amount: {TransactionAmount}");

                creditCardSaleDlg.txtSurcharge.Text = _surchargeFee.ToString("0.00");
                creditCardSaleDlg.lblOrderAmount.Visible = creditCardSaleDlg.txtOrderAmount.Visible = SurchargeFeeEnabled;
                creditCardSaleDlg.lblSurcharge.Visible = creditCardSaleDlg.txtSurcharge.Visible = SurchargeFeeEnabled;
                creditCardSaleDlg.lblSurcharge.Text = "Surcharge Fee";
                creditCardSaleDlg.txtAmount.Text = TransactionAmount.ToString("0.00");
                creditCardSaleDlg.txtAmount.ReadOnly = SurchargeFeeEnabled;

            }
            else
            {
                Logger.Log("Removing Surcharge from 1stMile");
                Logger.Log($" Order Amount: {OrderAmount}, Tax Amount: {TaxAmount} Surcharge Fee: {_surchargeFee}, Transaction Amount: {TransactionAmount}");

                creditCardSaleDlg.txtSurcharge.Text = _surchargeFee.ToString("0.00");
                creditCardSaleDlg.lblOrderAmount.Visible = creditCardSaleDlg.txtOrderAmount.Visible = SurchargeFeeEnabled;
                creditCardSaleDlg.lblSurcharge.Visible = creditCardSaleDlg.txtSurcharge.Visible = SurchargeFeeEnabled;
                creditCardSaleDlg.lblSurcharge.Text = "Surcharge Fee";
                creditCardSaleDlg.txtAmount.Text = TransactionAmount.ToString("0.00");
                creditCardSaleDlg.txtAmount.ReadOnly = SurchargeFeeEnabled;

            }

            creditCardSaleDlg.txtCashback.ReadOnly =
                creditCardSaleDlg.txtTaxAmount.ReadOnly =
                creditCardSaleDlg.txtOrderAmount.ReadOnly = _lockFields;

            // && binds tighter than ||, so the total box is read-only whenever the fee is enabled,
            // or when fields are locked and a parameter amount is set. This replaces the ReadOnly
            // value set in the branches above.
            creditCardSaleDlg.txtAmount.ReadOnly = _lockFields && QuataTra.Parameters.Amount != 0 || SurchargeFeeEnabled;

            creditCardSaleDlg.chkTaxExempt.Enabled =
            !_lockFields;

            creditCardSaleDlg.linkSurchargeOverride.Visible = _lnkOverrideVisible;
            creditCardSaleDlg.txtOrderAmount.Enabled = !QuataTra.Parameters.LockParams;
            creditCardSaleDlg.SetProcessButtonAmount(TransactionAmount);
        }

        /// <summary>
        /// Pulls the dialog's amounts back into the fields, adjusts the total for tax-exempt
        /// changes, runs the token or re-prompt path, then recalculates and redraws. It does
        /// nothing when locked parameters carry a tax-exempt flag and a nonzero tax amount.
        /// </summary>
        internal void RefreshAmounts(CreditCardSaleDlg creditCardSaleDlg, bool promptToken = false)
        {
            if (QuataTra.Parameters.LockParams && QuataTra.Parameters.TaxExempt && QuataTra.Parameters.TaxAmount != 0)
            {
                return;
            }

            _taxExempt = creditCardSaleDlg.chkTaxExempt.Checked;

            // NeedToReprompt compares the boxes against the values kept from the previous refresh,
            // so it must run before _orderAmt and _taxAmt are overwritten below.
            NeedsToPrompt = NeedToReprompt(creditCardSaleDlg.txtTaxAmount.Text, creditCardSaleDlg.txtOrderAmount.Text);
            _orderAmt = Decimal.TryParse(creditCardSaleDlg.txtOrderAmount.Text, out decimal orderAmt) ? orderAmt : 0;

            // With an empty or zero order box, the order is backed out of the typed total: a total
            // of 103.00 with tax 3.00 and no fee gives 100.00.
            if (_orderAmt == 0)
            {
                if (creditCardSaleDlg.txtAmount.Text == "0.00" && creditCardSaleDlg.txtTaxAmount.Text != "0.00")
                {
                    return;
                }

                TransactionAmount = Decimal.TryParse(creditCardSaleDlg.txtAmount.Text, out decimal txtAmt) ? txtAmt : 0;
                _orderAmt = SurchargeFeeEnabled ? TransactionAmount - _taxAmt - _surchargeFee : TransactionAmount - _taxAmt;
            }
            else
            {
                creditCardSaleDlg.txtOrderAmount.Text = _orderAmt.ToString("0.00");
            }

            decimal prevAmount = TransactionAmount;
            // Despite its name, rate holds the rounded fee amount, for example (100 + 8) × 0.03 =
            // 3.24. The typed total is adopted only if it matches neither the stored total nor
            // order plus tax plus that fee, and tax is not exempt.
            var rate = Decimal.Round(((_orderAmt + _taxAmt) * SurchargeFeeRate), 2);
            Decimal.TryParse(creditCardSaleDlg.txtAmount.Text, out decimal vendorAmt);
            if (TransactionAmount != vendorAmt && _orderAmt + _taxAmt + rate != vendorAmt && !_taxExempt )
            {
                TransactionAmount = Decimal.TryParse(creditCardSaleDlg.txtAmount.Text, out decimal finalAmount) ? finalAmount : 0;
            }

            // A changed total re-derives the order as total minus tax, without taking the fee out.
            if (prevAmount != TransactionAmount)
            {
                _orderAmt = TransactionAmount - _taxAmt;
            }

            if (_taxExempt)
            {
                if (_taxAmt != 0 && !_taxExemptRemoved)
                {
                    TransactionAmount -= _taxAmt;
                    // This requests a prompt only when exempt status differs from prevTaxExempt.
                    NeedsToPrompt = _SurchargeDlgEnabled = !(prevTaxExempt == _taxExempt);
                    _taxExemptRemoved = true;

                    // Keeps the order from exceeding the reduced total, and writes the clamped
                    // value back to the dialog.
                    if (_orderAmt > TransactionAmount)
                    {
                        _orderAmt = TransactionAmount;
                        creditCardSaleDlg.txtOrderAmount.Text = _orderAmt.ToString("0.00");
                    }
                }

            }
            else
            {
                // Leaving exempt status adds the tax and the current fee back into the total.
                if (prevTaxExempt && !_taxExempt)
                {
                    TransactionAmount = _orderAmt + _taxAmt + _surchargeFee;
                    _taxExemptRemoved = false;
                }

                _taxAmt = Decimal.TryParse(creditCardSaleDlg.txtTaxAmount.Text, out decimal taxAmt) ? taxAmt : 0;
                if (_oldTaxValue != _taxAmt)
                {
                    _orderAmt = TransactionAmount - _taxAmt;
                }

                _oldTaxValue = _taxAmt;
                // Applies only when the order disagrees with total less tax and fee and the total,
                // tax and both parameter amounts are all nonzero. The tax is then added to the
                // total if total less tax falls below the order, or removed otherwise, and a
                // prompt is requested.
                if (_orderAmt != TransactionAmount - _taxAmt - _surchargeFee && TransactionAmount != 0 && _taxAmt != 0 && QuataTra.Parameters.Amount != 0 && QuataTra.Parameters.TaxAmount != 0)
                {
                    NeedsToPrompt = _SurchargeDlgEnabled = !(prevTaxExempt == _taxExempt);

                    if (TransactionAmount != _orderAmt || _taxAmt <= 0)
                    {
                        if (TransactionAmount - _taxAmt < _orderAmt)
                        {
                            TransactionAmount += _taxAmt;
                            _taxExemptRemoved = false;
                            NeedsToPrompt = _SurchargeDlgEnabled = true;
                        }
                        else
                        {
                            TransactionAmount -= _taxAmt;
                            _taxExemptRemoved = true;
                            NeedsToPrompt = _SurchargeDlgEnabled = true;
                        }
                    }

                }

            }

            // For a token sale, the stored lookup is replayed. Acceptance activates the fee, and a
            // decline clears the token through the dialog.
            if (creditCardSaleDlg.m_bUseToken && !SurchargeOverriden && promptToken)
            {
                var tokenAccountExist = HandleBinLookup(CardTypeLookup);

                if (tokenAccountExist && !HasSurchargeBeenDeclined)
                {
                    ActivateSurchargeFee(tokenAccountExist);
                    SurchargeFeeEnabled = tokenAccountExist;
                }
                else if (HasSurchargeBeenDeclined)
                {
                    creditCardSaleDlg.btnTokenClear_Click(null, null);
                }
            }

            creditCardSaleDlg.txtOrderAmount.Text = _orderAmt.ToString("0.00");

            if (NeedsToPrompt || SurchargeNeedsToPrompt)
            {
                // On refusal, a token account clears its token and any other sale clears the swipe
                // data.
                if(!PromptSurchargeDlg())
                {
                    if (_tokenAccount)
                    {
                        creditCardSaleDlg.btnTokenClear_Click(null, null);
                    }
                    else
                    {
                        creditCardSaleDlg.ClearSwipe();
                    }
                }
            }

            creditCardSaleDlg.linkSurchargeOverride.Visible = _lnkOverrideVisible;
            // The total is recomputed after any prompt so the display reflects the final enabled
            // or cleared fee.
            CalcTotalAmount();
            DisplaySurcharge(creditCardSaleDlg);
        }

        /// <summary>
        /// force shows the prompt regardless of the usual conditions. A refusal clears the token
        /// when the stored lookup has USERPROFILEID, and clears the swipe otherwise.
        /// </summary>
        internal void HandlePromptingSurcharge(CreditCardSaleDlg creditCardSaleDlg, bool force = false)
        {
            if(!PromptSurchargeDlg(force))
            {
                // A null CardTypeLookup, which happens when no BIN lookup was stored, counts as
                // no token account.
                _tokenAccount = CardTypeLookup != null && CardTypeLookup.TryGetValue("USERPROFILEID", out string profileId);

                if (_tokenAccount)
                {
                    creditCardSaleDlg.btnTokenClear_Click(null, null);
                    return;
                }

                creditCardSaleDlg.ClearSwipe();
            }
        }

        /// <summary>
        /// Also rounds TransactionAmount and _surchargeFee to two places as a side effect. Because
        /// &amp;&amp; binds tighter than ||, it returns true when the tax box differs while exempt,
        /// when the order box differs, or when exempt status differs from prevTaxExempt. Unparsable
        /// boxes count as 0.
        /// </summary>
        private bool NeedToReprompt(string txtTaxAmount, string txtOrderAmount)
        {
            TransactionAmount = Decimal.Round(TransactionAmount, 2);
            _surchargeFee = Decimal.Round(_surchargeFee, 2);
            Decimal.TryParse(txtTaxAmount, out decimal taxAmt);
            Decimal.TryParse(txtOrderAmount, out decimal orderAmt);

            if (_taxAmt != taxAmt && _taxExempt|| _orderAmt != orderAmt||(prevTaxExempt != _taxExempt))
            {
                _SurchargeDlgEnabled = true;
                return true;
            }

            return false;
        }
    }
}
