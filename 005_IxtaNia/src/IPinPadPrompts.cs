/*
 * Pin pad prompting contract; each prompt takes an owner window and returns a DialogResult, with
 * the entered value or the acceptance, plus an error text, passed back through out parameters.
 */
using System.Windows.Forms;

namespace IxtaNia;

public interface IPinPadPrompts
{
	DialogResult PromptAlphaInput(IWin32Window owner, string promptId, int minInputLength, int maxInputLength, bool maskInput, out string result, out string error);

	DialogResult PromptNumInput(IWin32Window owner, string promptId, int minInputLength, int maxInputLength, bool maskInput, out string result, out string error);

	DialogResult PromptTermsAgreement(IWin32Window owner, string terms, out bool accepted, out string error);
}
