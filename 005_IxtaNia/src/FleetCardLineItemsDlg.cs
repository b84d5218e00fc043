/*
 * Runs a modal dialog that edits a fleet-card purchase as a list of line items. The user picks a
 * product from the tree, fills the entry row (table row 1) and adds it to the item rows, which
 * start at row 2. Tax and total sit in the last two rows of the table. Validating handlers
 * reformat numbers and keep column 6 and the total box in step through RecalcLineItemTotal and
 * RecalcTotal. On OK, every item row is serialized into '|'-separated records of ';'-separated
 * 'field:value' pairs, and a tax record is appended when tax is positive; callers read the result
 * from LineItems, Tax and Total.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
	internal class FleetCardLineItemsDlg : Form
	{
		/// <summary>
		/// Maps each service display name to its one-letter code. It is static, so it is filled
		/// once by the first dialog built and then shared by every instance; btnOK_Click looks up
		/// codes here and AddLineItem searches it in reverse.
		/// </summary>
		private static Dictionary<string, string> s_ServiceCodes;

		/// <summary>
		/// Keys of s_ServiceCodes copied to an array so the entry combo and every added row's combo
		/// get the same item list.
		/// </summary>
		private static string[] s_ServiceCodeNames;

		/// <summary>
		/// Maps each unit-of-measure display name to its one-letter code, shared and filled once
		/// like s_ServiceCodes.
		/// </summary>
		private static Dictionary<string, string> s_MeasurementCodes;

		/// <summary>
		/// Keys of s_MeasurementCodes in array form, used to fill the measure combos.
		/// </summary>
		private static string[] s_MeasurementCodeNames;

		/// <summary>
		/// When true, product text boxes stay editable, the entry box defaults to code 450, and
		/// btnOK_Click also writes field 508 with the product text.
		/// </summary>
		private bool m_bP3;

		/// <summary>
		/// Serialized result; stays null until btnOK_Click builds it, so it is null after Cancel.
		/// </summary>
		private string m_strLineItems;

		private string m_strTax;

		private string m_strTotal;

		private IContainer components;

		private ComboBox cmbServiceCode;

		private TextBox txtQty;

		private ComboBox cmbMeasurement;

		private TextBox txtUnitPrice;

		private TextBox txtLineItemTotal;

		private TreeView treeProducts;

		private TableLayoutPanel tableLineItems;

		private Button btnAddItem;

		private Button btnDelete;

		private TextBox txtProduct;

		private Label lblServiceCode;

		private Label lblQty;

		private Label lblMeasurement;

		private Label lblUnitPrice;

		private Label lblLineItemTotal;

		private Label lblProduct;

		private Button btnOK;

		private Button btnCancel;

		private FlowLayoutPanel panelButtons;

		private Label lblTotal;

		private TextBox txtTotal;

		private TableLayoutPanel tableLayoutPanel1;

		private Label label3;

		private Label label4;

		private TableLayoutPanel tableLineItemsLayout;

		private Label lblTax;

		private TextBox txtTax;

		private TableLayoutPanel tableLayoutPanel2;

		private Label label1;

		private Label label2;

		private Label lblDiscountRate;

		private TextBox txtDiscountRate;

		public string LineItems
		{
			get
			{
				return m_strLineItems;
			}
		}

		public string Tax
		{
			get
			{
				return m_strTax;
			}
		}

		public string Total
		{
			get
			{
				return m_strTotal;
			}
		}

		public bool P3
		{
			get
			{
				return m_bP3;
			}
			set
			{
				m_bP3 = value;
			}
		}

		/// <summary>
		/// Index of the node most recently passed to BeforeCollapse, or -1. AfterSelect reads it so
		/// that a group that was just collapsed is not expanded again right away.
		/// </summary>
		private int m_nJustCollapsed = -1;

		/// <summary>
		/// nRestrictions 2, 3, 4 and 5 remove product groups from the tree, and any other value
		/// keeps every group. The static code tables are built on the first call.
		/// </summary>
		public FleetCardLineItemsDlg(short nRestrictions)
		{
			if (s_ServiceCodes == null)
			{
				s_ServiceCodes = new Dictionary<string, string>(5);
				s_ServiceCodes.Add("Full Service", "F");
				s_ServiceCodes.Add("Self Service", "S");
				s_ServiceCodes.Add("Mini Service", "N");
				s_ServiceCodes.Add("Maxi Service", "X");
				s_ServiceCodes.Add("Other/Non-Fuel", "O");
				s_ServiceCodeNames = new string[s_ServiceCodes.Keys.Count];
				s_ServiceCodes.Keys.CopyTo(s_ServiceCodeNames, 0);
			}
			if (s_MeasurementCodes == null)
			{
				s_MeasurementCodes = new Dictionary<string, string>(9);
				s_MeasurementCodes.Add("-", "X");
				s_MeasurementCodes.Add("Case/Carton", "C");
				s_MeasurementCodes.Add("Gallons", "G");
				s_MeasurementCodes.Add("Kilograms", "K");
				s_MeasurementCodes.Add("Liters", "L");
				s_MeasurementCodes.Add("Pounds", "P");
				s_MeasurementCodes.Add("Quarts", "Q");
				s_MeasurementCodes.Add("Units", "U");
				s_MeasurementCodes.Add("Ounces", "Z");
				s_MeasurementCodeNames = new string[s_MeasurementCodes.Keys.Count];
				s_MeasurementCodes.Keys.CopyTo(s_MeasurementCodeNames, 0);
			}
			InitializeComponent();
			cmbServiceCode.Items.AddRange(s_ServiceCodeNames);
			cmbMeasurement.Items.AddRange(s_MeasurementCodeNames);
			FleetCardProductCodes.PopulateTreeControl(treeProducts);
			// The groups are expanded before any of them are pruned, so the indexer must find
			// Fuels, Auto and Merchandise here even when a restriction removes them next.
			treeProducts.Nodes["Fuels"].Expand();
			treeProducts.Nodes["Auto"].Expand();
			treeProducts.Nodes["Merchandise"].Expand();
			// Restriction 3 keeps only the groups other than Auto, Aviation, Marine and
			// Merchandise, for example Fuels, AviationFuels, OtherFuels, Negative and
			// Administrative.
			if (nRestrictions == 3)
			{
				treeProducts.Nodes.RemoveByKey("Auto");
				treeProducts.Nodes.RemoveByKey("Aviation");
				treeProducts.Nodes.RemoveByKey("Marine");
				treeProducts.Nodes.RemoveByKey("Merchandise");
			}
			else if (nRestrictions == 2)
			{
				treeProducts.Nodes.RemoveByKey("Merchandise");
			}
			else if (nRestrictions == 4)
			{
				treeProducts.Nodes.RemoveByKey("Aviation");
				treeProducts.Nodes.RemoveByKey("Marine");
				treeProducts.Nodes.RemoveByKey("Merchandise");
			}
			else if (nRestrictions == 5)
			{
				treeProducts.Nodes.RemoveByKey("Aviation");
				treeProducts.Nodes.RemoveByKey("Marine");
				treeProducts.Nodes.RemoveByKey("Merchandise");
				// Restriction 5 also prunes the Auto group to children whose text contains "oil"
				// in any case. For example, "Motor Oil" stays and "Tire Repair" is removed.
				TreeNode treeNode = treeProducts.Nodes["Auto"];
				// The loop walks backwards so that removing a node does not shift the indexes
				// still to be visited.
				for (int i = treeNode.Nodes.Count - 1; i >= 0; i--)
				{
					TreeNode treeNode2 = treeNode.Nodes[i];
					if (treeNode2.Text.IndexOf("oil", StringComparison.OrdinalIgnoreCase) == -1)
					{
						treeProducts.Nodes["Auto"].Nodes.Remove(treeNode2);
					}
				}
			}
			// These handlers cover only the entry-row controls; AddLineItem wires the same
			// handlers onto each added row.
			Load += LineItemsDlg_Load;
			treeProducts.BeforeCollapse += treeProducts_BeforeCollapse;
			txtQty.Validating += txtQty_Validating;
			txtUnitPrice.Validating += txtUnitPrice_Validating;
			txtDiscountRate.Validating += txtDiscountRate_Validating;
			txtTax.Validating += txtTax_Validating;
			txtLineItemTotal.Validating += txtLineItemTotal_Validating;
		}

		/// <summary>
		/// The line-item string is parsed, and each tax-code item's total goes into the tax box
		/// instead of becoming a row. For example, tax items 1.25 and 0.75 give "2.00". Any other
		/// item becomes a row unless its product code has no tree node.
		/// </summary>
		public FleetCardLineItemsDlg(short nRestrictions, string strLineItems, bool bIsP3)
			: this(nRestrictions)
		{
			P3 = bIsP3;
			FleetCardLineItems fleetCardLineItems = new FleetCardLineItems(strLineItems);
			if (fleetCardLineItems.LineItems.Count > 0)
			{
				decimal num = 0m;
				SuspendLayout();
				foreach (FleetCardLineItem lineItem in fleetCardLineItems.LineItems)
				{
					if (FleetCardIPC.IsTaxProductCode(lineItem.ProductCode))
					{
						if (decimal.TryParse(lineItem.LineItemTotal, out var result))
						{
							num += result;
						}
					}
					else
					{
						AddLineItem(lineItem);
					}
				}
				if (num > 0m)
				{
					txtTax.Text = num.ToString("0.00");
				}
				RecalcTotal();
				ResumeLayout();
			}
			// The entry box is reset only here and after an Add, so the first constructor alone
			// leaves it in its designer state.
			UpdateTextProductText();
		}

		/// <summary>
		/// Refreshes the total when text was placed in the unit price or tax box before the form
		/// was shown, for example by SetDefaultProduct.
		/// </summary>
		private void LineItemsDlg_Load(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtUnitPrice.Text) || !string.IsNullOrEmpty(txtTax.Text))
			{
				RecalcTotal();
			}
		}

		/// <summary>
		/// Acts only while both the total and tax boxes are empty. Tax is parsed first so it can be
		/// taken off the total: total "10.50" with tax "0.50" puts 10.0000 in unit price and 10.00
		/// in line total. If the total does not parse, result stays 0 and no prices are filled.
		/// </summary>
		public void SetDefaultProduct(string strProductCode, string strTotal, string strTax)
		{
			if (string.IsNullOrEmpty(txtTotal.Text) && string.IsNullOrEmpty(txtTax.Text))
			{
				decimal result = default(decimal);
				decimal result2 = default(decimal);
				if (!string.IsNullOrEmpty(strTax) && decimal.TryParse(strTax, out result2))
				{
					txtTax.Text = result2.ToString("0.00");
				}
				if (!string.IsNullOrEmpty(strTotal) && decimal.TryParse(strTotal, out result) && result2 > 0m)
				{
					result -= result2;
				}
				if (!string.IsNullOrEmpty(strProductCode))
				{
					TreeNode productTreeNode = GetProductTreeNode(strProductCode);
					if (productTreeNode != null)
					{
						// Setting SelectedNode raises AfterSelect, which copies the product name
						// and tag into the entry box.
						treeProducts.SelectedNode = productTreeNode;
						if (result > 0m)
						{
							txtUnitPrice.Text = result.ToString("0.0000");
							txtLineItemTotal.Text = result.ToString("0.00");
						}
					}
				}
			}
		}

		private void treeProducts_BeforeCollapse(object sender, TreeViewCancelEventArgs e)
		{
			if (e != null)
			{
				m_nJustCollapsed = e.Node.Index;
			}
		}

		private void treeProducts_DoubleClick(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Selecting a top-level group expands it, unless it is the group just collapsed, in which
		/// case the marker is cleared and the group stays shut. Selecting a child copies its text
		/// and its Tag, which btnOK_Click writes as field 512, into the entry box.
		/// </summary>
		private void treeProducts_AfterSelect(object sender, TreeViewEventArgs e)
		{
			if (e == null)
			{
				return;
			}
			if (e.Node.Parent == null)
			{
				if (e.Node.Index == m_nJustCollapsed)
				{
					m_nJustCollapsed = -1;
				}
				else
				{
					e.Node.Expand();
				}
				return;
			}
			txtProduct.ForeColor = SystemColors.ControlText;
			txtProduct.Text = e.Node.Text;
			txtProduct.Tag = e.Node.Tag;
			txtProduct.ReadOnly = !P3;
		}

		/// <summary>
		/// Reads quantity (column 2), unit price (4) and discount percent (5) from the row and
		/// writes the line total into column 6. Nothing is written unless the unit price parses.
		/// For example, qty 2, price 5.0000 and discount 10 give 10 × 0.9 = 9.00.
		/// </summary>
		private void RecalcLineItemTotal(int iRow)
		{
			decimal d = 1m;
			decimal result = default(decimal);
			decimal result2 = default(decimal);
			string text = tableLineItems.GetControlFromPosition(2, iRow).Text;
			string text2 = tableLineItems.GetControlFromPosition(4, iRow).Text;
			string text3 = tableLineItems.GetControlFromPosition(5, iRow).Text;
			if (!string.IsNullOrEmpty(text2) && decimal.TryParse(text2, out result))
			{
				string text4 = string.Empty;
				if (!string.IsNullOrEmpty(text3))
				{
					decimal.TryParse(text3, out result2);
				}
				decimal num = default(decimal);
				// An empty or unparsable quantity counts as 1, so the unit price alone becomes the
				// line total.
				num = ((string.IsNullOrEmpty(text) || !decimal.TryParse(text, out d)) ? result : (d * result));
				if (result2 > 0m)
				{
					num *= 1m - result2 / new decimal(100);
				}
				text4 = num.ToString("0.00");
				tableLineItems.GetControlFromPosition(6, iRow).Text = text4;
			}
			// Only item rows feed the grand total, so recalculating the entry row does not touch
			// it.
			if (iRow > 1)
			{
				RecalcTotal();
			}
		}

		/// <summary>
		/// Valid input is rewritten with four decimals ("2" becomes "2.0000") and invalid input is
		/// cleared. Only a change in the entry row recalculates a line total.
		/// </summary>
		private void txtQty_Validating(object sender, CancelEventArgs e)
		{
			if (sender == null || !(sender is TextBox))
			{
				return;
			}
			decimal result = default(decimal);
			TextBox textBox = sender as TextBox;
			if (!string.IsNullOrEmpty(textBox.Text) && decimal.TryParse(textBox.Text, out result))
			{
				textBox.Text = result.ToString("0.0000");
				int row = tableLineItems.GetRow(textBox);
				if (row == 1)
				{
					RecalcLineItemTotal(row);
				}
			}
			else
			{
				textBox.Clear();
			}
		}

		/// <summary>
		/// Same rule as quantity: four decimals, cleared when invalid, and a line-total recalc only
		/// for the entry row.
		/// </summary>
		private void txtUnitPrice_Validating(object sender, CancelEventArgs e)
		{
			if (sender == null || !(sender is TextBox))
			{
				return;
			}
			decimal result = default(decimal);
			TextBox textBox = sender as TextBox;
			if (!string.IsNullOrEmpty(textBox.Text) && decimal.TryParse(textBox.Text, out result))
			{
				textBox.Text = result.ToString("0.0000");
				int row = tableLineItems.GetRow(textBox);
				if (row == 1)
				{
					RecalcLineItemTotal(row);
				}
			}
			else
			{
				textBox.Clear();
			}
		}

		/// <summary>
		/// Discount is kept to two decimals, and an entry-row change recalculates the line total.
		/// </summary>
		private void txtDiscountRate_Validating(object sender, CancelEventArgs e)
		{
			if (sender == null || !(sender is TextBox))
			{
				return;
			}
			decimal result = default(decimal);
			TextBox textBox = sender as TextBox;
			if (!string.IsNullOrEmpty(textBox.Text) && decimal.TryParse(textBox.Text, out result))
			{
				textBox.Text = result.ToString("0.00");
				int row = tableLineItems.GetRow(textBox);
				if (row == 1)
				{
					RecalcLineItemTotal(row);
				}
			}
			else
			{
				textBox.Clear();
			}
		}

		/// <summary>
		/// An empty box skips the recalculation. Unparsable text is cleared only in the entry row;
		/// in item rows it stays, and RecalcTotal skips it.
		/// </summary>
		private void txtLineItemTotal_Validating(object sender, CancelEventArgs e)
		{
			if (sender == null || !(sender is TextBox))
			{
				return;
			}
			decimal result = default(decimal);
			TextBox textBox = sender as TextBox;
			if (!string.IsNullOrEmpty(textBox.Text))
			{
				if (decimal.TryParse(textBox.Text, out result))
				{
					textBox.Text = result.ToString("0.00");
				}
				else if (tableLineItems.GetRow(textBox) == 1)
				{
					textBox.Clear();
				}
				RecalcTotal();
			}
		}

		/// <summary>
		/// Reads txtTax directly rather than the sender, since it is wired only to that box; the
		/// total is recalculated on every pass, even when the box is cleared.
		/// </summary>
		private void txtTax_Validating(object sender, CancelEventArgs e)
		{
			if (sender != null && sender is TextBox)
			{
				decimal result = default(decimal);
				TextBox textBox = sender as TextBox;
				if (!string.IsNullOrEmpty(txtTax.Text) && decimal.TryParse(txtTax.Text, out result))
				{
					textBox.Text = result.ToString("0.00");
				}
				else
				{
					textBox.Clear();
				}
			}
			RecalcTotal();
		}

		/// <summary>
		/// Sums column 6 of the item rows, from row 2 up to but not including the tax row, and
		/// stops at the first row with no control there; btnDelete_Click keeps the rows packed for
		/// this. Tax is then added. For example, rows 9.00 and 3.50 with tax 1.00 give 13.50. A sum
		/// of zero or less leaves the box empty.
		/// </summary>
		private void RecalcTotal()
		{
			decimal num = default(decimal);
			decimal result = default(decimal);
			for (int i = 2; i < tableLineItems.RowCount - 2; i++)
			{
				Control controlFromPosition = tableLineItems.GetControlFromPosition(6, i);
				if (controlFromPosition == null)
				{
					break;
				}
				if (!string.IsNullOrEmpty(controlFromPosition.Text) && decimal.TryParse(controlFromPosition.Text, out result))
				{
					num += result;
				}
			}
			if (!string.IsNullOrEmpty(txtTax.Text) && decimal.TryParse(txtTax.Text, out result))
			{
				num += result;
			}
			txtTotal.Clear();
			if (num > 0m)
			{
				txtTotal.Text = num.ToString("0.00");
			}
		}

		/// <summary>
		/// Product codes are node keys, so Find searches all levels by name and the first match
		/// wins; null means the code is not in the tree, for example after a restriction removed
		/// it.
		/// </summary>
		private TreeNode GetProductTreeNode(string strProductCode)
		{
			TreeNode[] array = treeProducts.Nodes.Find(strProductCode, searchAllChildren: true);
			if (array.Length != 0)
			{
				return array[0];
			}
			return null;
		}

		/// <summary>
		/// Turns a parsed item into row text: an item whose code has no tree node is dropped, codes
		/// are mapped back to display names, and ItemDescription, when present, replaces the tree
		/// text.
		/// </summary>
		private void AddLineItem(FleetCardLineItem fcLineItem)
		{
			string strProductName = null;
			TreeNode productTreeNode = GetProductTreeNode(fcLineItem.ProductCode);
			if (productTreeNode != null)
			{
				strProductName = productTreeNode.Text;
			}
			if (string.IsNullOrEmpty(strProductName))
			{
				return;
			}
			string text = null;
			string text2 = null;
			if (!string.IsNullOrEmpty(fcLineItem.ServiceCode))
			{
				foreach (KeyValuePair<string, string> serviceCode in s_ServiceCodes)
				{
					if (serviceCode.Value == fcLineItem.ServiceCode)
					{
						text = serviceCode.Key;
						break;
					}
				}
			}
			if (!string.IsNullOrEmpty(fcLineItem.UnitOfMeasure))
			{
				foreach (KeyValuePair<string, string> measurementCode in s_MeasurementCodes)
				{
					if (measurementCode.Value == fcLineItem.UnitOfMeasure)
					{
						text2 = measurementCode.Key;
						break;
					}
				}
			}
			if (!string.IsNullOrEmpty(fcLineItem.ItemDescription))
			{
				strProductName = fcLineItem.ItemDescription;
			}
			AddLineItem(fcLineItem.ProductCode, strProductName, text, fcLineItem.Quantity, text2, fcLineItem.UnitPrice, fcLineItem.DiscountRate, fcLineItem.LineItemTotal);
		}

		/// <summary>
		/// Puts a row at the first item row whose column 0 is empty. The table starts with 12 rows:
		/// header 0, entry 1, items 2 to 9, tax 10 and total 11.
		/// </summary>
		private void AddLineItem(string strProductCode, string strProductName, string strServiceCode, string strQuantity, string strMeasurement, string strUnitPrice, string strDiscountRate, string strLineItemTotal)
		{
			int num;
			for (num = 2; num < tableLineItems.RowCount - 2 && tableLineItems.GetControlFromPosition(0, num) != null; num++)
			{
			}
			tableLineItems.SuspendLayout();
			// Every line-item row is in use, so the table grows by one row, copying the height of
			// row 2. The controls in the total row and then the tax row move down one so the new
			// line fits above them.
			if (num == tableLineItems.RowCount - 2)
			{
				RowStyle rowStyle = tableLineItems.RowStyles[2];
				tableLineItems.RowCount++;
				// The new style goes at the old tax-row index so item rows keep their height and
				// the tax and total rows shift down with their controls.
				tableLineItems.RowStyles.Insert(num, new RowStyle(rowStyle.SizeType, rowStyle.Height));
				tableLineItems.PerformLayout();
				for (int r = num + 1; r >= num; r--)
				{
					for (int i = 0; i < tableLineItems.ColumnCount; i++)
					{
						Control controlFromPosition = tableLineItems.GetControlFromPosition(i, r);
						if (controlFromPosition != null)
						{
							tableLineItems.SetRow(controlFromPosition, r + 1);
						}
					}
				}
			}
			// Each new cell copies the look of the matching entry-row control, and the row number
			// is appended to its name when it is created.
			TextBox textBox = new TextBox();
			textBox.BackColor = txtProduct.BackColor;
			textBox.BorderStyle = txtProduct.BorderStyle;
			textBox.Margin = txtProduct.Margin;
			textBox.Name = "txtProduct" + num;
			if (!P3)
			{
				textBox.ReadOnly = true;
			}
			textBox.Size = txtProduct.Size;
			textBox.Text = strProductName;
			textBox.Tag = strProductCode;
			tableLineItems.Controls.Add(textBox, 0, num);
			ComboBox comboBox = new ComboBox();
			comboBox.FlatStyle = FlatStyle.Flat;
			comboBox.Margin = cmbServiceCode.Margin;
			comboBox.Name = "cmbServiceCode" + num;
			comboBox.Size = new Size(cmbServiceCode.Width, cmbServiceCode.Height);
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Items.AddRange(s_ServiceCodeNames);
			comboBox.Text = strServiceCode;
			tableLineItems.Controls.Add(comboBox, 1, num);
			textBox = new TextBox();
			textBox.BorderStyle = txtProduct.BorderStyle;
			textBox.Margin = txtProduct.Margin;
			textBox.Name = "txtQty" + num;
			textBox.Size = new Size(txtQty.Width, txtProduct.Height);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Text = strQuantity;
			textBox.Validating += txtQty_Validating;
			tableLineItems.Controls.Add(textBox, 2, num);
			comboBox = new ComboBox();
			comboBox.FlatStyle = FlatStyle.Flat;
			comboBox.Margin = cmbMeasurement.Margin;
			comboBox.Name = "cmbMeasurement" + num;
			comboBox.Size = new Size(cmbMeasurement.Width, cmbMeasurement.Height);
			comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			comboBox.Items.AddRange(s_MeasurementCodeNames);
			comboBox.Text = strMeasurement;
			tableLineItems.Controls.Add(comboBox, 3, num);
			textBox = new TextBox();
			textBox.BorderStyle = txtProduct.BorderStyle;
			textBox.Margin = txtProduct.Margin;
			textBox.Name = "txtUnitPrice" + num;
			textBox.Size = new Size(txtUnitPrice.Width, txtProduct.Height);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Text = strUnitPrice;
			textBox.Validating += txtUnitPrice_Validating;
			tableLineItems.Controls.Add(textBox, 4, num);
			textBox = new TextBox();
			textBox.BorderStyle = txtProduct.BorderStyle;
			textBox.Margin = txtProduct.Margin;
			textBox.Name = "txtDiscountRate" + num;
			textBox.Size = new Size(txtDiscountRate.Width, txtProduct.Height);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Text = strDiscountRate;
			textBox.Validating += txtDiscountRate_Validating;
			tableLineItems.Controls.Add(textBox, 5, num);
			textBox = new TextBox();
			textBox.BackColor = txtProduct.BackColor;
			textBox.BorderStyle = txtProduct.BorderStyle;
			textBox.Margin = txtProduct.Margin;
			textBox.Name = "txtUnitPrice" + num;
			textBox.Size = new Size(txtLineItemTotal.Width, txtProduct.Height);
			textBox.TextAlign = HorizontalAlignment.Right;
			textBox.Text = strLineItemTotal;
			textBox.Validating += txtLineItemTotal_Validating;
			tableLineItems.Controls.Add(textBox, 6, num);
			// Row 2 reuses the designer's btnDelete, which is placed at (7, 2) and starts hidden;
			// every later row gets its own button that shares btnDelete_Click.
			if (num == 2)
			{
				btnDelete.Show();
			}
			else
			{
				Button button = new Button();
				button.Image = btnDelete.Image;
				button.Margin = btnDelete.Margin;
				button.Name = "btnDelete" + num;
				button.Size = btnDelete.Size;
				button.Anchor = btnDelete.Anchor;
				button.UseVisualStyleBackColor = true;
				button.Click += btnDelete_Click;
				tableLineItems.Controls.Add(button, 7, num);
			}
			tableLineItems.ResumeLayout();
		}

		/// <summary>
		/// With P3 the entry box is an empty, editable field tagged "450", so a typed name can be
		/// added straight away; otherwise it shows a grey, read-only prompt until a tree child is
		/// selected.
		/// </summary>
		private void UpdateTextProductText()
		{
			if (P3)
			{
				txtProduct.ReadOnly = false;
				txtProduct.ForeColor = Color.Black;
				txtProduct.Text = string.Empty;
				txtProduct.Tag = "450";
			}
			else
			{
				txtProduct.ReadOnly = true;
				txtProduct.ForeColor = Color.Gray;
				txtProduct.Text = "Please select a product...";
			}
		}

		/// <summary>
		/// Needs both a product name and a product tag; otherwise the box turns maroon and takes
		/// focus. After adding, the entry row is reset with quantity back to "1".
		/// </summary>
		private void btnAddItem_Click(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(txtProduct.Text) || string.IsNullOrEmpty((string)txtProduct.Tag))
			{
				txtProduct.ForeColor = Color.Maroon;
				txtProduct.Focus();
				return;
			}
			SuspendLayout();
			AddLineItem((string)txtProduct.Tag, txtProduct.Text, cmbServiceCode.Text, txtQty.Text, cmbMeasurement.Text, txtUnitPrice.Text, txtDiscountRate.Text, txtLineItemTotal.Text);
			treeProducts.SelectedNode = null;
			UpdateTextProductText();
			cmbServiceCode.SelectedIndex = -1;
			txtQty.Text = "1";
			cmbMeasurement.SelectedIndex = -1;
			txtUnitPrice.Clear();
			txtDiscountRate.Clear();
			txtLineItemTotal.Clear();
			RecalcTotal();
			ResumeLayout();
		}

		private void btnDelete_Click(object sender, EventArgs e)
		{
			if (sender != null && sender is Control)
			{
				// The hidden btnDelete can still be hit in a click path, so it is ignored here to
				// stop it from deleting row 2.
				if (sender is Button && !((Button)sender).Visible)
				{
					return;
				}
				int row = tableLineItems.GetRow((Control)sender);
				if (row > 1 && row < tableLineItems.RowCount)
				{
					tableLineItems.SuspendLayout();
					SuspendLayout();
					for (int i = 0; i < tableLineItems.ColumnCount; i++)
					{
						Control controlFromPosition = tableLineItems.GetControlFromPosition(i, row);
						// Row 2's delete button is the designer btnDelete, so it is hidden rather
						// than removed and can be shown again later.
						if (controlFromPosition == btnDelete && row == 2)
						{
							btnDelete.Hide();
						}
						else
						{
							tableLineItems.Controls.Remove(controlFromPosition);
						}
					}
					bool flag = true;
					// The rows below move up one by one until a row has an empty cell. When row 3
					// moves to row 2, its own delete button is removed and btnDelete is shown in
					// its place.
					for (int j = row + 1; flag && j < tableLineItems.RowCount - 2; j++)
					{
						for (int k = 0; k < tableLineItems.ColumnCount; k++)
						{
							Control controlFromPosition2 = tableLineItems.GetControlFromPosition(k, j);
							if (controlFromPosition2 == null)
							{
								flag = false;
								break;
							}
							if (j == 3 && controlFromPosition2 is Button && controlFromPosition2.Name.StartsWith("btnDelete"))
							{
								tableLineItems.Controls.Remove(controlFromPosition2);
								btnDelete.Show();
							}
							else
							{
								tableLineItems.SetRow(controlFromPosition2, j - 1);
							}
						}
					}
					RecalcTotal();
					tableLineItems.ResumeLayout();
					ResumeLayout();
				}
				// Moving the selection to the parent group raises AfterSelect for that group,
				// which expands it unless it was just collapsed.
				if (treeProducts.SelectedNode != null && treeProducts.SelectedNode.Parent != null)
				{
					treeProducts.SelectedNode = treeProducts.SelectedNode.Parent;
				}
			}
		}

		/// <summary>
		/// Builds one record per item row that has a product tag, from these columns: 512 from the
		/// tag, 514 and 519 from the code tables, 513 from qty, 518 from unit price, 510 from line
		/// total, 522 from discount and, when P3, 508 from the product text. Example:
		/// "512:&lt;tag&gt;;514:S;513:2.0000;518:5.0000;510:9.00;522:10.00".
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			m_strTax = txtTax.Text;
			m_strTotal = txtTotal.Text;
			for (int i = 2; i < tableLineItems.RowCount - 2; i++)
			{
				Control controlFromPosition = tableLineItems.GetControlFromPosition(0, i);
				if (controlFromPosition == null)
				{
					break;
				}
				if (string.IsNullOrEmpty((string)controlFromPosition.Tag))
				{
					continue;
				}
				string text = "512:" + controlFromPosition.Tag;
				controlFromPosition = tableLineItems.GetControlFromPosition(1, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					// The indexer throws if the text is not a key; the DropDownList combos are
					// filled only from these same keys.
					text = text + ";514:" + s_ServiceCodes[controlFromPosition.Text];
				}
				controlFromPosition = tableLineItems.GetControlFromPosition(2, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					text = text + ";513:" + controlFromPosition.Text;
				}
				controlFromPosition = tableLineItems.GetControlFromPosition(3, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					text = text + ";519:" + s_MeasurementCodes[controlFromPosition.Text];
				}
				controlFromPosition = tableLineItems.GetControlFromPosition(4, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					text = text + ";518:" + controlFromPosition.Text;
				}
				controlFromPosition = tableLineItems.GetControlFromPosition(6, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					text = text + ";510:" + controlFromPosition.Text;
				}
				controlFromPosition = tableLineItems.GetControlFromPosition(5, i);
				if (!string.IsNullOrEmpty(controlFromPosition.Text))
				{
					text = text + ";522:" + controlFromPosition.Text;
				}
				if (P3)
				{
					controlFromPosition = tableLineItems.GetControlFromPosition(0, i);
					if (!string.IsNullOrEmpty(controlFromPosition.Text))
					{
						text = text + ";508:" + controlFromPosition.Text;
					}
				}
				if (!string.IsNullOrEmpty(m_strLineItems))
				{
					m_strLineItems += "|";
				}
				m_strLineItems += text;
			}
			decimal result = default(decimal);
			// A tax record is added only when tax parses and is above zero. For example, tax 1.00
			// adds "512:950;513:1;518:1.0000;510:1.00".
			if (string.IsNullOrEmpty(txtTax.Text) || !decimal.TryParse(txtTax.Text, out result) || !(result > 0m))
			{
				return;
			}
			if (!string.IsNullOrEmpty(m_strLineItems))
			{
				m_strLineItems += "|";
			}
			m_strLineItems = m_strLineItems + "512:950;513:1;518:" + result.ToString("0.0000") + ";510:" + result.ToString("0.00");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It builds the tree's top-level nodes with the keys the constructor
		/// uses, and lays out tableLineItems as 8 columns by 12 rows, with the entry row in row 1,
		/// tax in row 10 and total in row 11.
		/// </summary>
		private void InitializeComponent()
		{
			TreeNode node = new TreeNode("Fuels");
			TreeNode node2 = new TreeNode("Auto Products / Services");
			TreeNode node3 = new TreeNode("Aviation Fuels");
			TreeNode node4 = new TreeNode("Aviation Products / Services");
			TreeNode node5 = new TreeNode("Marine Products / Services");
			TreeNode node6 = new TreeNode("Other Fuels");
			TreeNode node7 = new TreeNode("Merchandise");
			TreeNode node8 = new TreeNode("Negative Transactions");
			TreeNode node9 = new TreeNode("Administrative");
			this.cmbServiceCode = new System.Windows.Forms.ComboBox();
			this.txtQty = new System.Windows.Forms.TextBox();
			this.cmbMeasurement = new System.Windows.Forms.ComboBox();
			this.txtUnitPrice = new System.Windows.Forms.TextBox();
			this.txtLineItemTotal = new System.Windows.Forms.TextBox();
			this.btnAddItem = new System.Windows.Forms.Button();
			this.txtProduct = new System.Windows.Forms.TextBox();
			this.treeProducts = new System.Windows.Forms.TreeView();
			this.tableLineItems = new System.Windows.Forms.TableLayoutPanel();
			this.lblServiceCode = new System.Windows.Forms.Label();
			this.lblQty = new System.Windows.Forms.Label();
			this.lblMeasurement = new System.Windows.Forms.Label();
			this.lblUnitPrice = new System.Windows.Forms.Label();
			this.lblLineItemTotal = new System.Windows.Forms.Label();
			this.btnDelete = new System.Windows.Forms.Button();
			this.lblProduct = new System.Windows.Forms.Label();
			this.lblTotal = new System.Windows.Forms.Label();
			this.txtTotal = new System.Windows.Forms.TextBox();
			this.lblTax = new System.Windows.Forms.Label();
			this.lblDiscountRate = new System.Windows.Forms.Label();
			this.txtDiscountRate = new System.Windows.Forms.TextBox();
			this.txtTax = new System.Windows.Forms.TextBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tableLineItemsLayout = new System.Windows.Forms.TableLayoutPanel();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tableLineItems.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLineItemsLayout.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			this.SuspendLayout();
			this.cmbServiceCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbServiceCode.FormattingEnabled = true;
			this.cmbServiceCode.Location = new System.Drawing.Point(232, 22);
			this.cmbServiceCode.Margin = new System.Windows.Forms.Padding(1);
			this.cmbServiceCode.Name = "cmbServiceCode";
			this.cmbServiceCode.Size = new System.Drawing.Size(103, 21);
			this.cmbServiceCode.TabIndex = 3;
			this.txtQty.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtQty.Location = new System.Drawing.Point(338, 23);
			this.txtQty.Margin = new System.Windows.Forms.Padding(1);
			this.txtQty.MaxLength = 9;
			this.txtQty.Name = "txtQty";
			this.txtQty.Size = new System.Drawing.Size(55, 20);
			this.txtQty.TabIndex = 5;
			this.txtQty.Text = "1";
			this.txtQty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.cmbMeasurement.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbMeasurement.FormattingEnabled = true;
			this.cmbMeasurement.Location = new System.Drawing.Point(396, 22);
			this.cmbMeasurement.Margin = new System.Windows.Forms.Padding(1);
			this.cmbMeasurement.Name = "cmbMeasurement";
			this.cmbMeasurement.Size = new System.Drawing.Size(86, 21);
			this.cmbMeasurement.TabIndex = 7;
			this.txtUnitPrice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtUnitPrice.Location = new System.Drawing.Point(485, 23);
			this.txtUnitPrice.Margin = new System.Windows.Forms.Padding(1);
			this.txtUnitPrice.MaxLength = 14;
			this.txtUnitPrice.Name = "txtUnitPrice";
			this.txtUnitPrice.Size = new System.Drawing.Size(73, 20);
			this.txtUnitPrice.TabIndex = 9;
			this.txtUnitPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtLineItemTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtLineItemTotal.Location = new System.Drawing.Point(637, 23);
			this.txtLineItemTotal.Margin = new System.Windows.Forms.Padding(1);
			this.txtLineItemTotal.MaxLength = 14;
			this.txtLineItemTotal.Name = "txtLineItemTotal";
			this.txtLineItemTotal.Size = new System.Drawing.Size(84, 20);
			this.txtLineItemTotal.TabIndex = 13;
			this.txtLineItemTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.btnAddItem.AccessibleDescription = "Add Item";
			this.btnAddItem.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.btnAddItem.Image = IxtaNia.Properties.Resources.add_small;
			this.btnAddItem.Location = new System.Drawing.Point(730, 21);
			this.btnAddItem.Margin = new System.Windows.Forms.Padding(0);
			this.btnAddItem.Name = "btnAddItem";
			this.btnAddItem.Size = new System.Drawing.Size(23, 23);
			this.btnAddItem.TabIndex = 14;
			this.btnAddItem.UseVisualStyleBackColor = true;
			this.btnAddItem.Click += new System.EventHandler(btnAddItem_Click);
			this.txtProduct.BackColor = System.Drawing.SystemColors.Window;
			this.txtProduct.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtProduct.ForeColor = System.Drawing.SystemColors.Desktop;
			this.txtProduct.Location = new System.Drawing.Point(4, 26);
			this.txtProduct.Margin = new System.Windows.Forms.Padding(3, 5, 3, 3);
			this.txtProduct.Name = "txtProduct";
			this.txtProduct.Size = new System.Drawing.Size(223, 13);
			this.txtProduct.TabIndex = 1;
			this.treeProducts.Dock = System.Windows.Forms.DockStyle.Left;
			this.treeProducts.Location = new System.Drawing.Point(0, 0);
			this.treeProducts.Name = "treeProducts";
			node.Name = "Fuels";
			node.Text = "Fuels";
			node2.Name = "Auto";
			node2.Text = "Auto Products / Services";
			node3.Name = "AviationFuels";
			node3.Text = "Aviation Fuels";
			node4.Name = "Aviation";
			node4.Text = "Aviation Products / Services";
			node5.Name = "Marine";
			node5.Text = "Marine Products / Services";
			node6.Name = "OtherFuels";
			node6.Text = "Other Fuels";
			node7.Name = "Merchandise";
			node7.Text = "Merchandise";
			node8.Name = "Negative";
			node8.Text = "Negative Transactions";
			node9.Name = "Administrative";
			node9.Text = "Administrative";
			this.treeProducts.Nodes.AddRange(new System.Windows.Forms.TreeNode[9]
			{
				node,
				node2,
				node3,
				node4,
				node5,
				node6,
				node7,
				node8,
				node9
			});
			this.treeProducts.Size = new System.Drawing.Size(224, 332);
			this.treeProducts.TabIndex = 0;
			this.treeProducts.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(treeProducts_AfterSelect);
			this.tableLineItems.AutoSize = true;
			this.tableLineItems.BackColor = System.Drawing.SystemColors.Window;
			this.tableLineItems.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLineItems.ColumnCount = 8;
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86f));
			this.tableLineItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38f));
			this.tableLineItems.Controls.Add(this.lblServiceCode, 1, 0);
			this.tableLineItems.Controls.Add(this.lblQty, 2, 0);
			this.tableLineItems.Controls.Add(this.lblMeasurement, 3, 0);
			this.tableLineItems.Controls.Add(this.lblUnitPrice, 4, 0);
			this.tableLineItems.Controls.Add(this.lblLineItemTotal, 6, 0);
			this.tableLineItems.Controls.Add(this.cmbServiceCode, 1, 1);
			this.tableLineItems.Controls.Add(this.txtProduct, 0, 1);
			this.tableLineItems.Controls.Add(this.btnDelete, 7, 2);
			this.tableLineItems.Controls.Add(this.txtQty, 2, 1);
			this.tableLineItems.Controls.Add(this.lblProduct, 0, 0);
			this.tableLineItems.Controls.Add(this.cmbMeasurement, 3, 1);
			this.tableLineItems.Controls.Add(this.btnAddItem, 7, 1);
			this.tableLineItems.Controls.Add(this.txtUnitPrice, 4, 1);
			this.tableLineItems.Controls.Add(this.lblTotal, 0, 11);
			this.tableLineItems.Controls.Add(this.txtTotal, 6, 11);
			this.tableLineItems.Controls.Add(this.lblTax, 0, 10);
			this.tableLineItems.Controls.Add(this.lblDiscountRate, 5, 0);
			this.tableLineItems.Controls.Add(this.txtDiscountRate, 5, 1);
			this.tableLineItems.Controls.Add(this.txtLineItemTotal, 6, 1);
			this.tableLineItems.Controls.Add(this.txtTax, 6, 10);
			this.tableLineItems.Location = new System.Drawing.Point(3, 3);
			this.tableLineItems.Name = "tableLineItems";
			this.tableLineItems.RowCount = 12;
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLineItems.Size = new System.Drawing.Size(762, 285);
			this.tableLineItems.TabIndex = 1;
			this.lblServiceCode.AutoSize = true;
			this.lblServiceCode.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblServiceCode.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblServiceCode.Location = new System.Drawing.Point(231, 1);
			this.lblServiceCode.Margin = new System.Windows.Forms.Padding(0);
			this.lblServiceCode.Name = "lblServiceCode";
			this.lblServiceCode.Size = new System.Drawing.Size(105, 19);
			this.lblServiceCode.TabIndex = 2;
			this.lblServiceCode.Text = "Service Code";
			this.lblServiceCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblQty.AutoSize = true;
			this.lblQty.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblQty.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblQty.Location = new System.Drawing.Point(337, 1);
			this.lblQty.Margin = new System.Windows.Forms.Padding(0);
			this.lblQty.Name = "lblQty";
			this.lblQty.Size = new System.Drawing.Size(57, 19);
			this.lblQty.TabIndex = 4;
			this.lblQty.Text = "Quantity";
			this.lblQty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMeasurement.AutoSize = true;
			this.lblMeasurement.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblMeasurement.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMeasurement.Location = new System.Drawing.Point(395, 1);
			this.lblMeasurement.Margin = new System.Windows.Forms.Padding(0);
			this.lblMeasurement.Name = "lblMeasurement";
			this.lblMeasurement.Size = new System.Drawing.Size(88, 19);
			this.lblMeasurement.TabIndex = 6;
			this.lblMeasurement.Text = "Unit of Measure";
			this.lblMeasurement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUnitPrice.AutoSize = true;
			this.lblUnitPrice.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblUnitPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblUnitPrice.Location = new System.Drawing.Point(484, 1);
			this.lblUnitPrice.Margin = new System.Windows.Forms.Padding(0);
			this.lblUnitPrice.Name = "lblUnitPrice";
			this.lblUnitPrice.Size = new System.Drawing.Size(75, 19);
			this.lblUnitPrice.TabIndex = 8;
			this.lblUnitPrice.Text = "Unit Price";
			this.lblUnitPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLineItemTotal.AutoSize = true;
			this.lblLineItemTotal.BackColor = System.Drawing.SystemColors.ControlLight;
			this.tableLineItems.SetColumnSpan(this.lblLineItemTotal, 2);
			this.lblLineItemTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLineItemTotal.Location = new System.Drawing.Point(636, 1);
			this.lblLineItemTotal.Margin = new System.Windows.Forms.Padding(0);
			this.lblLineItemTotal.Name = "lblLineItemTotal";
			this.lblLineItemTotal.Size = new System.Drawing.Size(125, 19);
			this.lblLineItemTotal.TabIndex = 12;
			this.lblLineItemTotal.Text = "Line Item Total";
			this.lblLineItemTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnDelete.AccessibleDescription = "Delete Item";
			this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom;
			this.btnDelete.Image = IxtaNia.Properties.Resources.delete_small;
			this.btnDelete.Location = new System.Drawing.Point(730, 45);
			this.btnDelete.Margin = new System.Windows.Forms.Padding(0);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(23, 23);
			this.btnDelete.TabIndex = 15;
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Visible = false;
			this.btnDelete.Click += new System.EventHandler(btnDelete_Click);
			this.lblProduct.AutoSize = true;
			this.lblProduct.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblProduct.Location = new System.Drawing.Point(1, 1);
			this.lblProduct.Margin = new System.Windows.Forms.Padding(0);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new System.Drawing.Size(229, 19);
			this.lblProduct.TabIndex = 0;
			this.lblProduct.Text = "Product";
			this.lblProduct.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTotal.AutoSize = true;
			this.lblTotal.BackColor = System.Drawing.SystemColors.Control;
			this.tableLineItems.SetColumnSpan(this.lblTotal, 5);
			this.lblTotal.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTotal.Location = new System.Drawing.Point(1, 261);
			this.lblTotal.Margin = new System.Windows.Forms.Padding(0);
			this.lblTotal.Name = "lblTotal";
			this.lblTotal.Size = new System.Drawing.Size(558, 23);
			this.lblTotal.TabIndex = 18;
			this.lblTotal.Text = "Total:";
			this.lblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.txtTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.tableLineItems.SetColumnSpan(this.txtTotal, 2);
			this.txtTotal.Location = new System.Drawing.Point(637, 263);
			this.txtTotal.Margin = new System.Windows.Forms.Padding(1);
			this.txtTotal.MaxLength = 12;
			this.txtTotal.Name = "txtTotal";
			this.txtTotal.Size = new System.Drawing.Size(84, 20);
			this.txtTotal.TabIndex = 20;
			this.txtTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.lblTax.AutoSize = true;
			this.lblTax.BackColor = System.Drawing.SystemColors.Control;
			this.tableLineItems.SetColumnSpan(this.lblTax, 5);
			this.lblTax.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTax.Location = new System.Drawing.Point(1, 237);
			this.lblTax.Margin = new System.Windows.Forms.Padding(0);
			this.lblTax.Name = "lblTax";
			this.lblTax.Size = new System.Drawing.Size(558, 23);
			this.lblTax.TabIndex = 16;
			this.lblTax.Text = "Tax:";
			this.lblTax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.lblDiscountRate.AutoSize = true;
			this.lblDiscountRate.BackColor = System.Drawing.SystemColors.ControlLight;
			this.lblDiscountRate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblDiscountRate.Location = new System.Drawing.Point(560, 1);
			this.lblDiscountRate.Margin = new System.Windows.Forms.Padding(0);
			this.lblDiscountRate.Name = "lblDiscountRate";
			this.lblDiscountRate.Size = new System.Drawing.Size(75, 19);
			this.lblDiscountRate.TabIndex = 10;
			this.lblDiscountRate.Text = "Discount %";
			this.lblDiscountRate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.txtDiscountRate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtDiscountRate.Location = new System.Drawing.Point(561, 23);
			this.txtDiscountRate.Margin = new System.Windows.Forms.Padding(1);
			this.txtDiscountRate.MaxLength = 9;
			this.txtDiscountRate.Name = "txtDiscountRate";
			this.txtDiscountRate.Size = new System.Drawing.Size(73, 20);
			this.txtDiscountRate.TabIndex = 11;
			this.txtDiscountRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.txtTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
			this.txtTax.Location = new System.Drawing.Point(637, 239);
			this.txtTax.Margin = new System.Windows.Forms.Padding(1);
			this.txtTax.MaxLength = 12;
			this.txtTax.Name = "txtTax";
			this.txtTax.Size = new System.Drawing.Size(84, 20);
			this.txtTax.TabIndex = 17;
			this.txtTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(3, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(btnOK_Click);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(84, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.panelButtons.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Location = new System.Drawing.Point(603, 300);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 29);
			this.panelButtons.TabIndex = 2;
			this.tableLayoutPanel1.AutoScroll = true;
			this.tableLayoutPanel1.AutoSize = true;
			this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.Window;
			this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 58f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86f));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 23f));
			this.tableLayoutPanel1.Controls.Add(this.label3, 1, 0);
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel1.TabIndex = 0;
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.SystemColors.ControlLight;
			this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label3.Location = new System.Drawing.Point(-254, 1);
			this.label3.Margin = new System.Windows.Forms.Padding(0);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(105, 98);
			this.label3.TabIndex = 2;
			this.label3.Text = "Service Code";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.SystemColors.ControlLight;
			this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label4.Location = new System.Drawing.Point(362, 1);
			this.label4.Margin = new System.Windows.Forms.Padding(0);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 19);
			this.label4.TabIndex = 4;
			this.label4.Text = "Quantity";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.tableLineItemsLayout.AutoSize = true;
			this.tableLineItemsLayout.ColumnCount = 1;
			this.tableLineItemsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLineItemsLayout.Controls.Add(this.panelButtons, 0, 1);
			this.tableLineItemsLayout.Controls.Add(this.tableLineItems, 0, 0);
			this.tableLineItemsLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLineItemsLayout.Location = new System.Drawing.Point(224, 0);
			this.tableLineItemsLayout.Name = "tableLineItemsLayout";
			this.tableLineItemsLayout.RowCount = 2;
			this.tableLineItemsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLineItemsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35f));
			this.tableLineItemsLayout.Size = new System.Drawing.Size(768, 332);
			this.tableLineItemsLayout.TabIndex = 3;
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.BackColor = System.Drawing.SystemColors.Window;
			this.tableLayoutPanel2.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableLayoutPanel2.ColumnCount = 8;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 105f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 88f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 86f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 28f));
			this.tableLayoutPanel2.Controls.Add(this.label1, 1, 0);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(200, 100);
			this.tableLayoutPanel2.TabIndex = 0;
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.SystemColors.ControlLight;
			this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label1.Location = new System.Drawing.Point(-321, 1);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(105, 98);
			this.label1.TabIndex = 2;
			this.label1.Text = "Service Code";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.SystemColors.ControlLight;
			this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.label2.Location = new System.Drawing.Point(-215, 1);
			this.label2.Margin = new System.Windows.Forms.Padding(0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(57, 98);
			this.label2.TabIndex = 4;
			this.label2.Text = "Quantity";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AcceptButton = this.btnOK;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.AutoSize = true;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new System.Drawing.Size(992, 332);
			base.Controls.Add(this.tableLineItemsLayout);
			base.Controls.Add(this.treeProducts);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FleetCardLineItemsDlg";
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Line Items";
			this.tableLineItems.ResumeLayout(false);
			this.tableLineItems.PerformLayout();
			this.panelButtons.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.tableLineItemsLayout.ResumeLayout(false);
			this.tableLineItemsLayout.PerformLayout();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
