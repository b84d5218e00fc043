/*
 * Runs a tabbed credit-application wizard on the partial form class. When the user leaves a tab,
 * tcAppl_Deselecting checks that tab and cancels the switch if the check fails. Passing checks
 * copy field values into m_CreditApp and set the m_bApplicantTabOK, m_bCoApplicantTabOK and
 * m_bSubmitTabOK flags. btnSubmit_Click re-runs any check whose flag is still false, using its own
 * cancel event, and only then calls ProcessCreditApplication. The result opens an accepted or
 * declined dialog, and tokenized approvals also store a profile.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace IxtaNia.NorleTra
{
    internal partial class CreditApplication : Form
    {
        private void CheckCoApplicantTab(TabControlCancelEventArgs e)
        {
            // Each validator's result is folded in with the non-short-circuiting &= operator, so
            // every visible field is checked and marked even after an earlier one fails. The user
            // then sees all bad fields at once.
            bool bPassed = true;

            if (radioJointYes.Checked)
            {
                // First Name
                if (txtCoFirstName.Visible)
                {
                    bPassed &= ValidateNameField(txtCoFirstName, lblCoFirstName, IsFieldRequired(txtCoFirstName));
                }
                // Middle Initial
                if (txtCoMiddleInitial.Visible)
                {
                    bPassed &= ValidateNameField(txtCoMiddleInitial, lblCoMiddleInitial, IsFieldRequired(txtCoMiddleInitial));
                }
                // Last Name
                if (txtCoLastName.Visible)
                {
                    bPassed &= ValidateNameField(txtCoLastName, lblCoLastName, IsFieldRequired(txtCoLastName));
                }
                // Date of Birth
                if (txtCoDOB.Visible)
                {
                    bPassed &= ValidateDOBField(txtCoDOB, IsFieldRequired(txtCoDOB));
                }
                // SSN
                if (txtCoSSN.Visible)
                {
                    bPassed &= ValidateSSNField(txtCoSSN, IsFieldRequired(txtCoSSN));
                }
                // Address 1
                if (txtCoAddress1.Visible)
                {
                    bPassed &= ValidateAddressField(txtCoAddress1, IsFieldRequired(txtCoAddress1));
                }
                // Address 2
                if (txtCoAddress2.Visible)
                {
                    // Address 2 has no format validator, so it is only checked for presence, and
                    // only when the field is required.
                    if (IsFieldRequired(txtCoAddress2))
                    {
                        bPassed &= ValidateReqField(txtCoAddress2);
                    }
                }
                // City
                if (txtCoCity.Visible)
                {
                    bPassed &= ValidateCityField(txtCoCity, lblCoCity, IsFieldRequired(txtCoCity));
                }
                // State
                if (comboCoState.Visible && IsFieldRequired(comboCoState))
                {
                    bPassed &= ValidateReqField(comboCoState, lblCoState);
                }
                // Zip
                if (txtCoZip.Visible)
                {
                    bPassed &= ValidateZipField(txtCoZip, lblCoZip, IsFieldRequired(txtCoZip));
                }
                // Year Income
                if (txtCoIncome.Visible)
                {
                    bPassed &= ValidateIncomeField(txtCoIncome, panelCoIncome, IsFieldRequired(txtCoIncome));
                }
                // ID Type
                if (comboCoIdType.Visible && IsFieldRequired(comboCoIdType))
                {
                    bPassed &= ValidateReqField(comboCoIdType, lblCoIdType);
                }
                // Drivers License Num
                if (txtCoDLNum.Visible && IsFieldRequired(txtCoDLNum))
                {
                    bPassed &= ValidateReqField(txtCoDLNum, lblCoDLNum);
                }
                // Drivers License State
                if (txtCoDLNum.Visible && IsFieldRequired(txtCoDLNum))
                {
                    bPassed &= ValidateReqField(comboCoDLState, lblCoDLState);
                }
                // Drivers License Exp
                if (txtCoDLExp.Visible)
                {
                    bPassed &= ValidateDLExp(txtCoDLExp, lblCoDLExp, IsFieldRequired(txtCoDLExp));
                }
                // Phone Num
                if (txtCoPhone.Visible)
                {
                    bPassed &= ValidatePhoneField(txtCoPhone, IsFieldRequired(txtCoPhone));
                }
                if (txtCoWorkPhone.Visible)
                {
                    bPassed &= ValidatePhoneField(txtCoWorkPhone, IsFieldRequired(txtCoWorkPhone));
                }
                if (txtCoMobilePhone.Visible)
                {
                    bPassed &= ValidatePhoneField(txtCoMobilePhone, IsFieldRequired(txtCoMobilePhone));
                }
                // Email
                if (txtCoEmail.Visible)
                {
                    bPassed &= ValidateEmailField(txtCoEmail, lblCoEmail, IsFieldRequired(txtCoEmail));
                }

                // Values are copied into m_CreditApp only after every visible field has passed.
                // Hidden fields are skipped and keep whatever m_CreditApp already held.
                if (bPassed)
                {
                    // Populate CreditApp Object
                    m_CreditApp.JointAccount = true;

                    // Update CreditApp object
                    if (txtCoFirstName.Visible)
                    {
                        m_CreditApp.CoAppFirstName = txtCoFirstName.Text;
                    }
                    if (txtCoMiddleInitial.Visible)
                    {
                        m_CreditApp.CoAppMiddleInitial = txtCoMiddleInitial.Text;
                    }
                    if (txtCoLastName.Visible)
                    {
                        m_CreditApp.CoAppLastName = txtCoLastName.Text;
                    }
                    if (txtCoDOB.Visible)
                    {
                        // DateTime.Parse reads the text using the current culture's date format.
                        m_CreditApp.CoAppDOB = DateTime.Parse(txtCoDOB.Text);
                    }
                    if (txtCoSSN.Visible)
                    {
                        m_CreditApp.CoAppSSNum = txtCoSSN.Text;
                    }
                    if (txtCoAddress1.Visible)
                    {
                        m_CreditApp.CoAppAddress1 = txtCoAddress1.Text;
                    }
                    if (txtCoAddress2.Visible)
                    {
                        m_CreditApp.CoAppAddress2 = txtCoAddress2.Text;
                    }
                    if (txtCoCity.Visible)
                    {
                        m_CreditApp.CoAppCity = txtCoCity.Text;
                    }
                    if (comboCoState.Visible)
                    {
                        // The combo holds the state's display text, and USStates.StateAbbr turns
                        // it into the abbreviation that is stored.
                        m_CreditApp.CoAppState = USStates.StateAbbr(comboCoState.Text);
                    }
                    if (txtCoZip.Visible)
                    {
                        m_CreditApp.CoAppZip = txtCoZip.Text;
                    }
                    if (radioCoResOwn.Visible)
                    {
                        m_CreditApp.CoAppRentOrOwn = GetResSel(panelCoResStatus);
                    }
                    // Annual income
                    if (txtCoIncome.Visible)
                    {
                        m_CreditApp.CoAppYearlyIncome = txtCoIncome.Text;
                    }
                    // Primary ID type
                    m_CreditApp.CoAppPrimaryId = comboCoIdType.Text;
                    // Secondary ID type
                    m_CreditApp.CoAppSecondaryId = comboCoSecondaryIdType.Text + " " + txtCoSecondaryIdIssuer.Text + " " + txtCoSecondaryIdExp.Text;

                    // Determine PhotoIDType
                    if (m_CreditApp.CoAppPrimaryId == "Driver License")
                    {
                        // Only an exact match on the string "Driver License" gives "D". Any other
                        // primary ID text, including an empty one, gives "O". This letter decides
                        // which m_CreditApp fields receive the ID number and state below.
                        m_CreditApp.CoAppPhotoIDType = "D";
                    }
                    else
                    {
                        m_CreditApp.CoAppPhotoIDType = "O";
                    }

                    // The same licence-number textbox and state combo feed the DL fields for "D"
                    // and the PhotoID fields otherwise. The expiry goes to CoAppPhotoIDExp in both
                    // branches.
                    if (m_CreditApp.CoAppPhotoIDType == "D")
                    {
                        // DriversLicense # <or> DLNumber
                        if (txtCoDLNum.Visible)
                        {
                            m_CreditApp.CoAppDLNum = txtCoDLNum.Text;
                        }

                        // DriversLicense state <or> DLNumberState
                        if (comboCoDLState.Visible)
                        {
                            m_CreditApp.CoAppDLNumState = USStates.StateAbbr(comboCoDLState.Text);
                        }

                        // PhotoIDExp
                        if (txtCoDLExp.Visible)
                        {
                            m_CreditApp.CoAppPhotoIDExp = txtCoDLExp.Text;
                        }
                    }
                    else
                    {
                        // PhotoIDNum
                        if (txtCoDLNum.Visible)
                        {
                            m_CreditApp.CoAppPhotoIDNum = txtCoDLNum.Text;
                        }
                        // PhotoIDState
                        if (comboCoDLState.Visible)
                        {
                            m_CreditApp.CoAppPhotoIDState = USStates.StateAbbr(comboCoDLState.Text);
                        }
                        // PhotoIDExp
                        if (txtCoDLExp.Visible)
                        {
                            m_CreditApp.CoAppPhotoIDExp = txtCoDLExp.Text;
                        }
                    }
                    // Phone number
                    if (txtCoPhone.Visible)
                    {
                        // Phone numbers are stored after passing through Validation.DigitsOnly,
                        // not as typed.
                        m_CreditApp.CoAppPhone = Validation.DigitsOnly(txtCoPhone.Text);
                    }
                    // Work phone number
                    if (txtCoWorkPhone.Visible)
                    {
                        m_CreditApp.CoAppCompanyPhone = Validation.DigitsOnly(txtCoWorkPhone.Text);
                    }
                    // Cell phone number
                    if (txtCoMobilePhone.Visible)
                    {
                        m_CreditApp.CoAppMobile = Validation.DigitsOnly(txtCoMobilePhone.Text);
                    }
                    // Email
                    if (txtCoEmail.Visible)
                    {
                        m_CreditApp.CoAppEmail = txtCoEmail.Text;
                    }
                    // Setting this flag lets btnSubmit_Click skip re-validating the co-applicant
                    // tab.
                    m_bCoApplicantTabOK = true;
                }
                else
                {
                    // Cancelling the Deselecting event keeps the user on this tab until the marked
                    // fields are corrected.
                    e.Cancel = true;
                    MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else
            {
                // Choosing no joint application clears any co-applicant data entered before.
                // m_bCoApplicantTabOK stays false, so Submit runs this path again and clears once
                // more.
                m_CreditApp.JointAccount = false;
                m_CreditApp.ClearCoApp();
            }
        }

        /// <summary>
        /// The associate number is checked against the configured CreditAppAssociateIdRequired
        /// parameter. m_bSubmitTabOK is written on both outcomes, so a later failure resets an
        /// earlier pass.
        /// </summary>
        private void CheckSubmitTab(TabControlCancelEventArgs e)
        {
            bool bIsAssociateIdOk;

            bIsAssociateIdOk = ValidateAssociateId(txtAssociateNumber, QuataTra.Parameters.CreditAppAssociateIdRequired);
            // If we know we have what we need, exit
            if (bIsAssociateIdOk)
            {
                m_bSubmitTabOK = true;
            }
            else
            {
                m_bSubmitTabOK = false;
                e.Cancel = true;
                MessageBox.Show("This field is required.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Fires before the current tab is left, whether through the tabs themselves or through
        /// Back, Next or Submit. It dispatches to the check for the tab being left, and setting
        /// e.Cancel keeps that tab selected.
        /// </summary>
        private void tcAppl_Deselecting(object sender, TabControlCancelEventArgs e)
        {
            if (tcAppl.SelectedTab == tabDisclosures)
            {
                // The disclosures tab can only be left once the terms box is ticked. Otherwise the
                // handler beeps and moves focus to the box.
                e.Cancel = !chkTerms.Checked;
                if (e.Cancel)
                {
                    SystemSounds.Exclamation.Play();
                    chkTerms.Focus();
                }
            }
            else if (tcAppl.SelectedTab == tabApplicant)
            {
                CheckApplicantTab(e);
            }
            else if (tcAppl.SelectedTab == tabCoApplicant)
            {
                CheckCoApplicantTab(e);
            }
            else if (tcAppl.SelectedTab == tabSignature)
            {
                // btnSubmit_Click sets m_bSubmitErrorShown after it has already shown the
                // associate-number error. The next time the signature tab is left, CheckSubmitTab
                // is skipped once and the flag is cleared, so that message is not repeated and the
                // move is not blocked.
                if (!m_bSubmitErrorShown)
                {
                    CheckSubmitTab(e);
                }
                else
                {
                    m_bSubmitErrorShown = false;
                }
            }
        }

        /// <summary>
        /// Shows or hides the buttons for the tab just selected. The disclosures tab hides Back,
        /// the applicant tabs show Back and Next, and the signature tab swaps Next for Submit.
        /// </summary>
        private void tcAppl_Selected(object sender, TabControlEventArgs e)
        {
            if (tcAppl.SelectedTab == tabDisclosures)
            {
                btnBack.Hide();
                btnNext.Show();
                btnSubmit.Hide();
            }
            else if ((tcAppl.SelectedTab == tabApplicant) ||
                     (tcAppl.SelectedTab == tabCoApplicant))
            {
                btnBack.Show();
                btnNext.Show();
                btnSubmit.Hide();
            }
            else if (tcAppl.SelectedTab == tabSignature)
            {
                btnBack.Show();
                btnNext.Hide();
                btnSubmit.Show();
            }
        }

		private void btnBack_Click(object sender, EventArgs e)
        {            
            // The guard at index 0 stops Back from moving past the first tab.
            if (tcAppl.SelectedIndex > 0)
            {
                tcAppl.SelectedIndex--;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // There is no upper bound here, because Next is hidden on the signature tab. The move
            // can still be cancelled by tcAppl_Deselecting.
            tcAppl.SelectedIndex++;
        }

        private void btnSubmit_Click(object sender, EventArgs e)
        {
            // Get any missed data
            TabControlCancelEventArgs e1 = new TabControlCancelEventArgs(tcAppl.SelectedTab, tcAppl.SelectedIndex, false, TabControlAction.Deselecting);
            
            if (!m_bApplicantTabOK)
            {
                CheckApplicantTab(e1);
                if (e1.Cancel)
                {
                    // Tabs here are selected by their page rather than by position in tcAppl.
                    tcAppl.SelectTab(tabApplicant);
                    return;
                }
            }
            // The co-applicant check runs only while that page is still in tcAppl.TabPages. If it
            // has been removed, the co-applicant data is not rechecked.
            if (!m_bCoApplicantTabOK && tcAppl.TabPages.Contains(tabCoApplicant))
            {
                CheckCoApplicantTab(e1);
                if (e1.Cancel)
                {
                    tcAppl.SelectTab(tabCoApplicant);
                    return;
                }
            }
            if (!m_bSubmitTabOK)
            {
                CheckSubmitTab(e1);
                if (e1.Cancel)
                {
                    // The flag is set before returning so that tcAppl_Deselecting skips the
                    // duplicate associate-number error.
                    m_bSubmitErrorShown = true;
                    tcAppl.SelectTab(tabSignature);
                    return;
                }
            }

            // Process Credit App
            this.Cursor = Cursors.WaitCursor;

            // Check order and trans ids are present and apply. This should be already squared away but just in case - we're here.           
            if ((!String.IsNullOrEmpty(m_strOrderID)) && (!String.IsNullOrEmpty(m_strTransID)))
            {
                // The order and transaction IDs are copied only when both are non-empty. If either
                // is missing, neither is copied.
                m_CreditApp.OrderID = m_strOrderID;
                m_CreditApp.TransactionID = m_strTransID;
            }

            // Capture associate number if present
            if (!String.IsNullOrEmpty(txtAssociateNumber.Text))
            {
                m_CreditApp.AssociateNumber = txtAssociateNumber.Text;
            }

            // The boolean only says whether processing completed. Whether the application was
            // approved comes from Result.Accepted. The wait cursor is restored before any dialog
            // appears.
            bool bProcessed = m_CreditApp.ProcessCreditApplication();
            this.Cursor = Cursors.Default;
            m_Result = m_CreditApp.Result;

            if (bProcessed)
            {
                if (m_Result.Accepted)
                {
                    // When tokenizing, the returned card number is saved as a stored profile built
                    // from the primary applicant's details. The expiry, account type and action
                    // type are fixed strings.
                    if (m_CreditApp.Tokenize)
                    {
                        SecurePostStoredProfile spStoredProfile = new SecurePostStoredProfile(QuataTra.Parameters.ATSID,
                                                                    QuataTra.Parameters.GALVEFENSubID,
                                                                    QuataTra.Parameters.MerchantPIN,
                                                                    QuataTra.Parameters.URL);
                        spStoredProfile.AccountType = "1";
                        spStoredProfile.CCName = m_CreditApp.FirstName + " " + m_CreditApp.LastName;
                        spStoredProfile.CCNumber = m_Result["CARDNUMBER"];
                        spStoredProfile.ExpMonth = "12";
                        spStoredProfile.ExpYear = "2049";
                        spStoredProfile.BillAddr1 = m_CreditApp.Address1;
                        spStoredProfile.BillAddr2 = m_CreditApp.Address2;
                        spStoredProfile.BillCity = m_CreditApp.City;
                        spStoredProfile.BillState = m_CreditApp.State;
                        spStoredProfile.BillZip = m_CreditApp.Zip;
                        spStoredProfile.Phone = m_CreditApp.Phone;
                        spStoredProfile.Email = m_CreditApp.Email;
                        spStoredProfile.ProfileActionType = "3";
                        
                        // USERPROFILEID is copied into m_Result only if ProcessAdd succeeds and
                        // its result is accepted. A failed profile add is not reported, and the
                        // accepted dialog still follows.
                        if (spStoredProfile.ProcessAdd() && spStoredProfile.Result.Accepted)
                        {
                            m_Result["USERPROFILEID"] = spStoredProfile.Result["USERPROFILEID"];
                        }
                    }

                    Callaria.CreditAppAcceptedDlg acceptedDlg = new Callaria.CreditAppAcceptedDlg(m_Result["CONFIRMATIONNUMBER"],
                                                                                m_Result["CARDNUMBER"],
                                                                                m_Result["CREDITLIMIT"]);
                    acceptedDlg.ShowDialog(this);
                    // DialogResult is OK after an approval and Cancel after a non-retried decline.
                    // Close follows in both cases.
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    CreditAppDeclinedDlg declinedDlg = new CreditAppDeclinedDlg(m_Result);
                    // A Retry answer sets DialogResult to None and returns before Close. The form
                    // stays open so the user can edit the data and submit again.
                    if (declinedDlg.ShowDialog() == DialogResult.Retry)
                    {
                        DialogResult = DialogResult.None;
                        return;
                    }
                    DialogResult = DialogResult.Cancel;
                }
                
                Close();
            }
            else
            {
                // When processing did not complete, the form stays open with the error shown to
                // the user and written to the event log.
                MessageBox.Show("Error:\n" + m_CreditApp.LastError, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                EventLogger.Error("ShowCreditApplication:NorleTra:" + QuataTra.Parameters.ATSID_GALVEFENSubID + ": " + m_CreditApp.LastError);
            }
        }

        private void btnClearSig_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This wrapper writes the monthly figure for the primary applicant into txtIncome.
        /// </summary>
        private void ConvertPrimaryAnnualToMonthly(string annualIncome)
        {
            ConvertAnnualToMonthly(txtIncome, annualIncome);
        }

        /// <summary>
        /// This wrapper writes the monthly figure for the co-applicant into txtCoIncome.
        /// </summary>
        private void ConvertCoAnnualToMonthly(string annualIncome)
        {
            ConvertAnnualToMonthly(txtCoIncome, annualIncome);
        }

        /// <summary>
        /// Divides the annual figure by 12 using integer division, so the result is truncated:
        /// "50000" becomes "4166" and "-50000" becomes "-4166". Text that Int32.TryParse rejects,
        /// such as "50,000", "" or a decimal, leaves the textbox unchanged.
        /// </summary>
        private void ConvertAnnualToMonthly(TextBox textBox, string annualIncome)
        {
            string strMonthlyIncome = String.Empty;
            int nYearlyIncome = -1;
            if (Int32.TryParse(annualIncome, out nYearlyIncome))
            {
                strMonthlyIncome = (nYearlyIncome / 12).ToString();
                textBox.Text = strMonthlyIncome;
            }
        }

        /// <summary>
        /// Disposes the components container that holds the form's components when disposing is
        /// true, then lets the base Form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
