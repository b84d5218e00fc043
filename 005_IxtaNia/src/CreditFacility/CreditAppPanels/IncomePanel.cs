/*
 * Builds a Windows Forms panel that collects employer, income and bank details for one applicant
 * of a credit application held by a CreditApplicationController. During construction, the
 * controller's label text decides which field groups appear: an empty label hides its group.
 * Stored field values fill the controls, and each control is registered with a
 * ControlValidationHandler. ValidatePanel only checks input, while ApplyCreditAppValues checks and
 * then writes values back through SetField; both go through ValidatePanelGroups, which runs
 * per-control checks and then date, banking and employer rules chosen by application kind.
 * SetPanelShown may ask the customer on a card reader through CardReaderMgr for account type, pay
 * frequency and masked numbers, then focuses the first empty required field. Date of birth, ID
 * number and SSN are read from the other panels' GetPanelValues.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Text;
using IxtaNia.Ralnetra;
using ValviVel.CreditFacility;
using IxtaNia.CreditFacility.CreditApplicationFields;
using System.Linq;
using IxtaNia.JalnoLio;
using IxtaNia.GardaTro;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// Implements ICreditApplicationPanel as a UserControl. One instance serves either the primary
    /// applicant or, when built with coApplicant true, the co-applicant. That flag switches every
    /// income and employer field ID to its CO_ counterpart, while the banking field IDs stay shared
    /// by both kinds of panel.
    /// </summary>
    class IncomePanel : UserControl, ICreditApplicationPanel
    {

        // Validation error messages.
        public const string Err_RoutingNumber = "Routing Number must be 9 digits.";
        public const string Err_LastPayDate = "Last Payday must be in the past.";
        public const string Err_NextPayDate = "Next Payday must be in the future.";
        public const string Err_PayDatesEqual = "Paydays cannot be the same.";
        /// <summary>
        /// ValidateUniqueness fills this with the two field labels, e.g. labels Routing Number and
        /// Account Number give "Routing Number and Account Number should not match each other."
        /// </summary>
        public const string Err_Unique = "{0} and {1} should not match each other.";
        public const string Err_MinPaycheck = "Paycheck Amount must be at least {0}.";
        public const string Err_PayInterval = "Time between paychecks doesn't match pay frequency.";
        public const string Err_LastPayBeforeHire = "Last Payday cannot be before Hire Date.";
        public const string Err_LastPayBeforeBirth = "Last Payday cannot be before Date of Birth.";
        public const string Err_HireBeforeBirth = "Hire Date cannot be before Date of Birth.";
        /// <summary>
        /// Filled in ValidatePayDates with the Fenveto day limit for the selected pay frequency; a
        /// limit of 7 would read "Next Payday must be no more than 7 days in the future."
        /// </summary>
        public const string Err_NextPayDateDaysFromNow = "Next Payday must be no more than {0} days in the future.";

        /// <summary>
        /// Display name returned by ToString; InitializePanel turns it into "Co-Applicant Income"
        /// for a co-applicant panel.
        /// </summary>
        string panelName = "Income";
        /// <summary>
        /// Gates SetError: when false, checks still run and return their result, but no
        /// ErrorProvider icons change. ValidatePanel sets it from its argument and it keeps that
        /// value until the next call; ApplyCreditAppValues forces it true for its run and then puts
        /// back the earlier value.
        /// </summary>
        bool _setErrors = true;
        /// <summary>
        /// Routing number text last sent to SecurePostCardTypeLookup.RoutingNumberLookup, compared
        /// with the current text so the same number is not looked up twice. It starts null, so the
        /// first lookup always proceeds.
        /// </summary>
        string _lastValidatedRoutingNum;
        CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Each handler binds a group of text boxes to card reader prompts. SetPanelShown can turn
        /// off a handler's sensitive prompting after the reader reports an invalid prompt, and
        /// ConfigureSensitiveDataPrompts wires each handler to FocusNextRequiredControl.
        /// </summary>
        SensitiveDataFieldHandler _annualIncomeSensitiveDataHandler;
        SensitiveDataFieldHandler _monthlyIncomeSenstiveDataHandler;
        SensitiveDataFieldHandler _accountNumberSensitiveDataHandler;
        SensitiveDataFieldHandler _routingNumberSensitiveDataHandler;
        SensitiveDataFieldHandler _paycheckAmountSensitiveDataHandler;
        CreditApplicationController _creditAppController;
        List<UserControl> _creditAppPanels;
        /// <summary>
        /// Set once in InitializePanel from the employer and income group visibility;
        /// HasVisibleFields returns this stored value to the container.
        /// </summary>
        bool _hasVisibleFields;
        bool _coApplicant;
        /// <summary>
        /// Set after the card reader has been asked for masked amounts and bank numbers, whether or
        /// not that prompt succeeded, and also by a successful ValidatePanel, so SetPanelShown asks
        /// at most once.
        /// </summary>
        bool _dataPrompted;
        /// <summary>
        /// Like _dataPrompted, but for the single-option prompts for account type and pay frequency
        /// in SetPanelShown.
        /// </summary>
        bool _accountTypePrompted;
        bool _payFrequencyPrompted;
        /// <summary>
        /// Result of the last routing lookup, cached so ValidateBanking and
        /// txtRoutingNumber_Validated can show or clear the error without a new lookup. It starts
        /// false, so a visible routing field that was never looked up fails validation.
        /// </summary>
        bool _routingNumberValid = false;
        /// <summary>
        /// False until SetPanelShown has moved focus once; while it is false,
        /// FocusNextRequiredControl skips empty fields that can be prompted for.
        /// </summary>
        bool _focusInitialized = false;
        /// <summary>
        /// Holds the per-control type checks registered by the Initialize*Panel methods and reports
        /// through the errors ErrorProvider; ValidatePanelGroups runs it first.
        /// </summary>
        ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Built only for GardaTro applications in PopulatePayFrequencyTypes, where its Keys become
        /// the pay frequency list items.
        /// </summary>
        MultiSelectFieldControl _payFrequencyField;

        /// <summary>
        /// Maps required credit app fields to the controls that edit them. AddRequiredFieldForFocus
        /// fills it and FocusNextRequiredControl walks it. It is readonly and created in the
        /// constructor before InitializePanel fills it.
        /// </summary>
        readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Stores its arguments before InitializeComponent and InitializePanel run, because the
        /// setup reads the controller, the card reader manager and the co-applicant flag.
        /// creditAppPanels is the list GetFieldFromOtherPanels searches for date of birth, ID
        /// number and SSN.
        /// </summary>
        public IncomePanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, List<UserControl> creditAppPanels, bool coApplicant)
        {
            _creditAppController = creditAppController;
            _creditAppPanels = creditAppPanels;
            _coApplicant = coApplicant;
            _cardReaderMgr = cardReaderMgr;
            this._requiredFields = new Dictionary<CreditAppField, Control>();
            // Must come before InitializePanel, because it creates every control and the errors
            // ErrorProvider that the panel setup writes to.
            InitializeComponent();
            InitializePanel();
        }

        /// <summary>
        /// Setup runs in a fixed order. The validation handler comes first, since each
        /// Initialize*Panel method registers items on it. SetupLastPayday runs before
        /// InitializeIncomePanel, because the income panel derives panelPaydays visibility from
        /// panelLastPayday. The required-field map comes last.
        /// </summary>
        private void InitializePanel()
        {
            this._controlValidationHandler = new ControlValidationHandler(errors);
            SetupLastPayday();
            InitializeIncomePanel();
            InitializeEmployerPanel();
            InitializeBankingPanel();

            if (_coApplicant)
            {
                panelName = "Co-Applicant " + panelName;
            }
            // Reads the visibility set just above by InitializeEmployerPanel and
            // InitializeIncomePanel. HasVisibleFields returns this stored value, so later
            // visibility changes are not reflected in it.
            _hasVisibleFields = grpEmployer.Visible || grpIncome.Visible;

            // Depends on the controller's IsRequired answers for each field, so it comes after the
            // controller-driven setup.
            this.InitializeRequiredFieldsForFocusing();
        }

        // Sets up the income panel if applicant or co-applicant are required.
        private void InitializeIncomePanel()
        {
            // Without a controller, the income setup is skipped and the labels, visibility and
            // validation items keep their designer state.
            if (_creditAppController != null)
            {
                // Gather label names
                CreditAppFieldId annualNetField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_NET_SALARY : CreditAppFieldId.ANNUAL_NET_SALARY);
                CreditAppFieldId annualGrossField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_GROSS_INCOME : CreditAppFieldId.ANNUAL_GROSS_INCOME);
                CreditAppFieldId monthlyIncomeField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_NET_INCOME : CreditAppFieldId.MONTHLY_NET_INCOME);
                CreditAppFieldId monthlyGrossField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_GROSS_INCOME : CreditAppFieldId.MONTHLY_GROSS_INCOME);
                CreditAppFieldId incomeSourceField = (_coApplicant ? CreditAppFieldId.CO_INCOME_SOURCE : CreditAppFieldId.INCOME_SOURCE);
                CreditAppFieldId payFrequencyField = (_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY);
                CreditAppFieldId paycheckField = (_coApplicant ? CreditAppFieldId.CO_PAY_CHECK_AMOUNT : CreditAppFieldId.PAY_CHECK_AMOUNT);
                CreditAppFieldId directDepositField = (_coApplicant ? CreditAppFieldId.CO_DIRECT_DEPOSIT : CreditAppFieldId.DIRECT_DEPOSIT);
                CreditAppFieldId nextPaydayField = (_coApplicant ? CreditAppFieldId.CO_NEXT_PAYDAY : CreditAppFieldId.NEXT_PAYDAY);

                // Get field values
                object annualNetIncome = _creditAppController.GetField(annualNetField).GetValue();
                // Each GetValue result is an object; the prefill checks below accept only the
                // expected runtime type (int, bool, DateTime or string) and ignore anything else.
                object annualGrossIncome = _creditAppController.GetField(annualGrossField).GetValue();
                object monthlyIncome = _creditAppController.GetField(monthlyIncomeField).GetValue();
                object monthlyGrossIncome = _creditAppController.GetField(monthlyGrossField).GetValue();
                object incomeType = _creditAppController.GetField(incomeSourceField).GetValue();
                object payFrequency = _creditAppController.GetField(payFrequencyField).GetValue();
                object paycheckAmount = _creditAppController.GetField(paycheckField).GetValue();
                object directDeposit = _creditAppController.GetField(directDepositField).GetValue();
                object nextPayday = _creditAppController.GetField(nextPaydayField).GetValue();

                // Set appropriate label names
                this.lblAnnualNet.Text = _creditAppController.GetLabelText(annualNetField);
                // The label text fetched here also drives visibility further down, since an empty
                // or null label hides that field's group.
                this.lblAnnualGross.Text = _creditAppController.GetLabelText(annualGrossField);
                this.lblMonthlyIncome.Text = _creditAppController.GetLabelText(monthlyIncomeField);
                this.lblMonthlyGross.Text = _creditAppController.GetLabelText(monthlyGrossField);
                this.lblIncomeSource.Text = _creditAppController.GetLabelText(incomeSourceField);
                this.lblPayFrequency.Text = _creditAppController.GetLabelText(payFrequencyField);
                this.lblPaycheckAmount.Text = _creditAppController.GetLabelText(paycheckField);
                this.chkDirectDeposit.Text = _creditAppController.GetLabelText(directDepositField);
                this.lblNextPaydate.Text = _creditAppController.GetLabelText(nextPaydayField);

                // The lists are filled before the default selections further down, because setting
                // SelectedIndex to 0 needs at least one item.
                PopulatePayFrequencyTypes();
                PopulateIncomeSourceTypes();

                // Apply "masking" to all income textboxes, account/routing number
                this.txtAnnualGrossIncome.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                // When the reader supports sensitive data prompts, amounts and bank numbers show
                // as bullets; '\0' leaves the text readable.
                this.txtAnnualNetIncome.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtMonthlyIncome.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtMonthlyGrossIncome.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtPaycheckAmount.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtRoutingNumber.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                this.txtAccountNumber.PasswordChar = this._cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';

                // Add pre-filled values, if provided.
                if (annualNetIncome != null && annualNetIncome is int)
                {
                    // Only int values are copied; a value stored under any other type leaves the
                    // box empty.
                    this.txtAnnualNetIncome.Text = annualNetIncome.ToString();
                }

                if (annualGrossIncome != null && annualGrossIncome is int)
                {
                    this.txtAnnualGrossIncome.Text = annualGrossIncome.ToString();
                }

                if (monthlyIncome != null && monthlyIncome is int)
                {
                    this.txtMonthlyIncome.Text = monthlyIncome.ToString();
                }

                if (monthlyGrossIncome != null && monthlyGrossIncome is int)
                {
                    this.txtMonthlyGrossIncome.Text = monthlyGrossIncome.ToString();
                }
                // If nothing in monthly, but annual values hydrated (i.e. not prompted for monthly), fill in
                else if (annualNetIncome != null && annualNetIncome is int)
                {
                    // Monthly net is derived by integer division, so an annual 50000 becomes 4166
                    // and the fraction is dropped. This branch runs only when no monthly gross
                    // value is stored, and it takes priority over deriving monthly gross from
                    // annual gross.
                    int ai = (int)annualNetIncome;
                    this.txtMonthlyIncome.Text = (ai / 12).ToString();
                }
                else if (annualGrossIncome != null && annualGrossIncome is int)
                {
                    int ai = (int)annualGrossIncome;
                    this.txtMonthlyGrossIncome.Text = (ai / 12).ToString();
                }

                if (paycheckAmount != null && paycheckAmount is int)
                {
                    // Format "0" writes the int without group separators, e.g. 1500 as 1500 rather
                    // than 1,500.
                    this.txtPaycheckAmount.Text = ((int)paycheckAmount).ToString("0");
                }

                if (directDeposit != null && directDeposit is bool)
                {
                    this.chkDirectDeposit.Checked = (bool)directDeposit;
                }

                if (nextPayday != null && nextPayday is DateTime)
                {
                    DateTime dt = (DateTime)nextPayday;
                    // The text is the abbreviated day name joined directly to the MM/dd/yyyy date,
                    // while the picker's CustomFormat displays the full day name and a space.
                    this.dateTimeNextPaydate.Text = dt.ToString("ddd") + dt.ToString("MM/dd/yyyy");
                }

                // Add controls to pin pad prompt
                PinPadPrompts incomePrompt = CreditAppUtil.GetApplicationIncomePrompt(_creditAppController.NextApplication);

                // Prompt variables are the application's income prompt variables plus a form title
                // naming the primary or co-applicant; the paycheck handler below gets only the
                // title list.
                List<KeyValuePair<int, string>> customPromptVars = CreditAppUtil.GetIncomePromptUserVariables(_creditAppController.NextApplication);
                customPromptVars.AddRange(CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));

                // The annual gross and net boxes share one handler and one income prompt, as do
                // the two monthly boxes. Both handlers use customPromptVars, which the object
                // initializer sets right after construction.
                this._annualIncomeSensitiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new System.Windows.Forms.TextBoxBase[] { txtAnnualGrossIncome, txtAnnualNetIncome }, new PinPadPrompts[] { incomePrompt })
                {
                    UserVariables = customPromptVars
                };

                this._monthlyIncomeSenstiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new System.Windows.Forms.TextBoxBase[] { txtMonthlyGrossIncome, txtMonthlyIncome }, new PinPadPrompts[] { incomePrompt })
                {
                    UserVariables = customPromptVars
                };

                // Paycheck amount uses its own PaycheckAmount prompt, with only the form title as
                // user variables.
                this._paycheckAmountSensitiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new System.Windows.Forms.TextBoxBase[] { txtPaycheckAmount }, new PinPadPrompts[] { PinPadPrompts.PaycheckAmount });
                this._paycheckAmountSensitiveDataHandler.UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT");

                // The description text is set before visibility; lblIncomeDescription.Visible is
                // later tied to panelIncomeAmounts, not to this text.
                this.SetIncomeDescription();
                // Each field group shows only when the controller gave it a label, so a field the
                // application does not use is hidden by an empty label.
                this.panelAnnualNetGroup.Visible = !string.IsNullOrEmpty(this.lblAnnualNet.Text);
                this.panelAnnualGrossGroup.Visible = !string.IsNullOrEmpty(this.lblAnnualGross.Text);
                this.panelMonthlyIncomeGroup.Visible = !string.IsNullOrEmpty(this.lblMonthlyIncome.Text);
                this.panelMonthlyGrossGroup.Visible = !string.IsNullOrEmpty(this.lblMonthlyGross.Text);
                this.panelIncomeSource.Visible = !string.IsNullOrEmpty(this.lblIncomeSource.Text);
                this.panelPayFrequency.Visible = !string.IsNullOrEmpty(this.lblPayFrequency.Text);
                this.panelPaycheckAmount.Visible = !string.IsNullOrEmpty(this.lblPaycheckAmount.Text);
                this.chkDirectDeposit.Visible = !string.IsNullOrEmpty(this.chkDirectDeposit.Text);
                this.panelNextPayday.Visible = !string.IsNullOrEmpty(this.lblNextPaydate.Text);

                // Desired default field values
                if (incomeType != null && incomeType is string)
                {
                    // A stored string income source is applied through Text. Otherwise, a visible
                    // list defaults to its first item, except on Fenveto applications.
                    this.listIncomeSource.Text = incomeType.ToString();
                }
                else if (this.panelIncomeSource.Visible && !CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
                {
                    this.listIncomeSource.SelectedIndex = 0;
                }

                // Pay frequency defaults to the first item only when the application is neither
                // Fenveto nor GardaTro. Leaving a Fenveto list empty is what lets SetPanelShown
                // prompt for it on the card reader. Setting SelectedIndex raises
                // listPayFrequency_SelectedIndexChanged, which acts only for Fenveto.
                if (payFrequency != null && payFrequency is string)
                {
                    this.listPayFrequency.Text = payFrequency.ToString();
                }
                else if (this.panelPayFrequency.Visible && !(CreditAppUtil.IsFenveto(_creditAppController.NextApplication) || CreditAppUtil.IsGardaTro(_creditAppController.NextApplication)))
                {
                    this.listPayFrequency.SelectedIndex = 0;
                }

                // Visibility rolls up from leaf groups to containers. The amounts and details
                // panels show if any child group shows, and grpIncome shows if any of its rows
                // does.
                this.panelIncomeAmounts.Visible = this.panelAnnualNetGroup.Visible || 
                    this.panelAnnualGrossGroup.Visible || 
                    this.panelMonthlyIncomeGroup.Visible || 
                    this.panelMonthlyGrossGroup.Visible;
                this.lblIncomeDescription.Visible = this.panelIncomeAmounts.Visible;
                this.panelIncomeDetails.Visible = this.panelIncomeSource.Visible || 
                    this.panelPayFrequency.Visible || 
                    this.panelPaycheckAmount.Visible || 
                    this.chkDirectDeposit.Visible;
                // panelLastPayday.Visible was already set by SetupLastPayday, which is why
                // InitializePanel calls that method first.
                this.panelPaydays.Visible = this.panelLastPayday.Visible || this.panelNextPayday.Visible;

                // Set Visible on controls.
                this.grpIncome.Visible = this.panelIncomeAmounts.Visible || this.lblIncomeDescription.Visible || this.panelIncomeDetails.Visible || this.panelPaydays.Visible;

                // Set up validating.
                _controlValidationHandler.AddValidationItem(txtAnnualNetIncome, this.panelAnnualNetIncome, _creditAppController.GetField(annualNetField), ControlValidationHandler.ValidateOption.INT);
                // Income amounts register their surrounding dollar panel as the second argument
                // and are checked as INT. The list and text fields below pass the control itself,
                // and the lists are checked as STRING.
                _controlValidationHandler.AddValidationItem(txtAnnualGrossIncome, this.panelAnnualGrossIncome, _creditAppController.GetField(annualGrossField), ControlValidationHandler.ValidateOption.INT);
                _controlValidationHandler.AddValidationItem(txtMonthlyIncome, this.panelMonthlyIncome, _creditAppController.GetField(monthlyIncomeField), ControlValidationHandler.ValidateOption.INT);
                _controlValidationHandler.AddValidationItem(txtMonthlyGrossIncome, this.panelMonthlyGrossIncome, _creditAppController.GetField(monthlyGrossField), ControlValidationHandler.ValidateOption.INT);
                _controlValidationHandler.AddValidationItem(listIncomeSource, listIncomeSource, _creditAppController.GetField(incomeSourceField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(listPayFrequency, listPayFrequency, _creditAppController.GetField(payFrequencyField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtPaycheckAmount, txtPaycheckAmount, _creditAppController.GetField(paycheckField), ControlValidationHandler.ValidateOption.INT);
            }
        }

        /// <summary>
        /// Loads the application specified type of income.
        /// </summary>
        void PopulateIncomeSourceTypes()
        {
            // Only Ralnetra and Fenveto applications get income source items; for other kinds the
            // list stays empty.
            if (_creditAppController != null)
            {
                if (CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                {
                    this.listIncomeSource.Items.AddRange(SecurePostRalnetraCreditApp.IncomeSourcesText);
                }
                else if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
                {
                    this.listIncomeSource.Items.AddRange(SecurePostFenvetoCreditApp.IncomeSourcesText);
                }
            }
        }

        /// <summary>
        /// Loads the application specified payment frequency types
        /// </summary>
        void PopulatePayFrequencyTypes()
        {
            if (_creditAppController != null)
            {
                if (CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                {
                    this.listPayFrequency.Items.AddRange(SecurePostRalnetraCreditApp.PayFrequenciesText);
                }
                else if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
                {
                    this.listPayFrequency.Items.AddRange(SecurePostFenvetoCreditApp.PayFrequenciesText);
                }
                else if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
                {
                    // For GardaTro, the items are the keys of a MultiSelectFieldControl built over
                    // SecurePostGardaTroCreditApp.PayFrequencies. The keys are copied into an
                    // array because Items.AddRange takes an array.
                    _payFrequencyField = new MultiSelectFieldControl(SecurePostGardaTroCreditApp.PayFrequencies);
                    string[] options = new string[_payFrequencyField.Keys.Count];
                    _payFrequencyField.Keys.CopyTo(options, 0);
                    this.listPayFrequency.Items.AddRange(options);
                }
            }
        }

        // Sets up the employer panel if applicant or co-applicant are required.
        void InitializeEmployerPanel()
        {
            // Mirrors InitializeIncomePanel for the employer fields. It takes labels from the
            // controller, prefills string values and a DateTime hire date, sets visibility from
            // the labels, then registers STRING validation items.
            if (_creditAppController != null)
            {
                // Gather label names
                CreditAppFieldId employerNameField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_NAME : CreditAppFieldId.EMPLOYER_NAME);
                CreditAppFieldId companyPhoneField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE : CreditAppFieldId.EMPLOYER_PHONE);
                CreditAppFieldId companyPhoneExtField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE_EXT : CreditAppFieldId.EMPLOYER_PHONE_EXT);
                CreditAppFieldId hireDateField = (_coApplicant ? CreditAppFieldId.CO_HIRE_DATE : CreditAppFieldId.HIRE_DATE);

                // Get field values
                object employerName = _creditAppController.GetField(employerNameField).GetValue();
                object compPhone = _creditAppController.GetField(companyPhoneField).GetValue();
                object compPhoneExt = _creditAppController.GetField(companyPhoneExtField).GetValue();
                object hireDate = _creditAppController.GetField(hireDateField).GetValue();

                // Set appropriate label names
                this.lblEmployerName.Text = _creditAppController.GetLabelText(employerNameField);
                this.lblEmployerPhone.Text = _creditAppController.GetLabelText(companyPhoneField);
                this.lblEmployerPhoneExt.Text = _creditAppController.GetLabelText(companyPhoneExtField);
                this.lblHireDate.Text = _creditAppController.GetLabelText(hireDateField);

                // Add pre-filled values, if provided.
                if (employerName != null && employerName is string)
                {
                    this.txtEmployerName.Text = (string)employerName;
                }

                if (compPhone != null && compPhone is string)
                {
                    this.txtCompanyPhone.Text = (string)compPhone;
                }

                if (compPhoneExt != null && compPhoneExt is string)
                {
                    this.txtCompanyPhoneExt.Text = (string)compPhoneExt;
                }

                if (hireDate != null && hireDate is DateTime)
                {
                    // The hire date is written as MM/dd/yyyy into the 90/90/0000 mask, so a stored
                    // date fills the month, day and year slots in order.
                    this.txtHireDate.Text = ((DateTime)hireDate).ToString("MM/dd/yyyy");
                }

                this.panelEmployerName.Visible = !string.IsNullOrEmpty(this.lblEmployerName.Text);
                this.panelEmployerPhone.Visible = !string.IsNullOrEmpty(this.lblEmployerPhone.Text);
                this.panelEmployerPhoneExt.Visible = !string.IsNullOrEmpty(this.lblEmployerPhoneExt.Text);
                this.panelHireDate.Visible = !string.IsNullOrEmpty(this.lblHireDate.Text);

                // Set Visible on controls.
                this.panelEmployerInfo.Visible = this.panelEmployerName.Visible || this.panelEmployerPhone.Visible || this.panelEmployerPhoneExt.Visible || this.panelHireDate.Visible;

                // grpEmployer shows only when at least one employer field has a label.
                this.grpEmployer.Visible = this.panelEmployerInfo.Visible;

                // Set up validating.
                _controlValidationHandler.AddValidationItem(txtEmployerName, txtEmployerName, _creditAppController.GetField(employerNameField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtCompanyPhone, txtCompanyPhone, _creditAppController.GetField(companyPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtCompanyPhoneExt, txtCompanyPhoneExt, _creditAppController.GetField(companyPhoneExtField), ControlValidationHandler.ValidateOption.STRING);
                // The hire date is registered as a STRING like the other employer fields;
                // GetPanelValues is where its text is parsed into a DateTime.
                _controlValidationHandler.AddValidationItem(txtHireDate, txtHireDate, _creditAppController.GetField(hireDateField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        void InitializeBankingPanel()
        {
            if (_creditAppController != null)
            {
                // Banking uses the same field IDs on applicant and co-applicant panels, unlike the
                // income and employer groups.
                CreditAppFieldId routingField = CreditAppFieldId.ROUTING_NUMBER;
                CreditAppFieldId accountField = CreditAppFieldId.ACCOUNT_NUMBER;
                CreditAppFieldId accountTypeField = CreditAppFieldId.ACCOUNT_TYPE;

                object routingNum = _creditAppController.GetField(routingField).GetValue();
                object accountNum = _creditAppController.GetField(accountField).GetValue();
                object accountType = _creditAppController.GetField(accountTypeField).GetValue();

                this.lblRoutingNumber.Text = _creditAppController.GetLabelText(routingField);
                this.lblAccountNumber.Text = _creditAppController.GetLabelText(accountField);
                this.lblAccountType.Text = _creditAppController.GetLabelText(accountTypeField);

                // Only CHECKING and SAVINGS select a radio button. Any other stored AccountType
                // leaves both clear, which ValidateBanking reports as no choice when the account
                // type row is visible.
                if (accountType != null && accountType is AccountType)
                {
                    switch ((AccountType)accountType)
                    {
                        case AccountType.CHECKING:
                            this.radioButtonChecking.Checked = true;
                            break;
                        case AccountType.SAVINGS:
                            this.radioButtonSavings.Checked = true;
                            break;
                    }
                }

                if (routingNum != null && routingNum is string)
                {
                    this.txtRoutingNumber.Text = routingNum.ToString();
                }

                if (accountNum != null && accountNum is string)
                {
                    this.txtAccountNumber.Text = accountNum.ToString();
                }

                // Apply sensitive data prompting handlers
                this._routingNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new TextBoxBase[] { txtRoutingNumber }, new PinPadPrompts[] { PinPadPrompts.RoutingNumber });
                // Routing and account numbers get separate handlers, each with its own single
                // prompt and no custom user variables.
                this._accountNumberSensitiveDataHandler = new SensitiveDataFieldHandler(this, this._cardReaderMgr, new TextBoxBase[] { txtAccountNumber }, new PinPadPrompts[] { PinPadPrompts.BankingNumber });

                // As with the other groups, an empty label hides the row, and grpBanking shows
                // only if some row is visible.
                this.panelAccountType.Visible = !string.IsNullOrEmpty(this.lblAccountType.Text);
                this.panelRoutingNumber.Visible = !string.IsNullOrEmpty(this.lblRoutingNumber.Text);
                this.panelAccountNumber.Visible = !string.IsNullOrEmpty(this.lblAccountNumber.Text);

                // Set Visible on controls.
                this.panelBankingItems.Visible = this.panelAccountType.Visible || this.panelRoutingNumber.Visible || this.panelAccountNumber.Visible;

                this.grpBanking.Visible = this.panelBankingItems.Visible;

                // Set up validating.
                _controlValidationHandler.AddValidationItem(txtRoutingNumber, txtRoutingNumber, _creditAppController.GetField(routingField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtAccountNumber, txtAccountNumber, _creditAppController.GetField(accountField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Performs ONLY validation without setting content in credit app.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            // Only validates: ValidatePanelGroups is called with setValue false, so none of the
            // SetValuesIn* methods run from here. The argument decides whether ErrorProvider icons
            // change, and that setting persists into later SetError calls such as those from
            // txtRoutingNumber_Validated.
            this._setErrors = setErrorFlags;
            // Clearing first removes icons left by an earlier run, so only the current problems
            // are shown.
            errors.Clear();

            bool validated = ValidatePanelGroups(false);

            // indicate that we've validated successfully, so don't prompt again
            if (validated)
            {
                // After a successful validation, the card reader prompts in SetPanelShown are
                // marked done, so showing the panel again does not ask the customer again.
                _dataPrompted = true;
                _accountTypePrompted = true;
                _payFrequencyPrompted = true;
            }
            return validated;
        }

        /// <summary>
        /// Validates all income group values.  When setValue is true and validation succeeds,
        /// the values are also set into the credit app.
        /// </summary>
        private bool ValidatePanelGroups(bool setValue)
        {
            // Works in three stages. The per-control checks and the payday field checks always
            // run. The cross-field pay date, banking and employer rules run only if those pass.
            // Values are written to the controller only if everything passed and setValue is true.
            bool validated = true;

            // Layout is suspended while many error icons may change, and it is resumed before the
            // single return.
            this.SuspendLayout();

            // &= evaluates its right side even when validated is already false, so every
            // per-control error appears in one pass instead of stopping at the first.
            validated &= this._controlValidationHandler.ValidateItems(_setErrors);

            // Validate income items
            validated &= ValidateIncomeGroup(setValue);

            // Validate across all income group controls
            if (validated)
            {
                // These run only after the first stage passed. Each one still runs even if an
                // earlier one here failed, so all three groups can show errors together.
                validated &= ValidatePayDates();
                validated &= ValidateBanking();
                validated &= ValidateEmployerGroup();
            }

            // The three SetValuesIn* methods run only when every check passed and setValue is
            // true.
            if (validated && setValue)
            {
                SetValuesInIncomeGroup();
                SetValuesInEmployerGroup();
                SetValuesInBankingGroup();
            }

            this.ResumeLayout();
            return validated;
        }

        bool ValidateBanking()
        {
            // The uniqueness result is combined with the account type and routing checks below, so
            // every banking error can appear at once.
            bool validated = ValidateBankingUniqueness();

            if (panelAccountType.Visible)
            {
                // An account type is required whenever its row is visible; with neither radio
                // button checked, the error goes on the label.
                bool accountTypeChosen = radioButtonChecking.Checked || radioButtonSavings.Checked;
                validated &= accountTypeChosen;

                if (!accountTypeChosen)
                {
                    SetError(lblAccountType, "Please choose an option.");
                }
                else
                {
                    CreditAppFieldId accountTypeField = CreditAppFieldId.ACCOUNT_TYPE;
                    AccountType accountType = AccountType.CHECKING;

                    if (radioButtonChecking.Checked)
                    {
                        accountType = AccountType.CHECKING;
                    }
                    else if (radioButtonSavings.Checked)
                    {
                        accountType = AccountType.SAVINGS;
                    }                    

                    string error;
                    // The chosen type is passed to the field's SetValue, and any non-empty
                    // returned string counts as a failure and is shown on the account type label.
                    validated &= string.IsNullOrEmpty(error = _creditAppController.GetField(accountTypeField).SetValue(accountType));

                    if (!string.IsNullOrEmpty(error))
                    {
                        SetError(lblAccountType, error);
                    }
                }
            }

            if (panelRoutingNumber.Visible)
            {
                // A new lookup runs here only when the text differs from the last text looked up,
                // so a changed number is never accepted on an earlier result.
                if (this._lastValidatedRoutingNum != this.txtRoutingNumber.Text)
                {
                    this.ValidateRoutingNumber();
                }

                this.SetRoutingNumberError();                

                // A visible routing row passes only when the cached lookup result is true; a
                // hidden routing row is not checked at all.
                validated &= _routingNumberValid;
            }

            return validated;
        }

        /// <summary>
        /// Iterate over all income items to validate pay dates.
        /// </summary>
        private bool ValidateIncomeGroup(bool setValue)
        {
            // Passes both payday picker values through their fields' SetValue and marks a picker
            // with any message returned. With setValue true, a payday that passed is also stored
            // through SetField, but only if its row is visible.
            bool validated = true;

            if (_creditAppController != null)
            {
                // Field IDs switch to the CO_ variants for a co-applicant panel; the picker values
                // still carry their time of day here.
                CreditAppFieldId paydateField = (_coApplicant ? CreditAppFieldId.CO_LAST_PAYDAY : CreditAppFieldId.LAST_PAYDAY);
                CreditAppFieldId nextPaydateField = (_coApplicant ? CreditAppFieldId.CO_NEXT_PAYDAY : CreditAppFieldId.NEXT_PAYDAY);

                DateTime date1 = dateTimeLastPaydate.Value;
                DateTime date2 = dateTimeNextPaydate.Value;

                string error;
                validated &= string.IsNullOrEmpty(error = _creditAppController.GetField(paydateField).SetValue(date1));

                if (!string.IsNullOrEmpty(error))
                {
                    SetError(dateTimeLastPaydate, error);
                }
                else if(setValue && this.panelLastPayday.Visible)
                {
                    _creditAppController.SetField(paydateField, date1, true);
                }

                validated &= string.IsNullOrEmpty(error = _creditAppController.GetField(nextPaydateField).SetValue(date2));

                if (!string.IsNullOrEmpty(error))
                {
                    SetError(dateTimeNextPaydate, error);
                }
                else if (setValue && this.panelNextPayday.Visible)
                {
                    _creditAppController.SetField(nextPaydateField, date2, true);
                }
            }

            return validated;
        }

        /// <summary>
        /// Only GardaTro applications limit employer name length. With the name row visible, 5 to
        /// 30 characters pass, so a four-letter name fails and a thirty-letter one passes. Other
        /// application kinds always pass this check.
        /// </summary>
        bool ValidateEmployerGroup()
        {
            bool validated = true;
            if (panelEmployerName.Visible)
            {
                string empName = txtEmployerName.Text;
                if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
                {
                    // The designer's MaxLength of 30 limits only typing; text set from a stored
                    // value can be longer, and this check still catches it.
                    if (empName.Length < 5 || empName.Length > 30)
                    {
                        validated = false;
                        SetError(txtEmployerName, "Employer name must be between 5 and 30 characters.");
                    }
                }
            }

            return validated;
        }

        /// <summary>
        /// Copies the income controls into the controller. Amount text that does not parse as an
        /// int becomes 0: an empty box or "4,000" both give 0, because int.TryParse with default
        /// styles rejects group separators.
        /// </summary>
        void SetValuesInIncomeGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId annualGrossField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_GROSS_INCOME : CreditAppFieldId.ANNUAL_GROSS_INCOME);
                CreditAppFieldId annualNetField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_NET_SALARY : CreditAppFieldId.ANNUAL_NET_SALARY);
                CreditAppFieldId monthlyGrossField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_GROSS_INCOME : CreditAppFieldId.MONTHLY_GROSS_INCOME);
                CreditAppFieldId monthlyField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_NET_INCOME : CreditAppFieldId.MONTHLY_NET_INCOME);
                CreditAppFieldId incomeSourceField = (_coApplicant ? CreditAppFieldId.CO_INCOME_SOURCE : CreditAppFieldId.INCOME_SOURCE);
                CreditAppFieldId payFrequencyField = (_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY);
                CreditAppFieldId paycheckAmountField = (_coApplicant ? CreditAppFieldId.CO_PAY_CHECK_AMOUNT : CreditAppFieldId.PAY_CHECK_AMOUNT);
                CreditAppFieldId directDepositField = (_coApplicant ? CreditAppFieldId.CO_DIRECT_DEPOSIT : CreditAppFieldId.DIRECT_DEPOSIT);
                CreditAppFieldId lastPaydateField = (_coApplicant ? CreditAppFieldId.CO_LAST_PAYDAY : CreditAppFieldId.LAST_PAYDAY);
                CreditAppFieldId nextPaydateField = (_coApplicant ? CreditAppFieldId.CO_NEXT_PAYDAY : CreditAppFieldId.NEXT_PAYDAY);

                string annualGross = txtAnnualGrossIncome.Text;
                string annualNet = txtAnnualNetIncome.Text;
                string monthlyGross = txtMonthlyGrossIncome.Text;
                string monthly = txtMonthlyIncome.Text;
                string incomeType = listIncomeSource.Text;
                string paycheckAmount = txtPaycheckAmount.Text;
                string payFrequency = listPayFrequency.Text;
                bool directDeposit = chkDirectDeposit.Checked;
                DateTime date1 = dateTimeLastPaydate.Value;
                DateTime date2 = dateTimeNextPaydate.Value;

                int grossIncome;
                int.TryParse(annualGross, out grossIncome);
                int income;
                int.TryParse(annualNet, out income);
                int monthGross;
                int.TryParse(monthlyGross, out monthGross);
                int month;
                int.TryParse(monthly, out month);
                int pay;
                int.TryParse(paycheckAmount, out pay);

                // Amounts and paydays are written only for visible rows; income source, pay
                // frequency, direct deposit and paycheck amount are written regardless of
                // visibility.
                if (this.panelAnnualGrossGroup.Visible)
                {
                    _creditAppController.SetField(annualGrossField, grossIncome, true);
                }
                if (this.panelAnnualNetGroup.Visible)
                {
                    _creditAppController.SetField(annualNetField, income, true);
                }
                if (this.panelMonthlyGrossGroup.Visible)
                {
                    _creditAppController.SetField(monthlyGrossField, monthGross, true);
                }
                if (this.panelMonthlyIncomeGroup.Visible)
                {
                    _creditAppController.SetField(monthlyField, month, true);
                }
                if (this.panelLastPayday.Visible)
                {
                    _creditAppController.SetField(lastPaydateField, date1, true);
                }
                if (this.panelNextPayday.Visible)
                {
                    _creditAppController.SetField(nextPaydateField, date2, true);
                }

                // Income source and pay frequency are stored as the combo boxes' display text, not
                // their index.
                _creditAppController.SetField(incomeSourceField, incomeType, true);
                _creditAppController.SetField(payFrequencyField, payFrequency, true);
                _creditAppController.SetField(directDepositField, directDeposit, true);
                _creditAppController.SetField(paycheckAmountField, pay, true);
            }
        }

        /// <summary>
        /// Writes all four employer values as strings whether or not their rows are visible; the
        /// hire date goes in as the masked box's Text.
        /// </summary>
        void SetValuesInEmployerGroup()
        {
            CreditAppFieldId employerNameField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_NAME : CreditAppFieldId.EMPLOYER_NAME);
            CreditAppFieldId companyPhoneField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE : CreditAppFieldId.EMPLOYER_PHONE);
            CreditAppFieldId companyPhoneExtField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE_EXT : CreditAppFieldId.EMPLOYER_PHONE_EXT);
            CreditAppFieldId hireDateField = (_coApplicant ? CreditAppFieldId.CO_HIRE_DATE : CreditAppFieldId.HIRE_DATE);

            string empName = txtEmployerName.Text;
            string compPhone = txtCompanyPhone.Text;
            string compPhoneExt = txtCompanyPhoneExt.Text;
            string hireDate = txtHireDate.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(employerNameField, empName, true);
                _creditAppController.SetField(companyPhoneField, compPhone, true);
                _creditAppController.SetField(companyPhoneExtField, compPhoneExt, true);
                _creditAppController.SetField(hireDateField, hireDate, true);
            }
        }

        /// <summary>
        /// The account type is written only when a radio button is checked; the routing and account
        /// numbers are written as entered.
        /// </summary>
        void SetValuesInBankingGroup()
        {
            CreditAppFieldId routingField = CreditAppFieldId.ROUTING_NUMBER;
            CreditAppFieldId accountField = CreditAppFieldId.ACCOUNT_NUMBER;
            CreditAppFieldId accountTypeField = CreditAppFieldId.ACCOUNT_TYPE;
            string routingNum = txtRoutingNumber.Text;
            string accountNum = txtAccountNumber.Text;

            if (radioButtonChecking.Checked)
            {
                _creditAppController.SetField(accountTypeField, AccountType.CHECKING, true);
            }
            else if (radioButtonSavings.Checked)
            {
                _creditAppController.SetField(accountTypeField, AccountType.SAVINGS, true);
            }            

            _creditAppController.SetField(routingField, routingNum, true);
            _creditAppController.SetField(accountField, accountNum, true);
        }

        /// <summary>
        /// Applies the pay date rules of whichever application kind the controller reports, testing
        /// Ralnetra, then Fenveto, then GardaTro; any other kind passes. The checks compare .Date
        /// values, so the time of day never affects them.
        /// </summary>
        bool ValidatePayDates()
        {
            bool validated = true;
            if (_creditAppController != null)
            {
                if (CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                {
                    string error = null;

                    // Compare dates filling out the time parts with 0's
                    DateTime lastPaydate = this.dateTimeLastPaydate.Value.Date;
                    DateTime nextPaydate = this.dateTimeNextPaydate.Value.Date;
                    DateTime today = DateTime.Today.Date;

                    // Get birthday
                    object birthdate = this.GetFieldFromOtherPanels(_coApplicant ? CreditAppFieldId.CO_DOB : CreditAppFieldId.DOB);
                    // If no other panel supplies a DateTime date of birth, birthday stays at
                    // DateTime.MinValue, and the before-birth check below can never fail.
                    DateTime birthday = default(DateTime);
                    if (birthdate != null && birthdate is DateTime)
                    {
                        birthday = ((DateTime)birthdate).Date;
                    }

                    // The last payday must fall between the birth date and today, both inclusive;
                    // only the first failing rule is reported for it.
                    if (lastPaydate < birthday)
                    {
                        validated = false;
                        SetError(dateTimeLastPaydate, Err_LastPayBeforeBirth);
                    }
                    else if (lastPaydate > today)
                    {
                        validated = false;
                        SetError(dateTimeLastPaydate, Err_LastPayDate);
                    }

                    // For Ralnetra, a next payday of today is allowed and only earlier dates fail.
                    // A next payday equal to the last payday marks both pickers.
                    if (nextPaydate < today)
                    {
                        SetError(dateTimeNextPaydate, Err_NextPayDate);
                        validated = false;
                    }
                    else if (nextPaydate == lastPaydate)
                    {
                        SetError(dateTimeLastPaydate, Err_PayDatesEqual);
                        SetError(dateTimeNextPaydate, Err_PayDatesEqual);
                        validated = false;
                    }

                    // The interval check needs valid dates, so it runs only when nothing above
                    // failed.
                    if (validated)
                    {
                        // Counts whole days between the two dates, e.g. a last payday 14 days
                        // before the next gives 14. With last at or before today, next at or after
                        // today, and the two unequal, the result is at least 1.
                        int daysBetweenPaydates = (nextPaydate - lastPaydate).Days;

                        // The selected index picks the bounds: 0 weekly, 1 bi-weekly, 2
                        // semi-monthly, 3 monthly. Any other index, including -1 when nothing is
                        // selected, skips the interval check.
                        switch (listPayFrequency.SelectedIndex)
                        {
                            case 0:
                                ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenWeeklyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref error);
                                break;
                            case 1:
                                ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenBiWeeklyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenBiWeeklyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref error);
                                break;
                            case 2:
                                ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenSemiMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenSemiMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref error);
                                break;
                            case 3:
                                ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostRalnetraCreditApp.MinDaysBetweenMonthlyPaycheck, SecurePostRalnetraCreditApp.MaxDaysBetweenMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref error);
                                break;
                            default:
                                break;
                        }

                        // ValidateDaysBetweenPaychecks reports failure only by setting error, so a
                        // non-empty error here marks the panel invalid.
                        if (!string.IsNullOrEmpty(error))
                        {
                            validated = false;
                        }
                    }
                }
                else if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
                {
                    string error = null;

                    // Compare dates filling out the time parts with 0's
                    DateTime lastPaydate = this.dateTimeLastPaydate.Value.Date;
                    DateTime nextPaydate = this.dateTimeNextPaydate.Value.Date;
                    DateTime today = DateTime.Today.Date;

                    // The last payday is checked only when its row is visible. For Fenveto, the
                    // next payday must be strictly after today, so today itself fails.
                    if (this.panelLastPayday.Visible)
                    {
                        if (lastPaydate > today)
                        {
                            SetError(dateTimeLastPaydate, Err_LastPayDate);
                            validated = false;
                        }
                    }

                    if (nextPaydate <= today)
                    {
                        SetError(dateTimeNextPaydate, Err_NextPayDate);
                        validated = false;
                    }
                    else if (this.panelLastPayday.Visible && nextPaydate == lastPaydate)
                    {
                        SetError(dateTimeLastPaydate, Err_PayDatesEqual);
                        SetError(dateTimeNextPaydate, Err_PayDatesEqual);
                        validated = false;
                    }

                    // Indexes 0 to 2 cap how far ahead the next payday may be, while index 3
                    // checks the gap between paydays instead; any other index skips both.
                    if (validated)
                    {
                        switch (listPayFrequency.SelectedIndex)
                        {
                            case 0:
                                // Fails when the next payday is later than today plus the limit;
                                // with a limit of 7, a payday seven days out passes and eight days
                                // out fails.
                                if (nextPaydate > today.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextWeeklyPaycheck))
                                {
                                    error = string.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextWeeklyPaycheck);
                                    SetError(dateTimeNextPaydate, error);
                                }
                                break;
                            case 1:
                                if (nextPaydate > today.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextBiWeeklyPaycheck))
                                {
                                    error = string.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextBiWeeklyPaycheck);
                                    SetError(dateTimeNextPaydate, error);
                                }
                                break;
                            case 2:
                                if (nextPaydate > today.AddDays(SecurePostFenvetoCreditApp.DaysUntilNextMonthlyPaycheck))
                                {
                                    error = string.Format(Err_NextPayDateDaysFromNow, SecurePostFenvetoCreditApp.DaysUntilNextMonthlyPaycheck);
                                    SetError(dateTimeNextPaydate, error);
                                }
                                break;
                            case 3:
                                // Only index 3 uses the last payday here, measuring the whole-day
                                // gap the same way the Ralnetra branch does.
                                int daysBetweenPaydates = (nextPaydate - lastPaydate).Days;
                                ValidateDaysBetweenPaychecks(daysBetweenPaydates, SecurePostFenvetoCreditApp.MinDaysBetweenTwiceMonthlyPaycheck, SecurePostFenvetoCreditApp.MaxDaysBetweenTwiceMonthlyPaycheck, dateTimeLastPaydate, dateTimeNextPaydate, ref error);
                                break;
                            default:
                                break;
                        }

                        if (!string.IsNullOrEmpty(error))
                        {
                            validated = false;
                        }
                    }
                }
                else if (CreditAppUtil.IsGardaTro(_creditAppController.NextApplication))
                {
                    // GardaTro applications only require a next payday strictly after today.
                    DateTime nextPaydate = this.dateTimeNextPaydate.Value.Date;
                    DateTime today = DateTime.Today.Date;

                    if (nextPaydate <= today)
                    {
                        SetError(dateTimeNextPaydate, Err_NextPayDate);
                        validated = false;
                    }
                }
            }
            return validated;
        }

        /// <summary>
        /// For Ralnetra applications, checks that routing number, account number, primary ID number
        /// and SSN are pairwise distinct wherever both sides are present; other kinds pass.
        /// Messages from each failing pair are gathered per text box and set once at the end.
        /// </summary>
        bool ValidateBankingUniqueness()
        {
            bool validated = true;

            if (_creditAppController != null)
            {
                if (CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                {
                    string error = null;

                    // ID and SSN come from whichever other panel reports them. Either can be null,
                    // which ValidateUniqueness counts as no conflict.
                    object applicantDPI = this.GetFieldFromOtherPanels(CreditAppFieldId.PRIMARY_ID_NUMBER);
                    object ssn = this.GetFieldFromOtherPanels(CreditAppFieldId.SSN);
                    string routingNum = txtRoutingNumber.Text;
                    string accountNum = txtAccountNumber.Text;

                    string accountLabel = this._creditAppController.GetLabelText(CreditAppFieldId.ACCOUNT_NUMBER);
                    string routingLabel = this._creditAppController.GetLabelText(CreditAppFieldId.ROUTING_NUMBER);
                    string dpiLabel = this._creditAppController.GetLabelText(CreditAppFieldId.PRIMARY_ID_NUMBER);
                    string ssnLabel = this._creditAppController.GetLabelText(CreditAppFieldId.SSN);

                    // The routing box collects the routing/account, routing/ID and routing/SSN
                    // messages. The account box collects the routing/account, account/ID and
                    // account/SSN messages. AppendLine puts each message on its own line.
                    StringBuilder routingAndAccountError = new StringBuilder();
                    StringBuilder accountOnlyError = new StringBuilder();
                    StringBuilder routingOnlyError = new StringBuilder();

                    // Trim trailing asterisks because these wouldn't be here unless marked required and may mess up field compare
                    routingLabel = routingLabel.TrimEnd(new char[] { '*' });
                    // Trailing asterisks are removed from the labels, so "Routing Number*" becomes
                    // "Routing Number" in the message; the SSN label is used as returned.
                    accountLabel = accountLabel.TrimEnd(new char[] { '*' });
                    dpiLabel = dpiLabel.TrimEnd(new char[] { '*' });

                    // Compare Routing number & Account number
                    bool uniqueValues = ValidateUniqueness(routingNum, routingLabel, accountNum, accountLabel, ref error);
                    validated &= uniqueValues;

                    if (!uniqueValues)
                    {
                        routingAndAccountError.AppendLine(error);
                        accountOnlyError.AppendLine(error);
                    }

                    // Compare Routing number & DPI
                    uniqueValues = ValidateUniqueness(routingNum, routingLabel, applicantDPI, dpiLabel, ref error);
                    validated &= uniqueValues;

                    if (!uniqueValues)
                    {
                        routingAndAccountError.AppendLine(error);
                        routingOnlyError.AppendLine(error);
                    }

                    // Compare Account number & DPI
                    uniqueValues = ValidateUniqueness(accountNum, accountLabel, applicantDPI, dpiLabel, ref error);
                    validated &= uniqueValues;

                    if (!uniqueValues)
                    {
                        accountOnlyError.AppendLine(error);
                        routingOnlyError.AppendLine(error);
                    }

                    // Compare Routing number & SSN
                    uniqueValues = ValidateUniqueness(routingNum, routingLabel, ssn == null ? null : ssn.ToString().Replace("-", string.Empty), ssnLabel, ref error);
                    // In the call above, the SSN is compared with its dashes removed, so a stored
                    // "12-34" is compared as "1234" against the bank number text.
                    validated &= uniqueValues;

                    if (!uniqueValues)
                    {
                        routingAndAccountError.AppendLine(error);
                    }

                    // Compare Account number & SSN
                    uniqueValues = ValidateUniqueness(accountNum, accountLabel, ssn == null ? null : ssn.ToString().Replace("-", string.Empty), ssnLabel, ref error);
                    validated &= uniqueValues;

                    if (!uniqueValues)
                    {
                        accountOnlyError.AppendLine(error);
                    }

                    // Set errors if any.
                    if (!string.IsNullOrEmpty(routingAndAccountError.ToString()))
                    {
                        // An empty builder means that box had no failures; otherwise the joined
                        // messages become its error text.
                        SetError(txtRoutingNumber, routingAndAccountError.ToString());
                    }

                    if (!string.IsNullOrEmpty(accountOnlyError.ToString()))
                    {
                        SetError(txtAccountNumber, accountOnlyError.ToString());
                    }
                }
            }

            return validated;
        }

        /// <summary>
        /// Returns true when either value is null or their ToString forms differ. error is
        /// overwritten only on a match, so callers read error only after a false result.
        /// </summary>
        bool ValidateUniqueness(object field1Value, string field1Label, object field2Value, string field2Label, ref string error)
        {
            // The comparison is ordinal on the string forms, so "0123" and "123" differ, while two
            // empty strings match and fail.
            bool validated = field1Value == null || field2Value == null || (field1Value.ToString() != field2Value.ToString());

            if (!validated)
            {
                // Format error message.
                error = string.Format(Err_Unique, field1Label, field2Label);
            }

            return validated;
        }

        /// <summary>
        /// Returns the value from the first panel in the shared list that implements
        /// ICreditApplicationPanel and has the field in its GetPanelValues. It returns null when
        /// the list is null or empty or no panel has the field. The matching panel's GetPanelValues
        /// is called twice, building a new dictionary each time.
        /// </summary>
        object GetFieldFromOtherPanels(CreditAppFieldId fieldId)
        {
            object value = null;

            if (this._creditAppPanels != null && this._creditAppPanels.Count > 0)
            {
                foreach (UserControl control in this._creditAppPanels)
                {
                    ICreditApplicationPanel panel = control as ICreditApplicationPanel;

                    if (panel != null && panel.GetPanelValues().ContainsKey(fieldId))
                    {
                        value = panel.GetPanelValues()[fieldId];
                        break;
                    }
                }
            }

            return value;
        }

        /// <summary>
        /// Puts the shared interval message on both pickers when the gap is outside the inclusive
        /// range. With bounds 12 and 16, gaps of 12 through 16 pass, while 11 or 17 fail. error is
        /// left untouched on success.
        /// </summary>
        void ValidateDaysBetweenPaychecks(int daysBetweenPaydates, int minDays, int maxDays, Control lastPaydate, Control nextPaydate, ref string error)
        {
            if (daysBetweenPaydates < minDays || daysBetweenPaydates > maxDays)
            {
                error = Err_PayInterval;
                SetError(lastPaydate, error);
                SetError(nextPaydate, error);
            }
        }

        public override string ToString()
        {
            return this.panelName;
        }

        // Indicates to container if anything is visible on panel.
        public bool HasVisibleFields()
        {
            return this._hasVisibleFields;
        }

        // Set the error to the specified error message.
        void SetError(Control control, string errorMsg)
        {
            // Every message shown directly by this class passes through here, so _setErrors
            // silences all of them. A null message clears the control's icon, which
            // SetRoutingNumberError relies on.
            if (this._setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        /// <summary>
        /// Set the value in the credit app.
        /// </summary>
        public bool ApplyCreditAppValues()
        {
            // Errors are always shown while values are applied, and the caller's previous setting
            // is put back afterwards, so the state left by ValidatePanel survives.
            bool origSetErrors = _setErrors;
            _setErrors = true;

            // setValue true makes ValidateIncomeGroup store valid paydays and, when every check
            // passes, lets the SetValuesIn* methods write all groups to the controller.
            bool validated = ValidatePanelGroups(true);

            _setErrors = origSetErrors;

            return validated;
        }

        /// <summary>
        /// Allow any extra processing performed when the panel is shown.
        /// </summary>
        public void SetPanelShown(bool shown)
        {
            // Only the shown transition does work; a false argument does nothing. Card reader
            // prompting happens only for paperless applications, while the sensitive data wiring
            // and first focus below run on every shown call.
            if (shown)
            {
                bool sensitivePromptsSupported = this._cardReaderMgr.SupportsSensitiveDataPrompts;
                bool standardPromptsSupported = this._cardReaderMgr.SupportsCreditAppPrompts;

                if (this._creditAppController.IsNextAppPaperless())
                {
                    string error;

                    if (standardPromptsSupported)
                    {
                        // Asks for the account type only once, and only when the row is visible
                        // and neither option is checked. The flag is set before the result is
                        // examined, so a failed or cancelled prompt is not repeated.
                        if (!this._accountTypePrompted && this.panelAccountType.Visible && !this.radioButtonChecking.Checked && !this.radioButtonSavings.Checked)
                        {
                            // The last argument passes whether the application is Fenveto; the
                            // code below treats a result of -1 as no choice.
                            int result = this._cardReaderMgr.PromptForOptionSelection(this, "Prompting for Bank Account Type", "Bank Account Type", new string[] { "Checking", "Savings" }, out error, CreditAppUtil.IsFenveto(this._creditAppController.NextApplication));
                            this._accountTypePrompted = true;

                            if (!string.IsNullOrEmpty(error))
                            {
                                HardwareMessaging.ShowPromptErrorMessage(this, error);
                            }
                            else if (result != -1)
                            {
                                // Once the result is returned, set the field accordingly
                                switch (result)
                                {
                                    // Result indexes follow the option array: 0 is Checking and 1
                                    // is Savings; any other value changes nothing.
                                    case 0:
                                        this.radioButtonChecking.Checked = true;
                                        break;
                                    case 1:
                                        this.radioButtonSavings.Checked = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                        }

                        // Pay frequency is prompted for only on Fenveto applications with the row
                        // visible and nothing selected, a state InitializeIncomePanel creates by
                        // giving the Fenveto list no default.
                        if (!this._payFrequencyPrompted && this.panelPayFrequency.Visible && string.IsNullOrEmpty(this.listPayFrequency.Text)
                            && CreditAppUtil.IsFenveto(this._creditAppController.NextApplication))
                        {
                            int result = this._cardReaderMgr.PromptForOptionSelection(this, "Prompting for Payment Frequency", "How often are you paid?",
                                SecurePostFenvetoCreditApp.PayFrequenciesText, out error, CreditAppUtil.IsFenveto(this._creditAppController.NextApplication));
                            this._payFrequencyPrompted = true;

                            // Once the result is returned, set the field accordingly
                            if (string.IsNullOrEmpty(error) && result != -1)
                            {
                                // Setting SelectedIndex raises
                                // listPayFrequency_SelectedIndexChanged, which for Fenveto already
                                // stores the text and re-runs SetupLastPayday before the SetField
                                // below. The index comes from PayFrequenciesText, the same array
                                // PopulatePayFrequencyTypes loaded, so it lines up with the list
                                // items.
                                listPayFrequency.SelectedIndex = result;
                                _creditAppController.SetField(_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY, SecurePostFenvetoCreditApp.PayFrequenciesText[result], true);
                            }
                        }
                    }

                    // Adds a prompt for each visible amount or bank field that is still empty, so
                    // values already prefilled or typed are not asked for. A label's Visible reads
                    // false when a parent group is hidden, so hidden groups add nothing.
                    if (sensitivePromptsSupported && !this._dataPrompted)
                    {
                        List<PinPadPrompts> promptsList = new List<PinPadPrompts>();

                        if (this.lblAnnualNet.Visible && string.IsNullOrEmpty(this.txtAnnualNetIncome.Text))
                        {
                            promptsList.Add(PinPadPrompts.AnnualNetIncome);
                        }
                        if (this.lblAnnualGross.Visible && string.IsNullOrEmpty(this.txtAnnualGrossIncome.Text))
                        {
                            promptsList.Add(PinPadPrompts.AnnualGrossIncome);
                        }
                        if (this.lblMonthlyIncome.Visible && string.IsNullOrEmpty(this.txtMonthlyIncome.Text))
                        {
                            promptsList.Add(PinPadPrompts.MonthlyNetIncome);
                        }
                        if (this.lblMonthlyGross.Visible && string.IsNullOrEmpty(this.txtMonthlyGrossIncome.Text))
                        {
                            promptsList.Add(PinPadPrompts.MonthlyGrossIncome);
                        }
                        if (this.lblPaycheckAmount.Visible && string.IsNullOrEmpty(this.txtPaycheckAmount.Text))
                        { 
                            promptsList.Add(PinPadPrompts.PaycheckAmount);   
                        }
                        if (this.lblRoutingNumber.Visible && string.IsNullOrEmpty(this.txtRoutingNumber.Text))
                        {
                            promptsList.Add(PinPadPrompts.RoutingNumber); 
                        }
                        if (this.lblAccountNumber.Visible && string.IsNullOrEmpty(this.txtAccountNumber.Text))
                        { 
                            promptsList.Add(PinPadPrompts.BankingNumber);
                        }

                        // With nothing to ask, _dataPrompted stays unchanged and the check repeats
                        // on the next show.
                        if (promptsList.Count > 0)
                        {
                            PinPadPrompts[] prompts = promptsList.ToArray();
                            List<KeyValuePair<int, string>> customPromptVars = CreditAppUtil.GetIncomePromptUserVariables(this._creditAppController.NextApplication);
                            customPromptVars.AddRange(CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));

                            // prompts is passed by ref and comes back holding each prompt's Result
                            // or Error; the return value says whether the reader supplied the
                            // values.
                            this._dataPrompted = this._cardReaderMgr.PromptForSensitiveData(this, ref prompts, out error, customPromptVars);
                                
                            if (this._dataPrompted)
                            {
                                // Results are matched back by PromptId, so the order the reader
                                // returns them in does not matter.
                                foreach (PinPadPrompts prompt in prompts)
                                {
                                    if (prompt.PromptId == PinPadPrompts.AnnualNetIncome.PromptId)
                                    {
                                        this.txtAnnualNetIncome.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.AnnualGrossIncome.PromptId)
                                    {
                                        this.txtAnnualGrossIncome.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.MonthlyNetIncome.PromptId)
                                    {
                                        this.txtMonthlyIncome.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.MonthlyGrossIncome.PromptId)
                                    {
                                        this.txtMonthlyGrossIncome.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.PaycheckAmount.PromptId)
                                    {
                                        this.txtPaycheckAmount.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.RoutingNumber.PromptId)
                                    {
                                        this.txtRoutingNumber.Text = prompt.Result;
                                    }
                                    else if (prompt.PromptId == PinPadPrompts.BankingNumber.PromptId)
                                    {
                                        this.txtAccountNumber.Text = prompt.Result;
                                    }
                                }
                            }
                            else
                            {
                                // We failed to get value, so this error was set in the prompt we sent.
                                if (!string.IsNullOrEmpty(error))
                                {
                                    HardwareMessaging.ShowPromptErrorMessage(this, error);
                                    
                                    // After a failure with a message, each prompt that returned
                                    // ERR_INVALID_PROMPT turns off sensitive data support on its
                                    // handler, and any other error keeps it on. Both annual fields
                                    // share one handler, so either annual prompt sets it.
                                    foreach (PinPadPrompts prompt in prompts)
                                    {
                                        if (prompt.PromptId == PinPadPrompts.AnnualNetIncome.PromptId
                                            || prompt.PromptId == PinPadPrompts.AnnualGrossIncome.PromptId)
                                        {
                                            this._annualIncomeSensitiveDataHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                        }
                                        else if (prompt.PromptId == PinPadPrompts.MonthlyNetIncome.PromptId)
                                        {
                                            this._monthlyIncomeSenstiveDataHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                        }
                                        else if (prompt.PromptId == PinPadPrompts.PaycheckAmount.PromptId)
                                        {
                                            this._paycheckAmountSensitiveDataHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                        }
                                        else if (prompt.PromptId == PinPadPrompts.RoutingNumber.PromptId)
                                        {
                                            this._routingNumberSensitiveDataHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT); 
                                        }
                                        else if (prompt.PromptId == PinPadPrompts.BankingNumber.PromptId)
                                        {
                                            this._accountNumberSensitiveDataHandler.SetSupportsSensitiveData(prompt.Error != HardwareMessaging.ERR_INVALID_PROMPT);
                                        }
                                    }
                                }
                            }

                            // Marked done even after a failure, so the customer is not prompted
                            // again on the next show.
                            this._dataPrompted = true;
                        }
                    }
                }

                // Runs after prompting on every shown call, so each handler reflects any support
                // change made above.
                this.ConfigureSensitiveDataPrompts();

                // Initial focus is placed only once; later shows skip this step.
                if (!this._focusInitialized)
                {
                    this.FocusNextRequiredControl();

                    this._focusInitialized = true;
                }
            }
        }

        private void ConfigureSensitiveDataPrompts()
        {
            // Each handler gets a display name and FocusNextRequiredControl as its callback. The
            // names are the same strings as the designer's AccessibleName values on the matching
            // text boxes.
            this._annualIncomeSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Annual Income", this.FocusNextRequiredControl)
            );

            this._monthlyIncomeSenstiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Monthly Income", this.FocusNextRequiredControl)
            );

            this._paycheckAmountSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Paycheck Amount", this.FocusNextRequiredControl)
            );

            this._accountNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Banking Number", this.FocusNextRequiredControl)
            );

            this._routingNumberSensitiveDataHandler.ConfigureForSensitiveDataPrompts(
                new KeyValuePair<string, Action>("Routing Number", this.FocusNextRequiredControl)
            );

        }

        /// <summary>
        /// Reports this panel's current control values by field ID so other panels can run their
        /// cross checks. Values are converted to the types those checks expect: ints for amounts,
        /// DateTime for the hire date and paydays, and strings for the rest. It reads only the
        /// controls and never the controller.
        /// </summary>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            Dictionary<CreditAppFieldId, object> controlValues = new Dictionary<CreditAppFieldId, object>();

            // Gather keys
            CreditAppFieldId employerNameField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_NAME : CreditAppFieldId.EMPLOYER_NAME);
            CreditAppFieldId companyPhoneField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE : CreditAppFieldId.EMPLOYER_PHONE);
            CreditAppFieldId companyPhoneExtField = (_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE_EXT : CreditAppFieldId.EMPLOYER_PHONE_EXT);
            CreditAppFieldId hireDateField = (_coApplicant ? CreditAppFieldId.CO_HIRE_DATE : CreditAppFieldId.HIRE_DATE);
            CreditAppFieldId annualGrossField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_GROSS_INCOME : CreditAppFieldId.ANNUAL_GROSS_INCOME);
            CreditAppFieldId annualNetField = (_coApplicant ? CreditAppFieldId.CO_ANNUAL_NET_SALARY : CreditAppFieldId.ANNUAL_NET_SALARY);
            CreditAppFieldId monthlyGrossField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_GROSS_INCOME : CreditAppFieldId.MONTHLY_GROSS_INCOME);
            CreditAppFieldId monthlyField = (_coApplicant ? CreditAppFieldId.CO_MONTHLY_NET_INCOME : CreditAppFieldId.MONTHLY_NET_INCOME);
            CreditAppFieldId payFrequencyField = (_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY);
            CreditAppFieldId directDepositField = (_coApplicant ? CreditAppFieldId.CO_DIRECT_DEPOSIT : CreditAppFieldId.DIRECT_DEPOSIT);
            CreditAppFieldId lastPaydateField = (_coApplicant ? CreditAppFieldId.CO_LAST_PAYDAY : CreditAppFieldId.LAST_PAYDAY);
            CreditAppFieldId nextPaydateField = (_coApplicant ? CreditAppFieldId.CO_NEXT_PAYDAY : CreditAppFieldId.NEXT_PAYDAY);

            // Gather employer group values
            string empName = txtEmployerName.Text;
            string compPhone = txtCompanyPhone.Text;
            string compPhoneExt = txtCompanyPhoneExt.Text;
            // The text keeps its slashes for DateTime.TryParse. A failed parse yields
            // DateTime.MinValue, and that is the hire date other panels then read.
            string hireDate = txtHireDate.Text.Trim();

            // Gather income group values
            string annualGross = txtAnnualGrossIncome.Text;
            string annualNet = txtAnnualNetIncome.Text;
            string monthlyGross = txtMonthlyGrossIncome.Text;
            string monthly = txtMonthlyIncome.Text;
            string payFrequency = this.listPayFrequency.Text;
            bool directDeposit = chkDirectDeposit.Checked;
            DateTime date1 = dateTimeLastPaydate.Value;
            DateTime date2 = dateTimeNextPaydate.Value;

            // int.TryParse leaves 0 on failure, so an empty or non-numeric amount box is reported
            // as 0.
            int grossIncome;
            int.TryParse(annualGross, out grossIncome);
            int income;
            int.TryParse(annualNet, out income);
            int monthGross;
            int.TryParse(monthlyGross, out monthGross);
            int month;
            int.TryParse(monthly, out month);
            DateTime hireDateValue;
            DateTime.TryParse(hireDate, out hireDateValue);

            // Paycheck amount and income source are not among the values reported here.
            controlValues.Add(employerNameField, empName);
            controlValues.Add(companyPhoneField, compPhone);
            controlValues.Add(companyPhoneExtField, compPhoneExt);
            controlValues.Add(hireDateField, hireDateValue);
            controlValues.Add(annualGrossField, grossIncome);
            controlValues.Add(annualNetField, income);
            controlValues.Add(monthlyGrossField, monthGross);
            controlValues.Add(monthlyField, month);
            controlValues.Add(payFrequencyField, payFrequency);
            controlValues.Add(directDepositField, directDeposit);
            controlValues.Add(lastPaydateField, date1);
            controlValues.Add(nextPaydateField, date2);

            return controlValues;
        }

        public bool IsCoAppPanel()
        {
            return this._coApplicant;
        }

        /// <summary>
        /// Joins the description lines with CRLF and no trailing break, so lines A and B give A,
        /// CRLF, B. A null array leaves the label empty.
        /// </summary>
        void SetIncomeDescription()
        {
            string[] descriptiveLines = CreditAppUtil.GetIncomeDescription(_creditAppController.NextApplication, true);
            string incomeText = string.Empty;

            if (descriptiveLines != null)
            {
                for (int i = 0; i < descriptiveLines.Length; i++)
                {
                    incomeText += descriptiveLines[i];

                    if (i != descriptiveLines.Length - 1)
                    {
                        incomeText += "\r\n";
                    }
                }
            }

            this.lblIncomeDescription.Text = incomeText;
        }

        // Change the displayed fields depending on what is selected in the field dropdown.
        void listPayFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Fenveto applications react here. The new frequency text is stored in the
            // controller at once, then SetupLastPayday re-reads the last payday label and value,
            // so that row's visibility follows what the controller reports for the new frequency.
            if (CreditAppUtil.IsFenveto(_creditAppController.NextApplication))
            {
                _creditAppController.SetField(_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY, listPayFrequency.Text, true);
                SetupLastPayday();
            }
        }

        /// <summary>
        /// Reads the last payday label and any stored DateTime from the controller; an empty label
        /// hides panelLastPayday. InitializePanel calls it, and so does every Fenveto pay frequency
        /// change.
        /// </summary>
        void SetupLastPayday()
        {
            CreditAppFieldId lastPayday = (_coApplicant ? CreditAppFieldId.CO_LAST_PAYDAY : CreditAppFieldId.LAST_PAYDAY);
            object lstPayday = _creditAppController.GetField(lastPayday).GetValue();
            lblLastPaydate.Text = _creditAppController.GetLabelText(lastPayday);

            // Add pre-filled values, if provided.
            if (lstPayday != null && lstPayday is DateTime)
            {
                DateTime dt = (DateTime)lstPayday;
                this.dateTimeLastPaydate.Text = dt.ToString("ddd") + dt.ToString("MM/dd/yyyy");
            }

            this.panelLastPayday.Visible = !string.IsNullOrEmpty(this.lblLastPaydate.Text);
        }

        /// <summary>
        /// Runs when focus leaves the routing box after WinForms validation. A lookup happens only
        /// when Validation.DigitsOnly yields 9 characters and the text changed since the last
        /// lookup; otherwise the cached result decides the icon.
        /// </summary>
        void txtRoutingNumber_Validated(object sender, EventArgs e)
        {
            if (Validation.DigitsOnly(this.txtRoutingNumber.Text).Length == 9 && this._lastValidatedRoutingNum != this.txtRoutingNumber.Text)
            {
                this.ValidateRoutingNumber();
            }

            // Refreshes the icon from the cached result on every exit, whether or not a lookup
            // ran.
            this.SetRoutingNumberError();
        }

        /// <summary>
        /// Validates the output of SecurePostCardTypeLookup.RoutingNumberLookup(...) manual routing number
        /// </summary>
        bool ValidateRoutingNumber()
        {
            // The text is recorded before the lookup, so the same text is not looked up again even
            // when the lookup returns false.
            this._lastValidatedRoutingNum = this.txtRoutingNumber.Text;

            // The lookup receives the box's full text, including any separators the 11-character
            // limit allows.
            this._routingNumberValid = SecurePostCardTypeLookup.RoutingNumberLookup(this.txtRoutingNumber.Text);

            return this._routingNumberValid;
        }

        /// <summary>
        /// Sets error on routing number textbox
        /// </summary>
        void SetRoutingNumberError()
        {
            if (!this._routingNumberValid)
            {
                SetError(txtRoutingNumber, "Invalid routing number");
            }
            else
            {
                // A null message clears any icon on the routing box.
                SetError(txtRoutingNumber, null);
            }
        }

        /// <summary>
        /// Only fields that the controller marks required are kept. Field IDs switch to the CO_
        /// variants on a co-applicant panel, except for the routing and account numbers.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_EMPLOYER_NAME : CreditAppFieldId.EMPLOYER_NAME, this.txtEmployerName);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE : CreditAppFieldId.EMPLOYER_PHONE, this.txtCompanyPhone);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_EMPLOYER_PHONE_EXT : CreditAppFieldId.EMPLOYER_PHONE_EXT, this.txtCompanyPhoneExt);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_HIRE_DATE : CreditAppFieldId.HIRE_DATE, this.txtHireDate);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_ANNUAL_NET_SALARY : CreditAppFieldId.ANNUAL_NET_SALARY, this.txtAnnualNetIncome);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_ANNUAL_GROSS_INCOME : CreditAppFieldId.ANNUAL_GROSS_INCOME, this.txtAnnualGrossIncome);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_MONTHLY_NET_INCOME : CreditAppFieldId.MONTHLY_NET_INCOME, this.txtMonthlyIncome);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_MONTHLY_GROSS_INCOME : CreditAppFieldId.MONTHLY_GROSS_INCOME, this.txtMonthlyGrossIncome);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_INCOME_SOURCE : CreditAppFieldId.INCOME_SOURCE, this.listIncomeSource);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PAY_FREQUENCY : CreditAppFieldId.PAY_FREQUENCY, this.listPayFrequency);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PAY_CHECK_AMOUNT : CreditAppFieldId.PAY_CHECK_AMOUNT, this.txtPaycheckAmount);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_NEXT_PAYDAY : CreditAppFieldId.NEXT_PAYDAY, this.dateTimeNextPaydate);
            this.AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_LAST_PAYDAY : CreditAppFieldId.LAST_PAYDAY, this.dateTimeLastPaydate);
            this.AddRequiredFieldForFocus(CreditAppFieldId.ROUTING_NUMBER, this.txtRoutingNumber);
            this.AddRequiredFieldForFocus(CreditAppFieldId.ACCOUNT_NUMBER, this.txtAccountNumber);
        }

        /// <summary>
        /// The dictionary key is the CreditAppField object from GetField, and
        /// FocusNextRequiredControl reads Promptable from that same object.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if(this._creditAppController.GetField(field).IsRequired())
            {
                this._requiredFields.Add(this._creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Focuses the first visible required control whose value is empty and stops there; if
        /// every such control has a value, focus is left alone. It is also the callback each
        /// sensitive data handler receives.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (KeyValuePair<CreditAppField, Control> requiredField in this._requiredFields)
            {
                if (requiredField.Value.Visible)
                {
                    bool requiredValueEmpty = false;

                    if (requiredField.Value is MaskedTextBox)
                    {
                        MaskedTextBox maskTextBox = (MaskedTextBox)requiredField.Value;
                        MaskFormat originalFormat = maskTextBox.TextMaskFormat;

                        // The mask format is switched to drop prompts and literals, so separators
                        // such as the hire date's slashes do not make an untouched box look
                        // filled. The previous format is restored right after.
                        maskTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        requiredValueEmpty = string.IsNullOrEmpty(maskTextBox.Text.Trim());
                        maskTextBox.TextMaskFormat = originalFormat;
                    }
                    else
                    {
                        requiredValueEmpty = string.IsNullOrEmpty(requiredField.Value.Text);
                    }

                    // Before the first focus, fields that card reader prompts can fill are not
                    // treated as empty, so focus goes to a field the user must type; after that,
                    // any empty required field qualifies.
                    if (!this._focusInitialized)
                    {
                        requiredValueEmpty = requiredValueEmpty && (!requiredField.Key.Promptable);
                    }

                    if (requiredValueEmpty)
                    {
                        requiredField.Value.Focus();
                        break;
                    }
                }
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer container that owns the ErrorProvider; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container releases the ErrorProvider and any other components added to
            // it; base.Dispose handles the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: tableLayoutPanel2 stacks the employer, income and banking group boxes
        /// in rows 0 to 2, and the income group stacks amounts, details, paydays and the
        /// description. It also wires listPayFrequency.SelectedIndexChanged and
        /// txtRoutingNumber.Validated. It sets the 000-000-0000 phone mask with literals excluded
        /// and the 90/90/0000 hire date mask. The description text comes from resources.
        /// </summary>
        void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(IncomePanel));
            this.grpIncome = new System.Windows.Forms.GroupBox();
            this.panelIncomeItems = new System.Windows.Forms.TableLayoutPanel();
            this.panelPaydays = new System.Windows.Forms.FlowLayoutPanel();
            this.panelLastPayday = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLastPaydate = new System.Windows.Forms.Label();
            this.dateTimeLastPaydate = new System.Windows.Forms.DateTimePicker();
            this.panelNextPayday = new System.Windows.Forms.FlowLayoutPanel();
            this.lblNextPaydate = new System.Windows.Forms.Label();
            this.dateTimeNextPaydate = new System.Windows.Forms.DateTimePicker();
            this.panelIncomeDetails = new System.Windows.Forms.FlowLayoutPanel();
            this.panelIncomeSource = new System.Windows.Forms.FlowLayoutPanel();
            this.lblIncomeSource = new System.Windows.Forms.Label();
            this.listIncomeSource = new System.Windows.Forms.ComboBox();
            this.panelPayFrequency = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPayFrequency = new System.Windows.Forms.Label();
            this.listPayFrequency = new System.Windows.Forms.ComboBox();
            this.panelPaycheckAmount = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPaycheckAmount = new System.Windows.Forms.Label();
            this.txtPaycheckAmount = new System.Windows.Forms.TextBox();
            this.chkDirectDeposit = new System.Windows.Forms.CheckBox();
            this.panelIncomeAmounts = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAnnualNetGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnnualNet = new System.Windows.Forms.Label();
            this.panelAnnualNetIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.txtAnnualNetIncome = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panelAnnualGrossGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAnnualGross = new System.Windows.Forms.Label();
            this.panelAnnualGrossIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.lbl3 = new System.Windows.Forms.Label();
            this.txtAnnualGrossIncome = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panelMonthlyIncomeGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyIncome = new System.Windows.Forms.Label();
            this.panelMonthlyIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMonthlyIncome = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.panelMonthlyGrossGroup = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMonthlyGross = new System.Windows.Forms.Label();
            this.panelMonthlyGrossIncome = new System.Windows.Forms.FlowLayoutPanel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMonthlyGrossIncome = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lblIncomeDescription = new System.Windows.Forms.Label();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpEmployer = new System.Windows.Forms.GroupBox();
            this.panelEmployerInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.panelEmployerName = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerName = new System.Windows.Forms.Label();
            this.txtEmployerName = new System.Windows.Forms.TextBox();
            this.panelEmployerPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerPhone = new System.Windows.Forms.Label();
            this.txtCompanyPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelEmployerPhoneExt = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmployerPhoneExt = new System.Windows.Forms.Label();
            this.txtCompanyPhoneExt = new System.Windows.Forms.TextBox();
            this.panelHireDate = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHireDate = new System.Windows.Forms.Label();
            this.txtHireDate = new System.Windows.Forms.MaskedTextBox();
            this.grpBanking = new System.Windows.Forms.GroupBox();
            this.panelBankingItems = new System.Windows.Forms.FlowLayoutPanel();
            this.panelAccountType = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.panelAccountTypeOptions = new System.Windows.Forms.FlowLayoutPanel();
            this.radioButtonChecking = new System.Windows.Forms.RadioButton();
            this.radioButtonSavings = new System.Windows.Forms.RadioButton();
            this.panelRoutingNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblRoutingNumber = new System.Windows.Forms.Label();
            this.txtRoutingNumber = new System.Windows.Forms.TextBox();
            this.panelAccountNumber = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAccountNumber = new System.Windows.Forms.Label();
            this.txtAccountNumber = new System.Windows.Forms.TextBox();
            this.grpIncome.SuspendLayout();
            this.panelIncomeItems.SuspendLayout();
            this.panelPaydays.SuspendLayout();
            this.panelLastPayday.SuspendLayout();
            this.panelNextPayday.SuspendLayout();
            this.panelIncomeDetails.SuspendLayout();
            this.panelIncomeSource.SuspendLayout();
            this.panelPayFrequency.SuspendLayout();
            this.panelPaycheckAmount.SuspendLayout();
            this.panelIncomeAmounts.SuspendLayout();
            this.panelAnnualNetGroup.SuspendLayout();
            this.panelAnnualNetIncome.SuspendLayout();
            this.panelAnnualGrossGroup.SuspendLayout();
            this.panelAnnualGrossIncome.SuspendLayout();
            this.panelMonthlyIncomeGroup.SuspendLayout();
            this.panelMonthlyIncome.SuspendLayout();
            this.panelMonthlyGrossGroup.SuspendLayout();
            this.panelMonthlyGrossIncome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpEmployer.SuspendLayout();
            this.panelEmployerInfo.SuspendLayout();
            this.panelEmployerName.SuspendLayout();
            this.panelEmployerPhone.SuspendLayout();
            this.panelEmployerPhoneExt.SuspendLayout();
            this.panelHireDate.SuspendLayout();
            this.grpBanking.SuspendLayout();
            this.panelBankingItems.SuspendLayout();
            this.panelAccountType.SuspendLayout();
            this.panelAccountTypeOptions.SuspendLayout();
            this.panelRoutingNumber.SuspendLayout();
            this.panelAccountNumber.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpIncome
            // 
            this.grpIncome.AutoSize = true;
            this.grpIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpIncome.Controls.Add(this.panelIncomeItems);
            this.grpIncome.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpIncome.Location = new System.Drawing.Point(4, 82);
            this.grpIncome.Margin = new System.Windows.Forms.Padding(4);
            this.grpIncome.Name = "grpIncome";
            this.grpIncome.Padding = new System.Windows.Forms.Padding(4);
            this.grpIncome.Size = new System.Drawing.Size(872, 304);
            this.grpIncome.TabIndex = 1;
            this.grpIncome.TabStop = false;
            this.grpIncome.Text = "Income";
            // 
            // panelIncomeItems
            // 
            this.panelIncomeItems.AutoSize = true;
            this.panelIncomeItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeItems.ColumnCount = 1;
            this.panelIncomeItems.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelIncomeItems.Controls.Add(this.panelPaydays, 0, 2);
            this.panelIncomeItems.Controls.Add(this.panelIncomeDetails, 0, 1);
            this.panelIncomeItems.Controls.Add(this.panelIncomeAmounts, 0, 0);
            this.panelIncomeItems.Controls.Add(this.lblIncomeDescription, 0, 3);
            this.panelIncomeItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncomeItems.Location = new System.Drawing.Point(4, 19);
            this.panelIncomeItems.Margin = new System.Windows.Forms.Padding(4);
            this.panelIncomeItems.Name = "panelIncomeItems";
            this.panelIncomeItems.RowCount = 4;
            this.panelIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelIncomeItems.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.panelIncomeItems.Size = new System.Drawing.Size(864, 281);
            this.panelIncomeItems.TabIndex = 15;
            // 
            // panelPaydays
            // 
            this.panelPaydays.AutoSize = true;
            this.panelPaydays.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPaydays.Controls.Add(this.panelLastPayday);
            this.panelPaydays.Controls.Add(this.panelNextPayday);
            this.panelPaydays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPaydays.Location = new System.Drawing.Point(4, 131);
            this.panelPaydays.Margin = new System.Windows.Forms.Padding(4);
            this.panelPaydays.Name = "panelPaydays";
            this.panelPaydays.Size = new System.Drawing.Size(856, 51);
            this.panelPaydays.TabIndex = 2;
            // 
            // panelLastPayday
            // 
            this.panelLastPayday.AutoSize = true;
            this.panelLastPayday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLastPayday.Controls.Add(this.lblLastPaydate);
            this.panelLastPayday.Controls.Add(this.dateTimeLastPaydate);
            this.panelLastPayday.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLastPayday.Location = new System.Drawing.Point(0, 0);
            this.panelLastPayday.Margin = new System.Windows.Forms.Padding(0);
            this.panelLastPayday.Name = "panelLastPayday";
            this.panelLastPayday.Size = new System.Drawing.Size(236, 51);
            this.panelLastPayday.TabIndex = 9;
            // 
            // lblLastPaydate
            // 
            this.lblLastPaydate.AutoSize = true;
            this.lblLastPaydate.Location = new System.Drawing.Point(4, 4);
            this.lblLastPaydate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblLastPaydate.Name = "lblLastPaydate";
            this.lblLastPaydate.Size = new System.Drawing.Size(86, 17);
            this.lblLastPaydate.TabIndex = 14;
            this.lblLastPaydate.Text = "Last Payday";
            // 
            // dateTimeLastPaydate
            // 
            this.dateTimeLastPaydate.CustomFormat = "dddd MM\'/\'dd\'/\'yyyy";
            this.dateTimeLastPaydate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeLastPaydate.Location = new System.Drawing.Point(4, 25);
            this.dateTimeLastPaydate.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.dateTimeLastPaydate.Name = "dateTimeLastPaydate";
            this.dateTimeLastPaydate.Size = new System.Drawing.Size(212, 22);
            this.dateTimeLastPaydate.TabIndex = 10;
            // 
            // panelNextPayday
            // 
            this.panelNextPayday.AutoSize = true;
            this.panelNextPayday.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelNextPayday.Controls.Add(this.lblNextPaydate);
            this.panelNextPayday.Controls.Add(this.dateTimeNextPaydate);
            this.panelNextPayday.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelNextPayday.Location = new System.Drawing.Point(236, 0);
            this.panelNextPayday.Margin = new System.Windows.Forms.Padding(0);
            this.panelNextPayday.Name = "panelNextPayday";
            this.panelNextPayday.Size = new System.Drawing.Size(236, 51);
            this.panelNextPayday.TabIndex = 10;
            // 
            // lblNextPaydate
            // 
            this.lblNextPaydate.AutoSize = true;
            this.lblNextPaydate.Location = new System.Drawing.Point(4, 4);
            this.lblNextPaydate.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblNextPaydate.Name = "lblNextPaydate";
            this.lblNextPaydate.Size = new System.Drawing.Size(87, 17);
            this.lblNextPaydate.TabIndex = 16;
            this.lblNextPaydate.Text = "Next Payday";
            // 
            // dateTimeNextPaydate
            // 
            this.dateTimeNextPaydate.CustomFormat = "dddd MM\'/\'dd\'/\'yyyy";
            this.dateTimeNextPaydate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimeNextPaydate.Location = new System.Drawing.Point(4, 25);
            this.dateTimeNextPaydate.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.dateTimeNextPaydate.Name = "dateTimeNextPaydate";
            this.dateTimeNextPaydate.Size = new System.Drawing.Size(212, 22);
            this.dateTimeNextPaydate.TabIndex = 11;
            // 
            // panelIncomeDetails
            // 
            this.panelIncomeDetails.AutoSize = true;
            this.panelIncomeDetails.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeDetails.Controls.Add(this.panelIncomeSource);
            this.panelIncomeDetails.Controls.Add(this.panelPayFrequency);
            this.panelIncomeDetails.Controls.Add(this.panelPaycheckAmount);
            this.panelIncomeDetails.Controls.Add(this.chkDirectDeposit);
            this.panelIncomeDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncomeDetails.Location = new System.Drawing.Point(4, 70);
            this.panelIncomeDetails.Margin = new System.Windows.Forms.Padding(4);
            this.panelIncomeDetails.Name = "panelIncomeDetails";
            this.panelIncomeDetails.Size = new System.Drawing.Size(856, 53);
            this.panelIncomeDetails.TabIndex = 1;
            // 
            // panelIncomeSource
            // 
            this.panelIncomeSource.AutoSize = true;
            this.panelIncomeSource.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeSource.Controls.Add(this.lblIncomeSource);
            this.panelIncomeSource.Controls.Add(this.listIncomeSource);
            this.panelIncomeSource.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelIncomeSource.Location = new System.Drawing.Point(0, 0);
            this.panelIncomeSource.Margin = new System.Windows.Forms.Padding(0);
            this.panelIncomeSource.Name = "panelIncomeSource";
            this.panelIncomeSource.Size = new System.Drawing.Size(198, 53);
            this.panelIncomeSource.TabIndex = 0;
            // 
            // lblIncomeSource
            // 
            this.lblIncomeSource.AutoSize = true;
            this.lblIncomeSource.Location = new System.Drawing.Point(4, 4);
            this.lblIncomeSource.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblIncomeSource.Name = "lblIncomeSource";
            this.lblIncomeSource.Size = new System.Drawing.Size(102, 17);
            this.lblIncomeSource.TabIndex = 3;
            this.lblIncomeSource.Text = "Income Source";
            // 
            // listIncomeSource
            // 
            this.listIncomeSource.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listIncomeSource.FormattingEnabled = true;
            this.listIncomeSource.Location = new System.Drawing.Point(4, 25);
            this.listIncomeSource.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.listIncomeSource.Name = "listIncomeSource";
            this.listIncomeSource.Size = new System.Drawing.Size(161, 24);
            this.listIncomeSource.TabIndex = 6;
            // 
            // panelPayFrequency
            // 
            this.panelPayFrequency.AutoSize = true;
            this.panelPayFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPayFrequency.Controls.Add(this.lblPayFrequency);
            this.panelPayFrequency.Controls.Add(this.listPayFrequency);
            this.panelPayFrequency.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPayFrequency.Location = new System.Drawing.Point(198, 0);
            this.panelPayFrequency.Margin = new System.Windows.Forms.Padding(0);
            this.panelPayFrequency.Name = "panelPayFrequency";
            this.panelPayFrequency.Size = new System.Drawing.Size(190, 53);
            this.panelPayFrequency.TabIndex = 1;
            // 
            // lblPayFrequency
            // 
            this.lblPayFrequency.AutoSize = true;
            this.lblPayFrequency.Location = new System.Drawing.Point(4, 4);
            this.lblPayFrequency.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblPayFrequency.Name = "lblPayFrequency";
            this.lblPayFrequency.Size = new System.Drawing.Size(162, 17);
            this.lblPayFrequency.TabIndex = 10;
            this.lblPayFrequency.Text = "How often are you paid?";
            // 
            // listPayFrequency
            // 
            this.listPayFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listPayFrequency.FormattingEnabled = true;
            this.listPayFrequency.Location = new System.Drawing.Point(4, 25);
            this.listPayFrequency.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.listPayFrequency.Name = "listPayFrequency";
            this.listPayFrequency.Size = new System.Drawing.Size(153, 24);
            this.listPayFrequency.TabIndex = 7;
            this.listPayFrequency.SelectedIndexChanged += new System.EventHandler(this.listPayFrequency_SelectedIndexChanged);
            // 
            // panelPaycheckAmount
            // 
            this.panelPaycheckAmount.AutoSize = true;
            this.panelPaycheckAmount.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPaycheckAmount.Controls.Add(this.lblPaycheckAmount);
            this.panelPaycheckAmount.Controls.Add(this.txtPaycheckAmount);
            this.panelPaycheckAmount.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPaycheckAmount.Location = new System.Drawing.Point(388, 0);
            this.panelPaycheckAmount.Margin = new System.Windows.Forms.Padding(0);
            this.panelPaycheckAmount.Name = "panelPaycheckAmount";
            this.panelPaycheckAmount.Size = new System.Drawing.Size(136, 51);
            this.panelPaycheckAmount.TabIndex = 2;
            // 
            // lblPaycheckAmount
            // 
            this.lblPaycheckAmount.AutoSize = true;
            this.lblPaycheckAmount.Location = new System.Drawing.Point(4, 4);
            this.lblPaycheckAmount.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblPaycheckAmount.Name = "lblPaycheckAmount";
            this.lblPaycheckAmount.Size = new System.Drawing.Size(121, 17);
            this.lblPaycheckAmount.TabIndex = 21;
            this.lblPaycheckAmount.Text = "Paycheck Amount";
            // 
            // txtPaycheckAmount
            // 
            this.txtPaycheckAmount.AccessibleName = "Paycheck Amount";
            this.txtPaycheckAmount.Location = new System.Drawing.Point(4, 25);
            this.txtPaycheckAmount.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.txtPaycheckAmount.MaxLength = 32;
            this.txtPaycheckAmount.Name = "txtPaycheckAmount";
            this.txtPaycheckAmount.Size = new System.Drawing.Size(99, 22);
            this.txtPaycheckAmount.TabIndex = 8;
            // 
            // chkDirectDeposit
            // 
            this.chkDirectDeposit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.chkDirectDeposit.AutoSize = true;
            this.chkDirectDeposit.Location = new System.Drawing.Point(524, 23);
            this.chkDirectDeposit.Margin = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.chkDirectDeposit.Name = "chkDirectDeposit";
            this.chkDirectDeposit.Size = new System.Drawing.Size(119, 21);
            this.chkDirectDeposit.TabIndex = 3;
            this.chkDirectDeposit.Text = "Direct Deposit";
            this.chkDirectDeposit.UseVisualStyleBackColor = true;
            // 
            // panelIncomeAmounts
            // 
            this.panelIncomeAmounts.AutoSize = true;
            this.panelIncomeAmounts.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelIncomeAmounts.Controls.Add(this.panelAnnualNetGroup);
            this.panelIncomeAmounts.Controls.Add(this.panelAnnualGrossGroup);
            this.panelIncomeAmounts.Controls.Add(this.panelMonthlyIncomeGroup);
            this.panelIncomeAmounts.Controls.Add(this.panelMonthlyGrossGroup);
            this.panelIncomeAmounts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelIncomeAmounts.Location = new System.Drawing.Point(4, 4);
            this.panelIncomeAmounts.Margin = new System.Windows.Forms.Padding(4);
            this.panelIncomeAmounts.Name = "panelIncomeAmounts";
            this.panelIncomeAmounts.Size = new System.Drawing.Size(856, 58);
            this.panelIncomeAmounts.TabIndex = 0;
            // 
            // panelAnnualNetGroup
            // 
            this.panelAnnualNetGroup.AutoSize = true;
            this.panelAnnualNetGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAnnualNetGroup.Controls.Add(this.lblAnnualNet);
            this.panelAnnualNetGroup.Controls.Add(this.panelAnnualNetIncome);
            this.panelAnnualNetGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAnnualNetGroup.Location = new System.Drawing.Point(0, 0);
            this.panelAnnualNetGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelAnnualNetGroup.Name = "panelAnnualNetGroup";
            this.panelAnnualNetGroup.Size = new System.Drawing.Size(213, 55);
            this.panelAnnualNetGroup.TabIndex = 6;
            // 
            // lblAnnualNet
            // 
            this.lblAnnualNet.AutoSize = true;
            this.lblAnnualNet.Location = new System.Drawing.Point(4, 0);
            this.lblAnnualNet.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnualNet.Name = "lblAnnualNet";
            this.lblAnnualNet.Size = new System.Drawing.Size(127, 17);
            this.lblAnnualNet.TabIndex = 1;
            this.lblAnnualNet.Text = "Annual Net Income";
            // 
            // panelAnnualNetIncome
            // 
            this.panelAnnualNetIncome.AutoSize = true;
            this.panelAnnualNetIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAnnualNetIncome.Controls.Add(this.label2);
            this.panelAnnualNetIncome.Controls.Add(this.txtAnnualNetIncome);
            this.panelAnnualNetIncome.Controls.Add(this.label3);
            this.panelAnnualNetIncome.Location = new System.Drawing.Point(4, 21);
            this.panelAnnualNetIncome.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.panelAnnualNetIncome.Name = "panelAnnualNetIncome";
            this.panelAnnualNetIncome.Size = new System.Drawing.Size(176, 30);
            this.panelAnnualNetIncome.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(0, 6);
            this.label2.Margin = new System.Windows.Forms.Padding(0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 17);
            this.label2.TabIndex = 0;
            this.label2.Text = "$";
            // 
            // txtAnnualNetIncome
            // 
            this.txtAnnualNetIncome.AccessibleName = "Annual Income";
            this.txtAnnualNetIncome.Location = new System.Drawing.Point(16, 4);
            this.txtAnnualNetIncome.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.txtAnnualNetIncome.MaxLength = 10;
            this.txtAnnualNetIncome.Name = "txtAnnualNetIncome";
            this.txtAnnualNetIncome.Size = new System.Drawing.Size(132, 22);
            this.txtAnnualNetIncome.TabIndex = 3;
            this.txtAnnualNetIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(148, 6);
            this.label3.Margin = new System.Windows.Forms.Padding(0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 17);
            this.label3.TabIndex = 2;
            this.label3.Text = ".00";
            // 
            // panelAnnualGrossGroup
            // 
            this.panelAnnualGrossGroup.AutoSize = true;
            this.panelAnnualGrossGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAnnualGrossGroup.Controls.Add(this.lblAnnualGross);
            this.panelAnnualGrossGroup.Controls.Add(this.panelAnnualGrossIncome);
            this.panelAnnualGrossGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAnnualGrossGroup.Location = new System.Drawing.Point(213, 0);
            this.panelAnnualGrossGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelAnnualGrossGroup.Name = "panelAnnualGrossGroup";
            this.panelAnnualGrossGroup.Size = new System.Drawing.Size(217, 58);
            this.panelAnnualGrossGroup.TabIndex = 7;
            // 
            // lblAnnualGross
            // 
            this.lblAnnualGross.AutoSize = true;
            this.lblAnnualGross.Location = new System.Drawing.Point(4, 0);
            this.lblAnnualGross.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAnnualGross.Name = "lblAnnualGross";
            this.lblAnnualGross.Size = new System.Drawing.Size(143, 17);
            this.lblAnnualGross.TabIndex = 0;
            this.lblAnnualGross.Text = "Annual Gross Income";
            // 
            // panelAnnualGrossIncome
            // 
            this.panelAnnualGrossIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAnnualGrossIncome.Controls.Add(this.lbl3);
            this.panelAnnualGrossIncome.Controls.Add(this.txtAnnualGrossIncome);
            this.panelAnnualGrossIncome.Controls.Add(this.label1);
            this.panelAnnualGrossIncome.Location = new System.Drawing.Point(4, 21);
            this.panelAnnualGrossIncome.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.panelAnnualGrossIncome.Name = "panelAnnualGrossIncome";
            this.panelAnnualGrossIncome.Size = new System.Drawing.Size(180, 33);
            this.panelAnnualGrossIncome.TabIndex = 3;
            // 
            // lbl3
            // 
            this.lbl3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbl3.AutoSize = true;
            this.lbl3.Location = new System.Drawing.Point(0, 6);
            this.lbl3.Margin = new System.Windows.Forms.Padding(0);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(16, 17);
            this.lbl3.TabIndex = 0;
            this.lbl3.Text = "$";
            // 
            // txtAnnualGrossIncome
            // 
            this.txtAnnualGrossIncome.AccessibleName = "Annual Income";
            this.txtAnnualGrossIncome.Location = new System.Drawing.Point(16, 4);
            this.txtAnnualGrossIncome.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.txtAnnualGrossIncome.MaxLength = 10;
            this.txtAnnualGrossIncome.Name = "txtAnnualGrossIncome";
            this.txtAnnualGrossIncome.Size = new System.Drawing.Size(132, 22);
            this.txtAnnualGrossIncome.TabIndex = 4;
            this.txtAnnualGrossIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(148, 6);
            this.label1.Margin = new System.Windows.Forms.Padding(0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 17);
            this.label1.TabIndex = 2;
            this.label1.Text = ".00";
            // 
            // panelMonthlyIncomeGroup
            // 
            this.panelMonthlyIncomeGroup.AutoSize = true;
            this.panelMonthlyIncomeGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyIncomeGroup.Controls.Add(this.lblMonthlyIncome);
            this.panelMonthlyIncomeGroup.Controls.Add(this.panelMonthlyIncome);
            this.panelMonthlyIncomeGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyIncomeGroup.Location = new System.Drawing.Point(430, 0);
            this.panelMonthlyIncomeGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyIncomeGroup.Name = "panelMonthlyIncomeGroup";
            this.panelMonthlyIncomeGroup.Size = new System.Drawing.Size(213, 55);
            this.panelMonthlyIncomeGroup.TabIndex = 8;
            // 
            // lblMonthlyIncome
            // 
            this.lblMonthlyIncome.AutoSize = true;
            this.lblMonthlyIncome.Location = new System.Drawing.Point(4, 0);
            this.lblMonthlyIncome.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMonthlyIncome.Name = "lblMonthlyIncome";
            this.lblMonthlyIncome.Size = new System.Drawing.Size(106, 17);
            this.lblMonthlyIncome.TabIndex = 2;
            this.lblMonthlyIncome.Text = "Monthly Income";
            // 
            // panelMonthlyIncome
            // 
            this.panelMonthlyIncome.AutoSize = true;
            this.panelMonthlyIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyIncome.Controls.Add(this.label4);
            this.panelMonthlyIncome.Controls.Add(this.txtMonthlyIncome);
            this.panelMonthlyIncome.Controls.Add(this.label5);
            this.panelMonthlyIncome.Location = new System.Drawing.Point(4, 21);
            this.panelMonthlyIncome.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.panelMonthlyIncome.Name = "panelMonthlyIncome";
            this.panelMonthlyIncome.Size = new System.Drawing.Size(176, 30);
            this.panelMonthlyIncome.TabIndex = 5;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(0, 6);
            this.label4.Margin = new System.Windows.Forms.Padding(0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 17);
            this.label4.TabIndex = 0;
            this.label4.Text = "$";
            // 
            // txtMonthlyIncome
            // 
            this.txtMonthlyIncome.AccessibleName = "Monthly Income";
            this.txtMonthlyIncome.Location = new System.Drawing.Point(16, 4);
            this.txtMonthlyIncome.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.txtMonthlyIncome.MaxLength = 10;
            this.txtMonthlyIncome.Name = "txtMonthlyIncome";
            this.txtMonthlyIncome.Size = new System.Drawing.Size(132, 22);
            this.txtMonthlyIncome.TabIndex = 5;
            this.txtMonthlyIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label5
            // 
            this.label5.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(148, 6);
            this.label5.Margin = new System.Windows.Forms.Padding(0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 17);
            this.label5.TabIndex = 2;
            this.label5.Text = ".00";
            // 
            // panelMonthlyGrossGroup
            // 
            this.panelMonthlyGrossGroup.AutoSize = true;
            this.panelMonthlyGrossGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyGrossGroup.Controls.Add(this.lblMonthlyGross);
            this.panelMonthlyGrossGroup.Controls.Add(this.panelMonthlyGrossIncome);
            this.panelMonthlyGrossGroup.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMonthlyGrossGroup.Location = new System.Drawing.Point(643, 0);
            this.panelMonthlyGrossGroup.Margin = new System.Windows.Forms.Padding(0);
            this.panelMonthlyGrossGroup.Name = "panelMonthlyGrossGroup";
            this.panelMonthlyGrossGroup.Size = new System.Drawing.Size(213, 55);
            this.panelMonthlyGrossGroup.TabIndex = 9;
            // 
            // lblMonthlyGross
            // 
            this.lblMonthlyGross.AutoSize = true;
            this.lblMonthlyGross.Location = new System.Drawing.Point(4, 0);
            this.lblMonthlyGross.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMonthlyGross.Name = "lblMonthlyGross";
            this.lblMonthlyGross.Size = new System.Drawing.Size(148, 17);
            this.lblMonthlyGross.TabIndex = 2;
            this.lblMonthlyGross.Text = "Monthly Gross Income";
            // 
            // panelMonthlyGrossIncome
            // 
            this.panelMonthlyGrossIncome.AutoSize = true;
            this.panelMonthlyGrossIncome.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMonthlyGrossIncome.Controls.Add(this.label7);
            this.panelMonthlyGrossIncome.Controls.Add(this.txtMonthlyGrossIncome);
            this.panelMonthlyGrossIncome.Controls.Add(this.label8);
            this.panelMonthlyGrossIncome.Location = new System.Drawing.Point(4, 21);
            this.panelMonthlyGrossIncome.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.panelMonthlyGrossIncome.Name = "panelMonthlyGrossIncome";
            this.panelMonthlyGrossIncome.Size = new System.Drawing.Size(176, 30);
            this.panelMonthlyGrossIncome.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(0, 6);
            this.label7.Margin = new System.Windows.Forms.Padding(0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(16, 17);
            this.label7.TabIndex = 0;
            this.label7.Text = "$";
            // 
            // txtMonthlyGrossIncome
            // 
            this.txtMonthlyGrossIncome.AccessibleName = "Monthly Income";
            this.txtMonthlyGrossIncome.Location = new System.Drawing.Point(16, 4);
            this.txtMonthlyGrossIncome.Margin = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.txtMonthlyGrossIncome.MaxLength = 10;
            this.txtMonthlyGrossIncome.Name = "txtMonthlyGrossIncome";
            this.txtMonthlyGrossIncome.Size = new System.Drawing.Size(132, 22);
            this.txtMonthlyGrossIncome.TabIndex = 5;
            this.txtMonthlyGrossIncome.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(148, 6);
            this.label8.Margin = new System.Windows.Forms.Padding(0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 17);
            this.label8.TabIndex = 2;
            this.label8.Text = ".00";
            // 
            // lblIncomeDescription
            // 
            this.lblIncomeDescription.AutoSize = true;
            this.lblIncomeDescription.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblIncomeDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblIncomeDescription.Location = new System.Drawing.Point(4, 190);
            this.lblIncomeDescription.Margin = new System.Windows.Forms.Padding(4, 4, 4, 6);
            this.lblIncomeDescription.MaximumSize = new System.Drawing.Size(667, 1108);
            this.lblIncomeDescription.Name = "lblIncomeDescription";
            this.lblIncomeDescription.Size = new System.Drawing.Size(667, 85);
            this.lblIncomeDescription.TabIndex = 6;
            this.lblIncomeDescription.Text = resources.GetString("lblIncomeDescription.Text");
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpEmployer, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.grpBanking, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpIncome, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(4, 4);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(747, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(880, 475);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // grpEmployer
            // 
            this.grpEmployer.AutoSize = true;
            this.grpEmployer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpEmployer.Controls.Add(this.panelEmployerInfo);
            this.grpEmployer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpEmployer.Location = new System.Drawing.Point(4, 4);
            this.grpEmployer.Margin = new System.Windows.Forms.Padding(4);
            this.grpEmployer.Name = "grpEmployer";
            this.grpEmployer.Padding = new System.Windows.Forms.Padding(4);
            this.grpEmployer.Size = new System.Drawing.Size(872, 70);
            this.grpEmployer.TabIndex = 0;
            this.grpEmployer.TabStop = false;
            this.grpEmployer.Text = "Employer";
            // 
            // panelEmployerInfo
            // 
            this.panelEmployerInfo.AutoSize = true;
            this.panelEmployerInfo.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerInfo.Controls.Add(this.panelEmployerName);
            this.panelEmployerInfo.Controls.Add(this.panelEmployerPhone);
            this.panelEmployerInfo.Controls.Add(this.panelEmployerPhoneExt);
            this.panelEmployerInfo.Controls.Add(this.panelHireDate);
            this.panelEmployerInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelEmployerInfo.Location = new System.Drawing.Point(4, 19);
            this.panelEmployerInfo.Margin = new System.Windows.Forms.Padding(4);
            this.panelEmployerInfo.Name = "panelEmployerInfo";
            this.panelEmployerInfo.Size = new System.Drawing.Size(864, 47);
            this.panelEmployerInfo.TabIndex = 0;
            // 
            // panelEmployerName
            // 
            this.panelEmployerName.AutoSize = true;
            this.panelEmployerName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerName.Controls.Add(this.lblEmployerName);
            this.panelEmployerName.Controls.Add(this.txtEmployerName);
            this.panelEmployerName.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerName.Location = new System.Drawing.Point(0, 0);
            this.panelEmployerName.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerName.Name = "panelEmployerName";
            this.panelEmployerName.Size = new System.Drawing.Size(239, 47);
            this.panelEmployerName.TabIndex = 0;
            // 
            // lblEmployerName
            // 
            this.lblEmployerName.AutoSize = true;
            this.lblEmployerName.Location = new System.Drawing.Point(4, 0);
            this.lblEmployerName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmployerName.Name = "lblEmployerName";
            this.lblEmployerName.Size = new System.Drawing.Size(108, 17);
            this.lblEmployerName.TabIndex = 0;
            this.lblEmployerName.Text = "Employer Name";
            // 
            // txtEmployerName
            // 
            this.txtEmployerName.Location = new System.Drawing.Point(4, 21);
            this.txtEmployerName.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtEmployerName.MaxLength = 30;
            this.txtEmployerName.Name = "txtEmployerName";
            this.txtEmployerName.Size = new System.Drawing.Size(215, 22);
            this.txtEmployerName.TabIndex = 1;
            // 
            // panelEmployerPhone
            // 
            this.panelEmployerPhone.AutoSize = true;
            this.panelEmployerPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerPhone.Controls.Add(this.lblEmployerPhone);
            this.panelEmployerPhone.Controls.Add(this.txtCompanyPhone);
            this.panelEmployerPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerPhone.Location = new System.Drawing.Point(239, 0);
            this.panelEmployerPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerPhone.Name = "panelEmployerPhone";
            this.panelEmployerPhone.Size = new System.Drawing.Size(124, 47);
            this.panelEmployerPhone.TabIndex = 1;
            // 
            // lblEmployerPhone
            // 
            this.lblEmployerPhone.AutoSize = true;
            this.lblEmployerPhone.Location = new System.Drawing.Point(4, 0);
            this.lblEmployerPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmployerPhone.Name = "lblEmployerPhone";
            this.lblEmployerPhone.Size = new System.Drawing.Size(112, 17);
            this.lblEmployerPhone.TabIndex = 0;
            this.lblEmployerPhone.Text = "Employer Phone";
            // 
            // txtCompanyPhone
            // 
            this.txtCompanyPhone.Location = new System.Drawing.Point(4, 21);
            this.txtCompanyPhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtCompanyPhone.Mask = "000-000-0000";
            this.txtCompanyPhone.Name = "txtCompanyPhone";
            this.txtCompanyPhone.Size = new System.Drawing.Size(100, 22);
            this.txtCompanyPhone.TabIndex = 1;
            this.txtCompanyPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelEmployerPhoneExt
            // 
            this.panelEmployerPhoneExt.AutoSize = true;
            this.panelEmployerPhoneExt.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmployerPhoneExt.Controls.Add(this.lblEmployerPhoneExt);
            this.panelEmployerPhoneExt.Controls.Add(this.txtCompanyPhoneExt);
            this.panelEmployerPhoneExt.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmployerPhoneExt.Location = new System.Drawing.Point(363, 0);
            this.panelEmployerPhoneExt.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmployerPhoneExt.Name = "panelEmployerPhoneExt";
            this.panelEmployerPhoneExt.Size = new System.Drawing.Size(143, 47);
            this.panelEmployerPhoneExt.TabIndex = 2;
            // 
            // lblEmployerPhoneExt
            // 
            this.lblEmployerPhoneExt.AutoSize = true;
            this.lblEmployerPhoneExt.Location = new System.Drawing.Point(4, 0);
            this.lblEmployerPhoneExt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmployerPhoneExt.Name = "lblEmployerPhoneExt";
            this.lblEmployerPhoneExt.Size = new System.Drawing.Size(135, 17);
            this.lblEmployerPhoneExt.TabIndex = 0;
            this.lblEmployerPhoneExt.Text = "Employer Phone Ext";
            // 
            // txtCompanyPhoneExt
            // 
            this.txtCompanyPhoneExt.Location = new System.Drawing.Point(4, 21);
            this.txtCompanyPhoneExt.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtCompanyPhoneExt.MaxLength = 10;
            this.txtCompanyPhoneExt.Name = "txtCompanyPhoneExt";
            this.txtCompanyPhoneExt.Size = new System.Drawing.Size(65, 22);
            this.txtCompanyPhoneExt.TabIndex = 1;
            // 
            // panelHireDate
            // 
            this.panelHireDate.AutoSize = true;
            this.panelHireDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHireDate.Controls.Add(this.lblHireDate);
            this.panelHireDate.Controls.Add(this.txtHireDate);
            this.panelHireDate.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelHireDate.Location = new System.Drawing.Point(506, 0);
            this.panelHireDate.Margin = new System.Windows.Forms.Padding(0);
            this.panelHireDate.Name = "panelHireDate";
            this.panelHireDate.Size = new System.Drawing.Size(132, 47);
            this.panelHireDate.TabIndex = 3;
            // 
            // lblHireDate
            // 
            this.lblHireDate.AutoSize = true;
            this.lblHireDate.Location = new System.Drawing.Point(4, 0);
            this.lblHireDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHireDate.Name = "lblHireDate";
            this.lblHireDate.Size = new System.Drawing.Size(68, 17);
            this.lblHireDate.TabIndex = 0;
            this.lblHireDate.Text = "Hire Date";
            // 
            // txtHireDate
            // 
            this.txtHireDate.Location = new System.Drawing.Point(4, 21);
            this.txtHireDate.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.txtHireDate.Mask = "90/90/0000";
            this.txtHireDate.Name = "txtHireDate";
            this.txtHireDate.Size = new System.Drawing.Size(95, 22);
            this.txtHireDate.TabIndex = 1;
            this.txtHireDate.ValidatingType = typeof(System.DateTime);
            // 
            // grpBanking
            // 
            this.grpBanking.AutoSize = true;
            this.grpBanking.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpBanking.Controls.Add(this.panelBankingItems);
            this.grpBanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpBanking.Location = new System.Drawing.Point(4, 394);
            this.grpBanking.Margin = new System.Windows.Forms.Padding(4);
            this.grpBanking.Name = "grpBanking";
            this.grpBanking.Padding = new System.Windows.Forms.Padding(4);
            this.grpBanking.Size = new System.Drawing.Size(872, 77);
            this.grpBanking.TabIndex = 2;
            this.grpBanking.TabStop = false;
            this.grpBanking.Text = "Banking";
            // 
            // panelBankingItems
            // 
            this.panelBankingItems.AutoSize = true;
            this.panelBankingItems.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBankingItems.Controls.Add(this.panelAccountType);
            this.panelBankingItems.Controls.Add(this.panelRoutingNumber);
            this.panelBankingItems.Controls.Add(this.panelAccountNumber);
            this.panelBankingItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBankingItems.Location = new System.Drawing.Point(4, 19);
            this.panelBankingItems.Margin = new System.Windows.Forms.Padding(4);
            this.panelBankingItems.Name = "panelBankingItems";
            this.panelBankingItems.Size = new System.Drawing.Size(864, 54);
            this.panelBankingItems.TabIndex = 0;
            // 
            // panelAccountType
            // 
            this.panelAccountType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panelAccountType.AutoSize = true;
            this.panelAccountType.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccountType.Controls.Add(this.lblAccountType);
            this.panelAccountType.Controls.Add(this.panelAccountTypeOptions);
            this.panelAccountType.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAccountType.Location = new System.Drawing.Point(0, 0);
            this.panelAccountType.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccountType.Name = "panelAccountType";
            this.panelAccountType.Size = new System.Drawing.Size(182, 54);
            this.panelAccountType.TabIndex = 0;
            // 
            // lblAccountType
            // 
            this.lblAccountType.AutoSize = true;
            this.lblAccountType.Location = new System.Drawing.Point(4, 4);
            this.lblAccountType.Margin = new System.Windows.Forms.Padding(4, 4, 33, 4);
            this.lblAccountType.Name = "lblAccountType";
            this.lblAccountType.Size = new System.Drawing.Size(95, 17);
            this.lblAccountType.TabIndex = 0;
            this.lblAccountType.Text = "Account Type";
            // 
            // panelAccountTypeOptions
            // 
            this.panelAccountTypeOptions.AutoSize = true;
            this.panelAccountTypeOptions.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccountTypeOptions.Controls.Add(this.radioButtonChecking);
            this.panelAccountTypeOptions.Controls.Add(this.radioButtonSavings);
            this.panelAccountTypeOptions.Location = new System.Drawing.Point(0, 25);
            this.panelAccountTypeOptions.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccountTypeOptions.Name = "panelAccountTypeOptions";
            this.panelAccountTypeOptions.Size = new System.Drawing.Size(182, 29);
            this.panelAccountTypeOptions.TabIndex = 1;
            // 
            // radioButtonChecking
            // 
            this.radioButtonChecking.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonChecking.AutoSize = true;
            this.radioButtonChecking.Location = new System.Drawing.Point(4, 4);
            this.radioButtonChecking.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonChecking.Name = "radioButtonChecking";
            this.radioButtonChecking.Size = new System.Drawing.Size(87, 21);
            this.radioButtonChecking.TabIndex = 0;
            this.radioButtonChecking.Text = "Checking";
            this.radioButtonChecking.UseVisualStyleBackColor = true;
            // 
            // radioButtonSavings
            // 
            this.radioButtonSavings.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonSavings.AutoSize = true;
            this.radioButtonSavings.Location = new System.Drawing.Point(99, 4);
            this.radioButtonSavings.Margin = new System.Windows.Forms.Padding(4);
            this.radioButtonSavings.Name = "radioButtonSavings";
            this.radioButtonSavings.Size = new System.Drawing.Size(79, 21);
            this.radioButtonSavings.TabIndex = 1;
            this.radioButtonSavings.Text = "Savings";
            this.radioButtonSavings.UseVisualStyleBackColor = true;
            // 
            // panelRoutingNumber
            // 
            this.panelRoutingNumber.AutoSize = true;
            this.panelRoutingNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelRoutingNumber.Controls.Add(this.lblRoutingNumber);
            this.panelRoutingNumber.Controls.Add(this.txtRoutingNumber);
            this.panelRoutingNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelRoutingNumber.Location = new System.Drawing.Point(182, 0);
            this.panelRoutingNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelRoutingNumber.Name = "panelRoutingNumber";
            this.panelRoutingNumber.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panelRoutingNumber.Size = new System.Drawing.Size(143, 51);
            this.panelRoutingNumber.TabIndex = 1;
            // 
            // lblRoutingNumber
            // 
            this.lblRoutingNumber.AutoSize = true;
            this.lblRoutingNumber.Location = new System.Drawing.Point(4, 4);
            this.lblRoutingNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblRoutingNumber.Name = "lblRoutingNumber";
            this.lblRoutingNumber.Size = new System.Drawing.Size(111, 17);
            this.lblRoutingNumber.TabIndex = 0;
            this.lblRoutingNumber.Text = "Routing Number";
            // 
            // txtRoutingNumber
            // 
            this.txtRoutingNumber.AccessibleName = "Routing Number";
            this.txtRoutingNumber.Location = new System.Drawing.Point(4, 25);
            this.txtRoutingNumber.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtRoutingNumber.MaxLength = 11;
            this.txtRoutingNumber.Name = "txtRoutingNumber";
            this.txtRoutingNumber.Size = new System.Drawing.Size(99, 22);
            this.txtRoutingNumber.TabIndex = 1;
            this.txtRoutingNumber.Validated += new System.EventHandler(this.txtRoutingNumber_Validated);
            // 
            // panelAccountNumber
            // 
            this.panelAccountNumber.AutoSize = true;
            this.panelAccountNumber.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAccountNumber.Controls.Add(this.lblAccountNumber);
            this.panelAccountNumber.Controls.Add(this.txtAccountNumber);
            this.panelAccountNumber.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAccountNumber.Location = new System.Drawing.Point(325, 0);
            this.panelAccountNumber.Margin = new System.Windows.Forms.Padding(0);
            this.panelAccountNumber.Name = "panelAccountNumber";
            this.panelAccountNumber.Padding = new System.Windows.Forms.Padding(0, 0, 20, 0);
            this.panelAccountNumber.Size = new System.Drawing.Size(143, 51);
            this.panelAccountNumber.TabIndex = 2;
            // 
            // lblAccountNumber
            // 
            this.lblAccountNumber.AutoSize = true;
            this.lblAccountNumber.Location = new System.Drawing.Point(4, 4);
            this.lblAccountNumber.Margin = new System.Windows.Forms.Padding(4, 4, 4, 0);
            this.lblAccountNumber.Name = "lblAccountNumber";
            this.lblAccountNumber.Size = new System.Drawing.Size(113, 17);
            this.lblAccountNumber.TabIndex = 0;
            this.lblAccountNumber.Text = "Account Number";
            // 
            // txtAccountNumber
            // 
            this.txtAccountNumber.AccessibleName = "Banking Number";
            this.txtAccountNumber.Location = new System.Drawing.Point(4, 25);
            this.txtAccountNumber.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtAccountNumber.MaxLength = 32;
            this.txtAccountNumber.Name = "txtAccountNumber";
            this.txtAccountNumber.Size = new System.Drawing.Size(99, 22);
            this.txtAccountNumber.TabIndex = 1;
            // 
            // IncomePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MinimumSize = new System.Drawing.Size(755, 0);
            this.Name = "IncomePanel";
            this.Size = new System.Drawing.Size(755, 485);
            this.grpIncome.ResumeLayout(false);
            this.grpIncome.PerformLayout();
            this.panelIncomeItems.ResumeLayout(false);
            this.panelIncomeItems.PerformLayout();
            this.panelPaydays.ResumeLayout(false);
            this.panelPaydays.PerformLayout();
            this.panelLastPayday.ResumeLayout(false);
            this.panelLastPayday.PerformLayout();
            this.panelNextPayday.ResumeLayout(false);
            this.panelNextPayday.PerformLayout();
            this.panelIncomeDetails.ResumeLayout(false);
            this.panelIncomeDetails.PerformLayout();
            this.panelIncomeSource.ResumeLayout(false);
            this.panelIncomeSource.PerformLayout();
            this.panelPayFrequency.ResumeLayout(false);
            this.panelPayFrequency.PerformLayout();
            this.panelPaycheckAmount.ResumeLayout(false);
            this.panelPaycheckAmount.PerformLayout();
            this.panelIncomeAmounts.ResumeLayout(false);
            this.panelIncomeAmounts.PerformLayout();
            this.panelAnnualNetGroup.ResumeLayout(false);
            this.panelAnnualNetGroup.PerformLayout();
            this.panelAnnualNetIncome.ResumeLayout(false);
            this.panelAnnualNetIncome.PerformLayout();
            this.panelAnnualGrossGroup.ResumeLayout(false);
            this.panelAnnualGrossGroup.PerformLayout();
            this.panelAnnualGrossIncome.ResumeLayout(false);
            this.panelAnnualGrossIncome.PerformLayout();
            this.panelMonthlyIncomeGroup.ResumeLayout(false);
            this.panelMonthlyIncomeGroup.PerformLayout();
            this.panelMonthlyIncome.ResumeLayout(false);
            this.panelMonthlyIncome.PerformLayout();
            this.panelMonthlyGrossGroup.ResumeLayout(false);
            this.panelMonthlyGrossGroup.PerformLayout();
            this.panelMonthlyGrossIncome.ResumeLayout(false);
            this.panelMonthlyGrossIncome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpEmployer.ResumeLayout(false);
            this.grpEmployer.PerformLayout();
            this.panelEmployerInfo.ResumeLayout(false);
            this.panelEmployerInfo.PerformLayout();
            this.panelEmployerName.ResumeLayout(false);
            this.panelEmployerName.PerformLayout();
            this.panelEmployerPhone.ResumeLayout(false);
            this.panelEmployerPhone.PerformLayout();
            this.panelEmployerPhoneExt.ResumeLayout(false);
            this.panelEmployerPhoneExt.PerformLayout();
            this.panelHireDate.ResumeLayout(false);
            this.panelHireDate.PerformLayout();
            this.grpBanking.ResumeLayout(false);
            this.grpBanking.PerformLayout();
            this.panelBankingItems.ResumeLayout(false);
            this.panelBankingItems.PerformLayout();
            this.panelAccountType.ResumeLayout(false);
            this.panelAccountType.PerformLayout();
            this.panelAccountTypeOptions.ResumeLayout(false);
            this.panelAccountTypeOptions.PerformLayout();
            this.panelRoutingNumber.ResumeLayout(false);
            this.panelRoutingNumber.PerformLayout();
            this.panelAccountNumber.ResumeLayout(false);
            this.panelAccountNumber.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Income group, hidden when none of its rows received a label.
        /// </summary>
        private System.Windows.Forms.GroupBox grpIncome;
        private System.Windows.Forms.Label lblAnnualGross;
        private System.Windows.Forms.Label lblAnnualNet;
        private System.Windows.Forms.FlowLayoutPanel panelAnnualNetIncome;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtAnnualNetIncome;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.FlowLayoutPanel panelAnnualGrossIncome;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.TextBox txtAnnualGrossIncome;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// ErrorProvider shared by SetError and the ControlValidationHandler; ValidatePanel clears
        /// it, and it is set never to blink.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.Label lblMonthlyIncome;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyIncome;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtMonthlyIncome;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblIncomeDescription;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.FlowLayoutPanel panelLastPayday;
        private System.Windows.Forms.Label lblLastPaydate;
        /// <summary>
        /// A DateTimePicker's Value carries a time of day; ValidatePayDates compares only .Date,
        /// while the values stored through SetField keep the full value.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dateTimeLastPaydate;
        private System.Windows.Forms.FlowLayoutPanel panelNextPayday;
        private System.Windows.Forms.Label lblNextPaydate;
        private System.Windows.Forms.DateTimePicker dateTimeNextPaydate;
        private System.Windows.Forms.FlowLayoutPanel panelPaydays;
        private System.Windows.Forms.TableLayoutPanel panelIncomeItems;
        private System.Windows.Forms.FlowLayoutPanel panelAnnualNetGroup;
        private System.Windows.Forms.FlowLayoutPanel panelAnnualGrossGroup;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyIncomeGroup;
        private System.Windows.Forms.FlowLayoutPanel panelIncomeAmounts;
        private System.Windows.Forms.FlowLayoutPanel panelIncomeDetails;
        private System.Windows.Forms.FlowLayoutPanel panelIncomeSource;
        private System.Windows.Forms.Label lblIncomeSource;
        private System.Windows.Forms.ComboBox listIncomeSource;
        private System.Windows.Forms.FlowLayoutPanel panelPayFrequency;
        private System.Windows.Forms.Label lblPayFrequency;
        /// <summary>
        /// A DropDownList combo, so Text is always an item or empty; ValidatePayDates maps its
        /// SelectedIndex to frequency bounds, so the item order must match the order in which the
        /// lists are loaded.
        /// </summary>
        private System.Windows.Forms.ComboBox listPayFrequency;
        private System.Windows.Forms.FlowLayoutPanel panelPaycheckAmount;
        private System.Windows.Forms.Label lblPaycheckAmount;
        private System.Windows.Forms.TextBox txtPaycheckAmount;
        private System.Windows.Forms.CheckBox chkDirectDeposit;
        private System.Windows.Forms.GroupBox grpEmployer;
        /// <summary>
        /// Its ValidatingType is DateTime; FocusNextRequiredControl briefly changes its
        /// TextMaskFormat to test whether it is empty.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtHireDate;
        /// <summary>
        /// Mask 000-000-0000 with ExcludePromptAndLiterals, so a full entry's Text is ten digits
        /// without dashes, and that string is what gets stored as the employer phone.
        /// </summary>
        private System.Windows.Forms.MaskedTextBox txtCompanyPhone;
        private System.Windows.Forms.TextBox txtEmployerName;
        private System.Windows.Forms.Label lblEmployerName;
        private System.Windows.Forms.Label lblEmployerPhone;
        private System.Windows.Forms.Label lblHireDate;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerName;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerPhone;
        private System.Windows.Forms.FlowLayoutPanel panelHireDate;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerInfo;
        private System.Windows.Forms.GroupBox grpBanking;
        private System.Windows.Forms.FlowLayoutPanel panelBankingItems;
        private System.Windows.Forms.FlowLayoutPanel panelRoutingNumber;
        private System.Windows.Forms.Label lblRoutingNumber;
        /// <summary>
        /// MaxLength 11 leaves room for separators around the 9 digits that
        /// txtRoutingNumber_Validated counts.
        /// </summary>
        private System.Windows.Forms.TextBox txtRoutingNumber;
        private System.Windows.Forms.FlowLayoutPanel panelAccountNumber;
        private System.Windows.Forms.Label lblAccountNumber;
        private System.Windows.Forms.TextBox txtAccountNumber;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossGroup;
        private System.Windows.Forms.Label lblMonthlyGross;
        private System.Windows.Forms.FlowLayoutPanel panelMonthlyGrossIncome;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMonthlyGrossIncome;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.FlowLayoutPanel panelEmployerPhoneExt;
        private System.Windows.Forms.Label lblEmployerPhoneExt;
        private System.Windows.Forms.TextBox txtCompanyPhoneExt;
        private System.Windows.Forms.FlowLayoutPanel panelAccountType;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.FlowLayoutPanel panelAccountTypeOptions;
        /// <summary>
        /// Both account type buttons sit in panelAccountTypeOptions, so WinForms keeps at most one
        /// of them checked.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButtonChecking;
        private System.Windows.Forms.RadioButton radioButtonSavings;
    }
}
