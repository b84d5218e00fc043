namespace IxtaNia.Axiom.Enrollment.Panels {
    partial class ContactAddressPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.tableAddress = new System.Windows.Forms.TableLayoutPanel();
            this.lblBillCity = new System.Windows.Forms.Label();
            this.txtBillZip = new System.Windows.Forms.TextBox();
            this.lblBillZip = new System.Windows.Forms.Label();
            this.listBillState = new System.Windows.Forms.ComboBox();
            this.lblBillState = new System.Windows.Forms.Label();
            this.txtBillAddr1 = new System.Windows.Forms.TextBox();
            this.txtBillAddr2 = new System.Windows.Forms.TextBox();
            this.txtBillCity = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpAddress.SuspendLayout();
            this.tableAddress.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.tableAddress);
            this.grpAddress.Location = new System.Drawing.Point(3, 3);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(294, 150);
            this.grpAddress.TabIndex = 2;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address*";
            // 
            // tableAddress
            // 
            this.tableAddress.ColumnCount = 2;
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableAddress.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableAddress.Controls.Add(this.lblBillCity, 0, 2);
            this.tableAddress.Controls.Add(this.txtBillZip, 1, 4);
            this.tableAddress.Controls.Add(this.lblBillZip, 0, 4);
            this.tableAddress.Controls.Add(this.listBillState, 1, 3);
            this.tableAddress.Controls.Add(this.lblBillState, 0, 3);
            this.tableAddress.Controls.Add(this.txtBillAddr1, 0, 0);
            this.tableAddress.Controls.Add(this.txtBillAddr2, 0, 1);
            this.tableAddress.Controls.Add(this.txtBillCity, 1, 2);
            this.tableAddress.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAddress.Location = new System.Drawing.Point(3, 16);
            this.tableAddress.Name = "tableAddress";
            this.tableAddress.RowCount = 5;
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableAddress.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAddress.Size = new System.Drawing.Size(288, 131);
            this.tableAddress.TabIndex = 0;
            // 
            // lblBillCity
            // 
            this.lblBillCity.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBillCity.AutoSize = true;
            this.lblBillCity.Location = new System.Drawing.Point(16, 58);
            this.lblBillCity.Name = "lblBillCity";
            this.lblBillCity.Size = new System.Drawing.Size(31, 13);
            this.lblBillCity.TabIndex = 2;
            this.lblBillCity.Text = "City:*";
            // 
            // txtBillZip
            // 
            this.txtBillZip.Location = new System.Drawing.Point(53, 107);
            this.txtBillZip.MaxLength = 16;
            this.txtBillZip.Name = "txtBillZip";
            this.txtBillZip.Size = new System.Drawing.Size(66, 20);
            this.txtBillZip.TabIndex = 7;
            this.txtBillZip.Validating += new System.ComponentModel.CancelEventHandler(this.txtBillZip_Validating);
            // 
            // lblBillZip
            // 
            this.lblBillZip.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBillZip.AutoSize = true;
            this.lblBillZip.Location = new System.Drawing.Point(18, 111);
            this.lblBillZip.Name = "lblBillZip";
            this.lblBillZip.Size = new System.Drawing.Size(29, 13);
            this.lblBillZip.TabIndex = 6;
            this.lblBillZip.Text = "Zip:*";
            // 
            // listBillState
            // 
            this.listBillState.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBillState.FormattingEnabled = true;
            this.listBillState.Location = new System.Drawing.Point(53, 81);
            this.listBillState.Name = "listBillState";
            this.listBillState.Size = new System.Drawing.Size(164, 21);
            this.listBillState.TabIndex = 5;
            this.listBillState.Validating += new System.ComponentModel.CancelEventHandler(this.listBillState_Validating);
            // 
            // lblBillState
            // 
            this.lblBillState.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblBillState.AutoSize = true;
            this.lblBillState.Location = new System.Drawing.Point(8, 84);
            this.lblBillState.Name = "lblBillState";
            this.lblBillState.Size = new System.Drawing.Size(39, 13);
            this.lblBillState.TabIndex = 4;
            this.lblBillState.Text = "State:*";
            // 
            // txtBillAddr1
            // 
            this.txtBillAddr1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableAddress.SetColumnSpan(this.txtBillAddr1, 2);
            this.txtBillAddr1.Location = new System.Drawing.Point(34, 3);
            this.txtBillAddr1.MaxLength = 64;
            this.txtBillAddr1.Name = "txtBillAddr1";
            this.txtBillAddr1.Size = new System.Drawing.Size(220, 20);
            this.txtBillAddr1.TabIndex = 0;
            this.txtBillAddr1.Validating += new System.ComponentModel.CancelEventHandler(this.txtBillAddr1_Validating);
            // 
            // txtBillAddr2
            // 
            this.txtBillAddr2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableAddress.SetColumnSpan(this.txtBillAddr2, 2);
            this.txtBillAddr2.Location = new System.Drawing.Point(34, 29);
            this.txtBillAddr2.MaxLength = 64;
            this.txtBillAddr2.Name = "txtBillAddr2";
            this.txtBillAddr2.Size = new System.Drawing.Size(220, 20);
            this.txtBillAddr2.TabIndex = 1;
            // 
            // txtBillCity
            // 
            this.txtBillCity.Location = new System.Drawing.Point(53, 55);
            this.txtBillCity.MaxLength = 64;
            this.txtBillCity.Name = "txtBillCity";
            this.txtBillCity.Size = new System.Drawing.Size(164, 20);
            this.txtBillCity.TabIndex = 3;
            this.txtBillCity.Validating += new System.ComponentModel.CancelEventHandler(this.txtBillCity_Validating);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // ContactAddressPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpAddress);
            this.Name = "ContactAddressPanel";
            this.Size = new System.Drawing.Size(300, 156);
            this.grpAddress.ResumeLayout(false);
            this.tableAddress.ResumeLayout(false);
            this.tableAddress.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.TableLayoutPanel tableAddress;
        private System.Windows.Forms.Label lblBillCity;
        private System.Windows.Forms.Label lblBillZip;
        private System.Windows.Forms.Label lblBillState;
        private System.Windows.Forms.TextBox txtBillAddr1;
        private System.Windows.Forms.TextBox txtBillAddr2;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TextBox txtBillZip;
        private System.Windows.Forms.ComboBox listBillState;
        private System.Windows.Forms.TextBox txtBillCity;
    }
}
