using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IxtaNia.NorleTra
{

    /// <summary>
    /// This class is for defining the Promotion code which should be selected
    /// </summary>
    internal class PromoPromptDlg : Form
    {
        /// <summary>
        /// Read by the caller after close. After OK it holds the selected item's key (code plus
        /// first description character); otherwise it stays "0000".
        /// </summary>
        public string PromoCode;

        private IContainer components;
        private Button btnOK;
        private ComboBox comboNorleTraPromos;
        private Label lblPromo;

        #region Constructor
        /// <summary>
        /// The constructor with the list of Promo Codes which need to be displayed along with the Amount being processed
        /// in the transaction.
        /// This instantiates the method to populate the Promo Code.
        /// </summary>
        /// <param name="promoCodes">The list of the promo codes</param>
        /// <param name="amount">The Transaction amount</param>
        public PromoPromptDlg(List<CardIdInfo.PromoCode> promoCodes, decimal amount) : this(promoCodes, null, amount)
        {
        }

        /// <summary>
        /// The constructor with the list of Promo Codes which need to be displayed along with the Amount being processed
        /// in the transaction.
        /// This instantiates the method to populate the Promo Code and also to select from the Promo which is coming in for
        /// the second attempt, after decline of initial.
        /// </summary>
        /// <param name="promoCodes">The list of the promo codes</param>
        /// <param name="strSelectedPromoCode">Promo code which needs to be selected</param>
        /// <param name="amount">The Transaction amount</param>
        public PromoPromptDlg(List<CardIdInfo.PromoCode> promoCodes, string strSelectedPromoCode, decimal amount)
        {
            // The combo box must exist before it is populated below.
            InitializeComponent();

            this.PromoCode = "0000";

            /* Call to populate the promotions dropdown.
            * Changed the method to accomodate lease-purchase terms.
            * Moved the method to sperate class to easily inherit the promotions
            * across application
            */
            PromoComboBox.PopulatePromoComboBox(amount, this.comboNorleTraPromos, promoCodes, strSelectedPromoCode);

            // Falls back to the first item when no code was requested or the requested one was not
            // found.
            if (comboNorleTraPromos.SelectedIndex == -1 && comboNorleTraPromos.Items.Count > 0)
                comboNorleTraPromos.SelectedIndex = 0;
        }
        #endregion

        #region Button Event
        /// <summary>
        /// This method id called when the OK button is pressed to close the window and also to update the selected promocode to
        /// the property available for external access.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // set hidden field so parent can access it after dialog is hidden
            if (this.comboNorleTraPromos.SelectedItem != null)
            {
                //Set the Promotion code for the SelectedItem i.e, with key as the Promotion code.
                this.PromoCode = ((ComboBoxKeyValuePair<string, string>)this.comboNorleTraPromos.SelectedItem).Key;
            }
        }

		#endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnOK = new Button();
            comboNorleTraPromos = new ComboBox();
            lblPromo = new Label();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(169, 47);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // comboNorleTraPromos
            // 
            comboNorleTraPromos.DropDownStyle = ComboBoxStyle.DropDownList;
            comboNorleTraPromos.FormattingEnabled = true;
            comboNorleTraPromos.Location = new Point(59, 12);
            comboNorleTraPromos.Name = "comboNorleTraPromos";
            comboNorleTraPromos.Size = new Size(185, 21);
            comboNorleTraPromos.TabIndex = 4;
            // 
            // lblPromo
            // 
            lblPromo.AutoSize = true;
            lblPromo.Location = new Point(12, 15);
            lblPromo.Name = "lblPromo";
            lblPromo.Size = new Size(40, 13);
            lblPromo.TabIndex = 3;
            lblPromo.Text = "Promo:";
            // 
            // PromoPromptDlg
            // 
            AcceptButton = btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(256, 82);
            this.Controls.Add(btnOK);
            this.Controls.Add(comboNorleTraPromos);
            this.Controls.Add(lblPromo);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            this.Name = "PromoPromptDlg";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            this.Text = "Promo Code";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}
}
