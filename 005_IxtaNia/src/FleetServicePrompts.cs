namespace IxtaNia;

/// <summary>
/// The bits of FleetCard.ServicePrompts, one per prompt row of the sale dialog. They are the bits
/// of FleetCardServicePrompts.
/// </summary>
internal enum FleetServicePrompts
{
	ID = FleetCardServicePrompts.IDNumber,
	VehNo = FleetCardServicePrompts.VehicleID,
	DrvID = FleetCardServicePrompts.DriverID,
	Odometer = FleetCardServicePrompts.OdometerReading,
	JobNumber = FleetCardServicePrompts.JobNumber,
	DeptNo = FleetCardServicePrompts.DepartmentNumber,
	DLNum = FleetCardServicePrompts.DLNumber,
	MiscNum = FleetCardServicePrompts.MiscNumericData,
	PurDevSeq = FleetCardServicePrompts.PurchaseDevSequenceNumber,
	PoNum = FleetCardServicePrompts.PONumber
}
