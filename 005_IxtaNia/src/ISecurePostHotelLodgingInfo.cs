/*
 * Hotel lodging details held as strings, covering room rate, check-in and check-out dates and
 * extra charges.
 */
namespace IxtaNia;

internal interface ISecurePostHotelLodgingInfo
{
	string ChargeTypeAmx { get; set; }

	string RoomRateAmt { get; set; }

	string CheckInDate { get; set; }

	string CheckOutDate { get; set; }

	string PurchaseID { get; set; }

	string PProperty { get; set; }

	string ExtraCharges { get; set; }
}
