using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SigPlusNetLib;
using Topaz;
using Xunit;

namespace Tests
{
    public class TopazTests
    {
        private static string Background()
        {
            string file = Path.Combine(Path.GetTempPath(), "topaz-bg.png");
            // A blank 320×240 image for the init call.
            using (Bitmap b = new Bitmap(320, 240))
                b.Save(file, ImageFormat.Png);
            return file;
        }

        [Fact]
        public void SignatureWrittenInTheWindowIsSavedAsPng()
        {
            string png = Path.Combine(Path.GetTempPath(), "topaz-sig.png");
            // 1 means the init succeeded.
            Assert.Equal(1, TopazNET.NET_InitTopaz(320, 240, Background()));
            TopazNET.NET_SetSignatureArea(0, 0, 320, 150);
            // One stroke from lower left to upper right: two points.
            SigPlusNET.PenStroke(new Point(16, 140), new Point(304, 10));
            Assert.Equal(2, TopazNET.NET_NumberOfTabletPoints());

            TopazNET.NET_WriteImageFile(png);

            using (Bitmap img = new Bitmap(png))
            {
                Assert.Equal(new Size(500, 150), img.Size);
                Assert.True(img.GetPixel(250, 75).GetBrightness() < 0.5f); // the stroke, across the middle
                // A corner away from the stroke stays light.
                Assert.True(img.GetPixel(10, 10).GetBrightness() > 0.5f);
            }
        }

        [Fact]
        public void InitWithNoPadShowsAMessageAndReturnsZero()
        {
            int boxes = 0;
            // This timer only ticks inside the message box's modal loop during NET_InitTopaz. Each
            // tick counts every open form and closes it.
            Timer closer = new Timer { Interval = 200 };
            closer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
                {
                    boxes++;
                    f.Close();
                }
            };
            // Restored to 1 in finally, so later tests in the same process find it at 1.
            SigPlusNET.AttachedModel = 0;
            try
            {
                closer.Start();
                Assert.Equal(0, TopazNET.NET_InitTopaz(320, 240, Background()));
            }
            finally
            {
                closer.Dispose();
                SigPlusNET.AttachedModel = 1;
            }
            // Exactly one form was closed: a second message box, or the same box found on two
            // ticks, would make this fail.
            Assert.Equal(1, boxes);
        }
    }
}
