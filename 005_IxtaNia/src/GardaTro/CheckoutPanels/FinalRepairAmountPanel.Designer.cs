namespace IxtaNia.GardaTro.CheckoutPanels
{
    partial class FinalRepairAmountPanel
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
            this.grpRepairAmount = new System.Windows.Forms.GroupBox();
            this.tableRepairOrder = new System.Windows.Forms.TableLayoutPanel();
            this.lblApprovalAmount = new System.Windows.Forms.Label();
            this.txtApprovalAmount = new System.Windows.Forms.TextBox();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.lblFinanceAmount = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.txtFinanceAmount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblStampTax = new System.Windows.Forms.Label();
            this.txtStampTax = new System.Windows.Forms.TextBox();
            this.lblRONumber = new System.Windows.Forms.Label();
            this.txtRONumber = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.txtDescription = new System.Windows.Forms.TextBox();
            this.grpRepairAmount.SuspendLayout();
            this.tableRepairOrder.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpRepairAmount
            // 
            this.grpRepairAmount.AutoSize = true;
            this.grpRepairAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpRepairAmount.Controls.Add(this.tableRepairOrder);
            this.grpRepairAmount.Dock = System.Windows.Forms.DockStyle.Top;
            this.grpRepairAmount.Location = new System.Drawing.Point(0, 0);
            this.grpRepairAmount.Name = "grpRepairAmount";
            this.grpRepairAmount.Size = new System.Drawing.Size(280, 213);
            this.grpRepairAmount.TabIndex = 0;
            this.grpRepairAmount.TabStop = false;
            this.grpRepairAmount.Text = "Final Repair Amount";
            // 
            // tableRepairOrder
            // 
            this.tableRepairOrder.AutoSize = true;
            this.tableRepairOrder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableRepairOrder.ColumnCount = 2;
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableRepairOrder.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableRepairOrder.Controls.Add(this.lblApprovalAmount, 0, 0);
            this.tableRepairOrder.Controls.Add(this.txtApprovalAmount, 1, 0);
            this.tableRepairOrder.Controls.Add(this.lblAmount, 0, 1);
            this.tableRepairOrder.Controls.Add(this.txtAmount, 1, 1);
            this.tableRepairOrder.Controls.Add(this.lblFinanceAmount, 0, 2);
            this.tableRepairOrder.Controls.Add(this.flowLayoutPanel1, 1, 2);
            this.tableRepairOrder.Controls.Add(this.lblStampTax, 0, 3);
            this.tableRepairOrder.Controls.Add(this.txtStampTax, 1, 3);
            this.tableRepairOrder.Controls.Add(this.lblRONumber, 0, 4);
            this.tableRepairOrder.Controls.Add(this.txtRONumber, 1, 4);
            this.tableRepairOrder.Controls.Add(this.lblDescription, 0, 5);
            this.tableRepairOrder.Controls.Add(this.txtDescription, 1, 5);
            this.tableRepairOrder.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableRepairOrder.Location = new System.Drawing.Point(3, 16);
            this.tableRepairOrder.Name = "tableRepairOrder";
            this.tableRepairOrder.RowCount = 6;
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableRepairOrder.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableRepairOrder.Size = new System.Drawing.Size(274, 194);
            this.tableRepairOrder.TabIndex = 0;
            // 
            // lblApprovalAmount
            // 
            this.lblApprovalAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblApprovalAmount.AutoSize = true;
            this.lblApprovalAmount.Location = new System.Drawing.Point(3, 6);
            this.lblApprovalAmount.Name = "lblApprovalAmount";
            this.lblApprovalAmount.Size = new System.Drawing.Size(91, 13);
            this.lblApprovalAmount.TabIndex = 0;
            this.lblApprovalAmount.Text = "Approval Amount:";
            // 
            // txtApprovalAmount
            // 
            this.txtApprovalAmount.Location = new System.Drawing.Point(125, 3);
            this.txtApprovalAmount.MaxLength = 9;
            this.txtApprovalAmount.Name = "txtApprovalAmount";
            this.txtApprovalAmount.ReadOnly = true;
            this.txtApprovalAmount.Size = new System.Drawing.Size(72, 20);
            this.txtApprovalAmount.TabIndex = 1;
            this.txtApprovalAmount.TabStop = false;
            this.txtApprovalAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 32);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(80, 13);
            this.lblAmount.TabIndex = 2;
            this.lblAmount.Text = "Repair A&mount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(125, 29);
            this.txtAmount.MaxLength = 32;
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(72, 20);
            this.txtAmount.TabIndex = 3;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAmount.Validated += new System.EventHandler(this.txtAmount_Validated);
            // 
            // lblFinanceAmount
            // 
            this.lblFinanceAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblFinanceAmount.AutoSize = true;
            this.lblFinanceAmount.Location = new System.Drawing.Point(3, 58);
            this.lblFinanceAmount.Name = "lblFinanceAmount";
            this.lblFinanceAmount.Size = new System.Drawing.Size(99, 13);
            this.lblFinanceAmount.TabIndex = 4;
            this.lblFinanceAmount.Text = "&Amount to Finance:";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.txtFinanceAmount);
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(122, 52);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(152, 26);
            this.flowLayoutPanel1.TabIndex = 5;
            // 
            // txtFinanceAmount
            // 
            this.txtFinanceAmount.Location = new System.Drawing.Point(3, 3);
            this.txtFinanceAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtFinanceAmount.MaxLength = 32;
            this.txtFinanceAmount.Name = "txtFinanceAmount";
            this.txtFinanceAmount.Size = new System.Drawing.Size(72, 20);
            this.txtFinanceAmount.TabIndex = 0;
            this.txtFinanceAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFinanceAmount.Leave += new System.EventHandler(this.txtFinanceAmount_Leave);
            this.txtFinanceAmount.Validated += new System.EventHandler(this.txtFinanceAmount_Validated);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(93, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "($350 min)";
            // 
            // lblStampTax
            // 
            this.lblStampTax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblStampTax.AutoSize = true;
            this.lblStampTax.Location = new System.Drawing.Point(3, 84);
            this.lblStampTax.Name = "lblStampTax";
            this.lblStampTax.Size = new System.Drawing.Size(116, 13);
            this.lblStampTax.TabIndex = 6;
            this.lblStampTax.Text = "Est. Florida Stamp Tax:";
            // 
            // txtStampTax
            // 
            this.txtStampTax.Location = new System.Drawing.Point(125, 81);
            this.txtStampTax.MaxLength = 32;
            this.txtStampTax.Name = "txtStampTax";
            this.txtStampTax.ReadOnly = true;
            this.txtStampTax.Size = new System.Drawing.Size(72, 20);
            this.txtStampTax.TabIndex = 7;
            this.txtStampTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblRONumber
            // 
            this.lblRONumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRONumber.AutoSize = true;
            this.lblRONumber.Location = new System.Drawing.Point(3, 110);
            this.lblRONumber.Name = "lblRONumber";
            this.lblRONumber.Size = new System.Drawing.Size(80, 13);
            this.lblRONumber.TabIndex = 8;
            this.lblRONumber.Text = "&Repair Order #:";
            // 
            // txtRONumber
            // 
            this.txtRONumber.Location = new System.Drawing.Point(125, 107);
            this.txtRONumber.MaxLength = 64;
            this.txtRONumber.Name = "txtRONumber";
            this.txtRONumber.Size = new System.Drawing.Size(124, 20);
            this.txtRONumber.TabIndex = 9;
            this.txtRONumber.Validated += new System.EventHandler(this.txtRONumber_Validated);
            // 
            // lblDescription
            // 
            this.lblDescription.AutoSize = true;
            this.lblDescription.Location = new System.Drawing.Point(3, 133);
            this.lblDescription.Margin = new System.Windows.Forms.Padding(3);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(63, 13);
            this.lblDescription.TabIndex = 10;
            this.lblDescription.Text = "&Description:";
            // 
            // txtDescription
            // 
            this.txtDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtDescription.Location = new System.Drawing.Point(125, 133);
            this.txtDescription.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtDescription.Multiline = true;
            this.txtDescription.Name = "txtDescription";
            this.txtDescription.Size = new System.Drawing.Size(134, 58);
            this.txtDescription.TabIndex = 11;
            // 
            // FinalRepairAmountPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpRepairAmount);
            this.Name = "FinalRepairAmountPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.grpRepairAmount.ResumeLayout(false);
            this.grpRepairAmount.PerformLayout();
            this.tableRepairOrder.ResumeLayout(false);
            this.tableRepairOrder.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpRepairAmount;
        private System.Windows.Forms.TableLayoutPanel tableRepairOrder;
        private System.Windows.Forms.TextBox txtRONumber;
        private System.Windows.Forms.Label lblRONumber;
        private System.Windows.Forms.Label lblFinanceAmount;
        private System.Windows.Forms.Label lblDescription;
        private System.Windows.Forms.TextBox txtFinanceAmount;
        private System.Windows.Forms.Label lblApprovalAmount;
        private System.Windows.Forms.TextBox txtApprovalAmount;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.Label lblStampTax;
        private System.Windows.Forms.TextBox txtStampTax;
        private System.Windows.Forms.TextBox txtDescription;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
    }
}
