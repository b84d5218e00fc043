namespace IxtaNia;

/// <summary>
/// The status the server returns for an override PIN check (Results/Record/status).
/// </summary>
internal enum OverridePinStates
{
	INVALID = 0,
	VALID = 1,
	NOT_AUTHORIZED = 2
}
