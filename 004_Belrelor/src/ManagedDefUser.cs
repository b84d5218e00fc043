using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public unsafe static class ManagedDefUser
	{
		/// <summary>
		/// Marshals the three strings to ANSI buffers for the native call and frees each one in
		/// finally, even if a later allocation or the call throws.
		/// </summary>
		public unsafe static void PutPref(ushort dbcur, int subfield, string desc, string key, string value, PrefScope scope)
		{
			IntPtr intPtr = IntPtr.Zero;
			IntPtr intPtr2 = IntPtr.Zero;
			IntPtr intPtr3 = IntPtr.Zero;
			try
			{
				intPtr = Marshal.StringToHGlobalAnsi(desc);
				intPtr2 = Marshal.StringToHGlobalAnsi(key);
				intPtr3 = Marshal.StringToHGlobalAnsi(value);
				// User scope and every other scope each map to their own byte code, so any
				// non-User value is passed as the station code.
				byte sh = ((scope == PrefScope.User) ? ((byte)85) : ((byte)83));
				void* ptr = intPtr3.ToPointer();
				void* ptr2 = intPtr2.ToPointer();
				void* ptr3 = intPtr.ToPointer();
				Module1.PutPref(dbcur, subfield, (byte*)ptr3, (byte*)ptr2, (byte*)ptr, sh);
			}
			finally
			{
				// Each handle is freed only if its allocation was reached. Handles still at zero
				// were never allocated.
				if (intPtr3 != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr3);
				}
				if (intPtr2 != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr2);
				}
				if (intPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
		}
	}
}
