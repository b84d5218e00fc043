/*
 * Panel contract with a settable cancel flag and a setter for its shown state.
 */
namespace IxtaNia.CreditFacility;

internal interface IPaperlessCreditApplicationPanel
{
	bool DlgCancel { get; set; }

	void SetPanelShown(bool shown);
}
