using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;

namespace IxtaNia
{
    /// <summary>
    /// Helper Image Conversion/Manipulation Functions
    /// </summary>
    class ImageHelper
    {
        /// <summary>
        /// Scale an image to a fixed size, centred on a white background
        /// </summary>
        /// <param name="img">Image</param>
        /// <param name="nWidth">int</param>
        /// <param name="nHeight">int</param>
        /// <returns></returns>
        public static Bitmap ScaleToFixedSize(Bitmap img, int nWidth, int nHeight)
        {
            // A null image is returned as null; otherwise a new bitmap is always returned and the
            // caller owns both images.
            Bitmap bmResize = img;
            if (img != null)
            {
                int width = img.Width;
                int height = img.Height;

                int left = 0;
                int top = 0;
                float resizeFactor = 0;

                //calculate the resize factor for the width and heights
                float widthRF = ((float)nWidth / width);
                float heightRF = ((float)nHeight / height);

                //if height is greater then width, use that resize factor as this is the limiting size
                if (heightRF < widthRF)
                {
                    resizeFactor = heightRF;

                    //calculate left (starting position to place the image in the middle
                    left = Convert.ToInt16((nWidth - (width * resizeFactor)) / 2.0f);
                }
                //if width is greater, then use this resize factor
                else
                {
                    resizeFactor = widthRF;
                    //set the top position to place the image in the middle
                    top = Convert.ToInt16((nHeight - (height * resizeFactor)) / 2.0f);
                }
                //resize image
                int newWidth = (int)(width * resizeFactor);
                int newHeight = (int)(height * resizeFactor);

                bmResize = new Bitmap(nWidth, nHeight);
                // Copies the source DPI so the scaled image keeps the same physical size setting
                // (a bitmap Mono wrote carries none, and a zero DPI cannot be set).
                if (img.HorizontalResolution > 0 && img.VerticalResolution > 0)
                    bmResize.SetResolution(img.HorizontalResolution, img.VerticalResolution);
                using (Graphics g = Graphics.FromImage(bmResize))
                {
                    g.Clear(Color.White);

                    //set the graphic type to resize
                    g.InterpolationMode = InterpolationMode.HighQualityBicubic;

                    g.DrawImage(img, new Rectangle(left, top, newWidth, newHeight), new Rectangle(0, 0, width, height), GraphicsUnit.Pixel);
                }
            }
            return bmResize;
        }

        /// <summary>
        /// Annotate the existing Image confirming messages (if able)
        /// </summary>
        /// <param name="strPathToImgFile"></param>
        /// <returns>File path to annotated file</returns>
        public static string AnnotateImage(string strPathToImgFile)
        {
            string path = strPathToImgFile;
            try
            {
                // The "_anno" check stops an annotated file from being annotated again and from
                // being saved under a doubled suffix.
                if (File.Exists(strPathToImgFile) && !strPathToImgFile.Contains("_anno"))
                {
                    using (Image sourceImage = Image.FromFile(strPathToImgFile))
                    {
                        using (Image outputImage = AnnotateImage(sourceImage))
                        {
                            // Writes beside the source as name_anno.ext and adds it to TempFiles
                            // so it is deleted later.
                            path = Path.Combine(Path.GetDirectoryName(strPathToImgFile), Path.GetFileNameWithoutExtension(strPathToImgFile) + "_anno" + Path.GetExtension(strPathToImgFile));
                            outputImage.Save(path);
                            TempFiles.Files.Add(path);
                        }
                    }
                }
            }
            catch (Exception) { }
            // On any failure this returns the original path, so callers always get a usable file.
            return path;
        }

        /// <summary>
        /// Annotate the existing Image confirming the messages (if valid)
        /// </summary>
        /// <param name="image"> image to annotate </param>
        /// <returns> An annotated image (if text provided) or the original image </returns>
        public static Image AnnotateImage(Image image)
        {
            // Returns the same instance when no lines are drawn, so the caller must not dispose
            // both images if they are the same object.
            Image output = image;
            try
            {
                using (Font font = new Font("Arial", 9, FontStyle.Regular))
                using (Font buffer = new Font("Arial", 1, FontStyle.Regular))
                {
                    //Calculate ceilings once
                    int font_height = (int)Math.Ceiling(font.GetHeight());
                    int buffer_height = (int)Math.Ceiling(buffer.GetHeight());

                    //magic numbers to simulate '2., 1, -' in HTML
                    int buffer_size = font_height / 2;
                    int alpha_value = 128;

                    List<string> annotationLines = GetNonEmptyLines(QuataTra.Parameters.SigAnnotations);

                    if (annotationLines.Count > 0)
                    {
                        // For example, 2 lines with font height 15 and spacer 2 give 2*15 + 2*2 +
                        // 7 = 41 extra pixels.
                        int padding = (annotationLines.Count * font_height) + (annotationLines.Count * buffer_height) + buffer_size;
                        int maxWidth = GetLongestLineWidth(font, annotationLines);
                        // The width grows to fit the longest caption so text is not clipped.
                        int width = maxWidth > image.Size.Width ? maxWidth : image.Size.Width;

                        using (Image output_ = new Bitmap(width, image.Height + padding))
                        {
                            using (Graphics g = Graphics.FromImage(output_))
                            {
                                g.FillRectangle(Brushes.White, 0, 0, output_.Size.Width, output_.Size.Height);
                                int height = 0;
                                foreach (string annotationLine in annotationLines)
                                {
                                    // Half-transparent black, so the captions look lighter than
                                    // the signature.
                                    g.DrawString(annotationLine, font, new SolidBrush(Color.FromArgb(alpha_value, Color.Black)), new Point(0, height));
                                    height += font_height + buffer_height;
                                }
                                g.DrawImage(image, new PointF(0, height + buffer_size));
                                // A clone is needed because output_ is disposed when the using
                                // block ends.
                                output = (Image)output_.Clone();
                            }
                        }
                    }
                }
            }
            //in the event, always return the original signature
            //i.e. the original signature will always have a value
            catch (Exception) { }
            return output;
        }

        /// <summary>
        /// Simple function to create a list object of valid strings
        /// </summary>
        /// <param name="strArray"> string array to iterate through </param>
        /// <returns> list of strings containing all non-empty values </returns>
        private static List<string> GetNonEmptyLines(string[] strArray)
        {
            List<string> list = new List<string>();
            // Reads SigAnnotations directly; the strArray argument is not used.
            for (int i = 0; i < QuataTra.Parameters.SigAnnotations.Length; i++)
            {
                if (!string.IsNullOrEmpty(QuataTra.Parameters.SigAnnotations[i]))
                {
                    list.Add(QuataTra.Parameters.SigAnnotations[i]);
                }
            }
            return list;
        }


        /// <summary>
        /// Return longest line width for output image size
        /// </summary>
        /// <param name="font"> font style to utilize </param>
        /// <param name="lsLines"> line set to validate width </param>
        /// <returns> interger value of largest width applicable </returns>
        private static int GetLongestLineWidth(Font font, List<string> lsLines)
        {
            //simulate output bitmap
            Graphics graphics = Graphics.FromImage(new Bitmap(1, 1));
            int maximum = 0;
            foreach (string line in lsLines)
            {
                int length = (int)Math.Ceiling(graphics.MeasureString(line, font).Width);
                if (length > maximum)
                {
                    maximum = length;
                }
            }
            graphics.Dispose();
            return maximum;
        }
    }
}
