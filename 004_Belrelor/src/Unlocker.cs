/*
 * Holds a database index and a file number, and releases a record lock through Module1.rcdunlok on
 * DoUnlock, on Dispose, or on the finalization path, using a key of the file number times eight
 * plus 1016.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Belrelor
{
	internal class Unlocker : IDisposable
	{
		private ushort dbcur;

		private ushort file;

		public Unlocker(int dbcur, ushort file)
		{
			// The int is cut to 16 bits, so values above 65535 wrap.
			this.dbcur = (ushort)dbcur;
			this.file = file;
		}

		private unsafe void OnFinalize()
		{
			// For example, file 3 gives (3 << 3) + 1016 = 1040.
			Module1.rcdunlok(dbcur, (uint)(file << 3) + 1016u);
		}

		private void OnDispose()
		{
			unsafe
			{
				Module1.rcdunlok(dbcur, (uint)(file << 3) + 1016u);
			}
			GC.SuppressFinalize(this);
		}

		public unsafe void DoUnlock()
		{
			Module1.rcdunlok(dbcur, (uint)(file << 3) + 1016u);
		}

		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				OnDispose();
			}
			else
			{
				unsafe
				{
					Module1.rcdunlok(dbcur, (uint)(file << 3) + 1016u);
				}
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
