/*
 * Pairs each one-letter ACH account-owner code with its display description.
 */
namespace IxtaNia;

internal struct ACHAccountOwnerTypes
{
	public const string Personal = "P";

	public const string PersonalDesc = "Personal";

	public const string Business = "B";

	public const string BusinessDesc = "Business";
}
