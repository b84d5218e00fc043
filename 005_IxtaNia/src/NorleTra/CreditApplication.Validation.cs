/*
 * Configures and validates the entry fields of a credit application form, then copies the checked
 * applicant values into m_CreditApp. ProcessFieldOptions reads m_CardIdInfo.FieldOptions and
 * either hides a field or marks it required by appending '*' to its label and setting the input's
 * Tag to "R", which IsFieldRequired later reads back, so configuration has to run before any
 * required check means anything. Each Validate helper passes the control's text to
 * FieldValidation, may rewrite the text in a normalized form on success, and sets or clears a mark
 * on the errors component against the label or the control. Co-applicant Validated handlers run
 * only while the joint option is chosen and apply required rules only once m_bShown is true.
 * CheckApplicantTab runs the helpers for every visible applicant field and, only if all pass,
 * stores the values and sets m_bApplicantTabOK; otherwise it cancels the tab change.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using IxtaNia.Properties;

namespace IxtaNia.NorleTra
{
    partial class CreditApplication : System.Windows.Forms.Form
    {
        #region General Utility Methods

        /// <summary>
        /// Disabling the panel also disables every control inside it, so co-applicant entries
        /// cannot be edited while "No" is chosen. ProcessFieldOptions checks "Yes" for a while,
        /// which also runs this handler.
        /// </summary>
        private void radioJoint_CheckedChanged(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
            {
                panelJointForm.Enabled = true;
            }
            else
            {
                panelJointForm.Enabled = false;
            }
        }

        /// <summary>
        /// Each co-applicant handler does nothing unless joint is chosen, so any error mark already
        /// on the field is left as it is. Until m_bShown is true, false is passed for required, so
        /// only the format checks apply.
        /// </summary>
        private void txtCoFirstName_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateNameField(txtCoFirstName, lblCoFirstName, m_bShown ? IsFieldRequired(txtCoFirstName) : false);
        }

        private void txtCoMiddleInitial_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateNameField(txtCoMiddleInitial, lblCoMiddleInitial, m_bShown ? IsFieldRequired(txtCoMiddleInitial) : false);
        }

        private void txtCoLastName_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateNameField(txtCoLastName, lblCoLastName, m_bShown ? IsFieldRequired(txtCoLastName) : false);
        }

        private void txtCoDOB_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateDOBField(txtCoDOB, m_bShown ? IsFieldRequired(txtCoDOB) : false);
        }

        private void txtCoSSN_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateSSNField(txtCoSSN, m_bShown ? IsFieldRequired(txtCoSSN) : false);
        }

        private void txtCoAddress1_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateAddressField(txtCoAddress1, m_bShown ? IsFieldRequired(txtCoAddress1) : false);
        }

        private void txtCoAddress2_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked && m_bShown && IsFieldRequired(txtCoAddress2))
                ValidateReqField((Control)txtCoAddress2);
        }

        private void txtCoCity_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateCityField(txtCoCity, lblCoCity, m_bShown ? IsFieldRequired(txtCoCity) : false);
        }

        /// <summary>
        /// A state combo gets only a required check, with its error shown on the label.
        /// </summary>
        private void comboCoState_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked && m_bShown && IsFieldRequired(comboCoState))
                ValidateReqField((Control)comboCoState, (Control)lblCoState);
        }

        private void txtCoZip_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateZipField(txtCoZip, lblCoZip, m_bShown ? IsFieldRequired(txtCoZip) : false);
        }

        private void txtCoIncome_Validated(object sender, EventArgs e)
        {
            // The income error is placed on panelCoIncome rather than on the text box.
            if (radioJointYes.Checked)
                ValidateIncomeField(txtCoIncome, panelCoIncome, m_bShown ? IsFieldRequired(txtCoIncome) : false);
        }

        private void txtCoDLNum_Validated(object sender, EventArgs e)
        {
            // The DL number and DL state get only a required check. The DL number box is set to
            // DoNotDisplay in ProcessFieldOptions, so it is never tagged required there.
            if (radioJointYes.Checked && m_bShown && IsFieldRequired(txtCoDLNum))
                ValidateReqField((Control)txtCoDLNum, (Control)lblCoDLNum);
        }

        private void comboCoDLState_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked && m_bShown && IsFieldRequired(comboCoDLState))
                ValidateReqField((Control)comboCoDLState, (Control)lblCoDLState);
        }

        private void txtCoDLExp_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateDLExp(txtCoDLExp, lblCoDLExp, m_bShown ? IsFieldRequired(txtCoDLExp) : false);
        }

        private void txtCoPhone_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidatePhoneField(txtCoPhone, m_bShown ? IsFieldRequired(txtCoPhone) : false);
        }

        private void txtCoWorkPhone_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidatePhoneField(txtCoWorkPhone, m_bShown ? IsFieldRequired(txtCoWorkPhone) : false);
        }

        private void txtCoMobilePhone_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidatePhoneField(txtCoMobilePhone, m_bShown ? IsFieldRequired(txtCoMobilePhone) : false);
        }

        private void txtCoEmail_Validated(object sender, EventArgs e)
        {
            if (radioJointYes.Checked)
                ValidateEmailField(txtCoEmail, lblCoEmail, m_bShown ? IsFieldRequired(txtCoEmail) : false);
        }

        /// <summary>
        /// With one argument, the error mark is placed on the input control itself.
        /// </summary>
        private bool ValidateReqField(Control ctrl)
        {
            return ValidateReqField(ctrl, ctrl);
        }

        private bool ValidateReqField(Control ctrl, Control lbl)
        {
            string sError;
            // The text is trimmed first, so an entry made only of spaces is passed as an empty
            // string.
            bool bRet = FieldValidation.ValidateRequired(ctrl.Text.Trim(), out sError);
            // SetError runs on both outcomes, so the message from FieldValidation replaces any
            // earlier mark on lbl.
            errors.SetError(lbl, sError);
            return bRet;
        }

        private bool ValidateNameField(Control ctrl, Control lbl, bool bRequired)
        {
            string sError;
            bool bRet = FieldValidation.ValidateApplicantName(ctrl.Text.Trim(), bRequired, out sError);
            errors.SetError(lbl, sError);
            return bRet;
        }

        private bool ValidateDOBField(Control ctrl, bool bRequired)
        {
            string sInput = ctrl.Text.Trim();
            // The separators with no digits, "/  /", are treated as no entry by passing null.
            if (sInput == "/  /")
                sInput = null;
            string sError, sOut;

            bool bRet = FieldValidation.ValidateDOB(sInput, bRequired, out sError, out sOut);
            // On success the normalized date sOut replaces the box text. CheckApplicantTab later
            // parses that text with DateTime.Parse.
            if (bRet)
                ctrl.Text = sOut;
            errors.SetError(ctrl, sError);

            return bRet;
        }

        private bool ValidateSSNField(Control ctrl, bool bRequired)
        {
            string sInput = ctrl.Text.Trim();
            if (sInput == "-  -")
                sInput = null;
            string sError, sOut;

            // Unlike the date and phone helpers, this one never writes sOut back, so the box keeps
            // what the user typed.
            bool bRet = FieldValidation.ValidateSSN(sInput, bRequired, out sError, out sOut);
            errors.SetError(ctrl, sError);

            return bRet;
        }

        private bool ValidatePhoneField(Control ctrl, bool bRequired)
        {
            string sError, sOut;
            // The phone text is passed untrimmed, and the formatted sOut is written back only when
            // it is valid.
            bool bRet = FieldValidation.ValidatePhone(ctrl.Text, bRequired, out sError, out sOut);
            if (bRet)
                ctrl.Text = sOut;
            errors.SetError(ctrl, sError);

            return bRet;
        }

        /// <summary>
        /// The email error is shown on the label, and the value returned by ValidateEmail replaces
        /// the box text on success.
        /// </summary>
        private bool ValidateEmailField(Control ctrl, Control lbl, bool bRequired)
        {
            string sError, sOut;
            bool bRet = FieldValidation.ValidateEmail(ctrl.Text, bRequired, out sError, out sOut);
            if (bRet)
                ctrl.Text = sOut;
            errors.SetError(lbl, sError);

            return bRet;
        }

        /// <summary>
        /// When the field is not required, this returns true without touching the error mark. The
        /// text is not trimmed before the required check.
        /// </summary>
        private bool ValidateAssociateId(Control ctrl, bool required)
        {
            bool bRet = true;
            if (required)
            {
                string sError = String.Empty;
                bRet = FieldValidation.ValidateRequired(ctrl.Text, out sError);
                errors.SetError(ctrl, sError);
            }
            return bRet;
        }

        /// <summary>
        /// If TryParse fails, the count is set to 0, so text that is not a number counts as zero.
        /// The field fails only when it is required and neither count is positive. For example,
        /// years "0" with months "" fails, while years "abc" with months "3" passes.
        /// </summary>
        private bool ValidateTimeAtJob(Control txtYears, Control txtMonths, Control lbl, bool bRequired)
        {
            string sError = null;
            int iYears = 0, iMonths = 0;

            int.TryParse(txtYears.Text, out iYears);
            int.TryParse(txtMonths.Text, out iMonths);

            bool bRet = !(iYears <= 0 && iMonths <= 0 && bRequired);
            if (!bRet && bRequired)
                sError = "This field is required.";

            // A null message clears the mark on lbl when the check passes.
            errors.SetError(lbl, sError);
            return bRet;
        }

        /// <summary>
        /// This runs after ValidateAmount accepts the text. Above 999999 the field fails with the
        /// maximum message. Above zero the text is rewritten as a whole number with group
        /// separators in the current culture, so 52000.4 becomes "52,000". A value of zero or below
        /// fails only when the field is required, and otherwise leaves the text as typed.
        /// CheckApplicantTab also uses this for the requested credit limit, so the same cap applies
        /// there.
        /// </summary>
        private bool ValidateIncomeField(Control ctrl, Control lbl, bool bRequired)
        {
            string sError;
            decimal dValue;
            bool bRet = FieldValidation.ValidateAmount(ctrl.Text, bRequired, out sError, out dValue);
            if (bRet)
            {
                if (dValue > 999999)
                {
                    bRet = false;
                    sError = "Value exceeds the maximum $999,999.";
                }
                else if (dValue > 0)
                    ctrl.Text = dValue.ToString("#,##0");
                else if (bRequired)
                {
                    bRet = false;
                    sError = "Invalid value.";
                }
            }
            errors.SetError(lbl, sError);

            return bRet;
        }

        private bool ValidateAddressField(Control ctrl, bool bRequired)
        {
            string sError;
            bool bRet = FieldValidation.ValidateApplicantPrimaryAddress(ctrl.Text.Trim(), bRequired, out sError);
            errors.SetError(ctrl, sError);
            return bRet;
        }

        private bool ValidateCityField(Control ctrl, Control lbl, bool bRequired)
        {
            string sError;
            bool bRet = FieldValidation.ValidateCity(ctrl.Text.Trim(), bRequired, out sError);
            errors.SetError(lbl, sError);
            return bRet;
        }

        private bool ValidateZipField(Control ctrl, Control lbl, bool bRequired)
        {
            string sError;
            bool bRet = FieldValidation.ValidateZip(ctrl.Text.Trim(), bRequired, out sError);
            errors.SetError(lbl, sError);
            return bRet;
        }

        /// <summary>
        /// The field is accepted and rewritten with format "0" only for non-empty input from 0 to
        /// 99, so "07" becomes "7". Empty or out-of-range input fails with "Invalid value." only
        /// when the field is required. When it is not required, the input passes and is left
        /// unchanged.
        /// </summary>
        private bool ValidateResYears(Control ctrl, bool bRequired)
        {
            string sError;
            int iValue;
            string sInput = ctrl.Text.Trim();
            bool bRet = FieldValidation.ValidateInt(sInput, bRequired, out sError, out iValue);
            if (bRet)
            {
                if (!String.IsNullOrEmpty(sInput) && iValue >= 0 && iValue <= 99)
                    ctrl.Text = iValue.ToString("0");
                else if (bRequired)
                {
                    bRet = false;
                    sError = "Invalid value.";
                }
            }
            errors.SetError(ctrl, sError);

            return bRet;
        }

        /// <summary>
        /// This passes when no DL number is given, or when ctrl has any text at all. The text is
        /// not trimmed, so a single space counts as a value. For example, strDLNum "" passes
        /// whatever the state box holds.
        /// </summary>
        private bool ValidateDLState(string strDLNum, Control ctrl, Control lbl)
        {
            bool bRet = 
                String.IsNullOrEmpty(strDLNum) ||
                (!String.IsNullOrEmpty(strDLNum) && !String.IsNullOrEmpty(ctrl.Text));
            
            errors.SetError(lbl, bRet ? null : "This field is required.");

            return bRet;
        }

        /// <summary>
        /// The input is split on '/' into a month and a year. A trimmed value of exactly "/" means
        /// both parts are blank, which fails only when the field is required.
        /// </summary>
        private bool ValidateDLExp(Control ctrl, Control lbl, bool bRequired)
        {
            bool bRet = false;
            string sInput = ctrl.Text.Trim();
            string[] sArr = sInput.Split('/');

            if (sInput == "/")
            {
                bRet = !bRequired;
                errors.SetError(lbl, bRet ? null : "This field is required.");
            }
            else
            {
                ushort month = 0, year = 0;
                // The month must parse to 1 through 12. The year may be any ushort value.
                if (ushort.TryParse(sArr[0], out month) && month >= 1 && month <= 12
                    && ushort.TryParse(sArr[1], out year))
                {
                    bRet = true;
                    // Format "00" pads to at least two digits, so "3/7" becomes "03/07", while a
                    // year of 2027 stays "2027".
                    ctrl.Text = month.ToString("00") + "/" + year.ToString("00");
                    errors.SetError(lbl, (string)null);
                }
                else
                    errors.SetError(lbl, "Invalid value.");
            }

            return bRet;
        }

        #endregion General Utility Methods

        #region Field Config

        /// <summary>
        /// The map from option keys to controls is applied first. After that, fixed settings for
        /// email and ID fields are applied, and then any group whose inputs are all disabled is
        /// hidden.
        /// </summary>
        private void ProcessFieldOptions()
        {
            bool bCoAppExists = radioJointYes.Checked;
            // Enabled reads false for any control whose parent is disabled. Checking "Yes" enables
            // the co-applicant panel so that the later Enabled tests reflect only the field
            // options; the user's choice is restored at the end.
            radioJointYes.Checked = true;

            // Keys that match no case below are ignored.
            foreach (KeyValuePair<string, CardIdInfo.FieldOption> pair in m_CardIdInfo.FieldOptions)
            {
                switch (pair.Key)
                {
                    case "appfirstname":
                        {
                            ConfigFieldDisplay(lblFirstName, txtFirstName, pair.Value);
                            break;
                        }
                    case "appmiddlename":
                        {
                            ConfigFieldDisplay(lblMiddleInitial, txtMiddleInitial, pair.Value);
                            break;
                        }
                    case "applastname":
                        {
                            ConfigFieldDisplay(lblLastName, txtLastName, pair.Value);
                            break;
                        }
                    case "appdob":
                        {
                            ConfigFieldDisplay(lblDOB, txtDOB, pair.Value);
                            break;
                        }
                    case "appssn":
                        {
                            ConfigFieldDisplay(lblSSN, txtSSN, pair.Value);
                            break;
                        }
                    case "appaddress":
                        {
                            // The address line has no label of its own, so null is passed. Both
                            // configuration paths skip a null label.
                            ConfigFieldDisplay(null, txtAddress1, pair.Value);
                            break;
                        }
                    case "appaddress2":
                        {
                            ConfigAddr2Display(lblAddress2, txtAddress2, panelAddress2, pair.Value);
                            // This reads the Tag that ConfigAddr2Display has just set, so it must
                            // come after that call.
                            if (IsFieldRequired(txtAddress2))
                                txtAddress2.Width -= 4;
                            break;
                        }
                    case "appcity":
                        {
                            ConfigFieldDisplay(lblCity, txtCity, pair.Value);
                            break;
                        }
                    case "appstate":
                        {
                            ConfigFieldDisplay(lblState, comboState, pair.Value);
                            break;
                        }
                    case "appzip":
                        {
                            ConfigFieldDisplay(lblZip, txtZip, pair.Value);
                            break;
                        }
                    case "appphone":
                        {
                            ConfigFieldDisplay(lblPhone, txtPhone, pair.Value);
                            break;
                        }
                    case "appcellphone":
                        {
                            ConfigFieldDisplay(lblMobilePhone, txtMobilePhone, pair.Value);
                            break;
                        }
                    case "appbusinessphone":
                        {
                            ConfigFieldDisplay(lblCompanyPhone, txtCompanyPhone, pair.Value);
                            break;
                        }
                    // For the rent/own radios, Required only adds '*' to the label. No Tag is set,
                    // so IsFieldRequired stays false for them.
                    case "apprentorown":
                        {
                            ConfigPanelRadiosDisplay(lblResStatus, panelResStatus, pair.Value);
                            break;
                        }
                    case "appincome":
                        {
                            // When required, the '*' is added to the group box caption, and the
                            // text box inside is tagged.
                            ConfigGrpBoxDisplay(grpIncome, txtIncome, pair.Value);
                            break;
                        }
                    case "coappfirstname":
                        {
                            ConfigFieldDisplay(lblCoFirstName, txtCoFirstName, pair.Value);
                            break;
                        }
                    case "coapplastname":
                        {
                            ConfigFieldDisplay(lblCoLastName, txtCoLastName, pair.Value);
                            break;
                        }
                    case "coappmiddlename":
                        {
                            ConfigFieldDisplay(lblCoMiddleInitial, txtCoMiddleInitial, pair.Value);
                            break;
                        }
                    case "coappdob":
                        {
                            ConfigFieldDisplay(lblCoDOB, txtCoDOB, pair.Value);
                            break;
                        }
                    case "coappssn":
                        {
                            ConfigFieldDisplay(lblCoSSN, txtCoSSN, pair.Value);
                            break;
                        }
                    case "coappphone":
                        {
                            ConfigFieldDisplay(lblCoPhone, txtCoPhone, pair.Value);
                            break;
                        }
                    case "coappaddress":
                        {
                            ConfigFieldDisplay(null, txtCoAddress1, pair.Value);
                            break;
                        }
                    case "coappaddress2":
                        {
                            ConfigAddr2Display(lblCoAddress2, txtCoAddress2, panelCoAddress2, pair.Value);
                            if (IsFieldRequired(txtCoAddress2))
                                txtCoAddress2.Width -= 4;
                            break;
                        }
                    case "coappcity":
                        {
                            ConfigFieldDisplay(lblCoCity, txtCoCity, pair.Value);
                            break;
                        }
                    case "coappstate":
                        {
                            ConfigFieldDisplay(lblCoState, comboCoState, pair.Value);
                            break;
                        }
                    case "coappzip":
                        {
                            ConfigFieldDisplay(lblCoZip, txtCoZip, pair.Value);
                            break;
                        }
                    case "coappcellphone":
                        {
                            ConfigFieldDisplay(lblCoMobilePhone, txtCoMobilePhone, pair.Value);
                            break;
                        }
                    case "coappbusinessphone":
                        {
                            ConfigFieldDisplay(lblCoWorkPhone, txtCoWorkPhone, pair.Value);
                            break;
                        }
                    case "coapprentorown":
                        {
                            ConfigPanelRadiosDisplay(lblCoResStatus, panelCoResStatus, pair.Value);
                            break;
                        }
                    case "coappincome":
                        {
                            ConfigGrpBoxDisplay(grpCoIncome, txtCoIncome, pair.Value);
                            break;
                        }
                    case "saleamount":
                        {
                            ConfigGrpBoxDisplay(grpRequestedCreditLimit, txtRequestedCreditLimit, pair.Value);
                            break;
                        }
                }
            }

            // Optional does nothing in ConfigFieldDisplay, so these two calls leave the email
            // boxes as they are.
            ConfigFieldDisplay(lblEmail, txtEmail, CardIdInfo.FieldOption.Optional);
            ConfigFieldDisplay(lblCoEmail, txtCoEmail, CardIdInfo.FieldOption.Optional);

            // These fixed settings are applied whatever FieldOptions holds.
            ConfigFieldDisplay(lblIdType, comboIdType, CardIdInfo.FieldOption.Required);
            // The DL number boxes are always hidden. Because CheckApplicantTab tests Visible, the
            // DL number check guarded by it is therefore skipped.
            ConfigFieldDisplay(lblDLNum, txtDLNum, CardIdInfo.FieldOption.DoNotDisplay);
            ConfigFieldDisplay(lblDLState, comboDLState, CardIdInfo.FieldOption.Required);
            ConfigFieldDisplay(lblDLExp, txtDLExp, CardIdInfo.FieldOption.Required);

            ConfigFieldDisplay(lblSecondaryIdType, comboSecondaryIdType, CardIdInfo.FieldOption.Required);
            ConfigFieldDisplay(lblSecondaryIdIssuer, txtSecondaryIdIssuer, CardIdInfo.FieldOption.Required);
            ConfigFieldDisplay(lblSecondaryIdExp, txtSecondaryIdExp, CardIdInfo.FieldOption.Required);

            ConfigFieldDisplay(lblCoIdType, comboCoIdType, CardIdInfo.FieldOption.Required);
            ConfigFieldDisplay(lblCoDLNum, txtCoDLNum, CardIdInfo.FieldOption.DoNotDisplay);
            ConfigFieldDisplay(lblCoDLState, comboCoDLState, CardIdInfo.FieldOption.Required);
            ConfigFieldDisplay(lblCoDLExp, txtCoDLExp, CardIdInfo.FieldOption.Required);

            // Each test below reads Enabled, which is false only for inputs that DoNotDisplay
            // turned off. Each group is hidden only when all of its listed inputs are off.
            if (!txtFirstName.Enabled && !txtMiddleInitial.Enabled && !txtLastName.Enabled)
                grpName.Enabled = grpName.Visible = false;

            if (!txtAddress1.Enabled && !txtAddress2.Enabled && !txtCity.Enabled
                && !comboState.Enabled && !txtZip.Enabled && !panelResStatus.Enabled)
                grpAddress.Enabled = grpAddress.Visible = false;

            if (!txtDOB.Enabled && !txtSSN.Enabled)
                grpInfo.Enabled = grpInfo.Visible = false;
            else if (!txtDOB.Enabled)
                tableInfo.ColumnStyles[0].Width = 0;

            if (!txtDLNum.Enabled && !comboDLState.Enabled && !txtDLExp.Enabled)
                grpPhotoID.Enabled = grpPhotoID.Visible = false;

            if (!txtPhone.Enabled && !txtCompanyPhone.Enabled && !txtMobilePhone.Enabled && !txtEmail.Enabled)
                grpPhone.Enabled = grpPhone.Visible = false;

            if (!txtCoFirstName.Enabled && !txtCoMiddleInitial.Enabled && !txtCoLastName.Enabled)
                grpCoName.Enabled = grpCoName.Visible = false;

            if (!txtCoAddress1.Enabled && !txtCoAddress2.Enabled && !txtCoCity.Enabled
                && !comboCoState.Enabled && !txtCoZip.Enabled && !panelCoResStatus.Enabled)
                grpCoAddress.Enabled = grpCoAddress.Visible = false;

            if (!txtCoDOB.Enabled && !txtCoSSN.Enabled)
                grpCoInfo.Enabled = grpCoInfo.Visible = false;
            else if (!txtCoDOB.Enabled)
                tableCoInfo.ColumnStyles[0].Width = 0;

            if (!txtCoDLNum.Enabled && !comboCoDLState.Enabled && !txtCoDLExp.Enabled)
                grpCoPhotoID.Enabled = grpCoPhotoID.Visible = false;

            if (!txtCoPhone.Enabled && !txtCoWorkPhone.Enabled && !txtCoMobilePhone.Enabled && !txtCoEmail.Enabled)
                grpCoPhone.Enabled = grpCoPhone.Visible = false;

            // This puts back the joint choice captured at the start, and the CheckedChanged
            // handler resets the panel's Enabled to match.
            if (bCoAppExists)
                radioJointYes.Checked = true;
            else
                radioJointNo.Checked = true;
        }

        /// <summary>
        /// Optional, and any value not listed, leaves both controls untouched.
        /// </summary>
        private void ConfigFieldDisplay(Control lbl, Control inp, CardIdInfo.FieldOption opt)
        {
            switch (opt)
            {
                case CardIdInfo.FieldOption.DoNotDisplay:
                    ConfigField_DoNotDisplay(lbl, inp);
                    break;
                case CardIdInfo.FieldOption.Required:
                    ConfigFld_Required(lbl, inp);
                    break;
                case CardIdInfo.FieldOption.Optional:
                default:
                    break;
            }
        }

        /// <summary>
        /// Hiding the group also hides inp, because Visible reads false under a hidden parent. That
        /// takes the field out of CheckApplicantTab's checks and copies.
        /// </summary>
        private void ConfigGrpBoxDisplay(GroupBox grp, Control inp, CardIdInfo.FieldOption opt)
        {
            switch (opt)
            {
                case CardIdInfo.FieldOption.DoNotDisplay:
                    grp.Enabled = grp.Visible = false;
                    break;
                case CardIdInfo.FieldOption.Required:
                    ConfigFld_Required(grp, inp);
                    break;
            }
        }

        /// <summary>
        /// DoNotDisplay hides the surrounding panel rather than the label and box one by one.
        /// </summary>
        private void ConfigAddr2Display(Control lbl, Control inp, Panel pnl, CardIdInfo.FieldOption opt)
        {
            switch (opt)
            {
                case CardIdInfo.FieldOption.DoNotDisplay:
                    pnl.Enabled = pnl.Visible = false;
                    break;
                case CardIdInfo.FieldOption.Required:
                    ConfigFld_Required(lbl, inp);
                    break;
            }
        }

        private void ConfigPanelRadiosDisplay(Control lbl, Panel pnl, CardIdInfo.FieldOption opt)
        {
            switch (opt)
            {
                case CardIdInfo.FieldOption.DoNotDisplay:
                    ConfigField_DoNotDisplay(lbl, pnl);
                    break;
                case CardIdInfo.FieldOption.Required:
                    lbl.Text += '*';
                    break;
            }
        }

        /// <summary>
        /// For a required field, the first input is tagged through ConfigFld_Required and the
        /// second is tagged directly. This lets IsFieldRequired report true for either box, while
        /// the '*' is added to the label only once.
        /// </summary>
        private void ConfigTimeAtJobDisplay(Control lbl, Panel pnl, Control inp1, Control inp2, CardIdInfo.FieldOption opt)
        {
            switch (opt)
            {
                case CardIdInfo.FieldOption.DoNotDisplay:
                    ConfigField_DoNotDisplay(lbl, pnl);
                    break;
                case CardIdInfo.FieldOption.Required:
                    ConfigFld_Required(lbl, inp1);
                    inp2.Tag = "R";
                    break;
            }
        }

        private void ConfigField_DoNotDisplay(Control lbl, Control inp)
        {
            if (lbl != null)
                lbl.Enabled = lbl.Visible = false;
            inp.Enabled = inp.Visible = false;
        }

        /// <summary>
        /// The '*' is appended rather than set, so each call adds another one. The "R" tag is what
        /// IsFieldRequired tests.
        /// </summary>
        private void ConfigFld_Required(Control lbl, Control inp)
        {
            if (lbl != null)
                lbl.Text += '*';
            inp.Tag = "R";
        }

        #endregion Field Config

        #region Miscellaneous

        /// <summary>
        /// The stored value is turned into the combo's display text through USStates.StateName, the
        /// reverse of the StateAbbr calls in CheckApplicantTab. A null or empty value leaves the
        /// combo as it is.
        /// </summary>
        private void SelectState(ComboBox cmb, string state)
        {
            if (!String.IsNullOrEmpty(state))
                cmb.Text = USStates.StateName(state);
        }

        private bool IsFieldRequired(Control ctrl)
        {
            // An untagged control has a null Tag, which compares unequal and reads as not
            // required. A Tag that is not a string makes the cast throw.
            return (string)ctrl.Tag == "R";
        }

        /// <summary>
        /// This returns the Tag of the first checked radio button in p, or "A" when none is
        /// checked.
        /// </summary>
        private string GetResSel(Panel p)
        {
            string sRet = "A";

            foreach (Control c in p.Controls)
                if (c is RadioButton && ((RadioButton)c).Checked)
                {
                    sRet = (string)c.Tag;
                    break;
                }

            return sRet;
        }

        #endregion Miscellaneous

        #region Submit Validation

        /// <summary>
        /// The non-short-circuit &amp;= runs every check even after one fails, so every bad field
        /// gets its mark. Only visible fields are checked or copied. Unlike the Validated handlers,
        /// this applies required rules without looking at m_bShown.
        /// </summary>
        private void CheckApplicantTab(TabControlCancelEventArgs e)
        {
            bool bValid = true;

            if (txtFirstName.Visible)
                bValid &= ValidateNameField(txtFirstName, lblFirstName, IsFieldRequired(txtFirstName));
            if (txtMiddleInitial.Visible)
                bValid &= ValidateNameField(txtMiddleInitial, lblMiddleInitial, IsFieldRequired(txtMiddleInitial));
            if (txtLastName.Visible)
                bValid &= ValidateNameField(txtLastName, lblLastName, IsFieldRequired(txtLastName));
            if (txtDOB.Visible)
                bValid &= ValidateDOBField(txtDOB, IsFieldRequired(txtDOB));
            if (txtSSN.Visible)
                bValid &= ValidateSSNField(txtSSN, IsFieldRequired(txtSSN));
            if (txtAddress1.Visible)
                bValid &= ValidateAddressField(txtAddress1, IsFieldRequired(txtAddress1));
            if (txtAddress2.Visible && IsFieldRequired(txtAddress2))
                bValid &= ValidateReqField(txtAddress2);
            if (txtCity.Visible)
                bValid &= ValidateCityField(txtCity, lblCity, IsFieldRequired(txtCity));
            if (comboState.Visible && IsFieldRequired(comboState))
                bValid &= ValidateReqField((Control)comboState, (Control)lblState);
            if (txtZip.Visible)
                bValid &= ValidateZipField(txtZip, lblZip, IsFieldRequired(txtZip));
            if (txtIncome.Visible)
                bValid &= ValidateIncomeField(txtIncome, panelIncome, IsFieldRequired(txtIncome));
            if (comboIdType.Visible && IsFieldRequired(comboIdType))
                bValid &= ValidateReqField((Control)comboIdType, (Control)lblIdType);
            if (txtDLNum.Visible && IsFieldRequired(txtDLNum))
            {
                bValid &= ValidateReqField(txtDLNum, lblDLNum);
            }
            if (comboDLState.Visible && IsFieldRequired(comboDLState))
                bValid &= ValidateReqField((Control)comboDLState, (Control)lblDLState);
            if (txtDLExp.Visible)
                bValid &= ValidateDLExp(txtDLExp, lblDLExp, IsFieldRequired(txtDLExp));
            // This is gated on the combo's visibility and the issuer box's required tag. When it
            // applies, the ID type and the issuer are both checked as required.
            if (comboSecondaryIdType.Visible && IsFieldRequired(txtSecondaryIdIssuer))
            {
                bValid &= ValidateReqField((Control)comboSecondaryIdType, (Control)lblSecondaryIdType);
                bValid &= ValidateReqField((Control)txtSecondaryIdIssuer, (Control)lblSecondaryIdIssuer);
            }
            if (txtPhone.Visible)
                bValid &= ValidatePhoneField(txtPhone, IsFieldRequired(txtPhone));
            if (txtCompanyPhone.Visible)
                bValid &= ValidatePhoneField(txtCompanyPhone, IsFieldRequired(txtCompanyPhone));
            if (txtMobilePhone.Visible)
                bValid &= ValidatePhoneField(txtMobilePhone, IsFieldRequired(txtMobilePhone));
            if (txtEmail.Visible)
                bValid &= ValidateEmailField(txtEmail, lblEmail, IsFieldRequired(txtEmail));

            // The credit limit goes through the income check, so its 999,999 cap and the rewrite
            // into grouped form also apply here.
            if (txtRequestedCreditLimit.Visible)
                bValid &= ValidateIncomeField(txtRequestedCreditLimit, panelRequestedCreditLimit, IsFieldRequired(txtRequestedCreditLimit));

            if (bValid)
            {
                if (txtFirstName.Visible)
                    m_CreditApp.FirstName = txtFirstName.Text;
                if (txtMiddleInitial.Visible)
                    m_CreditApp.MiddleInitial = txtMiddleInitial.Text;
                if (txtLastName.Visible)
                    m_CreditApp.LastName = txtLastName.Text;
                // The date is parsed only when the text holds something other than spaces and
                // slashes. That text is the normalized value written back by ValidateDOBField.
                if (txtDOB.Visible && !String.IsNullOrEmpty(txtDOB.Text.Trim(' ', '/')))
                    m_CreditApp.DOB = DateTime.Parse(txtDOB.Text);
                // The SSN is stored as shown in the box, dashes included, and only when it holds
                // digits.
                if (txtSSN.Visible && !String.IsNullOrEmpty(txtSSN.Text.Trim(' ', '-')))
                    m_CreditApp.SSNum = txtSSN.Text;
                if (txtAddress1.Visible)
                    m_CreditApp.Address1 = txtAddress1.Text;
                if (txtAddress2.Visible)
                    m_CreditApp.Address2 = txtAddress2.Text;
                if (txtCity.Visible)
                    m_CreditApp.City = txtCity.Text;
                if (comboState.Visible)
                    m_CreditApp.State = USStates.StateAbbr(comboState.Text);
                if (txtZip.Visible)
                    m_CreditApp.Zip = txtZip.Text;
                // The visibility of radioResOwn decides whether the panel's selection is stored.
                if (radioResOwn.Visible)
                    m_CreditApp.RentOrOwn = GetResSel(panelResStatus);
                if (txtIncome.Visible)
                    m_CreditApp.YearlyIncome = txtIncome.Text;

                // The ID fields are copied whatever their visibility. SecondaryId joins three
                // texts with single spaces, so three empty parts give two spaces.
                m_CreditApp.PrimaryId = comboIdType.Text;
                m_CreditApp.SecondaryId = comboSecondaryIdType.Text + " " + txtSecondaryIdIssuer.Text + " " + txtSecondaryIdExp.Text;
                // The compare is exact and case-sensitive. Any other choice, an empty one
                // included, gives "O".
                if (m_CreditApp.PrimaryId == "Driver License")
                    m_CreditApp.PhotoIDType = "D";
                else
                    m_CreditApp.PhotoIDType = "O";

                // Both branches store the same expiry. The number and state go into the DL
                // properties or the PhotoID ones, depending on the type.
                if (m_CreditApp.PhotoIDType == "D")
                {
                    if (txtDLNum.Visible)
                        m_CreditApp.DLNum = txtDLNum.Text;
                    if (comboDLState.Visible)
                        m_CreditApp.DLNumState = USStates.StateAbbr(comboDLState.Text);
                    if (txtDLExp.Visible)
                        m_CreditApp.PhotoIDExp = txtDLExp.Text;
                }
                else
                {
                    if (txtDLNum.Visible)
                        m_CreditApp.PhotoIDNum = txtDLNum.Text;
                    if (comboDLState.Visible)
                        m_CreditApp.PhotoIDState = USStates.StateAbbr(comboDLState.Text);
                    if (txtDLExp.Visible)
                        m_CreditApp.PhotoIDExp = txtDLExp.Text;
                }

                // Each phone is passed through Validation.DigitsOnly before it is stored, while
                // the box keeps the formatted text.
                if (txtPhone.Visible)
                    m_CreditApp.Phone = Validation.DigitsOnly(txtPhone.Text);
                if (txtCompanyPhone.Visible)
                    m_CreditApp.CompanyPhone = Validation.DigitsOnly(txtCompanyPhone.Text);
                if (txtMobilePhone.Visible)
                    m_CreditApp.Mobile = Validation.DigitsOnly(txtMobilePhone.Text);
                if (txtEmail.Visible)
                    m_CreditApp.Email = txtEmail.Text;

                if (txtRequestedCreditLimit.Visible)
                    m_CreditApp.RequestedCreditLimit = txtRequestedCreditLimit.Text;

                // The flag is set only here and is not cleared on failure.
                m_bApplicantTabOK = true;
            }
            else
            {
                // Setting Cancel stops the tab change, so the user stays on the applicant tab with
                // the marks shown.
                e.Cancel = true;
                MessageBox.Show("Please correct the indicated fields to continue.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Submit Validation
  

    }
}
