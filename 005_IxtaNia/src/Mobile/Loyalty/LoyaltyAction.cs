/*
 * Lists loyalty operations as 16-bit codes, with None as zero.
 */
using System;

namespace IxtaNia.Mobile.Loyalty
{
    enum LoyaltyAction : Int16
    {
        None = 0,
        BalanceInquiry = 1,
        Enroll = 2,
        Redeem = 3,
        Credit = 4,
       AddValue = 5,
    }
}
