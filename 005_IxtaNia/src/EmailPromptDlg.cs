/*
 * Collects the applicant's e-mail address, either typed into the box or fetched from the card
 * reader's e-mail keypad. The constructor builds the layout; PromptTerminal runs from the Customer
 * Entry button, or once from the Shown handler when asked to. Ok_Click closes the dialog only
 * after validation and then leaves the validator's returned text in the box, so Email reads that
 * text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks for the applicant's e-mail address, where the terms or codes will be sent. The cashier
    /// types it, or, when the terminal has an e-mail keypad, the customer enters it there
    /// (Customer Entry). OK is taken only for a valid address; Email then holds it.
    /// </summary>
    internal class EmailPromptDlg : Form
    {
        /// <summary>Shown in the empty box; the callers treat it as no entry.</summary>
        public const string Placeholder = "Consumer Email Address";

        private readonly CardReaderMgr _cardReaderMgr;
        private readonly bool _promptTerminalOnShown;
        private readonly TextBox _email;
        private readonly Button _terminal;
        private readonly ErrorProvider _errors;

        /// <param name="promptTerminalOnShown">Start the terminal's e-mail keypad as soon as the dialog shows.</param>
        /// <param name="message">What the address is for.</param>
        /// <param name="email">The address known so far, or null.</param>
        public EmailPromptDlg(bool promptTerminalOnShown, CardReaderMgr cardReaderMgr, string message, string email)
        {
            // These must be set before TerminalEntry is read below, where it decides whether the
            // Customer Entry button is visible.
            _cardReaderMgr = cardReaderMgr;
            _promptTerminalOnShown = promptTerminalOnShown;

            SuspendLayout();
            Text = "Email Address";
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Padding = new Padding(9);
            _errors = new ErrorProvider { ContainerControl = this, BlinkStyle = ErrorBlinkStyle.NeverBlink };

            TableLayoutPanel table = new TableLayoutPanel { AutoSize = true, ColumnCount = 1, Dock = DockStyle.Fill };
            table.Controls.Add(new Label { Text = message ?? string.Empty, AutoSize = true, MaximumSize = new Size(320, 0), Margin = new Padding(3, 3, 3, 9) });
            // An empty or null address starts the box on the grey placeholder text; the Enter and
            // Leave handlers swap it out and back, so an untouched box still reads as the
            // placeholder.
            _email = new TextBox { Width = 300, Text = string.IsNullOrEmpty(email) ? Placeholder : email, ForeColor = string.IsNullOrEmpty(email) ? SystemColors.GrayText : SystemColors.WindowText };
            _email.Enter += (sender, e) => { if (_email.Text == Placeholder) { _email.Text = string.Empty; _email.ForeColor = SystemColors.WindowText; } };
            _email.Leave += (sender, e) => { if (string.IsNullOrEmpty(_email.Text)) { _email.Text = Placeholder; _email.ForeColor = SystemColors.GrayText; } };
            table.Controls.Add(_email);

            // OK has no DialogResult of its own, so Enter or a click with an invalid address
            // leaves the dialog open; only Ok_Click closes it.
            Button ok = new Button { Text = "OK", AutoSize = true, MinimumSize = new Size(75, 23) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, AutoSize = true, MinimumSize = new Size(75, 23) };
            _terminal = new Button { Text = "Customer Entry", AutoSize = true, MinimumSize = new Size(75, 23), Visible = TerminalEntry };
            ok.Click += Ok_Click;
            _terminal.Click += (sender, e) => PromptTerminal();
            // Right-to-left flow puts the first control added at the right edge: Cancel, then OK,
            // then Customer Entry.
            FlowLayoutPanel buttons = new FlowLayoutPanel { FlowDirection = FlowDirection.RightToLeft, AutoSize = true, Anchor = AnchorStyles.Right, Margin = new Padding(3, 12, 3, 3) };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            buttons.Controls.Add(_terminal);
            table.Controls.Add(buttons);

            Controls.Add(table);
            AcceptButton = ok;
            CancelButton = cancel;
            Shown += EmailPromptDlg_Shown;
            ResumeLayout(false);
        }

        /// <summary>The address entered; the placeholder text when none was.</summary>
        public string Email => _email.Text.Trim();

        /// <summary>
        /// False with no reader or when either capability is missing; then the keypad is never
        /// used.
        /// </summary>
        private bool TerminalEntry => _cardReaderMgr != null && _cardReaderMgr.SupportsIActionPerformer && _cardReaderMgr.SupportsCreditAppPrompts;

        private void EmailPromptDlg_Shown(object sender, EventArgs e)
        {
            // BeginInvoke posts the prompt to run after this handler returns, so the dialog is on
            // screen before the reader call starts.
            if (_promptTerminalOnShown && TerminalEntry)
                BeginInvoke(new Action(PromptTerminal));
        }

        private void PromptTerminal()
        {
            string error;
            Cursor = Cursors.WaitCursor;
            string email = _cardReaderMgr.PromptForEmail(out error);
            Cursor = Cursors.Default;
            // A reader error takes precedence and leaves the box unchanged; an empty address with
            // no error also changes nothing.
            if (!string.IsNullOrEmpty(error))
            {
                HardwareMessaging.ShowPromptErrorMessage(this, error);
            }
            else if (!string.IsNullOrEmpty(email))
            {
                _email.Text = email;
                // The box may still show the grey placeholder, so the colour is reset with the
                // text.
                _email.ForeColor = SystemColors.WindowText;
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            string msg;
            // The placeholder counts as no entry and is rejected before the validator is asked.
            if (Email == Placeholder || !Validation.ValidateEmail(Email, out msg))
            {
                _errors.SetError(_email, "Please enter a valid email address.");
                _email.Focus();
                return;
            }
            // Only a valid address gets here; the box then takes the string the validator returned
            // in msg.
            _email.Text = msg;
            _errors.SetError(_email, null);
            DialogResult = DialogResult.OK;
        }
    }
}
