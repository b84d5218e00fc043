/*
 * Builds a report request for the picked day, sends it asynchronously through ReportingService,
 * and fills an owner-drawn list using the static helpers shared from ReportTransactionSearch.
 * _service doubles as the busy flag: Search does nothing while it is set, and both the completion
 * handler and FormClosed dispose and clear it. _details holds the parsed records of the last
 * search, and each list item's Id is an index into it. The placeholder row has Id -1, so
 * SelectedDetail returns null for it. A search runs once when the form is shown and again on each
 * Search click.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using IxtaNia.ixleRex;

namespace IxtaNia
{
    /// <summary>
    /// Searches one day's transactions in the reporting service and lists them. The kind of
    /// transactions listed follows ReportActionType (REFUND, VOID, AUTHREVERSAL or all; see
    /// ReportSoapRequest). With OutputIDs set (a refund or void dialog looking for its
    /// transaction), picking a row writes its order ID, transaction ID and amount back into the
    /// parameters and closes with DialogResult.OK.
    /// </summary>
    internal partial class ReportDateSearch : Form
    {
        /// <summary>
        /// Replaced as a whole by each completed search; list item Ids index into this list, so the
        /// list and the items must always come from the same search.
        /// </summary>
        private List<EODDetail> _details = new List<EODDetail>();
        /// <summary>
        /// Set only while a request is outstanding.
        /// </summary>
        private ReportingService _service;

        public ReportDateSearch()
        {
            InitializeComponent();
            Shown += ReportDateSearch_Shown;
            FormClosed += ReportDateSearch_FormClosed;

            switch (QuataTra.Parameters.ReportActionType)
            {
                case "REFUND": Text = "Find a Sale to Refund"; break;
                case "VOID": Text = "Find a Transaction to Void"; break;
                case "AUTHREVERSAL": Text = "Find an Authorization to Reverse"; break;
                default: Text = "Transaction Search"; break;
            }

            // A ReportDate parameter (MMddyyyy) picks the first day searched; otherwise today.
            DateTime date;
            // A null parameter becomes an empty string, so it fails the exact parse like any value
            // in another format and the day falls back to today.
            if (!DateTime.TryParseExact(QuataTra.Parameters.ReportDate ?? string.Empty, "MMddyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                date = DateTime.Today;
            }
            // MaxDate is set before Value and the date is clamped, because assigning a Value later
            // than MaxDate throws; a future ReportDate therefore opens on today.
            dtpDate.MaxDate = DateTime.Today;
            dtpDate.Value = date > DateTime.Today ? DateTime.Today : date;

            // Select appears only when picked IDs are to be written back, and stays disabled until
            // a real row is selected.
            btnSelect.Visible = QuataTra.Parameters.OutputIDs;
            btnSelect.Enabled = false;
        }

        private void ReportDateSearch_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
            Search();
        }

        /// <summary>
        /// Disposes a request still running when the dialog closes and clears the busy flag.
        /// </summary>
        private void ReportDateSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search();
        }

        /// <summary>
        /// Sends the report request for the picked day; TransactionReportCompleted fills the list.
        /// </summary>
        private void Search()
        {
            // A second search while one is pending is ignored, so only one completion handler can
            // fill the list.
            if (_service != null)
            {
                return;
            }

            TransactionReportInfo info;
            try
            {
                // The date goes out without leading zeros in the invariant culture. If building
                // the request throws, the list and buttons keep their previous state and only the
                // status line changes.
                info = ReportSoapRequest.SoapCall(dtpDate.Value.ToString("M-d-yyyy", CultureInfo.InvariantCulture));
            }
            catch (Exception ex)
            {
                // The session key needs the reporting keys from the settings.
                Logger.Error("ReportDateSearch: " + ex.Message);
                ShowStatus("The search could not be sent: " + ex.Message);
                return;
            }

            // The old rows are cleared and Select disabled before sending, so a row from the
            // previous day cannot be picked while the new one loads.
            btnSearch.Enabled = false;
            listTransactions.Items.Clear();
            btnSelect.Enabled = false;
            ShowStatus("Searching...");
            Cursor = Cursors.WaitCursor;

            _service = new ReportingService();
            _service.TransactionReportCompleted += TransactionReportCompleted;
            _service.TransactionReportAsync(info);
        }

        private void TransactionReportCompleted(object sender, TransactionReportCompletedEventArgs e)
        {
            Cursor = Cursors.Default;
            btnSearch.Enabled = true;
            if (_service != null)
            {
                _service.Dispose();
                _service = null;
            }
            // The form may have been closed while the request ran; the list is not touched then.
            if (IsDisposed)
            {
                return;
            }

            if (e.Error != null)
            {
                Logger.Error("ReportDateSearch: " + e.Error.Message);
                ShowStatus("The search failed: " + e.Error.Message);
                return;
            }
            if (e.Cancelled)
            {
                ShowStatus(string.Empty);
                return;
            }

            // A null result gives an empty list, which shows the placeholder row.
            _details = ReportTransactionSearch.ParseRecords(e.Result != null ? e.Result.TransactionReportDetails : null);
            listTransactions.BeginUpdate();
            for (int i = 0; i < _details.Count; i++)
            {
                listTransactions.Items.Add(ReportTransactionSearch.CreateListItem(i, _details[i]));
            }
            if (_details.Count == 0)
            {
                listTransactions.Items.Add(ReportTransactionSearch.CreateNoResultsItem("No transactions found for " + dtpDate.Value.ToShortDateString()));
            }
            listTransactions.EndUpdate();
            // The placeholder is not counted: no rows shows "0 transactions", one shows "1
            // transaction".
            ShowStatus(string.Format("{0} transaction{1}", _details.Count, _details.Count == 1 ? string.Empty : "s"));
        }

        private void ShowStatus(string text)
        {
            lblStatus.Text = text;
        }

        private EODDetail SelectedDetail
        {
            get
            {
                rListBoxItem item = listTransactions.SelectedItem as rListBoxItem;
                // The bounds check rejects the placeholder's Id of -1 and any Id outside the
                // current _details.
                return item != null && item.Id >= 0 && item.Id < _details.Count ? _details[item.Id] : null;
            }
        }

        private void listTransactions_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnSelect.Enabled = SelectedDetail != null;
        }

        private void listTransactions_DoubleClick(object sender, EventArgs e)
        {
            // A double-click picks a row only when Select is shown, that is, in the ID output
            // mode.
            if (btnSelect.Visible && SelectedDetail != null)
            {
                SelectTransaction();
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            SelectTransaction();
        }

        /// <summary>
        /// Hands the picked transaction to the calling dialog through the parameters.
        /// </summary>
        private void SelectTransaction()
        {
            EODDetail detail = SelectedDetail;
            if (detail == null)
            {
                return;
            }
            QuataTra.Parameters.OrderID = detail.orderNum;
            QuataTra.Parameters.TransID = detail.transId;
            // Negative amounts appear as "($12.34)" and parse to -12.34; the parameter receives
            // 12.34.
            QuataTra.Parameters.Amount = Math.Abs(ReportTransactionSearch.ParseAmount(detail.amount));
            DialogResult = DialogResult.OK;
        }

        private void listTransactions_DrawItem(object sender, DrawItemEventArgs e)
        {
            ReportTransactionSearch.DrawListItem(listTransactions, e);
        }
    }
}
