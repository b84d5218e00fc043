/*
 * Shows a grid of credit applications for a date range, fetched once each time the form opens.
 * Load builds the title, styles the grid and starts an asynchronous request. Shown then blocks on
 * a modal progress dialog unless the reply has already arrived. The completion handler parses the
 * reply's XML into CreditAppDetail objects, turns each into a grid row, closes the progress dialog
 * and sets initComplete so Shown knows the request is done. Print and Export read the grid rows
 * back, drop one column, and hand headers plus a two-dimensional data array to ReportUtil.
 */
using System;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;
using System.ComponentModel;
using System.Collections.Generic;
using System.Xml;
using System.Text;

namespace IxtaNia
{
    /// <summary>
    /// Displays a summary of all credit applications made by date
    /// </summary>
    internal class CreditAppReportDlg : Form
    {
        /// <summary>
        /// Both dates are kept as the caller's strings and go unchanged into the request, the title
        /// and the printed description; nothing here parses or orders them.
        /// </summary>
        private String _startDate;
        private String _endDate;
        /// <summary>
        /// Stays null until an accepted reply is parsed; AddDetailsToGrid does nothing while it is
        /// null.
        /// </summary>
        private List<CreditAppDetail> _details;
        /// <summary>
        /// Created in Load before the request starts, so the completion handler always has a dialog
        /// to close, whether or not Shown has opened it.
        /// </summary>
        private ProgressDlg _progressDlg;
        /// <summary>
        /// This is set once the report request has finished, accepted or not. Shown reads it to decide
        /// whether to block on the progress dialog.
        /// </summary>
        private Boolean initComplete;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreditAppReportDlg"/> class.
        /// </summary>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        public CreditAppReportDlg(String startDate, String endDate)
        {
            // Stored before InitializeComponent so that Load can read them; neither their order
            // nor their format is checked.
            _startDate = startDate;
            _endDate = endDate;
            
            InitializeComponent();

            // Runs after InitializeComponent, which sets CenterParent, so this setting wins when
            // the parameter asks for centring on screen.
            if (QuataTra.Parameters.CenterScreen)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }

            this.Icon = Properties.Resources.DraviLio;
        }

        #region EVENT_HANDLERS

        private void CreditAppReportDlg_Load(object sender, EventArgs e)
        {
            // Cleared before the request goes out; only the completion handler sets it back to
            // true.
            initComplete = false;

            _progressDlg = new ProgressDlg();

            if (QuataTra.Parameters.TopMost)
            {
                // LinkLabel events fail on browser launch if this form is TopMost and made visible
                // by ShowDialog(IWin32Window).  Side effect is that the TopMost property for this form
                // must be set to true in the constructor.  Note that assigning the TopMost property does not
                // result in the same behavior.
                this.TopLevel = true;
                this.TopMost = true;
            }

            String TitleReport = "Credit Application Report ";
            // Equal strings put one date in the title; otherwise both appear, so start A and end B
            // give "Credit Application Report A - B".
            if (this._endDate == this._startDate)
            {
                TitleReport += this._endDate;
            }
            else
            {
                TitleReport = TitleReport + this._startDate + " - " + _endDate;
            }

            // The same text goes to the heading label and to the window caption.
            lblCreditAppSummary.Text = TitleReport;
            this.Text = TitleReport;

            // The style starts from the grid's default one: Mono does not fill a default style's
            // missing font and colours, and the grid paints no text without them.
            var style = new DataGridViewCellStyle(dgvCreditAppSummary.DefaultCellStyle);
            style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            style.WrapMode = DataGridViewTriState.False;

            // One style object is shared by the cells and the column headers, so both are centred
            // and unwrapped.
            dgvCreditAppSummary.DefaultCellStyle = style;
            dgvCreditAppSummary.ColumnHeadersDefaultCellStyle = style;
            // Rows are added through Rows.Add with no data source, so WinForms raises SortCompare
            // when a column is sorted and this handler decides the order.
            dgvCreditAppSummary.SortCompare += DataGridView_CustomSort;

            Logger.Log("Attempting to retrieve the credit application report from " + _startDate + " to " + _endDate);

            var service = new UIDLLService();
            var dateRange = new DateRangeInfo();

            // Attach callback to asynchronous calling method
            service.creditApplicationsCompleted += new creditApplicationsCompletedEventHandler(CreditApplicationsCompleted);

            // Account, sub id and PIN come from the shared parameters; the dates are sent exactly
            // as the constructor received them.
            dateRange.acctid = QuataTra.Parameters.ATSID;
            dateRange.subid = QuataTra.Parameters.GALVEFENSubID;
            dateRange.merchantpin = QuataTra.Parameters.MerchantPIN;
            dateRange.startdate = _startDate;
            dateRange.enddate = _endDate;

            // Returns without waiting; the reply arrives later through
            // CreditApplicationsCompleted.
            service.creditApplicationsAsync(dateRange);
        }

