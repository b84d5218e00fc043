/*
 * Holds hotel lodging fields as string entries in the inherited keyed store. Most setters only
 * apply a length limit, while the charge type and room rate reset to empty before storing a value
 * that passes their check.
 */
namespace IxtaNia
{
	internal class SecurePostHotelLodgingInfo : SecurePostExtension, ISecurePostHotelLodgingInfo
	{
		public string ChargeTypeAmx
		{
			get => this["chargetypeamx"];
			set
			{
				this["chargetypeamx"] = string.Empty;
				// Only "1", "2" or "3" is kept; anything else, null included, leaves an empty
				// string.
				if (value == "1" || value == "2" || value == "3")
				{
					this["chargetypeamx"] = value;
				}
			}
		}
		public string RoomRateAmt
		{
			get => this["roomrateamt"];
			set
			{
				decimal rateAmt = 0;
				this["roomrateamt"] = string.Empty;
				// "85" stores "85.00"; zero, negative or unparsable input leaves the field empty.
				if (decimal.TryParse( value, out rateAmt ) && rateAmt > 0)
				{
					this["roomrateamt"] = rateAmt.ToString( "0.00" );
				}
			}
		}
		public string CheckInDate { get => this["checkindate"]; set => this["checkindate"] = Validation.EnforceLength( value, 6 ); }
		public string CheckOutDate { get => this["checkoutdate"]; set => this["checkoutdate"] = Validation.EnforceLength( value, 6 ); }
		public string PurchaseID { get => this["purchaseid"]; set => this["purchaseid"] = Validation.EnforceLength( value, 25 ); }
		public string PProperty { get => this["pproperty"]; set => this["pproperty"] = value; }
		public string ExtraCharges { get => this["extracharges"]; set => this["extracharges"] = Validation.EnforceLength( value, 6 ); }
		public SecurePostHotelLodgingInfo() { }
		public SecurePostHotelLodgingInfo(SecurePostHotelLodgingInfo o) : base( o ) { }
	}
}
