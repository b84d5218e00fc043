using IxtaNia.CreditFacility;
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace IxtaNia.ConfigPanels
{
    internal partial class PrivateLabelCardsPanel : UserControl, IConfigPanel
    {
        #region Private Instance Variables
        private string _currentGalvefenId;
        private string _currentSubId;
        private string _currentMerchantPin;
        private string _currentCreditAppPopAmt;
        private string _name;
        #endregion
        #region Constructor
        /// <summary>
        /// The parameter hides Control.Name. It is kept in _name for GetName, while the control's
        /// own Name stays as the designer set it.
        /// </summary>
        public PrivateLabelCardsPanel(string Name)
        {
            InitializeComponent();
            this._name = Name;
            Init(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN);
        }
        #endregion
        #region Public Methods
        #region IConfigPanel Implementation

        public void Init(string galvefenId, string subId, string merchantPin)
        {
            _currentGalvefenId = galvefenId;
            _currentSubId = subId;
            _currentMerchantPin = merchantPin;
            try
            {
                // enable all child controls temporarily during loading
                // so that all their values are initialzed / initliazer properly.
                // Then, afterwards, they are disabled.
                grpCreditFacility.Enabled = true;
                grpboxPrivateLabel.Enabled = true;
                groupBoxCreditApp.Enabled = true;

                UpdateCreditAppTiers(galvefenId, subId, merchantPin);

                // now disable all child controls.
                grpCreditFacility.Enabled = false;
                grpboxPrivateLabel.Enabled = false;
                groupBoxCreditApp.Enabled = false;

                #region Load Credit App Settings
                chkDisableTerms9.Checked = DalvoNo.Settings.DisableNineMonths;
                chkConfirmTerms9.Checked = DalvoNo.Settings.Confirm9NoInterest;

                chkDisableTerms12.Checked = DalvoNo.Settings.DisableTwelveMonths;
                chkConfirmTerms12.Checked = DalvoNo.Settings.Confirm12NoInterest;

                // This must run after UpdateCreditAppTiers, which forces On to true; the saved
                // setting then overrides that.
                radioCreditAppPopupOn.Checked = DalvoNo.Settings.CreditFacilityPopup;
                // Unchecking one radio button does not check its sibling, so Off is set explicitly
                // to keep exactly one checked.
                radioCreditAppPopupOff.Checked = !radioCreditAppPopupOn.Checked;

                txtCreditAppPopupAmount.Text = DalvoNo.Settings.CreditFacilityPopupAmount.ToString("0.00");
                if (string.IsNullOrEmpty(txtCreditAppPopupAmount.Text))
                {
                    // default it.
                    txtCreditAppPopupAmount.Text = "250.00";
                }

                chkbxAutoQuickScreen.Checked = DalvoNo.Settings.AutoQuickScreen;
                chkbxShowQuickScreenDeclines.Checked = DalvoNo.Settings.ShowQuickScreenDecline;
                chckbxAssociateId.Checked = DalvoNo.Settings.RequireAssociateId;

                DisplaySynchronyOptions();

                DisplayCallariaOptions();

                // manually execute some events to initialize all the check boxes
                chkDisableTerms12_CheckedChanged(null, null);
                // The designer-wired handler fires only when Checked actually changes. Calling it
                // directly syncs the amount box either way.
                radioCreditAppPopupOn_CheckedChanged(null, null);

                txtGoodyearMinAmount9.Text = DalvoNo.Settings.GoodyearMinAmount9.ToString();
                txtGoodyearMinAmount12.Text = DalvoNo.Settings.GoodyearMinAmount12.ToString();
                if (string.IsNullOrEmpty(txtGoodyearMinAmount12.Text))
                {
                    txtGoodyearMinAmount12.Text = "500";
                }

                txtBigOTiresMinAmount12.Text = DalvoNo.Settings.BigOTiresMinAmount12.ToString();
                if (string.IsNullOrEmpty(txtBigOTiresMinAmount12.Text))
                {
                    // default it.
                    txtBigOTiresMinAmount12.Text = "750";
                }

                // wire up events to enforce the 12 month minimum amounts.
                this.txtGoodyearMinAmount12.Validating += new CancelEventHandler(txtGoodyearMinAmount12_Validating);
                this.txtBigOTiresMinAmount12.Validating += new CancelEventHandler(txtBigOTiresMinAmount12_Validating);

                this.txtCreditAppPopupAmount.GotFocus += new EventHandler(txtCreditAppPopupAmount_GotFocus);
                this.txtCreditAppPopupAmount.Validating += new CancelEventHandler(txtCreditAppPopupAmount_Validating);
                chkDisableTerms9.CheckedChanged += new EventHandler(chkDisableTerms9_CheckedChanged);
                chkDisableTerms12.CheckedChanged += new EventHandler(chkDisableTerms12_CheckedChanged);

                #endregion
            }
            catch (Exception ex)
            {
                // Any exception ends loading at that step. Later controls keep their designer
                // values, and the event handlers may never be attached.
                Logger.Log(string.Format("Error occurred loading panel: {0}", ex.Message));
            }
        }

        /// <summary>
        /// Validating only follows focus, so this cache is set before ValidateCreditAppPopupAmount
        /// can restore it.
        /// </summary>
        private void txtCreditAppPopupAmount_GotFocus(object sender, EventArgs e)
        {
            // cache the value of the control before data entry
            _currentCreditAppPopAmt = this.txtCreditAppPopupAmount.Text;
        }

        /// <summary>
        /// This method validates the 12 month minimum value for Goodyear
        /// </summary>
        private void txtGoodyearMinAmount12_Validating(object sender, CancelEventArgs e)
        {
            // require 12 month min amounts to be at least the lower bound
            if (!ValidateCallariaMinAmount12(this.txtGoodyearMinAmount12, 500))
            {
                e.Cancel = true;
            }
        }

        private void txtBigOTiresMinAmount12_Validating(object sender, CancelEventArgs e)
        {
            // require 12 month min amounts to be at least the lower bound
            if (!ValidateCallariaMinAmount12(this.txtBigOTiresMinAmount12, 750))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// An entry that does not parse or is below the bound is replaced with the bound, and the
        /// caller keeps focus. For example, with bound 750, "749.6" becomes "750".
        /// </summary>
        private bool ValidateCallariaMinAmount12(Control ctrl, Int16 lowerBound)
        {
            decimal decValue;
            bool isValid = decimal.TryParse(ctrl.Text, out decValue) && decValue >= lowerBound;

            if (!isValid)
            {
                ctrl.Text = lowerBound.ToString();
                MessageBox.Show(string.Format("Invalid 12 Month Minimum Amount. Replacing with minimum value of ${0}.", lowerBound),
                    "Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                // Math.Round on a decimal rounds halves to even: "750.5" becomes "750" and "751.5"
                // becomes "752".
                ctrl.Text = Math.Round(decValue).ToString(); // trim lingering decimal point
            }

            return isValid;
        }

        /// <summary>
        /// The method takes EventArgs but is attached as a CancelEventHandler, which C# delegate
        /// variance allows. It never sets Cancel, so focus always leaves the box; an invalid entry
        /// is reverted to the cached value instead.
        /// </summary>
        private void txtCreditAppPopupAmount_Validating(object sender, EventArgs e)
        {
            this.ValidateCreditAppPopupAmount();
        }

        /// <summary>
        /// validate that CreditAppPopupAmount is a number not less than $0
        /// </summary>
        private bool ValidateCreditAppPopupAmount()
        {
            decimal decValue;
            // Zero is accepted; only unparsable or negative text is rejected.
            bool isValid = decimal.TryParse(txtCreditAppPopupAmount.Text, out decValue) && decValue >= 0;

            if (!isValid)
            {
                this.txtCreditAppPopupAmount.Text = _currentCreditAppPopAmt;
                MessageBox.Show("Invalid Trigger Amount. Replacing with previous value of $" + _currentCreditAppPopAmt, "Configuration",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            return isValid;
        }

        private void chkDisableTerms9_CheckedChanged(object sender, EventArgs e)
        {
            DisplayNoInterestSettings();
            if (!chkDisableTerms9.Checked)
            {
                // Unchecking re-runs DisplayCallariaOptions. Checking only hides the matching confirm
                // box.
                DisplayCallariaOptions();
            }
        }

        private void chkDisableTerms12_CheckedChanged(object sender, EventArgs e)
        {
            DisplayNoInterestSettings();
            if (!chkDisableTerms12.Checked)
            {
                DisplayCallariaOptions();
            }
        }

        private void DisplayNoInterestSettings()
        {
            chkConfirmTerms9.Visible = !(chkDisableTerms9.Checked);
            chkConfirmTerms12.Visible = !(chkDisableTerms12.Checked);

            AdjustCreditAppGroupPosition();
        }

        public string UpdateParameters()
        {
            return GenerateResultsParams();
        }

        private string GenerateResultsParams()
        {
            StringBuilder sbRetVal = new StringBuilder();
            // Each pair has the form "/Name:value", and pairs are joined with no separator. Both
            // values come from QuataTra, not from this panel's controls.
            sbRetVal.Append("/CreditAppPopupProvider:").Append(QuataTra.Parameters.CreditAppPopupProvider);
            sbRetVal.Append("/ApplyForCredit3:").Append(Convert.ToInt32(QuataTra.Parameters.ApplyForCredit3));
            return sbRetVal.ToString();
        }

        /// <summary>
        /// Validates the information entered in the UI according to the internal rules for the different fields
        /// if no values are incorrectly entered, an empty string will be returned. If information is invalid, a 
        /// string will be returned indicating the reason the validation failed. In this case, the caller can expect
        /// to cancel performing routines (i.e. saving, or otherwise). Messages will be popped up locally.
        /// </summary>
        public string PerformValidation()
        {
            /* empty return allows panel changes, etc. */
            return string.Empty;
        }
        #endregion
        #endregion

        #region Private Methods

        private void DisplaySynchronyOptions()
        {
            // Both QuickScreen options are shown only when the GEMY application is allowed.
            chkbxAutoQuickScreen.Visible = IxtaNia.CreditFacility.CreditAppUtil.IsCreditAppAllowed(CreditAppTypes.CreditAppDescriptions["GEMY"]);
            chkbxShowQuickScreenDeclines.Visible = IxtaNia.CreditFacility.CreditAppUtil.IsCreditAppAllowed(CreditAppTypes.CreditAppDescriptions["GEMY"]);
        }

        private void DisplayCallariaOptions()
        {
            // minimum amounts
            lblGoodyearMinAmount.Visible = flowGoodyearMinAmounts.Visible = IxtaNia.CreditFacility.CreditAppUtil.IsCreditAppAllowed(CreditAppTypes.CreditAppDescriptions["GDYR"]);
            lblBigOTiresMinAmount.Visible = flowBigOTiresMinAmounts.Visible = IxtaNia.CreditFacility.CreditAppUtil.IsCreditAppAllowed(CreditAppTypes.CreditAppDescriptions["SERV"]);
            AdjustCreditAppGroupPosition();
        }

        private void AdjustCreditAppGroupPosition()
        {
            // The private label group grows and shrinks with its visible rows, so the credit app
            // group is moved to 6 px below it. For example, Y 85 and height 118 give Y 209.
            groupBoxCreditApp.Location = new System.Drawing.Point(grpboxPrivateLabel.Location.X, grpboxPrivateLabel.Location.Y + grpboxPrivateLabel.Height + 6);
        }

        /// <summary>
        /// Enable / disable items when ApplyForCredit Popup radio button changes.
        /// </summary>
        private void radioCreditAppPopupOn_CheckedChanged(object sender, EventArgs e)
        {
            this.lblCreditAppPopupAmount.Enabled = this.radioCreditAppPopupOn.Checked;
            this.txtCreditAppPopupAmount.Enabled = this.radioCreditAppPopupOn.Checked;
        }

        #endregion

        public void UpdateCreditAppTiers(string galvefenId, string subId, string merchantPin)
        {
            _currentGalvefenId = galvefenId;
            _currentSubId = subId;
            _currentMerchantPin = merchantPin;

            radioCreditAppPopupOn.Checked = true;

            Logger.Log("Tier 1 App: " + DalvoNo.Settings.DefaultTierOne);
            string displayName;
            // TryGetValue always overwrites displayName, setting it to null on a miss, so reusing
            // the variable for each tier cannot leak a previous name. An unknown or empty code
            // shows "None".
            CreditAppTypes.CreditAppDescriptions.TryGetValue(DalvoNo.Settings.DefaultTierOne, out displayName);
            lblDefaultTierOne.Text = !string.IsNullOrEmpty(displayName) ? displayName : "None";

            Logger.Log("Tier 2 App: " + DalvoNo.Settings.DefaultTierTwo);
            CreditAppTypes.CreditAppDescriptions.TryGetValue(DalvoNo.Settings.DefaultTierTwo, out displayName);
            lblDefaultTierTwo.Text = !string.IsNullOrEmpty(displayName) ? displayName : "None";

            Logger.Log("Tier 3 App: " + DalvoNo.Settings.DefaultTierThree);
            CreditAppTypes.CreditAppDescriptions.TryGetValue(DalvoNo.Settings.DefaultTierThree, out displayName);
            lblDefaultTierThree.Text = !string.IsNullOrEmpty(displayName) ? displayName : "None";
        }

        /// <summary>
        /// Returns the name of the configuration panel that is to be shown to the configuration screen. This will be displayed on the tab page of the panel
        /// that is shown in the configuration form
        /// </summary>
        public string GetName()
        {
            return _name;
        }
    }
}
