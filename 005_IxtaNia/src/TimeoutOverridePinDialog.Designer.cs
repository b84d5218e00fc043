namespace IxtaNia
{
    partial class TimeoutOverridePinDialog
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableForm;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblPrompt;
        private System.Windows.Forms.Label lblInstructions;
        private System.Windows.Forms.Label lblError;
        private System.Windows.Forms.FlowLayoutPanel flowPin;
        private System.Windows.Forms.Label lblPin;
        private System.Windows.Forms.TextBox txtPin;
        private System.Windows.Forms.Button btnSubmitPin;
        private System.Windows.Forms.Label lblTimeout;
        private System.Windows.Forms.FlowLayoutPanel flowButtons;
        private System.Windows.Forms.Button btnVoid;
        private System.Windows.Forms.Button btnRetry;
        private System.Windows.Forms.Button btnOverride;
        private System.Windows.Forms.Timer timerTimeout;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableForm = new System.Windows.Forms.TableLayoutPanel();
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblPrompt = new System.Windows.Forms.Label();
            this.lblInstructions = new System.Windows.Forms.Label();
            this.lblError = new System.Windows.Forms.Label();
            this.flowPin = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPin = new System.Windows.Forms.Label();
            this.txtPin = new System.Windows.Forms.TextBox();
            this.btnSubmitPin = new System.Windows.Forms.Button();
            this.lblTimeout = new System.Windows.Forms.Label();
            this.flowButtons = new System.Windows.Forms.FlowLayoutPanel();
            this.btnVoid = new System.Windows.Forms.Button();
            this.btnRetry = new System.Windows.Forms.Button();
            this.btnOverride = new System.Windows.Forms.Button();
            this.timerTimeout = new System.Windows.Forms.Timer(this.components);
            this.tableForm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.flowPin.SuspendLayout();
            this.flowButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableForm
            // 
            this.tableForm.ColumnCount = 2;
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tableForm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.Controls.Add(this.picIcon, 0, 0);
            this.tableForm.Controls.Add(this.lblPrompt, 1, 0);
            this.tableForm.Controls.Add(this.lblInstructions, 1, 1);
            this.tableForm.Controls.Add(this.lblError, 1, 2);
            this.tableForm.Controls.Add(this.flowPin, 1, 3);
            this.tableForm.Controls.Add(this.lblTimeout, 1, 4);
            this.tableForm.Controls.Add(this.flowButtons, 0, 5);
            this.tableForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableForm.Location = new System.Drawing.Point(0, 0);
            this.tableForm.Name = "tableForm";
            this.tableForm.Padding = new System.Windows.Forms.Padding(12);
            this.tableForm.RowCount = 6;
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableForm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableForm.Size = new System.Drawing.Size(384, 221);
            this.tableForm.TabIndex = 0;
            // 
            // picIcon
            // 
            this.picIcon.Image = global::IxtaNia.Properties.Resources.error;
            this.picIcon.Location = new System.Drawing.Point(15, 15);
            this.picIcon.Name = "picIcon";
            this.tableForm.SetRowSpan(this.picIcon, 2);
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picIcon.TabIndex = 0;
            this.picIcon.TabStop = false;
            // 
            // lblPrompt
            // 
            this.lblPrompt.AutoSize = true;
            this.lblPrompt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblPrompt.ForeColor = System.Drawing.Color.DarkRed;
            this.lblPrompt.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.lblPrompt.MaximumSize = new System.Drawing.Size(320, 0);
            this.lblPrompt.Name = "lblPrompt";
            this.lblPrompt.TabIndex = 1;
            this.lblPrompt.Text = "CVV Verification Failed";
            // 
            // lblInstructions
            // 
            this.lblInstructions.AutoSize = true;
            this.lblInstructions.MaximumSize = new System.Drawing.Size(320, 0);
            this.lblInstructions.Name = "lblInstructions";
            this.lblInstructions.TabIndex = 2;
            this.lblInstructions.Text = "The payment was approved but did not pass verification. Void it, void it and retry with another card, or keep it with a supervisor's override PIN.";
            // 
            // lblError
            // 
            this.lblError.AutoSize = true;
            this.lblError.ForeColor = System.Drawing.Color.Red;
            this.lblError.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.lblError.MaximumSize = new System.Drawing.Size(320, 0);
            this.lblError.Name = "lblError";
            this.lblError.TabIndex = 3;
            // 
            // flowPin
            // 
            this.flowPin.AutoSize = true;
            this.flowPin.Controls.Add(this.lblPin);
            this.flowPin.Controls.Add(this.txtPin);
            this.flowPin.Controls.Add(this.btnSubmitPin);
            this.flowPin.Margin = new System.Windows.Forms.Padding(0, 6, 0, 0);
            this.flowPin.Name = "flowPin";
            this.flowPin.TabIndex = 4;
            this.flowPin.WrapContents = false;
            // 
            // lblPin
            // 
            this.lblPin.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblPin.AutoSize = true;
            this.lblPin.Name = "lblPin";
            this.lblPin.TabIndex = 0;
            this.lblPin.Text = "Override PIN:";
            // 
            // txtPin
            // 
            this.txtPin.MaxLength = 32;
            this.txtPin.Name = "txtPin";
            this.txtPin.Size = new System.Drawing.Size(120, 20);
            this.txtPin.TabIndex = 1;
            this.txtPin.UseSystemPasswordChar = true;
            // 
            // btnSubmitPin
            // 
            this.btnSubmitPin.Name = "btnSubmitPin";
            this.btnSubmitPin.Size = new System.Drawing.Size(75, 23);
            this.btnSubmitPin.TabIndex = 2;
            this.btnSubmitPin.Text = "Submit";
            this.btnSubmitPin.UseVisualStyleBackColor = true;
            this.btnSubmitPin.Click += new System.EventHandler(this.btnSubmitPin_Click);
            // 
            // lblTimeout
            // 
            this.lblTimeout.AutoSize = true;
            this.lblTimeout.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblTimeout.Margin = new System.Windows.Forms.Padding(3, 9, 3, 0);
            this.lblTimeout.Name = "lblTimeout";
            this.lblTimeout.TabIndex = 5;
            // 
            // flowButtons
            // 
            this.tableForm.SetColumnSpan(this.flowButtons, 2);
            this.flowButtons.Controls.Add(this.btnOverride);
            this.flowButtons.Controls.Add(this.btnRetry);
            this.flowButtons.Controls.Add(this.btnVoid);
            this.flowButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowButtons.Margin = new System.Windows.Forms.Padding(0);
            this.flowButtons.Name = "flowButtons";
            this.flowButtons.TabIndex = 6;
            // 
            // btnVoid
            // 
            this.btnVoid.Name = "btnVoid";
            this.btnVoid.Size = new System.Drawing.Size(95, 23);
            this.btnVoid.TabIndex = 0;
            this.btnVoid.Text = "Void Payment";
            this.btnVoid.UseVisualStyleBackColor = true;
            this.btnVoid.Click += new System.EventHandler(this.btnVoid_Click);
            // 
            // btnRetry
            // 
            this.btnRetry.Name = "btnRetry";
            this.btnRetry.Size = new System.Drawing.Size(95, 23);
            this.btnRetry.TabIndex = 1;
            this.btnRetry.Text = "Retry Payment";
            this.btnRetry.UseVisualStyleBackColor = true;
            this.btnRetry.Click += new System.EventHandler(this.btnRetry_Click);
            // 
            // btnOverride
            // 
            this.btnOverride.Name = "btnOverride";
            this.btnOverride.Size = new System.Drawing.Size(95, 23);
            this.btnOverride.TabIndex = 2;
            this.btnOverride.Text = "Override";
            this.btnOverride.UseVisualStyleBackColor = true;
            this.btnOverride.Click += new System.EventHandler(this.btnOverride_Click);
            // 
            // timerTimeout
            // 
            this.timerTimeout.Interval = 1000;
            this.timerTimeout.Tick += new System.EventHandler(this.timerTimeout_Tick);
            // 
            // TimeoutOverridePinDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 221);
            this.ControlBox = false;
            this.Controls.Add(this.tableForm);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TimeoutOverridePinDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Verification Failed";
            this.tableForm.ResumeLayout(false);
            this.tableForm.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.flowPin.ResumeLayout(false);
            this.flowPin.PerformLayout();
            this.flowButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
