/*
 * Shows a fixed list of EODDetail records passed in by the caller and rebuilds the visible rows on
 * every change of the sale-type combo or the search text. The static members in the shared region
 * serve ReportDateSearch too. ParseRecords turns report XML into EODDetail objects, CreateListItem
 * and CreateNoResultsItem build rows, DrawListItem paints them, and ParseAmount reads formatted
 * amounts back into decimals for totals and returned amounts. Here a row's Id is its position in
 * the filtered list, not in _details, so Ids change whenever the filter does.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia
{
    /// <summary>
    /// Lists the transactions of one end-of-day report (one row each, drawn by rListBoxItem) and
    /// lets the user narrow them to one sale type from the day's summary and by a search text
    /// (name, last four, order, transaction or merchant order number, amount or type). The sale
    /// type the user opened the details for is selected first.
    /// </summary>
    internal partial class ReportTransactionSearch : Form
    {
        /// <summary>
        /// Always the combo's first entry; FillList treats index 0 as no filter rather than
        /// comparing this text.
        /// </summary>
        internal const string AllSaleTypes = "All Sale Types";
        private const string NoResultsText = "No transactions found";

        /// <summary>
        /// Never null: a null argument is replaced by an empty list.
        /// </summary>
        private readonly List<EODDetail> _details;

        public ReportTransactionSearch(List<EODDetail> details, string desiredDetail, string salesTotal, string selectedDate, List<KeyValuePair<string, string>> summary)
        {
            _details = details ?? new List<EODDetail>();

            InitializeComponent();
            Shown += ReportTransactionSearch_Shown;

            Text = "Transaction Details - " + selectedDate;
            // A blank total leaves the label empty instead of showing the prefix alone.
            lblSalesTotal.Text = string.IsNullOrEmpty(salesTotal) ? string.Empty : "Total Sales: " + salesTotal;

            // The sale types are the summary rows that have transactions here, in summary order,
            // then any other description the details carry.
            cmbSaleType.Items.Add(AllSaleTypes);
            foreach (string saleType in SaleTypes(_details, summary))
            {
                cmbSaleType.Items.Add(saleType);
            }
            // The match is exact text; a desired type that is empty or has no transactions here
            // falls back to index 0, all sale types.
            int index = !string.IsNullOrEmpty(desiredDetail) ? cmbSaleType.Items.IndexOf(desiredDetail) : -1;
            cmbSaleType.SelectedIndex = index >= 0 ? index : 0;

            // The handlers are attached after the initial selection, so setting SelectedIndex does
            // not fill the list; the explicit FillList below does it once.
            cmbSaleType.SelectedIndexChanged += (sender, e) => FillList();
            txtSearch.TextChanged += (sender, e) => FillList();
            FillList();
        }

        private void ReportTransactionSearch_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
        }

        private void FillList()
        {
            // Index 0 means all sale types and becomes a null filter.
            string saleType = cmbSaleType.SelectedIndex > 0 ? (string)cmbSaleType.SelectedItem : null;
            List<EODDetail> shown = Filter(_details, saleType, txtSearch.Text);

            listTransactions.BeginUpdate();
            listTransactions.Items.Clear();
            // Ids are positions in the filtered list, numbered from 0 again on each refill.
            for (int i = 0; i < shown.Count; i++)
            {
                listTransactions.Items.Add(CreateListItem(i, shown[i]));
            }
            if (shown.Count == 0)
            {
                listTransactions.Items.Add(CreateNoResultsItem(NoResultsText));
            }
            listTransactions.EndUpdate();

            // Amounts that do not parse count as 0. For example, "$10.00" and "($2.50)" give 7.50,
            // shown in the current culture's currency format.
            decimal total = shown.Sum(d => ParseAmount(d.amount));
            lblCount.Text = string.Format("{0} transaction{1}, {2:C}", shown.Count, shown.Count == 1 ? string.Empty : "s", total);
        }

        private void listTransactions_DrawItem(object sender, DrawItemEventArgs e)
        {
            DrawListItem(listTransactions, e);
        }

        #region Shared with ReportDateSearch

        /// <summary>
        /// Summary keys that some detail carries as its description, then the remaining
        /// descriptions; each once.
        /// </summary>
        internal static List<string> SaleTypes(List<EODDetail> details, List<KeyValuePair<string, string>> summary)
        {
            List<string> types = new List<string>();
            if (summary != null)
            {
                foreach (KeyValuePair<string, string> row in summary)
                {
                    // A summary key is kept only if some detail carries it as its description;
                    // with summary rows Visa and MasterCard and details only for Visa, only Visa
                    // is added here.
                    if (!string.IsNullOrEmpty(row.Key) && !types.Contains(row.Key) && details.Any(d => d.description == row.Key))
                    {
                        types.Add(row.Key);
                    }
                }
            }
            // Descriptions missing from the summary follow, in order of first appearance, each
            // once.
            foreach (EODDetail d in details)
            {
                if (!string.IsNullOrEmpty(d.description) && !types.Contains(d.description))
                {
                    types.Add(d.description);
                }
            }
            return types;
        }

        /// <summary>
        /// The details of one sale type (all when null) whose name, last four, order number,
        /// transaction ID, merchant order number, amount or type contains the search text
        /// (ignoring case; blank text matches all).
        /// </summary>
        internal static List<EODDetail> Filter(IEnumerable<EODDetail> details, string saleType, string search)
        {
            // Whitespace-only text trims to empty and matches every detail of the sale type.
            string text = (search ?? string.Empty).Trim();
            // The amount is matched as its formatted text, so "12.3" finds "$12.34".
            return details.Where(d => (saleType == null || d.description == saleType)
                && (text.Length == 0
                    || Contains(d.accountName, text) || Contains(d.last4, text) || Contains(d.orderNum, text)
                    || Contains(d.transId, text) || Contains(d.merchantOrderNum, text) || Contains(d.amount, text)
                    || Contains(d.transType, text)))
                .ToList();
        }

        private static bool Contains(string value, string text)
        {
            // A null field never matches, which keeps partly filled records from throwing.
            return value != null && value.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>
        /// The Record children of a report's Results element (or of the element itself), read the
        /// same way as the end-of-day detail report: the amount arrives in cents.
        /// </summary>
        internal static List<EODDetail> ParseRecords(XmlNode results)
        {
            List<EODDetail> details = new List<EODDetail>();
            if (results == null)
            {
                return details;
            }
            // Accepts the Results element itself or a node with a Results child; otherwise it
            // reads the given node's own children.
            XmlNode container = results.Name == "Results" ? results : (results.SelectSingleNode("Results") ?? results);
            foreach (XmlNode record in container.ChildNodes)
            {
                // Children that are not Record elements are skipped.
                if (record.Name != "Record")
                {
                    continue;
                }
                EODDetail detail = new EODDetail();
                foreach (XmlNode node in record.ChildNodes)
                {
                    // Element names not listed below are ignored, and their values are not kept.
                    string value = node.InnerText.Trim();
                    switch (node.Name)
                    {
                        case "description": detail.description = value; break;
                        case "accountname": detail.accountName = value; break;
                        case "transactiontype": detail.transType = value; break;
                        case "transdatetime": detail.date = value; break;
                        case "orderkeyid": detail.orderNum = value; break;
                        case "transhistorykeyid": detail.transId = value; break;
                        case "merchantordernumber": detail.merchantOrderNum = value; break;
                        case "transactionresult": detail.transResult = value; break;
                        case "lastfourdigits": detail.last4 = value; break;
                        case "authcode": detail.authCode = value; break;
                        case "amount":
                            int cents;
                            // An amount of "1234" cents becomes 12.34 and is formatted in the
                            // current culture, "$12.34" under US settings; a non-integer value
                            // leaves the amount null, which ParseAmount reads as 0.
                            if (int.TryParse(value, out cents))
                            {
                                detail.amount = (cents / 100m).ToString("C");
                            }
                            break;
                    }
                }
                details.Add(detail);
            }
            return details;
        }

        /// <summary>
        /// An amount as the reports show it ("$12.34", or "($12.34)" for a negative); 0 when it
        /// does not parse.
        /// </summary>
        internal static decimal ParseAmount(string amount)
        {
            decimal value;
            if (string.IsNullOrEmpty(amount))
            {
                return 0m;
            }
            // The current culture is tried first, which reads the format the parse above produced,
            // parentheses included.
            if (decimal.TryParse(amount, NumberStyles.Currency, CultureInfo.CurrentCulture, out value))
            {
                return value;
            }
            // A symbol of another culture ("$12.34" read where the symbol differs) is dropped.
            string number = System.Text.RegularExpressions.Regex.Replace(amount, @"[^0-9.,()\-]", string.Empty);
            return decimal.TryParse(number, NumberStyles.Currency, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }

        internal static rListBoxItem CreateListItem(int id, EODDetail detail)
        {
            string date = detail.date ?? string.Empty;
            string time = string.Empty;
            DateTime when;
            // Parsed with the current culture; a date that does not parse is shown as received,
            // with no time.
            if (DateTime.TryParse(date, out when))
            {
                date = when.ToString("MM/dd/yyyy");
                time = when.ToString("h:mm tt");
            }
            string result = detail.transResult ?? string.Empty;
            // Any result containing "accept" or "approv", in any case, is shown as "Approved";
            // other results are shown unchanged.
            string approval = result.IndexOf("accept", StringComparison.OrdinalIgnoreCase) >= 0 || result.IndexOf("approv", StringComparison.OrdinalIgnoreCase) >= 0
                ? "Approved" : result;

            return new rListBoxItem(id, detail.accountName, detail.last4, detail.amount, detail.orderNum, detail.transId,
                detail.transType, detail.merchantOrderNum, date, time, approval, detail.authCode ?? string.Empty, string.Empty,
                detail.description, CardImage(detail.description));
        }

        internal static rListBoxItem CreateNoResultsItem(string text)
        {
            // The Id of -1 marks the placeholder so that callers never map it to a detail; only
            // the message text is filled.
            return new rListBoxItem(-1, null, null, null, null, null, null, null, null, null, null, string.Empty, text, null, null);
        }

        internal static void DrawListItem(ListBox list, DrawItemEventArgs e)
        {
            // DrawItem can arrive with an index of -1, for example on an empty list, so such calls
            // draw nothing.
            if (e.Index < 0 || e.Index >= list.Items.Count)
            {
                return;
            }
            rListBoxItem item = list.Items[e.Index] as rListBoxItem;
            if (item == null)
            {
                return;
            }
            using (StringFormat format = new StringFormat())
            {
                // One font serves every text slot of the row, with a 32 by 32 card picture; the
                // StringFormat is disposed after each row.
                item.drawItem(e, list.Margin, list.Font, list.Font, list.Font, list.Font, list.Font, list.Font, list.Font, list.Font, list.Font,
                    format, new Size(32, 32));
            }
        }

        /// <summary>
        /// The card brand picture for a sale type, or none.
        /// </summary>
        private static Image CardImage(string description)
        {
            // The first match wins, so "Visa Debit" gets the Visa picture, not the debit one.
            string d = (description ?? string.Empty).ToLowerInvariant();
            if (d.Contains("visa")) return Properties.Resources.Visa;
            if (d.Contains("master")) return Properties.Resources.MasterCard;
            if (d.Contains("amex") || d.Contains("american")) return Properties.Resources.AmericanExpress;
            if (d.Contains("discover")) return Properties.Resources.Discover;
            if (d.Contains("debit")) return Properties.Resources.DebitCard;
            if (d.Contains("ach") || d.Contains("check")) return Properties.Resources.ACH;
            if (d.Contains("gift")) return Properties.Resources.GiftCard;
            if (d.Contains("loyalty")) return Properties.Resources.LoyaltyRedemption;
            return null;
        }

        #endregion
    }
}
