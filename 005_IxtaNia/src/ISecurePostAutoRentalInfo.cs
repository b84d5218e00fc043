/*
 * Auto rental details for a secure post, all held as settable strings, including dates, return
 * location and amounts such as rate and extra charges.
 */
namespace IxtaNia;

internal interface ISecurePostAutoRentalInfo
{
	string RentalAgreementNum { get; set; }

	string RentalRate { get; set; }

	string NoShowOrProgInd { get; set; }

	string ExtraCharges { get; set; }

	string RentalDate { get; set; }

	string RentalReturnDate { get; set; }

	string RenterName { get; set; }

	string RentalReturnCity { get; set; }

	string RentalReturnStateCountry { get; set; }

	string RentalReturnLocationID { get; set; }
}
