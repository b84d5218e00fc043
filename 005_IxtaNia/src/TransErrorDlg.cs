using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Reports a transaction that could not be completed (no answer, or an error answer) with the
    /// error text. Retry returns DialogResult.Retry so the caller keeps its form open for another
    /// attempt; Cancel returns DialogResult.Cancel.
    /// </summary>
    internal partial class TransErrorDlg : Form
    {
        public TransErrorDlg(string title, string errorDetail)
        {
            InitializeComponent();
            Shown += TransErrorDlg_Shown;

            Text = title;
            txtDetails.Text = errorDetail ?? string.Empty;
            txtDetails.SelectionStart = 0;
        }

        private void TransErrorDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }
    }
}
