using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    /// <summary>
    /// Asks which promotional terms a Callaria card sale goes on: revolve, 6, 9 or 12 months no
    /// interest, as the sale form's terms list offers them for the card type (Service Central has
    /// its own 12-month minimum and no 9-month term; the settings can turn the 9 and 12 month terms
    /// off). OK closes with TicketTerms holding the chosen term's code.
    /// </summary>
    internal class TicketTermsDlg : Form
    {
        private readonly List<KeyValuePair<RadioButton, string>> _terms = new List<KeyValuePair<RadioButton, string>>();
        private readonly Button _ok;

        /// <param name="ccType">The card type of the sale, e.g. "Goodyear" or "Service Central".</param>
        public TicketTermsDlg(string ccType)
        {
            SuspendLayout();
            Text = "Ticket Terms";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(9);

            FlowLayoutPanel flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Dock = DockStyle.Fill };
            flow.Controls.Add(new Label { Text = "Select the terms for this sale:", AutoSize = true, Margin = new Padding(3, 3, 3, 9) });

            List<ComboBoxKeyValuePair<string, string>> options = new List<ComboBoxKeyValuePair<string, string>>();
            object[] all = SecurePost.GetTicketTermOptions();
            options.Add((ComboBoxKeyValuePair<string, string>)all[0]);
            options.Add((ComboBoxKeyValuePair<string, string>)all[1]);
            if (ccType == "Service Central")
            {
                if (!DalvoNo.Settings.DisableTwelveMonths)
                    options.Add(SecurePost.GetServiceCentral12TicketTerms());
            }
            else
            {
                if (!DalvoNo.Settings.DisableNineMonths)
                    options.Add(SecurePost.GetBrimera9TicketTerms());
                if (!DalvoNo.Settings.DisableTwelveMonths)
                    options.Add(SecurePost.GetBrimera12TicketTerms());
            }
            foreach (ComboBoxKeyValuePair<string, string> option in options)
            {
                RadioButton radio = new RadioButton { Text = option.Value, AutoSize = true };
                radio.CheckedChanged += (sender, e) => _ok.Enabled = true;
                _terms.Add(new KeyValuePair<RadioButton, string>(radio, option.Key));
                flow.Controls.Add(radio);
            }

            _ok = new Button { Text = "OK", DialogResult = DialogResult.OK, AutoSize = true, MinimumSize = new Size(75, 23), Enabled = false };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(75, 23) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(3, 12, 3, 3) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(_ok);
            flow.Controls.Add(buttons);

            Controls.Add(flow);
            AcceptButton = _ok;
            CancelButton = cancel;
            ResumeLayout(false);
        }

        /// <summary>The code of the chosen terms ("0001", "0060", "0090" or "0012"); null when none was chosen.</summary>
        public string TicketTerms
        {
            get
            {
                foreach (KeyValuePair<RadioButton, string> term in _terms)
                    if (term.Key.Checked)
                        return term.Value;
                return null;
            }
        }
    }
}
