/*
 * Wraps a native WIA item pointer and its property set, and routes disposal through one of two
 * paths. The finalizer reaches DisposeImpl, which calls DoDispose(false). Dispose() reaches
 * DisposeManual, which calls DoDispose(true) and suppresses finalization, so the finalizer path
 * does not run afterwards.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.ExceptionServices;
using System.Security;

namespace Belrelor.Wia {
    public unsafe partial class WiaItem : IDisposable {

        private IWiaItem2* wiaItem;
        private WiaProperties properties;

        public WiaProperties Properties { get { return properties; } }

        private void DisposeImpl() {
            DoDispose(false);
        }

        private void DisposeManual() {
            DoDispose(true);
            GC.SuppressFinalize(this);
        }

        ~WiaItem() { Dispose(false); }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                DisposeManual();
            }
            else {
                DisposeImpl();
            }
        }

        public void Dispose() {
            // Suppressing finalization a second time has no further effect, because DisposeManual
            // has already done it.
            Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
    }
}
