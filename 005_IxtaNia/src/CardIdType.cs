/*
 * Serializable record of a named card ID type and the payment types it accepts.
 */
using System;

namespace IxtaNia;

[Serializable]
internal struct CardIdType
{
	public string Name;

	public string[] AcceptedPaymentTypes;
}
