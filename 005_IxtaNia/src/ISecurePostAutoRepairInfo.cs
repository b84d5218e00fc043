/*
 * Auto repair details, among them VIN, odometer and work order, held as strings.
 */
namespace IxtaNia;

internal interface ISecurePostAutoRepairInfo
{
	string VIN { get; set; }

	string Odometer { get; set; }

	string WorkOrder { get; set; }

	string Unit { get; set; }

	string RepairCode { get; set; }
}
