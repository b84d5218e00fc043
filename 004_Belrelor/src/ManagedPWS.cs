/*
 * Wraps a pointer to a native screen_c record and exposes chosen fields of it as properties. Each
 * property reads or writes at a fixed byte offset after checking that the pointer is non-null. The
 * ownsPWS flag set at construction decides whether finalization is kept: non-owning wrappers, such
 * as those ParentPWS returns, suppress it at once. SetCurrent and Destroy hand the raw pointer to
 * native Module1 routines, and Destroy clears the field so that later property calls throw.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Belrelor
{
	public sealed partial class ManagedPWS : IDisposable
	{
		/// <summary>
		/// Native global pointer, fetched once by the static constructor before the type is first
		/// used.
		/// </summary>
		private static unsafe global_struct* G;

		/// <summary>
		/// When false, the constructor suppresses finalization, and OnFinalize never calls Cleanup.
		/// </summary>
		internal bool ownsPWS;

		internal unsafe screen_c* pws;

		public unsafe string ScreenName
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// Builds the string from the bytes at the very start of the record, reading up to
				// the first zero byte.
				return new string((sbyte*)ptr);
			}
			set
			{
				if (pws == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// Null or empty input writes only a zero byte at the start, which leaves an empty
				// native string.
				if (string.IsNullOrEmpty(value))
				{
					*(sbyte*)pws = 0;
				}
				else
				{
					byte* pOut;
					// The ANSI copy lives in unmanaged memory and is freed in the finally block
					// even if the copy throws.
					IntPtr ptrIn = Marshal.StringToHGlobalAnsi(value);
					try
					{
						byte* pIn = (byte*)ptrIn.ToPointer();
						pOut = (byte*)pws;
						Module1.cpc(pIn, pOut, 79);
					}
					finally
					{
						Marshal.FreeHGlobal(ptrIn);
					}
				}
				GC.KeepAlive(this);
			}
		}

		public unsafe PwsControlFlags Control
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// Reads the raw 32-bit field and casts it to the flags enum, so any bit pattern
				// passes through without validation.
				return (PwsControlFlags)(*(uint*)((byte*)ptr + 28772));
			}
			set
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				*(uint*)((byte*)ptr + 28772) = (uint)value;
			}
		}

		public unsafe PwsControl3Flags Control3
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				return (PwsControl3Flags)(*(uint*)((byte*)ptr + 28784));
			}
			set
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				*(uint*)((byte*)ptr + 28784) = (uint)value;
			}
		}

		public unsafe PwsControl11Flags Control11
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				return (PwsControl11Flags)(*(uint*)((byte*)ptr + 28816));
			}
			set
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				*(uint*)((byte*)ptr + 28816) = (uint)value;
			}
		}

		public unsafe PwsControl14Flags Control14
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				return (PwsControl14Flags)(*(uint*)((byte*)ptr + 30552));
			}
			set
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				*(uint*)((byte*)ptr + 30552) = (uint)value;
			}
		}

		public unsafe ManagedPWS ParentPWS
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// Wraps the parent pointer stored at offset 96 as non-owning. If that pointer is
				// null, the wrapper is still built and its properties then throw.
				return new ManagedPWS(*(screen_c**)((byte*)ptr + 96), ownsPWS: false);
			}
		}

		public unsafe ManagedMMD ScreenMMD
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				ManagedMMD result = new ManagedMMD((MMD_struct*)(*(void**)((byte*)ptr + 28880)));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				if (pws == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// A null value throws here, before the record is touched. Only the raw native
				// pointer is stored, not a reference to the ManagedMMD object.
				void* mmdP = value.Native.ToPointer();
				*(void**)((byte*)pws + 28880) = mmdP;
				GC.KeepAlive(this);
			}
		}

		public unsafe ManagedMMD ScreenRCD
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				// ScreenRCD sits one pointer after ScreenMMD.
				ManagedMMD result = new ManagedMMD((MMD_struct*)(*(void**)((byte*)ptr + 28880 + sizeof(void*))));
				GC.KeepAlive(this);
				return result;
			}
			set
			{
				if (pws == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				void* mmdP = value.Native.ToPointer();
				*(void**)((byte*)pws + 28880 + sizeof(void*)) = mmdP;
				GC.KeepAlive(this);
			}
		}

		public unsafe IntPtr Native
		{
			get
			{
				// Unlike the other members, this does not throw on a null pointer and returns
				// IntPtr.Zero instead.
				IntPtr result = new IntPtr(pws);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe ushort dbapl
		{
			get
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				return *(ushort*)((byte*)ptr + 2594);
			}
			set
			{
				screen_c* ptr = pws;
				if (ptr == null)
				{
					throw new NullReferenceException("PWS is null");
				}
				*(ushort*)((byte*)ptr + 2594) = value;
			}
		}

		static unsafe ManagedPWS()
		{
			G = Module1.SDE_get_global();
		}

		public unsafe ManagedPWS(screen_c* pws, [MarshalAs(UnmanagedType.U1)] bool ownsPWS)
		{
			this.ownsPWS = ownsPWS;
			this.pws = pws;
			// A non-owning wrapper never takes the finalizer path, so it never cleans up the
			// record there.
			if (!ownsPWS)
			{
				GC.SuppressFinalize(this);
			}
		}

		public ManagedPWS(IntPtr pws, [MarshalAs(UnmanagedType.U1)] bool ownsPWS)
		{
			this.ownsPWS = ownsPWS;
			unsafe
			{
				this.pws = (screen_c*)pws.ToPointer();
			}
			if (!ownsPWS)
			{
				GC.SuppressFinalize(this);
			}
		}

		private void OnDispose()
		{
			Cleanup(true);
			GC.SuppressFinalize(this);
		}

		private void OnFinalize()
		{
			unsafe
			{
				// Skips Cleanup when Destroy has already nulled the pointer or when the record is
				// not owned.
				if (pws != null && ownsPWS)
				{
					Cleanup(false);
				}
			}
		}

		public static unsafe void SetCurrent(ManagedPWS pws)
		{
			if (pws == null)
			{
				// A null wrapper becomes a null pointer here instead of throwing.
				Module1.PutPWS(null);
			}
			else
			{
				Module1.PutPWS(pws.pws);
			}
		}

		public static unsafe void Destroy(ManagedPWS pws, ManagedPWS previousPWS)
		{
			if (pws != null)
			{
				screen_c* ptr = pws.pws;
				if (ptr != null)
				{
					// A missing previousPWS is passed on as a null pointer.
					Module1.DestroyPWS(ptr, (previousPWS != null) ? previousPWS.pws : null);
					// Clearing the field makes a repeated Destroy a no-op and makes later property
					// access throw.
					pws.pws = null;
				}
			}
		}

		[HandleProcessCorruptedStateExceptions]
		private void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				// The dispose path calls Cleanup(true) whatever ownsPWS holds. Only the finalizer
				// path checks ownership and null.
				OnDispose();
			}
			else
			{
				OnFinalize();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
