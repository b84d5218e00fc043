namespace IxtaNia.Axiom.Enrollment {
    partial class EnrollmentPrompt {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.lblEnrollmentPrompt = new System.Windows.Forms.Label();
            this.picQuestion = new System.Windows.Forms.PictureBox();
            this.panelEnrollment = new System.Windows.Forms.FlowLayoutPanel();
            this.btnNo = new System.Windows.Forms.Button();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.panelButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnViewBrochure = new System.Windows.Forms.Button();
            this.btnYes = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).BeginInit();
            this.panelEnrollment.SuspendLayout();
            this.tableForm.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEnrollmentPrompt
            // 
            this.lblEnrollmentPrompt.AutoSize = true;
            this.lblEnrollmentPrompt.Location = new System.Drawing.Point(3, 3);
            this.lblEnrollmentPrompt.Margin = new System.Windows.Forms.Padding(3);
            this.lblEnrollmentPrompt.Name = "lblEnrollmentPrompt";
            this.lblEnrollmentPrompt.Size = new System.Drawing.Size(302, 26);
            this.lblEnrollmentPrompt.TabIndex = 0;
            this.lblEnrollmentPrompt.Text = "Would the customer like to enroll in the misaRo Tread Loyalty program?";
            // 
            // picQuestion
            // 
            this.picQuestion.Location = new System.Drawing.Point(15, 15);
            this.picQuestion.Name = "picQuestion";
            this.picQuestion.Size = new System.Drawing.Size(32, 32);
            this.picQuestion.TabIndex = 1;
            this.picQuestion.TabStop = false;
            // 
            // panelEnrollment
            // 
            this.panelEnrollment.Controls.Add(this.lblEnrollmentPrompt);
            this.panelEnrollment.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEnrollment.Location = new System.Drawing.Point(53, 15);
            this.panelEnrollment.Name = "panelEnrollment";
            this.panelEnrollment.Size = new System.Drawing.Size(312, 32);
            this.panelEnrollment.TabIndex = 0;
            this.panelEnrollment.WrapContents = false;
            // 
            // btnNo
            // 
            this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btnNo.Location = new System.Drawing.Point(202, 3);
            this.btnNo.Name = "btnNo";
            this.btnNo.Size = new System.Drawing.Size(75, 23);
            this.btnNo.TabIndex = 2;
            this.btnNo.Text = "No";
            this.btnNo.UseVisualStyleBackColor = true;
            // 
            // tableForm
            // 
            this.tableForm.BackColor = System.Drawing.SystemColors.Window;
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.picQuestion, 0, 0);
            this.tableForm.Controls.Add(this.panelEnrollment, 1, 0);
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Margin = new System.Windows.Forms.Padding(0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 1;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Size = new System.Drawing.Size(380, 63);
            this.tableForm.TabIndex = 2;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnViewBrochure);
            this.panelButtons.Controls.Add(this.btnYes);
            this.panelButtons.Controls.Add(this.btnNo);
            this.panelButtons.Location = new System.Drawing.Point(89, 69);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(280, 29);
            this.panelButtons.TabIndex = 3;
            // 
            // btnViewBrochure
            // 
            this.btnViewBrochure.Location = new System.Drawing.Point(3, 3);
            this.btnViewBrochure.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.btnViewBrochure.Name = "btnViewBrochure";
            this.btnViewBrochure.Size = new System.Drawing.Size(90, 23);
            this.btnViewBrochure.TabIndex = 3;
            this.btnViewBrochure.Text = "View Brochure";
            this.btnViewBrochure.UseVisualStyleBackColor = true;
            this.btnViewBrochure.Click += new System.EventHandler(this.btnViewBrochure_Click);
            // 
            // btnYes
            // 
            this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnYes.Location = new System.Drawing.Point(121, 3);
            this.btnYes.Name = "btnYes";
            this.btnYes.Size = new System.Drawing.Size(75, 23);
            this.btnYes.TabIndex = 1;
            this.btnYes.Text = "Yes";
            this.btnYes.UseVisualStyleBackColor = true;
            // 
            // EnrollmentPrompt
            // 
            this.AcceptButton = this.btnYes;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnNo;
            this.ClientSize = new System.Drawing.Size(381, 107);
            this.Controls.Add(this.panelButtons);
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnrollmentPrompt";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Tread Loyalty";
            ((System.ComponentModel.ISupportInitialize)(this.picQuestion)).EndInit();
            this.panelEnrollment.ResumeLayout(false);
            this.panelEnrollment.PerformLayout();
            this.tableForm.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblEnrollmentPrompt;
        private System.Windows.Forms.PictureBox picQuestion;
        private System.Windows.Forms.FlowLayoutPanel panelEnrollment;
        private System.Windows.Forms.Button btnNo;
        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.FlowLayoutPanel panelButtons;
        private System.Windows.Forms.Button btnYes;
        private System.Windows.Forms.Button btnViewBrochure;
    }
}
