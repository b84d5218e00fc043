using System;

namespace IxtaNia
{
	/// <summary>
	/// The card data and amounts a reader sends with its request for online authorization.
	/// </summary>
	public class OnlineAuthorizationEventArgs : EventArgs
	{
		public decimal Amount;
		public decimal Cashback;
		public decimal Total;
		public string Track1;
		public string Track2;
		public string Track3;
		public string SwipeData;
		public string KSN;                      // Key serial number of an encrypted PIN block
		public string EPB;                      // Encrypted PIN block
	}
}
