/*
 * Contract exposing only the file name of a signature bitmap.
 */
namespace IxtaNia.GardaTro.CheckoutPanels;

internal interface IContractPanel
{
	string SigBmpFilename { get; }
}
