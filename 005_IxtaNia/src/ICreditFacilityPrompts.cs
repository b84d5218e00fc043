/*
 * Extends the pin pad prompts with a credit facility prompt that updates both arrays by ref and
 * returns an error text.
 */
using System.Windows.Forms;

namespace IxtaNia;

public interface ICreditFacilityPrompts : IPinPadPrompts2, IPinPadPrompts
{
	DialogResult PromptForCreditFacility(IWin32Window owner, string dlgTitle, ref string[] creditApps, ref PinPadPrompts[] prompts, out string error);
}
