// Stand-in for the native record engine's structs that Belrelor.dll reaches through raw pointers:
// the record buffer (MMD_struct), a screen (screen_c), the process globals (global_struct) and the
// screen block a record can point back to (pws_struct). Only the members the wrappers name are
// declared; the rest of each block is plain bytes.
using System.Runtime.InteropServices;

namespace Belrelor
{
    /// <summary>Head of a record buffer: the link to the screen that owns it. The engine keeps the
    /// fields and relations of the buffer on its side, keyed by the buffer's address.</summary>
    [StructLayout(LayoutKind.Explicit)]
    internal unsafe struct MMD_struct
    {
        [FieldOffset(0)] public pws_struct* pws;
        // The same link under the name an older wrapper uses.
        [FieldOffset(0)] public void* Metrfwa;
    }

    /// <summary>Opaque screen block a record buffer can point to.</summary>
    internal struct pws_struct
    {
    }

    /// <summary>A screen. The wrappers address it by byte offset: name at 0 (80 bytes), parent
    /// screen at 96, application database at 2594, control words at 28772, 28784, 28816 and 30552,
    /// the ScreenMMD and ScreenRCD pointers from 28880. The named members sit after those.</summary>
    [StructLayout(LayoutKind.Explicit, Size = 30584)]
    public unsafe struct screen_c
    {
        [FieldOffset(30560)] public ushort WMSG_ID;
        [FieldOffset(30568)] public void* SoPtr;
        [FieldOffset(30576)] public void* PwsSO;
    }

    /// <summary>Process-wide globals of the engine.</summary>
    internal unsafe struct global_struct
    {
        public int control;
        public fixed byte station_id[40];
        public void* main_wnd;
    }
}
