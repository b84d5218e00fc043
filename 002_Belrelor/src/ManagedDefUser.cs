/*
 * Hands one preference entry to native code. PutPref makes ANSI copies of the description, key and
 * value in unmanaged memory, maps the scope to one byte and calls Module1.PutPref, passing dbcur
 * and subfield unchanged. The finally block frees every buffer already allocated, even if a later
 * step throws.
 */
using System;
using System.Runtime.InteropServices;

namespace Belrelor
{
    public static class ManagedDefUser
    {
        public static unsafe void PutPref(ushort dbcur, int subfield, string desc, string key, string value, PrefScope scope)
        {
            IntPtr descPtr = IntPtr.Zero;
            IntPtr keyPtr = IntPtr.Zero;
            IntPtr valuePtr = IntPtr.Zero;
            try
            {
                descPtr = Marshal.StringToHGlobalAnsi(desc);
                byte* cDesc = (byte*)descPtr.ToPointer();
                keyPtr = Marshal.StringToHGlobalAnsi(key);
                byte* cKey = (byte*)keyPtr.ToPointer();

                valuePtr = Marshal.StringToHGlobalAnsi(value);
                byte* cValue = (byte*)valuePtr.ToPointer();

                // User becomes 'U'; every other PrefScope value becomes 'S'.
                byte cScope = (byte)(scope == PrefScope.User ? 'U' : 'S');

                Module1.PutPref(dbcur, subfield, cDesc, cKey, cValue, cScope);

            }
            finally
            {
                if(valuePtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(valuePtr);
                if (keyPtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(keyPtr);
                if (descPtr != IntPtr.Zero)
                    Marshal.FreeHGlobal(descPtr);
            }
        }
    }
}
