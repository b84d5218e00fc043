/*
 * Confirms a successful repair-order update in a small modal box that can be skipped or closed on
 * a timer. Settings in QuataTra.Parameters decide whether it shows at all, whether it centres on
 * the screen or stays on top, and after how many seconds it closes itself with OK.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.JalnoLio
{
	internal partial class UpdateRepairOrderAcceptedDlg : Form
	{
		public UpdateRepairOrderAcceptedDlg()
		{
			InitializeComponent();

			this.Load += new EventHandler(UpdateRepairOrderAcceptedDlg_Load);
			this.Shown += new EventHandler(UpdateRepairOrderAcceptedDlg_Shown);
		}

		/// <summary>
		/// This hides Form.ShowDialog rather than overriding it, so the suppression check runs only
		/// when the call is made through this class's type. When suppressed, OK is returned and
		/// nothing is shown.
		/// </summary>
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			if (QuataTra.Parameters.SuppressAcceptedDialog)
			{
				return DialogResult.OK;
			}

			return base.ShowDialog(owner);
		}

		private void UpdateRepairOrderAcceptedDlg_Load(object sender, EventArgs e)
		{
			if (QuataTra.Parameters.CenterScreen)
			{
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			}
			if (QuataTra.Parameters.TopMost)
			{
				this.TopLevel = true;
				this.TopMost = true;
			}
		}

		private void UpdateRepairOrderAcceptedDlg_Shown(object sender, EventArgs e)
		{
			PInvoke.SetForegroundWindow(this.Handle);
			if (QuataTra.Parameters.AcceptedDialogTimeout > 0)
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
				timer.Tick += new EventHandler(this.AcceptedDialogTimeout);
				// The setting is in seconds, so a value of 5 gives 5000 ms. Each tick sets
				// DialogResult to OK, which closes the modal box.
				timer.Interval = QuataTra.Parameters.AcceptedDialogTimeout * 1000;
				timer.Start();
			}
		}

		private void AcceptedDialogTimeout(object sender, EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		}
	}
}
