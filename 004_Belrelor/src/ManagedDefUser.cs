/*
 * Passes one preference entry to the native PutPref routine. The description, key and value are
 * first copied into unmanaged ANSI buffers. The scope is reduced to a single byte. Each buffer is
 * freed in the finally block, even if a later copy or the native call throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public unsafe static class ManagedDefUser
	{
		public unsafe static void PutPref(ushort dbcur, int subfield, string desc, string key, string value, PrefScope scope)
		{
			IntPtr descPtr = IntPtr.Zero;
			IntPtr keyPtr = IntPtr.Zero;
			IntPtr valuePtr = IntPtr.Zero;
			try
			{
				descPtr = Marshal.StringToHGlobalAnsi(desc);
				keyPtr = Marshal.StringToHGlobalAnsi(key);
				valuePtr = Marshal.StringToHGlobalAnsi(value);
				// PrefScope.User gets the first byte code; every other scope value gets the
				// second.
				byte cScope = ((scope == PrefScope.User) ? ((byte)85) : ((byte)83));
				void* cValue = valuePtr.ToPointer();
				void* cKey = keyPtr.ToPointer();
				void* cDesc = descPtr.ToPointer();
				Module1.PutPref(dbcur, subfield, (byte*)cDesc, (byte*)cKey, (byte*)cValue, cScope);
			}
			finally
			{
				if (valuePtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(valuePtr);
				}
				if (keyPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(keyPtr);
				}
				if (descPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(descPtr);
				}
			}
		}
	}
}
