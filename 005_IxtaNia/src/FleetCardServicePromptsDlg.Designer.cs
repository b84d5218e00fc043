namespace IxtaNia
{
	partial class FleetCardServicePromptsDlg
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
            this.tableServicePrompts = new System.Windows.Forms.TableLayoutPanel();
            this.lblOdometer = new System.Windows.Forms.Label();
            this.txtOdometer = new System.Windows.Forms.TextBox();
            this.lblVehicleID = new System.Windows.Forms.Label();
            this.txtVehicleID = new System.Windows.Forms.TextBox();
            this.lblDriverID = new System.Windows.Forms.Label();
            this.txtDriverID = new System.Windows.Forms.TextBox();
            this.lblDepartmentNum = new System.Windows.Forms.Label();
            this.txtDepartmentNum = new System.Windows.Forms.TextBox();
            this.lblJobNum = new System.Windows.Forms.Label();
            this.txtJobNum = new System.Windows.Forms.TextBox();
            this.lblDLNum = new System.Windows.Forms.Label();
            this.txtDLNum = new System.Windows.Forms.TextBox();
            this.lblMiscNumericData = new System.Windows.Forms.Label();
            this.txtMiscNumericData = new System.Windows.Forms.TextBox();
            this.lblIDNumber = new System.Windows.Forms.Label();
            this.txtIDNumber = new System.Windows.Forms.TextBox();
            this.lblPurDevSeqNum = new System.Windows.Forms.Label();
            this.txtPurDevSeqNum = new System.Windows.Forms.TextBox();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnEditLineItems = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.lblNoPrompts = new System.Windows.Forms.Label();
            this.txtPONumber = new System.Windows.Forms.TextBox();
            this.lblPONumber = new System.Windows.Forms.Label();
            this.tableServicePrompts.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableServicePrompts
            // 
            this.tableServicePrompts.AutoSize = true;
            this.tableServicePrompts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableServicePrompts.ColumnCount = 2;
            this.tableServicePrompts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableServicePrompts.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableServicePrompts.Controls.Add(this.lblOdometer, 0, 0);
            this.tableServicePrompts.Controls.Add(this.txtOdometer, 1, 0);
            this.tableServicePrompts.Controls.Add(this.lblVehicleID, 0, 1);
            this.tableServicePrompts.Controls.Add(this.txtVehicleID, 1, 1);
            this.tableServicePrompts.Controls.Add(this.lblDriverID, 0, 2);
            this.tableServicePrompts.Controls.Add(this.txtDriverID, 1, 2);
            this.tableServicePrompts.Controls.Add(this.lblDepartmentNum, 0, 3);
            this.tableServicePrompts.Controls.Add(this.txtDepartmentNum, 1, 3);
            this.tableServicePrompts.Controls.Add(this.lblJobNum, 0, 4);
            this.tableServicePrompts.Controls.Add(this.txtJobNum, 1, 4);
            this.tableServicePrompts.Controls.Add(this.lblDLNum, 0, 5);
            this.tableServicePrompts.Controls.Add(this.txtDLNum, 1, 5);
            this.tableServicePrompts.Controls.Add(this.lblMiscNumericData, 0, 6);
            this.tableServicePrompts.Controls.Add(this.txtMiscNumericData, 1, 6);
            this.tableServicePrompts.Controls.Add(this.lblIDNumber, 0, 7);
            this.tableServicePrompts.Controls.Add(this.txtIDNumber, 1, 7);
            this.tableServicePrompts.Controls.Add(this.panelButtons, 0, 11);
            this.tableServicePrompts.Controls.Add(this.lblNoPrompts, 0, 10);
            this.tableServicePrompts.Controls.Add(this.txtPurDevSeqNum, 1, 8);
            this.tableServicePrompts.Controls.Add(this.txtPONumber, 1, 9);
            this.tableServicePrompts.Controls.Add(this.lblPurDevSeqNum, 0, 8);
            this.tableServicePrompts.Controls.Add(this.lblPONumber, 0, 9);
            this.tableServicePrompts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableServicePrompts.Location = new System.Drawing.Point(0, 0);
            this.tableServicePrompts.Name = "tableServicePrompts";
            this.tableServicePrompts.RowCount = 12;
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableServicePrompts.Size = new System.Drawing.Size(260, 314);
            this.tableServicePrompts.TabIndex = 0;
            // 
            // lblOdometer
            // 
            this.lblOdometer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOdometer.AutoSize = true;
            this.lblOdometer.Location = new System.Drawing.Point(3, 6);
            this.lblOdometer.Name = "lblOdometer";
            this.lblOdometer.Size = new System.Drawing.Size(113, 13);
            this.lblOdometer.TabIndex = 0;
            this.lblOdometer.Text = "Odometer:";
            this.lblOdometer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtOdometer
            // 
            this.txtOdometer.Location = new System.Drawing.Point(122, 3);
            this.txtOdometer.Name = "txtOdometer";
            this.txtOdometer.Size = new System.Drawing.Size(100, 20);
            this.txtOdometer.TabIndex = 1;
            // 
            // lblVehicleID
            // 
            this.lblVehicleID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVehicleID.AutoSize = true;
            this.lblVehicleID.Location = new System.Drawing.Point(3, 32);
            this.lblVehicleID.Name = "lblVehicleID";
            this.lblVehicleID.Size = new System.Drawing.Size(113, 13);
            this.lblVehicleID.TabIndex = 2;
            this.lblVehicleID.Text = "Vehicle #";
            this.lblVehicleID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtVehicleID
            // 
            this.txtVehicleID.Location = new System.Drawing.Point(122, 29);
            this.txtVehicleID.Name = "txtVehicleID";
            this.txtVehicleID.Size = new System.Drawing.Size(100, 20);
            this.txtVehicleID.TabIndex = 3;
            // 
            // lblDriverID
            // 
            this.lblDriverID.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDriverID.AutoSize = true;
            this.lblDriverID.Location = new System.Drawing.Point(3, 58);
            this.lblDriverID.Name = "lblDriverID";
            this.lblDriverID.Size = new System.Drawing.Size(113, 13);
            this.lblDriverID.TabIndex = 4;
            this.lblDriverID.Text = "Driver #";
            this.lblDriverID.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDriverID
            // 
            this.txtDriverID.Location = new System.Drawing.Point(122, 55);
            this.txtDriverID.Name = "txtDriverID";
            this.txtDriverID.Size = new System.Drawing.Size(100, 20);
            this.txtDriverID.TabIndex = 5;
            // 
            // lblDepartmentNum
            // 
            this.lblDepartmentNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDepartmentNum.AutoSize = true;
            this.lblDepartmentNum.Location = new System.Drawing.Point(3, 84);
            this.lblDepartmentNum.Name = "lblDepartmentNum";
            this.lblDepartmentNum.Size = new System.Drawing.Size(113, 13);
            this.lblDepartmentNum.TabIndex = 6;
            this.lblDepartmentNum.Text = "Department #";
            this.lblDepartmentNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDepartmentNum
            // 
            this.txtDepartmentNum.Location = new System.Drawing.Point(122, 81);
            this.txtDepartmentNum.Name = "txtDepartmentNum";
            this.txtDepartmentNum.Size = new System.Drawing.Size(100, 20);
            this.txtDepartmentNum.TabIndex = 7;
            // 
            // lblJobNum
            // 
            this.lblJobNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblJobNum.AutoSize = true;
            this.lblJobNum.Location = new System.Drawing.Point(3, 110);
            this.lblJobNum.Name = "lblJobNum";
            this.lblJobNum.Size = new System.Drawing.Size(113, 13);
            this.lblJobNum.TabIndex = 8;
            this.lblJobNum.Text = "Job #";
            this.lblJobNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtJobNum
            // 
            this.txtJobNum.Location = new System.Drawing.Point(122, 107);
            this.txtJobNum.Name = "txtJobNum";
            this.txtJobNum.Size = new System.Drawing.Size(100, 20);
            this.txtJobNum.TabIndex = 9;
            // 
            // lblDLNum
            // 
            this.lblDLNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDLNum.AutoSize = true;
            this.lblDLNum.Location = new System.Drawing.Point(3, 136);
            this.lblDLNum.Name = "lblDLNum";
            this.lblDLNum.Size = new System.Drawing.Size(113, 13);
            this.lblDLNum.TabIndex = 10;
            this.lblDLNum.Text = "License #";
            this.lblDLNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtDLNum
            // 
            this.txtDLNum.Location = new System.Drawing.Point(122, 133);
            this.txtDLNum.Name = "txtDLNum";
            this.txtDLNum.Size = new System.Drawing.Size(100, 20);
            this.txtDLNum.TabIndex = 11;
            // 
            // lblMiscNumericData
            // 
            this.lblMiscNumericData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMiscNumericData.AutoSize = true;
            this.lblMiscNumericData.Location = new System.Drawing.Point(3, 162);
            this.lblMiscNumericData.Name = "lblMiscNumericData";
            this.lblMiscNumericData.Size = new System.Drawing.Size(113, 13);
            this.lblMiscNumericData.TabIndex = 12;
            this.lblMiscNumericData.Text = "Cust Data";
            this.lblMiscNumericData.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtMiscNumericData
            // 
            this.txtMiscNumericData.Location = new System.Drawing.Point(122, 159);
            this.txtMiscNumericData.Name = "txtMiscNumericData";
            this.txtMiscNumericData.Size = new System.Drawing.Size(100, 20);
            this.txtMiscNumericData.TabIndex = 13;
            // 
            // lblIDNumber
            // 
            this.lblIDNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblIDNumber.AutoSize = true;
            this.lblIDNumber.Location = new System.Drawing.Point(3, 188);
            this.lblIDNumber.Name = "lblIDNumber";
            this.lblIDNumber.Size = new System.Drawing.Size(113, 13);
            this.lblIDNumber.TabIndex = 14;
            this.lblIDNumber.Text = "User ID:";
            this.lblIDNumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtIDNumber
            // 
            this.txtIDNumber.Location = new System.Drawing.Point(122, 185);
            this.txtIDNumber.Name = "txtIDNumber";
            this.txtIDNumber.Size = new System.Drawing.Size(100, 20);
            this.txtIDNumber.TabIndex = 15;
            // 
            // lblPurDevSeqNum
            // 
            this.lblPurDevSeqNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPurDevSeqNum.AutoSize = true;
            this.lblPurDevSeqNum.Location = new System.Drawing.Point(3, 214);
            this.lblPurDevSeqNum.Name = "lblPurDevSeqNum";
            this.lblPurDevSeqNum.Size = new System.Drawing.Size(113, 13);
            this.lblPurDevSeqNum.TabIndex = 16;
            this.lblPurDevSeqNum.Text = "Purchase Dev. Seq. #";
            this.lblPurDevSeqNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txtPurDevSeqNum
            // 
            this.txtPurDevSeqNum.Location = new System.Drawing.Point(122, 211);
            this.txtPurDevSeqNum.Name = "txtPurDevSeqNum";
            this.txtPurDevSeqNum.Size = new System.Drawing.Size(100, 20);
            this.txtPurDevSeqNum.TabIndex = 17;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.tableServicePrompts.SetColumnSpan(this.panelButtons, 2);
            this.panelButtons.Controls.Add(this.btnEditLineItems);
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(3, 282);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(254, 29);
            this.panelButtons.TabIndex = 18;
            // 
            // btnEditLineItems
            // 
            this.btnEditLineItems.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnEditLineItems.Location = new System.Drawing.Point(3, 3);
            this.btnEditLineItems.Name = "btnEditLineItems";
            this.btnEditLineItems.Size = new System.Drawing.Size(86, 23);
            this.btnEditLineItems.TabIndex = 2;
            this.btnEditLineItems.Text = "Edit Line Items";
            this.btnEditLineItems.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(95, 3);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(176, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // lblNoPrompts
            // 
            this.lblNoPrompts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblNoPrompts.AutoSize = true;
            this.tableServicePrompts.SetColumnSpan(this.lblNoPrompts, 2);
            this.lblNoPrompts.Location = new System.Drawing.Point(3, 263);
            this.lblNoPrompts.Margin = new System.Windows.Forms.Padding(3);
            this.lblNoPrompts.Name = "lblNoPrompts";
            this.lblNoPrompts.Size = new System.Drawing.Size(254, 13);
            this.lblNoPrompts.TabIndex = 19;
            this.lblNoPrompts.Text = "No additional information required.";
            this.lblNoPrompts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblNoPrompts.Visible = false;
            // 
            // txtPONumber
            // 
            this.txtPONumber.Location = new System.Drawing.Point(122, 237);
            this.txtPONumber.Name = "txtPONumber";
            this.txtPONumber.Size = new System.Drawing.Size(100, 20);
            this.txtPONumber.TabIndex = 17;
            // 
            // lblPONumber
            // 
            this.lblPONumber.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblPONumber.AutoSize = true;
            this.lblPONumber.Location = new System.Drawing.Point(3, 240);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Size = new System.Drawing.Size(113, 13);
            this.lblPONumber.TabIndex = 16;
            this.lblPONumber.Text = "P.O. Number:";
            this.lblPONumber.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FleetCardServicePromptsDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(260, 314);
            this.Controls.Add(this.tableServicePrompts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FleetCardServicePromptsDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Service Prompts";
            this.tableServicePrompts.ResumeLayout(false);
            this.tableServicePrompts.PerformLayout();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.TableLayoutPanel tableServicePrompts;
		private System.Windows.Forms.Label lblOdometer;
		private System.Windows.Forms.TextBox txtOdometer;
		private System.Windows.Forms.Label lblVehicleID;
		private System.Windows.Forms.TextBox txtVehicleID;
		private System.Windows.Forms.Label lblDriverID;
		private System.Windows.Forms.TextBox txtDriverID;
		private System.Windows.Forms.Label lblDepartmentNum;
		private System.Windows.Forms.TextBox txtDepartmentNum;
		private System.Windows.Forms.Label lblJobNum;
		private System.Windows.Forms.TextBox txtJobNum;
		private System.Windows.Forms.Label lblDLNum;
		private System.Windows.Forms.TextBox txtDLNum;
		private System.Windows.Forms.Label lblMiscNumericData;
		private System.Windows.Forms.TextBox txtMiscNumericData;
		private System.Windows.Forms.Label lblIDNumber;
		private System.Windows.Forms.TextBox txtIDNumber;
		private System.Windows.Forms.Label lblPurDevSeqNum;
		private System.Windows.Forms.TextBox txtPurDevSeqNum;
		private System.Windows.Forms.FlowLayoutPanel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnEditLineItems;
		private System.Windows.Forms.Label lblNoPrompts;
		private System.Windows.Forms.TextBox txtPONumber;
		private System.Windows.Forms.Label lblPONumber;
	}
}
