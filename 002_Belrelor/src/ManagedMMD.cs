/*
 * Wraps a pointer to a native MMD_struct record and forwards reads and writes to Module1 routines.
 * Both constructors and FromPtr only store the pointer, and Empty holds a zero pointer, so most
 * members first check for null and throw NullReferenceException. Relation members move ulong
 * values by index and subindex. Field members fetch a byte pointer with fdget and decode it as
 * zero-terminated text, delimited multiline text, parsed numbers or fixed-width binary values; put
 * members build ANSI buffers for fdput. Clone copies the record into a fresh one from rctmp, the
 * save methods pass it to rcwrt or rcwrtd, and equality compares only the pointer.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;

namespace Belrelor
{
    /// <summary>
    /// Being a struct, every copy carries the same native pointer, so a change made through one
    /// copy is visible through all of them.
    /// </summary>
    public struct ManagedMMD : IMMD
    {
        /// <summary>
        /// The native record that every member operates on; it is zero for Empty.
        /// </summary>
        private unsafe MMD_struct* mmd;
        /// <summary>
        /// Both constructors and FromPtr set this to false.
        /// </summary>
        private bool ownsMMD;

        /// <summary>
        /// Holds a zero pointer, so calling any null-checked member on it throws
        /// NullReferenceException.
        /// </summary>
        public static ManagedMMD Empty;

        /// <summary>
        /// Runs once before the type is first used, giving Empty its zero pointer.
        /// </summary>
        static ManagedMMD()
        {
            Empty = new ManagedMMD(IntPtr.Zero);
        }

        public unsafe ManagedMMD(IntPtr ptr)
        {
            mmd = (MMD_struct*)ptr.ToPointer();
            ownsMMD = false;
        }

        internal unsafe ManagedMMD(MMD_struct* mmd)
        {
            ownsMMD = false;
            this.mmd = mmd;
        }
        /// <summary>
        /// Assigns the fields one by one; the result is the same as calling the IntPtr constructor.
        /// </summary>
        public static unsafe ManagedMMD FromPtr(IntPtr ptr)
        {
            ManagedMMD result;
            result.mmd = (MMD_struct*) ptr.ToPointer();
            result.ownsMMD = false;
            return result;
        }



        #region Properties, fields, methods
        //---------------------------------------------------------------------
        //                  Properties, fields, methods
        //---------------------------------------------------------------------

        public unsafe void SetOwningPWS(IntPtr pws)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // Only the address held in pws is stored, in the record's owning_pws_struct_ptr field.
            void* pwsP = pws.ToPointer();
            mmd->owning_pws_struct_ptr = pwsP;
        }
        

        /// <summary>Gets the relation</summary>
        public unsafe ulong GetRelation(int index, int subindex)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            return Module1.rlget(mmd, (ushort)index, (ushort)subindex);
        }

        public unsafe ulong GetRelation(int index)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Passes subindex 0, whereas GetRelations reads subindices from 1 upward.
            return Module1.rlget(mmd, (ushort)index, 0);
        }

        /// <summary>Gets the relations</summary>
        public unsafe ulong[] GetRelations(int index)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // rllin supplies the count, and subindices 1 through count fill slots 0 through
            // count-1. For example, a count of 3 reads subindices 1, 2 and 3. A count of zero
            // returns an empty array.
            ushort relCount = Module1.rllin(mmd, (ushort)index);
            ulong[] result = new ulong[relCount];

            for(int sub = 0; sub < result.Length; sub++)
            {
                ulong rel = Module1.rlget(mmd, (ushort)index, (ushort)(sub + 1));
                result[sub] = rel;
            }
            return result;
        }

        /// <summary>Puts the relation</summary>
        public unsafe void PutRelation(int index, int subindex, ulong value)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            Module1.rlput(mmd, (ushort)index, (ushort)subindex, value);
        }
        /// <summary>Puts the relation</summary>
        public unsafe void PutRelation(int index, ulong value)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Uses subindex 0, the same slot that GetRelation(index) reads.
            Module1.rlput(mmd, (ushort)index, 0, value);
        }

        /// <summary>Adds the relation</summary>
        public unsafe void AddRelation(int index, int subIndex, ulong value)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            Module1.rladdb(mmd, (ushort)index, (ushort)subIndex, value);
        }
        /// <summary>Adds the relation</summary>
        public unsafe void AddRelation(int index, ulong value)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Passes subindex 1 to rladdb, whereas PutRelation(index, value) uses subindex 0.
            Module1.rladdb(mmd, (ushort)index, 1, value);
        }

        /// <summary>Deletes the relation</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteRelation(int index, int subindex)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Any nonzero result from rldel becomes true, and zero becomes false.
            byte result = (byte)(Module1.rldel(mmd, (ushort)index, (ushort)subindex) == 0 ? 0 : 1);
            return result != 0; 
        }

        public unsafe void InsertRelationAt(int index, int subindex)
        {
            // Reads the value at subindex and passes that same value and subindex to rladda. When
            // rllin reports zero relations, neither call is made.
            ushort count = Module1.rllin(mmd, (ushort)index);
            if (count != 0)
            {

                ulong val = Module1.rlget(mmd, (ushort)index, (ushort)subindex);
                Module1.rladda(mmd, (ushort)index, (ushort)subindex, val);
            }
        }

        public unsafe int SubfieldCount(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");
           
            // The index is narrowed to short here, whereas the relation members narrow it to
            // ushort.
            return Module1.fdlin(mmd, (short)index);
        }

        public unsafe int MaxSubFieldCount(params int[] indices)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Because the maximum starts at zero, an empty indices array returns 0 and no value
            // below zero is ever returned.
            int max = 0;
            for(int i = 0; i < indices.Length; i++)
            {
                int index = indices[i];
                max = Math.Max(max, Module1.fdlin(mmd, (short)index));
            }
            return max;
        }

        /// <summary>Returns the count of a particular index's relations</summary>
        public unsafe int RelationCount(int index)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Returns rllin's ushort count widened to int; this is the same count that
            // GetRelations uses to size its array.
            return Module1.rllin(mmd, (ushort)index);
        }        
        /// <summary>Clones this instance</summary>
        public unsafe RefMMD Clone()
        {
            // rctmp supplies a new record and rccpy copies this one into it; the new record is
            // then wrapped in a RefMMD.
            MMD_struct* pMMD = Module1.rctmp();
            Module1.rccpy(this.mmd, pMMD);
            return new RefMMD(0, pMMD, 0, false);
        }
        /// <summary>Clears this instance</summary>
        public unsafe void Clear()
        {
            if(mmd == null)
                throw new NullReferenceException("Mmmd is null");

            Module1.rcclr(mmd);
        }
        /// <summary>Returns the field native managed representation</summary>
        public unsafe IntPtr GetFieldNative(int index, int subfield)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Returns fdget's pointer unchanged, which may be zero; no bytes are read.
            IntPtr result = new IntPtr(Module1.fdget(mmd, (short)index, (ushort)subfield));
            return result;
        }

        /// <summary>Deletes the field</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool DeleteField(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            // As in DeleteRelation, any nonzero fddel result maps to true.
            byte result = (byte)(Module1.fddel(mmd, (short)index, (ushort)subfield) == 0 ? 0 : 1);
            return result != 0;
        }
        
        /// <summary>Gets a field as Blob</summary>
        public unsafe void GetBlob(int index, byte[] bytes)
        {
            if(mmd == null)
                throw new NullReferenceException("Mmd is null");

            IntPtr result;
            // Always reads subfield 0 and copies exactly bytes.Length bytes from it, so the caller
            // must size the array to the field.
            byte* bytePointer = Module1.fdget(mmd, (short)index, (ushort)0);
            result = new IntPtr(bytePointer);
            Marshal.Copy(result, bytes, 0, bytes.Length);
        }

        /// <summary>Gets the field as a string</summary>
        public unsafe string GetFieldString(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* bytePointer = (byte*)Module1.fdget(mmd, (short)index, (ushort)subfield);            
            // A missing field gives an empty string rather than null; otherwise Module1.len sets
            // how many bytes are decoded.
            if(bytePointer == null)
                return "";

            uint len = Module1.len(bytePointer);
            return new string((sbyte*)bytePointer, 0, (int)len);
        }

        /// <summary>Gets the concatenation of all subfields as a string</summary>
        public unsafe string GetAllSubfieldsString(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            int count = Module1.fdlin(mmd, (short)index);
            sbyte* ptr = (sbyte*)Module1.fdget(mmd, (short)index, 0);
            sbyte* ptrAt = ptr;
            // Subfields lie back to back, each ending in a zero byte: the scan passes every zero
            // byte but the last subfield's, and the text drops them. The pointer is not checked
            // for null.
            while(*ptr != 0 || --count > 0)
            {
                ptr++;
            }
            // Worked example with count 2 over the bytes "ab\0c\0". The scan passes 'a' and 'b'.
            // At the first zero byte, count drops to 1 and the scan goes on past 'c'. At the
            // second zero byte, count drops to 0 and the scan stops. The length is 4, and removing
            // "\0" gives "abc".
            uint len = (uint)(ptr-ptrAt);
            return new string(ptrAt, 0, (int)len).Replace("\0", "");
        }

        /// <summary>Get a field as a string, replacing specified delimiter with newline</summary>
        public unsafe string GetMultilineString(int index, int subfield, sbyte delim)
        {
            // This method has no null check on the record. A null field pointer returns an empty string.
            byte* bytePointer = Module1.fdget(mmd, (short)index, (ushort)subfield);
            if(bytePointer == null)
                return "";
            uint len = Module1.len(bytePointer);
            string stringValue = new string((sbyte*)bytePointer, 0, (int)len);
            // Casting to byte first makes a negative delim such as -1 become character 0xFF
            // instead of sign-extending to 0xFFFF.
            string chString = new string((char)(byte)delim, 1);
            return (stringValue.Replace(chString, "\n"));
        }


        /// <summary>Get a sequence of subfields as a string array</summary>
        public unsafe string[] GetSubfieldArray(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            int z;
            int count = Module1.fdlin(mmd, (short)index);
            string[] strArray = new string[count];
            byte* ptr = Module1.fdget(mmd, (short)index, 1);

            // Starts at subfield 1 and walks the packed subfields: each step decodes len bytes,
            // then skips them plus their zero terminator. For example, "ab\0c\0" with count 2
            // gives "ab", then moves 3 bytes on and gives "c".
            for(z = 0; z < count; z++)
            {
                uint len = Module1.len(ptr);
                string result = new string((sbyte*)ptr, 0, (int)len);
                ptr = (byte*)(len + ptr) + 1;
                strArray[z] = result;
            }

            return strArray;
        }

        public unsafe string[] GetMultilineSubfieldArray(int index, sbyte delim)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            int z;
            int count = Module1.fdlin(mmd, (short)index);
            string[] strArray = new string[count];
            byte* ptr = Module1.fdget(mmd, (short)index, 1);
            string chString = new string((char)(byte)delim, 1);

            // Uses the same walk as GetSubfieldArray, but replaces each delim with a newline in
            // every subfield.
            for(z = 0; z < count; z++)
            {
                uint len = Module1.len(ptr);
                string result = new string((sbyte*)ptr, 0, (int)len);
                ptr = (byte*)(len + ptr) + 1;

                string sub = result.Replace(chString, "\n");

                strArray[z] = sub;
            }

            return strArray;
        }

        public unsafe short? GetField16(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* valuePtr = Module1.fdget(mmd, (short)index, (ushort)subfield);
            // Returns null for a null pointer, for an empty field (first byte zero) and for a
            // first byte of 0x80 or above, since that byte is read as signed. Only otherwise does
            // sbtos parse the text.
            if(valuePtr != null && (sbyte)*valuePtr > 0)
                        return Module1.sbtos(valuePtr);

            return null;
        }

        public unsafe int? GetField32(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* valuePtr = Module1.fdget(mmd, (short)index, (ushort)subfield);
            // Same null rule as GetField16, followed by sbtol.
            if(valuePtr != null && (sbyte)*valuePtr > 0)
                            return Module1.sbtol(valuePtr);

            return null;
        }

        public unsafe long? GetField64(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* valuePtr = Module1.fdget(mmd, (short)index, (ushort)subfield);

            // Same null rule as GetField16, followed by atoll.
            if(valuePtr != null && (sbyte)*valuePtr > 0)
                return Module1.atoll((sbyte*)valuePtr);

            return null;
        }

        public unsafe double? GetFieldDouble(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* valuePtr = Module1.fdget(mmd, (short)index, (ushort)subfield);
            // Same null rule as GetField16, followed by sbtof.
            if(valuePtr != null && (sbyte)*valuePtr > 0)
                return Module1.sbtof(valuePtr);

            return null;
        }

        public unsafe decimal? GetFieldDecimal(int index, int subfield)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

                byte* valuePtr = Module1.fdget(mmd, (short)index, (ushort)subfield);
                if(valuePtr != null && (sbyte)*valuePtr > 0)
                {
                    // The text is decoded using the length from Module1.len before it is parsed.
                    string stringValue = new string((sbyte*)valuePtr, 0, (int)Module1.len(valuePtr));
                    decimal result;
                    // Parses with the invariant culture. A field that will not parse returns null
                    // instead of throwing.
                    if(Decimal.TryParse(stringValue, NumberStyles.Number, CultureInfo.InvariantCulture, out result))
                        return result;
                }

            return null;
        }

        public unsafe void PutMultilineString(int index, int subfield, string value, sbyte delim)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            IntPtr valuePtr = IntPtr.Zero;
            byte* inBuffer;
            try
            {                
                valuePtr = Marshal.StringToHGlobalAnsi(value);
                inBuffer = (byte*)valuePtr.ToPointer();

                // Replaces each newline byte in the ANSI copy with delim before fdput, the reverse
                // of GetMultilineString; the scan covers value.Length bytes.
                for(int i = 0; i < value.Length; i++)
                {
                    if (inBuffer[i] == '\n')
                        inBuffer[i] = (byte)delim;
                }
                Module1.fdput(mmd, (short)index, (ushort)subfield, inBuffer);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(valuePtr);
            }
        }

        public unsafe void PutMultilineString(int index, string value)
        {   
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            IntPtr valuePtr = IntPtr.Zero;
            byte* inBuffer;
            try
            {
                valuePtr = Marshal.StringToHGlobalAnsi(value);
                inBuffer = (byte*)valuePtr.ToPointer();

                for(int i = 0; i < value.Length; i++)
                {
                    // Newlines become 0xFF and the field is written to subfield 0, so
                    // GetMultilineString(index, 0, -1) turns them back into newlines.
                    if (inBuffer[i] == '\n')
                        inBuffer[i] = 0xFF;
                }
                Module1.fdput(mmd, (short)index, (ushort)0, inBuffer);
            }
            finally
            {
                if (valuePtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(valuePtr);
            }
        }
        
        public unsafe sbyte GetFixedField8(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            // In these fixed-width getters, the third fdget argument equals the width of the value
            // in bytes: 1, 2, 4 or 8.
            byte* ptr = Module1.fdget(mmd, (short)index, 1);
            return (sbyte)*ptr;
        }
        public unsafe byte GetFixedFieldU8(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 1);
            return (byte)*ptr;
        }
        
        public unsafe short GetFixedField16(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 2);
            // The two bytes are read in the machine's native byte order.
            return (short)*(short*)ptr;            
        }
        public unsafe ushort GetFixedFieldU16(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 2);
            return (ushort)*(ushort*)ptr;     
        }

        public unsafe int GetFixedField32(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 4);
            return *(int*)ptr;     
        }
        public unsafe uint GetFixedFieldU32(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 4);
            // Reinterprets the signed 32-bit value, so -1 comes back as 4294967295.
            return (uint)*(int*)ptr;     
        }

        public unsafe long GetFixedField64(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 8);
            return *(long*)ptr;     
        }

        public unsafe ulong GetFixedFieldU64(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 8);
            // Reinterprets the signed 64-bit value, so negative values come back as large unsigned
            // numbers.
            return (ulong)*(long*)ptr;     
        }

        public unsafe float GetFixedFieldSingle(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 4);
            // The four bytes are reinterpreted as a float without any conversion.
            return *(float*)ptr;     
        }
        public unsafe double GetFixedFieldDouble(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            byte* ptr = Module1.fdget(mmd, (short)index, 8);
            return *(double*)ptr;     
        }

        public unsafe string GetFixedString(int index, int size)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmd is null");

            // Decodes exactly size bytes and keeps any zero padding. For example, a size of 4 over
            // "ab" plus two zero bytes yields a 4-character string ending in two '\0' characters.
            // size is also passed as the third fdget argument.
            string result = new string((sbyte *)Module1.fdget(mmd, (short)index, (ushort)size), 0, size);
            return result;
        }
        public unsafe void PutFixedString(int index, int maxSize, string value)
        {   
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // fdput runs inside the using block, before ctx is disposed, while the pointer
            // returned by abk is still in use.
            using(msclr.interop.marshal_context ctx = new msclr.interop.marshal_context())
            {
                sbyte *ptr = ctx.abk(value);
                Module1.fdput(mmd, (short)index, (ushort)maxSize, ptr);
            }
        }
        
        // Handles 16-bit 1900 date format
        public unsafe DateTime? GetFixedDate(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // Reads an unsigned 16-bit day count, where zero means no date. Otherwise, day 2 maps
            // to 1 January 1900 and day 3 to 2 January 1900.
            int days = *(ushort *) Module1.fdget(mmd, (short)index, 2);
            if(days == 0)
                return null;

            DateTime start = new DateTime(1900, 1, 1);
            TimeSpan span = TimeSpan.FromDays(days - 2);
            return start + span;
        }

        public unsafe TimeSpan? GetFixedTime(int index)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // An unsigned 16-bit count of minutes, where zero returns null. For example, 90 gives
            // a TimeSpan of 1 hour 30 minutes.
            int mins = *(ushort *) Module1.fdget(mmd, (short)index, 2);
            if(mins == 0)
                return null;
            return TimeSpan.FromMinutes(mins);
        }

        public unsafe DateTime? GetFixedDateTime(int dateIndex, int timeIndex)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            int days = *(ushort *) Module1.fdget(mmd, (short)dateIndex, 2);
            int mins = *(ushort *) Module1.fdget(mmd, (short)timeIndex, 2);
            // Only a zero date gives null; a zero time just adds nothing. For example, days 3 and
            // mins 600 give 2 January 1900 at 10:00.
            if(days == 0)
                return null;

            DateTime start = new DateTime(1900, 1, 1);
            TimeSpan daySpan = TimeSpan.FromDays(days - 2);
            TimeSpan minSpan = TimeSpan.FromMinutes(mins);
            return start + daySpan + minSpan;
        }

        public unsafe ulong SaveMMD(int dbcur)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // dbcur is narrowed to ushort, and rcwrt's ulong result is returned unchanged.
            return Module1.rcwrt((ushort)dbcur, mmd);
        }

        public unsafe ulong SaveMMDAndDump(int dbcur)
        {
            if (mmd == null)
                throw new NullReferenceException("Mmmd is null");

            // Works the same as SaveMMD, but calls rcwrtd instead.
            return Module1.rcwrtd((ushort)dbcur, mmd);
        }

        /// <summary>Gets the native (unmanaged) MMD</summary>
        public unsafe IntPtr Native { get { return new IntPtr(mmd); } }


        #endregion    
        #region Equality
        //---------------------------------------------------------------------
        //                          Equality
        //---------------------------------------------------------------------
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe override bool Equals(object obj)
        {
            // Only another boxed ManagedMMD of the exact same type can match, and it is equal when
            // it points to the same native record. ownsMMD is not compared.
            if(obj == null)
                return false;
            
            Type type = obj.GetType();
            if(typeof(ManagedMMD) != type)
                return false;

            ManagedMMD other = (ManagedMMD)obj;
            return (byte)(other.mmd == this.mmd ? 1 : 0) != 0;
        }

        /// <summary>Returns whether two ManagedMMDs are equal</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator ==(ManagedMMD a, ManagedMMD b)
        {
            // Compares pointer identity only: wrappers of two different records with identical
            // contents are unequal, while two Empty values are equal.
            return (byte)(a.mmd == b.mmd ? 1 : 0) != 0;
        }

        /// <summary>Returns whether two ManagedMMDs are not equal</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public static unsafe bool operator !=(ManagedMMD a, ManagedMMD b)
        {
            return (byte)(a.mmd == b.mmd ? 0 : 1) != 0;
        }
        #endregion
 
    }
}
