namespace IxtaNia
{
    partial class ReportTransactionSearch
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.FlowLayoutPanel flowFilter;
        private System.Windows.Forms.Label lblSaleType;
        private System.Windows.Forms.ComboBox cmbSaleType;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.ListBox listTransactions;
        private System.Windows.Forms.TableLayoutPanel tableFooter;
        private System.Windows.Forms.Label lblCount;
        private System.Windows.Forms.Label lblSalesTotal;
        private System.Windows.Forms.Button btnClose;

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
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.flowFilter = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSaleType = new System.Windows.Forms.Label();
            this.cmbSaleType = new System.Windows.Forms.ComboBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.listTransactions = new System.Windows.Forms.ListBox();
            this.tableFooter = new System.Windows.Forms.TableLayoutPanel();
            this.lblCount = new System.Windows.Forms.Label();
            this.lblSalesTotal = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.tableForm.SuspendLayout();
            this.flowFilter.SuspendLayout();
            this.tableFooter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 1;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.flowFilter, 0, 0);
            this.tableForm.Controls.Add(this.listTransactions, 0, 1);
            this.tableForm.Controls.Add(this.tableFooter, 0, 2);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(9);
            this.tableForm.RowCount = 3;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableForm.Size = new System.Drawing.Size(784, 521);
            this.tableForm.TabIndex = 0;
            // 
            // flowFilter
            // 
            this.flowFilter.Controls.Add(this.lblSaleType);
            this.flowFilter.Controls.Add(this.cmbSaleType);
            this.flowFilter.Controls.Add(this.lblSearch);
            this.flowFilter.Controls.Add(this.txtSearch);
            this.flowFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowFilter.Margin = new System.Windows.Forms.Padding(0);
            this.flowFilter.Name = "flowFilter";
            this.flowFilter.TabIndex = 0;
            this.flowFilter.WrapContents = false;
            // 
            // lblSaleType
            // 
            this.lblSaleType.AutoSize = true;
            this.lblSaleType.Margin = new System.Windows.Forms.Padding(3, 7, 3, 0);
            this.lblSaleType.Name = "lblSaleType";
            this.lblSaleType.TabIndex = 0;
            this.lblSaleType.Text = "Sale Type:";
            // 
            // cmbSaleType
            // 
            this.cmbSaleType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSaleType.Name = "cmbSaleType";
            this.cmbSaleType.Size = new System.Drawing.Size(200, 21);
            this.cmbSaleType.TabIndex = 1;
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Margin = new System.Windows.Forms.Padding(15, 7, 3, 0);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.TabIndex = 2;
            this.lblSearch.Text = "Search:";
            // 
            // txtSearch
            // 
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(220, 20);
            this.txtSearch.TabIndex = 3;
            // 
            // listTransactions
            // 
            this.listTransactions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTransactions.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listTransactions.IntegralHeight = false;
            this.listTransactions.ItemHeight = 95;
            this.listTransactions.Name = "listTransactions";
            this.listTransactions.TabIndex = 1;
            this.listTransactions.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listTransactions_DrawItem);
            // 
            // tableFooter
            // 
            this.tableFooter.ColumnCount = 3;
            this.tableFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableFooter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableFooter.Controls.Add(this.lblCount, 0, 0);
            this.tableFooter.Controls.Add(this.lblSalesTotal, 1, 0);
            this.tableFooter.Controls.Add(this.btnClose, 2, 0);
            this.tableFooter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableFooter.Margin = new System.Windows.Forms.Padding(0);
            this.tableFooter.Name = "tableFooter";
            this.tableFooter.RowCount = 1;
            this.tableFooter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableFooter.TabIndex = 2;
            // 
            // lblCount
            // 
            this.lblCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCount.AutoSize = true;
            this.lblCount.Name = "lblCount";
            this.lblCount.TabIndex = 0;
            // 
            // lblSalesTotal
            // 
            this.lblSalesTotal.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblSalesTotal.AutoSize = true;
            this.lblSalesTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblSalesTotal.Name = "lblSalesTotal";
            this.lblSalesTotal.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            // 
            // ReportTransactionSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(784, 521);
            this.Controls.Add(this.tableForm);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(600, 300);
            this.Name = "ReportTransactionSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Transaction Details";
            this.tableForm.ResumeLayout(false);
            this.flowFilter.ResumeLayout(false);
            this.flowFilter.PerformLayout();
            this.tableFooter.ResumeLayout(false);
            this.tableFooter.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
