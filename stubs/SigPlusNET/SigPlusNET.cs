// Stand-in for the signature-pad maker's SigPlusNET SDK and the LCD signature pad it drives: that SDK
// is not served by a package registry and needs the device. It is not the real SDK: it holds one pad
// in memory (tablet on/off, model number, LCD capture mode, LCD screen, signature and ink windows,
// hot spots, pen points) and has only the members Topaz's TopazNET calls, plus two of its own for the
// caller to play the device: AttachedModel (0 = no pad attached) and PenStroke (the pen writes a stroke).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace SigPlusNetLib
{
    public class SigPlusNET
    {
        /// <summary>Model number of the attached pad; 0 = no pad attached.</summary>
        public static int AttachedModel = 1;

        private static readonly List<SigPlusNET> pads = new List<SigPlusNET>();

        private const int LcdWidth = 320, LcdHeight = 240;
        private int tabletState, captureMode, imageX, imageY;
        private Rectangle sigWindow, inkWindow;
        private readonly List<Point> points = new List<Point>();
        private readonly List<bool> strokeStarts = new List<bool>();
        private readonly Dictionary<int, Rectangle> hotSpots = new Dictionary<int, Rectangle>();
        private readonly Bitmap memory = Blank(), shown = Blank(); // what was sent to the LCD; what it shows (plus pen ink)
        private Bitmap stored;
        private Point storedAt;

        public SigPlusNET()
        {
            pads.Add(this);
        }

        /// <summary>The pen writes one stroke (pen down at the first point, up after the last) on the attached pad.</summary>
        public static void PenStroke(params Point[] stroke)
        {
            foreach (SigPlusNET pad in pads)
            {
                if (pad.tabletState == 0 || AttachedModel == 0)
                    continue;
                for (int i = 0; i < stroke.Length; i++)
                {
                    pad.points.Add(stroke[i]);
                    pad.strokeStarts.Add(i == 0);
                }
                // Mixed mode shows the ink on the LCD inside the ink window.
                if (pad.captureMode == 2)
                    using (Graphics g = Graphics.FromImage(pad.shown))
                    {
                        g.SetClip(pad.inkWindow);
                        DrawStroke(g, stroke, p => p, 1f);
                    }
            }
        }

        public void SetTabletState(int state) { tabletState = state; }

        public int TabletModelNumber() { return tabletState == 0 ? 0 : AttachedModel; }

        public void SetLCDCaptureMode(int mode) { captureMode = mode; }

        public void ClearTablet()
        {
            points.Clear();
            strokeStarts.Clear();
        }

        /// <summary>Mode 0 = or, 1 = and, 2 = xor onto the screen, 3 = save the graphic in the pad, 4 = restore it.</summary>
        public bool LCDSendGraphic(short dest, byte mode, short x, short y, Image graphic)
        {
            if (tabletState == 0 || AttachedModel == 0)
                return false;
            if (mode == 3)
            {
                stored = new Bitmap(graphic);
                storedAt = new Point(x, y);
            }
            else if (mode == 4)
            {
                if (stored != null)
                    using (Graphics g = Graphics.FromImage(memory))
                        g.DrawImageUnscaled(stored, storedAt);
                LCDRefresh(2, 0, 0, LcdWidth, LcdHeight);
            }
            else
                Combine(new Bitmap(graphic), x, y, mode);
            return true;
        }

        public void LCDWriteString(short dest, byte mode, short x, short y, Font font, string text)
        {
            Bitmap b = Blank();
            using (Graphics g = Graphics.FromImage(b))
                g.DrawString(text, font, Brushes.Black, x, y);
            Combine(b, 0, 0, mode);
        }

        /// <summary>Redraws the area from what was sent to the LCD, so pen ink shown there goes.</summary>
        public void LCDRefresh(int mode, int x, int y, int w, int d)
        {
            using (Graphics g = Graphics.FromImage(shown))
            {
                Rectangle r = new Rectangle(x, y, w, d);
                g.DrawImage(memory, r, r, GraphicsUnit.Pixel);
            }
        }

        public void LCDSetWindow(int x, int y, int w, int d) { inkWindow = new Rectangle(x, y, w, d); }

        public void SetSigWindow(short coords, short x, short y, short w, short d) { sigWindow = new Rectangle(x, y, w, d); }

        /// <summary>Erases the pen points inside (1) or outside (0) the signature window.</summary>
        public void ClearSigWindow(short inside)
        {
            Rectangle area = SigArea();
            bool start = false;
            for (int i = 0; i < points.Count; i++)
            {
                if (area.Contains(points[i]) == (inside != 0))
                {
                    start = true; // the next point kept begins a new stroke
                    points.RemoveAt(i);
                    strokeStarts.RemoveAt(i--);
                }
                else
                {
                    strokeStarts[i] |= start;
                    start = false;
                }
            }
        }

        public void KeyPadAddHotSpot(short keycode, short coords, short x, short y, short w, short d)
        {
            hotSpots[keycode] = new Rectangle(x, y, w, d);
        }

        /// <summary>Number of pen points in the hot spot: 0 if it has not been pressed.</summary>
        public int KeyPadQueryHotSpot(int keycode)
        {
            Rectangle r;
            return hotSpots.TryGetValue(keycode, out r) ? points.Count(r.Contains) : 0;
        }

        public int NumberOfTabletPoints() { return points.Count; }

        public void SetImageXSize(int size) { imageX = size; }

        public void SetImageYSize(int size) { imageY = size; }

        /// <summary>The pen points in the signature window, drawn black on white at the image size.</summary>
        public Image GetSigImage()
        {
            Rectangle area = SigArea();
            Bitmap b = new Bitmap(imageX, imageY);
            using (Graphics g = Graphics.FromImage(b))
            {
                g.Clear(Color.White);
                g.SetClip(new Rectangle(0, 0, imageX, imageY));
                float sx = (float)imageX / area.Width, sy = (float)imageY / area.Height;
                for (int i = 0, next; i < points.Count; i = next)
                {
                    next = i + 1;
                    while (next < points.Count && !strokeStarts[next])
                        next++;
                    DrawStroke(g, points.GetRange(i, next - i),
                        p => new PointF((p.X - area.X) * sx, (p.Y - area.Y) * sy), 2f);
                }
            }
            return b;
        }

        private Rectangle SigArea()
        {
            return sigWindow.Width > 0 && sigWindow.Height > 0 ? sigWindow : new Rectangle(0, 0, LcdWidth, LcdHeight);
        }

        private static void DrawStroke(Graphics g, IList<Point> stroke, Func<Point, PointF> map, float width)
        {
            PointF[] p = stroke.Select(map).ToArray();
            if (p.Length == 1)
                g.FillRectangle(Brushes.Black, p[0].X - width / 2, p[0].Y - width / 2, width, width);
            else
                using (Pen pen = new Pen(Color.Black, width))
                    g.DrawLines(pen, p);
        }

        private static Bitmap Blank()
        {
            Bitmap b = new Bitmap(LcdWidth, LcdHeight);
            using (Graphics g = Graphics.FromImage(b))
                g.Clear(Color.White);
            return b;
        }

        /// <summary>Puts a graphic on the monochrome LCD at x, y: a pixel is ink when dark; 0 = or, 1 = and, 2 = xor.</summary>
        private void Combine(Bitmap graphic, int x, int y, byte mode)
        {
            for (int gy = 0; gy < graphic.Height && y + gy < LcdHeight; gy++)
                for (int gx = 0; gx < graphic.Width && x + gx < LcdWidth; gx++)
                {
                    if (x + gx < 0 || y + gy < 0)
                        continue;
                    bool a = memory.GetPixel(x + gx, y + gy).GetBrightness() < 0.5f;
                    bool b = graphic.GetPixel(gx, gy).GetBrightness() < 0.5f;
                    bool ink = mode == 1 ? a && b : mode == 2 ? a ^ b : a || b;
                    memory.SetPixel(x + gx, y + gy, ink ? Color.Black : Color.White);
                }
            LCDRefresh(2, x, y, graphic.Width, graphic.Height);
        }
    }
}
