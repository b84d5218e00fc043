/*
 * Common contract for hardware devices: availability, a name, a configuration panel and an update
 * check returning a string.
 */
namespace IxtaNia;

public interface IATSHardware
{
	bool Available { get; }

	string HardwareName { get; }

	long Configurable { get; }

	DeviceConfigurationPanel DeviceConfigPanel { get; }

	string CheckForUpdate();
}
