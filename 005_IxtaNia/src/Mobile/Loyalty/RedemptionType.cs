/*
 * Tells redeeming points (1) apart from coupons (2), stored as short values.
 */
namespace IxtaNia.Mobile.Loyalty
{
    enum RedemptionType : short
    {
        Points = 1,
        Coupons = 2
    }
}
