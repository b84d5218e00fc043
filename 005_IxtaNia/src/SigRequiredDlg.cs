using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks for the customer's signature on the pad the caller's SignaturePadMgr has loaded. The
    /// pad's panel is moved into this dialog while it is open and taken out again when it closes
    /// (the caller puts it back where it belongs). Accept saves the signature as a BMP temp file,
    /// whose name is then in SigBmpFilename (empty when nothing was signed), and returns
    /// DialogResult.OK. With creditAgreement the card-agreement line is shown under the pad.
    /// </summary>
    internal partial class SigRequiredDlg : Form
    {
        private readonly SignaturePadMgr _signaturePadMgr;
        private SignaturePadPanel _padPanel;

        /// <summary>
        /// The saved signature (a BMP registered with TempFiles), or empty.
        /// </summary>
        public string SigBmpFilename { get; private set; } = string.Empty;

        public SigRequiredDlg(SignaturePadMgr signaturePadMgr, bool creditAgreement)
        {
            _signaturePadMgr = signaturePadMgr;

            InitializeComponent();
            Shown += SigRequiredDlg_Shown;
            FormClosing += SigRequiredDlg_FormClosing;

            if (!string.IsNullOrEmpty(QuataTra.Parameters.SignaturePrompt))
            {
                lblPrompt.Text = QuataTra.Parameters.SignaturePrompt;
            }
            lblAgreement.Visible = creditAgreement;

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        private void SigRequiredDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);

            // The pad panel takes the placeholder's place (for Mouse, CopyPanelAttributes creates it).
            SuspendLayout();
            _signaturePadMgr.CopyPanelAttributes(panelSignature);
            _padPanel = _signaturePadMgr.SignaturePadPanel;
            if (_padPanel != null)
            {
                tableForm.Controls.Remove(panelSignature);
                tableForm.Controls.Add(_padPanel, 0, 2);
                _padPanel.Visible = true;
            }
            ResumeLayout();

            if (_padPanel == null)
            {
                MessageBox.Show(this, "A signature pad is not available.", Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                DialogResult = DialogResult.Cancel;
                return;
            }

            // Lets queued messages through first; some pads do not start while messages wait.
            Application.DoEvents();
            _padPanel.BeginCapture();
        }

        /// <summary>
        /// The pad panel belongs to the caller's manager, so it is taken out before this form is
        /// disposed with its controls.
        /// </summary>
        private void SigRequiredDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_padPanel != null && tableForm.Controls.Contains(_padPanel))
            {
                if (DialogResult != DialogResult.OK)
                {
                    _padPanel.EndCapture();
                }
                tableForm.Controls.Remove(_padPanel);
                tableForm.Controls.Add(panelSignature, 0, 2);
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            if (_padPanel != null)
            {
                _padPanel.Clear();
                _padPanel.BeginCapture();
            }
        }

        private void btnAccept_Click(object sender, EventArgs e)
        {
            SigBmpFilename = string.Empty;
            if (_padPanel != null)
            {
                _padPanel.EndCapture();
                if (_padPanel.SignatureImage != null)
                {
                    // GetTempFileName creates an empty file; the image goes beside it under the
                    // same name plus the temp marker, and the empty file is deleted.
                    string tempFile = Path.GetTempFileName();
                    string bmpFile = tempFile + TempFiles.TempIdentifier + ".bmp";
                    using (Bitmap bmp = new Bitmap(_padPanel.SignatureImage))
                    {
                        bmp.Save(bmpFile, ImageFormat.Bmp);
                    }
                    TempFiles.Files.Add(bmpFile);
                    SigBmpFilename = bmpFile;
                    try
                    {
                        File.Delete(tempFile);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            DialogResult = DialogResult.OK;
        }
    }
}
