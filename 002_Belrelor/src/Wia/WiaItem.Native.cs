/*
 * Takes over a COM item reference and asks the item for its property storage, which is kept in a
 * WiaProperties. Disposal releases the storage before the item it came from.
 */
namespace Belrelor.Wia {
    public unsafe partial class WiaItem {
        internal WiaItem(IWiaItem2* wiaItem) {
            this.wiaItem = wiaItem;
            properties = new WiaProperties();
            properties.wiaPropertyStorage = wiaItem->QueryPropertyStorage();
        }

        /// <summary>
        /// Releases the property storage and the item; a second call does nothing.
        /// </summary>
        private void DoDispose(bool disposing) {
            if (properties.wiaPropertyStorage != null) {
                properties.wiaPropertyStorage->Release();
                // PropertiesEnumerable tests for this null to refuse enumeration after disposal.
                properties.wiaPropertyStorage = null;
            }
            if (wiaItem != null) {
                wiaItem->Release();
                wiaItem = null;
            }
        }
    }
}
