using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Shown after the gateway approved a chip payment that the card then declined, so the payment
    /// was voided. Retry returns DialogResult.OK (the caller clears the card and waits for another
    /// one); Close returns DialogResult.Cancel and the caller ends with the voided result.
    /// </summary>
    internal partial class EmvVoidedDlg : Form
    {
        public EmvVoidedDlg()
        {
            InitializeComponent();
            Shown += EmvVoidedDlg_Shown;

            txtDetails.Text = "The payment was approved, but the card declined it when the approval was sent back "
                + "to the chip, so the payment has been voided and nothing was charged.\r\n\r\n"
                + "Retry with another payment?";
        }

        private void EmvVoidedDlg_Shown(object sender, EventArgs e)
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
