/*
 * Windows Forms dialog that searches applications through an asynchronous UIDLLService call and
 * lets the user pick one result from a grid. The constructor wires the events and creates the
 * client, and Shown runs one lookup as soon as the dialog appears. btnLookup_Click sends the
 * request, and ApplicationSearchCompleted parses the XML that comes back into a DataTable bound to
 * the grid, storing each listed record in _records by TransactionId. OK, Update Repair Order or
 * Close Repair Order copies the selected row's OrderID and TransactionID into properties, and the
 * caller can then fetch the full record with GetRecord.
 */
using System;
using System.Xml;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using IxtaNia.com.talmetro.trans;

namespace IxtaNia
{
    /// <summary>
    /// Application Search Dialog
    /// </summary>
    internal class ApplicationSearchDlg : Form
    {
        /// <summary>
        /// Created in the constructor and nulled in FormClosing after disposal, so nothing may use
        /// it once the form starts closing.
        /// </summary>
        private UIDLLService _client;
        /// <summary>
        /// Keyed by TransactionId and filled on every search but never cleared here, so records
        /// listed by an earlier lookup stay reachable through GetRecord.
        /// </summary>
        private Dictionary<string, ApplicationSearchResultRecord> _records;
        /// <summary>
        /// Null means no filtering; the Filter setter stores only one of four codes or null.
        /// </summary>
        private string _filter = null;

        private IContainer components = null;
        private TableLayoutPanel tableQuery;
        private Label lblFirstName;
        private TextBox txtFirstName;
        private Label lblLastName;
        private TextBox txtLastName;
        private Label lblEmail;
        private TextBox txtEmail;
        private Label lblDateRange;
        private ComboBox comboDateRange;
        private Button btnLookup;
        private DataGridView dataGridViewResults;
        private FlowLayoutPanel flowButtons;
        private Button btnOK;
        private Button btnCancel;
        private Panel panelLoading;
        private Label lblLoading;
        private Button btnUpdateRO;
        private Button btnSale;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn FirstName;
        private DataGridViewTextBoxColumn LastName;
        private DataGridViewTextBoxColumn Address;
        private DataGridViewTextBoxColumn Email;
        private DataGridViewTextBoxColumn OrderId;
        private DataGridViewTextBoxColumn TransactionId;

        /// <summary>
        /// Selected OrderID
        /// </summary>
        public string OrderID { get; private set; }

        /// <summary>
        /// TransactionID of record to select on display
        /// </summary>
        public string TransactionID { get; set; }

