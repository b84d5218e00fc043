/*
 * Carries the loyalty summary values that LaunchLoyaltySummaryProcessAsync serializes to a JSON
 * temp file for the separate LoyaltySummary process.
 */
using System.Runtime.Serialization;

namespace IxtaNia.Mobile.Loyalty {

    [DataContract]
    class LoyaltySummaryDTO {
        [DataMember]
        public decimal TotalRedemptionValue;
        
        [DataMember]
        public string AccountName;
        
        [DataMember]
        public string MerchantOrderNumber;
        
        /// <summary>
        /// Kept as the caller's preformatted string, not a number.
        /// </summary>
        [DataMember]
        public string Subtotal;

        [DataMember]
        public bool BalanceResult; // Success or failure

        /// <summary>
        /// Taken from the balance result, then replaced by the cash-other-sale result when one is
        /// supplied.
        /// </summary>
        [DataMember]
        public string MemberId;
        
        /// <summary>
        /// Holds the display-formatted phone produced by Validation.ValidatePhone, not the
        /// digits-only form.
        /// </summary>
        [DataMember]
        public string MobilePhone;
        
        [DataMember]
        public bool RedeemResult; // Success or failure
        
        [DataMember]
        public decimal PointsBalance;
        
        [DataMember]
        public decimal PointsRedeemed;
        
        [DataMember]
        public bool CashOtherSaleResult; // Success or failure

        [DataMember]
        public decimal PointsEarned;

        [DataMember]
        public decimal ValueEarned;

        [DataMember]
        public bool CenterScreen;

        [DataMember]
        public bool TopMost;
    }
}
