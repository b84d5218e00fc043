/*
 * Declares a contract for applying and for accepting a quick screen.
 */
namespace IxtaNia.CreditFacility.CreditApplications
{
	interface IComenityPrequal
	{
		SecurePostResult Apply(bool b);
		SecurePostResult QuickScreenAccept();
	}
}
