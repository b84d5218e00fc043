/*
 * Supplies one shared IDisposable whose Dispose does nothing, reached through Empty; the private
 * constructor keeps the static instance the only one, so it can be disposed any number of times.
 */
using System;

namespace Belrelor
{
    internal sealed class EmptyDisposable : IDisposable
    {
        public static IDisposable Empty
        {
            get
            {
                return instance;
            }
        }

        void Dispose(bool disposing)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        private static readonly EmptyDisposable instance = new EmptyDisposable();

        private EmptyDisposable()
        {
        }
    }
}
