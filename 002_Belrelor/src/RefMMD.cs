/*
 * Wraps one native MMD_struct buffer and turns Module1 calls on it into typed reads and writes of
 * relation values, text and numeric subfields, fixed-width fields and 16-bit date and time fields.
 * Most members first throw NullReferenceException when the pointer is null, make their Module1
 * call, then call GC.KeepAlive(this) so the finalizer cannot free the buffer while native code
 * still uses it. The instance owns the buffer: Dispose or the finalizer hands it to fremod once,
 * calling rcdunlok with db and dma first when unlock is set, and then nulls the pointer. Static
 * factories and Clone build instances around buffers from rcred, rcredlf, rcredf, rcalc and rctmp.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Belrelor
{
    public unsafe sealed partial class RefMMD : IMMD
    {
        /// <summary>
        /// Passed with db to rcdunlok on disposal when unlock is set; the factories that build a
        /// buffer without a dma store 0 here.
        /// </summary>
        private ulong dma;
        /// <summary>
        /// Native buffer this instance frees; it is set to null after disposal, which turns later
        /// checked calls into NullReferenceException and makes repeated disposal do nothing.
        /// </summary>
        private MMD_struct* mmd;
        private readonly ushort db;
        /// <summary>
        /// Fixed at construction; when true, disposal calls rcdunlok before fremod. The static
        /// factories and Clone all pass false, so only instances built directly with true ever call
        /// rcdunlok.
        /// </summary>
        private readonly bool unlock;

        /// <summary>
        /// The buffer behind ptr becomes this instance's to free: disposal passes it to fremod, so
        /// the caller must not free it as well.
        /// </summary>
        public RefMMD(ulong dma, IntPtr ptr, ushort db, [MarshalAs(UnmanagedType.U1)]bool unlock)
        {
            this.dma = dma;
            this.mmd = (MMD_struct *)ptr.ToPointer();
            this.unlock = unlock;
            this.db = db;
        }//RefMMD :ctor

        internal RefMMD(ulong dma, MMD_struct* mmd, ushort db, [MarshalAs(UnmanagedType.U1)]bool unlock)
        {
            this.dma = dma;
            this.mmd = mmd;
            this.unlock = unlock;
            this.db = db;
        }//RefMMD :ctor

        /// <summary>
        /// Runs for both Dispose and the finalizer; disposing is not read, so both paths do the
        /// same work. The null check together with the reset below makes a second call a no-op.
        /// </summary>
        private void DoDispose([MarshalAs(UnmanagedType.U1)]bool disposing)
        {
            if (mmd != (MMD_struct*)0)
            {
                if (unlock)
                {
                    // The unlock runs while the buffer is still allocated, and only for instances
                    // built with unlock true.
                    Module1.rcdunlok(db, dma);
                } //if (unlock)
                Module1.fremod(mmd);
                // Reset so a later Dispose, the finalizer, or any checked method sees the buffer
                // as gone.
                mmd = (MMD_struct*)0;
            }//if (mmd != NULL)
        }//RefMMD::DoDispose

        /// <summary>
        /// Backstop for instances that are never disposed; Dispose suppresses it once the buffer
        /// has been freed.
        /// </summary>
        ~RefMMD()
        {
            DoDispose(false);
        }//RefMMD::~RefMMD

        public void Dispose()
        {
            DoDispose(true);
            GC.SuppressFinalize(this);
        }//RefMMD::Dispose

        public void SetOwningPWS(IntPtr pws)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            void* s = pws.ToPointer();
            // Only the pointer is stored in the native struct, so the screen memory it points to
            // must outlive this buffer's use of it.
            mmd->Metrfwa = s;
            GC.KeepAlive(this);
        }//RefMMD::SetOwningPWS

        /// <summary>
        /// index and subindex are cast to ushort, keeping the low 16 bits: -1 becomes 65535 and
        /// 65536 becomes 0.
        /// </summary>
        public ulong GetRelation(int index, int subindex)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ulong rv = Module1.rlget(mmd, (ushort)(index), (ushort)subindex);
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetRelation

        /// <summary>
        /// Same as the two-argument overload with subindex 0.
        /// </summary>
        public ulong GetRelation(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ulong rv = Module1.rlget(mmd, (ushort)(index), 0);
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetRelation

        /// <summary>
        /// Reads rllin's count for index, then fetches subindices 1 through that count, so array
        /// slot i holds subindex i + 1; a count of 3 yields subindices 1, 2 and 3, a count of 0 an
        /// empty array, and subindex 0 is never read here.
        /// </summary>
        public ulong[] GetRelations(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ushort cnt = Module1.rllin(mmd, (ushort)(index));
            ulong[] values = new ulong[cnt];
            for (int i = 0; i < values.Length; i++)
            {
                ulong rv = Module1.rlget(mmd, (ushort)(index), (ushort)(i + 1));
                values[i] = rv;
            }//for
            GC.KeepAlive(this);
            return values;
        }//RefMMD::GetRelations

        public void PutRelation(int index, int subindex, ulong value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            Module1.rlput(mmd, (ushort)index, (ushort)subindex, value);
            GC.KeepAlive(this);
        }//RefMMD::PutRelation

        /// <summary>
        /// Writes at subindex 0, unlike AddRelation(index, value), which passes subindex 1 to
        /// rladdb.
        /// </summary>
        public void PutRelation(int index, ulong value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            Module1.rlput(mmd, (ushort)index, 0, value);
            GC.KeepAlive(this);
        }//RefMMD::PutRelation

        public void AddRelation(int index, int subIndex, ulong value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            Module1.rladdb(mmd, (ushort)index, (ushort)subIndex, value);
            GC.KeepAlive(this);
        }//RefMMD::AddRelation

        /// <summary>
        /// Same as the three-argument overload with subindex 1.
        /// </summary>
        public void AddRelation(int index, ulong value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            Module1.rladdb(mmd, (ushort)index, 1, value);
            GC.KeepAlive(this);
        }//RefMMD::AddRelation

        public bool DeleteRelation(int index, int subindex)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // rldel's nonzero result maps to true and zero to false.
            bool rc = Module1.rldel(mmd, (ushort)(index), (ushort)(subindex)) != 0;
            GC.KeepAlive(this);
            return rc;
        }//RefMMD::DeleteRelation

        /// <summary>
        /// When rllin reports any relation at index, the value already at subindex is read and
        /// handed to rladda at that same subindex; with a count of zero no further call is made.
        /// </summary>
        public void InsertRelationAt(int index, int subindex)
        {
            int rc = Module1.rllin(mmd, (ushort)(index));
            if (rc != 0)
            {
                ulong rv = Module1.rlget(mmd, (ushort)(index), (ushort)(subindex));
                Module1.rladda(mmd, (ushort)(index), (ushort)(subindex), rv);
            }//if (rc != 0)
            GC.KeepAlive(this);
        }//RefMMD::InsertRelationAt

        public int SubfieldCount(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // Field calls cast index to short rather than ushort, so 40000 becomes -25536.
            int c = Module1.fdlin(mmd, (short)index);
            GC.KeepAlive(this);
            return c;
        }//RefMMD::SubfieldCount

        /// <summary>
        /// Keeps the largest fdlin count among indices: counts 3, 5 and 2 give 5, and an empty
        /// array gives 0.
        /// </summary>
        public int MaxSubFieldCount(params int[] indices)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            int len = 0;
            for (int i = 0; i < indices.Length; i++)
            {
                int index = indices[i];
                len = len > Module1.fdlin(mmd, (short)index) ? len : Module1.fdlin(mmd, (short)index);
            }//for
            GC.KeepAlive(this);
            return len;
        }//RefMMD::MaxSubFieldCount

        public int RelationCount(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            int c = Module1.rllin(mmd, (ushort)index);
            GC.KeepAlive(this);
            return c;
        }//RefMMD::RelationCount

        /// <summary>
        /// Copies this buffer into a fresh rctmp buffer with rccpy. The clone has dma 0 and unlock
        /// false, so disposing it only frees its own copy and leaves this instance untouched.
        /// </summary>
        public RefMMD Clone()
        {
            MMD_struct* mmd = Module1.rctmp();
            Module1.rccpy(this.mmd, mmd);
            return new RefMMD(0, mmd, db, false);
        }//RefMMD::Clone

        public void Clear()
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            // The pointer stays set after rcclr, so the instance remains usable and still frees
            // the buffer on disposal.
            Module1.rcclr(mmd);
            GC.KeepAlive(this);
        }//RefMMD::Clear

        public IntPtr GetFieldNative(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // The returned pointer points into the native buffer and is only good while this
            // instance is alive and not disposed.
            IntPtr rv = new IntPtr(Module1.fdget(mmd, (short)index, (ushort)subfield));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFieldNative

        public bool DeleteField(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // fddel's nonzero result maps to true and zero to false.
            bool rv = Module1.fddel(mmd, (short)index, (ushort)subfield) != 0;
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::DeleteField

        /// <summary>
        /// Copies exactly bytes.Length bytes starting at subfield 0, so the caller's array size
        /// decides how much is read; a zero-length array copies nothing.
        /// </summary>
        public void GetBlob(int index, byte[] bytes)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            byte* v = Module1.fdget(mmd, (short)index, 0);
            IntPtr s = new IntPtr(v);
            Marshal.Copy(s, bytes, 0, bytes.Length);
            GC.KeepAlive(this);
        }//RefMMD::GetBlob

        public string GetFieldString(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* s = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            // A null field pointer yields an empty string; otherwise the text runs up to the first
            // zero byte, as counted by Module1.len.
            if (s != (sbyte*)0)
            {
                uint len = Module1.len((byte*)(s));
                GC.KeepAlive(this);
                return new string(s, 0, (int)len);
            }//if (s != NULL)
            else
            {
                return "";
            }//if
        }//RefMMD::GetFieldString

        public string GetAllSubfieldsString(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // Subfields lie back to back, each ending in a zero byte: the scan passes every zero
            // byte but the last subfield's, and the text drops them.
            int count = Module1.fdlin(mmd, (short)index);
            sbyte* sp = (sbyte*)(Module1.fdget(mmd, (short)index, 0));
            sbyte *ep = sp;
            // With count 3 and bytes "ab\0c\0de\0", the first two zero bytes drop count to 2 and
            // then 1 and are passed, and the third drops it to 0 and stops the scan, so len is 7
            // and the result is "abcde". The decrement runs only on zero bytes because ||
            // short-circuits; a count of 0 stops at the first zero byte, like a count of 1.
            while (*ep != 0 || --count > 0)
            {
                ++ep;
            }//while
            uint len = (uint)((int)ep - (int)sp);
            GC.KeepAlive(this);
            // Embedded zero bytes survive the explicit-length string constructor and are then
            // removed by Replace.
            return new string(sp, 0, (int)len).Replace("\0", "");
        }//RefMMD::GetAllSubfieldsString

        /// <summary>
        /// Unlike the other getters, this method does not check the buffer for null. A null field
        /// pointer returns an empty string.
        /// </summary>
        public string GetMultilineString(int index, int subfield, sbyte delim)
        {
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index,
                (ushort)subfield));
            if (ptr == null)
            {
                return "";
            }//if
            uint len = Module1.len((byte*)(ptr));
            string text = new string(ptr, 0, (int)len);
            string delimText = new string((char)(byte)delim, 1);
            string res = text.Replace(delimText, "\n");
            GC.KeepAlive(this);
            return res;
        }//RefMMD::GetMultilineString

        public string[] GetSubfieldArray(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ushort cnt = Module1.fdlin(mmd, (short)index);
            string[] results = new string[cnt];
            // Subfields are read back to back from the subfield-1 pointer alone: each string ends
            // at a zero byte and the walk steps len + 1 bytes to the next, so "ab\0cde\0" with a
            // count of 2 gives "ab" and "cde".
            sbyte* ptr = (sbyte *)Module1.fdget(mmd, (short)index, (ushort)1);
            for (int i = 0; i < cnt; i++)
            {
                uint len = Module1.len((byte*)(ptr));
                string s = new string(ptr, 0, (int)len);
                ptr += len + 1;
                results[i] = s;
            }//for
            GC.KeepAlive(this);
            return results;
        }//RefMMD::GetSubfieldArray

        public string[] GetMultilineSubfieldArray(int index, sbyte delim)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // Same walk as GetSubfieldArray, with the delimiter char in each subfield replaced by
            // "\n".
            string delimText = new string((char)(byte)delim, 1);
            ushort cnt = Module1.fdlin(mmd, (short)index);
            string[] results = new string[cnt];
            sbyte* ptr = (sbyte*)Module1.fdget(mmd, (short)index, (ushort)1);
            for (int i = 0; i < cnt; i++)
            {
                uint len = Module1.len((byte*)(ptr));
                string text = new string(ptr, 0, (int)len);
                ptr += len + 1;
                string res = text.Replace(delimText, "\n");
                results[i] = res;
            }//for
            GC.KeepAlive(this);
            return results;
        }//RefMMD::GetMultilineSubfieldArray

        public Int16? GetField16(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            // Null comes back when the field pointer is null or its first byte is not positive as
            // an sbyte: an empty string starts with 0, and bytes 0x80 and above read as negative.
            if (ptr != null && ptr[0] > 0)
            {
                Int16? rv = Module1.sbtos((byte*)ptr);
                GC.KeepAlive(this);
                return rv;
            }//if (s > 0)
            else
            {
                GC.KeepAlive(this);
                return null;
            }//if
        }//RefMMD::GetField16

        /// <summary>
        /// Same null rules as GetField16, with sbtol doing the conversion.
        /// </summary>
        public Int32? GetField32(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            if (ptr != null && ptr[0] > 0)
            {
                Int32? rv = Module1.sbtol((byte*)ptr);
                GC.KeepAlive(this);
                return rv;
            }//if (l > 0)
            else
            {
                GC.KeepAlive(this);
                return null;
            }//if
        }//RefMMD::GetField32

        /// <summary>
        /// Same null rules as GetField16, with atoll doing the conversion.
        /// </summary>
        public Int64? GetField64(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            if (ptr != null && ptr[0] > 0)
            {
                Int64? rv = Module1.atoll(ptr);
                GC.KeepAlive(this);
                return rv;
            }//if (l > 0)
            else
            {
                GC.KeepAlive(this);
                return null;
            }//if
        }//RefMMD::GetField64

        /// <summary>
        /// Same null rules as GetField16, with sbtof doing the conversion.
        /// </summary>
        public Double? GetFieldDouble(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            if (ptr != null && ptr[0] > 0)
            {
                Double? rv = Module1.sbtof((byte*)ptr);
                GC.KeepAlive(this);
                return rv;
            }//if (f > 0)
            else
            {
                GC.KeepAlive(this);
                return null;
            }//if
        }//RefMMD::GetFieldDouble

        public Decimal? GetFieldDecimal(int index, int subfield)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            sbyte* ptr = (sbyte*)(Module1.fdget(mmd, (short)index, (ushort)subfield));
            if (ptr != null && ptr[0] > 0)
            {
                string v = new string(ptr, 0, (int)Module1.len((byte *)(ptr)));
                Decimal d = 0;
                // NumberStyles.Number with the invariant culture accepts a sign, surrounding
                // spaces, ',' group separators and '.' as the decimal point, so "-1,234.50" gives
                // -1234.50; exponents such as "1e3" fail to parse and give null.
                if (decimal.TryParse(v, NumberStyles.Number, CultureInfo.InvariantCulture, out d))
                {
                    GC.KeepAlive(this);
                    return d;
                }//if
            }//if (* > 0)
            GC.KeepAlive(this);
            return null;
        }//RefMMD::GetFieldDecimal

        public void PutMultilineString(int index, int subfield, String value, sbyte delim)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            IntPtr strPtr = IntPtr.Zero;
            try
            {                
                // StringToHGlobalAnsi makes a zero-terminated ANSI copy; the loop rewrites '\n'
                // bytes in that copy to delim before fdput, and the finally block frees the copy
                // even when fdput throws.
                strPtr = Marshal.StringToHGlobalAnsi(value);
                sbyte* chPtr = (sbyte*)(strPtr).ToPointer();
                for (int i = 0; i < value.Length; ++i)
                {
                    if (chPtr[i] == '\n')
                    {
                        chPtr[i] = delim;
                    }//if (chPtr[i] == '\n')
                }//for
                Module1.fdput(mmd, (short)index, (ushort)subfield, chPtr);
            }
            finally
            {
                if (strPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(strPtr);
                }
            }//finally
            GC.KeepAlive(this);
        }//RefMMD::PutMultilineString

        /// <summary>
        /// Writes subfield 0 and uses byte 255 as the delimiter instead of taking one as a
        /// parameter.
        /// </summary>
        public void PutMultilineString(int index, String value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            IntPtr strPtr = IntPtr.Zero;
            try
            {
                strPtr = Marshal.StringToHGlobalAnsi(value);
                sbyte* chPtr = (sbyte*)(strPtr).ToPointer();
                for (int i = 0; i < value.Length; ++i)
                {
                    if (chPtr[i] == '\n')
                    {
                        // unchecked turns 255 into sbyte -1, whose bit pattern is the byte 0xFF.
                        chPtr[i] = unchecked((sbyte)(255));
                    }//if (chPtr[i] == '\n')
                }//for
                Module1.fdput(mmd, (short)index, (ushort)(0), chPtr);
            }
            finally
            {
                if (strPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(strPtr);
                }
            }//finally
            GC.KeepAlive(this);
        }//RefMMD::PutMultilineString

        public SByte GetFixedField8(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // The fixed getters pass the read width in bytes as fdget's third argument (1, 2, 4 or
            // 8) and read one value of that size straight from the returned pointer.
            sbyte rv = *((sbyte*)(Module1.fdget(mmd, (short)index, (ushort)1)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedField8

        public Byte GetFixedFieldU8(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            byte rv = *((byte*)(Module1.fdget(mmd, (short)index, (ushort)1)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldU8

        public Int16 GetFixedField16(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            short rv = *((short*)(Module1.fdget(mmd, (short)index, (ushort)2)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedField16

        public UInt16 GetFixedFieldU16(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ushort rv = *((ushort*)(Module1.fdget(mmd, (short)index, (ushort)2)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldU16

        public Int32 GetFixedField32(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            int rv = *((int*)(Module1.fdget(mmd, (short)index, (ushort)4)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedField32

        public UInt32 GetFixedFieldU32(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            uint rv = *((uint*)(Module1.fdget(mmd, (short)index, (ushort)4)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldU32

        public Int64 GetFixedField64(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            long rv = *((long*)(Module1.fdget(mmd, (short)index, (ushort)8)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedField64

        public UInt64 GetFixedFieldU64(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            ulong rv = *((ulong*)(Module1.fdget(mmd, (short)index, (ushort)8)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldU64

        public Single GetFixedFieldSingle(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            // Single reads 4 bytes and Double 8, matching the width each passes to fdget.
            float rv = *((float*)(Module1.fdget(mmd, (short)index, (ushort)4)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldSingle

        public Double GetFixedFieldDouble(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            double rv = *((double*)(Module1.fdget(mmd, (short)index, (ushort)8)));
            GC.KeepAlive(this);
            return rv;
        }//RefMMD::GetFixedFieldDouble

        public String GetFixedString(int index, int size)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmd is null");
            }//if (mmd == NULL)
            byte* v = Module1.fdget(mmd, (short)index, (ushort)size);
            GC.KeepAlive(this);
            // Exactly size bytes become the string, with no stop at a zero byte, so padding bytes
            // stay in the result; size is also the width passed to fdget.
            return new string((sbyte *)(v), 0, size);
        }//RefMMD::GetFixedString

        public void PutFixedString(int index, int maxSize, string value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            // marshal_context owns the converted ANSI buffer, and disposing it after fdput
            // releases that buffer, so valueText must not be used past that point.
            var marshalContext = new msclr.interop.marshal_context();
            sbyte* valueText = marshalContext.buffer(value);
            // maxSize goes to fdput as its third argument.
            Module1.fdput(mmd, (short)index, (ushort)(maxSize), valueText);
            ((IDisposable)marshalContext).Dispose();
            GC.KeepAlive(this);
        }//RefMMD::PutFixedString

        public DateTime? GetFixedDate(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            // Read as an unsigned 16-bit value, so raw day numbers range from 0 to 65535.
            int rawDate = GetFixedFieldU16(index);
            if (rawDate == 0)
            {
                return null;
            }//if (rawDate == 0)
            else
            {
                // Days count from 1900-01-01 with an offset of 2: raw 3 gives 1900-01-02, raw 2
                // gives 1900-01-01 and raw 1 gives 1899-12-31.
                DateTime d = new DateTime(1900, 1, 1); TimeSpan s = TimeSpan.FromDays(rawDate - 2); DateTime rv = d + s;
                GC.KeepAlive(this);
                return rv;
            }//if
        }//RefMMD::GetFixedDate

        public TimeSpan? GetFixedTime(int index)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            int rawTime = GetFixedFieldU16(index);
            if (rawTime == 0)
            {
                return null;
            }//if (rawTime == 0)
            else
            {
                // Raw minutes become a TimeSpan: 90 gives 1:30. Because a stored 0 returns null, a
                // time of exactly 0 minutes reads back as null.
                TimeSpan rv = TimeSpan.FromMinutes(rawTime);
                GC.KeepAlive(this);
                return rv;
            }//if
        }//RefMMD::GetFixedTime

        public DateTime? GetFixedDateTime(int dateIndex, int timeIndex)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            int rawDate = GetFixedFieldU16(dateIndex), rawTime = GetFixedFieldU16(timeIndex);
            // Only the date decides null; raw date 3 with raw time 0 gives 1900-01-02 00:00, and
            // raw time 360 would give 06:00 that day.
            if (rawDate == 0)
            {
                return null;
            }//if (rawDate == 0)
            else
            {
                DateTime d = new DateTime(1900, 1, 1);
                TimeSpan dateTS = TimeSpan.FromDays(rawDate - 2), timeTS = TimeSpan.FromMinutes(rawTime);
                DateTime rv = d + dateTS + timeTS;
                GC.KeepAlive(this);
                return rv;
            }//if
        }//RefMMD::GetFixedDateTime

        public void PutFixedFieldDate(int index, DateTime? date)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            if (date != null)
            {
                DateTime d = new DateTime(1900, 1, 1);
                TimeSpan ts = date.GetValueOrDefault().Subtract(d);
                // The inverse of GetFixedDate: 1900-01-02 is 1 day after the base and stores 3.
                // The int cast drops any time of day, and the short and ushort casts keep the low
                // 16 bits, so 40000 days still stores 40002.
                int days = (short)(int)ts.TotalDays + 2;
                PutFixedFieldU16(index, (ushort)days);
            }//if (date != null)
            else
            {
                // Null stores 0, which GetFixedDate reads back as null.
                PutFixedFieldU16(index, 0);
            }//if
        }//RefMMD::PutFixedFieldDate

        public void PutFixedFieldTime(int index, TimeSpan? time)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            if (time != null)
            {
                // Fractional minutes are truncated, so 1:30:59 stores 90; the ushort cast keeps
                // the low 16 bits, so spans of 65536 minutes or more wrap.
                ushort tm = (ushort)((int)(time.GetValueOrDefault().TotalMinutes));
                PutFixedFieldU16(index, tm);
            }//if (time != null)
            else
            {
                // Null stores 0, which GetFixedTime reads back as null.
                PutFixedFieldU16(index, 0);
            }//if
        }//RefMMD::PutFixedFieldTime

        public void PutFixedFieldDateTime(int dateIndex, int timeIndex, DateTime? dateTime)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            if (dateTime != null)
            {
                DateTime dateTimeNN = dateTime.GetValueOrDefault();
                DateTime d = new DateTime(1900, 1, 1);
                // The +2 is added before truncation, so 1900-01-02 06:00 gives 1.25 + 2 = 3.25 and
                // stores 3, while the time part is stored separately as 360 minutes.
                ushort days = (ushort)(int)(dateTimeNN.Subtract(d).TotalDays + 2);
                ushort minutes = (ushort)(int)(dateTimeNN.TimeOfDay.TotalMinutes);
                PutFixedFieldU16(dateIndex, days);
                PutFixedFieldU16(timeIndex, minutes);
            }//if (dateTime != null)
            else
            {
                // Both halves become 0, and GetFixedDateTime then returns null because the date is
                // 0.
                PutFixedFieldU16(dateIndex, 0);
                PutFixedFieldU16(timeIndex, 0);
            }//if
        }//RefMMD::PutFixedFieldDateTime

        /// <summary>
        /// Wraps the rcred result for this dma with unlock false, so disposal frees the buffer
        /// without calling rcdunlok.
        /// </summary>
        public static RefMMD GetMMD(ushort dbCur, ulong dma)
        {
            MMD_struct* pMMD = Module1.rcred(dbCur, dma);
            return new RefMMD(dma, pMMD, dbCur, false /*f INT_UNLOCK*/);
        }//RefMMD::GetMMD

        /// <summary>
        /// Same as GetMMD, but the buffer comes from rcredlf with fileNum.
        /// </summary>
        public static RefMMD GetMMD_rcredlf(ushort dbCur, ulong dma, ushort fileNum)
        {
            MMD_struct* pMMD = Module1.rcredlf(dbCur, dma, fileNum);
            return new RefMMD(dma, pMMD, dbCur, false /*f INT_UNLOCK*/);
        }//RefMMD::GetMMD_rcredlf

        /// <summary>
        /// Same as GetMMD, but the buffer comes from rcredf with fileNum.
        /// </summary>
        public static RefMMD GetMMD_rcredf(ushort dbCur, ulong dma, ushort fileNum)
        {
            MMD_struct* pMMD = Module1.rcredf(dbCur, dma, fileNum);
            return new RefMMD(dma, pMMD, dbCur, false /*f INT_UNLOCK*/);
        }//RefMMD::GetMMD_rcredf

        /// <summary>
        /// dbcur and fileNum go to rcalc, but the instance stores db and dma as 0.
        /// </summary>
        public static RefMMD MakeMMD(int dbcur, int fileNum)
        {
            MMD_struct* mmd = Module1.rcalc((ushort)dbcur, (ushort)fileNum);
            return new RefMMD(0, mmd, 0, false /*f INT_UNLOCK*/);
        }//RefMMD::MakeMMD

        /// <summary>
        /// Wraps an rctmp buffer with db and dma of 0, the same start Clone uses.
        /// </summary>
        public static RefMMD MakeMMD()
        {
            MMD_struct* mmd = Module1.rctmp();
            return new RefMMD(0, mmd, 0, false /*f INT_UNLOCK*/);
        }//RefMMD::MakeMMD

        public ulong SaveMMD(int dbcur)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            // Returns rcwrt's result for dbcur unchanged; the buffer stays owned by this instance
            // and is still freed on disposal.
            ulong keyVal = Module1.rcwrt((ushort)dbcur, mmd);
            GC.KeepAlive(this);
            return keyVal;
        }//RefMMD::SaveMMD

        /// <summary>
        /// Same as SaveMMD, but through rcwrtd.
        /// </summary>
        public ulong SaveMMDAndDump(int dbcur)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            ulong keyVal = Module1.rcwrtd((ushort)dbcur, mmd);
            GC.KeepAlive(this);
            return keyVal;
        }//RefMMD::SaveMMDAndDump

        public IntPtr Native
        {
            get
            {
                // Raw pointer handed out without ownership; after disposal it is IntPtr.Zero.
                IntPtr rv = new IntPtr(mmd);
                GC.KeepAlive(this);
                return rv;
            }//get
        }//RefMMD::Native

        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                Type t = obj.GetType();
                if (typeof(RefMMD) == t)
                {
                    // Equality compares native pointers, not contents: a Clone has its own buffer
                    // and is not equal to its source, while two disposed instances, both null,
                    // compare equal.
                    return ((RefMMD)obj).mmd == this.mmd;
                }//if (typeof(RefMMD) == t)
            }//if (obj != null)
            GC.KeepAlive(this);
            return false;
        }//RefMMD::Equals

    }//RefMMD

    public static class ManagedPrefs
    {
        static ManagedPrefs()
        {
        }//ManagedPrefs
    }//ManagedPrefs
}//namespace Belrelor
