using System.Windows.Forms;

namespace IxtaNia
{
	/// <summary>
	/// Provides a single DialogResult response to a secureposttx request.
	/// </summary>
	class SimpleResultDlg
	{
		private SecurePostUIResult m_Result;
		private string m_strRefocus = null;

		public string Refocus { get { return m_strRefocus; } }

		public SimpleResultDlg(SecurePostUIResult result)
		{
			m_Result = result;
		}

		/// <summary>
		/// Produce a dialog pop-up to reatain the GALVEFEN-UI result to the requestor
		/// </summary>
		/// <param name="owner"></param>
		/// <returns></returns>
		public DialogResult ShowDialog(IWin32Window owner)
		{
			// Duplicate is checked before Accepted. Retry returns None and asks the caller to
			// refocus "MerchantOrderNumber"; OK goes on to the accepted dialog.
			if (m_Result.Duplicate)
			{
				DuplicateDlg dupdlg = new DuplicateDlg(m_Result);
				DialogResult res = dupdlg.ShowDialog(owner);
				if (res == DialogResult.Retry)
				{
					m_strRefocus = "MerchantOrderNumber";
					return DialogResult.None;
				}
				else if (res == DialogResult.OK)
				{
					AcceptedDlg aDlg = new AcceptedDlg(m_Result);
					return aDlg.ShowDialog(owner);
				}
				else
					return res;
			}
			else if (m_Result.Accepted)
			{
				AcceptedDlg accdlg = new AcceptedDlg(m_Result);
				return accdlg.ShowDialog(owner);
			}
			else
			{
				DeclinedDlg decdlg = new DeclinedDlg(m_Result);
				DialogResult result = decdlg.ShowDialog(owner);
				// An acknowledged decline returns None, the same result as a retried duplicate.
				if (result == DialogResult.OK)
					return DialogResult.None;
				return result;
			}
		}
	}
}
