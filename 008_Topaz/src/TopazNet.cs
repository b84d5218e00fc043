using SigPlusNetLib;
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace Topaz
{
    /// <summary>
    /// .Net Wrapper class for the Topaz sigplus COM toolkit
    /// </summary>
    public static class TopazNET
    {
        private static SigPlusNET sigplus;

        private static int twidth;
        private static int tdepth;

        /// <summary>
        /// Essential initial configuration
        /// Execute during program startup
        /// </summary>
        /// <param name="w"></param>
        /// <param name="d"></param>
        /// <param name="filename"></param>
        public static int NET_InitTopaz(int w, int d, string filename)
        {
            try
            {
                // The pad object is created once and reused, so calling this again only switches
                // the tablet back on and reloads the screen.
                if (sigplus == null)
                    sigplus = new SigPlusNET(); 

                // Tablet must be on before the model number can be read; a model number of 0 is
                // taken as no pad attached.
                sigplus.SetTabletState(1);
                int a = sigplus.TabletModelNumber();
                if (a != 0)
                {
                    sigplus.SetLCDCaptureMode(2); // Mixed Mode
                    sigplus.ClearTablet();
                    // Start cleared
                    twidth = w;
                    tdepth = d;

                    // Load custom screen
                    Image btm = Image.FromFile(filename);
                    // Background is scaled to the w by d given here, and those sizes are kept for
                    // later full-screen refreshes.
                    Bitmap thumb = new Bitmap(btm, w, d);
                    // Mode 2 draws the background with xor onto the cleared screen.
                    sigplus.LCDSendGraphic(1, 2, 0, 0, thumb);
                    return 1;
                }
                else
                {
                    MessageBox.Show("Signature tablet not found");
                    return 0;
                }
            }
            catch (Exception e)
            {
                // Any failure, including a missing or unreadable image file, is shown to the user
                // and reported as 0 instead of being thrown.
                MessageBox.Show(e.ToString());
                return 0;
            }
        }

        /// <summary>
        /// Restore previously saved bitmap and signature window
        /// </summary>
        /// <param name="x">Offset of upper left corner of signature area</param>
        /// <param name="y">Offset of upper left corner of signature area</param>
        /// <param name="w">Width of signature area</param>
        /// <param name="d">Height of signature area</param>
        /// <param name="filename">Path and filename with graphic</param>
        /// <returns></returns>
        public static int NET_SetSignatureArea(int x, int y, int w, int d, string filename)
        {
            // With a null filename this overload only resets the signature window, the same as the
            // four-argument overload.
            if (filename != null)
            {
                // Bitmap is sent at its own size without scaling, unlike the other graphic calls
                // here.
                Bitmap thumb = new Bitmap(filename);
                // save bitmap mode is 3 restore bitmap mode is 4
                sigplus.LCDSendGraphic(1, 3, (short)x, (short)y, thumb);
            }

            sigplus.ClearSigWindow(1);
            // Refreshes the full screen using the size stored by NET_InitTopaz; if init failed or
            // never ran, twidth and tdepth are 0.
            sigplus.LCDRefresh(2, 0, 0, twidth, tdepth);

            // Restore signature window
            sigplus.LCDSetWindow(x, y, w, d);
            // Coordinates are cast to short, so values outside the short range wrap instead of
            // failing.
            sigplus.SetSigWindow(1, (short)x, (short)y, (short)w, (short)d);

            return 1;
        }

        /// <summary>
        /// Use this function if you don't want to send a bitmap to the screen, you just want to set the signature window
        /// </summary>
        /// <param name="x">Offset of upper left corner of signature area</param>
        /// <param name="y">Offset of upper left corner of signature area</param>
        /// <param name="w">Width of signature area</param>
        /// <param name="d">Height of signature area</param>
        /// <returns></returns>
        public static int NET_SetSignatureArea(int x, int y, int w, int d)
        {
            sigplus.ClearSigWindow(1);
            sigplus.LCDRefresh(2, 0, 0, twidth, tdepth);

            // Restore signature window
            sigplus.LCDSetWindow(x, y, w, d);
            sigplus.SetSigWindow(1, (short)x, (short)y, (short)w, (short)d);

            return 1;
        }

        /// <summary>
        /// Send the specified graphic to the LCD screen
        /// </summary>
        /// <param name="dest">0 = LCD screen</param>
        /// <param name="mode">0 = logical or, 1 = logical and, 2 = logical xor, 3 = save bitmap, 4 = restore bitmap</param>
        /// <param name="x">Upper left start column</param>
        /// <param name="y">Upper left start row</param>
        /// <param name="w">Number of columns to write</param>
        /// <param name="d">Number of rows to write</param>
        /// <param name="graphic">Path and filename with graphic</param>
        public static void NET_LCDSendGraphic(int dest, int mode, int x, int y, int w, int d, string graphic)
        {
            bool sendState;

            Image btm = Image.FromFile(graphic);
            // Graphic is scaled to exactly w by d before it is sent, whatever the file size.
            Bitmap thumb = new Bitmap(btm, w, d);
            // mode 0 = logical or, 1 = logical and, 2 = logical xor, 3 = save bitmap, 4 = restore bitmap
            sendState = sigplus.LCDSendGraphic((short)dest, (byte)mode, (short)x, (short)y, thumb);
        }

        /// <summary>
        /// Send specified text (TrueType fonts are supported)
        /// </summary>
        /// <param name="dest">0=LCD, 1=no effect</param>
        /// <param name="mode">0=or, 1=and, 2=xor</param>
        /// <param name="x">Upper left column</param>
        /// <param name="y">Upper left row</param>
        /// <param name="text">Text to display</param>
        /// <param name="siz">Font size in pixels</param>
        public static void NET_LCDWriteString(int dest, int mode, int x, int y, string text, int siz)
        {
            {
                // Font is always bold Arial; only the size can be chosen.
                Font f = new Font("ARIAL", siz, System.Drawing.FontStyle.Bold);
                sigplus.LCDWriteString((short)dest, (byte)mode, (short)x, (short)y, f, text);
            }
        }

        /// <summary>
        /// Define a hot spot; when clicked it is recognized as a key
        /// </summary>
        /// <param name="keycode">A key code from hsKEYSTART </param>
        /// <param name="coord">0=LCD hot spot; 1=pad hot spot (not supported)</param>
        /// <param name="x">Upper left column</param>
        /// <param name="y">Upper left row</param>
        /// <param name="w">Width in pixels</param>
        /// <param name="d">Height in pixels</param>
        public static void NET_KeyPadAddHotSpot(int keycode, int coord, int x, int y, int w, int d)
        {
            sigplus.KeyPadAddHotSpot((short)keycode, (short)coord, (short)x, (short)y, (short)w, (short)d);
        }

        /// <summary>
        /// Find out if a key has been pressed
        /// </summary>
        /// <param name="keycode">Requested key code</param>
        /// <returns>0 if the hot spot has not been pressed, non-zero if pressed</returns>
        public static short NET_KeyPadQueryHotSpot(int keycode)
        {
            // Non-zero means the hot spot has been pressed.
            return (short)sigplus.KeyPadQueryHotSpot(keycode);
        }

        /// <summary>
        /// Erase signature field
        /// </summary>
        /// <param name="inside">1 to erase inside of a set signature area</param>
        public static void NET_ClearSigWindow(int inside)
        {
            sigplus.ClearSigWindow((short)inside);
        }

        /// <summary>
        /// To refresh the screen if needed
        /// </summary>
        /// <param name="mode">in this mode this parameter is not used, any is ok</param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="d"></param>
        public static void NET_LCDRefresh(int mode, int x, int y, int w, int d)
        {
            sigplus.LCDRefresh((byte)mode, x, y, w, d);
        }

        /// <summary>
        /// Get the number of points in the signature
        /// </summary>
        /// <returns>Number of points in the signature</returns>
        public static int NET_NumberOfTabletPoints()
        {
            // Count of captured pen points; 0 means nothing has been signed yet.
            return sigplus.NumberOfTabletPoints();
        }

        /// <summary>
        /// MUST BE CALLED!
        /// (Doesn't have the same name as the COM version GETIMAGEFROMPAD
        /// because .Net will think it is already implemented)
        /// </summary>
        /// <param name="pathname"></param>
        public static void NET_WriteImageFile(string pathname)
        {
            // Size must be set before GetSigImage, which renders at the current image size.
            sigplus.SetImageXSize(500);
            sigplus.SetImageYSize(150);

            sigplus.GetSigImage().Save(pathname, ImageFormat.Png);

            // Both inside and outside of the signature window are cleared, then the whole screen
            // is refreshed, so the next capture starts blank.
            sigplus.ClearSigWindow(1);
            sigplus.ClearSigWindow(0);
            sigplus.LCDRefresh(2, 0, 0, twidth, tdepth);
            // Pad is switched off last, so NET_InitTopaz must run again before the pad is used
            // after a save.
            sigplus.SetTabletState(0);
        }
    }
}
