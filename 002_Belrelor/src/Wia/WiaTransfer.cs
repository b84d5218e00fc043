/*
 * Defines the event data for downloads and a transfer item built on WiaItem. DownloadEventArgs
 * keeps a reference to the byte array it is given, with no copy. The status arguments store the
 * transferred byte count as a long. The WiaTransfer constructor disposes the base item if storing
 * the transfer pointer does not complete, and Upload does nothing with its stream.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.IO;
using System.Security;

namespace Belrelor.Wia {
    public class DownloadEventArgs : EventArgs {
        readonly byte[] bytes;

        internal DownloadEventArgs(byte[] bytes) {
            this.bytes = bytes;
        }

        public byte[] Bytes { get { return bytes; } }
    }

    public class DownloadStatuesEventArgs : EventArgs {
        readonly int progress;
        readonly long transferredBytes;
        readonly int errorStatus;

        internal DownloadStatuesEventArgs(int percent, ulong transferredBytes, int errorStatus) {
            this.progress = percent;
            // A ulong above long.MaxValue turns negative when cast in an unchecked context.
            this.transferredBytes = (long)transferredBytes;
            this.errorStatus = errorStatus;
        }

        public int Progress { get { return progress; } }
        public long TransferredBytes { get { return transferredBytes; } }
        public int ErrorStatus { get { return errorStatus; } }
    }

    public unsafe class WiaTransfer : WiaItem {

        private IWiaTransfer* wiaTransfer;

        internal WiaTransfer(IWiaItem2* wiaItem, IWiaTransfer* wiaTransfer) : base(wiaItem) {
            var deleteCalled = false;

            try {
                this.wiaTransfer = wiaTransfer;

                // Set only after the pointer is stored. If that step throws, the flag stays false
                // and the finally block disposes the base item.
                deleteCalled = true;
            }
            finally {
                if (!deleteCalled) {
                    base.Dispose(true);
                }
            }
        }

        // ------------------------------ //
        // UPLOADING
        // ------------------------------ //

        public void Upload(Stream source) {
        }
    }
}
