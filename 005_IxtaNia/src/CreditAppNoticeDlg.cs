using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Layout shared by the lenders' credit-application result dialogs (approved, accepted,
    /// declined, pending, referred): an icon and a heading, read-only value rows, message text and
    /// a row of buttons that close the dialog with their DialogResult. Each lender's dialog builds
    /// its content in its constructor.
    /// </summary>
    internal class CreditAppNoticeDlg : Form
    {
        private readonly TableLayoutPanel _table;
        private readonly FlowLayoutPanel _buttons;
        private readonly PictureBox _icon;
        private readonly Label _heading;

        protected CreditAppNoticeDlg(string title, Image icon, string heading)
        {
            SuspendLayout();
            Text = title;
            Font = new Font("Microsoft Sans Serif", 8.25F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(8);

            _table = new TableLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                ColumnCount = 3,
                Dock = DockStyle.Fill
            };
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 44F));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));

            _icon = new PictureBox { Image = icon, Size = new Size(32, 32), SizeMode = PictureBoxSizeMode.Zoom, Margin = new Padding(3, 3, 9, 3) };
            _heading = new Label
            {
                Text = heading,
                AutoSize = true,
                MaximumSize = new Size(340, 0),
                Font = new Font(Font, FontStyle.Bold),
                Anchor = AnchorStyles.Left,
                Margin = new Padding(3, 10, 3, 10)
            };
            _table.Controls.Add(_icon, 0, 0);
            _table.Controls.Add(_heading, 1, 0);
            _table.SetColumnSpan(_heading, 2);

            _buttons = new FlowLayoutPanel
            {
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                FlowDirection = FlowDirection.RightToLeft,
                Anchor = AnchorStyles.Right,
                Margin = new Padding(3, 9, 3, 3)
            };

            Controls.Add(_table);
            Load += CreditAppNoticeDlg_Load;
            Shown += (sender, e) => PInvoke.SetForegroundWindow(Handle);
            ResumeLayout(false);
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
        }

        protected string Heading
        {
            get => _heading.Text;
            set => _heading.Text = value;
        }

        private int NextRow()
        {
            int row = _table.RowCount;
            _table.RowCount = row + 1;
            _table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            return row;
        }

        /// <summary>A labelled read-only box (confirmation number, account number, limit, ...); returns the box.</summary>
        protected TextBox AddValue(string label, string value)
        {
            int row = NextRow();
            Label caption = new Label { Text = label, AutoSize = true, Anchor = AnchorStyles.Right };
            TextBox box = new TextBox { Text = value ?? string.Empty, ReadOnly = true, Width = 180, TabStop = false, Anchor = AnchorStyles.Left };
            _table.Controls.Add(caption, 1, row);
            _table.Controls.Add(box, 2, row);
            return box;
        }

        /// <summary>A paragraph of text under the values.</summary>
        protected Label AddMessage(string text)
        {
            int row = NextRow();
            Label message = new Label { Text = text ?? string.Empty, AutoSize = true, MaximumSize = new Size(340, 0), Margin = new Padding(3, 6, 3, 3) };
            _table.Controls.Add(message, 1, row);
            _table.SetColumnSpan(message, 2);
            return message;
        }

        /// <summary>
        /// A button closing the dialog with the result. Buttons are laid out right to left in the
        /// order added; the first one added is the default (Enter) button.
        /// </summary>
        protected Button AddButton(string text, DialogResult result)
        {
            if (_buttons.Parent == null)
            {
                int row = NextRow();
                _table.Controls.Add(_buttons, 0, row);
                _table.SetColumnSpan(_buttons, 3);
            }
            Button button = new Button { Text = text, DialogResult = result, AutoSize = true, MinimumSize = new Size(75, 23) };
            _buttons.Controls.Add(button);
            if (AcceptButton == null)
                AcceptButton = button;
            if (result == DialogResult.Cancel || result == DialogResult.Abort || result == DialogResult.OK && CancelButton == null)
                CancelButton = button;
            return button;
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
