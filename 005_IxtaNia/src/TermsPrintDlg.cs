using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Shows a terms document (the lender's PDF, or an HTML page) for the customer's copy and
    /// prints it. Print opens the print dialog of the document view and closes with OK, which the
    /// callers count as the terms delivered; Cancel closes without printing.
    /// </summary>
    internal class TermsPrintDlg : Form
    {
        private readonly WebBrowser _browser;
        private readonly Label _status;
        private readonly Button _print;
        private readonly Button _cancel;

        public TermsPrintDlg()
        {
            SuspendLayout();
            Text = "Print Terms and Conditions";
            ClientSize = new Size(640, 560);
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            _browser = new WebBrowser { Dock = DockStyle.Fill, AllowWebBrowserDrop = false, IsWebBrowserContextMenuEnabled = false };
            _status = new Label { AutoSize = true, Anchor = AnchorStyles.Left, Text = "Loading document..." };
            _print = new Button { Text = "Print", AutoSize = true, MinimumSize = new Size(75, 23), Enabled = false };
            _cancel = new Button { Text = "Cancel", AutoSize = true, MinimumSize = new Size(75, 23), DialogResult = DialogResult.Cancel };
            _print.Click += Print_Click;

            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, Dock = DockStyle.Fill, AutoSize = true };
            buttons.Controls.Add(_cancel);
            buttons.Controls.Add(_print);
            TableLayoutPanel bottom = new TableLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, ColumnCount = 2, Padding = new Padding(6) };
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            bottom.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            bottom.Controls.Add(_status, 0, 0);
            bottom.Controls.Add(buttons, 1, 0);

            Controls.Add(_browser);
            Controls.Add(bottom);
            AcceptButton = _print;
            CancelButton = _cancel;
            Load += TermsPrintDlg_Load;
            ResumeLayout(false);
        }

        /// <summary>The document to show and print; set before the dialog is shown.</summary>
        public string PdfFilename { get; set; }

        private void TermsPrintDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            if (string.IsNullOrEmpty(PdfFilename) || !File.Exists(PdfFilename))
            {
                _status.Text = "The terms document is not available.";
                return;
            }
            _status.Text = Path.GetFileName(PdfFilename);
            _print.Enabled = true;
            try
            {
                _browser.Url = new Uri(Path.GetFullPath(PdfFilename));
            }
            catch (Exception ex)
            {
                // The document can still be printed even when the view cannot show it.
                Logger.Error("TermsPrintDlg: " + ex.Message);
            }
        }

        private void Print_Click(object sender, EventArgs e)
        {
            try
            {
                _browser.ShowPrintDialog();
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Logger.Error("TermsPrintDlg:Print: " + ex.Message);
                MessageBox.Show(this, "The terms could not be printed (" + ex.Message + ").", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
    }
}
