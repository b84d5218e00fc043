/*
 * Contract for one credit application: Apply returns a success flag and GetLastError gives the
 * failure text, while the other members read back the result, tier, decline and paperless state,
 * field requirements, labels and promptable fields.
 */
using System.Collections.Generic;

namespace IxtaNia.CreditFacility;

internal interface ICreditApplication
{
	bool Apply();

	string GetLastError();

	void ApplyCreditAppFieldRequirements(Dictionary<CreditAppFieldId, CreditAppField> creditAppFields);

	SecurePostResult GetCreditApplicationResult();

	CreditAppTier GetCreditAppTier();

	void Tokenize(SecurePostResult result);

	string GetResultString();

	string GetSecondaryAppParams();

	/// <summary>
	/// Returns a Tristate, so acceptance can be unknown (Null) as well as true or false.
	/// </summary>
	Tristate IsAccepted();

	bool IsPaperless();

	bool DidAppDecline();

	string GetLabelText(CreditAppFieldId id);

	SecurePostCreditApp GetCreditAppDetails();

	CreditAppFieldId GetPhoneVerifiedLockedField();

	List<CreditAppFieldId> GetPromptableFields();
}
