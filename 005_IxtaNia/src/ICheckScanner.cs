/*
 * Check scanner hardware whose Scan returns a MICR scan result.
 */
namespace IxtaNia;

public interface ICheckScanner : IATSHardware
{
	MicrScanResult Scan();
}
