/*
 * Applicant residence status; OWN is zero and therefore the default value.
 */
namespace IxtaNia.CreditFacility.CreditApplicationFields;

internal enum ResidenceStatus
{
	OWN,
	RENT,
	OTHER
}
