/*
 * EMV card session contract: events signal track 2 data, authorization steps, cashback outcomes
 * and BIN lookup, while methods read and write EMV and non-EMV tag data by integer tag ID, send
 * the payment type and authorization response, cancel, or fall back to a swipe.
 */
using System;

namespace IxtaNia;

public interface IEmv
{
	event EventHandler EMVTrack2EquivalentDataAvailable;

	event EventHandler EMVAuthorizationRequest;

	event EventHandler EMVAuthorizationConfirmationResponse;

	event EventHandler EMVAuthorizationResponseError;

	event EventHandler EMVCashbackCancelled;

	event EventHandler EMVCashbackCompleted;

	event EventHandler EMVBinLookup;

	string GetEmvTrack2Equiv();

	string GetEmvField(int TagId);

	void SetEmvField(int TagId, string Data);

	string GetNonEmvField(int TagId);

	void SetNonEmvField(int TagId, string Data);

	bool IsEmvDebit();

	bool IsEmvCapable();

	bool EmvReadTagData(int TagId, out string Data);

	bool EmvWriteTagData(int TagId, string Data);

	bool SendEmvPaymentType(string PaymentType);

	bool SendEmvAuthorizationResponse(out string strConfRspCode, out string strErrRspCode, out string strSigTiffFilename);

	void CancelEmv();

	SwipeResult EmvFallbackSwipe();
}
