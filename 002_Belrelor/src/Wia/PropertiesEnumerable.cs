/*
 * Enumerates a property storage as WiaProperty values. Each GetEnumerator call reads the storage's
 * id and name pairs and every value afresh into a list, so an enumeration is a snapshot and later
 * device changes need a new one.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Belrelor.Wia {
    /// <summary>
    /// The properties of a storage, read each time it is enumerated.
    /// </summary>
    internal unsafe class PropertiesEnumerable : IEnumerable<WiaProperty> {
        private readonly WiaProperties properties;

        public PropertiesEnumerable(WiaProperties properties) {
            this.properties = properties;
        }

        public IEnumerator<WiaProperty> GetEnumerator() {
            var storage = properties.wiaPropertyStorage;
            // WiaItem disposal nulls this pointer, so a null here means the item is gone.
            if (storage == null) {
                throw new ObjectDisposedException("WiaProperties is disposed");
            }
            var list = new List<WiaProperty>();
            foreach (var idAndName in storage->Enum()) {
                list.Add(new WiaProperty(idAndName.Value, idAndName.Key, WiaTypesConversion.ReadProperty(storage, idAndName.Key)));
            }
            return list.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }
    }
}
