namespace IxtaNia.Axiom.Enrollment.Panels
{
    partial class SalespersonPanel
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
            this.grpSalesperson = new System.Windows.Forms.GroupBox();
            this.tableName = new System.Windows.Forms.TableLayoutPanel();
            this.lblSalespersonFirstName = new System.Windows.Forms.Label();
            this.lblSalespersonLastName = new System.Windows.Forms.Label();
            this.txtSalespersonFirstName = new System.Windows.Forms.TextBox();
            this.txtSalespersonLastName = new System.Windows.Forms.TextBox();
            this.lblSalespersonId = new System.Windows.Forms.Label();
            this.txtSalespersonId = new System.Windows.Forms.TextBox();
            this.grpSalesperson.SuspendLayout();
            this.tableName.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpSalesperson
            // 
            this.grpSalesperson.Controls.Add(this.tableName);
            this.grpSalesperson.Location = new System.Drawing.Point(3, 3);
            this.grpSalesperson.Name = "grpSalesperson";
            this.grpSalesperson.Size = new System.Drawing.Size(294, 110);
            this.grpSalesperson.TabIndex = 1;
            this.grpSalesperson.TabStop = false;
            this.grpSalesperson.Text = "Salesperson";
            // 
            // tableName
            // 
            this.tableName.ColumnCount = 2;
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableName.Controls.Add(this.lblSalespersonFirstName, 0, 0);
            this.tableName.Controls.Add(this.lblSalespersonLastName, 1, 0);
            this.tableName.Controls.Add(this.txtSalespersonFirstName, 0, 1);
            this.tableName.Controls.Add(this.txtSalespersonLastName, 1, 1);
            this.tableName.Controls.Add(this.lblSalespersonId, 0, 2);
            this.tableName.Controls.Add(this.txtSalespersonId, 0, 3);
            this.tableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableName.Location = new System.Drawing.Point(3, 16);
            this.tableName.Name = "tableName";
            this.tableName.RowCount = 4;
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableName.Size = new System.Drawing.Size(288, 91);
            this.tableName.TabIndex = 0;
            // 
            // lblSalespersonFirstName
            // 
            this.lblSalespersonFirstName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSalespersonFirstName.AutoSize = true;
            this.lblSalespersonFirstName.Location = new System.Drawing.Point(3, 6);
            this.lblSalespersonFirstName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSalespersonFirstName.Name = "lblSalespersonFirstName";
            this.lblSalespersonFirstName.Size = new System.Drawing.Size(26, 13);
            this.lblSalespersonFirstName.TabIndex = 0;
            this.lblSalespersonFirstName.Text = "First";
            // 
            // lblSalespersonLastName
            // 
            this.lblSalespersonLastName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSalespersonLastName.AutoSize = true;
            this.lblSalespersonLastName.Location = new System.Drawing.Point(147, 6);
            this.lblSalespersonLastName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblSalespersonLastName.Name = "lblSalespersonLastName";
            this.lblSalespersonLastName.Size = new System.Drawing.Size(27, 13);
            this.lblSalespersonLastName.TabIndex = 2;
            this.lblSalespersonLastName.Text = "Last";
            // 
            // txtSalespersonFirstName
            // 
            this.txtSalespersonFirstName.Location = new System.Drawing.Point(3, 22);
            this.txtSalespersonFirstName.MaxLength = 32;
            this.txtSalespersonFirstName.Name = "txtSalespersonFirstName";
            this.txtSalespersonFirstName.Size = new System.Drawing.Size(116, 20);
            this.txtSalespersonFirstName.TabIndex = 1;
            // 
            // txtSalespersonLastName
            // 
            this.txtSalespersonLastName.Location = new System.Drawing.Point(147, 22);
            this.txtSalespersonLastName.MaxLength = 32;
            this.txtSalespersonLastName.Name = "txtSalespersonLastName";
            this.txtSalespersonLastName.Size = new System.Drawing.Size(116, 20);
            this.txtSalespersonLastName.TabIndex = 3;
            // 
            // lblSalespersonId
            // 
            this.lblSalespersonId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSalespersonId.AutoSize = true;
            this.lblSalespersonId.Location = new System.Drawing.Point(3, 51);
            this.lblSalespersonId.Name = "lblSalespersonId";
            this.lblSalespersonId.Size = new System.Drawing.Size(18, 13);
            this.lblSalespersonId.TabIndex = 4;
            this.lblSalespersonId.Text = "ID";
            // 
            // txtSalespersonId
            // 
            this.txtSalespersonId.Location = new System.Drawing.Point(3, 67);
            this.txtSalespersonId.MaxLength = 64;
            this.txtSalespersonId.Name = "txtSalespersonId";
            this.txtSalespersonId.Size = new System.Drawing.Size(116, 20);
            this.txtSalespersonId.TabIndex = 5;
            // 
            // SalespersonPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpSalesperson);
            this.Name = "SalespersonPanel";
            this.Size = new System.Drawing.Size(300, 156);
            this.grpSalesperson.ResumeLayout(false);
            this.tableName.ResumeLayout(false);
            this.tableName.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpSalesperson;
        private System.Windows.Forms.TableLayoutPanel tableName;
        private System.Windows.Forms.Label lblSalespersonFirstName;
        private System.Windows.Forms.Label lblSalespersonLastName;
        private System.Windows.Forms.TextBox txtSalespersonFirstName;
        private System.Windows.Forms.TextBox txtSalespersonLastName;
        private System.Windows.Forms.Label lblSalespersonId;
        private System.Windows.Forms.TextBox txtSalespersonId;
    }
}
