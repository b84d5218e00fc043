/*
 * Shows a Windows Forms panel where the user picks at most one credit application in each of three
 * tiers and enters a mobile number and, optionally, an associate ID. The constructor's order
 * matters. InitializeComponent builds the controls. InitializePanel indexes the tier radio buttons
 * by Tag and wires their clicks. InitializeCreditApps hides disallowed apps, moves apps not
 * offered for text to apply into a separate table, and preselects one app per tier.
 * InitializeFields fills the text boxes and registers validation. The per-tier selection array is
 * shared by the click handlers, the validation and GetPanelValues, which reports it under the keys
 * tier1app, tier2app and tier3app.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace IxtaNia.CreditFacility.CreditAppPanels
{
    /// <summary>
    /// The members in the ISetupPanel region (GetPanelValues, ValidatePanel, ToString and
    /// AssignFocus) are the panel's public face; everything else is construction and event
    /// handling.
    /// </summary>
    internal class TextToApplyPanel : UserControl, ValviVel.CreditFacility.ISetupPanel
    {
        /// <summary>
        /// Read once in the constructor; when true, clicking the button that is already selected in
        /// a tier deselects it and clears that tier.
        /// </summary>
        private bool _serviceWriter;

        /// <summary>
        /// One Tag per tier at indexes 0, 1 and 2, where an empty string means nothing is selected;
        /// it stays null until InitializeCreditApps runs.
        /// </summary>
        private string[] _creditApps;
        /// <summary>
        /// Returns the first non-empty selection in tier order, or an empty string when the array
        /// is null or all three are empty; for example {"", "GNES", "AMFF"} gives "GNES".
        /// </summary>
        private string TopMostApp
        {
            get
            {
                var TopMost = string.Empty;

                if (_creditApps != null)
                {
                    if (!string.IsNullOrEmpty(_creditApps[0]))
                    {
                        TopMost = _creditApps[0];
                    }
                    else if (!string.IsNullOrEmpty(_creditApps[1]))
                    {
                        TopMost = _creditApps[1];
                    }
                    else if (!string.IsNullOrEmpty(_creditApps[2]))
                    {
                        TopMost = _creditApps[2];
                    }
                }

                return TopMost;
            }
        }

        private CardReaderMgr _cardReaderMgr;
        private CreditApplicationController _creditAppController;
        /// <summary>
        /// Keyed by each button's Tag, so every tier radio button needs a distinct, non-null Tag or
        /// Dictionary.Add throws during InitializePanel.
        /// </summary>
        private Dictionary<string, RadioButton> _creditAppControls;
        private ControlValidationHandler _controlValidationHandler;
        private readonly string panelName = "Text To Apply";
        public TextToApplyPanel(CreditApplicationController controller, CardReaderMgr cardReaderMgr, string[] creditApps)
        {
            _creditAppController = controller;
            _cardReaderMgr = cardReaderMgr;
            _serviceWriter = DalvoNo.Settings.MerchantInfo.ServiceWriterMode;
            _creditAppControls = new Dictionary<string, RadioButton>();
            InitializeComponent();        
            InitializePanel();
            InitializeCreditApps(creditApps);
            InitializeFields();
            // The asterisk matches InitializeFields, which registers associate ID validation only
            // under the same setting.
            if (DalvoNo.Settings.RequireAssociateId)
            {
                this.lblAssociate.Text = "Associate ID Number*";
            }
            else
            {
                this.lblAssociate.Text = "Associate ID Number";
            }
        }

        /// <summary>
        /// Must run after InitializeComponent, because it reads the tier tables, and before
        /// InitializeCreditApps, which looks buttons up in _creditAppControls.
        /// </summary>
        private void InitializePanel()
        {
            _controlValidationHandler = new ControlValidationHandler(this.errors);
            foreach (var item in tblTier1.Controls)
            {
                if (item is Control)
                {
                    RadioButton button = item as RadioButton;
                    if (button != null)
                    {
                        this._creditAppControls.Add((string)button.Tag, button);
                    }
                }
            }
            foreach (var item in tblTier2.Controls)
            {
                if (item is Control)
                {
                    RadioButton button = item as RadioButton;
                    if (button != null)
                    {
                        this._creditAppControls.Add((string)button.Tag, button);
                    }
                }
            }
            foreach (var item in tblTier3.Controls)
            {
                if (item is Control)
                {
                    RadioButton button = item as RadioButton;
                    if (button != null)
                    {
                        this._creditAppControls.Add((string)button.Tag, button);
                    }
                }
            }

            // Each handler writes a fixed slot of _creditApps, so a button's tier is decided here
            // and must match the table it sits in.
            this.btnLORVALIN.Click += Tier1CreditApp_Click;
            this.btnGoodyear.Click += Tier1CreditApp_Click;
            this.btnBigOTires.Click += Tier1CreditApp_Click;
            this.btnSynchrony.Click += Tier1CreditApp_Click;
            this.btnDigniFi.Click += Tier2CreditApp_Click;
            this.btnGenesis.Click += Tier2CreditApp_Click;
            this.btnCydetec.Click += Tier2CreditApp_Click;
            this.btnFENVETO.Click += Tier3CreditApp_Click;
            this.btnGardaTro.Click += Tier3CreditApp_Click;
        }

        private void InitializeCreditApps(string[] creditApps)
        {
            // The codes passed here are the same strings as the buttons' Tags, so hiding a button
            // also removes it from the tier preselection and counts below.
            this.btnSynchrony.Visible = CreditAppUtil.IsCreditAppAllowed("GEMY");
            this.btnBigOTires.Visible = CreditAppUtil.IsCreditAppAllowed("SERV");
            this.btnGoodyear.Visible = CreditAppUtil.IsCreditAppAllowed("GDYR");
            this.btnLORVALIN.Visible = CreditAppUtil.IsCreditAppAllowed("LORVALIN");
            this.btnDigniFi.Visible = CreditAppUtil.IsCreditAppAllowed("CFSS");
            this.btnGenesis.Visible = CreditAppUtil.IsCreditAppAllowed("GNES");
            this.btnCydetec.Visible = CreditAppUtil.IsCreditAppAllowed("FTVA");
            this.btnFENVETO.Visible = CreditAppUtil.IsCreditAppAllowed("AMFF");
            this.btnGardaTro.Visible = CreditAppUtil.IsCreditAppAllowed("EZPY");

            // Only buttons still visible are checked, so hidden apps are never listed as not
            // available.
            foreach (var app in _creditAppControls)
            {
                if (app.Value.Visible)
                {
                    if (!CreditAppUtil.IsTextToApplyAppAllowed(app.Key))
                    {
                        MoveAppToNotAvailable(app.Value);
                    }
                }
            }

            // A tier heading shows only when its table still holds a visible button; buttons moved
            // to the not-available table no longer count.
            this.lblTier1.Visible = (VisibleCreditAppCount(this.tblTier1) > 0 ? true : false);
            this.lblTier2.Visible = (VisibleCreditAppCount(this.tblTier2) > 0 ? true : false);
            this.lblTier3.Visible = (VisibleCreditAppCount(this.tblTier3) > 0 ? true : false);
            // The threshold is 1 because lblNotAvailable itself is one of that table's controls.
            this.lblNotAvailable.Visible = tblAppsNotAvailable.Controls.Count > 1 ? true : false;

            // Reset before preselection so that tiers with no incoming app stay empty.
            _creditApps = new string[] { string.Empty, string.Empty, string.Empty };
            // Each incoming code is sorted into its tier; a later code of the same tier overwrites
            // an earlier one. A code not allowed for text to apply is replaced by the first
            // visible button left in that tier's table, or by an empty string, which matches no
            // key and so checks nothing. The array must not be null.
            for (int i = 0; i < creditApps.Length; i++)
            {
                var app = creditApps[i];
                if (CreditAppUtil.AppIsDesiredTier(app, CreditAppTier.ONE))
                {
                    if (CreditAppUtil.IsTextToApplyAppAllowed(app))
                    {
                        _creditApps[0] = app;
                    }
                    else
                    {
                        _creditApps[0] = FindAvailableCreditApp(tblTier1);
                    }

                    RadioButton control;
                    if (_creditAppControls.TryGetValue(_creditApps[0], out control))
                    {
                        control.Checked = true;
                    }
                    
                }
                else if (CreditAppUtil.AppIsDesiredTier(app, CreditAppTier.TWO))
                {
                    if (CreditAppUtil.IsTextToApplyAppAllowed(app))
                    {
                        _creditApps[1] = app;
                    }
                    else
                    {
                        _creditApps[1] = FindAvailableCreditApp(tblTier2);
                    }

                    RadioButton control;
                    if (_creditAppControls.TryGetValue(_creditApps[1], out control))
                    {
                        control.Checked = true;
                    }
                }
                else if (CreditAppUtil.AppIsDesiredTier(app, CreditAppTier.THREE))
                {
                    if (CreditAppUtil.IsTextToApplyAppAllowed(app))
                    {
                        _creditApps[2] = app;
                    }
                    else
                    {
                        _creditApps[2] = FindAvailableCreditApp(tblTier3);
                    }

                    RadioButton control;
                    if (_creditAppControls.TryGetValue(_creditApps[2], out control))
                    {
                        control.Checked = true;
                    }
                }
            }

            // Only the top-most selection is moved. Each table is tried in turn and the search
            // stops at the first one that contains that button.
            if (!MoveDefaultAppInTier(tblTier1))
            {
                if (!MoveDefaultAppInTier(tblTier2))
                {
                    if (!MoveDefaultAppInTier(tblTier3))
                    {
                        MoveDefaultAppInTier(tblAppsNotAvailable);
                    }
                }
            }

            // Pluralises the heading by inserting "s" before its last character, so "Store Credit
            // Card:" becomes "Store Credit Cards:".
            if (VisibleCreditAppCount(this.tblTier1) > 1)
            {
                this.lblTier1.Text = lblTier1.Text.Insert(lblTier1.Text.Length - 1, "s");
            }
            if (VisibleCreditAppCount(this.tblTier2) > 1)
            {
                this.lblTier2.Text = lblTier2.Text.Insert(lblTier2.Text.Length - 1, "s");
            }
            if (VisibleCreditAppCount(this.tblTier3) > 1)
            {
                this.lblTier3.Text = lblTier3.Text.Insert(lblTier3.Text.Length - 1, "s");
            }
        }

        /// <summary>
        /// Phone and associate values are copied only when the controller returns strings; any
        /// other value leaves the box empty.
        /// </summary>
        private void InitializeFields()
        {
            var firstName = _creditAppController.GetFieldValue(CreditAppFieldId.FIRST_NAME);
            var lastName = _creditAppController.GetFieldValue(CreditAppFieldId.LAST_NAME);
            var mobilePhone = _creditAppController.GetFieldValue(CreditAppFieldId.MOBILE_PHONE);
            var associate = _creditAppController.GetFieldValue(CreditAppFieldId.ASSOCIATE_ID);
            if (mobilePhone != null && mobilePhone is string)
            {
                this.txtMobilePhone.Text = (string)mobilePhone;
            }
            if (associate != null && associate is string)
            {
                this.txtAssociate.Text = (string)associate;
            }
            // The mobile number is always validated; the associate ID is validated only when it is
            // required.
            _controlValidationHandler.AddValidationItem(this.txtMobilePhone, this.txtMobilePhone, _creditAppController.GetField(CreditAppFieldId.MOBILE_PHONE), ControlValidationHandler.ValidateOption.STRING);
            if (DalvoNo.Settings.RequireAssociateId)
            {
                _controlValidationHandler.AddValidationItem(this.txtAssociate, this.txtAssociate, _creditAppController.GetField(CreditAppFieldId.ASSOCIATE_ID), ControlValidationHandler.ValidateOption.STRING);
            }
        }

        /// <summary>
        /// Only RadioButtons are counted, so the tier heading label in row 0 never adds to the
        /// total.
        /// </summary>
        private int VisibleCreditAppCount(TableLayoutPanel table)
        {
            int count = 0;
            foreach (var button in table.Controls.OfType<RadioButton>())
            {
                if (button.Visible)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Returns false when TopMostApp is empty or unknown, or when its button is not a visible
        /// child of this table. Otherwise it keeps the button's column and places it at row 1, just
        /// under the heading in row 0.
        /// </summary>
        private bool MoveDefaultAppInTier(TableLayoutPanel tier)
        {
            bool moved = false;

            RadioButton button;
            this._creditAppControls.TryGetValue(this.TopMostApp, out button);
            if (button != null && tier.Controls.Contains(button) && button.Visible)
            {
                var info = tier.GetCellPosition(button);
                tier.SetCellPosition(button, new TableLayoutPanelCellPosition(info.Column, 1));
                moved = true;
            }

            return moved;
        }

        /// <summary>
        /// Adding the control to tblAppsNotAvailable reparents it, so it leaves its tier table.
        /// That is why later counts and FindAvailableCreditApp no longer see it there. Its text
        /// gains " Not Available" and it is disabled.
        /// </summary>
        private void MoveAppToNotAvailable(Control control)
        {
            this.Controls.Remove(control);
            control.Text = control.Text + " Not Available";
            control.BackColor = Color.FromArgb(169, 169, 169);
            this.tblAppsNotAvailable.Controls.Add(control);
            control.Enabled = false;
        }

        /// <summary>
        /// Walks the table in control order and returns the Tag of the first visible RadioButton,
        /// or an empty string if there is none. Apps already moved out as not available are not in
        /// the table to be found.
        /// </summary>
        private string FindAvailableCreditApp(TableLayoutPanel tier)
        {
            string tag = string.Empty;
            foreach (var item in tier.Controls)
            {
                if (item as Control is RadioButton)
                {
                    RadioButton button = item as RadioButton;
                    if (button.Visible)
                    {
                        tag = (string)button.Tag;
                        break;
                    }
                }
            }
            return tag;
        }

        /// <summary>
        /// With service writer mode on, clicking the already-selected tier 1 app unchecks it and
        /// clears slot 0; otherwise the clicked Tag becomes the selection. Revalidating right away
        /// updates the error icon on every click.
        /// </summary>
        private void Tier1CreditApp_Click(object sender, System.EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                if ((string)radioButton.Tag == this._creditApps[0] && _serviceWriter)
                {
                    radioButton.Checked = false;
                    this._creditApps[0] = string.Empty;
                }
                else
                {
                    this._creditApps[0] = (string)radioButton.Tag;
                }
                this.ValidateCreditApps();
            }
        }

        /// <summary>
        /// Same as the tier 1 handler, for slot 1.
        /// </summary>
        private void Tier2CreditApp_Click(object sender, System.EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                if ((string)radioButton.Tag == this._creditApps[1] && _serviceWriter)
                {
                    radioButton.Checked = false;
                    this._creditApps[1] = string.Empty;
                }
                else
                {
                    this._creditApps[1] = (string)radioButton.Tag;
                }
                this.ValidateCreditApps();
            }
        }

        /// <summary>
        /// Same as the tier 1 handler, for slot 2.
        /// </summary>
        private void Tier3CreditApp_Click(object sender, System.EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            if (radioButton != null)
            {
                if ((string)radioButton.Tag == this._creditApps[2] && _serviceWriter)
                {
                    radioButton.Checked = false;
                    this._creditApps[2] = string.Empty;
                }
                else
                {
                    this._creditApps[2] = (string)radioButton.Tag;
                }
                this.ValidateCreditApps();
            }
        }

        #region ISetupPanel implementation
        /// <summary>
        /// Empty tier slots are still reported, as empty strings. Because the mask format excludes
        /// prompts and literals, ci_mobile holds digits only; for example "555-123-4567" is
        /// returned as "5551234567". custom6 is added only when an associate ID was typed.
        /// </summary>
        public System.Collections.Generic.Dictionary<string, string> GetPanelValues()
        {
            var panelVars = new Dictionary<string, string>()
            {
                { "tier1app", this._creditApps[0] },
                { "tier2app", this._creditApps[1] },
                { "tier3app", this._creditApps[2] },
                { "ci_mobile", this.txtMobilePhone.Text }
            };
            if (!string.IsNullOrEmpty(this.txtAssociate.Text))
            {
                panelVars.Add("custom6", this.txtAssociate.Text);
            }
            return panelVars;
        }

        public bool ValidatePanel()
        {
            var validPanel = true;

            // The non-short-circuit & runs both checks every time, so the tier error and the field
            // errors all show together.
            validPanel = validPanel & this.ValidateCreditApps() & this._controlValidationHandler.ValidateItems(true);

            return validPanel;
        }

        /// <summary>
        /// Fails only when all three tiers are empty. Passing a null error to SetError clears the
        /// icon on label4 once any tier is selected.
        /// </summary>
        private bool ValidateCreditApps()
        {
            var valid = true;
            string error = null;
            if (string.IsNullOrEmpty(_creditApps[0])
                    && string.IsNullOrEmpty(_creditApps[1])
                    && string.IsNullOrEmpty(_creditApps[2]))
            {
                error = "At least one credit application must be selected.";
                valid = false;
            }
            this.errors.SetError(this.label4, error);
            return valid;
        }

        public override string ToString()
        {
            return this.panelName;
        }
        /// <summary>
        /// Focus goes to the mobile box only when it is visible; otherwise focus is left unchanged.
        /// </summary>
        public void AssignFocus()
        {
            if (this.txtMobilePhone.Visible)
            {
                this.txtMobilePhone.Select();
            }
        }
        #endregion

        /// <summary>
        /// components owns the ErrorProvider created in InitializeComponent, so disposing the
        /// container releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Tags set here must match the codes used in InitializeCreditApps, and each button's
        /// table must match the click handler wired in InitializePanel. Every app button starts
        /// grey, the same color MoveAppToNotAvailable applies.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.panelAssociate = new System.Windows.Forms.FlowLayoutPanel();
            this.lblAssociate = new System.Windows.Forms.Label();
            this.txtAssociate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panelMobilePhone = new System.Windows.Forms.FlowLayoutPanel();
            this.lblMobilePhone = new System.Windows.Forms.Label();
            this.txtMobilePhone = new System.Windows.Forms.MaskedTextBox();
            this.lblSeparator = new System.Windows.Forms.Label();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.tblTier1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTier1 = new System.Windows.Forms.Label();
            this.btnBigOTires = new MyRadioButton();
            this.btnLORVALIN = new MyRadioButton();
            this.btnGoodyear = new MyRadioButton();
            this.btnSynchrony = new MyRadioButton();
            this.tblTier2 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTier2 = new System.Windows.Forms.Label();
            this.btnDigniFi = new MyRadioButton();
            this.tblTier3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblTier3 = new System.Windows.Forms.Label();
            this.btnFENVETO = new MyRadioButton();
            this.btnGardaTro = new MyRadioButton();
            this.tblAppsNotAvailable = new System.Windows.Forms.TableLayoutPanel();
            this.lblNotAvailable = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.errors = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnGenesis = new MyRadioButton();
            this.btnCydetec = new MyRadioButton();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelAssociate.SuspendLayout();
            this.panelMobilePhone.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tblTier1.SuspendLayout();
            this.tblTier2.SuspendLayout();
            this.tblTier3.SuspendLayout();
            this.tblAppsNotAvailable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.panelAssociate, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panelMobilePhone, 0, 3);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(355, 60);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(185, 112);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // panelAssociate
            // 
            this.panelAssociate.AutoSize = true;
            this.panelAssociate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelAssociate.Controls.Add(this.lblAssociate);
            this.panelAssociate.Controls.Add(this.txtAssociate);
            this.panelAssociate.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelAssociate.Location = new System.Drawing.Point(0, 70);
            this.panelAssociate.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelAssociate.Name = "panelAssociate";
            this.panelAssociate.Size = new System.Drawing.Size(185, 39);
            this.panelAssociate.TabIndex = 11;
            // 
            // lblAssociate
            // 
            this.lblAssociate.AutoSize = true;
            this.lblAssociate.Location = new System.Drawing.Point(3, 0);
            this.lblAssociate.Name = "lblAssociate";
            this.lblAssociate.Size = new System.Drawing.Size(107, 13);
            this.lblAssociate.TabIndex = 4;
            this.lblAssociate.Text = "Associate ID Number";
            // 
            // txtAssociate
            // 
            this.txtAssociate.Location = new System.Drawing.Point(3, 16);
            this.txtAssociate.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtAssociate.MaxLength = 64;
            this.txtAssociate.Name = "txtAssociate";
            this.txtAssociate.Size = new System.Drawing.Size(167, 20);
            this.txtAssociate.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(3, 3);
            this.label2.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(118, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "About the Customer";
            // 
            // panelMobilePhone
            // 
            this.panelMobilePhone.AutoSize = true;
            this.panelMobilePhone.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panelMobilePhone.Controls.Add(this.lblMobilePhone);
            this.panelMobilePhone.Controls.Add(this.txtMobilePhone);
            this.panelMobilePhone.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.panelMobilePhone.Location = new System.Drawing.Point(0, 25);
            this.panelMobilePhone.Margin = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.panelMobilePhone.Name = "panelMobilePhone";
            this.panelMobilePhone.Size = new System.Drawing.Size(185, 39);
            this.panelMobilePhone.TabIndex = 9;
            // 
            // lblMobilePhone
            // 
            this.lblMobilePhone.AutoSize = true;
            this.lblMobilePhone.Location = new System.Drawing.Point(3, 0);
            this.lblMobilePhone.Name = "lblMobilePhone";
            this.lblMobilePhone.Size = new System.Drawing.Size(82, 13);
            this.lblMobilePhone.TabIndex = 5;
            this.lblMobilePhone.Text = "Mobile Number*";
            // 
            // txtMobilePhone
            // 
            this.txtMobilePhone.Location = new System.Drawing.Point(3, 16);
            this.txtMobilePhone.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.txtMobilePhone.Mask = "000-000-0000";
            this.txtMobilePhone.Name = "txtMobilePhone";
            this.txtMobilePhone.Size = new System.Drawing.Size(167, 20);
            this.txtMobilePhone.TabIndex = 0;
            this.txtMobilePhone.TextMaskFormat = System.Windows.Forms.MaskFormat.ExcludePromptAndLiterals;
            // 
            // lblSeparator
            // 
            this.lblSeparator.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblSeparator.Location = new System.Drawing.Point(326, 60);
            this.lblSeparator.Name = "lblSeparator";
            this.lblSeparator.Size = new System.Drawing.Size(2, 250);
            this.lblSeparator.TabIndex = 5;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tblTier1, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.tblTier2, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tblTier3, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tblAppsNotAvailable, 0, 4);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(15, 60);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 5;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(287, 446);
            this.tableLayoutPanel2.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(3, 3);
            this.label4.Margin = new System.Windows.Forms.Padding(3, 3, 3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(76, 13);
            this.label4.TabIndex = 13;
            this.label4.Text = "Applications";
            // 
            // tblTier1
            // 
            this.tblTier1.AutoSize = true;
            this.tblTier1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTier1.ColumnCount = 1;
            this.tblTier1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTier1.Controls.Add(this.lblTier1, 0, 0);
            this.tblTier1.Controls.Add(this.btnBigOTires, 0, 1);
            this.tblTier1.Controls.Add(this.btnLORVALIN, 0, 2);
            this.tblTier1.Controls.Add(this.btnGoodyear, 0, 3);
            this.tblTier1.Controls.Add(this.btnSynchrony, 0, 4);
            this.tblTier1.Location = new System.Drawing.Point(3, 25);
            this.tblTier1.Name = "tblTier1";
            this.tblTier1.RowCount = 5;
            this.tblTier1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier1.Size = new System.Drawing.Size(281, 163);
            this.tblTier1.TabIndex = 13;
            // 
            // lblTier1
            // 
            this.lblTier1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTier1.AutoSize = true;
            this.lblTier1.Location = new System.Drawing.Point(0, 0);
            this.lblTier1.Margin = new System.Windows.Forms.Padding(0, 0, 3, 6);
            this.lblTier1.Name = "lblTier1";
            this.lblTier1.Size = new System.Drawing.Size(90, 13);
            this.lblTier1.TabIndex = 11;
            this.lblTier1.Text = "Store Credit Card:";
            // 
            // btnBigOTires
            // 
            this.btnBigOTires.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnBigOTires.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnBigOTires.FlatAppearance.BorderSize = 0;
            this.btnBigOTires.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnBigOTires.ForeColor = System.Drawing.Color.White;
            this.btnBigOTires.Location = new System.Drawing.Point(3, 22);
            this.btnBigOTires.Name = "btnBigOTires";
            this.btnBigOTires.Size = new System.Drawing.Size(275, 30);
            this.btnBigOTires.TabIndex = 0;
            this.btnBigOTires.Tag = "SERV";
            this.btnBigOTires.Text = "Big O Tires";
            this.btnBigOTires.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnBigOTires.UseVisualStyleBackColor = false;
            // 
            // btnLORVALIN
            // 
            this.btnLORVALIN.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnLORVALIN.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnLORVALIN.FlatAppearance.BorderSize = 0;
            this.btnLORVALIN.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLORVALIN.ForeColor = System.Drawing.Color.White;
            this.btnLORVALIN.Location = new System.Drawing.Point(3, 58);
            this.btnLORVALIN.Name = "btnLORVALIN";
            this.btnLORVALIN.Size = new System.Drawing.Size(275, 30);
            this.btnLORVALIN.TabIndex = 1;
            this.btnLORVALIN.Tag = "LORVALIN";
            this.btnLORVALIN.Text = "LORVALIN";
            this.btnLORVALIN.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnLORVALIN.UseVisualStyleBackColor = false;
            // 
            // btnGoodyear
            // 
            this.btnGoodyear.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGoodyear.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnGoodyear.FlatAppearance.BorderSize = 0;
            this.btnGoodyear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGoodyear.ForeColor = System.Drawing.Color.White;
            this.btnGoodyear.Location = new System.Drawing.Point(3, 94);
            this.btnGoodyear.Name = "btnGoodyear";
            this.btnGoodyear.Size = new System.Drawing.Size(275, 30);
            this.btnGoodyear.TabIndex = 2;
            this.btnGoodyear.Tag = "GDYR";
            this.btnGoodyear.Text = "Goodyear";
            this.btnGoodyear.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGoodyear.UseVisualStyleBackColor = false;
            // 
            // btnSynchrony
            // 
            this.btnSynchrony.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnSynchrony.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnSynchrony.FlatAppearance.BorderSize = 0;
            this.btnSynchrony.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSynchrony.ForeColor = System.Drawing.Color.White;
            this.btnSynchrony.Location = new System.Drawing.Point(3, 130);
            this.btnSynchrony.Name = "btnSynchrony";
            this.btnSynchrony.Size = new System.Drawing.Size(275, 30);
            this.btnSynchrony.TabIndex = 3;
            this.btnSynchrony.Tag = "GEMY";
            this.btnSynchrony.Text = "Synchrony";
            this.btnSynchrony.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnSynchrony.UseVisualStyleBackColor = false;
            // 
            // tblTier2
            // 
            this.tblTier2.AutoSize = true;
            this.tblTier2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTier2.ColumnCount = 1;
            this.tblTier2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTier2.Controls.Add(this.lblTier2, 0, 0);
            this.tblTier2.Controls.Add(this.btnDigniFi, 0, 1);
            this.tblTier2.Controls.Add(this.btnGenesis, 0, 2);
            this.tblTier2.Controls.Add(this.btnCydetec, 0, 3);
            this.tblTier2.Location = new System.Drawing.Point(3, 194);
            this.tblTier2.Name = "tblTier2";
            this.tblTier2.RowCount = 4;
            this.tblTier2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tblTier2.Size = new System.Drawing.Size(281, 127);
            this.tblTier2.TabIndex = 13;
            // 
            // lblTier2
            // 
            this.lblTier2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTier2.AutoSize = true;
            this.lblTier2.Location = new System.Drawing.Point(0, 0);
            this.lblTier2.Margin = new System.Windows.Forms.Padding(0, 0, 3, 6);
            this.lblTier2.Name = "lblTier2";
            this.lblTier2.Size = new System.Drawing.Size(83, 13);
            this.lblTier2.TabIndex = 12;
            this.lblTier2.Text = "One Time Loan:";
            // 
            // btnDigniFi
            // 
            this.btnDigniFi.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnDigniFi.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnDigniFi.FlatAppearance.BorderSize = 0;
            this.btnDigniFi.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDigniFi.ForeColor = System.Drawing.Color.White;
            this.btnDigniFi.Location = new System.Drawing.Point(3, 22);
            this.btnDigniFi.Name = "btnDigniFi";
            this.btnDigniFi.Size = new System.Drawing.Size(275, 30);
            this.btnDigniFi.TabIndex = 0;
            this.btnDigniFi.Tag = "CFSS";
            this.btnDigniFi.Text = "DigniFi";
            this.btnDigniFi.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnDigniFi.UseVisualStyleBackColor = false;
            // 
            // tblTier3
            // 
            this.tblTier3.AutoSize = true;
            this.tblTier3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblTier3.ColumnCount = 1;
            this.tblTier3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblTier3.Controls.Add(this.lblTier3, 0, 0);
            this.tblTier3.Controls.Add(this.btnFENVETO, 0, 1);
            this.tblTier3.Controls.Add(this.btnGardaTro, 0, 2);
            this.tblTier3.Location = new System.Drawing.Point(3, 327);
            this.tblTier3.Name = "tblTier3";
            this.tblTier3.RowCount = 3;
            this.tblTier3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier3.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblTier3.Size = new System.Drawing.Size(281, 91);
            this.tblTier3.TabIndex = 14;
            // 
            // lblTier3
            // 
            this.lblTier3.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblTier3.AutoSize = true;
            this.lblTier3.Location = new System.Drawing.Point(0, 0);
            this.lblTier3.Margin = new System.Windows.Forms.Padding(0, 0, 3, 6);
            this.lblTier3.Name = "lblTier3";
            this.lblTier3.Size = new System.Drawing.Size(75, 13);
            this.lblTier3.TabIndex = 13;
            this.lblTier3.Text = "Payment Plan:";
            // 
            // btnFENVETO
            // 
            this.btnFENVETO.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnFENVETO.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnFENVETO.FlatAppearance.BorderSize = 0;
            this.btnFENVETO.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFENVETO.ForeColor = System.Drawing.Color.White;
            this.btnFENVETO.Location = new System.Drawing.Point(3, 22);
            this.btnFENVETO.Name = "btnFENVETO";
            this.btnFENVETO.Size = new System.Drawing.Size(275, 30);
            this.btnFENVETO.TabIndex = 0;
            this.btnFENVETO.Tag = "AMFF";
            this.btnFENVETO.Text = "JalnoLio Finance";
            this.btnFENVETO.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnFENVETO.UseVisualStyleBackColor = false;
            // 
            // btnGardaTro
            // 
            this.btnGardaTro.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGardaTro.AutoCheck = true;
            this.btnGardaTro.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnGardaTro.FlatAppearance.BorderSize = 0;
            this.btnGardaTro.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGardaTro.ForeColor = System.Drawing.Color.White;
            this.btnGardaTro.Location = new System.Drawing.Point(3, 58);
            this.btnGardaTro.Name = "btnGardaTro";
            this.btnGardaTro.Size = new System.Drawing.Size(275, 30);
            this.btnGardaTro.TabIndex = 16;
            this.btnGardaTro.Tag = "EZPY";
            this.btnGardaTro.Text = "GardaTro Finance";
            this.btnGardaTro.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGardaTro.UseVisualStyleBackColor = false;
            // 
            // tblAppsNotAvailable
            // 
            this.tblAppsNotAvailable.AutoSize = true;
            this.tblAppsNotAvailable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tblAppsNotAvailable.ColumnCount = 1;
            this.tblAppsNotAvailable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblAppsNotAvailable.Controls.Add(this.lblNotAvailable, 0, 0);
            this.tblAppsNotAvailable.Location = new System.Drawing.Point(3, 424);
            this.tblAppsNotAvailable.Name = "tblAppsNotAvailable";
            this.tblAppsNotAvailable.RowCount = 2;
            this.tblAppsNotAvailable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAppsNotAvailable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tblAppsNotAvailable.Size = new System.Drawing.Size(264, 19);
            this.tblAppsNotAvailable.TabIndex = 8;
            // 
            // lblNotAvailable
            // 
            this.lblNotAvailable.AutoSize = true;
            this.lblNotAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblNotAvailable.Location = new System.Drawing.Point(3, 0);
            this.lblNotAvailable.Margin = new System.Windows.Forms.Padding(3, 0, 3, 6);
            this.lblNotAvailable.Name = "lblNotAvailable";
            this.lblNotAvailable.Size = new System.Drawing.Size(258, 13);
            this.lblNotAvailable.TabIndex = 7;
            this.lblNotAvailable.Text = "Applications Not Available for Text To Apply";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::IxtaNia.Properties.Resources.RGB_1stMILE_APPLY__1B_2Z_1x;
            this.pictureBox1.Location = new System.Drawing.Point(15, 14);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(138, 40);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // errors
            // 
            this.errors.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errors.ContainerControl = this;
            // 
            // btnGenesis
            // 
            this.btnGenesis.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnGenesis.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnGenesis.FlatAppearance.BorderSize = 0;
            this.btnGenesis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGenesis.ForeColor = System.Drawing.Color.White;
            this.btnGenesis.Location = new System.Drawing.Point(3, 58);
            this.btnGenesis.Name = "btnGenesis";
            this.btnGenesis.Size = new System.Drawing.Size(275, 30);
            this.btnGenesis.TabIndex = 13;
            this.btnGenesis.Tag = "GNES";
            this.btnGenesis.Text = "Genesis Credit";
            this.btnGenesis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnGenesis.UseVisualStyleBackColor = false;
            // 
            // btnCydetec
            // 
            this.btnCydetec.Appearance = System.Windows.Forms.Appearance.Button;
            this.btnCydetec.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(169)))), ((int)(((byte)(169)))), ((int)(((byte)(169)))));
            this.btnCydetec.FlatAppearance.BorderSize = 0;
            this.btnCydetec.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCydetec.ForeColor = System.Drawing.Color.White;
            this.btnCydetec.Location = new System.Drawing.Point(3, 94);
            this.btnCydetec.Name = "btnCydetec";
            this.btnCydetec.Size = new System.Drawing.Size(275, 30);
            this.btnCydetec.TabIndex = 14;
            this.btnCydetec.Tag = "FTVA";
            this.btnCydetec.Text = "Cydetec Retail Credit";
            this.btnCydetec.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btnCydetec.UseVisualStyleBackColor = false;
            // 
            // TextToApplyPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.lblSeparator);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximumSize = new System.Drawing.Size(0, 461);
            this.MinimumSize = new System.Drawing.Size(566, 0);
            this.Name = "TextToApplyPanel";
            this.Size = new System.Drawing.Size(549, 461);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelAssociate.ResumeLayout(false);
            this.panelAssociate.PerformLayout();
            this.panelMobilePhone.ResumeLayout(false);
            this.panelMobilePhone.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tblTier1.ResumeLayout(false);
            this.tblTier1.PerformLayout();
            this.tblTier2.ResumeLayout(false);
            this.tblTier2.PerformLayout();
            this.tblTier3.ResumeLayout(false);
            this.tblTier3.PerformLayout();
            this.tblAppsNotAvailable.ResumeLayout(false);
            this.tblAppsNotAvailable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errors)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Holds components that need disposal (here the ErrorProvider); it is released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FlowLayoutPanel panelMobilePhone;
        private System.Windows.Forms.Label lblMobilePhone;
        private System.Windows.Forms.MaskedTextBox txtMobilePhone;
        private System.Windows.Forms.Label lblSeparator;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TableLayoutPanel tblTier1;
        private System.Windows.Forms.Label lblTier1;
        private System.Windows.Forms.TableLayoutPanel tblTier2;
        private System.Windows.Forms.Label lblTier2;
        private System.Windows.Forms.TableLayoutPanel tblTier3;
        private System.Windows.Forms.Label lblTier3;
        private System.Windows.Forms.Label lblNotAvailable;
        private System.Windows.Forms.TableLayoutPanel tblAppsNotAvailable;
        private MyRadioButton btnLORVALIN;
        private MyRadioButton btnSynchrony;
        private MyRadioButton btnGoodyear;
        private MyRadioButton btnBigOTires;
        private MyRadioButton btnDigniFi;
        private MyRadioButton btnFENVETO;
        private System.Windows.Forms.FlowLayoutPanel panelAssociate;
        private System.Windows.Forms.Label lblAssociate;
        private System.Windows.Forms.TextBox txtAssociate;
        private System.Windows.Forms.ErrorProvider errors;
        private System.Windows.Forms.PictureBox pictureBox1;
        private MyRadioButton btnGardaTro;
        private MyRadioButton btnGenesis;
        private MyRadioButton btnCydetec;
    }
}
