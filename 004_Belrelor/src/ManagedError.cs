using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public unsafe static class ManagedError
	{
		/// <summary>
		/// The text goes to the native message routine as an ANSI copy. The copy is freed once the
		/// call returns or throws.
		/// </summary>
		public unsafe static void ShowMessageBox(MessageFlags flags, string text)
		{
			IntPtr intPtr = IntPtr.Zero;
			try
			{
				intPtr = Marshal.StringToHGlobalAnsi(text);
				void* ptr = intPtr.ToPointer();
				Module1.message((uint)flags, (byte*)ptr);
			}
			finally
			{
				if (intPtr != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(intPtr);
				}
				intPtr = IntPtr.Zero;
			}
		}
	}
}
