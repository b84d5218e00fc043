using Belrelor;
using System;

namespace WebServices.Native
{
    public static class Record
    {
        /// <summary>
        /// Steps index ix from the 40-byte key (all zero before the first entry; ixsrch 1 steps
        /// forward), leaves the new position in key and returns that record's address, or 0 past
        /// the last entry.
        /// </summary>
        public static unsafe ulong IndexStep(ushort dbapl, IntPtr ix, byte[] key, short ixsrch)
        {
            fixed (byte* k = key)
            {
                return Module1.ixstep(dbapl, (MMD_struct*)ix.ToPointer(), k, ixsrch);
            }
        }
    }
}
