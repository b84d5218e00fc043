namespace IxtaNia.Axiom.Enrollment.Panels
{
    partial class VehiclePanel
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
            this.components = new System.ComponentModel.Container();
            this.grpVehicle = new System.Windows.Forms.GroupBox();
            this.tableVehicle = new System.Windows.Forms.TableLayoutPanel();
            this.txtVin = new System.Windows.Forms.TextBox();
            this.lblVin = new System.Windows.Forms.Label();
            this.lblOdometer = new System.Windows.Forms.Label();
            this.txtOdometer = new System.Windows.Forms.TextBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpVehicle.SuspendLayout();
            this.tableVehicle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpVehicle
            // 
            this.grpVehicle.Controls.Add(this.tableVehicle);
            this.grpVehicle.Location = new System.Drawing.Point(3, 3);
            this.grpVehicle.Name = "grpVehicle";
            this.grpVehicle.Size = new System.Drawing.Size(294, 72);
            this.grpVehicle.TabIndex = 4;
            this.grpVehicle.TabStop = false;
            this.grpVehicle.Text = "Vehicle";
            // 
            // tableVehicle
            // 
            this.tableVehicle.ColumnCount = 2;
            this.tableVehicle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 96F));
            this.tableVehicle.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableVehicle.Controls.Add(this.txtVin, 1, 0);
            this.tableVehicle.Controls.Add(this.lblVin, 0, 0);
            this.tableVehicle.Controls.Add(this.lblOdometer, 0, 1);
            this.tableVehicle.Controls.Add(this.txtOdometer, 1, 1);
            this.tableVehicle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableVehicle.Location = new System.Drawing.Point(3, 16);
            this.tableVehicle.Name = "tableVehicle";
            this.tableVehicle.RowCount = 2;
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableVehicle.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableVehicle.Size = new System.Drawing.Size(288, 53);
            this.tableVehicle.TabIndex = 0;
            // 
            // txtVin
            // 
            this.txtVin.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtVin.Location = new System.Drawing.Point(99, 3);
            this.txtVin.MaxLength = 17;
            this.txtVin.Name = "txtVin";
            this.txtVin.Size = new System.Drawing.Size(140, 20);
            this.txtVin.TabIndex = 1;
            this.txtVin.Validating += new System.ComponentModel.CancelEventHandler(this.txtVin_Validating);
            // 
            // lblVin
            // 
            this.lblVin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblVin.AutoSize = true;
            this.lblVin.Location = new System.Drawing.Point(3, 8);
            this.lblVin.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblVin.Name = "lblVin";
            this.lblVin.Size = new System.Drawing.Size(32, 13);
            this.lblVin.TabIndex = 0;
            this.lblVin.Text = "VIN:*";
            // 
            // lblOdometer
            // 
            this.lblOdometer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.lblOdometer.AutoSize = true;
            this.lblOdometer.Location = new System.Drawing.Point(3, 34);
            this.lblOdometer.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.lblOdometer.Name = "lblOdometer";
            this.lblOdometer.Size = new System.Drawing.Size(60, 13);
            this.lblOdometer.TabIndex = 2;
            this.lblOdometer.Text = "Odometer:*";
            // 
            // txtOdometer
            // 
            this.txtOdometer.Location = new System.Drawing.Point(99, 29);
            this.txtOdometer.MaxLength = 12;
            this.txtOdometer.Name = "txtOdometer";
            this.txtOdometer.Size = new System.Drawing.Size(100, 20);
            this.txtOdometer.TabIndex = 3;
            this.txtOdometer.Validating += new System.ComponentModel.CancelEventHandler(this.txtOdometer_Validating);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // VehiclePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpVehicle);
            this.Name = "VehiclePanel";
            this.Size = new System.Drawing.Size(300, 156);
            this.grpVehicle.ResumeLayout(false);
            this.tableVehicle.ResumeLayout(false);
            this.tableVehicle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpVehicle;
        private System.Windows.Forms.TableLayoutPanel tableVehicle;
        private System.Windows.Forms.TextBox txtVin;
        private System.Windows.Forms.Label lblVin;
        private System.Windows.Forms.Label lblOdometer;
        private System.Windows.Forms.TextBox txtOdometer;
        private System.Windows.Forms.ErrorProvider errors;
    }
}
