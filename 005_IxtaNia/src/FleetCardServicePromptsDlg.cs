/*
 * Shows editable fields for the fleet-card prompt values, filled from the card passed in and
 * relabelled for some card types. On Load, each of table rows 0–9 whose bit is clear in the card's
 * ServicePrompts mask is collapsed. When the mask is NONE, all of them are collapsed and a notice
 * is shown instead. Both the OK and Edit Line Items buttons run btnOK_Click, which copies the
 * trimmed text of each still-visible box into ServicePrompts under a fixed key for the caller to
 * read.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace IxtaNia
{
	partial class FleetCardServicePromptsDlg : Form
	{
		FleetCard m_FleetCard;

		// Gets
		public Dictionary<String, String> ServicePrompts { get { return m_ServicePrompts; } }

		/// <summary>
		/// Empty until a button runs btnOK_Click; hidden prompts get no entry.
		/// </summary>
		Dictionary<String, String> m_ServicePrompts = new System.Collections.Generic.Dictionary<string, string>();

		public FleetCardServicePromptsDlg(FleetCard fc)
			: base()
		{
			m_FleetCard = fc;

			InitializeComponent();

			// Set some labels with card specific terms
			switch (fc.CardType)
			{
				// Card types not listed keep the designer's label texts.
				case "Visa Fleet":
				case "MasterCard Fleet":
				case "Fleet One":
				case "FuelMan":
					{
						lblIDNumber.Text = "ID:";
						lblVehicleID.Text = "Vehicle ID:";
						lblDriverID.Text = "Driver ID:";
						break;
					}
				case "Voyager":
					{
						lblDriverID.Text = "ID:";
						break;
					}
			}

			// Populate the fields with any existing values
			txtDepartmentNum.Text = fc.DepartmentNumber;
			txtDLNum.Text = fc.DLNumber;
			txtDriverID.Text = fc.DriverID;
			txtIDNumber.Text = fc.IDNumber;
			txtJobNum.Text = fc.JobNumber;
			txtMiscNumericData.Text = fc.MiscNumericData;
			txtOdometer.Text = fc.OdometerReading;
			txtPONumber.Text = fc.PONumber;
			txtPurDevSeqNum.Text = fc.PurchaseDevSequenceNumber;
			txtVehicleID.Text = fc.VehicleID;

			// Rows are hidden in the Load handler, so the mask is applied when the form first
			// loads rather than here.
			this.Load += new EventHandler(FleetCardServicePromptsDlg_Load);

			// Hook up edit line item button to the OK button event handler
			btnEditLineItems.Click += new EventHandler(btnOK_Click);
		}

		/// <summary>
		/// Collapses one table row by making every cell's control invisible and giving the row an
		/// absolute height of zero. Each column of that row must hold a control, or
		/// GetControlFromPosition returns null and this throws.
		/// </summary>
		private void HideServicePromptRow(Int32 iRow)
		{
			for (int iCol = 0; iCol < tableServicePrompts.ColumnCount; iCol++)
			{
				tableServicePrompts.GetControlFromPosition(iCol, iRow).Visible = false;
			}
			tableServicePrompts.RowStyles[iRow].SizeType = SizeType.Absolute;
			tableServicePrompts.RowStyles[iRow].Height = 0;
		}

		private void FleetCardServicePromptsDlg_Load(object sender, EventArgs e)
		{
			if (m_FleetCard.ServicePrompts == (UInt16)FleetCard.ePrompt.NONE)
			{
				// Hide all the prompts
				lblNoPrompts.Show();

				// Rows 0 to 9 are the prompt rows; row 10 holds the notice and row 11 the buttons,
				// so those stay visible.
				for (int i = 0; i <= 9; i++)
				{
					HideServicePromptRow(i);
				}

				return;
			}

			this.SuspendLayout();

			// Each check maps one mask bit to a fixed designer row, so the row index must match
			// the layout. For example, a mask with only ODOMETER set leaves row 0 and hides rows 1
			// through 9.
			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.ODOMETER) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(0);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.ID_VEHICLE) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(1);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.ID_DRIVER) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(2);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.NUMBER_USER) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(3);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.ID_USER) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(4);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.ID_LICENSE) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(5);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.MISC_NUMBER_CUST_INFO) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(6);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.SIGN) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(7);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.PurchaseDevSequenceNumber) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(8);

			if ((m_FleetCard.ServicePrompts & (UInt16)FleetCard.ePrompt.PONumber) == (UInt16)FleetCard.ePrompt.NONE)
				HideServicePromptRow(9);

			this.ResumeLayout();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Visibility here reflects the rows hidden on Load, so only prompts the card asks for
			// are saved; repeat clicks overwrite the same keys.
			if (txtOdometer.Visible)
				m_ServicePrompts["OdometerReading"] = txtOdometer.Text.Trim();

			if (txtVehicleID.Visible)
				m_ServicePrompts["VehicleID"] = txtVehicleID.Text.Trim();

			if (txtDriverID.Visible)
				m_ServicePrompts["DriverID"] = txtDriverID.Text.Trim();

			if (txtDepartmentNum.Visible)
				m_ServicePrompts["DepartmentNumber"] = txtDepartmentNum.Text.Trim();

			if (txtJobNum.Visible)
				m_ServicePrompts["JobNumber"] = txtJobNum.Text.Trim();

			if (txtDLNum.Visible)
				m_ServicePrompts["DLNum"] = txtDLNum.Text.Trim();

			if (txtMiscNumericData.Visible)
				m_ServicePrompts["MiscNumericData"] = txtMiscNumericData.Text.Trim();

			if (txtIDNumber.Visible)
				m_ServicePrompts["IDNumber"] = txtIDNumber.Text.Trim();

			if (txtPurDevSeqNum.Visible)
				m_ServicePrompts["PurchaseDevSequenceNumber"] = txtPurDevSeqNum.Text.Trim();

			if (txtPONumber.Visible)
				m_ServicePrompts["PONumber"] = txtPONumber.Text.Trim();
		}
	}
}
