/*
 * Shows a searchable grid of Authorize Links and returns the user's choice through DialogResult
 * and SelectedRecord. Links given to the constructor, or fetched by the Lookup button for the
 * chosen number of days, are kept in _links under a string key. PopulateDataGridViewResults
 * rebuilds a DataTable from that dictionary with the key in a hidden column, which BtnView_Click
 * reads back to find the record. The status checkboxes start from the filter list and, after a
 * successful lookup, become the new filter applied to the fetched links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxtaNia.Properties;
using IxtaNia.WebApi;

namespace IxtaNia.Mobile.TextToAuthorize
{
    /// <summary>
    /// Lists the merchant's Authorize Links, keyed by invoiceKeyId, filtered by status and age. It
    /// closes with OK and sets SelectedRecord when a row is viewed, and the New button closes it
    /// with Yes. With no links given it looks them up when it opens.
    /// </summary>
    internal class AuthorizeLinksStatusDlg : Form
    {
        /// <summary>
        /// Fixed order of the status checkboxes; a fetched link is kept only when its
        /// AuthorizationLabel equals one of the checked entries exactly.
        /// </summary>
        private static readonly string[] Statuses = { "Sent", "Viewed", "Authorized", "Closed", "Voided" };

        private readonly TextToAuthorizeApiController _controller;
        /// <summary>
        /// The key is invoiceKeyId, else linkCode, else the empty string; links that share a key
        /// overwrite each other, so only the last one gets a row.
        /// </summary>
        private readonly Dictionary<string, Invoice> _links = new Dictionary<string, Invoice>();
        /// <summary>
        /// This is the same list object the caller passed in; a successful lookup clears and
        /// refills it, so the caller's list changes too.
        /// </summary>
        private readonly List<string> _statusFilter;

        private IContainer components;
        private TableLayoutPanel tableMain;
        private TableLayoutPanel tableQuery;
        private Label lblStatus;
        private CheckedListBox listStatus;
        private Label lblDateRange;
        private ComboBox comboDateRange;
        private Button btnLookup;
        private Panel panelResults;
        private DataGridView dataGridViewResults;
        private Label lblLoading;
        private FlowLayoutPanel flowButtons;
        private MyButton btnView;
        private MyButton btnNewLink;
        private MyButton btnCancel;

        public bool CanCreateNewLink { get; set; }

        /// <summary>
        /// Set only by the View button; stays null when nothing was viewed.
        /// </summary>
        public Invoice SelectedRecord { get; private set; }

        /// <summary>
        /// Every status starts checked.
        /// </summary>
        public AuthorizeLinksStatusDlg(TextToAuthorizeApiController apiController, Invoice[] invoices)
            : this(apiController, invoices, new List<string>(Statuses))
        {
        }

        public AuthorizeLinksStatusDlg(TextToAuthorizeApiController apiController, Invoice[] invoices, List<string> statusFilter)
        {
            // With no controller given, one is built from the ATSID, GALVEFENSubID and MerchantPIN
            // parameters.
            _controller = apiController ?? new TextToAuthorizeApiController(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
            // A null filter becomes an empty one, which leaves every status unchecked when the
            // form loads.
            _statusFilter = statusFilter ?? new List<string>();

            InitializeComponent();

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // The given links are keyed here, before Load, which decides from their count whether
            // to search.
            BuildLinks(invoices);
        }

        private void BuildLinks(IEnumerable<Invoice> invoices)
        {
            _links.Clear();
            // A null sequence is treated as empty and leaves the dictionary empty.
            foreach (Invoice invoice in invoices ?? Enumerable.Empty<Invoice>())
            {
                _links[invoice.invoiceKeyId ?? invoice.linkCode ?? string.Empty] = invoice;
            }
        }

        private void AuthorizeLinksStatusDlg_Load(object sender, EventArgs e)
        {
            Icon = Resources.DraviLio;

            for (int i = 0; i < Statuses.Length; i++)
            {
                // A status is checked only when the filter holds that exact string.
                listStatus.Items.Add(Statuses[i], _statusFilter.Contains(Statuses[i]));
            }

            comboDateRange.Items.AddRange(new object[]
            {
                new DateRangeItem("Past 7 Days", 7),
                new DateRangeItem("Past 30 Days", 30),
                new DateRangeItem("Past 60 Days", 60),
                new DateRangeItem("Past 90 Days", 90)
            });
            // The first entry, 7 days, is the range used by the automatic search.
            comboDateRange.SelectedIndex = 0;

            // CanCreateNewLink must be set before the form loads; later changes don't reach the
            // button.
            btnNewLink.Enabled = CanCreateNewLink;

            // Given links are shown as they are, without the status filter; an empty set starts a
            // lookup instead.
            if (_links.Count > 0)
            {
                PopulateDataGridViewResults();
            }
            else
            {
                // Posted, so the form shows before the search starts.
                BeginInvoke(new EventHandler(btnLookup_Click));
            }
        }

        private void AuthorizeLinksStatusDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
            PInvoke.SetForegroundWindow(Handle);
        }

        private struct DateRangeItem
        {
            public string Text;
            public int Value;
            public DateRangeItem(string text, int value)
            {
                Text = text;
                Value = value;
            }
            public override string ToString() => Text;
        }

        private async void btnLookup_Click(object sender, EventArgs e)
        {
            // The query controls and the grid stay disabled while the request runs, so a second
            // Lookup can't start until this one returns.
            tableQuery.Enabled = false;
            Cursor = Cursors.AppStarting;
            dataGridViewResults.DataSource = null;
            dataGridViewResults.Enabled = false;
            lblLoading.Text = "Searching...";
            lblLoading.Visible = true;

            var dateRange = (DateRangeItem)comboDateRange.SelectedItem;
            // The range is sent as its day count in text, for example "30" for Past 30 Days.
            WebApiResult<Invoice[]> result = await _controller.LoadAllOpenAuthorizationsAsync(dateRange.Value.ToString());

            tableQuery.Enabled = true;
            Cursor = Cursors.Default;
            // On failure the grid stays cleared and disabled with only the message shown, and
            // _links keeps the earlier links.
            if (result.Success)
            {
                // The results follow the statuses checked now.
                _statusFilter.Clear();
                _statusFilter.AddRange(listStatus.CheckedItems.Cast<string>());
                // A null Value gives no links and so No Results. Example: with only Sent and
                // Voided checked, a fetched link labeled Viewed is dropped.
                BuildLinks(result.Value?.Where(link => _statusFilter.Contains(link.AuthorizationLabel)));
                PopulateDataGridViewResults();
            }
            else
            {
                lblLoading.Text = "Error Obtaining Results";
            }
        }

        private void PopulateDataGridViewResults()
        {
            DataTable dt = new DataTable("Results");
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Mobile Phone", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Work Order", typeof(string));
            dt.Columns.Add("Total Amount", typeof(string));
            // Column 6 holds the key the View button reads back; it is not displayed.
            dt.Columns.Add("InvoiceKeyId", typeof(string));

            foreach (KeyValuePair<string, Invoice> entry in _links)
            {
                Invoice link = entry.Value;
                // An unparsable date becomes DateTime.MinValue and an unparsable amount 0, so a
                // bad field still yields a row.
                DateTime.TryParse(link.invoiceDate, out DateTime invoiceDate);
                string phone = null;
                if (!string.IsNullOrEmpty(link.phone))
                {
                    // The formatted number is shown when ValidatePhone produces one; otherwise the
                    // raw phone is used.
                    Validation.ValidatePhone(link.phone, out phone);
                }
                decimal.TryParse(link.amount, out decimal amount);

                // The amount is formatted as currency in the current culture, for example 12.5 as
                // $12.50 under en-US.
                dt.Rows.Add(link.AuthorizationLabel, invoiceDate, !string.IsNullOrEmpty(phone) ? phone : link.phone,
                    link.name, link.merchantOrderNumber, string.Format("{0:c}", amount), entry.Key);
            }

            dataGridViewResults.DataSource = dt;
            // Widths are set by index, so they follow the column order of the DataTable above.
            dataGridViewResults.Columns[0].Width = 70;
            dataGridViewResults.Columns[1].Width = 115;
            dataGridViewResults.Columns[2].Width = 90;
            dataGridViewResults.Columns[3].Width = 120;
            dataGridViewResults.Columns[4].Width = 100;
            dataGridViewResults.Columns[5].Width = 80;
            dataGridViewResults.Columns[6].Visible = false;

            // With no rows the grid stays disabled, so View can't become enabled.
            if (dt.Rows.Count == 0)
            {
                lblLoading.Text = "No Results";
                lblLoading.Visible = true;
            }
            else
            {
                lblLoading.Visible = false;
                dataGridViewResults.Enabled = true;
                // The Date column holds DateTime values, so rows sort by time, oldest first;
                // ClearSelection then keeps View disabled until a row is picked.
                dataGridViewResults.Sort(dataGridViewResults.Columns[1], ListSortDirection.Ascending);
                dataGridViewResults.ClearSelection();
            }
        }

        private void DataGridViewResults_SelectionChanged(object sender, EventArgs e)
        {
            btnView.Enabled = dataGridViewResults.SelectedRows.Count > 0;
        }

        private void DataGridViewResults_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                // The view runs posted, after the double-click event has returned.
                BeginInvoke(new EventHandler(BtnView_Click));
            }
        }

        private void BtnView_Click(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                // A key that isn't found leaves record null, and the dialog still closes with OK.
                _links.TryGetValue((string)dataGridViewResults.SelectedRows[0].Cells[6].Value, out Invoice record);
                SelectedRecord = record;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void BtnNewLink_Click(object sender, EventArgs e)
        {
            // Yes tells the caller to start a new link; SelectedRecord stays null.
            DialogResult = DialogResult.Yes;
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            tableMain = new TableLayoutPanel();
            tableQuery = new TableLayoutPanel();
            lblStatus = new Label();
            listStatus = new CheckedListBox();
            lblDateRange = new Label();
            comboDateRange = new ComboBox();
            btnLookup = new Button();
            panelResults = new Panel();
            dataGridViewResults = new DataGridView();
            lblLoading = new Label();
            flowButtons = new FlowLayoutPanel();
            btnView = new MyButton();
            btnNewLink = new MyButton();
            btnCancel = new MyButton();
            tableMain.SuspendLayout();
            tableQuery.SuspendLayout();
            panelResults.SuspendLayout();
            ((ISupportInitialize)dataGridViewResults).BeginInit();
            flowButtons.SuspendLayout();
            SuspendLayout();
            // 
            // tableMain
            // 
            tableMain.ColumnCount = 1;
            tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableMain.Controls.Add(tableQuery, 0, 0);
            tableMain.Controls.Add(panelResults, 0, 1);
            tableMain.Controls.Add(flowButtons, 0, 2);
            tableMain.Dock = DockStyle.Fill;
            tableMain.Name = "tableMain";
            tableMain.RowCount = 3;
            tableMain.RowStyles.Add(new RowStyle());
            tableMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableMain.RowStyles.Add(new RowStyle());
            tableMain.TabIndex = 0;
            // 
            // tableQuery
            // 
            tableQuery.AutoSize = true;
            tableQuery.ColumnCount = 5;
            for (int i = 0; i < 5; i++)
            {
                tableQuery.ColumnStyles.Add(new ColumnStyle());
            }
            tableQuery.Controls.Add(lblStatus, 0, 0);
            tableQuery.Controls.Add(listStatus, 1, 0);
            tableQuery.Controls.Add(lblDateRange, 2, 0);
            tableQuery.Controls.Add(comboDateRange, 3, 0);
            tableQuery.Controls.Add(btnLookup, 4, 0);
            tableQuery.Dock = DockStyle.Fill;
            tableQuery.Name = "tableQuery";
            tableQuery.RowCount = 1;
            tableQuery.RowStyles.Add(new RowStyle());
            tableQuery.TabIndex = 0;
            // 
            // lblStatus
            // 
            lblStatus.Anchor = AnchorStyles.Left;
            lblStatus.AutoSize = true;
            lblStatus.Name = "lblStatus";
            lblStatus.Text = "Status";
            // 
            // listStatus
            // 
            listStatus.CheckOnClick = true;
            listStatus.ColumnWidth = 90;
            listStatus.MultiColumn = true;
            listStatus.Name = "listStatus";
            listStatus.Size = new Size(280, 49);
            listStatus.TabIndex = 1;
            // 
            // lblDateRange
            // 
            lblDateRange.Anchor = AnchorStyles.Left;
            lblDateRange.AutoSize = true;
            lblDateRange.Name = "lblDateRange";
            lblDateRange.Text = "Date Range";
            // 
            // comboDateRange
            // 
            comboDateRange.Anchor = AnchorStyles.Left;
            comboDateRange.DropDownStyle = ComboBoxStyle.DropDownList;
            comboDateRange.Name = "comboDateRange";
            comboDateRange.Size = new Size(110, 21);
            comboDateRange.TabIndex = 2;
            // 
            // btnLookup
            // 
            btnLookup.Anchor = AnchorStyles.Left;
            btnLookup.Name = "btnLookup";
            btnLookup.Size = new Size(75, 23);
            btnLookup.TabIndex = 3;
            btnLookup.Text = "Lookup";
            btnLookup.Click += btnLookup_Click;
            // 
            // panelResults
            // 
            panelResults.Controls.Add(lblLoading);
            panelResults.Controls.Add(dataGridViewResults);
            panelResults.Dock = DockStyle.Fill;
            panelResults.Name = "panelResults";
            panelResults.TabIndex = 1;
            // 
            // dataGridViewResults
            // 
            dataGridViewResults.AllowUserToAddRows = false;
            dataGridViewResults.AllowUserToDeleteRows = false;
            dataGridViewResults.AllowUserToResizeRows = false;
            dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewResults.Dock = DockStyle.Fill;
            dataGridViewResults.Enabled = false;
            dataGridViewResults.MultiSelect = false;
            dataGridViewResults.Name = "dataGridViewResults";
            dataGridViewResults.ReadOnly = true;
            dataGridViewResults.RowHeadersVisible = false;
            dataGridViewResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewResults.TabIndex = 0;
            dataGridViewResults.SelectionChanged += DataGridViewResults_SelectionChanged;
            dataGridViewResults.DoubleClick += DataGridViewResults_DoubleClick;
            // 
            // lblLoading
            // 
            lblLoading.BackColor = SystemColors.Window;
            lblLoading.Dock = DockStyle.Fill;
            lblLoading.Name = "lblLoading";
            lblLoading.Text = "Loading...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // flowButtons
            // 
            flowButtons.Anchor = AnchorStyles.None;
            flowButtons.AutoSize = true;
            flowButtons.Controls.Add(btnView);
            flowButtons.Controls.Add(btnNewLink);
            flowButtons.Controls.Add(btnCancel);
            flowButtons.Name = "flowButtons";
            flowButtons.Padding = new Padding(0, 6, 0, 6);
            flowButtons.TabIndex = 2;
            // 
            // btnView
            // 
            btnView.BackColor = Color.FromArgb(33, 63, 153);
            btnView.Enabled = false;
            btnView.ForeColor = Color.White;
            btnView.Name = "btnView";
            btnView.Size = new Size(100, 35);
            btnView.TabIndex = 0;
            btnView.Text = "View";
            btnView.UseVisualStyleBackColor = false;
            btnView.Click += BtnView_Click;
            // 
            // btnNewLink
            // 
            btnNewLink.BackColor = Color.FromArgb(33, 63, 153);
            btnNewLink.ForeColor = Color.White;
            btnNewLink.Name = "btnNewLink";
            btnNewLink.Size = new Size(100, 35);
            btnNewLink.TabIndex = 1;
            btnNewLink.Text = "New";
            btnNewLink.UseVisualStyleBackColor = false;
            btnNewLink.Click += BtnNewLink_Click;
            // 
            // btnCancel
            // 
            btnCancel.BackColor = Color.FromArgb(33, 63, 153);
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.ForeColor = Color.White;
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(100, 35);
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = false;
            // 
            // AuthorizeLinksStatusDlg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(640, 420);
            Controls.Add(tableMain);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "AuthorizeLinksStatusDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Authorize Links";
            Load += AuthorizeLinksStatusDlg_Load;
            Shown += AuthorizeLinksStatusDlg_Shown;
            tableMain.ResumeLayout(false);
            tableMain.PerformLayout();
            tableQuery.ResumeLayout(false);
            tableQuery.PerformLayout();
            panelResults.ResumeLayout(false);
            ((ISupportInitialize)dataGridViewResults).EndInit();
            flowButtons.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
