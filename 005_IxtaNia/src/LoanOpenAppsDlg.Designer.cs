using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia
{
    #region Internal Class Definition

    partial class LoanOpenAppsDlg
    {
        #region Private Data Members

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DataGridView dataGridViewResults;
        private DataGridViewTextBoxColumn Date;
        private DataGridViewTextBoxColumn Lender;
        private DataGridViewTextBoxColumn AcctName;
        private DataGridViewTextBoxColumn Address;

        private DataGridViewTextBoxColumn Phone;

        private DataGridViewTextBoxColumn Email;

        private DataGridViewTextBoxColumn TransactionId;

        private FlowLayoutPanel flowButtons;
        private Button btnOK;
        private Button btnCancel;
        private Panel panelLoading;
        private Label lblLoading;

        #endregion // Private Data Members

        #region Protected Methods

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion // Protected Methods

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            dataGridViewResults = new DataGridView();
            Date = new DataGridViewTextBoxColumn();
            Lender = new DataGridViewTextBoxColumn();
            AcctName = new DataGridViewTextBoxColumn();
            Address = new DataGridViewTextBoxColumn();
            Phone = new DataGridViewTextBoxColumn();
            Email = new DataGridViewTextBoxColumn();
            TransactionId = new DataGridViewTextBoxColumn();
            flowButtons = new FlowLayoutPanel();
            btnOK = new Button();
            btnCancel = new Button();
            panelLoading = new Panel();
            lblLoading = new Label();
            ((System.ComponentModel.ISupportInitialize)dataGridViewResults).BeginInit();
            flowButtons.SuspendLayout();
            panelLoading.SuspendLayout();
            SuspendLayout();
            // 
            // dataGridViewResults
            // 
            dataGridViewResults.AllowUserToAddRows = false;
            dataGridViewResults.AllowUserToDeleteRows = false;
            dataGridViewResults.AllowUserToResizeRows = false;
            dataGridViewResults.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            dataGridViewResults.ColumnHeadersHeight = 29;
            dataGridViewResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dataGridViewResults.Columns.AddRange(new DataGridViewColumn[]
            {
                Date,
                Lender,
                AcctName,
                Address,
                Phone,
                Email,
                TransactionId
            });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Window;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.Padding = new Padding(0, 3, 0, 3);
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dataGridViewResults.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridViewResults.Enabled = false;
            dataGridViewResults.Location = new Point(12, 12);
            dataGridViewResults.MultiSelect = false;
            dataGridViewResults.Name = "dataGridViewResults";
            dataGridViewResults.ReadOnly = true;
            dataGridViewResults.RowHeadersVisible = false;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
            dataGridViewResults.RowsDefaultCellStyle = dataGridViewCellStyle2;
            dataGridViewResults.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dataGridViewResults.Size = new Size(700, 362);
            dataGridViewResults.TabIndex = 1;
            dataGridViewResults.SelectionChanged += dataGridViewResults_SelectionChanged;
            dataGridViewResults.DoubleClick += dataGridViewResults_DoubleClick;
            // 
            // Date
            // 
            Date.DataPropertyName = "Date";
            dataGridViewCellStyle3.Format = "g";
            dataGridViewCellStyle3.NullValue = null;
            Date.DefaultCellStyle = dataGridViewCellStyle3;
            Date.FillWeight = 400F;
            Date.HeaderText = "Date";
            Date.Name = "Date";
            Date.ReadOnly = true;
            Date.Width = 120;
            // 
            // Lender
            // 
            Lender.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Lender.DataPropertyName = "Lender";
            Lender.FillWeight = 300F;
            Lender.HeaderText = "Lender";
            Lender.Name = "Lender";
            Lender.ReadOnly = true;
            Lender.Width = 65;
            // 
            // AcctName
            // 
            AcctName.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            AcctName.DataPropertyName = "AcctName";
            AcctName.FillWeight = 500F;
            AcctName.HeaderText = "Name";
            AcctName.Name = "AcctName";
            AcctName.ReadOnly = true;
            AcctName.Width = 60;
            // 
            // Address
            // 
            Address.DataPropertyName = "FullAddress";
            Address.HeaderText = "Address";
            Address.Name = "Address";
            Address.ReadOnly = true;
            Address.Width = 180;
            // 
            // Phone
            // 
            Phone.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
            Phone.DataPropertyName = "Phone";
            Phone.FillWeight = 200F;
            Phone.HeaderText = "Phone";
            Phone.Name = "Phone";
            Phone.ReadOnly = true;
            Phone.Width = 63;
            // 
            // Email
            // 
            Email.DataPropertyName = "Email";
            Email.HeaderText = "Email";
            Email.Name = "Email";
            Email.ReadOnly = true;
            Email.Width = 180;
            // 
            // TransactionId
            // 
            TransactionId.DataPropertyName = "TransactionId";
            TransactionId.HeaderText = "TransactionId";
            TransactionId.Name = "TransactionId";
            TransactionId.ReadOnly = true;
            TransactionId.Visible = false;
            // 
            // flowButtons
            // 
            flowButtons.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            flowButtons.AutoSize = true;
            flowButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowButtons.Controls.Add(btnOK);
            flowButtons.Controls.Add(btnCancel);
            flowButtons.Location = new Point(550, 380);
            flowButtons.Name = "flowButtons";
            flowButtons.Size = new Size(162, 29);
            flowButtons.TabIndex = 2;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.Location = new Point(3, 3);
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
            btnCancel.Location = new Point(84, 3);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 3;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            // 
            // panelLoading
            // 
            panelLoading.Controls.Add(lblLoading);
            panelLoading.Location = new Point(13, 42);
            panelLoading.Name = "panelLoading";
            panelLoading.Size = new Size(698, 331);
            panelLoading.TabIndex = 3;
            // 
            // lblLoading
            // 
            lblLoading.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            lblLoading.Location = new Point(3, 112);
            lblLoading.Name = "lblLoading";
            lblLoading.Size = new Size(692, 13);
            lblLoading.TabIndex = 0;
            lblLoading.Text = "Loading...";
            lblLoading.TextAlign = ContentAlignment.MiddleCenter;
            lblLoading.Visible = false;
            // 
            // LoanOpenAppsDlg
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(724, 421);
            Controls.Add(panelLoading);
            Controls.Add(flowButtons);
            Controls.Add(dataGridViewResults);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "LoanOpenAppsDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Open Loans";
            Load += LoanOpenAppsDlg_Load;
            Shown += LoanOpenAppsDlg_Shown;
            ((System.ComponentModel.ISupportInitialize)dataGridViewResults).EndInit();
            flowButtons.ResumeLayout(false);
            panelLoading.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion // Windows Form Designer generated code
    }

    #endregion // Internal Class Definition
}
