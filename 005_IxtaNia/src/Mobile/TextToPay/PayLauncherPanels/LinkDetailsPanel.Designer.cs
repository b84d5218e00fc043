namespace IxtaNia.Mobile.TextToPay.PayLauncherPanels
{
    partial class LinkDetailsPanel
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSubHeader = new System.Windows.Forms.Label();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnReSend = new System.Windows.Forms.Button();
            this.btnChangeContactInfo = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCloseWithPOS = new System.Windows.Forms.Button();
            this.tableInvoiceDetails = new System.Windows.Forms.TableLayoutPanel();
            this.pbInvoiceImage = new System.Windows.Forms.PictureBox();
            this.lblInvoiceDate = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.tableInvoiceDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblTitle, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSubHeader, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tableInvoiceDetails, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.flowButtons, 1, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(386, 372);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblTitle
            // 
            this.lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTitle.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblTitle, 2);
            this.lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lblTitle.Location = new System.Drawing.Point(3, 3);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(81, 13);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Text = "Payment For:";
            // 
            // lblSubHeader
            // 
            this.lblSubHeader.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSubHeader.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblSubHeader, 2);
            this.lblSubHeader.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSubHeader.Location = new System.Drawing.Point(3, 22);
            this.lblSubHeader.Margin = new System.Windows.Forms.Padding(3);
            this.lblSubHeader.Name = "lblSubHeader";
            this.lblSubHeader.Size = new System.Drawing.Size(80, 13);
            this.lblSubHeader.TabIndex = 1;
            this.lblSubHeader.Text = "Work Order: ";
            // 
            // flowButtons
            // 
            this.flowButtons.AutoSize = true;
            this.flowButtons.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowButtons.Controls.Add(this.btnReSend);
            this.flowButtons.Controls.Add(this.btnChangeContactInfo);
            this.flowButtons.Controls.Add(this.btnDelete);
            this.flowButtons.Controls.Add(this.btnCloseWithPOS);
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowButtons.Location = new System.Drawing.Point(242, 41);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.Size = new System.Drawing.Size(141, 164);
            this.flowButtons.TabIndex = 3;
            // 
            // btnReSend
            // 
            this.btnReSend.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnReSend.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnReSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnReSend.ForeColor = System.Drawing.Color.White;
            this.btnReSend.Location = new System.Drawing.Point(3, 3);
            this.btnReSend.Name = "btnReSend";
            this.btnReSend.Size = new System.Drawing.Size(135, 35);
            this.btnReSend.TabIndex = 0;
            this.btnReSend.Text = "Re-Send Link";
            this.btnReSend.UseVisualStyleBackColor = false;
            this.btnReSend.Click += new System.EventHandler(this.BtnReSend_Click);
            // 
            // btnChangeContactInfo
            // 
            this.btnChangeContactInfo.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnChangeContactInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnChangeContactInfo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnChangeContactInfo.ForeColor = System.Drawing.Color.White;
            this.btnChangeContactInfo.Location = new System.Drawing.Point(3, 44);
            this.btnChangeContactInfo.Name = "btnChangeContactInfo";
            this.btnChangeContactInfo.Size = new System.Drawing.Size(135, 35);
            this.btnChangeContactInfo.TabIndex = 1;
            this.btnChangeContactInfo.Text = "Change Contact Info";
            this.btnChangeContactInfo.UseVisualStyleBackColor = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnDelete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnDelete.ForeColor = System.Drawing.Color.White;
            this.btnDelete.Location = new System.Drawing.Point(3, 85);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(135, 35);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Void";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.BtnDelete_Click);
            // 
            // btnCloseWithPOS
            // 
            this.btnCloseWithPOS.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCloseWithPOS.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.btnCloseWithPOS.ForeColor = System.Drawing.Color.White;
            this.btnCloseWithPOS.Location = new System.Drawing.Point(3, 126);
            this.btnCloseWithPOS.Name = "btnCloseWithPOS";
            this.btnCloseWithPOS.Size = new System.Drawing.Size(135, 35);
            this.btnCloseWithPOS.TabIndex = 3;
            this.btnCloseWithPOS.Text = "Close Out With POS";
            this.btnCloseWithPOS.UseVisualStyleBackColor = false;
            this.btnCloseWithPOS.Click += new System.EventHandler(this.BtnCloseWithPOS_Click);
            // 
            // tableInvoiceDetails
            // 
            this.tableInvoiceDetails.AutoSize = true;
            this.tableInvoiceDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableInvoiceDetails.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableInvoiceDetails.ColumnCount = 1;
            this.tableInvoiceDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableInvoiceDetails.Controls.Add(this.lblInvoiceDate, 0, 0);
            this.tableInvoiceDetails.Controls.Add(this.pbInvoiceImage, 0, 1);
            this.tableInvoiceDetails.Location = new System.Drawing.Point(3, 41);
            this.tableInvoiceDetails.Name = "tableInvoiceDetails";
            this.tableInvoiceDetails.RowCount = 2;
            this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableInvoiceDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableInvoiceDetails.Size = new System.Drawing.Size(233, 328);
            this.tableInvoiceDetails.TabIndex = 2;
            // 
            // pbInvoiceImage
            // 
            this.pbInvoiceImage.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbInvoiceImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbInvoiceImage.Location = new System.Drawing.Point(1, 18);
            this.pbInvoiceImage.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.pbInvoiceImage.Name = "pbInvoiceImage";
            this.pbInvoiceImage.Size = new System.Drawing.Size(228, 306);
            this.pbInvoiceImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbInvoiceImage.TabIndex = 5;
            this.pbInvoiceImage.TabStop = false;
            this.pbInvoiceImage.Click += new System.EventHandler(this.pbInvoiceImage_Click);
            // 
            // lblInvoiceDate
            // 
            this.lblInvoiceDate.AutoSize = true;
            this.lblInvoiceDate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInvoiceDate.Location = new System.Drawing.Point(1, 1);
            this.lblInvoiceDate.Margin = new System.Windows.Forms.Padding(0, 0, 0, 3);
            this.lblInvoiceDate.Name = "lblInvoiceDate";
            this.lblInvoiceDate.Size = new System.Drawing.Size(231, 13);
            this.lblInvoiceDate.TabIndex = 0;
            this.lblInvoiceDate.Text = "Date Sent to Customer:";
            this.lblInvoiceDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LinkDetailsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "LinkDetailsPanel";
            this.Size = new System.Drawing.Size(390, 390);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.tableInvoiceDetails.ResumeLayout(false);
            this.tableInvoiceDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbInvoiceImage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnReSend;
        private System.Windows.Forms.Button btnChangeContactInfo;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCloseWithPOS;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Label lblSubHeader;
        private System.Windows.Forms.TableLayoutPanel tableInvoiceDetails;
        private System.Windows.Forms.Label lblInvoiceDate;
        private System.Windows.Forms.PictureBox pbInvoiceImage;
    }
}
