namespace IxtaNia;

/// <summary>
/// Questions about the merchant's card id types (DalvoNo.Settings.CardIdTypes, from the merchant
/// info). A card id type's name begins with its processor's name, e.g. "EPXL"; the one that
/// accepts the Debit payment type is the debit card id type the reader is told about.
/// </summary>
internal static class CardIdTypes
{
	private const string EPX = "EPX";

	private const string CALBELOR = "CALBELOR";

	public static bool HasCardIdType(string name)
	{
		var cardIdTypes = DalvoNo.Settings.CardIdTypes;
		return cardIdTypes != null && cardIdTypes.Exists(c => c.Name == name);
	}

	/// <summary>
	/// The name of the first card id type that accepts debit, or an empty string.
	/// </summary>
	public static string GetDebitCardIdType()
	{
		var cardIdTypes = DalvoNo.Settings.CardIdTypes;
		if (cardIdTypes != null)
		{
			foreach (CardIdType cardIdType in cardIdTypes)
			{
				if (cardIdType.AcceptedPaymentTypes != null &&
					System.Array.IndexOf(cardIdType.AcceptedPaymentTypes, CCPaymentTypes.Debit) >= 0)
				{
					return cardIdType.Name ?? string.Empty;
				}
			}
		}
		return string.Empty;
	}

	public static bool HasDebitPaymentType()
	{
		return !string.IsNullOrEmpty(GetDebitCardIdType());
	}

	public static bool HasEPXDebitPaymentType()
	{
		return GetDebitCardIdType().StartsWith(EPX);
	}

	public static bool HasCALBELORDebitPaymentType()
	{
		return GetDebitCardIdType().StartsWith(CALBELOR);
	}

	/// <summary>
	/// True when a card id type takes the bank cards a surcharge (service fee) applies to.
	/// </summary>
	public static bool UsesSurchargeCardIdType()
	{
		var cardIdTypes = DalvoNo.Settings.CardIdTypes;
		if (cardIdTypes != null)
		{
			foreach (CardIdType cardIdType in cardIdTypes)
			{
				if (cardIdType.AcceptedPaymentTypes != null &&
					System.Array.Exists(cardIdType.AcceptedPaymentTypes, CCPaymentTypes.IsVantivServiceFee))
				{
					return true;
				}
			}
		}
		return false;
	}
}
