/*
 * Signature pad hardware that adds its own SignaturePadPanel to IATSHardware.
 */
namespace IxtaNia;

public interface ISignaturePad : IATSHardware
{
	SignaturePadPanel SignaturePadPanel { get; }
}
