/*
 * Reads the tab-separated ProductCodes resource, where each row holds a top-level tree-node index,
 * a three-character code and a name, and lines starting with '#' are skipped. One check looks a
 * code up and substitutes a default when nothing matches. Another rejects codes by a restriction
 * level. The tree fill hangs each row under the top-level TreeView node that its first column
 * names.
 */
using System;
using System.Windows.Forms;

namespace IxtaNia
{
	class FleetCardProductCodes
	{
		public static bool ValidateProductCode(ref string strProductCode, out string strProductName)
		{
			bool bValidCode = false;
			char[] pColumnDelimiters = { '\t' };
			char[] pLineDelimiters = { '\n', '\r' };

			strProductName = null;

			if (!string.IsNullOrEmpty(strProductCode)
				&& strProductCode.Length == 3)
			{
				// Splitting on both '\r' and '\n' with empty entries removed handles either line
				// ending and ensures strLine[0] exists.
				foreach (string strLine in Properties.Resources.ProductCodes.Split(pLineDelimiters, StringSplitOptions.RemoveEmptyEntries))
				{
					if (strLine[0] == '#')
						continue;

					// A limit of three keeps any further tabs inside the name column; rows with
					// fewer than three columns are ignored.
					string[] pColumns = strLine.Split(pColumnDelimiters, 3);

					if (pColumns.Length == 3)
					{
						if (strProductCode == pColumns[1])
						{
							bValidCode = true;
							strProductName = pColumns[2];
							break;
						}
					}
				}
			}

			// if there's no match, default to "Repairs", which should always be allowed
			if (!bValidCode)
			{
				strProductCode = "133";
				strProductName = "Repairs";
			}

			// The ref code is overwritten with the default, yet false is still returned, so
			// callers can tell a substitution happened.
			return bValidCode;
		}

		public static bool ValidateProductCode(Int16 nRestrictions, String strProductCode)
		{
			bool bValidCode = false;
			char[] pColumnDelimiters = { '\t' };
			char[] pLineDelimiters = { '\n', '\r' };

			if (!string.IsNullOrEmpty(strProductCode)
				&& strProductCode.Length == 3)
			{
				foreach (string strLine in Properties.Resources.ProductCodes.Split(pLineDelimiters, StringSplitOptions.RemoveEmptyEntries))
				{
					if (strLine[0] == '#')
						continue;

					string[] pColumns = strLine.Split(pColumnDelimiters, 3);

					if (pColumns.Length == 3)
					{
						// Example: with restriction 5, a category 1 row whose name contains "oil"
						// in any case is accepted, and one without it is rejected. Categories 3, 4
						// and 6 are rejected at level 5. Rows in any other category are always
						// accepted, and an unknown code returns false.
						if (strProductCode == pColumns[1])
						{
							// If there are restrictions, check before adding each product code
							if ((pColumns[0] == "1" && ((nRestrictions == 3) || ((nRestrictions == 5) && (pColumns[2].IndexOf("oil", StringComparison.OrdinalIgnoreCase) == -1)))) ||
								((pColumns[0] == "3" || pColumns[0] == "4") && ((nRestrictions == 3) || (nRestrictions == 4) || (nRestrictions == 5))) ||
								((pColumns[0] == "6") && ((nRestrictions == 3) || (nRestrictions == 2) || (nRestrictions == 4) || (nRestrictions == 5))))
							{
								// Not valid so do nothing
							}
							else
							{
								bValidCode = true;
							}

							break;
						}
					}
				}
			}

			return bValidCode;
		}

		public static void PopulateTreeControl(TreeView treeView)
		{
			String strDefProductCode = null;
			String strDefProductName = null;
			TreeNode tnSelected = null;

			// A null default code never equals a row code, so nothing is selected.
			PopulateTreeControl(treeView, strDefProductCode, out tnSelected, out strDefProductName);
		}

		public static void PopulateTreeControl(TreeView treeView, String strDefProductCode, out TreeNode tnSelected, out String strDefProductName)
		{
			char[] pColumnDelimiters = { '\t' };
			char[] pLineDelimiters = { '\n', '\r' };

			tnSelected = null;
			strDefProductName = null;

			foreach (string strLine in Properties.Resources.ProductCodes.Split(pLineDelimiters, StringSplitOptions.RemoveEmptyEntries))
			{
				if (strLine[0] == '#')
					continue;

				string[] pColumns = strLine.Split(pColumnDelimiters, 3);

				if (pColumns.Length == 3)
				{
					TreeNode tnProdCode = new TreeNode(pColumns[2]);
					tnProdCode.Name = pColumns[1];
					tnProdCode.Tag = pColumns[1];
					// The tree must already hold a top-level node at every index used in column 0,
					// and that column must parse as an integer, or this throws.
					treeView.Nodes[int.Parse(pColumns[0])].Nodes.Add(tnProdCode);
					if (pColumns[1] == strDefProductCode)
					{
						tnSelected = tnProdCode;
						strDefProductName = tnProdCode.Text;
					}
				}
			}
		}
	}
}
