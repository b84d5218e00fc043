using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks for the supervisor's override PIN that a stand-alone credit needs. OK with a PIN
    /// returns DialogResult.OK and the PIN in OverridePIN; Cancel leaves OverridePIN empty.
    /// </summary>
    internal partial class OverridePINPrompt : Form
    {
        public string OverridePIN { get; private set; } = string.Empty;

        public OverridePINPrompt()
        {
            InitializeComponent();
            Shown += OverridePINPrompt_Shown;
        }

        private void OverridePINPrompt_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
            txtOverridePIN.Focus();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txtOverridePIN.Text))
            {
                errors.SetError(txtOverridePIN, "This field is required.");
                txtOverridePIN.Focus();
                return;
            }
            errors.SetError(txtOverridePIN, null);
            OverridePIN = txtOverridePIN.Text;
            DialogResult = DialogResult.OK;
        }
    }
}
