/*
 * Modal confirmation shown after a repair order update succeeds. Settings in QuataTra.Parameters
 * can skip it altogether, centre it on the screen, keep it topmost, or close it with OK after a
 * timeout. The OK button and the timeout both end it with DialogResult.OK, so callers see the same
 * result on every path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.QUASADEX
{
    class UpdateRepairOrderAcceptedDlg : Form
    {
        #region Constructor

        public UpdateRepairOrderAcceptedDlg()
        {
            InitializeComponent();
            this.Load += UpdateRepairOrderAcceptedDlg_Load;
            this.Shown += UpdateRepairOrderAcceptedDlg_Shown;
        }

        #endregion

        #region Method

        /// <summary>
        /// This hides Form.ShowDialog rather than overriding it, so the suppress check runs only
        /// when the call is made through an UpdateRepairOrderAcceptedDlg reference.
        /// </summary>
        public new DialogResult ShowDialog(IWin32Window owner)
        {
            if (QuataTra.Parameters.SuppressAcceptedDialog)
            {
                // When suppressed, the form is never displayed and the caller still gets OK, as if
                // the user had pressed the button.
                return DialogResult.OK;
            }

            return base.ShowDialog(owner);
        }

        #endregion

        #region Event Handler

        private void UpdateRepairOrderAcceptedDlg_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.CenterScreen)
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;

            // TopMost is set together with TopLevel when the parameter asks for it.
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }
        }

        private void UpdateRepairOrderAcceptedDlg_Shown(object sender, EventArgs e)
        {
            // The form is pushed to the foreground once it is visible, because its handle exists
            // only at that point.
            PInvoke.SetForegroundWindow(this.Handle);

            // A timeout of zero or less leaves the dialog open until the user closes it.
            if (QuataTra.Parameters.AcceptedDialogTimeout > 0)
            {
                Timer timer = new Timer();
                timer.Tick += new EventHandler(AcceptedDialogTimeout);
                // The parameter is in seconds and the interval in milliseconds, so 5 becomes 5000.
                timer.Interval = QuataTra.Parameters.AcceptedDialogTimeout * 1000;
                timer.Start();
            }
        }

        private void AcceptedDialogTimeout(object sender, EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so the first tick ends the dialog
            // with OK.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
        #endregion

        // Method Overrides
        #region Overrides

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        // Object initialization
        #region Component Initialization

        private void InitializeComponent()
        {
            this.pbAccepted = new System.Windows.Forms.PictureBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblAccepted = new System.Windows.Forms.Label();
            this.tableAccepted = new System.Windows.Forms.TableLayoutPanel();
            this.printDlg = new System.Windows.Forms.PrintDialog();
            ((System.ComponentModel.ISupportInitialize)(this.pbAccepted)).BeginInit();
            this.tableAccepted.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbAccepted
            // 
            this.pbAccepted.Image = global::IxtaNia.Properties.Resources.accept;
            this.pbAccepted.Location = new System.Drawing.Point(3, 3);
            this.pbAccepted.Name = "pbAccepted";
            this.pbAccepted.Size = new System.Drawing.Size(32, 32);
            this.pbAccepted.TabIndex = 0;
            this.pbAccepted.TabStop = false;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(105, 56);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(87, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // lblAccepted
            // 
            this.lblAccepted.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccepted.AutoSize = true;
            this.lblAccepted.Location = new System.Drawing.Point(41, 0);
            this.lblAccepted.Name = "lblAccepted";
            this.lblAccepted.Size = new System.Drawing.Size(136, 39);
            this.lblAccepted.TabIndex = 0;
            this.lblAccepted.Text = "Repair Order Updated!";
            this.lblAccepted.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableAccepted
            // 
            this.tableAccepted.ColumnCount = 2;
            this.tableAccepted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableAccepted.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccepted.Controls.Add(this.pbAccepted, 0, 0);
            this.tableAccepted.Controls.Add(this.lblAccepted, 1, 0);
            this.tableAccepted.Location = new System.Drawing.Point(12, 12);
            this.tableAccepted.Name = "tableAccepted";
            this.tableAccepted.RowCount = 1;
            this.tableAccepted.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAccepted.Size = new System.Drawing.Size(180, 39);
            this.tableAccepted.TabIndex = 1;
            // 
            // printDlg
            // 
            this.printDlg.UseEXDialog = true;
            // 
            // UpdateRepairOrderAcceptedDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 91);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tableAccepted);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateRepairOrderAcceptedDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Accepted";
            ((System.ComponentModel.ISupportInitialize)(this.pbAccepted)).EndInit();
            this.tableAccepted.ResumeLayout(false);
            this.tableAccepted.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        // Misc
        #region Members

        private System.ComponentModel.IContainer components;
        private PictureBox pbAccepted;
        private Button btnOK;
        private Label lblAccepted;
        private TableLayoutPanel tableAccepted;
        private PrintDialog printDlg;

        #endregion
    }
}
