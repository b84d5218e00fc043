/*
 * Display rule for a field; zero, the default value, means DoNotDisplay.
 */
namespace IxtaNia.CardIdInfo;

internal enum FieldOption : short
{
	DoNotDisplay,
	Optional,
	Required,
	Unknown
}
