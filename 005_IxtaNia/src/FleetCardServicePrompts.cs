/*
 * Bit flags for fleet card prompts; each value is a distinct power of two, so prompts combine with
 * OR, e.g. VehicleID | DriverID = 6.
 */
namespace IxtaNia;

internal struct FleetCardServicePrompts
{
	public const short None = 0;

	public const short IDNumber = 1;

	public const short VehicleID = 2;

	public const short DriverID = 4;

	public const short OdometerReading = 8;

	public const short JobNumber = 16;

	public const short DepartmentNumber = 32;

	public const short DLNumber = 64;

	public const short MiscNumericData = 128;

	public const short PurchaseDevSequenceNumber = 256;

	public const short PONumber = 512;
}
