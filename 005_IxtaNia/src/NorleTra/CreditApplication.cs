/*
 * Windows Forms dialog that gathers a credit application for a primary applicant and, when chosen,
 * a co-applicant, then reports the outcome as key=value lines. The constructor builds a
 * SecurePostNorleTraCreditApp from the configured account values and the init string. It fills the
 * state and ID-type lists, hooks each field's Validated event to a per-field handler, and routes
 * SSN and income entry to a PIN pad through one SensitiveDataFieldHandler per applicant. Load
 * copies the request object into the controls. Shown runs one validation pass with m_bShown still
 * false, so required-field checks apply only to later edits. Callers read Accepted, AuthCode,
 * Result or GetResultString; each treats a null m_Result as "no answer yet".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxtaNia.CardIdInfo;
using IxtaNia.Properties;

namespace IxtaNia.NorleTra
{
    internal partial class CreditApplication : Form
    {
        /// <summary>
        /// Request object that every stage works on. The constructor fills it from the init string,
        /// SetQuickScreenResults may overwrite part of it, Load copies it into the controls, and
        /// SecondaryAppParams and GetResultString read it back.
        /// </summary>
        internal SecurePostNorleTraCreditApp m_CreditApp;

        /// <summary>
        /// Entries for both primary photo-ID combo boxes; the applicant and co-applicant lists
        /// share this one array. Load does not pick an index here; it sets the combo's Text from
        /// ParsePrimaryId.
        /// </summary>
        private readonly string[] PhotoIdTypes = new[]
        {
            "Driver License",
            "Government Issued ID",
            "Green / Resident / Alien Card",
            "Military ID",
            "Passport",
            "State Issued ID"
        };

        /// <summary>
        /// Entries for both secondary-ID combo boxes. Load sets their Text from ParseSecondaryId.
        /// </summary>
        private readonly string[] SecondaryIdTypes = new[]
        {
            "Credit Card",
            "Other"
        };

        /// <summary>
        /// Stays null until a submission stores a result. Accepted, AuthCode and GetResultString
        /// each test for null before reading it.
        /// </summary>
        internal SecurePostResult m_Result;
        /// <summary>
        /// Owns the PIN pad entry for the applicant's SSN and income boxes; set up in the
        /// constructor.
        /// </summary>
        private SensitiveDataFieldHandler _primarySensitiveDataHandler;
        /// <summary>
        /// Same role for the co-applicant's SSN and income boxes. It shares the one card reader
        /// manager with the applicant handler.
        /// </summary>
        private SensitiveDataFieldHandler _coSensitiveDataHandler;
        /// <summary>
        /// Initialised from the configured card reader before either sensitive-data handler is
        /// built, because both handlers receive it.
        /// </summary>
        private CardReaderMgr m_CardReaderMgr;
        /// <summary>
        /// Written as the RESULT= value only while m_Result is null; it starts as NONE.
        /// </summary>
        private string m_sResultCode;
        /// <summary>
        /// False through Load and the first ValidateChildren pass in Shown, so the field handlers
        /// then pass required=false. Set true afterwards, so edits made by the user enforce
        /// required fields.
        /// </summary>
        private bool m_bShown;
        private bool m_bApplicantTabOK;
        private bool m_bCoApplicantTabOK;
        private bool m_bSubmitTabOK;
        private bool m_bSubmitErrorShown;
        /// <summary>
        /// Digits-only copy of the configured order ID. When both this and m_strTransID are
        /// non-empty, Load removes the co-applicant tab and shows Submit in place of Next.
        /// </summary>
        private string m_strOrderID;
        private string m_strTransID;
        /// <summary>
        /// Created and loaded in Load with the configured account values and merchant PIN.
        /// </summary>
        private CardIdInfo.CardIdInfo m_CardIdInfo;

        private IContainer components;
        /// <summary>
        /// UI controls. The co-applicant tab mirrors the applicant tab field for field, and its
        /// controls carry a Co prefix.
        /// </summary>
        private TabControl tcAppl;
        private TabPage tabApplicant;
        private GroupBox grpAddress;
        private Label lblResStatus;
        private FlowLayoutPanel panelResStatus;
        private RadioButton radioResOwn;
        private RadioButton radioResRent;
        private TableLayoutPanel tableAddress;
        private Label lblZip;
        private TextBox txtAddress1;
        private Label lblState;
        private Label lblCity;
        private FlowLayoutPanel panelAddress2;
        private Label lblAddress2;
        private TextBox txtAddress2;
        private FlowLayoutPanel panelRequestedCreditLimit;
        private Label lblRequestedCreditLimitDollarSign;
        private TextBox txtRequestedCreditLimit;
        private Label lblRequestedCreditLimitCents;
        private GroupBox grpIncome;
        private FlowLayoutPanel panelIncome;
        private Label lblIncomeDollarSign;
        private TextBox txtIncome;
        private Label lblIncomeCents;
        private GroupBox grpPhone;
        private TableLayoutPanel tablePhone;
        private MaskedTextBox txtCompanyPhone;
        private Label lblPhone;
        private Label lblMobilePhone;
        private MaskedTextBox txtMobilePhone;
        private Label lblCompanyPhone;
        private MaskedTextBox txtPhone;
        private Label lblEmail;
        private TextBox txtEmail;
        private GroupBox grpPhotoID;
        private GroupBox grpInfo;
        private TableLayoutPanel tableInfo;
        private Label lblDOB;
        private Label lblSSN;
        private MaskedTextBox txtDOB;
        private MaskedTextBox txtSSN;
        private GroupBox grpName;
        private TableLayoutPanel tableName;
        private Label lblFirstName;
        private Label lblMiddleInitial;
        private Label lblLastName;
        private TextBox txtFirstName;
        private TextBox txtMiddleInitial;
        private TextBox txtLastName;
        private TabPage tabCoApplicant;
        private Panel panelJointForm;
        private GroupBox grpCoIncome;
        private FlowLayoutPanel panelCoIncome;
        private Label lblCoIncomeDollarSign;
        private TextBox txtCoIncome;
        private Label lblCoIncomeCents;
        private GroupBox grpCoInfo;
        private TableLayoutPanel tableCoInfo;
        private Label lblCoDOB;
        private Label lblCoSSN;
        private MaskedTextBox txtCoDOB;
        private MaskedTextBox txtCoSSN;
        private GroupBox grpCoName;
        private TableLayoutPanel tableCoName;
        private Label lblCoFirstName;
        private Label lblCoMiddleInitial;
        private Label lblCoLastName;
        private TextBox txtCoFirstName;
        private TextBox txtCoMiddleInitial;
        private TextBox txtCoLastName;
        private GroupBox grpCoPhone;
        private TableLayoutPanel tableCoPhone;
        private MaskedTextBox txtCoWorkPhone;
        private Label lblCoPhone;
        private Label lblCoMobilePhone;
        private MaskedTextBox txtCoMobilePhone;
        private Label lblCoWorkPhone;
        private MaskedTextBox txtCoPhone;
        private Label lblCoEmail;
        private TextBox txtCoEmail;
        private GroupBox grpCoPhotoID;
        private GroupBox grpCoAddress;
        private Label lblCoResStatus;
        private FlowLayoutPanel panelCoResStatus;
        private RadioButton radioCoResOwn;
        private RadioButton radioCoResRent;
        private TableLayoutPanel tableCoAddress;
        private MaskedTextBox txtCoZip;
        private Label lblCoZip;
        private ComboBox comboCoState;
        private TextBox txtCoAddress1;
        private Label lblCoState;
        private TextBox txtCoCity;
        private Label lblCoCity;
        private FlowLayoutPanel panelCoAddress2;
        private Label lblCoAddress2;
        private TextBox txtCoAddress2;
        private FlowLayoutPanel panelJoint;
        private Label lblJoint;
        private RadioButton radioJointYes;
        private RadioButton radioJointNo;
        private TabPage tabSignature;
        private Label lblRequired;
        private FlowLayoutPanel panelButtons;
        private Button btnCancel;
        private Button btnSubmit;
        private Button btnNext;
        private Button btnBack;
        private ErrorProvider errors;
        private TableLayoutPanel tableAddressPanel;
        private FlowLayoutPanel panelApplicantLeft;
        private FlowLayoutPanel panelApplicantRight;
        private TableLayoutPanel tableCoAddressPanel;
        private FlowLayoutPanel panelCoLeft;
        private FlowLayoutPanel panelCoRight;
        private RadioButton radioResOther;
        private RadioButton radioCoResOther;
        private TabPage tabDisclosures;
        private PictureBox picTerms;
        private TableLayoutPanel tableSteps;
        private Label lblStep1;
        private CheckBox chkTerms;
        private Label lblStep1Instr;
        private Label lblStep2;
        private Label lblStep3;
        private Label lblStep2Instr;
        private Label lblStep3Instr;
        private TableLayoutPanel tablePhotoID;
        private ComboBox comboDLState;
        private Label lblDLNum;
        private Label lblDLExp;
        private MaskedTextBox txtDLExp;
        private Label lblDLState;
        private TextBox txtDLNum;
        private Label lblSecondaryIdIssuer;
        private Label lblSecondaryIdExp;
        private TextBox txtSecondaryIdIssuer;
        private MaskedTextBox txtSecondaryIdExp;
        private Label lblIdType;
        private ComboBox comboIdType;
        private Label lblSecondaryIdType;
        private ComboBox comboSecondaryIdType;
        private MaskedTextBox txtZip;
        private ComboBox comboState;
        private TextBox txtCity;
        private GroupBox grpRequestedCreditLimit;
        private TableLayoutPanel tableCoPhotoID;
        private ComboBox comboCoDLState;
        private Label lblCoDLNum;
        private Label lblCoDLExp;
        private MaskedTextBox txtCoDLExp;
        private Label lblCoDLState;
        private TextBox txtCoDLNum;
        private Label lblCoSecondaryIdIssuer;
        private Label lblCoSecondaryIdExp;
        private TextBox txtCoSecondaryIdIssuer;
        private MaskedTextBox txtCoSecondaryIdExp;
        private Label lblCoIdType;
        private ComboBox comboCoIdType;
        private Label lblCoSecondaryIdType;
        private ComboBox comboCoSecondaryIdType;
        private FlowLayoutPanel flowAssociate;
        private Label lblAssociateNumber;
        private TextBox txtAssociateNumber;
        private CheckBox chkSig;
        private Label lblVersion;

        /// <summary>
        /// Delegates to the main constructor with an empty init string.
        /// </summary>
        public CreditApplication() : this("")
        {
        }

        public CreditApplication(string strInitParams)
        {
            m_sResultCode = "NONE";
            m_bShown = false;
            m_bApplicantTabOK = false;
            m_bCoApplicantTabOK = false;
            m_bSubmitTabOK = false;
            m_bSubmitErrorShown = false;
            // Built from the configured account values and URL before Parse, so the init string's
            // values go into an object that already has these.
            m_CreditApp = new SecurePostNorleTraCreditApp(QuataTra.Parameters.ATSID,
                QuataTra.Parameters.GALVEFENSubID,
                QuataTra.Parameters.MerchantPIN,
                QuataTra.Parameters.URL);
            // Must run before Load, because Load copies these parsed values into the controls.
            m_CreditApp.Parse(strInitParams);
            // Must come before every line below, since they all use the controls.
            InitializeComponent();
            Icon = Resources.DraviLio;

            Load += CreditApplication_Load;
            Shown += CreditApplication_Shown;
            FormClosing += CreditApplication_FormClosing;

            // All four state combos get the same list, so SelectState in Load can match any of
            // them against the stored state values.
            comboState.Items.AddRange(USStates.StateNames);
            comboDLState.Items.AddRange(USStates.StateNames);
            comboCoState.Items.AddRange(USStates.StateNames);
            comboCoDLState.Items.AddRange(USStates.StateNames);

            comboIdType.Items.AddRange(PhotoIdTypes);
            comboCoIdType.Items.AddRange(PhotoIdTypes);

            comboSecondaryIdType.Items.AddRange(SecondaryIdTypes);
            comboCoSecondaryIdType.Items.AddRange(SecondaryIdTypes);

            // Tab changes are observed both before leaving a page (Deselecting) and after entering
            // one (Selected).
            tcAppl.Deselecting += tcAppl_Deselecting;
            tcAppl.Selected += tcAppl_Selected;

            // Click is raised after a CheckBox has toggled its own Checked value, so the handler
            // reads the new state. Keyboard toggles also raise Click.
            chkTerms.Click += ChkTerms_Click;

            // Validated is raised after a control loses focus and passes validation. Each handler
            // re-checks only its own field.
            txtFirstName.Validated += txtFirstName_Validated;
            txtMiddleInitial.Validated += txtMiddleInitial_Validated;
            txtLastName.Validated += txtLastName_Validated;
            txtDOB.Validated += txtDOB_Validated;
            txtSSN.Validated += txtSSN_Validated;
            txtAddress1.Validated += txtAddress1_Validated;
            txtAddress2.Validated += txtAddress2_Validated;
            txtCity.Validated += txtCity_Validated;
            comboState.Validated += comboState_Validated;
            txtZip.Validated += txtZip_Validated;
            txtIncome.Validated += txtIncome_Validated;
            txtDLNum.Validated += txtDLNum_Validated;
            comboDLState.Validated += comboDLState_Validated;
            txtDLExp.Validated += txtDLExp_Validated;
            txtPhone.Validated += txtPhone_Validated;
            txtCompanyPhone.Validated += txtCompanyPhone_Validated;
            txtMobilePhone.Validated += txtMobilePhone_Validated;
            txtEmail.Validated += txtEmail_Validated;
            txtRequestedCreditLimit.Validated += txtRequestedCreditLimit_Validated;

            // Both radio buttons share one handler. Moving the selection raises CheckedChanged on
            // the button being cleared and on the one being set, so the handler runs twice per
            // switch.
            radioJointYes.CheckedChanged += radioJoint_CheckedChanged;
            radioJointNo.CheckedChanged += radioJoint_CheckedChanged;

            txtCoFirstName.Validated += txtCoFirstName_Validated;
            txtCoMiddleInitial.Validated += txtCoMiddleInitial_Validated;
            txtCoLastName.Validated += txtCoLastName_Validated;
            txtCoDOB.Validated += txtCoDOB_Validated;
            txtCoSSN.Validated += txtCoSSN_Validated;
            txtCoAddress1.Validated += txtCoAddress1_Validated;
            txtCoAddress2.Validated += txtCoAddress2_Validated;
            txtCoCity.Validated += txtCoCity_Validated;
            comboCoState.Validated += comboCoState_Validated;
            txtCoZip.Validated += txtCoZip_Validated;
            txtCoIncome.Validated += txtCoIncome_Validated;
            txtCoDLNum.Validated += txtCoDLNum_Validated;
            comboCoDLState.Validated += comboCoDLState_Validated;
            txtCoDLExp.Validated += txtCoDLExp_Validated;
            txtCoPhone.Validated += txtCoPhone_Validated;
            txtCoWorkPhone.Validated += txtCoWorkPhone_Validated;
            txtCoMobilePhone.Validated += txtCoMobilePhone_Validated;
            txtCoEmail.Validated += txtCoEmail_Validated;

            chkSig.Click += ChkSig_Click;

            // The manager has to exist before the sensitive-data handlers below are built, since
            // both receive it.
            m_CardReaderMgr = new CardReaderMgr();
            var pinpad = QuataTra.Parameters.CardReader;

            m_CardReaderMgr.Init(pinpad);

            // Tags each box with the descriptor of its PIN pad prompt. The income conversion
            // mapping below is keyed by this same descriptor.
            txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            txtIncome.AccessibleName = PinPadPrompts.AnnualIncome.UniqueDescriptor;

            // Text boxes and prompts are listed in matching order: SSN first, annual income
            // second.
            _primarySensitiveDataHandler = new SensitiveDataFieldHandler(this, m_CardReaderMgr,
                new TextBoxBase[] {txtSSN, txtIncome},
                new PinPadPrompts[] {PinPadPrompts.SSN, PinPadPrompts.AnnualIncome});

            // After annual income is entered on the PIN pad, this conversion runs keyed by the
            // income prompt descriptor, on the annual figure the handler has just put in the box.
            var mappings = new KeyValuePair<string, Action>(PinPadPrompts.AnnualIncome.UniqueDescriptor,
                () => ConvertPrimaryAnnualToMonthly(txtIncome.Text));

            _primarySensitiveDataHandler.ConfigureForSensitiveDataPrompts(new[] {mappings});

            // The co-applicant boxes get the same descriptors as the applicant boxes. The two sets
            // are kept apart by the handler that owns each one.
            txtCoSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            txtCoIncome.AccessibleName = PinPadPrompts.AnnualIncome.UniqueDescriptor;

            // A second handler so the co-applicant's PIN pad entries land in the co-applicant
            // boxes.
            _coSensitiveDataHandler = new SensitiveDataFieldHandler(this, m_CardReaderMgr,
                new TextBoxBase[] {txtCoSSN, txtCoIncome},
                new PinPadPrompts[] {PinPadPrompts.SSN, PinPadPrompts.AnnualIncome});

            // Same mapping as the applicant's, but it converts the co-applicant income box with
            // ConvertCoAnnualToMonthly.
            var coMappings = new KeyValuePair<string, Action>(PinPadPrompts.AnnualIncome.UniqueDescriptor,
                () => ConvertCoAnnualToMonthly(txtCoIncome.Text));

            _coSensitiveDataHandler.ConfigureForSensitiveDataPrompts(new[] {coMappings});

            // Marks the associate number label with an asterisk only when configuration requires
            // the associate ID.
            if (QuataTra.Parameters.CreditAppAssociateIdRequired)
            {
                lblAssociateNumber.Text += "*";
            }

            if (QuataTra.Parameters.CenterScreen)
            {
                StartPosition = FormStartPosition.CenterScreen;
            }

            // TopMost is applied here and again in Load.
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }
        }

        /// <summary>
        /// Three-state result: Null while no result has been stored, otherwise True or False from
        /// m_Result.Accepted.
        /// </summary>
        public Tristate Accepted
        {
            get
            {
                if (m_Result == null)
                    return Tristate.Null;
                if (!m_Result.Accepted)
                    return Tristate.False;
                else
                    return Tristate.True;
            }
        }

        /// <summary>
        /// Null before any result exists; otherwise the result's auth code, which may itself be
        /// null.
        /// </summary>
        public string AuthCode
        {
            get
            {
                if (m_Result == null)
                    return null;
                else
                    return m_Result.AuthCode;
            }
        }

        public SecurePostResult Result
        {
            get { return m_Result; }
        }

        /// <summary>
        /// Built fresh from the current request object on every read, so it reflects any changes
        /// made since the last read.
        /// </summary>
        public string SecondaryAppParams
        {
            get { return m_CreditApp.ToSecondaryAppParams(); }
        }

        /// <summary>
        /// Without a result, the output is two lines: RESULT= with m_sResultCode (NONE by default)
        /// and an empty DETAIL=. With a result, PENDINGAPP equal to "1" gives RESULT=PENDING
        /// whatever Accepted says; otherwise RESULT is ACCEPTED or DECLINED. Detail, IDs, optional
        /// card, limit and balance lines follow, then the applicant's name, address, phone and
        /// email.
        /// </summary>
        public string GetResultString()
        {
            StringBuilder sb = new StringBuilder();
            if (m_Result == null)
            {
                sb.Append("RESULT=").AppendLine(m_sResultCode);
                sb.AppendLine("DETAIL=");
            }
            else
            {
                if (m_Result["PENDINGAPP"] == "1")
                {
                    sb.AppendLine("RESULT=PENDING");
                }
                else
                {
                    sb.Append("RESULT=").AppendLine(m_Result.Accepted ? "ACCEPTED" : "DECLINED");
                }
                sb.Append("DETAIL=").AppendLine(m_Result.AuthCode);
                sb.Append("TRANSACTIONID=").AppendLine(m_Result.TransactionID);
                sb.Append("ORDERID=").AppendLine(m_Result.OrderID);
                sb.Append("CONFIRMATIONNUMBER=").AppendLine(m_Result["CONFIRMATIONNUMBER"]);
                // When a profile token is returned, the card number is never written in full, only
                // its last four characters. For example, "123456789" becomes "6789". A value of
                // four or fewer characters is written as it is.
                if (!string.IsNullOrEmpty(m_Result["USERPROFILEID"]))
                {
                    sb.Append("TOKEN=").AppendLine(m_Result["USERPROFILEID"]);
                    if (!string.IsNullOrEmpty(m_Result["CARDNUMBER"]))
                    {
                        var last4Digits = m_Result["CARDNUMBER"];
                        if (last4Digits.Length > 4)
                        {
                            last4Digits = last4Digits.Substring(last4Digits.Length - 4);
                        }
                        sb.Append("LAST4DIGITS=").AppendLine(last4Digits);
                    }
                }
                else if (!string.IsNullOrEmpty(m_Result["CARDNUMBER"]))
                {
                    sb.Append("CARDNUMBER=").AppendLine(m_Result["CARDNUMBER"]);
                }
                // The limit and balance lines appear only when the result carries non-empty values
                // for them.
                if (!string.IsNullOrEmpty(m_Result["CREDITLIMIT"]))
                {
                    sb.Append("CREDITLIMIT=").AppendLine(m_Result["CREDITLIMIT"]);
                }
                if (!string.IsNullOrEmpty(m_Result["BALANCE"]))
                {
                    sb.Append("BALANCE=").AppendLine(m_Result["BALANCE"]);
                }
                // These come from the request object, not from the result. They are written only
                // when a result exists.
                sb.Append("FIRSTNAME=").AppendLine(m_CreditApp.FirstName);
                sb.Append("LASTNAME=").AppendLine(m_CreditApp.LastName);
                sb.Append("ADDRESS1=").AppendLine(m_CreditApp.Address1);
                sb.Append("ADDRESS2=").AppendLine(m_CreditApp.Address2);
                sb.Append("CITY=").AppendLine(m_CreditApp.City);
                sb.Append("STATE=").AppendLine(m_CreditApp.State);
                sb.Append("ZIPCODE=").AppendLine(m_CreditApp.Zip);
                sb.Append("PHONE=").AppendLine(m_CreditApp.Phone);
                sb.Append("EMAIL=").AppendLine(m_CreditApp.Email);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Copies name and address from a quick-screen request. Load copies m_CreditApp into the
        /// controls, so values set after Load do not reach the form through this method.
        /// </summary>
        public void SetQuickScreenResults(SecurePostNorleTraCreditApp sp)
        {
            m_CreditApp.FirstName = sp.FirstName;
            m_CreditApp.MiddleInitial = sp.MiddleInitial;
            m_CreditApp.LastName = sp.LastName;
            m_CreditApp.Address1 = sp.Address1;
            m_CreditApp.Address2 = sp.Address2;
            m_CreditApp.City = sp.City;
            m_CreditApp.State = sp.State;
            m_CreditApp.Zip = sp.Zip;
            // The order and transaction IDs are copied only as a pair. If either is empty, both
            // existing values are kept, so a half-filled pair never replaces a complete one.
            if (!string.IsNullOrEmpty(sp.OrderID) && !string.IsNullOrEmpty(sp.TransactionID))
            {
                m_CreditApp.OrderID = sp.OrderID;
                m_CreditApp.TransactionID = sp.TransactionID;
            }
        }

        private void CreditApplication_Load(object sender, EventArgs e)
        {
            if (QuataTra.Parameters.TopMost)
            {
                TopLevel = true;
                TopMost = true;
            }

            // A new CardIdInfo is built and loaded on every Load, using the merchant PIN.
            m_CardIdInfo = new IxtaNia.CardIdInfo.CardIdInfo(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, "GEMY");
            m_CardIdInfo.Load(QuataTra.Parameters.MerchantPIN);

            ProcessFieldOptions();

            txtFirstName.Text = m_CreditApp.FirstName;
            txtMiddleInitial.Text = m_CreditApp.MiddleInitial;
            txtLastName.Text = m_CreditApp.LastName;
            txtDOB.Text = m_CreditApp.DOBString;
            txtSSN.Text = m_CreditApp.SSNum;
            txtAddress1.Text = m_CreditApp.Address1;
            txtAddress2.Text = m_CreditApp.Address2;
            txtCity.Text = m_CreditApp.City;
            SelectState(comboState, m_CreditApp.State);
            txtZip.Text = m_CreditApp.Zip;
            // "R" selects Rent and "A" selects Other. Any other value, including null or empty,
            // falls to the default branch and selects Own.
            switch (m_CreditApp.RentOrOwn)
            {
                case "R":
                    radioResRent.Checked = true;
                    break;
                case "A":
                    radioResOther.Checked = true;
                    break;
                default:
                    radioResOwn.Checked = true;
                    break;
            }
            txtIncome.Text = m_CreditApp.YearlyIncome;
            comboIdType.Text = SecurePostNorleTraCreditApp.ParsePrimaryId(m_CreditApp.PrimaryId);
            txtDLNum.Text = m_CreditApp.PhotoIDNum;
            SelectState(comboDLState, m_CreditApp.PhotoIDState);
            txtDLExp.Text = m_CreditApp.PhotoIDExp;
            comboSecondaryIdType.Text = SecurePostNorleTraCreditApp.ParseSecondaryId(m_CreditApp.SecondaryId);
            txtPhone.Text = Validation.DigitsOnly(m_CreditApp.Phone);
            txtMobilePhone.Text = Validation.DigitsOnly(m_CreditApp.Mobile);
            txtCompanyPhone.Text = Validation.DigitsOnly(m_CreditApp.CompanyPhone);
            txtEmail.Text = m_CreditApp.Email;
            txtRequestedCreditLimit.Text = m_CreditApp.RequestedCreditLimit;

            // Both IDs are reduced with DigitsOnly, and both must be non-empty for the test below
            // to pass.
            m_strOrderID = Validation.DigitsOnly(QuataTra.Parameters.OrderID);
            m_strTransID = Validation.DigitsOnly(QuataTra.Parameters.TransID);

            // With a configured order and transaction pair, the co-applicant tab is removed and
            // Submit replaces Next. The stored joint-account data is not loaded in this branch.
            if (!string.IsNullOrEmpty(m_strOrderID) && !string.IsNullOrEmpty(m_strTransID))
            {
                tcAppl.TabPages.Remove(tabCoApplicant);
                btnNext.Hide();
                btnSubmit.Show();
            }
            else if (m_CreditApp.JointAccount)
            {
                // Checking Yes from code raises radioJoint_CheckedChanged, just as a click would.
                radioJointYes.Checked = true;
                txtCoFirstName.Text = m_CreditApp.CoAppFirstName;
                txtCoMiddleInitial.Text = m_CreditApp.CoAppMiddleInitial;
                txtCoLastName.Text = m_CreditApp.CoAppLastName;
                txtCoDOB.Text = m_CreditApp.CoAppDOBString;
                txtCoSSN.Text = m_CreditApp.CoAppSSNum;
                txtCoAddress1.Text = m_CreditApp.CoAppAddress1;
                txtCoAddress2.Text = m_CreditApp.CoAppAddress2;
                txtCoCity.Text = m_CreditApp.CoAppCity;
                SelectState(comboCoState, m_CreditApp.CoAppState);
                txtCoZip.Text = m_CreditApp.CoAppZip;
                // Only the Rent button is set from the data. A false value leaves whichever
                // co-applicant residence button was already checked.
                radioCoResRent.Checked = m_CreditApp.CoAppIsRenting;
                txtCoIncome.Text = m_CreditApp.CoAppYearlyIncome;
                comboCoIdType.Text = SecurePostNorleTraCreditApp.ParsePrimaryId(m_CreditApp.CoAppPrimaryId);
                txtCoDLNum.Text = m_CreditApp.CoAppPhotoIDNum;
                SelectState(comboCoDLState, m_CreditApp.CoAppPhotoIDState);
                txtCoDLExp.Text = m_CreditApp.CoAppPhotoIDExp;
                comboCoSecondaryIdType.Text = SecurePostNorleTraCreditApp.ParseSecondaryId(m_CreditApp.CoAppSecondaryId);
                txtCoPhone.Text = m_CreditApp.CoAppPhone;
                txtCoMobilePhone.Text = m_CreditApp.CoAppMobile;
                txtCoWorkPhone.Text = m_CreditApp.CoAppCompanyPhone;
                txtCoEmail.Text = m_CreditApp.CoAppEmail;
            }

            lblVersion.Text = DalvoNo.Version.ToString();
        }

        /// <summary>
        /// Brings the window to the foreground, then processes pending messages. After that it
        /// validates every selectable child while m_bShown is still false, so each field handler
        /// calls its validator with required=false. Setting m_bShown last means required-field
        /// checks start with the user's own edits.
        /// </summary>
        private void CreditApplication_Shown(object sender, EventArgs e)
        {
            PInvoke.SetForegroundWindow(this.Handle);
            Application.DoEvents();
            ValidateChildren(ValidationConstraints.Selectable);
            m_bShown = true;
        }

        private void CreditApplication_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void lblRequired_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Next is enabled only while the terms box is checked, and is disabled again when the box
        /// is cleared.
        /// </summary>
        private void ChkTerms_Click(object sender, EventArgs e)
        {
            btnNext.Enabled = chkTerms.Checked;
        }

        /// <summary>
        /// Submit follows the signature box the same way Next follows the terms box.
        /// </summary>
        private void ChkSig_Click(object sender, EventArgs e)
        {
            btnSubmit.Enabled = chkSig.Checked;
        }

        /// <summary>
        /// Every field handler below uses the same test: a field counts as required only after
        /// Shown has finished and only when IsFieldRequired says so for that control.
        /// </summary>
        private void txtFirstName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtFirstName, lblFirstName, m_bShown && IsFieldRequired(txtFirstName));
        }

        private void txtMiddleInitial_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtMiddleInitial, lblMiddleInitial, m_bShown && IsFieldRequired(txtMiddleInitial));
        }

        private void txtLastName_Validated(object sender, EventArgs e)
        {
            ValidateNameField(txtLastName, lblLastName, m_bShown && IsFieldRequired(txtLastName));
        }

        private void txtDOB_Validated(object sender, EventArgs e)
        {
            ValidateDOBField(txtDOB, m_bShown && IsFieldRequired(txtDOB));
        }

        private void txtSSN_Validated(object sender, EventArgs e)
        {
            ValidateSSNField(txtSSN, m_bShown && IsFieldRequired(txtSSN));
        }

        private void txtAddress1_Validated(object sender, EventArgs e)
        {
            ValidateAddressField(txtAddress1, m_bShown && IsFieldRequired(txtAddress1));
        }

        /// <summary>
        /// The second address line has no format validator. It is checked only when required;
        /// otherwise nothing runs.
        /// </summary>
        private void txtAddress2_Validated(object sender, EventArgs e)
        {
            if (m_bShown && IsFieldRequired(txtAddress2))
            {
                ValidateReqField(txtAddress2);
            }
        }

        private void txtCity_Validated(object sender, EventArgs e)
        {
            ValidateCityField(txtCity, lblCity, m_bShown && IsFieldRequired(txtCity));
        }

        /// <summary>
        /// The state combo is checked only for being required. When the test fails, no validation
        /// runs at all.
        /// </summary>
        private void comboState_Validated(object sender, EventArgs e)
        {
            if (m_bShown && IsFieldRequired(comboState))
            {
                ValidateReqField(comboState, lblState);
            }
        }

        private void txtZip_Validated(object sender, EventArgs e)
        {
            ValidateZipField(txtZip, lblZip, m_bShown && IsFieldRequired(txtZip));
        }

        /// <summary>
        /// The panel that holds the dollar sign and cents labels is passed, in place of a single
        /// label.
        /// </summary>
        private void txtIncome_Validated(object sender, EventArgs e)
        {
            ValidateIncomeField(txtIncome, panelIncome, m_bShown && IsFieldRequired(txtIncome));
        }

        /// <summary>
        /// The photo ID number is checked only for being required, against its own label.
        /// </summary>
        private void txtDLNum_Validated(object sender, EventArgs e)
        {
            if (m_bShown && IsFieldRequired(txtDLNum))
            {
                ValidateReqField(txtDLNum, lblDLNum);
            }
        }

        private void comboDLState_Validated(object sender, EventArgs e)
        {
            if (m_bShown && IsFieldRequired(comboDLState))
            {
                ValidateReqField(comboDLState, lblDLState);
            }
        }

        /// <summary>
        /// The expiry date goes through its own validator, with the required flag computed as for
        /// the other fields.
        /// </summary>
        private void txtDLExp_Validated(object sender, EventArgs e)
        {
            ValidateDLExp(txtDLExp, lblDLExp, m_bShown && IsFieldRequired(txtDLExp));
        }

        /// <summary>
        /// The phone validators get no label, unlike the name, city, zip and email validators.
        /// </summary>
        private void txtPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtPhone, m_bShown && IsFieldRequired(txtPhone));
        }

        private void txtCompanyPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtCompanyPhone, m_bShown && IsFieldRequired(txtCompanyPhone));
        }

        private void txtMobilePhone_Validated(object sender, EventArgs e)
        {
            ValidatePhoneField(txtMobilePhone, m_bShown && IsFieldRequired(txtMobilePhone));
        }

        private void txtEmail_Validated(object sender, EventArgs e)
        {
            ValidateEmailField(txtEmail, lblEmail, m_bShown && IsFieldRequired(txtEmail));
        }

        /// <summary>
        /// The requested credit limit reuses the income validator, paired with its own
        /// dollar-and-cents panel.
        /// </summary>
        private void txtRequestedCreditLimit_Validated(object sender, EventArgs e)
        {
            ValidateIncomeField(txtRequestedCreditLimit, panelRequestedCreditLimit, m_bShown && IsFieldRequired(txtRequestedCreditLimit));
        }
    }
}
