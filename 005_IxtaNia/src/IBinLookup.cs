/*
 * Event-based lookup contract: BinLookupRequest is raised, and card type details come back through
 * SendBinLookupResult.
 */
using System;
using System.Collections.Generic;

namespace IxtaNia;

public interface IBinLookup
{
	bool BinLookupEnabled { get; set; }

	event EventHandler<BinLookupEventArgs> BinLookupRequest;

	void SendBinLookupResult(Dictionary<string, string> CardTypeInfo);
}
