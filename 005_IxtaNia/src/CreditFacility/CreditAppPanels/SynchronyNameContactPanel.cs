/*
 * Builds and runs a Windows Forms panel that gathers an applicant's or co-applicant's name, phone
 * numbers and email for a credit application. It reads starting values and label texts from a
 * CreditApplicationController, hides any sub-panel whose label text comes back empty, and
 * registers every input with a ControlValidationHandler. When the card reader supports
 * sensitive-data prompts, entering a phone or code box asks the consumer on the pin pad instead of
 * taking typed input. For applications that pass IsQuasadex, validation also requires a mobile
 * number verified with a random six-digit code sent by SMS and, with prompting, a confirmed email,
 * before values are written back to the controller.
 */
using ValviVel.CreditFacility;
using IxtaNia.com.talmetro.trans;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// One instance serves either the primary applicant or, when built with coApplicant true, the
    /// co-applicant; that flag switches every CreditAppFieldId the panel reads or writes to its CO_
    /// counterpart, except the mobile-verified field, which has only one id.
    /// </summary>
    class SynchronyNameContactPanel : UserControl, ICreditApplicationPanel
    {
        /// <summary>
        /// Sentinel kept in _generatedCode whenever no code is pending. It is one character long,
        /// so an empty code box does not match it, and PromptForMobileCode would get a length of 1
        /// rather than 0 from it.
        /// </summary>
        protected readonly string INVALID_CODE_ENTRY = "\0";
        /// <summary>
        /// Digit count passed to GenerateCode on every send; PromptForMobileCode takes its pin pad
        /// minimum and maximum from the generated code's length, so both follow this value.
        /// </summary>
        protected readonly int MOBILE_CODE_LENGTH = 6;

        /// <summary>
        /// Returned by ToString, so this is the caption the panel is listed under; InitializePanel
        /// prefixes it with "Co-Applicant " for the co-applicant instance.
        /// </summary>
        protected string panelName = "Name and Contact";

        // Since mobile phone is invalidated when changed, track the previous value
        protected string _previousMobilePhone;
        // Code generated to be sent out as mobile code
        protected string _generatedCode;

        /// <summary>
        /// Source of stored field values, label texts, required flags and the NextApplication and
        /// NextApplicationTier values behind the application-type checks.
        /// </summary>
        protected CreditApplicationController _creditAppController;
        /// <summary>
        /// Gives pin pad access; its SupportsSensitiveDataPrompts flag decides masking, whether
        /// entering a phone box starts a prompt, and whether email confirmation is required.
        /// </summary>
        protected CardReaderMgr _cardReaderMgr;
        /// <summary>
        /// Computed once in InitializePanel from the three group boxes and returned unchanged by
        /// HasVisibleFields.
        /// </summary>
        protected bool _hasVisibleFields;
        /// <summary>
        /// Controls whether failed checks put messages on the ErrorProvider; ValidatePanel stores
        /// its argument here, and ApplyCreditAppValues forces it true for one pass and then
        /// restores it.
        /// </summary>
        protected bool _setErrors = true;
        /// <summary>
        /// Chooses between the CO_ and the primary CreditAppFieldIds throughout, and adds the
        /// co-applicant prefixes to the panel name and control name.
        /// </summary>
        protected bool _coApplicant;

        //For prompting from a physical card reader
        protected static bool _dataPrompted;
        /// <summary>
        /// Set when the pin pad returned a verification code; txtMobileCode_Enter then asks before
        /// prompting the consumer again.
        /// </summary>
        protected bool _mobileCodeGathered;
        /// <summary>
        /// Set when the box already holds a number, either loaded from the controller or returned
        /// by the pin pad. The box's Enter handler then asks before prompting again, and any of the
        /// three gathered flags turns off tab stops on all three phone boxes.
        /// </summary>
        protected bool _mobilePhoneGathered;
        /// <summary>
        /// Same meaning as the mobile flag, for the home box; cleared only by ClearHomeData.
        /// </summary>
        protected bool _homePhoneGathered;
        /// <summary>
        /// Same meaning as the mobile flag, for the business box; cleared only by
        /// ClearBusinessData.
        /// </summary>
        protected bool _businessPhoneGathered;
        /// <summary>
        /// Written only by SetEmailConfirmationText; ValidateVerification requires it only when the
        /// card reader supports prompts.
        /// </summary>
        protected bool _emailConfirmed;
        /// <summary>
        /// Set by VerifyCode when the entered code equals _generatedCode, and cleared when
        /// txtMobilePhone_Leave accepts a changed number. SetValuesInContactGroup writes it to the
        /// controller as a bool.
        /// </summary>
        protected bool _mobileVerified;
        /// <summary>
        /// Set only after SendSmsMessage reports acceptance. VerifyCode refuses to compare codes
        /// until it is true, and SendMobileCode asks before resending while it is set.
        /// </summary>
        protected bool _codeSent;
        /// <summary>
        /// These three start from the card reader's flag in InitContactGroup. A prompt that fails
        /// with ERR_INVALID_PROMPT turns its flag off, after which entering that box no longer
        /// starts a prompt.
        /// </summary>
        protected bool _mobileSupportsUserPrompt;
        protected bool _homeSupportsUserPrompt;
        protected bool _businessSupportsUserPrompt;
        /// <summary>
        /// Makes SetPanelShown move focus only the first time the panel is shown;
        /// FocusNextRequiredControl also reads it to decide whether promptable fields may count as
        /// empty.
        /// </summary>
        private bool _focusInitialized;

        /// <summary>
        /// Created in InitializePanel around the errors provider. Each name and contact input is
        /// registered with it together with its controller field, and ValidatePanelGroups checks
        /// them all in one call.
        /// </summary>
        protected ControlValidationHandler _controlValidationHandler;
        /// <summary>
        /// Built at the end of InitContactGroup over the home and primary phone boxes with the
        /// single HomePhone prompt. InitContactGroup runs again on every SetPanelShown, so each run
        /// replaces this handler with a new one.
        /// </summary>
        protected SensitiveDataFieldHandler _homePhoneSensitiveDataFieldHandler;

        /// <summary>
        /// Filled only from the constructor path with the fields the controller marks required,
        /// keyed by the field object that GetField returns. Dictionary.Add throws on a repeated
        /// key, so each field may be added only once.
        /// </summary>
        private readonly Dictionary<CreditAppField, Control> _requiredFields;

        /// <summary>
        /// Holds the result of the first field pass in ValidatePanel.
        /// </summary>
        internal bool _nameValidate = false;
        /// <summary>
        /// False only when the field pass succeeded but the home, mobile and business boxes were
        /// all empty; otherwise true after each ValidatePanel call.
        /// </summary>
        internal bool _phoneValidate = false;

        #region Designer Fields
        /// <summary>
        /// Owns the ErrorProvider created in InitializeComponent, and is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.GroupBox grpName;
        protected System.Windows.Forms.Label lblFirstName;
        protected System.Windows.Forms.Label lblMiddleInitial;
        protected System.Windows.Forms.Label lblLastName;
        protected System.Windows.Forms.Label lblSuffix;
        protected System.Windows.Forms.GroupBox grpContact;
        protected System.Windows.Forms.Label lblEmail;
        internal TextBox txtEmail;
        /// <summary>
        /// Error icon provider for the whole panel; it is set to NeverBlink and uses this control
        /// as its container.
        /// </summary>
        protected System.Windows.Forms.ErrorProvider errors;
        protected System.Windows.Forms.Label lblPrimaryPhone;
        /// <summary>
        /// Every phone box uses the mask 000-000-0000 with ExcludePromptAndLiterals, so Text holds
        /// digits only; typing 555-123-4567 reads back as "5551234567", and that digit string is
        /// what gets stored and sent.
        /// </summary>
        protected MaskedTextBox txtPrimaryPhone;
        protected System.Windows.Forms.Label lblSecondaryPhone;
        protected MaskedTextBox txtSecondaryPhone;
        internal TextBox txtFirstName;
        protected TextBox txtSuffix;
        internal TextBox txtLastName;
        protected TextBox txtMiddleInitial;
        protected TableLayoutPanel panelContactTable;
        protected TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.Label lblSecondaryPhoneOwner;
        /// <summary>
        /// A DropDownList offering "Applicant" and "Other"; InitContactGroup picks the first item
        /// when the owner panel is visible and nothing is selected.
        /// </summary>
        protected ComboBox listAltPhoneOwner;
        protected System.Windows.Forms.Label lblHomePhone;
        protected MaskedTextBox txtHomePhone;
        protected System.Windows.Forms.Label lblBusinessPhone;
        protected System.Windows.Forms.Label lblMobilePhone;
        protected MaskedTextBox txtBusinessPhone;
        protected MaskedTextBox txtMobilePhone;
        protected FlowLayoutPanel panelFirst;
        protected FlowLayoutPanel panelMiddle;
        protected FlowLayoutPanel panelLast;
        protected FlowLayoutPanel flowLayoutPanelName;
        protected FlowLayoutPanel panelSuffix;
        protected FlowLayoutPanel panelPhoneContact;
        protected FlowLayoutPanel panelPrimaryPhone;
        protected FlowLayoutPanel panelSecondaryPhone;
        protected FlowLayoutPanel panelHomePhone;
        protected FlowLayoutPanel panelCellPhone;
        protected FlowLayoutPanel panelBusinessPhone;
        protected FlowLayoutPanel panelSecondaryOwner;
        protected FlowLayoutPanel panelMiscContact;
        protected FlowLayoutPanel panelEmail;
        protected FlowLayoutPanel panelMobileCode;
        protected System.Windows.Forms.Label lblVerificationCode;
        /// <summary>
        /// Starts disabled; EnableCodeEntry turns it and btnVerify on only after SendSmsMessage
        /// reports the code as accepted.
        /// </summary>
        protected TextBox txtMobileCode;
        protected System.Windows.Forms.Button btnVerify;
        protected System.Windows.Forms.Label lblVerify;
        protected System.Windows.Forms.Button btnSendPin;
        protected System.Windows.Forms.Button btnClear;
        /// <summary>
        /// Starts hidden; SetEmailConfirmationText shows it only for the True state.
        /// </summary>
        protected System.Windows.Forms.Label lblEmailConfirmation;
        protected FlowLayoutPanel flowMobileVerification;
        /// <summary>
        /// Starts hidden in the designer; _hasVisibleFields counts it alongside the name and
        /// contact groups.
        /// </summary>
        protected GroupBox grpMobileVerification;
        protected TableLayoutPanel tableMobileVerification;
        protected FlowLayoutPanel flowVerification;
        #endregion Designer Fields

        #region Overrides
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the ErrorProvider, so it is disposed with the panel; base.Dispose
            // then releases the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        protected void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grpName = new System.Windows.Forms.GroupBox();
            this.flowLayoutPanelName = new System.Windows.Forms.FlowLayoutPanel();
            this.panelFirst = new System.Windows.Forms.FlowLayoutPanel();
            this.lblFirstName = new System.Windows.Forms.Label();
            this.txtFirstName = new System.Windows.Forms.TextBox();
            this.panelMiddle = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMiddleInitial = new System.Windows.Forms.Label();
            this.txtMiddleInitial = new System.Windows.Forms.TextBox();
            this.panelLast = new System.Windows.Forms.FlowLayoutPanel();
            this.lblLastName = new System.Windows.Forms.Label();
            this.txtLastName = new System.Windows.Forms.TextBox();
            this.panelSuffix = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSuffix = new System.Windows.Forms.Label();
            this.txtSuffix = new System.Windows.Forms.TextBox();
            this.grpContact = new System.Windows.Forms.GroupBox();
            this.panelContactTable = new System.Windows.Forms.TableLayoutPanel();
            this.panelMiscContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelSecondaryOwner = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhoneOwner = new System.Windows.Forms.Label();
            this.listAltPhoneOwner = new System.Windows.Forms.ComboBox();
            this.panelEmail = new System.Windows.Forms.FlowLayoutPanel();
            this.lblEmail = new System.Windows.Forms.Label();
            this.txtEmail = new System.Windows.Forms.TextBox();
            this.lblEmailConfirmation = new System.Windows.Forms.Label();
            this.panelPhoneContact = new System.Windows.Forms.FlowLayoutPanel();
            this.panelPrimaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblPrimaryPhone = new System.Windows.Forms.Label();
            this.txtPrimaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelSecondaryPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblSecondaryPhone = new System.Windows.Forms.Label();
            this.txtSecondaryPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelHomePhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblHomePhone = new System.Windows.Forms.Label();
            this.txtHomePhone = new System.Windows.Forms.MaskedTextBox();
            this.panelCellPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.panelBusinessPhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblBusinessPhone = new System.Windows.Forms.Label();
            this.txtBusinessPhone = new System.Windows.Forms.MaskedTextBox();
            this.panelMobileCode = new System.Windows.Forms.FlowLayoutPanel();
            this.lblVerificationCode = new System.Windows.Forms.Label();
            this.txtMobileCode = new System.Windows.Forms.TextBox();
            this.btnVerify = new System.Windows.Forms.Button();
            this.lblVerify = new System.Windows.Forms.Label();
            this.btnSendPin = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.grpMobileVerification = new System.Windows.Forms.GroupBox();
            this.tableMobileVerification = new System.Windows.Forms.TableLayoutPanel();
            this.flowVerification = new System.Windows.Forms.FlowLayoutPanel();
            this.flowMobileVerification = new System.Windows.Forms.FlowLayoutPanel();
            this.grpName.SuspendLayout();
            this.flowLayoutPanelName.SuspendLayout();
            this.panelFirst.SuspendLayout();
            this.panelMiddle.SuspendLayout();
            this.panelLast.SuspendLayout();
            this.panelSuffix.SuspendLayout();
            this.grpContact.SuspendLayout();
            this.panelContactTable.SuspendLayout();
            this.panelMiscContact.SuspendLayout();
            this.panelSecondaryOwner.SuspendLayout();
            this.panelEmail.SuspendLayout();
            this.panelPhoneContact.SuspendLayout();
            this.panelPrimaryPhone.SuspendLayout();
            this.panelSecondaryPhone.SuspendLayout();
            this.panelHomePhone.SuspendLayout();
            this.panelCellPhone.SuspendLayout();
            this.panelBusinessPhone.SuspendLayout();
            this.panelMobileCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.grpMobileVerification.SuspendLayout();
            this.tableMobileVerification.SuspendLayout();
            this.flowVerification.SuspendLayout();
            this.flowMobileVerification.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpName
            // 
            this.grpName.AutoSize = true;
            this.grpName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpName.BackColor = System.Drawing.Color.Transparent;
            this.grpName.Controls.Add(this.flowLayoutPanelName);
            this.grpName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpName.Location = new System.Drawing.Point(4, 4);
            this.grpName.Margin = new System.Windows.Forms.Padding(4);
            this.grpName.Name = "grpName";
            this.grpName.Padding = new System.Windows.Forms.Padding(4);
            this.grpName.Size = new System.Drawing.Size(897, 78);
            this.grpName.TabIndex = 1;
            this.grpName.TabStop = false;
            this.grpName.Text = "Name";
            // 
            // flowLayoutPanelName
            // 
            this.flowLayoutPanelName.AutoSize = true;
            this.flowLayoutPanelName.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowLayoutPanelName.Controls.Add(this.panelFirst);
            this.flowLayoutPanelName.Controls.Add(this.panelMiddle);
            this.flowLayoutPanelName.Controls.Add(this.panelLast);
            this.flowLayoutPanelName.Controls.Add(this.panelSuffix);
            this.flowLayoutPanelName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowLayoutPanelName.Location = new System.Drawing.Point(4, 19);
            this.flowLayoutPanelName.Margin = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelName.Name = "flowLayoutPanelName";
            this.flowLayoutPanelName.Padding = new System.Windows.Forms.Padding(4);
            this.flowLayoutPanelName.Size = new System.Drawing.Size(889, 55);
            this.flowLayoutPanelName.TabIndex = 8;
            // 
            // panelFirst
            // 
            this.panelFirst.AutoSize = true;
            this.panelFirst.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelFirst.Controls.Add(this.lblFirstName);
            this.panelFirst.Controls.Add(this.txtFirstName);
            this.panelFirst.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelFirst.Location = new System.Drawing.Point(4, 4);
            this.panelFirst.Margin = new System.Windows.Forms.Padding(0);
            this.panelFirst.Name = "panelFirst";
            this.panelFirst.Size = new System.Drawing.Size(177, 47);
            this.panelFirst.TabIndex = 5;
            // 
            // lblFirstName
            // 
            this.lblFirstName.AutoSize = true;
            this.lblFirstName.Location = new System.Drawing.Point(4, 0);
            this.lblFirstName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblFirstName.Name = "lblFirstName";
            this.lblFirstName.Size = new System.Drawing.Size(35, 17);
            this.lblFirstName.TabIndex = 0;
            this.lblFirstName.Text = "First";
            // 
            // txtFirstName
            // 
            this.txtFirstName.Location = new System.Drawing.Point(4, 21);
            this.txtFirstName.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtFirstName.MaxLength = 64;
            this.txtFirstName.Name = "txtFirstName";
            this.txtFirstName.Size = new System.Drawing.Size(153, 22);
            this.txtFirstName.TabIndex = 0;
            // 
            // panelMiddle
            // 
            this.panelMiddle.AutoSize = true;
            this.panelMiddle.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiddle.Controls.Add(this.lblMiddleInitial);
            this.panelMiddle.Controls.Add(this.txtMiddleInitial);
            this.panelMiddle.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMiddle.Location = new System.Drawing.Point(181, 4);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.panelMiddle.Name = "panelMiddle";
            this.panelMiddle.Size = new System.Drawing.Size(56, 47);
            this.panelMiddle.TabIndex = 6;
            // 
            // lblMiddleInitial
            // 
            this.lblMiddleInitial.AutoSize = true;
            this.lblMiddleInitial.Location = new System.Drawing.Point(4, 0);
            this.lblMiddleInitial.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMiddleInitial.Name = "lblMiddleInitial";
            this.lblMiddleInitial.Size = new System.Drawing.Size(30, 17);
            this.lblMiddleInitial.TabIndex = 2;
            this.lblMiddleInitial.Text = "M.I.";
            // 
            // txtMiddleInitial
            // 
            this.txtMiddleInitial.Location = new System.Drawing.Point(4, 21);
            this.txtMiddleInitial.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtMiddleInitial.MaxLength = 1;
            this.txtMiddleInitial.Name = "txtMiddleInitial";
            this.txtMiddleInitial.Size = new System.Drawing.Size(32, 22);
            this.txtMiddleInitial.TabIndex = 0;
            // 
            // panelLast
            // 
            this.panelLast.AutoSize = true;
            this.panelLast.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelLast.Controls.Add(this.lblLastName);
            this.panelLast.Controls.Add(this.txtLastName);
            this.panelLast.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelLast.Location = new System.Drawing.Point(237, 4);
            this.panelLast.Margin = new System.Windows.Forms.Padding(0);
            this.panelLast.Name = "panelLast";
            this.panelLast.Size = new System.Drawing.Size(177, 47);
            this.panelLast.TabIndex = 7;
            // 
            // lblLastName
            // 
            this.lblLastName.AutoSize = true;
            this.lblLastName.Location = new System.Drawing.Point(4, 0);
            this.lblLastName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLastName.Name = "lblLastName";
            this.lblLastName.Size = new System.Drawing.Size(35, 17);
            this.lblLastName.TabIndex = 4;
            this.lblLastName.Text = "Last";
            // 
            // txtLastName
            // 
            this.txtLastName.Location = new System.Drawing.Point(4, 21);
            this.txtLastName.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtLastName.MaxLength = 64;
            this.txtLastName.Name = "txtLastName";
            this.txtLastName.Size = new System.Drawing.Size(153, 22);
            this.txtLastName.TabIndex = 0;
            // 
            // panelSuffix
            // 
            this.panelSuffix.AutoSize = true;
            this.panelSuffix.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSuffix.Controls.Add(this.lblSuffix);
            this.panelSuffix.Controls.Add(this.txtSuffix);
            this.panelSuffix.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSuffix.Location = new System.Drawing.Point(414, 4);
            this.panelSuffix.Margin = new System.Windows.Forms.Padding(0);
            this.panelSuffix.Name = "panelSuffix";
            this.panelSuffix.Size = new System.Drawing.Size(135, 47);
            this.panelSuffix.TabIndex = 9;
            // 
            // lblSuffix
            // 
            this.lblSuffix.AutoSize = true;
            this.lblSuffix.Location = new System.Drawing.Point(4, 0);
            this.lblSuffix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSuffix.Name = "lblSuffix";
            this.lblSuffix.Size = new System.Drawing.Size(42, 17);
            this.lblSuffix.TabIndex = 6;
            this.lblSuffix.Text = "Suffix";
            // 
            // txtSuffix
            // 
            this.txtSuffix.Location = new System.Drawing.Point(4, 21);
            this.txtSuffix.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtSuffix.Name = "txtSuffix";
            this.txtSuffix.Size = new System.Drawing.Size(111, 22);
            this.txtSuffix.TabIndex = 0;
            // 
            // grpContact
            // 
            this.grpContact.AutoSize = true;
            this.grpContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpContact.Controls.Add(this.panelContactTable);
            this.grpContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpContact.Location = new System.Drawing.Point(4, 90);
            this.grpContact.Margin = new System.Windows.Forms.Padding(4);
            this.grpContact.Name = "grpContact";
            this.grpContact.Padding = new System.Windows.Forms.Padding(4);
            this.grpContact.Size = new System.Drawing.Size(897, 135);
            this.grpContact.TabIndex = 2;
            this.grpContact.TabStop = false;
            this.grpContact.Text = "Contact";
            // 
            // panelContactTable
            // 
            this.panelContactTable.AutoSize = true;
            this.panelContactTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelContactTable.ColumnCount = 1;
            this.panelContactTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.panelContactTable.Controls.Add(this.panelMiscContact, 0, 2);
            this.panelContactTable.Controls.Add(this.panelPhoneContact, 0, 0);
            this.panelContactTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelContactTable.Location = new System.Drawing.Point(4, 19);
            this.panelContactTable.Margin = new System.Windows.Forms.Padding(0);
            this.panelContactTable.Name = "panelContactTable";
            this.panelContactTable.RowCount = 3;
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.panelContactTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.panelContactTable.Size = new System.Drawing.Size(889, 112);
            this.panelContactTable.TabIndex = 0;
            // 
            // panelMiscContact
            // 
            this.panelMiscContact.AutoSize = true;
            this.panelMiscContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMiscContact.Controls.Add(this.panelSecondaryOwner);
            this.panelMiscContact.Controls.Add(this.panelEmail);
            this.panelMiscContact.Controls.Add(this.lblEmailConfirmation);
            this.panelMiscContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelMiscContact.Location = new System.Drawing.Point(4, 59);
            this.panelMiscContact.Margin = new System.Windows.Forms.Padding(4);
            this.panelMiscContact.Name = "panelMiscContact";
            this.panelMiscContact.Size = new System.Drawing.Size(881, 49);
            this.panelMiscContact.TabIndex = 6;
            // 
            // panelSecondaryOwner
            // 
            this.panelSecondaryOwner.AutoSize = true;
            this.panelSecondaryOwner.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryOwner.Controls.Add(this.lblSecondaryPhoneOwner);
            this.panelSecondaryOwner.Controls.Add(this.listAltPhoneOwner);
            this.panelSecondaryOwner.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryOwner.Location = new System.Drawing.Point(0, 0);
            this.panelSecondaryOwner.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryOwner.Name = "panelSecondaryOwner";
            this.panelSecondaryOwner.Size = new System.Drawing.Size(184, 49);
            this.panelSecondaryOwner.TabIndex = 7;
            // 
            // lblSecondaryPhoneOwner
            // 
            this.lblSecondaryPhoneOwner.AutoSize = true;
            this.lblSecondaryPhoneOwner.Location = new System.Drawing.Point(4, 0);
            this.lblSecondaryPhoneOwner.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecondaryPhoneOwner.Name = "lblSecondaryPhoneOwner";
            this.lblSecondaryPhoneOwner.Size = new System.Drawing.Size(166, 17);
            this.lblSecondaryPhoneOwner.TabIndex = 7;
            this.lblSecondaryPhoneOwner.Text = "Secondary Phone Owner";
            // 
            // listAltPhoneOwner
            // 
            this.listAltPhoneOwner.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listAltPhoneOwner.FormattingEnabled = true;
            this.listAltPhoneOwner.Items.AddRange(new object[] {
            "Applicant",
            "Other"});
            this.listAltPhoneOwner.Location = new System.Drawing.Point(4, 21);
            this.listAltPhoneOwner.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.listAltPhoneOwner.Name = "listAltPhoneOwner";
            this.listAltPhoneOwner.Size = new System.Drawing.Size(160, 24);
            this.listAltPhoneOwner.TabIndex = 0;
            // 
            // panelEmail
            // 
            this.panelEmail.AutoSize = true;
            this.panelEmail.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelEmail.Controls.Add(this.lblEmail);
            this.panelEmail.Controls.Add(this.txtEmail);
            this.panelEmail.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelEmail.Location = new System.Drawing.Point(184, 0);
            this.panelEmail.Margin = new System.Windows.Forms.Padding(0);
            this.panelEmail.Name = "panelEmail";
            this.panelEmail.Size = new System.Drawing.Size(381, 47);
            this.panelEmail.TabIndex = 7;
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(4, 0);
            this.lblEmail.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblEmail.Name = "lblEmail";
            this.lblEmail.Size = new System.Drawing.Size(42, 17);
            this.lblEmail.TabIndex = 7;
            this.lblEmail.Text = "Email";
            // 
            // txtEmail
            // 
            this.txtEmail.Location = new System.Drawing.Point(4, 21);
            this.txtEmail.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtEmail.MaxLength = 64;
            this.txtEmail.Name = "txtEmail";
            this.txtEmail.Size = new System.Drawing.Size(357, 22);
            this.txtEmail.TabIndex = 0;
            this.txtEmail.Leave += new System.EventHandler(this.txtEmail_Leave);
            // 
            // lblEmailConfirmation
            // 
            this.lblEmailConfirmation.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.lblEmailConfirmation.AutoSize = true;
            this.lblEmailConfirmation.ForeColor = System.Drawing.SystemColors.GrayText;
            this.lblEmailConfirmation.Location = new System.Drawing.Point(565, 28);
            this.lblEmailConfirmation.Margin = new System.Windows.Forms.Padding(0, 6, 4, 4);
            this.lblEmailConfirmation.Name = "lblEmailConfirmation";
            this.lblEmailConfirmation.Size = new System.Drawing.Size(312, 17);
            this.lblEmailConfirmation.TabIndex = 16;
            this.lblEmailConfirmation.Text = "Please ask the consumer for their email address";
            this.lblEmailConfirmation.Visible = false;
            // 
            // panelPhoneContact
            // 
            this.panelPhoneContact.AutoSize = true;
            this.panelPhoneContact.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPhoneContact.Controls.Add(this.panelPrimaryPhone);
            this.panelPhoneContact.Controls.Add(this.panelSecondaryPhone);
            this.panelPhoneContact.Controls.Add(this.panelHomePhone);
            this.panelPhoneContact.Controls.Add(this.panelCellPhone);
            this.panelPhoneContact.Controls.Add(this.panelBusinessPhone);
            this.panelPhoneContact.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPhoneContact.Location = new System.Drawing.Point(4, 4);
            this.panelPhoneContact.Margin = new System.Windows.Forms.Padding(4);
            this.panelPhoneContact.Name = "panelPhoneContact";
            this.panelPhoneContact.Size = new System.Drawing.Size(881, 47);
            this.panelPhoneContact.TabIndex = 5;
            // 
            // panelPrimaryPhone
            // 
            this.panelPrimaryPhone.AutoSize = true;
            this.panelPrimaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelPrimaryPhone.Controls.Add(this.lblPrimaryPhone);
            this.panelPrimaryPhone.Controls.Add(this.txtPrimaryPhone);
            this.panelPrimaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelPrimaryPhone.Location = new System.Drawing.Point(0, 0);
            this.panelPrimaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelPrimaryPhone.Name = "panelPrimaryPhone";
            this.panelPrimaryPhone.Size = new System.Drawing.Size(124, 47);
            this.panelPrimaryPhone.TabIndex = 6;
            // 
            // lblPrimaryPhone
            // 
            this.lblPrimaryPhone.AutoSize = true;
            this.lblPrimaryPhone.Location = new System.Drawing.Point(4, 0);
            this.lblPrimaryPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPrimaryPhone.Name = "lblPrimaryPhone";
            this.lblPrimaryPhone.Size = new System.Drawing.Size(101, 17);
            this.lblPrimaryPhone.TabIndex = 3;
            this.lblPrimaryPhone.Text = "Primary Phone";
            // 
            // txtPrimaryPhone
            // 
            this.txtPrimaryPhone.AccessibleName = "Home Phone";
            this.txtPrimaryPhone.Location = new System.Drawing.Point(4, 21);
            this.txtPrimaryPhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtPrimaryPhone.Mask = "000-000-0000";
            this.txtPrimaryPhone.Name = "txtPrimaryPhone";
            this.txtPrimaryPhone.Size = new System.Drawing.Size(100, 22);
            this.txtPrimaryPhone.TabIndex = 0;
            this.txtPrimaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelSecondaryPhone
            // 
            this.panelSecondaryPhone.AutoSize = true;
            this.panelSecondaryPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelSecondaryPhone.Controls.Add(this.lblSecondaryPhone);
            this.panelSecondaryPhone.Controls.Add(this.txtSecondaryPhone);
            this.panelSecondaryPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelSecondaryPhone.Location = new System.Drawing.Point(124, 0);
            this.panelSecondaryPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelSecondaryPhone.Name = "panelSecondaryPhone";
            this.panelSecondaryPhone.Size = new System.Drawing.Size(129, 47);
            this.panelSecondaryPhone.TabIndex = 6;
            // 
            // lblSecondaryPhone
            // 
            this.lblSecondaryPhone.AutoSize = true;
            this.lblSecondaryPhone.Location = new System.Drawing.Point(4, 0);
            this.lblSecondaryPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSecondaryPhone.Name = "lblSecondaryPhone";
            this.lblSecondaryPhone.Size = new System.Drawing.Size(121, 17);
            this.lblSecondaryPhone.TabIndex = 3;
            this.lblSecondaryPhone.Text = "Secondary Phone";
            // 
            // txtSecondaryPhone
            // 
            this.txtSecondaryPhone.Location = new System.Drawing.Point(4, 21);
            this.txtSecondaryPhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtSecondaryPhone.Mask = "000-000-0000";
            this.txtSecondaryPhone.Name = "txtSecondaryPhone";
            this.txtSecondaryPhone.Size = new System.Drawing.Size(100, 22);
            this.txtSecondaryPhone.TabIndex = 0;
            this.txtSecondaryPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // panelHomePhone
            // 
            this.panelHomePhone.AutoSize = true;
            this.panelHomePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelHomePhone.Controls.Add(this.lblHomePhone);
            this.panelHomePhone.Controls.Add(this.txtHomePhone);
            this.panelHomePhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelHomePhone.Location = new System.Drawing.Point(253, 0);
            this.panelHomePhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelHomePhone.Name = "panelHomePhone";
            this.panelHomePhone.Size = new System.Drawing.Size(124, 47);
            this.panelHomePhone.TabIndex = 6;
            // 
            // lblHomePhone
            // 
            this.lblHomePhone.AutoSize = true;
            this.lblHomePhone.Location = new System.Drawing.Point(4, 0);
            this.lblHomePhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHomePhone.Name = "lblHomePhone";
            this.lblHomePhone.Size = new System.Drawing.Size(90, 17);
            this.lblHomePhone.TabIndex = 1;
            this.lblHomePhone.Text = "Home Phone";
            // 
            // txtHomePhone
            // 
            this.txtHomePhone.AccessibleName = "Home Phone";
            this.txtHomePhone.Location = new System.Drawing.Point(4, 21);
            this.txtHomePhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtHomePhone.Mask = "000-000-0000";
            this.txtHomePhone.Name = "txtHomePhone";
            this.txtHomePhone.Size = new System.Drawing.Size(100, 22);
            this.txtHomePhone.TabIndex = 0;
            this.txtHomePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtHomePhone.Enter += new System.EventHandler(this.txtHomePhone_Enter);
            // 
            // panelCellPhone
            // 
            this.panelCellPhone.AutoSize = true;
            this.panelCellPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelCellPhone.Controls.Add(this.lblMobilePhone);
            this.panelCellPhone.Controls.Add(this.txtMobilePhone);
            this.panelCellPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelCellPhone.Location = new System.Drawing.Point(377, 0);
            this.panelCellPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelCellPhone.Name = "panelCellPhone";
            this.panelCellPhone.Size = new System.Drawing.Size(124, 47);
            this.panelCellPhone.TabIndex = 6;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(4, 0);
            this.lblMobilePhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(94, 17);
            this.lblMobilePhone.TabIndex = 5;
            this.lblMobilePhone.Text = "Mobile Phone";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(4, 21);
            this.txtMobilePhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(100, 22);
            this.txtMobilePhone.TabIndex = 0;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtMobilePhone.Enter += new System.EventHandler(this.txtMobilePhone_Enter);
            this.txtMobilePhone.Leave += new System.EventHandler(this.txtMobilePhone_Leave);
            // 
            // panelBusinessPhone
            // 
            this.panelBusinessPhone.AutoSize = true;
            this.panelBusinessPhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelBusinessPhone.Controls.Add(this.lblBusinessPhone);
            this.panelBusinessPhone.Controls.Add(this.txtBusinessPhone);
            this.panelBusinessPhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelBusinessPhone.Location = new System.Drawing.Point(501, 0);
            this.panelBusinessPhone.Margin = new System.Windows.Forms.Padding(0);
            this.panelBusinessPhone.Name = "panelBusinessPhone";
            this.panelBusinessPhone.Size = new System.Drawing.Size(124, 47);
            this.panelBusinessPhone.TabIndex = 6;
            // 
            // lblBusinessPhone
            // 
            this.lblBusinessPhone.AutoSize = true;
            this.lblBusinessPhone.Location = new System.Drawing.Point(4, 0);
            this.lblBusinessPhone.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblBusinessPhone.Name = "lblBusinessPhone";
            this.lblBusinessPhone.Size = new System.Drawing.Size(110, 17);
            this.lblBusinessPhone.TabIndex = 6;
            this.lblBusinessPhone.Text = "Business Phone";
            // 
            // txtBusinessPhone
            // 
            this.txtBusinessPhone.Location = new System.Drawing.Point(4, 21);
            this.txtBusinessPhone.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtBusinessPhone.Mask = "000-000-0000";
            this.txtBusinessPhone.Name = "txtBusinessPhone";
            this.txtBusinessPhone.Size = new System.Drawing.Size(100, 22);
            this.txtBusinessPhone.TabIndex = 0;
            this.txtBusinessPhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            this.txtBusinessPhone.Enter += new System.EventHandler(this.txtBusinessPhone_Enter);
            // 
            // panelMobileCode
            // 
            this.panelMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.panelMobileCode.AutoSize = true;
            this.panelMobileCode.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMobileCode.Controls.Add(this.lblVerificationCode);
            this.panelMobileCode.Controls.Add(this.txtMobileCode);
            this.panelMobileCode.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMobileCode.Location = new System.Drawing.Point(0, 0);
            this.panelMobileCode.Margin = new System.Windows.Forms.Padding(0);
            this.panelMobileCode.Name = "panelMobileCode";
            this.panelMobileCode.Size = new System.Drawing.Size(172, 47);
            this.panelMobileCode.TabIndex = 1;
            // 
            // lblVerificationCode
            // 
            this.lblVerificationCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerificationCode.AutoSize = true;
            this.lblVerificationCode.Location = new System.Drawing.Point(4, 0);
            this.lblVerificationCode.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblVerificationCode.Name = "lblVerificationCode";
            this.lblVerificationCode.Size = new System.Drawing.Size(164, 17);
            this.lblVerificationCode.TabIndex = 10;
            this.lblVerificationCode.Text = "Mobile Verification Code:";
            // 
            // txtMobileCode
            // 
            this.txtMobileCode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.txtMobileCode.Enabled = false;
            this.txtMobileCode.Location = new System.Drawing.Point(4, 21);
            this.txtMobileCode.Margin = new System.Windows.Forms.Padding(4, 4, 20, 4);
            this.txtMobileCode.Name = "txtMobileCode";
            this.txtMobileCode.Size = new System.Drawing.Size(100, 22);
            this.txtMobileCode.TabIndex = 11;
            this.txtMobileCode.Enter += new System.EventHandler(this.txtMobileCode_Enter);
            // 
            // btnVerify
            // 
            this.btnVerify.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnVerify.Enabled = false;
            this.btnVerify.Location = new System.Drawing.Point(4, 4);
            this.btnVerify.Margin = new System.Windows.Forms.Padding(4);
            this.btnVerify.Name = "btnVerify";
            this.btnVerify.Size = new System.Drawing.Size(95, 28);
            this.btnVerify.TabIndex = 12;
            this.btnVerify.Text = "Verify";
            this.btnVerify.UseVisualStyleBackColor = true;
            this.btnVerify.Click += new System.EventHandler(this.btnVerify_Click);
            // 
            // lblVerify
            // 
            this.lblVerify.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVerify.AutoSize = true;
            this.lblVerify.Location = new System.Drawing.Point(107, 15);
            this.lblVerify.Margin = new System.Windows.Forms.Padding(4, 12, 33, 0);
            this.lblVerify.Name = "lblVerify";
            this.lblVerify.Size = new System.Drawing.Size(82, 17);
            this.lblVerify.TabIndex = 10;
            this.lblVerify.Text = "Not Verified";
            // 
            // btnSendPin
            // 
            this.btnSendPin.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnSendPin.Location = new System.Drawing.Point(176, 15);
            this.btnSendPin.Margin = new System.Windows.Forms.Padding(4);
            this.btnSendPin.Name = "btnSendPin";
            this.btnSendPin.Size = new System.Drawing.Size(100, 28);
            this.btnSendPin.TabIndex = 12;
            this.btnSendPin.Text = "Send Code";
            this.btnSendPin.UseVisualStyleBackColor = true;
            this.btnSendPin.Click += new System.EventHandler(this.btnSendPin_Click);
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btnClear.Location = new System.Drawing.Point(284, 15);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 28);
            this.btnClear.TabIndex = 15;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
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
            this.tableLayoutPanel2.BackColor = System.Drawing.Color.Transparent;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.Controls.Add(this.grpMobileVerification, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.grpContact, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.grpName, 0, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel2.MinimumSize = new System.Drawing.Size(751, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(905, 359);
            this.tableLayoutPanel2.TabIndex = 4;
            // 
            // grpMobileVerification
            // 
            this.grpMobileVerification.AutoSize = true;
            this.grpMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.grpMobileVerification.Controls.Add(this.tableMobileVerification);
            this.grpMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpMobileVerification.Location = new System.Drawing.Point(4, 233);
            this.grpMobileVerification.Margin = new System.Windows.Forms.Padding(4);
            this.grpMobileVerification.Name = "grpMobileVerification";
            this.grpMobileVerification.Padding = new System.Windows.Forms.Padding(4);
            this.grpMobileVerification.Size = new System.Drawing.Size(897, 122);
            this.grpMobileVerification.TabIndex = 5;
            this.grpMobileVerification.TabStop = false;
            this.grpMobileVerification.Text = "Mobile Verification";
            this.grpMobileVerification.Visible = false;
            // 
            // tableMobileVerification
            // 
            this.tableMobileVerification.AutoSize = true;
            this.tableMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMobileVerification.ColumnCount = 1;
            this.tableMobileVerification.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMobileVerification.Controls.Add(this.flowVerification, 0, 1);
            this.tableMobileVerification.Controls.Add(this.flowMobileVerification, 0, 0);
            this.tableMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableMobileVerification.Location = new System.Drawing.Point(4, 19);
            this.tableMobileVerification.Margin = new System.Windows.Forms.Padding(4);
            this.tableMobileVerification.Name = "tableMobileVerification";
            this.tableMobileVerification.RowCount = 2;
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMobileVerification.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMobileVerification.Size = new System.Drawing.Size(889, 99);
            this.tableMobileVerification.TabIndex = 0;
            // 
            // flowVerification
            // 
            this.flowVerification.AutoSize = true;
            this.flowVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowVerification.Controls.Add(this.btnVerify);
            this.flowVerification.Controls.Add(this.lblVerify);
            this.flowVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowVerification.Location = new System.Drawing.Point(4, 59);
            this.flowVerification.Margin = new System.Windows.Forms.Padding(4);
            this.flowVerification.Name = "flowVerification";
            this.flowVerification.Size = new System.Drawing.Size(881, 36);
            this.flowVerification.TabIndex = 7;
            // 
            // flowMobileVerification
            // 
            this.flowMobileVerification.AutoSize = true;
            this.flowMobileVerification.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.flowMobileVerification.Controls.Add(this.panelMobileCode);
            this.flowMobileVerification.Controls.Add(this.btnSendPin);
            this.flowMobileVerification.Controls.Add(this.btnClear);
            this.flowMobileVerification.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flowMobileVerification.Location = new System.Drawing.Point(4, 4);
            this.flowMobileVerification.Margin = new System.Windows.Forms.Padding(4);
            this.flowMobileVerification.Name = "flowMobileVerification";
            this.flowMobileVerification.Size = new System.Drawing.Size(881, 47);
            this.flowMobileVerification.TabIndex = 6;
            // 
            // SynchronyNameContactPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel2);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "SynchronyNameContactPanel";
            this.Size = new System.Drawing.Size(905, 359);
            this.grpName.ResumeLayout(false);
            this.grpName.PerformLayout();
            this.flowLayoutPanelName.ResumeLayout(false);
            this.flowLayoutPanelName.PerformLayout();
            this.panelFirst.ResumeLayout(false);
            this.panelFirst.PerformLayout();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            this.panelLast.ResumeLayout(false);
            this.panelLast.PerformLayout();
            this.panelSuffix.ResumeLayout(false);
            this.panelSuffix.PerformLayout();
            this.grpContact.ResumeLayout(false);
            this.grpContact.PerformLayout();
            this.panelContactTable.ResumeLayout(false);
            this.panelContactTable.PerformLayout();
            this.panelMiscContact.ResumeLayout(false);
            this.panelMiscContact.PerformLayout();
            this.panelSecondaryOwner.ResumeLayout(false);
            this.panelSecondaryOwner.PerformLayout();
            this.panelEmail.ResumeLayout(false);
            this.panelEmail.PerformLayout();
            this.panelPhoneContact.ResumeLayout(false);
            this.panelPhoneContact.PerformLayout();
            this.panelPrimaryPhone.ResumeLayout(false);
            this.panelPrimaryPhone.PerformLayout();
            this.panelSecondaryPhone.ResumeLayout(false);
            this.panelSecondaryPhone.PerformLayout();
            this.panelHomePhone.ResumeLayout(false);
            this.panelHomePhone.PerformLayout();
            this.panelCellPhone.ResumeLayout(false);
            this.panelCellPhone.PerformLayout();
            this.panelBusinessPhone.ResumeLayout(false);
            this.panelBusinessPhone.PerformLayout();
            this.panelMobileCode.ResumeLayout(false);
            this.panelMobileCode.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.grpMobileVerification.ResumeLayout(false);
            this.grpMobileVerification.PerformLayout();
            this.tableMobileVerification.ResumeLayout(false);
            this.tableMobileVerification.PerformLayout();
            this.flowVerification.ResumeLayout(false);
            this.flowVerification.PerformLayout();
            this.flowMobileVerification.ResumeLayout(false);
            this.flowMobileVerification.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion Overrides

        /// <summary>
        /// Fields are assigned and _requiredFields is created before InitializeComponent and
        /// InitializePanel, because InitializePanel reads the controller, card reader and
        /// co-applicant flag and adds to _requiredFields.
        /// </summary>
        public SynchronyNameContactPanel(CreditApplicationController creditAppController, CardReaderMgr cardReaderMgr, bool coApplicant)
        {
            _creditAppController = creditAppController;
            _cardReaderMgr = cardReaderMgr;
            _coApplicant = coApplicant;

            _requiredFields = new Dictionary<CreditAppField, Control>();

            InitializeComponent();
            InitializePanel();

            if (coApplicant)
            {
                // Renamed only after initialisation; the co-applicant caption prefix was already
                // added inside InitializePanel.
                this.Name = "SynchronyCoNameContactPanel";
            }
        }

        /// <summary>
        /// Sets the static _dataPrompted flag, which is shared by every instance of the panel,
        /// primary and co-applicant alike.
        /// </summary>
        public static void SetDataPrompted(bool b)
        {
            _dataPrompted = b;
        }

        /// <summary>
        /// The validation handler must exist before InitNameGroup and InitContactGroup, since both
        /// register items with it; _hasVisibleFields is computed only after both groups have set
        /// their visibility.
        /// </summary>
        protected void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(errors);
            // No code is pending yet, so the sentinel is stored until SendMobileCode generates a
            // real one.
            _generatedCode = INVALID_CODE_ENTRY;

            InitNameGroup();
            InitContactGroup();

            if (_coApplicant)
            {
                panelName = "Co-Applicant " + panelName;
            }

            // Control.Visible also reports false when an ancestor is hidden, so this reflects the
            // group boxes as seen through their parents.
            _hasVisibleFields = (grpName.Visible || grpContact.Visible || grpMobileVerification.Visible);

            InitializeRequiredFieldsForFocusing();
        }

        /// <summary>
        /// For each of the four name fields this picks the CO_ or primary id, copies the stored
        /// value only when it is a string, and takes the label text from the controller. An empty
        /// label text hides that field's sub-panel, so the controller's labels decide which name
        /// fields the panel offers.
        /// </summary>
        protected void InitNameGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
                CreditAppFieldId middleInitialField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
                CreditAppFieldId lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
                CreditAppFieldId suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;

                var firstNameValue = _creditAppController.GetField(firstNameField).GetValue();
                var middleInitialValue = _creditAppController.GetField(middleInitialField).GetValue();
                var lastNameValue = _creditAppController.GetField(lastNameField).GetValue();
                var suffixValue = _creditAppController.GetField(suffixField).GetValue();

                lblFirstName.Text = _creditAppController.GetLabelText(firstNameField);
                lblLastName.Text = _creditAppController.GetLabelText(lastNameField);
                lblMiddleInitial.Text = _creditAppController.GetLabelText(middleInitialField);
                lblSuffix.Text = _creditAppController.GetLabelText(suffixField);

                if (firstNameValue != null && firstNameValue is string)
                {
                    txtFirstName.Text = (string)firstNameValue;
                }

                if (lastNameValue != null && lastNameValue is string)
                {
                    txtLastName.Text = (string)lastNameValue;
                }

                if (middleInitialValue != null && middleInitialValue is string)
                {
                    txtMiddleInitial.Text = (string)middleInitialValue;
                }

                if (suffixValue != null && suffixValue is string)
                {
                    txtSuffix.Text = (string)suffixValue;
                }

                panelFirst.Visible = !string.IsNullOrEmpty(lblFirstName.Text);
                panelLast.Visible = !string.IsNullOrEmpty(lblLastName.Text);
                panelMiddle.Visible = !string.IsNullOrEmpty(lblMiddleInitial.Text);
                panelSuffix.Visible = !string.IsNullOrEmpty(lblSuffix.Text);

                if (panelMiddle.Visible)
                {
                    // For applications passing IsCallaria or IsRalnetra, the middle box takes up
                    // to 11 characters and widens to 70 pixels instead of the designer's single
                    // character and 32 pixels.
                    if(CreditAppUtil.IsCallaria(_creditAppController.NextApplication) || CreditAppUtil.IsRalnetra(_creditAppController.NextApplication))
                    {
                        txtMiddleInitial.MaxLength = 11;
                        txtMiddleInitial.Size = new Size(70, txtMiddleInitial.Size.Height);
                    }
                }

                // && binds tighter than ||, so the name row shows when first is visible, suffix is
                // visible, or middle and last are both visible; with only the middle panel
                // visible, for example, the row and group are hidden.
                flowLayoutPanelName.Visible = (panelFirst.Visible || panelMiddle.Visible && panelLast.Visible || panelSuffix.Visible);
                grpName.Visible = flowLayoutPanelName.Visible;

                // Items are registered whether or not their panel is visible, so ValidateItems
                // receives all four name boxes.
                _controlValidationHandler.AddValidationItem(txtFirstName, txtFirstName, _creditAppController.GetField(firstNameField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtLastName, txtLastName, _creditAppController.GetField(lastNameField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMiddleInitial, txtMiddleInitial, _creditAppController.GetField(middleInitialField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSuffix, txtSuffix, _creditAppController.GetField(suffixField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Same pattern as InitNameGroup for the seven contact fields, plus pin pad setup. It runs
        /// at construction and again from each SetPanelShown, so it reloads stored values into the
        /// boxes, resets the prompt flags and registers the validation items again.
        /// </summary>
        protected void InitContactGroup()
        {
            if (_creditAppController != null)
            {
                CreditAppFieldId homePhoneField = _coApplicant ? CreditAppFieldId.CO_HOME_PHONE : CreditAppFieldId.HOME_PHONE;
                CreditAppFieldId mobilePhoneField = _coApplicant ? CreditAppFieldId.CO_MOBILE_PHONE : CreditAppFieldId.MOBILE_PHONE;
                CreditAppFieldId workPhoneField = _coApplicant ? CreditAppFieldId.CO_BUSINESS_PHONE : CreditAppFieldId.BUSINESS_PHONE;
                CreditAppFieldId primaryPhoneField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_PHONE : CreditAppFieldId.PRIMARY_PHONE;
                CreditAppFieldId secondaryPhoneField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE : CreditAppFieldId.SECONDARY_PHONE;
                CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE_OWNER : CreditAppFieldId.SECONDARY_PHONE_OWNER;
                CreditAppFieldId emailField = _coApplicant ? CreditAppFieldId.CO_EMAIL : CreditAppFieldId.EMAIL;

                var homePhoneValue = _creditAppController.GetField(homePhoneField).GetValue();
                var mobilePhoneValue = _creditAppController.GetField(mobilePhoneField).GetValue();
                var workPhoneValue = _creditAppController.GetField(workPhoneField).GetValue();
                var primaryPhoneValue = _creditAppController.GetField(primaryPhoneField).GetValue();
                var secondaryPhoneValue = _creditAppController.GetField(secondaryPhoneField).GetValue();
                var secondaryPhoneOwnerValue = _creditAppController.GetField(secondaryPhoneOwnerField).GetValue();
                var emailValue = _creditAppController.GetField(emailField).GetValue();

                lblHomePhone.Text = _creditAppController.GetLabelText(homePhoneField);
                lblMobilePhone.Text = _creditAppController.GetLabelText(mobilePhoneField);
                lblBusinessPhone.Text = _creditAppController.GetLabelText(workPhoneField);
                lblPrimaryPhone.Text = _creditAppController.GetLabelText(primaryPhoneField);
                lblSecondaryPhone.Text = _creditAppController.GetLabelText(secondaryPhoneField);
                lblSecondaryPhoneOwner.Text = _creditAppController.GetLabelText(secondaryPhoneOwnerField);
                lblEmail.Text = _creditAppController.GetLabelText(emailField);

                // All three prompt flags are reset to the card reader's value here, so a prompt
                // turned off after ERR_INVALID_PROMPT is turned back on the next time
                // SetPanelShown calls this method.
                _businessSupportsUserPrompt = _cardReaderMgr.SupportsSensitiveDataPrompts;
                _mobileSupportsUserPrompt = _cardReaderMgr.SupportsSensitiveDataPrompts;
                _homeSupportsUserPrompt = _cardReaderMgr.SupportsSensitiveDataPrompts;
                // With prompts supported, the primary, home and mobile boxes show bullets instead
                // of digits; '\0' shows plain text. The business box keeps its current masking
                // here.
                txtPrimaryPhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                txtHomePhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
                SetMobilePhoneSensitivity(_mobileSupportsUserPrompt);

                // Only string values are copied; a null or non-string stored value leaves whatever
                // the box already holds.
                if (homePhoneValue != null && homePhoneValue is string)
                {
                    txtHomePhone.Text = (string)homePhoneValue;
                }

                if (mobilePhoneValue != null && mobilePhoneValue is string)
                {
                    txtMobilePhone.Text = (string)mobilePhoneValue;
                }

                if (workPhoneValue != null && workPhoneValue is string)
                {
                    txtBusinessPhone.Text = (string)workPhoneValue;
                }

                if (secondaryPhoneValue != null && secondaryPhoneValue is string)
                {
                    txtSecondaryPhone.Text = (string)secondaryPhoneValue;
                }

                if (secondaryPhoneOwnerValue != null && secondaryPhoneOwnerValue is string)
                {
                    listAltPhoneOwner.Text = (string)secondaryPhoneOwnerValue;
                }

                if (primaryPhoneValue != null && primaryPhoneValue is string)
                {
                    txtPrimaryPhone.Text = (string)primaryPhoneValue;
                }

                if (emailValue != null && emailValue is string)
                {
                    txtEmail.Text = (string)emailValue;
                }

                // An empty label text from the controller hides the matching field panel, as in
                // InitNameGroup.
                panelHomePhone.Visible = !string.IsNullOrEmpty(lblHomePhone.Text);
                panelCellPhone.Visible = !string.IsNullOrEmpty(lblMobilePhone.Text);
                panelBusinessPhone.Visible = !string.IsNullOrEmpty(lblBusinessPhone.Text);
                panelSecondaryPhone.Visible = !string.IsNullOrEmpty(lblSecondaryPhone.Text);
                panelPrimaryPhone.Visible = !string.IsNullOrEmpty(lblPrimaryPhone.Text);
                panelEmail.Visible = !string.IsNullOrEmpty(lblEmail.Text);
                panelSecondaryOwner.Visible = !string.IsNullOrEmpty(lblSecondaryPhoneOwner.Text);

                // This runs after the stored owner was applied above, so the first item is
                // selected only when the visible owner panel has no selection yet.
                if (panelSecondaryOwner.Visible && listAltPhoneOwner.Items.Count > 0 && listAltPhoneOwner.SelectedIndex < 0)
                {
                    listAltPhoneOwner.SelectedIndex = 0;
                }

                //Handle tab logic as PinPad has already prompted for number
                if (!string.IsNullOrEmpty(txtHomePhone.Text))
                {
                    _homePhoneGathered = true;
                }
                if (!string.IsNullOrEmpty(txtMobilePhone.Text))
                {
                    _mobilePhoneGathered = true;
                }
                if (!string.IsNullOrEmpty(txtBusinessPhone.Text))
                {
                    _businessPhoneGathered = true;
                }

                // If any one of the three phones already holds a number, all three lose their tab
                // stops, so tabbing skips them and does not fire their Enter handlers, which would
                // start pin pad prompts.
                if (_homePhoneGathered || _mobilePhoneGathered || _businessPhoneGathered)
                {
                    TurnTabStopOffForPhoneFields();
                }

                // Visibility rolls up: a row shows if any field in it shows, and the contact group
                // shows if either row does.
                panelPhoneContact.Visible = (panelPrimaryPhone.Visible || panelSecondaryPhone.Visible || panelHomePhone.Visible || panelCellPhone.Visible || panelBusinessPhone.Visible);
                panelMiscContact.Visible = (panelSecondaryOwner.Visible || panelEmail.Visible);
                grpContact.Visible = (panelPhoneContact.Visible || panelMiscContact.Visible);

                // One handler covers both txtHomePhone and txtPrimaryPhone with the HomePhone
                // prompt, and its UserVariables carry the "CO APPLICANT" or "PRIMARY APPLICANT"
                // title.
                _homePhoneSensitiveDataFieldHandler = new SensitiveDataFieldHandler(this, _cardReaderMgr, new TextBoxBase[] { txtHomePhone, txtPrimaryPhone }, new PinPadPrompts[] { PinPadPrompts.HomePhone });
                _homePhoneSensitiveDataFieldHandler.UserVariables = CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT");
                _controlValidationHandler.AddValidationItem(txtPrimaryPhone, txtPrimaryPhone, _creditAppController.GetField(primaryPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtSecondaryPhone, txtSecondaryPhone, _creditAppController.GetField(secondaryPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtHomePhone, txtHomePhone, _creditAppController.GetField(homePhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtMobilePhone, txtMobilePhone, _creditAppController.GetField(mobilePhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtBusinessPhone, txtBusinessPhone, _creditAppController.GetField(workPhoneField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(listAltPhoneOwner, listAltPhoneOwner, _creditAppController.GetField(secondaryPhoneOwnerField), ControlValidationHandler.ValidateOption.STRING);
                _controlValidationHandler.AddValidationItem(txtEmail, txtEmail, _creditAppController.GetField(emailField), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Only the home, mobile and business boxes are affected; primary and secondary phones keep
        /// their tab stops.
        /// </summary>
        private void TurnTabStopOffForPhoneFields()
        {
            txtHomePhone.TabStop = false;
            txtMobilePhone.TabStop = false;
            txtBusinessPhone.TabStop = false;
        }

        /// <summary>
        /// The mask character comes from the card reader's SupportsSensitiveDataPrompts flag; '\0'
        /// shows the digits.
        /// </summary>
        protected void SetMobilePhoneSensitivity(bool supportsSensitiveDataPrompt)
        {
            txtMobilePhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
        }

        protected void SetHomePhoneSensitivity(bool supportsSensitiveDataPrompt)
        {
            txtHomePhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
        }

        protected void SetBusinessPhoneSensitivity(bool supportsSensitiveDataPrompt)
        {
            txtBusinessPhone.PasswordChar = _cardReaderMgr.SupportsSensitiveDataPrompts ? '•' : '\0';
        }

        /// <summary>
        /// Runs a check-only pass first, then requires at least one of home, mobile or business
        /// phone, and writes values to the controller in a second pass only for tier ONE when
        /// everything passed. For example, valid names and email with all three phones empty return
        /// false with _nameValidate true and _phoneValidate false.
        /// </summary>
        public bool ValidatePanel(bool setErrorFlags)
        {
            _setErrors = setErrorFlags;
            // Clears icons left by an earlier run before any new errors are set.
            errors.Clear();

            bool valid = false;
            valid = ValidatePanelGroups(false);
            _nameValidate = valid;
            _phoneValidate = true;
            if (valid && string.IsNullOrEmpty(txtHomePhone.Text) && string.IsNullOrEmpty(txtMobilePhone.Text) && string.IsNullOrEmpty(txtBusinessPhone.Text))
            {
                valid = false;
                _phoneValidate = false;
            }
            // Both operands are bools, so & gives the same result as && here; the write pass
            // repeats every check before it saves.
            if (_creditAppController.NextApplicationTier == CreditAppTier.ONE & valid == true)
            {
                ValidatePanelGroups(true);
            }

            return valid;
        }

        /// <summary>
        /// Layout is suspended while the ErrorProvider updates many controls. Values are written
        /// only when every check passed and setValue is true; a failed check writes nothing.
        /// </summary>
        protected bool ValidatePanelGroups(bool setValue)
        {
            bool valid = true;

            this.SuspendLayout();

            // The handler receives the current _setErrors, so a silent pass reports validity
            // without showing icons.
            valid &= _controlValidationHandler.ValidateItems(_setErrors);

            // Mobile and email verification are checked only for applications that pass IsQuasadex, and
            // only after the field checks pass.
            if (valid && CreditAppUtil.IsQuasadex(_creditAppController.NextApplication))
            {
                valid &= ValidateVerification();
            }

            // Reached only after all checks pass, so the controller never receives a partly
            // invalid set from this method.
            if (valid && setValue)
            {
                SetValuesInNameGroup();
                SetValuesInContactGroup();
                
            }
            this.ResumeLayout();


            return valid;
        }

        /// <summary>
        /// Both checks always run, so both error icons can appear together. A passing check clears
        /// its icon even when _setErrors is false.
        /// </summary>
        protected bool ValidateVerification()
        {
            bool valid = true;

            if (!_mobileVerified)
            {
                if (_setErrors)
                {
                    errors.SetError(txtMobileCode, "Mobile phone number must be verified");
                }
                valid = false;
            }
            else
            {
                errors.SetError(txtMobileCode, null);
            }

            // Only applicable to email if supports prompt, otherwise there will never be an email confirmed here
            if (_cardReaderMgr.SupportsSensitiveDataPrompts && !_emailConfirmed)
            {
                if (_setErrors)
                {
                    errors.SetError(txtEmail, "Consumer must confirm the email address");
                }
                valid = false;
            }
            else
            {
                errors.SetError(txtEmail, null);
            }

            return valid;
        }

        /// <summary>
        /// Field ids follow the co-applicant flag, and box text is copied as typed, including empty
        /// strings; every call passes true as SetField's third argument.
        /// </summary>
        protected void SetValuesInNameGroup()
        {
            CreditAppFieldId firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
            CreditAppFieldId lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
            CreditAppFieldId suffixField = _coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX;
            CreditAppFieldId middleInitialField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;

            string firstName = txtFirstName.Text;
            string lastName = txtLastName.Text;
            string suffix = txtSuffix.Text;
            string middleInitial = txtMiddleInitial.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(firstNameField, firstName, true);
                _creditAppController.SetField(lastNameField, lastName, true);
                _creditAppController.SetField(middleInitialField, middleInitial, true);
                _creditAppController.SetField(suffixField, suffix, true);
            }
        }

        /// <summary>
        /// Phone boxes yield digits only because of their ExcludePromptAndLiterals format. The
        /// owner value is the ComboBox text, for example "Applicant".
        /// </summary>
        protected void SetValuesInContactGroup()
        {
            CreditAppFieldId homePhoneField = _coApplicant ? CreditAppFieldId.CO_HOME_PHONE : CreditAppFieldId.HOME_PHONE;
            CreditAppFieldId mobilePhoneField = _coApplicant ? CreditAppFieldId.CO_MOBILE_PHONE : CreditAppFieldId.MOBILE_PHONE;
            CreditAppFieldId workPhoneField = _coApplicant ? CreditAppFieldId.CO_BUSINESS_PHONE : CreditAppFieldId.BUSINESS_PHONE;
            CreditAppFieldId primaryPhoneField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_PHONE : CreditAppFieldId.PRIMARY_PHONE;
            CreditAppFieldId secondaryPhoneField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE : CreditAppFieldId.SECONDARY_PHONE;
            CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE_OWNER : CreditAppFieldId.SECONDARY_PHONE_OWNER;
            CreditAppFieldId emailField = _coApplicant ? CreditAppFieldId.CO_EMAIL : CreditAppFieldId.EMAIL;
            // No CO_ variant is used here, so both the primary and the co-applicant panel write
            // the same verification field.
            CreditAppFieldId mobileVerifiedField = CreditAppFieldId.QUASADEX_MOBILE_VERIFIED;

            string homePhone = txtHomePhone.Text;
            string mobilePhone = txtMobilePhone.Text;
            string workPhone = txtBusinessPhone.Text;
            string primaryPhone = txtPrimaryPhone.Text;
            string secondaryPhone = txtSecondaryPhone.Text;
            string email = txtEmail.Text;
            string secondaryPhoneOwner = listAltPhoneOwner.Text;

            if (_creditAppController != null)
            {
                _creditAppController.SetField(homePhoneField, homePhone, true);
                _creditAppController.SetField(mobilePhoneField, mobilePhone, true);
                _creditAppController.SetField(workPhoneField, workPhone, true);
                _creditAppController.SetField(primaryPhoneField, primaryPhone, true);
                _creditAppController.SetField(secondaryPhoneField, secondaryPhone, true);
                _creditAppController.SetField(emailField, email, true);
                _creditAppController.SetField(secondaryPhoneOwnerField, secondaryPhoneOwner, true);
                if (CreditAppUtil.IsQuasadex(_creditAppController.NextApplication))
                {
                    // Written as a bool, and only for applications that pass IsQuasadex.
                    _creditAppController.SetField(mobileVerifiedField, _mobileVerified, true);
                }
            }
        }

        /// <summary>
        /// Lets the panel be shown by its caption wherever it is listed through ToString.
        /// </summary>
        public override string ToString()
        {
            return panelName;
        }

        /// <summary>
        /// Returns the value computed in InitializePanel; later visibility changes are not
        /// reflected.
        /// </summary>
        public bool HasVisibleFields()
        {
            return _hasVisibleFields;
        }

        /// <summary>
        /// Sets an error only when error display is on; unlike ValidateVerification, it never
        /// clears one.
        /// </summary>
        protected void SetError(Control control, string errorMsg)
        {
            if (_setErrors)
            {
                errors.SetError(control, errorMsg);
            }
        }

        public bool ApplyCreditAppValues()
        {
            // Probably because the page is shown after the panel is validated, the provider has cleared the errors
            // leaving the display icon next to the control. This doesn't prevent things since it isn't valid, but
            // it's confusing, so pass true and in ValidatePanelGroups we reset the setError flag
            bool tempFlag = _setErrors;
            _setErrors = true;
            bool returnVal = ValidatePanelGroups(true);
            // Restored so the caller's flag from ValidatePanel survives this forced pass.
            _setErrors = tempFlag;
            return returnVal;
        }

        public void SetPanelShown(bool shown)
        {
            // Make sure the CreditAppController re-pulls values set by standalone POS updates to PayletProxy
            InitContactGroup();

            // Update email confirmation label to be clearer
            if (_creditAppController.EmailConfirmed)
            {
                // Only a true EmailConfirmed changes the label; when it is false, the label and
                // _emailConfirmed keep their current state.
                SetEmailConfirmationText(Tristate.True);
            }

            // Focus moves only on the first show, so a later show does not pull focus away from
            // where the user left it.
            if (!_focusInitialized)
            {
                FocusNextRequiredControl();
                _focusInitialized = true;
            }
        }

        /// <summary>
        /// Returns a dictionary of the CreditAppFieldId to value pairs
        /// </summary>
        /// <returns></returns>
        public Dictionary<CreditAppFieldId, object> GetPanelValues()
        {
            // Builds ten entries straight from the boxes: first, last, middle, five phones, email
            // and owner; the suffix is not among them. No validation runs, so empty and partial
            // values appear as they are.
            Dictionary<CreditAppFieldId, object> returnList = new Dictionary<CreditAppFieldId, object>();
            // Get the fields to be added
            CreditAppFieldId firstNameField = _coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME;
            CreditAppFieldId lastNameField = _coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME;
            CreditAppFieldId middleInitialField = _coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL;
            CreditAppFieldId homePhoneField = _coApplicant ? CreditAppFieldId.CO_HOME_PHONE : CreditAppFieldId.HOME_PHONE;
            CreditAppFieldId mobilePhoneField = _coApplicant ? CreditAppFieldId.CO_MOBILE_PHONE : CreditAppFieldId.MOBILE_PHONE;
            CreditAppFieldId workPhoneField = _coApplicant ? CreditAppFieldId.CO_BUSINESS_PHONE : CreditAppFieldId.BUSINESS_PHONE;
            CreditAppFieldId primaryPhoneField = _coApplicant ? CreditAppFieldId.CO_PRIMARY_PHONE : CreditAppFieldId.PRIMARY_PHONE;
            CreditAppFieldId secondaryPhoneField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE : CreditAppFieldId.SECONDARY_PHONE;
            CreditAppFieldId emailField = _coApplicant ? CreditAppFieldId.CO_EMAIL : CreditAppFieldId.EMAIL;
            CreditAppFieldId secondaryPhoneOwnerField = _coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE_OWNER : CreditAppFieldId.SECONDARY_PHONE_OWNER;

            // Create variables to hold the values
            string firstName = txtFirstName.Text;
            string lastName = txtLastName.Text;
            string middleInitial = txtMiddleInitial.Text;
            string homePhone = txtHomePhone.Text;
            string mobilePhone = txtMobilePhone.Text;
            string workPhone = txtBusinessPhone.Text;
            string primaryPhone = txtPrimaryPhone.Text;
            string secondaryPhone = txtSecondaryPhone.Text;
            string email = txtEmail.Text;
            string secondaryPhoneOwner = listAltPhoneOwner.Text;

            // Add the values
            returnList.Add(firstNameField, firstName);
            returnList.Add(lastNameField, lastName);
            returnList.Add(middleInitialField, middleInitial);
            returnList.Add(homePhoneField, homePhone);
            returnList.Add(mobilePhoneField, mobilePhone);
            returnList.Add(workPhoneField, workPhone);
            returnList.Add(primaryPhoneField, primaryPhone);
            returnList.Add(secondaryPhoneField, secondaryPhone);
            returnList.Add(emailField, email);
            returnList.Add(secondaryPhoneOwnerField, secondaryPhoneOwner);

            return returnList;
        }

        public bool IsCoAppPanel()
        {
            return _coApplicant;
        }

        #region Event Listeners
        /// <summary>
        /// Entering the box by click or tab starts a pin pad prompt when supported; if a number is
        /// already held, a Yes/No dialog decides, and Yes clears the box before prompting.
        /// </summary>
        protected void txtBusinessPhone_Enter(object sender, EventArgs e)
        {
            if (_businessSupportsUserPrompt)
            {
                bool promptForPhone = false;
                if (_businessPhoneGathered)
                {
                    promptForPhone = MessageBox.Show("Business phone has already been gathered?" + Environment.NewLine + "Do you wish to prompt again?", "Business Phone Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                else
                {
                    promptForPhone = true;
                }

                if (promptForPhone)
                {
                    ClearBusinessData();
                    PromptForBusinessPhone(false);
                }
            }
        }

        /// <summary>
        /// Same flow as the business box, for the home phone.
        /// </summary>
        protected void txtHomePhone_Enter(object sender, EventArgs e)
        {
            if (_homeSupportsUserPrompt)
            {
                bool promptForPhone = false;
                if (_homePhoneGathered)
                {
                    promptForPhone = MessageBox.Show("Home phone has already been gathered?" + Environment.NewLine + "Do you wish to prompt again?", "Home Phone Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }
                else
                {
                    promptForPhone = true;
                }

                if (promptForPhone)
                {
                    ClearHomeData();
                    PromptForHomePhone(false);
                }
            }
        }

        /// <summary>
        /// Same flow as the other phone boxes, except that the dialog warns about invalidating the
        /// verification code unless the application passes IsSynchrony, and answering No moves
        /// focus to the Send Code button.
        /// </summary>
        protected void txtMobilePhone_Enter(object sender, EventArgs e)
        {
            if (_mobileSupportsUserPrompt)
            {
                bool promptForPhone = false;
                if (_mobilePhoneGathered)
                {
                    DialogResult outcome;
                    if (CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                    {
                        outcome = MessageBox.Show("Mobile phone has already been gathered?" + Environment.NewLine + "Do you wish to prompt again?", "Mobile Phone Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    } else
                    {
                        outcome = MessageBox.Show("Mobile phone has already been gathered? Entering a new phone will invalidate the mobile verification code." + Environment.NewLine + "Do you wish to prompt again?", "Mobile Phone Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    }

                    
                    promptForPhone = outcome == DialogResult.Yes;

                }
                else
                {
                    promptForPhone = true;
                }

                if (promptForPhone)
                {
                    ClearMobileData();
                    PromptForMobilePhone(false);
                } else
                {
                    btnSendPin.Focus();
                }
            }
        }

        /// <summary>
        /// Tracks typed changes to the mobile number against _previousMobilePhone so that a sent or
        /// verified code is dropped once the number changes.
        /// </summary>
        protected void txtMobilePhone_Leave(object sender, EventArgs e)
        {
            // This check runs only when the mobile number is typed rather than keypad-prompted,
            // and only for applications that pass IsQuasadex.
            if (!_mobileSupportsUserPrompt && CreditAppUtil.IsQuasadex(_creditAppController.NextApplication))
            {
                string currentMobileNumber = txtMobilePhone.Text.Trim();

                // Check if the pin pad has been used to set a number as it has overwritten the text
                // Only concerned about changing the mobile phone, not connecting to the hardware as
                // connecting will not invalidate the code
                if (!string.IsNullOrEmpty(_previousMobilePhone) && currentMobileNumber != _previousMobilePhone)
                {
                    // Check if the user is wanting to drop the code due to phone number change
                    bool confirmNewNumber = false;
                    // The dialog appears only when a code was sent or verified; with neither, the
                    // new number is taken silently. For example, changing "5551234567" to
                    // "5559876543" after a send asks first, and No puts the old number back.
                    if (_mobileVerified || _codeSent)
                    {
                        confirmNewNumber = MessageBox.Show("Changing the phone number will invalidate the mobile verification code." + Environment.NewLine + "Are you sure you wish to use this new number?", "Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                    }
                    else
                    {
                        confirmNewNumber = true;
                    }

                    if (confirmNewNumber)
                    {
                        // New number, send a new code
                        _codeSent = false;
                        _mobileVerified = false;

                        _previousMobilePhone = currentMobileNumber;
                        // The sentinel replaces the old code, so the earlier SMS code can no
                        // longer verify after the number changes.
                        _generatedCode = INVALID_CODE_ENTRY;
                        txtMobileCode.Clear();
                        SetLabelValidityState(Tristate.Null);
                        EnableCodeEntry(false);
                    }
                    else
                    {
                        // restore the old number, so the code is still valid
                        txtMobilePhone.Text = _previousMobilePhone;
                    }
                }
                else
                {
                    // The first leave with an empty baseline, or an unchanged number, records the
                    // current text as the baseline.
                    _previousMobilePhone = currentMobileNumber;
                    
                }
            }
        }

        /// <summary>
        /// The code box is disabled until a code is sent, so this runs only after a send. A fresh
        /// prompt clears the box first, and the pin pad is asked only when the application does not
        /// pass IsSynchrony.
        /// </summary>
        protected void txtMobileCode_Enter(object sender, EventArgs e)
        {
            if (_mobileSupportsUserPrompt)
            {
                bool promptForCode = true;

                // Give user an option to retry asking the consumer for their code
                if (_mobileCodeGathered)
                {
                    promptForCode = MessageBox.Show("Mobile verificaiton code has already been gathered from the consumer." + Environment.NewLine + "Do you wish to ask the consumer again?", "Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (promptForCode)
                {
                    txtMobileCode.Clear();
                    _mobileCodeGathered = false;
                    if (!CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                    {
                        PromptForMobileCode();
                    }
                }
            }
        }

        /// <summary>
        /// With prompts supported, showAlerts is false, so there is no resend dialog or sent
        /// message, and SendMobileCode then asks the pin pad for the code.
        /// </summary>
        protected void btnSendPin_Click(object sender, EventArgs e)
        {
            SendMobileCode(!_cardReaderMgr.SupportsSensitiveDataPrompts);
        }

        /// <summary>
        /// With an empty mobile box no dialog appears and nothing is cleared.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            bool clearClicked = false;
            if (!string.IsNullOrEmpty(txtMobilePhone.Text))
            {
                clearClicked = MessageBox.Show("Clearing the mobile number will also clear the mobile verification code." + Environment.NewLine + "Are you sure you wish to clear the mobile number?", "Clear Mobile Information", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
            }

            if (clearClicked)
            {
                ClearMobileData();
            }
        }

        protected void btnVerify_Click(object sender, EventArgs e)
        {
            VerifyCode();
        }

        /// <summary>
        /// Needs a mobile number and a sent code before comparing the trimmed entry to
        /// _generatedCode exactly. For example, a generated "042917" matches the entry " 042917 ".
        /// A mismatch shows "Invalid Code" and leaves the controls enabled so the user can try
        /// again.
        /// </summary>
        protected void VerifyCode()
        {
            if (string.IsNullOrEmpty(txtMobilePhone.Text.Trim()))
            {
                MessageBox.Show("A mobile phone is required to verify a mobile code", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!_codeSent)
            {
                MessageBox.Show("A mobile verification code has not been sent to the mobile phone. Please send the mobile verification code first", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string automatedCode = txtMobileCode.Text.Trim();
            _mobileVerified = automatedCode == _generatedCode;
            SetLabelValidityState(_mobileVerified ? Tristate.True : Tristate.False);

            // After success the number, code and buttons are locked, so the verified number cannot
            // change on this panel.
            if (_mobileVerified)
            {
                txtMobileCode.Enabled = false;
                txtMobilePhone.Enabled = false;
                btnSendPin.Enabled = false;
                btnVerify.Enabled = false;
                btnClear.Enabled = false;
                errors.SetError(txtMobileCode, null);
            }
        }

        /// <summary>
        /// Any state other than True or False shows "Not Verified" in black.
        /// </summary>
        protected void SetLabelValidityState(Tristate state)
        {
            if (state == Tristate.True)
            {
                lblVerify.Text = "Verified!";
                lblVerify.ForeColor = Color.Green;
                errors.SetError(lblVerify, string.Empty);
            }
            else if (state == Tristate.False)
            {
                lblVerify.Text = "Invalid Code";
                lblVerify.ForeColor = Color.Red;
            }
            else
            {
                lblVerify.Text = "Not Verified";
                lblVerify.ForeColor = Color.Black;
            }
        }
        #endregion
        #region Miscellaneous Support Functions
        /// <summary>
        /// Clears the number, gathered flag, sent flag and code entry, and disables code entry;
        /// Tristate.Null resets the verify label.
        /// </summary>
        protected void ClearMobileData()
        {
            txtMobilePhone.Clear();
            _mobilePhoneGathered = false;
            _codeSent = false;
            EnableCodeEntry(false);
            ClearMobileCodeEntry();
        }

        protected void ClearHomeData()
        {
            txtHomePhone.Clear();
            _homePhoneGathered = false;
        }

        protected void ClearBusinessData()
        {
            txtBusinessPhone.Clear();
            _businessPhoneGathered = false;
        }

        protected void ClearMobileCodeEntry()
        {
            txtMobileCode.Clear();
            _mobileCodeGathered = false;
            SetLabelValidityState(Tristate.Null);
        }

        /// <summary>
        /// Toggles the code box and Verify button together.
        /// </summary>
        protected void EnableCodeEntry(bool enable)
        {
            txtMobileCode.Enabled = enable;
            btnVerify.Enabled = enable;
        }

        /// <summary>
        /// Validates a mobile phone, if valid it is sent to the consumer for verification.
        /// If the hardware supports user prompting, the pin pad will ask for the verification code and it is
        /// automatically verified.
        /// It is the responsibility of the caller to enable/disable editing of the mobile code.
        /// </summary>
        /// <param name="showAlerts"></param>
        protected void SendMobileCode(bool showAlerts)
        {
            bool sendClicked = true;
            bool sent = false;
            string mobileNumber = txtMobilePhone.Text.Trim();
            
            if (!string.IsNullOrEmpty(mobileNumber))
            {

                // Without alerts, an earlier send is replaced with no question asked.
                if (_codeSent && showAlerts)
                {
                    sendClicked = MessageBox.Show("A mobile verification code has already been sent." + Environment.NewLine + "Do you wish to send another verification code?", "Mobile Phone Verification", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
                }

                if (sendClicked)
                {
                    // State is reset before sending, so a failed send leaves _codeSent false and
                    // code entry disabled; the new code replaces the old one, so an earlier SMS
                    // code no longer matches.
                    _codeSent = false;
                    GenerateCode(MOBILE_CODE_LENGTH);
                    EnableCodeEntry(false);
                    ClearMobileCodeEntry();
                    if (SendSmsMessage(mobileNumber, _generatedCode))
                    {
                        _codeSent = true;
                        // The number the code went to becomes the baseline that
                        // txtMobilePhone_Leave compares against.
                        _previousMobilePhone = mobileNumber;
                        sent = true;
                        if (showAlerts)
                        {
                            string phoneReport;
                            // The number shown in the message comes from ValidatePhone's out
                            // parameter.
                            Validation.ValidatePhone(mobileNumber, out phoneReport);
                            MessageBox.Show("Mobile verification code sent to " + phoneReport + "!", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.None);
                        }

                        EnableCodeEntry(true);
                    }
                    else
                    {
                        MessageBox.Show("Error occurred sending mobile verification code", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                MessageBox.Show("A mobile phone is required to send a mobile verification code", "Mobile Phone Verification", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs only after an accepted send, so the pin pad is asked for a code only once one
            // exists.
            if (sent && _cardReaderMgr.SupportsSensitiveDataPrompts)
            {
                PromptForMobileCode();
            }
        }

        /// <summary>
        /// Prompts using user entered numeric input the verification code that is expected to be sent to the mobile number.
        /// </summary>
        protected void PromptForMobileCode()
        {
            if (_mobileSupportsUserPrompt && !string.IsNullOrEmpty(txtMobilePhone.Text))
            {
                var automatedVerification = string.Empty;
                PinPadPrompts mobilePin = PinPadPrompts.MobilePin;
                // Minimum and maximum are both the code's length, so with six digits the pin pad
                // accepts exactly six.
                mobilePin.MinInputLength = _generatedCode.Length;
                mobilePin.MaxInputLength = _generatedCode.Length;

                string errMessage;
                // Success needs an OK result, no error message and a non-empty entry; anything
                // else leaves the code box as it was after clearing.
                if (_cardReaderMgr.PromptNumInput(this, mobilePin.PromptId, mobilePin.MinInputLength, mobilePin.MaxInputLength, mobilePin.MaskInput, out automatedVerification, out errMessage) == DialogResult.OK && string.IsNullOrEmpty(errMessage) && !string.IsNullOrEmpty(automatedVerification))
                {
                    txtMobileCode.Text = automatedVerification;

                    _mobileCodeGathered = true;

                    // Could give user prompt to verify
                    VerifyCode();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        //Stop supporting prompts if they are not valid
                        _mobileSupportsUserPrompt = errMessage == HardwareMessaging.ERR_INVALID_PROMPT ? false : true;
                        SetMobilePhoneSensitivity(_mobileSupportsUserPrompt);
                    }
                    _mobileCodeGathered = false;
                }
            }
        }

        /// <summary>
        /// Generates a numeric code of the given code length.
        /// </summary>
        /// <param name="codeLength"></param>
        protected void GenerateCode(int codeLength)
        {
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                char[] chars = new char[codeLength];
                byte[] buffer = new byte[1];
                for (int i = 0; i < chars.Length; i++)
                {
                    do
                    {
                        random.GetBytes(buffer);
                    } while (buffer[0] >= 250);
                    chars[i] = (char)('0' + buffer[0] % 10);
                }
                this._generatedCode = new string(chars, 0, chars.Length);
            }

            // A zero length yields an empty string, which is replaced by the sentinel.
            if (string.IsNullOrEmpty(_generatedCode))
            {
                _generatedCode = INVALID_CODE_ENTRY;
            }
        }

        /// <summary>
        /// Sends a sms message to the given phone number with that message containing the given code.
        /// </summary>
        /// <param name="phoneNumber"></param>
        /// <param name="code"></param>
        /// <returns></returns>
        protected bool SendSmsMessage(string phoneNumber, string code)
        {
            bool accepted = false;
            if (!string.IsNullOrEmpty(phoneNumber))
            {

                responseDetails resp = null;

                // The wait cursor covers the blocking service call and is restored whether the
                // call returns or throws, since the exception is caught.
                this.Cursor = Cursors.WaitCursor;
                UIDLLService webSvc = new UIDLLService();
                PhoneMessageInfo txPhoneMessageInfo = new PhoneMessageInfo
                {
                    phonenumber = phoneNumber,
                    pin = _generatedCode,
                    message = "This is your mobile verification code: "
                };
                try
                {
                    resp = webSvc.sendSmsMessage(txPhoneMessageInfo);
                }
                catch (Exception ex)
                {
                    Logger.Error("Error sending mobile verification code: " + ex.Message);
                }
                this.Cursor = Cursors.Default;
                if (resp != null && !string.IsNullOrEmpty(resp.status))
                {
                    accepted = resp.status.Contains("Accepted");
                }
                
            }

            return accepted;
        }

        /// <summary>
        /// Asks the pin pad for the mobile number; PromptForSensitiveData takes the prompts array
        /// by ref, and the result is read from its first entry.
        /// </summary>
        protected void PromptForMobilePhone(bool showAlerts)
        {
            if (_mobileSupportsUserPrompt)
            {
                var outputValue = string.Empty;
                PinPadPrompts[] prompts = new PinPadPrompts[] { PinPadPrompts.MobilePhone };

                string errMessage;
                bool updated = _cardReaderMgr.PromptForSensitiveData(this, ref prompts, out errMessage, CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));

                outputValue = prompts[0].Result;

                if (updated && string.IsNullOrEmpty(errMessage) && !string.IsNullOrEmpty(outputValue))
                {
                    txtMobilePhone.Text = outputValue;
                    _mobilePhoneGathered = true;
                    TurnTabStopOffForPhoneFields();

                    // Unless the application passes IsSynchrony, a code is sent as soon as the
                    // number arrives.
                    if (!CreditAppUtil.IsSynchrony(_creditAppController.NextApplication))
                    {
                        SendMobileCode(showAlerts);
                    }
                    FocusNextRequiredControl();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        //Stop supporting prompts if they are not valid
                        _mobileSupportsUserPrompt = errMessage == HardwareMessaging.ERR_INVALID_PROMPT ? false : true;
                        SetMobilePhoneSensitivity(_mobileSupportsUserPrompt);
                    }
                    // On failure, focus moves to the control after the business box.
                    TabToNextControl(txtBusinessPhone);
                }
            }
        }

        /// <summary>
        /// Same flow as the mobile prompt without sending a code; on failure, focus moves to the
        /// control after the mobile box.
        /// </summary>
        protected void PromptForHomePhone(bool showAlerts)
        {
            if(_homeSupportsUserPrompt)
            {
                var outputValue = string.Empty;
                PinPadPrompts[] prompts = new PinPadPrompts[] { PinPadPrompts.HomePhone };

                string errMessage;
                bool updated = _cardReaderMgr.PromptForSensitiveData(this, ref prompts, out errMessage, CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));
                outputValue = prompts[0].Result;

                if (updated && string.IsNullOrEmpty(errMessage) && !string.IsNullOrEmpty(outputValue))
                {
                    txtHomePhone.Text = outputValue;
                    _homePhoneGathered = true;
                    TurnTabStopOffForPhoneFields();
                    FocusNextRequiredControl();

                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        //Stop supporting prompts if they are not valid
                        _homeSupportsUserPrompt = errMessage == HardwareMessaging.ERR_INVALID_PROMPT ? false : true;
                        SetHomePhoneSensitivity(_homeSupportsUserPrompt);
                    }

                    TabToNextControl(txtMobilePhone);
                }
            }
        }

        /// <summary>
        /// Same flow for the business phone; on failure, focus moves to the control after the email
        /// box.
        /// </summary>
        protected void PromptForBusinessPhone(bool showAlerts)
        {
            if (_businessSupportsUserPrompt)
            {
                var outputValue = string.Empty;
                PinPadPrompts[] prompts = new PinPadPrompts[] { PinPadPrompts.BusinessPhone };

                string errMessage;
                bool updated = _cardReaderMgr.PromptForSensitiveData(this, ref prompts, out errMessage, CreditAppUtil.CreateFormTitlePairingList(_coApplicant ? "CO APPLICANT" : "PRIMARY APPLICANT"));

                outputValue = prompts[0].Result;
                if (updated && string.IsNullOrEmpty(errMessage) && !string.IsNullOrEmpty(outputValue))
                {
                    txtBusinessPhone.Text = outputValue;
                    _businessPhoneGathered = true;
                    TurnTabStopOffForPhoneFields();

                    FocusNextRequiredControl();
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMessage))
                    {
                        HardwareMessaging.ShowPromptErrorMessage(this, errMessage);
                        //Stop supporting prompts if they are not valid
                        _businessSupportsUserPrompt = errMessage == HardwareMessaging.ERR_INVALID_PROMPT ? false : true;
                        SetBusinessPhoneSensitivity(_businessSupportsUserPrompt);
                    }
                    TabToNextControl(txtEmail);
                }
            }
        }

        /// <summary>
        /// Tabs to the next control in the tab order, useful for custom tab navigation like excluding disabled fields
        /// </summary>
        /// <param name="control">Control to skip over</param>
        protected void TabToNextControl(Control control)
        {
            if(control != null)
            {
                control.Parent.SelectNextControl(control, forward: true, tabStopOnly: false, nested: true, wrap: true);
            }
        }

        protected void txtEmail_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// True disables the email box so a confirmed address cannot be edited; Null and False
        /// re-enable it, and only True shows the label and clears its error.
        /// </summary>
        protected void SetEmailConfirmationText(Tristate state)
        {
            switch (state)
            {
                case Tristate.Null:
                    lblEmailConfirmation.Text = "Please ask consumer for their email address";
                    lblEmailConfirmation.ForeColor = SystemColors.GrayText;
                    _emailConfirmed = false;
                    break;
                case Tristate.False:
                    lblEmailConfirmation.Text = "Email invalid according to consumer";
                    lblEmailConfirmation.ForeColor = Color.Red;
                    _emailConfirmed = false;
                    break;
                case Tristate.True:
                    lblEmailConfirmation.Text = "Consumer confirmed the email address!";
                    lblEmailConfirmation.ForeColor = Color.Green;
                    lblEmailConfirmation.Show();
                    errors.SetError(lblEmailConfirmation, null);
                    _emailConfirmed = true;
                    break;
            }

            // Don't allow manipulating the text if it is confirmed
            txtEmail.Enabled = !_emailConfirmed;
        }
        #endregion

        /// <summary>
        /// Registers each of the eleven inputs in this order; the controller's IsRequired decides
        /// which of them enter the dictionary.
        /// </summary>
        private void InitializeRequiredFieldsForFocusing()
        {
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_FIRST_NAME : CreditAppFieldId.FIRST_NAME, txtFirstName);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_MIDDLE_INITIAL : CreditAppFieldId.MIDDLE_INITIAL, txtMiddleInitial);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_LAST_NAME : CreditAppFieldId.LAST_NAME, txtLastName);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SUFFIX : CreditAppFieldId.SUFFIX, txtSuffix);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_HOME_PHONE : CreditAppFieldId.HOME_PHONE, txtHomePhone);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_MOBILE_PHONE : CreditAppFieldId.MOBILE_PHONE, txtMobilePhone);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_BUSINESS_PHONE : CreditAppFieldId.BUSINESS_PHONE, txtBusinessPhone);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_PRIMARY_PHONE : CreditAppFieldId.PRIMARY_PHONE, txtPrimaryPhone);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE : CreditAppFieldId.SECONDARY_PHONE, txtSecondaryPhone);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_SECONDARY_PHONE_OWNER : CreditAppFieldId.SECONDARY_PHONE_OWNER, listAltPhoneOwner);
            AddRequiredFieldForFocus(_coApplicant ? CreditAppFieldId.CO_EMAIL : CreditAppFieldId.EMAIL, txtEmail);
        }

        /// <summary>
        /// The key is the field object returned by GetField, which is the same type used by
        /// FocusNextRequiredControl's Promptable check.
        /// </summary>
        private void AddRequiredFieldForFocus(CreditAppFieldId field, Control control)
        {
            if (_creditAppController.GetField(field).IsRequired())
            {
                _requiredFields.Add(_creditAppController.GetField(field), control);
            }
        }

        /// <summary>
        /// Focuses the first visible, empty required control in dictionary order and stops there;
        /// if none is empty, focus stays where it is.
        /// </summary>
        public void FocusNextRequiredControl()
        {
            foreach (var requiredField in _requiredFields)
            {
                if (requiredField.Value.Visible)
                {
                    bool fieldIsEmpty = false;
                    MaskedTextBox maskedTextBox = requiredField.Value as MaskedTextBox;
                    if (maskedTextBox != null)
                    {
                        // Masked boxes are read with literals and prompts removed, so an untouched
                        // "___-___-____" counts as empty; the original format is put back
                        // afterwards.
                        var originalTextMaskFormat = maskedTextBox.TextMaskFormat;
                        maskedTextBox.TextMaskFormat = MaskFormat.ExcludePromptAndLiterals;
                        fieldIsEmpty = string.IsNullOrEmpty(maskedTextBox.Text.Trim());
                        maskedTextBox.TextMaskFormat = originalTextMaskFormat;
                    }
                    else
                    {
                        fieldIsEmpty = string.IsNullOrEmpty(requiredField.Value.Text);
                    }

                    if (!_focusInitialized)
                    {
                        // On the first call, promptable fields never count as empty, so initial
                        // focus does not land on a pin pad field whose Enter handler would start a
                        // prompt.
                        fieldIsEmpty &= !requiredField.Key.Promptable;
                    }

                    if (fieldIsEmpty)
                    {
                        requiredField.Value.Focus();
                        break;
                    }
                }
            }
        }
    }
}
