/*
 * Registry subkey paths under one common software root; HARDWARE_REGKEY and CR_HARDWARE_REGKEY are
 * the same path, as are SC_HARDWARE_REGKEY and SP_HARDWARE_REGKEY.
 */
namespace IxtaNia;

public struct IxberaRegKeys
{
	public const string REGKEY = "Software\\Ixbera";

	public const string HARDWARE_REGKEY = "Software\\Ixbera\\Hardware";

	public const string CR_HARDWARE_REGKEY = "Software\\Ixbera\\Hardware";

	public const string CS_HARDWARE_REGKEY = "Software\\Ixbera\\Check Scanners";

	public const string SC_HARDWARE_REGKEY = "Software\\Ixbera\\Signature Pads";

	public const string SP_HARDWARE_REGKEY = "Software\\Ixbera\\Signature Pads";
}
