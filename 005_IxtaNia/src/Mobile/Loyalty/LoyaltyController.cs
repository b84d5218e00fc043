using IxtaNia.WebApi;
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace IxtaNia.Mobile.Loyalty
{
    /// <summary>
    /// Board controller of the loyalty dialog. It looks the customer up, enrolls a customer who is
    /// not a member yet (after the loyalty terms), redeems points against the subtotal when the
    /// customer wants to, earns points on what is left (cash or check work orders; an integrated
    /// card sale earns them itself) and ends on the summary. The gateway calls go through
    /// LoyaltyApiController, which keeps the results and reports failures to the owner window, so
    /// the steps run on the dialog's thread. The PIN pad is used where the card reader offers it;
    /// without one the cashier answers instead.
    /// </summary>
    internal class LoyaltyController
    {
        public enum ControllerState
        {
            ENROLLMENT,
            SUBTOTAL,
            SUMMARY
        }

        public event EventHandler<ControllerState> StateChanged;
        /// <summary>
        /// Raised around the enrollment's existing-member check, terms and enroll request, while
        /// the enrollment entries must not change.
        /// </summary>
        public event EventHandler EnrollmentVerifyAndTermsStart;
        public event EventHandler EnrollmentVerifyAndTermsEnd;

        private readonly CardReaderMgr _cardReaderMgr;
        private readonly LoyaltyApiController _apiController;
        private IWin32Window _owner;

        /// <summary>
        /// Without a card reader manager from the caller, one is made and initialised here, as
        /// LoyaltyApiController does, and the panels use it too.
        /// </summary>
        public LoyaltyController(CardReaderMgr cardReaderMgr, bool integratedWorkflow)
        {
            if (cardReaderMgr == null)
            {
                cardReaderMgr = new CardReaderMgr();
                cardReaderMgr.Init();
            }
            _cardReaderMgr = cardReaderMgr;
            IntegratedWorkflow = integratedWorkflow;
            _apiController = new LoyaltyApiController(cardReaderMgr);
        }

        /// <summary>
        /// The card reader the workflow prompts on; the enrollment panel needs the same one.
        /// </summary>
        public CardReaderMgr CardReaderMgr => _cardReaderMgr;

        /// <summary>
        /// True when the loyalty dialog runs inside a card sale, which earns the points itself.
        /// </summary>
        public bool IntegratedWorkflow { get; }

        public ControllerState CurrentState { get; private set; }

        public string AccountName { get; set; }
        public string CustomerType { get; set; }
        public string Email { get; set; }
        public bool IDChecked { get; set; }
        public string MerchantOrderNumber { get; set; }
        public string MobilePhone { get; set; }
        public string SubtotalAmount { get; set; }

        /// <summary>
        /// The dollar value of the points redeemed on this order.
        /// </summary>
        public decimal TotalRedemptionValue => LoyaltyRedeemResult?.Result == true ? LoyaltyRedeemResult.Amount : decimal.Zero;

        public LoyaltyResult LoyaltyAddValueResult => _apiController.LoyaltyAddValueResult;
        public LoyaltyResult LoyaltyBalanceResult => _apiController.LoyaltyBalanceResult;
        public LoyaltyResult LoyaltyEnrollResult => _apiController.LoyaltyEnrollResult;
        public LoyaltyResult LoyaltyRedeemResult => _apiController.LoyaltyRedeemResult;

        /// <summary>
        /// The terms the last enrollment was made under; null when they could not be loaded.
        /// </summary>
        public MerchantTerms MerchantTerms { get; private set; }

        /// <summary>
        /// The PIN pad can take the customer's e-mail address.
        /// </summary>
        public bool SupportsEmailPrompt => _cardReaderMgr.SupportsIActionPerformer;

        /// <summary>
        /// Looks the customer up by the parameters' loyalty number, mobile phone or e-mail, or,
        /// when none is given, by what the customer keys in on the PIN pad. A member goes on to
        /// the subtotal; anyone else, or no customer given, to enrollment. False when the lookup
        /// failed or the customer cancelled on the PIN pad.
        /// </summary>
        public Task<bool> BeginAsync(IWin32Window owner)
        {
            _owner = owner;
            QuataTra parameters = QuataTra.Parameters;
            string loyaltyNumber = parameters.LoyaltyNumber;
            MobilePhone = Validation.DigitsOnly(parameters.MobilePhone ?? string.Empty);
            Email = parameters.Email;
            AccountName = parameters.AccountName;
            if (!string.IsNullOrEmpty(parameters.MerchantOrderNumber))
            {
                MerchantOrderNumber = parameters.MerchantOrderNumber;
            }

            if (string.IsNullOrEmpty(loyaltyNumber) && string.IsNullOrEmpty(MobilePhone) && string.IsNullOrEmpty(Email) && SupportsEmailPrompt)
            {
                DialogResult prompted = _cardReaderMgr.PromptLoyaltyInput(PinPadPrompts.MobilePhoneLoyaltyNumber, out string entry, out string error);
                if (prompted == DialogResult.Cancel)
                {
                    return Task.FromResult(false);
                }
                if (!string.IsNullOrEmpty(error))
                {
                    HardwareMessaging.ShowPromptErrorMessage(owner, error);
                }
                // Ten digits are a mobile phone, anything longer a member number.
                else if (Validation.DigitsOnly(entry ?? string.Empty).Length == 10)
                {
                    MobilePhone = Validation.DigitsOnly(entry);
                }
                else
                {
                    loyaltyNumber = entry;
                }
            }

            if (string.IsNullOrEmpty(loyaltyNumber) && string.IsNullOrEmpty(MobilePhone) && string.IsNullOrEmpty(Email))
            {
                ChangeState(ControllerState.ENROLLMENT);
                return Task.FromResult(true);
            }

            if (!_apiController.ProcessBalanceInquiry(owner, loyaltyNumber, MobilePhone, Email, SubtotalAmount, out string memberLoyaltyNumber))
            {
                return Task.FromResult(false);
            }

            if (string.IsNullOrEmpty(memberLoyaltyNumber))
            {
                ChangeState(ControllerState.ENROLLMENT);
            }
            else
            {
                TakeMember();
                ChangeState(ControllerState.SUBTOTAL);
            }

            return Task.FromResult(true);
        }

        /// <summary>
        /// Looks up a member by the phone or e-mail entered for enrollment. Found: the member
        /// becomes the customer and the workflow moves on to the subtotal (True). False when no
        /// member has these details, Null when there was nothing to look up or the lookup failed.
        /// </summary>
        public Task<Tristate> CheckForExistingMemberDuringEnrollment(string mobilePhone, string email)
        {
            if (string.IsNullOrEmpty(mobilePhone) && string.IsNullOrEmpty(email))
            {
                return Task.FromResult(Tristate.Null);
            }

            if (!_apiController.ProcessBalanceInquiry(_owner, null, mobilePhone, email, SubtotalAmount, out string memberLoyaltyNumber))
            {
                return Task.FromResult(Tristate.Null);
            }

            if (string.IsNullOrEmpty(memberLoyaltyNumber))
            {
                return Task.FromResult(Tristate.False);
            }

            TakeMember();
            ChangeState(ControllerState.SUBTOTAL);

            return Task.FromResult(Tristate.True);
        }

        /// <summary>
        /// Enrolls the customer the enrollment panel gave: unless the details belong to a member
        /// already, the loyalty terms are loaded and put to the customer on the PIN pad, the
        /// customer is enrolled and the new member's balance looked up. False when the enrollment
        /// did not happen; the state then stays ENROLLMENT.
        /// </summary>
        public async Task<bool> ContinueFromEnrollmentStateAsync(IWin32Window owner)
        {
            _owner = owner;
            EnrollmentVerifyAndTermsStart?.Invoke(this, EventArgs.Empty);
            try
            {
                MobilePhone = Validation.DigitsOnly(MobilePhone ?? string.Empty);

                Tristate existing = await CheckForExistingMemberDuringEnrollment(MobilePhone, Email);
                if (existing == Tristate.True)
                {
                    return true;
                }
                if (existing == Tristate.Null)
                {
                    return false;
                }

                MerchantTerms = null;
                WebApiResult<MerchantTerms> terms = await _apiController.LoadTermsAsync(null, MobilePhone, Email, LoyaltyUtil.TermsDocTypes.PDF.ToString());
                if (terms.Success && terms.Value != null)
                {
                    MerchantTerms = terms.Value;
                    if (MerchantTerms.NeedUpdatedLoyaltyTerms)
                    {
                        _cardReaderMgr.PromptLoyaltyTermsAgreement("Loyalty Enrollment", "Loyalty Terms", "I agree to the terms",
                            new[] { MerchantTerms.EmailSubject ?? string.Empty }, out bool email, out bool print, out bool cashierAbort, out bool agreed, out string error);
                        if (cashierAbort)
                        {
                            return false;
                        }
                        if (agreed)
                        {
                            MerchantTerms.LoyaltyTermsAgreedDate = DateTime.Now;
                        }
                    }
                }
                else
                {
                    // Enrollment goes on; the member's terms stay to be agreed later.
                    Logger.Warning("LoyaltyController: the loyalty terms could not be loaded: " + terms.Error);
                }

                if (!_apiController.ProcessEnroll(owner, MerchantTerms, AccountName, MobilePhone, Email, CustomerType, IDChecked, out string memberLoyaltyNumber))
                {
                    return false;
                }

                // The new member's balance is what redemption and earning work from.
                if (!_apiController.ProcessBalanceInquiry(owner, memberLoyaltyNumber, MobilePhone, Email, SubtotalAmount, out memberLoyaltyNumber))
                {
                    return false;
                }

                TakeMember();
                ChangeState(ControllerState.SUBTOTAL);
                return true;
            }
            finally
            {
                EnrollmentVerifyAndTermsEnd?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Works the subtotal the subtotal panel gave: a member with enough points is offered a
        /// redemption against it (on the PIN pad, or to the cashier without one); outside a card
        /// sale, points are then earned on the subtotal less the redemption. Ends on the summary.
        /// False when a gateway step failed; the state then stays SUBTOTAL.
        /// </summary>
        public Task<bool> ContinueFromSubtotalStateAsync(IWin32Window owner)
        {
            _owner = owner;
            decimal.TryParse(SubtotalAmount, out decimal subtotal);

            LoyaltyResult balance = LoyaltyBalanceResult;
            decimal redeemValue = Math.Min(balance?.MaxRedeemValue ?? decimal.Zero, subtotal);
            if (LoyaltyRedeemResult == null && (balance?.Result ?? false) && redeemValue > decimal.Zero && redeemValue >= balance.MinRedeemValue)
            {
                if (OfferRedemption(owner, balance, redeemValue, out bool abort))
                {
                    if (!_apiController.ProcessRedeem(owner, subtotal, MerchantOrderNumber, out abort, redeemValue))
                    {
                        return Task.FromResult(false);
                    }
                }
                else if (abort)
                {
                    return Task.FromResult(false);
                }
            }

            if (!IntegratedWorkflow)
            {
                decimal earnAmount = subtotal - TotalRedemptionValue;
                if (earnAmount > decimal.Zero &&
                    !_apiController.ProcessAddValue(owner, earnAmount, MerchantOrderNumber, LoyaltyRedeemResult != null))
                {
                    return Task.FromResult(false);
                }
            }

            ChangeState(ControllerState.SUMMARY);
            return Task.FromResult(true);
        }

        /// <summary>
        /// Asks whether the member redeems points worth redeemValue. abort is set when the
        /// customer quits on the PIN pad.
        /// </summary>
        private bool OfferRedemption(IWin32Window owner, LoyaltyResult balance, decimal redeemValue, out bool abort)
        {
            abort = false;
            if (SupportsEmailPrompt)
            {
                bool accepted = _cardReaderMgr.PromptForLoyaltyPointRedemption("Loyalty", LoyaltyUtil.PointRedeemProductName,
                    balance.PointsBalanceLabel, $"Redeem {redeemValue:c}", $"{redeemValue:c}",
                    balance.PendingPoints > 0 ? balance.PendingPointsLabel : null, out abort, out string error);
                if (!string.IsNullOrEmpty(error))
                {
                    HardwareMessaging.ShowPromptErrorMessage(owner, error);
                }
                return accepted;
            }

            return MessageBox.Show(owner,
                $"The member has {balance.PointsBalanceLabel} ({balance.DollarBalanceLabel}). Redeem {redeemValue:c} on this order?",
                LoyaltyUtil.PointRedeemProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// The member found by the last balance inquiry becomes the customer.
        /// </summary>
        private void TakeMember()
        {
            LoyaltyResult balance = LoyaltyBalanceResult;
            if (!string.IsNullOrEmpty(balance?.AcctName))
            {
                AccountName = balance.AcctName;
            }
            if (!string.IsNullOrEmpty(balance?.MobilePhone))
            {
                MobilePhone = balance.MobilePhone;
            }
            if (!string.IsNullOrEmpty(balance?.Email))
            {
                Email = balance.Email;
            }
        }

        private void ChangeState(ControllerState newState)
        {
            Logger.Log($"Loyalty moving to {newState} state");

            CurrentState = newState;
            StateChanged?.Invoke(this, CurrentState);
        }
    }
}
