/*
 * Holds a loyalty transaction summary as a data contract, so only the fields marked as data
 * members are serialized. It carries account, member and order identifiers, three result flags,
 * point and value amounts, and two further flags.
 */
using System.Runtime.Serialization;

namespace IxtaNia.Mobile.Loyalty
{
    [DataContract]
    internal class LoyaltySummaryDTO
    {
        [DataMember]
        public decimal TotalRedemptionValue;

        [DataMember]
        public string AccountName;

        [DataMember]
        public string MerchantOrderNumber;

        /// <summary>
        /// Subtotal is kept as a string, unlike the decimal amounts, so it serializes as text and
        /// is never parsed as a number here.
        /// </summary>
        [DataMember]
        public string Subtotal;

        [DataMember]
        public bool BalanceResult;

        [DataMember]
        public string MemberId;

        [DataMember]
        public string MobilePhone;

        [DataMember]
        public bool RedeemResult;

        [DataMember]
        public decimal PointsBalance;

        [DataMember]
        public decimal PointsRedeemed;

        [DataMember]
        public bool CashOtherSaleResult;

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
