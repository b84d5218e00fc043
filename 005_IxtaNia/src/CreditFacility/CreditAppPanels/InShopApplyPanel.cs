/*
 * Lets the user choose in-shop credit applications in three tiers and then gather an SSN and an
 * income figure for them, partly typed and partly requested through the card reader manager. The
 * constructor fills a tag-to-button map and reads capability flags, preselects buttons from the
 * codes passed in, then prefills and configures the SSN and income fields. Selections live in a
 * three-slot array, one slot per tier. The first non-empty slot is the top app, and it decides the
 * income prompt, the field id, the labels and the description. Click handlers rewrite a slot,
 * refresh every button's checked state and rebuild the income setup. ValidatePanel checks the
 * selection or the entered data, depending on which of the two views ToggleAppDisplay has shown.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    internal class InShopApplyPanel : UserControl, ValviVel.CreditFacility.ISetupPanel
    {
        /// <summary>
        /// Shown by the tier-two and tier-three click handlers when the card reader manager does
        /// not support credit-app prompts; the selection is then left unchanged.
        /// </summary>
        private const string                                  INGENICO_REQUIRED_ERROR = "An Ingenico Lane/5000, Lane/7000, iSC250, or iSC480 is required to apply for this application.";
        private       CreditApplicationController             _creditAppController;
        private       CardReaderMgr                           _cardReaderMgr;
        private       SensitiveDataFieldHandler               _ssnSensitiveDataHandler;
        private       SensitiveDataFieldHandler               _incomeSensitiveDataHandler;
        private       ControlValidationHandler                _controlValidationHandler;
        /// <summary>
        /// Maps each tier button's Tag string to its button, so a gateway code can be turned back
        /// into a button. InitializePanel fills it from the three tier tables, and
        /// UpdateRadioButtons walks its keys.
        /// </summary>
        private       Dictionary<string, RadioButton>         _creditAppControls;

        /// <summary>
        /// Read once from the merchant settings; when true, clicking the button already held in a
        /// slot clears that slot instead of reselecting it.
        /// </summary>
        private       bool                              _serviceWriter;
        /// <summary>
        /// Set after the first ConfigureIncome call, so the income sensitive-data handler is
        /// created only once and is reset on every later call.
        /// </summary>
        private       bool                              _incomeHandlerInitialized;
        /// <summary>
        /// True only when the card reader manager exists and reports SupportsCreditAppPrompts; it
        /// gates every selection into tier two or tier three.
        /// </summary>
        private       bool                              _supportsSecondaryFinancing;
        /// <summary>
        /// False shows the application options table and true shows the customer data table;
        /// ValidatePanel uses the same flag to decide what to check.
        /// </summary>
        private       bool                              _showInputData;
        /// <summary>
        /// One slot per tier: index 0 for tier one, 1 for tier two and 2 for tier three. An empty
        /// string means nothing is chosen in that tier. It is null only until InitializeCreditApps
        /// runs.
        /// </summary>
        private       string[]                          _creditApps;

        /// <summary>
        /// Public wrapper around the private TopMostApp property.
        /// </summary>
        public string getTopMostApp()
        {
            return this.TopMostApp;
        }

        /// <summary>
        /// Returns the first non-empty slot in tier order, or an empty string when all three are
        /// empty. For example, {"", "CFSS", "AMFF"} yields "CFSS". The income prompt, field, labels
        /// and description all follow this value.
        /// </summary>
        private string TopMostApp
        {
            get
            {
                string retVal = string.Empty;

                if (this._creditApps != null)
                {
                    if (!string.IsNullOrEmpty(this._creditApps[0]))
                    {
                        retVal = this._creditApps[0];
                    }

                    else if (!string.IsNullOrEmpty(this._creditApps[1]))
                    {
                        retVal = this._creditApps[1];
                    }

                    else if (!string.IsNullOrEmpty(this._creditApps[2]))
                    {
                        retVal = this._creditApps[2];
                    }
                }

                return retVal;
            }
        }

        /// <summary>
        /// Controller field that ApplyCreditAppValues writes the income to;
        /// SetIncomeFieldIdFromPromptId derives it from IncomePrompt.
        /// </summary>
        public CreditAppFieldId IncomeFieldId { get; private set; }

        /// <summary>
        /// Card reader prompt used to ask for income; ConfigureIncome replaces it whenever the top
        /// app may have changed.
        /// </summary>
        public PinPadPrompts IncomePrompt { get; private set; }

        /// <summary>
        /// Text returned by ToString, which is the panel's display name.
        /// </summary>
        private string panelName = "In Shop";

        /// <summary>
        /// The call order matters. InitializePanel must run first, because it fills the button map
        /// and the secondary-financing flag that InitializeCreditApps relies on.
        /// InitializeCreditApps must run before InitializeFields, because the income setup reads
        /// TopMostApp. The panel then opens in the options view, since _showInputData starts false.
        /// </summary>
        public InShopApplyPanel(CreditApplicationController controller, CardReaderMgr cardReaderMgr, string[] creditApps)
        {
            this._creditAppController = controller;
            this._cardReaderMgr       = cardReaderMgr;
            this._serviceWriter       = DalvoNo.Settings.MerchantInfo.ServiceWriterMode;
            this._creditAppControls   = new Dictionary<string, RadioButton>();

            InitializeComponent();
            this.InitializePanel();
            this.InitializeCreditApps(creditApps);
            this.InitializeFields();
            this.SetDataView(this._showInputData);
        }

        private void InitializePanel()
        {
            // Validation errors are reported through the same ErrorProvider that
            // ValidateCreditApps uses for the selection message.
            this._controlValidationHandler = new ControlValidationHandler(this.errors);

            // Only RadioButton children are taken, so the tier labels in row 0 are skipped.
            // Dictionary.Add throws on a duplicate or null Tag, so every tier button needs a
            // distinct non-null Tag.
            foreach (Control control in this.tblTier1.Controls)
            {
                if (control is RadioButton selectableRadioButton)
                {
                    this._creditAppControls.Add((string)selectableRadioButton.Tag, selectableRadioButton);
                }
            }

            foreach (Control control in this.tblTier2.Controls)
            {
                if (control is RadioButton selectableRadioButton)
                {
                    this._creditAppControls.Add((string)selectableRadioButton.Tag, selectableRadioButton);
                }
            }

            foreach (Control control in this.tblTier3.Controls)
            {
                if (control is RadioButton selectableRadioButton)
                {
                    this._creditAppControls.Add((string)selectableRadioButton.Tag, selectableRadioButton);
                }
            }

            // All buttons have AutoCheck turned off in the designer, so their checked state
            // changes only through these handlers and UpdateRadioButtons.
            this.btnLORVALIN.Click += this.Tier1CreditApp_Click;
            this.btnGoodyear.Click += this.Tier1CreditApp_Click;
            this.btnBigOTires.Click += this.Tier1CreditApp_Click;
            this.btnSynchrony.Click += this.Tier1CreditApp_Click;

            this.btnDigniFi.Click += this.Tier2CreditApp_Click;
            this.btnGenesis.Click += this.Tier2CreditApp_Click;
            this.btnCydetec.Click += this.Tier2CreditApp_Click;

            this.btnFENVETO.Click += this.Tier3CreditApp_Click;
            this.btnGardaTro.Click += this.Tier3CreditApp_Click;

            // A missing card reader manager counts as no support, which blocks tier-two and
            // tier-three selection.
            this._supportsSecondaryFinancing = this._cardReaderMgr?.SupportsCreditAppPrompts ?? false;
        }

        /// <summary>
        /// Sets button visibility from the allowed-app checks and fills the slot array from the
        /// incoming codes. It then restricts tier-one visibility when required, moves the default
        /// app's button, and pluralizes the tier headings.
        /// </summary>
        private void InitializeCreditApps(string[] creditApps)
        {
            // in shop
            this.btnLORVALIN.Visible      = CreditAppUtil.IsCreditAppAllowed("LORVALIN");
            this.btnGoodyear.Visible  = CreditAppUtil.IsCreditAppAllowed("GDYR");
            this.btnBigOTires.Visible = CreditAppUtil.IsCreditAppAllowed("SERV");
            this.btnSynchrony.Visible = CreditAppUtil.IsCreditAppAllowed("GEMY");
            // Tier-two and tier-three buttons also require the LicenseFeeCustomer setting;
            // tier-one buttons need only the allowed-app check.
            this.btnDigniFi.Visible   = CreditAppUtil.IsCreditAppAllowed("CFSS") && DalvoNo.Settings.LicenseFeeCustomer;
            this.btnGenesis.Visible   = CreditAppUtil.IsCreditAppAllowed("GNES") && DalvoNo.Settings.LicenseFeeCustomer;
            this.btnCydetec.Visible   = CreditAppUtil.IsCreditAppAllowed("FTVA") && DalvoNo.Settings.LicenseFeeCustomer;
            this.btnFENVETO.Visible       = CreditAppUtil.IsCreditAppAllowed("AMFF") && DalvoNo.Settings.LicenseFeeCustomer;
            this.btnGardaTro.Visible   = CreditAppUtil.IsCreditAppAllowed("EZPY") && DalvoNo.Settings.LicenseFeeCustomer;

            // Each tier heading is shown only if at least one of its buttons is still visible at
            // this point.
            this.lblTier1.Visible = this.VisibleCreditAppCount(this.tblTier1) > 0;
            this.lblTier2.Visible = this.VisibleCreditAppCount(this.tblTier2) > 0;
            this.lblTier3.Visible = this.VisibleCreditAppCount(this.tblTier3) > 0;

            // All three slots start empty, so a tier with no matching incoming code stays
            // unselected.
            this._creditApps = new string[] { string.Empty, string.Empty, string.Empty };
            // Each incoming code is mapped to a gateway code. Codes with no button in the map are
            // ignored. A later code of the same tier overwrites the earlier one in that slot.
            // Tier-two and tier-three codes are dropped when secondary financing is unsupported.
            for(int index = 0; index < creditApps.Length; index++)
            {
                string creditAppCode = CreditAppUtil.GetAppGatewayCode(creditApps[index]);
                if (this._creditAppControls.TryGetValue(creditAppCode, out RadioButton selectableRadioBtn))
                {
                    if (CreditAppUtil.AppIsDesiredTier(creditAppCode, CreditAppTier.ONE))
                    {
                        this._creditApps[0] = creditAppCode;
                        selectableRadioBtn.Checked = true;
                    }

                    else if(CreditAppUtil.AppIsDesiredTier(creditAppCode, CreditAppTier.TWO) && this._supportsSecondaryFinancing)
                    {
                        this._creditApps[1] = creditAppCode;
                        selectableRadioBtn.Checked = true;
                    }
                    else if (CreditAppUtil.AppIsDesiredTier(creditAppCode, CreditAppTier.THREE) && this._supportsSecondaryFinancing)
                    {
                        this._creditApps[2] = creditAppCode;
                        selectableRadioBtn.Checked = true;
                    }
                }
            }
            // Without AllowAllTier1Apps, tier one shows only the button that matches the
            // preselected tier-one app.
            if (!DalvoNo.Settings.AllowAllTier1Apps)
            {
                this.btnLORVALIN.Visible      = CreditAppUtil.IsLORVALIN(this._creditApps[0]);
                this.btnGoodyear.Visible  = CreditAppUtil.IsGoodyear(this._creditApps[0]);
                this.btnBigOTires.Visible = CreditAppUtil.IsServiceCentral(this._creditApps[0]);
                this.btnSynchrony.Visible = CreditAppUtil.IsSynchrony(this._creditApps[0]);
            }

            // The default app is moved only within the first tier, in order, that holds it as a
            // visible button; the short-circuit stops the search after a match.
            if (!this.MoveDefaultAppInTier(this.tblTier1) && !this.MoveDefaultAppInTier(this.tblTier2))
            {
                this.MoveDefaultAppInTier(this.tblTier3);
            }

            // The "s" goes in just before the trailing character, so "Store Credit Card:" becomes
            // "Store Credit Cards:" when two or more buttons are visible.
            if (this.VisibleCreditAppCount(this.tblTier1) > 1)
            {
                this.lblTier1.Text = this.lblTier1.Text.Insert(this.lblTier1.Text.Length - 1, "s");
            }

            if (this.VisibleCreditAppCount(this.tblTier2) > 1)
            {
                this.lblTier2.Text = this.lblTier2.Text.Insert(this.lblTier2.Text.Length - 1, "s");
            }

            if (this.VisibleCreditAppCount(this.tblTier3) > 1)
            {
                this.lblTier3.Text = this.lblTier3.Text.Insert(this.lblTier3.Text.Length - 1, "s");
            }
        }

        /// <summary>
        /// Prefills the SSN from the controller when it holds a string, attaches the sensitive-data
        /// handler and string validation to it, and then sets up the income field.
        /// </summary>
        private void InitializeFields()
        {
            object ssnValue = this._creditAppController.GetFieldValue(CreditAppFieldId.SSN);

            if (ssnValue != null && ssnValue is string tempSSN)
            {
                this.txtSSN.Text = tempSSN;
            }

            this._ssnSensitiveDataHandler =
                new SensitiveDataFieldHandler(this, this._cardReaderMgr, new TextBoxBase[] { this.txtSSN }, new PinPadPrompts[] { PinPadPrompts.SSN });
            this._ssnSensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);

            this._controlValidationHandler.AddValidationItem(this.txtSSN, this.txtSSN, this._creditAppController.GetField(CreditAppFieldId.SSN), ControlValidationHandler.ValidateOption.STRING);

            this.InitializeIncomeValue();
            // '\0' turns off masking, so income is shown in plain text unless the card reader
            // manager supports sensitive-data prompts.
            this.txtIncome.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
            // This is the first ConfigureIncome call, so it creates the income handler rather than
            // clearing the text just loaded by InitializeIncomeValue.
            this.ConfigureIncome();
        }

        /// <summary>
        /// Loads a stored income into the text box, reading whichever controller field matches the
        /// top app's kind of income.
        /// </summary>
        private void InitializeIncomeValue()
        {
            object incomeValue = null;
            // Runs before the reads below, so whatever it sets on the controller is visible to
            // them.
            DraviLio.Json.SetIncomeFieldsFromJson(this._creditAppController);

            if (CreditAppUtil.IsCallaria(this.TopMostApp))
            {
                incomeValue = this._creditAppController.GetFieldValue(CreditAppFieldId.ANNUAL_NET_SALARY);
            }
            else if (CreditAppUtil.IsLORVALIN(this.TopMostApp))
            {
                incomeValue = this._creditAppController.GetFieldValue(CreditAppFieldId.ANNUAL_GROSS_INCOME);
            }
            else if (CreditAppUtil.IsSynchrony(this.TopMostApp) ||
                     CreditAppUtil.IsQuasadex(this.TopMostApp)       ||
                     CreditAppUtil.IsGardaTro(this.TopMostApp)   ||
                     CreditAppUtil.IsGenesis(this.TopMostApp)   ||
                     CreditAppUtil.IsCydetec(this.TopMostApp))
            {
                incomeValue = this._creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_NET_INCOME);
            }
            else if (CreditAppUtil.IsFenveto(this.TopMostApp) ||
                     CreditAppUtil.IsRalnetra(this.TopMostApp))
            {
                incomeValue = this._creditAppController.GetFieldValue(CreditAppFieldId.MONTHLY_GROSS_INCOME);
            }

            // Only int values are shown; for example, 4500 becomes "4500". Other types, or no
            // matching app, leave the box unchanged.
            if (incomeValue != null && incomeValue is int)
            {
                this.txtIncome.Text = incomeValue.ToString();
            }
        }

        /// <summary>
        /// Only one of the two tables is visible at a time.
        /// </summary>
        private void SetDataView(bool showData)
        {
            this.tableApplicationOptions.Visible = !showData;
            this.tableUserData.Visible           = showData;
        }

        /// <summary>
        /// Counts visible buttons in one tier table. Labels are skipped by the OfType filter.
        /// </summary>
        private int VisibleCreditAppCount(TableLayoutPanel table)
        {
            int retVal = 0;

            foreach (RadioButton button in table.Controls.OfType<RadioButton>())
            {
                if (button.Visible)
                {
                    retVal++;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Rebuilds everything tied to the top app: the prompt, the sensitive-data handler, the
        /// income field id, validation, the description and the labels. Every tier click calls it,
        /// and after the first call it clears any typed income.
        /// </summary>
        private void ConfigureIncome()
        {
            // A null message removes any income error left over from the previous app.
            this.errors.SetError(this.txtIncome, null);
            this.IncomePrompt          = CreditAppUtil.GetApplicationIncomePrompt(this.TopMostApp);
            this.txtIncome.AccessibleName = this.IncomePrompt.UniqueDescriptor;
            if(!this._incomeHandlerInitialized)
            {
                this._incomeSensitiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new TextBoxBase[] { this.txtIncome }, new PinPadPrompts[] { this.IncomePrompt })
                {
                    UserVariables = CreditAppUtil.GetIncomePromptUserVariables(this.TopMostApp)
                };
                this._incomeSensitiveDataHandler.ConfigureForSensitiveDataPrompts(null);
                this._incomeHandlerInitialized = true;
            }
            else
            {
                this.txtIncome.Clear();
                this._incomeSensitiveDataHandler.ResetIncomeHandler(new PinPadPrompts[] { this.IncomePrompt }, CreditAppUtil.GetIncomePromptUserVariables(this.TopMostApp));
            }
            
            // Must follow the IncomePrompt assignment, and must run before AddValidationItem,
            // which looks up the controller field by the new IncomeFieldId.
            this.SetIncomeFieldIdFromPromptId();
            this._controlValidationHandler.AddValidationItem(this.txtIncome, this.txtIncome, this._creditAppController.GetField(this.IncomeFieldId), ControlValidationHandler.ValidateOption.INT);
            this.SetIncomeDescription();
            this.SetAppSpecificLabels();
        }

        /// <summary>
        /// Label texts come from throwaway application objects built with null and empty arguments,
        /// used only for GetLabelText. An unmatched top app, including an empty one, leaves the
        /// labels as they are and marks no application as required.
        /// </summary>
        private void SetAppSpecificLabels()
        {
            bool applicationRequired = true;

            if (this._creditApps != null && this._creditApps.Length > 0)
            {
                if (CreditAppUtil.IsLORVALIN(this.TopMostApp))
                {
                    CreditApplications.LORVALINCreditApplication newLORVALINApp = new CreditApplications.LORVALINCreditApplication(null, string.Empty);
                    this.lblIncome.Text = newLORVALINApp.GetLabelText(CreditAppFieldId.ANNUAL_GROSS_INCOME);
                    this.lblSSN.Text    = newLORVALINApp.GetLabelText(CreditAppFieldId.SSN);
                }
                
                else if (CreditAppUtil.IsGoodyear(this.TopMostApp))
                {
                    CreditApplications.CallariaCreditApplication goodYearApp = new CreditApplications.CallariaCreditApplication(null, CreditAppTypes.CreditAppDescriptions["GDYR"], string.Empty);
                    this.lblIncome.Text = goodYearApp.GetLabelText(CreditAppFieldId.ANNUAL_NET_SALARY);
                    this.lblSSN.Text    = goodYearApp.GetLabelText(CreditAppFieldId.SSN);
                }

                else if (CreditAppUtil.IsServiceCentral(this.TopMostApp))
                {
                    CreditApplications.CallariaCreditApplication serviceCentralApp = new CreditApplications.CallariaCreditApplication(null, CreditAppTypes.CreditAppDescriptions["SERV"], string.Empty);
                    this.lblIncome.Text = serviceCentralApp.GetLabelText(CreditAppFieldId.ANNUAL_NET_SALARY);
                    this.lblSSN.Text    = serviceCentralApp.GetLabelText(CreditAppFieldId.SSN);
                }

                else if (CreditAppUtil.IsSynchrony(this.TopMostApp))
                {
                    CreditApplications.SynchronyCreditApplication synchronyApp = new CreditApplications.SynchronyCreditApplication(null, string.Empty);
                    this.lblIncome.Text = synchronyApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                    this.lblSSN.Text    = synchronyApp.GetLabelText(CreditAppFieldId.SSN);
                }

                else if (CreditAppUtil.IsQuasadex(this.TopMostApp))
                {
                    CreditApplications.QUASADEXCreditApplication quasadexApp = new CreditApplications.QUASADEXCreditApplication(null, string.Empty);
                    this.lblIncome.Text = quasadexApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                    this.lblSSN.Text    = quasadexApp.GetLabelText(CreditAppFieldId.SSN);
                }

                else if (CreditAppUtil.IsFenveto(this.TopMostApp))
                {
                    CreditApplications.FENVETOCreditApplication fenvetoApp = new CreditApplications.FENVETOCreditApplication(null, string.Empty);
                    this.lblIncome.Text = fenvetoApp.GetLabelText(CreditAppFieldId.MONTHLY_GROSS_INCOME);
                    this.lblSSN.Text    = fenvetoApp.GetLabelText(CreditAppFieldId.SSN);
                }

                else if (CreditAppUtil.IsGardaTro(this.TopMostApp))
                {
                    CreditApplications.GardaTroCreditApplication epApp = new CreditApplications.GardaTroCreditApplication(null, string.Empty);
                    this.lblIncome.Text = epApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                    this.lblSSN.Text    = epApp.GetLabelText(CreditAppFieldId.SSN);
                }
                else if (CreditAppUtil.IsRalnetra(this.TopMostApp))
                {
                    CreditApplications.RalnetraCreditApplication ralnetraApp = new CreditApplications.RalnetraCreditApplication(null, string.Empty);
                    this.lblIncome.Text = ralnetraApp.GetLabelText(CreditAppFieldId.MONTHLY_GROSS_INCOME);
                    this.lblSSN.Text = ralnetraApp.GetLabelText(CreditAppFieldId.SSN);
                }
                else
                {
                    applicationRequired = false;
                }
            }

            // The card reader manager's paperless mode follows the tier-one slot alone, not
            // TopMostApp.
            if (CreditAppUtil.IsSynchrony(this._creditApps[0]))
            {
                this._cardReaderMgr.IsSynchronyPaperless();
            }
            else
            {
                this._cardReaderMgr.EndSynchronyPaperless();
            }

            // add '*:' if a label is present, a credit application is selected, and the label doesn't already end in ':'
            if (!string.IsNullOrEmpty(this.lblIncome.Text) && applicationRequired && this.lblIncome.Text[this.lblIncome.Text.Length - 1] != ':')
            {
                this.lblIncome.Text += "*:";
                this.lblSSN.Text    += "*:";
            }
        }

        /// <summary>
        /// Returns true when the default app's button is visible in this tier. In that case the
        /// button is placed in row 1, directly under the tier heading in row 0, and keeps its
        /// column.
        /// </summary>
        private bool MoveDefaultAppInTier(TableLayoutPanel tier)
        {
            bool defaultAppInTier = false;

            RadioButton defaultRadioBtn;
            this._creditAppControls.TryGetValue(CreditAppUtil.DefaultApp, out defaultRadioBtn);

            if (defaultRadioBtn != null && tier.Controls.Contains(defaultRadioBtn) && defaultRadioBtn.Visible)
            {
                TableLayoutPanelCellPosition defaultRadioBtnCell = tier.GetCellPosition(defaultRadioBtn);

                tier.SetCellPosition(defaultRadioBtn, new TableLayoutPanelCellPosition(defaultRadioBtnCell.Column, 1));
                defaultAppInTier = true;
            }

            return defaultAppInTier;
        }

        /// <summary>
        /// Joins the description segments with CRLF, without a trailing break. For example, {"a",
        /// "b"} becomes "a\r\nb"; a null array gives an empty label.
        /// </summary>
        private void SetIncomeDescription()
        {
            string[] incomeSegments = CreditAppUtil.GetIncomeDescription(this.TopMostApp, true);
            string finalDescription = string.Empty;

            if (incomeSegments != null)
            {
                for (int i = 0; i < incomeSegments.Length; i++)
                {
                    finalDescription += incomeSegments[i];
                    if (i != incomeSegments.Length - 1)
                    {
                        finalDescription += "\r\n";
                    }
                }
            }

            this.lblIncomeDescription.Text = finalDescription;
        }

        /// <summary>
        /// Returns the panel's own slot array, not a copy, so callers that write into it change the
        /// panel's selection.
        /// </summary>
        public string[] GetSelectedApps()
        {
            return this._creditApps;
        }

        /// <summary>
        /// A non-numeric or empty income fails TryParse and is stored as 0. The field it goes to is
        /// whichever IncomeFieldId the last ConfigureIncome chose.
        /// </summary>
        public void ApplyCreditAppValues()
        {
            this._creditAppController.SetField(CreditAppFieldId.SSN, this.txtSSN.Text, true);
            Int32.TryParse(this.txtIncome.Text, out int income);
            this._creditAppController.SetField(this.IncomeFieldId, income, true);
        }

        /// <summary>
        /// Monthly gross is the fallback when the prompt id matches none of the three compared
        /// prompts.
        /// </summary>
        private void SetIncomeFieldIdFromPromptId()
        {
            this.IncomeFieldId = CreditAppFieldId.MONTHLY_GROSS_INCOME;
            
            if (this.IncomePrompt.PromptId == PinPadPrompts.AnnualGrossIncome.PromptId)
            {
                this.IncomeFieldId = CreditAppFieldId.ANNUAL_GROSS_INCOME;
            }

            else if (this.IncomePrompt.PromptId == PinPadPrompts.MonthlyNetIncome.PromptId)
            {
                this.IncomeFieldId = CreditAppFieldId.MONTHLY_NET_INCOME;
            }

            else if (this.IncomePrompt.PromptId == PinPadPrompts.AnnualNetIncome.PromptId)
            {
                this.IncomeFieldId = CreditAppFieldId.ANNUAL_NET_SALARY;
            }
        }

        /// <summary>
        /// Tier one has no secondary-financing check. In service-writer mode, clicking the button
        /// already in slot 0 clears the slot. Otherwise the clicked Tag replaces it, so a
        /// non-service-writer click on the selected button keeps it.
        /// </summary>
        private void Tier1CreditApp_Click(object sender, EventArgs e)
        {
            if (sender is RadioButton selectedRadioBtn)
            {
                if ((string)selectedRadioBtn.Tag == this._creditApps[0] && this._serviceWriter)
                {
                    this._creditApps[0] = string.Empty;
                }
                else
                {
                    this._creditApps[0] = (string)selectedRadioBtn.Tag;
                }
            }

            // Runs even when nothing changed, so the checked states are resynced and the income
            // setup is rebuilt on every click.
            this.UpdateRadioButtons();
            this.ConfigureIncome();
        }

        /// <summary>
        /// Works like tier one but uses slot 1. A new selection needs secondary-financing support;
        /// without it an error box is shown and the slot keeps its value. Clearing the current
        /// selection in service-writer mode is allowed either way.
        /// </summary>
        private void Tier2CreditApp_Click(object sender, EventArgs e)
        {
            if (sender is RadioButton selectedRadioBtn)
            {
                if ((string)selectedRadioBtn.Tag == this._creditApps[1] && this._serviceWriter)
                {
                    this._creditApps[1] = string.Empty;
                }
                else if (this._supportsSecondaryFinancing)
                {
                    this._creditApps[1] = (string)selectedRadioBtn.Tag;
                }
                else
                {
                    MessageBox.Show(this, INGENICO_REQUIRED_ERROR, "Selection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.UpdateRadioButtons();
            this.ConfigureIncome();
        }

        /// <summary>
        /// Works like the tier-two handler, but uses slot 2.
        /// </summary>
        private void Tier3CreditApp_Click(object sender, EventArgs e)
        {
            if (sender is RadioButton selectedRadioBtn)
            {
                if ((string)selectedRadioBtn.Tag == this._creditApps[2] && this._serviceWriter)
                {
                    this._creditApps[2] = string.Empty;
                }
                else if (this._supportsSecondaryFinancing)
                {
                    this._creditApps[2] = (string)selectedRadioBtn.Tag;
                }
                else
                {
                    MessageBox.Show(this, INGENICO_REQUIRED_ERROR, "Selection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }

            this.UpdateRadioButtons();
            this.ConfigureIncome();
        }

        /// <summary>
        /// In the data view it first asks the card reader for any empty fields and then runs the
        /// field validators. In the options view it checks only the tier selections.
        /// </summary>
        public bool ValidatePanel(bool showValidationError = true)
        {
            bool isValid = true;

            if (this._showInputData)
            {
                this.PromptForData();
                isValid &= this._controlValidationHandler.ValidateItems(showValidationError);
            }
            else
            {
                isValid &= this.ValidateCreditApps();
            }

            return isValid;
        }

        /// <summary>
        /// Requests only the fields still empty. The SSN uses the ITIN-capable prompt when the top
        /// app passes the IsSynchrony check, which also turns on paperless mode; otherwise the
        /// plain SSN prompt is used and paperless mode is ended.
        /// </summary>
        private void PromptForData()
        {
            List<PinPadPrompts> promptList = new List<PinPadPrompts>();
            if (string.IsNullOrEmpty(this.txtSSN.Text) && CreditAppUtil.IsSynchrony(this.getTopMostApp()))
            {
                this._cardReaderMgr.IsSynchronyPaperless();
                promptList.Add(PinPadPrompts.SSN_ITIN);
            }
            else if (string.IsNullOrEmpty(this.txtSSN.Text))
            {
                this._cardReaderMgr.EndSynchronyPaperless();
                promptList.Add(PinPadPrompts.SSN);
            }

            if (string.IsNullOrEmpty(this.txtIncome.Text))
            {
                promptList.Add(this.IncomePrompt);
            }

            if (promptList.Count > 0)
            {
                PinPadPrompts[] promptResult = promptList.ToArray();
                // The income user variables go with every request, even one that asks only for the
                // SSN, and a form title pairing is added to them.
                var userVariables = CreditAppUtil.GetIncomePromptUserVariables(this.TopMostApp);
                userVariables.AddRange(CreditAppUtil.CreateFormTitlePairingList("PRIMARY APPLICANT"));
                if (this._cardReaderMgr.PromptForSensitiveData(this, ref promptResult, out string promptError, userVariables))
                {
                    // loop through all results rather than expecting them in order
                    foreach (PinPadPrompts res in promptResult)
                    {
                        if (res.PromptId == PinPadPrompts.SSN_ITIN.PromptId)
                        {
                            if (this.lblSSN.Visible)
                            {
                                this.txtSSN.Text = res.Result;
                            }
                        }

                        if (res.PromptId == PinPadPrompts.SSN.PromptId)
                        {
                            if (this.lblSSN.Visible)
                            {
                                this.txtSSN.Text = res.Result;
                            }
                        }
                        else if (res.PromptId == this.IncomePrompt.PromptId)
                        {
                            if (this.lblIncome.Visible)
                            {
                                this.txtIncome.Text = res.Result;
                            }
                        }
                    }
                }
                else
                {
                    // On failure with an error message, the message is shown. Any field whose
                    // result reports ERR_INVALID_PROMPT has sensitive-data support switched off on
                    // its handler; other errors switch it on.
                    if (!string.IsNullOrEmpty(promptError))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, promptError);
                        foreach(PinPadPrompts res in promptResult)
                        {
                            if(res.PromptId == PinPadPrompts.SSN.PromptId)
                            {
                                this._ssnSensitiveDataHandler.SetSupportsSensitiveData(res.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                            }
                            else if(res.PromptId == this.IncomePrompt.PromptId)
                            {
                                this._incomeSensitiveDataHandler.SetSupportsSensitiveData(res.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fails when all three slots are empty. When tier one is empty but a lower tier is set, it
        /// also needs SupportsCreditAppPrompts. A null message clears the error shown beside the
        /// "Applications" label.
        /// </summary>
        private bool ValidateCreditApps()
        {
            bool isValid = true;

            string errorMessage = null;

            if (string.IsNullOrEmpty(this._creditApps[0]) && string.IsNullOrEmpty(this._creditApps[1]) && string.IsNullOrEmpty(this._creditApps[2]))
            {
                errorMessage = "At least one credit application must be selected.";
                isValid      = false;
            }
            else if (string.IsNullOrEmpty(this._creditApps[0]))
            {
                if (!string.IsNullOrEmpty(this._creditApps[1]) || !string.IsNullOrEmpty(this._creditApps[2]))
                {
                    if (!this._cardReaderMgr.SupportsCreditAppPrompts)
                    {
                        errorMessage = "An Ingenico iSC 250 or iSC 480 must be used to apply for secondary financing options.";
                        isValid      = false;
                    }
                }
            }

            this.errors.SetError(this.label4, errorMessage);

            return isValid;
        }

        public override string ToString()
        {
            return this.panelName;
        }

        /// <summary>
        /// Each button is checked exactly when its Tag is held in one of the three slots, so a
        /// cleared slot unchecks its button.
        /// </summary>
        private void UpdateRadioButtons()
        {
            foreach (string key in this._creditAppControls.Keys)
            {
                this._creditAppControls[key].Checked = (key == this._creditApps[0]) || (key == this._creditApps[1]) || (key == this._creditApps[2]);
            }
        }

        /// <summary>
        /// Flips between the options view and the data view; ValidatePanel's behavior follows the
        /// new state.
        /// </summary>
        public void ToggleAppDisplay()
        {
            this._showInputData = !this._showInputData;
            this.SetDataView(this._showInputData);
        }

        #region Component Designer generated code

        private IContainer       components;
        private Label            label1;
        private FlowLayoutPanel  flowLayoutPanel1;
        private TableLayoutPanel tableApplicationOptions;
        /// <summary>
        /// Heading of the options table; ValidateCreditApps attaches its selection error to it.
        /// </summary>
        private Label            label4;
        private TableLayoutPanel tblTier1;
        private Label            lblTier1;
        private MyRadioButton    btnBigOTires;
        private MyRadioButton    btnLORVALIN;
        private MyRadioButton    btnGoodyear;
        private MyRadioButton    btnSynchrony;
        private TableLayoutPanel tblTier2;
        private Label            lblTier2;
        private MyRadioButton    btnDigniFi;
        private TableLayoutPanel tblTier3;
        private Label            lblTier3;
        private MyRadioButton    btnFENVETO;
        private TableLayoutPanel tableUserData;
        private Label            label2;
        private FlowLayoutPanel  panelSSN;
        private Label            lblSSN;
        private FlowLayoutPanel  panelIncome;
        private Label            lblIncome;
        private TextBox          txtIncome;
        private FlowLayoutPanel  panelIncomeDescription;
        private Label            lblIncomeDescription;
        private MaskedTextBox    txtSSN;
        /// <summary>
        /// Shared ErrorProvider for the selection error, the income error reset and the validation
        /// handler.
        /// </summary>
        private ErrorProvider    errors;
        private TableLayoutPanel tableLayoutPanel3;
        private MyRadioButton    btnGenesis;
        private MyRadioButton    btnCydetec;
        private MyRadioButton    btnGardaTro;

        /// <summary>
        /// Disposes the designer component container, which holds the ErrorProvider, when disposing
        /// is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each tier button's Tag is the gateway code used as its key in the
        /// button map, and AutoCheck is off so the click handlers own the checked state.
        /// </summary>
        private void InitializeComponent()
        {
            this.components             = new Container();
            this.label1                 = new Label();
            this.flowLayoutPanel1       = new FlowLayoutPanel();
            this.tableApplicationOptions = new TableLayoutPanel();
            this.label4                 = new Label();
            this.tblTier1               = new TableLayoutPanel();
            this.lblTier1               = new Label();
            this.btnBigOTires           = new MyRadioButton();
            this.btnLORVALIN                = new MyRadioButton();
            this.btnGoodyear            = new MyRadioButton();
            this.btnSynchrony           = new MyRadioButton();
            this.tblTier2               = new TableLayoutPanel();
            this.lblTier2               = new Label();
            this.btnDigniFi             = new MyRadioButton();
            this.tblTier3               = new TableLayoutPanel();
            this.lblTier3               = new Label();
            this.btnFENVETO                 = new MyRadioButton();
            this.btnGardaTro             = new MyRadioButton();
            this.tableUserData          = new TableLayoutPanel();
            this.label2                 = new Label();
            this.panelSSN               = new FlowLayoutPanel();
            this.lblSSN                 = new Label();
            this.txtSSN                 = new MaskedTextBox();
            this.panelIncome            = new FlowLayoutPanel();
            this.lblIncome              = new Label();
            this.txtIncome              = new TextBox();
            this.panelIncomeDescription = new FlowLayoutPanel();
            this.lblIncomeDescription   = new Label();
            this.errors                 = new ErrorProvider(this.components);
            this.tableLayoutPanel3      = new TableLayoutPanel();
            this.btnCydetec             = new MyRadioButton();
            this.btnGenesis             = new MyRadioButton();
            this.flowLayoutPanel1.SuspendLayout();
            this.tableApplicationOptions.SuspendLayout();
            this.tblTier1.SuspendLayout();
            this.tblTier2.SuspendLayout();
            this.tblTier3.SuspendLayout();
            this.tableUserData.SuspendLayout();
            this.panelSSN.SuspendLayout();
            this.panelIncome.SuspendLayout();
            this.panelIncomeDescription.SuspendLayout();
            ((ISupportInitialize)this.errors).BeginInit();
            this.tableLayoutPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Anchor    = AnchorStyles.None;
            this.label1.AutoSize  = true;
            this.label1.Font      = new Font("Microsoft Sans Serif", 20F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label1.ForeColor = Color.FromArgb(33, 63, 153);
            this.label1.Location  = new Point(3, 0);
            this.label1.Name      = "label1";
            this.label1.Size      = new Size(393, 31);
            this.label1.TabIndex  = 1;
            this.label1.Text      = "Credit Facility: Apply In Shop";
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize     = true;
            this.flowLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Location     = new Point(9, 15);
            this.flowLayoutPanel1.Name         = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size         = new Size(399, 31);
            this.flowLayoutPanel1.TabIndex     = 8;
            // 
            // tableApplicationOptions
            // 
            this.tableApplicationOptions.AutoSize     = true;
            this.tableApplicationOptions.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableApplicationOptions.ColumnCount  = 1;
            this.tableApplicationOptions.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableApplicationOptions.Controls.Add(this.label4, 0, 0);
            this.tableApplicationOptions.Controls.Add(this.tblTier1, 0, 1);
            this.tableApplicationOptions.Controls.Add(this.tblTier2, 0, 2);
            this.tableApplicationOptions.Controls.Add(this.tblTier3, 0, 3);
            this.tableApplicationOptions.Location = new Point(6, 8);
            this.tableApplicationOptions.Name     = "tableApplicationOptions";
            this.tableApplicationOptions.RowCount = 5;
            this.tableApplicationOptions.RowStyles.Add(new RowStyle());
            this.tableApplicationOptions.RowStyles.Add(new RowStyle());
            this.tableApplicationOptions.RowStyles.Add(new RowStyle());
            this.tableApplicationOptions.RowStyles.Add(new RowStyle());
            this.tableApplicationOptions.RowStyles.Add(new RowStyle());
            this.tableApplicationOptions.Size     = new Size(287, 349);
            this.tableApplicationOptions.TabIndex = 9;
            // 
            // label4
            // 
            this.label4.Anchor   = AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font     = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label4.Location = new Point(3, 3);
            this.label4.Margin   = new Padding(3, 3, 3, 6);
            this.label4.Name     = "label4";
            this.label4.Size     = new Size(76, 13);
            this.label4.TabIndex = 13;
            this.label4.Text     = "Applications";
            // 
            // tblTier1
            // 
            this.tblTier1.AutoSize     = true;
            this.tblTier1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblTier1.ColumnCount  = 1;
            this.tblTier1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblTier1.Controls.Add(this.lblTier1, 0, 0);
            this.tblTier1.Controls.Add(this.btnBigOTires, 0, 1);
            this.tblTier1.Controls.Add(this.btnLORVALIN, 0, 2);
            this.tblTier1.Controls.Add(this.btnGoodyear, 0, 3);
            this.tblTier1.Controls.Add(this.btnSynchrony, 0, 4);
            this.tblTier1.Location = new Point(3, 25);
            this.tblTier1.Name     = "tblTier1";
            this.tblTier1.RowCount = 5;
            this.tblTier1.RowStyles.Add(new RowStyle());
            this.tblTier1.RowStyles.Add(new RowStyle());
            this.tblTier1.RowStyles.Add(new RowStyle());
            this.tblTier1.RowStyles.Add(new RowStyle());
            this.tblTier1.RowStyles.Add(new RowStyle());
            this.tblTier1.Size     = new Size(281, 163);
            this.tblTier1.TabIndex = 13;
            // 
            // lblTier1
            // 
            this.lblTier1.Anchor   = AnchorStyles.Left;
            this.lblTier1.AutoSize = true;
            this.lblTier1.Location = new Point(0, 0);
            this.lblTier1.Margin   = new Padding(0, 0, 3, 6);
            this.lblTier1.Name     = "lblTier1";
            this.lblTier1.Size     = new Size(90, 13);
            this.lblTier1.TabIndex = 11;
            this.lblTier1.Text     = "Store Credit Card:";
            // 
            // btnBigOTires
            // 
            this.btnBigOTires.Appearance                 = Appearance.Button;
            this.btnBigOTires.AutoCheck                  = false;
            this.btnBigOTires.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnBigOTires.FlatAppearance.BorderSize  = 0;
            this.btnBigOTires.FlatStyle                  = FlatStyle.Flat;
            this.btnBigOTires.ForeColor                  = Color.White;
            this.btnBigOTires.Location                   = new Point(3, 22);
            this.btnBigOTires.Name                       = "btnBigOTires";
            this.btnBigOTires.Size                       = new Size(275, 30);
            this.btnBigOTires.TabIndex                   = 11;
            this.btnBigOTires.Tag                        = "SERV";
            this.btnBigOTires.Text                       = "Big O Tires";
            this.btnBigOTires.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnBigOTires.UseVisualStyleBackColor    = false;
            // 
            // btnLORVALIN
            // 
            this.btnLORVALIN.Appearance                 = Appearance.Button;
            this.btnLORVALIN.AutoCheck                  = false;
            this.btnLORVALIN.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnLORVALIN.FlatAppearance.BorderSize  = 0;
            this.btnLORVALIN.FlatStyle                  = FlatStyle.Flat;
            this.btnLORVALIN.ForeColor                  = Color.White;
            this.btnLORVALIN.Location                   = new Point(3, 58);
            this.btnLORVALIN.Name                       = "btnLORVALIN";
            this.btnLORVALIN.Size                       = new Size(275, 30);
            this.btnLORVALIN.TabIndex                   = 9;
            this.btnLORVALIN.Tag                        = "LORVALIN";
            this.btnLORVALIN.Text                       = "LORVALIN";
            this.btnLORVALIN.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnLORVALIN.UseVisualStyleBackColor    = false;
            // 
            // btnGoodyear
            // 
            this.btnGoodyear.Appearance                 = Appearance.Button;
            this.btnGoodyear.AutoCheck                  = false;
            this.btnGoodyear.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnGoodyear.FlatAppearance.BorderSize  = 0;
            this.btnGoodyear.FlatStyle                  = FlatStyle.Flat;
            this.btnGoodyear.ForeColor                  = Color.White;
            this.btnGoodyear.Location                   = new Point(3, 94);
            this.btnGoodyear.Name                       = "btnGoodyear";
            this.btnGoodyear.Size                       = new Size(275, 30);
            this.btnGoodyear.TabIndex                   = 10;
            this.btnGoodyear.Tag                        = "GDYR";
            this.btnGoodyear.Text                       = "Goodyear";
            this.btnGoodyear.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnGoodyear.UseVisualStyleBackColor    = false;
            // 
            // btnSynchrony
            // 
            this.btnSynchrony.Appearance                 = Appearance.Button;
            this.btnSynchrony.AutoCheck                  = false;
            this.btnSynchrony.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnSynchrony.FlatAppearance.BorderSize  = 0;
            this.btnSynchrony.FlatStyle                  = FlatStyle.Flat;
            this.btnSynchrony.ForeColor                  = Color.White;
            this.btnSynchrony.Location                   = new Point(3, 130);
            this.btnSynchrony.Name                       = "btnSynchrony";
            this.btnSynchrony.Size                       = new Size(275, 30);
            this.btnSynchrony.TabIndex                   = 12;
            this.btnSynchrony.Tag                        = "GEMY";
            this.btnSynchrony.Text                       = "Synchrony";
            this.btnSynchrony.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnSynchrony.UseVisualStyleBackColor    = false;
            // 
            // tblTier2
            // 
            this.tblTier2.AutoSize     = true;
            this.tblTier2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblTier2.ColumnCount  = 1;
            this.tblTier2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblTier2.Controls.Add(this.lblTier2, 0, 0);
            this.tblTier2.Controls.Add(this.btnDigniFi, 0, 1);
            this.tblTier2.Controls.Add(this.btnGenesis, 0, 2);
            this.tblTier2.Controls.Add(this.btnCydetec, 0, 3);
            this.tblTier2.Location = new Point(3, 194);
            this.tblTier2.Name     = "tblTier2";
            this.tblTier2.RowCount = 4;
            this.tblTier2.RowStyles.Add(new RowStyle());
            this.tblTier2.RowStyles.Add(new RowStyle());
            this.tblTier2.RowStyles.Add(new RowStyle());
            this.tblTier2.RowStyles.Add(new RowStyle());
            this.tblTier2.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblTier2.Size     = new Size(281, 127);
            this.tblTier2.TabIndex = 13;
            // 
            // lblTier2
            // 
            this.lblTier2.Anchor   = AnchorStyles.Left;
            this.lblTier2.AutoSize = true;
            this.lblTier2.Location = new Point(0, 0);
            this.lblTier2.Margin   = new Padding(0, 0, 3, 6);
            this.lblTier2.Name     = "lblTier2";
            this.lblTier2.Size     = new Size(83, 13);
            this.lblTier2.TabIndex = 12;
            this.lblTier2.Text     = "One Time Loan:";
            // 
            // btnDigniFi
            // 
            this.btnDigniFi.Appearance                 = Appearance.Button;
            this.btnDigniFi.AutoCheck                  = false;
            this.btnDigniFi.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnDigniFi.FlatAppearance.BorderSize  = 0;
            this.btnDigniFi.FlatStyle                  = FlatStyle.Flat;
            this.btnDigniFi.ForeColor                  = Color.White;
            this.btnDigniFi.Location                   = new Point(3, 22);
            this.btnDigniFi.Name                       = "btnDigniFi";
            this.btnDigniFi.Size                       = new Size(275, 30);
            this.btnDigniFi.TabIndex                   = 13;
            this.btnDigniFi.Tag                        = "CFSS";
            this.btnDigniFi.Text                       = "DigniFi";
            this.btnDigniFi.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnDigniFi.UseVisualStyleBackColor    = false;
            // 
            // tblTier3
            // 
            this.tblTier3.AutoSize     = true;
            this.tblTier3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tblTier3.ColumnCount  = 1;
            this.tblTier3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tblTier3.Controls.Add(this.lblTier3, 0, 0);
            this.tblTier3.Controls.Add(this.btnFENVETO, 0, 1);
            this.tblTier3.Controls.Add(this.btnGardaTro, 0, 2);
            this.tblTier3.Location = new Point(3, 255);
            this.tblTier3.Name     = "tblTier3";
            this.tblTier3.RowCount = 3;
            this.tblTier3.RowStyles.Add(new RowStyle());
            this.tblTier3.RowStyles.Add(new RowStyle());
            this.tblTier3.RowStyles.Add(new RowStyle());
            this.tblTier3.Size     = new Size(281, 91);
            this.tblTier3.TabIndex = 14;
            // 
            // lblTier3
            // 
            this.lblTier3.Anchor   = AnchorStyles.Left;
            this.lblTier3.AutoSize = true;
            this.lblTier3.Location = new Point(0, 0);
            this.lblTier3.Margin   = new Padding(0, 0, 3, 6);
            this.lblTier3.Name     = "lblTier3";
            this.lblTier3.Size     = new Size(75, 13);
            this.lblTier3.TabIndex = 13;
            this.lblTier3.Text     = "Payment Plan:";
            // 
            // btnFENVETO
            // 
            this.btnFENVETO.Appearance                 = Appearance.Button;
            this.btnFENVETO.AutoCheck                  = false;
            this.btnFENVETO.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnFENVETO.FlatAppearance.BorderSize  = 0;
            this.btnFENVETO.FlatStyle                  = FlatStyle.Flat;
            this.btnFENVETO.ForeColor                  = Color.White;
            this.btnFENVETO.Location                   = new Point(3, 22);
            this.btnFENVETO.Name                       = "btnFENVETO";
            this.btnFENVETO.Size                       = new Size(275, 30);
            this.btnFENVETO.TabIndex                   = 14;
            this.btnFENVETO.Tag                        = "AMFF";
            this.btnFENVETO.Text                       = "JalnoLio Finance";
            this.btnFENVETO.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnFENVETO.UseVisualStyleBackColor    = false;
            // 
            // btnGardaTro
            // 
            this.btnGardaTro.Appearance                 = Appearance.Button;
            this.btnGardaTro.AutoCheck                  = false;
            this.btnGardaTro.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnGardaTro.FlatAppearance.BorderSize  = 0;
            this.btnGardaTro.FlatStyle                  = FlatStyle.Flat;
            this.btnGardaTro.ForeColor                  = Color.White;
            this.btnGardaTro.Location                   = new Point(3, 58);
            this.btnGardaTro.Name                       = "btnGardaTro";
            this.btnGardaTro.Size                       = new Size(275, 30);
            this.btnGardaTro.TabIndex                   = 17;
            this.btnGardaTro.Tag                        = "EZPY";
            this.btnGardaTro.Text                       = "GardaTro Finance";
            this.btnGardaTro.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnGardaTro.UseVisualStyleBackColor    = false;
            // 
            // tableUserData
            // 
            this.tableUserData.AutoSize     = true;
            this.tableUserData.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableUserData.ColumnCount  = 1;
            this.tableUserData.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableUserData.Controls.Add(this.label2, 0, 0);
            this.tableUserData.Controls.Add(this.panelSSN, 0, 1);
            this.tableUserData.Controls.Add(this.panelIncome, 0, 2);
            this.tableUserData.Controls.Add(this.panelIncomeDescription, 0, 3);
            this.tableUserData.Location = new Point(299, 8);
            this.tableUserData.Name     = "tableUserData";
            this.tableUserData.RowCount = 5;
            this.tableUserData.RowStyles.Add(new RowStyle());
            this.tableUserData.RowStyles.Add(new RowStyle());
            this.tableUserData.RowStyles.Add(new RowStyle());
            this.tableUserData.RowStyles.Add(new RowStyle());
            this.tableUserData.RowStyles.Add(new RowStyle());
            this.tableUserData.Size     = new Size(196, 144);
            this.tableUserData.TabIndex = 11;
            // 
            // label2
            // 
            this.label2.Anchor   = AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font     = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label2.Location = new Point(3, 3);
            this.label2.Margin   = new Padding(3, 3, 3, 6);
            this.label2.Name     = "label2";
            this.label2.Size     = new Size(182, 13);
            this.label2.TabIndex = 0;
            this.label2.Text     = "Sensitive Customer Information";
            // 
            // panelSSN
            // 
            this.panelSSN.AutoSize      = true;
            this.panelSSN.AutoSizeMode  = AutoSizeMode.GrowAndShrink;
            this.panelSSN.Controls.Add(this.lblSSN);
            this.panelSSN.Controls.Add(this.txtSSN);
            this.panelSSN.FlowDirection = FlowDirection.TopDown;
            this.panelSSN.Location      = new Point(0, 25);
            this.panelSSN.Margin        = new Padding(0, 3, 0, 3);
            this.panelSSN.Name          = "panelSSN";
            this.panelSSN.Size          = new Size(185, 39);
            this.panelSSN.TabIndex      = 6;
            // 
            // lblSSN
            // 
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new Point(3, 0);
            this.lblSSN.Name     = "lblSSN";
            this.lblSSN.Size     = new Size(33, 13);
            this.lblSSN.TabIndex = 0;
            this.lblSSN.Text     = "SSN*";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName        = "SSN";
            this.txtSSN.Location              = new Point(3, 16);
            this.txtSSN.Margin                = new Padding(3, 3, 15, 3);
            this.txtSSN.Mask                  = "000-00-0000";
            this.txtSSN.Name                  = "txtSSN";
            this.txtSSN.Size                  = new Size(167, 20);
            this.txtSSN.TabIndex              = 1;
            this.txtSSN.Tag                   = "S";
            this.txtSSN.TextMaskFormat        = MaskFormat.ExcludePromptAndLiterals;
            this.txtSSN.UseSystemPasswordChar = false;
            this.txtSSN.PasswordChar          = '•';
            // 
            // panelIncome
            // 
            this.panelIncome.AutoSize      = true;
            this.panelIncome.AutoSizeMode  = AutoSizeMode.GrowAndShrink;
            this.panelIncome.Controls.Add(this.lblIncome);
            this.panelIncome.Controls.Add(this.txtIncome);
            this.panelIncome.FlowDirection = FlowDirection.TopDown;
            this.panelIncome.Location      = new Point(0, 70);
            this.panelIncome.Margin        = new Padding(0, 3, 0, 3);
            this.panelIncome.Name          = "panelIncome";
            this.panelIncome.Size          = new Size(185, 39);
            this.panelIncome.TabIndex      = 8;
            // 
            // lblIncome
            // 
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new Point(3, 0);
            this.lblIncome.Name     = "lblIncome";
            this.lblIncome.Size     = new Size(46, 13);
            this.lblIncome.TabIndex = 4;
            this.lblIncome.Text     = "Income*";
            // 
            // txtIncome
            // 
            this.txtIncome.Location  = new Point(3, 16);
            this.txtIncome.Margin    = new Padding(3, 3, 15, 3);
            this.txtIncome.MaxLength = 64;
            this.txtIncome.Name      = "txtIncome";
            this.txtIncome.Size      = new Size(167, 20);
            this.txtIncome.TabIndex  = 0;
            // 
            // panelIncomeDescription
            // 
            this.panelIncomeDescription.AutoSize      = true;
            this.panelIncomeDescription.AutoSizeMode  = AutoSizeMode.GrowAndShrink;
            this.panelIncomeDescription.Controls.Add(this.lblIncomeDescription);
            this.panelIncomeDescription.FlowDirection = FlowDirection.TopDown;
            this.panelIncomeDescription.Location      = new Point(0, 115);
            this.panelIncomeDescription.Margin        = new Padding(0, 3, 0, 3);
            this.panelIncomeDescription.Name          = "panelIncomeDescription";
            this.panelIncomeDescription.Size          = new Size(196, 26);
            this.panelIncomeDescription.TabIndex      = 9;
            // 
            // lblIncomeDescription
            // 
            this.lblIncomeDescription.AutoSize    = true;
            this.lblIncomeDescription.Location    = new Point(3, 0);
            this.lblIncomeDescription.MaximumSize = new Size(190, 0);
            this.lblIncomeDescription.Name        = "lblIncomeDescription";
            this.lblIncomeDescription.Size        = new Size(190, 26);
            this.lblIncomeDescription.TabIndex    = 5;
            this.lblIncomeDescription.Text        = "Please enter your Monthly Net Income.\r\n[Description of income type]";
            // 
            // errors
            // 
            this.errors.BlinkStyle       = ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.AutoSize     = true;
            this.tableLayoutPanel3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel3.ColumnCount  = 2;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle());
            this.tableLayoutPanel3.Controls.Add(this.tableApplicationOptions, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableUserData, 1, 0);
            this.tableLayoutPanel3.Location = new Point(9, 52);
            this.tableLayoutPanel3.Margin   = new Padding(2);
            this.tableLayoutPanel3.Name     = "tableLayoutPanel3";
            this.tableLayoutPanel3.Padding  = new Padding(3, 5, 0, 0);
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel3.Size     = new Size(498, 360);
            this.tableLayoutPanel3.TabIndex = 12;
            // 
            // btnCydetec
            // 
            this.btnCydetec.Appearance                 = Appearance.Button;
            this.btnCydetec.AutoCheck                  = false;
            this.btnCydetec.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnCydetec.FlatAppearance.BorderSize  = 0;
            this.btnCydetec.FlatStyle                  = FlatStyle.Flat;
            this.btnCydetec.ForeColor                  = Color.White;
            this.btnCydetec.Location                   = new Point(3, 94);
            this.btnCydetec.Name                       = "btnCydetec";
            this.btnCydetec.Size                       = new Size(275, 30);
            this.btnCydetec.TabIndex                   = 14;
            this.btnCydetec.Tag                        = "FTVA";
            this.btnCydetec.Text                       = "Cydetec Retail Credit";
            this.btnCydetec.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnCydetec.UseVisualStyleBackColor    = false;
            // 
            // btnGenesis
            // 
            this.btnGenesis.Appearance                 = Appearance.Button;
            this.btnGenesis.AutoCheck                  = false;
            this.btnGenesis.BackColor                  = Color.FromArgb(169, 169, 169);
            this.btnGenesis.FlatAppearance.BorderSize  = 0;
            this.btnGenesis.FlatStyle                  = FlatStyle.Flat;
            this.btnGenesis.ForeColor                  = Color.White;
            this.btnGenesis.Location                   = new Point(3, 58);
            this.btnGenesis.Name                       = "btnGenesis";
            this.btnGenesis.Size                       = new Size(275, 30);
            this.btnGenesis.TabIndex                   = 15;
            this.btnGenesis.Tag                        = "GNES";
            this.btnGenesis.Text                       = "Genesis Credit";
            this.btnGenesis.TextAlign                  = ContentAlignment.MiddleCenter;
            this.btnGenesis.UseVisualStyleBackColor    = false;
            // 
            // InShopApplyPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode       = AutoScaleMode.Font;
            this.AutoScroll          = true;
            this.AutoSize            = true;
            this.AutoSizeMode        = AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel3);
            this.Controls.Add(this.flowLayoutPanel1);
            this.MaximumSize         = new Size(0, 461);
            this.MinimumSize         = new Size(566, 0);
            this.Name                = "InShopApplyPanel";
            this.Size                = new Size(566, 414);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.tableApplicationOptions.ResumeLayout(false);
            this.tableApplicationOptions.PerformLayout();
            this.tblTier1.ResumeLayout(false);
            this.tblTier1.PerformLayout();
            this.tblTier2.ResumeLayout(false);
            this.tblTier2.PerformLayout();
            this.tblTier3.ResumeLayout(false);
            this.tblTier3.PerformLayout();
            this.tableUserData.ResumeLayout(false);
            this.tableUserData.PerformLayout();
            this.panelSSN.ResumeLayout(false);
            this.panelSSN.PerformLayout();
            this.panelIncome.ResumeLayout(false);
            this.panelIncome.PerformLayout();
            this.panelIncomeDescription.ResumeLayout(false);
            this.panelIncomeDescription.PerformLayout();
            ((ISupportInitialize)this.errors).EndInit();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
