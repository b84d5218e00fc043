using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// The applicant's agreements, made on screen when the terminal cannot ask for them: one box per
    /// agreement. Agreements whose text starts with "Optional" may stay unticked; Accept is enabled
    /// once every other one is ticked and closes with OK. The optional ones are, in order, the
    /// payment authorization (RecurringDebitsOptIn) and the consent to marketing communications
    /// (TCPAConsent), the same order the terminal reports them in.
    /// </summary>
    internal class AgreementsDlg : Form
    {
        private readonly List<CheckBox> _required = new List<CheckBox>();
        private readonly List<CheckBox> _optional = new List<CheckBox>();
        private readonly Button _accept;

        public AgreementsDlg(string[] options)
        {
            SuspendLayout();
            Text = "Agreements";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(9);

            FlowLayoutPanel flow = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, Dock = DockStyle.Fill };
            flow.Controls.Add(new Label { Text = "By clicking \"Accept\", I agree to the following:", AutoSize = true, Margin = new Padding(3, 3, 3, 9) });
            foreach (string option in options ?? new string[0])
            {
                CheckBox box = new CheckBox { Text = option, AutoSize = true };
                box.CheckedChanged += (sender, e) => UpdateAccept();
                if (option.StartsWith("Optional", StringComparison.OrdinalIgnoreCase))
                    _optional.Add(box);
                else
                    _required.Add(box);
                flow.Controls.Add(box);
            }

            _accept = new Button { Text = "Accept", DialogResult = DialogResult.OK, AutoSize = true, MinimumSize = new Size(75, 23), Enabled = false };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(75, 23) };
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(3, 12, 3, 3) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(_accept);
            flow.Controls.Add(buttons);

            Controls.Add(flow);
            AcceptButton = _accept;
            CancelButton = cancel;
            ResumeLayout(false);
        }

        /// <summary>The optional payment authorization (recurring debits) was ticked.</summary>
        public bool RecurringDebitsOptIn => _optional.Count > 0 && _optional[0].Checked;

        /// <summary>The optional consent to marketing communications was ticked.</summary>
        public bool TCPAConsent => _optional.Count > 1 && _optional[1].Checked;

        private void UpdateAccept()
        {
            _accept.Enabled = _required.TrueForAll(box => box.Checked);
        }
    }
}
