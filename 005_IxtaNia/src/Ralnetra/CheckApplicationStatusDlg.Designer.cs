namespace IxtaNia.Ralnetra
{
    partial class CheckApplicationStatusDlg
    {
        private System.ComponentModel.IContainer components = null;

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
            this.tableLookup = new System.Windows.Forms.TableLayoutPanel();
            this.lblOrderId = new System.Windows.Forms.Label();
            this.txtTransactionId = new System.Windows.Forms.TextBox();
            this.btnLookup = new System.Windows.Forms.Button();
            this.lblTransactionId = new System.Windows.Forms.Label();
            this.txtOrderId = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblVersion = new System.Windows.Forms.Label();
            this.tableLookup.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLookup
            // 
            this.tableLookup.ColumnCount = 3;
            this.tableLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableLookup.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLookup.Controls.Add(this.lblOrderId, 0, 0);
            this.tableLookup.Controls.Add(this.txtTransactionId, 1, 1);
            this.tableLookup.Controls.Add(this.btnLookup, 2, 1);
            this.tableLookup.Controls.Add(this.lblTransactionId, 1, 0);
            this.tableLookup.Controls.Add(this.txtOrderId, 0, 1);
            this.tableLookup.Location = new System.Drawing.Point(12, 12);
            this.tableLookup.Name = "tableLookup";
            this.tableLookup.RowCount = 2;
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLookup.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableLookup.Size = new System.Drawing.Size(274, 48);
            this.tableLookup.TabIndex = 0;
            // 
            // lblOrderId
            // 
            this.lblOrderId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblOrderId.AutoSize = true;
            this.lblOrderId.Location = new System.Drawing.Point(3, 3);
            this.lblOrderId.Name = "lblOrderId";
            this.lblOrderId.Size = new System.Drawing.Size(50, 13);
            this.lblOrderId.TabIndex = 0;
            this.lblOrderId.Text = "&Order ID:";
            // 
            // txtTransactionId
            // 
            this.txtTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtTransactionId.Location = new System.Drawing.Point(99, 23);
            this.txtTransactionId.MaxLength = 32;
            this.txtTransactionId.Name = "txtTransactionId";
            this.txtTransactionId.Size = new System.Drawing.Size(90, 20);
            this.txtTransactionId.TabIndex = 3;
            this.txtTransactionId.Validated += new System.EventHandler(this.TxtTransID_Validated);
            // 
            // btnLookup
            // 
            this.btnLookup.Location = new System.Drawing.Point(195, 22);
            this.btnLookup.Name = "btnLookup";
            this.btnLookup.Size = new System.Drawing.Size(75, 23);
            this.btnLookup.TabIndex = 4;
            this.btnLookup.Text = "Lookup";
            this.btnLookup.UseVisualStyleBackColor = true;
            this.btnLookup.Click += new System.EventHandler(this.btnLookup_Click);
            // 
            // lblTransactionId
            // 
            this.lblTransactionId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTransactionId.AutoSize = true;
            this.lblTransactionId.Location = new System.Drawing.Point(99, 3);
            this.lblTransactionId.Name = "lblTransactionId";
            this.lblTransactionId.Size = new System.Drawing.Size(80, 13);
            this.lblTransactionId.TabIndex = 2;
            this.lblTransactionId.Text = "&Transaction ID:";
            // 
            // txtOrderId
            // 
            this.txtOrderId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtOrderId.Location = new System.Drawing.Point(3, 23);
            this.txtOrderId.MaxLength = 32;
            this.txtOrderId.Name = "txtOrderId";
            this.txtOrderId.Size = new System.Drawing.Size(90, 20);
            this.txtOrderId.TabIndex = 1;
            this.txtOrderId.Validated += new System.EventHandler(this.TxtOrderID_Validated);
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnSubmit);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(114, 66);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(172, 28);
            this.panelButtons.TabIndex = 1;
            // 
            // btnSubmit
            // 
            this.btnSubmit.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSubmit.Location = new System.Drawing.Point(3, 3);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(85, 23);
            this.btnSubmit.TabIndex = 0;
            this.btnSubmit.Text = "Check Status";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(94, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 90);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 101;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // CheckApplicationStatusDlg
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(298, 106);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.tableLookup);
            this.Controls.Add(this.panelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CheckApplicationStatusDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Check Lease Status";
            this.Load += new System.EventHandler(this.CheckApplicationStatusDlg_Load);
            this.Shown += new System.EventHandler(this.CheckApplicationStatusDlg_Shown);
            this.tableLookup.ResumeLayout(false);
            this.tableLookup.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TableLayoutPanel tableLookup;
        private System.Windows.Forms.Label lblOrderId;
        private System.Windows.Forms.Label lblTransactionId;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Button btnLookup;
        private System.Windows.Forms.TextBox txtTransactionId;
        private System.Windows.Forms.TextBox txtOrderId;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblVersion;
    }
}
