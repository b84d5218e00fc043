/*
 * Configuration panel contract whose update and validation methods report their outcome as
 * strings.
 */
namespace IxtaNia.ConfigPanels;

internal interface IConfigPanel
{
	string UpdateParameters();

	string PerformValidation();

	string GetName();
}
