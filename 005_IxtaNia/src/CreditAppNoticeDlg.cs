using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Layout shared by the lenders' credit-application result dialogs (approved, accepted,
    /// declined, pending, referred): an icon and a heading, read-only value rows, message text and
    /// a row of buttons that close the dialog with their DialogResult. Each lender's dialog builds
    /// its content in its constructor; the rows are placed top to bottom when the dialog loads.
    /// </summary>
    internal class CreditAppNoticeDlg : Form
    {
        private const int ContentLeft = 56, ContentWidth = 340, LabelWidth = 130, Gap = 8;

        private readonly PictureBox _icon;
        private readonly Label _heading;
        private readonly List<Control[]> _rows = new List<Control[]>();
        private readonly List<Button> _buttons = new List<Button>();

        protected CreditAppNoticeDlg(string title, Image icon, string heading)
        {
            SuspendLayout();
            Text = title;
            AutoScaleMode = AutoScaleMode.Font;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;

            _icon = new PictureBox { Image = icon, Location = new Point(12, 12), Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom };
            _heading = new Label { Text = heading, AutoSize = false, Font = new Font(Font, FontStyle.Bold) };
            Controls.Add(_icon);
            Controls.Add(_heading);

            Load += CreditAppNoticeDlg_Load;
            Shown += (sender, e) => PInvoke.SetForegroundWindow(Handle);
            ResumeLayout(false);
        }

        protected string Heading
        {
            get => _heading.Text;
            set { _heading.Text = value; PlaceRows(); }
        }

        /// <summary>A labelled read-only box (confirmation number, account number, limit, ...); returns the box.</summary>
        protected TextBox AddValue(string label, string value)
        {
            Label caption = new Label { Text = label, AutoSize = true, MaximumSize = new Size(LabelWidth, 0) };
            TextBox box = new TextBox { Text = value ?? string.Empty, ReadOnly = true, Width = ContentWidth - LabelWidth - Gap, TabStop = false };
            Controls.Add(caption);
            Controls.Add(box);
            _rows.Add(new Control[] { caption, box });
            return box;
        }

        /// <summary>A paragraph of text under the values.</summary>
        protected Label AddMessage(string text)
        {
            Label message = new Label { Text = text ?? string.Empty, AutoSize = false };
            message.TextChanged += (sender, e) => PlaceRows();
            Controls.Add(message);
            _rows.Add(new Control[] { message });
            return message;
        }

        /// <summary>
        /// A button closing the dialog with the result. Buttons stand right to left in the order
        /// added; the first one added is the default (Enter) button.
        /// </summary>
        protected Button AddButton(string text, DialogResult result)
        {
            Button button = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(75, 23) };
            Controls.Add(button);
            _buttons.Add(button);
            if (AcceptButton == null)
                AcceptButton = button;
            if (result == DialogResult.Cancel || result == DialogResult.Abort || result == DialogResult.OK && CancelButton == null)
                CancelButton = button;
            return button;
        }

        private void CreditAppNoticeDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
                StartPosition = FormStartPosition.CenterScreen;
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PlaceRows();
        }

        /// <summary>Places the heading, rows and buttons top to bottom and sizes the dialog to them.</summary>
        private void PlaceRows()
        {
            SuspendLayout();
            int y = 12;
            Wrap(_heading);
            _heading.Location = new Point(ContentLeft, y + Math.Max(0, (32 - _heading.Height) / 2));
            y = Math.Max(y + 32, _heading.Bottom) + Gap;
            foreach (Control[] row in _rows)
            {
                if (row.Length == 2)
                {
                    row[0].Location = new Point(ContentLeft, y + 3);
                    row[1].Location = new Point(ContentLeft + LabelWidth + Gap, y);
                    y = Math.Max(row[0].Top + row[0].PreferredSize.Height, row[1].Bottom) + 4;
                }
                else
                {
                    Wrap((Label)row[0]);
                    row[0].Location = new Point(ContentLeft, y + 4);
                    y = row[0].Bottom + 4;
                }
            }
            y += Gap;
            int x = ContentLeft + ContentWidth;
            foreach (Button button in _buttons)
            {
                Size size = button.GetPreferredSize(Size.Empty);
                size = new Size(Math.Max(75, size.Width), Math.Max(23, size.Height));
                x -= size.Width;
                button.Bounds = new Rectangle(new Point(x, y), size);
                x -= 6;
            }
            if (_buttons.Count > 0)
                y += 23;
            ClientSize = new Size(ContentLeft + ContentWidth + 12, y + 12);
            ResumeLayout(false);
        }

        /// <summary>A label as wide as the content, as high as its text wrapped to that width.</summary>
        private static void Wrap(Label label)
        {
            Size text = TextRenderer.MeasureText(label.Text, label.Font, new Size(ContentWidth, 0), TextFormatFlags.WordBreak);
            label.Size = new Size(ContentWidth, text.Height + 2);
        }

        /// <summary>The reason text of a customer message or decline code, as the GardaTro declined dialog picks it.</summary>
        protected static string ReasonText(string customerMessage, string declineCode)
        {
            string message = customerMessage;
            if (string.IsNullOrEmpty(message) && !string.IsNullOrEmpty(declineCode))
                message = SecurePostBase.GetDeclineReason(declineCode);
            if (string.IsNullOrEmpty(message))
                return "Reason unknown.";
            return message.Replace("&apos;", "'");
        }
    }
}
