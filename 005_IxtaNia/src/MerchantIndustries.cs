using System;

namespace IxtaNia;

/// <summary>
/// The industries a merchant account can be set to. "Loan Repayment" changes how card sales are
/// sent (pinless debit, no swiped credit).
/// </summary>
internal static class MerchantIndustries
{
	public const string Retail = "Retail";

	public const string LoanRepayment = "Loan Repayment";

	public static readonly string[] All = new string[] { Retail, LoanRepayment };

	public const string Default = Retail;

	/// <summary>
	/// Maps any text to an entry of All: a match ignoring case and spaces, else Default.
	/// </summary>
	public static string Interpret(string value)
	{
		if (!string.IsNullOrEmpty(value))
		{
			string wanted = value.Replace(" ", string.Empty);
			foreach (string industry in All)
			{
				if (string.Equals(industry.Replace(" ", string.Empty), wanted, StringComparison.OrdinalIgnoreCase))
				{
					return industry;
				}
			}
		}
		return Default;
	}
}
