using System;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Asks the customer to agree to the credit card surcharge when the card reader cannot ask
    /// (keyed entry, a stored account, or no Ingenico reader). Accept returns DialogResult.OK;
    /// Decline returns DialogResult.Cancel. The caller sets OrderAmount (with tax) and
    /// SurchargeAmount before showing it; the total shown is their sum at two decimals.
    /// </summary>
    internal partial class SurchargeAuthorizeDlg : Form
    {
        public decimal OrderAmount { get; set; }

        public decimal SurchargeAmount { get; set; }

        public SurchargeAuthorizeDlg()
        {
            InitializeComponent();
            Load += SurchargeAuthorizeDlg_Load;
            Shown += SurchargeAuthorizeDlg_Shown;
        }

        private void SurchargeAuthorizeDlg_Load(object sender, EventArgs e)
        {
            decimal surcharge = decimal.Round(SurchargeAmount, 2);
            txtOrderAmount.Text = OrderAmount.ToString("C");
            txtSurcharge.Text = surcharge.ToString("C");
            txtTotal.Text = (OrderAmount + surcharge).ToString("C");
        }

        private void SurchargeAuthorizeDlg_Shown(object sender, EventArgs e)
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
