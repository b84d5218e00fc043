namespace IxtaNia.Axiom.Enrollment.Panels {
    partial class ContactNamePanel {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.tableName = new System.Windows.Forms.TableLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpName.SuspendLayout();
            this.tableName.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpName
            // 
            this.grpName.Controls.Add(this.tableName);
            this.grpName.Location = new System.Drawing.Point(3, 3);
            this.grpName.Name = "grpName";
            this.grpName.Size = new System.Drawing.Size(294, 80);
            this.grpName.TabIndex = 0;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name*";
            // 
            // tableName
            // 
            this.tableName.ColumnCount = 2;
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.tableName.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableName.Controls.Add(this.lblFirstName, 0, 0);
            this.tableName.Controls.Add(this.txtFirstName, 1, 0);
            this.tableName.Controls.Add(this.lblLastName, 0, 1);
            this.tableName.Controls.Add(this.txtLastName, 1, 1);
            this.tableName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableName.Location = new System.Drawing.Point(3, 16);
            this.tableName.Name = "tableName";
            this.tableName.RowCount = 2;
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableName.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableName.Size = new System.Drawing.Size(288, 61);
            this.tableName.TabIndex = 0;
            // 
            // lblFirstName
            // 
            this.lblFirstName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First Name:*";
            // 
            // txtFirstName
            // 
            this.txtFirstName.MaxLength = 64;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(180, 20);
            this.txtFirstName.TabIndex = 1;
            this.txtFirstName.Validating += new System.ComponentModel.CancelEventHandler(this.txtFirstName_Validating);
            // 
            // lblLastName
            // 
            this.lblLastName.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblLastName.AutoSize = true;
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.TabIndex = 2;
            this.lblLastName.Text = "Last Name:*";
            // 
            // txtLastName
            // 
            this.txtLastName.MaxLength = 64;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(180, 20);
            this.txtLastName.TabIndex = 3;
            this.txtLastName.Validating += new System.ComponentModel.CancelEventHandler(this.txtLastName_Validating);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // ContactNamePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpName);
            this.Name = "ContactNamePanel";
            this.Size = new System.Drawing.Size(300, 156);
            this.grpName.ResumeLayout(false);
            this.tableName.ResumeLayout(false);
            this.tableName.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox grpName;
        private System.Windows.Forms.TableLayoutPanel tableName;
        private System.Windows.Forms.Label lblFirstName;
        private System.Windows.Forms.TextBox txtFirstName;
        private System.Windows.Forms.Label lblLastName;
        private System.Windows.Forms.TextBox txtLastName;
        private System.Windows.Forms.ErrorProvider errors;
    }
}
