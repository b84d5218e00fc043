/*
 * Wraps a pointer to a native MMD record in a value type and forwards reads and writes of its
 * fields and relations to Module1 routines. It converts zero-terminated native text and
 * fixed-width binary values into managed strings, numbers, nullable values, dates and times. Most
 * members throw NullReferenceException when the wrapped pointer is null. Equality and == compare
 * only the pointer address, so two wrappers over the same record are equal. Clone is the one
 * member here that obtains a new native record.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public partial struct ManagedMMD : IMMD
	{
		/// <summary>
		/// Set by the static constructor to a wrapper over a null pointer, so every checked member
		/// throws on it, and it compares equal to default(ManagedMMD).
		/// </summary>
		public static ManagedMMD Empty;

		/// <summary>
		/// Every constructor and FromPtr in this file set it to false.
		/// </summary>
		private bool ownsMMD;

		private unsafe MMD_struct* mmd;

		/// <summary>
		/// Wraps the pointer as given; IntPtr.Zero yields a wrapper equal to Empty.
		/// </summary>
		public unsafe ManagedMMD(IntPtr ptr)
		{
			ownsMMD = false;
			mmd = (MMD_struct*)ptr.ToPointer();
		}

		internal unsafe ManagedMMD(MMD_struct* mmd)
		{
			ownsMMD = false;
			this.mmd = mmd;
		}

		public static unsafe ManagedMMD FromPtr(IntPtr ptr)
		{
			ManagedMMD result = default(ManagedMMD);
			result.ownsMMD = false;
			result.mmd = (MMD_struct*)ptr.ToPointer();
			return result;
		}

		public unsafe void SetOwningPWS(IntPtr pws)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			void* pwsP = pws.ToPointer();
			mmd->pws = (pws_struct*)pwsP;
		}

		/// <summary>
		/// Index and subindex are cast to ushort, so out-of-range values wrap, for example 65536
		/// becomes 0.
		/// </summary>
		public unsafe ulong GetRelation(int index, int subindex)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return Module1.rlget(ptr, (ushort)index, (ushort)subindex);
		}

		/// <summary>
		/// Uses subindex 0, as the single-index PutRelation does.
		/// </summary>
		public unsafe ulong GetRelation(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return Module1.rlget(ptr, (ushort)index, 0);
		}

		/// <summary>
		/// Gets the count from rllin, then reads subindices 1 through count, so a count of 3 fills
		/// result[0..2] from subindices 1, 2, 3. A count of 0 gives an empty array.
		/// </summary>
		public unsafe ulong[] GetRelations(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			ushort idx = (ushort)index;
			ushort relCount = Module1.rllin(ptr, idx);
			ulong[] result = new ulong[relCount];
			int i = 0;
			if (0 < result.Length)
			{
				do
				{
					int subindex = i + 1;
					ulong rel = Module1.rlget(mmd, idx, (ushort)subindex);
					result[i] = rel;
					i = subindex;
				}
				while (i < result.Length);
			}
			return result;
		}

		public unsafe void PutRelation(int index, int subindex, ulong value)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			Module1.rlput(ptr, (ushort)index, (ushort)subindex, value);
		}

		public unsafe void PutRelation(int index, ulong value)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			Module1.rlput(ptr, (ushort)index, 0, value);
		}

		public unsafe void AddRelation(int index, int subIndex, ulong value)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			Module1.rladdb(ptr, (ushort)index, (ushort)subIndex, value);
		}

		/// <summary>
		/// Unlike the single-index get and put, this passes subindex 1 to rladdb.
		/// </summary>
		public unsafe void AddRelation(int index, ulong value)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			Module1.rladdb(ptr, (ushort)index, 1, value);
		}

		public unsafe bool DeleteRelation(int index, int subindex)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			// Any nonzero native result counts as true.
			return Module1.rldel(ptr, (ushort)index, (ushort)subindex) != 0;
		}

		/// <summary>
		/// Only when the index has at least one relation does it read the value at the subindex and
		/// insert it again through rladda, duplicating that entry. It does not check the wrapped
		/// pointer for null.
		/// </summary>
		public unsafe void InsertRelationAt(int index, int subindex)
		{
			ushort idx = (ushort)index;
			if (Module1.rllin(mmd, idx) != 0)
			{
				ushort sub = (ushort)subindex;
				ulong val = Module1.rlget(mmd, idx, sub);
				Module1.rladda(mmd, idx, sub, val);
			}
		}

		/// <summary>
		/// The index is cast to short here, unlike the ushort used for relations.
		/// </summary>
		public unsafe int SubfieldCount(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return Module1.fdlin(ptr, (short)index);
		}

		/// <summary>
		/// Starts at 0, so no indices, or only empty fields, give 0. For counts 2, 5 and 3 the
		/// result is 5. fdlin is called a second time whenever a count ties or beats the current
		/// maximum.
		/// </summary>
		public unsafe int MaxSubFieldCount(params int[] indices)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			int max = 0;
			int i = 0;
			if (0 < indices.Length)
			{
				do
				{
					short index = (short)indices[i];
					max = ((max <= Module1.fdlin(mmd, index)) ? Module1.fdlin(mmd, index) : max);
					i++;
				}
				while (i < indices.Length);
			}
			return max;
		}

		public unsafe int RelationCount(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return Module1.rllin(ptr, (ushort)index);
		}

		/// <summary>
		/// Gets a new record from rctmp, copies this record into it with rccpy, and returns it
		/// wrapped in a RefMMD. The wrapped pointer is not checked for null first.
		/// </summary>
		public unsafe RefMMD Clone()
		{
			MMD_struct* pMMD = Module1.rctmp();
			Module1.rccpy(mmd, pMMD);
			return new RefMMD(0uL, pMMD, 0, false);
		}

		public unsafe void Clear()
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			Module1.rcclr(ptr);
		}

		/// <summary>
		/// Returns the raw subfield pointer, which is IntPtr.Zero when fdget returns null.
		/// </summary>
		public unsafe IntPtr GetFieldNative(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			IntPtr result = new IntPtr(Module1.fdget(ptr, (short)index, (ushort)subfield));
			return result;
		}

		public unsafe bool DeleteField(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return Module1.fddel(ptr, (short)index, (ushort)subfield) != 0;
		}

		/// <summary>
		/// Copies exactly bytes.Length bytes from subfield 0, so the caller's array sets how much
		/// is read.
		/// </summary>
		public unsafe void GetBlob(int index, byte[] bytes)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* p = Module1.fdget(ptr, (short)index, 0);
			IntPtr source = new IntPtr(p);
			Marshal.Copy(source, bytes, 0, bytes.Length);
		}

		/// <summary>
		/// A null subfield pointer gives an empty string; otherwise len gives the byte count to
		/// decode.
		/// </summary>
		public unsafe string GetFieldString(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* bytePointer = Module1.fdget(ptr, (short)index, (ushort)subfield);
			if (bytePointer != null)
			{
				uint len = Module1.len(bytePointer);
				return new string((sbyte*)bytePointer, 0, (int)len);
			}
			return "";
		}

		public unsafe string GetAllSubfieldsString(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			// Subfields lie back to back, each ending in a zero byte: the scan passes every zero
			// byte but the last subfield's, and the text drops them. An empty field gives length 0
			// and an empty string.
			int count = Module1.fdlin(ptr, (short)index);
			sbyte* start = (sbyte*)Module1.fdget(ptr, (short)index, 0);
			sbyte* end = start;
			// When the first byte is zero, this test already uses up one subfield. With count 1
			// and an empty field the scan never starts. With count 2 and bytes "ab\0c\0", end
			// stops on the second zero, so length 4 gives "abc".
			if (*start != 0 || --count > 0)
			{
				do
				{
					end++;
				}
				while (*end != 0 || --count > 0);
			}
			// Byte distance from start to the final terminator, which is left out of the text.
			uint len = (uint)(int)((long)end - (long)start);
			return new string(start, 0, (int)len).Replace("\0", "");
		}

		/// <summary>
		/// Reads without a null check on the wrapped pointer. The character replaced is the
		/// delimiter's unsigned byte value, so -1 gives char 255.
		/// </summary>
		public unsafe string GetMultilineString(int index, int subfield, sbyte delim)
		{
			byte* bytePointer = Module1.fdget(mmd, (short)index, (ushort)subfield);
			if (bytePointer == null)
			{
				return "";
			}
			uint len = Module1.len(bytePointer);
			string text = new string((sbyte*)bytePointer, 0, (int)len);
			string oldValue = new string((char)(byte)delim, 1);
			return text.Replace(oldValue, "\n");
		}

		/// <summary>
		/// Subfields start at subfield 1 and lie back to back. Advancing len + 1 steps past each
		/// terminator, so "ab\0c\0" with count 2 gives ["ab", "c"].
		/// </summary>
		public unsafe string[] GetSubfieldArray(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			short idx = (short)index;
			ushort subfieldCount = Module1.fdlin(ptr, idx);
			string[] strArray = new string[subfieldCount];
			byte* p = Module1.fdget(mmd, idx, 1);
			int i = 0;
			int count = (int)subfieldCount;
			if (0 < count)
			{
				do
				{
					uint len = Module1.len(p);
					string text = new string((sbyte*)p, 0, (int)len);
					p += len + 1;
					strArray[i] = text;
					i++;
				}
				while (i < count);
			}
			return strArray;
		}

		/// <summary>
		/// Same walk as GetSubfieldArray, with each delimiter character turned into "\n".
		/// </summary>
		public unsafe string[] GetMultilineSubfieldArray(int index, sbyte delim)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			string oldValue = new string((char)(byte)delim, 1);
			short idx = (short)index;
			ushort subfieldCount = Module1.fdlin(mmd, idx);
			string[] strArray = new string[subfieldCount];
			byte* p = Module1.fdget(mmd, idx, 1);
			int i = 0;
			int count = (int)subfieldCount;
			if (0 < count)
			{
				do
				{
					uint len = Module1.len(p);
					string text = new string((sbyte*)p, 0, (int)len);
					p += len + 1;
					string sub = text.Replace(oldValue, "\n");
					strArray[i] = sub;
					i++;
				}
				while (i < count);
			}
			return strArray;
		}

		public unsafe short? GetField16(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* valuePtr = Module1.fdget(ptr, (short)index, (ushort)subfield);
			// A missing subfield gives null. So does a first byte that is not positive as a signed
			// byte: 0 (empty text) and 128 to 255 both count as empty.
			if (valuePtr != null && (sbyte)(*valuePtr) > 0)
			{
				return Module1.sbtos(valuePtr);
			}
			return null;
		}

		/// <summary>
		/// Same emptiness test as GetField16, then sbtol.
		/// </summary>
		public unsafe int? GetField32(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* valuePtr = Module1.fdget(ptr, (short)index, (ushort)subfield);
			if (valuePtr != null && (sbyte)(*valuePtr) > 0)
			{
				return Module1.sbtol(valuePtr);
			}
			return null;
		}

		/// <summary>
		/// Same emptiness test, then atoll.
		/// </summary>
		public unsafe long? GetField64(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* valuePtr = Module1.fdget(ptr, (short)index, (ushort)subfield);
			if (valuePtr != null && (sbyte)(*valuePtr) > 0)
			{
				return Module1.atoll((sbyte*)valuePtr);
			}
			return null;
		}

		/// <summary>
		/// Same emptiness test, then sbtof.
		/// </summary>
		public unsafe double? GetFieldDouble(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* valuePtr = Module1.fdget(ptr, (short)index, (ushort)subfield);
			if (valuePtr != null && (sbyte)(*valuePtr) > 0)
			{
				return Module1.sbtof(valuePtr);
			}
			return null;
		}

		public unsafe decimal? GetFieldDecimal(int index, int subfield)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			byte* valuePtr = Module1.fdget(ptr, (short)index, (ushort)subfield);
			if (valuePtr != null && (sbyte)(*valuePtr) > 0)
			{
				string s = new string((sbyte*)valuePtr, 0, (int)Module1.len(valuePtr));
				// Text that does not parse gives null, the same as an empty field. Parsing uses
				// the invariant culture.
				if (decimal.TryParse(s, NumberStyles.Number, CultureInfo.InvariantCulture, out var result))
				{
					return result;
				}
			}
			return null;
		}

		/// <summary>
		/// Each '\n' byte in the ANSI copy becomes the delimiter byte before fdput stores the text.
		/// </summary>
		public unsafe void PutMultilineString(int index, int subfield, string value, sbyte delim)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			IntPtr valuePtr = IntPtr.Zero;
			try
			{
				valuePtr = Marshal.StringToHGlobalAnsi(value);
				byte* inBuffer = (byte*)valuePtr.ToPointer();
				for (int i = 0; i < value.Length; i++)
				{
					if (inBuffer[i] == 10)
					{
						inBuffer[i] = (byte)delim;
					}
				}
				Module1.fdput(mmd, (short)index, (ushort)subfield, (void*)inBuffer);
			}
			finally
			{
				if (valuePtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(valuePtr);
				}
			}
		}

		/// <summary>
		/// Writes subfield 0 with byte 255 as the line delimiter; reading it back with
		/// GetMultilineString needs subfield 0 and delim -1.
		/// </summary>
		public unsafe void PutMultilineString(int index, string value)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			IntPtr valuePtr = IntPtr.Zero;
			try
			{
				valuePtr = Marshal.StringToHGlobalAnsi(value);
				byte* inBuffer = (byte*)valuePtr.ToPointer();
				for (int i = 0; i < value.Length; i++)
				{
					if (inBuffer[i] == 10)
					{
						inBuffer[i] = 255;
					}
				}
				Module1.fdput(mmd, (short)index, 0, (void*)inBuffer);
			}
			finally
			{
				if (valuePtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(valuePtr);
				}
			}
		}

		/// <summary>
		/// The fixed-field getters pass the value's width in bytes (1, 2, 4 or 8) as fdget's third
		/// argument and read the bytes directly from the returned pointer.
		/// </summary>
		public unsafe sbyte GetFixedField8(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(sbyte*)Module1.fdget(ptr, (short)index, 1);
		}

		public unsafe byte GetFixedFieldU8(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *Module1.fdget(ptr, (short)index, 1);
		}

		public unsafe short GetFixedField16(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(short*)Module1.fdget(ptr, (short)index, 2);
		}

		public unsafe ushort GetFixedFieldU16(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(ushort*)Module1.fdget(ptr, (short)index, 2);
		}

		public unsafe int GetFixedField32(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(int*)Module1.fdget(ptr, (short)index, 4);
		}

		public unsafe uint GetFixedFieldU32(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			// Reinterprets the same four bytes as unsigned, so -1 becomes 4294967295.
			return (uint)(*(int*)Module1.fdget(ptr, (short)index, 4));
		}

		public unsafe long GetFixedField64(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(long*)Module1.fdget(ptr, (short)index, 8);
		}

		public unsafe ulong GetFixedFieldU64(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return (ulong)(*(long*)Module1.fdget(ptr, (short)index, 8));
		}

		public unsafe float GetFixedFieldSingle(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(float*)Module1.fdget(ptr, (short)index, 4);
		}

		public unsafe double GetFixedFieldDouble(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return *(double*)Module1.fdget(ptr, (short)index, 8);
		}

		/// <summary>
		/// Reads exactly size bytes, keeping any zero bytes inside the field.
		/// </summary>
		public unsafe string GetFixedString(int index, int size)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			return new string((sbyte*)Module1.fdget(ptr, (short)index, (ushort)size), 0, size);
		}

		/// <summary>
		/// maxSize is passed as fdput's third argument.
		/// </summary>
		public unsafe void PutFixedString(int index, int maxSize, string value)
		{
			if (mmd == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			IntPtr valuePtr = Marshal.StringToHGlobalAnsi(value);
			try
			{
				sbyte* ptr = (sbyte*)valuePtr.ToPointer();
				Module1.fdput(mmd, (short)index, (ushort)maxSize, (void*)ptr);
			}
			finally
			{
				if (valuePtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(valuePtr);
				}
			}
		}

		public unsafe DateTime? GetFixedDate(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			// A stored 0 means no date. Otherwise the result is 1900-01-01 plus (days - 2) days,
			// so 2 gives 1900-01-01 and 3 gives 1900-01-02.
			int days = *(ushort*)Module1.fdget(ptr, (short)index, 2);
			if (days == 0)
			{
				return null;
			}
			DateTime start = new DateTime(1900, 1, 1);
			TimeSpan span = TimeSpan.FromDays(days - 2);
			return start + span;
		}

		public unsafe TimeSpan? GetFixedTime(int index)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			// A stored 0 gives null, so midnight cannot be told apart from no time. 90 gives 1:30.
			int mins = *(ushort*)Module1.fdget(ptr, (short)index, 2);
			if (mins == 0)
			{
				return null;
			}
			return TimeSpan.FromMinutes(mins);
		}

		/// <summary>
		/// Both values are read before the check, and only a zero date gives null; a zero time
		/// stays midnight. Days 3 and minutes 90 give 1900-01-02 01:30.
		/// </summary>
		public unsafe DateTime? GetFixedDateTime(int dateIndex, int timeIndex)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			int days = *(ushort*)Module1.fdget(ptr, (short)dateIndex, 2);
			ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmd is null");
			}
			int mins = *(ushort*)Module1.fdget(ptr, (short)timeIndex, 2);
			if (days == 0)
			{
				return null;
			}
			DateTime start = new DateTime(1900, 1, 1);
			TimeSpan daySpan = TimeSpan.FromDays(days - 2);
			TimeSpan minSpan = TimeSpan.FromMinutes(mins);
			return start + daySpan + minSpan;
		}

		/// <summary>
		/// Returns rcwrt's result unchanged; the record number is cast to ushort.
		/// </summary>
		public unsafe ulong SaveMMD(int dbcur)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			return Module1.rcwrt((ushort)dbcur, ptr);
		}

		/// <summary>
		/// Same as SaveMMD but calls rcwrtd.
		/// </summary>
		public unsafe ulong SaveMMDAndDump(int dbcur)
		{
			MMD_struct* ptr = mmd;
			if (ptr == null)
			{
				throw new NullReferenceException("Mmmd is null");
			}
			return Module1.rcwrtd((ushort)dbcur, ptr);
		}

		public unsafe IntPtr Native => new IntPtr(mmd);

		/// <summary>
		/// Only an object whose exact type is ManagedMMD can match, and then only by pointer
		/// address.
		/// </summary>
		public override unsafe bool Equals(object obj)
		{
			if (obj != null)
			{
				Type type = obj.GetType();
				if (typeof(ManagedMMD) == type)
				{
					ManagedMMD other = (ManagedMMD)obj;
					return (IntPtr)other.mmd == (IntPtr)mmd;
				}
			}
			return false;
		}

		public unsafe static bool operator ==(ManagedMMD a, ManagedMMD b)
		{
			return (IntPtr)a.mmd == (IntPtr)b.mmd;
		}

		public unsafe static bool operator !=(ManagedMMD a, ManagedMMD b)
		{
			return (IntPtr)a.mmd != (IntPtr)b.mmd;
		}

		/// <summary>
		/// Runs before Empty is first read, so Empty always holds the null-pointer wrapper.
		/// </summary>
		static ManagedMMD()
		{
			ManagedMMD managedMMD = new ManagedMMD(IntPtr.Zero);
			Empty = managedMMD;
		}
	}
}
