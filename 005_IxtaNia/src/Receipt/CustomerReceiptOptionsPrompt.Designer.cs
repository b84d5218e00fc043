namespace IxtaNia.Receipt
{
	partial class CustomerReceiptOptionsPrompt
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.lblPrompt = new System.Windows.Forms.Label();
			this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.tablePrompt = new System.Windows.Forms.TableLayoutPanel();
			this.chkEmailReceipt = new System.Windows.Forms.CheckBox();
			this.chkPrintReceipt = new System.Windows.Forms.CheckBox();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.tablePrompt.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblPrompt
			// 
			this.lblPrompt.AutoSize = true;
			this.lblPrompt.Location = new System.Drawing.Point(3, 0);
			this.lblPrompt.Name = "lblPrompt";
			this.lblPrompt.Size = new System.Drawing.Size(202, 13);
			this.lblPrompt.TabIndex = 0;
			this.lblPrompt.Text = "How would the customer like the receipt?";
			// 
			// panelButtons
			// 
			this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
			this.panelButtons.Location = new System.Drawing.Point(64, 87);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(162, 29);
			this.panelButtons.TabIndex = 3;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(84, 3);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Location = new System.Drawing.Point(3, 3);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// tablePrompt
			// 
			this.tablePrompt.ColumnCount = 1;
			this.tablePrompt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tablePrompt.Controls.Add(this.lblPrompt, 0, 0);
			this.tablePrompt.Controls.Add(this.chkEmailReceipt, 0, 1);
			this.tablePrompt.Controls.Add(this.chkPrintReceipt, 0, 2);
			this.tablePrompt.Location = new System.Drawing.Point(12, 12);
			this.tablePrompt.Name = "tablePrompt";
			this.tablePrompt.RowCount = 3;
			this.tablePrompt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tablePrompt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tablePrompt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
			this.tablePrompt.Size = new System.Drawing.Size(214, 69);
			this.tablePrompt.TabIndex = 4;
			// 
			// chkEmailReceipt
			// 
			this.chkEmailReceipt.AutoSize = true;
			this.chkEmailReceipt.Checked = true;
			this.chkEmailReceipt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkEmailReceipt.Location = new System.Drawing.Point(16, 23);
			this.chkEmailReceipt.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
			this.chkEmailReceipt.Name = "chkEmailReceipt";
			this.chkEmailReceipt.Size = new System.Drawing.Size(94, 17);
			this.chkEmailReceipt.TabIndex = 1;
			this.chkEmailReceipt.Text = "Email  Receipt";
			this.chkEmailReceipt.UseVisualStyleBackColor = true;
			this.chkEmailReceipt.CheckedChanged += new System.EventHandler(this.ReceiptOption_CheckedChanged);
			// 
			// chkPrintReceipt
			// 
			this.chkPrintReceipt.AutoSize = true;
			this.chkPrintReceipt.Checked = true;
			this.chkPrintReceipt.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkPrintReceipt.Location = new System.Drawing.Point(16, 46);
			this.chkPrintReceipt.Margin = new System.Windows.Forms.Padding(16, 3, 3, 3);
			this.chkPrintReceipt.Name = "chkPrintReceipt";
			this.chkPrintReceipt.Size = new System.Drawing.Size(87, 17);
			this.chkPrintReceipt.TabIndex = 2;
			this.chkPrintReceipt.Text = "Print Receipt";
			this.chkPrintReceipt.UseVisualStyleBackColor = true;
			this.chkPrintReceipt.CheckedChanged += new System.EventHandler(this.ReceiptOption_CheckedChanged);
			// 
			// CustomerReceiptOptionsPrompt
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(238, 128);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.tablePrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CustomerReceiptOptionsPrompt";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Receipt Options";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CustomerReceiptOptionsPrompt_FormClosing);
			this.Load += new System.EventHandler(this.CustomerReceiptOptionsPrompt_Load);
			this.Shown += new System.EventHandler(this.CustomerReceiptOptionsPrompt_Shown);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.tablePrompt.ResumeLayout(false);
			this.tablePrompt.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label lblPrompt;
		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.TableLayoutPanel tablePrompt;
		private System.Windows.Forms.CheckBox chkEmailReceipt;
		private System.Windows.Forms.CheckBox chkPrintReceipt;
	}
}
