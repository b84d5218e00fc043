/*
 * Shows a fixed dialog with one column of credit-application buttons and reports which one was
 * clicked. Every button shares one click handler that stores the button's Tag as the selection and
 * closes the dialog. The constructor wires events and applies placement settings. It then hides
 * buttons: first the four later ones when tier1Only is set, then any whose application the
 * configuration check rejects. After hiding, it shrinks the table's row count and the table and
 * form heights. Load fills the version label, and Shown brings the window forward.
 */
using System;

namespace IxtaNia {
	internal partial class CreditAppSelectorDlg : System.Windows.Forms.Form {
		/// <summary>
		/// The Tag of the clicked button, e.g. "AMFF" for the JalnoLio button. It stays null
		/// if the dialog closes without a choice.
		/// </summary>
		public string CreditAppSelection { get; private set; }

		public CreditAppSelectorDlg ( bool tier1Only = false ) {
			InitializeComponent();
			this.Icon = Properties.Resources.DraviLio;
			this.Load += this.CreditAppSelectorDlg_Load;
			this.Shown += this.CreditAppSelectorDlg_Shown;

			this.btnGEMY.Click += this.CreditAppButton_Click;
			this.btnLORVALIN.Click += this.CreditAppButton_Click;
			this.btnQUASADEX.Click += this.CreditAppButton_Click;
			this.btnFENVETO.Click += this.CreditAppButton_Click;
			this.btnEZPY.Click += this.CreditAppButton_Click;
			this.btnGDYR.Click += this.CreditAppButton_Click;
			this.btnSERV.Click += this.CreditAppButton_Click;
			this.btnACMA.Click += this.CreditAppButton_Click;

			if( QuataTra.Parameters.CenterScreen ) {
				this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			}
			if( QuataTra.Parameters.TopMost ) {
				this.TopLevel = true;
				this.TopMost = true;
			}

			if( tier1Only ) {
				this.btnQUASADEX.Hide();
				this.btnFENVETO.Hide();
				this.btnEZPY.Hide();
				this.btnACMA.Hide();

				this.tableCreditApps.RowCount -= 3;
				// Row height is taken from one button. With the designer's 23-pixel buttons this
				// is 69, so the table drops from 194 to 125 pixels.
				var hidHeight = btnLORVALIN.Height * 3;
				this.tableCreditApps.Height -= hidHeight;
				this.Height -= hidHeight;
			}

			// Must run after the tier-one block, because it relies on tier1Only to skip the
			// buttons that block already hid.
			this.HideNonConfiguredApps(tier1Only);
		}

		private void HideNonConfiguredApps ( bool tier1Only ) {
			try {
				// Heights are summed here and applied once at the end; if any check throws, the
				// error is logged and the later checks and the resize do not run.
				int hidHeight = 0;
				int btnHeight = btnLORVALIN.Height;
				if(! CreditFacility.CreditAppUtil.IsCreditAppAllowed("LORVALIN")) {
					this.btnLORVALIN.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				if( ! CreditFacility.CreditAppUtil.IsCreditAppAllowed("GDYR") ) {
					this.btnGDYR.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				if(! CreditFacility.CreditAppUtil.IsCreditAppAllowed("SERV")) {
					this.btnSERV.Hide();
					hidHeight += this.btnSERV.Height;
					this.tableCreditApps.RowCount--;
				}

				if(! CreditFacility.CreditAppUtil.IsCreditAppAllowed("GEMY")) {
					this.btnGEMY.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				// Guarded by tier1Only so these buttons are not hidden and subtracted a second
				// time.
				if( ! tier1Only && ! CreditFacility.CreditAppUtil.IsCreditAppAllowed("CFSS")) {
					this.btnQUASADEX.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				if( ! tier1Only && ! CreditFacility.CreditAppUtil.IsCreditAppAllowed("AMFF") ) {
					this.btnFENVETO.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				if( ! tier1Only && ! CreditFacility.CreditAppUtil.IsCreditAppAllowed("EZPY")) {
					this.btnEZPY.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}
				if( ! tier1Only && ! CreditFacility.CreditAppUtil.IsCreditAppAllowed("ACMA") ) {
					this.btnACMA.Hide();
					hidHeight += btnHeight;
					this.tableCreditApps.RowCount--;
				}

				this.tableCreditApps.Height -= hidHeight;
				this.Height -= hidHeight;
			} catch( Exception ex ) {
				Logger.Error("Error occurred obtaining configured credit applications: " + ex.Message);
			}
		}


		private void CreditAppSelectorDlg_Load ( object sender, EventArgs e ) {
			lblVersion.Text = DalvoNo.Version.ToString();
		}
		private void CreditAppSelectorDlg_Shown ( object sender, EventArgs e ) {
			// Runs on Shown, when the window handle exists and the form is visible.
			PInvoke.SetForegroundWindow(this.Handle);
		}

		private void CreditAppButton_Click ( object sender, EventArgs e ) {
			// A sender that is not a Button still closes the dialog but leaves the selection
			// unchanged.
			if (sender != null && sender is System.Windows.Forms.Button) {
				CreditAppSelection = (string)((System.Windows.Forms.Button)sender).Tag;
			}
			this.Close();
		}

	}
}
