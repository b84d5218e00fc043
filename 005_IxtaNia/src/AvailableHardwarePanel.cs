/*
 * Shows one downloadable add-on and installs it through AutoUpdater on click. BeginUpdate is
 * raised before each attempt, and EndUpdate only after an attempt that produced no error text.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
    internal partial class AvailableHardwarePanel : UserControl
    {
        private AvailableHardwareInfo m_AvailHardware;

        public event EventHandler BeginUpdate;

        public event EventHandler EndUpdate;

        public AvailableHardwarePanel(AvailableHardwareInfo hw)
        {
            m_AvailHardware = hw;

            BeginUpdate = null;
            EndUpdate = null;

            InitializeComponent();

            lblNewDeviceName.Text = hw.Name;
            lblDlSize.Text = hw.Size;
        }

        private void btnDownload_Click(object sender, EventArgs e)
        {
            if (BeginUpdate != null)
            {
                BeginUpdate(this, e);
            }

            Cursor = Cursors.WaitCursor;

            String strResult = null;

            // This blocks the UI thread while setup runs, for up to five minutes. Success is
            // judged by an empty strResult, not by the returned flag.
            AutoUpdater.Update(m_AvailHardware.Link, m_AvailHardware.Package, true, out strResult);

            Cursor = Cursors.Default;

            if (!String.IsNullOrEmpty(strResult))
            {
                if (MessageBox.Show(strResult, "Hardware Module Download Failure", MessageBoxButtons.RetryCancel, MessageBoxIcon.Error) == DialogResult.Retry)
                {
                    // Retry queues the handler again rather than calling it directly, so it runs
                    // after this one returns and raises BeginUpdate again.
                    btnDownload.BeginInvoke(new EventHandler(btnDownload_Click));
                }
            }
            else
            {
                if (EndUpdate != null)
                {
                    EndUpdate(this, e);
                }
            }
        }
    }
}
