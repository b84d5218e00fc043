/*
 * Shows a dialog that lists pay-link invoices, which are either passed in by the caller or fetched
 * through TextToPayApiController, filtered by the checked statuses and a day range. Invoices are
 * held in a dictionary keyed by invoiceKeyId. PopulateDataGridViewResults turns that dictionary
 * into a DataTable whose last, hidden column carries the key, so a selected row can be mapped back
 * to its Invoice. On Load the dialog either shows the passed-in invoices or queues a lookup, which
 * fetches, filters by the statuses checked at that moment, rebuilds the dictionary and refills the
 * grid. View sets SelectedRecord and closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IxtaNia.WebApi;
using static PresentationControls.CheckBoxComboBox;

namespace IxtaNia.Mobile.TextToPay
{
    internal class PayStatusDlg : Form
    {
        private TextToPayApiController _controller;
        /// <summary>
        /// Invoices keyed by invoiceKeyId; BuildPayLinks rebuilds it and GetRecord reads it to turn
        /// a grid row back into an Invoice.
        /// </summary>
        private Dictionary<string, Invoice> _payLinks;
        /// <summary>
        /// Seeded by the constructor to pre-check the status boxes, then replaced on each lookup by
        /// whatever boxes are checked; a lookup keeps only invoices whose InvoiceLabel is in this
        /// list.
        /// </summary>
        private List<string> _statusFilter;

        private IContainer components;
        private TableLayoutPanel tableQuery;
        private Label lblFirstName;
        private TextBox txtFirstName;
        private Label lblLastName;
        private TextBox txtLastName;
        private Label lblStatus;
        private Label lblDateRange;
        private ComboBox comboDateRange;
        private Button btnLookup;
        private DataGridView dataGridViewResults;
        private FlowLayoutPanel flowButtons;
        private Panel panelLoading;
        private Label lblLoading;
        private MyButton btnView;
        private MyButton btnCancel;
        private TableLayoutPanel tableLayoutPanel1;
        private PresentationControls.CheckBoxComboBox listStatus;
        private MyButton btnNewLink;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn Type;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn MobilePhone;
        private DataGridViewTextBoxColumn CustomerName;
        private DataGridViewTextBoxColumn WorkOrder;
        private DataGridViewTextBoxColumn TotalAmount;
        private DataGridViewTextBoxColumn InvoiceKeyId;

        /// <summary>
        /// Read only in the Load handler to enable the New button, so it must be set before the
        /// dialog is shown.
        /// </summary>
        public bool CanCreateNewLink { get; set; }
        /// <summary>
        /// Stays null unless View ran on a selected row whose hidden key is found in _payLinks.
        /// </summary>
        public Invoice SelectedRecord { get; private set; }

        /// <summary>
        /// TryGetValue leaves record at its default, so a key not in the dictionary yields null
        /// rather than throwing.
        /// </summary>
        private Invoice GetRecord(string invoiceKeyId)
        {
            _payLinks.TryGetValue(invoiceKeyId, out var record);
            return record;
        }

        /// <summary>
        /// Passes all five known statuses, so every status box starts checked.
        /// </summary>
        public PayStatusDlg(TextToPayApiController controller, Invoice[] payLinks) :
            this(controller, payLinks, new List<string> { "Unpaid", "Viewed", "Paid", "Closed", "Voided" })
        {
        }

        /// <summary>
        /// A null controller is replaced by one built from the shared parameters. The given
        /// invoices are loaded before Load runs, and their presence decides whether Load shows them
        /// or starts a lookup.
        /// </summary>
        public PayStatusDlg(TextToPayApiController controller, Invoice[] payLinks, List<string> statusFilter)
        {
            // Intitialize controller
            _controller = controller ?? new TextToPayApiController(IxtaNia.QuataTra.Parameters.ATSID, IxtaNia.QuataTra.Parameters.GALVEFENSubID, IxtaNia.QuataTra.Parameters.MerchantPIN);
            // initialize filter
            _statusFilter = statusFilter;
            // initialize list of pay links
            _payLinks = new Dictionary<string, Invoice>();

            InitializeComponent();

            if (IxtaNia.QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            if (IxtaNia.QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // Must follow the creation of _payLinks, because BuildPayLinks adds nothing when the
            // dictionary is null.
            BuildPayLinks(payLinks);

            Load += PayLinkStatusDlg_Load;
            dataGridViewResults.SelectionChanged += DataGridViewResults_SelectionChanged;
            dataGridViewResults.DoubleClick += DataGridViewResults_DoubleClick;
        }

        /// <summary>
        /// Empties the dictionary, then adds each invoice under its invoiceKeyId; a null or empty
        /// sequence leaves it empty, and a repeated key keeps the later invoice.
        /// </summary>
        private void BuildPayLinks(IEnumerable<Invoice> payLinks)
        {
            // clear out the pay links and re-initialize
            if (_payLinks?.Count > 0)
            {
                _payLinks?.Clear();
            }

            // initialize pay link list
            if (_payLinks != null && payLinks != null && payLinks.Count() > 0)
            {
                foreach (var payLink in payLinks)
                {
                    _payLinks[payLink.invoiceKeyId] = payLink;
                }
            }
        }

        /// <summary>
        /// Fills the status and date-range choices, then either shows invoices passed to the
        /// constructor or queues a lookup.
        /// </summary>
        private void PayLinkStatusDlg_Load(object sender, EventArgs e)
        {
            if(IxtaNia.QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // initialize the filter
            listStatus.Items.AddRange(new object[] { "Unpaid", "Viewed", "Paid", "Closed", "Voided" });
            // Has to run after the items are added, since ApplyStatusFilter looks up CheckBoxItems
            // by item text.
            ApplyStatusFilter();

            // initialize date range
            comboDateRange.Items.AddRange(new object[]
            {
                new DateRangeItem("Past 7 Days", 7),
                new DateRangeItem("Past 30 Days", 30),
                new DateRangeItem("Past 60 Days", 60),
                new DateRangeItem("Past 90 Days", 90)
            });
            // Selects "Past 7 Days" by default; btnLookup_Click casts SelectedItem to
            // DateRangeItem, so an item must stay selected.
            comboDateRange.SelectedIndex = 0;

            // if we can create a new link, enable our create new link button
            btnNewLink.Enabled = CanCreateNewLink;

            // if we have pay link data passed to us, use it
            if (_payLinks?.Count > 0)
            {
                // Preloaded invoices are shown as given; the status filter is only applied to
                // lookup results.
                PopulateDataGridViewResults();
            }
            else
            {
                // BeginInvoke posts the call so the lookup starts after Load returns, with null
                // sender and arguments.
                BeginInvoke(new EventHandler(btnLookup_Click)); // simulate clicking the Lookup button
            }
        }

        /// <summary>
        /// Re-applies TopMost after the window appears and asks Windows to bring it to the
        /// foreground.
        /// </summary>
        private void PayLinkStatusDlg_Shown(object sender, EventArgs e)
        {
            if (IxtaNia.QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            PInvoke.SetForegroundWindow(this.Handle);
        }

        /// <summary>
        /// Checks the box for each of the five known statuses found in _statusFilter; any other
        /// names in the list are ignored.
        /// </summary>
        private void ApplyStatusFilter()
        {
            if (_statusFilter?.Count > 0)
            {
                if (_statusFilter.Contains("Unpaid"))
                {
                    listStatus.CheckBoxItems["Unpaid"].Checked = true;
                }
                if (_statusFilter.Contains("Viewed"))
                {
                    listStatus.CheckBoxItems["Viewed"].Checked = true;
                }
                if (_statusFilter.Contains("Paid"))
                {
                    listStatus.CheckBoxItems["Paid"].Checked = true;
                }
                if (_statusFilter.Contains("Closed"))
                {
                    listStatus.CheckBoxItems["Closed"].Checked = true;
                }
                if (_statusFilter.Contains("Voided"))
                {
                    listStatus.CheckBoxItems["Voided"].Checked = true;
                }
            }
        }

        // Enable/Disable the View Button based on data grid result selection
        private void DataGridViewResults_SelectionChanged(object sender, EventArgs e)
        {
            btnView.Enabled = dataGridViewResults.SelectedRows.Count > 0;
        }

        /// <summary>
        /// Routes a double click with a selected row through the same path as the View button.
        /// </summary>
        private void DataGridViewResults_DoubleClick(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                BeginInvoke(new EventHandler(BtnView_Click)); // simulate clicking the View button
            }
        }

        /// <summary>
        /// Combo box entry: ToString supplies the shown text, and Value is the number of days sent
        /// to the lookup.
        /// </summary>
        private struct DateRangeItem
        {
            public string Text;
            public int Value;
            public DateRangeItem(string text, int value)
            {
                this.Text = text;
                this.Value = value;
            }
            public override string ToString()
            {
                return this.Text;
            }
        }

        /// <summary>
        /// Locks the query inputs, clears the grid and shows "Searching..." while the invoices for
        /// the chosen day range are fetched.
        /// </summary>
        private async void btnLookup_Click(object sender, EventArgs e)
        {
            SuspendLayout();
            Cursor = Cursors.AppStarting;
            tableQuery.Enabled = false;
            dataGridViewResults.DataSource = null;
            dataGridViewResults.Enabled = false;
            panelLoading.Visible = true;
            lblLoading.Visible = true;
            lblLoading.Text = "Searching...";
            ResumeLayout();
            // Pumps pending messages so the "Searching..." state is painted before the await.
            Application.DoEvents();

            var dateRange = (DateRangeItem)comboDateRange.SelectedItem;
            // For "Past 30 Days" the request gets the string "30".
            WebApiResult<Invoice[]> result = await _controller.LoadAllOpenInvoiceAsync(dateRange.Value.ToString());

            if (result.Success)
            {
                ParseOpenPayLinks(result.Value);
            }
            else
            {
                // On failure the message replaces the loading text and the grid stays cleared and
                // disabled.
                lblLoading.Text = "Error Obtaining Results";
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies the currently checked statuses to fetched invoices and refreshes the grid.
        /// </summary>
        private void ParseOpenPayLinks(Invoice[] openPayLinks)
        {
            SuspendLayout();
            tableQuery.Enabled = true;
            Cursor = Cursors.Default;
            lblLoading.Text = "Loading...";
            ResumeLayout();
            Application.DoEvents();

            UpdateStatusFilterList();

            // With only "Paid" checked, an invoice labelled "Unpaid" is dropped; a null array
            // gives null, which BuildPayLinks treats as empty and the grid shows "No Results".
            var filtered = openPayLinks?.Where((payLink) => _statusFilter.Contains(payLink.InvoiceLabel));
            BuildPayLinks(filtered);

            PopulateDataGridViewResults();
        }

        private void UpdateStatusFilterList()
        {
            List<string> newfilter = new List<string>();
            foreach (var checkBoxItem in listStatus.CheckBoxItems)
            {
                if (checkBoxItem.Checked)
                {
                    newfilter.Add(checkBoxItem.Text);
                }
            }
            _statusFilter = newfilter;
        }

        /// <summary>
        /// Rebuilds the grid from _payLinks through a fresh DataTable whose column names match the
        /// DataPropertyName of the designer columns.
        /// </summary>
        private void PopulateDataGridViewResults()
        {
            // Build our Data Set for our Data Grid
            DataSet ds = new DataSet();
            DataTable dt = ds.Tables.Add("Results");
            dt.Columns.Add("Status", typeof(string)); // invoice label
            dt.Columns.Add("Type", typeof(string)); // text to pay or ecom
            dt.Columns.Add("Date", typeof(DateTime));
            dt.Columns.Add("Mobile Phone", typeof(string));
            dt.Columns.Add("Name", typeof(string));
            dt.Columns.Add("Work Order", typeof(string)); // merchant order number
            dt.Columns.Add("Total Amount", typeof(string));
            dt.Columns.Add("InvoiceKeyId", typeof(string)); // this one is added but not displayed

            // Go through our Pay Links and add into the dataset
            if (_payLinks?.Count > 0)
            {
                foreach (var payLink in _payLinks.Values)
                {
                    object invoiceDate = DBNull.Value;
                    if (!string.IsNullOrEmpty(payLink.invoiceDate))
                    {
                        // The "g" format gives the current culture's short date and short time; a
                        // string that DateTime.Parse cannot read throws here.
                        invoiceDate = DateTime.Parse(payLink.invoiceDate).ToString("g");
                    }

                    string phone = String.Empty;
                    if (!string.IsNullOrEmpty(payLink.phone))
                    {
                        // If validation leaves phone empty, the row falls back to the raw phone
                        // value.
                        Validation.ValidatePhone(payLink.phone, out phone);
                    }

                    string amount = "$0.00";
                    if (!string.IsNullOrEmpty(payLink.amount))
                    {
                        // Uses the current culture's currency format, so "12.5" shows as "$12.50"
                        // under en-US; a missing amount stays "$0.00".
                        amount = String.Format("{0:c}", Convert.ToDecimal(payLink.amount));
                    }

                    string type = string.Empty;
                    // Type stays empty when the invoice is neither kind.
                    if (payLink.IsTextToPay())
                    {
                        type = "Pay Link";
                    }
                    else if (payLink.IsWebsitePayment())
                    {
                        type = "Ecom";
                    }

                    dt.Rows.Add(
                        payLink.InvoiceLabel,
                        type,
                        invoiceDate,
                        !string.IsNullOrEmpty(phone) ? phone : payLink.phone,
                        payLink.name,
                        payLink.merchantOrderNumber,
                        amount,
                        payLink.invoiceKeyId //added so we can detect double click on row
                    );
                }
            }

            // configure the data grid
            dataGridViewResults.DataSource = dt;
            // Widths are set by index and assume the column order Status, Type, Date, Mobile
            // Phone, Name, Work Order, Total Amount, InvoiceKeyId.
            dataGridViewResults.AutoGenerateColumns = true;
            dataGridViewResults.Columns[0].Width = 50; // status
            dataGridViewResults.Columns[1].Width = 55; // type
            dataGridViewResults.Columns[2].Width = 115; // date
            dataGridViewResults.Columns[3].Width = 85; // mobile phone
            dataGridViewResults.Columns[4].Width = 120; // name
            dataGridViewResults.Columns[5].Width = 120; // work order
            dataGridViewResults.Columns[6].Width = 80; // amount
            // Index 7 holds the key that BtnView_Click reads, so it is hidden but kept.
            dataGridViewResults.Columns[7].Visible = false; // mask the invoice keyid

            // check if the result set is empty
            if (dt.Rows.Count == 0)
            {
                // The loading panel stays visible over the grid, showing this message.
                lblLoading.Text = "No Results";
            }
            else
            {
                lblLoading.Text = null;
                panelLoading.Visible = false;
                dataGridViewResults.Enabled = true;

                // sort and make sure nothing is selected
                dataGridViewResults.Sort(dataGridViewResults.Columns[2], System.ComponentModel.ListSortDirection.Ascending);
                dataGridViewResults.ClearSelection();
            }
        }

        // Handler for the View button clicked
        private void BtnView_Click(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                var row = dataGridViewResults.SelectedRows[0];
                // Guards the read of the hidden key at index 7; if the row has fewer cells, the
                // dialog still closes with OK and SelectedRecord unchanged.
                if (row.Cells.Count >= 8)
                {
                    var invoiceKeyId = (string)row.Cells[7].Value;
                    // need to find the selected row in our list and set it
                    // can't filter the properties in payLinks because data grid is using it
                    SelectedRecord = GetRecord(invoiceKeyId);
                }
                // Setting DialogResult and closing hands control back to the caller, which reads
                // SelectedRecord.
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        // Cleanup
        protected override void Dispose(bool disposing)
        {
            // Disposes only designer components and only when called from Dispose rather than a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The grid starts disabled, read-only and single full-row select, with
        /// eight columns bound by DataPropertyName. View returns OK, New returns Yes, and Cancel
        /// returns Cancel but is hidden. The name fields are hidden.
        /// </summary>
        private void InitializeComponent()
        {
            PresentationControls.CheckBoxProperties checkBoxProperties1 = new PresentationControls.CheckBoxProperties();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.tableQuery = new TableLayoutPanel();
            this.lblFirstName = new Label();
            this.txtFirstName = new TextBox();
            this.lblLastName = new Label();
            this.txtLastName = new TextBox();
            this.lblStatus = new Label();
            this.lblDateRange = new Label();
            this.comboDateRange = new ComboBox();
            this.btnLookup = new Button();
            this.listStatus = new PresentationControls.CheckBoxComboBox();
            this.dataGridViewResults = new DataGridView();
            this.flowButtons = new FlowLayoutPanel();
            this.btnView = new MyButton();
            this.btnNewLink = new MyButton();
            this.btnCancel = new MyButton();
            this.panelLoading = new Panel();
            this.lblLoading = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.Status = new DataGridViewTextBoxColumn();
            this.Type = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.MobilePhone = new DataGridViewTextBoxColumn();
            this.CustomerName = new DataGridViewTextBoxColumn();
            this.WorkOrder = new DataGridViewTextBoxColumn();
            this.TotalAmount = new DataGridViewTextBoxColumn();
            this.InvoiceKeyId = new DataGridViewTextBoxColumn();
            this.tableQuery.SuspendLayout();
            ((ISupportInitialize)(this.dataGridViewResults)).BeginInit();
            this.flowButtons.SuspendLayout();
            this.panelLoading.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // tableQuery
            //
            this.tableQuery.ColumnCount = 5;
            this.tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            this.tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 85F));
            this.tableQuery.Controls.Add(this.lblFirstName, 0, 0);
            this.tableQuery.Controls.Add(this.txtFirstName, 0, 1);
            this.tableQuery.Controls.Add(this.lblLastName, 1, 0);
            this.tableQuery.Controls.Add(this.txtLastName, 1, 1);
            this.tableQuery.Controls.Add(this.lblStatus, 2, 0);
            this.tableQuery.Controls.Add(this.lblDateRange, 3, 0);
            this.tableQuery.Controls.Add(this.comboDateRange, 3, 1);
            this.tableQuery.Controls.Add(this.btnLookup, 4, 1);
            this.tableQuery.Controls.Add(this.listStatus, 2, 1);
            this.tableQuery.Location = new Point(12, 12);
            this.tableQuery.Name = "tableQuery";
            this.tableQuery.RowCount = 2;
            this.tableQuery.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableQuery.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            this.tableQuery.Size = new Size(645, 49);
            this.tableQuery.TabIndex = 0;
            //
            // lblFirstName
            //
            this.lblFirstName.Anchor = AnchorStyles.Left;
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new Point(3, 3);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new Size(60, 13);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First Name:";
            this.lblFirstName.Visible = false;
            //
            // txtFirstName
            //
            this.txtFirstName.Anchor = AnchorStyles.Left;
            this.txtFirstName.Location = new Point(3, 24);
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new Size(120, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Visible = false;
            //
            // lblLastName
            //
            this.lblLastName.Anchor = AnchorStyles.Left;
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new Point(143, 3);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new Size(61, 13);
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last Name:";
            this.lblLastName.Visible = false;
            //
            // txtLastName
            //
            this.txtLastName.Anchor = AnchorStyles.Left;
            this.txtLastName.Location = new Point(143, 24);
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new Size(120, 20);
            this.txtLastName.TabIndex = 3;
            this.txtLastName.Visible = false;
            //
            // lblStatus
            //
            this.lblStatus.Anchor = AnchorStyles.Left;
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new Point(283, 3);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new Size(40, 13);
            this.lblStatus.TabIndex = 4;
            this.lblStatus.Text = "Status:";
            //
            // lblDateRange
            //
            this.lblDateRange.Anchor = AnchorStyles.Left;
            this.lblDateRange.AutoSize = true;
            this.lblDateRange.Location = new Point(423, 3);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new Size(68, 13);
            this.lblDateRange.TabIndex = 6;
            this.lblDateRange.Text = "Date Range:";
            //
            // comboDateRange
            //
            this.comboDateRange.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboDateRange.FormattingEnabled = true;
            this.comboDateRange.Location = new Point(423, 23);
            this.comboDateRange.Name = "comboDateRange";
            this.comboDateRange.Size = new Size(120, 21);
            this.comboDateRange.TabIndex = 7;
            //
            // btnLookup
            //
            this.btnLookup.Anchor = AnchorStyles.Right;
            this.btnLookup.Location = new Point(567, 23);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new Size(75, 23);
            this.btnLookup.TabIndex = 8;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new EventHandler(this.btnLookup_Click);
            //
            // listStatus
            //
            checkBoxProperties1.ForeColor = SystemColors.ControlText;
            this.listStatus.CheckBoxProperties = checkBoxProperties1;
            this.listStatus.DisplayMemberSingleItem = "";
            this.listStatus.DropDownStyle = ComboBoxStyle.DropDownList;
            this.listStatus.FormattingEnabled = true;
            this.listStatus.Location = new Point(283, 23);
            this.listStatus.Name = "listStatus";
            this.listStatus.Size = new Size(121, 21);
            this.listStatus.TabIndex = 9;
            //
            // dataGridViewResults
            //
            this.dataGridViewResults.AllowUserToAddRows = false;
            this.dataGridViewResults.AllowUserToDeleteRows = false;
            this.dataGridViewResults.AllowUserToResizeColumns = false;
            this.dataGridViewResults.AllowUserToResizeRows = false;
            this.dataGridViewResults.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.dataGridViewResults.ColumnHeadersHeight = 29;
            this.dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridViewResults.Columns.AddRange(new DataGridViewColumn[] {
            this.Status,
            this.Type,
            this.Date,
            this.MobilePhone,
            this.CustomerName,
            this.WorkOrder,
            this.TotalAmount,
            this.InvoiceKeyId});
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            this.dataGridViewResults.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewResults.Enabled = false;
            this.dataGridViewResults.Location = new Point(12, 67);
            this.dataGridViewResults.MultiSelect = false;
            this.dataGridViewResults.Name = "dataGridViewResults";
            this.dataGridViewResults.ReadOnly = true;
            this.dataGridViewResults.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            this.dataGridViewResults.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridViewResults.Size = new Size(645, 307);
            this.dataGridViewResults.TabIndex = 1;
            this.dataGridViewResults.SelectionChanged += new EventHandler(this.DataGridViewResults_SelectionChanged);
            this.dataGridViewResults.DoubleClick += new EventHandler(this.DataGridViewResults_DoubleClick);
            //
            // flowButtons
            //
            this.flowButtons.Anchor = AnchorStyles.None;
            this.flowButtons.AutoSize = true;
            this.flowButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowButtons.Controls.Add(this.btnView);
            this.flowButtons.Controls.Add(this.btnNewLink);
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.Location = new Point(163, 4);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new Size(318, 41);
            this.flowButtons.TabIndex = 2;
            //
            // btnView
            //
            this.btnView.BackColor = Color.FromArgb(33, 63, 153);
            this.btnView.DialogResult = DialogResult.OK;
            this.btnView.Enabled = false;
            this.btnView.ForeColor = Color.White;
            this.btnView.Location = new Point(3, 3);
            this.btnView.Name = "btnView";
            this.btnView.Size = new Size(100, 35);
            this.btnView.TabIndex = 4;
            this.btnView.Text = "View";
            this.btnView.UseVisualStyleBackColor = false;
            this.btnView.Click += new EventHandler(this.BtnView_Click);
            //
            // btnNewLink
            //
            this.btnNewLink.BackColor = Color.FromArgb(33, 63, 153);
            this.btnNewLink.DialogResult = DialogResult.Yes;
            this.btnNewLink.ForeColor = Color.White;
            this.btnNewLink.Location = new Point(109, 3);
            this.btnNewLink.Name = "btnNewLink";
            this.btnNewLink.Size = new Size(100, 35);
            this.btnNewLink.TabIndex = 6;
            this.btnNewLink.Text = "New";
            this.btnNewLink.UseVisualStyleBackColor = false;
            //
            // btnCancel
            //
            this.btnCancel.BackColor = Color.FromArgb(33, 63, 153);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(215, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 35);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Visible = false;
            //
            // panelLoading
            //
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new Point(13, 97);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new Size(643, 276);
            this.panelLoading.TabIndex = 3;
            //
            // lblLoading
            //
            this.lblLoading.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.lblLoading.Location = new Point(3, 100);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(637, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            //
            // tableLayoutPanel1
            //
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.flowButtons, 0, 0);
            this.tableLayoutPanel1.Location = new Point(12, 379);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new Size(645, 49);
            this.tableLayoutPanel1.TabIndex = 4;
            //
            // Status
            //
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Width = 50;
            //
            // Type
            //
            this.Type.DataPropertyName = "Type";
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.Width = 55;
            //
            // Date
            //
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Width = 115;
            //
            // MobilePhone
            //
            this.MobilePhone.DataPropertyName = "Mobile Phone";
            this.MobilePhone.HeaderText = "Mobile Phone";
            this.MobilePhone.Name = "MobilePhone";
            this.MobilePhone.ReadOnly = true;
            this.MobilePhone.Width = 85;
            //
            // CustomerName
            //
            this.CustomerName.DataPropertyName = "Name";
            this.CustomerName.HeaderText = "Name";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            this.CustomerName.Width = 120;
            //
            // WorkOrder
            //
            this.WorkOrder.DataPropertyName = "Work Order";
            this.WorkOrder.HeaderText = "Work Order";
            this.WorkOrder.Name = "WorkOrder";
            this.WorkOrder.ReadOnly = true;
            this.WorkOrder.Width = 120;
            //
            // TotalAmount
            //
            this.TotalAmount.DataPropertyName = "Total Amount";
            this.TotalAmount.HeaderText = "Total Amount";
            this.TotalAmount.Name = "TotalAmount";
            this.TotalAmount.ReadOnly = true;
            this.TotalAmount.Width = 80;
            //
            // InvoiceKeyId
            //
            this.InvoiceKeyId.DataPropertyName = "InvoiceKeyId";
            this.InvoiceKeyId.HeaderText = "Invoice KeyId";
            this.InvoiceKeyId.Name = "InvoiceKeyId";
            this.InvoiceKeyId.ReadOnly = true;
            this.InvoiceKeyId.Resizable = DataGridViewTriState.False;
            this.InvoiceKeyId.Visible = false;
            //
            // PayStatusDlg
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(664, 434);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.dataGridViewResults);
            this.Controls.Add(this.tableQuery);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PayStatusDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pay Status";
            this.Shown += new EventHandler(this.PayLinkStatusDlg_Shown);
            this.tableQuery.ResumeLayout(false);
            this.tableQuery.PerformLayout();
            ((ISupportInitialize)(this.dataGridViewResults)).EndInit();
            this.flowButtons.ResumeLayout(false);
            this.panelLoading.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
