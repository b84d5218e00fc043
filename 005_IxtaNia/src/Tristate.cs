/*
 * Byte-backed three-way flag where Null is zero, so a default value means unknown, not False.
 */
namespace IxtaNia;

internal enum Tristate : byte
{
	Null = 0,
	True = 1,
	False = 2
}
