using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Lays the printed terms (the HTML pages LORVALINTerms.Print leaves, one file each) out as
    /// letter-size page images for printing. The text of each page file is wrapped onto as many
    /// pages as it needs, and the printed confirmation code is stamped at the foot of the last
    /// page, where the applicant reads it from.
    /// </summary>
    internal class LORVALINTermsImages
    {
        // Letter paper at 100 dpi, the resolution PrintDocument works in.
        private const int PageWidth = 850;
        private const int PageHeight = 1100;
        private const int Margin = 75;

        private readonly List<string> _files;
        private readonly string _printedCode;

        public LORVALINTermsImages(List<string> files, string printedCode)
        {
            _files = files ?? new List<string>();
            _printedCode = printedCode;
        }

        /// <summary>Builds the page images off the UI thread. Files that are missing are skipped.</summary>
        public Task<List<Bitmap>> SetImagesAsync()
        {
            return Task.Run(() => SetImages());
        }

        private List<Bitmap> SetImages()
        {
            List<Bitmap> pages = new List<Bitmap>();
            foreach (string file in _files)
            {
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                    continue;
                pages.AddRange(Paginate(HtmlToText(File.ReadAllText(file))));
            }
            if (pages.Count == 0)
                pages.Add(NewPage());
            StampCode(pages[pages.Count - 1]);
            return pages;
        }

        /// <summary>The readable text of an HTML page: no scripts, styles or tags; block ends become line breaks.</summary>
        internal static string HtmlToText(string html)
        {
            string text = Regex.Replace(html ?? string.Empty, @"<(script|style|head)\b[^>]*>.*?</\1\s*>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"\s+", " ");
            text = Regex.Replace(text, @"<(br|/p|/div|/h[1-6]|/li|/tr|/table|/ol|/ul)\b[^>]*>", "\n", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<li\b[^>]*>", "\n\u2022 ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<[^>]+>", string.Empty);
            text = WebUtility.HtmlDecode(text);
            text = Regex.Replace(text, @"[ \t]*\n[ \t]*", "\n");
            text = Regex.Replace(text, @"\n{3,}", "\n\n");
            return text.Trim();
        }

        private static Bitmap NewPage()
        {
            Bitmap page = new Bitmap(PageWidth, PageHeight);
            page.SetResolution(100, 100);
            using (Graphics g = Graphics.FromImage(page))
                g.Clear(Color.White);
            return page;
        }

        private static IEnumerable<Bitmap> Paginate(string text)
        {
            List<Bitmap> pages = new List<Bitmap>();
            using (Font font = new Font(FontFamily.GenericSansSerif, 10F))
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic) { Trimming = StringTrimming.Word })
            {
                RectangleF area = new RectangleF(Margin, Margin, PageWidth - 2 * Margin, PageHeight - 2 * Margin - 40);
                string rest = text;
                while (rest.Length > 0)
                {
                    Bitmap page = NewPage();
                    using (Graphics g = Graphics.FromImage(page))
                    {
                        g.TextRenderingHint = TextRenderingHint.AntiAlias;
                        g.PageUnit = GraphicsUnit.Pixel;
                        int chars, lines;
                        g.MeasureString(rest, font, area.Size, format, out chars, out lines);
                        if (chars <= 0)
                            chars = Math.Min(rest.Length, 1);
                        g.DrawString(rest.Substring(0, chars), font, Brushes.Black, area, format);
                        rest = rest.Substring(chars).TrimStart();
                    }
                    pages.Add(page);
                }
            }
            return pages;
        }

        private void StampCode(Bitmap page)
        {
            if (string.IsNullOrEmpty(_printedCode))
                return;
            using (Graphics g = Graphics.FromImage(page))
            using (Font font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold))
            {
                g.TextRenderingHint = TextRenderingHint.AntiAlias;
                string stamp = "Confirmation Code: " + _printedCode;
                SizeF size = g.MeasureString(stamp, font);
                RectangleF box = new RectangleF(PageWidth - Margin - size.Width - 10, PageHeight - Margin - size.Height - 6, size.Width + 10, size.Height + 6);
                g.FillRectangle(Brushes.White, box);
                g.DrawRectangle(Pens.Red, box.X, box.Y, box.Width, box.Height);
                g.DrawString(stamp, font, Brushes.Red, box.X + 5, box.Y + 3);
            }
        }
    }
}
