/*
 * Hosts a launcher's existing enrollment card in a small modal window with one Close button. Load
 * tells the card it is being shown, through whichever launcher panel interface it implements, and
 * moves it into panelContent. FormClosed removes it again, so disposing the dialog does not
 * dispose the card.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using IxtaNia.Properties;

namespace IxtaNia.Mobile.TextToAuthorize
{
    /// <summary>
    /// Shows a launcher's enrollment card on its own, for a resend or append that ended in
    /// enrollment while the launcher shows the link's details. The card is lent: it is taken back
    /// out of the dialog when it closes, so the launcher's card layout keeps it.
    /// </summary>
    internal class EnrollmentDlg : Form
    {
        /// <summary>
        /// May be null, which leaves the dialog with only its Close button.
        /// </summary>
        private readonly UserControl _enrollmentPanel;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelContent;
        private MyButton btnClose;

        public EnrollmentDlg(UserControl enrollmentPanel)
        {
            _enrollmentPanel = enrollmentPanel;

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
        }

        private void EnrollmentDlg_Load(object sender, EventArgs e)
        {
            Icon = Resources.DraviLio;

            if (_enrollmentPanel != null)
            {
                // The card reads the latest enrollment details when it is shown.
                string error;
                if (_enrollmentPanel is IAuthorizeLauncherPanel authorizePanel)
                {
                    // An error returned here is ignored; the card is added either way.
                    authorizePanel.SetPanelShown(true, out error);
                }
                else if (_enrollmentPanel is TextToPay.IPayLauncherPanel payPanel)
                {
                    payPanel.SetPanelShown(true, out error);
                }
                // Adding the card here takes it out of the container it was in.
                panelContent.Controls.Add(_enrollmentPanel);
            }
        }

        private void EnrollmentDlg_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(Handle);
            // Close is both the accept and the cancel button, so Enter and Esc also close the
            // dialog with OK.
            btnClose.Select();
        }

        private void EnrollmentDlg_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (_enrollmentPanel != null)
            {
                panelContent.Controls.Remove(_enrollmentPanel);
            }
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
            tableLayoutPanel1 = new TableLayoutPanel();
            panelContent = new Panel();
            btnClose = new MyButton();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.Controls.Add(panelContent, 0, 0);
            tableLayoutPanel1.Controls.Add(btnClose, 0, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle());
            tableLayoutPanel1.TabIndex = 0;
            // 
            // panelContent
            // 
            panelContent.BackColor = SystemColors.Window;
            panelContent.Dock = DockStyle.Fill;
            panelContent.Name = "panelContent";
            panelContent.TabIndex = 0;
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.None;
            btnClose.BackColor = Color.FromArgb(33, 63, 153);
            btnClose.DialogResult = DialogResult.OK;
            btnClose.ForeColor = Color.White;
            btnClose.Margin = new Padding(3, 9, 3, 9);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(100, 35);
            btnClose.TabIndex = 1;
            btnClose.Text = "Close";
            btnClose.UseVisualStyleBackColor = false;
            // 
            // EnrollmentDlg
            // 
            AcceptButton = btnClose;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnClose;
            ClientSize = new Size(402, 460);
            Controls.Add(tableLayoutPanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "EnrollmentDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Customer Enrollment";
            Load += EnrollmentDlg_Load;
            Shown += EnrollmentDlg_Shown;
            FormClosed += EnrollmentDlg_FormClosed;
            tableLayoutPanel1.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
