using System;

namespace IxtaNia
{
	partial class CreditAppSelectorDlg
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose (bool disposing) {
			if(disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			this.components = new System.ComponentModel.Container();
			this.errors = new System.Windows.Forms.ErrorProvider(this.components);
			this.lblVersion = new System.Windows.Forms.Label();
			this.tableCreditApps = new System.Windows.Forms.TableLayoutPanel();
			this.btnGEMY = new System.Windows.Forms.Button();
			this.btnLORVALIN = new System.Windows.Forms.Button();
			this.btnGDYR = new System.Windows.Forms.Button();
			this.btnSERV = new System.Windows.Forms.Button();
			this.btnQUASADEX = new System.Windows.Forms.Button();
			this.btnFENVETO = new System.Windows.Forms.Button();
			this.btnEZPY = new System.Windows.Forms.Button();
			this.btnACMA = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
			this.tableCreditApps.SuspendLayout();
			this.SuspendLayout();
			// 
			// errors
			// 
			this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errors.ContainerControl = this;
			// 
			// lblVersion
			// 
			this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.lblVersion.AutoSize = true;
			this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
			this.lblVersion.Location = new System.Drawing.Point(2, 212);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(51, 13);
			this.lblVersion.TabIndex = 1;
			this.lblVersion.Text = "#.#.##.#";
			// 
			// tableCreditApps
			// 
			this.tableCreditApps.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
			this.tableCreditApps.ColumnCount = 1;
			this.tableCreditApps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableCreditApps.Controls.Add(this.btnGEMY, 0, 0);
			this.tableCreditApps.Controls.Add(this.btnLORVALIN, 0, 1);
			this.tableCreditApps.Controls.Add(this.btnGDYR, 0, 2);
			this.tableCreditApps.Controls.Add(this.btnSERV, 0, 3);
			this.tableCreditApps.Controls.Add(this.btnQUASADEX, 0, 4);
			this.tableCreditApps.Controls.Add(this.btnFENVETO, 0, 5);
			this.tableCreditApps.Controls.Add(this.btnEZPY, 0, 6);
			this.tableCreditApps.Controls.Add(this.btnACMA, 0, 7);
			this.tableCreditApps.Location = new System.Drawing.Point(12, 12);
			this.tableCreditApps.Name = "tableCreditApps";
			this.tableCreditApps.RowCount = 8;
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableCreditApps.Size = new System.Drawing.Size(181, 194);
			this.tableCreditApps.TabIndex = 0;
			// 
			// btnGEMY
			// 
			this.btnGEMY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnGEMY.FlatAppearance.BorderSize = 0;
			this.btnGEMY.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnGEMY.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnGEMY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGEMY.Location = new System.Drawing.Point(1, 1);
			this.btnGEMY.Margin = new System.Windows.Forms.Padding(0);
			this.btnGEMY.Name = "btnGEMY";
			this.btnGEMY.Size = new System.Drawing.Size(179, 23);
			this.btnGEMY.TabIndex = 0;
			this.btnGEMY.Tag = "GEMY";
			this.btnGEMY.Text = "Synchrony Car Care";
			this.btnGEMY.UseVisualStyleBackColor = true;
			// 
			// btnLORVALIN
			// 
			this.btnLORVALIN.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnLORVALIN.FlatAppearance.BorderSize = 0;
			this.btnLORVALIN.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnLORVALIN.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnLORVALIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLORVALIN.Location = new System.Drawing.Point(1, 25);
			this.btnLORVALIN.Margin = new System.Windows.Forms.Padding(0);
			this.btnLORVALIN.Name = "btnLORVALIN";
			this.btnLORVALIN.Size = new System.Drawing.Size(179, 23);
			this.btnLORVALIN.TabIndex = 1;
			this.btnLORVALIN.Tag = "LORVALIN";
			this.btnLORVALIN.Text = "LORVALIN";
			this.btnLORVALIN.UseVisualStyleBackColor = true;
			// 
			// btnGDYR
			// 
			this.btnGDYR.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnGDYR.FlatAppearance.BorderSize = 0;
			this.btnGDYR.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnGDYR.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnGDYR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnGDYR.Location = new System.Drawing.Point(1, 49);
			this.btnGDYR.Margin = new System.Windows.Forms.Padding(0);
			this.btnGDYR.Name = "btnGDYR";
			this.btnGDYR.Size = new System.Drawing.Size(179, 23);
			this.btnGDYR.TabIndex = 3;
			this.btnGDYR.Tag = "GDYR";
			this.btnGDYR.Text = "Goodyear";
			this.btnGDYR.UseVisualStyleBackColor = true;
			// 
			// btnSERV
			// 
			this.btnSERV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnSERV.FlatAppearance.BorderSize = 0;
			this.btnSERV.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnSERV.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnSERV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSERV.Location = new System.Drawing.Point(1, 73);
			this.btnSERV.Margin = new System.Windows.Forms.Padding(0);
			this.btnSERV.Name = "btnSERV";
			this.btnSERV.Size = new System.Drawing.Size(179, 23);
			this.btnSERV.TabIndex = 4;
			this.btnSERV.Tag = "SERV";
			this.btnSERV.Text = "Big O Tires";
			this.btnSERV.UseVisualStyleBackColor = true;
			// 
			// btnQUASADEX
			// 
			this.btnQUASADEX.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnQUASADEX.FlatAppearance.BorderSize = 0;
			this.btnQUASADEX.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnQUASADEX.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnQUASADEX.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnQUASADEX.Location = new System.Drawing.Point(1, 97);
			this.btnQUASADEX.Margin = new System.Windows.Forms.Padding(0);
			this.btnQUASADEX.Name = "btnQUASADEX";
			this.btnQUASADEX.Size = new System.Drawing.Size(179, 23);
			this.btnQUASADEX.TabIndex = 5;
			this.btnQUASADEX.Tag = "QUASADEX";
			this.btnQUASADEX.Text = "DigniFi";
			this.btnQUASADEX.UseVisualStyleBackColor = true;
			// 
			// btnFENVETO
			// 
			this.btnFENVETO.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnFENVETO.FlatAppearance.BorderSize = 0;
			this.btnFENVETO.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnFENVETO.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnFENVETO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnFENVETO.Location = new System.Drawing.Point(1, 121);
			this.btnFENVETO.Margin = new System.Windows.Forms.Padding(0);
			this.btnFENVETO.Name = "btnFENVETO";
			this.btnFENVETO.Size = new System.Drawing.Size(179, 23);
			this.btnFENVETO.TabIndex = 7;
			this.btnFENVETO.Tag = "AMFF";
			this.btnFENVETO.Text = "JalnoLio Finanace";
			this.btnFENVETO.UseVisualStyleBackColor = true;
			// 
			// btnEZPY
			// 
			this.btnEZPY.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnEZPY.FlatAppearance.BorderSize = 0;
			this.btnEZPY.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnEZPY.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnEZPY.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnEZPY.Location = new System.Drawing.Point(1, 145);
			this.btnEZPY.Margin = new System.Windows.Forms.Padding(0);
			this.btnEZPY.Name = "btnEZPY";
			this.btnEZPY.Size = new System.Drawing.Size(179, 23);
			this.btnEZPY.TabIndex = 8;
			this.btnEZPY.Tag = "EZPY";
			this.btnEZPY.Text = "GardaTro";
			this.btnEZPY.UseVisualStyleBackColor = true;
			// 
			// btnACMA
			// 
			this.btnACMA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.btnACMA.FlatAppearance.BorderSize = 0;
			this.btnACMA.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.MenuHighlight;
			this.btnACMA.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.ControlLight;
			this.btnACMA.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnACMA.Location = new System.Drawing.Point(1, 169);
			this.btnACMA.Margin = new System.Windows.Forms.Padding(0);
			this.btnACMA.Name = "btnACMA";
			this.btnACMA.Size = new System.Drawing.Size(179, 24);
			this.btnACMA.TabIndex = 7;
			this.btnACMA.Tag = "ACMA";
			this.btnACMA.Text = "Ralnetra";
			this.btnACMA.UseVisualStyleBackColor = true;
			// 
			// CreditAppSelectorDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(205, 227);
			this.Controls.Add(this.tableCreditApps);
			this.Controls.Add(this.lblVersion);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CreditAppSelectorDlg";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Credit Application";
			((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
			this.tableCreditApps.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.Windows.Forms.ErrorProvider errors;
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.TableLayoutPanel tableCreditApps;
		private System.Windows.Forms.Button btnGEMY;
		private System.Windows.Forms.Button btnLORVALIN;
		private System.Windows.Forms.Button btnGDYR;
		private System.Windows.Forms.Button btnSERV;
		private System.Windows.Forms.Button btnQUASADEX;
		private System.Windows.Forms.Button btnACMA;
		private System.Windows.Forms.Button btnFENVETO;
		private System.Windows.Forms.Button btnEZPY;
	}
}
