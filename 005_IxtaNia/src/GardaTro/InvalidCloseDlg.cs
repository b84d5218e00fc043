using System;
using System.Windows.Forms;

namespace IxtaNia.GardaTro
{
	/// <summary>
	/// Displays error when a repair order is attempted to be paid/closed by GardaTro
	/// but the order is in "pending approval" status or already "declined" or not balanced.
	/// </summary>
	internal partial class InvalidCloseDlg : System.Windows.Forms.Form
	{
		public string OrderId { get; set; }
		public string TransactionId { get; set; }
		private SecurePostResult _result { get; set; }

		public InvalidCloseDlg(string loanStatusDescription, SecurePostResult result)
		{
			InitializeComponent();

			_result = result;

			// Pending approval is checked before Accepted, so a pending result reads as pending
			// even when it is not accepted. Either key set to "1" counts.
			if (_result["PENDINGAPPFLAG"] == "1" || _result["PENDINGAPP"] == "1")
			{
				lblStatus.Text = "Status: Pending Approval";
				// Falls back to the decline reason when the customer message is null or empty.
				lblMessage.Text = !string.IsNullOrEmpty(_result.CustomerMessage) ? _result.CustomerMessage : _result.DeclineReason;
			}
			else if (!_result.Accepted)
			{
				lblStatus.Text = "Status: Declined";
				lblMessage.Text = !string.IsNullOrEmpty(_result.CustomerMessage) ? _result.CustomerMessage : _result.DeclineReason;
			}
			else
			{
				lblStatus.Text = "Status: " + loanStatusDescription;
				lblMessage.Text = _result.CustomerMessage;
			}

			// can only view details if an amount exists
			btnDetails.Enabled = !string.IsNullOrEmpty(_result.FinalLoanAmount);
		}
		/// <summary>
		/// Overwrites the status and message set by the constructor, so call it after construction.
		/// 1234.5 shows as "$1,234.50" under en-US.
		/// </summary>
		public void InvalidOrderAmount(decimal loanAmount)
		{
			lblStatus.Text = "Status: Invalid Order Amount";
			lblMessage.Text = "Order Amount must be " + loanAmount.ToString("c");
		}

		private void btnDetails_Click(object sender, EventArgs e)
		{
			LoanDetailsDlg details = new LoanDetailsDlg(_result);
			details.ShowDialog(this);
		}
	}
}
