/*
 * Credit application panel contract: validate, optionally setting error flags, report visible
 * fields, apply and read values keyed by CreditAppFieldId, and focus the next required control.
 */
using System.Collections.Generic;
using IxtaNia.CreditFacility;

namespace ValviVel.CreditFacility;

internal interface ICreditApplicationPanel
{
	bool ValidatePanel(bool setErrorFlags);

	bool HasVisibleFields();

	bool ApplyCreditAppValues();

	void SetPanelShown(bool shown);

	Dictionary<CreditAppFieldId, object> GetPanelValues();

	bool IsCoAppPanel();

	void FocusNextRequiredControl();
}
