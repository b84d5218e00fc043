namespace IxtaNia.JalnoLio
{
	partial class UpdateRepairOrderDlg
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
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnUpdate = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblVersion = new System.Windows.Forms.Label();
			this.tableBottom = new System.Windows.Forms.TableLayoutPanel();
			this.panelFinalRepairAmount = new IxtaNia.JalnoLio.CheckoutPanels.FinalRepairAmountPanel();
			this.panelLoading = new System.Windows.Forms.Panel();
			this.lblLoading = new System.Windows.Forms.Label();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
			this.tableBottom.SuspendLayout();
			this.panelLoading.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelButtons
			// 
			this.panelButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.panelButtons.Controls.Add(this.btnUpdate);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Enabled = false;
			this.panelButtons.Location = new System.Drawing.Point(103, 0);
			this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 28);
			this.panelButtons.TabIndex = 1;
			// 
			// btnUpdate
			// 
			this.btnUpdate.Location = new System.Drawing.Point(3, 3);
			this.btnUpdate.Name = "btnUpdate";
			this.btnUpdate.Size = new System.Drawing.Size(75, 23);
			this.btnUpdate.TabIndex = 0;
			this.btnUpdate.Text = "Update";
			this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.CausesValidation = false;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(84, 3);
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
			this.lblVersion.Location = new System.Drawing.Point(3, 7);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(51, 13);
			this.lblVersion.TabIndex = 0;
			this.lblVersion.Text = "#.#.##.#";
			// 
			// tableBottom
			// 
			this.tableBottom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.tableBottom.ColumnCount = 2;
			this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
			this.tableBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
			this.tableBottom.Controls.Add(this.lblVersion, 0, 0);
			this.tableBottom.Controls.Add(this.panelButtons, 1, 0);
			this.tableBottom.Location = new System.Drawing.Point(12, 230);
			this.tableBottom.Margin = new System.Windows.Forms.Padding(0);
			this.tableBottom.Name = "tableBottom";
			this.tableBottom.RowCount = 1;
			this.tableBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableBottom.Size = new System.Drawing.Size(268, 28);
			this.tableBottom.TabIndex = 10;
			// 
			// panelFinalRepairAmount
			// 
			this.panelFinalRepairAmount.Enabled = false;
			this.panelFinalRepairAmount.Location = new System.Drawing.Point(12, 12);
			this.panelFinalRepairAmount.Name = "panelFinalRepairAmount";
			this.panelFinalRepairAmount.OrderAmount = new decimal(new int[] { 0, 0, 0, 0 });
			this.panelFinalRepairAmount.Size = new System.Drawing.Size(274, 212);
			this.panelFinalRepairAmount.TabIndex = 11;
			// 
			// panelLoading
			// 
			this.panelLoading.Controls.Add(this.lblLoading);
			this.panelLoading.Location = new System.Drawing.Point(12, 12);
			this.panelLoading.Name = "panelLoading";
			this.panelLoading.Size = new System.Drawing.Size(274, 212);
			this.panelLoading.TabIndex = 12;
			// 
			// lblLoading
			// 
			this.lblLoading.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblLoading.Location = new System.Drawing.Point(0, 0);
			this.lblLoading.Name = "lblLoading";
			this.lblLoading.Size = new System.Drawing.Size(274, 212);
			this.lblLoading.TabIndex = 0;
			this.lblLoading.Text = "Loading...";
			this.lblLoading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// UpdateRepairOrderDlg
			// 
			this.AcceptButton = this.btnUpdate;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(298, 267);
			this.Controls.Add(this.panelLoading);
			this.Controls.Add(this.tableBottom);
			this.Controls.Add(this.panelFinalRepairAmount);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateRepairOrderDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Update Repair Order";
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.tableBottom.ResumeLayout(false);
			this.tableBottom.PerformLayout();
			this.panelLoading.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.Button btnUpdate;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TableLayoutPanel tableBottom;
		private IxtaNia.JalnoLio.CheckoutPanels.FinalRepairAmountPanel panelFinalRepairAmount;
		private System.Windows.Forms.Panel panelLoading;
		private System.Windows.Forms.Label lblLoading;
	}
}
