/*
 * Shows the open loan applications in a read-only grid and returns the one the user picks. Load
 * copies the collection given to the constructor into a DataTable, binds it, and selects the row
 * whose id equals QuataTra.Parameters.TransID, or else the first row. Shown then sorts by date,
 * newest first, and selects that row again. OK, or a double-click on a row, reads the selected
 * row's hidden transaction id, looks up the record, and closes the dialog with OK.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace IxtaNia
{
    internal partial class LoanOpenAppsDlg : Form
    {
        #region Private Data Members

        LoanOpenApplications _loanOpenApps;

        #endregion // Private Data Members

        #region Public Properties

        public ApplicationSearchResultRecord SelectedRecord { get; private set; }

        #endregion // Public Properties

        #region Constructor

        public LoanOpenAppsDlg(LoanOpenApplications loanOpenApps)
        {
            _loanOpenApps = loanOpenApps;

            InitializeComponent();

            // Mono sizes an auto-sized row to its text alone, without the cells' padding, and then
            // paints no text in the smaller room left; there the cells go without padding.
            if (Type.GetType("Mono.Runtime") != null)
                dataGridViewResults.DefaultCellStyle.Padding = Padding.Empty;
        }

        #endregion // Constructor

        #region Private Event Handlers

        private void LoanOpenAppsDlg_Load(object sender, EventArgs e)
        {
            // With nothing to show, the method returns before binding, so the grid stays disabled
            // and OK stays disabled.
            if (_loanOpenApps == null || _loanOpenApps.Count == 0)
            {
                lblLoading.Text = "No Results";
                return;
            }

            // The "#,##0" format adds group separators, so 1234 loans gives "1,234 Open Loans" in
            // a culture that uses commas.
            Text = _loanOpenApps.Count.ToString("#,##0") + " Open Loans";

            DataSet dataSet = new DataSet();
            DataTable dataTable = dataSet.Tables.Add("Results");
            // These names match the designer columns' DataPropertyName values, so the data fills
            // the prepared columns. TransactionId is the seventh column, which is cell index 6
            // elsewhere.
            dataTable.Columns.Add("Date", typeof(DateTime));
            dataTable.Columns.Add("Lender", typeof(string));
            dataTable.Columns.Add("AcctName", typeof(string));
            dataTable.Columns.Add("FullAddress", typeof(string));
            dataTable.Columns.Add("Phone", typeof(string));
            dataTable.Columns.Add("Email", typeof(string));
            dataTable.Columns.Add("TransactionId", typeof(string));

            // currentId counts the rows added so far. ixFound keeps the last matching row index
            // and stays 0 when no id matches.
            int currentId = 0;
            int ixFound = 0;

            foreach (var loanOpenApp in _loanOpenApps.Values)
            {
                dataTable.Rows.Add(new object[] { loanOpenApp.CreatedDate, loanOpenApp.Lender, loanOpenApp.AcctName,
                    loanOpenApp.FullAddressText, loanOpenApp.AnyPhone, loanOpenApp.Email, loanOpenApp.TransactionId });

                if (!string.IsNullOrEmpty(QuataTra.Parameters.TransID)
                    && loanOpenApp.TransactionId == QuataTra.Parameters.TransID)
                {
                    ixFound = currentId;
                }

                currentId++;
            }

            dataGridViewResults.DataSource = dataTable;
            dataGridViewResults.AutoGenerateColumns = true;

            panelLoading.Visible = false;
            dataGridViewResults.Enabled = true;
            // Row ixFound always exists here, because the collection held at least one item.
            dataGridViewResults.Rows[ixFound].Selected = true;
        }

        private void LoanOpenAppsDlg_Shown(object sender, EventArgs e)
        {
            // Column 0 is Date. Sorting moves rows, so the row selected in Load may now hold a
            // different record.
            dataGridViewResults.Sort(dataGridViewResults.Columns[0], ListSortDirection.Descending);

            // Reselect the current transaction by its id, since the sort changes row positions.
            DataGridViewRow match = null;
            if (!string.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                foreach (DataGridViewRow row in dataGridViewResults.Rows)
                {
                    // The cell-count check guards index 6, the hidden TransactionId column. When
                    // several rows match, the last one wins.
                    if (row.Cells.Count >= 7 && (row.Cells[6].Value as string) == QuataTra.Parameters.TransID)
                        match = row;
                }
            }
            if (match != null)
            {
                dataGridViewResults.ClearSelection();
                match.Selected = true;
            }
        }

        private void dataGridViewResults_SelectionChanged(object sender, EventArgs e)
        {
            // OK stays usable only while a row is selected.
            btnOK.Enabled = dataGridViewResults.SelectedRows.Count > 0;
        }

        private void dataGridViewResults_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
                btnOK.PerformClick();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                var selectedRow = dataGridViewResults.SelectedRows[0];
                if (selectedRow.Cells.Count >= 7)
                {
                    // If the row has fewer than seven cells, SelectedRecord keeps its earlier
                    // value, yet the dialog still closes with OK.
                    string transactionId = (string)(selectedRow.Cells[6].Value);

                    SelectedRecord = _loanOpenApps.GetApplicationSearchRecord(transactionId);
                }

                DialogResult = DialogResult.OK;
                Close();
            }
        }

        #endregion // Private Event Handlers
    }
}
