/*
 * Holds a redemption type and dollar value and formats them as the type's short number, a colon
 * and the value, e.g. 2:5.00.
 */
namespace IxtaNia.Mobile.Loyalty {
    class LoyaltyRedemptionType {
        private readonly decimal DollarValue;
        private readonly RedemptionType Type;

        internal LoyaltyRedemptionType(RedemptionType type, decimal dollarValue) {
            Type = type;
            DollarValue = dollarValue;
        }

        public override string ToString() {
            return $"{(short) Type}:{DollarValue}";
        }
    }
}
