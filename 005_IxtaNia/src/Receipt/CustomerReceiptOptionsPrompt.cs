/*
 * Lets the user choose email, print, or both for a receipt, and passes the choice through
 * EmailReceipt and PrintReceipt. The caller sets these and ReceiptRequired before showing the
 * form; Load copies them into the check boxes, and FormClosing copies the boxes back on any close.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia.Receipt
{
	internal partial class CustomerReceiptOptionsPrompt : Form
	{
		public bool EmailReceipt { get; set; }
		public bool PrintReceipt { get; set; }
		public bool ReceiptRequired { get; set; }

		/// <summary>
		/// Becomes true on Shown; the Checked assignments in Load raise CheckedChanged, and this
		/// flag keeps the warning from appearing then.
		/// </summary>
		bool _shown;

		public CustomerReceiptOptionsPrompt()
		{
			InitializeComponent();
		}

		private void CustomerReceiptOptionsPrompt_Load(object sender, EventArgs e)
		{
			if (ReceiptRequired)
			{
				EmailReceipt = PrintReceipt = true;
				btnCancel.Hide();
				ControlBox = false;
				CancelButton = null;
			}
			chkEmailReceipt.Checked = EmailReceipt;
			chkPrintReceipt.Checked = PrintReceipt;
		}

		private void CustomerReceiptOptionsPrompt_Shown(object sender, EventArgs e)
		{
			_shown = true;  // Prevent pop-up on load of error message
		}

		private void CustomerReceiptOptionsPrompt_FormClosing(object sender, FormClosingEventArgs e)
		{
			EmailReceipt = chkEmailReceipt.Checked;
			PrintReceipt = chkPrintReceipt.Checked;
			if (ReceiptRequired && !EmailReceipt && !PrintReceipt)
			{
				// This case should not occur, since unchecking both options is prevented
				PrintReceipt = true;
			}
		}

		private void ReceiptOption_CheckedChanged(object sender, EventArgs e)
		{
			if (_shown && ReceiptRequired && !chkEmailReceipt.Checked && !chkPrintReceipt.Checked)
			{
				MessageBox.Show(this, "At least one option must be checked.", "Receipt Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				(sender as CheckBox ?? chkPrintReceipt).Checked = true;
			}
		}
	}
}
