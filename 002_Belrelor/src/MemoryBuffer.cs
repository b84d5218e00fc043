/*
 * Pairs a raw byte pointer with a byte count and exposes them as an IntPtr and an int; the struct
 * neither allocates nor frees the memory, so whoever built it must keep that memory valid.
 */
using System;

namespace Belrelor
{
    public unsafe struct MemoryBuffer
    {
        internal byte* buffer;
        internal int size;

        public MemoryBuffer(byte* buffer, int size)
        {
            this.buffer = buffer;
            this.size = size;
        }//MemoryBuffer :ctor

        public IntPtr Native
        {
            get
            {
                IntPtr rv = new IntPtr(buffer);
                return rv;
            }//get
        }//MemoryBuffer::Native

        public int Size
        {
            get
            {
                return this.size;
            }//get
        }//MemoryBuffer::Size

    }//MemoryBuffer
}//namespace Belrelor
