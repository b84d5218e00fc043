using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// A button with a drop-down arrow on its right. A click on the button part raises Click as
    /// usual; a click on the arrow (or Alt+Down) opens SplitMenuStrip under the button instead.
    /// </summary>
    internal class SplitButton : Button
    {
        /// <summary>
        /// Width of the arrow part at the right edge
        /// </summary>
        private const int SplitWidth = 18;

        /// <summary>
        /// Set while a press on the arrow part is being handled, so it does not raise Click
        /// </summary>
        private bool _splitPressed;

        /// <summary>
        /// The menu opened from the arrow part
        /// </summary>
        [DefaultValue(null)]
        public ContextMenuStrip SplitMenuStrip { get; set; }

        private bool ShowSplit => SplitMenuStrip != null;

        private Rectangle SplitRectangle => new Rectangle(ClientRectangle.Right - SplitWidth, 0, SplitWidth, ClientRectangle.Height);

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size size = base.GetPreferredSize(proposedSize);
            // Room for the arrow beside the text of an AutoSize button.
            if (ShowSplit && !string.IsNullOrEmpty(Text))
            {
                size.Width += SplitWidth;
            }
            return size;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (ShowSplit && e.Button == MouseButtons.Left && SplitRectangle.Contains(e.Location))
            {
                _splitPressed = true;
                Focus();
                ShowSplitMenu();
                return;
            }
            _splitPressed = false;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_splitPressed)
            {
                _splitPressed = false;
                return;
            }
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            // A press on the arrow only opens the menu; the button's own action (and its
            // DialogResult) stays for the button part.
            if (_splitPressed)
            {
                _splitPressed = false;
                return;
            }
            base.OnClick(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            if (ShowSplit && keyData == (Keys.Down | Keys.Alt))
            {
                return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (ShowSplit && e.KeyCode == Keys.Down && e.Alt)
            {
                ShowSplitMenu();
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            if (!ShowSplit)
            {
                return;
            }

            Rectangle split = SplitRectangle;
            Color color = Enabled ? ForeColor : SystemColors.GrayText;

            // Separator line, then a small down arrow centred in the split part.
            using (Pen pen = new Pen(SystemColors.ButtonShadow))
            {
                pevent.Graphics.DrawLine(pen, split.Left, split.Top + 4, split.Left, split.Bottom - 5);
            }
            int cx = split.Left + split.Width / 2;
            int cy = split.Top + split.Height / 2;
            Point[] arrow = { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            using (Brush brush = new SolidBrush(color))
            {
                pevent.Graphics.FillPolygon(brush, arrow);
            }
        }

        private void ShowSplitMenu()
        {
            if (SplitMenuStrip != null)
            {
                SplitMenuStrip.Show(this, new Point(0, Height), ToolStripDropDownDirection.BelowRight);
            }
        }
    }
}
