using System;

namespace IxtaNia;

/// <summary>
/// The merchant's SMTP account for sending receipts or terms. Password is SimpleAES-encrypted
/// (base64), as the merchant info carries it.
/// </summary>
[Serializable]
internal struct EmailInfo
{
	public string Server;

	public int Port;

	public string Sender;

	public string Password;
}
