namespace IxtaNia.CreditFacility.CreditAppPanels
{
    partial class SynchronyPaperlessTermsGivenPanel
    {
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
            this.components = new System.ComponentModel.Container();
            this.grpTermsGiven = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.tableSteps = new System.Windows.Forms.TableLayoutPanel();
            this.btnSendVerificationCode = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPrintCode = new System.Windows.Forms.TextBox();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.btnEmailDocs = new System.Windows.Forms.Button();
            this.btnEmailPrintDocs = new System.Windows.Forms.Button();
            this.btnPrintDocs = new System.Windows.Forms.Button();
            this.lblTerms = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpTermsGiven.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpTermsGiven
            // 
            this.grpTermsGiven.Controls.Add(this.flowLayoutPanel1);
            this.grpTermsGiven.Location = new System.Drawing.Point(4, 4);
            this.grpTermsGiven.Margin = new System.Windows.Forms.Padding(4);
            this.grpTermsGiven.Name = "grpTermsGiven";
            this.grpTermsGiven.Padding = new System.Windows.Forms.Padding(4);
            this.grpTermsGiven.Size = new System.Drawing.Size(747, 474);
            this.grpTermsGiven.TabIndex = 11;
            this.grpTermsGiven.TabStop = false;
            this.grpTermsGiven.Text = "Synchrony Terms";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tableSteps);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(8, 23);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(735, 297);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // tableSteps
            // 
            this.tableSteps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableSteps.ColumnCount = 1;
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableSteps.Controls.Add(this.btnSendVerificationCode, 0, 7);
            this.tableSteps.Controls.Add(this.label1, 0, 0);
            this.tableSteps.Controls.Add(this.txtPrintCode, 0, 6);
            this.tableSteps.Controls.Add(this.lblStep3, 0, 1);
            this.tableSteps.Controls.Add(this.btnEmailDocs, 0, 2);
            this.tableSteps.Controls.Add(this.btnEmailPrintDocs, 0, 4);
            this.tableSteps.Controls.Add(this.btnPrintDocs, 0, 3);
            this.tableSteps.Controls.Add(this.lblTerms, 0, 5);
            this.tableSteps.Location = new System.Drawing.Point(4, 4);
            this.tableSteps.Margin = new System.Windows.Forms.Padding(4);
            this.tableSteps.Name = "tableSteps";
            this.tableSteps.RowCount = 8;
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableSteps.Size = new System.Drawing.Size(727, 289);
            this.tableSteps.TabIndex = 9;
            // 
            // btnSendVerificationCode
            // 
            this.btnSendVerificationCode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSendVerificationCode.Location = new System.Drawing.Point(282, 238);
            this.btnSendVerificationCode.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendVerificationCode.Name = "btnSendVerificationCode";
            this.btnSendVerificationCode.Size = new System.Drawing.Size(163, 28);
            this.btnSendVerificationCode.TabIndex = 17;
            this.btnSendVerificationCode.Text = "Verify";
            this.btnSendVerificationCode.UseVisualStyleBackColor = true;
            this.btnSendVerificationCode.Click += new System.EventHandler(this.BtnSendVerificationCode_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(473, 17);
            this.label1.TabIndex = 16;
            this.label1.Text = "After customer selects options from terminal enter the code and click next.";
            // 
            // txtPrintCode
            // 
            this.txtPrintCode.AccessibleName = "Verification Code";
            this.txtPrintCode.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtPrintCode.Location = new System.Drawing.Point(297, 200);
            this.txtPrintCode.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrintCode.MaxLength = 6;
            this.txtPrintCode.Name = "txtPrintCode";
            this.txtPrintCode.Size = new System.Drawing.Size(132, 22);
            this.txtPrintCode.TabIndex = 15;
            this.txtPrintCode.Text = "Enter Code Here";
            this.txtPrintCode.Click += new System.EventHandler(this.TxtPrintCode_Click);
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(4, 25);
            this.lblStep3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(415, 17);
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "Options can be selected manually if the terminal is not an option.";
            // 
            // btnEmailDocs
            // 
            this.btnEmailDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEmailDocs.Location = new System.Drawing.Point(279, 46);
            this.btnEmailDocs.Margin = new System.Windows.Forms.Padding(4);
            this.btnEmailDocs.Name = "btnEmailDocs";
            this.btnEmailDocs.Size = new System.Drawing.Size(169, 29);
            this.btnEmailDocs.TabIndex = 11;
            this.btnEmailDocs.Text = "Email Terms";
            this.btnEmailDocs.UseVisualStyleBackColor = true;
            this.btnEmailDocs.Click += new System.EventHandler(this.btnEmailDocs_Click);
            // 
            // btnEmailPrintDocs
            // 
            this.btnEmailPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnEmailPrintDocs.Location = new System.Drawing.Point(282, 120);
            this.btnEmailPrintDocs.Margin = new System.Windows.Forms.Padding(4);
            this.btnEmailPrintDocs.Name = "btnEmailPrintDocs";
            this.btnEmailPrintDocs.Size = new System.Drawing.Size(163, 28);
            this.btnEmailPrintDocs.TabIndex = 13;
            this.btnEmailPrintDocs.Text = "Email and Print Terms";
            this.btnEmailPrintDocs.UseVisualStyleBackColor = true;
            this.btnEmailPrintDocs.Click += new System.EventHandler(this.btnEmailPrintDocs_Click);
            // 
            // btnPrintDocs
            // 
            this.btnPrintDocs.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPrintDocs.Location = new System.Drawing.Point(282, 83);
            this.btnPrintDocs.Margin = new System.Windows.Forms.Padding(4);
            this.btnPrintDocs.Name = "btnPrintDocs";
            this.btnPrintDocs.Size = new System.Drawing.Size(163, 28);
            this.btnPrintDocs.TabIndex = 12;
            this.btnPrintDocs.Text = "Print Terms";
            this.btnPrintDocs.UseVisualStyleBackColor = true;
            this.btnPrintDocs.Click += new System.EventHandler(this.btnPrintDocs_Click);
            // 
            // lblTerms
            // 
            this.lblTerms.Location = new System.Drawing.Point(4, 157);
            this.lblTerms.Margin = new System.Windows.Forms.Padding(4);
            this.lblTerms.Name = "lblTerms";
            this.lblTerms.Size = new System.Drawing.Size(377, 35);
            this.lblTerms.TabIndex = 14;
            this.lblTerms.Text = "On the last page of the Terms and Conditions you can find a four-digit verificatio" +
    "n code.";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SynchronyPaperlessTermsGivenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTermsGiven);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SynchronyPaperlessTermsGivenPanel";
            this.Size = new System.Drawing.Size(755, 482);
            this.grpTermsGiven.ResumeLayout(false);
            this.grpTermsGiven.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.tableSteps.ResumeLayout(false);
            this.tableSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Initialize component no display
        /// </summary>
        void InitializeComponentNoTelium()
        {
            this.components = new System.ComponentModel.Container();

            this.tableSteps = new System.Windows.Forms.TableLayoutPanel();
            this.chkTerms = new System.Windows.Forms.CheckBox();
            this.lblStep1Instr = new System.Windows.Forms.Label();
            this.lblStep2 = new System.Windows.Forms.Label();
            this.lblStep3 = new System.Windows.Forms.Label();
            this.lblStep2Instr = new System.Windows.Forms.Label();
            this.lblStep3Instr = new System.Windows.Forms.Label();
            this.lblStep1 = new System.Windows.Forms.Label();
            this.picTerms = new System.Windows.Forms.PictureBox();
            this.grpTermsGiven = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableSteps.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTerms)).BeginInit();
            this.grpTermsGiven.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableSteps
            // 
            this.tableSteps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableSteps.ColumnCount = 2;
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableSteps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableSteps.Controls.Add(this.chkTerms, 0, 3);
            this.tableSteps.Controls.Add(this.lblStep1Instr, 1, 0);
            this.tableSteps.Controls.Add(this.lblStep2, 0, 1);
            this.tableSteps.Controls.Add(this.lblStep3, 0, 2);
            this.tableSteps.Controls.Add(this.lblStep2Instr, 1, 1);
            this.tableSteps.Controls.Add(this.lblStep3Instr, 1, 2);
            this.tableSteps.Controls.Add(this.lblStep1, 0, 0);
            this.tableSteps.Location = new System.Drawing.Point(3, 44);
            this.tableSteps.Name = "tableSteps";
            this.tableSteps.RowCount = 4;
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableSteps.Size = new System.Drawing.Size(266, 270);
            this.tableSteps.TabIndex = 9;
            // 
            // chkTerms
            // 
            this.chkTerms.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this.tableSteps.SetColumnSpan(this.chkTerms, 2);
            this.chkTerms.Location = new System.Drawing.Point(3, 172);
            this.chkTerms.Margin = new System.Windows.Forms.Padding(3, 6, 15, 3);
            this.chkTerms.Name = "chkTerms";
            this.chkTerms.Size = new System.Drawing.Size(248, 34);
            this.chkTerms.TabIndex = 0;
            this.chkTerms.Text = "Credit Terms & Conditions document given to customer.";
            this.chkTerms.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.chkTerms.UseMnemonic = false;
            this.chkTerms.UseVisualStyleBackColor = true;
            // 
            // lblStep1Instr
            // 
            this.lblStep1Instr.AutoSize = true;
            this.lblStep1Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep1Instr.Location = new System.Drawing.Point(53, 0);
            this.lblStep1Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep1Instr.Name = "lblStep1Instr";
            this.lblStep1Instr.Size = new System.Drawing.Size(210, 39);
            this.lblStep1Instr.TabIndex = 1;
            this.lblStep1Instr.Text = "Provide a hardcopy Credit Application plus Terms & Conditions document to the cust" +
    "omer.";
            this.lblStep1Instr.UseMnemonic = false;
            // 
            // lblStep2
            // 
            this.lblStep2.AutoSize = true;
            this.lblStep2.Location = new System.Drawing.Point(3, 51);
            this.lblStep2.Name = "lblStep2";
            this.lblStep2.Size = new System.Drawing.Size(41, 13);
            this.lblStep2.TabIndex = 2;
            this.lblStep2.Text = "Step 2:";
            // 
            // lblStep3
            // 
            this.lblStep3.AutoSize = true;
            this.lblStep3.Location = new System.Drawing.Point(3, 102);
            this.lblStep3.Name = "lblStep3";
            this.lblStep3.Size = new System.Drawing.Size(41, 13);
            this.lblStep3.TabIndex = 4;
            this.lblStep3.Text = "Step 3:";
            // 
            // lblStep2Instr
            // 
            this.lblStep2Instr.AutoSize = true;
            this.lblStep2Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep2Instr.Location = new System.Drawing.Point(53, 51);
            this.lblStep2Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep2Instr.Name = "lblStep2Instr";
            this.lblStep2Instr.Size = new System.Drawing.Size(210, 39);
            this.lblStep2Instr.TabIndex = 3;
            this.lblStep2Instr.Text = "Customer fills out and signs the Credit Application.  Customer retains the Terms " +
    "& Conditions.";
            this.lblStep2Instr.UseMnemonic = false;
            // 
            // lblStep3Instr
            // 
            this.lblStep3Instr.AutoSize = true;
            this.lblStep3Instr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblStep3Instr.Location = new System.Drawing.Point(53, 102);
            this.lblStep3Instr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 12);
            this.lblStep3Instr.Name = "lblStep3Instr";
            this.lblStep3Instr.Size = new System.Drawing.Size(210, 52);
            this.lblStep3Instr.TabIndex = 5;
            this.lblStep3Instr.Text = "Customer returns to you the completed and signed Credit Application so you can in" +
    "put the information into the system for a decision.";
            this.lblStep3Instr.UseMnemonic = false;
            // 
            // lblStep1
            // 
            this.lblStep1.AutoSize = true;
            this.lblStep1.Location = new System.Drawing.Point(3, 0);
            this.lblStep1.Name = "lblStep1";
            this.lblStep1.Size = new System.Drawing.Size(41, 13);
            this.lblStep1.TabIndex = 0;
            this.lblStep1.Text = "Step 1:";
            // 
            // picTerms
            // 
            this.picTerms.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.picTerms.Image = global::IxtaNia.Properties.Resources.NorleTra_Terms;
            this.picTerms.Location = new System.Drawing.Point(275, 3);
            this.picTerms.Name = "picTerms";
            this.picTerms.Size = new System.Drawing.Size(270, 353);
            this.picTerms.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTerms.TabIndex = 10;
            this.picTerms.TabStop = false;
            // 
            // grpTermsGiven
            // 
            this.grpTermsGiven.Controls.Add(this.flowLayoutPanel1);
            this.grpTermsGiven.Location = new System.Drawing.Point(3, 3);
            this.grpTermsGiven.Name = "grpTermsGiven";
            this.grpTermsGiven.Size = new System.Drawing.Size(560, 385);
            this.grpTermsGiven.TabIndex = 11;
            this.grpTermsGiven.TabStop = false;
            this.grpTermsGiven.Text = "Synchrony Terms";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.tableSteps);
            this.flowLayoutPanel1.Controls.Add(this.picTerms);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(6, 19);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(548, 359);
            this.flowLayoutPanel1.TabIndex = 0;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // SynchronyTermsGivenPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpTermsGiven);
            this.Name = "SynchronyTermsGivenPanel";
            this.Size = new System.Drawing.Size(566, 392);
            this.tableSteps.ResumeLayout(false);
            this.tableSteps.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTerms)).EndInit();
            this.grpTermsGiven.ResumeLayout(false);
            this.grpTermsGiven.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox grpTermsGiven;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TableLayoutPanel tableSteps;
        private System.Windows.Forms.TextBox txtPrintCode;
        private System.Windows.Forms.Label lblStep3;
        private System.Windows.Forms.Button btnEmailDocs;
        private System.Windows.Forms.Button btnEmailPrintDocs;
        private System.Windows.Forms.Button btnPrintDocs;
        private System.Windows.Forms.Label lblTerms;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSendVerificationCode;
        private System.Windows.Forms.TextBox verifyBox;
        private System.Windows.Forms.Button email;
        private System.Windows.Forms.Button print;
        private System.Windows.Forms.Button emailAndPrint;
        private System.Windows.Forms.Label textLabel3;
        private System.Windows.Forms.Label textLabel4;
        private System.Windows.Forms.Button verify;
        private System.Windows.Forms.Label lblStep1;
        private System.Windows.Forms.CheckBox chkTerms;
        private System.Windows.Forms.Label lblStep1Instr;
        private System.Windows.Forms.Label lblStep2;
        private System.Windows.Forms.Label lblStep2Instr;
        private System.Windows.Forms.Label lblStep3Instr;
        private System.Windows.Forms.PictureBox picTerms;
    }
}
