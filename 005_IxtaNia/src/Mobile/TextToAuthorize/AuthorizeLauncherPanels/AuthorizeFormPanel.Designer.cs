namespace IxtaNia.Mobile.TextToAuthorize.AuthorizeLauncherPanels
{
    partial class AuthorizeFormPanel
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
            components = new System.ComponentModel.Container();
            tableMain = new System.Windows.Forms.TableLayoutPanel();
            lblTitle = new System.Windows.Forms.Label();
            flowName = new System.Windows.Forms.FlowLayoutPanel();
            lblName = new System.Windows.Forms.Label();
            txtName = new System.Windows.Forms.TextBox();
            flowOrderNumber = new System.Windows.Forms.FlowLayoutPanel();
            lblOrderNumber = new System.Windows.Forms.Label();
            txtOrderNumber = new System.Windows.Forms.TextBox();
            flowTaxAmount = new System.Windows.Forms.FlowLayoutPanel();
            lblTaxAmount = new System.Windows.Forms.Label();
            txtTaxAmount = new System.Windows.Forms.TextBox();
            flowTotalAmount = new System.Windows.Forms.FlowLayoutPanel();
            lblTotalAmount = new System.Windows.Forms.Label();
            txtTotalAmount = new System.Windows.Forms.TextBox();
            flowAuthorizationFile = new System.Windows.Forms.FlowLayoutPanel();
            tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            lblAuthorizationFile = new System.Windows.Forms.Label();
            lblValidatingPDF = new System.Windows.Forms.Label();
            txtAuthorizationFile = new System.Windows.Forms.TextBox();
            lblUpload = new System.Windows.Forms.Label();
            errors = new System.Windows.Forms.ErrorProvider(components);
            tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            tableMain.SuspendLayout();
            flowName.SuspendLayout();
            flowOrderNumber.SuspendLayout();
            flowTaxAmount.SuspendLayout();
            flowTotalAmount.SuspendLayout();
            flowAuthorizationFile.SuspendLayout();
            tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)errors).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // tableMain
            // 
            tableMain.Anchor = System.Windows.Forms.AnchorStyles.Top;
            tableMain.AutoSize = true;
            tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableMain.ColumnCount = 1;
            tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            tableMain.Controls.Add(lblTitle, 0, 0);
            tableMain.Controls.Add(flowName, 0, 1);
            tableMain.Controls.Add(flowOrderNumber, 0, 2);
            tableMain.Controls.Add(flowTaxAmount, 0, 3);
            tableMain.Controls.Add(flowTotalAmount, 0, 4);
            tableMain.Controls.Add(flowAuthorizationFile, 0, 6);
            tableMain.Controls.Add(lblUpload, 0, 7);
            tableMain.Location = new System.Drawing.Point(84, 3);
            tableMain.Name = "tableMain";
            tableMain.RowCount = 8;
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            tableMain.Size = new System.Drawing.Size(222, 260);
            tableMain.TabIndex = 0;
            // 
            // lblTitle
            // 
            lblTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblTitle.ForeColor = System.Drawing.Color.FromArgb(33, 63, 153);
            lblTitle.Location = new System.Drawing.Point(3, 3);
            lblTitle.Margin = new System.Windows.Forms.Padding(3);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(91, 13);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Authorize Form";
            // 
            // flowName
            // 
            flowName.AutoSize = true;
            flowName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowName.Controls.Add(lblName);
            flowName.Controls.Add(txtName);
            flowName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowName.Location = new System.Drawing.Point(0, 22);
            flowName.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            flowName.Name = "flowName";
            flowName.Size = new System.Drawing.Size(222, 42);
            flowName.TabIndex = 1;
            // 
            // lblName
            // 
            lblName.AutoSize = true;
            lblName.Location = new System.Drawing.Point(3, 3);
            lblName.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblName.Name = "lblName";
            lblName.Size = new System.Drawing.Size(82, 13);
            lblName.TabIndex = 0;
            lblName.Text = "Customer Name";
            // 
            // txtName
            // 
            txtName.Location = new System.Drawing.Point(3, 19);
            txtName.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            txtName.Name = "txtName";
            txtName.Size = new System.Drawing.Size(204, 20);
            txtName.TabIndex = 1;
            // 
            // flowOrderNumber
            // 
            flowOrderNumber.AutoSize = true;
            flowOrderNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowOrderNumber.Controls.Add(lblOrderNumber);
            flowOrderNumber.Controls.Add(txtOrderNumber);
            flowOrderNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowOrderNumber.Location = new System.Drawing.Point(0, 67);
            flowOrderNumber.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            flowOrderNumber.Name = "flowOrderNumber";
            flowOrderNumber.Size = new System.Drawing.Size(222, 42);
            flowOrderNumber.TabIndex = 3;
            // 
            // lblOrderNumber
            // 
            lblOrderNumber.AutoSize = true;
            lblOrderNumber.Location = new System.Drawing.Point(3, 3);
            lblOrderNumber.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblOrderNumber.Name = "lblOrderNumber";
            lblOrderNumber.Size = new System.Drawing.Size(102, 13);
            lblOrderNumber.TabIndex = 0;
            lblOrderNumber.Text = "Work Order Number";
            // 
            // txtOrderNumber
            // 
            txtOrderNumber.Location = new System.Drawing.Point(3, 19);
            txtOrderNumber.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            txtOrderNumber.Name = "txtOrderNumber";
            txtOrderNumber.Size = new System.Drawing.Size(204, 20);
            txtOrderNumber.TabIndex = 1;
            // 
            // flowTaxAmount
            // 
            flowTaxAmount.AutoSize = true;
            flowTaxAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowTaxAmount.Controls.Add(lblTaxAmount);
            flowTaxAmount.Controls.Add(txtTaxAmount);
            flowTaxAmount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowTaxAmount.Location = new System.Drawing.Point(0, 112);
            flowTaxAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            flowTaxAmount.Name = "flowTaxAmount";
            flowTaxAmount.Size = new System.Drawing.Size(222, 42);
            flowTaxAmount.TabIndex = 5;
            // 
            // lblTaxAmount
            // 
            lblTaxAmount.AutoSize = true;
            lblTaxAmount.Location = new System.Drawing.Point(3, 3);
            lblTaxAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblTaxAmount.Name = "lblTaxAmount";
            lblTaxAmount.Size = new System.Drawing.Size(25, 13);
            lblTaxAmount.TabIndex = 0;
            lblTaxAmount.Text = "Tax";
            // 
            // txtTaxAmount
            // 
            txtTaxAmount.Location = new System.Drawing.Point(3, 19);
            txtTaxAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            txtTaxAmount.Name = "txtTaxAmount";
            txtTaxAmount.Size = new System.Drawing.Size(204, 20);
            txtTaxAmount.TabIndex = 1;
            txtTaxAmount.Validated += txtTaxAmount_Validated;
            // 
            // flowTotalAmount
            // 
            flowTotalAmount.AutoSize = true;
            flowTotalAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowTotalAmount.Controls.Add(lblTotalAmount);
            flowTotalAmount.Controls.Add(txtTotalAmount);
            flowTotalAmount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowTotalAmount.Location = new System.Drawing.Point(0, 157);
            flowTotalAmount.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            flowTotalAmount.Name = "flowTotalAmount";
            flowTotalAmount.Size = new System.Drawing.Size(222, 42);
            flowTotalAmount.TabIndex = 7;
            // 
            // lblTotalAmount
            // 
            lblTotalAmount.AutoSize = true;
            lblTotalAmount.Location = new System.Drawing.Point(3, 3);
            lblTotalAmount.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblTotalAmount.Name = "lblTotalAmount";
            lblTotalAmount.Size = new System.Drawing.Size(70, 13);
            lblTotalAmount.TabIndex = 0;
            lblTotalAmount.Text = "Total Amount";
            // 
            // txtTotalAmount
            // 
            txtTotalAmount.Location = new System.Drawing.Point(3, 19);
            txtTotalAmount.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            txtTotalAmount.Name = "txtTotalAmount";
            txtTotalAmount.Size = new System.Drawing.Size(204, 20);
            txtTotalAmount.TabIndex = 1;
            txtTotalAmount.Validated += txtTotalAmount_Validated;
            // 
            // flowAuthorizationFile
            // 
            flowAuthorizationFile.AutoSize = true;
            flowAuthorizationFile.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            flowAuthorizationFile.Controls.Add(tableLayoutPanel2);
            flowAuthorizationFile.Controls.Add(txtAuthorizationFile);
            flowAuthorizationFile.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            flowAuthorizationFile.Location = new System.Drawing.Point(0, 202);
            flowAuthorizationFile.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
            flowAuthorizationFile.Name = "flowAuthorizationFile";
            flowAuthorizationFile.Size = new System.Drawing.Size(222, 42);
            flowAuthorizationFile.TabIndex = 8;
            // 
            // tableLayoutPanel2
            // 
            tableLayoutPanel2.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tableLayoutPanel2.AutoSize = true;
            tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            tableLayoutPanel2.ColumnCount = 2;
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Controls.Add(lblAuthorizationFile, 0, 0);
            tableLayoutPanel2.Controls.Add(lblValidatingPDF, 1, 0);
            tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            tableLayoutPanel2.Name = "tableLayoutPanel2";
            tableLayoutPanel2.RowCount = 1;
            tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel2.Size = new System.Drawing.Size(222, 16);
            tableLayoutPanel2.TabIndex = 2;
            // 
            // lblAuthorizationFile
            // 
            lblAuthorizationFile.AutoSize = true;
            lblAuthorizationFile.Location = new System.Drawing.Point(3, 3);
            lblAuthorizationFile.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblAuthorizationFile.Name = "lblAuthorizationFile";
            lblAuthorizationFile.Size = new System.Drawing.Size(92, 13);
            lblAuthorizationFile.TabIndex = 0;
            lblAuthorizationFile.Text = "Work Order (PDF)";
            // 
            // lblValidatingPDF
            // 
            lblValidatingPDF.Anchor = System.Windows.Forms.AnchorStyles.Right;
            lblValidatingPDF.AutoSize = true;
            lblValidatingPDF.ForeColor = System.Drawing.SystemColors.GrayText;
            lblValidatingPDF.Location = new System.Drawing.Point(149, 3);
            lblValidatingPDF.Margin = new System.Windows.Forms.Padding(3, 3, 11, 0);
            lblValidatingPDF.Name = "lblValidatingPDF";
            lblValidatingPDF.Size = new System.Drawing.Size(62, 13);
            lblValidatingPDF.TabIndex = 1;
            lblValidatingPDF.Text = "Validating...";
            lblValidatingPDF.Visible = false;
            // 
            // txtAuthorizationFile
            // 
            txtAuthorizationFile.Location = new System.Drawing.Point(3, 19);
            txtAuthorizationFile.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            txtAuthorizationFile.Name = "txtAuthorizationFile";
            txtAuthorizationFile.ReadOnly = true;
            txtAuthorizationFile.Size = new System.Drawing.Size(204, 20);
            txtAuthorizationFile.TabIndex = 1;
            // 
            // lblUpload
            // 
            lblUpload.Anchor = System.Windows.Forms.AnchorStyles.None;
            lblUpload.AutoSize = true;
            lblUpload.Cursor = System.Windows.Forms.Cursors.Hand;
            lblUpload.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, 0);
            lblUpload.ForeColor = System.Drawing.Color.FromArgb(33, 63, 153);
            lblUpload.Location = new System.Drawing.Point(47, 247);
            lblUpload.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            lblUpload.Name = "lblUpload";
            lblUpload.Size = new System.Drawing.Size(127, 13);
            lblUpload.TabIndex = 9;
            lblUpload.Text = "SELECT WORK ORDER";
            lblUpload.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblUpload.Click += lblUpload_Click;
            // 
            // errors
            // 
            errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            errors.ContainerControl = this;
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 1;
            tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Controls.Add(tableMain, 0, 0);
            tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 1;
            tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            tableLayoutPanel1.Size = new System.Drawing.Size(390, 390);
            tableLayoutPanel1.TabIndex = 0;
            // 
            // AuthorizeFormPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(tableLayoutPanel1);
            MaximumSize = new System.Drawing.Size(390, 390);
            MinimumSize = new System.Drawing.Size(390, 390);
            Name = "AuthorizeFormPanel";
            Size = new System.Drawing.Size(390, 390);
            tableMain.ResumeLayout(false);
            tableMain.PerformLayout();
            flowName.ResumeLayout(false);
            flowName.PerformLayout();
            flowOrderNumber.ResumeLayout(false);
            flowOrderNumber.PerformLayout();
            flowTaxAmount.ResumeLayout(false);
            flowTaxAmount.PerformLayout();
            flowTotalAmount.ResumeLayout(false);
            flowTotalAmount.PerformLayout();
            flowAuthorizationFile.ResumeLayout(false);
            flowAuthorizationFile.PerformLayout();
            tableLayoutPanel2.ResumeLayout(false);
            tableLayoutPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)errors).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableMain;
        private System.Windows.Forms.FlowLayoutPanel flowName;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.FlowLayoutPanel flowOrderNumber;
        private System.Windows.Forms.Label lblOrderNumber;
        private System.Windows.Forms.TextBox txtOrderNumber;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.FlowLayoutPanel flowTotalAmount;
        private System.Windows.Forms.Label lblTotalAmount;
        private System.Windows.Forms.FlowLayoutPanel flowTaxAmount;
        private System.Windows.Forms.Label lblTaxAmount;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.TextBox txtTotalAmount;
        private System.Windows.Forms.TextBox txtTaxAmount;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowAuthorizationFile;
        private System.Windows.Forms.Label lblAuthorizationFile;
        private System.Windows.Forms.TextBox txtAuthorizationFile;
        private System.Windows.Forms.Label lblUpload;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label lblValidatingPDF;
    }
}
