// Stand-in for the WIA 2.0 COM interfaces the scanner wrappers hold as raw pointers (IWiaItem2,
// IWiaPropertyStorage, IWiaTransfer). Each object is a small block holding an id; what it holds
// lives in tables here, and Release frees it when the last reference goes. A property storage is
// what a scanner item reports: per property id a name, a value, access flags and valid values in
// WIA layout (a range is [min, nominal, max, step], a list is [count, nominal, values...]).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Belrelor.Wia
{
    internal unsafe struct IWiaPropertyStorage
    {
        private sealed class Property
        {
            public string Name;
            public object Value;
            public WiaPropFlags Flags;
            public object ValidValues;
        }

        private const int E_INVALIDARG = unchecked((int)0x80070057);
        private static readonly Dictionary<int, SortedDictionary<int, Property>> storages = new Dictionary<int, SortedDictionary<int, Property>>();

        private int id;

        /// <summary>A new, empty storage (the device side fills it with Define).</summary>
        internal static IWiaPropertyStorage* Create()
        {
            var p = (IWiaPropertyStorage*)ComObjects.Allocate();
            storages[p->id] = new SortedDictionary<int, Property>();
            return p;
        }

        internal void Define(int propId, string name, object value, WiaPropFlags flags, object validValues)
        {
            storages[id][propId] = new Property { Name = name, Value = value, Flags = flags, ValidValues = validValues };
        }

        internal object ReadMultiple(int propId)
        {
            return Get(propId).Value;
        }

        /// <summary>Writes a value the valid values allow; any other value is refused with
        /// E_INVALIDARG.</summary>
        internal void WriteMultiple(int propId, object value)
        {
            Property p = Get(propId);
            if (p.ValidValues is int[] valid && value is int v)
            {
                bool ok = p.Flags.HasFlag(WiaPropFlags.Range)
                    ? v >= valid[0] && v <= valid[2] && (valid[3] == 0 || (v - valid[0]) % valid[3] == 0)
                    : !p.Flags.HasFlag(WiaPropFlags.List) || valid.Skip(2).Take(valid[0]).Contains(v);
                if (!ok)
                {
                    throw new COMException("Value " + v + " is not valid for property " + propId, E_INVALIDARG);
                }
            }
            p.Value = value;
        }

        internal void GetPropertyAttributes(int propId, out WiaPropFlags flags, out object validValues)
        {
            Property p = Get(propId);
            flags = p.Flags;
            validValues = p.ValidValues;
        }

        /// <summary>The ids and names of the properties, in id order.</summary>
        internal List<KeyValuePair<int, string>> Enum()
        {
            return storages[id].Select(kv => new KeyValuePair<int, string>(kv.Key, kv.Value.Name)).ToList();
        }

        internal uint AddRef()
        {
            return ComObjects.AddRef(id);
        }

        internal uint Release()
        {
            int self = id;
            fixed (int* p = &id)
            {
                uint left = ComObjects.Release(p);
                if (left == 0)
                {
                    storages.Remove(self);
                }
                return left;
            }
        }

        private Property Get(int propId)
        {
            if (!storages[id].TryGetValue(propId, out Property p))
            {
                throw new COMException("Property " + propId + " not found", E_INVALIDARG);
            }
            return p;
        }
    }

    internal unsafe struct IWiaItem2
    {
        private static readonly Dictionary<int, IntPtr> itemStorages = new Dictionary<int, IntPtr>();

        private int id;

        /// <summary>A new item whose properties are held in the given storage.</summary>
        internal static IWiaItem2* Create(IWiaPropertyStorage* storage)
        {
            var p = (IWiaItem2*)ComObjects.Allocate();
            itemStorages[p->id] = (IntPtr)storage;
            return p;
        }

        /// <summary>The item's property storage, with a reference for the caller.</summary>
        internal IWiaPropertyStorage* QueryPropertyStorage()
        {
            var storage = (IWiaPropertyStorage*)itemStorages[id];
            storage->AddRef();
            return storage;
        }

        internal uint Release()
        {
            int self = id;
            fixed (int* p = &id)
            {
                uint left = ComObjects.Release(p);
                if (left == 0)
                {
                    ((IWiaPropertyStorage*)itemStorages[self])->Release();
                    itemStorages.Remove(self);
                }
                return left;
            }
        }
    }

    internal unsafe struct IWiaTransfer
    {
        private int id;

        internal static IWiaTransfer* Create()
        {
            return (IWiaTransfer*)ComObjects.Allocate();
        }

        internal uint Release()
        {
            fixed (int* p = &id)
            {
                return ComObjects.Release(p);
            }
        }
    }

    /// <summary>Reference counts of the stand-in objects; each object is a heap block holding its id.</summary>
    internal static unsafe class ComObjects
    {
        private static readonly Dictionary<int, uint> counts = new Dictionary<int, uint>();
        private static int lastId;

        internal static int* Allocate()
        {
            var p = (int*)Marshal.AllocHGlobal(sizeof(int));
            *p = ++lastId;
            counts[*p] = 1;
            return p;
        }

        internal static uint AddRef(int id)
        {
            return ++counts[id];
        }

        internal static uint Release(int* obj)
        {
            int id = *obj;
            uint left = --counts[id];
            if (left == 0)
            {
                counts.Remove(id);
                Marshal.FreeHGlobal((IntPtr)obj);
            }
            return left;
        }
    }
}
