namespace IxtaNia.GardaTro
{
	partial class UpdateRepairOrderAcceptedDlg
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
		/// Required method for Designer support.
		/// </summary>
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

		private System.Windows.Forms.PictureBox pbAccepted;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblAccepted;
		private System.Windows.Forms.TableLayoutPanel tableAccepted;
		private System.Windows.Forms.PrintDialog printDlg;
	}
}
