using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PresentationControls
{
    /// <summary>
    /// The drop-down window of a CheckBoxComboBox: hosts one control (the list container) and can
    /// be resized from its bottom-right corner. The hosted controls pass their hit-test messages
    /// through ProcessResizing, so the grip works even though they cover the whole window.
    /// </summary>
    [ToolboxItem(false)]
    internal class Popup : ToolStripDropDown
    {
        private const int WM_NCHITTEST = 0x0084;
        private const int HTTRANSPARENT = -1;
        private const int HTBOTTOMRIGHT = 17;
        private const int GripSize = 12;

        private readonly ToolStripControlHost _host;

        public Popup(Control content)
        {
            Content = content;
            AutoSize = false;
            DoubleBuffered = true;
            Padding = Padding.Empty;
            Margin = Padding.Empty;
            DropShadowEnabled = false;

            _host = new ToolStripControlHost(content)
            {
                AutoSize = false,
                ControlAlign = ContentAlignment.TopLeft,
                Margin = Padding.Empty,
                Padding = Padding.Empty
            };
            Items.Add(_host);
            Size = content.Size;
        }

        /// <summary>
        /// The hosted control.
        /// </summary>
        public Control Content { get; }

        /// <summary>
        /// Whether the corner grip resizes the window.
        /// </summary>
        public bool Resizable { get; set; } = true;

        /// <summary>
        /// Sizes the window and its content together.
        /// </summary>
        public void SetContentSize(Size size)
        {
            Content.Size = size;
            _host.Size = size;
            Size = size;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (_host != null && _host.Size != Size)
            {
                Content.Size = Size;
                _host.Size = Size;
            }
        }

        /// <summary>
        /// Called by the hosted controls for each message. Returns true when the message was a
        /// hit test in the grip corner, which then goes to this window (HTTRANSPARENT).
        /// </summary>
        public bool ProcessResizing(ref Message m)
        {
            if (Resizable && m.Msg == WM_NCHITTEST && InGrip(m.LParam))
            {
                m.Result = (IntPtr)HTTRANSPARENT;
                return true;
            }
            return false;
        }

        protected override void WndProc(ref Message m)
        {
            if (Resizable && m.Msg == WM_NCHITTEST && InGrip(m.LParam))
            {
                m.Result = (IntPtr)HTBOTTOMRIGHT;
                return;
            }
            base.WndProc(ref m);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Resizable)
            {
                ControlPaint.DrawSizeGrip(e.Graphics, BackColor, new Rectangle(Width - GripSize, Height - GripSize, GripSize, GripSize));
            }
        }

        private bool InGrip(IntPtr lParam)
        {
            // The hit-test point is in screen coordinates, packed as two signed 16-bit values.
            int value = unchecked((int)lParam.ToInt64());
            Point screen = new Point((short)(value & 0xFFFF), (short)((value >> 16) & 0xFFFF));
            Point client = PointToClient(screen);
            return client.X >= Width - GripSize && client.Y >= Height - GripSize && client.X <= Width && client.Y <= Height;
        }
    }
}
