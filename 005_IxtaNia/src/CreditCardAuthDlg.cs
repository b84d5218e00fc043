using System;
using System.Windows.Forms;
using IxtaNia.com.talmetro.trans;
using IxtaNia.Properties;

namespace IxtaNia
{
    /// <summary>
    /// Modified form of Credit Sale to support Auth Only
    /// </summary>
    internal class CreditCardAuthDlg : CreditCardSaleDlg
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CreditCardAuthDlg"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        public CreditCardAuthDlg(ref SecurePostUIResult result)
            : base(ref result)
        {
            this.Text = "Credit Card Authorization";
            grpVAC.Visible = false;
            btnLookup.Visible = false;
            // This is subscribed after the base constructor, so the confirmation runs after any
            // Shown handler the base attached.
            this.Shown += new EventHandler(CreditCardSaleAuth_Shown);
        }

        /// <summary>
        /// Overrides <code>CreditCardSaleDlg.CreditCardSaleDlg_Load</code>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void CreditCardSaleDlg_Load(object sender, EventArgs e)
        {
            // Base Load runs first, so the gift-card group is hidden after anything the base sets
            // up.
            base.CreditCardSaleDlg_Load(sender, e);
            grpGiftCard.Hide();
        }

        protected void CreditCardSaleAuth_Shown(object sender, EventArgs e)
        {
            // The default is Yes, so with WarnOnPreAuth off the dialog proceeds without asking.
            // Answering anything but Yes closes it.
            DialogResult result = System.Windows.Forms.DialogResult.Yes;

            if(QuataTra.Parameters.WarnOnPreAuth)
            {
              result = MessageBox.Show(this,
                "You have chosen Credit Card Authorization. Do you wish to continue?",
                "Credit Card Authorization",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question);
            }

            if (result != DialogResult.Yes)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Determines if the given sub id supports loans
        /// </summary>
        /// <returns>true if the sub id does support loans, false otherwise</returns>
        protected Boolean AcctSupportsLoans()
        {
            Boolean retVal = false;

            return retVal;
        }

        //  Override CreditCardSaleDlg.btnProcess_Click because the test for amount = 0
        //  is not appropriate for Pre-Authorizations.

        protected override void btnProcess_Click(object sender, EventArgs e)
        {
            // ValidateSum is skipped when ValidateForm already fails.
            if (ValidateForm() == false || ValidateSum() == false)
            {
                // do not close, so user can fix problem.
                DialogResult = DialogResult.None;
                MessageBox.Show("Please correct the highlighted fields to continue.", this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (CheckForRequiredSig() == false)
            {
                // do not close, so user can fix problem.
                DialogResult = DialogResult.None;
                return;
            }

            String error;
            SecurePostCC securepost = new SecurePostCC(
                QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL);
            if (PrepareTransaction(ref securepost, out error) == false)
            {
                // do not close, so user can fix problem.
                DialogResult = DialogResult.None;
                MessageBox.Show(error, this.Text,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Don't allow debit cards to be used on auth-only transactions, since
            // their PIN does not get included with the transaction.
            if ((m_CardReaderMgr.IsEmvDebit()) ||
                ((!m_bProcessingEmv) && (!String.IsNullOrEmpty(securepost.CustomerID))))
            {
                // do not close, so user can fix problem.
                DialogResult = DialogResult.None;
                // This check runs after PrepareTransaction because it reads securepost. Outside
                // EMV, a non-empty CustomerID is what marks the card as debit.
                MessageBox.Show(
                    "Authorization-only transactions are not permitted on debit cards.\n" +
                    "Please use a different card.",
                    this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Focus returns to Swipe so another card can be read.
                btnSwipe.Focus();
                return;
            }

            this.Cursor = Cursors.WaitCursor;
            Boolean success = false;
            
            // EMV data is attached before the branch, so whichever path runs starts from a
            // securepost that carries it.
            if (m_bProcessingEmv)
            {
                securepost.SetEmvTransactionData(m_CardReaderMgr.GetEmvTransactionData());
            }

            // Both stored-profile paths set AuthOnly to "1" explicitly; the plain path calls
            // ProcessAuth instead.
            if (m_bUseToken)
            {
                SecurePostStoredProfile sp = new SecurePostStoredProfile(securepost);
                // The cached last four replaces the profile's value only when one is present.
                if (!String.IsNullOrEmpty(m_strLastTokenLastFour))
                {
                    sp.Last4Digits = m_strLastTokenLastFour;
                }
                sp.AuthOnly = "1";
                sp.UserProfileID = txtToken.Text;
                sp.ProfileActionType = "1";
                success = sp.ProcessSaleUpdate();
                // FromStoredProfile runs before EndTransaction, which is handed only securepost.
                securepost.FromStoredProfile(sp);
            }
            else if (Tokenize)
            {
                SecurePostStoredProfile sp = new SecurePostStoredProfile(securepost);
                sp.AuthOnly = "1";
                sp.ProfileActionType = "1";
                success = sp.ProcessAdd();
                securepost.FromStoredProfile(sp);
            }
            else
            {
                success = securepost.ProcessAuth();
            }

            this.Cursor = Cursors.Default;

            // This is called for failure as well as success, after the cursor has been restored.
            EndTransaction(ref securepost, success);
        }
    }
}
