/*
 * A modal password prompt whose mode is fixed by the constructor argument. For CHECK, the
 * constructor retitles the form and hides the confirm row. Only the OK click decides the result,
 * and callers read Password once it returns OK. Cancel, or Esc through CancelButton, closes with
 * DialogResult.Cancel without any check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    /// <summary>
    /// Password prompt of the configuration dialog. CREATE asks for a new configuration password
    /// twice and returns it in Password; CHECK asks for the current one and compares it with
    /// QuataTra.Parameters.ConfigPassword. OK only when the entry is right; a wrong password
    /// closes the prompt with Abort after telling the user.
    /// </summary>
    internal class PasswordDlg : Form
    {
        public enum PasswordDlgType
        {
            CREATE,
            CHECK
        }

        /// <summary>
        /// Fixed at construction; btnOK_Click reads it to choose between the two validations.
        /// </summary>
        private readonly PasswordDlgType _type;

        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblConfirm;
        private TextBox txtConfirm;
        private FlowLayoutPanel flowButtons;
        private Button btnOK;
        private Button btnCancel;

        public PasswordDlg(PasswordDlgType type)
        {
            InitializeComponent();
            Icon = Properties.Resources.DraviLio;
            _type = type;

            if (_type == PasswordDlgType.CREATE)
            {
                Text = "Create Configuration Password";
                lblPassword.Text = "New password:";
            }
            else
            {
                Text = "Configuration Password";
                lblPassword.Text = "Password:";
                // Only a new password is typed twice.
                lblConfirm.Visible = false;
                txtConfirm.Visible = false;
            }

            if (QuataTra.Parameters.TopMost)
            {
                TopMost = true;
            }
        }

        /// <summary>
        /// The password entered (the new one for CREATE).
        /// </summary>
        public string Password => txtPassword.Text;

        /// <summary>
        /// btnOK has no DialogResult of its own, so each early return below keeps the prompt open
        /// for another try.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_type == PasswordDlgType.CREATE)
            {
                if (string.IsNullOrEmpty(txtPassword.Text))
                {
                    MessageBox.Show(this, "Please enter a password.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtPassword.Focus();
                    return;
                }
                // The != comparison is ordinal and case-sensitive, so "Secret" and "secret" count
                // as a mismatch.
                if (txtPassword.Text != txtConfirm.Text)
                {
                    MessageBox.Show(this, "The passwords do not match.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtConfirm.SelectAll();
                    txtConfirm.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            }
            else if (txtPassword.Text == QuataTra.Parameters.ConfigPassword)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show(this, "The password is not correct.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Abort is used rather than Cancel so the caller can tell a wrong password from
                // the user backing out.
                DialogResult = DialogResult.Abort;
            }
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

        /// <summary>
        /// Row 1 holds the confirm label and box that the CHECK mode hides; btnOK is wired to
        /// btnOK_Click rather than given a DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblPassword = new Label();
            this.txtPassword = new TextBox();
            this.lblConfirm = new Label();
            this.txtConfirm = new TextBox();
            this.flowButtons = new FlowLayoutPanel();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblPassword, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtPassword, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblConfirm, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtConfirm, 1, 1);
            this.tableLayoutPanel1.Location = new Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(266, 52);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblPassword
            // 
            this.lblPassword.Anchor = AnchorStyles.Left;
            this.lblPassword.AutoSize = true;
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.TabIndex = 0;
            this.lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = AnchorStyles.Left;
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new Size(160, 20);
            this.txtPassword.TabIndex = 1;
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // lblConfirm
            // 
            this.lblConfirm.Anchor = AnchorStyles.Left;
            this.lblConfirm.AutoSize = true;
            this.lblConfirm.Name = "lblConfirm";
            this.lblConfirm.TabIndex = 2;
            this.lblConfirm.Text = "Confirm password:";
            // 
            // txtConfirm
            // 
            this.txtConfirm.Anchor = AnchorStyles.Left;
            this.txtConfirm.Name = "txtConfirm";
            this.txtConfirm.Size = new Size(160, 20);
            this.txtConfirm.TabIndex = 3;
            this.txtConfirm.UseSystemPasswordChar = true;
            // 
            // flowButtons
            // 
            this.flowButtons.AutoSize = true;
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.Controls.Add(this.btnOK);
            this.flowButtons.FlowDirection = FlowDirection.RightToLeft;
            this.flowButtons.Location = new Point(116, 70);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new Size(162, 29);
            this.flowButtons.TabIndex = 1;
            // 
            // btnOK
            // 
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // PasswordDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(290, 108);
            this.Controls.Add(this.flowButtons);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PasswordDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Configuration Password";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
