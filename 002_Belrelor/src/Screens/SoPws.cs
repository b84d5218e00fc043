/*
 * Reads the SoPtr and PwsSO members of a native screen_c record, given as an IntPtr, and hands
 * each back as an IntPtr. Only pointers are copied and nothing is freed, so the screen memory must
 * stay valid for as long as the wrapper and the returned pointers are used.
 */
using System;

namespace Belrelor.Screens
{
    public unsafe class SoPws
    {
        private screen_c* pws;

        private global_struct* G;

        public SoPws(IntPtr pws)
        {
            this.pws = (screen_c *)pws.ToPointer();
            G = Module1.SDE_get_global();
            GC.KeepAlive(this);
        }//SoPws :ctor

        public IntPtr Sos
        {
            get
            {
                IntPtr rv = new IntPtr(this.pws->@SoPtr);
                GC.KeepAlive(this);
                return rv;
            }//get
        }//SoPws::Sos

        public IntPtr SedSO
        {
            get
            {
                IntPtr rv = new IntPtr(this.pws->@PwsSO);
                GC.KeepAlive(this);
                return rv;
            }//get
        }//SoPws::SedSO
    }//SoPws
}//namespace Belrelor.Screens
