namespace IxtaNia
{
    partial class AccountLookupDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.GroupBox grpLookup;
        private System.Windows.Forms.TableLayoutPanel tableLookup;
        private System.Windows.Forms.Label lblCardType;
        private System.Windows.Forms.ComboBox cmbCardType;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.TextBox txtSSN;
        private System.Windows.Forms.Label lblBillZip;
        private System.Windows.Forms.TextBox txtBillZip;
        private System.Windows.Forms.Button btnLookup;
        private System.Windows.Forms.GroupBox grpBalance;
        private System.Windows.Forms.TableLayoutPanel tableBalance;
        private System.Windows.Forms.Label lblCardNumber;
        private System.Windows.Forms.TextBox txtCardNumber;
        private System.Windows.Forms.FlowLayoutPanel flowBalanceButtons;
        private System.Windows.Forms.Button btnInquire;
        private System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.ErrorProvider errors;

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
            this.components = new System.ComponentModel.Container();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.grpLookup = new System.Windows.Forms.GroupBox();
            this.tableLookup = new System.Windows.Forms.TableLayoutPanel();
            this.lblCardType = new System.Windows.Forms.Label();
            this.cmbCardType = new System.Windows.Forms.ComboBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.TextBox();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.txtBillZip = new System.Windows.Forms.TextBox();
            this.btnLookup = new System.Windows.Forms.Button();
            this.grpBalance = new System.Windows.Forms.GroupBox();
            this.tableBalance = new System.Windows.Forms.TableLayoutPanel();
            this.lblCardNumber = new System.Windows.Forms.Label();
            this.txtCardNumber = new System.Windows.Forms.TextBox();
            this.flowBalanceButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnInquire = new System.Windows.Forms.Button();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableForm.SuspendLayout();
            this.grpLookup.SuspendLayout();
            this.tableLookup.SuspendLayout();
            this.grpBalance.SuspendLayout();
            this.tableBalance.SuspendLayout();
            this.flowBalanceButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableForm.Controls.Add(this.grpLookup, 0, 0);
            this.tableForm.Controls.Add(this.grpBalance, 0, 1);
            this.tableForm.Controls.Add(this.lblVersion, 0, 2);
            this.tableForm.Controls.Add(this.btnCancel, 1, 2);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(9);
            this.tableForm.RowCount = 3;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Size = new System.Drawing.Size(364, 291);
            this.tableForm.TabIndex = 0;
            // 
            // grpLookup
            // 
            this.tableForm.SetColumnSpan(this.grpLookup, 2);
            this.grpLookup.Controls.Add(this.tableLookup);
            this.grpLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpLookup.Name = "grpLookup";
            this.grpLookup.TabIndex = 0;
            this.grpLookup.TabStop = false;
            this.grpLookup.Text = "Account Lookup";
            // 
            // tableLookup
            // 
            this.tableLookup.ColumnCount = 2;
            this.tableLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLookup.Controls.Add(this.lblCardType, 0, 0);
            this.tableLookup.Controls.Add(this.cmbCardType, 1, 0);
            this.tableLookup.Controls.Add(this.lblSSN, 0, 1);
            this.tableLookup.Controls.Add(this.txtSSN, 1, 1);
            this.tableLookup.Controls.Add(this.lblBillZip, 0, 2);
            this.tableLookup.Controls.Add(this.txtBillZip, 1, 2);
            this.tableLookup.Controls.Add(this.btnLookup, 1, 3);
            this.tableLookup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLookup.Name = "tableLookup";
            this.tableLookup.RowCount = 4;
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLookup.TabIndex = 0;
            // 
            // lblCardType
            // 
            this.lblCardType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCardType.AutoSize = true;
            this.lblCardType.Name = "lblCardType";
            this.lblCardType.TabIndex = 0;
            this.lblCardType.Text = "Card Program:";
            // 
            // cmbCardType
            // 
            this.cmbCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCardType.Name = "cmbCardType";
            this.cmbCardType.Size = new System.Drawing.Size(180, 21);
            this.cmbCardType.TabIndex = 1;
            this.cmbCardType.SelectedIndexChanged += new System.EventHandler(this.cmbCardType_SelectedIndexChanged);
            // 
            // lblSSN
            // 
            this.lblSSN.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSSN.AutoSize = true;
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.TabIndex = 2;
            this.lblSSN.Text = "SSN:";
            // 
            // txtSSN
            // 
            this.txtSSN.MaxLength = 11;
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(100, 20);
            this.txtSSN.TabIndex = 3;
            this.txtSSN.UseSystemPasswordChar = true;
            // 
            // lblBillZip
            // 
            this.lblBillZip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.TabIndex = 4;
            this.lblBillZip.Text = "Billing ZIP:";
            // 
            // txtBillZip
            // 
            this.txtBillZip.MaxLength = 10;
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(70, 20);
            this.txtBillZip.TabIndex = 5;
            // 
            // btnLookup
            // 
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(75, 23);
            this.btnLookup.TabIndex = 6;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // grpBalance
            // 
            this.tableForm.SetColumnSpan(this.grpBalance, 2);
            this.grpBalance.Controls.Add(this.tableBalance);
            this.grpBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBalance.Name = "grpBalance";
            this.grpBalance.TabIndex = 1;
            this.grpBalance.TabStop = false;
            this.grpBalance.Text = "Balance Inquiry";
            // 
            // tableBalance
            // 
            this.tableBalance.ColumnCount = 2;
            this.tableBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableBalance.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBalance.Controls.Add(this.lblCardNumber, 0, 0);
            this.tableBalance.Controls.Add(this.txtCardNumber, 1, 0);
            this.tableBalance.Controls.Add(this.flowBalanceButtons, 1, 1);
            this.tableBalance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableBalance.Name = "tableBalance";
            this.tableBalance.RowCount = 2;
            this.tableBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableBalance.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableBalance.TabIndex = 0;
            // 
            // lblCardNumber
            // 
            this.lblCardNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCardNumber.AutoSize = true;
            this.lblCardNumber.Name = "lblCardNumber";
            this.lblCardNumber.TabIndex = 0;
            this.lblCardNumber.Text = "Card Number:";
            // 
            // txtCardNumber
            // 
            this.txtCardNumber.MaxLength = 23;
            this.txtCardNumber.Name = "txtCardNumber";
            this.txtCardNumber.Size = new System.Drawing.Size(180, 20);
            this.txtCardNumber.TabIndex = 1;
            // 
            // flowBalanceButtons
            // 
            this.flowBalanceButtons.Controls.Add(this.btnInquire);
            this.flowBalanceButtons.Controls.Add(this.btnSwipe);
            this.flowBalanceButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowBalanceButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowBalanceButtons.Name = "flowBalanceButtons";
            this.flowBalanceButtons.TabIndex = 2;
            // 
            // btnInquire
            // 
            this.btnInquire.Name = "btnInquire";
            this.btnInquire.Size = new System.Drawing.Size(75, 23);
            this.btnInquire.TabIndex = 0;
            this.btnInquire.Text = "Inquire";
            this.btnInquire.UseVisualStyleBackColor = true;
            this.btnInquire.Click += new System.EventHandler(this.btnInquire_Click);
            // 
            // btnSwipe
            // 
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 1;
            this.btnSwipe.Text = "Swipe...";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // AccountLookupDlg
            // 
            this.AcceptButton = this.btnLookup;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(364, 291);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AccountLookupDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Account Lookup";
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            this.grpLookup.ResumeLayout(false);
            this.tableLookup.ResumeLayout(false);
            this.tableLookup.PerformLayout();
            this.grpBalance.ResumeLayout(false);
            this.tableBalance.ResumeLayout(false);
            this.tableBalance.PerformLayout();
            this.flowBalanceButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
