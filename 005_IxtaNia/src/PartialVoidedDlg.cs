using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Shown after a partial approval was turned down and voided. Retry returns DialogResult.OK
    /// (the caller clears the card for another payment of the full amount); Close returns
    /// DialogResult.Cancel and the caller ends with the void's result.
    /// </summary>
    internal partial class PartialVoidedDlg : Form
    {
        public PartialVoidedDlg()
        {
            InitializeComponent();
            Shown += PartialVoidedDlg_Shown;

            txtDetails.Text = "The partially approved payment has been voided; nothing was charged to this card.\r\n\r\n"
                + "Retry the full amount with another payment?";
        }

        private void PartialVoidedDlg_Shown(object sender, EventArgs e)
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
