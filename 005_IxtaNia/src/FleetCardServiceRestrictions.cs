/*
 * Sequential restriction codes, not flags; None is 1, so zero matches no code.
 */
namespace IxtaNia;

internal struct FleetCardServiceRestrictions
{
	public const short None = 1;

	public const short FuelAndMaintenanceOnly = 2;

	public const short FuelOnly = 3;

	public const short FuelAndAutomotiveOnly = 4;

	public const short FuelAndOilOnly = 5;
}
