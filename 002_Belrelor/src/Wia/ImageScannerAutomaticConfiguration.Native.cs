/*
 * Holds two COM pointers it takes over at construction and gives each back at most once. Disposal
 * drops the cached format list, then releases and nulls the property storage and the transfer.
 */
namespace Belrelor.Wia {
    public unsafe partial class ImageScannerAutomaticConfiguration {
        /// <summary>
        /// Takes over the caller's references to the property storage and the transfer.
        /// </summary>
        internal ImageScannerAutomaticConfiguration(IWiaPropertyStorage* propertyStorage, IWiaTransfer* transfer) {
            this.propertyStorage = propertyStorage;
            this.transfer = transfer;
        }

        private void DisposeManaged() {
            availableFormats = null;
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged() {
            if (propertyStorage != null) {
                propertyStorage->Release();
                // Nulling after Release makes a second dispose skip this pointer.
                propertyStorage = null;
            }
            if (transfer != null) {
                transfer->Release();
                transfer = null;
            }
        }
    }
}
