using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.LORVALIN
{
    /// <summary>
    /// Asks for the confirmation code printed on the promotional terms. The code is typed as
    /// digits, as long as the printed one; OK closes with Code holding it (the caller compares it
    /// with the printed code). Skip closes with Cancel.
    /// </summary>
    internal class ConfirmationCodePromptDlg : Form
    {
        private readonly TextBox _code;
        private readonly Button _ok;

        /// <param name="printedCode">The code printed on the terms; its length is the length asked for.</param>
        /// <param name="message">Where the customer finds the code.</param>
        public ConfirmationCodePromptDlg(string printedCode, string message)
        {
            int length = string.IsNullOrEmpty(printedCode) ? 4 : printedCode.Length;

            SuspendLayout();
            Text = "Confirmation Code";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ShowInTaskbar = false;
            Padding = new Padding(9);

            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 2, Dock = DockStyle.Fill };
            Label text = new Label { Text = message ?? string.Empty, AutoSize = true, MaximumSize = new Size(300, 0), Margin = new Padding(3, 3, 3, 9) };
            table.Controls.Add(text, 0, 0);
            table.SetColumnSpan(text, 2);
            table.Controls.Add(new Label { Text = "Confirmation Code:", AutoSize = true, Anchor = AnchorStyles.Right }, 0, 1);
            _code = new TextBox { MaxLength = length, Width = 80 };
            _code.KeyPress += (sender, e) => e.Handled = !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar);
            _code.TextChanged += (sender, e) => _ok.Enabled = _code.Text.Length == length;
            table.Controls.Add(_code, 1, 1);

            _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true, MinimumSize = new Size(75, 23), Enabled = false };
            Button skip = new Button { Text = "Skip", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(75, 23) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(3, 12, 3, 3) };
            buttons.Controls.Add(skip);
            buttons.Controls.Add(_ok);
            table.Controls.Add(buttons, 0, 2);
            table.SetColumnSpan(buttons, 2);

            Controls.Add(table);
            AcceptButton = _ok;
            CancelButton = skip;
            ResumeLayout(false);
        }

        /// <summary>The code typed.</summary>
        public string Code => _code.Text;
    }
}
