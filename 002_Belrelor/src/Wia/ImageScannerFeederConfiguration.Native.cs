namespace Belrelor.Wia {
    public unsafe partial class ImageScannerFeederConfiguration {
        /// <summary>
        /// Takes over the caller's reference to the item's property storage.
        /// </summary>
        internal ImageScannerFeederConfiguration(IWiaPropertyStorage* propertyStorage) {
            this.propertyStorage = propertyStorage;
        }

        /// <summary>
        /// Reads a range attribute [min, nominal, max, step] as min, max, default and step.
        /// </summary>
        private PropertyIntRange GetPropertyIntRange(int propId) {
            var range = WiaTypesConversion.ReadPropertyAttribute<int[]>(propertyStorage, propId);
            return new PropertyIntRange(range[0], range[2], range[1], range[3]);
        }

        private void DisposeManaged() {
            availableFormats = null;
            availableResolutions = null;
            DisposeUnmanaged();
        }

        private void DisposeUnmanaged() {
            if (propertyStorage != null) {
                propertyStorage->Release();
                propertyStorage = null;
            }
        }
    }
}
