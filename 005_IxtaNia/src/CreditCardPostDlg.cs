/*
 * Shows a small Windows Forms dialog that takes an amount and a reference code and posts them as a
 * credit card charge through SecurePostCC, recording the outcome in m_Result. The constructor
 * prefills both boxes from QuataTra.Parameters and can lock them. ProcessImmediate posts without
 * any UI when the parameters already hold enough data, and otherwise shows this dialog modally. In
 * the dialog, the Process button revalidates both fields, posts, shows the result dialogs and sets
 * DialogResult from the user's answers.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;

using System.Drawing;
using System.Windows.Forms;


namespace IxtaNia {
    internal class CreditCardPostDlg : Form {
        private SecurePostUIResult m_Result;
        private IContainer components;
        internal Label lblRefCode;
        internal TextBox txtRefCode;
        internal Label lblAmount;
        internal TextBox txtAmount;
        internal TableLayoutPanel layoutButtons;
        internal Button btnProcess;
        internal Button btnCancel;
        private ErrorProvider errors;
        private Label lblVersion;

        public CreditCardPostDlg(ref SecurePostUIResult result) {
            InitializeComponent();
            this.Icon = IxtaNia.Properties.Resources.DraviLio;
            m_Result = result;

            this.Load += CreditCardPostDlg_Load;
            this.Shown += CreditCardPostDlg_Shown;
            this.txtAmount.Validated += txtAmount_Validated;
            this.txtRefCode.Validated += txtRefCode_Validated;

            if (QuataTra.Parameters.CenterScreen) {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
            if (QuataTra.Parameters.TopMost) {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // Only a positive preset amount is shown, always with two decimals, so 12.5 appears as
            // "12.50".
            if (QuataTra.Parameters.Amount > 0m) {
                InitLockableField(txtAmount, QuataTra.Parameters.Amount.ToString("0.00"));
            }

            if (!string.IsNullOrEmpty(QuataTra.Parameters.RefCode)) {
                InitLockableField(txtRefCode, QuataTra.Parameters.RefCode);
            } else if (!string.IsNullOrEmpty(QuataTra.Parameters.TransID)) {
                InitLockableField(txtRefCode, QuataTra.Parameters.TransID);
            }
        }

        private void InitLockableField(TextBox txt, string value) {
            txt.Text = value;
            // With LockParams set, a prefilled box is disabled so the preset value can't be
            // edited. Boxes with no preset value stay editable.
            txt.Enabled = !QuataTra.Parameters.LockParams;
        }

        public void ProcessImmediate() {
            // Both an amount above zero and a non-empty RefCode are needed to skip the dialog. If
            // either is missing, the user has to supply the value.
            if (QuataTra.Parameters.Amount > 0m && !string.IsNullOrEmpty(QuataTra.Parameters.RefCode)) {
                var spcc = new SecurePostCC(QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);

                if (spcc.ProcessPost(QuataTra.Parameters.RefCode,
                                 QuataTra.Parameters.Amount.ToString("0.00"))) {
                    m_Result.Init(spcc.Result);
                    // When the gateway result has no amount, the posted amount is stored so that
                    // m_Result always carries one after a successful post.
                    if (string.IsNullOrEmpty(m_Result.Amount)) {
                        m_Result.Amount = QuataTra.Parameters.Amount.ToString("0.00");
                    }
                } else {
                    // On failure nothing is shown here. The caller has to read the error from the
                    // result.
                    m_Result.SetError(spcc.LastError);
                }
            } else {
                this.ShowDialog();
            }
        }

        #region Event Handlers
        private void CreditCardPostDlg_Load(object sender, EventArgs e) {
            if (QuataTra.Parameters.TopMost) {
                this.TopLevel = true;
                this.TopMost = true;
            }
            lblVersion.Text = DalvoNo.Version.ToString();
        }

        private void CreditCardPostDlg_Shown(object sender, EventArgs e) {
            // Asks Windows to bring this window to the foreground once it is visible.
            PInvoke.SetForegroundWindow(Handle);
        }
        private void txtAmount_Validated(object sender, EventArgs e) {
            decimal amt = 0m;
            // An entry that doesn't parse, or is zero or negative, is flagged. A valid entry is
            // rewritten, so "7.5" becomes "7.50".
            if (decimal.TryParse(txtAmount.Text, out amt) &&
                amt > 0m) {
                txtAmount.Text = amt.ToString("0.00");
                errors.SetError(txtAmount, null);
            } else {
                errors.SetError(txtAmount, "Amount is required");
            }
        }

        private void txtRefCode_Validated(object sender, EventArgs e) {
            // Whitespace-only input counts as empty, and valid input is stored trimmed.
            string refCode = txtRefCode.Text.Trim();
            if (!string.IsNullOrEmpty(refCode)) {
                txtRefCode.Text = refCode;
                errors.SetError(txtRefCode, null);
            } else {
                errors.SetError(txtRefCode, "RefCode is required");
            }
        }

        private void btnProcess_Click(object sender, EventArgs e) {
            // Validated fires only when focus leaves a box, so both checks run here again to catch
            // fields the user never entered.
            txtAmount_Validated(sender, e);
            txtRefCode_Validated(sender, e);

            // The ErrorProvider messages are the only record of validity, and an empty message
            // means the field passed.
            if (string.IsNullOrEmpty(errors.GetError(txtAmount)) &&
                string.IsNullOrEmpty(errors.GetError(txtRefCode))) {
                SecurePostCC spcc = new SecurePostCC(QuataTra.Parameters.ATSID,
                    QuataTra.Parameters.GALVEFENSubID,
                    QuataTra.Parameters.MerchantPIN,
                    QuataTra.Parameters.URL);

                // Posts the normalized text that the validators wrote back into the boxes.
                if (spcc.ProcessPost(txtRefCode.Text, txtAmount.Text)) {
                    m_Result.Init(spcc.Result);
                    if (string.IsNullOrEmpty(m_Result.Amount)) {
                        m_Result.Amount = txtAmount.Text;
                    }
                } else {
                    m_Result.SetError(spcc.LastError);
                }

                // The summary is shown after both success and failure.
                SimpleResultDlg result = new SimpleResultDlg(m_Result);
                DialogResult answer = result.ShowDialog(this);

                if (answer == DialogResult.Yes) {
                    var detail = new DetailedResultDlg(m_Result);
                    answer = detail.ShowDialog(this);
                    // Retry maps to None, which keeps this modal form open so the user can post
                    // again.
                    if (answer == DialogResult.Retry) {
                        // Reject the submit
                        answer = DialogResult.None;
                    }
                }
                // Any answer other than None closes the modal form with that result.
                DialogResult = answer;
            }
            else {
                MessageBox.Show("Please correct the highlighted fields to continue.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter triggers Process through AcceptButton, and Escape closes the form through
        /// CancelButton. Cancel has CausesValidation off, so it can close even with invalid input.
        /// </summary>
        private void InitializeComponent() {
            this.components = new Container();
            this.lblRefCode = new Label();
            this.txtRefCode = new TextBox();
            this.lblAmount = new Label();
            this.txtAmount = new TextBox();
            this.layoutButtons = new TableLayoutPanel();
            this.btnProcess = new Button();
            this.btnCancel = new Button();
            this.errors = new ErrorProvider(this.components);
            this.lblVersion = new Label();
            this.layoutButtons.SuspendLayout();
            ((ISupportInitialize)this.errors).BeginInit();
            this.SuspendLayout();
            // 
            // lblRefCode
            // 
            this.lblRefCode.AutoSize = true;
            this.lblRefCode.Location = new Point(12, 41);
            this.lblRefCode.Name = "lblRefCode";
            this.lblRefCode.Size = new Size(52, 13);
            this.lblRefCode.TabIndex = 2;
            this.lblRefCode.Text = "&RefCode:";
            // 
            // txtRefCode
            // 
            this.txtRefCode.Location = new Point(70, 38);
            this.txtRefCode.MaxLength = 128;
            this.txtRefCode.Name = "txtRefCode";
            this.txtRefCode.Size = new Size(180, 20);
            this.txtRefCode.TabIndex = 3;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new Point(18, 15);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new Size(46, 13);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "&Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new Point(70, 12);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new Size(100, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // layoutButtons
            // 
            this.layoutButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.layoutButtons.ColumnCount = 2;
            this.layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.layoutButtons.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.layoutButtons.Controls.Add(this.btnProcess, 0, 0);
            this.layoutButtons.Controls.Add(this.btnCancel, 1, 0);
            this.layoutButtons.Location = new Point(116, 70);
            this.layoutButtons.Name = "layoutButtons";
            this.layoutButtons.RowCount = 1;
            this.layoutButtons.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.layoutButtons.Size = new Size(146, 28);
            this.layoutButtons.TabIndex = 4;
            // 
            // btnProcess
            // 
            this.btnProcess.Anchor = AnchorStyles.None;
            this.btnProcess.Location = new Point(3, 3);
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new Size(67, 21);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "&Process";
            this.btnProcess.Click += new EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = AnchorStyles.None;
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(76, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(67, 21);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = SystemColors.GrayText;
            this.lblVersion.Location = new Point(3, 102);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new Size(51, 13);
            this.lblVersion.TabIndex = 5;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CreditCardPostDlg
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(274, 118);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.layoutButtons);
            this.Controls.Add(this.lblRefCode);
            this.Controls.Add(this.txtRefCode);
            this.Controls.Add(this.lblAmount);
            this.Controls.Add(this.txtAmount);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditCardPostDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Credit Card Post";
            this.layoutButtons.ResumeLayout(false);
            ((ISupportInitialize)this.errors).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
