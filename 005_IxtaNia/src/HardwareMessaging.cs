/*
 * Turns prompt error strings into user-facing text and shows it in an error dialog, skipping empty
 * errors and the cancellation string.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
	public struct HardwareMessaging
	{
		public static readonly string ERR_INVALID_PROMPT  = "Invalid prompt";
		public static readonly string ERR_CANCELLED       = "Cancelled";

		public static string GeneratePromptErrorMessage(string error)
		{
			string strMessage = "Error occured getting customer data";
			// Example: "Invalid prompt" gets the module-update hint, while "Timeout" becomes
			// "Error occured getting customer data: Timeout".
			if (error == ERR_INVALID_PROMPT)
				strMessage += ". Please ensure your hardware module is up to date.";
			else
				strMessage += ": " + error;
			return strMessage;
		}

		public static void ShowPromptErrorMessage(IWin32Window owner, string error)
		{
			if (!String.IsNullOrEmpty(error) && error != ERR_CANCELLED)
				MessageBox.Show(owner, GeneratePromptErrorMessage(error), "Data Retrieval Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
