/*
 * Adapts a raw window handle to IWin32Window for WinForms calls that take an owner window.
 */
using System;
using System.Windows.Forms;

namespace Belrelor
{
	public class WindowWrapper : IWin32Window
	{
		private IntPtr handle;

		public virtual IntPtr Handle => handle;

		public WindowWrapper(IntPtr handle)
		{
			this.handle = handle;
		}
	}
}
