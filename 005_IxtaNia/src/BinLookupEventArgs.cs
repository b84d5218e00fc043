using System;

namespace IxtaNia
{
	/// <summary>
	/// Carries card data to a BIN lookup handler. Either field may be null depending on which
	/// constructor was used.
	/// </summary>
	public class BinLookupEventArgs : EventArgs
	{
        public string SwipeData;                // The only data available in this implementation
		public string EncryptedSwipeData;       // Encrypted swipe data, optional

		/// <summary>
		/// Leaves both fields null.
		/// </summary>
		public BinLookupEventArgs()
		{}

		public BinLookupEventArgs(string strSwipeData) 
		{
			this.SwipeData = strSwipeData;
		}

		public BinLookupEventArgs(string strSwipeData, string strEncryptedSwipeData) 
		{
			this.SwipeData = strSwipeData;
			this.EncryptedSwipeData = strEncryptedSwipeData;
		}
	}
}
