/*
 * Wraps a native screen_c pointer and a Module1.rcdunlok call for managed callers. ManagedPWS
 * keeps a raw screen pointer and exposes typed views over fixed byte offsets in that struct, plus
 * static helpers that make a screen current or destroy it through Module1. Ownership is fixed at
 * construction: non-owning wrappers suppress finalization at once, and Destroy nulls the pointer
 * so later property access throws. Unlocker keeps a database number and file number and passes
 * them to Module1.rcdunlok on DoUnlock or Dispose.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Belrelor {
    internal class Unlocker : IDisposable {
        private ushort dbcur;

        private ushort file;

        /// <summary>
        /// The int is cast unchecked to ushort, so for example 70000 is stored as 4464.
        /// </summary>
        public Unlocker(int dbcur, ushort file) {
            this.dbcur = (ushort)dbcur;
            this.file = file;
        }

        private void my_finalize() {
            // file is widened to int before multiplying, so the sum cannot overflow; for example
            // file 3 gives 3*8+1016 = 1040.
            Module1.rcdunlok(dbcur, (ulong)(file * 8 + 1016));
        }

        private void my_finalize_f() {
            Module1.rcdunlok(dbcur, (ulong)(file * 8 + 1016));
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nothing records that an unlock happened, so calling DoUnlock and then Dispose calls
        /// rcdunlok twice with the same arguments.
        /// </summary>
        public void DoUnlock() {
            Module1.rcdunlok(dbcur, (ulong)(file * 8 + 1016));
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            // Both branches reach the same rcdunlok call; only the disposing path also suppresses
            // finalization.
            if (disposing) {
                my_finalize_f();
            } else {
                Module1.rcdunlok(dbcur, (ulong)(file * 8 + 1016));
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }

    public sealed partial class ManagedPWS : IDisposable {
        private unsafe static global_struct* G;

        internal bool ownsPWS;

        internal unsafe screen_c* pws;

        static unsafe ManagedPWS() {
            G = Module1.SDE_get_global();
        }

        /// <summary>
        /// A wrapper that does not own its pointer suppresses finalization here, so a borrowed
        /// screen is never cleaned up by the finalizer path.
        /// </summary>
        public unsafe ManagedPWS(screen_c* pws, [MarshalAs(UnmanagedType.U1)] bool ownsPWS) {
            this.ownsPWS = ownsPWS;
            this.pws = pws;
            if (!ownsPWS) {
                GC.SuppressFinalize(this);
            }
        }

        public unsafe ManagedPWS(IntPtr pws, [MarshalAs(UnmanagedType.U1)] bool ownsPWS) {
            this.ownsPWS = ownsPWS;
            this.pws = (screen_c*)pws.ToPointer();
            if (!ownsPWS) {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The explicit dispose path calls Cleanup(true) without checking ownsPWS or a null
        /// pointer.
        /// </summary>
        private void my_finalize() {
            Cleanup(true);
            GC.SuppressFinalize(this);
        }

        private unsafe void my_finalize_f() {
            // Finalizer-path cleanup runs only when a pointer is present and owned.
            if (pws != null && ownsPWS) {
                Cleanup(false);
            }
        }

        public unsafe string ScreenName {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // Reads a null-terminated ANSI string starting at the first byte of the native
                // struct.
                return new string((sbyte*)pws);
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // Null or empty input writes a zero at the first byte, which the getter then reads
                // back as an empty string.
                if (string.IsNullOrEmpty(value)) {
                    *(sbyte*)pws = 0;
                } else {
                    // The unmanaged copy is freed in finally, so it is released even if
                    // Module1.cpc throws.
                    IntPtr ptr = Marshal.StringToHGlobalAnsi(value);
                    try {
                        screen_c* ptr2 = pws;
                        Module1.cpc((byte*)ptr.ToPointer(), (byte*)ptr2, 79);
                    } finally {
                        Marshal.FreeHGlobal(ptr);
                    }
                }
                GC.KeepAlive(this);
            }
        }

        public unsafe PwsControlFlags Control {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // Each flag property reinterprets a 32-bit int at a fixed byte offset; the cast
                // does no validation, so any bit pattern round-trips, including bits with no enum
                // member.
                return (PwsControlFlags)(*(int*)((nint)pws + 35924));
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                *(int*)((nint)pws + 35924) = (int)value;
            }
        }

        public unsafe PwsControl3Flags Control3 {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                return (PwsControl3Flags)(*(int*)((nint)pws + 35936));
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                *(int*)((nint)pws + 35936) = (int)value;
            }
        }

        public unsafe PwsControl11Flags Control11 {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                return (PwsControl11Flags)(*(int*)((nint)pws + 35968));
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                *(int*)((nint)pws + 35968) = (int)value;
            }
        }

        public unsafe PwsControl14Flags Control14 {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                return (PwsControl14Flags)(*(int*)((nint)pws + 37688));
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                *(int*)((nint)pws + 37688) = (int)value;
            }
        }

        public unsafe ManagedPWS ParentPWS {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // The parent pointer is read as a 32-bit int at offset 96 and wrapped as
                // non-owning, so its finalization is suppressed.
                return new ManagedPWS(new IntPtr(*(int*)((nint)pws + 96)), false);
            }
        }

        public unsafe ManagedMMD ScreenMMD {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // KeepAlive keeps this wrapper reachable until after the native read, so
                // finalization cannot run in the middle of the access.
                ManagedMMD result = new ManagedMMD(*(int*)((nint)pws + 36032));
                GC.KeepAlive(this);
                return result;
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // A null value throws NullReferenceException here, before anything is written.
                void* value2 = value.Native.ToPointer();
                *(int*)((nint)pws + 36032) = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe ManagedMMD ScreenRCD {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                ManagedMMD result = new ManagedMMD(*(int*)((nint)pws + 36036));
                GC.KeepAlive(this);
                return result;
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                void* value2 = value.Native.ToPointer();
                *(int*)((nint)pws + 36036) = (int)value2;
                GC.KeepAlive(this);
            }
        }

        public unsafe IntPtr Native {
            get {
                // Unlike the other members this has no null check and returns IntPtr.Zero when the
                // pointer is null.
                IntPtr result = new IntPtr((void*)pws);
                GC.KeepAlive(this);
                return result;
            }
        }

        public unsafe ushort dbapl {
            get {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                // The setter stores the same bits as a short, so for example 40000 is written as
                // -25536 and read back as 40000.
                return *(ushort*)((nint)pws + 2586);
            }
            set {
                if (pws == null) {
                    throw new NullReferenceException("PWS is null");
                }
                *(short*)((nint)pws + 2586) = (short)value;
            }
        }

        public static unsafe void SetCurrent(ManagedPWS pws) {
            if (pws == null) {
                // A null wrapper is passed to PutPWS as a null pointer rather than rejected.
                Module1.PutPWS(null);
            } else {
                Module1.PutPWS(pws.pws);
            }
        }

        public static unsafe void Destroy(ManagedPWS pws, ManagedPWS previousPWS) {
            // Does nothing when the wrapper or its pointer is null, so repeated Destroy calls are
            // harmless.
            if (pws != null && pws.pws != null) {
                screen_c* previousPWS2 = ((previousPWS == null) ? null : previousPWS.pws);
                Module1.DestroyPWS(pws.pws, previousPWS2);
                // Clearing the pointer makes later property access throw "PWS is null" and limits
                // finalizer-path cleanup, which checks for null.
                pws.pws = null;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing) {
            if (disposing) {
                my_finalize();
            } else {
                my_finalize_f();
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
            // KeepAlive keeps the wrapper alive until the dispose sequence has finished.
            GC.KeepAlive(this);
        }
    }
}