        /// <summary>
        /// Orders the Last 4 column numerically when both cells parse as integers, so "999" sorts
        /// before "1000" rather than after it as plain text would. Every other column, and any Last
        /// 4 pair where either side fails to parse, falls back to String.Compare on the cell
        /// strings.
        /// </summary>
        private void DataGridView_CustomSort(object sender, DataGridViewSortCompareEventArgs e)
        {
            Boolean unresolved = false;

            // special handling for last 4 column since it's a string
            if (e.Column.Index == last4Column.Index)
            {
                int val1, val2;
                if (Int32.TryParse((String)e.CellValue1, out val1) && Int32.TryParse((String)e.CellValue2, out val2))
                {
                    e.SortResult = val1.CompareTo(val2);
                }
                else
                {
                    unresolved = true;
                }
            }
            else
            {
                unresolved = true;
            }

            if (unresolved)
            {
                String str1 = (String)e.CellValue1;
                String str2 = (String)e.CellValue2;

                // String.Compare is culture-sensitive, not ordinal.
                e.SortResult = String.Compare(str1, str2);
            }

            // Marking the event handled makes the grid use SortResult instead of its own
            // comparison.
            e.Handled = true;
        }

        private void CreditAppReportDlg_Shown(object sender, EventArgs e)
        {
            // Ensure this dialog has focus when displayed.
            PInvoke.SetForegroundWindow(this.Handle);

            // If the reply came before the form was shown, the progress dialog is skipped;
            // otherwise ShowDialog blocks here until the completion handler closes it.
            if (!initComplete)
            {
                this._progressDlg.ShowDialog();
            }
        }

        #endregion

        #region Asynchronous Complete Handler

