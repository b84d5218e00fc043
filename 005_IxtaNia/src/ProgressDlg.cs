using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// A modal "please wait" window with a running progress bar and no buttons. The caller shows
    /// it with ShowDialog while a web call runs and closes it with Close when the call returns;
    /// the same instance can be shown again afterwards (Close on a modal form only hides it).
    /// The title (Text) says what is being waited for.
    /// </summary>
    internal partial class ProgressDlg : Form
    {
        public ProgressDlg()
        {
            InitializeComponent();
            Shown += ProgressDlg_Shown;

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }
        }

        public ProgressDlg(string message)
            : this()
        {
            lblMessage.Text = message;
        }

        private void ProgressDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
