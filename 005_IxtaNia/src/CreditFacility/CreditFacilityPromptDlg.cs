/*
 * Shows a modal dialog that collects the credit applications to apply for, an SSN and an income,
 * either by typing or through prompts on a card reader when the reader supports them. The
 * constructor fixes the apps, the tier check boxes, the income field type and the labels from the
 * first app. The Shown handler then runs the hardware prompts, copies their results into the text
 * boxes and accepts at once if everything already validates. After an OK result the caller reads
 * SelectedApps, SSN, Income or GetInputParameters, and checks ConfigUpdateCheckNeeded to learn
 * whether the reader's configuration needs a fresh check.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using IxtaNia.CreditFacility.CreditApplications;
using IxtaNia.CreditFacility.CreditApplicationFields;
using IxtaNia.CreditFacility;
using IxtaNia.Properties;

namespace IxtaNia.CreditFacility
{
    internal class CreditFacilityPromptDlg : Form
    {
        /// <summary>
        /// App names passed to the constructor. InitTierBoxes rewrites this array in place with
        /// display names, so the caller's array changes too.
        /// </summary>
        private string[] _creditApps;
        /// <summary>
        /// Result list. It is preset to every app when the selection screen is removed, and
        /// otherwise built from the checked boxes in SetValues.
        /// </summary>
        private string[] _selectedCreditApps;
        private bool _alwaysPrompt;
        /// <summary>
        /// Set when a prompt failed as invalid or came back empty for a custom prompt. The caller
        /// reads it through ConfigUpdateCheckNeeded after the dialog closes.
        /// </summary>
        private bool _configUpdateCheckNeeded;
 
        private CardReaderMgr _cardReaderMgr;

        /// <summary>
        /// Each handler ties one text box to one reader prompt, so SSN and income can lose reader
        /// support separately.
        /// </summary>
        private SensitiveDataFieldHandler _ssnDataHandler;
        private SensitiveDataFieldHandler _incomeHandler;
        
        private ControlValidationHandler _controlValidationHandler;

        private SSNCreditAppField _ssnField;
        /// <summary>
        /// Its concrete type is chosen from the first app in InitSensitiveFields and decides
        /// whether Income annualizes the stored value.
        /// </summary>
        private CreditAppField _salaryField;

        /// <summary>
        /// ParseCreditAppPromptResults returns this exact text, and the Shown handler compares
        /// against it to close the dialog silently instead of showing an error.
        /// </summary>
        readonly string NO_APP_SELECTED_ERROR = "No applications selected";

        public string SSN
        {
            get
            {
                string retVal = string.Empty;

                // An unset field gives null, and that maps to an empty string.
                object val = _ssnField.GetValue();
                if (val != null)
                {
                    retVal = val.ToString();
                }

                return retVal;
            }
        }

        /// <summary>
        /// Always reports a yearly figure. Monthly field types store the monthly amount, which is
        /// multiplied by 12 here; for example 2500 becomes "30000". Non-int values give an empty
        /// string.
        /// </summary>
        public string Income
        {
            get
            {
                string retVal = string.Empty;

                object val = _salaryField.GetValue();
                if (val != null && val is int)
                {
                    int income = (int)val;
                    if (_salaryField is MonthlyIncomeCreditAppField)
                    {
                        income = income * 12;
                    }
                    else if (_salaryField is MonthlyNetIncomeCreditAppField)
                    {
                        income = income * 12;
                    }

                    retVal = income.ToString();
                }

                return retVal;
            }
        }

        public string[] SelectedApps
        {
            get
            {
                return _selectedCreditApps;
            }
        }

        public bool ConfigUpdateCheckNeeded
        {
            get
            {
                return _configUpdateCheckNeeded;
            }
        }

        /// <summary>
        /// The order matters: the tier boxes must be set up before the sensitive fields, because
        /// both read the normalized _creditApps, and InitDialog reads _alwaysPrompt.
        /// </summary>
        public CreditFacilityPromptDlg(CardReaderMgr cardReaderMgr, string[] creditApps, string ssn, string incomeText, bool alwaysPrompt)
        {
            _cardReaderMgr = cardReaderMgr;
            _creditApps = creditApps;
            _alwaysPrompt = alwaysPrompt;
            _configUpdateCheckNeeded = false;

            InitializeComponent();

            InitTierBoxes(alwaysPrompt);
            InitSensitiveFields(ssn, incomeText);
            
            InitDialog();
        }

        /// <summary>
        /// Each app is assigned to at most one of three check boxes by tier. When several apps
        /// share a tier, the last one's name wins the box text, and apps in no tier get no box.
        /// Boxes with no app are unchecked and hidden, so only boxes holding an app take part in
        /// selection.
        /// </summary>
        private void InitTierBoxes(bool alwaysPrompt)
        {
            bool addTier1 = false;
            bool addTier2 = false;
            bool addTier3 = false;

            if (_creditApps != null)
            {
                for (int index = 0; index < _creditApps.Length; index++)
                {
                    // Names are normalized first so the tier tests and the box labels both use the
                    // display name.
                    _creditApps[index] = CreditAppUtil.GetAppName(_creditApps[index]);
                }
                // Set checkboxes for as many REPLACE values as we have
                for (int index = 0; index < _creditApps.Length; index++)
                {
                    if (CreditAppUtil.AppIsDesiredTier(_creditApps[index], CreditAppTier.ONE))
                    {
                        addTier1 = true;
                        chckbxTier1.Text = _creditApps[index];
                    }
                    else if (CreditAppUtil.AppIsDesiredTier(_creditApps[index], CreditAppTier.TWO))
                    {
                        addTier2 = true;
                        chckbxTier2.Text = _creditApps[index];
                    }
                    else if (CreditAppUtil.AppIsDesiredTier(_creditApps[index], CreditAppTier.THREE))
                    {
                        addTier3 = true;
                        chckbxTier3.Text = _creditApps[index];
                    }
                }
            }

            if (!addTier1)
            {
                // Unchecking before hiding keeps a hidden box from counting as a selection; the
                // boxes start checked in the layout.
                chckbxTier1.Checked = false;
                chckbxTier1.Visible = false;
            }

            if (!addTier2)
            {
                chckbxTier2.Checked = false;
                chckbxTier2.Visible = false;
            }

            if (!addTier3)
            {
                chckbxTier3.Checked = false;
                chckbxTier3.Visible = false;
            }

            // With the selection screen removed, every app counts as selected. Because
            // SelectedApps is then non-empty, SetValues keeps this list and ignores the boxes.
            if (DalvoNo.Settings.RemoveCreditSelectScreen && !alwaysPrompt)
            {
                _selectedCreditApps = _creditApps;
            }

            SetAppSpecificLabels();
        }

        /// <summary>
        /// Replaces the income label with the wording of the first app's application class, built
        /// with null arguments only to read one label. When a label was set and lacks a trailing
        /// colon, "*:" is added, so "Monthly Net Income" becomes "Monthly Net Income*:". An unknown
        /// app keeps the layout's default label unchanged.
        /// </summary>
        private void SetAppSpecificLabels()
        {
            bool addColon = true;
            if (_creditApps != null && _creditApps.Length > 0)
            {
                // LORVALIN App Fields
                if (CreditAppUtil.IsLORVALIN(_creditApps[0]))
                {
                    LORVALINCreditApplication lorvalinApp = new LORVALINCreditApplication(null, string.Empty);
                    lblIncome.Text = lorvalinApp.GetLabelText(CreditAppFieldId.ANNUAL_GROSS_INCOME);
                }
                // Goodyear App Fields
                else if (CreditAppUtil.IsGoodyear(_creditApps[0]))
                {
                    CallariaCreditApplication gdyrApp = new CallariaCreditApplication(null, CreditAppTypes.CreditAppDescriptions["GDYR"], string.Empty);
                    lblIncome.Text = gdyrApp.GetLabelText(CreditAppFieldId.ANNUAL_NET_SALARY);
                }
                // Service Central App Fields
                else if (CreditAppUtil.IsServiceCentral(_creditApps[0]))
                {
                    CallariaCreditApplication servApp = new CallariaCreditApplication(null, CreditAppTypes.CreditAppDescriptions["SERV"], string.Empty);
                    lblIncome.Text = servApp.GetLabelText(CreditAppFieldId.ANNUAL_NET_SALARY);
                }
                else if (CreditAppUtil.IsSynchrony(_creditApps[0]))
                {
                    SynchronyCreditApplication synApp = new SynchronyCreditApplication(null, string.Empty);
                    lblIncome.Text = synApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                }
                else if (CreditAppUtil.IsQuasadex(_creditApps[0]))
                {
                    QUASADEXCreditApplication quasadexApp = new QUASADEXCreditApplication(null, string.Empty);
                    lblIncome.Text = quasadexApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                }
                else if (CreditAppUtil.IsCydetec(_creditApps[0]))
                {
                    CydetecCreditApplication fortApp = new CydetecCreditApplication(null);
                    lblIncome.Text = fortApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                }
                else if (CreditAppUtil.IsGenesis(_creditApps[0]))
                {
                    GenesisCreditApplication genesisApp = new GenesisCreditApplication(null);
                    lblIncome.Text = genesisApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                }
                else if (CreditAppUtil.IsFenveto(_creditApps[0]))
                {
                    FENVETOCreditApplication fenvetoApp = new FENVETOCreditApplication(null, string.Empty);
                    lblIncome.Text = fenvetoApp.GetLabelText(CreditAppFieldId.MONTHLY_GROSS_INCOME);
                }
                else if (CreditAppUtil.IsGardaTro(_creditApps[0]))
                {
                    GardaTroCreditApplication easyApp = new GardaTroCreditApplication(null, string.Empty);
                    lblIncome.Text = easyApp.GetLabelText(CreditAppFieldId.MONTHLY_NET_INCOME);
                }
                else if (CreditAppUtil.IsRalnetra(_creditApps[0]))
                {
                    RalnetraCreditApplication ralnetraApp = new RalnetraCreditApplication(null, string.Empty);
                    lblIncome.Text = ralnetraApp.GetLabelText(CreditAppFieldId.MONTHLY_GROSS_INCOME);
                }
                else
                {
                    addColon = false;
                }
            }

            // When there are no apps, addColon stays true, but the default text already ends with
            // ':', so nothing is added.
            if (!string.IsNullOrEmpty(lblIncome.Text) && addColon &&
                lblIncome.Text[lblIncome.Text.Length - 1] != ':')
            {
                lblIncome.Text = lblIncome.Text + "*:";
            }
        }

        /// <summary>
        /// Chooses the income field type and the reader prompt from the first app and builds the
        /// two prompt handlers. Any SSN and income passed in are shown only when the fields accept
        /// them. With no apps, an annual salary field and the AnnualIncome prompt are used.
        /// </summary>
        private void InitSensitiveFields(string ssn, string incomeText)
        {
            PinPadPrompts annualIncomePrompt = PinPadPrompts.AnnualIncome;

            _controlValidationHandler = new ControlValidationHandler(errors);

            _ssnField = new SSNCreditAppField(true);

            // Setup the correct income field validator
            if (_creditApps != null && _creditApps.Length > 0)
            {
                if (CreditAppUtil.IsLORVALIN(_creditApps[0]))
                {
                    _salaryField = new AnnualGrossIncomeCreditAppField(true);
                }
                else if (CreditAppUtil.IsCallaria(_creditApps[0]))
                {
                    _salaryField = new AnnualSalaryCreditAppField(true);
                }
                else if (CreditAppUtil.IsSynchrony(_creditApps[0]) 
                    || CreditAppUtil.IsQuasadex(_creditApps[0])
                    || CreditAppUtil.IsGardaTro(_creditApps[0])
                    || CreditAppUtil.IsCydetec(_creditApps[0])
                    || CreditAppUtil.IsGenesis(_creditApps[0]))
                {
                    _salaryField = new MonthlyNetIncomeCreditAppField(true);
                }
                else if (CreditAppUtil.IsRalnetra(_creditApps[0]) || CreditAppUtil.IsFenveto(_creditApps[0]))
                {
                    _salaryField = new MonthlyIncomeCreditAppField(true);
                }
                else
                {
                    _salaryField = new AnnualSalaryCreditAppField(true);
                }

                // The prompt's UniqueDescriptor becomes txtIncome's accessible name just below.
                // UpdateDialogAfterPrompts uses that name to route the reader's result back into
                // txtIncome.
                annualIncomePrompt = CreditAppUtil.GetApplicationIncomePrompt(_creditApps[0]);
                SetIncomeDescription();
            }
            else
            {
                _salaryField = new AnnualSalaryCreditAppField(true);
            }

            txtIncome.AccessibleName = annualIncomePrompt.UniqueDescriptor;

            _ssnDataHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] { txtSSN }, new PinPadPrompts[] { PinPadPrompts.SSN });
            _incomeHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr,
                new TextBoxBase[] { txtIncome }, new PinPadPrompts[] { annualIncomePrompt })
            {
                // User variables are filled from the first app; with no apps an empty list is
                // used.
                UserVariables = (_creditApps != null && _creditApps.Length > 0)
                    ? CreditAppUtil.GetIncomePromptUserVariables(_creditApps[0])
                    : new List<KeyValuePair<int, string>>()
            };

            _ssnField.SetRequiredState(CreditAppUtil.REQUIRED);
            _salaryField.SetRequiredState(CreditAppUtil.REQUIRED);

            // SetValue returns an error text, and an empty return means the value was accepted, so
            // only accepted input is echoed into the box.
            if (string.IsNullOrEmpty(_ssnField.SetValue(ssn)))
            {
                txtSSN.Text = ssn;
            }

            if (!string.IsNullOrEmpty(incomeText))
            {
                int income = 0;
                // Unparsable text leaves income at 0, and that 0 is what gets offered to the
                // field.
                Int32.TryParse(incomeText, out income);
                if (string.IsNullOrEmpty(_salaryField.SetValue(income)))
                {
                    txtIncome.Text = incomeText.ToString();
                }
            }
        }

        private void InitDialog()
        {
            // The application group is shown unless the selection screen is removed and prompting
            // is optional. AreAppsValid and the Shown handler branch on this visibility.
            grpAppData.Visible = (!DalvoNo.Settings.RemoveCreditSelectScreen || _alwaysPrompt);

            if (QuataTra.Parameters.CenterScreen)
            {
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        private void CreditFacilityPromptDlg_Load(object sender, EventArgs e)
        {
            // While the reader collects the data, the boxes become read-only and masked. The back
            // color is reset to Window because a read-only TextBox otherwise draws with the
            // disabled-looking control color.
            if (_cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                char passwordChar = '•';
                this.txtSSN.ReadOnly = true;
                this.txtIncome.ReadOnly = true;
                this.txtSSN.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                this.txtIncome.BackColor = System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.Window);
                this.txtSSN.PasswordChar = passwordChar;
                this.txtIncome.PasswordChar = passwordChar;
            }

            lblVersion.Text = DalvoNo.Version.ToString();

            this.Icon = Resources.DraviLio;
        }

        /// <summary>
        /// Runs the reader prompts once the dialog is visible, then sets up validation. If the
        /// filled values already pass, the handler posts an accept.
        /// </summary>
        private void CreditFacilityPromptDlg_Shown(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                this.TopLevel = true;
                this.TopMost = true;
            }

            // Since we disable topmost when showing hardware dialogs the parent
            // form isn't returned to the foreground automatically
            // Stealing the focus is probably a bad idea, but acceptable if the
            // system is configured to allow return to foreground operations (using topmost)
            PInvoke.SetForegroundWindow(this.Handle);
            this.Activate();

            errors.Clear();

            if (_cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                // Prompts are requested only for values still empty, and the tier boxes are
                // gathered in tier order to match the reader's per-app answers by index.
                string[] creditApps = GetCreditAppPromptText(grpAppData.Visible);
                PinPadPrompts[] prompts = GetPinPadPromptList(_creditApps);
                CheckBox[] tierBoxes = CreateTierCheckboxArray();

                string error = null;

                // Prompt for Credit App/SSN/Income
                if (_cardReaderMgr.SupportsCreditAppPrompts && grpAppData.Visible)
                {
                    // creditApps and prompts are passed by ref: on return creditApps holds a "1"
                    // for each app the customer chose, and each prompt carries its Result and
                    // Error.
                    _cardReaderMgr.PromptForCreditFacility(this, "Prompting for Financing", ref creditApps,
                        ref prompts, out error, CreditAppUtil.GetIncomePromptUserVariables(_creditApps[0]));

                    if (string.IsNullOrEmpty(error))
                    {
                        error = ParseCreditAppPromptResults(tierBoxes, creditApps);
                    }

                    // When nothing was chosen, the dialog is closed without setting DialogResult.
                    // Closing a modal form reports Cancel to the caller.
                    if (!string.IsNullOrEmpty(error) && error == this.NO_APP_SELECTED_ERROR)
                    {
                        this.Close();
                        return;
                    }

                    if (!string.IsNullOrEmpty(error))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, error);
                    }
                }
                else
                {
                    List<KeyValuePair<int, string>> variables = CreditAppUtil.GetIncomePromptUserVariables(_creditApps[0]);
                    variables.AddRange(CreditAppUtil.CreateFormTitlePairingList("PRIMARY APPLICANT"));

                    if (!_cardReaderMgr.PromptForSensitiveData(this, ref prompts, out error, variables)
                        && !string.IsNullOrEmpty(error))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, error);
                    }
                }

                // After a failure, a prompt whose own error is ERR_INVALID_PROMPT turns reader
                // entry off for its field, so the user can type that value instead. Other errors
                // leave reader entry on.
                if (!string.IsNullOrEmpty(error))
                {
                    foreach (PinPadPrompts prompt in prompts)
                    {
                        if (prompt.PromptId == PinPadPrompts.AnnualGrossIncome.PromptId ||
                            prompt.PromptId == PinPadPrompts.AnnualNetIncome.PromptId ||
                            prompt.PromptId == PinPadPrompts.MonthlyNetIncome.PromptId ||
                            prompt.PromptId == PinPadPrompts.MonthlyGrossIncome.PromptId)
                        {
                            _incomeHandler.SetSupportsSensitiveData(
                                (prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT));
                        }
                        else if (prompt.PromptId == PinPadPrompts.SSN.PromptId)
                        {
                            _ssnDataHandler.SetSupportsSensitiveData(
                                (prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT));
                        }
                    }
                }

                UpdateDialogAfterPrompts(prompts, error);
            }

            SetupFieldValidation();

            if (IsPanelValid(false))
            {
                // BeginInvoke defers the accept until Shown returns, so the dialog finishes
                // showing before it closes with OK.
                this.BeginInvoke(new EventHandler(this.btnAccept_Click));
            }
        }

        /// <summary>
        /// Builds the prompts for values not yet known. For example, with a valid SSN passed in and
        /// no income, the result holds only the first app's income prompt. With no apps, no income
        /// prompt is added.
        /// </summary>
        private PinPadPrompts[] GetPinPadPromptList(string[] creditApps)
        {
            List<PinPadPrompts> prompts = new List<PinPadPrompts>();
            
            if (string.IsNullOrEmpty(this.SSN))
            {
                prompts.Add(PinPadPrompts.SSN);
            }
            if (string.IsNullOrEmpty(this.Income) && creditApps != null && creditApps.Length > 0)
            {
                PinPadPrompts incomePrompt = CreditAppUtil.GetApplicationIncomePrompt(creditApps[0]);
                prompts.Add(incomePrompt);
            }

            return prompts.ToArray();
        }

        /// <summary>
        /// Pairs the reader's answers with the visible tier boxes by index: answer i equal to "1"
        /// checks box i, and answers beyond the box count are ignored. For example, with boxes
        /// [tier 1, tier 3] and answers ["1","0"], only tier 1 ends up checked. Returns
        /// NO_APP_SELECTED_ERROR when no box is checked.
        /// </summary>
        private string ParseCreditAppPromptResults(CheckBox[] tierBoxes, string[] creditApps)
        {
            string error = string.Empty;
            // Parse the results
            bool selectedApp = false;

            if (string.IsNullOrEmpty(error))
            {
                if (tierBoxes != null && creditApps != null && creditApps.Length > 0)
                {
                    for (int index = 0; index < creditApps.Length; index++)
                    {
                        if (index < tierBoxes.Length)
                        {
                            tierBoxes[index].Checked = (creditApps[index] == "1");
                        }
                    }
                }
            }

            foreach (CheckBox box in tierBoxes)
            {
                if (box.Checked)
                {
                    selectedApp = true;
                    break;
                }
            }

            if (creditApps == null || creditApps.Length == 0 || !selectedApp)
            {
                error = NO_APP_SELECTED_ERROR;
            }

            return error;
        }

        /// <summary>
        /// After a successful app prompt, the app table is disabled so the on-screen choice cannot
        /// drift from the reader's. Results are copied into whichever text box has the prompt's
        /// UniqueDescriptor as its accessible name.
        /// </summary>
        private void UpdateDialogAfterPrompts(PinPadPrompts[] pinPadPrompts, string error)
        {
            if (_cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                if (string.IsNullOrEmpty(error) && grpAppData.Visible && _cardReaderMgr.SupportsCreditAppPrompts)
                {
                    tableCreditApps.Enabled = false;
                }
                else if (!string.IsNullOrEmpty(error))
                {
                    // An invalid-prompt error means the reader may have stale prompt definitions,
                    // so a config time check is forced and reported to the caller.
                    if (!string.IsNullOrEmpty(error) && error == HardwareMessaging.ERR_INVALID_PROMPT)
                    {
                        _cardReaderMgr.ForceTeliumConfigTimeCheck();
                        _configUpdateCheckNeeded = true;
                    }

                    Logger.Error("Error prompting for credit facility data: " + error);
                }

                if (pinPadPrompts != null && pinPadPrompts.Length > 0)
                {
                    foreach (PinPadPrompts prompt in pinPadPrompts)
                    {
                        if (prompt.UniqueDescriptor == txtSSN.AccessibleName)
                        {
                            this.txtSSN.Text = prompt.Result;
                        }
                        else if (prompt.UniqueDescriptor == txtIncome.AccessibleName)
                        {
                            // An empty result for a custom income prompt is treated the same way
                            // as a stale reader configuration.
                            if (string.IsNullOrEmpty(prompt.Result) && CreditAppUtil.IsCustomPromptId(prompt.PromptId))
                            {
                                _cardReaderMgr.ForceTeliumConfigTimeCheck();
                                _configUpdateCheckNeeded = true;
                            }

                            this.txtIncome.Text = prompt.Result;
                        }
                    }
                }

                btnAccept.Focus();
            }
        }

        private void SetupFieldValidation()
        {
            // SSN is validated as a string on its own box; income is validated as an int, with the
            // error marker placed on panelIncome.
            _controlValidationHandler.AddValidationItem(this.txtSSN, this.txtSSN, _ssnField, ControlValidationHandler.ValidateOption.STRING);
            _controlValidationHandler.AddValidationItem(this.txtIncome, panelIncome, _salaryField, ControlValidationHandler.ValidateOption.INT);

            _ssnDataHandler.ConfigureForSensitiveDataPrompts(null);
            _incomeHandler.ConfigureForSensitiveDataPrompts(null);
        }

        /// <summary>
        /// Builds the argument string for one app, for example
        /// "/SSN:123456789/MonthlyNetIncome:2500". Income always arrives annualized, so monthly
        /// apps divide it by 12 with integer division: 30005 gives 2500. Empty values are left out.
        /// </summary>
        public string GetInputParameters(string creditApp)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            if (!string.IsNullOrEmpty(this.SSN))
            {
                sb.Append("/SSN:" + this.SSN);
            }

            string incomeString = this.Income;

            if (!string.IsNullOrEmpty(incomeString))
            {
                if (CreditAppUtil.IsLORVALIN(creditApp))
                {
                    sb.Append("/AnnualGrossIncome:" + this.Income);
                }
                else if (CreditAppUtil.IsCallaria(creditApp))
                {
                    sb.Append("/AnnualNetIncome:" + this.Income);
                }
                else if (CreditAppUtil.IsSynchrony(creditApp)
                    || CreditAppUtil.IsQuasadex(creditApp)
                    || CreditAppUtil.IsGardaTro(creditApp)
                    || CreditAppUtil.IsCydetec(creditApp)
                    || CreditAppUtil.IsGenesis(creditApp))
                {
                    Int32 incomeVal;
                    Int32.TryParse(incomeString, out incomeVal);
                    if (incomeVal != 0) incomeVal = incomeVal / 12;
                    sb.Append("/MonthlyNetIncome:" + incomeVal.ToString());
                }
                else if (CreditAppUtil.IsRalnetra(creditApp) || CreditAppUtil.IsFenveto(creditApp))
                {
                    Int32 incomeVal;
                    Int32.TryParse(incomeString, out incomeVal);
                    if (incomeVal != 0) incomeVal = incomeVal / 12;
                    sb.Append("/MonthlyGrossIncome:" + incomeVal.ToString());
                }
                else
                {
                    sb.Append("/Income:" + this.Income);
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Uses &amp;= rather than &amp;&amp; so the field validators always run and mark their
        /// errors, even when no app is selected.
        /// </summary>
        private bool IsPanelValid(bool showErrors)
        {
            bool retVal = false;

            retVal = AreAppsValid();

            if (_controlValidationHandler != null)
            {
                retVal &= _controlValidationHandler.ValidateItems(showErrors);
            }

            return retVal;
        }

        /// <summary>
        /// Stores the trimmed box texts into the fields before the caller reads SSN and Income.
        /// Income text that does not parse leaves the salary field's earlier value in place.
        /// </summary>
        private void SetValues()
        {
            string ssn = txtSSN.Text.Trim();
            string incomeVal = txtIncome.Text.Trim();

            int income = 0;
            if (Int32.TryParse(incomeVal, out income))
            {
                _salaryField.SetValue(income);
            }

            _ssnField.SetValue(ssn);

            // Checked boxes are collected only when no list was preset; hidden boxes were
            // unchecked earlier, so they are never added.
            if (this.SelectedApps == null || this.SelectedApps.Length == 0)
            {
                List<string> appSel = new List<string>();

                if (chckbxTier1.Checked)
                {
                    appSel.Add(chckbxTier1.Text);
                }
                if (chckbxTier2.Checked)
                {
                    appSel.Add(chckbxTier2.Text);
                }
                if (chckbxTier3.Checked)
                {
                    appSel.Add(chckbxTier3.Text);
                }

                _selectedCreditApps = appSel.ToArray();
            }
        }

        /// <summary>
        /// btnCancel carries DialogResult.Cancel, and it also handles Escape as the CancelButton.
        /// Resetting to None after a "No" answer keeps the dialog open.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!ConfirmCloseDialog())
            {
                this.DialogResult = DialogResult.None;
            }
        }

        /// <summary>
        /// Works on a copy so _creditApps keeps the plain names. A single app becomes a yes/no
        /// question, for example "X" becomes "Apply for X credit?" when X is not tier one. Lists of
        /// two or more apps are sent as names.
        /// </summary>
        private string[] GetCreditAppPromptText(bool promptForApps)
        {
            string[] creditApps = null;

            if (_creditApps != null && _creditApps.Length > 0)
            {
                creditApps = new string[_creditApps.Length];
                _creditApps.CopyTo(creditApps, 0);
            }

            if (creditApps != null && creditApps.Length == 1)
            {
                if (!CreditAppUtil.AppIsDesiredTier(creditApps[0], CreditAppTier.ONE))
                {
                    creditApps[0] = "Apply for " + creditApps[0] + " credit?";
                }
                else if (CreditAppUtil.IsSynchrony(creditApps[0]))
                {
                    creditApps[0] = "Apply for " + creditApps[0] + " card?";
                }
                else
                {
                    creditApps[0] = "Apply for " + creditApps[0] + " credit card?";
                }
            }

            return creditApps;
        }

        /// <summary>
        /// Visible boxes in fixed tier order 1, 2, 3. ParseCreditAppPromptResults and AreAppsValid
        /// depend on this order.
        /// </summary>
        private CheckBox[] CreateTierCheckboxArray()
        {
            List<CheckBox> tierBoxes = new List<CheckBox>();

            if (chckbxTier1.Visible)
            {
                tierBoxes.Add(chckbxTier1);
            }

            if (chckbxTier2.Visible)
            {
                tierBoxes.Add(chckbxTier2);
            }

            if (chckbxTier3.Visible)
            {
                tierBoxes.Add(chckbxTier3);
            }

            return tierBoxes.ToArray();
        }

        /// <summary>
        /// Validation with errors shown must pass before SetValues copies the inputs, because the
        /// caller reads them only after an OK result.
        /// </summary>
        private void btnAccept_Click(object sender, EventArgs e)
        {
            if (!IsPanelValid(true))
            {
                MessageBox.Show("Please correct the errors before continuing", "Validation Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            SetValues();

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void chckbxTier_CheckedChanged(object sender, EventArgs e)
        {
            AreAppsValid();
        }

        /// <summary>
        /// At least one visible box must be checked while the application group is shown; otherwise
        /// an error is set on the table. With the group hidden, the check always passes.
        /// </summary>
        private bool AreAppsValid()
        {
            bool retVal = false;

            if (grpAppData.Visible)
            {
                CheckBox[] tierBoxes = CreateTierCheckboxArray();

                if (grpAppData.Visible)
                {
                    foreach (CheckBox box in tierBoxes)
                    {
                        if (box.Checked)
                        {
                            retVal = true;
                            break;
                        }
                    }

                    if (!retVal)
                    {
                        errors.SetError(tableCreditApps, "At least one application must be selected");
                    }
                    else
                    {
                        errors.SetError(tableCreditApps, string.Empty);
                    }
                }
            }
            else
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Copies the income handler's flag so a config check requested during manual or reader
        /// entry also reaches the caller.
        /// </summary>
        private void CreditFacilityPromptDlg_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_incomeHandler.ConfigUpdateCheckNeeded)
            {
                _cardReaderMgr.ForceTeliumConfigTimeCheck();
                _configUpdateCheckNeeded = true;
            }
        }

        /// <summary>
        /// Joins the description lines of the first app with newlines and no trailing break, so
        /// ["a","b"] becomes "a", newline, "b". A null result clears the label.
        /// </summary>
        private void SetIncomeDescription()
        {
            string[] descString = CreditAppUtil.GetIncomeDescription(_creditApps[0], true);
            string descLbl = string.Empty;

            if (descString != null)
            {
                for (int index = 0; index < descString.Length; index++)
                {
                    descLbl += descString[index];
                    if (index != descString.Length - 1)
                    {
                        descLbl += Environment.NewLine;
                    }
                }
            }

            lblIncomeDescription.Text = descLbl;
        }

        /// <summary>
        /// Returns true only when the user answers Yes.
        /// </summary>
        private bool ConfirmCloseDialog()
        {
            DialogResult dlgResult = MessageBox.Show(this, 
                "Any entered information will be lost." + Environment.NewLine + "Are you sure you wish to cancel?",
                "Credit Facility", 
                MessageBoxButtons.YesNo, 
                MessageBoxIcon.Exclamation);

            return (dlgResult == DialogResult.Yes);
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the dialog. The tier boxes start checked, Enter and Escape map to Accept and
        /// Cancel, and txtIncome's accessible name is later replaced by the income prompt's
        /// descriptor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreditFacilityPromptDlg));
            this.grpAppData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.tableCreditApps = new System.Windows.Forms.TableLayoutPanel();
            this.chckbxTier1 = new System.Windows.Forms.CheckBox();
            this.chckbxTier2 = new System.Windows.Forms.CheckBox();
            this.chckbxTier3 = new System.Windows.Forms.CheckBox();
            this.grpSensitiveData = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblIncome = new System.Windows.Forms.Label();
            this.panelIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtIncome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSSN = new System.Windows.Forms.MaskedTextBox();
            this.lblSSN = new System.Windows.Forms.Label();
            this.tableAllContent = new System.Windows.Forms.TableLayoutPanel();
            this.lblApplyForFinancing = new System.Windows.Forms.Label();
            this.tableDetails = new System.Windows.Forms.TableLayoutPanel();
            this.lblVersion = new System.Windows.Forms.Label();
            this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.btnAccept = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.lblIncomeDescription = new System.Windows.Forms.Label();
            this.grpAppData.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableCreditApps.SuspendLayout();
            this.grpSensitiveData.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelIncome.SuspendLayout();
            this.tableAllContent.SuspendLayout();
            this.tableDetails.SuspendLayout();
            this.buttonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // grpAppData
            // 
            this.grpAppData.AutoSize = true;
            this.grpAppData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpAppData.Controls.Add(this.tableLayoutPanel4);
            this.grpAppData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpAppData.Location = new System.Drawing.Point(3, 26);
            this.grpAppData.Name = "grpAppData";
            this.grpAppData.Size = new System.Drawing.Size(309, 48);
            this.grpAppData.TabIndex = 0;
            this.grpAppData.TabStop = false;
            this.grpAppData.Text = "Applications";
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.AutoSize = true;
            this.tableLayoutPanel4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.tableCreditApps, 0, 0);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 1;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(303, 29);
            this.tableLayoutPanel4.TabIndex = 0;
            // 
            // tableCreditApps
            // 
            this.tableCreditApps.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tableCreditApps.AutoSize = true;
            this.tableCreditApps.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableCreditApps.ColumnCount = 3;
            this.tableCreditApps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCreditApps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCreditApps.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableCreditApps.Controls.Add(this.chckbxTier1, 0, 0);
            this.tableCreditApps.Controls.Add(this.chckbxTier2, 1, 0);
            this.tableCreditApps.Controls.Add(this.chckbxTier3, 2, 0);
            this.tableCreditApps.Location = new System.Drawing.Point(63, 3);
            this.tableCreditApps.Name = "tableCreditApps";
            this.tableCreditApps.RowCount = 1;
            this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableCreditApps.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.tableCreditApps.Size = new System.Drawing.Size(177, 23);
            this.tableCreditApps.TabIndex = 0;
            // 
            // chckbxTier1
            // 
            this.chckbxTier1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chckbxTier1.AutoSize = true;
            this.chckbxTier1.Checked = true;
            this.chckbxTier1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckbxTier1.Location = new System.Drawing.Point(3, 3);
            this.chckbxTier1.Name = "chckbxTier1";
            this.chckbxTier1.Size = new System.Drawing.Size(53, 17);
            this.chckbxTier1.TabIndex = 0;
            this.chckbxTier1.Text = "Tier 1";
            this.chckbxTier1.UseVisualStyleBackColor = true;
            this.chckbxTier1.CheckedChanged += new System.EventHandler(this.chckbxTier_CheckedChanged);
            // 
            // chckbxTier2
            // 
            this.chckbxTier2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chckbxTier2.AutoSize = true;
            this.chckbxTier2.Checked = true;
            this.chckbxTier2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckbxTier2.Location = new System.Drawing.Point(62, 3);
            this.chckbxTier2.Name = "chckbxTier2";
            this.chckbxTier2.Size = new System.Drawing.Size(53, 17);
            this.chckbxTier2.TabIndex = 1;
            this.chckbxTier2.Text = "Tier 2";
            this.chckbxTier2.UseVisualStyleBackColor = true;
            this.chckbxTier2.CheckedChanged += new System.EventHandler(this.chckbxTier_CheckedChanged);
            // 
            // chckbxTier3
            // 
            this.chckbxTier3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chckbxTier3.AutoSize = true;
            this.chckbxTier3.Checked = true;
            this.chckbxTier3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chckbxTier3.Location = new System.Drawing.Point(121, 3);
            this.chckbxTier3.Name = "chckbxTier3";
            this.chckbxTier3.Size = new System.Drawing.Size(53, 17);
            this.chckbxTier3.TabIndex = 2;
            this.chckbxTier3.Text = "Tier 3";
            this.chckbxTier3.UseVisualStyleBackColor = true;
            this.chckbxTier3.CheckedChanged += new System.EventHandler(this.chckbxTier_CheckedChanged);
            // 
            // grpSensitiveData
            // 
            this.grpSensitiveData.AutoSize = true;
            this.grpSensitiveData.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpSensitiveData.Controls.Add(this.tableLayoutPanel1);
            this.grpSensitiveData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpSensitiveData.Location = new System.Drawing.Point(3, 80);
            this.grpSensitiveData.Name = "grpSensitiveData";
            this.grpSensitiveData.Size = new System.Drawing.Size(309, 182);
            this.grpSensitiveData.TabIndex = 1;
            this.grpSensitiveData.TabStop = false;
            this.grpSensitiveData.Text = "Sensitive Information";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lblIncome, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panelIncome, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtSSN, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblSSN, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblIncomeDescription, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(303, 163);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // lblIncome
            // 
            this.lblIncome.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIncome.AutoSize = true;
            this.lblIncome.Location = new System.Drawing.Point(3, 35);
            this.lblIncome.Margin = new System.Windows.Forms.Padding(3);
            this.lblIncome.Name = "lblIncome";
            this.lblIncome.Size = new System.Drawing.Size(101, 13);
            this.lblIncome.TabIndex = 6;
            this.lblIncome.Text = "Annual Net Income:";
            // 
            // panelIncome
            // 
            this.panelIncome.AutoSize = true;
            this.panelIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncome.Controls.Add(this.label2);
            this.panelIncome.Controls.Add(this.txtIncome);
            this.panelIncome.Controls.Add(this.label3);
            this.panelIncome.Location = new System.Drawing.Point(143, 29);
            this.panelIncome.Margin = new System.Windows.Forms.Padding(3, 3, 25, 3);
            this.panelIncome.Name = "panelIncome";
            this.panelIncome.Size = new System.Drawing.Size(135, 26);
            this.panelIncome.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(13, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "$";
            // 
            // txtIncome
            // 
            this.txtIncome.AccessibleName = "Annual Income";
            this.txtIncome.Location = new System.Drawing.Point(13, 3);
            this.txtIncome.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.txtIncome.MaxLength = 10;
            this.txtIncome.Name = "txtIncome";
            this.txtIncome.Size = new System.Drawing.Size(100, 20);
            this.txtIncome.TabIndex = 0;
            this.txtIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(113, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = ".00";
            // 
            // txtSSN
            // 
            this.txtSSN.AccessibleName = "SSN";
            this.txtSSN.Location = new System.Drawing.Point(156, 3);
            this.txtSSN.Margin = new System.Windows.Forms.Padding(16, 3, 25, 3);
            this.txtSSN.Mask = "000-00-0000";
            this.txtSSN.Name = "txtSSN";
            this.txtSSN.Size = new System.Drawing.Size(72, 20);
            this.txtSSN.TabIndex = 0;
            this.txtSSN.UseSystemPasswordChar = true;
            // 
            // lblSSN
            // 
            this.lblSSN.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblSSN.AutoSize = true;
            this.lblSSN.Location = new System.Drawing.Point(3, 6);
            this.lblSSN.Margin = new System.Windows.Forms.Padding(3);
            this.lblSSN.Name = "lblSSN";
            this.lblSSN.Size = new System.Drawing.Size(36, 13);
            this.lblSSN.TabIndex = 0;
            this.lblSSN.Text = "SSN*:";
            // 
            // tableAllContent
            // 
            this.tableAllContent.AutoSize = true;
            this.tableAllContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableAllContent.ColumnCount = 1;
            this.tableAllContent.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableAllContent.Controls.Add(this.grpSensitiveData, 0, 2);
            this.tableAllContent.Controls.Add(this.grpAppData, 0, 1);
            this.tableAllContent.Controls.Add(this.lblApplyForFinancing, 0, 0);
            this.tableAllContent.Controls.Add(this.tableDetails, 0, 5);
            this.tableAllContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableAllContent.Location = new System.Drawing.Point(0, 0);
            this.tableAllContent.Name = "tableAllContent";
            this.tableAllContent.RowCount = 6;
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableAllContent.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableAllContent.Size = new System.Drawing.Size(315, 305);
            this.tableAllContent.TabIndex = 2;
            // 
            // lblApplyForFinancing
            // 
            this.lblApplyForFinancing.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lblApplyForFinancing.AutoSize = true;
            this.lblApplyForFinancing.Location = new System.Drawing.Point(107, 5);
            this.lblApplyForFinancing.Margin = new System.Windows.Forms.Padding(5);
            this.lblApplyForFinancing.Name = "lblApplyForFinancing";
            this.lblApplyForFinancing.Size = new System.Drawing.Size(100, 13);
            this.lblApplyForFinancing.TabIndex = 0;
            this.lblApplyForFinancing.Text = "Apply For Financing";
            // 
            // tableDetails
            // 
            this.tableDetails.AutoSize = true;
            this.tableDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableDetails.ColumnCount = 2;
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDetails.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDetails.Controls.Add(this.lblVersion, 0, 0);
            this.tableDetails.Controls.Add(this.buttonPanel, 1, 0);
            this.tableDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableDetails.Location = new System.Drawing.Point(3, 268);
            this.tableDetails.Name = "tableDetails";
            this.tableDetails.RowCount = 1;
            this.tableDetails.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDetails.Size = new System.Drawing.Size(309, 35);
            this.tableDetails.TabIndex = 3;
            // 
            // lblVersion
            // 
            this.lblVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblVersion.AutoSize = true;
            this.lblVersion.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblVersion.Location = new System.Drawing.Point(3, 22);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(51, 13);
            this.lblVersion.TabIndex = 105;
            this.lblVersion.Text = "#.#.##.#";
            // 
            // buttonPanel
            // 
            this.buttonPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPanel.AutoSize = true;
            this.buttonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonPanel.Controls.Add(this.btnAccept);
            this.buttonPanel.Controls.Add(this.btnCancel);
            this.buttonPanel.Location = new System.Drawing.Point(144, 3);
            this.buttonPanel.Name = "buttonPanel";
            this.buttonPanel.Size = new System.Drawing.Size(162, 29);
            this.buttonPanel.TabIndex = 5;
            // 
            // btnAccept
            // 
            this.btnAccept.Location = new System.Drawing.Point(3, 3);
            this.btnAccept.Name = "btnAccept";
            this.btnAccept.Size = new System.Drawing.Size(75, 23);
            this.btnAccept.TabIndex = 0;
            this.btnAccept.Text = "Accept";
            this.btnAccept.UseVisualStyleBackColor = true;
            this.btnAccept.Click += new System.EventHandler(this.btnAccept_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(84, 3);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // lblIncomeDescription
            // 
            this.lblIncomeDescription.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.lblIncomeDescription, 2);
            this.lblIncomeDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIncomeDescription.Location = new System.Drawing.Point(3, 61);
            this.lblIncomeDescription.Margin = new System.Windows.Forms.Padding(3, 3, 3, 5);
            this.lblIncomeDescription.MaximumSize = new System.Drawing.Size(297, 900);
            this.lblIncomeDescription.Name = "lblIncomeDescription";
            this.lblIncomeDescription.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.lblIncomeDescription.Size = new System.Drawing.Size(297, 97);
            this.lblIncomeDescription.TabIndex = 7;
            this.lblIncomeDescription.Text = resources.GetString("lblIncomeDescription.Text");
            // 
            // CreditFacilityPromptDlg
            // 
            this.AcceptButton = this.btnAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(315, 305);
            this.Controls.Add(this.tableAllContent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CreditFacilityPromptDlg";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Credit Facility";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CreditFacilityPromptDlg_FormClosing);
            this.Load += new System.EventHandler(this.CreditFacilityPromptDlg_Load);
            this.Shown += new System.EventHandler(this.CreditFacilityPromptDlg_Shown);
            this.grpAppData.ResumeLayout(false);
            this.grpAppData.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableCreditApps.ResumeLayout(false);
            this.tableCreditApps.PerformLayout();
            this.grpSensitiveData.ResumeLayout(false);
            this.grpSensitiveData.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelIncome.ResumeLayout(false);
            this.panelIncome.PerformLayout();
            this.tableAllContent.ResumeLayout(false);
            this.tableAllContent.PerformLayout();
            this.tableDetails.ResumeLayout(false);
            this.tableDetails.PerformLayout();
            this.buttonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox grpAppData;
        private System.Windows.Forms.GroupBox grpSensitiveData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label lblIncome;
        private System.Windows.Forms.FlowLayoutPanel panelIncome;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Its AccessibleName serves as the key for matching reader prompt results to this box.
        /// </summary>
        private System.Windows.Forms.TextBox txtIncome;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// The mask accepts digits only, in the 000-00-0000 layout.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtSSN;
        private System.Windows.Forms.Label lblSSN;
        private System.Windows.Forms.TableLayoutPanel tableCreditApps;
        private System.Windows.Forms.CheckBox chckbxTier1;
        private System.Windows.Forms.CheckBox chckbxTier2;
        private System.Windows.Forms.CheckBox chckbxTier3;
        private System.Windows.Forms.TableLayoutPanel tableAllContent;
        private System.Windows.Forms.Label lblApplyForFinancing;
        /// <summary>
        /// Shows error markers for the app table and for the validated inputs. It is cleared in the
        /// Shown handler before the prompts run.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.FlowLayoutPanel buttonPanel;
        private System.Windows.Forms.Button btnAccept;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TableLayoutPanel tableDetails;
        private System.Windows.Forms.Label lblVersion;
        private System.Windows.Forms.Label lblIncomeDescription;
    }
}
