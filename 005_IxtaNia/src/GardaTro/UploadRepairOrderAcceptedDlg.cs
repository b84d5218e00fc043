using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace IxtaNia.GardaTro 
{
	/// <summary>
	/// Repair Order Uploaded Successfully Dialog
	/// </summary>
	internal partial class UploadRepairOrderAcceptedDlg : Form
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public UploadRepairOrderAcceptedDlg()
		{
			InitializeComponent();

			this.Load += new EventHandler(UploadRepairOrderAcceptedDlg_Load);
			this.Shown += new EventHandler(UploadRepairOrderAcceptedDlg_Shown);
		}

		/// <summary>
		/// Shows the dialog unless accepted dialogs are suppressed.
		/// </summary>
		/// <param name="owner">Parent Form</param>
		/// <returns></returns>
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			// When accepted dialogs are suppressed, the form is never shown and the caller gets
			// OK, as if the user had confirmed.
			if (QuataTra.Parameters.SuppressAcceptedDialog)
			{
				return DialogResult.OK;
			}
			return base.ShowDialog(owner);
		}

		/// <summary>
		/// Called when form has been created, but has not been displayed yet.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UploadRepairOrderAcceptedDlg_Load(object sender, EventArgs e)
		{
			if (QuataTra.Parameters.CenterScreen)
				StartPosition = FormStartPosition.CenterScreen;

			if (QuataTra.Parameters.TopMost)
			{
				TopLevel = true;
				TopMost = true;
			}
		}

		/// <summary>
		/// Called when form is displayed.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		void UploadRepairOrderAcceptedDlg_Shown(object sender, EventArgs e)
		{
			// The Shown event guarantees a window handle, so the dialog can be brought to the
			// front here.
			PInvoke.SetForegroundWindow(this.Handle);

			// Setup Timer
			if (QuataTra.Parameters.AcceptedDialogTimeout > 0)
			{
				Timer timer = new Timer();
				timer.Tick += new EventHandler(AcceptedDialogTimeout);
				// The timeout is in seconds. For example, 5 gives a 5000 ms interval. Zero or a
				// negative value means no timer is started.
				timer.Interval = QuataTra.Parameters.AcceptedDialogTimeout * 1000;
				timer.Start();
			}
		}

		/// <summary>
		/// Dialog Timeout function. Ends dialog after period of time.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AcceptedDialogTimeout(object sender, EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, just as pressing OK does.
			DialogResult = DialogResult.OK;
		}
	}
}
