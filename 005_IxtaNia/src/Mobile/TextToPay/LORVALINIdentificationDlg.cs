/*
 * Asks for a four-character identification value and exposes it as Identification. The TextChanged
 * handler enables OK only at four or more characters, and MaxLength is 4, so OK accepts exactly
 * four. The OK handler validates again and keeps the dialog open if the value fails.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.Mobile.TextToPay
{
    internal class LORVALINIdentificationDlg : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel1;
        private MyButton btnCancel;
        private MyButton btnOK;
        private Label label1;
        private TextBox txtIdentification;
        private ErrorProvider errors;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblIdentification;

        /// <summary>
        /// Stays null unless OK passes validation. Callers should read it only after ShowDialog
        /// returns OK.
        /// </summary>
        public string Identification { get; private set; }

        public LORVALINIdentificationDlg()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!ValidatePIN())
            {
                // Resetting the result cancels the close that btnOK's OK DialogResult would
                // otherwise cause.
                this.DialogResult = DialogResult.None;
                return;
            }

            this.Identification = txtIdentification.Text;
        }

        private bool ValidatePIN()
        {
            bool isValid = !string.IsNullOrEmpty(txtIdentification.Text);
            if (!isValid)
            {
                SetError(txtIdentification, "Value must be at least 4 digits");
            }

            return isValid;
        }

        private void SetError(Control control, string msg)
        {
            // The error is cleared first so that only one error shows at a time. A null control
            // only clears the error.
            errors.Clear();
            if (control == null) return;
            errors.SetError(control, msg);
        }

        private void txtFieldSalesPIN_TextChanged(object sender, EventArgs e)
        {
            // Re-checked on every keystroke, so deleting a character turns OK off again.
            btnOK.Enabled = !string.IsNullOrEmpty(txtIdentification.Text) && txtIdentification.Text.Length >= 4;
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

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
            this.components = new Container();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblIdentification = new Label();
            this.txtIdentification = new TextBox();
            this.label1 = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.btnOK = new MyButton();
            this.btnCancel = new MyButton();
            this.errors = new ErrorProvider(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this.errors).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Location = new Point(12, 12);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new Size(237, 118);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Anchor = AnchorStyles.None;
            this.flowLayoutPanel2.AutoSize = true;
            this.flowLayoutPanel2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel2.Controls.Add(this.lblIdentification);
            this.flowLayoutPanel2.Controls.Add(this.txtIdentification);
            this.flowLayoutPanel2.Location = new Point(38, 3);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new Size(161, 26);
            this.flowLayoutPanel2.TabIndex = 1;
            // 
            // lblIdentification
            // 
            this.lblIdentification.Anchor = AnchorStyles.Left;
            this.lblIdentification.AutoSize = true;
            this.lblIdentification.Location = new Point(3, 6);
            this.lblIdentification.Margin = new Padding(3, 0, 0, 0);
            this.lblIdentification.Name = "lblIdentification";
            this.lblIdentification.Size = new Size(117, 13);
            this.lblIdentification.TabIndex = 2;
            this.lblIdentification.Text = "Driver's License Last 4:";
            // 
            // txtIdentification
            // 
            this.txtIdentification.Anchor = AnchorStyles.None;
            this.txtIdentification.Location = new Point(123, 3);
            this.txtIdentification.MaxLength = 4;
            this.txtIdentification.Name = "txtIdentification";
            this.txtIdentification.Size = new Size(35, 20);
            this.txtIdentification.TabIndex = 1;
            this.txtIdentification.TextChanged += new EventHandler(this.txtFieldSalesPIN_TextChanged);
            // 
            // label1
            // 
            this.label1.Anchor = AnchorStyles.None;
            this.label1.ForeColor = SystemColors.GrayText;
            this.label1.Location = new Point(3, 38);
            this.label1.Margin = new Padding(3, 6, 3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new Size(231, 27);
            this.label1.TabIndex = 0;
            this.label1.Text = "The last four characters of the driver's license is required to close this payment.";
            this.label1.TextAlign = ContentAlignment.TopCenter;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.btnOK);
            this.flowLayoutPanel1.Controls.Add(this.btnCancel);
            this.flowLayoutPanel1.Location = new Point(12, 74);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new Size(212, 41);
            this.flowLayoutPanel1.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(33, 63, 153);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Enabled = false;
            this.btnOK.ForeColor = Color.White;
            this.btnOK.Location = new Point(3, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(100, 35);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(33, 63, 153);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.ForeColor = Color.White;
            this.btnCancel.Location = new Point(109, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(100, 35);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            // 
            // errors
            // 
            this.errors.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // LORVALINIdentificationDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(259, 138);
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LORVALINIdentificationDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Identification";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel2.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((ISupportInitialize)this.errors).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
