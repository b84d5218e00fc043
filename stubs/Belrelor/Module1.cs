// Stand-in for the native record engine that is linked into Belrelor.dll (the global functions the
// wrappers call through Module1). It keeps everything in memory: records per database and address
// (fields of NUL-terminated subfields, or fixed-width fields the file definition declares, and
// relations as lists of record addresses), index walks in key order, a lock table, preferences,
// the current screen, the process globals and the message routine.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Belrelor
{
    internal static unsafe class Module1
    {
        /// <summary>A field as the engine holds it: Len bytes of storage at Buf. A text field holds
        /// Count subfields back to back, each ending in NUL; a fixed field holds its raw bytes.</summary>
        private sealed class Field
        {
            public IntPtr Buf;
            public int Len;
            public int Count;
        }

        /// <summary>What the engine keeps for one record buffer.</summary>
        private sealed class Rec
        {
            public ushort File;
            public ulong Dma;
            public readonly SortedDictionary<short, Field> Fields = new SortedDictionary<short, Field>();
            public readonly SortedDictionary<ushort, List<ulong>> Relations = new SortedDictionary<ushort, List<ulong>>();
            // Set on index buffers only: the file the index covers and its key field.
            public ushort IxFile;
            public short IxField;
        }

        /// <summary>A written record: its file, its field bytes and its relations.</summary>
        private sealed class Stored
        {
            public ushort File;
            public Dictionary<short, (byte[] Bytes, int Count)> Fields;
            public Dictionary<ushort, List<ulong>> Relations;
        }

        private const int IndexKeySize = 40;
        private const int IndexTextSize = 32;

        private static readonly Dictionary<IntPtr, Rec> buffers = new Dictionary<IntPtr, Rec>();
        private static readonly Dictionary<(ushort Db, ulong Dma), Stored> records = new Dictionary<(ushort, ulong), Stored>();
        private static readonly Dictionary<(ushort File, short Field), ushort> fixedFields = new Dictionary<(ushort, short), ushort>();
        private static readonly Dictionary<(ushort Db, ushort File, short Field), IntPtr> indexes = new Dictionary<(ushort, ushort, short), IntPtr>();
        private static readonly HashSet<(int Db, ulong Key)> locks = new HashSet<(int, ulong)>();
        private static uint lastDma;

        /// <summary>Preferences written by PutPref, by database, scope byte and key.</summary>
        internal static readonly Dictionary<(ushort Db, byte Scope, string Key), (int Subfield, string Desc, string Value)> prefs =
            new Dictionary<(ushort, byte, string), (int, string, string)>();

        /// <summary>The screen the runtime treats as current.</summary>
        private static screen_c* currentPws;

        private static readonly global_struct* global = (global_struct*)Zeroed(sizeof(global_struct));
        private static readonly byte* empty = (byte*)Zeroed(256);

        // ---- database definition ----

        /// <summary>Declares field <paramref name="field"/> of file <paramref name="file"/> as a
        /// fixed-width field of <paramref name="width"/> bytes; other fields hold subfields.</summary>
        internal static void fddef(ushort file, short field, ushort width)
        {
            fixedFields[(file, field)] = width;
        }

        // ---- record buffers ----

        internal static MMD_struct* rctmp()
        {
            return NewBuffer(0);
        }

        internal static MMD_struct* rcalc(ushort db, ushort file)
        {
            return NewBuffer(file);
        }

        internal static MMD_struct* rcred(ushort db, ulong dma)
        {
            return Read(db, dma, null);
        }

        internal static MMD_struct* rcredf(ushort db, ulong dma, ushort file)
        {
            return Read(db, dma, file);
        }

        /// <summary>Reads a record of a file and locks the file. The file's lock sits at its header
        /// slot, 1016 + 8 * file; while it is held the read gives null.</summary>
        internal static MMD_struct* rcredlf(ushort db, ulong dma, ushort file)
        {
            var key = ((int)db, (ulong)(1016 + 8 * file));
            if (locks.Contains(key))
            {
                return null;
            }
            MMD_struct* mmd = Read(db, dma, file);
            if (mmd != null)
            {
                locks.Add(key);
            }
            return mmd;
        }

        internal static void rcdunlok(int db, ulong key)
        {
            locks.Remove((db, key));
        }

        internal static void rccpy(MMD_struct* src, MMD_struct* dst)
        {
            Load(dst, Snapshot(RecOf(src)));
        }

        internal static void rcclr(MMD_struct* mmd)
        {
            Rec r = RecOf(mmd);
            foreach (Field f in r.Fields.Values)
            {
                Marshal.FreeHGlobal(f.Buf);
            }
            r.Fields.Clear();
            r.Relations.Clear();
        }

        internal static void fremod(MMD_struct* mmd)
        {
            rcclr(mmd);
            buffers.Remove((IntPtr)mmd);
            Marshal.FreeHGlobal((IntPtr)mmd);
        }

        /// <summary>Writes the buffer to the database. A buffer not read from the database gets a
        /// new address. Returns the record's address.</summary>
        internal static ulong rcwrt(ushort db, MMD_struct* mmd)
        {
            Rec r = RecOf(mmd);
            if (r.Dma == 0)
            {
                r.Dma = ((ulong)r.File << 32) | ++lastDma;
            }
            records[(db, r.Dma)] = Snapshot(r);
            return r.Dma;
        }

        /// <summary>Writes the buffer, then empties it.</summary>
        internal static ulong rcwrtd(ushort db, MMD_struct* mmd)
        {
            ulong dma = rcwrt(db, mmd);
            rcclr(mmd);
            return dma;
        }

        // ---- fields ----

        /// <summary>For a fixed field, its storage (sub is the width read). Otherwise subfield sub
        /// (0 and 1 are the first), followed by the later ones; a missing one reads as NUL.</summary>
        internal static byte* fdget(MMD_struct* mmd, short idx, ushort sub)
        {
            Rec r = RecOf(mmd);
            if (fixedFields.TryGetValue((r.File, idx), out ushort width))
            {
                return (byte*)FixedField(r, idx, width).Buf;
            }
            if (!r.Fields.TryGetValue(idx, out Field f) || sub > f.Count)
            {
                return empty;
            }
            byte* p = (byte*)f.Buf;
            for (int i = 1; i < sub; i++)
            {
                p += len(p) + 1;
            }
            return p;
        }

        /// <summary>Puts NUL-terminated text: into a fixed field, cut or NUL-padded to its width;
        /// otherwise as subfield sub, or as the whole field when sub is 0.</summary>
        internal static void fdput(MMD_struct* mmd, short idx, ushort sub, void* value)
        {
            Rec r = RecOf(mmd);
            byte* src = (byte*)value;
            if (fixedFields.TryGetValue((r.File, idx), out ushort width))
            {
                byte* dst = (byte*)FixedField(r, idx, width).Buf;
                int n = 0;
                for (; n < width && src[n] != 0; n++)
                {
                    dst[n] = src[n];
                }
                for (; n < width; n++)
                {
                    dst[n] = 0;
                }
                return;
            }
            byte[] text = new byte[len(src)];
            Marshal.Copy((IntPtr)src, text, 0, text.Length);
            List<byte[]> subs = sub == 0 ? new List<byte[]>() : Subfields(r, idx);
            if (sub == 0)
            {
                subs.Add(text);
            }
            else
            {
                while (subs.Count < sub)
                {
                    subs.Add(new byte[0]);
                }
                subs[sub - 1] = text;
            }
            SetText(r, idx, subs);
        }

        internal static ushort fdlin(MMD_struct* mmd, short idx)
        {
            return RecOf(mmd).Fields.TryGetValue(idx, out Field f) ? (ushort)f.Count : (ushort)0;
        }

        /// <summary>Deletes subfield sub, or the whole field when sub is 0 or the field is fixed.
        /// Returns 0 when there was nothing to delete.</summary>
        internal static int fddel(MMD_struct* mmd, short idx, ushort sub)
        {
            Rec r = RecOf(mmd);
            if (!r.Fields.TryGetValue(idx, out Field f))
            {
                return 0;
            }
            if (sub == 0 || fixedFields.ContainsKey((r.File, idx)))
            {
                Marshal.FreeHGlobal(f.Buf);
                r.Fields.Remove(idx);
                return 1;
            }
            List<byte[]> subs = Subfields(r, idx);
            if (sub > subs.Count)
            {
                return 0;
            }
            subs.RemoveAt(sub - 1);
            SetText(r, idx, subs);
            return 1;
        }

        // ---- relations (1-based; 0 stands for the first, or for the whole list when writing) ----

        internal static ulong rlget(MMD_struct* mmd, ushort idx, ushort sub)
        {
            List<ulong> list = Relation(mmd, idx);
            int i = sub == 0 ? 0 : sub - 1;
            return i < list.Count ? list[i] : 0;
        }

        internal static void rlput(MMD_struct* mmd, ushort idx, ushort sub, ulong value)
        {
            List<ulong> list = Relation(mmd, idx);
            if (sub == 0)
            {
                list.Clear();
                list.Add(value);
                return;
            }
            while (list.Count < sub)
            {
                list.Add(0);
            }
            list[sub - 1] = value;
        }

        /// <summary>Adds the value before position sub.</summary>
        internal static void rladdb(MMD_struct* mmd, ushort idx, ushort sub, ulong value)
        {
            List<ulong> list = Relation(mmd, idx);
            list.Insert(Math.Min(Math.Max(sub - 1, 0), list.Count), value);
        }

        /// <summary>Adds the value after position sub.</summary>
        internal static void rladda(MMD_struct* mmd, ushort idx, ushort sub, ulong value)
        {
            List<ulong> list = Relation(mmd, idx);
            list.Insert(Math.Min((int)sub, list.Count), value);
        }

        internal static int rldel(MMD_struct* mmd, ushort idx, ushort sub)
        {
            List<ulong> list = Relation(mmd, idx);
            if (sub == 0)
            {
                int had = list.Count;
                list.Clear();
                return had != 0 ? 1 : 0;
            }
            if (sub > list.Count)
            {
                return 0;
            }
            list.RemoveAt(sub - 1);
            return 1;
        }

        internal static ushort rllin(MMD_struct* mmd, ushort idx)
        {
            return (ushort)Relation(mmd, idx).Count;
        }

        // ---- indexes ----

        /// <summary>The index of a database's file on one key field, as a buffer to step with.</summary>
        internal static MMD_struct* ixopen(ushort db, ushort file, short keyField)
        {
            if (!indexes.TryGetValue((db, file, keyField), out IntPtr ix))
            {
                MMD_struct* p = NewBuffer(0);
                Rec r = RecOf(p);
                r.IxFile = file;
                r.IxField = keyField;
                ix = (IntPtr)p;
                indexes[(db, file, keyField)] = ix;
            }
            return (MMD_struct*)ix;
        }

        /// <summary>Steps the index from the 40-byte key (all zero before the first entry): ixsrch 1
        /// goes to the next entry, -1 to the previous one. The key is the key field's text (32
        /// bytes) and the address (8 bytes). Updates the key and returns the address, or 0 at the
        /// end.</summary>
        internal static ulong ixstep(ushort db, MMD_struct* ix, byte* key, short ixsrch)
        {
            Rec d = RecOf(ix);
            byte[] current = new byte[IndexKeySize];
            Marshal.Copy((IntPtr)key, current, 0, IndexKeySize);
            List<byte[]> entries = records
                .Where(kv => kv.Key.Db == db && kv.Value.File == d.IxFile)
                .Select(kv => IndexKey(kv.Value, d.IxField, kv.Key.Dma))
                .ToList();
            entries.Sort(CompareKeys);
            bool atStart = current.All(b => b == 0);
            byte[] found = ixsrch < 0
                ? entries.LastOrDefault(e => atStart || CompareKeys(e, current) < 0)
                : entries.FirstOrDefault(e => CompareKeys(e, current) > 0);
            if (found == null)
            {
                return 0;
            }
            Marshal.Copy(found, 0, (IntPtr)key, IndexKeySize);
            ulong dma = 0;
            for (int i = IndexTextSize; i < IndexKeySize; i++)
            {
                dma = (dma << 8) | found[i];
            }
            return dma;
        }

        // ---- text helpers ----

        internal static uint len(byte* p)
        {
            uint n = 0;
            while (p[n] != 0)
            {
                n++;
            }
            return n;
        }

        /// <summary>Copies at most max bytes of NUL-terminated text and ends the copy with NUL.</summary>
        internal static void cpc(byte* src, byte* dst, int max)
        {
            int n = 0;
            for (; n < max && src[n] != 0; n++)
            {
                dst[n] = src[n];
            }
            dst[n] = 0;
        }

        internal static short sbtos(byte* p)
        {
            return (short)LeadingInteger((IntPtr)p);
        }

        internal static int sbtol(byte* p)
        {
            return (int)LeadingInteger((IntPtr)p);
        }

        internal static long atoll(sbyte* p)
        {
            return LeadingInteger((IntPtr)p);
        }

        internal static double sbtof(byte* p)
        {
            Match m = Regex.Match(Marshal.PtrToStringAnsi((IntPtr)p), @"^\s*[+-]?(\d+\.?\d*|\.\d+)([eE][+-]?\d+)?");
            return m.Success ? double.Parse(m.Value, CultureInfo.InvariantCulture) : 0;
        }

        // ---- host: globals, screens, preferences, messages ----

        internal static global_struct* SDE_get_global()
        {
            return global;
        }

        internal static void PutPWS(screen_c* pws)
        {
            currentPws = pws;
        }

        /// <summary>Frees a screen (a block from the process heap) and makes prev the current one.</summary>
        internal static void DestroyPWS(screen_c* pws, screen_c* prev)
        {
            currentPws = prev;
            Marshal.FreeHGlobal((IntPtr)pws);
        }

        internal static void PutPref(ushort db, int sub, byte* desc, byte* key, byte* val, byte scope)
        {
            prefs[(db, scope, Marshal.PtrToStringAnsi((IntPtr)key))] =
                (sub, Marshal.PtrToStringAnsi((IntPtr)desc), Marshal.PtrToStringAnsi((IntPtr)val));
        }

        /// <summary>Shows the message on the console the engine runs in.</summary>
        internal static void message(uint flags, byte* text)
        {
            Console.WriteLine("message (" + flags + "): " + Marshal.PtrToStringAnsi((IntPtr)text));
        }

        // ---- inside the engine ----

        private static IntPtr Zeroed(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            Marshal.Copy(new byte[size], 0, p, size);
            return p;
        }

        private static MMD_struct* NewBuffer(ushort file)
        {
            IntPtr p = Zeroed(sizeof(MMD_struct));
            buffers[p] = new Rec { File = file };
            return (MMD_struct*)p;
        }

        private static Rec RecOf(MMD_struct* mmd)
        {
            return buffers[(IntPtr)mmd];
        }

        private static MMD_struct* Read(ushort db, ulong dma, ushort? file)
        {
            if (!records.TryGetValue((db, dma), out Stored s) || (file != null && s.File != file))
            {
                return null;
            }
            MMD_struct* mmd = NewBuffer(s.File);
            Load(mmd, s);
            RecOf(mmd).Dma = dma;
            return mmd;
        }

        private static Stored Snapshot(Rec r)
        {
            var s = new Stored
            {
                File = r.File,
                Fields = new Dictionary<short, (byte[], int)>(),
                Relations = r.Relations.ToDictionary(kv => kv.Key, kv => new List<ulong>(kv.Value)),
            };
            foreach (var kv in r.Fields)
            {
                byte[] bytes = new byte[kv.Value.Len];
                Marshal.Copy(kv.Value.Buf, bytes, 0, bytes.Length);
                s.Fields[kv.Key] = (bytes, kv.Value.Count);
            }
            return s;
        }

        private static void Load(MMD_struct* mmd, Stored s)
        {
            rcclr(mmd);
            Rec r = RecOf(mmd);
            r.File = s.File;
            foreach (var kv in s.Fields)
            {
                r.Fields[kv.Key] = NewField(kv.Value.Bytes, kv.Value.Count);
            }
            foreach (var kv in s.Relations)
            {
                r.Relations[kv.Key] = new List<ulong>(kv.Value);
            }
        }

        private static Field NewField(byte[] bytes, int count)
        {
            // Eight NUL bytes follow the stored bytes, so a read past the last subfield stops there.
            IntPtr p = Zeroed(bytes.Length + 8);
            Marshal.Copy(bytes, 0, p, bytes.Length);
            return new Field { Buf = p, Len = bytes.Length, Count = count };
        }

        private static Field FixedField(Rec r, short idx, ushort width)
        {
            if (!r.Fields.TryGetValue(idx, out Field f))
            {
                f = NewField(new byte[width], 1);
                r.Fields[idx] = f;
            }
            return f;
        }

        private static List<byte[]> Subfields(Rec r, short idx)
        {
            var subs = new List<byte[]>();
            if (r.Fields.TryGetValue(idx, out Field f))
            {
                byte* p = (byte*)f.Buf;
                for (int i = 0; i < f.Count; i++)
                {
                    byte[] text = new byte[len(p)];
                    Marshal.Copy((IntPtr)p, text, 0, text.Length);
                    subs.Add(text);
                    p += text.Length + 1;
                }
            }
            return subs;
        }

        private static void SetText(Rec r, short idx, List<byte[]> subs)
        {
            if (r.Fields.TryGetValue(idx, out Field old))
            {
                Marshal.FreeHGlobal(old.Buf);
            }
            byte[] bytes = subs.SelectMany(s => s.Concat(new byte[] { 0 })).ToArray();
            r.Fields[idx] = NewField(bytes, subs.Count);
        }

        private static List<ulong> Relation(MMD_struct* mmd, ushort idx)
        {
            Rec r = RecOf(mmd);
            if (!r.Relations.TryGetValue(idx, out List<ulong> list))
            {
                list = new List<ulong>();
                r.Relations[idx] = list;
            }
            return list;
        }

        private static byte[] IndexKey(Stored s, short field, ulong dma)
        {
            byte[] key = new byte[IndexKeySize];
            if (s.Fields.TryGetValue(field, out var f))
            {
                int n = Array.IndexOf(f.Bytes, (byte)0);
                Array.Copy(f.Bytes, key, Math.Min(n < 0 ? f.Bytes.Length : n, IndexTextSize));
            }
            for (int i = IndexKeySize - 1; i >= IndexTextSize; i--, dma >>= 8)
            {
                key[i] = (byte)dma;
            }
            return key;
        }

        private static int CompareKeys(byte[] a, byte[] b)
        {
            for (int i = 0; i < IndexKeySize; i++)
            {
                if (a[i] != b[i])
                {
                    return a[i].CompareTo(b[i]);
                }
            }
            return 0;
        }

        private static long LeadingInteger(IntPtr p)
        {
            Match m = Regex.Match(Marshal.PtrToStringAnsi(p), @"^\s*[+-]?\d+");
            return m.Success && long.TryParse(m.Value.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long v) ? v : 0;
        }
    }
}
