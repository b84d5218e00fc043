/*
 * Loads receipt and printing options from QuataTra.Parameters and DalvoNo.Settings into the
 * panel's controls, lets the user edit them or fill the merchant fields from a GwMerchantInfo, and
 * writes them back. Init runs once from the constructor. UpdateParameters copies the control
 * values into QuataTra.Parameters and returns them as one string of "/Name:value" pairs. The
 * default printer is handled apart: the Select button writes it to DalvoNo.Settings at once, and
 * UpdateParameters never touches it.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
	internal partial class ReceiptPanel : UserControl, IConfigPanel
	{
		/// <summary>
		/// Set from the constructor argument and returned by GetName.
		/// </summary>
		private string _name;

		public ReceiptPanel(string Name)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			_name = Name;
			Init();
		}

		private void Init()
		{
			txtMerchantName.Text = QuataTra.Parameters.MerchantName;
			txtMerchantAddress.Text = QuataTra.Parameters.MerchantAddress;
			txtMerchantCity.Text = QuataTra.Parameters.MerchantCityStateZip;
			txtMerchantPh.Text = QuataTra.Parameters.MerchantPhone;
			txtReceiptText.Text = QuataTra.Parameters.ReceiptText;
			chkPromptCustomerReceipt.Checked = QuataTra.Parameters.PromptCustomerReceipt;
			// Disabled while SupportsOptCashDiscount is true, yet its stored value is still loaded
			// here and saved by UpdateParameters.
			chkPromptCustomerReceipt.Enabled = !DalvoNo.Settings.SupportsOptCashDiscount;
			// txtCopies has a minimum of 1, so a stored 0 or negative count is shown as 1.
			if (QuataTra.Parameters.ReceiptCopies < 1)
			{
				txtCopies.Value = 1;
			}
			else
			{
				txtCopies.Value = QuataTra.Parameters.ReceiptCopies;
			}
			chkAutoPrintReceipt.Checked = QuataTra.Parameters.AutoPrintReceipt;
			txtDefaultPrinter.Text = DalvoNo.Settings.DefaultReceiptPrinter;
			chkCopies2.Checked = QuataTra.Parameters.ReceiptCopies2;
		}

		public void UpdateReceiptInfo(GwMerchantInfo merchantInfo)
		{
			txtMerchantName.Text = merchantInfo.Name;

			// Example: "12 Main St" and "Suite 4" give "12 Main St, Suite 4"; if Address1 is
			// empty, Address2 is used as it is, even when empty.
			if (!string.IsNullOrEmpty(merchantInfo.Address1) && !string.IsNullOrEmpty(merchantInfo.Address2))
			{
				txtMerchantAddress.Text = string.Format("{0}, {1}", merchantInfo.Address1, merchantInfo.Address2);
			}
			else if (!string.IsNullOrEmpty(merchantInfo.Address1))
			{
				txtMerchantAddress.Text = merchantInfo.Address1;
			}
			else
			{
				txtMerchantAddress.Text = merchantInfo.Address2;
			}

			// City, State and Zip give "Springfield, IL 62701"; Zip is added only when both City
			// and State are set. City alone drops State and Zip, and with no City only Zip is
			// kept.
			if (!string.IsNullOrEmpty(merchantInfo.City) && !string.IsNullOrEmpty(merchantInfo.State))
			{
				txtMerchantCity.Text = string.Format("{0}, {1}", merchantInfo.City, merchantInfo.State);

				if (!string.IsNullOrEmpty(merchantInfo.Zip))
				{
					txtMerchantCity.Text += " " + merchantInfo.Zip;
				}
			}
			else if (!string.IsNullOrEmpty(merchantInfo.City))
			{
				txtMerchantCity.Text = merchantInfo.City;
			}
			else
			{
				txtMerchantCity.Text = merchantInfo.Zip;
			}

			txtMerchantPh.Text = merchantInfo.Phone;
		}

		public void MerchantUpdated()
		{
			// Re-reads the cash-discount flag after the merchant settings change.
			chkPromptCustomerReceipt.Enabled = !DalvoNo.Settings.SupportsOptCashDiscount;
		}

		#region IConfigPanel Members

		public string PerformValidation()
		{
			// No checks; an empty string means the panel is valid.
			return string.Empty;
		}

		public string UpdateParameters()
		{
			// Text fields are trimmed before they are stored.
			QuataTra.Parameters.MerchantName = txtMerchantName.Text.Trim();
			QuataTra.Parameters.MerchantAddress = txtMerchantAddress.Text.Trim();
			QuataTra.Parameters.MerchantCityStateZip = txtMerchantCity.Text.Trim();
			QuataTra.Parameters.MerchantPhone = txtMerchantPh.Text.Trim();
			QuataTra.Parameters.ReceiptText = txtReceiptText.Text.Trim();
			QuataTra.Parameters.PromptCustomerReceipt = chkPromptCustomerReceipt.Checked;
			// The spinner holds 1 to 10, so the cast to short cannot overflow.
			QuataTra.Parameters.ReceiptCopies = (short)txtCopies.Value;
			QuataTra.Parameters.ReceiptCopies2 = chkCopies2.Checked;
			QuataTra.Parameters.AutoPrintReceipt = chkAutoPrintReceipt.Checked;

			return GenerateResultsParams();
		}

		/// <summary>
		/// Example: "/MerchantName:Acme/.../ReceiptText:Thanks/AutoPrintReceipt:1".
		/// PromptCustomerReceipt and ReceiptCopies2 appear only when true, while AutoPrintReceipt
		/// always appears, as 1 or 0.
		/// </summary>
		private string GenerateResultsParams()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();

			sb.Append("/MerchantName:").Append(QuataTra.Parameters.MerchantName);
			sb.Append("/MerchantAddress:").Append(QuataTra.Parameters.MerchantAddress);
			sb.Append("/MerchantCityStateZip:").Append(QuataTra.Parameters.MerchantCityStateZip);
			sb.Append("/MerchantPhone:").Append(QuataTra.Parameters.MerchantPhone);
			sb.Append("/ReceiptCopies:").Append(QuataTra.Parameters.ReceiptCopies.ToString());
			sb.Append("/ReceiptText:").Append(QuataTra.Parameters.ReceiptText);
			if (chkPromptCustomerReceipt.Checked)
			{
				sb.Append("/PromptCustomerReceipt:1");
			}
			if (QuataTra.Parameters.ReceiptCopies2)
			{
				sb.Append("/ReceiptCopies2:1");
			}

			sb.Append("/AutoPrintReceipt:").Append(QuataTra.Parameters.AutoPrintReceipt ? "1" : "0");
			return sb.ToString();
		}

        #endregion

        private void btnDefaultPrinter_Click(object sender, EventArgs e)
        {
	        PrintDialog pdlg = new PrintDialog();
            pdlg.AllowCurrentPage = false;
            pdlg.AllowPrintToFile = false;
            pdlg.AllowSelection = false;
            pdlg.AllowSomePages = false;
            pdlg.ShowHelp = false;
            
            try
            {
                // Preselects the saved printer in the dialog when there is one.
                if (!string.IsNullOrEmpty(DalvoNo.Settings.DefaultReceiptPrinter))
                {
                    pdlg.PrinterSettings.PrinterName = DalvoNo.Settings.DefaultReceiptPrinter;
                }
                
                if (pdlg.ShowDialog(this) == DialogResult.OK)
                {
                    // The chained assignment puts the chosen name into both the setting and the
                    // text box.
                    DalvoNo.Settings.DefaultReceiptPrinter = txtDefaultPrinter.Text = pdlg.PrinterSettings.PrinterName;
                }
            }
            catch (Exception ex)
            {
                // On any exception both the setting and the text box are cleared, and the error is
                // logged.
                DalvoNo.Settings.DefaultReceiptPrinter = txtDefaultPrinter.Text = null;
                Logger.Error("Error selecting default printer:");
                Logger.Error(ex);
            }
        }

        public string GetName()
        {
            return this._name;
        }
    }
}
