/*
 * Lists the Pay Links the controller has filtered for the current customer in a read-only grid,
 * one row per invoice key. Each time it is shown, SetPanelShown sets the title from the
 * controller's phone, rebuilds the key-to-invoice dictionary and binds a new DataTable whose
 * hidden fifth column holds the invoice key. SetSelectedRecord reads that key back from the
 * selected row and resolves it through GetRecord into SelectedRecord. Grid selection changes and
 * double-clicks are passed on through the two public event fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    internal class CustomerLinksPanel : UserControl, IPayLauncherPanel
    {
        /// <summary>
        /// Raised on each grid selection change with true when at least one row is selected.
        /// </summary>
        public EventHandler<bool> InvoiceSelected;
        public EventHandler InvoiceDoubleClicked;

        public Invoice SelectedRecord { get; private set; }

        private bool _setErrors;
        private PayLauncherController _controller;
        /// <summary>
        /// Keyed by invoiceKeyId, so a later invoice with the same key replaces an earlier one;
        /// SetPanelShown fills it before building rows.
        /// </summary>
        private Dictionary<string, Invoice> _invoices;

        private IContainer components;
        private TableLayoutPanel tableMain;
        private Label lblTitle;
        private DataGridView invoices;
        private Panel panelLoading;
        private Label lblLoading;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableHeader;
        private Label lblInfo;
        private DataGridViewTextBoxColumn Status;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn WorkOrder;
        private DataGridViewTextBoxColumn InvoiceAmount;
        private DataGridViewTextBoxColumn InvoiceKeyId;

        public CustomerLinksPanel(PayLauncherController controller)
        {
            _controller = controller;
            InitializeComponent();
        }

        /// <summary>
        /// Turns error flags on for a single validation that also stores values, then restores the
        /// caller's flag; since ValidatePanelData accepts everything, the result is true.
        /// </summary>
        public bool ApplyPanelValues()
        {
            var setErrors = _setErrors;
            _setErrors = true;
            var valid = ValidatePanelData(true);
            _setErrors = setErrors;
            return valid;
        }

        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            return ValidatePanelData(false);
        }

        /// <summary>
        /// Returns true for every input, so both ValidatePanel and ApplyPanelValues always succeed
        /// on this panel.
        /// </summary>
        public bool ValidatePanelData(bool setValue)
        {
            return true;
        }

        public override string ToString()
        {
            return PayLauncherController.ControllerState.CUSTOMERLINKS.ToString();
        }

        /// <summary>
        /// The shown flag is not read, so every call rebuilds the grid; error is always null.
        /// </summary>
        public void SetPanelShown(bool shown, out string error)
        {
            error = null;
            SetTitle();

            BuildPayLinks(_controller.CustomerFilteredPayLinks);

            // Only the loading label text changes here; the grid and the loading panel keep their
            // previous state.
            if (_invoices == null || _invoices.Count == 0)
            {                
                lblLoading.Text = "No Results";
                return;
            }

            var dataSet = new DataSet();
            var dataTable = dataSet.Tables.Add("Results");
            dataTable.Columns.Add("Status", typeof(string));
            dataTable.Columns.Add("Date", typeof(DateTime));
            dataTable.Columns.Add("Work Order", typeof(string));
            dataTable.Columns.Add("Total Amount", typeof(string));
            dataTable.Columns.Add("InvoiceKeyId", typeof(string));

            foreach (var invoice in _invoices.Values)
            {
                // A date that does not parse leaves invoiceDate at DateTime.MinValue, which sorts
                // first under the ascending Date sort below.
                DateTime.TryParse(invoice.invoiceDate, out var invoiceDate);
                var invoiceAmount = "$0.00";
                if (!string.IsNullOrEmpty(invoice.amount))
                {
                    // Parses and formats with the current culture, for example "12.5" becomes
                    // "$12.50" under en-US.
                    invoiceAmount = string.Format("{0:c}", Convert.ToDecimal(invoice.amount));
                }

                // Values go in the order of the table's columns; InvoiceLabel fills the Status
                // column.
                dataTable.Rows.Add(new object[] { invoice.InvoiceLabel, invoiceDate, invoice.merchantOrderNumber, invoiceAmount, invoice.invoiceKeyId });
            }

            // Designer columns bind through DataPropertyName, which matches these table column
            // names exactly, such as "Work Order".
            invoices.DataSource = dataSet.Tables[0];
            invoices.AutoGenerateColumns = true;

            panelLoading.Visible = false;
            invoices.Enabled = true;

            invoices.Columns[0].Width = 62;
            invoices.Columns[1].Width = 125;
            invoices.Columns[2].Width = 92;
            invoices.Columns[3].Width = 95;
            // The key stays in the row but hidden, because SetSelectedRecord reads it from cell
            // index 4.
            invoices.Columns[4].Visible = false;
            // Date is typed DateTime in the table, so this sort is chronological rather than by
            // text.
            invoices.Sort(invoices.Columns[1], ListSortDirection.Ascending);
        }

        public void SetSelectedRecord()
        {
            if (invoices.SelectedRows.Count > 0)
            {
                var row = invoices.SelectedRows[0];
                // A row must have at least five cells before the hidden key at index 4 is read.
                if (row.Cells.Count >= 5)
                {
                    var id = (string)row.Cells[4].Value;
                    SelectedRecord = GetRecord(id);
                }
            }
        }

        /// <summary>
        /// Returns null when the key is not in the dictionary.
        /// </summary>
        public Invoice GetRecord(string invoiceKeyId)
        {
            _invoices.TryGetValue(invoiceKeyId, out var invoice);
            return invoice;
        }

        /// <summary>
        /// When the sequence is null or empty, the dictionary from the previous show is left as it
        /// was.
        /// </summary>
        private void BuildPayLinks(IEnumerable<Invoice> invoices)
        {         
            if (invoices != null && invoices.Count() > 0)
            {
                if (_invoices != null)
                {
                    _invoices.Clear();
                }
                else
                {
                    _invoices = new Dictionary<string, Invoice>();
                }

                foreach (var invoice in invoices)
                {
                    _invoices[invoice.invoiceKeyId] = invoice;
                }
            }
        }

        /// <summary>
        /// Clears the row the grid selects by default after binding, so no invoice is selected
        /// until the user picks one.
        /// </summary>
        private void invoices_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            invoices.ClearSelection();
        }

        private void invoices_DoubleClick(object sender, EventArgs e)
        {
            InvoiceDoubleClicked?.Invoke(this, null);
        }

        private void invoices_SelectionChanged(object sender, EventArgs e)
        {
            InvoiceSelected?.Invoke(this, invoices.SelectedRows.Count > 0);
        }

        private void SetError(Control control, string errorMsg)
        {
        }

        /// <summary>
        /// Uses the formatted output whatever ValidatePhone returns; a null controller phone is
        /// treated as empty.
        /// </summary>
        private void SetTitle()
        {
            var phone = _controller.MobilePhone ?? string.Empty;
            Validation.ValidatePhone(phone, out var formattedPhone);
            lblTitle.Text = "Customer: "+formattedPhone;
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
        /// panelLoading is added to Controls before tableLayoutPanel2, which puts it in front and
        /// covers the grid until SetPanelShown hides it; the minimum and maximum size fix the panel
        /// at 390 by 390.
        /// </summary>
        private void InitializeComponent()
        {
            var rowsCellStyle = new DataGridViewCellStyle();
            this.tableMain = new TableLayoutPanel();
            this.tableHeader = new TableLayoutPanel();
            this.lblTitle = new Label();
            this.lblInfo = new Label();
            this.invoices = new DataGridView();
            this.panelLoading = new Panel();
            this.lblLoading = new Label();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.Status = new DataGridViewTextBoxColumn();
            this.Date = new DataGridViewTextBoxColumn();
            this.WorkOrder = new DataGridViewTextBoxColumn();
            this.InvoiceAmount = new DataGridViewTextBoxColumn();
            this.InvoiceKeyId = new DataGridViewTextBoxColumn();
            this.tableMain.SuspendLayout();
            this.tableHeader.SuspendLayout();
            ((ISupportInitialize)this.invoices).BeginInit();
            this.panelLoading.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableMain
            // 
            this.tableMain.Anchor = AnchorStyles.Top;
            this.tableMain.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableMain.ColumnCount = 1;
            this.tableMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableMain.Controls.Add(this.tableHeader, 0, 0);
            this.tableMain.Controls.Add(this.invoices, 0, 1);
            this.tableMain.Location = new Point(3, 3);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 2;
            this.tableMain.RowStyles.Add(new RowStyle());
            this.tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 233F));
            this.tableMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableMain.Size = new Size(384, 271);
            this.tableMain.TabIndex = 0;
            // 
            // tableHeader
            // 
            this.tableHeader.AutoSize = true;
            this.tableHeader.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableHeader.ColumnCount = 2;
            this.tableHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableHeader.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableHeader.Controls.Add(this.lblTitle, 0, 0);
            this.tableHeader.Controls.Add(this.lblInfo, 1, 0);
            this.tableHeader.Dock = DockStyle.Fill;
            this.tableHeader.Location = new Point(0, 0);
            this.tableHeader.Margin = new Padding(0);
            this.tableHeader.Name = "tableHeader";
            this.tableHeader.RowCount = 1;
            this.tableHeader.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableHeader.Size = new Size(384, 19);
            this.tableHeader.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = Color.FromArgb(33, 63, 153);
            this.lblTitle.Location = new Point(3, 3);
            this.lblTitle.Margin = new Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new Size(59, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Customer";
            // 
            // lblInfo
            // 
            this.lblInfo.Anchor = AnchorStyles.Right;
            this.lblInfo.AutoSize = true;
            this.lblInfo.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblInfo.ForeColor = Color.FromArgb(33, 63, 153);
            this.lblInfo.Location = new Point(299, 3);
            this.lblInfo.Margin = new Padding(3);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new Size(82, 13);
            this.lblInfo.TabIndex = 1;
            this.lblInfo.Text = "Past 30 Days";
            // 
            // invoices
            // 
            this.invoices.AllowUserToAddRows = false;
            this.invoices.AllowUserToDeleteRows = false;
            this.invoices.AllowUserToResizeColumns = false;
            this.invoices.AllowUserToResizeRows = false;
            this.invoices.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.invoices.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.invoices.Columns.AddRange(new DataGridViewColumn[] {
            this.Status,
            this.Date,
            this.WorkOrder,
            this.InvoiceAmount,
            this.InvoiceKeyId});
            this.invoices.Dock = DockStyle.Fill;
            this.invoices.Location = new Point(3, 22);
            this.invoices.MultiSelect = false;
            this.invoices.Name = "invoices";
            this.invoices.ReadOnly = true;
            this.invoices.RowHeadersVisible = false;
            rowsCellStyle.WrapMode = DataGridViewTriState.True;
            this.invoices.RowsDefaultCellStyle = rowsCellStyle;
            this.invoices.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.invoices.Size = new Size(378, 246);
            this.invoices.TabIndex = 1;
            this.invoices.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(this.invoices_DataBindingComplete);
            this.invoices.SelectionChanged += new EventHandler(this.invoices_SelectionChanged);
            this.invoices.DoubleClick += new EventHandler(this.invoices_DoubleClick);
            // 
            // panelLoading
            // 
            this.panelLoading.Controls.Add(this.lblLoading);
            this.panelLoading.Location = new Point(6, 46);
            this.panelLoading.Name = "panelLoading";
            this.panelLoading.Size = new Size(378, 225);
            this.panelLoading.TabIndex = 0;
            // 
            // lblLoading
            // 
            this.lblLoading.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblLoading.Location = new Point(3, 100);
            this.lblLoading.Name = "lblLoading";
            this.lblLoading.Size = new Size(372, 13);
            this.lblLoading.TabIndex = 0;
            this.lblLoading.Text = "Loading...";
            this.lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            this.lblLoading.Visible = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(390, 390);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // Status
            // 
            this.Status.DataPropertyName = "Status";
            this.Status.HeaderText = "Status";
            this.Status.Name = "Status";
            this.Status.ReadOnly = true;
            this.Status.Resizable = DataGridViewTriState.False;
            this.Status.Width = 62;
            // 
            // Date
            // 
            this.Date.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            this.Date.DataPropertyName = "Date";
            this.Date.HeaderText = "Date";
            this.Date.Name = "Date";
            this.Date.ReadOnly = true;
            this.Date.Resizable = DataGridViewTriState.False;
            this.Date.Width = 125;
            // 
            // WorkOrder
            // 
            this.WorkOrder.DataPropertyName = "Work Order";
            this.WorkOrder.HeaderText = "Work Order";
            this.WorkOrder.Name = "WorkOrder";
            this.WorkOrder.ReadOnly = true;
            this.WorkOrder.Resizable = DataGridViewTriState.False;
            this.WorkOrder.Width = 92;
            // 
            // InvoiceAmount
            // 
            this.InvoiceAmount.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            this.InvoiceAmount.DataPropertyName = "Total Amount";
            this.InvoiceAmount.HeaderText = "Total Amount";
            this.InvoiceAmount.Name = "InvoiceAmount";
            this.InvoiceAmount.ReadOnly = true;
            this.InvoiceAmount.Resizable = DataGridViewTriState.False;
            this.InvoiceAmount.Width = 95;
            // 
            // InvoiceKeyId
            // 
            this.InvoiceKeyId.DataPropertyName = "InvoiceKeyId";
            this.InvoiceKeyId.HeaderText = "Invoice KeyId";
            this.InvoiceKeyId.Name = "InvoiceKeyId";
            this.InvoiceKeyId.ReadOnly = true;
            this.InvoiceKeyId.Visible = false;
            this.InvoiceKeyId.Width = 97;
            // 
            // CustomerLinksPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.panelLoading);
            this.Controls.Add(this.tableLayoutPanel2);
            this.MaximumSize = new Size(390, 390);
            this.MinimumSize = new Size(390, 390);
            this.Name = "CustomerLinksPanel";
            this.Size = new Size(390, 390);
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.tableHeader.ResumeLayout(false);
            this.tableHeader.PerformLayout();
            ((ISupportInitialize)this.invoices).EndInit();
            this.panelLoading.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
