namespace IxtaNia.Axiom.Enrollment.Panels {
    partial class ContactInfoPanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpContact = new System.Windows.Forms.GroupBox();
            this.tableContact = new System.Windows.Forms.TableLayoutPanel();
            this.lblPhone = new System.Windows.Forms.Label();
            this.txtPhone = new System.Windows.Forms.TextBox();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpContact.SuspendLayout();
            this.tableContact.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpContact
            // 
            this.grpContact.Controls.Add(this.tableContact);
            this.grpContact.Location = new System.Drawing.Point(3, 3);
            this.grpContact.Name = "grpContact";
            this.grpContact.Size = new System.Drawing.Size(294, 80);
            this.grpContact.TabIndex = 0;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // tableContact
            // 
            this.tableContact.ColumnCount = 2;
            this.tableContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableContact.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableContact.Controls.Add(this.lblPhone, 0, 0);
            this.tableContact.Controls.Add(this.txtPhone, 1, 0);
            this.tableContact.Controls.Add(this.lblEmail, 0, 1);
            this.tableContact.Controls.Add(this.txtEmail, 1, 1);
            this.tableContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableContact.Location = new System.Drawing.Point(3, 16);
            this.tableContact.Name = "tableContact";
            this.tableContact.RowCount = 2;
            this.tableContact.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableContact.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableContact.Size = new System.Drawing.Size(288, 61);
            this.tableContact.TabIndex = 0;
            // 
            // lblPhone
            // 
            this.lblPhone.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblPhone.AutoSize = true;
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.TabIndex = 0;
            this.lblPhone.Text = "Phone:*";
            // 
            // txtPhone
            // 
            this.txtPhone.MaxLength = 16;
            this.txtPhone.Name = "txtPhone";
            this.txtPhone.Size = new System.Drawing.Size(180, 20);
            this.txtPhone.TabIndex = 1;
            this.txtPhone.Validating += new System.ComponentModel.CancelEventHandler(this.txtPhone_Validating);
            // 
            // lblEmail
            // 
            this.lblEmail.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblEmail.AutoSize = true;
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.TabIndex = 2;
            this.lblEmail.Text = "Email:";
            // 
            // txtEmail
            // 
            this.txtEmail.MaxLength = 128;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(180, 20);
            this.txtEmail.TabIndex = 3;
            this.txtEmail.Validating += new System.ComponentModel.CancelEventHandler(this.txtEmail_Validating);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // ContactInfoPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpContact);
            this.Name = "ContactInfoPanel";
            this.Size = new System.Drawing.Size(300, 156);
            this.grpContact.ResumeLayout(false);
            this.tableContact.ResumeLayout(false);
            this.tableContact.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpContact;
        private System.Windows.Forms.TableLayoutPanel tableContact;
        private System.Windows.Forms.Label lblPhone;
        private System.Windows.Forms.TextBox txtPhone;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.TextBox txtEmail;
        private System.Windows.Forms.ErrorProvider errors;
    }
}