        /// <summary>
        /// handles the asynchronous operation complete event from the web service
        /// this will update the grid built by the web serivce call with details about
        /// the credit applications made on given dates
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CreditApplicationsCompleted(object sender, creditApplicationsCompletedEventArgs e)
        {
            // Each outcome below that completes normally closes the progress dialog and sets
            // initComplete, so a progress dialog opened modally in Shown is released.
            if (e.Error != null)
            {
                String message = "Error getting Credit Application report: " + e.Error.Message;
                Logger.Error(message);

                // Closed first; the error box is then shown modally over this form.
                _progressDlg.Close();
                initComplete = true;

                MessageBox.Show(this, message, "Credit Application Report Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }
            else if (e.Result != null)
            {
                // now we parse out the response data
                responseDetails data = e.Result;

                // Contains is a substring test, so any status text that includes "Accepted" counts
                // as success; any other status leaves the grid empty and _details null.
                if (data.status.Contains("Accepted"))
                {
                    Logger.Log("Succesfully obtained credit application report");

                    XmlDocument doc = new XmlDocument();

                    // The application rows arrive as an XML string inside additionaldetails, not
                    // as typed fields.
                    doc.LoadXml(data.additionaldetails);

                    String selectionString = @"Results";

                    // Selects the top-level Results element; each of its child elements is one
                    // application.
                    XmlNode rootNode = doc.SelectSingleNode(selectionString);

                    // build a single instance of CreditApp detail from each node passed back from the server result
                    _details = new List<CreditAppDetail>();
                    foreach (XmlNode childNode in rootNode.ChildNodes)
                    {
                        // Child order in the XML is kept, so grid rows start in the server's order
                        // until the user sorts.
                        _details.Add(this.CreateCreditAppDetail(childNode));
                    }

                    this.AddDetailsToGrid();

                    // The count is of parsed child elements, which equals the number of rows
                    // AddDetailsToGrid adds.
                    lblNumOfApplications.Text = "Number of Applications: " + _details.Count.ToString();

                    _progressDlg.Close();
                    initComplete = true;
                }
                else
                {
                    Logger.Error("Results not accepted from the credit application report");
                    // A status that is not accepted is only logged; no message reaches the user
                    // and the grid stays empty.
                    _progressDlg.Close();
                    initComplete = true;
                }
            }
            else
            {
                // A null result without an error is handled the same way: it is logged, the dialog
                // is closed and the grid is left empty.
                Logger.Error("Empty result retrieving credit application report");
                _progressDlg.Close();
                initComplete = true;
            }
        }

        /// <summary>
        /// Adds one grid row per detail in list order; the values are passed by position, so they
        /// must follow the designer's column order.
        /// </summary>
        private void AddDetailsToGrid()
        {
            // only do something if we have a collection to use
            if (_details != null)
            {
                foreach (CreditAppDetail currDetail in _details)
                {
                    // do the string composition
                    StringBuilder address = new StringBuilder();
                    // Builds street, optional second line, city, state and zip: address "1 Elm
                    // St", address2 "Unit 2", city "Town", state "ST" and zip "12345" give "1 Elm
                    // St Unit 2, Town, ST 12345". With an empty address2, the extra space and
                    // second line are left out.
                    address.Append(currDetail.address);

                    if (!String.IsNullOrEmpty(currDetail.address2))
                    {
                        address.Append(" ");
                        address.Append(currDetail.address2);
                    }

                    address.Append(", ");
                    address.Append(currDetail.city);
                    address.Append(", ");
                    address.Append(currDetail.state);
                    address.Append(" ");
                    address.Append(currDetail.zip);

                    // By position in Rows.Add below, this string (street with city, state and zip)
                    // fills the visible column headed Address. fullAddressColumn (street lines
                    // only) fills the hidden column headed Address Only.
                    String addressColumn = address.ToString();

                    // Street lines only, joined by one space when address2 is present, e.g. "1 Elm
                    // St Unit 2".
                    String fullAddressColumn = String.IsNullOrEmpty(currDetail.address2) ?
                        currDetail.address :
                        currDetail.address + " " + currDetail.address2;

                    // attempt to parse out the date
                    String dateString = String.Empty;
                    try
                    {
                        // Reformats any value Convert.ToDateTime accepts under the current culture
                        // into month/day/year, with two-digit month and day.
                        dateString = Convert.ToDateTime(currDetail.date).ToString("MM/dd/yyyy");
                    }
                    catch (FormatException ex)
                    {
                        Logger.Error("Exception occured parsing credit application date: " + ex.Message);

                        // if we can't parse this out just fall back to what they gave us
                        String[] tokens = currDetail.date.Split(new char[] { ' ' });

                        // After a parse failure, a value with exactly one space keeps only the
                        // text before it; any other shape is shown as received. Only
                        // FormatException is caught here.
                        dateString = (tokens.Length == 2) ? tokens[0] : currDetail.date;
                    }

                    // the order here has to be the order the columns are declared
                    // in the xml result.
                    dgvCreditAppSummary.Rows.Add(
                        dateString,
                        currDetail.accountName,
                        currDetail.authnet,
                        currDetail.confirmationNum,
                        currDetail.createdBy,
                        currDetail.resposne,
                        currDetail.message,
                        currDetail.last4,
                        addressColumn,
                        fullAddressColumn,
                        currDetail.city,
                        currDetail.state,
                        currDetail.zip
                        );
                }
            }

        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// builds a CreditAppDetail from the xml node passed in.
        /// </summary>
        /// <param name="attributeNode">The XML node containing all the credit app details to parse out.</param>
        /// <returns>An instance of CreditAppDetail with each column filled in</returns>
        private CreditAppDetail CreateCreditAppDetail(XmlNode attributeNode)
        {
            // Every field starts null, so any element the node lacks stays null in the result.
            CreditAppDetail retVal = new CreditAppDetail();

            // Matches each child by element name after trimming its text; names not listed are
            // ignored, and if a name repeats, the last value wins.
            foreach (XmlNode childNode in attributeNode.ChildNodes)
            {
                String dataString = childNode.InnerText.Trim();
                switch (childNode.Name)
                {
                    case "acctname":
                        {
                            retVal.accountName = dataString;
                        }; break;
                    case "response":
                        {
                            retVal.resposne = dataString;
                        }; break;
                    case "messageh":
                        {
                            retVal.message = dataString;
                        }; break;
                    case "confirmationnumber":
                        {
                            retVal.confirmationNum = dataString;
                        }; break;
                    case "createdate":
                        {
                            retVal.date = dataString;
                        }; break;
                    case "createdby":
                        {
                            retVal.createdBy = dataString;
                        }; break;
                    case "authnet":
                        {
                            // Only the authnet code is translated, through GetAppType; every other
                            // value is kept as text.
                            retVal.authnet = GetAppType(dataString);
                        }; break;
                    case "address1":
                        { 
                            retVal.address = dataString;
                        }; break;
                    case "address2":
                        {
                            retVal.address2 = dataString;
                        }; break;
                    case "city":
                        {
                            retVal.city = dataString;
                        }; break;
                    case "state":
                        {
                            retVal.state = dataString;
                        }; break;
                    case "zip":
                        {
                            retVal.zip = dataString;
                        }; break;
                    case "lastfour":
                        {
                            retVal.last4 = dataString;
                        }; break;
                    default: break;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Codes not listed pass through unchanged, and QUASADEX and CFSS share one name.
        /// </summary>
        private String GetAppType(String authNet)
        {
            // The switch matches exactly and is case-sensitive, so "gdyr" passes through
            // unchanged.
            String retVal = authNet;

            switch (retVal)
            {
                case "GDYR":
                    retVal = "Goodyear";
                    break;
                case "LORVALIN":
                    retVal = "LORVALIN";
                    break;
                case "QUASADEX":
                case "CFSS":
                    retVal = "DigniFi";
                    break;
                case "DRVE":
                    retVal = "Drive Card";
                    break;
                case "SERV":
                    retVal = "Big O Tires";
                    break;
                case "GEMY":
                    retVal = "Synchrony Car Care";
                    break;
            }

            return retVal;
        }

        #endregion 

        #region Button Callbacks

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Wired to the Close button; the caller sees OK here, while Back reports Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Logger.Log("Attempting to export credit application report results to CSV");
            // The header array fixes the width of the data array, so each exported row has one
            // value per header.
            String[] columnNames = this.CreateColumnNames();
            object[,] data = this.CreateDataArray(columnNames.Length);

            ReportUtil report = new ReportUtil(columnNames, data);
            report.ExportToCsv();
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            Logger.Log("Attempting to print credit application report results");
            // Printing adds two description lines above the table and uses landscape; headers and
            // data are built the same way as for export.
            String[] description = this.CreateDescriptionText();
            String[] columnNames = this.CreateColumnNames();
            object[,] data = this.CreateDataArray(columnNames.Length);
            
            ReportUtil report = new ReportUtil(description, columnNames, data);
            report.PrintLandscape = true;
            report.Print();
        }

        /// <summary>
        /// does a string compostion of the date range where the address only column
        /// and writes out that contents as well as the number of applications
        /// </summary>
        /// <returns>CSV legal array of string</returns>
        private String[] CreateDescriptionText()
        {
            // Two lines: the date range as the caller gave it, and the number of parsed
            // applications in _details.
            String dateRangeString = "Credit App Details Report: " + _startDate + " - " + _endDate;
            String applicationCountString = "Number of Applications - " + _details.Count.ToString();

            return new String[]{
                dateRangeString,
                applicationCountString
            };
        }

        /// <summary>
        /// creates an array of CSV compliant strings from the col header
        /// texts, exlucing the address only column which isn't necessary
        /// for export
        /// </summary>
        /// <returns>CSV legal array of string</returns>
        private String[] CreateColumnNames()
        {
            // Sized one short of the grid's column count because the column headed "Address Only"
            // is left out; the hidden city, state and zip columns are kept.
            String[] retVal = new String[dgvCreditAppSummary.Columns.Count - 1];
            int index = 0;
            for (int i = 0; i < dgvCreditAppSummary.Columns.Count; ++i)
            {
                if (dgvCreditAppSummary.Columns[i].HeaderText != "Address Only")
                {
                    retVal[index] = dgvCreditAppSummary.Columns[i].HeaderText;
                    index++;
                }
            }

            return retVal;
        }

        /// <summary>
        /// creates an object[,] array of the contents of the dgv, excluding
        /// the column for "address only" since it's a redundant repetiton
        /// of "address" + " " + "address2" + -or- "city" + -or- "zip" columns
        /// </summary>
        /// <param name="columnLength">optimization parameter: computable with column headers removing extra calc</param>
        /// <returns></returns>
        private object[,] CreateDataArray(int columnLength)
        {
            // One row per grid row and columnLength slots per row; with 13 grid columns and 12
            // headers, one cell per row is left out so each row fills all 12 slots.
            object[,] retVal = new object[dgvCreditAppSummary.RowCount, columnLength];
            int currentIndex = 0;
            for (int rowIndex = 0; rowIndex < dgvCreditAppSummary.RowCount; ++rowIndex)
            {
                // currentIndex restarts for each row and advances only for copied cells, closing
                // the gap left by the skipped one.
                currentIndex = 0;
                DataGridViewRow currRow = dgvCreditAppSummary.Rows[rowIndex];
                for (int cellIndex = 0; cellIndex < currRow.Cells.Count; ++cellIndex)
                {
                    if (cellIndex != this.addressColumn.Index - 1)
                    {
                        Object value = (Object)currRow.Cells[cellIndex].Value;
                        retVal[rowIndex, currentIndex] = value;
                        ++currentIndex;
                    }
                }
            }

            return retVal;
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            // Cancel lets the caller tell Back apart from Close, which reports OK.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-held components are disposed only on an explicit Dispose, before the base
            // form disposes its controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblCreditAppSummary = new System.Windows.Forms.Label();
            this.dgvCreditAppSummary = new System.Windows.Forms.DataGridView();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.accountNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.authNetColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.confirmationNumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.createdByColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.responseColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.messageColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.last4Column = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullAddressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.zipColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblNumOfApplications = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreditAppSummary)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblCreditAppSummary, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.dgvCreditAppSummary, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblNumOfApplications, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1005, 419);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblCreditAppSummary
            // 
            this.lblCreditAppSummary.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblCreditAppSummary.AutoSize = true;
            this.lblCreditAppSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCreditAppSummary.Location = new System.Drawing.Point(336, 3);
            this.lblCreditAppSummary.Margin = new System.Windows.Forms.Padding(3);
            this.lblCreditAppSummary.Name = "lblCreditAppSummary";
            this.lblCreditAppSummary.Size = new System.Drawing.Size(332, 25);
            this.lblCreditAppSummary.TabIndex = 0;
            this.lblCreditAppSummary.Text = "Credit Application Report 00/00/0000";
            // 
            // dgvCreditAppSummary
            // 
            this.dgvCreditAppSummary.AllowUserToAddRows = false;
            this.dgvCreditAppSummary.AllowUserToDeleteRows = false;
            this.dgvCreditAppSummary.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dateColumn,
            this.accountNameColumn,
            this.authNetColumn,
            this.confirmationNumColumn,
            this.createdByColumn,
            this.responseColumn,
            this.messageColumn,
            this.last4Column,
            this.fullAddressColumn,
            this.addressColumn,
            this.cityColumn,
            this.stateColumn,
            this.zipColumn});
            this.dgvCreditAppSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvCreditAppSummary.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvCreditAppSummary.Location = new System.Drawing.Point(3, 60);
            this.dgvCreditAppSummary.Name = "dgvCreditAppSummary";
            this.dgvCreditAppSummary.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvCreditAppSummary.RowTemplate.DefaultCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvCreditAppSummary.Size = new System.Drawing.Size(999, 356);
            this.dgvCreditAppSummary.TabIndex = 1;
            // 
            // dateColumn
            // 
            this.dateColumn.HeaderText = "Date";
            this.dateColumn.Name = "dateColumn";
            this.dateColumn.Width = 75;
            // 
            // accountNameColumn
            // 
            this.accountNameColumn.HeaderText = "Account Name";
            this.accountNameColumn.Name = "accountNameColumn";
            this.accountNameColumn.Width = 140;
            // 
            // authNetColumn
            // 
            this.authNetColumn.HeaderText = "Auth Net";
            this.authNetColumn.Name = "authNetColumn";
            this.authNetColumn.Width = 110;
            // 
            // confirmationNumColumn
            // 
            this.confirmationNumColumn.HeaderText = "Confirmation #";
            this.confirmationNumColumn.Name = "confirmationNumColumn";
            // 
            // createdByColumn
            // 
            this.createdByColumn.HeaderText = "Created By";
            this.createdByColumn.Name = "createdByColumn";
            // 
            // responseColumn
            // 
            this.responseColumn.HeaderText = "Response";
            this.responseColumn.Name = "responseColumn";
            this.responseColumn.Width = 75;
            // 
            // messageColumn
            // 
            this.messageColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.messageColumn.FillWeight = 150F;
            this.messageColumn.HeaderText = "Message";
            this.messageColumn.Name = "messageColumn";
            this.messageColumn.Width = 75;
            // 
            // last4Column
            // 
            this.last4Column.HeaderText = "Last 4";
            this.last4Column.Name = "last4Column";
            this.last4Column.Width = 50;
            // 
            // fullAddressColumn
            // 
            this.fullAddressColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.fullAddressColumn.FillWeight = 200F;
            this.fullAddressColumn.HeaderText = "Address";
            this.fullAddressColumn.Name = "fullAddressColumn";
            // 
            // addressColumn
            // 
            this.addressColumn.HeaderText = "Address Only";
            this.addressColumn.Name = "addressColumn";
            this.addressColumn.Visible = false;
            // 
            // cityColumn
            // 
            this.cityColumn.HeaderText = "City";
            this.cityColumn.Name = "cityColumn";
            this.cityColumn.Visible = false;
            // 
            // stateColumn
            // 
            this.stateColumn.HeaderText = "State";
            this.stateColumn.Name = "stateColumn";
            this.stateColumn.Visible = false;
            // 
            // zipColumn
            // 
            this.zipColumn.HeaderText = "Zip";
            this.zipColumn.Name = "zipColumn";
            this.zipColumn.Visible = false;
            // 
            // lblNumOfApplications
            // 
            this.lblNumOfApplications.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblNumOfApplications.AutoSize = true;
            this.lblNumOfApplications.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNumOfApplications.Location = new System.Drawing.Point(414, 34);
            this.lblNumOfApplications.Margin = new System.Windows.Forms.Padding(3);
            this.lblNumOfApplications.Name = "lblNumOfApplications";
            this.lblNumOfApplications.Size = new System.Drawing.Size(177, 20);
            this.lblNumOfApplications.TabIndex = 1;
            this.lblNumOfApplications.Text = "Number of Applications:";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.ColumnCount = 4;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.btnBack, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPrint, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnExport, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnClose, 3, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(713, 422);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(292, 28);
            this.tableLayoutPanel2.TabIndex = 2;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(76, 3);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(67, 22);
            this.btnPrint.TabIndex = 0;
            this.btnPrint.Text = "Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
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
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(222, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(67, 22);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnBack
            // 
            this.btnBack.Location = new System.Drawing.Point(3, 3);
            this.btnBack.Name = "btnBack";
            this.btnBack.Size = new System.Drawing.Size(67, 22);
            this.btnBack.TabIndex = 3;
            this.btnBack.Text = "< Back";
            this.btnBack.UseVisualStyleBackColor = true;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // CreditAppReportDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(1005, 456);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(16, 494);
            this.Name = "CreditAppReportDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit Application Report";
            this.Load += new System.EventHandler(this.CreditAppReportDlg_Load);
            this.Shown += new System.EventHandler(this.CreditAppReportDlg_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCreditAppSummary)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblCreditAppSummary;
        private System.Windows.Forms.Label lblNumOfApplications;
        private System.Windows.Forms.DataGridView dgvCreditAppSummary;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn accountNameColumn;
        private DataGridViewTextBoxColumn authNetColumn;
        private DataGridViewTextBoxColumn confirmationNumColumn;
        private DataGridViewTextBoxColumn createdByColumn;
        private DataGridViewTextBoxColumn responseColumn;
        private DataGridViewTextBoxColumn messageColumn;
        /// <summary>
        /// The sort handler compares a column's Index against this one to apply numeric ordering.
        /// </summary>
        private DataGridViewTextBoxColumn last4Column;
        private DataGridViewTextBoxColumn fullAddressColumn;
        /// <summary>
        /// Hidden column; CreateDataArray reads its Index to choose which cell it leaves out.
        /// </summary>
        private DataGridViewTextBoxColumn addressColumn;
        /// <summary>
        /// City, state and zip are hidden in the grid but still reach export and print, because
        /// only one column is dropped there.
        /// </summary>
        private DataGridViewTextBoxColumn cityColumn;
        private DataGridViewTextBoxColumn stateColumn;
        private DataGridViewTextBoxColumn zipColumn;
        private Button btnBack;
    }
}
