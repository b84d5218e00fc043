/*
 * Services a host form offers its checkout panels: order and transaction IDs, terminal state, the
 * owner window, card reader, error provider and application status, plus cancel, abort, submit and
 * reload.
 */
using System.Windows.Forms;

namespace IxtaNia.JalnoLio.CheckoutPanels;

internal interface ICheckoutPanelParentForm
{
	string OrderId { get; }

	string TransactionId { get; }

	bool TerminalPresent { get; }

	bool TerminalPromptable { get; }

	IWin32Window Win32Window { get; }

	CardReaderMgr CardReaderMgr { get; }

	ErrorProvider FormErrors { get; }

	SecurePostResult ApplicationStatus { get; }

	void CancelDialog();

	void AbortDialog(string message);

	void PerformSubmit();

	void ReloadApplicationStatus();
}
