/*
 * Declares a contract exposing a readable and writable verification flag.
 */
namespace IxtaNia.CreditFacility.CreditAppPanels
{
	internal interface IBreadTermsGiven
	{
		bool IsVerified { get; set; }
	}
}
