/*
 * Renders the given bitmaps through one PrintDocument, which feeds both the on-screen preview and
 * the real print job. They draw one image per page, scaled to fit the page margins. _nextPage is
 * the shared cursor: BeginPrint sets it back to zero before every pass, and PrintPage moves it
 * forward. The page spinner only changes which page the preview shows. Print first runs the
 * printer dialog against the same document and then prints. The document is disposed when the form
 * closes.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Shows the LORVALIN terms pages (LORVALINTermsImages, the last one carrying the printed
    /// confirmation code) and prints them, one image a page. Print asks for the printer and closes
    /// with OK once the pages went to it; Cancel closes without printing.
    /// </summary>
    internal class LORVALINTermsPrintDlg : Form
    {
        private readonly LORVALINTerms _terms;
        private readonly List<Bitmap> _images;
        private readonly PrintDocument _document = new PrintDocument();
        private readonly PrintPreviewControl _preview;
        private readonly Button _print;
        private int _nextPage;

        public LORVALINTermsPrintDlg(LORVALINTerms terms, List<Bitmap> images)
        {
            _terms = terms;
            // A null list is handled like an empty one: the label reads "0 pages", Print is
            // disabled and nothing is drawn.
            _images = images ?? new List<Bitmap>();

            SuspendLayout();
            Text = "Print LORVALIN Terms";
            ClientSize = new Size(620, 640);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            _document.DocumentName = "LORVALIN Terms";
            // The preview also makes a print pass over the document. Without this reset, a later
            // pass would start past the last image and come out as one blank page.
            _document.BeginPrint += (sender, e) => _nextPage = 0;
            _document.PrintPage += Document_PrintPage;

            _preview = new PrintPreviewControl { Dock = DockStyle.Fill, Document = _document, AutoZoom = true, Columns = 1, Rows = 1 };
            Label info = new Label
            {
                AutoSize = true,
                Anchor = AnchorStyles.Left,
                Text = _images.Count + (_images.Count == 1 ? " page" : " pages")
                    + (string.IsNullOrEmpty(terms?.PrintedTermsVersion) ? string.Empty : ", terms version " + terms.PrintedTermsVersion)
            };
            // NumericUpDown needs Maximum at or above Minimum, so with no images the range stays
            // 1..1.
            NumericUpDown page = new NumericUpDown { Minimum = 1, Maximum = Math.Max(1, _images.Count), Width = 50, Anchor = AnchorStyles.Left };
            // The spinner counts from 1 and StartPage counts from 0, so the value 3 shows the
            // third image, index 2.
            page.ValueChanged += (sender, e) => _preview.StartPage = (int)page.Value - 1;
            _print = new Button { Text = "Print", AutoSize = true, MinimumSize = new Size(75, 23), Enabled = _images.Count > 0 };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(75, 23) };
            _print.Click += Print_Click;

            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Dock = DockStyle.Fill };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(_print);
            TableLayoutPanel bottom = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 3, Padding = new Padding(6) };
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            bottom.Controls.Add(page, 0, 0);
            bottom.Controls.Add(info, 1, 0);
            bottom.Controls.Add(buttons, 2, 0);

            Controls.Add(_preview);
            Controls.Add(bottom);
            AcceptButton = _print;
            CancelButton = cancel;
            Load += (sender, e) =>
            {
                // Only when the global TopMost parameter is set does the dialog stay above other
                // windows.
                if (QuataTra.Parameters.TopMost)
                {
                    TopLevel = true;
                    TopMost = true;
                }
            };
            // The document lives as long as the form, because both the preview and Print use it.
            FormClosed += (sender, e) => _document.Dispose();
            ResumeLayout(false);
        }

        private void Document_PrintPage(object sender, PrintPageEventArgs e)
        {
            // With no images left, nothing is drawn and the page stays blank.
            if (_nextPage < _images.Count)
            {
                Bitmap image = _images[_nextPage++];
                Rectangle bounds = e.MarginBounds;
                // The smaller of the two ratios keeps the aspect ratio. Example: margins 650x900
                // and image 1300x1500 give min(0.5, 0.6) = 0.5, so the image is drawn 650x750 from
                // the top-left margin corner. Smaller images are scaled up the same way.
                float scale = Math.Min((float)bounds.Width / image.Width, (float)bounds.Height / image.Height);
                e.Graphics.DrawImage(image, bounds.X, bounds.Y, image.Width * scale, image.Height * scale);
            }
            e.HasMorePages = _nextPage < _images.Count;
        }

        private void Print_Click(object sender, EventArgs e)
        {
            using (PrintDialog dialog = new PrintDialog { Document = _document, UseEXDialog = true })
            {
                // Because the dialog holds _document, the printer chosen here is the one that
                // Print uses.
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            try
            {
                Cursor = Cursors.WaitCursor;
                // Print runs the BeginPrint/PrintPage passes before it returns, so the wait cursor
                // covers the whole job.
                _document.Print();
                Logger.Log("LORVALIN terms printed");
                // Setting DialogResult closes the modal form. This line is only reached when Print
                // did not throw.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("LORVALINTermsPrintDlg:Print: " + ex.Message);
                // After a failure the dialog stays open, so the user can try again or cancel.
                MessageBox.Show(this, "The terms could not be printed (" + ex.Message + ").", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
