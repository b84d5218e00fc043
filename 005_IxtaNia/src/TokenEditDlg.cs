/*
 * Runs a modal dialog that either adds a stored payment profile or edits an existing one, for a
 * credit card or an ACH bank account. The constructor picks the mode and seeds m_OriginalProfile,
 * from the shared QuataTra.Parameters values when adding or from a SecurePostUIResult when
 * editing, then configures the controls; InitializeUI runs again on Load. Each field's Validated
 * handler calls a Validate* helper that sets or clears an ErrorProvider icon. SaveToken reruns
 * those helpers, copies the original profile, overlays the edited fields and calls ProcessAdd or
 * ProcessUpdate. Close, Save, Delete and the sale actions all end by setting DialogResult, where
 * None keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace IxtaNia
{
    internal partial class TokenEditDlg : Form
    {
        /// <summary>
        /// Display text of the first account-type choice; also compared against the selected item
        /// to decide whether the card path applies in add mode.
        /// </summary>
        internal const string CC = "Credit Card";
        /// <summary>
        /// Display text of the second account-type choice; any selection other than CC is treated
        /// as ACH when saving.
        /// </summary>
        internal const string ACH = "ACH";

        /// <summary>
        /// Set just before the dialog closes with Yes from the Authorization menu item, so the
        /// caller can tell an authorization request from a sale.
        /// </summary>
        public bool IssueAuth;
        /// <summary>
        /// Set just before the dialog closes with Yes from a sale action; both sale buttons and the
        /// Sale menu item route here.
        /// </summary>
        public bool IssueSale;
        /// <summary>
        /// Filled only in edit mode, from the result's ACCTTYPE field; the add path leaves it null.
        /// </summary>
        public string AcctType;
        /// <summary>
        /// Reader manager built from QuataTra.Parameters.CardReader; it supplies SupportsKeyed for
        /// the click prompt and EncryptedReaderType for parsing and saving swipes.
        /// </summary>
        protected CardReaderMgr m_CardReaderMgr;

        /// <summary>
        /// Result object shared with the caller: saves and deletes write into it, and Results hands
        /// the same instance back.
        /// </summary>
        private SecurePostUIResult m_Result;
        /// <summary>
        /// Baseline profile the form is compared against to detect edits and copied when saving; it
        /// is replaced by the saved profile after an accepted save, so later change checks compare
        /// against what was stored.
        /// </summary>
        private SecurePostStoredProfile m_OriginalProfile;
        /// <summary>
        /// Routes the SSN box to the pin-pad SSN prompt; it is built in the constructor with the
        /// card reader manager.
        /// </summary>
        private SensitiveDataFieldHandler _sensitiveDataFieldHandler;
        /// <summary>
        /// True for the add flow, false for edit; nearly every UI, change-check and save step
        /// branches on it.
        /// </summary>
        private bool m_bAddDialog;
        /// <summary>
        /// Captured once at construction and used by ValidateCCExp, so a dialog left open across a
        /// month boundary keeps the old reference month.
        /// </summary>
        private int m_nCurMonth;
        /// <summary>
        /// Also the first entry of the expiration-year list, which spans this year and the next 14.
        /// </summary>
        private int m_nCurYear;

        /// <summary>
        /// Latest non-cancelled swipe; its SwipeData is attached to the saved profile when present.
        /// </summary>
        private SwipeResult m_SwipeResult;
        /// <summary>
        /// Parsed details of the last successful swipe; ValidateCCNumber uses its card number to
        /// accept the masked text a swipe put in the box.
        /// </summary>
        private SwipeInfo m_SwipeInfo;
        /// <summary>
        /// Set when a keyed number has been replaced by its bulleted copy, so that focusing the
        /// copy swaps the real box back in; cleared once that happens or when the field is reset.
        /// </summary>
        private bool m_bFocusCCNumber;
        /// <summary>
        /// Twelve X characters shown before the last four digits of a stored card in edit mode; a
        /// number field that still equals this prefix plus Last4Digits counts as unchanged and is
        /// not sent.
        /// </summary>
        private const string s_ccMask = "XXXXXXXXXXXX";
        /// <summary>
        /// Nine X characters shown in place of the stored routing number; matching the 9-digit
        /// length that ValidateRoutingNumber requires.
        /// </summary>
        private const string s_rtnMask = "XXXXXXXXX";
        /// <summary>
        /// Seven X characters shown before the last four digits of a stored bank account number.
        /// </summary>
        private const string s_achMask = "XXXXXXX";

        /// <summary>
        /// Returns the same object passed to the constructor (or created by the parameterless one),
        /// updated in place by SaveToken and btnDelete_Click.
        /// </summary>
        public SecurePostUIResult Results { get { return m_Result; } }

        /// <summary>
        /// Add mode with a fresh result object.
        /// </summary>
        public TokenEditDlg()
            : this(new SecurePostUIResult(), true)
        {
        }

        /// <summary>
        /// Edit mode for the profile described by r.
        /// </summary>
        public TokenEditDlg(SecurePostUIResult r)
            : this(r, false)
        {
        }

        /// <summary>
        /// Wires controls, loads the year and state lists, seeds the baseline profile for the
        /// chosen mode, attaches the SSN field to the pin-pad prompt and applies the mode's UI.
        /// InitializeComponent must run before any control is touched here.
        /// </summary>
        public TokenEditDlg(SecurePostUIResult r, bool bAddDlg)
        {
            m_Result = r;
            m_bAddDialog = bAddDlg;
            m_CardReaderMgr = new CardReaderMgr();
            // The reader must be initialised before SensitiveDataFieldHandler receives this
            // manager further down.
            m_CardReaderMgr.Init(QuataTra.Parameters.CardReader);
            IssueAuth = false;
            IssueSale = false;
            m_Result = r;

            InitializeComponent();
            // Applied after InitializeComponent so it sees the finished control tree.
            MonoLayout.Apply(this, new System.Drawing.SizeF(6F, 13F));

            // Each sensitive box exposes a separate Mask control, placed in the same table cell as
            // the box itself.
            tableUserProfileID.Controls.Add(txtTokenUserProfileID.Mask, 0, 0);
            tableACH.Controls.Add(txtCkAcct.Mask, 1, 2);

            // The current month and year are read once here and reused by every expiration check.
            m_nCurMonth = DateTime.Now.Month;
            m_nCurYear = DateTime.Now.Year;

            Load += new System.EventHandler(this.TokenEditDlg_Load);
            // Validated handlers are attached in code rather than in the designer; each only
            // refreshes error icons, and SaveToken repeats the same checks before saving.
            txtCCName.Validated += new System.EventHandler(this.txtCCName_Validated);
            txtCCNumber.Validated += new System.EventHandler(this.txtCCNumber_Validated);
            txtCCNumber.LostFocus += new System.EventHandler(this.txtCCNumber_LostFocus);
            txtCCNumber.Click += new System.EventHandler(this.txtCCNumber_Click);
            txtCCMask.GotFocus += new System.EventHandler(this.txtCCMask_GotFocus);
            // Both expiration combos share one handler because ValidateCCExp checks the month and
            // year as a pair.
            cmbExpMo.Validated += new System.EventHandler(this.cmbExpYr_Validated);
            cmbExpYr.Validated += new System.EventHandler(this.cmbExpYr_Validated);
            txtCkName.Validated += new System.EventHandler(this.txtCkName_Validated);
            txtCkAba.Validated += new System.EventHandler(this.txtCkAba_Validated);
            txtCkAcct.Validated += new System.EventHandler(this.txtCkAcct_Validated);
            txtBillAddr1.Validated += new System.EventHandler(this.txtBillAddr1_Validated);
            txtBillCity.Validated += new System.EventHandler(this.txtBillCity_Validated);
            txtBillZip.Validated += new System.EventHandler(this.txtBillZip_Validated);
            txtPhone.Validated += new System.EventHandler(this.txtPhone_Validated);
            txtEmail.Validated += new System.EventHandler(this.txtEmail_Validated);
            txtSSN.Validated += new System.EventHandler(this.txtSSN_Validated);
            txtDOB.Validated += new System.EventHandler(this.txtDOB_Validated);
            
            // Fifteen consecutive years starting with the current one; cmbExpYr holds them as
            // ints, so UpdateAccountPanelForAddDlg must select an int, not a string.
            for (int nYear = m_nCurYear; nYear < m_nCurYear + 15; ++nYear)
                cmbExpYr.Items.Add(nYear);
            // Appended after the single entry already placed in the list by the designer.
            cmbBillState.Items.AddRange(USStates.StateNames);           

            // Merchant credentials from the shared parameters go into the baseline profile;
            // SaveToken's copy constructor carries them into the profile that is sent.
            m_OriginalProfile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID, QuataTra.Parameters.GALVEFENSubID, QuataTra.Parameters.MerchantPIN, QuataTra.Parameters.URL);

            // Order matters: ConfigureAddDlgUI selects index 0, making the credit-card path the
            // default.
            cmbAccType.Items.Add(CC);
            cmbAccType.Items.Add(ACH);

            // Add mode pre-fills from values held in QuataTra.Parameters; such pre-filled fields
            // also count as changes in AddDlgQueryChanged.
            if (bAddDlg)
            {
                m_OriginalProfile.BillAddr1 = QuataTra.Parameters.BillAddr1;
                m_OriginalProfile.BillAddr2 = QuataTra.Parameters.BillAddr2;
                m_OriginalProfile.BillCity = QuataTra.Parameters.BillCity;
                m_OriginalProfile.BillState = QuataTra.Parameters.BillState;
                m_OriginalProfile.BillZip = QuataTra.Parameters.BillZip;
                m_OriginalProfile.Phone = QuataTra.Parameters.Phone;
                m_OriginalProfile.Email = QuataTra.Parameters.Email;
                m_OriginalProfile.DOB = QuataTra.Parameters.DOB;
                m_OriginalProfile.DLNum = QuataTra.Parameters.DLNumber;
                m_OriginalProfile.SSNum = QuataTra.Parameters.SSN;
                m_OriginalProfile.CCNumber = QuataTra.Parameters.CCNumber;
                m_OriginalProfile.ExpMonth = QuataTra.Parameters.ExpMon;
                m_OriginalProfile.ExpYear = QuataTra.Parameters.ExpYear;
                m_OriginalProfile.AccountName = QuataTra.Parameters.AccountName;
                m_OriginalProfile.RoutingNumber = QuataTra.Parameters.RoutingNumber;
                m_OriginalProfile.AccountNumber = QuataTra.Parameters.AccountNumber;
                m_OriginalProfile.Memo = QuataTra.Parameters.Memo;
            }
            else
            {
                // Only the edit flow wires the split button's Click, and only ConfigureEditDlgUI
                // shows the sale buttons.
                btnCCSale.Click += new System.EventHandler(this.btnCCSale_Click);
                m_OriginalProfile.Last4Digits = r.AccountNumberLast4;
                m_OriginalProfile.UserProfileID = r["USERPROFILEID"];
                m_OriginalProfile.AccountType = r["ACCTTYPE"];
                AcctType = r["ACCTTYPE"];
                // ACCTTYPE "1" is the card type, matching the "1"/"2" codes SaveToken writes; the
                // holder name goes to CCName for cards and to AccountName otherwise.
                if (m_OriginalProfile.AccountType == "1")
                {
                    m_OriginalProfile.CCName = r.AccountHolder;
                }
                else
                {
                    m_OriginalProfile.AccountName = r.AccountHolder;
                }
                m_OriginalProfile.BillAddr1 = r.Address1;
                m_OriginalProfile.BillAddr2 = r.Address2;
                m_OriginalProfile.BillCity = r.City;
                m_OriginalProfile.BillState = r.State;
                m_OriginalProfile.BillZip = r.ZipCode;
                m_OriginalProfile.Phone = r.Phone;
                m_OriginalProfile.Email = r["EMAIL"];
                m_OriginalProfile.DOB = r["DOB"];

                // The loaded profile is also published to the shared parameters; the name goes
                // into both CCName and AccountName whatever the account type.
                QuataTra.Parameters.Token = m_OriginalProfile.UserProfileID;
                QuataTra.Parameters.Last4Digits = m_OriginalProfile.Last4Digits;
                QuataTra.Parameters.CCName = r.AccountHolder;
                QuataTra.Parameters.AccountName = r.AccountHolder;
                QuataTra.Parameters.BillAddr1 = m_OriginalProfile.BillAddr1;
                QuataTra.Parameters.BillAddr2 = m_OriginalProfile.BillAddr2;
                QuataTra.Parameters.BillCity = m_OriginalProfile.BillCity;
                QuataTra.Parameters.BillState = m_OriginalProfile.BillState;
                QuataTra.Parameters.BillZip = m_OriginalProfile.BillZip;
                QuataTra.Parameters.Phone = m_OriginalProfile.Phone;
                QuataTra.Parameters.Email = m_OriginalProfile.Email;
                QuataTra.Parameters.DOB = m_OriginalProfile.DOB;
            }

            // The SSN box gets the pin-pad prompt's descriptor as its accessible name and is
            // passed to the handler with that same prompt.
            txtSSN.AccessibleName = PinPadPrompts.SSN.UniqueDescriptor;
            _sensitiveDataFieldHandler = new SensitiveDataFieldHandler(this, m_CardReaderMgr, new TextBoxBase[] { txtSSN },
                                                                       new PinPadPrompts[] { PinPadPrompts.SSN });
            _sensitiveDataFieldHandler.ConfigureForSensitiveDataPrompts(null);

            // Configures the controls for the mode now; TokenEditDlg_Load runs this again, so both
            // configuration methods must produce the same result when repeated.
            InitializeUI();
        }

        private void txtCCNumber_Click(object sender, EventArgs e)
        {
            // If the card number field is not already populated, and a keyed entry reader is available, BeginInvoke a
            // prompt for swiping.
            if (string.IsNullOrEmpty(txtCCNumber.Text) && m_CardReaderMgr.SupportsKeyed)
            {
                // NOTE: We MUST beginInvoke here, not just invoke, as otherwise the caret will not draw in the field;
                // it might have something to do with the operation taking place synchronously and then the caret being
                // drawn to the left afterward. But as it is now, we immediately respond to the Click event by allowing
                // the textbox to be focused and the caret drawn, and then asynchronously doing the prompt.
                btnSwipe.BeginInvoke((Delegate)new EventHandler(btnSwipe_Click));
            }
        }

        /// <summary>
        /// Repeats the constructor's UI setup once the form loads; UpdateAccountPanelForAddDlg's
        /// expiration-list reset relies on this second pass.
        /// </summary>
        private void TokenEditDlg_Load(object sender, EventArgs e)
        {
            InitializeUI();
        }

        /// <summary>
        /// Dispatches to the add or edit layout; it sets field text from m_OriginalProfile, so
        /// running it again discards anything typed since.
        /// </summary>
        private void InitializeUI()
        {
            if (m_bAddDialog)
            {
                ConfigureAddDlgUI();
            }
            else
            {
                ConfigureEditDlgUI();
            }
        }

        /// <summary>
        /// Hides the token row, card-type row and sale buttons, defaults to the card account type,
        /// and fills every field from the pre-filled baseline, including driver licence, SSN and
        /// memo.
        /// </summary>
        private void ConfigureAddDlgUI()
        {
            this.Text = "Add Account";
            tableToken.Visible = false;
            lblCCType.Visible = false;
            txtPayType.Visible = false;
            btnACHSale.Visible = false;
            btnCCSale.Visible = false;
            // Setting index 0 raises cmbAccType_SelectedIndexChanged, which already runs
            // UpdateAccountPanelForAddDlg; the explicit call below repeats it.
            cmbAccType.SelectedIndex = 0;
            // A zero-height row hides the card-type line while keeping the other four rows in
            // place.
            tableCC.RowStyles[0].Height = 0;
            UpdateAccountPanelForAddDlg();
            txtBillAddr1.Text = m_OriginalProfile.BillAddr1;
            txtBillAddr2.Text = m_OriginalProfile.BillAddr2;
            txtBillCity.Text = m_OriginalProfile.BillCity;
            // Going through SelectState lets a two-letter code from the parameters select the
            // matching full state name.
            SelectState(cmbBillState, m_OriginalProfile.BillState);
            txtBillZip.Text = m_OriginalProfile.BillZip;
            txtPhone.Text = m_OriginalProfile.Phone;
            txtEmail.Text = m_OriginalProfile.Email;
            txtDOB.Text = m_OriginalProfile.DOB;
            txtDLNum.Text = m_OriginalProfile.DLNum;
            txtSSN.Text = m_OriginalProfile.SSNum;
            txtMemo.Text = m_OriginalProfile.Memo;
        }

        /// <summary>
        /// Hides the account-type chooser, since the type is fixed by the stored profile, and shows
        /// one account panel with masked numbers. Driver licence, SSN, memo and expiration are left
        /// empty, which EditDlgQueryChanged relies on.
        /// </summary>
        private void ConfigureEditDlgUI()
        {
            this.Text = "Modify Account on File";
            accTypePanel.Visible = false;
            // Restores the card-type row to the height of the row below it, 26 in the designer,
            // undoing the zero height the add layout uses.
            tableCC.RowStyles[0].Height = tableCC.RowStyles[1].Height;
            txtTokenUserProfileID.Text = m_OriginalProfile.UserProfileID;

            if (m_Result["ACCTTYPE"] == "1")
            {
                tableCC.Visible = true;
                txtPayType.Text = m_Result["PAYTYPE"];
                txtCCName.Text = m_OriginalProfile.CCName;
                // Example: with Last4Digits "1234" the box shows twelve X characters followed by
                // 1234; ValidateCCNumber and SaveToken treat that exact text as unchanged.
                txtCCNumber.Text = s_ccMask + m_OriginalProfile.Last4Digits;
                btnCCSale.Visible = true;
                btnACHSale.Visible = false;
            }
            else
            {
                tableACH.Visible = true;
                txtCkName.Text = m_OriginalProfile.AccountName;
                // The routing number is shown only as nine X characters; if the text is left as
                // is, SaveToken sends none.
                txtCkAba.Text = s_rtnMask;
                txtCkAcct.Text = s_achMask + m_OriginalProfile.Last4Digits;
                btnCCSale.Visible = false;
                btnACHSale.Visible = true;
            }

            txtBillAddr1.Text = m_OriginalProfile.BillAddr1;
            txtBillAddr2.Text = m_OriginalProfile.BillAddr2;
            txtBillCity.Text = m_OriginalProfile.BillCity;
            SelectState(cmbBillState, m_OriginalProfile.BillState);
            txtBillZip.Text = m_OriginalProfile.BillZip;
            txtPhone.Text = m_OriginalProfile.Phone;
            txtEmail.Text = m_OriginalProfile.Email;
            txtDOB.Text = m_OriginalProfile.DOB;
            // A shared setting can hide both sale buttons; Save, Close and Delete still work.
            if (QuataTra.Parameters.HideSaleButton)
            {
                panelSaleBtns.Visible = false;
            }
        }

        /// <summary>
        /// Shows the panel matching the chosen account type and refills it from the baseline
        /// profile; any other selection or no selection leaves the panels as they are. Switching
        /// type replaces whatever was typed in the newly shown panel.
        /// </summary>
        private void UpdateAccountPanelForAddDlg()
        {
            string strType = null;
            // The `is` check keeps a null or non-string selection from reaching the comparisons
            // below.
            if (cmbAccType.SelectedItem is string)
            {
                strType = (string)cmbAccType.SelectedItem;
            }
            if (!string.IsNullOrEmpty(strType))
            {
                if (strType.Equals(CC))
                {
                    tableACH.Visible = false;
                    tableCC.Visible = true;
                    txtCCName.Text = m_OriginalProfile.CCName;
                    txtCCNumber.Text = m_OriginalProfile.CCNumber;
                    // This runs again on Load: a masked list holds only its bullet entry, so the real
                    // items come back before the preset is selected.
                    cmbExpMo.Clear();
                    // Cleared so the list is rebuilt before the preset year is selected.
                    cmbExpYr.Clear();
                    cmbExpMo.SelectedItem = m_OriginalProfile.ExpMonth;
                    try
                    {
                        // The year list holds ints, so the stored year is converted before
                        // selecting; a value with no matching entry leaves no year selected.
                        cmbExpYr.SelectedItem = Convert.ToInt32(m_OriginalProfile.ExpYear);
                    }
                    catch (FormatException)
                    {
                        // A stored year that is not numeric leaves the year unselected instead of
                        // failing the dialog.
                        cmbExpYr.SelectedIndex = -1;
                    }
                }
                else if (strType.Equals(ACH))
                {
                    tableCC.Visible = false;
                    tableACH.Visible = true;
                    txtCkName.Text = m_OriginalProfile.AccountName;
                    txtCkAba.Text = m_OriginalProfile.RoutingNumber;
                    // The ACH account box is filled from Last4Digits.
                    txtCkAcct.Text = m_OriginalProfile.Last4Digits;
                }
            }
        }

        /// <summary>
        /// Cardholder name is required; whitespace alone fails because ValidateName trims.
        /// </summary>
        private void txtCCName_Validated(object sender, EventArgs e)
        {
            ValidateName(txtCCName, true);
        }

        /// <summary>
        /// Returns the card number area to an empty, unmasked state and clears its error, so a
        /// swipe always writes into the real box.
        /// </summary>
        private void ResetCCNumberField()
        {
            // Don't set focus afterward
            m_bFocusCCNumber = false; 

            // Suspending layout around the hide, clear and show keeps the flow panel from laying
            // out several times partway through.
            this.SuspendLayout();
            flowCCNumber.SuspendLayout();
            txtCCMask.SuspendLayout();
            txtCCNumber.SuspendLayout();
            txtCCMask.Hide();
            txtCCNumber.Clear();
            txtCCNumber.Show();
            txtCCNumber.ResumeLayout();
            txtCCMask.ResumeLayout();
            flowCCNumber.ResumeLayout();
            // The error sits on the flow panel, not the text box, matching ValidateCCNumber's
            // controlErr argument.
            errors.SetError(flowCCNumber, null);
            this.ResumeLayout();
        }

        /// <summary>
        /// After a keyed number loses focus, swaps in a read-only-looking copy that shows only the
        /// last four digits, keeping the real text in the hidden box.
        /// </summary>
        private void txtCCNumber_LostFocus(object sender, EventArgs e)
        {
            string strCCNumber = txtCCNumber.Text.Trim();

            // Skipped when the shared DisableKeyedMasking setting is on, for four or fewer
            // characters, and for text containing X, which is the stored-card prefix or a swiped
            // mask, so already-masked text is not masked again.
            if (!QuataTra.Parameters.DisableKeyedMasking && !string.IsNullOrEmpty(strCCNumber) && strCCNumber.Length > 4 &&
                !strCCNumber.Contains("X"))
            {
                // Marks that the next focus on the masked copy should bring the real box back.
                m_bFocusCCNumber = true;

                this.SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();
                // Keeps the last four characters and left-pads with bullets to the original
                // length; for example "1234567890123456" becomes twelve bullets followed by 3456.
                txtCCMask.Text = strCCNumber.Substring(strCCNumber.Length - 4, 4).PadLeft(strCCNumber.Length, '●');
                txtCCMask.Show();
                txtCCNumber.Hide();
                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// When the user tabs or clicks into the bulleted copy, shows the real box again and puts
        /// the caret at its end so editing continues where the number stopped.
        /// </summary>
        private void txtCCMask_GotFocus(object sender, EventArgs e)
        {
            if (m_bFocusCCNumber)
            {
                // Cleared first so the focus change below cannot run this swap a second time.
                m_bFocusCCNumber = false;
                this.SuspendLayout();
                flowCCNumber.SuspendLayout();
                txtCCMask.SuspendLayout();
                txtCCNumber.SuspendLayout();
                txtCCMask.Hide();
                txtCCNumber.Show();
                txtCCNumber.Focus();
                txtCCNumber.Select(txtCCNumber.Text.Length, 0);
                txtCCNumber.ResumeLayout();
                txtCCMask.ResumeLayout();
                flowCCNumber.ResumeLayout();
                this.ResumeLayout();
            }
        }

        /// <summary>
        /// The error icon goes on flowCCNumber so it stays visible whichever of the two boxes is
        /// shown.
        /// </summary>
        private void txtCCNumber_Validated(object sender, EventArgs e)
        {
            ValidateCCNumber(txtCCNumber, flowCCNumber);
        }

        /// <summary>
        /// Shared by both expiration combos; ValidateCCExp clears or sets the single error kept on
        /// the year combo.
        /// </summary>
        private void cmbExpYr_Validated(object sender, EventArgs e)
        {
            ValidateCCExp();
        }

        /// <summary>
        /// Account holder name is required for ACH.
        /// </summary>
        private void txtCkName_Validated(object sender, EventArgs e)
        {
            ValidateName(txtCkName, true);
        }

        /// <summary>
        /// The routing number must reduce to 9 digits unless it still shows the stored-routing
        /// mask.
        /// </summary>
        private void txtCkAba_Validated(object sender, EventArgs e)
        {
            ValidateRoutingNumber(txtCkAba);
        }

        /// <summary>
        /// Accepts the stored mask or any text containing at least one digit.
        /// </summary>
        private void txtCkAcct_Validated(object sender, EventArgs e)
        {
            ValidateAccountNumber(txtCkAcct);
        }

        /// <summary>
        /// Optional fields below pass false, so empty input is accepted and only malformed input is
        /// flagged.
        /// </summary>
        private void txtBillAddr1_Validated(object sender, EventArgs e)
        {
            ValidateAddress(txtBillAddr1, false);
        }

        /// <summary>
        /// City and zip attach their error to the label, not the box.
        /// </summary>
        private void txtBillCity_Validated(object sender, EventArgs e)
        {
            ValidateCity(txtBillCity, lblBillCity, false);
        }

        private void txtBillZip_Validated(object sender, EventArgs e)
        {
            ValidateZip(txtBillZip, lblBillZip, false);
        }

        private void txtPhone_Validated(object sender, EventArgs e)
        {
            ValidatePhone(txtPhone, false);
        }

        private void txtEmail_Validated(object sender, EventArgs e)
        {
            ValidateEmail(txtEmail, false);
        }

        private void txtSSN_Validated(object sender, EventArgs e)
        {
            ValidateSSN(txtSSN, false);
        }

        private void txtDOB_Validated(object sender, EventArgs e)
        {
            ValidateDOB(txtDOB, false);
        }

        /// <summary>
        /// Trims first, so "   " counts as empty; with bRequired false any text passes and the
        /// error is cleared.
        /// </summary>
        private bool ValidateName(Control control, bool bRequired)
        {
            string name = control.Text.Trim();
            bool bValid = (!string.IsNullOrEmpty(name) || !bRequired);
            errors.SetError(control, (bValid ? null : "This field is required."));
            return bValid;
        }

        /// <summary>
        /// Passes an empty box or the unchanged stored mask. Otherwise it accepts either the exact
        /// masked form of the last swiped number or at least 14 digits of keyed input; punctuation
        /// and spaces are ignored in keyed input.
        /// </summary>
        private bool ValidateCCNumber(Control control, Control controlErr)
        {
            // Empty is accepted here, so in add mode an empty card number passes this check.
            bool bValid = string.IsNullOrEmpty(control.Text) || control.Text == s_ccMask + m_OriginalProfile.Last4Digits;
            if (!bValid)
            {
                string strCCNumber = control.Text.Trim();
                // If the text matches neither the raw nor the masked swiped number, the user has
                // replaced the swiped card, so the swipe details are discarded and not sent with
                // the keyed number.
                if(!string.IsNullOrEmpty(m_SwipeInfo.CCNumber) && m_SwipeInfo.CCNumber != control.Text && SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) != txtCCNumber.Text)
                {
                    m_SwipeInfo.Clear();
                    m_SwipeResult = new SwipeResult();
                }

                if (strCCNumber.Contains("X") && !string.IsNullOrEmpty(m_SwipeInfo.CCNumber))
                {
                    // If the control contains the mask, the number came from a swipe; it is valid only if it still
                    // matches the masked form of the swiped card number.
                    bValid = SwipeInfo.MaskCCNumber(m_SwipeInfo.CCNumber) == strCCNumber;
                }
                else
                {
                    // If no swipe occurred, check that more than 13 digits were entered.
                    strCCNumber = Validation.DigitsOnly(strCCNumber);
                    // More than 13 digits are required: "1234 5678 9012 3" has 13 digits and
                    // fails, one more digit passes. Masked text whose swipe was just discarded
                    // also ends up here and fails, since it holds only four digits.
                    bValid = strCCNumber.Length > 13;
                }
            }
            errors.SetError(controlErr, (bValid ? null : "This field is required."));
            return bValid;
        }

        /// <summary>
        /// Passes when neither month nor year is chosen, or when both are chosen and not before the
        /// current month. A half-filled pair or an expired date returns false with an error on the
        /// year combo.
        /// </summary>
        private bool ValidateCCExp()
        {
            // Starts true only for the both-empty case; the mixed and expired branches below leave
            // it false.
            bool bValid = (cmbExpMo.SelectedIndex == -1 && cmbExpYr.SelectedIndex == -1);
            if ((cmbExpMo.SelectedIndex == -1 && cmbExpYr.SelectedIndex != -1) ||
                (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex == -1))
            {
                errors.SetError(cmbExpYr, "Both expiration month and year must be specified.");
            }
            else if (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex != -1)
            {
                // Both combos are drop-down lists filled with numeric text, so these parses only
                // see values from the lists.
                int nExpMon = int.Parse(cmbExpMo.Text);
                int nExpYear = int.Parse(cmbExpYr.Text);
                // Expiry in the current month still passes: if the dialog was built in June, month
                // 06 of this year passes and 05 is rejected.
                if (nExpYear < m_nCurYear || (nExpYear == m_nCurYear && nExpMon < m_nCurMonth))
                {
                    errors.SetError(cmbExpYr, "Card expired.");
                }
                else
                {
                    bValid = true;
                    errors.SetError(cmbExpYr, null);
                }
            }
            return bValid;
        }

        /// <summary>
        /// The stored-routing mask passes untouched; anything else must contain exactly 9 digits
        /// once other characters are removed, so "123-456-789" passes.
        /// </summary>
        private bool ValidateRoutingNumber(Control control)
        {
            if (control.Text == s_rtnMask)
            {
                errors.SetError(control, null);
                return true;
            }
            bool bValid = (Validation.DigitsOnly(control.Text).Length == 9);
            errors.SetError(control, (bValid ? null : "Routing Number must be 9 digits."));
            return bValid;
        }

        /// <summary>
        /// Example: "12a" passes because it contains digits, while "abc" fails with the
        /// numeric-digits message, and an empty box gets the required message.
        /// </summary>
        private bool ValidateAccountNumber(Control control)
        {
            // The unchanged masked account number passes without further checks.
            if (control.Text == s_achMask + m_OriginalProfile.Last4Digits)
            {
                errors.SetError(control, null);
                return true;
            }
            bool bValid = (Validation.DigitsOnly(control.Text).Length > 0);
            if (bValid)
            {
                errors.SetError(control, null);
            }
            else
            {
                if (string.IsNullOrEmpty(control.Text))
                    errors.SetError(control, "This field is required.");
                else
                    errors.SetError(control, "This value may only consist of numeric digits.");
            }
            return bValid;
        }

        /// <summary>
        /// Address rules live in FieldValidation; errmsg is null on success, which clears the icon.
        /// </summary>
        private bool ValidateAddress(Control control, bool bRequired)
        {
            string errmsg;
            bool bValid = FieldValidation.ValidateAddress(control.Text.Trim(), bRequired, out errmsg);
            errors.SetError(control, errmsg);
            return bValid;
        }

        /// <summary>
        /// On success the box is rewritten with FieldValidation's normalized city text, so the
        /// saved value may differ from what was typed.
        /// </summary>
        private bool ValidateCity(Control control, Control label, bool bRequired)
        {
            string normalized, errmsg;
            bool bValid = FieldValidation.ValidateCity(control.Text.Trim(), bRequired, out errmsg, out normalized);
            if (bValid)
            {
                control.Text = normalized;
            }
            errors.SetError(label, errmsg);
            return bValid;
        }

        /// <summary>
        /// Not trimmed first, unlike the other fields; the masked zip text is passed as it stands.
        /// </summary>
        private bool ValidateZip(Control control, Control label, bool bRequired)
        {
            string normalized, errmsg;
            bool bValid = FieldValidation.ValidateZip(control.Text, bRequired, out errmsg, out normalized);
            if (bValid)
            {
                control.Text = normalized ?? string.Empty; // Mono's MaskedTextBox does not take null
            }
            errors.SetError(label, errmsg);
            return bValid;
        }

        /// <summary>
        /// txtPhone's mask format excludes literals, so its Text is digits only; the normalized
        /// value is written back on success.
        /// </summary>
        private bool ValidatePhone(Control control, bool bRequired)
        {
            string normalized, errmsg;
            bool bValid = FieldValidation.ValidatePhone(control.Text.Trim(), bRequired, out errmsg, out normalized);
            if (bValid)
            {
                control.Text = normalized ?? string.Empty; // Mono's MaskedTextBox does not take null
            }
            errors.SetError(control, errmsg);
            return bValid;
        }

        /// <summary>
        /// On success the email box takes FieldValidation's normalized form.
        /// </summary>
        private bool ValidateEmail(Control control, bool bRequired)
        {
            string normalized, errmsg;
            bool bValid = FieldValidation.ValidateEmail(control.Text.Trim(), bRequired, out errmsg, out normalized);
            if (bValid)
            {
                control.Text = normalized;
            }
            errors.SetError(control, errmsg);
            return bValid;
        }

        /// <summary>
        /// The SSN mask is 000-00-0000; an untouched box trims down to "-  -" with no digits, which
        /// is treated as empty so an optional SSN passes.
        /// </summary>
        private bool ValidateSSN(Control control, bool bRequired)
        {
            string errmsg;
            string strSSN = control.Text.Trim();
            if (strSSN == "-  -")
            {
                strSSN = string.Empty;
            }
            bool bValid = FieldValidation.ValidateSSN(strSSN, bRequired, out errmsg);
            errors.SetError(control, errmsg);
            return bValid;
        }

        /// <summary>
        /// Same treatment for the 00/00/0000 mask: an empty box trims to "/  /" and is treated as
        /// empty; a valid date is written back in its normalized form.
        /// </summary>
        private bool ValidateDOB(Control control, bool bRequired)
        {
            string normalized, errmsg;
            string strDate = control.Text.Trim();
            if (strDate == "/  /")
            {
                strDate = string.Empty;
            }
            bool bValid = FieldValidation.ValidateDOB(strDate, bRequired, out errmsg, out normalized);
            if (bValid)
            {
                control.Text = normalized ?? string.Empty; // Mono's MaskedTextBox does not take null
            }
            errors.SetError(control, errmsg);
            return bValid;
        }

        /// <summary>
        /// The split button's main face acts like the Sale menu item.
        /// </summary>
        private void btnCCSale_Click(object sender, EventArgs e)
        {
            mnuSaleSale_Click(sender, e);
        }

        /// <summary>
        /// Two-letter input is turned into the full name with USStates.StateName; anything longer
        /// is used as given. On a drop-down list, text matching no item selects nothing. Null or
        /// empty leaves the current selection alone.
        /// </summary>
        private void SelectState(ComboBox cmb, string strState)
        {
            if (!string.IsNullOrEmpty(strState))
            {
                if (strState.Length == 2)
                {
                    cmb.Text = USStates.StateName(strState);
                }
                else
                {
                    cmb.Text = strState;
                }
            }
        }

        /// <summary>
        /// Dispatches to the add or edit change test; btnSave_Click uses it to decide whether a
        /// save is needed at all.
        /// </summary>
        private bool QueryChanged()
        {
            if (m_bAddDialog)
            {
                return AddDlgQueryChanged();
            }
            else
            {
                return EditDlgQueryChanged();
            }
        }

        /// <summary>
        /// There is no baseline to compare in add mode, so any non-empty field counts as a change,
        /// including values pre-filled from the parameters.
        /// </summary>
        private bool AddDlgQueryChanged()
        {
            bool bChanged = false;

            bChanged |= !string.IsNullOrEmpty(txtBillAddr1.Text);
            bChanged |= !string.IsNullOrEmpty(txtBillAddr2.Text);
            bChanged |= !string.IsNullOrEmpty(txtBillCity.Text);
            bChanged |= (cmbBillState.SelectedIndex != -1);
            bChanged |= !string.IsNullOrEmpty(txtBillZip.Text);
            bChanged |= !string.IsNullOrEmpty(txtPhone.Text);
            bChanged |= !string.IsNullOrEmpty(txtEmail.Text);
            bChanged |= !string.IsNullOrEmpty(txtDLNum.Text);
            // SSN and DOB are reduced to digits so an untouched mask, which still contains its
            // literals, does not count.
            bChanged |= !string.IsNullOrEmpty(Validation.DigitsOnly(txtSSN.Text));
            bChanged |= !string.IsNullOrEmpty(Validation.DigitsOnly(txtDOB.Text));
            bChanged |= !string.IsNullOrEmpty(txtMemo.Text);

            // Casts the selection directly; ConfigureAddDlgUI selects index 0, so a selection
            // exists by the time this runs.
            if (((string)cmbAccType.SelectedItem).Equals(CC))
            {
                bChanged |= !string.IsNullOrEmpty(txtCCName.Text);
                bChanged |= !string.IsNullOrEmpty(txtCCNumber.Text);
                bChanged |= (cmbExpMo.SelectedIndex != -1);
                bChanged |= (cmbExpYr.SelectedIndex != -1);
            }
            else
            {
                bChanged |= !string.IsNullOrEmpty(txtCkName.Text);
                bChanged |= !string.IsNullOrEmpty(txtCkAba.Text);
                bChanged |= !string.IsNullOrEmpty(txtCkAcct.Text);
            }

            return bChanged;
        }

        /// <summary>
        /// Compares each field with the baseline profile. DL number and SSN are never loaded in
        /// edit mode, so any text in them counts as a change.
        /// </summary>
        private bool EditDlgQueryChanged()
        {
            bool bChanged = (m_OriginalProfile.BillAddr1 != txtBillAddr1.Text);
            bChanged |= (m_OriginalProfile.BillAddr2 != txtBillAddr2.Text);
            bChanged |= (m_OriginalProfile.BillCity != txtBillCity.Text);
            // State is compared by full name and ignoring case, so a stored two-letter code and
            // the combo's full name match.
            bChanged |= (USStates.StateName(m_OriginalProfile.BillState).ToLower() != cmbBillState.Text.ToLower());
            bChanged |= (m_OriginalProfile.BillZip != txtBillZip.Text);
            // Phone and DOB are compared as digits only, so formatting differences alone are not a
            // change.
            bChanged |= (Validation.DigitsOnly(m_OriginalProfile.Phone) != Validation.DigitsOnly(txtPhone.Text));
            bChanged |= (m_OriginalProfile.Email != txtEmail.Text);
            bChanged |= !string.IsNullOrEmpty(txtDLNum.Text);
            bChanged |= !string.IsNullOrEmpty(Validation.DigitsOnly(txtSSN.Text));
            bChanged |= (Validation.DigitsOnly(m_OriginalProfile.DOB) != Validation.DigitsOnly(txtDOB.Text));
            if (m_OriginalProfile.AccountType == "1")
            {
                bChanged |= (m_OriginalProfile.CCName != txtCCName.Text);
                bChanged |= (s_ccMask + m_OriginalProfile.Last4Digits != txtCCNumber.Text);
                // Edit mode loads no expiration, so choosing either month or year counts as a
                // change.
                bChanged |= (cmbExpMo.SelectedIndex != -1 || cmbExpYr.SelectedIndex != -1);
            }
            else
            {
                bChanged |= (m_OriginalProfile.AccountName != txtCkName.Text);
                // Any routing text other than the nine-X mask is a change, including an empty box.
                bChanged |= (s_rtnMask != txtCkAba.Text);
                bChanged |= (s_achMask + m_OriginalProfile.Last4Digits != txtCkAcct.Text);
            }
            return bChanged;
        }

        private DialogResult QueryUpdateAndSave()
        {
            return QueryUpdateAndSave(  false);
        }

        /// <summary>
        /// Runs when the dialog is about to close. Add mode asks to confirm discarding input; edit
        /// mode offers to save. Returns OK when nothing changed and None when the user chose to
        /// stay; bSkipResult is passed on to SaveToken.
        /// </summary>
        private DialogResult QueryUpdateAndSave(bool bSkipResult)
        {
            DialogResult dlgResult = DialogResult.OK;
            if (m_bAddDialog)
            {
                if (AddDlgQueryChanged())
                {
                    dlgResult = MessageBox.Show("Are you sure you want to exit?", this.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                    // No becomes None so the caller keeps the dialog open; Yes is returned as is
                    // and closes the form.
                    if (dlgResult == DialogResult.No)
                        dlgResult = DialogResult.None;
                }
            }
            else
            {
                if (EditDlgQueryChanged())
                {
                    // Yes saves, No returns No and closes without saving, Cancel becomes None and
                    // keeps the dialog open.
                    dlgResult = MessageBox.Show("Do you want to save the changes to the token?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dlgResult == DialogResult.Yes)
                    {
                        dlgResult = SaveToken(bSkipResult);
                    }
                    else if (dlgResult == DialogResult.Cancel)
                    {
                        dlgResult = DialogResult.None;
                    }
                }
            }

            return dlgResult;
        }

        private DialogResult SaveToken()
        {
            return SaveToken(false);
        }

        /// <summary>
        /// Validates every field, builds a profile from the baseline plus the edited values, sends
        /// it as an add or update, and shows the outcome. Returns None to keep the dialog open
        /// (invalid input, a Retry choice), Cancel after a failed request, or the result dialog's
        /// choice; with bSkipResult an accepted save returns OK without showing anything.
        /// </summary>
        private DialogResult SaveToken(bool bSkipResult)
        {
            DialogResult dlgResult = DialogResult.None;
            string accttype = null;

            // Optional fields, validated before required.
            bool bValid = ValidateAddress(txtBillAddr1, false) &&
                          ValidateCity(txtBillCity, lblBillCity, false) &&
                          ValidateZip(txtBillZip, lblBillZip, false) &&
                          ValidatePhone(txtPhone, false) &&
                          ValidateEmail(txtEmail, false) &&
                          ValidateSSN(txtSSN, false) &&
                          ValidateDOB(txtDOB, false);

            // Required fields. These are checked even if an optional field failed, but the setting of bValid will stop the save.
            if (m_OriginalProfile.AccountType == "1" || CC.Equals(cmbAccType.SelectedItem as string))
            {
                // Account type "1" is the card path: the baseline is a card, or the add-mode
                // chooser shows Credit Card.
                accttype = "1";
                // `&=` ensures these run even when an optional field already failed, so every
                // required field gets its icon; within this chain `&&` still stops at the first
                // required failure.
                bValid &= ValidateName(txtCCName, true) &&
                          ValidateCCNumber(txtCCNumber, flowCCNumber) &&
                          ValidateCCExp();
            }
            else
            {
                // Every other case is saved as account type "2", the ACH path.
                accttype = "2";
                bValid &= ValidateName(txtCkName, true) &&
                          ValidateRoutingNumber(txtCkAba) &&
                          ValidateAccountNumber(txtCkAcct);
            }

            if (bValid)
            {
                // Starts from a copy of the baseline so the merchant credentials and unedited
                // values carry over; the baseline itself is only replaced if the save is accepted.
                SecurePostStoredProfile securePostProfile = new SecurePostStoredProfile(m_OriginalProfile);
                if (!string.IsNullOrEmpty(accttype))
                {
                    securePostProfile.AccountType = accttype;
                }
                if (m_OriginalProfile.AccountType == "1" || (!string.IsNullOrEmpty(accttype) && accttype == "1"))
                {
                    securePostProfile.CCName = txtCCName.Text;
                    // The card number is sent only when the box no longer shows the stored mask; a
                    // swiped number is sent in its masked form, next to the swipe data below.
                    if (s_ccMask + m_OriginalProfile.Last4Digits != txtCCNumber.Text)
                    {
                        securePostProfile.CCNumber = txtCCNumber.Text;
                    }
                    if (!string.IsNullOrEmpty(m_SwipeResult.SwipeData))
                    {
                        securePostProfile.SwipeData = m_SwipeResult.SwipeData;
                        int dummy = 0;
                        // The encrypted reader type is attached only when TrackParser recognises
                        // the swipe data as encrypted; the out value is unused.
                        if (TrackParser.IsEncryptedSwipeData(m_SwipeResult.SwipeData, out dummy))
                        {
                            securePostProfile.EncryptedReaderType = m_CardReaderMgr.EncryptedReaderType;
                        }
                    }
                    // Expiration is sent only when both parts are chosen; otherwise the copied
                    // baseline values remain.
                    if (cmbExpMo.SelectedIndex != -1 && cmbExpYr.SelectedIndex != -1)
                    {
                        securePostProfile.ExpMonth = cmbExpMo.Text;
                        securePostProfile.ExpYear = cmbExpYr.Text;
                    }
                }
                else
                {
                    securePostProfile.AccountName = txtCkName.Text;
                    // Mask text means unchanged, so the stored routing or account number is kept.
                    if (s_rtnMask != txtCkAba.Text)
                    {
                        securePostProfile.RoutingNumber = txtCkAba.Text;
                    }
                    if (s_achMask + m_OriginalProfile.Last4Digits != txtCkAcct.Text)
                    {
                        securePostProfile.AccountNumber = txtCkAcct.Text;
                    }
                }
                securePostProfile.BillAddr1 = txtBillAddr1.Text;
                securePostProfile.BillAddr2 = txtBillAddr2.Text;
                securePostProfile.BillCity = txtBillCity.Text;
                securePostProfile.BillState = cmbBillState.Text;
                securePostProfile.BillZip = txtBillZip.Text;
                securePostProfile.Phone = txtPhone.Text;
                securePostProfile.Email = txtEmail.Text;
                // DOB and SSN are sent only if they contain digits, so an empty mask's literals
                // are never saved; DL number and memo only if non-empty.
                if (Validation.DigitsOnly(txtDOB.Text).Length > 0)
                {
                    securePostProfile.DOB = txtDOB.Text;
                }
                if (Validation.DigitsOnly(txtSSN.Text).Length > 0)
                {
                    securePostProfile.SSNum = txtSSN.Text;
                }
                if (!string.IsNullOrEmpty(txtDLNum.Text))
                {
                    securePostProfile.DLNum = txtDLNum.Text;
                }
                if (!string.IsNullOrEmpty(txtMemo.Text))
                {
                    securePostProfile.Memo = txtMemo.Text;
                }

                bool bSuccess = false;

                // Add mode creates a new stored profile; edit mode updates the one named by the
                // baseline's UserProfileID.
                if (m_bAddDialog)
                {
                    bSuccess = securePostProfile.ProcessAdd();
                }
                else
                {
                    bSuccess = securePostProfile.ProcessUpdate();
                }

                // A true return means a reply came back; the reply itself can still be declined,
                // which m_Result.Accepted reports.
                if (bSuccess)
                {
                    m_Result.Init(securePostProfile.Result);
                    if (m_Result.Accepted)
                    {
                        // The saved profile becomes the new baseline, so a later Close compares
                        // against what was just stored.
                        m_OriginalProfile = securePostProfile;
                        if (m_OriginalProfile.AccountType == "1")
                        {
                            QuataTra.Parameters.CCName = m_OriginalProfile.CCName;
                        }
                        else
                        {
                            QuataTra.Parameters.CCName = m_OriginalProfile.AccountName;
                        }
                        QuataTra.Parameters.BillAddr1 = m_OriginalProfile.BillAddr1;
                        QuataTra.Parameters.BillAddr2 = m_OriginalProfile.BillAddr2;
                        QuataTra.Parameters.BillCity = m_OriginalProfile.BillCity;
                        QuataTra.Parameters.BillState = m_OriginalProfile.BillState;
                        QuataTra.Parameters.BillZip = m_OriginalProfile.BillZip;
                        QuataTra.Parameters.Phone = m_OriginalProfile.Phone;
                        QuataTra.Parameters.Email = m_OriginalProfile.Email;
                        QuataTra.Parameters.DOB = m_OriginalProfile.DOB;
                        // If the reply carries no account number, the known last four digits are
                        // used instead.
                        if (string.IsNullOrEmpty(m_Result.AccountNumber))
                        {
                            m_Result.AccountNumber = m_OriginalProfile.Last4Digits;
                        }
                    }

                    // Sale and authorization pass bSkipResult, so an accepted save continues
                    // straight to the sale with OK; a declined save always shows the result.
                    if (m_Result.Accepted & bSkipResult)
                    {
                        dlgResult = DialogResult.OK;
                    }
                    else
                    {
                        SimpleResultDlg dlgSimpleResult = new SimpleResultDlg(m_Result);
                        dlgResult = dlgSimpleResult.ShowDialog(this);
                        // Yes from the summary asks for the detailed view; Retry from there
                        // becomes None to keep this dialog open.
                        if (dlgResult == DialogResult.Yes)
                        {
                            DetailedResultDlg dlgDetail = new DetailedResultDlg(m_Result);
                            dlgResult = dlgDetail.ShowDialog(this);
                            if (dlgResult == DialogResult.Retry)
                            {
                                dlgResult = DialogResult.None;
                            }
                        }
                    }
                }
                else
                {
                    // The request failed outright: LastError is stored in the result and shown;
                    // Retry keeps the dialog open, any other choice returns Cancel.
                    m_Result.SetError(securePostProfile.LastError);
                    TransErrorDlg dlgTransError = new TransErrorDlg(this.Text + " Error", m_Result.Detail);
                    if (dlgTransError.ShowDialog(this) == DialogResult.Retry)
                    {
                        dlgResult = DialogResult.None;
                    }
                    else
                    {
                        dlgResult = DialogResult.Cancel;
                    }
                }
            }
            else
            {
                // Validation failed; the result stays None so the dialog remains open with the
                // error icons shown.
                MessageBox.Show("Please correct the highlighted fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return dlgResult;
        }

        /// <summary>
        /// Asks for confirmation, then TokenDeleteResultDlg performs and reports the delete; it is
        /// passed the baseline profile by ref.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to permanently delete this profile?", this.Text, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                TokenDeleteResultDlg dlg = new TokenDeleteResultDlg(ref m_OriginalProfile);
                DialogResult dlgResult = dlg.ShowDialog();
                // On OK the approval and auth codes are copied into the shared result and the form
                // closes with OK.
                if (dlgResult == DialogResult.OK)
                {
                    m_Result.ApprovalCode = dlg.Result.ApprovalCode;
                    m_Result.AuthCode = dlg.Result.AuthCode;
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    if (dlgResult == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                        // Retry posts this handler again through the message queue, so the
                        // confirmation is asked afresh after the current click finishes.
                        btnDelete.BeginInvoke((Delegate)new EventHandler(btnDelete_Click));
                    }
                    else if (dlgResult == DialogResult.Abort)
                    {
                        // Abort closes the form with Cancel; any other outcome keeps it open.
                        DialogResult = DialogResult.Cancel;
                    }
                    else
                    {
                        DialogResult = DialogResult.None;
                    }
                }
            }
        }

        /// <summary>
        /// Reads a card through a new reader manager, parses the tracks, and fills number, name and
        /// expiration. A cancelled swipe leaves any earlier swipe state untouched.
        /// </summary>
        private void btnSwipe_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtCCName.Text))
            {
                // A typed cardholder name is put in the shared parameters before the swipe begins.
                QuataTra.Parameters.CCName = txtCCName.Text;
            }
            CardReaderMgr cardReaderMgr = new CardReaderMgr();
            cardReaderMgr.Init(QuataTra.Parameters.CardReader);
            // The number box is cleared and unmasked before reading, so a failed swipe leaves it
            // empty.
            ResetCCNumberField();
            SwipeResult result = cardReaderMgr.Swipe(this);

            if (result.LastError != "Cancelled")
            {
                m_SwipeResult = result;
                if (m_SwipeResult.Succeeded)
                {
                    // The parser is built with m_CardReaderMgr's encrypted reader type, not the
                    // type of the local manager that did the swipe.
                    TrackParser parser = new TrackParser(m_CardReaderMgr.EncryptedReaderType);
                    m_SwipeInfo.Clear();
                    if (parser.Parse(m_SwipeResult.SwipeData, m_SwipeResult.Track3))
                    {
                        m_SwipeInfo = new SwipeInfo(parser);

                        // Track fields the reader left empty are filled from the parser's output.
                        if (string.IsNullOrEmpty(m_SwipeResult.SwipeData) && !string.IsNullOrEmpty(parser.SwipeData))
                        {
                            m_SwipeResult.SwipeData = parser.SwipeData;
                        }
                        if (string.IsNullOrEmpty(m_SwipeResult.Track1) && !string.IsNullOrEmpty(parser.Track1))
                        {
                            m_SwipeResult.Track1 = parser.Track1;
                        }
                        if (string.IsNullOrEmpty(m_SwipeResult.Track2) && !string.IsNullOrEmpty(parser.Track2))
                        {
                            m_SwipeResult.Track2 = parser.Track2;
                        }

                        // For encrypted swipes the parser's data is used, or its Track3 when
                        // EncryptedReaderType is 9; otherwise Track1 and Track2 are joined.
                        if (parser.IsEncrypted)
                        {
                            m_SwipeResult.SwipeData = parser.SwipeData;
                            if (m_CardReaderMgr.EncryptedReaderType == 9)
                            {
                                m_SwipeResult.SwipeData = parser.Track3;
                            }
                        }
                        else
                        {
                            m_SwipeResult.SwipeData = m_SwipeResult.Track1 + m_SwipeResult.Track2;
                        }

                        // If the chosen data turns out to be just the bare card number, the joined
                        // tracks are sent instead.
                        if (m_SwipeResult.SwipeData == parser.CCNumber)
                        {
                            m_SwipeResult.SwipeData = m_SwipeResult.Track1 + m_SwipeResult.Track2;
                        }

                        // Numbers over 10 characters are shown masked, which ValidateCCNumber
                        // later matches against the stored swipe; shorter values are shown as
                        // read.
                        txtCCNumber.Text = parser.CCNumber.Length > 10 ? SwipeInfo.MaskCCNumber(parser.CCNumber) : parser.CCNumber;
                        txtCCName.Text = parser.CCName;
                        cmbExpMo.Text = parser.CCExpMo;
                        cmbExpYr.Text = parser.CCExpYr;
                        // Run right away so the error icon matches the expiration just written
                        // into the combos.
                        ValidateCCExp();
                    }
                    else
                    {
                        MessageBox.Show("Swipe Failed! Please try again.\n\n" + parser.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }
                }
                else
                {
                    MessageBox.Show("Swipe Failed! Please try again.\n\n" + m_SwipeResult.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        /// <summary>
        /// Reads a check's MICR line and fills the ACH routing and account boxes. Nothing happens
        /// when the configured scanner is "None", and a failed scan with no error text is ignored.
        /// </summary>
        private void btnScan_Click(object sender, EventArgs e)
        {
            CheckScannerMgr checkScannerMgr = new CheckScannerMgr();
            checkScannerMgr.Init(QuataTra.Parameters.CheckScanner);
            if (checkScannerMgr.SelectedHardware != "None")
            {
                MicrScanResult result = checkScannerMgr.Scan();
                if (result.Succeeded)
                {
                    MicrParser parser = new MicrParser(result.MicrData);
                    if (string.IsNullOrEmpty(parser.LastError))
                    {
                        // Scanned values are written in full, replacing any mask, so SaveToken
                        // sends both numbers.
                        txtCkAcct.Text = parser.AccountNumber;
                        txtCkAba.Text = parser.RoutingNumber;
                    }
                    else
                    {
                        MessageBox.Show(parser.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
                else
                {
                    if(!string.IsNullOrEmpty(result.LastError))
                    {
                        MessageBox.Show(result.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnSale_Click(object sender, EventArgs e)
        {
            mnuSaleSale_Click(sender, e);
        }

        /// <summary>
        /// A sale request first runs the same save-or-discard prompt as Close.
        /// </summary>
        private void mnuSaleSale_Click(object sender, EventArgs e)
        {
            // Passing true suppresses the result dialog after an accepted save. Cancel and None
            // stop the sale, since None means the dialog should stay open.
            DialogResult dlgResult = QueryUpdateAndSave(true);
            if (dlgResult != DialogResult.Cancel && dlgResult != DialogResult.None)
            {
                IssueSale = true;
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// Same flow as the sale item, but the caller sees IssueAuth.
        /// </summary>
        private void mnuSaleAuth_Click(object sender, EventArgs e)
        {
            DialogResult dlgResult = QueryUpdateAndSave(true);
            if (dlgResult != DialogResult.Cancel && dlgResult != DialogResult.None)
            {
                IssueAuth = true;
                DialogResult = DialogResult.Yes;
            }
        }

        /// <summary>
        /// When nothing changed, the form closes with OK. Otherwise the SaveToken result is the
        /// form's, and None keeps the dialog open.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // In add mode any filled field counts as a change, so pre-filled values send the add;
            // the same handler runs for Enter because btnSave is the AcceptButton.
            DialogResult = QueryChanged() ? SaveToken() : DialogResult.OK;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // btnClose is the CancelButton too, so Escape goes through the same prompt; this
            // assignment sets the form's final result.
            DialogResult = QueryUpdateAndSave();
        }

        /// <summary>
        /// The ACH sale button takes the same path as the card sale.
        /// </summary>
        private void btnACHSale_Click(object sender, EventArgs e)
        {
            mnuSaleSale_Click(sender, e);
        }

        /// <summary>
        /// The chooser is hidden in edit mode, so this only matters in add mode; each change
        /// reloads the newly shown panel from the baseline.
        /// </summary>
        private void cmbAccType_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateAccountPanelForAddDlg();
        }

        private void cmbExpYr_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
    }
}
