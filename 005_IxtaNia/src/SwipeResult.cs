/*
 * Holds the outcome of a card swipe as public fields (tracks, signature data and files, EPB, KSN,
 * amounts), and derives cancellation and EMV status from LastError and SigData.
 */
using System;

namespace IxtaNia
{
	public struct SwipeResult
	{
        public bool Succeeded;
        public string LastError;
        public string Track1;
        public string Track2;
        public string Track3;
        public string SwipeData;
        public string SigData;
        public string SigBmpFile;
        public string SigTiffFile;
		public string EPB;
		public string KSN;
		public decimal Amount;
		public decimal Cashback;
		public decimal Total;

		// Convenience (unified) properties
		public bool IsCancelledSwipe { get { return LastError == "Cancelled"; } }
		/// <summary>
		/// Both EMV checks look for the "EMV|" prefix and return false, rather than throwing, when
		/// the string is null.
		/// </summary>
		public bool IsEmvError       { get { return ! String.IsNullOrEmpty(LastError) && LastError.StartsWith("EMV|"); } }
		public bool HasEmvInSigData  { get { return SigData != null && SigData.StartsWith("EMV|"); } }
	}
}
