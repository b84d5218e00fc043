namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class QUASADEXTermsPanel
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QUASADEXTermsPanel));
            this.tableConfirmations = new System.Windows.Forms.TableLayoutPanel();
            this.chkReceiveTerms = new System.Windows.Forms.CheckBox();
            this.chkCreditAuth = new System.Windows.Forms.CheckBox();
            this.grpTerms = new System.Windows.Forms.GroupBox();
            this.tableConfirmations.SuspendLayout();
            this.grpTerms.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableConfirmations
            // 
            this.tableConfirmations.ColumnCount = 1;
            this.tableConfirmations.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableConfirmations.Controls.Add(this.chkReceiveTerms, 0, 0);
            this.tableConfirmations.Controls.Add(this.chkCreditAuth, 0, 1);
            this.tableConfirmations.Location = new System.Drawing.Point(6, 19);
            this.tableConfirmations.Name = "tableConfirmations";
            this.tableConfirmations.RowCount = 2;
            this.tableConfirmations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableConfirmations.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableConfirmations.Size = new System.Drawing.Size(500, 166);
            this.tableConfirmations.TabIndex = 5;
            // 
            // chkReceiveTerms
            // 
            this.chkReceiveTerms.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkReceiveTerms.Location = new System.Drawing.Point(3, 3);
            this.chkReceiveTerms.Name = "chkReceiveTerms";
            this.chkReceiveTerms.Size = new System.Drawing.Size(489, 74);
            this.chkReceiveTerms.TabIndex = 7;
            this.chkReceiveTerms.Text = resources.GetString("chkReceiveTerms.Text");
            this.chkReceiveTerms.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkReceiveTerms.UseVisualStyleBackColor = true;
            // 
            // chkCreditAuth
            // 
            this.chkCreditAuth.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCreditAuth.Location = new System.Drawing.Point(3, 86);
            this.chkCreditAuth.Name = "chkCreditAuth";
            this.chkCreditAuth.Size = new System.Drawing.Size(489, 77);
            this.chkCreditAuth.TabIndex = 8;
            this.chkCreditAuth.Text = resources.GetString("chkCreditAuth.Text");
            this.chkCreditAuth.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkCreditAuth.UseVisualStyleBackColor = true;
            // 
            // grpTerms
            // 
            this.grpTerms.Controls.Add(this.tableConfirmations);
            this.grpTerms.Location = new System.Drawing.Point(3, 3);
            this.grpTerms.Name = "grpTerms";
            this.grpTerms.Size = new System.Drawing.Size(554, 193);
            this.grpTerms.TabIndex = 6;
            this.grpTerms.TabStop = false;
            this.grpTerms.Text = "Terms";
            // 
            // QUASADEXTermsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTerms);
            this.Name = "QUASADEXTermsPanel";
            this.Size = new System.Drawing.Size(564, 202);
            this.tableConfirmations.ResumeLayout(false);
            this.grpTerms.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TableLayoutPanel tableConfirmations;
        private System.Windows.Forms.CheckBox chkCreditAuth;
        private System.Windows.Forms.GroupBox grpTerms;
        private System.Windows.Forms.CheckBox chkReceiveTerms;
    }
}
