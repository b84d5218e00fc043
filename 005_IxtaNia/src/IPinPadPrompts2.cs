/*
 * Extends IPinPadPrompts with a confirmation prompt and a batch prompt that works on a
 * PinPadPrompts array passed by ref.
 */
using System.Windows.Forms;

namespace IxtaNia;

public interface IPinPadPrompts2 : IPinPadPrompts
{
	DialogResult PromptConfirmation(IWin32Window owner, string strConfirmationMessage, string strDialogTitle, out bool bAccepted, out string strError);

	DialogResult PromptForMultiple(IWin32Window owner, ref PinPadPrompts[] prompts);
}
