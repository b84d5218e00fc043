namespace IxtaNia;

/// <summary>
/// The JSON request's ebtTransactionType names. Every name but EBT is passed on upper-cased with an
/// "EBT_" prefix as the EBT transaction sub-type.
/// </summary>
internal enum EBTCardTransactionType
{
	EBT,
	CashBenefitSale,
	FoodStampSale,
	FoodStampVoucherSale,
	CashBenefitWithdrawal,
	CashBenefitBalanceInquiry,
	FoodStampBalanceInquiry
}
