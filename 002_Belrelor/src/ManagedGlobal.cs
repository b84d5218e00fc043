/*
 * Exposes a native global structure to managed code. The static constructor fetches its pointer
 * once from Module1.SDE_get_global, and every property then reads or writes that memory directly,
 * with no managed copy kept. The station id is a zero-terminated byte buffer, handled both as a
 * string and as a raw pointer. The main window handle is offered raw, or wrapped in WindowWrapper
 * for WinForms calls that take an IWin32Window.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belrelor
{
    public static unsafe class ManagedGlobal
    {
        private static global_struct* G;

        static unsafe ManagedGlobal()
        {
            G =  Module1.SDE_get_global();
        }

        /// <summary>Gets the native global structure</summary>
        public static IntPtr Native { get { return new IntPtr(G); } }
        #region Properties
        //---------------------------------------------------------------------
        //                          Properties
        //---------------------------------------------------------------------

        /// <summary>Gets/sets the Control flags</summary>
        public static unsafe ControlFlags Control
        {
            get { return G->control; }
            set { G->control = value; }
        }

        public static unsafe string StationId
        { 
            get 
            {
                return new string((sbyte *) G->station_id);
            } 

            set
            {
                // Null and empty both clear the id by writing a zero into its first byte, without
                // allocating anything.
                if (value == null || value == "")
                {
                    G->station_id[0] = 0;
                    return;
                }

                IntPtr ptrIn = IntPtr.Zero;
                try
                {
                    ptrIn = Marshal.StringToHGlobalAnsi(value);
                    byte* pIn = (byte*)ptrIn.ToPointer();
                    byte* pOut = (byte*)G->station_id;
                    // Copies the ANSI bytes into station_id through Module1.cpc, with 39 as the
                    // third argument; the temporary buffer is freed in finally.
                    Module1.cpc(pIn, pOut, 39);
                }
                finally
                {
                    Marshal.FreeHGlobal(ptrIn);
                }
            } 
        }

        public static unsafe IntPtr StationIdP
        { 
            get 
            {
                return new IntPtr(G->station_id);
            } 
        }


        /// <summary>Gets the main window handle</summary>
        public static unsafe IntPtr MainHWND{ get { return new IntPtr(G->mainHWND); } }
        #endregion
        #region Auxiliary Properties
        //---------------------------------------------------------------------
        //                          Auxiliary Properties
        //---------------------------------------------------------------------
        /// <summary>The application's main window wrapped in a WindowWrapper object</summary>
        public static unsafe IWin32Window MainWindow
        {
            get { return new WindowWrapper(new IntPtr(G->mainHWND)); }
        }

        #endregion
    }


    /// <summary>
    /// A minimal IWin32Window that only returns the handle it was given, such as MainHWND.
    /// </summary>
    public class WindowWrapper : IWin32Window
    {
        private IntPtr handle;

        /// <summary>Creates from a window handle</summary>
        public WindowWrapper(IntPtr handle)
        {
            this.handle = handle;
        }

        /// <summary>Gets the handle</summary>
        public virtual IntPtr Handle
        {
            get { return handle; }
        }
    }
}
