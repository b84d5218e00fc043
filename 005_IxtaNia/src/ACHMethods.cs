/*
 * String constants naming ACH-related payment methods, each paired with a Desc display text; only
 * ExtACH, CheckGuarantee and PaperGuarantee have descriptions that differ from their codes.
 */
namespace IxtaNia;

internal struct ACHMethods
{
	public const string ACH = "ACH";

	public const string ACHDesc = "ACH";

	public const string ExtACH = "ExtACH";

	public const string ExtACHDesc = "Extended ACH";

	public const string Check21 = "Check21";

	public const string Check21Desc = "Check21";

	public const string CheckGuarantee = "CheckGuarantee";

	public const string CheckGuaranteeDesc = "Check Guarantee";

	public const string PaperGuarantee = "PaperGuarantee";

	public const string PaperGuaranteeDesc = "Paper Guarantee";
}
