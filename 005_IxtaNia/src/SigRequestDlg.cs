using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// For pads that capture on demand (the customer signs on the device itself): sends the
    /// prompt to the pad, starts the capture and waits until the operator says the customer has
    /// signed. Done returns DialogResult.OK with the capture still open, so the caller can end it
    /// and read the image; Cancel ends the capture. Clear restarts it. With creditAgreement the
    /// card-agreement line is shown with the prompt.
    /// </summary>
    internal partial class SigRequestDlg : Form
    {
        private readonly SignaturePadMgr _signaturePadMgr;
        private readonly string _prompt;

        public SigRequestDlg(SignaturePadMgr signaturePadMgr, string prompt, bool creditAgreement = false)
        {
            _signaturePadMgr = signaturePadMgr;
            _prompt = prompt;

            InitializeComponent();
            Shown += SigRequestDlg_Shown;
            FormClosing += SigRequestDlg_FormClosing;

            if (!string.IsNullOrEmpty(prompt))
            {
                lblPrompt.Text = "Prompt on the pad: \"" + prompt + "\"";
            }
            else
            {
                lblPrompt.Hide();
            }
            lblAgreement.Visible = creditAgreement;

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        private void SigRequestDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
            StartCapture();
        }

        private void StartCapture()
        {
            SignaturePadPanel panel = _signaturePadMgr.SignaturePadPanel;
            if (panel == null)
            {
                MessageBox.Show(this, "A signature pad is not available.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.Cancel;
                return;
            }

            if (panel is SignaturePadPanel2)
            {
                ((SignaturePadPanel2)panel).SignaturePrompt = _prompt;
            }
            panel.Clear();
            // Lets queued messages through first; some pads do not start while messages wait.
            Application.DoEvents();
            panel.BeginCapture();
        }

        private void SigRequestDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK && _signaturePadMgr.SignaturePadPanel != null)
            {
                _signaturePadMgr.SignaturePadPanel.EndCapture();
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (_signaturePadMgr.SignaturePadPanel != null)
            {
                _signaturePadMgr.SignaturePadPanel.EndCapture();
            }
            StartCapture();
        }
    }
}
