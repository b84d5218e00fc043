/*
 * Describes WIA properties in two types. WiaProperty is a fixed name, id and value triple.
 * WiaProperties holds a native property-store pointer and hands out an enumerable over it.
 * GetProperties throws ObjectDisposedException when the pointer is null, and otherwise returns a
 * PropertiesEnumerable built around this object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Belrelor.Wia {
    /// <summary>
    /// Represents a WIA property.
    /// </summary>
    public class WiaProperty {
        private string name;
        private object value;
        private int propId;

        public WiaProperty(string name, int propId, object value) {
            this.name = name;
            this.value = value;
            this.propId = propId;
        }

        // ------------------------------ //
        // PROPERTIES
        // ------------------------------ //

        public string Name => name;

        public int PropId => propId;

        public object Value => value;
    }

    /// <summary>Represents an item's properties.</summary>
    public unsafe class WiaProperties {
        // ------------------------------ //
        // PROPERTIES
        // ------------------------------ //

        internal IWiaPropertyStorage* wiaPropertyStorage;

        /// <summary>
        /// The null check runs when this method is called, not during enumeration, so a store
        /// released later is not caught by this check.
        /// </summary>
        public IEnumerable<WiaProperty> GetProperties() {
            if (wiaPropertyStorage == null) {
                throw new ObjectDisposedException("WiaProperties is disposed");
            }

            return new PropertiesEnumerable(this);
        }
    }
}