        /// <summary>
        /// AuthNet payer
        /// </summary>
        public string Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                // Display names and four-letter codes both map to the code stored in _filter, so
                // "Ralnetra" and "ACMA" both give "ACMA". Any other value, including null, clears the
                // filter and every record is listed.
                if (value == "QUASADEX" || value == "CFSS")
                    _filter = "CFSS";
                else if (value == "Ralnetra" || value == "ACMA")
                    _filter = "ACMA";
                else if (value == "JalnoLio Finance" || value == "AMFF")
                    _filter = "AMFF";
                else if (value == "GardaTro" || value == "EZPY")
                    _filter = "EZPY";
                else
                    _filter = null;
            }
        }

        /// <summary>
        /// True if we're standalone mode and should handle repair order updates or sales
        /// </summary>
        public bool Standalone { get; set; }

        /// <summary>
        /// Action chosen in standalone mode
        /// </summary>
        public StandaloneActions StandaloneAction { get; set; }

        /// <summary>
        /// Available actions in standalone mode
        /// </summary>
        public enum StandaloneActions
        {
            UpdateRO = 1,
            Sale = 2
        }

        /// <summary>
        /// Get selected record
        /// </summary>
        /// <param name="transactionId"></param>
        /// <returns></returns>
        public ApplicationSearchResultRecord GetRecord(string transactionId)
        {
            // Returns null for an unknown id rather than throwing; a null id still throws, as
            // Dictionary does for null keys.
            ApplicationSearchResultRecord record = null;
            _records.TryGetValue(transactionId, out record);
            return record;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ApplicationSearchDlg()
        {
            InitializeComponent();

            // Handlers are attached here rather than in InitializeComponent, so the designer code
            // only wires the button Click events.
            Load += ApplicationSearchDlg_Load;
            Shown += ApplicationSearchDlg_Shown;
            FormClosing += ApplicationSearchDlg_FormClosing;
            dataGridViewResults.SelectionChanged += DataGridViewResults_SelectionChanged;
            dataGridViewResults.DoubleClick += DataGridViewResults_DoubleClick;

            _records = new Dictionary<string, ApplicationSearchResultRecord>();

            _client = new UIDLLService();
            // The client goes to DalvoNo.Settings.CheckFailover before the completion handler is
            // attached and before any request is sent.
            DalvoNo.Settings.CheckFailover(_client);
            _client.applicationSearchCompleted += ApplicationSearchCompleted;
        }

        /// <summary>
        /// Form load
        /// </summary>
        private void ApplicationSearchDlg_Load(object sender, EventArgs e)
        {
            // Overrides the designer's CenterParent start position when
            // QuataTra.Parameters.CenterScreen is set.
            if (QuataTra.Parameters.CenterScreen)
                StartPosition = FormStartPosition.CenterScreen;

            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // Each item's Value is the day count sent as previousdays; for example, choosing "Past
            // 30 Days" sends 30.
            comboDateRange.Items.AddRange(new object[] {
                new DateRangeItem("Past 7 Days", 7),
                new DateRangeItem("Past 30 Days", 30),
                new DateRangeItem("Past 60 Days", 60),
                new DateRangeItem("Past 90 Days", 90) });

            // btnLookup_Click casts SelectedItem without a null check, so an item must be
            // selected; together with DropDownList style this keeps one selected.
            comboDateRange.SelectedIndex = 0;

            // Standalone is read only here, so it must be set before the dialog is shown; it swaps
            // OK for the two action buttons.
            if (Standalone)
            {
                btnOK.Visible = false;
                btnUpdateRO.Visible = true;
                btnSale.Visible = true;
            }
        }

        private void ApplicationSearchDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);

            // Queued with BeginInvoke so the first search starts after Shown returns, with empty
            // name and email fields and the 7-day range.
            BeginInvoke(new EventHandler(btnLookup_Click));
        }

        /// <summary>
        /// On form close
        /// </summary>
        private void ApplicationSearchDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The completion handler is removed before cancelling so a late result cannot update a
            // closing form; teardown errors are logged and the close continues.
            if (_client != null)
            {
                try
                {
                    _client.applicationSearchCompleted -= ApplicationSearchCompleted;
                    _client.CancelAsync(_client);
                    _client.Dispose();
                    _client = null;
                }
                catch (Exception ex)
                {
                    Logger.Log("ApplicationSearchDlg.Closing: " + ex.Message);
                }
            }
        }

        private void DataGridViewResults_SelectionChanged(object sender, EventArgs e)
        {
            // Keeps OK usable only while a row is selected; row selection in
            // ApplicationSearchCompleted turns it on.
            btnOK.Enabled = dataGridViewResults.SelectedRows.Count > 0;
        }

        private void DataGridViewResults_DoubleClick(object sender, EventArgs e)
        {
            // Double-click acts as OK only outside standalone mode, since the standalone user must
            // choose one of the two action buttons.
            if (!Standalone && dataGridViewResults.SelectedRows.Count > 0)
                BeginInvoke(new EventHandler(btnOK_Click));
        }

        /// <summary>
        /// On Lookup clicked
        /// </summary>
        private void btnLookup_Click(object sender, EventArgs e)
        {
            // The inputs are disabled and the grid cleared so no second search or stale pick can
            // happen while the call is pending.
            SuspendLayout();

            Cursor = Cursors.AppStarting;

            tableQuery.Enabled = false;
            dataGridViewResults.DataSource = null;
            dataGridViewResults.Enabled = false;
            panelLoading.Visible = true;
            lblLoading.Visible = true;
            lblLoading.Text = "Searching...";

            ResumeLayout(true);
            // DoEvents lets the "Searching..." panel paint before the request is sent.
            System.Windows.Forms.Application.DoEvents();

            // Account fields come from QuataTra.Parameters; empty text boxes are sent as empty
            // strings.
            ApplicationSearchInfo info = new ApplicationSearchInfo();
            info.acctid = QuataTra.Parameters.ATSID;
            info.subid = QuataTra.Parameters.GALVEFENSubID;
            info.merchantpin = QuataTra.Parameters.MerchantPIN;
            info.firstname = txtFirstName.Text;
            info.lastname = txtLastName.Text;
            info.email = txtEmail.Text;
            info.previousdays = ((DateRangeItem)comboDateRange.SelectedItem).Value;

            Logger.Log(string.Format("applicationSearchAsync(firstname='{0}', lastname='{1}', email='{2}', previousdays='{3}')...",
                info.firstname, info.lastname, info.email, info.previousdays));

            // Returns at once, and the outcome arrives in ApplicationSearchCompleted.
            _client.applicationSearchAsync(info);
        }

        /// <summary>
        /// On Lookup completed
        /// </summary>
        private void ApplicationSearchCompleted(object sender, applicationSearchCompletedEventArgs e)
        {
            // The query inputs are re-enabled before the outcome is checked, so the user can
            // search again even after an error.
            SuspendLayout();

            tableQuery.Enabled = true;
            Cursor = Cursors.Default;
            lblLoading.Text = "Loading...";

            ResumeLayout(true);
            System.Windows.Forms.Application.DoEvents();

            // Each early exit below leaves the loading panel showing the message and the grid
            // disabled.
            if (e.Error != null)
            {
                Logger.Error("applicationSearchAsync Error:" + e.Error.Message);
                lblLoading.Text = e.Error.Message;
                return;
            }

            if (e.Result == null)
            {
                Logger.Error("applicationSearchAsync: Empty response");
                lblLoading.Text = "Empty response from gateway";
                return;
            }

            // A status starting with "Declined:" is logged in full, but the user sees only a
            // generic message.
            if (e.Result.status.StartsWith("Declined:"))
            {
                Logger.Error("applicationSearchAsync " + e.Result.status);
                lblLoading.Text = "There was a problem communicating with the gateway";
                return;
            }

            // rowToSelect stays 0 unless a listed record matches TransactionID, so the first row
            // is selected by default.
            int recordCount = 0;
            int rowToSelect = 0;

            // additionaldetails is expected to be XML with a Results root and Record children;
            // when it is empty or holds no records, the dialog shows "No Results".
            // XmlDocument.LoadXml throws on malformed text, and nothing here catches it.
            if (e.Result != null && !String.IsNullOrEmpty(e.Result.additionaldetails))
            {
                string xmlResults = e.Result.additionaldetails;

                XmlDocument xdoc = new XmlDocument();
                xdoc.LoadXml(xmlResults);

                XmlNodeList list = xdoc.SelectNodes("Results/Record");
                if (list.Count > 0)
                {
                    // These column names match the designer columns' DataPropertyName values,
                    // which bind the grid to them; the column order matters to btnOK_Click.
                    DataSet dset = new DataSet();
                    DataTable dt = dset.Tables.Add("Results");
                    dt.Columns.Add("Date", typeof(DateTime));
                    dt.Columns.Add("FirstName", typeof(string));
                    dt.Columns.Add("LastName", typeof(string));
                    dt.Columns.Add("FullAddress", typeof(string));
                    dt.Columns.Add("Email", typeof(string));
                    dt.Columns.Add("OrderId", typeof(string));
                    dt.Columns.Add("TransactionId", typeof(string));

                    foreach (XmlNode node in list)
                    {
                        ApplicationSearchResultRecord record = new ApplicationSearchResultRecord(node);

                        // The match against the record's AuthNet value is exact and
                        // case-sensitive.
                        if (String.IsNullOrEmpty(Filter) || (!String.IsNullOrEmpty(Filter) && record.AuthNet == Filter))
                        {
                            ++recordCount;

                            // A repeated TransactionId replaces the stored record, but a second
                            // grid row is still added.
                            _records[record.TransactionId] = record;

                            dt.Rows.Add(new object[] {
                                record.CreatedDate,
                                record.FirstName,
                                record.LastName,
                                record.FullAddressText,
                                record.Email,
                                record.OrderId,
                                record.TransactionId });

                            // The row index counts only records that pass the filter; if the match
                            // is the third listed record, recordCount is 3 and rowToSelect is 2.
                            if (!String.IsNullOrEmpty(TransactionID) && record.TransactionId == TransactionID)
                                rowToSelect = recordCount - 1;
                        }
                    }

                    // Binding here replaces the null DataSource set in btnLookup_Click.
                    dataGridViewResults.DataSource = dt;
                    dataGridViewResults.AutoGenerateColumns = true;
                }
            }

            if (recordCount > 0)
            {
                lblLoading.Text = null;
                panelLoading.Visible = false;
                dataGridViewResults.Enabled = true;
                // Selecting the row raises SelectionChanged, which enables OK.
                dataGridViewResults.Rows[rowToSelect].Selected = true;
            }
            else
            {
                lblLoading.Text = "No Results";
            }
        }

        /// <summary>
        /// On OK clicked
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (dataGridViewResults.SelectedRows.Count > 0)
            {
                DataGridViewRow row = dataGridViewResults.SelectedRows[0];
                // Cells 5 and 6 are the OrderId and TransactionId columns in designer order, so
                // reordering the columns changes what is returned.
                if (row.Cells.Count >= 7)
                {
                    OrderID = (string)row.Cells[5].Value;
                    TransactionID = (string)row.Cells[6].Value;

                    // Both IDs are set before closing, so after an OK result the caller can pass
                    // TransactionID to GetRecord.
                    DialogResult = DialogResult.OK;
                    Close();
                }
            }
        }

        private void btnUpdateRO_Click(object sender, EventArgs e)
        {
            // The action is recorded first and the shared OK path then fills the IDs and closes;
            // if no row is selected, the dialog stays open with the action still changed.
            StandaloneAction = StandaloneActions.UpdateRO;
            btnOK_Click(sender, e);
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            StandaloneAction = StandaloneActions.Sale;
            btnOK_Click(sender, e);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so normally only base disposal
            // runs.
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dateCellStyle = new DataGridViewCellStyle();
            tableQuery = new TableLayoutPanel();
            lblFirstName = new Label();
            txtLastName = new TextBox();
            txtFirstName = new TextBox();
            lblLastName = new Label();
            lblEmail = new Label();
            txtEmail = new TextBox();
            lblDateRange = new Label();
            comboDateRange = new ComboBox();
            btnLookup = new Button();
            dataGridViewResults = new DataGridView();
            flowButtons = new FlowLayoutPanel();
            btnUpdateRO = new Button();
            btnSale = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            panelLoading = new Panel();
            lblLoading = new Label();
            Date = new DataGridViewTextBoxColumn();
            FirstName = new DataGridViewTextBoxColumn();
            LastName = new DataGridViewTextBoxColumn();
            Address = new DataGridViewTextBoxColumn();
            Email = new DataGridViewTextBoxColumn();
            OrderId = new DataGridViewTextBoxColumn();
            TransactionId = new DataGridViewTextBoxColumn();
            tableQuery.SuspendLayout();
            ((ISupportInitialize)dataGridViewResults).BeginInit();
            flowButtons.SuspendLayout();
            panelLoading.SuspendLayout();
            SuspendLayout();
            //
            // tableQuery
            //
            tableQuery.ColumnCount = 5;
            tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25F));
            tableQuery.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 81F));
            tableQuery.Controls.Add(lblFirstName, 0, 0);
            tableQuery.Controls.Add(txtLastName, 1, 1);
            tableQuery.Controls.Add(txtFirstName, 0, 1);
            tableQuery.Controls.Add(lblLastName, 1, 0);
            tableQuery.Controls.Add(lblEmail, 2, 0);
            tableQuery.Controls.Add(txtEmail, 2, 1);
            tableQuery.Controls.Add(lblDateRange, 3, 0);
            tableQuery.Controls.Add(comboDateRange, 3, 1);
            tableQuery.Controls.Add(btnLookup, 4, 1);
            tableQuery.Location = new Point(12, 12);
            tableQuery.Name = "tableQuery";
            tableQuery.RowCount = 2;
            tableQuery.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableQuery.RowStyles.Add(new RowStyle(SizeType.Absolute, 26F));
            tableQuery.Size = new Size(700, 49);
            tableQuery.TabIndex = 0;
            //
            // lblFirstName
            //
            lblFirstName.Anchor = AnchorStyles.Left;
            lblFirstName.AutoSize = true;
            lblFirstName.Location = new Point(3, 3);
            lblFirstName.Name = "lblFirstName";
            lblFirstName.Size = new Size(60, 13);
            lblFirstName.TabIndex = 0;
            lblFirstName.Text = "First Name:";
            //
            // txtLastName
            //
            txtLastName.Anchor = AnchorStyles.Left;
            txtLastName.Location = new Point(157, 24);
            txtLastName.Name = "txtLastName";
            txtLastName.Size = new Size(120, 20);
            txtLastName.TabIndex = 3;
            //
            // txtFirstName
            //
            txtFirstName.Anchor = AnchorStyles.Left;
            txtFirstName.Location = new Point(3, 24);
            txtFirstName.Name = "txtFirstName";
            txtFirstName.Size = new Size(120, 20);
            txtFirstName.TabIndex = 1;
            //
            // lblLastName
            //
            lblLastName.Anchor = AnchorStyles.Left;
            lblLastName.AutoSize = true;
            lblLastName.Location = new Point(157, 3);
            lblLastName.Name = "lblLastName";
            lblLastName.Size = new Size(61, 13);
            lblLastName.TabIndex = 2;
            lblLastName.Text = "Last Name:";
            //
            // lblEmail
            //
            lblEmail.Anchor = AnchorStyles.Left;
            lblEmail.AutoSize = true;
            lblEmail.Location = new Point(311, 3);
            lblEmail.Name = "lblEmail";
            lblEmail.Size = new Size(35, 13);
            lblEmail.TabIndex = 4;
            lblEmail.Text = "Email:";
            //
            // txtEmail
            //
            txtEmail.Anchor = AnchorStyles.Left;
            txtEmail.Location = new Point(311, 24);
            txtEmail.Name = "txtEmail";
            txtEmail.Size = new Size(120, 20);
            txtEmail.TabIndex = 5;
            //
            // lblDateRange
            //
            lblDateRange.Anchor = AnchorStyles.Left;
            lblDateRange.AutoSize = true;
            lblDateRange.Location = new Point(465, 3);
            lblDateRange.Name = "lblDateRange";
            lblDateRange.Size = new Size(68, 13);
            lblDateRange.TabIndex = 6;
            lblDateRange.Text = "Date Range:";
            //
            // comboDateRange
            //
            comboDateRange.DropDownStyle = ComboBoxStyle.DropDownList;
            comboDateRange.FormattingEnabled = true;
            comboDateRange.Location = new Point(465, 23);
            comboDateRange.Name = "comboDateRange";
            comboDateRange.Size = new Size(120, 21);
            comboDateRange.TabIndex = 7;
            //
            // btnLookup
            //
            btnLookup.Anchor = AnchorStyles.Right;
            btnLookup.Location = new Point(622, 23);
            btnLookup.Name = "btnLookup";
            btnLookup.Size = new Size(75, 23);
            btnLookup.TabIndex = 8;
            btnLookup.Text = "Lookup";
            btnLookup.UseVisualStyleBackColor = true;
            btnLookup.Click += btnLookup_Click;
            //
            // dataGridViewResults
            //
            dataGridViewResults.AllowUserToAddRows = false;
            dataGridViewResults.AllowUserToDeleteRows = false;
            dataGridViewResults.AllowUserToResizeRows = false;
            dataGridViewResults.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewResults.Columns.AddRange(new DataGridViewColumn[] {
                Date,
                FirstName,
                LastName,
                Address,
                Email,
                OrderId,
                TransactionId });
            dataGridViewResults.Enabled = false;
            dataGridViewResults.Location = new Point(12, 67);
            dataGridViewResults.MultiSelect = false;
            dataGridViewResults.Name = "dataGridViewResults";
            dataGridViewResults.ReadOnly = true;
            dataGridViewResults.RowHeadersVisible = false;
            rowsCellStyle.WrapMode = DataGridViewTriState.True;
            dataGridViewResults.RowsDefaultCellStyle = rowsCellStyle;
            dataGridViewResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewResults.Size = new Size(700, 307);
            dataGridViewResults.TabIndex = 1;
            //
            // flowButtons
            //
            flowButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            flowButtons.AutoSize = true;
            flowButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowButtons.Controls.Add(btnUpdateRO);
            flowButtons.Controls.Add(btnSale);
            flowButtons.Controls.Add(btnOK);
            flowButtons.Controls.Add(btnCancel);
            flowButtons.Location = new Point(308, 380);
            flowButtons.Name = "flowButtons";
            flowButtons.Size = new Size(404, 29);
            flowButtons.TabIndex = 2;
            //
            // btnUpdateRO
            //
            btnUpdateRO.DialogResult = DialogResult.None;
            btnUpdateRO.Location = new Point(3, 3);
            btnUpdateRO.Name = "btnUpdateRO";
            btnUpdateRO.Size = new Size(115, 23);
            btnUpdateRO.TabIndex = 0;
            btnUpdateRO.Tag = "UPDATERO";
            btnUpdateRO.Text = "Update Repair Order";
            btnUpdateRO.UseVisualStyleBackColor = true;
            btnUpdateRO.Visible = false;
            btnUpdateRO.Click += btnUpdateRO_Click;
            //
            // btnSale
            //
            btnSale.DialogResult = DialogResult.None;
            btnSale.Location = new Point(124, 3);
            btnSale.Name = "btnSale";
            btnSale.Size = new Size(115, 23);
            btnSale.TabIndex = 1;
            btnSale.Tag = "SALE";
            btnSale.Text = "Close Repair Order";
            btnSale.UseVisualStyleBackColor = true;
            btnSale.Visible = false;
            btnSale.Click += btnSale_Click;
            //
            // btnOK
            //
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.Location = new Point(245, 3);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            //
            // btnCancel
            //
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(326, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            //
            // panelLoading
            //
            panelLoading.Controls.Add(lblLoading);
            panelLoading.Location = new Point(13, 91);
            panelLoading.Name = "panelLoading";
            panelLoading.Size = new Size(698, 282);
            panelLoading.TabIndex = 3;
            //
            // lblLoading
            //
            lblLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLoading.Location = new Point(3, 100);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new Size(692, 13);
            lblLoading.TabIndex = 0;
            lblLoading.Text = "Loading...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            lblLoading.Visible = false;
            //
            // Date
            //
            Date.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Date.DataPropertyName = "Date";
            dateCellStyle.Format = "g";
            dateCellStyle.NullValue = null;
            Date.DefaultCellStyle = dateCellStyle;
            Date.FillWeight = 110F;
            Date.HeaderText = "Date";
            Date.Name = "Date";
            Date.ReadOnly = true;
            Date.Width = 55;
            //
            // FirstName
            //
            FirstName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            FirstName.DataPropertyName = "FirstName";
            FirstName.HeaderText = "First Name";
            FirstName.Name = "FirstName";
            FirstName.ReadOnly = true;
            FirstName.Width = 82;
            //
            // LastName
            //
            LastName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            LastName.DataPropertyName = "LastName";
            LastName.HeaderText = "Last Name";
            LastName.Name = "LastName";
            LastName.ReadOnly = true;
            LastName.Width = 83;
            //
            // Address
            //
            Address.DataPropertyName = "FullAddress";
            Address.HeaderText = "Address";
            Address.Name = "Address";
            Address.ReadOnly = true;
            Address.Width = 180;
            //
            // Email
            //
            Email.DataPropertyName = "Email";
            Email.HeaderText = "Email";
            Email.Name = "Email";
            Email.ReadOnly = true;
            Email.Width = 120;
            //
            // OrderId
            //
            OrderId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            OrderId.DataPropertyName = "OrderId";
            OrderId.HeaderText = "Order ID";
            OrderId.Name = "OrderId";
            OrderId.ReadOnly = true;
            OrderId.Width = 72;
            //
            // TransactionId
            //
            TransactionId.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            TransactionId.DataPropertyName = "TransactionId";
            TransactionId.HeaderText = "Transaction ID";
            TransactionId.Name = "TransactionId";
            TransactionId.ReadOnly = true;
            TransactionId.Width = 102;
            //
            // ApplicationSearchDlg
            //
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(724, 421);
            Controls.Add(panelLoading);
            Controls.Add(flowButtons);
            Controls.Add(dataGridViewResults);
            Controls.Add(tableQuery);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ApplicationSearchDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Application Search";
            tableQuery.ResumeLayout(false);
            tableQuery.PerformLayout();
            ((ISupportInitialize)dataGridViewResults).EndInit();
            flowButtons.ResumeLayout(false);
            panelLoading.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Date Range
        /// </summary>
        private struct DateRangeItem
        {
            /// <summary>
            /// Display text for the combo box, returned by ToString.
            /// </summary>
            public string Text;
            /// <summary>
            /// Number of past days to search.
            /// </summary>
            public int Value;

            public DateRangeItem(string text, int value)
            {
                this.Text = text;
                this.Value = value;
            }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
