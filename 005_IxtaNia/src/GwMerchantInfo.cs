/*
 * Serializable merchant settings record combining boolean feature flags, decimal amounts, address
 * and contact strings, default tier names, two EmailInfo entries and an end-of-day time; as a
 * struct it is copied on assignment, so edits to a copy do not reach the original.
 */
using System;

namespace IxtaNia;

[Serializable]
internal struct GwMerchantInfo
{
	public bool AllowAllTier1Apps;

	public bool AllowOcdOverride;

	public bool AutoQuickScreen;

	public bool LORVALINPromoDefault;

	public bool Confirm9NoInterest;

	public bool Confirm12NoInterest;

	public bool CreditFacilityPopup;

	public bool Cvv2Required;

	public bool DisableNineMonths;

	public bool DisableTwelveMonths;

	public bool EmvCvv2Required;

	public bool HasLoyalty;

	public bool KeyedAvs;

	public bool LicenseFeeMerchant;

	public bool MobileFlag;

	public bool MobileUpgradeAllowed;

	public bool PartialApprovalT2P;

	public bool PointsWithOfferFlag;

	public bool PopupTierOneOnlyFlag;

	public bool RemoveCreditSelectScreen;

	public bool RequireAssociateId;

	public bool ServiceWriterMode;

	public bool SettingsUploaded;

	public bool ShowQuickScreenDecline;

	public bool TextOptIn;

	public bool ZeroInterchange;

	public decimal BigOTiresMinAmount12;

	public decimal CreditFacilityPopupAmount;

	public decimal GoodyearMinAmount9;

	public decimal GoodyearMinAmount12;

	public decimal OptCashDiscount;

	public decimal PosCashDiscount;

	public decimal TreadLoyaltyAmount;

	public decimal SurchargeFee;

	public string Address1;

	public string Address2;

	public string AvsAccept;

	public string City;

	public string DefaultTierOne;

	public string DefaultTierThree;

	public string DefaultTierTwo;

	public string EODAMPM;

	public string Name;

	public string Phone;

	public string State;

	public string Zip;

	public EmailInfo ReceiptEmail;

	public EmailInfo TermsEmail;

	/// <summary>
	/// EODHour and EODMinute hold the end-of-day time as separate integers beside the EODAMPM
	/// string; nothing here limits their range.
	/// </summary>
	public int EODHour;

	public int EODMinute;

	/// <summary>
	/// Contactless is a string, unlike the boolean flags above.
	/// </summary>
	public string Contactless;
}
