/*
 * Parses and rebuilds pipe-separated fleet card line items, where each item is a
 * semicolon-separated list of numeric code:value pairs. FleetCardLineItems splits the string on
 * '|' and hands each piece to FleetCardLineItem, which filters and normalises the pairs through
 * SetAttribute. It keeps only items with at least one accepted attribute, after CheckTotal has
 * reconciled their unit price and total. ToString on both classes writes the data back in the same
 * format, so parsing and then printing normalises a string. GenerateDefault builds such a string
 * from a bare total and tax.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace IxtaNia
{
	internal class FleetCardLineItems
	{
		private List<FleetCardLineItem> m_LineItems;

		public List<FleetCardLineItem> LineItems { get { return m_LineItems; } }

		/// <summary>
		/// Empty pieces between consecutive '|' are dropped by the split, and a null or empty input
		/// yields an empty list rather than an error.
		/// </summary>
		public FleetCardLineItems(string strLineItems)
		{
			m_LineItems = new List<FleetCardLineItem>();

			if (!string.IsNullOrEmpty(strLineItems))
			{
				string[] astrLineItems = strLineItems.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);

				foreach (string strLineItem in astrLineItems)
				{
					FleetCardLineItem lineItem = new FleetCardLineItem(strLineItem);

					// An item whose pairs were all rejected is discarded. Kept items run
					// CheckTotal before being stored, so any stored item holding 510 or 518 holds
					// both.
					if (lineItem.AttributeCount > 0)
					{
						lineItem.CheckTotal();

						m_LineItems.Add(lineItem);
					}
				}
			}
		}

		/// <summary>
		/// Total or tax that cannot be parsed becomes zero through TryParse, and when total is not
		/// greater than tax the result is empty. Example: total "10.00" and tax "1.50" give
		/// "513:1;512:950;518:1.5000;510:1.50|" followed by
		/// "513:1;512:&lt;product&gt;;518:8.5000;510:8.50", with the tax taken out of the product
		/// line.
		/// </summary>
		public static string GenerateDefault(string strProductCode, string strTotal, string strTax)
		{
			string strLineItems = string.Empty;

			decimal decTotal;
			decimal decTax;

			decimal.TryParse(strTotal, out decTotal);
			decimal.TryParse(strTax, out decTax);

			if (decTotal > decTax)
			{
				if (decTax > decimal.Zero)
				{
					decTotal -= decTax;

					strLineItems = "513:1;512:950;518:" + decTax.ToString("0.0000") + ";510:" + decTax.ToString("0.00") + "|";
				}

				strLineItems += "513:1;512:" + strProductCode + ";518:" + decTotal.ToString("0.0000") + ";510:" + decTotal.ToString("0.00");
			}

			return strLineItems;
		}

		public override string ToString()
		{
			string strLineItems = string.Empty;

			if (m_LineItems != null)
			{
				foreach (FleetCardLineItem lineItem in m_LineItems)
				{
					strLineItems += lineItem.ToString() + "|";
				}

				if (strLineItems.Length > 0)
				{
					// Drops the '|' appended after the last item.
					strLineItems = strLineItems.Substring(0, strLineItems.Length - 1);
				}
			}

			return strLineItems;
		}
	}

	internal class FleetCardLineItem
	{
		private Dictionary<short, string> m_Attributes;

		public FleetCardLineItem()
		{
			m_Attributes = new Dictionary<short, string>();
		}

		/// <summary>
		/// The split on ':' is limited to two parts, so a value may itself contain ':'. A pair with
		/// an empty side yields a single part and is skipped.
		/// </summary>
		public FleetCardLineItem(string strLineItem)
			: this()
		{
			string[] astrAttributes = strLineItem.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);

			foreach (string strAttribute in astrAttributes)
			{
				string[] astrPair = strAttribute.Split(new char[] { ':' }, 2, StringSplitOptions.RemoveEmptyEntries);

				if (astrPair.Length == 2)
				{
					SetAttribute(astrPair[0].Trim(), astrPair[1].Trim());
				}
			}
		}

		public int AttributeCount
		{
			get { return m_Attributes.Count; }
		}

		public string ProductCode { get { return GetAttribute(512); } }
		public string LineItemTotal { get { return GetAttribute(510); } }
		public string Quantity { get { return GetAttribute(513); } }
		public string UnitPrice { get { return GetAttribute(518); } }
		public string ServiceCode { get { return GetAttribute(514); } }
		public string UnitOfMeasure { get { return GetAttribute(519); } }
		public string ItemDescription { get { return GetAttribute(508); } }
		public string DiscountRate { get { return GetAttribute(522); } }

		public string GetAttribute(short nCode)
		{
			string strValue = null;

			m_Attributes.TryGetValue(nCode, out strValue);

			return strValue;
		}

		public void SetAttribute(string strCode, string strValue)
		{
			// A pair is silently ignored if its code fails FleetCardIPC.IsValidCode or is not
			// listed in the switch, if its value is empty, or if the value fails its per-code
			// check. A repeated code overwrites the earlier value.
			if (FleetCardIPC.IsValidCode(strCode) && !string.IsNullOrEmpty(strValue))
			{
				decimal decValue;

				short nCode = short.Parse(strCode);

				switch (nCode)
				{
					// Product code must be exactly three digits.
					case 512:
						if (Regex.IsMatch(strValue, @"^\d{3}$"))
						{
							m_Attributes[nCode] = strValue;
						}

						break;
					// Amounts are stored with two decimals, while quantity and unit price are
					// stored with four, so a quantity of "1" is stored as "1.0000".
					case 510:
					case 522:
						if (decimal.TryParse(strValue, out decValue))
						{
							m_Attributes[nCode] = decValue.ToString("0.00");
						}

						break;
					case 513:
					case 518:
						if (decimal.TryParse(strValue, out decValue))
						{
							m_Attributes[nCode] = decValue.ToString("0.0000");
						}

						break;
					case 514:
						if (FleetCardServiceCodes.IsValidCode(strValue))
						{
							m_Attributes[nCode] = strValue;
						}

						break;
					case 519:
						if (FleedCardMeasurementCodes.IsValidCode(strValue))
						{
							m_Attributes[nCode] = strValue;
						}

						break;
					case 508:
						m_Attributes[nCode] = strValue;
						break;
				}
			}
		}

		/// <summary>
		/// 510 takes precedence: when present, 518 is recomputed as 510 divided by 513, left
		/// undivided if 513 is absent or zero. For example, 510 "10.00" and 513 "4.0000" give 518
		/// "2.5000". Only otherwise is 510 derived as 518 times 513, so 2.5000 × 3 gives "7.50".
		/// The Parse calls read values that SetAttribute stored as formatted decimals.
		/// </summary>
		public void CheckTotal()
		{
			decimal decValue;

			if (this.m_Attributes.ContainsKey(510))
			{
				decValue = decimal.Parse(this.m_Attributes[510]);

				if (this.m_Attributes.ContainsKey(513) && decimal.Parse(this.m_Attributes[513]) != decimal.Zero)
				{
					decValue /= decimal.Parse(this.m_Attributes[513]);
				}

				this.m_Attributes[518] = decValue.ToString("0.0000");
			}
			else if (this.m_Attributes.ContainsKey(518))
			{
				decValue = decimal.Parse(this.m_Attributes[518]);

				if (this.m_Attributes.ContainsKey(513))
				{
					decValue *= decimal.Parse(this.m_Attributes[513]);
				}

				this.m_Attributes[510] = decValue.ToString("0.00");
			}
		}

		/// <summary>
		/// Attributes are written in a fixed order (512, 514, 513, 519, 518, 510, 522, 508)
		/// whatever the input order, and the trailing ';' is removed. An item with no attributes
		/// gives an empty string.
		/// </summary>
		public override string ToString()
		{
			string strAttributes = string.Empty;

			if (m_Attributes.ContainsKey(512))
			{
				strAttributes += "512:" + m_Attributes[512] + ";";
			}

			if (m_Attributes.ContainsKey(514))
			{
				strAttributes += "514:" + m_Attributes[514] + ";";
			}

			if (m_Attributes.ContainsKey(513))
			{
				strAttributes += "513:" + m_Attributes[513] + ";";
			}

			if (m_Attributes.ContainsKey(519))
			{
				strAttributes += "519:" + m_Attributes[519] + ";";
			}

			if (m_Attributes.ContainsKey(518))
			{
				strAttributes += "518:" + m_Attributes[518] + ";";
			}

			if (m_Attributes.ContainsKey(510))
			{
				strAttributes += "510:" + m_Attributes[510] + ";";
			}

			if (m_Attributes.ContainsKey(522))
			{
				strAttributes += "522:" + m_Attributes[522] + ";";
			}

			if (m_Attributes.ContainsKey(508))
			{
				strAttributes += "508:" + m_Attributes[508] + ";";
			}

			if (strAttributes.Length > 0)
			{
				strAttributes = strAttributes.Substring(0, strAttributes.Length - 1);
			}

			return strAttributes;
		}
	}
}
