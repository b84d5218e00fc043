/*
 * Turns a table of description lines, column names and a rows-by-columns object array into CSV
 * text or a printed report. ToCsv and the printing code both read cells through CellText and cut
 * the data to the shared count of named and data columns. ExportToCsv wraps ToCsv in a save
 * dialog. Print hands a PrintDocument to a print dialog; the document then calls PrintPage once
 * per page. Between those calls, _nextRow and _columnWidths carry the paging state, and BeginPrint
 * resets both at the start of each job.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Prints or exports a report table: optional description lines, the column names and a
    /// rows-by-columns data array (null cells are empty). ExportToCsv asks for a file name and
    /// writes CSV; Print asks for a printer and prints the table over as many pages as it needs.
    /// </summary>
    internal class ReportUtil
    {
        /// <summary>
        /// Null arrays given to the constructor are replaced by empty ones, so these fields are
        /// never null.
        /// </summary>
        private readonly string[] _description;
        private readonly string[] _columnNames;
        private readonly object[,] _data;

        // Paging state while a print job runs.
        private int _nextRow;
        /// <summary>
        /// Null until the first page of a job measures the columns. Later pages reuse the same
        /// widths, so the columns line up from page to page.
        /// </summary>
        private float[] _columnWidths;

        /// <summary>
        /// Font size in points of the printed table.
        /// </summary>
        public float PrintFontSize { get; set; } = 10;

        /// <summary>
        /// Read only when Print builds the document, so set it before calling Print.
        /// </summary>
        public bool PrintLandscape { get; set; }

        /// <summary>
        /// A report with no description lines: the printout starts with the column names, and the
        /// document is named "Report".
        /// </summary>
        public ReportUtil(string[] columnNames, object[,] data)
            : this(new string[0], columnNames, data)
        {
        }

        public ReportUtil(string[] descriptionText, string[] columnNames, object[,] data)
        {
            _description = descriptionText ?? new string[0];
            _columnNames = columnNames ?? new string[0];
            // An empty 0x0 array makes every row and column loop run zero times, so the report has
            // only its header.
            _data = data ?? new object[0, 0];
        }

        #region CSV

        /// <summary>
        /// One line per row, the column names first. Fields holding a comma, quote or line break
        /// are quoted, with quotes doubled.
        /// </summary>
        public string ToCsv()
        {
            StringBuilder sb = new StringBuilder();
            AppendCsvLine(sb, _columnNames);

            // Data columns past the last column name are dropped. Named columns with no data
            // behind them become empty fields, so every line has one field per column name. For
            // example, with 3 names and data 5 wide, each line has 3 fields; with 3 names and data
            // 2 wide, the third field is empty.
            int columns = Math.Min(_columnNames.Length, _data.GetLength(1));
            string[] fields = new string[_columnNames.Length];
            for (int row = 0; row < _data.GetLength(0); row++)
            {
                // The fields array is reused for every row, and each slot is rewritten on each
                // pass.
                for (int col = 0; col < fields.Length; col++)
                {
                    fields[col] = col < columns ? CellText(row, col) : string.Empty;
                }
                AppendCsvLine(sb, fields);
            }
            return sb.ToString();
        }

        public static string CsvField(string value)
        {
            // Null and empty cells both give an empty field, so the two cannot be told apart in
            // the output.
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            if (value.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) >= 0)
            {
                // For example, say "hi", ok becomes "say ""hi"", ok" with the outer quotes added.
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            }
            return value;
        }

        private static void AppendCsvLine(StringBuilder sb, string[] fields)
        {
            for (int i = 0; i < fields.Length; i++)
            {
                if (i > 0)
                {
                    sb.Append(',');
                }
                sb.Append(CsvField(fields[i]));
            }
            // Lines end with CR LF, and the last line has one too.
            sb.Append("\r\n");
        }

        /// <summary>
        /// Asks where to save and writes the CSV there. Returns the file name, or null when the
        /// user cancelled or the file could not be written (the reason is shown).
        /// </summary>
        public string ExportToCsv()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Filter = "CSV files (*.csv)|*.csv|All files (*.*)|*.*";
                dlg.DefaultExt = "csv";
                dlg.AddExtension = true;
                dlg.OverwritePrompt = true;
                // The suggested name carries today's date as year, month and day, and the user can
                // change it. With OverwritePrompt set, the dialog asks before replacing an
                // existing file.
                dlg.FileName = "Report_" + DateTime.Now.ToString("yyyyMMdd") + ".csv";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return null;
                }

                try
                {
                    // ToCsv runs inside the try, so a failure while building the text is also
                    // shown and logged rather than thrown.
                    File.WriteAllText(dlg.FileName, ToCsv(), Encoding.UTF8);
                    Logger.Log("Report exported to " + dlg.FileName);
                    return dlg.FileName;
                }
                catch (Exception ex)
                {
                    Logger.Error("ReportUtil.ExportToCsv: " + ex.Message);
                    MessageBox.Show("The report could not be saved.\r\n\r\n" + ex.Message, "Export", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return null;
                }
            }
        }

        #endregion

        #region Printing

        /// <summary>
        /// Asks for a printer (the configured receipt printer is preselected) and prints.
        /// </summary>
        public void Print()
        {
            PrintDocument document = new PrintDocument();
            // The job name shown in the print queue is the first description line, or "Report"
            // when there is none or it is empty.
            document.DocumentName = _description.Length > 0 && !string.IsNullOrEmpty(_description[0]) ? _description[0] : "Report";
            document.DefaultPageSettings.Landscape = PrintLandscape;
            // Margin values are in hundredths of an inch, so this is half an inch on every side.
            document.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            // Resetting here means a document printed again starts from the first row and measures
            // its columns afresh.
            document.BeginPrint += (sender, e) => { _nextRow = 0; _columnWidths = null; };
            document.PrintPage += PrintPage;

            using (PrintDialog dlg = new PrintDialog())
            {
                dlg.Document = document;
                dlg.UseEXDialog = true;
                // If the user cancels, nothing prints and no page handler runs.
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        document.Print();
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("ReportUtil.Print: " + ex.Message);
                        MessageBox.Show("The report could not be printed.\r\n\r\n" + ex.Message, "Print", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            using (Font font = new Font("Microsoft Sans Serif", PrintFontSize, FontStyle.Regular))
            using (Font boldFont = new Font("Microsoft Sans Serif", PrintFontSize, FontStyle.Bold))
            using (Font titleFont = new Font("Microsoft Sans Serif", PrintFontSize + 2, FontStyle.Bold))
            {
                if (_columnWidths == null)
                {
                    // The widths are measured against the margin width of the first page and
                    // scaled to fit it.
                    _columnWidths = ColumnWidths(e.Graphics, font, boldFont, bounds.Width);
                }

                float y = bounds.Top;
                // The 2 units of padding are used both as the row step and as the slot height in
                // DrawRow.
                float lineHeight = font.GetHeight(e.Graphics) + 2;

                // The description lines head the first page only.
                if (_nextRow == 0)
                {
                    for (int i = 0; i < _description.Length; i++)
                    {
                        Font f = i == 0 ? titleFont : font;
                        e.Graphics.DrawString(_description[i] ?? string.Empty, f, Brushes.Black, bounds.Left, y);
                        y += f.GetHeight(e.Graphics) + 2;
                    }
                    if (_description.Length > 0)
                    {
                        // Adds half a line of space between the description block and the column
                        // names.
                        y += lineHeight / 2;
                    }
                }

                // Column names head every page.
                DrawRow(e.Graphics, boldFont, _columnNames, bounds.Left, y, lineHeight);
                y += lineHeight;
                e.Graphics.DrawLine(Pens.Black, bounds.Left, y, bounds.Right, y);
                y += 2;

                // Only columns with both a name and data are filled. The header row still draws
                // every name, and data-less columns stay blank.
                int columns = Math.Min(_columnNames.Length, _data.GetLength(1));
                string[] cells = new string[columns];
                // A row is drawn only if its full height fits above the bottom margin. For
                // example, with the table starting at 120, a bottom of 1050 and a line height of
                // 18, rows start at 120, 138 and so on up to 1020, which is 51 rows. The row that
                // would start at 1038 waits for the next page.
                while (_nextRow < _data.GetLength(0) && y + lineHeight <= bounds.Bottom)
                {
                    for (int col = 0; col < columns; col++)
                    {
                        cells[col] = CellText(_nextRow, col);
                    }
                    DrawRow(e.Graphics, font, cells, bounds.Left, y, lineHeight);
                    y += lineHeight;
                    _nextRow++;
                }

                // Asking for another page makes the print system call PrintPage again, and that
                // call continues from _nextRow.
                e.HasMorePages = _nextRow < _data.GetLength(0);
            }
        }

        private void DrawRow(Graphics g, Font font, string[] cells, float left, float top, float height)
        {
            float x = left;
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter })
            {
                // Stops at whichever runs out first, the cells or the widths. Text is clipped to
                // its column's rectangle on one line, with an ellipsis where it is cut.
                for (int col = 0; col < cells.Length && col < _columnWidths.Length; col++)
                {
                    g.DrawString(cells[col] ?? string.Empty, font, Brushes.Black, new RectangleF(x, top, _columnWidths[col], height), format);
                    x += _columnWidths[col];
                }
            }
        }

        /// <summary>
        /// Each column gets the width of its widest text plus a gap; when the total is wider than
        /// the page, all columns shrink in proportion.
        /// </summary>
        private float[] ColumnWidths(Graphics g, Font font, Font boldFont, float pageWidth)
        {
            float[] widths = new float[_columnNames.Length];
            int columns = Math.Min(_columnNames.Length, _data.GetLength(1));
            for (int col = 0; col < widths.Length; col++)
            {
                widths[col] = g.MeasureString(_columnNames[col] ?? string.Empty, boldFont).Width;
                // The col < columns test skips measuring data for columns with no data behind
                // them, so such a column is sized by its name alone.
                for (int row = 0; col < columns && row < _data.GetLength(0); row++)
                {
                    widths[col] = Math.Max(widths[col], g.MeasureString(CellText(row, col), font).Width);
                }
                // The gap of 10 keeps neighbouring columns from touching.
                widths[col] += 10;
            }

            float total = 0;
            foreach (float w in widths)
            {
                total += w;
            }
            if (total > pageWidth && total > 0)
            {
                for (int col = 0; col < widths.Length; col++)
                {
                    // Every column is scaled by the same factor. For example, widths of 300, 500
                    // and 200 on a page 750 wide total 1000, so each is multiplied by 0.75, giving
                    // 225, 375 and 150.
                    widths[col] = widths[col] * pageWidth / total;
                }
            }
            return widths;
        }

        #endregion

        private string CellText(int row, int col)
        {
            object value = _data[row, col];
            // Non-null values use their own ToString, so numbers and dates follow that method's
            // formatting.
            return value == null ? string.Empty : value.ToString();
        }
    }
}
