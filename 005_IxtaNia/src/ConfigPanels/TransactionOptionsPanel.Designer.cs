using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    class TransactionOptionsPanel : UserControl, IConfigPanel
    {
        private string _name;

        public TransactionOptionsPanel(string Name)
        {
            InitializeComponent();

            _name = Name;
            Init();
        }

        private void Init()
        {
            chkSwipeImmediate.Checked = QuataTra.Parameters.SwipeImmediate;
            chkProcessOnSwipe.Checked = QuataTra.Parameters.ProcessOnSwipe;
            chkTaxRequired.Checked = QuataTra.Parameters.TaxRequired;
            chkDisableCashback.Checked = QuataTra.Parameters.DisableCashback;
            chkSuppressAcceptedDlg.Checked = QuataTra.Parameters.SuppressAcceptedDialog;
            chkAllowTokenization.Checked = QuataTra.Parameters.AllowTokenization;

            String productCode = QuataTra.Parameters.DefaultFCProductCode;
            String productName;

            //Validate the product
            if (!FleetCardProductCodes.ValidateProductCode(ref productCode, out productName))
            {
                QuataTra.Parameters.DefaultFCProductCode = productCode;
            }

            lnklblDefFCProductCode.Text = productName;
            lnklblDefFCProductCode.Tag = productCode;
        }

        private void lnklblDefFCProductCode_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DefaultFCProductCodeDlg dlg = new DefaultFCProductCodeDlg((string)lnklblDefFCProductCode.Tag);

            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                lnklblDefFCProductCode.Text = dlg.DefaultProductName;
                lnklblDefFCProductCode.Tag = dlg.DefaultProductCode;
            }
        }

        public string UpdateParameters()
        {
            QuataTra.Parameters.SwipeImmediate = chkSwipeImmediate.Checked;
            QuataTra.Parameters.ProcessOnSwipe = chkProcessOnSwipe.Checked;
            QuataTra.Parameters.TaxRequired = chkTaxRequired.Checked;
            QuataTra.Parameters.DisableCashback = chkDisableCashback.Checked;
            QuataTra.Parameters.SuppressAcceptedDialog = chkSuppressAcceptedDlg.Checked;
            QuataTra.Parameters.AllowTokenization = chkAllowTokenization.Checked;

            QuataTra.Parameters.DefaultFCProductCode = (string)lnklblDefFCProductCode.Tag;

            return GenerateResultsParams();
        }

        private String GenerateResultsParams()
        {
            StringBuilder sb = new StringBuilder();

            if (chkSwipeImmediate.Checked)
            {
                sb.Append("/SwipeImmediate:1");
            }

            if (chkProcessOnSwipe.Checked)
            {
                sb.Append("/ProcessOnSwipe:1");
            }

            if (chkTaxRequired.Checked)
            {
                sb.Append("/TaxRequired:1");
            }

            if (chkDisableCashback.Checked)
            {
                sb.Append("/DisableCashback:1");
            }

            if (chkSuppressAcceptedDlg.Checked)
            {
                sb.Append("/SuppressAcceptedDialog:1");
            }

            if (chkAllowTokenization.Checked)
            {
                sb.Append("/AllowTokenization:1");
            }

            sb.Append("/DefaultFCProductCode:").Append(QuataTra.Parameters.DefaultFCProductCode);

            return sb.ToString();
        }

        public string PerformValidation()
        {
            string errormsg = string.Empty;

            if (String.IsNullOrEmpty(lnklblDefFCProductCode.Text))
            {
                errormsg = "Error occured obtaining the default feel card product";
                lnklblDefFCProductCode.Focus();
            }

            return errormsg;

        }

        public string GetName()
        {
            return _name;
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.grpboxCardOptions = new System.Windows.Forms.GroupBox();
            this.chkSwipeImmediate = new System.Windows.Forms.CheckBox();
            this.chkSuppressAcceptedDlg = new System.Windows.Forms.CheckBox();
            this.chkTaxRequired = new System.Windows.Forms.CheckBox();
            this.chkDisableCashback = new System.Windows.Forms.CheckBox();
            this.chkProcessOnSwipe = new System.Windows.Forms.CheckBox();
            this.grpboxFleetCard = new System.Windows.Forms.GroupBox();
            this.lnklblDefFCProductCode = new System.Windows.Forms.LinkLabel();
            this.lblDefFCProductCode = new System.Windows.Forms.Label();
            this.grpboxTokenization = new System.Windows.Forms.GroupBox();
            this.chkAllowTokenization = new System.Windows.Forms.CheckBox();
            this.grpboxCardOptions.SuspendLayout();
            this.grpboxFleetCard.SuspendLayout();
            this.grpboxTokenization.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpboxCardOptions
            // 
            this.grpboxCardOptions.Controls.Add(this.chkSwipeImmediate);
            this.grpboxCardOptions.Controls.Add(this.chkSuppressAcceptedDlg);
            this.grpboxCardOptions.Controls.Add(this.chkTaxRequired);
            this.grpboxCardOptions.Controls.Add(this.chkDisableCashback);
            this.grpboxCardOptions.Controls.Add(this.chkProcessOnSwipe);
            this.grpboxCardOptions.Location = new System.Drawing.Point(3, 3);
            this.grpboxCardOptions.Name = "grpboxCardOptions";
            this.grpboxCardOptions.Size = new System.Drawing.Size(416, 136);
            this.grpboxCardOptions.TabIndex = 0;
            this.grpboxCardOptions.TabStop = false;
            this.grpboxCardOptions.Text = "Transaction Options";
            // 
            // chkSwipeImmediate
            // 
            this.chkSwipeImmediate.AutoSize = true;
            this.chkSwipeImmediate.Location = new System.Drawing.Point(6, 19);
            this.chkSwipeImmediate.Name = "chkSwipeImmediate";
            this.chkSwipeImmediate.Size = new System.Drawing.Size(113, 17);
            this.chkSwipeImmediate.TabIndex = 0;
            this.chkSwipeImmediate.Text = "Immediately Swipe";
            this.chkSwipeImmediate.UseVisualStyleBackColor = true;
            // 
            // chkSuppressAcceptedDlg
            // 
            this.chkSuppressAcceptedDlg.AutoSize = true;
            this.chkSuppressAcceptedDlg.Location = new System.Drawing.Point(6, 111);
            this.chkSuppressAcceptedDlg.Name = "chkSuppressAcceptedDlg";
            this.chkSuppressAcceptedDlg.Size = new System.Drawing.Size(119, 17);
            this.chkSuppressAcceptedDlg.TabIndex = 5;
            this.chkSuppressAcceptedDlg.Text = "Suppress Accepted";
            this.chkSuppressAcceptedDlg.UseVisualStyleBackColor = true;
            // 
            // chkTaxRequired
            // 
            this.chkTaxRequired.AutoSize = true;
            this.chkTaxRequired.Location = new System.Drawing.Point(6, 65);
            this.chkTaxRequired.Name = "chkTaxRequired";
            this.chkTaxRequired.Size = new System.Drawing.Size(84, 17);
            this.chkTaxRequired.TabIndex = 2;
            this.chkTaxRequired.Text = "Require Tax";
            this.chkTaxRequired.UseVisualStyleBackColor = true;
            // 
            // chkDisableCashback
            // 
            this.chkDisableCashback.AutoSize = true;
            this.chkDisableCashback.Location = new System.Drawing.Point(6, 88);
            this.chkDisableCashback.Name = "chkDisableCashback";
            this.chkDisableCashback.Size = new System.Drawing.Size(112, 17);
            this.chkDisableCashback.TabIndex = 3;
            this.chkDisableCashback.Text = "Disable Cashback";
            this.chkDisableCashback.UseVisualStyleBackColor = true;
            // 
            // chkProcessOnSwipe
            // 
            this.chkProcessOnSwipe.AutoSize = true;
            this.chkProcessOnSwipe.Location = new System.Drawing.Point(6, 42);
            this.chkProcessOnSwipe.Name = "chkProcessOnSwipe";
            this.chkProcessOnSwipe.Size = new System.Drawing.Size(111, 17);
            this.chkProcessOnSwipe.TabIndex = 1;
            this.chkProcessOnSwipe.Text = "Process on Swipe";
            this.chkProcessOnSwipe.UseVisualStyleBackColor = true;
            // 
            // grpboxFleetCard
            // 
            this.grpboxFleetCard.Controls.Add(this.lnklblDefFCProductCode);
            this.grpboxFleetCard.Controls.Add(this.lblDefFCProductCode);
            this.grpboxFleetCard.Location = new System.Drawing.Point(3, 193);
            this.grpboxFleetCard.Name = "grpboxFleetCard";
            this.grpboxFleetCard.Size = new System.Drawing.Size(416, 42);
            this.grpboxFleetCard.TabIndex = 2;
            this.grpboxFleetCard.TabStop = false;
            this.grpboxFleetCard.Text = "Fleet Card";
            // 
            // lnklblDefFCProductCode
            // 
            this.lnklblDefFCProductCode.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(147)))), ((int)(((byte)(29)))));
            this.lnklblDefFCProductCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lnklblDefFCProductCode.AutoSize = true;
            this.lnklblDefFCProductCode.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lnklblDefFCProductCode.Location = new System.Drawing.Point(146, 18);
            this.lnklblDefFCProductCode.Name = "lnklblDefFCProductCode";
            this.lnklblDefFCProductCode.Size = new System.Drawing.Size(43, 13);
            this.lnklblDefFCProductCode.TabIndex = 1;
            this.lnklblDefFCProductCode.TabStop = true;
            this.lnklblDefFCProductCode.Text = "Repairs";
            this.lnklblDefFCProductCode.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(63)))), ((int)(((byte)(153)))));
            this.lnklblDefFCProductCode.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnklblDefFCProductCode_LinkClicked);
            // 
            // lblDefFCProductCode
            // 
            this.lblDefFCProductCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDefFCProductCode.AutoSize = true;
            this.lblDefFCProductCode.Location = new System.Drawing.Point(6, 18);
            this.lblDefFCProductCode.Name = "lblDefFCProductCode";
            this.lblDefFCProductCode.Size = new System.Drawing.Size(130, 13);
            this.lblDefFCProductCode.TabIndex = 0;
            this.lblDefFCProductCode.Text = "Default Line Item Product:";
            // 
            // grpboxTokenization
            // 
            this.grpboxTokenization.Controls.Add(this.chkAllowTokenization);
            this.grpboxTokenization.Location = new System.Drawing.Point(3, 145);
            this.grpboxTokenization.Name = "grpboxTokenization";
            this.grpboxTokenization.Size = new System.Drawing.Size(416, 42);
            this.grpboxTokenization.TabIndex = 1;
            this.grpboxTokenization.TabStop = false;
            this.grpboxTokenization.Text = "Tokenization";
            // 
            // chkAllowTokenization
            // 
            this.chkAllowTokenization.AutoSize = true;
            this.chkAllowTokenization.Location = new System.Drawing.Point(6, 19);
            this.chkAllowTokenization.Name = "chkAllowTokenization";
            this.chkAllowTokenization.Size = new System.Drawing.Size(136, 17);
            this.chkAllowTokenization.TabIndex = 0;
            this.chkAllowTokenization.Text = "Enable Account on File";
            this.chkAllowTokenization.UseVisualStyleBackColor = true;
            // 
            // TransactionOptionsPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpboxTokenization);
            this.Controls.Add(this.grpboxFleetCard);
            this.Controls.Add(this.grpboxCardOptions);
            this.Name = "TransactionOptionsPanel";
            this.Size = new System.Drawing.Size(422, 240);
            this.grpboxCardOptions.ResumeLayout(false);
            this.grpboxCardOptions.PerformLayout();
            this.grpboxFleetCard.ResumeLayout(false);
            this.grpboxFleetCard.PerformLayout();
            this.grpboxTokenization.ResumeLayout(false);
            this.grpboxTokenization.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox grpboxCardOptions;
        private System.Windows.Forms.CheckBox chkProcessOnSwipe;
        private System.Windows.Forms.CheckBox chkDisableCashback;
        private System.Windows.Forms.CheckBox chkTaxRequired;
        private System.Windows.Forms.CheckBox chkSuppressAcceptedDlg;
        private System.Windows.Forms.GroupBox grpboxFleetCard;
        private System.Windows.Forms.Label lblDefFCProductCode;
        private System.Windows.Forms.LinkLabel lnklblDefFCProductCode;
        private System.Windows.Forms.GroupBox grpboxTokenization;
        private System.Windows.Forms.CheckBox chkAllowTokenization;
        private System.Windows.Forms.CheckBox chkSwipeImmediate;

    }
}
