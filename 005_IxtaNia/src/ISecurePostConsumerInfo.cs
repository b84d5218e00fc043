/*
 * Consumer details held as settable strings: name and company, separate billing and shipping
 * addresses, phone and email, identity numbers, IP address and a memo.
 */
namespace IxtaNia;

internal interface ISecurePostConsumerInfo
{
	string CompanyName { get; set; }

	string FirstName { get; set; }

	string LastName { get; set; }

	string BillAddr1 { get; set; }

	string BillAddr2 { get; set; }

	string BillCity { get; set; }

	string BillState { get; set; }

	string BillZip { get; set; }

	string BillCountry { get; set; }

	string ShipAddr1 { get; set; }

	string ShipAddr2 { get; set; }

	string ShipCity { get; set; }

	string ShipState { get; set; }

	string ShipZip { get; set; }

	string ShipCountry { get; set; }

	string Phone { get; set; }

	string Email { get; set; }

	/// <summary>
	/// Date of birth is split into year, month and day strings rather than held as one date value.
	/// </summary>
	string DateOfBirthYear { get; set; }

	string DateOfBirthMonth { get; set; }

	string DateOfBirthDay { get; set; }

	string DLNum { get; set; }

	string DLNumState { get; set; }

	string SSNum { get; set; }

	string IPAddress { get; set; }

	string Memo { get; set; }
}
