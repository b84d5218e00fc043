namespace IxtaNia;

/// <summary>
/// The permission a supervisor override PIN is checked against (sent as OverridePinInfo.permissiontype).
/// </summary>
internal enum OverridePinPermissions
{
	CVV,
	AVS,
	CASH_DISCOUNT_OVERRIDE
}
