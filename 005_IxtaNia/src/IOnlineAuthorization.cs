/*
 * Online authorization handshake: a request event goes out, and SendOnlineAuthorizationResult
 * returns processed, accepted and the approval code.
 */
using System;

namespace IxtaNia;

public interface IOnlineAuthorization
{
	bool OnlineAuthorizationEnabled { get; set; }

	event EventHandler<OnlineAuthorizationEventArgs> OnlineAuthorizationRequest;

	void SendOnlineAuthorizationResult(bool processed, bool accepted, string approvalCode);
}
