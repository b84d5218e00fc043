/*
 * Lists the known loan status codes with their display text. It also gives exact-match checks for
 * the two codes that decide whether the pending dialog shows its repair-order button.
 */
using System.Collections.Generic;

namespace IxtaNia.GardaTro;

internal static class GardaTroLoanStatus
{
	public static readonly Dictionary<string, string> Statuses = new Dictionary<string, string>
	{
		{ "EZP001", "Application Progress" },
		{ "EZP002", "Prequal Approved" },
		{ "EZP003", "Prequal Declined" },
		{ "EZP004", "Applicant Action Required" },
		{ "EZP005", "Customer Approved" },
		{ "EZP010", "Action Needed" },
		{ "EZP014", "Invoice Required" },
		{ "EZP015", "Contract Processing" },
		{ "EZP020", "Funded" },
		{ "EZP030", "Call 8663372537" },
		{ "EZP035", "Declined" },
		{ "EZP040", "Application Phase does not match" },
		{ "EZP045", "Application Not Found" },
		{ "EZP050", "Cancelled" }
	};

	/// <summary>
	/// The comparison is ordinal and case-sensitive, so null or any other code gives false.
	/// </summary>
	public static bool IsCustomerApproved(string statusCode)
	{
		return statusCode == "EZP005";
	}

	public static bool IsInvoiceRequired(string statusCode)
	{
		return statusCode == "EZP014";
	}
}
