/*
 * Shows a pending application's confirmation number in a read-only field; OK closes it.
 */
using System.Windows.Forms;

namespace IxtaNia.Callaria
{
    internal partial class CreditAppPendingDlg : Form
    {
        public CreditAppPendingDlg(string confNum)
        {
            InitializeComponent();
            txtConfNum.Text = confNum;
        }
    }
}
