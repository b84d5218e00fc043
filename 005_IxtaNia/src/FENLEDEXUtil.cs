using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Cryptography.X509Certificates;

using IxtaNia;
using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// Wraps a raw window handle so it can be used as a dialog owner
	/// </summary>
	internal class Wnd32Wnd : IWin32Window
	{
		private IntPtr m_hwnd;

		public Wnd32Wnd(IntPtr hwnd)
		{
			m_hwnd = hwnd;
		}

		public IntPtr Handle
		{
			get { return m_hwnd; }
		}
	}

	/// <summary>
	/// Utility class to work around Win32 parenting when embedding .NET forms
	/// Used in ShowDialogTopMost method, but can be extended
	/// </summary>
	class FENLEDEXUtil
    {
        /// <summary>
        /// When bTopMost is set and a foreground window exists, that window becomes the dialog
        /// owner so the dialog appears above it. Otherwise this falls back to a plain ShowDialog.
        /// </summary>
        public static DialogResult ShowDialogTopMost(Form f, bool bTopMost)
        {
            if (bTopMost)
            {
                IntPtr hwnd = PInvoke.GetForegroundWindow();
                // A zero handle means no foreground window, and it cannot serve as an owner.
                if (hwnd != IntPtr.Zero)
                {
                    f.TopMost = true;
                    f.TopLevel = true;
                    return f.ShowDialog(new Wnd32Wnd(hwnd));
                }
            }
            return f.ShowDialog();
        }
    }
}
