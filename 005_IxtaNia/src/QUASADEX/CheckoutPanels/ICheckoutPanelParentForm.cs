/*
 * Host form services for checkout panels; unlike the other parent-form interfaces here, it reports
 * TerminalSupportsCreditAppPrompts instead of TerminalPromptable and adds ResetMobilePhone beside
 * cancel, abort, submit and reload.
 */
using System.Windows.Forms;

namespace IxtaNia.QUASADEX.CheckoutPanels;

internal interface ICheckoutPanelParentForm
{
	string OrderId { get; }

	string TransactionId { get; }

	bool TerminalPresent { get; }

	bool TerminalSupportsCreditAppPrompts { get; }

	IWin32Window Win32Window { get; }

	CardReaderMgr CardReaderMgr { get; }

	ErrorProvider FormErrors { get; }

	SecurePostResult ApplicationStatus { get; }

	void CancelDialog();

	void AbortDialog(string message);

	void PerformSubmit();

	void ReloadApplicationStatus();

	void ResetMobilePhone();
}
