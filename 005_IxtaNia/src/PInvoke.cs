using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// user32 calls. Where user32 does not exist (Mono on Linux), each call falls back to what
    /// Windows Forms offers, so a dialog still comes up.
    /// </summary>
    internal static class PInvoke
    {
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool NativeSetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr NativeGetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        private static extern IntPtr NativeSendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);

        public static bool SetForegroundWindow(IntPtr hWnd)
        {
            try
            {
                return NativeSetForegroundWindow(hWnd);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Activate the form that owns the window, if it is one of ours.
                Form form = Control.FromHandle(hWnd)?.FindForm();
                if (form != null)
                {
                    form.Activate();
                }
                return form != null;
            }
        }

        public static IntPtr GetForegroundWindow()
        {
            try
            {
                return NativeGetForegroundWindow();
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // Only this process's active form can be known.
                Form form = Form.ActiveForm;
                return form != null ? form.Handle : IntPtr.Zero;
            }
        }

        /// <summary>
        /// Without user32 the message is not delivered and the result is zero.
        /// </summary>
        public static IntPtr SendMessage(IntPtr hWnd, uint Msg, int wParam, int lParam)
        {
            try
            {
                return NativeSendMessage(hWnd, Msg, wParam, lParam);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                return IntPtr.Zero;
            }
        }
    }
}
