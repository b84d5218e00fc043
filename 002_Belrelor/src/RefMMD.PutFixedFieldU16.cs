using System;

namespace Belrelor
{
    public unsafe sealed partial class RefMMD
    {
        public void PutFixedFieldU16(int index, UInt16 value)
        {
            if (mmd == null)
            {
                throw new NullReferenceException("Mmmd is null");
            }//if (mmd == NULL)
            // A fixed field is written in place: fdget with the byte width gives its storage.
            *((ushort*)(Module1.fdget(mmd, (short)index, (ushort)2))) = value;
            GC.KeepAlive(this);
        }//RefMMD::PutFixedFieldU16
    }//RefMMD
}//namespace Belrelor
