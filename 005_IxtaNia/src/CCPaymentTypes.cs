/*
 * Holds card-type names as string constants and classifies a card-type string by exact,
 * case-sensitive equality. IsPrivateLabelCard is built from three of the narrower checks; the
 * other predicates stand alone. A null or unrecognised string makes every predicate return false.
 */
namespace IxtaNia
{
	internal struct CCPaymentTypes
	{
		public const string CreditDebit = "Credit/Debit";
		public const string MasterCard = "MasterCard";
		public const string Visa = "Visa";
		public const string Discover = "Discover";
		public const string DiscoverNetwork = "Discover Network";
		public const string AmEx = "American Express";
		public const string AmExShort = "AMEX";
		public const string LORVALIN = "LORVALIN";
		public const string QUASADEX = "QUASADEX";
		public const string Goodyear = "Goodyear";
		public const string FleetCard = "Fleet Card";
		public const string ServiceCentral = "Service Central";
		public const string DriveCard = "Drive Card";
		public const string GiftCard = "Gift Card";
		public const string Debit = "Debit";
		public const string WPGiftCard = "WP Gift Card";
		public const string NorleTra = "NorleTra";
		public const string Ralnetra = "Ralnetra";
		/// <summary>
		/// The constant's name and its text differ, and matching uses the text, so callers must
		/// pass that text to get a match.
		/// </summary>
		public const string FENVETO = "JalnoLio Finance";
		public const string GardaTro = "GardaTro";
		public const string Cydetec = "Cydetec Retail Credit";
		public const string Genesis = "Genesis Credit";
		public const string ComenityCapital = "ComenityCapital";

		public static bool IsBankCard( string cardType )
		{
			return ( cardType == MasterCard ) || ( cardType == Visa ) || ( cardType == Debit) || ( cardType == Discover ) ||
				( cardType == DiscoverNetwork ) || ( cardType == AmEx ) || ( cardType == AmExShort );
		}

		/// <summary>
		/// Matches the bank card names plus the literals "Visa Fleet" and "MasterCard Fleet", but
		/// leaves out Debit, so "Debit" is true for IsBankCard and false here.
		/// </summary>
		public static bool IsVantivServiceFee( string cardType )
		{
			return ( cardType != Debit ) && ( ( cardType == MasterCard ) || ( cardType == Visa ) || ( cardType == Discover ) ||
				( cardType == DiscoverNetwork ) || ( cardType == AmEx ) || ( cardType == AmExShort ) || ( cardType == "Visa Fleet")
				|| (cardType == "MasterCard Fleet") );
		}

		public static bool IsCallariaCardType( string cardType )
		{
			// Besides the three constants, this also matches one extra literal name that has no
			// constant of its own.
			return ( cardType == Goodyear ) || ( cardType == ServiceCentral ) || ( cardType == DriveCard ) || cardType == "Big O Tires";
		}

		public static bool IsLORVALIN( string cardType )
		{
			return cardType == CCPaymentTypes.LORVALIN;
		}

		public static bool IsSynchrony( string cardType )
		{
			return ( cardType == CCPaymentTypes.NorleTra );
		}

		/// <summary>
		/// Covers the Callaria types, LORVALIN and NorleTra. Other financing types such as
		/// ComenityCapital and Genesis are not included.
		/// </summary>
		public static bool IsPrivateLabelCard( string cardType )
		{
			return IsCallariaCardType( cardType ) || IsLORVALIN( cardType ) || IsSynchrony( cardType );
		}

		/// <summary>
		/// Both gift card names count, and IsPrivateLabelCard includes neither of them.
		/// </summary>
		public static bool IsGiftCard( string cardType )
		{
			return ( cardType == WPGiftCard ) || ( cardType == GiftCard );
		}

		public static bool IsComenityCapital( string cardType )
		{
			return cardType == ComenityCapital;
		}

		public static bool IsGenesis( string cardType )
		{
			return cardType == CCPaymentTypes.Genesis;
		}
	}
}
