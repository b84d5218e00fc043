namespace IxtaNia.ConfigPanels
{
    partial class UpdatesPanel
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
            this.label14 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtAutoUpdateInterval = new System.Windows.Forms.TextBox();
            this.radioAutoUpdate = new System.Windows.Forms.RadioButton();
            this.radioNeverUpdate = new System.Windows.Forms.RadioButton();
            this.groupBoxUpdates = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.groupBoxUpdates.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label14
            // 
            this.label14.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(3, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(34, 13);
            this.label14.TabIndex = 7;
            this.label14.Text = "Every";
            // 
            // label10
            // 
            this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(71, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 13);
            this.label10.TabIndex = 9;
            this.label10.Text = "days";
            // 
            // txtAutoUpdateInterval
            // 
            this.txtAutoUpdateInterval.Location = new System.Drawing.Point(43, 3);
            this.txtAutoUpdateInterval.MaxLength = 2;
            this.txtAutoUpdateInterval.Name = "txtAutoUpdateInterval";
            this.txtAutoUpdateInterval.Size = new System.Drawing.Size(22, 20);
            this.txtAutoUpdateInterval.TabIndex = 0;
            this.txtAutoUpdateInterval.Validated += new System.EventHandler(this.txtAutoUpdateInterval_Validated);
            // 
            // radioAutoUpdate
            // 
            this.radioAutoUpdate.AutoSize = true;
            this.radioAutoUpdate.Checked = true;
            this.radioAutoUpdate.Location = new System.Drawing.Point(3, 26);
            this.radioAutoUpdate.Name = "radioAutoUpdate";
            this.radioAutoUpdate.Size = new System.Drawing.Size(179, 17);
            this.radioAutoUpdate.TabIndex = 1;
            this.radioAutoUpdate.TabStop = true;
            this.radioAutoUpdate.Text = "Automatically check for updates:";
            this.radioAutoUpdate.UseVisualStyleBackColor = true;
            this.radioAutoUpdate.CheckedChanged += new System.EventHandler(this.radioAutoUpdate_CheckedChanged);
            // 
            // radioNeverUpdate
            // 
            this.radioNeverUpdate.AutoSize = true;
            this.radioNeverUpdate.Location = new System.Drawing.Point(3, 3);
            this.radioNeverUpdate.Name = "radioNeverUpdate";
            this.radioNeverUpdate.Size = new System.Drawing.Size(143, 17);
            this.radioNeverUpdate.TabIndex = 0;
            this.radioNeverUpdate.Text = "Never check for updates";
            this.radioNeverUpdate.UseVisualStyleBackColor = true;
            this.radioNeverUpdate.CheckedChanged += new System.EventHandler(this.radioAutoUpdate_CheckedChanged);
            // 
            // groupBoxUpdates
            // 
            this.groupBoxUpdates.Controls.Add(this.tableLayoutPanel1);
            this.groupBoxUpdates.Location = new System.Drawing.Point(3, 3);
            this.groupBoxUpdates.Name = "groupBoxUpdates";
            this.groupBoxUpdates.Size = new System.Drawing.Size(416, 106);
            this.groupBoxUpdates.TabIndex = 10;
            this.groupBoxUpdates.TabStop = false;
            this.groupBoxUpdates.Text = "Updates";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.radioNeverUpdate, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.radioAutoUpdate, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel1, 0, 2);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(7, 20);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(200, 80);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label14);
            this.flowLayoutPanel1.Controls.Add(this.txtAutoUpdateInterval);
            this.flowLayoutPanel1.Controls.Add(this.label10);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(48, 50);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(103, 26);
            this.flowLayoutPanel1.TabIndex = 7;
            // 
            // UpdatesPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBoxUpdates);
            this.Name = "UpdatesPanel";
            this.Size = new System.Drawing.Size(422, 114);
            this.groupBoxUpdates.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtAutoUpdateInterval;
        private System.Windows.Forms.RadioButton radioAutoUpdate;
        private System.Windows.Forms.RadioButton radioNeverUpdate;
        private System.Windows.Forms.GroupBox groupBoxUpdates;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
    }
}
