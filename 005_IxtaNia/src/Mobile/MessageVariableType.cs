/*
 * Kinds of message variable: DATE, which is zero, or TIME.
 */
namespace IxtaNia.Mobile;

internal enum MessageVariableType
{
	DATE,
	TIME
}
