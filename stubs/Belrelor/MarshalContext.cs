// Stand-in for the C++/CLI marshalling helper (msclr::interop::marshal_context): hands out ANSI
// copies of managed strings that live until the context is disposed.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace msclr.interop
{
    internal sealed unsafe class marshal_context : IDisposable
    {
        private readonly List<IntPtr> buffers = new List<IntPtr>();

        public sbyte* buffer(string value)
        {
            IntPtr p = Marshal.StringToHGlobalAnsi(value);
            buffers.Add(p);
            return (sbyte*)p.ToPointer();
        }

        public void Dispose()
        {
            foreach (IntPtr p in buffers)
            {
                Marshal.FreeHGlobal(p);
            }
            buffers.Clear();
        }
    }
}
