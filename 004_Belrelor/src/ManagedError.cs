/*
 * Shows a native message box: the text goes through an unmanaged ANSI buffer that is freed
 * afterwards, and the flags are passed as their unsigned integer value.
 */
using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public unsafe static class ManagedError
	{
		public unsafe static void ShowMessageBox(MessageFlags flags, string text)
		{
			IntPtr textBuffer = IntPtr.Zero;
			try
			{
				textBuffer = Marshal.StringToHGlobalAnsi(text);
				void* textP = textBuffer.ToPointer();
				Module1.message((uint)flags, (byte*)textP);
			}
			finally
			{
				if (textBuffer != IntPtr.Zero)
				{
					Marshal.FreeHGlobal(textBuffer);
				}
				textBuffer = IntPtr.Zero;
			}
		}
	}
}
