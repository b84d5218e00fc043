/*
 * Serializable settings record holding application and payment type strings plus two boolean
 * flags.
 */
using System;

namespace IxtaNia;

[Serializable]
internal struct CreditApplicationProcessor
{
	public string ApplicationType;

	public string PaymentType;

	public bool Text2Apply;

	public bool Staging;
}
