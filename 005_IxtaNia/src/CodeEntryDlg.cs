using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks for one code (e.g. an override PIN) with the caller's title, field label and prompt.
    /// OK with an empty entry shows the caller's empty-entry message and stays open. The entry is
    /// in Code; it stays empty when the dialog is cancelled, which is how callers tell the two
    /// apart.
    /// </summary>
    internal partial class CodeEntryDlg : Form
    {
        private readonly string _emptyError;

        public string Code { get; private set; } = string.Empty;

        public CodeEntryDlg(string title, string label, string prompt, string emptyError)
        {
            _emptyError = emptyError;

            InitializeComponent();
            Shown += CodeEntryDlg_Shown;

            Text = title;
            lblField.Text = label;
            lblPrompt.Text = prompt;
        }

        private void CodeEntryDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
            txtCode.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtCode.Text))
            {
                errors.SetError(txtCode, _emptyError);
                txtCode.Focus();
                return;
            }
            errors.SetError(txtCode, null);
            Code = txtCode.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
