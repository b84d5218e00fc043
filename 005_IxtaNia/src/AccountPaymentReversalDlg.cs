/*
 * A Windows Forms dialog that takes an amount, order ID and transaction ID and sends an account
 * payment reversal through SecurePostAcctPayment, recording the outcome in m_Result.
 * ProcessImmediate sends straight from QuataTra.Parameters without user input. btnProcess_Click
 * first validates the fields, then sends and shows SimpleResultDlg and possibly DetailedResultDlg,
 * whose answer decides whether this dialog closes. On Load the fields are prefilled from the
 * parameters and may be locked. The Validated handlers mark bad fields through the ErrorProvider
 * as the user leaves each one.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace IxtaNia
{
    class AccountPaymentReversalDlg : Form
    {
        /// <summary>
        /// Receives the service result via Init on success or the error via SetError on failure.
        /// The result dialogs read it.
        /// </summary>
        private SecurePostUIResult m_Result;

        public AccountPaymentReversalDlg(ref SecurePostUIResult result)
        {
            m_Result = result;

            InitializeComponent();
            // Called after InitializeComponent so the controls exist, using the same 6x13 scale as
            // AutoScaleDimensions.
            MonoLayout.Apply(this, new System.Drawing.SizeF(6F, 13F));

            this.Load += new EventHandler(AccountPaymentReversalDlg_Load);
            this.Shown += new EventHandler(AccountPaymentReversalDlg_Shown);
            // Validated fires when focus leaves a field. The Cancel button has CausesValidation
            // off, so pressing it does not trigger these checks.
            this.txtAmount.Validated += new EventHandler(this.txtAmount_Validated);
            this.txtOrderID.Validated += new EventHandler(this.txtOrderID_Validated);
            this.txtTransID.Validated += new EventHandler(this.txtTransID_Validated);
        }

        /// <summary>
        /// Returns true when the parameters pass the checks and the request was sent, whether or
        /// not the service succeeded. Returns false when the amount is not positive or either ID is
        /// empty. The IDs are not checked for digits here.
        /// </summary>
        public bool ProcessImmediate()
        {
            bool bRet = false;

            string strValue;
            string strError;

            if (ValidateAmount(QuataTra.Parameters.Amount.ToString(), true, out strError, out strValue) &&
                (!string.IsNullOrEmpty(QuataTra.Parameters.OrderID)) &&
                (!string.IsNullOrEmpty(QuataTra.Parameters.TransID)))
            {
                SecurePostAcctPayment sp = new SecurePostAcctPayment(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                // Sends the normalized amount string, e.g. 1234.5 becomes "1,234.50".
                sp.Amount = strValue;

                ProcessAccountPaymentReversal(sp, QuataTra.Parameters.OrderID, QuataTra.Parameters.TransID);

                bRet = true;
            }

            return bRet;
        }

        private bool ProcessAccountPaymentReversal(SecurePostAcctPayment sp, string strOrderID, string strTransID)
        {
            bool bSuccess;

            // The wait cursor is shown only around the blocking service call.
            this.Cursor = Cursors.WaitCursor;

            bSuccess = sp.ProcessAccountPaymentReversal(strOrderID, strTransID);

            this.Cursor = Cursors.Default;

            if (bSuccess)
            {
                m_Result.Init(sp.Result);
            }
            else
            {
                m_Result.SetError(sp.LastError);
            }

            return bSuccess;
        }

        private void AccountPaymentReversalDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen) { StartPosition = FormStartPosition.CenterScreen; }
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // The amount is prefilled only when positive, formatted "0.00" without grouping.
            // LockParams makes only the prefilled fields read-only.
            if (QuataTra.Parameters.Amount > 0)
            {
                this.txtAmount.Text = QuataTra.Parameters.Amount.ToString("0.00");
                this.txtAmount.ReadOnly = QuataTra.Parameters.LockParams;
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.OrderID))
            {
                this.txtOrderID.Text = QuataTra.Parameters.OrderID;
                this.txtOrderID.ReadOnly = QuataTra.Parameters.LockParams;
            }
            if (!string.IsNullOrEmpty(QuataTra.Parameters.TransID))
            {
                this.txtTransID.Text = QuataTra.Parameters.TransID;
                this.txtTransID.ReadOnly = QuataTra.Parameters.LockParams;
            }
            this.lblVersion.Text = DalvoNo.Version;
        }

        private void AccountPaymentReversalDlg_Shown(object sender, EventArgs e)
        {
            // Activate alone may not raise the window above other applications, so
            // SetForegroundWindow is also called.
            Activate();
            PInvoke.SetForegroundWindow(Handle);
        }

        private void txtAmount_Validated(object sender, EventArgs e)
        {
            ValidateAmountField(this.txtAmount, true);
        }

        private void txtOrderID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(this.txtOrderID, true);
        }

        private void txtTransID_Validated(object sender, EventArgs e)
        {
            ValidateDigitsOnly(this.txtTransID, true);
        }

        /// <summary>
        /// An empty trimmed value is valid only when not required. Otherwise
        /// Validation.ValidateDigitsOnly decides, and its own error text is replaced by a fixed
        /// message.
        /// </summary>
        private bool ValidateDigitsOnly(Control control, bool bRequired)
        {
            bool bResult = false;
            string strError = null;

            string str = control.Text.Trim();

            if (string.IsNullOrEmpty(str))
            {
                bResult = !bRequired;
                this.errors.SetError(control, (bRequired ? "This field is required." : null));
            }
            else
            {
                bResult = Validation.ValidateDigitsOnly(str, out strError);
                errors.SetError(control, (bResult ? null : "This value may only consist of numeric digits."));
            }

            return bResult;
        }

        /// <summary>
        /// On success the text box is rewritten to the normalized amount, e.g. "1234.5" becomes
        /// "1,234.50". The ErrorProvider shows whatever strError holds.
        /// </summary>
        private bool ValidateAmountField(Control ctrl, bool bRequired)
        {
            string strError;
            string strValue;

            bool bResult = ValidateAmount(ctrl.Text.Trim(), true, out strError, out strValue);
            if (bResult && (ctrl.Text != strValue)) { ctrl.Text = strValue; }

            errors.SetError(ctrl, strError);

            return bResult;
        }

        /// <summary>
        /// FieldValidation parses the input. A positive amount is formatted "#,#0.00". Zero or less
        /// fails with a message when required, and otherwise passes with strValue left null.
        /// </summary>
        private bool ValidateAmount(string strInput, bool bRequired, out string strError, out string strValue)
        {
            decimal nAmount;

            bool bRet = FieldValidation.ValidateAmount(strInput, bRequired, out strError, out nAmount);
            strValue = null;
            if (bRet)
            {
                if (nAmount > 0)
                {
                    strValue = nAmount.ToString("#,#0.00");
                }
                else if (bRequired)
                {
                    bRet = false;
                    strError = "Value must be greater than zero.";
                }
            }

            return bRet;
        }

        private void btnProcess_Click(object sender, EventArgs e)
        {
            bool bAllClear = true;

            // The &= operator does not short-circuit, so all three validators run and every bad
            // field gets its mark at once.
            bAllClear &= ValidateAmountField(txtAmount, true);

            bAllClear &= ValidateDigitsOnly(this.txtOrderID, true);

            bAllClear &= ValidateDigitsOnly(this.txtTransID, true);

            if (bAllClear)
            {
                SecurePostAcctPayment sp = new SecurePostAcctPayment(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);
                // The text was already normalized by ValidateAmountField above.
                sp.Amount = txtAmount.Text;

                ProcessAccountPaymentReversal(sp, this.txtOrderID.Text.Trim(), this.txtTransID.Text.Trim());

                // The result dialog's answer becomes this dialog's result. Yes opens the
                // details, and Retry there resets it to None so this dialog stays open
                // for another attempt.
                SimpleResultDlg rdlg = new SimpleResultDlg(m_Result);

                DialogResult result = rdlg.ShowDialog(this);

                if (result == DialogResult.Yes)
                {
                    DetailedResultDlg drdlg = new DetailedResultDlg(m_Result);

                    result = drdlg.ShowDialog(this);

                    if (result == DialogResult.Retry)
                    {
                        result = DialogResult.None;
                    }
                }
                // Any answer other than None, such as OK from the simple dialog or Yes/No after
                // the detailed one, closes this modal dialog with that value.
                DialogResult = result;
            }
            else
            {
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The container owns the ErrorProvider, so it is released along with the form.
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private IContainer components;
        internal Label lblTransID;
        internal TextBox txtTransID;
        internal Label lblOrderID;
        internal TextBox txtOrderID;
        internal TableLayoutPanel layoutButtons;
        internal Button btnProcess;
        internal Button btnCancel;
        private ErrorProvider errors;
        private TableLayoutPanel tableLayoutPanel1;
        internal Label lblAmount;
        internal TextBox txtAmount;
        private Label lblVersion;

        /// <summary>
        /// Lays out the three label/textbox pairs in a fixed-row table, with the Process/Cancel
        /// panel and the version label below. Enter triggers Process and Escape triggers Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTransID = new System.Windows.Forms.Label();
            this.txtTransID = new System.Windows.Forms.TextBox();
            this.lblOrderID = new System.Windows.Forms.Label();
            this.txtOrderID = new System.Windows.Forms.TextBox();
            this.layoutButtons = new System.Windows.Forms.TableLayoutPanel();
            this.btnProcess = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.layoutButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTransID
            // 
            this.lblTransID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTransID.AutoSize = true;
            this.lblTransID.Location = new System.Drawing.Point(3, 66);
            this.lblTransID.Name = "lblTransID";
            this.lblTransID.Size = new System.Drawing.Size(80, 13);
            this.lblTransID.TabIndex = 4;
            this.lblTransID.Text = "&Transaction ID:";
            // 
            // txtTransID
            // 
            this.txtTransID.Location = new System.Drawing.Point(93, 61);
            this.txtTransID.MaxLength = 128;
            this.txtTransID.Name = "txtTransID";
            this.txtTransID.Size = new System.Drawing.Size(100, 20);
            this.txtTransID.TabIndex = 5;
            // 
            // lblOrderID
            // 
            this.lblOrderID.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrderID.AutoSize = true;
            this.lblOrderID.Location = new System.Drawing.Point(3, 37);
            this.lblOrderID.Name = "lblOrderID";
            this.lblOrderID.Size = new System.Drawing.Size(50, 13);
            this.lblOrderID.TabIndex = 2;
            this.lblOrderID.Text = "&Order ID:";
            // 
            // txtOrderID
            // 
            this.txtOrderID.Location = new System.Drawing.Point(93, 32);
            this.txtOrderID.MaxLength = 32;
            this.txtOrderID.Name = "txtOrderID";
            this.txtOrderID.Size = new System.Drawing.Size(100, 20);
            this.txtOrderID.TabIndex = 3;
            // 
            // layoutButtons
            // 
            this.layoutButtons.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.layoutButtons.ColumnCount = 2;
            this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutButtons.Controls.Add(this.btnProcess, 0, 0);
            this.layoutButtons.Controls.Add(this.btnCancel, 1, 0);
            this.layoutButtons.Location = new System.Drawing.Point(75, 105);
            this.layoutButtons.Margin = new System.Windows.Forms.Padding(0);
            this.layoutButtons.Name = "layoutButtons";
            this.layoutButtons.RowCount = 1;
            this.layoutButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.layoutButtons.Size = new System.Drawing.Size(148, 28);
            this.layoutButtons.TabIndex = 1;
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnProcess.Location = new System.Drawing.Point(3, 3);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(67, 22);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "&Process";
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(77, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(67, 22);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.txtOrderID, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTransID, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOrderID, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblTransID, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblAmount, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtAmount, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(9, 9);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(214, 85);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 8);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(46, 13);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "&Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(93, 3);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 137);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 104;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // AccountPaymentReversalDlg
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(232, 153);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.layoutButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountPaymentReversalDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Payment Reversal";
            this.layoutButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
