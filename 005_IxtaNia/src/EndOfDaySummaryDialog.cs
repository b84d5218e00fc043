/*
 * Shows one day's settlement report in two grids: a summary of totals by sale type, where each row
 * has a Details button, and an estimated cash discount deposit table that can only be reached when
 * ZeroInterchange is on. On load the form starts the end-of-day summary web call and then awaits
 * the paid-not-closed pay link query. That query polls _eodCompleted, so the pay link row, the
 * loyalty redemption row and the deposit grid are built only after the summary callback has filled
 * the grid and the shared LoyaltySummaryData and CashDiscountDepositData lists. A Details click
 * either starts the detail web call, whose callback parses XML records and opens
 * ReportTransactionSearch, or builds the same view from the cached pay links. Print and Export
 * copy whichever grid ActiveDataGrid points at and leave out the button column.
 */
using IxtaNia.com.talmetro.trans;
using IxtaNia.Mobile;
using IxtaNia.Mobile.TextToPay;
using IxtaNia.Properties;
using IxtaNia.WebApi;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace IxtaNia
{
    class EndOfDaySummaryDialog : Form
    {
        /// <summary>
        /// Used as the deposit tab's button text, as the first row of the deposit grid and as the
        /// title line when that grid is printed.
        /// </summary>
        private const string CashDiscountReportTitle = "Cash Discount Deposit Report";
        /// <summary>
        /// Goes into the first summary row next to a placeholder total, which
        /// EndOfDaySummary3Completed overwrites once all amounts are summed.
        /// </summary>
        private const string ReportTitle = "End of Day Report";

        /// <summary>
        /// Serves both as the row label and as the value GetEODDetails compares against to send
        /// that row's Details click to the cached pay links instead of the web service, so the two
        /// uses must stay identical.
        /// </summary>
        private const string PaidStatusPayLinksSaleTypeLabel = "Paid Not Closed Report";

        /// <summary>
        /// Cleared just before the summary call starts and set at the end of
        /// EndOfDaySummary3Completed; LoadPaidStatusPayLinksAsync waits on it so its rows land
        /// after the summary rows.
        /// </summary>
        private bool _eodCompleted = false;
        private readonly string _selectedDate;
        /// <summary>
        /// Written by GetEODDetails before the detail call and read when the reply arrives to pick
        /// the loyalty or non-loyalty list; the row text "Loyalty Redemption Report" is stored as
        /// "Loyalty".
        /// </summary>
        private string _desiredDetail;
        /// <summary>
        /// Currency text of the summary total, handed to every ReportTransactionSearch; it stays
        /// null until a summary reply is accepted.
        /// </summary>
        private string _salesTotal;
        /// <summary>
        /// The grid the tab buttons last made visible; print, export, column naming and the title
        /// line all read from it.
        /// </summary>
        private DataGridView ActiveDataGrid;
        private readonly DataGridViewCellStyle BoldStyle;
        private readonly DataGridViewCellStyle ItalicStyle;
        /// <summary>
        /// Its left padding is one pixel wider than the Details column at construction time, which
        /// pushes the button content out of the cell, so header and spacer rows show no visible
        /// button.
        /// </summary>
        private readonly DataGridViewCellStyle HideDetailsButtonStyle;
        private readonly TextToPayApiController _payLinksController;
        /// <summary>
        /// A deferred query over the pay link API result, so every Count() or foreach runs the
        /// empty-description and close-time filters again.
        /// </summary>
        private IEnumerable<Invoice> _paidStatusPayLinks;
        /// <summary>
        /// Name and amount pairs from the LOYALTY group of the summary XML;
        /// EnterRedemptionsSummaryRow reads them after loading to build one total row.
        /// </summary>
        private List<Tuple<string, string>> LoyaltySummaryData;
        /// <summary>
        /// Net deposit text per card brand, filled by EnterData; it stays null when ZeroInterchange
        /// is off, and then the deposit grid gets no rows.
        /// </summary>
        private List<Tuple<string, string>> CashDiscountDepositData;
        /// <summary>
        /// Decides both which summary rows feed the deposit estimate and the order in which the
        /// deposit grid lists them; display names must match these strings exactly.
        /// </summary>
        private readonly string[] CashDiscountDepositSaleTypes = new string[]
        {
            "Visa",
            "MasterCard",
            "AMEX",
            "Discover Network"
        };
        public EndOfDaySummaryDialog(string selectedDate)
        {
            _selectedDate = selectedDate;
            // Uses the same QuataTra.Parameters credentials that the summary and detail calls
            // send.
            _payLinksController = new TextToPayApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
            InitializeComponent();
            Icon = Resources.DraviLio;
            // Both fonts come from the summary grid's font, so bold and italic rows keep its
            // family and size.
            BoldStyle = new DataGridViewCellStyle { Font = new Font(dgvEodSummary.Font, FontStyle.Bold) };
            ItalicStyle = new DataGridViewCellStyle { Font = new Font(dgvEodSummary.Font, FontStyle.Italic) };
            // Columns[2] is the Details button column; its width is read once here, so a later
            // change to that width would not move the padding.
            HideDetailsButtonStyle = new DataGridViewCellStyle { Padding = new Padding(dgvEodSummary.Columns[2].Width + 1, 0, 0, 0) };

            ActiveDataGrid = dgvEodSummary;

            // With the tab strip hidden, the deposit grid cannot be shown and ActiveDataGrid stays
            // on the summary grid.
            if(!DalvoNo.Settings.ZeroInterchange)
            {
                flowNavigationButtons.Hide();
            }
        }

        /// <summary>
        /// Maps a pay link invoice onto the same EODDetail shape the XML parser produces. It
        /// returns false only for a null invoice. When invoice.amount is decimal text it is shown
        /// as currency, so "42.5" becomes "$42.50" in a US culture; otherwise amount stays unset.
        /// </summary>
        private bool ParseEODDetailRecord(Invoice invoice, out EODDetail detailRecord)
        {
            detailRecord = null;
            if(invoice != null)
            {
                var transType = string.Empty;
                // IndexOf returns -1 when there is no colon, so in that case transType stays
                // empty.
                if (invoice.authCode != null && invoice.authCode.IndexOf(":") >= 0)
                {
                    // When authCode contains a colon, the text before the first one becomes the
                    // transaction type, for example "SALE:123" gives "Sale".
                    var transTypeLower = invoice.authCode.Substring(0, invoice.authCode.IndexOf(":"));
                    transType = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ToTitleCase(transTypeLower.ToLower());
                }

                detailRecord = new EODDetail
                {
                    description = invoice.cardDescription,
                    accountName = invoice.acctName,
                    transType = transType,
                    date = invoice.paidDate,
                    orderNum = invoice.orderKeyId,
                    transId = invoice.historyId,
                    merchantOrderNum = invoice.merchantOrderNumber,
                    transResult = invoice.transResult,
                    last4 = invoice.last4Digits,
                    authCode = invoice.authCode ?? string.Empty
                };

                if (decimal.TryParse(invoice.amount, out var amount))
                {
                    detailRecord.amount = amount.ToString("C");
                }

                return true;
            }

            return false;
        }

        // This function will convert the display name sent from the server into a display name that will actually make sense to the customer.
        private string GetDisplayName(string rawDisplayName)
        {
            // Matching is exact and case-sensitive, and any other value, null included, is
            // returned unchanged. Because "Redemption" maps to "Loyalty", redemption detail
            // records later land in the loyalty list.
            var displayName = rawDisplayName;
            // These matching values were provided by the server team. The displayed UI text for this report was wrong and needed to be changed
            // while leaving the other reports as is.
            if (rawDisplayName == "Service Central")
                displayName = "Big O Tires";
            else if (rawDisplayName == "NorleTra")
                displayName = "Synchrony Car Care";
            else if (rawDisplayName == "QUASADEX Financing")
                displayName = "DigniFi";
            else if (rawDisplayName == "Redemption")
                displayName = "Loyalty";

            return displayName;
        }

        private List<KeyValuePair<string, string>> ConvertSummaryToKeyValuePairList(bool paidPayLinksOnly = false)
        {
            var paidStatusPayLinksSummary = new List<KeyValuePair<string, string>>();

            if (paidPayLinksOnly)
            {
                // Groups the cached pay links by card description and sums each group, counting
                // unparseable amounts as zero. For example, Visa "10.00" and "5.50" give ("Visa",
                // "$15.50"). When no pay links are cached, the ?. makes this method return null
                // rather than an empty list.
                paidStatusPayLinksSummary = _paidStatusPayLinks?
                    .GroupBy(invoice => invoice.cardDescription)
                    .Select(kvpGroup => new KeyValuePair<string, string>(kvpGroup.Key, kvpGroup.Sum(invoice =>
                    {
                        decimal.TryParse(invoice.amount, out var currentAmount);
                        return currentAmount;
                    }).ToString("C")))
                    .ToList();
            }
            else
            {
                // Copies every summary row, including header rows and blank spacers (spacers give
                // null values). The redemption row is renamed "Loyalty" the same way GetEODDetails
                // renames it.
                for (int i = 0; i < dgvEodSummary.RowCount; i++)
                {
                    DataGridViewRow row = dgvEodSummary.Rows[i];
                    var saleType = (string)row.Cells[0].Value == "Loyalty Redemption Report" ? "Loyalty" : (string)row.Cells[0].Value;
                    var value = (string)row.Cells[1].Value;
                    paidStatusPayLinksSummary.Add(new KeyValuePair<string, string>(saleType, value));
                }
            }

            return paidStatusPayLinksSummary;
        }

        private EODDetail ParseEODDetailRecord(XmlNode recordNode)
        {
            // A null node gives an empty record rather than null; child elements with unknown
            // names are ignored.
            var detailRecord = new EODDetail();

            if (recordNode != null)
            {
                foreach (XmlNode node in recordNode)
                {
                    if (node.Name == "description")
                    {
                        // The display name mapping is applied here too, so a "Redemption"
                        // description becomes "Loyalty" and matches the split in
                        // EndOfDayDetails3Completed.
                        detailRecord.description = GetDisplayName(node.InnerText.Trim());
                    }
                    else if (node.Name == "accountname")
                    {
                        detailRecord.accountName = node.InnerText;
                    }
                    else if (node.Name == "transactiontype")
                    {
                        detailRecord.transType = node.InnerText.Trim();
                    }
                    else if (node.Name == "transdatetime")
                    {
                        detailRecord.date = node.InnerText.Trim();
                    }
                    else if (node.Name == "orderkeyid")
                    {
                        detailRecord.orderNum = node.InnerText.Trim();
                    }
                    else if (node.Name == "transhistorykeyid")
                    {
                        detailRecord.transId = node.InnerText.Trim();
                    }
                    else if (node.Name == "merchantordernumber")
                    {
                        detailRecord.merchantOrderNum = node.InnerText.Trim();
                    }
                    else if (node.Name == "transactionresult")
                    {
                        detailRecord.transResult = node.InnerText.Trim();
                    }
                    else if (node.Name == "amount")
                    {
                        // The amount arrives as whole cents: "1234" becomes 12.34 and then
                        // "$12.34". Text that is not an integer, such as "12.34", leaves amount
                        // unset.
                        if (int.TryParse(node.InnerText.Trim(), out var amount))
                        {
                            double doubleAmount = amount * .01;
                            detailRecord.amount = doubleAmount.ToString("C");
                        }
                    }
                    else if (node.Name == "lastfourdigits")
                    {
                        detailRecord.last4 = node.InnerText.Trim();
                    }
                    else if (node.Name == "authcode")
                    {
                        detailRecord.authCode = node.InnerText.Trim();
                    }
                }
            }

            return detailRecord;
        }

        private string[] CreateColumnNames()
        {
            // Ignore the last column in the details data grid view
            string[] columnNames = new string[this.ActiveDataGrid == dgvEodSummary ? this.ActiveDataGrid.Columns.Count - 1 : this.ActiveDataGrid.Columns.Count];

            for (int i = 0; i < this.ActiveDataGrid.ColumnCount; ++i)
            {
                if (i != detailsColumn.Index)
                    columnNames[i] = this.ActiveDataGrid.Columns[i].HeaderText;
            }

            return columnNames;
        }

        private string[] CreateDescriptionText()
        {
            string[] descriptionText = new string[2];

            // The first line is the active grid's title and the second is the date string exactly
            // as passed to the constructor.
            descriptionText[0] = (this.ActiveDataGrid == dgvEodSummary ? "End of Day Reports" : CashDiscountReportTitle) ?? "";
            descriptionText[1] = _selectedDate ?? "";

            return descriptionText;
        }

        private object[,] CreateDataArray(int columnLength)
        {
            // Width comes from CreateColumnNames; the Details slot is skipped by index, which
            // again relies on that column being last.
            object[,] data = new object[this.ActiveDataGrid.RowCount, columnLength];

            for (int i = 0; i < this.ActiveDataGrid.RowCount; ++i)
            {
                for (int j = 0; j < this.ActiveDataGrid.ColumnCount; ++j)
                {
                    if (j != detailsColumn.Index)
                        data[i, j] = this.ActiveDataGrid[j, i].Value;
                }
            }

            return data;
        }

        /// <summary>
        /// Adds data to the CardTypeSummary datagridview control.
        /// </summary>
        private void AddEntryToDataGrid(string cardType, string amount)
        {
            // Amounts that parse as double are shown as currency, so "19.9" becomes "$19.90";
            // anything else is shown as received. These rows keep the default style, so their
            // Details button stays visible.
            if (double.TryParse(amount, out var doubleAmount))
                amount = doubleAmount.ToString("C");

            dgvEodSummary.Rows.Add(cardType, amount);
        }

        private void AddCustomEntryToDataGrid(string[] values, bool bold = false, bool italic = false, bool hideDetails = false, DataGridView targetDataGrid = null)
        {
            // Bold takes precedence over italic, so a row asking for both is only bold. Null
            // values give a blank spacer row. Only the summary grid has a third cell, which is why
            // the hideDetails style is guarded by the grid check.
            if (targetDataGrid == null)
                targetDataGrid = dgvEodSummary;

            var row = new DataGridViewRow();
            if (values != null)
                row.CreateCells(targetDataGrid, values);
            else
                row.CreateCells(targetDataGrid);

            row.Cells[0].Style = bold ? BoldStyle : italic ? ItalicStyle : targetDataGrid.DefaultCellStyle;
            row.Cells[1].Style = bold ? BoldStyle : italic ? ItalicStyle : targetDataGrid.DefaultCellStyle;

            if (targetDataGrid == dgvEodSummary)
                row.Cells[2].Style = hideDetails ? HideDetailsButtonStyle : dgvEodSummary.DefaultCellStyle;

            targetDataGrid.Rows.Add(row);
        }

        private void btnEndOfDaySummary_Click(object sender, EventArgs e)
        {
            // The active tab is painted dark blue and the other gray; the designer starts both
            // dark blue until Load calls the summary handler.
            btnEndOfDaySummary.BackColor = Color.FromArgb(33, 63, 153);
            btnCashDiscountDeposit.BackColor = Color.FromArgb(169, 169, 169);

            dgvEodSummary.Visible = true;
            dgvCashDiscountDeposit.Visible = false;

            ActiveDataGrid = dgvEodSummary;
        }

        private void btnCashDiscountDeposit_Click(object sender, EventArgs e)
        {
            btnCashDiscountDeposit.BackColor = Color.FromArgb(33, 63, 153);
            btnEndOfDaySummary.BackColor = Color.FromArgb(169, 169, 169);

            dgvEodSummary.Visible = false;
            dgvCashDiscountDeposit.Visible = true;

            ActiveDataGrid = dgvCashDiscountDeposit;
        }

        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // OK here and Abort in btnBack_Click let whatever showed the dialog tell Close apart
            // from Back.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Logger.Log("Attempting to print " + (this.ActiveDataGrid == dgvEodSummary ? "End of Day Reports" : CashDiscountReportTitle) + " results");
            var descriptionText = CreateDescriptionText();
            // Column names are built first because their count sets the width of the data array.
            var columnNames = CreateColumnNames();
            var data = CreateDataArray(columnNames.Length);

            ReportUtil o = new ReportUtil(descriptionText, columnNames, data);
            o.PrintFontSize = 9;
            o.Print();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Abort;
            Close();
        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            Logger.Log("Attempting to export " + (this.ActiveDataGrid == dgvEodSummary ? "End of Day Reports" : CashDiscountReportTitle) + " results to CSV");
            var columnNames = CreateColumnNames();
            var data = CreateDataArray(columnNames.Length);

            // Export gets only headers and cells, without the title and date lines used for
            // printing.
            ReportUtil o = new ReportUtil(columnNames, data);
            o.ExportToCsv();
        }

        private void ConfigureCashDiscountDeposit()
        {
            // Runs once, after the summary data has arrived. Entries are looked up in the fixed
            // sale type order, so the grid always lists Visa, MasterCard, AMEX and then Discover
            // Network, whatever order the server sent.
            if (CashDiscountDepositData?.Count > 0)
            {
                AddCustomEntryToDataGrid(new string[] { CashDiscountReportTitle, "" }, true, false, false, dgvCashDiscountDeposit);
                AddCustomEntryToDataGrid(new string[] { "Sale Type", "Estimated Deposit" }, false, true, false, dgvCashDiscountDeposit);
                var depositTotal = decimal.Zero;
                for (int i = 0; i < CashDiscountDepositSaleTypes.Length; i++)
                {
                    var cashDiscountDepositDataForSaleType = CashDiscountDepositData.Find(d => d.Item1 == CashDiscountDepositSaleTypes[i]);
                    if (cashDiscountDepositDataForSaleType != null)
                    {
                        AddCustomEntryToDataGrid(new string[] { cashDiscountDepositDataForSaleType.Item1, cashDiscountDepositDataForSaleType.Item2 }, false, false, false, dgvCashDiscountDeposit);
                        // Substring(1) strips the leading currency symbol that EnterData formatted
                        // in. The default number style accepts group separators, so "$1,234.00"
                        // adds 1234.00, and a failed parse adds zero.
                        decimal.TryParse(cashDiscountDepositDataForSaleType.Item2.Substring(1), out var parsedAmount);
                        depositTotal += parsedAmount;
                        cashDiscountDepositDataForSaleType = null;
                    }
                }

                AddCustomEntryToDataGrid(new string[] { "Estimated Total Deposit", string.Format("{0:C}", depositTotal) }, true, true, false, dgvCashDiscountDeposit);
            }
        }

        private void DataGridView_ButtonClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for clicks on the column header, and the range check filters that
            // out; blank spacer rows have no text and are ignored below.
            if (e.ColumnIndex == detailsColumn.Index && e.RowIndex >= 0 && e.RowIndex < dgvEodSummary.RowCount)
            {
                var t = (string)dgvEodSummary.Rows[e.RowIndex].Cells[0].Value;
                if (!string.IsNullOrEmpty(t))
                {
                    GetEODDetails(t);
                }
            }
        }

        private void DataGridView_CustomSort(object sender, DataGridViewSortCompareEventArgs e)
        {
            string value1 = (string)e.CellValue1;
            string value2 = (string)e.CellValue2;

            // Both values must contain "$" before the first character and the commas are stripped:
            // "$1,234.50" becomes "1234.50".
            if (value1.Contains("$") && value2.Contains("$"))
            {
                value1 = value1.Substring(1).Replace(",", "");
                value2 = value2.Substring(1).Replace(",", "");
            }
            
            double doubleValue1;
            double doubleValue2;

            // The values are compared as numbers only when both parse; otherwise plain string
            // comparison is used, so a text value mixed with numbers sorts as text.
            if (double.TryParse(value1, out doubleValue1) && double.TryParse(value2, out doubleValue2))
            {
                e.SortResult = doubleValue1.CompareTo(doubleValue2);
            }
            else
            {
                e.SortResult = value1.CompareTo(value2);
            }

            // Handled tells the grid to use SortResult instead of its own comparison.
            e.Handled = true;
        }

        /// <summary>
        /// This will remove the selection of each cell that pops up while waiting
        /// </summary>
        private void dgvCashDiscountDeposit_SelectionChanged(object sender, System.EventArgs e)
        {
            // Unsubscribing here means only the first, automatic selection is cleared; later
            // selections by the user stay.
            dgvCashDiscountDeposit.ClearSelection();
            dgvCashDiscountDeposit.SelectionChanged -= dgvCashDiscountDeposit_SelectionChanged;
        }

        private void EndOfDayDetails3Completed(object sender, endOfDayDetails3CompletedEventArgs e)
        {
            // If the sale request had errors, let the person know
            if (e.Error != null)
            {
                var message = "Error obtaining EOD details: " + e.Error.Message;
                Logger.Error(message);
                MessageBox.Show(this, message, "Exported Summary", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Else, if we have results, show the card contents page
            else if (e.Result != null)
            {
                responseDetails d = e.Result;
                // The status is matched with Contains, so any status text that includes "Accepted"
                // counts as success.
                if (d.status.Contains("Accepted"))
                {
                    Logger.Log("Succesfully obtained end of day detail report");
                    XmlDocument doc1 = new XmlDocument();
                    doc1.LoadXml(d.additionaldetails);
                    var nodeGuid = "Results";
                    // Every child of the root Results element is treated as one transaction
                    // record.
                    var xmlNode = doc1.SelectSingleNode(nodeGuid);

                    var eodDetails = new List<EODDetail>();
                    var loyaltyDetails = new List<EODDetail>();

                    foreach (XmlNode node in xmlNode.ChildNodes)
                    {
                        var detailRecord = ParseEODDetailRecord(node);
                        // Records whose mapped description is "Loyalty" go into their own list;
                        // all other records share one list, whichever summary row was clicked.
                        if(detailRecord.description == "Loyalty")
                        {
                            loyaltyDetails.Add(detailRecord);
                        }
                        else
                        {
                            eodDetails.Add(detailRecord);
                        }
                    }

                    var list = _desiredDetail == "Loyalty" ? loyaltyDetails : eodDetails;

                    // No window opens when the chosen list is empty.
                    if (list.Count > 0)
                    {
                        // The summary pairs are read from the grid as it stands at the moment the
                        // reply arrives.
                        ReportTransactionSearch a = new ReportTransactionSearch(list, _desiredDetail, _salesTotal, _selectedDate, ConvertSummaryToKeyValuePairList());
                        a.ShowDialog(this);
                    }
                }
                else
                {
                    Logger.Error("Results not accepted from the end of day detail report");
                }
            }
            else
            {
                Logger.Error("Empty result retrieving the end of day detail report");
            }
        }

        private async void EndOfDaySummaryDialog_Load(object sender, System.EventArgs e)
        {
            // Always set this!! Mobile iPane is set to always be on top :(
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            lblEndOfDaySummaryDate.Text = "End of Day Reports";
            this.Text = "End of Day Reports - " + _selectedDate;
            lblDate.Text = _selectedDate;

            // Set the center justified style to the two datagridview controls. It starts from the
            // grid's default style: Mono does not fill a default style's missing font and colours,
            // and the grid paints no text (and no Details buttons) without them.
            DataGridViewCellStyle centerJustifiedCellStyle = new DataGridViewCellStyle(dgvEodSummary.DefaultCellStyle) { Alignment = DataGridViewContentAlignment.MiddleCenter };
            dgvEodSummary.DefaultCellStyle = centerJustifiedCellStyle;
            dgvEodSummary.ColumnHeadersDefaultCellStyle = centerJustifiedCellStyle;
            // Sorting and the Details clicks are wired here rather than in the designer.
            dgvEodSummary.SortCompare += new DataGridViewSortCompareEventHandler(DataGridView_CustomSort);
            dgvEodSummary.CellClick += new DataGridViewCellEventHandler(DataGridView_ButtonClick);
            dgvCashDiscountDeposit.DefaultCellStyle = centerJustifiedCellStyle;
            dgvCashDiscountDeposit.ColumnHeadersDefaultCellStyle = centerJustifiedCellStyle;

            // retrieve the report from the web service
            Logger.Log("Attempting to retrieve the end of data summary report for " + _selectedDate);
            UIDLLService s = new UIDLLService();
            s.endOfDaySummary3Completed += new endOfDaySummary3CompletedEventHandler(EndOfDaySummary3Completed);
            var info = new DateRangeInfo
            {
                acctid = QuataTra.Parameters.ATSID,
                subid = QuataTra.Parameters.GALVEFENSubID,
                merchantpin = QuataTra.Parameters.MerchantPIN,
                startdate = _selectedDate,
                enddate = _selectedDate
            };

            // Reset before the call so that LoadPaidStatusPayLinksAsync waits for this call's
            // callback.
            _eodCompleted = false;
            // Returns at once; EndOfDaySummary3Completed fills the grid when the reply arrives.
            s.endOfDaySummary3Async(info);

            // This await also waits for the summary callback, so the redemption row and the
            // deposit grid below are built from complete data and appear after the pay link row.
            await LoadPaidStatusPayLinksAsync();

            EnterRedemptionsSummaryRow();
            ConfigureCashDiscountDeposit();

            // Called directly to set the tab colours and make the summary grid the active one.
            btnEndOfDaySummary_Click(null, null);

            dgvEodSummary.ClearSelection();
            // With 12 or more rows, the two text columns are narrowed from 195 and 160 pixels to
            // 185 and 153.
            if (dgvEodSummary.RowCount >= 12)
            {
                this.cardTypeColumn.Width = 185;
                this.totalsColumn.Width = 153;
            }
        }

        private void EndOfDaySummaryDialog_Shown(object sender, System.EventArgs e)
        {
            // Brings this window to the foreground by its handle once it is first shown.
            PInvoke.SetForegroundWindow(this.Handle);
        }

        private void EndOfDaySummary3Completed(object sender, endOfDaySummary3CompletedEventArgs e)
        {
            // If the sale request had errors, let the person know
            if (e.Error != null)
            {
                var message = "Error obtaining end of day summary: " + e.Error.Message;
                Logger.Error(message);
                MessageBox.Show(this, message, "End of Day Reports", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Else, if we have results, show the card contents page
            else if (e.Result != null)
            {
                responseDetails d = e.Result;
                if (d.status.Contains("Accepted"))
                {
                    Logger.Log("Succesfully obtained end of day summary report");
                    XmlDocument doc1 = new XmlDocument();
                    double transactionTotals = 0.0;

                    doc1.LoadXml(d.additionaldetails);
                    // Each child of EODSUMMARY is a group, and each of that group's children holds
                    // a list of records.
                    var nodeGuid = "Results/Record/summary/EODSUMMARY";
                    var xmlNode = doc1.SelectSingleNode(nodeGuid);
                    var firstNode = true;

                    foreach (XmlNode node1 in xmlNode.ChildNodes)
                    {
                        foreach (XmlNode node in node1.ChildNodes)
                        {
                            // The LOYALTY group goes into LoyaltySummaryData instead of the grid;
                            // its total becomes a separate row after loading.
                            if (node1.Name == "LOYALTY")
                            {
                                LoyaltySummaryData = new List<Tuple<string, string>>();

                                foreach (XmlNode transNode in node)
                                {
                                    string displayName = string.Empty;
                                    string amount = string.Empty;

                                    // nameof(displayName).ToUpper() yields "DISPLAYNAME" and
                                    // nameof(amount).ToUpper() yields "AMOUNT", which are the
                                    // element names read from each loyalty record.
                                    displayName = transNode.SelectSingleNode(nameof(displayName).ToUpper()).InnerText;
                                    amount = transNode.SelectSingleNode(nameof(amount).ToUpper()).InnerText;

                                    LoyaltySummaryData.Add(new Tuple<string, string>(displayName, amount));
                                    
                                }
                            }
                            else
                            {
                                // entering this block means data was found in the end of day summary report. Throw in our headers first.
                                if (firstNode)
                                {
                                    // The header rows are added once, and only if a non-loyalty
                                    // group exists. They use hideDetails so neither shows a
                                    // button, and their total is a placeholder.
                                    AddCustomEntryToDataGrid(new string[] { ReportTitle, "Total Sales: $XX.XX" }, true, false, true);
                                    AddCustomEntryToDataGrid(new string[] { "Sale Type", "Totals" }, false, true, true);
                                    firstNode = false;
                                }

                                EnterData(node, ref transactionTotals);
                            }
                        }
                    }

                    // Sum of all non-loyalty amounts: for example, "12.50" and "7.50" give
                    // "$20.00" in a US culture.
                    _salesTotal = transactionTotals.ToString("C");

                    // Update total sales with value
                    if (dgvEodSummary.RowCount > 0)
                    {
                        // Row 0 is the title row whenever headers were added, so its second cell
                        // receives the real total.
                        dgvEodSummary.Rows[0].Cells[1].Value = "Total Sales: " + _salesTotal;

                        // add another gray row to provide consistent UX
                        AddCustomEntryToDataGrid(null, false, false, true);
                    }
                }
                else
                {
                    Logger.Error("Results not accepted from the end of day summary report");
                }
            }
            else
            {
                Logger.Error("Empty result retrieving the end of day summary report");
            }

            // Also set on error, empty and rejected replies, so the pay link wait ends on each of
            // those paths.
            _eodCompleted = true;
        }

        private void EnterData(XmlNode transNode, ref double transactionTotals)
        {
            if (transNode != null)
            {
                // Each child of transNode is one sale type entry; a missing DISPLAYNAME or AMOUNT
                // leaves an empty string, and a row is still added.
                foreach (XmlNode transNode2 in transNode)
                {
                    string dispNameS = string.Empty;
                    string amountS = string.Empty;

                    // First we pull out the display values and the amount
                    foreach (XmlNode node in transNode2)
                    {
                        if (node.Name == "DISPLAYNAME")
                            dispNameS = GetDisplayName(node.InnerText);
                        else if (node.Name == "AMOUNT")
                            amountS = node.InnerText;
                    }

                    // Add the entry, then add the amount to our transaction total
                    AddEntryToDataGrid(dispNameS, amountS);
                    // The grand total is kept as a double, while the deposit calculation below
                    // uses decimal.
                    UpdateTransactionTotal(amountS, ref transactionTotals);

                    // Only card brands listed in CashDiscountDepositSaleTypes whose amount parses
                    // as decimal feed the deposit list, and only while ZeroInterchange is on.
                    if(DalvoNo.Settings.ZeroInterchange 
                        && CashDiscountDepositSaleTypes.Contains(dispNameS) 
                        && decimal.TryParse(amountS, out var doubleAmount))
                    {
                        if (CashDiscountDepositData == null)
                            CashDiscountDepositData = new List<Tuple<string, string>>();

                        // OptCashDiscount is used when it is positive; otherwise PosCashDiscount
                        // is used.
                        var targetCashDiscount = DalvoNo.Settings.OptCashDiscount > decimal.Zero ? DalvoNo.Settings.OptCashDiscount : DalvoNo.Settings.PosCashDiscount;
                        // depositTotal is the discount portion, amount × (1 − 1/(1 + rate)), so
                        // the net equals amount / (1 + rate). With 103.00 and a rate of 0.03:
                        // 1/1.03 ≈ 0.97087, the discount ≈ 3.00, and the net of 100.00 is stored
                        // as "$100.00".
                        var depositTotal = doubleAmount * (decimal.One - (decimal.One / (decimal.One + targetCashDiscount)));
                        var netDepositTotal = doubleAmount - depositTotal;

                        CashDiscountDepositData.Add(new Tuple<string, string>(dispNameS, string.Format("{0:C}", netDepositTotal)));
                    }
                }
            }
        }

        private void EnterPaidStatusPayLinksSummaryRow()
        {
            var payLinkTotal = 0m;
            // Count() runs the deferred query, including its empty-description and close-time
            // filters.
            if (_paidStatusPayLinks != null && _paidStatusPayLinks.Count() > 0)
            {
                // A spacer row separates this block only when summary rows already exist.
                if (dgvEodSummary.RowCount > 0)
                    AddCustomEntryToDataGrid(null, false, false, true);

                foreach (var payLink in _paidStatusPayLinks)
                {
                    if(decimal.TryParse(payLink.amount, out var paidLinkAmount))
                    {
                        payLinkTotal += paidLinkAmount;
                    }
                }

                // The label row is bold, so its Details button stays visible. Unparseable amounts
                // are skipped, so "20.00" and "5.25" give "Total: $25.25".
                AddCustomEntryToDataGrid(new string[] { PaidStatusPayLinksSaleTypeLabel, string.Format("Total: {0:C}", payLinkTotal) }, true);

                // add another gray row to provide consistent UX
                AddCustomEntryToDataGrid(null, false, false, true);
            }
        }

        private void EnterRedemptionsSummaryRow()
        {
            // Each Item2 is summed, and a failed parse adds zero: "3.00" and "2.50" give "Total:
            // $5.50".
            if (LoyaltySummaryData?.Count > 0)
            {
                if (dgvEodSummary.RowCount > 0)
                    AddCustomEntryToDataGrid(null, false, false, true);

                var redemptionTotal = decimal.Zero;
                foreach(var summaryKVP in LoyaltySummaryData)
                {
                    var parseSuccess = decimal.TryParse(summaryKVP.Item2, out var parsedAmount);
                    redemptionTotal += parsedAmount;
                }

                // This label must match the "Loyalty Redemption Report" checks in GetEODDetails
                // and ConvertSummaryToKeyValuePairList.
                AddCustomEntryToDataGrid(new string[] { "Loyalty Redemption Report", string.Format("Total: {0:C}", redemptionTotal) }, true);

                // add another gray row to provide consistent UX
                AddCustomEntryToDataGrid(null, false, false, true);
            }
        }

        private void FilterPayLinksByCloseTime(DateTime selectedDateTime)
        {
            // Converts EODHour and EODAMPM to a 24-hour value: 12 first becomes 0, then PM adds
            // 12, so 5 PM gives 17, 12 AM gives 0 and 12 PM gives 12.
            var hour12Bit = DalvoNo.Settings.MerchantInfo.EODHour == 12 ? DalvoNo.Settings.MerchantInfo.EODHour - 12 : DalvoNo.Settings.MerchantInfo.EODHour;
            var actualHour = DalvoNo.Settings.MerchantInfo.EODAMPM == "PM" ? hour12Bit + 12 : hour12Bit;
            var storeCloseFilterDate = new DateTime(selectedDateTime.Year, selectedDateTime.Month, selectedDateTime.Day, actualHour, DalvoNo.Settings.MerchantInfo.EODMinute, 0);

            // When the 12-hour value is 0, the cutoff moves back one second and then forward one
            // day, so 12:00 AM on the selected day becomes 11:59:59 PM that same day.
            if (hour12Bit == 0)
            {
                storeCloseFilterDate = storeCloseFilterDate.AddSeconds(-1);
                storeCloseFilterDate = storeCloseFilterDate.AddDays(1);
            }

            Logger.Log($"EndOfDaySummaryDialog: Filtering results to EOD Close Date - {storeCloseFilterDate:G}");
            // Chains onto the existing query. A paidDate that fails to parse becomes
            // DateTime.MinValue and is kept, because it falls before the cutoff.
            _paidStatusPayLinks = _paidStatusPayLinks?.Where(payLink =>
            {
                DateTime.TryParse(payLink.paidDate, out var payLinkCloseDate);
                return payLinkCloseDate < storeCloseFilterDate; // If the PayLink creation date is past the EOD close date, don't include it
            });
        }

        private void GetEODDetails(string displayName)
        {
            Logger.Log("Attempting to retrieve the end of day detailed report for " + _selectedDate);
            // Set before either path so the detail callback sees which row was chosen.
            _desiredDetail = displayName == "Loyalty Redemption Report" ? "Loyalty" : displayName;

            // Paid-not-closed rows use the cached pay links and make no web call.
            if (displayName == PaidStatusPayLinksSaleTypeLabel)
            {
                LoadPaidStatusPayLinksDetail();
                return;
            }

            // Each click creates a new service object with its own handler, and the reply arrives
            // in EndOfDayDetails3Completed.
            UIDLLService s = new UIDLLService();
            DateRangeInfo info = new DateRangeInfo ();
            s.endOfDayDetails3Completed += new endOfDayDetails3CompletedEventHandler(EndOfDayDetails3Completed);
            info.acctid = QuataTra.Parameters.ATSID;
            info.subid = QuataTra.Parameters.GALVEFENSubID;
            info.merchantpin = QuataTra.Parameters.MerchantPIN;
            info.startdate = _selectedDate;
            info.enddate = _selectedDate;
            s.endOfDayDetails3Async(info);
        }

        private async Task LoadPaidStatusPayLinksAsync()
        {
            // The request starts at once, in parallel with the summary call already in flight.
            WebApiResult<Invoice[]> result = await _payLinksController.LoadPaidNotClosedInvoiceAsync("90");
            // Polls every 100 ms and yields the UI thread between checks, so the summary callback
            // can run and set _eodCompleted.
            while (!_eodCompleted)
                await Task.Delay(TimeSpan.FromMilliseconds(100));

            if(result.Success)
            {
                // if selected date is in the past, remove any PayLinks that have a creation date past EOD
                if (DateTime.TryParse(_selectedDate, out var selectedDate))
                {
                    _paidStatusPayLinks = result.Value?.Where(payLink => !string.IsNullOrEmpty(payLink.cardDescription)); // Mobile is occasionally returning empty rows without any data. Removing them from consideration

                    // Today's report keeps every paid pay link; a past date keeps only those paid
                    // before that day's close time.
                    if (selectedDate.Date != DateTime.Today)
                        FilterPayLinksByCloseTime(selectedDate);

                    EnterPaidStatusPayLinksSummaryRow();
                }
                else
                {
                    // Reached when _selectedDate does not parse as a date; no pay link row is
                    // added in that case.
                    Logger.Error("EndOfDaySummaryDialog::LoadUnreconciledPayLinksAsync:: Unable to determine EOD store close time!");
                }
            }
            else
            {
                Logger.Error("EndOfDaySummaryDialog::LoadUnreconciledPayLinksAsync::Error: " + result.Error);
            }
        }

        private void LoadPaidStatusPayLinksDetail()
        {
            // The detail view gets an empty detail name, and its summary pairs are pay links
            // grouped by card description rather than the grid rows.
            if(_paidStatusPayLinks != null && _paidStatusPayLinks.Count() > 0)
            {
                var paidStatusPayLinksDetailedReport = new List<EODDetail>();
                foreach(var payLink in _paidStatusPayLinks)
                {
                    var parseSuccess = ParseEODDetailRecord(payLink, out var payLinkEodDetail);
                    if (parseSuccess)
                        paidStatusPayLinksDetailedReport.Add(payLinkEodDetail);
                }

                if (paidStatusPayLinksDetailedReport.Count > 0)
                {
                    ReportTransactionSearch a = new ReportTransactionSearch(paidStatusPayLinksDetailedReport, string.Empty, _salesTotal, _selectedDate, ConvertSummaryToKeyValuePairList(true));
                    a.ShowDialog(this);
                }
            }
        }

        #region HelperMethods

        /// <summary>
        /// Adds the given amount to the current transaction total.
        /// </summary>
        private void UpdateTransactionTotal(string additionalAmount, ref double transactionTotals)
        {
            double dblAmt;
            // Null, empty and non-numeric amounts leave the total unchanged.
            if (string.IsNullOrEmpty(additionalAmount) == false)
            {
                if (double.TryParse(additionalAmount, out dblAmt))
                    transactionTotals += dblAmt;
            }
        }

        #endregion

        #region WindowsGeneratedCode

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer-created components are disposed only on an explicit dispose, before the
            // base form releases its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblEndOfDaySummaryDate = new System.Windows.Forms.Label();
            this.lblDate = new System.Windows.Forms.Label();
            this.dgvEodSummary = new System.Windows.Forms.DataGridView();
            this.cardTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalsColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.detailsColumn = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableActionButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.dgvCashDiscountDeposit = new System.Windows.Forms.DataGridView();
            this.cardTypeColumnCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalsColumnCD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flowNavigationButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEndOfDaySummary = new IxtaNia.Mobile.MyButton();
            this.btnCashDiscountDeposit = new IxtaNia.Mobile.MyButton();
            this.tableReports = new System.Windows.Forms.TableLayoutPanel();
            this.flowDataGridViews = new System.Windows.Forms.FlowLayoutPanel();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEodSummary)).BeginInit();
            this.tableActionButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashDiscountDeposit)).BeginInit();
            this.flowNavigationButtons.SuspendLayout();
            this.tableReports.SuspendLayout();
            this.flowDataGridViews.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblEndOfDaySummaryDate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDate, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(458, 48);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblEndOfDaySummaryDate
            // 
            this.lblEndOfDaySummaryDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblEndOfDaySummaryDate.AutoSize = true;
            this.lblEndOfDaySummaryDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F);
            this.lblEndOfDaySummaryDate.Location = new System.Drawing.Point(139, 0);
            this.lblEndOfDaySummaryDate.Name = "lblEndOfDaySummaryDate";
            this.lblEndOfDaySummaryDate.Size = new System.Drawing.Size(180, 25);
            this.lblEndOfDaySummaryDate.TabIndex = 0;
            this.lblEndOfDaySummaryDate.Text = "End of Day Reports";
            // 
            // lblDate
            // 
            this.lblDate.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblDate.AutoSize = true;
            this.lblDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDate.Location = new System.Drawing.Point(184, 26);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new System.Drawing.Size(89, 20);
            this.lblDate.TabIndex = 2;
            this.lblDate.Text = "00/00/0000";
            // 
            // dgvEodSummary
            // 
            this.dgvEodSummary.AllowUserToAddRows = false;
            this.dgvEodSummary.AllowUserToDeleteRows = false;
            this.dgvEodSummary.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvEodSummary.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvEodSummary.ColumnHeadersVisible = false;
            this.dgvEodSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cardTypeColumn,
            this.totalsColumn,
            this.detailsColumn});
            this.dgvEodSummary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvEodSummary.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgvEodSummary.Location = new System.Drawing.Point(0, 0);
            this.dgvEodSummary.Margin = new System.Windows.Forms.Padding(0);
            this.dgvEodSummary.Name = "dgvEodSummary";
            this.dgvEodSummary.ReadOnly = true;
            this.dgvEodSummary.RowHeadersVisible = false;
            this.dgvEodSummary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvEodSummary.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvEodSummary.Size = new System.Drawing.Size(458, 247);
            this.dgvEodSummary.StandardTab = true;
            this.dgvEodSummary.TabIndex = 1;
            // 
            // cardTypeColumn
            // 
            this.cardTypeColumn.HeaderText = " ";
            this.cardTypeColumn.Name = "cardTypeColumn";
            this.cardTypeColumn.ReadOnly = true;
            this.cardTypeColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cardTypeColumn.Width = 195;
            // 
            // totalsColumn
            // 
            this.totalsColumn.HeaderText = "  ";
            this.totalsColumn.Name = "totalsColumn";
            this.totalsColumn.ReadOnly = true;
            this.totalsColumn.Width = 160;
            // 
            // detailsColumn
            // 
            this.detailsColumn.HeaderText = "";
            this.detailsColumn.Name = "detailsColumn";
            this.detailsColumn.ReadOnly = true;
            this.detailsColumn.Text = "Details";
            this.detailsColumn.UseColumnTextForButtonValue = true;
            // 
            // tableActionButtons
            // 
            this.tableActionButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableActionButtons.ColumnCount = 4;
            this.tableActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableActionButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableActionButtons.Controls.Add(this.btnPrint, 1, 0);
            this.tableActionButtons.Controls.Add(this.btnClose, 3, 0);
            this.tableActionButtons.Controls.Add(this.btnExport, 2, 0);
            this.tableActionButtons.Controls.Add(this.btnBack, 0, 0);
            this.tableActionButtons.Location = new System.Drawing.Point(177, 354);
            this.tableActionButtons.Name = "tableActionButtons";
            this.tableActionButtons.RowCount = 1;
            this.tableActionButtons.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableActionButtons.Size = new System.Drawing.Size(294, 30);
            this.tableActionButtons.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(76, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(67, 22);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(222, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 22);
            this.btnClose.TabIndex = 0;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(149, 3);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(67, 22);
            this.btnExport.TabIndex = 1;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(67, 22);
            this.btnBack.TabIndex = 4;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // dgvCashDiscountDeposit
            // 
            this.dgvCashDiscountDeposit.AllowUserToAddRows = false;
            this.dgvCashDiscountDeposit.AllowUserToDeleteRows = false;
            this.dgvCashDiscountDeposit.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvCashDiscountDeposit.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCashDiscountDeposit.ColumnHeadersVisible = false;
            this.dgvCashDiscountDeposit.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cardTypeColumnCD,
            this.totalsColumnCD});
            this.dgvCashDiscountDeposit.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCashDiscountDeposit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.dgvCashDiscountDeposit.Location = new System.Drawing.Point(0, 247);
            this.dgvCashDiscountDeposit.Margin = new System.Windows.Forms.Padding(0);
            this.dgvCashDiscountDeposit.Name = "dgvCashDiscountDeposit";
            this.dgvCashDiscountDeposit.ReadOnly = true;
            this.dgvCashDiscountDeposit.RowHeadersVisible = false;
            this.dgvCashDiscountDeposit.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCashDiscountDeposit.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dgvCashDiscountDeposit.Size = new System.Drawing.Size(458, 247);
            this.dgvCashDiscountDeposit.StandardTab = true;
            this.dgvCashDiscountDeposit.TabIndex = 2;
            this.dgvCashDiscountDeposit.Visible = false;
            this.dgvCashDiscountDeposit.SelectionChanged += new System.EventHandler(this.dgvCashDiscountDeposit_SelectionChanged);
            // 
            // cardTypeColumnCD
            // 
            this.cardTypeColumnCD.HeaderText = " ";
            this.cardTypeColumnCD.Name = "cardTypeColumnCD";
            this.cardTypeColumnCD.ReadOnly = true;
            this.cardTypeColumnCD.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.cardTypeColumnCD.Width = 295;
            // 
            // totalsColumnCD
            // 
            this.totalsColumnCD.HeaderText = "  ";
            this.totalsColumnCD.Name = "totalsColumnCD";
            this.totalsColumnCD.ReadOnly = true;
            this.totalsColumnCD.Width = 160;
            // 
            // flowNavigationButtons
            // 
            this.flowNavigationButtons.AutoSize = true;
            this.flowNavigationButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowNavigationButtons.Controls.Add(this.btnEndOfDaySummary);
            this.flowNavigationButtons.Controls.Add(this.btnCashDiscountDeposit);
            this.flowNavigationButtons.Location = new System.Drawing.Point(0, 0);
            this.flowNavigationButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowNavigationButtons.Name = "flowNavigationButtons";
            this.flowNavigationButtons.Size = new System.Drawing.Size(458, 35);
            this.flowNavigationButtons.TabIndex = 5;
            // 
            // btnEndOfDaySummary
            // 
            this.btnEndOfDaySummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnEndOfDaySummary.FlatAppearance.BorderSize = 0;
            this.btnEndOfDaySummary.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnEndOfDaySummary.ForeColor = System.Drawing.Color.White;
            this.btnEndOfDaySummary.Location = new System.Drawing.Point(0, 0);
            this.btnEndOfDaySummary.Margin = new System.Windows.Forms.Padding(0);
            this.btnEndOfDaySummary.Name = "btnEndOfDaySummary";
            this.btnEndOfDaySummary.Size = new System.Drawing.Size(229, 35);
            this.btnEndOfDaySummary.TabIndex = 3;
            this.btnEndOfDaySummary.Text = "End Of Day Reports";
            this.btnEndOfDaySummary.UseVisualStyleBackColor = false;
            this.btnEndOfDaySummary.Click += new System.EventHandler(this.btnEndOfDaySummary_Click);
            // 
            // btnCashDiscountDeposit
            // 
            this.btnCashDiscountDeposit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnCashDiscountDeposit.FlatAppearance.BorderSize = 0;
            this.btnCashDiscountDeposit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCashDiscountDeposit.ForeColor = System.Drawing.Color.White;
            this.btnCashDiscountDeposit.Location = new System.Drawing.Point(229, 0);
            this.btnCashDiscountDeposit.Margin = new System.Windows.Forms.Padding(0);
            this.btnCashDiscountDeposit.Name = "btnCashDiscountDeposit";
            this.btnCashDiscountDeposit.Size = new System.Drawing.Size(229, 35);
            this.btnCashDiscountDeposit.TabIndex = 4;
            this.btnCashDiscountDeposit.Text = CashDiscountReportTitle;
            this.btnCashDiscountDeposit.UseVisualStyleBackColor = false;
            this.btnCashDiscountDeposit.Click += new System.EventHandler(this.btnCashDiscountDeposit_Click);
            // 
            // tableReports
            // 
            this.tableReports.AutoSize = true;
            this.tableReports.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableReports.ColumnCount = 1;
            this.tableReports.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableReports.Controls.Add(this.flowNavigationButtons, 0, 0);
            this.tableReports.Controls.Add(this.flowDataGridViews, 0, 1);
            this.tableReports.Location = new System.Drawing.Point(12, 66);
            this.tableReports.Name = "tableReports";
            this.tableReports.RowCount = 2;
            this.tableReports.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReports.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableReports.Size = new System.Drawing.Size(458, 529);
            this.tableReports.TabIndex = 6;
            // 
            // flowDataGridViews
            // 
            this.flowDataGridViews.AutoSize = true;
            this.flowDataGridViews.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowDataGridViews.Controls.Add(this.dgvEodSummary);
            this.flowDataGridViews.Controls.Add(this.dgvCashDiscountDeposit);
            this.flowDataGridViews.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowDataGridViews.Location = new System.Drawing.Point(0, 35);
            this.flowDataGridViews.Margin = new System.Windows.Forms.Padding(0);
            this.flowDataGridViews.Name = "flowDataGridViews";
            this.flowDataGridViews.Size = new System.Drawing.Size(458, 494);
            this.flowDataGridViews.TabIndex = 7;
            // 
            // EndOfDaySummaryDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(483, 389);
            this.Controls.Add(this.tableActionButtons);
            this.Controls.Add(this.tableReports);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EndOfDaySummaryDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "End of Day Summary";
            this.Load += new System.EventHandler(this.EndOfDaySummaryDialog_Load);
            this.Shown += new System.EventHandler(this.EndOfDaySummaryDialog_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvEodSummary)).EndInit();
            this.tableActionButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCashDiscountDeposit)).EndInit();
            this.flowNavigationButtons.ResumeLayout(false);
            this.tableReports.ResumeLayout(false);
            this.tableReports.PerformLayout();
            this.flowDataGridViews.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblEndOfDaySummaryDate;
        private DataGridView dgvEodSummary;
        private TableLayoutPanel tableActionButtons;
        private Button btnClose;
        private Button btnExport;
        private Button btnPrint;
        private Button btnBack;
        private DataGridView dgvCashDiscountDeposit;
        private DataGridViewTextBoxColumn cardTypeColumnCD;
        private DataGridViewTextBoxColumn totalsColumnCD;
        private MyButton btnEndOfDaySummary;
        private MyButton btnCashDiscountDeposit;
        private FlowLayoutPanel flowNavigationButtons;
        private TableLayoutPanel tableReports;
        private FlowLayoutPanel flowDataGridViews;
        private Label lblDate;
        private DataGridViewTextBoxColumn cardTypeColumn;
        private DataGridViewTextBoxColumn totalsColumn;
        /// <summary>
        /// Its Index, 2, is the column skipped by print and export and the column whose clicks open
        /// details; the deposit grid has no such column.
        /// </summary>
        private DataGridViewButtonColumn detailsColumn;
        #endregion
    }
}
