namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels
{
	partial class ReviewAuthorizationPanel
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tableMain = new System.Windows.Forms.TableLayoutPanel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.tableInvoiceDetails = new System.Windows.Forms.TableLayoutPanel();
			this.lblInvoiceDate = new System.Windows.Forms.Label();
			this.pbInvoiceImage = new System.Windows.Forms.PictureBox();
			this.chkTxtOpt = new System.Windows.Forms.CheckBox();
			this.lblEdit = new System.Windows.Forms.Label();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.tableMain.SuspendLayout();
			this.tableInvoiceDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).BeginInit();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
			this.SuspendLayout();
			// 
			// tableMain
			// 
			this.tableMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.tableMain.AutoSize = true;
			this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableMain.ColumnCount = 1;
			this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			this.tableMain.Controls.Add(this.lblTitle, 0, 0);
			this.tableMain.Controls.Add(this.tableInvoiceDetails, 0, 1);
			this.tableMain.Controls.Add(this.chkTxtOpt, 0, 2);
			this.tableMain.Controls.Add(this.lblEdit, 0, 3);
			this.tableMain.Location = new System.Drawing.Point(28, 3);
			this.tableMain.Name = "tableMain";
			this.tableMain.RowCount = 4;
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableMain.Size = new System.Drawing.Size(334, 416);
			this.tableMain.TabIndex = 0;
			// 
			// lblTitle
			// 
			this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblTitle.AutoSize = true;
			this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(33, 63, 153);
			this.lblTitle.Location = new System.Drawing.Point(103, 3);
			this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(127, 13);
			this.lblTitle.TabIndex = 0;
			this.lblTitle.Text = "Review Authorization";
			// 
			// tableInvoiceDetails
			// 
			this.tableInvoiceDetails.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.tableInvoiceDetails.AutoSize = true;
			this.tableInvoiceDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableInvoiceDetails.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableInvoiceDetails.ColumnCount = 1;
			this.tableInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableInvoiceDetails.Controls.Add(this.lblInvoiceDate, 0, 0);
			this.tableInvoiceDetails.Controls.Add(this.pbInvoiceImage, 0, 1);
			this.tableInvoiceDetails.Location = new System.Drawing.Point(52, 22);
			this.tableInvoiceDetails.Name = "tableInvoiceDetails";
			this.tableInvoiceDetails.RowCount = 2;
			this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableInvoiceDetails.Size = new System.Drawing.Size(230, 338);
			this.tableInvoiceDetails.TabIndex = 7;
			// 
			// lblInvoiceDate
			// 
			this.lblInvoiceDate.AutoSize = true;
			this.lblInvoiceDate.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblInvoiceDate.Location = new System.Drawing.Point(1, 1);
			this.lblInvoiceDate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
			this.lblInvoiceDate.Name = "lblInvoiceDate";
			this.lblInvoiceDate.Size = new System.Drawing.Size(228, 26);
			this.lblInvoiceDate.TabIndex = 6;
			this.lblInvoiceDate.Text = "Work Order: ######\r\nFileName.pdf";
			this.lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pbInvoiceImage
			// 
			this.pbInvoiceImage.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pbInvoiceImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pbInvoiceImage.Location = new System.Drawing.Point(1, 31);
			this.pbInvoiceImage.Margin = new System.Windows.Forms.Padding(0);
			this.pbInvoiceImage.Name = "pbInvoiceImage";
			this.pbInvoiceImage.Size = new System.Drawing.Size(228, 306);
			this.pbInvoiceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.pbInvoiceImage.TabIndex = 5;
			this.pbInvoiceImage.TabStop = false;
			this.pbInvoiceImage.Click += new System.EventHandler(this.pbInvoiceImage_Click);
			// 
			// chkTxtOpt
			// 
			this.chkTxtOpt.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.chkTxtOpt.AutoSize = true;
			this.chkTxtOpt.Location = new System.Drawing.Point(2, 365);
			this.chkTxtOpt.Margin = new System.Windows.Forms.Padding(2, 2, 15, 2);
			this.chkTxtOpt.Name = "chkTxtOpt";
			this.chkTxtOpt.Size = new System.Drawing.Size(317, 30);
			this.chkTxtOpt.TabIndex = 8;
			this.chkTxtOpt.Text = "I acknowledge that I have received verbal authorization from \nthe consumer to send text messages to his/her mobile device.";
			// 
			// lblEdit
			// 
			this.lblEdit.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblEdit.AutoSize = true;
			this.lblEdit.Cursor = System.Windows.Forms.Cursors.Hand;
			this.lblEdit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblEdit.ForeColor = System.Drawing.Color.FromArgb(33, 63, 153);
			this.lblEdit.Location = new System.Drawing.Point(151, 400);
			this.lblEdit.Margin = new System.Windows.Forms.Padding(3);
			this.lblEdit.Name = "lblEdit";
			this.lblEdit.Size = new System.Drawing.Size(32, 13);
			this.lblEdit.TabIndex = 2;
			this.lblEdit.Text = "EDIT";
			this.lblEdit.Click += new System.EventHandler(this.LblEditReceipt_Click);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.AutoSize = true;
			this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.tableLayoutPanel2.ColumnCount = 1;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Controls.Add(this.tableMain, 0, 0);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 1;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(390, 422);
			this.tableLayoutPanel2.TabIndex = 0;
			// 
			// errors
			// 
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// ReviewAuthorizationPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.Controls.Add(this.tableLayoutPanel2);
			this.MaximumSize = new System.Drawing.Size(390, 425);
			this.MinimumSize = new System.Drawing.Size(390, 390);
			this.Name = "ReviewAuthorizationPanel";
			this.Size = new System.Drawing.Size(390, 422);
			this.tableMain.ResumeLayout(false);
			this.tableMain.PerformLayout();
			this.tableInvoiceDetails.ResumeLayout(false);
			this.tableInvoiceDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).EndInit();
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.TableLayoutPanel tableMain;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Label lblEdit;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label lblInvoiceDate;
		private System.Windows.Forms.PictureBox pbInvoiceImage;
		private System.Windows.Forms.TableLayoutPanel tableInvoiceDetails;
		private System.Windows.Forms.CheckBox chkTxtOpt;
		private System.Windows.Forms.ErrorProvider errors;
	}
}
