/*
 * Exposes fields of one native global structure as static managed properties. The static
 * constructor fetches the structure's pointer once, on first use of the class. Getters and setters
 * then read and write the native memory directly.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Belrelor
{
	public unsafe static class ManagedGlobal
	{
		private static global_struct* G;

		public static IntPtr Native => new IntPtr(G);

		public static ControlFlags Control
		{
			get
			{
				return (ControlFlags)G->control;
			}
			set
			{
				G->control = (int)value;
			}
		}

		public static string StationId
		{
			get
			{
				return new string((sbyte*)G->station_id);
			}
			set
			{
				// Null or empty text clears the id by writing a zero first byte; other text is
				// copied by cpc with 39 as its last argument, and the early return skips that
				// clearing.
				if (!(value == null) && !(value == ""))
				{
					IntPtr ptrIn = Marshal.StringToHGlobalAnsi(value);
					try
					{
						byte* pOut = (byte*)G->station_id;
						Module1.cpc((byte*)ptrIn.ToPointer(), pOut, 39);
						return;
					}
					finally
					{
						Marshal.FreeHGlobal(ptrIn);
					}
				}
				*G->station_id = 0;
			}
		}

		public static IntPtr StationIdP => new IntPtr(G->station_id);

		public static IntPtr MainHWND => new IntPtr(G->main_wnd);

		/// <summary>
		/// Each read builds a new wrapper around the current handle.
		/// </summary>
		public static IWin32Window MainWindow => new WindowWrapper(new IntPtr(G->main_wnd));

		static ManagedGlobal()
		{
			G = Module1.SDE_get_global();
		}
	}
}
