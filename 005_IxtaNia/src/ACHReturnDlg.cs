/*
 * Shows a modal refund form for an account or check transaction and posts the refund through
 * SecurePostACH, or posts it directly from preset parameters. The constructor reads
 * QuataTra.Parameters to set the title, the send-date range and any prefilled or locked fields.
 * ProcessImmediate and btnProcess_Click both choose the refund call by ACHMethod and pass the
 * outcome to NormalizeResult, which writes into m_Result. The button path then shows
 * SimpleResultDlg and possibly DetailedResultDlg, whose answer decides whether the form closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using IxtaNia.Properties;

namespace IxtaNia
{
    /// <summary>
    /// The caller passes in the result object, and the form fills it during processing. The title,
    /// send-date visibility and prefilled values all come from QuataTra.Parameters.
    /// </summary>
    internal class ACHReturnDlg : System.Windows.Forms.Form
    {
        // result of this processing event
        private SecurePostUIResult m_Result;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableTrans;
        internal System.Windows.Forms.Label lblAmount;
        internal System.Windows.Forms.TextBox txtAmount;
        internal System.Windows.Forms.Label lblTransactionID;
        internal System.Windows.Forms.TextBox txtOrderID;
        internal System.Windows.Forms.TextBox txtTransID;
        internal System.Windows.Forms.Label lblOrderID;
        internal System.Windows.Forms.TableLayoutPanel tableButtons;
        internal System.Windows.Forms.Button btnProcess;
        internal System.Windows.Forms.Button btnCancel;
        /// <summary>
        /// Shows the per-field error icons that ValidateAmount and ValidateDigitsOnly set and
        /// clear. It is created inside components, so Dispose releases it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errors;
        internal System.Windows.Forms.Label lblSendDate;
        /// <summary>
        /// Only the Check21, CheckGuarantee and PaperGuarantee refunds read its SelectionStart. For
        /// the other methods it is hidden or ignored.
        /// </summary>
        private System.Windows.Forms.MonthCalendar calSendDate;
        private System.Windows.Forms.TableLayoutPanel tableACHReturnLayout;
        private System.Windows.Forms.Label lblVersion;

        public ACHReturnDlg(ref SecurePostUIResult result)
        {
            // init next result reference
            m_Result = result;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Runs after InitializeComponent and gets the same base dimensions the designer sets
            // as AutoScaleDimensions.
            MonoLayout.Apply(this, new SizeF(8F, 16F));

            // change icon resource
            Icon = Resources.DraviLio;

            // attach event handlers
            this.Load += new EventHandler(ACHReturn_Load);
            this.Shown += new EventHandler(ACHReturnDlg_Shown);

            // Validated fires when focus leaves a field, so errors appear while the user types.
            // btnProcess_Click checks every field again because a field that was never entered
            // raises no event.
            txtAmount.Validated += new EventHandler(txtAmount_Validated);
            txtOrderID.Validated += new EventHandler(txtOrderID_Validated);
            txtTransID.Validated += new EventHandler(txtTransID_Validated);

            // standard stuff
            switch (QuataTra.Parameters.ACHMethod)
            {
                case "ExtACH": Text = "Extended ACH Refund"; break;
                case "Check21": Text = "Check21 Refund"; break;
                case "CheckGuarantee": Text = "Check Guarantee Refund"; break;
                case "PaperGuarantee": Text = "Paper Guarantee Refund"; break;
                // "ACH" and any unknown method both land here and use the generic title.
                default: Text = "Check Refund"; break;
            }

            if (QuataTra.Parameters.ACHMethod == "ExtACH" || QuataTra.Parameters.ACHMethod == "ACH")
            {
                // ACH and extended ACH have no scheduling support
                lblSendDate.Hide();
                calSendDate.Hide();
            }
            else
            {
                // schedule min/max parameters
                calSendDate.MinDate = DateTime.Today;
                // Limits the send date to a window from today through 365 days later. Dates before
                // today cannot be chosen.
                calSendDate.MaxDate = calSendDate.MinDate.AddDays(365);
            }

            // adjust form-level properties
            if (QuataTra.Parameters.CenterScreen)
            {
                // This runs after InitializeComponent, so it replaces the designer's CenterParent.
                StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // update value fields if necessary
            if (QuataTra.Parameters.Amount > 0)
            {
                // Only a positive amount is prefilled, for example 12.5 becomes "12.50".
                // LockParams disables a field only when a value was actually prefilled.
                txtAmount.Text = QuataTra.Parameters.Amount.ToString("0.00");
                if (QuataTra.Parameters.LockParams)
                {
                    txtAmount.Enabled = false;
                }
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.OrderID))
            {
                txtOrderID.Text = QuataTra.Parameters.OrderID;
                if (QuataTra.Parameters.LockParams)
                {
                    txtOrderID.Enabled = false;
                }
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                txtTransID.Text = QuataTra.Parameters.TransID;
                if (QuataTra.Parameters.LockParams)
                {
                    txtTransID.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Process the transaction without user intervention, then display a message.
        /// </summary>
        public void ProcessImmediate()
        {
            string strOrderID = QuataTra.Parameters.OrderID;
            string strTransID = QuataTra.Parameters.TransID;

            // Runs without any UI only when both IDs pass the digit check. The amount is not
            // checked here, so an amount of 0 is sent as "0.00".
            if (TrackParser.IsDigitsOnly(strOrderID) && TrackParser.IsDigitsOnly(strTransID))
            {
                // initial state of this operation
                bool bSucceeded = false;

                string strAmount = QuataTra.Parameters.Amount.ToString("0.00");

                SecurePostACH spSession = new SecurePostACH(
                    QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);

                // process according to ACH method
                switch (QuataTra.Parameters.ACHMethod)
                {
                    case "Check21":
                    case "CheckGuarantee":
                    case "PaperGuarantee":
                        // This path calls the overload without a send date, while the button path
                        // passes the calendar's date.
                        bSucceeded = spSession.ProcessCheck21Refund(strTransID, strOrderID, strAmount);
                        break;
                    case "ExtACH":    
                        bSucceeded = spSession.ProcessExtACHRefund(strTransID, strOrderID, strAmount);
                        break;
                    default:
                        bSucceeded = spSession.ProcessACHRefund(strTransID, strOrderID, strAmount);
                        break;
                }

                NormalizeResult(ref spSession, bSucceeded, strTransID, strOrderID, strAmount);
            }
            else
            {
                // fall back to displaying the regular dialog
                ShowDialog();
            }
        }

        /// <summary>
        /// Normalize result storage to uniform structure.
        /// </summary>
        private void NormalizeResult(ref SecurePostACH sp, bool bSucceeded, string strTransID, string strOrderID, string strAmount)
        {
            // overwite result fields
            if (bSucceeded)
            {
                // On success the session's Result replaces the fields. On failure only the
                // session's LastError is stored, and the gaps are then filled from the inputs
                // below.
                m_Result.Init(sp.Result);
            }
            else
            {
                m_Result.SetError(sp.LastError);
            }

            // fill empty result fields wherever possible
            if (String.IsNullOrEmpty(m_Result.Amount))
            {
                // copy parameter if not present in response
                if (strAmount != "0.00")
                {
                    m_Result.Amount = strAmount;
                }
            }
            if (string.IsNullOrEmpty(m_Result.OrderID))
            {
                m_Result.OrderID = strOrderID;
            }
            if (string.IsNullOrEmpty(m_Result.TransactionID))
            {
                m_Result.TransactionID = strTransID;
            }
        }

        private void ACHReturn_Load(object sender, EventArgs e)
        {
            // second-level call (first-level is in constructor) to properly bring dialog to foreground
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // dialog version information
            lblVersion.Text = DalvoNo.Version.ToString();
        }

        private void ACHReturnDlg_Shown(object sender, EventArgs e)
        {
            // bring dialog to the foreground
            PInvoke.SetForegroundWindow(this.Handle);
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmount(txtAmount, true);
        }

        private void txtOrderID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(txtOrderID, true);
        }

        private void txtTransID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(txtTransID, true);
        }

        private bool ValidateAmount(Control control, bool bRequired)
        {
            bool bOkay = false;
            string strValue = control.Text;

            // Empty input counts as valid only when bRequired is false, and the error icon is set
            // or cleared to match.
            if (string.IsNullOrEmpty(strValue))
            {
                bOkay = !bRequired;
                errors.SetError(control, bRequired ? "This field is required." : null);
            }
            else
            {
                // result of parse
                decimal nParseResult = 0;

                if (strValue.Contains("$"))
                {
                    // strip currency symbol
                    strValue = strValue.Replace("$", string.Empty);
                }

                // second parameter receives output value
                bOkay = decimal.TryParse(strValue, out nParseResult);
                if (bOkay && nParseResult > 0)
                {
                    // Writes the normalized text back, so "1234.5" becomes "1,234.50". This
                    // grouped string is what btnProcess_Click later sends as the amount. Zero and
                    // negative values fall to the error branch.
                    control.Text = nParseResult.ToString("#,#0.00");
                    errors.SetError(control, null);
                }
                else
                {
                    bOkay = false;
                    errors.SetError(control, "Invalid amount.");
                }
            }

            return bOkay;
        }

        private bool ValidateDigitsOnly(Control control, bool bRequired)
        {
            bool bOkay = false;
            string strValue = control.Text.Trim();
            // Trims the text and writes it back so the value sent matches what the user sees, for
            // example " 123 " becomes "123".
            control.Text = strValue;

            if (string.IsNullOrEmpty(strValue))
            {
                bOkay = !bRequired;
                errors.SetError(control, bRequired ? "This field is required." : null);
            }
            else
            {
                string strResult = null;

                // Only the boolean result is used. The output value is ignored.
                bOkay = Validation.ValidateDigitsOnly(strValue, out strResult);
                errors.SetError(control, bOkay ? null : "This value may only consist of numeric digits.");
            }

            return bOkay;
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            // validity flag
            bool bValid = true;

            // every field is validated so that all errors are indicated at once
            if (bValid &
                ValidateAmount(txtAmount, true) &
                ValidateDigitsOnly(txtOrderID, true) &
                ValidateDigitsOnly(txtTransID, true))
            {
                // post-processing state
                bool bSucceeded = false;

                SecurePostACH spSession = new SecurePostACH(
                    QuataTra.Parameters.ATSID, 
                    QuataTra.Parameters.GALVEFENSubID, 
                    QuataTra.Parameters.MerchantPIN, 
                    QuataTra.Parameters.URL);
                
                switch (QuataTra.Parameters.ACHMethod)
                {
                    case "Check21":
                    case "CheckGuarantee":
                    case "PaperGuarantee":
                        // The refund uses the calendar's selected start date, which the
                        // constructor keeps within the allowed window.
                        bSucceeded = spSession.ProcessCheck21Refund(txtTransID.Text, txtOrderID.Text, txtAmount.Text, calSendDate.SelectionStart);
                        break;
                    case "ExtACH":
                        bSucceeded = spSession.ProcessExtACHRefund(txtTransID.Text, txtOrderID.Text, txtAmount.Text);
                        break;
                    default:
                        bSucceeded = spSession.ProcessACHRefund(txtTransID.Text, txtOrderID.Text, txtAmount.Text);
                        break;
                }

                // The text box contents are passed as the fallbacks for fields the response left
                // empty.
                NormalizeResult(ref spSession, bSucceeded, txtTransID.Text, txtOrderID.Text, txtAmount.Text);

                // second dialog for spreading the word
                SimpleResultDlg rdDialog = new SimpleResultDlg(m_Result);
                DialogResult result = rdDialog.ShowDialog(this);
                // SimpleResultDlg returns Yes to ask for details. Any other answer becomes this
                // form's DialogResult directly.
                if (result == DialogResult.Yes)
                {
                    // second leg of OR dialog output
                    DetailedResultDlg drDialog = new DetailedResultDlg(m_Result);
                    result = drDialog.ShowDialog(this);

                    if (result == DialogResult.Retry)
                    {
                        // keep the dialog open
                        result = DialogResult.None;
                    }
                }
                DialogResult = result;
            }
            else
            {
                // alert how many things went wrong!
                MessageBox.Show("Please correct the indicated fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region Windows Form Designer generated code
        protected override void Dispose( bool disposing )
        {
            // Disposes the components container, which holds the ErrorProvider, only when
            // disposing is true, that is when Dispose is called directly.
            if( disposing )
            {
                if ( components != null ) 
                    components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds a two-column outer table. Row 0 holds the four label and field rows, spanning
        /// both columns. Row 1 holds the version label on the left and the Process and Cancel
        /// buttons on the right. Enter triggers Process, and Escape triggers Cancel, which closes
        /// with DialogResult.Cancel without processing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableTrans = new System.Windows.Forms.TableLayoutPanel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblTransactionID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.txtTransID = new System.Windows.Forms.TextBox();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.lblSendDate = new System.Windows.Forms.Label();
            this.calSendDate = new System.Windows.Forms.MonthCalendar();
            this.tableButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnProcess = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableACHReturnLayout = new System.Windows.Forms.TableLayoutPanel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.tableTrans.SuspendLayout();
            this.tableButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableACHReturnLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableTrans
            // 
            this.tableTrans.AutoSize = true;
            this.tableTrans.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableTrans.ColumnCount = 2;
            this.tableACHReturnLayout.SetColumnSpan(this.tableTrans, 2);
            this.tableTrans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableTrans.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableTrans.Controls.Add(this.lblAmount, 0, 0);
            this.tableTrans.Controls.Add(this.txtAmount, 1, 0);
            this.tableTrans.Controls.Add(this.lblTransactionID, 0, 2);
            this.tableTrans.Controls.Add(this.txtOrderID, 1, 1);
            this.tableTrans.Controls.Add(this.txtTransID, 1, 2);
            this.tableTrans.Controls.Add(this.lblOrderID, 0, 1);
            this.tableTrans.Controls.Add(this.lblSendDate, 0, 3);
            this.tableTrans.Controls.Add(this.calSendDate, 1, 3);
            this.tableTrans.Location = new System.Drawing.Point(4, 4);
            this.tableTrans.Margin = new System.Windows.Forms.Padding(4);
            this.tableTrans.MinimumSize = new System.Drawing.Size(277, 0);
            this.tableTrans.Name = "tableTrans";
            this.tableTrans.RowCount = 4;
            this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTrans.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableTrans.Size = new System.Drawing.Size(387, 305);
            this.tableTrans.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(53, 6);
            this.lblAmount.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(60, 17);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "&Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(121, 4);
            this.txtAmount.Margin = new System.Windows.Forms.Padding(4);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(132, 22);
            this.txtAmount.TabIndex = 1;
            // 
            // lblTransactionID
            // 
            this.lblTransactionID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblTransactionID.AutoSize = true;
            this.lblTransactionID.Location = new System.Drawing.Point(9, 66);
            this.lblTransactionID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTransactionID.Name = "lblTransactionID";
            this.lblTransactionID.Size = new System.Drawing.Size(104, 17);
            this.lblTransactionID.TabIndex = 4;
            this.lblTransactionID.Text = "&Transaction ID:";
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(121, 34);
            this.txtOrderID.Margin = new System.Windows.Forms.Padding(4);
            this.txtOrderID.MaxLength = 128;
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(132, 22);
            this.txtOrderID.TabIndex = 3;
            // 
            // txtTransID
            // 
            this.txtTransID.Location = new System.Drawing.Point(121, 64);
            this.txtTransID.Margin = new System.Windows.Forms.Padding(4);
            this.txtTransID.MaxLength = 128;
            this.txtTransID.Name = "txtTransID";
            this.txtTransID.Size = new System.Drawing.Size(132, 22);
            this.txtTransID.TabIndex = 5;
            // 
            // lblOrderID
            // 
            this.lblOrderID.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Location = new System.Drawing.Point(47, 36);
            this.lblOrderID.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Size = new System.Drawing.Size(66, 17);
            this.lblOrderID.TabIndex = 2;
            this.lblOrderID.Text = "&Order ID:";
            // 
            // lblSendDate
            // 
            this.lblSendDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSendDate.AutoSize = true;
            this.lblSendDate.Location = new System.Drawing.Point(34, 97);
            this.lblSendDate.Margin = new System.Windows.Forms.Padding(4, 7, 4, 0);
            this.lblSendDate.Name = "lblSendDate";
            this.lblSendDate.Size = new System.Drawing.Size(79, 17);
            this.lblSendDate.TabIndex = 6;
            this.lblSendDate.Text = "&Send Date:";
            // 
            // calSendDate
            // 
            this.calSendDate.Location = new System.Drawing.Point(121, 94);
            this.calSendDate.Margin = new System.Windows.Forms.Padding(4);
            this.calSendDate.MaxSelectionCount = 1;
            this.calSendDate.Name = "calSendDate";
            this.calSendDate.TabIndex = 7;
            // 
            // tableButtons
            // 
            this.tableButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableButtons.ColumnCount = 2;
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableButtons.Controls.Add(this.btnProcess, 0, 0);
            this.tableButtons.Controls.Add(this.btnCancel, 1, 0);
            this.tableButtons.Location = new System.Drawing.Point(237, 317);
            this.tableButtons.Margin = new System.Windows.Forms.Padding(4);
            this.tableButtons.Name = "tableButtons";
            this.tableButtons.RowCount = 1;
            this.tableButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableButtons.Size = new System.Drawing.Size(195, 34);
            this.tableButtons.TabIndex = 1;
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnProcess.Location = new System.Drawing.Point(4, 4);
            this.btnProcess.Margin = new System.Windows.Forms.Padding(4);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(89, 26);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Process";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(101, 4);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableACHReturnLayout
            // 
            this.tableACHReturnLayout.AutoSize = true;
            this.tableACHReturnLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableACHReturnLayout.ColumnCount = 2;
            this.tableACHReturnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableACHReturnLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 203F));
            this.tableACHReturnLayout.Controls.Add(this.lblVersion, 0, 1);
            this.tableACHReturnLayout.Controls.Add(this.tableTrans, 0, 0);
            this.tableACHReturnLayout.Controls.Add(this.tableButtons, 1, 1);
            this.tableACHReturnLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableACHReturnLayout.Location = new System.Drawing.Point(0, 0);
            this.tableACHReturnLayout.Margin = new System.Windows.Forms.Padding(4);
            this.tableACHReturnLayout.Name = "tableACHReturnLayout";
            this.tableACHReturnLayout.RowCount = 2;
            this.tableACHReturnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableACHReturnLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableACHReturnLayout.Size = new System.Drawing.Size(436, 352);
            this.tableACHReturnLayout.TabIndex = 0;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(4, 325);
            this.lblVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(60, 17);
            this.lblVersion.TabIndex = 101;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // ACHReturnDlg
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(436, 352);
            this.Controls.Add(this.tableACHReturnLayout);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ACHReturnDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ACH Refund";
            this.tableTrans.ResumeLayout(false);
            this.tableTrans.PerformLayout();
            this.tableButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableACHReturnLayout.ResumeLayout(false);
            this.tableACHReturnLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
