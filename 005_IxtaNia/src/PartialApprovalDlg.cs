using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks whether to keep a partial approval: the card covered only part of the amount asked.
    /// Accept returns DialogResult.OK (the caller then collects the rest); Void returns
    /// DialogResult.Cancel and the caller voids the partial payment.
    /// </summary>
    internal partial class PartialApprovalDlg : Form
    {
        public PartialApprovalDlg(decimal amount, decimal partialAmount, string accountType)
        {
            InitializeComponent();
            Shown += PartialApprovalDlg_Shown;

            string card = string.IsNullOrEmpty(accountType) ? "this card" : "this " + accountType + " card";
            txtDetails.Text = string.Format("Only {0:C} of the {1:C} requested was approved on {2}.\r\n\r\n"
                + "Accept {0:C} and collect the remaining {3:C} with another payment, or void it?",
                partialAmount, amount, card, amount - partialAmount);
        }

        private void PartialApprovalDlg_Shown(object sender, EventArgs e)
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
