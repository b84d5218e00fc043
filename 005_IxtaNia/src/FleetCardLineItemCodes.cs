namespace IxtaNia;

/// <summary>
/// Attribute codes of a fleet card line item ("512:code;513:qty;..."), the same codes as FleetCardIPC.
/// </summary>
internal enum FleetCardLineItemCodes : short
{
	ItemDescription = FleetCardIPC.ItemDescription,
	ExtendedAmount = FleetCardIPC.LineItemTotal,
	CommodityCode = FleetCardIPC.ProductCode,
	Quantity = FleetCardIPC.Quantity,
	UnitCost = FleetCardIPC.UnitPrice,
	UnitOfMeasure = FleetCardIPC.UnitOfMeasure
}
