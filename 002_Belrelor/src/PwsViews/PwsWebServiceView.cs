/*
 * Views a native screen_c record through an IntPtr and reads or writes its WMSG_ID as an int; the
 * setter casts to UInt16, so only the low 16 bits are stored, and 65537 becomes 1.
 */
using System;

namespace Belrelor.PwsViews
{
    public class PwsWebServiceView
    {
        private unsafe screen_c* pws;

        public unsafe PwsWebServiceView(IntPtr pws)
        {
            this.pws = (screen_c*)pws.ToPointer();
            GC.KeepAlive(this);
        }//PwsWebServiceView :ctor

        public unsafe int WebPopupMsgID
        {
            get
            {
                return this.pws->@WMSG_ID;
            }//get
            set
            {
                this.pws->@WMSG_ID = (UInt16)value;
            }//set
        }//PwsWebServiceView::WebPopupMsgID
    }//PwsWebServiceView
}//namespace Belrelor.PwsViews
