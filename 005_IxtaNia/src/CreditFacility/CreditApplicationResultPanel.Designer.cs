namespace IxtaNia.CreditFacility
{
    partial class CreditApplicationResultPanel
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
            this.tableAppDetails = new System.Windows.Forms.TableLayoutPanel();
            this.panelDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.tableAppResults = new System.Windows.Forms.TableLayoutPanel();
            this.panelInstructions = new System.Windows.Forms.FlowLayoutPanel();
            this.panelResultText = new System.Windows.Forms.TableLayoutPanel();
            this.panelResultContent = new System.Windows.Forms.FlowLayoutPanel();
            this.lblResult = new System.Windows.Forms.Label();
            this.lblSecondaryResult = new System.Windows.Forms.Label();
            this.tableAppDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.tableAppResults.SuspendLayout();
            this.panelResultText.SuspendLayout();
            this.panelResultContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableAppDetails
            // 
            this.tableAppDetails.AutoSize = true;
            this.tableAppDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAppDetails.ColumnCount = 1;
            this.tableAppDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableAppDetails.Controls.Add(this.panelDetails, 0, 1);
            this.tableAppDetails.Controls.Add(this.pictureBox, 0, 0);
            this.tableAppDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAppDetails.Location = new System.Drawing.Point(4, 4);
            this.tableAppDetails.Name = "tableAppDetails";
            this.tableAppDetails.RowCount = 2;
            this.tableAppDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAppDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAppDetails.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAppDetails.Size = new System.Drawing.Size(359, 58);
            this.tableAppDetails.TabIndex = 4;
            // 
            // panelDetails
            // 
            this.panelDetails.AutoSize = true;
            this.panelDetails.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelDetails.Location = new System.Drawing.Point(3, 55);
            this.panelDetails.MaximumSize = new System.Drawing.Size(355, 0);
            this.panelDetails.Name = "panelDetails";
            this.panelDetails.Size = new System.Drawing.Size(0, 0);
            this.panelDetails.TabIndex = 6;
            // 
            // pictureBox
            // 
            this.pictureBox.Image = IxtaNia.Properties.Resources.CF_LORVALIN_1x;
            this.pictureBox.Location = new System.Drawing.Point(3, 3);
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.Size = new System.Drawing.Size(250, 46);
            this.pictureBox.TabIndex = 6;
            this.pictureBox.TabStop = false;
            // 
            // tableAppResults
            // 
            this.tableAppResults.AutoSize = true;
            this.tableAppResults.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAppResults.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.tableAppResults.ColumnCount = 2;
            this.tableAppResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 365F));
            this.tableAppResults.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 182F));
            this.tableAppResults.Controls.Add(this.tableAppDetails, 0, 0);
            this.tableAppResults.Controls.Add(this.panelInstructions, 0, 1);
            this.tableAppResults.Controls.Add(this.panelResultText, 1, 0);
            this.tableAppResults.Location = new System.Drawing.Point(0, 0);
            this.tableAppResults.Name = "tableAppResults";
            this.tableAppResults.RowCount = 2;
            this.tableAppResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAppResults.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAppResults.Size = new System.Drawing.Size(550, 67);
            this.tableAppResults.TabIndex = 5;
            // 
            // panelInstructions
            // 
            this.panelInstructions.AutoSize = true;
            this.panelInstructions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAppResults.SetColumnSpan(this.panelInstructions, 2);
            this.panelInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInstructions.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelInstructions.Location = new System.Drawing.Point(1, 66);
            this.panelInstructions.Margin = new System.Windows.Forms.Padding(0);
            this.panelInstructions.Name = "panelInstructions";
            this.panelInstructions.Size = new System.Drawing.Size(548, 1);
            this.panelInstructions.TabIndex = 7;
            // 
            // panelResultText
            // 
            this.panelResultText.AutoSize = true;
            this.panelResultText.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResultText.ColumnCount = 1;
            this.panelResultText.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelResultText.Controls.Add(this.panelResultContent, 0, 0);
            this.panelResultText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelResultText.Location = new System.Drawing.Point(367, 1);
            this.panelResultText.Margin = new System.Windows.Forms.Padding(0);
            this.panelResultText.Name = "panelResultText";
            this.panelResultText.RowCount = 1;
            this.panelResultText.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelResultText.Size = new System.Drawing.Size(182, 64);
            this.panelResultText.TabIndex = 6;
            // 
            // panelResultContent
            // 
            this.panelResultContent.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelResultContent.AutoSize = true;
            this.panelResultContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelResultContent.Controls.Add(this.lblResult);
            this.panelResultContent.Controls.Add(this.lblSecondaryResult);
            this.panelResultContent.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelResultContent.Location = new System.Drawing.Point(48, 6);
            this.panelResultContent.Name = "panelResultContent";
            this.panelResultContent.Size = new System.Drawing.Size(86, 52);
            this.panelResultContent.TabIndex = 6;
            // 
            // lblResult
            // 
            this.lblResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblResult.AutoSize = true;
            this.lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResult.ForeColor = System.Drawing.Color.White;
            this.lblResult.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblResult.Location = new System.Drawing.Point(3, 3);
            this.lblResult.Margin = new System.Windows.Forms.Padding(3);
            this.lblResult.MaximumSize = new System.Drawing.Size(195, 0);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(80, 26);
            this.lblResult.TabIndex = 3;
            this.lblResult.Text = "Result";
            // 
            // lblSecondaryResult
            // 
            this.lblSecondaryResult.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblSecondaryResult.AutoSize = true;
            this.lblSecondaryResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSecondaryResult.ForeColor = System.Drawing.Color.White;
            this.lblSecondaryResult.Location = new System.Drawing.Point(43, 32);
            this.lblSecondaryResult.Name = "lblSecondaryResult";
            this.lblSecondaryResult.Size = new System.Drawing.Size(0, 20);
            this.lblSecondaryResult.TabIndex = 4;
            this.lblSecondaryResult.Visible = false;
            // 
            // CreditApplicationResultPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableAppResults);
            this.Margin = new System.Windows.Forms.Padding(1);
            this.Name = "CreditApplicationResultPanel";
            this.Size = new System.Drawing.Size(553, 70);
            this.tableAppDetails.ResumeLayout(false);
            this.tableAppDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.tableAppResults.ResumeLayout(false);
            this.tableAppResults.PerformLayout();
            this.panelResultText.ResumeLayout(false);
            this.panelResultText.PerformLayout();
            this.panelResultContent.ResumeLayout(false);
            this.panelResultContent.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableAppDetails;
        private System.Windows.Forms.TableLayoutPanel tableAppResults;
        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.TableLayoutPanel panelResultText;
        private System.Windows.Forms.FlowLayoutPanel panelDetails;
        private System.Windows.Forms.Label lblSecondaryResult;
        private System.Windows.Forms.FlowLayoutPanel panelResultContent;
        private System.Windows.Forms.FlowLayoutPanel panelInstructions;
    }
}
