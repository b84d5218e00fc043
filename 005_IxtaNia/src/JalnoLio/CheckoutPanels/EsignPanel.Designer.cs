namespace IxtaNia.JalnoLio.CheckoutPanels
{
    partial class EsignPanel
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
            this.lblAgree = new System.Windows.Forms.Label();
            this.panelTermsAgreement = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonYes = new System.Windows.Forms.RadioButton();
            this.radioButtonNo = new System.Windows.Forms.RadioButton();
            this.txtEsign = new System.Windows.Forms.RichTextBox();
            this.lblWaiting = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelTermsAgreement.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.lblAgree, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelTermsAgreement, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtEsign, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 19F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(280, 209);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // lblAgree
            // 
            this.lblAgree.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAgree.AutoSize = true;
            this.lblAgree.Location = new System.Drawing.Point(3, 166);
            this.lblAgree.Name = "lblAgree";
            this.lblAgree.Size = new System.Drawing.Size(261, 13);
            this.lblAgree.TabIndex = 2;
            this.lblAgree.Text = "Does the customer consent to the E-Sign Agreement?";
            // 
            // panelTermsAgreement
            // 
            this.panelTermsAgreement.AutoSize = true;
            this.panelTermsAgreement.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelTermsAgreement.Controls.Add(this.radioButtonYes);
            this.panelTermsAgreement.Controls.Add(this.radioButtonNo);
            this.panelTermsAgreement.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTermsAgreement.Location = new System.Drawing.Point(3, 185);
            this.panelTermsAgreement.Name = "panelTermsAgreement";
            this.panelTermsAgreement.Size = new System.Drawing.Size(274, 21);
            this.panelTermsAgreement.TabIndex = 21;
            // 
            // radioButtonYes
            // 
            this.radioButtonYes.AutoSize = true;
            this.radioButtonYes.Location = new System.Drawing.Point(3, 3);
            this.radioButtonYes.Name = "radioButtonYes";
            this.radioButtonYes.Size = new System.Drawing.Size(43, 17);
            this.radioButtonYes.TabIndex = 0;
            this.radioButtonYes.Text = "Yes";
            this.radioButtonYes.UseVisualStyleBackColor = true;
            this.radioButtonYes.CheckedChanged += new System.EventHandler(this.radioButtonYes_CheckedChanged);
            // 
            // radioButtonNo
            // 
            this.radioButtonNo.AutoSize = true;
            this.radioButtonNo.Location = new System.Drawing.Point(52, 3);
            this.radioButtonNo.Name = "radioButtonNo";
            this.radioButtonNo.Size = new System.Drawing.Size(39, 17);
            this.radioButtonNo.TabIndex = 1;
            this.radioButtonNo.Text = "No";
            this.radioButtonNo.UseVisualStyleBackColor = true;
            this.radioButtonNo.CheckedChanged += new System.EventHandler(this.radioButtonNo_CheckedChanged);
            // 
            // txtEsign
            // 
            this.txtEsign.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtEsign.Location = new System.Drawing.Point(3, 3);
            this.txtEsign.Name = "txtEsign";
            this.txtEsign.Size = new System.Drawing.Size(274, 157);
            this.txtEsign.TabIndex = 0;
            this.txtEsign.Text = "";
            // 
            // lblWaiting
            // 
            this.lblWaiting.AutoSize = true;
            this.lblWaiting.Location = new System.Drawing.Point(33, 20);
            this.lblWaiting.Name = "lblWaiting";
            this.lblWaiting.Size = new System.Drawing.Size(211, 52);
            this.lblWaiting.TabIndex = 1;
            this.lblWaiting.Text = "The E-Sign Agreement has been presented\r\non the terminal.\r\n\r\nWaiting for customer input...";
            // 
            // EsignPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.lblWaiting);
            this.Name = "EsignPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelTermsAgreement.ResumeLayout(false);
            this.panelTermsAgreement.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.RichTextBox txtEsign;
        private System.Windows.Forms.FlowLayoutPanel panelTermsAgreement;
        private System.Windows.Forms.RadioButton radioButtonYes;
        private System.Windows.Forms.RadioButton radioButtonNo;
        private System.Windows.Forms.Label lblAgree;
        private System.Windows.Forms.Label lblWaiting;
    }
}
