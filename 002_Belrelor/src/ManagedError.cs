/*
 * Shows a native message: the text is copied to an unmanaged ANSI buffer and passed with the
 * flags, cast to uint, to Module1.message. The buffer is freed in finally even if the call throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
    public static class ManagedError
    {
        public static unsafe void ShowMessageBox(MessageFlags flags, string text)
        {
            IntPtr textBuffer = IntPtr.Zero;
            try
            {
                textBuffer = Marshal.StringToHGlobalAnsi(text);
                byte* textP = (byte*)textBuffer.ToPointer();
                Module1.message((uint)flags, textP);
            }
            finally
            {
                if(textBuffer != IntPtr.Zero)
                    Marshal.FreeHGlobal(textBuffer);

                textBuffer = IntPtr.Zero;
            }
        }
    }
}
