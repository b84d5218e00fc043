namespace IxtaNia
{
    partial class ACHSaleDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblMerchantOrderNumber;
        private System.Windows.Forms.TextBox txtMerchantOrderNumber;
        private System.Windows.Forms.Label lblAccountName;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label lblRoutingNumber;
        private System.Windows.Forms.TextBox txtRoutingNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.Label lblCheckNumber;
        private System.Windows.Forms.TextBox txtCheckNumber;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.ComboBox cmbAccountType;
        private System.Windows.Forms.Label lblAccountOwner;
        private System.Windows.Forms.ComboBox cmbAccountOwner;
        private System.Windows.Forms.Label lblDLNumber;
        private System.Windows.Forms.TextBox txtDLNumber;
        private System.Windows.Forms.Label lblDLState;
        private System.Windows.Forms.ComboBox cmbDLState;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnProcess;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnScan;
        private System.Windows.Forms.Label lblVersion;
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
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblMerchantOrderNumber = new System.Windows.Forms.Label();
            this.txtMerchantOrderNumber = new System.Windows.Forms.TextBox();
            this.lblAccountName = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.lblRoutingNumber = new System.Windows.Forms.Label();
            this.txtRoutingNumber = new System.Windows.Forms.TextBox();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.lblCheckNumber = new System.Windows.Forms.Label();
            this.txtCheckNumber = new System.Windows.Forms.TextBox();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.cmbAccountType = new System.Windows.Forms.ComboBox();
            this.lblAccountOwner = new System.Windows.Forms.Label();
            this.cmbAccountOwner = new System.Windows.Forms.ComboBox();
            this.lblDLNumber = new System.Windows.Forms.Label();
            this.txtDLNumber = new System.Windows.Forms.TextBox();
            this.lblDLState = new System.Windows.Forms.Label();
            this.cmbDLState = new System.Windows.Forms.ComboBox();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnProcess = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnScan = new System.Windows.Forms.Button();
            this.lblVersion = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableForm.SuspendLayout();
            this.flowButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.lblAmount, 0, 0);
            this.tableForm.Controls.Add(this.txtAmount, 1, 0);
            this.tableForm.Controls.Add(this.lblMerchantOrderNumber, 0, 1);
            this.tableForm.Controls.Add(this.txtMerchantOrderNumber, 1, 1);
            this.tableForm.Controls.Add(this.lblAccountName, 0, 2);
            this.tableForm.Controls.Add(this.txtAccountName, 1, 2);
            this.tableForm.Controls.Add(this.lblRoutingNumber, 0, 3);
            this.tableForm.Controls.Add(this.txtRoutingNumber, 1, 3);
            this.tableForm.Controls.Add(this.lblAccountNumber, 0, 4);
            this.tableForm.Controls.Add(this.txtAccountNumber, 1, 4);
            this.tableForm.Controls.Add(this.lblCheckNumber, 0, 5);
            this.tableForm.Controls.Add(this.txtCheckNumber, 1, 5);
            this.tableForm.Controls.Add(this.lblAccountType, 0, 6);
            this.tableForm.Controls.Add(this.cmbAccountType, 1, 6);
            this.tableForm.Controls.Add(this.lblAccountOwner, 0, 7);
            this.tableForm.Controls.Add(this.cmbAccountOwner, 1, 7);
            this.tableForm.Controls.Add(this.lblDLNumber, 0, 8);
            this.tableForm.Controls.Add(this.txtDLNumber, 1, 8);
            this.tableForm.Controls.Add(this.lblDLState, 0, 9);
            this.tableForm.Controls.Add(this.cmbDLState, 1, 9);
            this.tableForm.Controls.Add(this.btnScan, 0, 10);
            this.tableForm.Controls.Add(this.flowButtons, 1, 10);
            this.tableForm.Controls.Add(this.lblVersion, 0, 11);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(9, 9, 24, 9);
            this.tableForm.RowCount = 12;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Size = new System.Drawing.Size(384, 340);
            this.tableForm.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "&Amount:*";
            // 
            // txtAmount
            // 
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 1;
            // 
            // lblMerchantOrderNumber
            // 
            this.lblMerchantOrderNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblMerchantOrderNumber.AutoSize = true;
            this.lblMerchantOrderNumber.Name = "lblMerchantOrderNumber";
            this.lblMerchantOrderNumber.TabIndex = 2;
            this.lblMerchantOrderNumber.Text = "&Order #:";
            // 
            // txtMerchantOrderNumber
            // 
            this.txtMerchantOrderNumber.MaxLength = 32;
            this.txtMerchantOrderNumber.Name = "txtMerchantOrderNumber";
            this.txtMerchantOrderNumber.Size = new System.Drawing.Size(160, 20);
            this.txtMerchantOrderNumber.TabIndex = 3;
            // 
            // lblAccountName
            // 
            this.lblAccountName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountName.AutoSize = true;
            this.lblAccountName.Name = "lblAccountName";
            this.lblAccountName.TabIndex = 4;
            this.lblAccountName.Text = "&Name on Account:*";
            // 
            // txtAccountName
            // 
            this.txtAccountName.MaxLength = 64;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(200, 20);
            this.txtAccountName.TabIndex = 5;
            // 
            // lblRoutingNumber
            // 
            this.lblRoutingNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblRoutingNumber.AutoSize = true;
            this.lblRoutingNumber.Name = "lblRoutingNumber";
            this.lblRoutingNumber.TabIndex = 6;
            this.lblRoutingNumber.Text = "&Routing Number:*";
            // 
            // txtRoutingNumber
            // 
            this.txtRoutingNumber.MaxLength = 11;
            this.txtRoutingNumber.Name = "txtRoutingNumber";
            this.txtRoutingNumber.Size = new System.Drawing.Size(100, 20);
            this.txtRoutingNumber.TabIndex = 7;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.TabIndex = 8;
            this.lblAccountNumber.Text = "A&ccount Number:*";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.MaxLength = 20;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(160, 20);
            this.txtAccountNumber.TabIndex = 9;
            // 
            // lblCheckNumber
            // 
            this.lblCheckNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblCheckNumber.AutoSize = true;
            this.lblCheckNumber.Name = "lblCheckNumber";
            this.lblCheckNumber.TabIndex = 10;
            this.lblCheckNumber.Text = "C&heck Number:";
            // 
            // txtCheckNumber
            // 
            this.txtCheckNumber.MaxLength = 15;
            this.txtCheckNumber.Name = "txtCheckNumber";
            this.txtCheckNumber.Size = new System.Drawing.Size(100, 20);
            this.txtCheckNumber.TabIndex = 11;
            // 
            // lblAccountType
            // 
            this.lblAccountType.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.TabIndex = 12;
            this.lblAccountType.Text = "Account &Type:";
            // 
            // cmbAccountType
            // 
            this.cmbAccountType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountType.Name = "cmbAccountType";
            this.cmbAccountType.Size = new System.Drawing.Size(100, 20);
            this.cmbAccountType.TabIndex = 13;
            // 
            // lblAccountOwner
            // 
            this.lblAccountOwner.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblAccountOwner.AutoSize = true;
            this.lblAccountOwner.Name = "lblAccountOwner";
            this.lblAccountOwner.TabIndex = 14;
            this.lblAccountOwner.Text = "Account O&wner:";
            // 
            // cmbAccountOwner
            // 
            this.cmbAccountOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbAccountOwner.Name = "cmbAccountOwner";
            this.cmbAccountOwner.Size = new System.Drawing.Size(100, 20);
            this.cmbAccountOwner.TabIndex = 15;
            this.cmbAccountOwner.SelectedIndexChanged += new System.EventHandler(this.cmbAccountOwner_SelectedIndexChanged);
            // 
            // lblDLNumber
            // 
            this.lblDLNumber.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDLNumber.AutoSize = true;
            this.lblDLNumber.Name = "lblDLNumber";
            this.lblDLNumber.TabIndex = 16;
            this.lblDLNumber.Text = "&Driver's License:";
            // 
            // txtDLNumber
            // 
            this.txtDLNumber.MaxLength = 64;
            this.txtDLNumber.Name = "txtDLNumber";
            this.txtDLNumber.Size = new System.Drawing.Size(160, 20);
            this.txtDLNumber.TabIndex = 17;
            // 
            // lblDLState
            // 
            this.lblDLState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblDLState.AutoSize = true;
            this.lblDLState.Name = "lblDLState";
            this.lblDLState.TabIndex = 18;
            this.lblDLState.Text = "License State:";
            // 
            // cmbDLState
            // 
            this.cmbDLState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDLState.Name = "cmbDLState";
            this.cmbDLState.Size = new System.Drawing.Size(160, 20);
            this.cmbDLState.TabIndex = 19;
            // 
            // btnScan
            // 
            this.btnScan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btnScan.Image = global::IxtaNia.Properties.Resources.check32;
            this.btnScan.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnScan.Name = "btnScan";
            this.btnScan.Size = new System.Drawing.Size(100, 26);
            this.btnScan.TabIndex = 20;
            this.btnScan.Text = "&Scan Check";
            this.btnScan.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnScan.UseVisualStyleBackColor = true;
            this.btnScan.Click += new System.EventHandler(this.btnScan_Click);
            // 
            // flowButtons
            // 
            this.flowButtons.Controls.Add(this.btnCancel);
            this.flowButtons.Controls.Add(this.btnProcess);
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.TabIndex = 21;
            // 
            // btnProcess
            // 
            this.btnProcess.Name = "btnProcess";
            this.btnProcess.Size = new System.Drawing.Size(89, 26);
            this.btnProcess.TabIndex = 0;
            this.btnProcess.Text = "Process";
            this.btnProcess.UseVisualStyleBackColor = true;
            this.btnProcess.Click += new System.EventHandler(this.btnProcess_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(89, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.lblVersion.AutoSize = true;
            this.tableForm.SetColumnSpan(this.lblVersion, 2);
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.TabIndex = 22;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // ACHSaleDlg
            // 
            this.AcceptButton = this.btnProcess;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 340);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ACHSaleDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check Sale";
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
