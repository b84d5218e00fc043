using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Confirms an accepted partial payment and the balance still due. Pay Balance returns
    /// DialogResult.Yes (the caller starts another payment for the balance); Done returns
    /// DialogResult.No and the caller closes with the partial result.
    /// </summary>
    internal partial class PartialAcceptedDlg : Form
    {
        public PartialAcceptedDlg(decimal amount, decimal partialAmount, SecurePostUIResult result)
        {
            InitializeComponent();
            Shown += PartialAcceptedDlg_Shown;

            string details = string.Format("Amount due: {0:C}\r\nApproved: {1:C}", amount, partialAmount);
            if (!string.IsNullOrEmpty(result.ApprovalCode))
            {
                details += "\r\nApproval code: " + result.ApprovalCode;
            }
            details += string.Format("\r\nRemaining balance: {0:C}\r\n\r\nCollect the remaining balance with another payment?", amount - partialAmount);
            txtDetails.Text = details;
        }

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so the suppression applies only
        /// through a PartialAcceptedDlg reference. When the host asked to suppress this dialog it is
        /// never shown and the caller gets No: the partial result goes back to the host, which
        /// collects the balance itself.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (QuataTra.Parameters.SuppressPartialAcceptedDialog)
            {
                DialogResult = DialogResult.No;
                return DialogResult;
            }
            return base.ShowDialog(owner);
        }

        private void PartialAcceptedDlg_Shown(object sender, EventArgs e)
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
