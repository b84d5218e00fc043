namespace IxtaNia.JalnoLio.CheckoutPanels
{
    partial class DownPaymentPanel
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
            this.components = new System.ComponentModel.Container();
            this.grpDownPayment = new System.Windows.Forms.GroupBox();
            this.panelFee = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAmount = new System.Windows.Forms.Label();
            this.txtAmount = new System.Windows.Forms.Label();
            this.grpKeyed = new System.Windows.Forms.GroupBox();
            this.tableKeyed = new System.Windows.Forms.TableLayoutPanel();
            this.lblCcNumber = new System.Windows.Forms.Label();
            this.panelCcNumber = new System.Windows.Forms.Panel();
            this.txtCcNumber = new System.Windows.Forms.TextBox();
            this.txtCcMasked = new System.Windows.Forms.TextBox();
            this.lblCcExp = new System.Windows.Forms.Label();
            this.panelCcExp = new System.Windows.Forms.FlowLayoutPanel();
            this.listExpMon = new IxtaNia.MaskedComboBox();
            this.listExpYear = new IxtaNia.MaskedComboBox();
            this.lblCvv = new System.Windows.Forms.Label();
            this.txtCvv = new System.Windows.Forms.TextBox();
            this.btnSwipe = new System.Windows.Forms.Button();
            this.lblBillingZip = new System.Windows.Forms.Label();
            this.txtBillingZip = new System.Windows.Forms.MaskedTextBox();
            this.lblChargeCard = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.grpDownPayment.SuspendLayout();
            this.panelFee.SuspendLayout();
            this.grpKeyed.SuspendLayout();
            this.tableKeyed.SuspendLayout();
            this.panelCcNumber.SuspendLayout();
            this.panelCcExp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpDownPayment
            // 
            this.grpDownPayment.Controls.Add(this.panelFee);
            this.grpDownPayment.Location = new System.Drawing.Point(3, 0);
            this.grpDownPayment.Name = "grpDownPayment";
            this.grpDownPayment.Size = new System.Drawing.Size(275, 37);
            this.grpDownPayment.TabIndex = 0;
            this.grpDownPayment.TabStop = false;
            this.grpDownPayment.Text = "Down Payment";
            // 
            // panelFee
            // 
            this.panelFee.Controls.Add(this.lblAmount);
            this.panelFee.Controls.Add(this.txtAmount);
            this.panelFee.Location = new System.Drawing.Point(76, 16);
            this.panelFee.Margin = new System.Windows.Forms.Padding(0);
            this.panelFee.Name = "panelFee";
            this.panelFee.Size = new System.Drawing.Size(195, 13);
            this.panelFee.TabIndex = 0;
            // 
            // lblAmount
            // 
            this.lblAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAmount.AutoSize = true;
            this.lblAmount.Location = new System.Drawing.Point(3, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Size = new System.Drawing.Size(46, 13);
            this.lblAmount.TabIndex = 0;
            this.lblAmount.Text = "Amount:";
            // 
            // txtAmount
            // 
            this.txtAmount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtAmount.AutoSize = true;
            this.txtAmount.Location = new System.Drawing.Point(55, 0);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(40, 13);
            this.txtAmount.TabIndex = 1;
            this.txtAmount.Text = "$50.00";
            // 
            // grpKeyed
            // 
            this.grpKeyed.Controls.Add(this.tableKeyed);
            this.grpKeyed.Controls.Add(this.lblChargeCard);
            this.grpKeyed.Location = new System.Drawing.Point(3, 46);
            this.grpKeyed.Name = "grpKeyed";
            this.grpKeyed.Size = new System.Drawing.Size(275, 127);
            this.grpKeyed.TabIndex = 1;
            this.grpKeyed.TabStop = false;
            this.grpKeyed.Text = "Card Information";
            // 
            // tableKeyed
            // 
            this.tableKeyed.ColumnCount = 2;
            this.tableKeyed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 62F));
            this.tableKeyed.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableKeyed.Controls.Add(this.lblCcNumber, 0, 0);
            this.tableKeyed.Controls.Add(this.panelCcNumber, 1, 0);
            this.tableKeyed.Controls.Add(this.lblCcExp, 0, 1);
            this.tableKeyed.Controls.Add(this.panelCcExp, 1, 1);
            this.tableKeyed.Controls.Add(this.btnSwipe, 1, 2);
            this.tableKeyed.Controls.Add(this.lblBillingZip, 0, 3);
            this.tableKeyed.Controls.Add(this.txtBillingZip, 1, 3);
            this.tableKeyed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableKeyed.Enabled = false;
            this.tableKeyed.Location = new System.Drawing.Point(3, 16);
            this.tableKeyed.Name = "tableKeyed";
            this.tableKeyed.RowCount = 4;
            this.tableKeyed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableKeyed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableKeyed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.tableKeyed.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tableKeyed.Size = new System.Drawing.Size(269, 108);
            this.tableKeyed.TabIndex = 0;
            // 
            // lblCcNumber
            // 
            this.lblCcNumber.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCcNumber.AutoSize = true;
            this.lblCcNumber.Location = new System.Drawing.Point(3, 6);
            this.lblCcNumber.Name = "lblCcNumber";
            this.lblCcNumber.Size = new System.Drawing.Size(47, 13);
            this.lblCcNumber.TabIndex = 2;
            this.lblCcNumber.Text = "Number:";
            // 
            // panelCcNumber
            // 
            this.panelCcNumber.Controls.Add(this.txtCcNumber);
            this.panelCcNumber.Controls.Add(this.txtCcMasked);
            this.panelCcNumber.Location = new System.Drawing.Point(62, 0);
            this.panelCcNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelCcNumber.Name = "panelCcNumber";
            this.panelCcNumber.Size = new System.Drawing.Size(207, 26);
            this.panelCcNumber.TabIndex = 1;
            // 
            // txtCcNumber
            // 
            this.txtCcNumber.Location = new System.Drawing.Point(3, 3);
            this.txtCcNumber.Name = "txtCcNumber";
            this.txtCcNumber.Size = new System.Drawing.Size(190, 20);
            this.txtCcNumber.TabIndex = 0;
            this.txtCcNumber.LostFocus += new System.EventHandler(this.txtCcNumber_LostFocus);
            this.txtCcNumber.Validated += new System.EventHandler(this.txtCCNumber_Validated);
            this.txtCcNumber.Click += new System.EventHandler(this.txtCCNumber_Click);
            // 
            // txtCcMasked
            // 
            this.txtCcMasked.BackColor = System.Drawing.SystemColors.Window;
            this.txtCcMasked.Location = new System.Drawing.Point(3, 3);
            this.txtCcMasked.Name = "txtCcMasked";
            this.txtCcMasked.ReadOnly = true;
            this.txtCcMasked.Size = new System.Drawing.Size(190, 20);
            this.txtCcMasked.TabIndex = 1;
            this.txtCcMasked.GotFocus += new System.EventHandler(this.txtCcMasked_GotFocus);
            // 
            // lblCcExp
            // 
            this.lblCcExp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCcExp.AutoSize = true;
            this.lblCcExp.Location = new System.Drawing.Point(3, 32);
            this.lblCcExp.Name = "lblCcExp";
            this.lblCcExp.Size = new System.Drawing.Size(56, 13);
            this.lblCcExp.TabIndex = 2;
            this.lblCcExp.Text = "Expiration:";
            // 
            // panelCcExp
            // 
            this.panelCcExp.Controls.Add(this.listExpMon);
            this.panelCcExp.Controls.Add(this.listExpYear);
            this.panelCcExp.Controls.Add(this.lblCvv);
            this.panelCcExp.Controls.Add(this.txtCvv);
            this.panelCcExp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCcExp.Location = new System.Drawing.Point(62, 26);
            this.panelCcExp.Margin = new System.Windows.Forms.Padding(0);
            this.panelCcExp.Name = "panelCcExp";
            this.panelCcExp.Size = new System.Drawing.Size(207, 26);
            this.panelCcExp.TabIndex = 3;
            // 
            // listExpMon
            // 
            this.listExpMon.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listExpMon.FormattingEnabled = true;
            this.listExpMon.Items.AddRange(new object[] {
            "01",
            "02",
            "03",
            "04",
            "05",
            "06",
            "07",
            "08",
            "09",
            "10",
            "11",
            "12"});
            this.listExpMon.Location = new System.Drawing.Point(3, 3);
            this.listExpMon.Name = "listExpMon";
            this.listExpMon.Size = new System.Drawing.Size(44, 21);
            this.listExpMon.TabIndex = 0;
            this.listExpMon.SelectedIndexChanged += new System.EventHandler(this.listExpMon_SelectedIndexChanged);
            this.listExpMon.Validating += new System.ComponentModel.CancelEventHandler(this.listExpMon_Validating);
            // 
            // listExpYear
            // 
            this.listExpYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listExpYear.FormattingEnabled = true;
            this.listExpYear.Location = new System.Drawing.Point(53, 3);
            this.listExpYear.Name = "listExpYear";
            this.listExpYear.Size = new System.Drawing.Size(52, 21);
            this.listExpYear.TabIndex = 1;
            this.listExpYear.SelectedIndexChanged += new System.EventHandler(this.listExpYear_SelectedIndexChanged);
            this.listExpYear.Validating += new System.ComponentModel.CancelEventHandler(this.listExpYear_Validating);
            // 
            // lblCvv
            // 
            this.lblCvv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblCvv.AutoSize = true;
            this.lblCvv.Location = new System.Drawing.Point(130, 7);
            this.lblCvv.Margin = new System.Windows.Forms.Padding(22, 0, 0, 0);
            this.lblCvv.Name = "lblCvv";
            this.lblCvv.Size = new System.Drawing.Size(31, 13);
            this.lblCvv.TabIndex = 2;
            this.lblCvv.Text = "CVV:";
            // 
            // txtCvv
            // 
            this.txtCvv.Location = new System.Drawing.Point(163, 3);
            this.txtCvv.Margin = new System.Windows.Forms.Padding(2, 3, 3, 3);
            this.txtCvv.Name = "txtCvv";
            this.txtCvv.Size = new System.Drawing.Size(30, 20);
            this.txtCvv.TabIndex = 3;
            this.txtCvv.Validating += new System.ComponentModel.CancelEventHandler(this.txtCvv_Validating);
            this.txtCvv.UseSystemPasswordChar = false;
            this.txtCvv.PasswordChar = '•';
            // 
            // btnSwipe
            // 
            this.btnSwipe.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSwipe.Location = new System.Drawing.Point(128, 55);
            this.btnSwipe.Name = "btnSwipe";
            this.btnSwipe.Size = new System.Drawing.Size(75, 23);
            this.btnSwipe.TabIndex = 4;
            this.btnSwipe.Text = "&Swipe...";
            this.btnSwipe.UseVisualStyleBackColor = true;
            this.btnSwipe.Click += new System.EventHandler(this.btnSwipe_Click);
            // 
            // lblBillingZip
            // 
            this.lblBillingZip.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBillingZip.AutoSize = true;
            this.lblBillingZip.Location = new System.Drawing.Point(3, 88);
            this.lblBillingZip.Name = "lblBillingZip";
            this.lblBillingZip.Size = new System.Drawing.Size(55, 13);
            this.lblBillingZip.TabIndex = 5;
            this.lblBillingZip.Text = "Billing Zip:";
            // 
            // txtBillingZip
            // 
            this.txtBillingZip.Location = new System.Drawing.Point(65, 84);
            this.txtBillingZip.Mask = "00000";
            this.txtBillingZip.Name = "txtBillingZip";
            this.txtBillingZip.Size = new System.Drawing.Size(44, 20);
            this.txtBillingZip.TabIndex = 6;
            this.txtBillingZip.Validating += new System.ComponentModel.CancelEventHandler(this.txtBillingZip_Validating);
            // 
            // lblChargeCard
            // 
            this.lblChargeCard.AutoSize = true;
            this.lblChargeCard.Location = new System.Drawing.Point(6, 20);
            this.lblChargeCard.Name = "lblChargeCard";
            this.lblChargeCard.Size = new System.Drawing.Size(241, 52);
            this.lblChargeCard.TabIndex = 1;
            this.lblChargeCard.Text = "Processing down payment to the customer\'s card \r\non file.\r\n\r\nWaiting for input...";
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // DownPaymentPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpDownPayment);
            this.Controls.Add(this.grpKeyed);
            this.Name = "DownPaymentPanel";
            this.Size = new System.Drawing.Size(280, 212);
            this.grpDownPayment.ResumeLayout(false);
            this.panelFee.ResumeLayout(false);
            this.panelFee.PerformLayout();
            this.grpKeyed.ResumeLayout(false);
            this.grpKeyed.PerformLayout();
            this.tableKeyed.ResumeLayout(false);
            this.tableKeyed.PerformLayout();
            this.panelCcNumber.ResumeLayout(false);
            this.panelCcNumber.PerformLayout();
            this.panelCcExp.ResumeLayout(false);
            this.panelCcExp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.GroupBox grpDownPayment;
        private System.Windows.Forms.Label lblAmount;
        private System.Windows.Forms.Label txtAmount;
        private System.Windows.Forms.GroupBox grpKeyed;
        private System.Windows.Forms.TableLayoutPanel tableKeyed;
        private System.Windows.Forms.Label lblCcNumber;
        private System.Windows.Forms.Panel panelCcNumber;
        private System.Windows.Forms.TextBox txtCcMasked;
        private System.Windows.Forms.TextBox txtCcNumber;
        private System.Windows.Forms.Label lblCcExp;
        private MaskedComboBox listExpMon;
        private MaskedComboBox listExpYear;
        private System.Windows.Forms.Label lblCvv;
        private System.Windows.Forms.TextBox txtCvv;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Label lblBillingZip;
        private System.Windows.Forms.MaskedTextBox txtBillingZip;
        private System.Windows.Forms.FlowLayoutPanel panelFee;
        private System.Windows.Forms.Label lblChargeCard;
        internal System.Windows.Forms.Button btnSwipe;
        private System.Windows.Forms.FlowLayoutPanel panelCcExp;
    }
}
