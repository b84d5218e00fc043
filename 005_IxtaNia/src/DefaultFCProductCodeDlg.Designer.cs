namespace IxtaNia
{
    partial class DefaultFCProductCodeDlg
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TreeView treeProducts;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;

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
            System.Windows.Forms.TreeNode FuelsNode = new System.Windows.Forms.TreeNode("Fuels");
            System.Windows.Forms.TreeNode autoNode = new System.Windows.Forms.TreeNode("Auto Products / Services");
            System.Windows.Forms.TreeNode aviationFuelsNode = new System.Windows.Forms.TreeNode("Aviation Fuels");
            System.Windows.Forms.TreeNode aviationNode = new System.Windows.Forms.TreeNode("Aviation Products / Services");
            System.Windows.Forms.TreeNode marineNode = new System.Windows.Forms.TreeNode("Marine Products / Services");
            System.Windows.Forms.TreeNode otherFuelsNode = new System.Windows.Forms.TreeNode("Other Fuels");
            System.Windows.Forms.TreeNode merchandiseNode = new System.Windows.Forms.TreeNode("Merchandise");
            System.Windows.Forms.TreeNode negativeNode = new System.Windows.Forms.TreeNode("Negative Transactions");
            System.Windows.Forms.TreeNode administrativeNode = new System.Windows.Forms.TreeNode("Administrative");
            this.treeProducts = new System.Windows.Forms.TreeView();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeProducts
            // 
            this.treeProducts.Location = new System.Drawing.Point(9, 12);
            this.treeProducts.Name = "treeProducts";
            FuelsNode.Name = "Fuels";
            FuelsNode.Text = "Fuels";
            autoNode.Name = "Auto";
            autoNode.Text = "Auto Products / Services";
            aviationFuelsNode.Name = "AviationFuels";
            aviationFuelsNode.Text = "Aviation Fuels";
            aviationNode.Name = "Aviation";
            aviationNode.Text = "Aviation Products / Services";
            marineNode.Name = "Marine";
            marineNode.Text = "Marine Products / Services";
            otherFuelsNode.Name = "OtherFuels";
            otherFuelsNode.Text = "Other Fuels";
            merchandiseNode.Name = "Merchandise";
            merchandiseNode.Text = "Merchandise";
            negativeNode.Name = "Negative";
            negativeNode.Text = "Negative Transactions";
            administrativeNode.Name = "Administrative";
            administrativeNode.Text = "Administrative";
            this.treeProducts.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            FuelsNode,
            autoNode,
            aviationFuelsNode,
            aviationNode,
            marineNode,
            otherFuelsNode,
            merchandiseNode,
            negativeNode,
            administrativeNode});
            this.treeProducts.Size = new System.Drawing.Size(313, 207);
            this.treeProducts.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Location = new System.Drawing.Point(160, 225);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(162, 29);
            this.panelButtons.TabIndex = 1;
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
            // DefaultFCProductCodeDlg
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(334, 266);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.treeProducts);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DefaultFCProductCodeDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Default Fleet Card Product Code";
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
